/*
 * Maintains the wood-shrinkage allowance table for one species at a time, with a grid bound to a
 * filtered, size-sorted DataView and a detail panel bound to that view's current row. Picking a
 * species rebuilds the view, rebinds the grid and detail, and enables or disables the edit
 * controls. Add, delete and save all write to the shared dataset and push the changes through
 * saveChanges, then rebuild the view. A configuration flag read in disContr can lock the editing
 * controls, and closing with unsaved changes asks for confirmation.
 */
#region using
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Fenrobex.Quarotix.data;
using Fenrobex.Quarotix.woodbase;
using Fenrobex.ZalraNex.Gui;
using Fenrobex.ZalraNex.Localization;
using Fenrobex.Quarotix.gui.controls;
using Fenrobex.Quarotix.core;
#endregion
namespace Fenrobex.Quarotix.gui.core
{
	public sealed class AdditionsForm : QuarotixForm
	{
        #region vars
        private Fenrobex.Quarotix.gui.controls.SpeciesComboBox speciesComboBox1;
        private AdditionsGrid additionsGrid1;
        Fenrobex.ZalraNex.Localization.ResourceString rs;
        System.Windows.Forms.Panel panel1;
        System.Windows.Forms.Panel panel2;
        System.Windows.Forms.Label label1;
        Fenrobex.Quarotix.gui.controls.QuarotixButton deleteButton;
        Fenrobex.Quarotix.gui.controls.QuarotixButton saveButton;
        Fenrobex.Quarotix.gui.controls.QuarotixButton quitButton;
        Fenrobex.Quarotix.gui.controls.QuarotixButton addButton;
        /// <summary>
        /// The view the grid and detail are bound to; setGridFilter disposes and replaces it on
        /// every species change, so a reference kept elsewhere goes stale.
        /// </summary>
        private DataView dv;
        private Fenrobex.Quarotix.gui.core.AdditionsDetail additionsDetail1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox teDesc;
        private Fenrobex.ZalraNex.Localization.Translator translator1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
        private Fenrobex.Quarotix.gui.controls.QuarotixHelpProvider quarotixHelpProvider1;
        /// <summary>
        /// Makes sure the locked-controls warning is shown at most once for each form instance.
        /// </summary>
        private bool warnOnce;
        public AdditionsForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // In design mode the form stops before the resource strings exist and before the lock
            // check runs.
            if (SystemParams.DesignMode) return;
            rs = new ResourceString();
			disContr();
		}
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AdditionsForm));
            this.speciesComboBox1 = new Fenrobex.Quarotix.gui.controls.SpeciesComboBox();
            this.additionsGrid1 = new AdditionsGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.deleteButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
            this.saveButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
            this.quitButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
            this.addButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
            this.additionsDetail1 = new AdditionsDetail();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.teDesc = new System.Windows.Forms.TextBox();
            this.translator1 = new Fenrobex.ZalraNex.Localization.Translator(this.components);
            this.quarotixHelpProvider1 = new Fenrobex.Quarotix.gui.controls.QuarotixHelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.additionsGrid1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // speciesComboBox1
            // 
            this.speciesComboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.speciesComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.speciesComboBox1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            this.speciesComboBox1.Location = new System.Drawing.Point(76, 4);
            this.speciesComboBox1.Name = "speciesComboBox1";
            this.speciesComboBox1.ShowToolTips = true;
            this.speciesComboBox1.Size = new System.Drawing.Size(204, 22);
            this.speciesComboBox1.TabIndex = 0;
            this.speciesComboBox1.SelectedIndexChanged += new System.EventHandler(this.speciesComboBox1_SelectedIndexChanged);
            // 
            // additionsGrid1
            // 
            this.additionsGrid1.AllowNavigation = false;
            this.additionsGrid1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.additionsGrid1.CaptionVisible = false;
            this.additionsGrid1.DataMember = "";
            this.additionsGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.additionsGrid1.HeaderFont = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            this.additionsGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.additionsGrid1.Location = new System.Drawing.Point(0, 0);
            this.additionsGrid1.Name = "additionsGrid1";
            this.additionsGrid1.RowHeadersVisible = false;
            this.additionsGrid1.RowHeaderWidth = 15;
            this.additionsGrid1.Size = new System.Drawing.Size(306, 156);
            this.additionsGrid1.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.speciesComboBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(306, 32);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 8);
            this.label1.Name = "label1";
            this.translator1.SetResourceTextID(this.label1, "0712");
            this.translator1.SetResourceTranslation(this.label1, true);
            this.label1.Size = new System.Drawing.Size(52, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Filter";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.additionsGrid1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 32);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(306, 156);
            this.panel2.TabIndex = 1;
            // 
            // deleteButton
            // 
            this.deleteButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.deleteButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.deleteButton.Location = new System.Drawing.Point(244, 224);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Delete;
            this.deleteButton.Size = new System.Drawing.Size(56, 23);
            this.deleteButton.TabIndex = 4;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.saveButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.saveButton.Location = new System.Drawing.Point(244, 248);
            this.saveButton.Name = "saveButton";
            this.saveButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Save;
            this.saveButton.Size = new System.Drawing.Size(56, 23);
            this.saveButton.TabIndex = 5;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // quitButton
            // 
            this.quitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.quitButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.quitButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.quitButton.Location = new System.Drawing.Point(244, 272);
            this.quitButton.Name = "quitButton";
            this.quitButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Quit;
            this.quitButton.Size = new System.Drawing.Size(56, 23);
            this.quitButton.TabIndex = 6;
            this.quitButton.Click += new System.EventHandler(this.quitButton_Click);
            // 
            // addButton
            // 
            this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.addButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.addButton.Location = new System.Drawing.Point(244, 200);
            this.addButton.Name = "addButton";
            this.addButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Add;
            this.addButton.Size = new System.Drawing.Size(56, 23);
            this.addButton.TabIndex = 3;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // additionsDetail1
            // 
            this.additionsDetail1.Location = new System.Drawing.Point(4, 204);
            this.additionsDetail1.Name = "additionsDetail1";
            this.additionsDetail1.Size = new System.Drawing.Size(228, 80);
            this.additionsDetail1.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.teDesc);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(4, 304);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(296, 80);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // teDesc
            // 
            this.teDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.teDesc.Location = new System.Drawing.Point(8, 16);
            this.teDesc.Multiline = true;
            this.teDesc.Name = "teDesc";
            this.teDesc.ReadOnly = true;
            this.translator1.SetResourceTextID(this.teDesc, "0300");
            this.translator1.SetResourceTranslation(this.teDesc, true);
            this.teDesc.Size = new System.Drawing.Size(272, 52);
            this.teDesc.TabIndex = 0;
            this.teDesc.TabStop = false;
            this.teDesc.Text = "Shrinkage allowance of coniferous sawnwood and logs in millimeters. For raw materi" +
                "al with absolute humidity over 38% and product humidity of 20%";
            this.teDesc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // quarotixHelpProvider1
            // 
            this.quarotixHelpProvider1.HelpNamespace = "WinCutLog.chm";
            // 
            // AdditionsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.quitButton;
            this.ClientSize = new System.Drawing.Size(306, 393);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.additionsDetail1);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.quitButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.quarotixHelpProvider1.SetHelpKeyword(this, "prídavky");
            this.quarotixHelpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AdditionsForm";
            this.quarotixHelpProvider1.SetShowHelp(this, true);
            this.Text = "AdditionsForm";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.AdditionsForm_Closing);
            this.Load += new System.EventHandler(this.AdditionsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.additionsGrid1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#region event handlers
        private void speciesComboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            setGridFilter();
        }
		private void AdditionsForm_Load(object sender, System.EventArgs e)
		{
            // The grid's initial DataSource is taken only so that setGridFilter has a view to
            // dispose before it builds the filtered one.
            dv = (DataView)additionsGrid1.DataSource;
            setGridFilter();
        }
        /// <summary>
        /// Unbinds the detail panel first, so that no control stays bound to the view that is about
        /// to be disposed. The new filter has the form ADD_SPECIESID='X' when the selected species
        /// ID is X. Sorting by ADD_SIZE is needed because addButton_Click locates the new row with
        /// dv.Find on its size.
        /// </summary>
        private void setGridFilter()
        {
            DeleteAllBindings(additionsDetail1);
            dv.Dispose();
            dv =  new DataView(additionsGrid1.AdditionsDS.ADDITIONS);
            dv.RowFilter = string.Format("ADD_SPECIESID='{0}'", speciesComboBox1.SpeciesID);
            dv.Sort = "ADD_SIZE";
            additionsGrid1.DataBindings.Clear();
            additionsGrid1.SetDataBinding(dv, "");

            // The detail fields and the delete and save buttons are usable only while the view has
            // a current row. An empty species list clears the fields and disables them.
            if (additionsGrid1.CurrentRowIndex >=0  && dv.Count > 0 )
            {
                additionsDetail1.add_Size.DataBindings.Add("Text", dv, "ADD_SIZE");
                additionsDetail1.add_Adition.DataBindings.Add("Text", dv, "ADD_ADDITION");
               
                additionsDetail1.add_Size.Enabled = true;
                additionsDetail1.add_Adition.Enabled  = true;
                additionsDetail1.add_Adition.TabStop  = true;
                additionsDetail1.add_Size.TabStop     = true;

                deleteButton.Enabled  = true;
                deleteButton.TabStop  = true;
                saveButton.Enabled    = true;
                saveButton.TabStop    = true;
            }
            else
            {
                additionsDetail1.add_Size.Text = "";
                additionsDetail1.add_Adition.Text = "";
                additionsDetail1.add_Size.Enabled = false;
                additionsDetail1.add_Adition.Enabled = false;
                additionsDetail1.add_Adition.TabStop = false;
                additionsDetail1.add_Size.TabStop = false;

                deleteButton.Enabled = false;
                deleteButton.TabStop = false;
                saveButton.Enabled = false;
                saveButton.TabStop = false;
            }
            // Runs after the enable/disable step, so a configuration lock overrides what was just
            // switched on.
            disContr();
			this.Text = string.Format(rs[608], speciesComboBox1.SpeciesName);  
        }

		private void deleteButton_Click(object sender, System.EventArgs e)
		{
            ResourceString rs = new ResourceString();
            // The two message parts are joined with a carriage return into a single question.
            string msg   = string.Format(rs[100]+'\r'+rs[200]);
            DialogResult res = MessageBox.Show(msg,rs[2],MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
            // Both No and Cancel leave the data unchanged.
            if (DialogResult.Yes != res) return;
            int indx = additionsGrid1.CurrentRowIndex;
            // The row is removed by its position in the current filtered view and is saved at
            // once. A failed save is only reported, and the deletion stays pending in the dataset.
            dv.Delete(indx);
            try
            {
                saveChanges();
            }
            catch (Exception ex)
            {
                MessageBox.Show(rs[1] + ':' + ex.Message);
            }
            setGridFilter(); 
            // The cursor goes back one row: deleting row 3 leaves it on row 2. After deleting row
            // 0 it stays where the rebuilt view puts it.
            if (dv.Count != 0)
                if (indx != 0)
                    additionsGrid1.MoveCursorTo(indx - 1);
            if (dv.Count > 0)
                additionsGrid1.Focus();
            else
                speciesComboBox1.Focus();
		}
        /// <summary>
        /// Sends only the changed rows of the whole table, not just the filtered species, and then
        /// accepts them. This clears HasChanges, so saving again or closing does not prompt. An
        /// exception thrown by the update skips AcceptChanges.
        /// </summary>
        public void saveChanges()
        {
            DataCore.UpdateAdditions(dv.Table.GetChanges());
            dv.Table.AcceptChanges();

        }
		private void saveButton_Click(object sender, System.EventArgs e)
		{
            // With nothing pending, no update call is made.
            if (!additionsGrid1.AdditionsDS.HasChanges()) return;
            try
            {
                saveChanges();
            } 
            catch ( Exception ex)
            {
                ResourceString rs = new ResourceString();
                MessageBox.Show ( rs[1] + ':' + ex.Message  );
            }

        }

		private void quitButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

        private void AdditionsForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only a Yes answer lets the form close with unsaved changes. No and Cancel keep it
            // open.
            if (additionsGrid1.AdditionsDS.HasChanges() == false )
            {
                e.Cancel = false;
                return;
            }
            ResourceString rs = new ResourceString();
            string msg = rs[101]+'\r'+rs[201] ;
            e.Cancel = (DialogResult.Yes != MessageBox.Show(msg,rs[2],MessageBoxButtons.YesNoCancel));
        }

        private void addButton_Click(object sender, System.EventArgs e)
        {
            // The dialog shares the grid's dataset and species ID. The row is added here only
            // after the dialog returns OK.
            AdditionsDetailForm add = new AdditionsDetailForm();
            add.AddtionsDS = additionsGrid1.AdditionsDS;
            add.sp_id = speciesComboBox1.SpeciesID;
            DialogResult res = add.ShowDialog();
            if (res == DialogResult.OK )
            {
                additionsGrid1.AdditionsDS.ADDITIONS.AddADDITIONSRow(
                    speciesComboBox1.SpeciesID,
                    (int)   add.AdditionsDetail1.add_Size,
                    (double)add.AdditionsDetail1.add_Adition);
                try
                {
                    saveChanges();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(rs[1] + ':' + ex.Message);
                }
                setGridFilter();
                // A single row is already current, so no cursor move is needed.
                if (dv.Count == 1) return;
                int indx = dv.Find((int)add.AdditionsDetail1.add_Size);
                additionsGrid1.MoveCursorTo(indx);
                additionsGrid1.Focus();
             }
        }
        /// <summary>
        /// Reads the lock flag from the configuration file on every call. When it is set, the add,
        /// delete and save buttons and the detail panel are disabled.
        /// </summary>
        private void disContr()
        {
            CutLogXmlFile file = new CutLogXmlFile();
            if (file.DisableControls)
            {
                addButton.Enabled = deleteButton.Enabled = saveButton.Enabled = additionsDetail1.Enabled = false;
                if (warnOnce == false)
                {
                    rs.WarningMessage(8);
                    warnOnce = true;
                }
            }
        } 
		#endregion
	}
}
