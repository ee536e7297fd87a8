/*
 * Edits the thickness rows of one norm, shown in a read-only grid with a detail panel beneath it.
 * Whenever the grid's data source changes, the buttons are re-enabled or disabled by row count and
 * the detail fields are rebound to the grid's DV. Add takes a new row from a ThicknessDetailForm,
 * and Delete removes the current row after confirmation. Both then save through saveChanges, which
 * sends only the changed rows to DataCore.UpdateThickness before accepting them, and reload the
 * grid. disContr runs after loading and after every enableControls, and turns editing off when
 * CutLogXmlFile.DisableControls is set. Closing with unsaved changes needs a Yes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using Fenrobex.Quarotix.gui;
using Fenrobex.ZalraNex.Gui;
using Fenrobex.ZalraNex.Localization;
using Fenrobex.Quarotix.gui.controls;
using Fenrobex.Quarotix.data;
using Fenrobex.Quarotix.core;

namespace Fenrobex.Quarotix.gui.core
{
	/// <summary>
	/// Summary description for ThicknessForm.
	/// </summary>

	public sealed class ThicknessForm : QuarotixForm
	{
		private Fenrobex.Quarotix.gui.controls.ThicknessGrid thicknessGrid1;
		private Fenrobex.Quarotix.gui.controls.ThicknessDetail thicknessDetail1;
		private Fenrobex.Quarotix.gui.controls.QuarotixButton addButton;
		private Fenrobex.Quarotix.gui.controls.QuarotixButton deleteButton;
		private Fenrobex.Quarotix.gui.controls.QuarotixButton saveButton;
		private Fenrobex.Quarotix.gui.controls.QuarotixButton quitButton;
		private Fenrobex.Quarotix.gui.controls.QuarotixHelpProvider quarotixHelpProvider1;
		/// <summary>
		/// Norm key used for loading, saving and new rows.
		/// </summary>
		private String NormID;

		public ThicknessForm(String NormNumber):this()
		{
			NormID = NormNumber;
			// In design mode the norm is recorded, but resources and data are not touched.
			if (SystemParams.DesignMode)
				
				return;
			ResourceString rs = new ResourceString();
			// Resource string 610 takes the norm number as its format argument.
			Text = String.Format(rs[610], NormID);

			thicknessGrid1.LoadData(NormNumber);

			disContr();//16.9.07
		}

		#region "Bindings"
		
		private void doBindings()
		{
			// Old bindings are cleared first, so each detail field is bound once. WinForms rejects
			// a second binding to the same property.
			DeleteAllBindings(thicknessDetail1);

			// With no dataset or no rows, the detail fields stay unbound.
			if(thicknessGrid1.ThicknessDS == null ||
				thicknessGrid1.ThicknessDS.THICKNESS.Count == 0)
				return;
			
			// Binding every field to the same DV ties the detail panel to the view's current
			// position.
			thicknessDetail1.ThThickness.DataBindings.Add("Text", thicknessGrid1.DV, "TH_THICKNESS");
			thicknessDetail1.ThWidthFrom.DataBindings.Add("Text", thicknessGrid1.DV, "TH_WIDTH_FROM");
			thicknessDetail1.ThWidthTo.DataBindings.Add("Text", thicknessGrid1.DV, "TH_WIDTH_TO");
			thicknessDetail1.ThWidthStep.DataBindings.Add("Text", thicknessGrid1.DV, "TH_WIDTH_STEP");
			thicknessDetail1.thThicknessMinus.DataBindings.Add("Text", thicknessGrid1.DV, "TH_THICKNESS_TOLERANCE_MINUS");
			thicknessDetail1.thThicknessPlus.DataBindings.Add("Text", thicknessGrid1.DV, "TH_THICKNESS_TOLERANCE_PLUS");
			thicknessDetail1.ToleranceFrom1.DataBindings.Add("Text", thicknessGrid1.DV, "TH_WIDTH_TOLERANCE1_FROM");
			thicknessDetail1.ToleranceFrom2.DataBindings.Add("Text", thicknessGrid1.DV, "TH_WIDTH_TOLERANCE2_FROM");
			thicknessDetail1.ToleranceMinus1.DataBindings.Add("Text", thicknessGrid1.DV, "TH_WIDTH_TOLERANCE1_MINUS");
			thicknessDetail1.ToleranceMinus2.DataBindings.Add("Text", thicknessGrid1.DV, "TH_WIDTH_TOLERANCE2_MINUS");
			thicknessDetail1.TolerancePlus1.DataBindings.Add("Text", thicknessGrid1.DV, "TH_WIDTH_TOLERANCE1_PLUS");
			thicknessDetail1.TolerancePlus2.DataBindings.Add("Text", thicknessGrid1.DV, "TH_WIDTH_TOLERANCE2_PLUS");
		}
		#endregion
		
		public ThicknessForm()
		{
			//
			// Required for Win Form Designer support
			//
			InitializeComponent();
			// Thickness is not editable in the detail panel. saveChanges restores this after each
			// save.
			thicknessDetail1.ThThickness.ReadOnly = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ThicknessForm));
			this.thicknessGrid1 = new Fenrobex.Quarotix.gui.controls.ThicknessGrid();
			this.thicknessDetail1 = new Fenrobex.Quarotix.gui.controls.ThicknessDetail();
			this.addButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.deleteButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.saveButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.quitButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.quarotixHelpProvider1 = new Fenrobex.Quarotix.gui.controls.QuarotixHelpProvider();
			((System.ComponentModel.ISupportInitialize)(this.thicknessGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// thicknessGrid1
			// 
			this.thicknessGrid1.AllowNavigation = false;
			this.thicknessGrid1.BackgroundColor = System.Drawing.SystemColors.Window;
			this.thicknessGrid1.CaptionVisible = false;
			this.thicknessGrid1.DataMember = "";
			this.thicknessGrid1.Dock = System.Windows.Forms.DockStyle.Top;
			this.thicknessGrid1.HeaderFont = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.thicknessGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.thicknessGrid1.Location = new System.Drawing.Point(0, 0);
			this.thicknessGrid1.Name = "thicknessGrid1";
			this.thicknessGrid1.ReadOnly = true;
			this.thicknessGrid1.RowHeadersVisible = false;
			this.thicknessGrid1.RowHeaderWidth = 15;
			this.thicknessGrid1.Size = new System.Drawing.Size(374, 120);
			this.thicknessGrid1.TabIndex = 0;
			this.thicknessGrid1.DataSourceChanged += new System.EventHandler(this.thicknessGrid1_DataSourceChanged);
			// 
			// thicknessDetail1
			// 
			this.thicknessDetail1.Location = new System.Drawing.Point(8, 128);
			this.thicknessDetail1.Name = "thicknessDetail1";
			this.thicknessDetail1.Size = new System.Drawing.Size(280, 288);
			this.thicknessDetail1.TabIndex = 1;
			// 
			// addButton
			// 
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addButton.Location = new System.Drawing.Point(296, 136);
			this.addButton.Name = "addButton";
			this.addButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Add;
			this.addButton.TabIndex = 2;
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// deleteButton
			// 
			this.deleteButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.deleteButton.Location = new System.Drawing.Point(296, 184);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Delete;
			this.deleteButton.TabIndex = 3;
			this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// saveButton
			// 
			this.saveButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.saveButton.Location = new System.Drawing.Point(296, 232);
			this.saveButton.Name = "saveButton";
			this.saveButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Save;
			this.saveButton.TabIndex = 4;
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// quitButton
			// 
			this.quitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.quitButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.quitButton.Location = new System.Drawing.Point(296, 280);
			this.quitButton.Name = "quitButton";
			this.quitButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Quit;
			this.quitButton.TabIndex = 5;
			this.quitButton.Click += new System.EventHandler(this.quitButton_Click);
			// 
			// quarotixHelpProvider1
			// 
			this.quarotixHelpProvider1.HelpNamespace = "WinCutLog.chm";
			// 
			// ThicknessForm
			// 
			this.quarotixHelpProvider1.SetHelpKeyword(this, "Hrúbka");
			this.quarotixHelpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.KeywordIndex);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.quitButton;
			this.ClientSize = new System.Drawing.Size(374, 417);
			this.Controls.Add(this.quitButton);
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.deleteButton);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.thicknessDetail1);
			this.Controls.Add(this.thicknessGrid1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ThicknessForm";
			this.quarotixHelpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ThicknessForm";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ThicknessForm_Closing);
			((System.ComponentModel.ISupportInitialize)(this.thicknessGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void saveChanges()
		{
			// GetChanges must run before AcceptChanges, otherwise nothing would be sent. Accepting
			// clears HasChanges, so closing no longer prompts.
			DataCore.UpdateThickness(thicknessGrid1.ThicknessDS.THICKNESS.GetChanges(), NormID);
			thicknessGrid1.ThicknessDS.AcceptChanges();
			thicknessGrid1.Refresh();
			thicknessDetail1.ThThickness.ReadOnly = true;
		}

		private void saveButton_Click(object sender, System.EventArgs e)
		{
			// Skips saving when nothing changed, which also avoids passing a null change set.
			if(!thicknessGrid1.ThicknessDS.HasChanges())
				return;
	
			try
			{
				saveChanges();
			}
			catch(Exception ex)
			{
				// On failure AcceptChanges is not reached, so the edits stay pending and closing
				// still asks.
				MessageBox.Show("Error:" + ex.Message);
			}
		}

		private void deleteButton_Click(object sender, System.EventArgs e)
		{
			ResourceString rs = new ResourceString();

			// The index is captured before deletion so the cursor can be placed near it after the
			// reload.
			int oldPosition = thicknessGrid1.CurrentRowIndex;
			
			string message = 
				String.Format(
					rs[100] + '\r' +
					rs[200]
					);

			DialogResult res = MessageBox.Show(message, 
				rs[2], 
				MessageBoxButtons.YesNoCancel, 
				MessageBoxIcon.Question);

			// Both No and Cancel keep the row.
			if (res != DialogResult.Yes) 
				return;

			// Delete only marks the row. saveChanges then sends that deletion.
			thicknessGrid1.DV.Delete(oldPosition);
			try
			{
				saveChanges();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error:" + ex.Message);
			}
			thicknessGrid1.LoadData(NormID);
			// Selects the row above the deleted one, so deleting row 3 lands on row 2. Deleting
			// row 0 leaves the position as reloaded.
			if((thicknessGrid1.DV.Count > 0) && (oldPosition != 0))
				thicknessGrid1.MoveCursorTo(oldPosition-1);
		}

		private void quitButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void ThicknessForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(!thicknessGrid1.ThicknessDS.HasChanges())
			{
				e.Cancel = false;
				return;
			}
			ResourceString rs = new ResourceString();

			// Only Yes lets the form close, and it discards the pending changes without saving. No
			// and Cancel keep the form open.
			e.Cancel = 
				(MessageBox.Show(
				 rs[101] + '\r' +
				 rs[201],
				 rs[2], MessageBoxButtons.YesNoCancel) != DialogResult.Yes);
		}

		private void addButton_Click(object sender, System.EventArgs e)
		{
			ThicknessDetailForm thdf = new ThicknessDetailForm();

			// The dialog receives the same dataset and norm as this form.
			thdf.ThicknessDS = thicknessGrid1.ThicknessDS;
			
			thdf.NormID = NormID;

			if (thdf.ShowDialog() == DialogResult.OK) 
			{
				thicknessGrid1.ThicknessDS.THICKNESS.AddTHICKNESSRow(
					NormID, 
					(int)thdf.thicknessDetail1.ThThickness,
					(int)thdf.thicknessDetail1.thThicknessPlus,
					(int)thdf.thicknessDetail1.thThicknessMinus,
					(int)thdf.thicknessDetail1.ThWidthFrom,
					(int)thdf.thicknessDetail1.ThWidthTo,
					(int)thdf.thicknessDetail1.ThWidthStep,
					(int)thdf.thicknessDetail1.ToleranceFrom1,
					(int)thdf.thicknessDetail1.TolerancePlus1,
					(int)thdf.thicknessDetail1.ToleranceMinus1,
					(int)thdf.thicknessDetail1.ToleranceFrom2,
					(int)thdf.thicknessDetail1.TolerancePlus2,
					(int)thdf.thicknessDetail1.ToleranceMinus2
					);

				// The new row is saved at once, with no Save click needed.
				saveChanges();
			
				thicknessGrid1.LoadData(NormID);

				// DataView.Find matches against the view's Sort key and returns -1 when nothing
				// matches.
				int newRowNumber = thicknessGrid1.DV.Find((string)thdf.thicknessDetail1.ThThickness);

				thicknessGrid1.MoveCursorTo(newRowNumber);
				thicknessGrid1.Focus();
			}			
			// The dialog is disposed whether it was confirmed or not.
			thdf.Dispose();
		}

		private void enableControls()
		{
			// Zero rows disables Delete, Save and the detail panel. Add is left as it was.
			deleteButton.Enabled = 
				saveButton.Enabled = 
				thicknessDetail1.Enabled = 
				!(thicknessGrid1.ThicknessDS.THICKNESS.Count == 0);
			// Runs last, so the DisableControls setting can override the row-count result.
			disContr();//22.8.07
		}

		private void thicknessGrid1_DataSourceChanged(object sender, System.EventArgs e)
		{
			enableControls();
			doBindings();
		}
		/// <summary>
		/// 22.8.07 IF THE CasP READ ONLY TRUE - DISABLE CONTROLS
		/// </summary>
		private void disContr()
		{
			CutLogXmlFile cXml=new CutLogXmlFile();
			// Only ever disables controls. enableControls re-enables them before calling this, but
			// addButton stays disabled once turned off.
			if(cXml.DisableControls)
				addButton.Enabled=
				deleteButton.Enabled=
				saveButton.Enabled=
				thicknessDetail1.Enabled = 
				false;
		}

	}//class
}//end of namespace
