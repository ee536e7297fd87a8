/*
 * Runs a dialog in which the user enters a species through an embedded SpeciesDetail control and
 * then confirms with OK or leaves with Cancel. On OK, the control's own validation runs first. The
 * entered id is then looked up in the caller-supplied SpeciesDS, and only a valid, unused id
 * closes the form with DialogResult.OK. The form itself never adds a row to the data set.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Fenrobex.ZalraNex.Localization;
using Fenrobex.Quarotix.data;
using Fenrobex.Quarotix.gui.controls;
using Fenrobex.Quarotix.core;

namespace Fenrobex.Quarotix.gui.core
{
	/// <summary>
	/// Species detail form.
	/// </summary>
	public sealed class SpeciesDetailForm : Fenrobex.ZalraNex.Gui.QuarotixForm
	{
		private Fenrobex.Quarotix.gui.controls.QuarotixButton okButton;
		private Fenrobex.Quarotix.gui.controls.QuarotixButton cancelButton;
		/// <summary>
		/// Must be assigned before OK is clicked, because okButton_Click searches its SPECIES table
		/// for the entered id.
		/// </summary>
		public Fenrobex.Quarotix.data.SPECIESDataSet SpeciesDS;
		public Fenrobex.Quarotix.gui.controls.SpeciesDetail speciesDetails;
		private Fenrobex.ZalraNex.Localization.Translator translator1;


		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components;

		#endregion


		public SpeciesDetailForm()
		{
			InitializeComponent();

			if( SystemParams.DesignMode )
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
				if( components != null )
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SpeciesDetailForm));
			this.speciesDetails = new Fenrobex.Quarotix.gui.controls.SpeciesDetail();
			this.okButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.cancelButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.translator1 = new Fenrobex.ZalraNex.Localization.Translator(this.components);
			this.SuspendLayout();
			// 
			// speciesDetails
			// 
			this.speciesDetails.Location = new System.Drawing.Point(8, 8);
			this.speciesDetails.Name = "speciesDetails";
			this.speciesDetails.Size = new System.Drawing.Size(232, 104);
			this.speciesDetails.TabIndex = 0;
			// 
			// okButton
			// 
			this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.okButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.okButton.Location = new System.Drawing.Point(40, 120);
			this.okButton.Name = "okButton";
			this.okButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Ok;
			this.okButton.TabIndex = 1;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.CausesValidation = false;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.cancelButton.Location = new System.Drawing.Point(144, 120);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Cancel;
			this.cancelButton.Size = new System.Drawing.Size(72, 24);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// SpeciesDetailForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(248, 152);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.speciesDetails);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SpeciesDetailForm";
			this.translator1.SetResourceTextID(this, "0603");
			this.translator1.SetResourceTranslation(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Species detail";
			this.ResumeLayout(false);

		}
		#endregion


		private void cancelButton_Click( object sender, System.EventArgs e )
		{
			this.Close();
		}


		private void okButton_Click( object sender, System.EventArgs e )
		{
			ResourceString rs = new ResourceString();

			// Validate inputs
			string errorStr = speciesDetails.HasErrors();
			// Retry only returns focus to the id field and keeps the form open. Cancel closes it
			// without setting DialogResult, so the dialog reports Cancel.
			if( errorStr != null )
			{
				// Inputs contain errors: Retry goes back to the fields, Cancel closes the dialog.
				if( MessageBox.Show( errorStr, rs[1], MessageBoxButtons.RetryCancel, MessageBoxIcon.Error ) == DialogResult.Cancel )
				{
					this.Close();
					return;
				}
				speciesDetails.sp_id.Focus();
				return;
			}

			// Check if species already exists in our database -> error
			SPECIESDataSet.SPECIESRow species = SpeciesDS.SPECIES.FindBySP_ID( speciesDetails.sp_id.Text );
			// A non-null row means the id is taken; its id and name fill text 0103 (rs[103]), and
			// the dialog stays open for another id.
			if( species != null )
			{
				string newMessage = string.Format( rs[103] , species.SP_ID, species.SP_NAME );
				MessageBox.Show( newMessage, rs[1], MessageBoxButtons.OK, MessageBoxIcon.Error );
				speciesDetails.sp_id.Focus();
				return;
			}

			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
