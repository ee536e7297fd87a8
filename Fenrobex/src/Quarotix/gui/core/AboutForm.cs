/*
 * Shows a fixed-size dialog with the program name, version and build number. InitializeComponent
 * creates the labels and their texts are filled in right after it. The OK button is both the
 * accept and the cancel button, so Enter and Esc both close the dialog with DialogResult.OK.
 */
using System;

using Fenrobex.Quarotix.core;

namespace Fenrobex.Quarotix.gui.core
{
	/// <summary>
	/// Shows the program name, its version and build.
	/// </summary>
	public sealed class AboutForm : Fenrobex.ZalraNex.Gui.QuarotixForm
	{
		private System.Windows.Forms.Label laProgram;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label laVersion;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label laBuild;
		private Fenrobex.Quarotix.gui.controls.QuarotixButton okButton;
		private Fenrobex.ZalraNex.Localization.Translator translator1;
		private System.ComponentModel.IContainer components;

		public AboutForm()
		{
			InitializeComponent();

			// This must follow InitializeComponent, because the labels are created there and are
			// null before it.
			laProgram.Text = PrgInfo.ProgramName;
			laVersion.Text = PrgInfo.CutLogVersion;
			laBuild.Text = new BuildInfo().BuildNumber.ToString();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.laProgram = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.laVersion = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.laBuild = new System.Windows.Forms.Label();
			this.okButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.translator1 = new Fenrobex.ZalraNex.Localization.Translator(this.components);
			this.SuspendLayout();
			// 
			// laProgram
			// 
			this.laProgram.Dock = System.Windows.Forms.DockStyle.Top;
			this.laProgram.Font = new System.Drawing.Font("Comic Sans MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.laProgram.Location = new System.Drawing.Point(0, 0);
			this.laProgram.Name = "laProgram";
			this.laProgram.Size = new System.Drawing.Size(256, 40);
			this.laProgram.TabIndex = 0;
			this.laProgram.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 48);
			this.label1.Name = "label1";
			this.translator1.SetResourceTextID(this.label1, "0786");
			this.translator1.SetResourceTranslation(this.label1, true);
			this.label1.Size = new System.Drawing.Size(112, 20);
			this.label1.TabIndex = 1;
			this.label1.Text = "Version";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// laVersion
			// 
			this.laVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.laVersion.Location = new System.Drawing.Point(128, 48);
			this.laVersion.Name = "laVersion";
			this.laVersion.Size = new System.Drawing.Size(120, 20);
			this.laVersion.TabIndex = 2;
			this.laVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 72);
			this.label2.Name = "label2";
			this.translator1.SetResourceTextID(this.label2, "0787");
			this.translator1.SetResourceTranslation(this.label2, true);
			this.label2.Size = new System.Drawing.Size(112, 20);
			this.label2.TabIndex = 3;
			this.label2.Text = "Build";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// laBuild
			// 
			this.laBuild.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.laBuild.Location = new System.Drawing.Point(128, 72);
			this.laBuild.Name = "laBuild";
			this.laBuild.Size = new System.Drawing.Size(120, 20);
			this.laBuild.TabIndex = 4;
			this.laBuild.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.okButton.Location = new System.Drawing.Point(90, 104);
			this.okButton.Name = "okButton";
			this.okButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Ok;
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 5;
			// 
			// AboutForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.okButton;
			this.ClientSize = new System.Drawing.Size(256, 137);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.laBuild);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.laVersion);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.laProgram);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.translator1.SetResourceTextID(this, "0906");
			this.translator1.SetResourceTranslation(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "About";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
