/*
 * Provides a modal dialog for entering one thickness and width range for the norm in NormID. The
 * OK button checks that thickness, width from, width to and width step are not empty. It then
 * checks ThicknessDS for a row with the same norm and thickness. The dialog closes with OK only
 * when all checks pass. It adds no rows itself, so the caller reads the entered values from
 * thicknessDetail1.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Fenrobex.Quarotix.core;
using Fenrobex.Quarotix.data;
using Fenrobex.Quarotix.gui.controls;
using Fenrobex.ZalraNex.Gui;

namespace Fenrobex.Quarotix.gui.core
{
    public sealed class ThicknessDetailForm : QuarotixForm
	{
		/// <summary>
		/// The caller must assign this before OK is clicked, because it is searched for duplicates.
		/// </summary>
		public THICKNESSDataSet ThicknessDS;
		public string NormID = "";

        #region Constructor & Destructor

        public ThicknessDetailForm()
        {
            InitializeComponent();
			if (SystemParams.DesignMode)
			{}
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
                if(components != null)
                    components.Dispose();
            base.Dispose( disposing );
        }

        #endregion
		#region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ThicknessDetailForm));
            this.okButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
            this.cancelButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
            this.thicknessDetail1 = new Fenrobex.Quarotix.gui.controls.ThicknessDetail();
            this.translator1 = new Fenrobex.ZalraNex.Localization.Translator(this.components);
            this.quarotixHelpProvider1 = new Fenrobex.Quarotix.gui.controls.QuarotixHelpProvider();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.okButton.Location = new System.Drawing.Point(40, 296);
            this.okButton.Name = "okButton";
            this.okButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Ok;
            this.okButton.TabIndex = 1;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.Location = new System.Drawing.Point(176, 296);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Cancel;
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // thicknessDetail1
            // 
            this.thicknessDetail1.Location = new System.Drawing.Point(4, 0);
            this.thicknessDetail1.Name = "thicknessDetail1";
            this.thicknessDetail1.Size = new System.Drawing.Size(286, 288);
            this.thicknessDetail1.TabIndex = 0;
            // 
            // quarotixHelpProvider1
            // 
            this.quarotixHelpProvider1.HelpNamespace = "WinCutLog.chm";
            // 
            // ThicknessDetailForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(294, 324);
            this.Controls.Add(this.thicknessDetail1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.quarotixHelpProvider1.SetHelpKeyword(this, "Pridanie hrúbky");
            this.quarotixHelpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ThicknessDetailForm";
            this.translator1.SetResourceTextID(this, "0611");
            this.translator1.SetResourceTranslation(this, true);
            this.quarotixHelpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add thickness and width";
            this.ResumeLayout(false);
        }
        #endregion

		#region Controls

        #region Controls variables

		private QuarotixButton		okButton;
		private QuarotixButton		cancelButton;
		/// <summary>
		/// Public so the caller can read the values entered after the dialog returns OK.
		/// </summary>
		public ThicknessDetail	thicknessDetail1;
		private Fenrobex.ZalraNex.Localization.Translator translator1;
		private Fenrobex.Quarotix.gui.controls.QuarotixHelpProvider quarotixHelpProvider1;
		private System.ComponentModel.IContainer components;

        #endregion
        #region Controls events
		/// <summary>
		/// Each failed check shows a message, focuses the offending field and leaves the dialog
		/// open. The checks run in field order, so only the first problem is reported.
		/// </summary>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			Fenrobex.ZalraNex.Localization.ResourceString rs = new Fenrobex.ZalraNex.Localization.ResourceString();
			if (thicknessDetail1.ThThickness.Text.Trim().Length == 0)
			{
				MessageBox.Show(rs[106], rs[1], MessageBoxButtons.RetryCancel, MessageBoxIcon.Stop);
				thicknessDetail1.ThThickness.Focus();
				return;
			}
			if (thicknessDetail1.ThWidthFrom.Text.Trim().Length == 0)
			{
				MessageBox.Show(rs[107], rs[1], MessageBoxButtons.RetryCancel, MessageBoxIcon.Stop);
				thicknessDetail1.ThWidthFrom.Focus();
				return;
			}
			if (thicknessDetail1.ThWidthTo.Text.Trim().Length == 0)
			{
				MessageBox.Show(rs[108], rs[1], MessageBoxButtons.RetryCancel, MessageBoxIcon.Stop);
				thicknessDetail1.ThWidthTo.Focus();
				return;
			}
			if (thicknessDetail1.ThWidthStep.Text.Trim().Length == 0)
			{
				MessageBox.Show(rs[110], rs[1], MessageBoxButtons.RetryCancel, MessageBoxIcon.Stop);
				thicknessDetail1.ThWidthStep.Focus();
				return;
			}
			// Looks up the key (norm number, thickness). For example, entering 25 for a norm that
			// already has a 25 row is rejected.
			THICKNESSDataSet.THICKNESSRow thRow = ThicknessDS.THICKNESS.FindByTH_NORM_NUMBERTH_THICKNESS(this.NormID, 
				int.Parse(thicknessDetail1.ThThickness.Text.Trim()));
			if (thRow != null)
			{
                string errMess = string.Format(rs[109], thRow.TH_THICKNESS, thRow.TH_NORM_NUMBER);
				MessageBox.Show(errMess, rs[1], MessageBoxButtons.OK, MessageBoxIcon.Stop);
				thicknessDetail1.ThThickness.Focus();
				return;
			}

			DialogResult = DialogResult.OK;
			Close();
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			// The button's DialogResult is Cancel, so the caller sees Cancel.
			Close();
		}

        #endregion

		#endregion

	}
}
