/*
 * Edits the list of normatives. A grid loads the rows, a detail panel is bound to the grid's
 * current row, and buttons add, delete and save rows through DataCore. Each time the grid's data
 * source changes, the bindings are rebuilt and the buttons are enabled by row count. disContr runs
 * last and can switch editing off again from the settings file. Added and deleted rows are saved
 * at once, edits made in the detail panel wait for Save, and closing with unsaved changes asks
 * first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenrobex.Quarotix.data;
using Fenrobex.Quarotix.gui.controls;
using Fenrobex.ZalraNex.Gui;
using Fenrobex.ZalraNex.Localization;

namespace Fenrobex.Quarotix.gui.core
{
	public sealed class NormativeForm: QuarotixForm
	{
		private System.Windows.Forms.Panel panel1;
		private Fenrobex.Quarotix.gui.controls.NormativeDetail normativeDetail1;
		private Fenrobex.Quarotix.gui.controls.QuarotixButton saveButton;
		private Fenrobex.Quarotix.gui.controls.QuarotixButton addButton;
		private Fenrobex.Quarotix.gui.controls.QuarotixButton deleteButton;
		private Fenrobex.Quarotix.gui.controls.QuarotixButton quitButton;
		private Fenrobex.Quarotix.gui.controls.QuarotixButton widthButton;
		private Fenrobex.Quarotix.gui.controls.NormativesGrid normativesGrid;
		private Fenrobex.ZalraNex.Localization.Translator translator1;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Shared by disContr for its warning; it stays null in design mode, where the constructor
		/// returns before creating it.
		/// </summary>
		ResourceString rs;
		private Fenrobex.Quarotix.gui.controls.QuarotixHelpProvider quarotixHelpProvider1;
		
		public NormativeForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			// In design mode the constructor stops here, so the designer neither loads data nor
			// reads the settings file.
			if(Fenrobex.Quarotix.core.SystemParams.DesignMode)
				return;
			
			rs = new ResourceString();
			
			normativesGrid.LoadData();
			disContr();
		}
		
		private void doBindings(){
			// Old bindings are removed first, because binding the same control property a second
			// time throws when the grid reloads.
			DeleteAllBindings(normativeDetail1);
			
			// With no data set or no rows, the detail panel is left unbound, and enableControls
			// then disables it.
			if(normativesGrid.NormativeDS == null ||
			   normativesGrid.NormativeDS.NORMATIVES.Count == 0)
				return;
				
			normativeDetail1.norm_Number.DataBindings.Add("Text",
			                                     normativesGrid.DV,
			                                     "NORM_NUMBER");
			normativeDetail1.norm_Desc.DataBindings.Add("Text",
			                                     normativesGrid.DV,
			                                     "NORM_DESC");
			normativeDetail1.norm_Length.DataBindings.Add("Text",
			                                     normativesGrid.DV,
			                                     "NORM_TIMBER_FROM");
			normativeDetail1.norm_Length_To.DataBindings.Add("Text",
			                                     normativesGrid.DV,
			                                     "NORM_TIMBER_TO");
			normativeDetail1.norm_Round.DataBindings.Add("Text",
			                                     normativesGrid.DV,
			                                     "NORM_TIMBER_ROUND");
			normativeDetail1.norm_Length_plus.DataBindings.Add("Text",
			                                     normativesGrid.DV,
			                                     "NORM_LENGTH_TOLERANCE_PLUS");
			normativeDetail1.norm_Length_minus.DataBindings.Add("Text",
			                                     normativesGrid.DV,
			                                     "NORM_LENGTH_TOLERANCE_MINUS");
			
			// The number identifies the row, and addButton_Click finds new rows by it, so it is
			// read-only for existing rows and typed only in the add dialog.
			normativeDetail1.norm_Number.Enabled = false;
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
		
		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NormativeForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.normativesGrid = new Fenrobex.Quarotix.gui.controls.NormativesGrid();
			this.widthButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.deleteButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.addButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.saveButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.normativeDetail1 = new Fenrobex.Quarotix.gui.controls.NormativeDetail();
			this.quitButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.translator1 = new Fenrobex.ZalraNex.Localization.Translator(this.components);
			this.quarotixHelpProvider1 = new Fenrobex.Quarotix.gui.controls.QuarotixHelpProvider();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.normativesGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.normativesGrid);
			this.panel1.Controls.Add(this.widthButton);
			this.panel1.Controls.Add(this.deleteButton);
			this.panel1.Controls.Add(this.addButton);
			this.panel1.Controls.Add(this.saveButton);
			this.panel1.Controls.Add(this.normativeDetail1);
			this.panel1.Controls.Add(this.quitButton);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(406, 449);
			this.panel1.TabIndex = 1;
			// 
			// normativesGrid
			// 
			this.normativesGrid.AllowNavigation = false;
			this.normativesGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.normativesGrid.CaptionVisible = false;
			this.normativesGrid.DataMember = "";
			this.normativesGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.normativesGrid.HeaderFont = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.normativesGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.normativesGrid.Location = new System.Drawing.Point(0, 0);
			this.normativesGrid.Name = "normativesGrid";
			this.normativesGrid.RowHeadersVisible = false;
			this.normativesGrid.RowHeaderWidth = 15;
			this.normativesGrid.Size = new System.Drawing.Size(406, 120);
			this.normativesGrid.TabIndex = 0;
			this.normativesGrid.DataSourceChanged += new System.EventHandler(this.normativesGrid_DataSourceChanged);
			// 
			// widthButton
			// 
			this.widthButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.widthButton.Location = new System.Drawing.Point(0, 396);
			this.widthButton.Name = "widthButton";
			this.widthButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Thickness_Width;
			this.widthButton.Size = new System.Drawing.Size(312, 48);
			this.widthButton.TabIndex = 1;
			this.widthButton.Click += new System.EventHandler(this.widthButton_Click);
			// 
			// deleteButton
			// 
			this.deleteButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.deleteButton.Location = new System.Drawing.Point(324, 168);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Delete;
			this.deleteButton.TabIndex = 4;
			this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// addButton
			// 
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addButton.Location = new System.Drawing.Point(324, 132);
			this.addButton.Name = "addButton";
			this.addButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Add;
			this.addButton.TabIndex = 3;
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// saveButton
			// 
			this.saveButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.saveButton.Location = new System.Drawing.Point(324, 208);
			this.saveButton.Name = "saveButton";
			this.saveButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Save;
			this.saveButton.TabIndex = 5;
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// normativeDetail1
			// 
			this.normativeDetail1.Location = new System.Drawing.Point(4, 124);
			this.normativeDetail1.Name = "normativeDetail1";
			this.normativeDetail1.Size = new System.Drawing.Size(312, 236);
			this.normativeDetail1.TabIndex = 0;
			// 
			// quitButton
			// 
			this.quitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.quitButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.quitButton.Location = new System.Drawing.Point(324, 244);
			this.quitButton.Name = "quitButton";
			this.quitButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Quit;
			this.quitButton.TabIndex = 6;
			this.quitButton.Click += new System.EventHandler(this.buCancel_Click);
			// 
			// quarotixHelpProvider1
			// 
			this.quarotixHelpProvider1.HelpNamespace = "WinCutLog.chm";
			// 
			// NormativeForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.quitButton;
			this.ClientSize = new System.Drawing.Size(406, 449);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.quarotixHelpProvider1.SetHelpKeyword(this, "Normalizácia");
			this.quarotixHelpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.KeywordIndex);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "NormativeForm";
			this.translator1.SetResourceTextID(this, "0607");
			this.translator1.SetResourceTranslation(this, true);
			this.quarotixHelpProvider1.SetShowHelp(this, true);
			this.Text = "Normatives";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.NormativeForm_Closing);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.normativesGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
		void buCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
		
		void buOk_Click(object sender, EventArgs e)
		{
			Close();
		}
		
		void saveChanges(){
			// Only changed rows are sent. AcceptChanges runs only after UpdateNormatives returns,
			// so if the update throws, the changes stay pending and HasChanges stays true.
			data.DataCore.UpdateNormatives(normativesGrid.NormativeDS.NORMATIVES.GetChanges());
			normativesGrid.NormativeDS.AcceptChanges();
			enableControls();
		}
		
		void enableControls(){
			
			this.deleteButton.Enabled
				= deleteButton.Enabled
				= widthButton.Enabled
				= this.saveButton.Enabled
				= normativeDetail1.Enabled
				= !(normativesGrid.NormativeDS.NORMATIVES.Count == 0);
			// disContr runs last so that the settings-file lock overrides the row-count result.
			disContr();
		}
		
		
		void saveButton_Click(object sender, EventArgs e)
		{
			if(!normativesGrid.NormativeDS.HasChanges())
				return;
			
			try{
				saveChanges();
			}
			catch(Exception ex){
				ResourceString rs = new ResourceString();
				
				MessageBox.Show(rs[1] + ":" + ex.Message);
			}
			
		}
		
		void deleteButton_Click(object sender, EventArgs e)
		{
			ResourceString rs = new ResourceString();
			// The index is read before the dialog so that the cursor can be placed relative to the
			// deleted row afterwards.
			int rowIndex = normativesGrid.CurrentRowIndex;
			
			string message = String.Format(rs[100] + '\r' +
			                              rs[200]
			                              );

			DialogResult res = MessageBox.Show(message,rs[2],
			                                   MessageBoxButtons.YesNoCancel,
			                                   MessageBoxIcon.Question);
			
			// Only Yes deletes; No, Cancel or closing the box keep the row.
			if(res != DialogResult.Yes)
				return;
			
			normativesGrid.DV.Delete(rowIndex);
			
			// The deletion is saved immediately, without waiting for the Save button.
			saveChanges();
			normativesGrid.LoadData();
			
			// After the reload the cursor moves one row up, e.g. deleting row 3 leaves it on row
			// 2; deleting row 0 or the last remaining row leaves the grid's own position.
			if(normativesGrid.DV.Count != 0 &&
			   rowIndex != 0)
				normativesGrid.MoveCursorTo(rowIndex - 1);
			normativesGrid.Focus();
		}
		
		void addButton_Click(object sender, EventArgs e)
		{
			NormativesDetailForm nf = new NormativesDetailForm();
			nf.NormativesDS = normativesGrid.NormativeDS;
			
			DialogResult res = nf.ShowDialog();
			
			if(res == DialogResult.OK){
				normativesGrid.NormativeDS.NORMATIVES.AddNORMATIVESRow(
					nf.normativeDetail1.norm_Number.Text.Trim(),
					(string)nf.normativeDetail1.norm_Desc,
					(int)nf.normativeDetail1.norm_Length,
					(int)nf.normativeDetail1.norm_Length_To,
					(int)nf.normativeDetail1.norm_Round,
					(int)nf.normativeDetail1.norm_Length_plus,
					(int)nf.normativeDetail1.norm_Length_minus);
				
				saveChanges();
				
				normativesGrid.LoadData();
				
				// The reload can reorder rows, so the new row is found again by its trimmed
				// number.
				int index = normativesGrid.DV.Find(nf.normativeDetail1.norm_Number.Text.Trim());
				
				normativesGrid.MoveCursorTo(index);
				normativesGrid.Focus();
			}
			// The dialog is disposed whether or not it was confirmed.
			nf.Dispose();
		}
		
		void NormativeForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(!normativesGrid.NormativeDS.HasChanges()){
				e.Cancel = false; // do not cancel the form close
				return;
			}
			
			ResourceString rs = new ResourceString();
			
			// Only Yes lets the form close; No and Cancel keep it open. Closing does not save the
			// pending changes.
			e.Cancel = ! ( MessageBox.Show(rs[101] +
			                               '\r' +
			                               rs[201],
			                               rs[2],
			                               MessageBoxButtons.YesNoCancel) == DialogResult.Yes);
		}
		
		void widthButton_Click(object sender, EventArgs e)
		{
			// The thickness form opens for the number shown in the bound detail panel, which is
			// the grid's current row.
			ThicknessForm tf = new ThicknessForm(
				normativeDetail1.norm_Number.Text.Trim()
				);
			tf.ShowDialog();
			tf.Dispose();
			normativesGrid.Focus();
		}
		
		void normativesGrid_DataSourceChanged(object sender, EventArgs e)
		{
			// Runs on every grid reload, so bindings and button states follow each LoadData.
			doBindings();
			enableControls();
		}
		
		/// <summary>
		/// Set once the settings warning has been shown, so later disContr calls on the same form
		/// stay silent.
		/// </summary>
		private bool warnOnce = false;
		
		private void disContr(){
			// The settings file is read again on each call, so a change takes effect at the next
			// reload or save.
			CutLogXmlFile sets = new CutLogXmlFile();
			
			if(sets.DisableControls){
				// widthButton is not touched here, so the thickness form stays reachable while
				// editing is locked.
				addButton.Enabled =
					deleteButton.Enabled =
					saveButton.Enabled =
					normativeDetail1.Enabled = false;
				if(!warnOnce){
					rs.WarningMessage(8);
					warnOnce = true;
				}
				
			}
		}
		
	}
}
