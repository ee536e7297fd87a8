/*
 * Dialog that takes a size and an addition for a species ("insert shrinkage allowance"). It
 * accepts them only if both fields are filled and that size is not yet stored for the species. The
 * caller must set AddtionsDS and sp_id before OK is pressed. The form adds no row itself: it
 * returns DialogResult.OK and leaves the values in AdditionsDetail1.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Fenrobex.ZalraNex.Gui;
using Fenrobex.ZalraNex.Localization;

using Fenrobex.Quarotix.core;
using Fenrobex.Quarotix.gui.controls;
using Fenrobex.Quarotix.data;

namespace Fenrobex.Quarotix.gui.core
{
	/// <summary>
	/// Summary description for AdditionsDetailForm.
	/// </summary>
	public sealed class AdditionsDetailForm : QuarotixForm
	{
		private QuarotixButton cancelButton;
		private QuarotixButton okButton;
		public ADDITIONSDataSet AddtionsDS;
		public string sp_id;
		public AdditionsDetail AdditionsDetail1;
		private Translator translator1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public AdditionsDetailForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			if(SystemParams.DesignMode)
			{
				return;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AdditionsDetailForm));
			this.AdditionsDetail1 = new Fenrobex.Quarotix.gui.core.AdditionsDetail();
			this.cancelButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.okButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.translator1 = new Fenrobex.ZalraNex.Localization.Translator(this.components);
			this.SuspendLayout();
			// 
			// AdditionsDetail1
			// 
			this.AdditionsDetail1.Location = new System.Drawing.Point(16, 16);
			this.AdditionsDetail1.Name = "AdditionsDetail1";
			this.translator1.SetResourceTranslation(this.AdditionsDetail1, false);
			this.AdditionsDetail1.Size = new System.Drawing.Size(224, 76);
			this.AdditionsDetail1.TabIndex = 0;
			// 
			// cancelButton
			// 
			this.cancelButton.CausesValidation = false;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.cancelButton.Location = new System.Drawing.Point(152, 120);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Cancel;
			this.translator1.SetResourceTranslation(this.cancelButton, false);
			this.cancelButton.Size = new System.Drawing.Size(72, 24);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// okButton
			// 
			this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.okButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.okButton.Location = new System.Drawing.Point(32, 120);
			this.okButton.Name = "okButton";
			this.okButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Ok;
			this.translator1.SetResourceTranslation(this.okButton, false);
			this.okButton.TabIndex = 1;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// AdditionsDetailForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(250, 160);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.AdditionsDetail1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "AdditionsDetailForm";
			this.translator1.SetResourceTextID(this, "0609");
			this.translator1.SetResourceTranslation(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "insert shrinkage allowance";
			this.ResumeLayout(false);

		}
		#endregion

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			ResourceString rs = new ResourceString();
			if(AdditionsDetail1.add_Size.Text == "")
			{
				rs.ErrorMessage(1001);
				AdditionsDetail1.add_Size.Focus();
				return;
			}
			if(AdditionsDetail1.add_Adition.Text == "")
			{
				rs.ErrorMessage(1002);
				AdditionsDetail1.add_Adition.Focus();
				return;
			}
            // The lookup uses the species id and size as its key, so a match means a duplicate.
            // int.Parse throws FormatException for non-integer size text, and nothing here catches
            // it.
            ADDITIONSDataSet.ADDITIONSRow dr = AddtionsDS.ADDITIONS.FindByADD_SPECIESIDADD_SIZE(sp_id, int.Parse (AdditionsDetail1.add_Size.Text));
			if (dr != null)
			{
				rs.ErrorMessage(1003);
				AdditionsDetail1.add_Size.Focus();
				return;
			}
			// DialogResult is set to OK only after every check has passed.
			this.DialogResult = DialogResult.OK;
			this.Close(); 
		}

	}
}
