/*
 * Runs a window for editing a list of species: a read-only grid shows the rows, a detail control
 * bound to the grid's view shows the current row, and buttons add, delete and save. Every edit
 * flows through saveChanges, which sends the pending rows to DataCore.UpdateSpecies and then
 * accepts them in the dataset. Whenever the grid's data source changes, the detail bindings are
 * rebuilt and the delete and save buttons are re-enabled or disabled. A CutLogXmlFile setting,
 * DisableControls, turns editing off.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenrobex.Quarotix.core;
using Fenrobex.Quarotix.data;
using Fenrobex.Quarotix.gui.controls;
using Fenrobex.ZalraNex.Gui;
using Fenrobex.ZalraNex.Localization;
using Fenrobex.ZalraNex.Exceptions;

namespace Fenrobex.Quarotix.gui.core
{
	public sealed class SpeciesForm : QuarotixForm
	{
		private SpeciesGrid speciesGrid1;
		private ErrorProvider errorProvider1;
		private Fenrobex.Quarotix.gui.controls.QuarotixButton saveButton;
		private Fenrobex.Quarotix.gui.controls.QuarotixButton addButton;
		private Fenrobex.Quarotix.gui.controls.QuarotixButton deleteButton;
		private Fenrobex.Quarotix.gui.controls.SpeciesDetail speciesDetail1;
		private Fenrobex.Quarotix.gui.controls.QuarotixButton quitButton;
		private System.Windows.Forms.ToolTip toolTip1;
		private Fenrobex.ZalraNex.Localization.Translator translator1;
		private Fenrobex.Quarotix.gui.controls.QuarotixHelpProvider quarotixHelpProvider1;
		private System.ComponentModel.IContainer components;
        CutLogXmlFile xm=null;
        ResourceString rs = null;
		/// <summary>
		/// In designer mode this returns early, so no data is loaded and xm and rs stay null. The
		/// id box is disabled so the key of an existing row cannot be edited.
		/// </summary>
		public SpeciesForm(){
			InitializeComponent();
            if (SystemParams.DesignMode) return;
            this.speciesGrid1.LoadData();
            this.speciesDetail1.sp_id.Enabled=false;
            xm=new CutLogXmlFile();
            rs = new ResourceString();
            checkSupervisorRights();
            
		}

        /// <summary>
        /// Relies on xm having been created by the constructor first.
        /// </summary>
        private void checkSupervisorRights() {
            if (xm.DisableControls) {
                this.speciesDetail1.Enabled=this.addButton.Enabled=this.deleteButton.Enabled=this.saveButton.Enabled=false;
                rs.WarningMessage(0008);
            }
        }
		/// <summary>
		/// Old bindings are cleared first so that rebinding after a reload does not add a second
		/// binding to the same Text property. With no dataset or no rows, the controls are left
		/// unbound.
		/// </summary>
		private void doBindings(){
            this.DeleteAllBindings(this.speciesDetail1);
            if (this.speciesGrid1.SpeciesDS == null || this.speciesGrid1.SpeciesDS.SPECIES.Count == 0) return;
                this.speciesDetail1.sp_Name.DataBindings.Add("Text",this.speciesGrid1.DV,"SP_NAME");
                this.speciesDetail1.sp_id.DataBindings.Add("Text",this.speciesGrid1.DV,"SP_ID");
                this.speciesDetail1.sp_LatinName.DataBindings.Add("Text",this.speciesGrid1.DV,"SP_LATINNAME");
		}
        void enableControls() {
            // The add button is not touched here, so only the constructor's check disables it.
            this.deleteButton.Enabled=this.saveButton.Enabled=this.speciesGrid1.DV.Count>0!=false && !new CutLogXmlFile().DisableControls;
        }
		protected override void Dispose( bool disposing ){
			if( disposing ){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent(){
            components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Fenrobex.Quarotix.gui.core.SpeciesForm));
            this.speciesGrid1 = new Fenrobex.Quarotix.gui.core.SpeciesGrid();
            this.addButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
            this.deleteButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
            this.saveButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider();
            this.speciesDetail1 = new Fenrobex.Quarotix.gui.controls.SpeciesDetail();
            this.quitButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.translator1 = new Fenrobex.ZalraNex.Localization.Translator(this.components);
            this.quarotixHelpProvider1 = new Fenrobex.Quarotix.gui.controls.QuarotixHelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.speciesGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // speciesGrid1
            // 
            this.speciesGrid1.AllowNavigation = false;
            this.speciesGrid1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.speciesGrid1.CaptionVisible = false;
            this.speciesGrid1.DataMember = "";
            this.speciesGrid1.Dock = System.Windows.Forms.DockStyle.Top;
            this.speciesGrid1.HeaderFont = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            this.speciesGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.speciesGrid1.Location = new System.Drawing.Point(0, 0);
            this.speciesGrid1.Name = "speciesGrid1";
            this.speciesGrid1.ReadOnly = true;
            this.speciesGrid1.RowHeadersVisible = false;
            this.speciesGrid1.RowHeaderWidth = 15;
            this.speciesGrid1.Size = new System.Drawing.Size(326, 144);
            this.speciesGrid1.TabIndex = 0;
            this.speciesGrid1.DataSourceChanged += new System.EventHandler(this.speciesGrid1_DataSourceChanged);
            // 
            // addButton
            // 
            this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.quarotixHelpProvider1.SetHelpString(this.addButton, "");
            this.addButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.addButton.Location = new System.Drawing.Point(264, 152);
            this.addButton.Name = "addButton";
            this.addButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Add;
            this.quarotixHelpProvider1.SetShowHelp(this.addButton, true);
            this.addButton.Size = new System.Drawing.Size(56, 23);
            this.addButton.TabIndex = 2;
            this.toolTip1.SetToolTip(this.addButton, "Add new species");
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.deleteButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.deleteButton.Location = new System.Drawing.Point(264, 181);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Delete;
            this.deleteButton.Size = new System.Drawing.Size(56, 23);
            this.deleteButton.TabIndex = 3;
            this.toolTip1.SetToolTip(this.deleteButton, "delete current species");
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.saveButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.saveButton.Location = new System.Drawing.Point(264, 210);
            this.saveButton.Name = "saveButton";
            this.saveButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Save;
            this.saveButton.Size = new System.Drawing.Size(56, 23);
            this.saveButton.TabIndex = 4;
            this.toolTip1.SetToolTip(this.saveButton, "save changes");
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider1.Icon")));
            // 
            // speciesDetail1
            // 
            this.speciesDetail1.Location = new System.Drawing.Point(8, 152);
            this.speciesDetail1.Name = "speciesDetail1";
            this.speciesDetail1.Size = new System.Drawing.Size(240, 112);
            this.speciesDetail1.TabIndex = 1;
            // 
            // quitButton
            // 
            this.quitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.quitButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.quitButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.quitButton.Location = new System.Drawing.Point(264, 239);
            this.quitButton.Name = "quitButton";
            this.quitButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Quit;
            this.quitButton.Size = new System.Drawing.Size(56, 23);
            this.quitButton.TabIndex = 5;
            this.toolTip1.SetToolTip(this.quitButton, "close this screen");
            this.quitButton.Click += new System.EventHandler(this.quitButton_Click);
            // 
            // quarotixHelpProvider1
            // 
            this.quarotixHelpProvider1.HelpNamespace = "WinCutLog.chm";
            // 
            // SpeciesForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.quitButton;
            this.ClientSize = new System.Drawing.Size(326, 269);
            this.Controls.Add(this.quitButton);
            this.Controls.Add(this.speciesDetail1);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.speciesGrid1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.quarotixHelpProvider1.SetHelpKeyword(this, "dreviny");
            this.quarotixHelpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.quarotixHelpProvider1.SetHelpString(this, "");
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SpeciesForm";
            this.translator1.SetResourceTextID(this, "0602");
            this.translator1.SetResourceTranslation(this, true);
            this.quarotixHelpProvider1.SetShowHelp(this, true);
            this.Text = "Wood species";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.SpeciesForm_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.speciesGrid1)).EndInit();
            this.ResumeLayout(false);

		}

		private void addButton_Click(object sender, System.EventArgs e){
			SpeciesDetailForm sdg= new SpeciesDetailForm();
			sdg.SpeciesDS=this.speciesGrid1.SpeciesDS;
			DialogResult dr = sdg.ShowDialog();
			if (dr==DialogResult.OK) {
				// The new row is saved at once and the grid reloaded. Find then searches the
				// view's sort key for the new id, so the cursor lands on the added row.
				this.speciesGrid1.SpeciesDS.SPECIES.AddSPECIESRow((string)sdg.speciesDetails.sp_id,(string)sdg.speciesDetails.sp_Name,(string)sdg.speciesDetails.sp_LatinName,0);
				saveChanges();

				this.speciesGrid1.LoadData();

				int rowpos=this.speciesGrid1.DV.Find((string)sdg.speciesDetails.sp_id);
				this.speciesGrid1.MoveCursorTo(rowpos);
				this.speciesGrid1.Focus();
			}
			sdg.Dispose();
		}


        /// <summary>
        /// Only Yes deletes; No and Cancel both leave the data unchanged. After reloading, the
        /// cursor moves up one row, e.g. deleting row 3 selects row 2. It stays put at row 0 or
        /// when the list is empty.
        /// </summary>
        private void deleteButton_Click(object sender, System.EventArgs e) {
            ResourceString rs = new ResourceString();
            int curPos=this.speciesGrid1.CurrentRowIndex;
            string msg = string.Format(rs[100]+'\r'+rs[200],new object[]{});
            DialogResult dr = MessageBox.Show(msg,rs[2],MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
            if (dr != DialogResult.Yes) return;
            this.speciesGrid1.DV.Delete(curPos);
            this.saveChanges();
            this.speciesGrid1.LoadData();
            if (this.speciesGrid1.DV.Count!=0 && curPos!=0 ) this.speciesGrid1.MoveCursorTo(curPos-1);
		}
		/// <summary>
		/// If UpdateSpecies throws, AcceptChanges is skipped, so the edits stay pending and can be
		/// saved again.
		/// </summary>
		public void saveChanges(){
            DataCore.UpdateSpecies(this.speciesGrid1.SpeciesDS.SPECIES.GetChanges());
            this.speciesGrid1.SpeciesDS.AcceptChanges();
            this.speciesDetail1.sp_id.ReadOnly=true;
		}

        private void saveButton_Click(object sender, System.EventArgs e) {
            if (!this.speciesGrid1.SpeciesDS.HasChanges()) return;
            try {
                saveChanges();
            }
            catch(Exception ex ) {
                ResourceString r = new ResourceString();
                MessageBox.Show(r[1]+":"+ex.Message);
            }
        }
        /// <summary>
        /// With pending changes, only Yes lets the form close, and it closes without saving them.
        /// </summary>
        private void SpeciesForm_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            if (!this.speciesGrid1.SpeciesDS.HasChanges()) {
                e.Cancel=false;
                return;
            }
            ResourceString r = new ResourceString();
            e.Cancel= MessageBox.Show(r[101]+'\r'+r[201],r[2],MessageBoxButtons.YesNoCancel)!=DialogResult.Yes;
        }

        private void quitButton_Click(object sender, System.EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Runs after each LoadData replaces the grid's source, keeping the bindings and button
        /// states in step with the new rows.
        /// </summary>
        private void speciesGrid1_DataSourceChanged(object sender, System.EventArgs e) {
            this.doBindings();
            this.enableControls();
        }
    }
}
