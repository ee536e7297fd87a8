/*
 * A dialog that accepts a new system parameter only when its id is non-empty and not yet present
 * in SysParmDS, which the caller must set before OK is pressed. On success it sets DialogResult to
 * OK and closes. The caller reads the entered values from the public sysParmDetail1.
 */
namespace Fenrobex.Quarotix.gui.core {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Fenrobex.Quarotix.data;
	using Fenrobex.Quarotix.gui.controls;
	using Fenrobex.Quarotix.core;
	using Fenrobex.ZalraNex.Localization;
 
	public sealed class SysParmDetailForm : Fenrobex.ZalraNex.Gui.QuarotixForm
	{
		public Fenrobex.Quarotix.gui.controls.SysParmDetail sysParmDetail1;
		public Fenrobex.Quarotix.data.SYSPARMDataSet SysParmDS;
		private Fenrobex.Quarotix.gui.controls.QuarotixButton cancelButton;
		private Fenrobex.Quarotix.gui.controls.QuarotixButton okButton;
		private Fenrobex.ZalraNex.Localization.Translator translator1;

		private System.ComponentModel.IContainer components;

		public SysParmDetailForm() {
			InitializeComponent();
			if (Fenrobex.Quarotix.core.SystemParams.DesignMode) return;
		}
 
		override protected void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SysParmDetailForm));
			this.sysParmDetail1 = new Fenrobex.Quarotix.gui.controls.SysParmDetail();
			this.cancelButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.okButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.translator1 = new Fenrobex.ZalraNex.Localization.Translator(this.components);
			this.SuspendLayout();
			// 
			// sysParmDetail1
			// 
			this.sysParmDetail1.Location = new System.Drawing.Point(16, 16);
			this.sysParmDetail1.Name = "sysParmDetail1";
			this.sysParmDetail1.Size = new System.Drawing.Size(312, 128);
			this.sysParmDetail1.TabIndex = 0;
			// 
			// cancelButton
			// 
			this.cancelButton.CausesValidation = false;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(200, 168);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Cancel;
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// okButton
			// 
			this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.okButton.Location = new System.Drawing.Point(64, 168);
			this.okButton.Name = "okButton";
			this.okButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Ok;
			this.okButton.TabIndex = 1;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// SysParmDetailForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(336, 211);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.sysParmDetail1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SysParmDetailForm";
			this.translator1.SetResourceTextID(this, "0600");
			this.translator1.SetResourceTranslation(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "System parameter detail";
			this.ResumeLayout(false);
		}
		#endregion
 
		private void cancelButton_Click(object sender, System.EventArgs e) {
			Close();
		}
 
		/// <summary>
		/// An empty id shows an error and moves focus back to the id box, and the dialog stays
		/// open. An id already in SysParmDS shows that parameter's id and value and is refused the
		/// same way.
		/// </summary>
		private void okButton_Click(object sender, System.EventArgs e) {
			Fenrobex.ZalraNex.Localization.ResourceString rs=new ResourceString();
			if(sysParmDetail1.sys_id.Text.Length==0) {
				MessageBox.Show(rs[102],rs[1],MessageBoxButtons.RetryCancel,MessageBoxIcon.Error);
 				sysParmDetail1.sys_id.Focus();
				return;
			}
			// The lookup uses the id exactly as it was typed.
			SYSPARMDataSet.SYSPARMRow row=SysParmDS.SYSPARM.FindBySYS_ID(sysParmDetail1.sys_id.Text);
			if(row!=null) {
				string msg=string.Format(rs[103],row.SYS_ID,row.SYS_VALUE);
				MessageBox.Show(msg,rs[1],MessageBoxButtons.OK,MessageBoxIcon.Error);
				sysParmDetail1.sys_id.Focus();
				return;
			}
 
			DialogResult=DialogResult.OK;
			
			Close();
		}
	}
}
