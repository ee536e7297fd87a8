/*
 * Dialog for entering a new cutting norm, holding a NormativeDetail control between OK and Cancel
 * buttons. Pressing OK checks the entered norm number against NormativesDS. The dialog closes with
 * DialogResult.OK only when the number is non-blank and not already present. The form adds no row
 * itself; it only reports the result to whoever showed it.
 */
namespace Fenrobex.Quarotix.gui.core
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Resources;
	using Fenrobex.ZalraNex.Localization;

	using Fenrobex.Quarotix.core;
	using Fenrobex.Quarotix.gui;
	using Fenrobex.Quarotix.gui.controls;
	using Fenrobex.Quarotix.data;


	public sealed class NormativesDetailForm : Fenrobex.ZalraNex.Gui.QuarotixForm
	{
		private System.ComponentModel.IContainer components;

		private Fenrobex.Quarotix.gui.controls.QuarotixButton cancelButton;
		private Fenrobex.Quarotix.gui.controls.QuarotixButton okButton;
		public Fenrobex.Quarotix.gui.controls.NormativeDetail normativeDetail1;
		private Fenrobex.ZalraNex.Localization.Translator translator1;
        private Fenrobex.Quarotix.gui.controls.QuarotixHelpProvider quarotixHelpProvider1;
		/// <summary>
		/// Must be assigned by the caller before OK is pressed, because okButton_Click looks up
		/// existing norms in it and the form never fills it.
		/// </summary>
		public Fenrobex.Quarotix.data.NORMATIVESDataSet NormativesDS;

		public NormativesDetailForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			if (Fenrobex.Quarotix.core.SystemParams.DesignMode) 
			{
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NormativesDetailForm));
			this.cancelButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.okButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.normativeDetail1 = new Fenrobex.Quarotix.gui.controls.NormativeDetail();
			this.translator1 = new Fenrobex.ZalraNex.Localization.Translator(this.components);
			this.quarotixHelpProvider1 = new Fenrobex.Quarotix.gui.controls.QuarotixHelpProvider();
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			this.cancelButton.CausesValidation = false;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(188, 272);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Cancel;
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// okButton
			// 
			this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.okButton.Location = new System.Drawing.Point(68, 272);
			this.okButton.Name = "okButton";
			this.okButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Ok;
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// normativeDetail1
			// 
			this.normativeDetail1.Location = new System.Drawing.Point(4, 8);
			this.normativeDetail1.Name = "normativeDetail1";
			this.normativeDetail1.Size = new System.Drawing.Size(316, 240);
			this.normativeDetail1.TabIndex = 0;
			// 
			// quarotixHelpProvider1
			// 
			this.quarotixHelpProvider1.HelpNamespace = "WinCutLog.chm";
			// 
			// NormativesDetailForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(326, 304);
			this.Controls.Add(this.normativeDetail1);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.quarotixHelpProvider1.SetHelpKeyword(this, "Pridanie normy");
			this.quarotixHelpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.KeywordIndex);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "NormativesDetailForm";
			this.translator1.SetResourceTextID(this, "0612");
			this.translator1.SetResourceTranslation(this, true);
			this.quarotixHelpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Normative detail";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The button's DialogResult is Cancel and it skips validation, so closing here reports
		/// Cancel even when fields hold invalid text.
		/// </summary>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Runs the checks in order, blank number first, then duplicate. Each failure shows a
		/// message, puts focus back on the number box and keeps the dialog open.
		/// </summary>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			ResourceString rm = new ResourceString();
			// Trimming makes a number of only spaces count as blank.
			if (this.normativeDetail1.norm_Number.Text.Trim().Length==0) 
			{
				rm.ErrorMessage(104);
				this.normativeDetail1.norm_Number.Focus();
				return;
			}

			// FindByNORM_NUMBER is the typed DataSet's primary-key lookup, and it uses the trimmed
			// text, so " 12 " matches an existing "12".
			NORMATIVESDataSet.NORMATIVESRow row = this.NormativesDS.NORMATIVES.FindByNORM_NUMBER(this.normativeDetail1.norm_Number.Text.Trim());
			if (row!=null) 
			{
				// Message 103 is formatted with the clashing row's number and description as its
				// two placeholders.
				string msg = string.Format(rm[103],row.NORM_NUMBER, row.NORM_DESC);
				System.Windows.Forms.MessageBox.Show(msg, rm[1], MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.normativeDetail1.norm_Number.Focus();
				return;
			}

			// This is reached only after both checks pass.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
