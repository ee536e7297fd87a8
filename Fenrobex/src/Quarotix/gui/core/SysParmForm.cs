/*
 * Shows system parameter rows in a read-only grid, binds the current row to a detail panel, and
 * lets the user add, delete and save rows through DataCore. When the grid's data source changes,
 * the form rebinds the panel and re-enables buttons. Add and delete write to DataCore at once and
 * then reload the grid. Closing with unsaved changes asks the user to confirm. A DisableControls
 * flag from CutLogXmlFile can switch off editing after each enabling step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;

using Fenrobex.Quarotix.core;
using Fenrobex.Quarotix.data;
using Fenrobex.Quarotix.gui.controls;

using Fenrobex.ZalraNex.Gui;
using Fenrobex.ZalraNex.Localization;

namespace Fenrobex.Quarotix.gui.core
{
	/// <summary>
	/// Form for editing system parameters.
	/// </summary>
	public sealed class SysParmForm : QuarotixForm
	{
		private SysParmGrid sysParmGrid1;
		private SysParmDetail sysParmDetail1;
		private QuarotixButton deleteButton;
		private QuarotixButton addButton;
		private QuarotixButton saveButton;
		private QuarotixButton quitButton;
		private Translator translator1;
		private System.ComponentModel.IContainer components;

		public SysParmForm()
		{
			InitializeComponent();

			// When SystemParams.DesignMode is set, the form loads no data and leaves all controls
			// enabled.
			if (SystemParams.DesignMode)                                    
                return;

			sysParmGrid1.LoadData();

			// The id is never typed in the panel; new ids come only from the add dialog.
			sysParmDetail1.sys_id.Enabled = false;
			disContr();
		}

		private void doBindings()
		{
            // Old bindings are removed first, so repeated data source changes do not stack
            // bindings on the same controls.
            DeleteAllBindings(sysParmDetail1);

			//Cannot databind if dataview invalid, since it is a multivalue binding,
			//and is null if parent grid datasource is invalid
            if (sysParmGrid1.SysParmDS == null || sysParmGrid1.SysParmDS.SYSPARM.Count == 0 )
				return;

			sysParmDetail1.sys_id.DataBindings.Add("Text", sysParmGrid1.DV, "SYS_ID");
			sysParmDetail1.sys_value.DataBindings.Add("Text", sysParmGrid1.DV, "SYS_VALUE");
			sysParmDetail1.sys_comment.DataBindings.Add("Text", sysParmGrid1.DV, "SYS_COMMENT");
		}

		private void enableControls()
		{
            // Delete and save are enabled only when the table has rows; disContr runs afterwards
            // so its flag wins over this.
            deleteButton.Enabled = saveButton.Enabled = 
				!(sysParmGrid1.SysParmDS.SYSPARM.Count == 0);
			disContr();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SysParmForm));
			this.sysParmGrid1 = new Fenrobex.Quarotix.gui.controls.SysParmGrid();
			this.sysParmDetail1 = new Fenrobex.Quarotix.gui.controls.SysParmDetail();
			this.deleteButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.addButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.saveButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.quitButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.translator1 = new Fenrobex.ZalraNex.Localization.Translator(this.components);
			((System.ComponentModel.ISupportInitialize)(this.sysParmGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// sysParmGrid1
			// 
			this.sysParmGrid1.AllowNavigation = false;
			this.sysParmGrid1.BackgroundColor = System.Drawing.SystemColors.Window;
			this.sysParmGrid1.CaptionVisible = false;
			this.sysParmGrid1.DataMember = "";
			this.sysParmGrid1.Dock = System.Windows.Forms.DockStyle.Top;
			this.sysParmGrid1.HeaderFont = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.sysParmGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.sysParmGrid1.Location = new System.Drawing.Point(0, 0);
			this.sysParmGrid1.Name = "sysParmGrid1";
			this.sysParmGrid1.ReadOnly = true;
			this.translator1.SetResourceTranslation(this.sysParmGrid1, false);
			this.sysParmGrid1.RowHeadersVisible = false;
			this.sysParmGrid1.RowHeaderWidth = 15;
			this.sysParmGrid1.Size = new System.Drawing.Size(426, 152);
			this.sysParmGrid1.TabIndex = 0;
			this.sysParmGrid1.DataSourceChanged += new System.EventHandler(this.sysParmGrid1_DataSourceChanged);
			// 
			// sysParmDetail1
			// 
			this.sysParmDetail1.Location = new System.Drawing.Point(8, 160);
			this.sysParmDetail1.Name = "sysParmDetail1";
			this.translator1.SetResourceTranslation(this.sysParmDetail1, false);
			this.sysParmDetail1.Size = new System.Drawing.Size(312, 128);
			this.sysParmDetail1.TabIndex = 1;
			// 
			// deleteButton
			// 
			this.deleteButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.deleteButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.deleteButton.Location = new System.Drawing.Point(344, 200);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Delete;
			this.translator1.SetResourceTranslation(this.deleteButton, false);
			this.deleteButton.TabIndex = 2;
			this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// addButton
			// 
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.addButton.Location = new System.Drawing.Point(344, 168);
			this.addButton.Name = "addButton";
			this.addButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Add;
			this.translator1.SetResourceTranslation(this.addButton, false);
			this.addButton.TabIndex = 3;
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// saveButton
			// 
			this.saveButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.saveButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.saveButton.Location = new System.Drawing.Point(344, 232);
			this.saveButton.Name = "saveButton";
			this.saveButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Save;
			this.translator1.SetResourceTranslation(this.saveButton, false);
			this.saveButton.TabIndex = 4;
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// quitButton
			// 
			this.quitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.quitButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.quitButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.quitButton.Location = new System.Drawing.Point(344, 264);
			this.quitButton.Name = "quitButton";
			this.quitButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Quit;
			this.translator1.SetResourceTranslation(this.quitButton, false);
			this.quitButton.TabIndex = 5;
			this.quitButton.Click += new System.EventHandler(this.quitButton_Click);
			// 
			// SysParmForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.quitButton;
			this.ClientSize = new System.Drawing.Size(426, 293);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.quitButton,
																		  this.saveButton,
																		  this.addButton,
																		  this.deleteButton,
																		  this.sysParmDetail1,
																		  this.sysParmGrid1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SysParmForm";
			this.translator1.SetResourceTextID(this, "0601");
			this.translator1.SetResourceTranslation(this, true);
			this.Text = "System parameters";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.SysParmForm_Closing);
			((System.ComponentModel.ISupportInitialize)(this.sysParmGrid1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		private void deleteButton_Click(object sender, System.EventArgs e)
		{
			ResourceString resStr = new ResourceString();
			// The index is taken before the delete and the reload. After deleting row 3, the
			// cursor moves to row 2; after deleting row 0, no move is made.
			int loc = sysParmGrid1.CurrentRowIndex;

			string msg = String.Format(resStr[100] + '\r' + resStr[200]);

			// Only Yes goes on; No and Cancel both leave the row untouched.
			DialogResult result = 
				MessageBox.Show(msg,
				resStr[2],
				MessageBoxButtons.YesNoCancel, 
				MessageBoxIcon.Question);
			
			//Only delete if user says so
			if (result != DialogResult.Yes)
				return;

			//Do delete procedure on current row in DataView
			sysParmGrid1.DV.Delete(loc);

			// The delete is written at once instead of waiting for the save button, and it is not
			// wrapped in a try block.
			saveChanges();

			//Load data tables
			sysParmGrid1.LoadData();

			//Set to close to deleted row
			if (sysParmGrid1.DV.Count != 0 && loc != 0)
				sysParmGrid1.MoveCursorTo(loc - 1);
		}

		private void saveChanges()
		{
			// Only changed rows go to DataCore; AcceptChanges then clears the pending state, so
			// HasChanges is false afterwards.
			DataCore.UpdateSysParm(sysParmGrid1.SysParmDS.SYSPARM.GetChanges());
			sysParmGrid1.SysParmDS.AcceptChanges();
			sysParmGrid1.Refresh();
			sysParmDetail1.sys_id.ReadOnly = true;
		}

		private void addButton_Click(object sender, System.EventArgs e)
		{
			SysParmDetailForm detail = new SysParmDetailForm();
			detail.SysParmDS = sysParmGrid1.SysParmDS;
			
			//Show SysParmDetailForm as dialog
			DialogResult diaResult = detail.ShowDialog();

			//Update when OK pressed
			if (diaResult == DialogResult.OK)
			{
				//Add a new sysparm row
				sysParmGrid1.SysParmDS.SYSPARM.AddSYSPARMRow(
					(string) detail.sysParmDetail1.sys_id,
					(string) detail.sysParmDetail1.sys_value,
					(string) detail.sysParmDetail1.sys_comment);

				saveChanges();

				//Refresh the sysParmGrid
				sysParmGrid1.LoadData();

				//Move focus to grid
				sysParmGrid1.Focus();

				//Move focus to the new row
				int newRowIndex = sysParmGrid1.DV.Find((string) detail.sysParmDetail1.sys_id);
				sysParmGrid1.MoveCursorTo(newRowIndex);
			}
		}

		private void saveButton_Click(object sender, System.EventArgs e)
		{			
			if (!sysParmGrid1.SysParmDS.HasChanges()) 
				return;

			try
			{
				// Only this path catches save errors, showing the message and keeping the pending
				// changes.
				saveChanges();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error:" + ex.Message);
			}
		}

		private void quitButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void SysParmForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!sysParmGrid1.SysParmDS.HasChanges()) 
			{
				e.Cancel = false;
				return;
			}

			ResourceString resStr = new ResourceString();

			// Closing goes on only on Yes; No and Cancel keep the form open with its changes.
			e.Cancel = MessageBox.Show(resStr[101] + '\r' + resStr[201], resStr[2],
				MessageBoxButtons.YesNoCancel) != DialogResult.Yes;
		}

		private void sysParmGrid1_DataSourceChanged(object sender, System.EventArgs e)
		{
			doBindings();
			enableControls();
		}

		private void disContr()
		{
			CutLogXmlFile xmlfile = new CutLogXmlFile();

			// The quit button is never disabled here, so the form can always be closed.
			if (xmlfile.DisableControls)
			{
                sysParmDetail1.Enabled = addButton.Enabled = deleteButton.Enabled = saveButton.Enabled = false;
			}
		}
	}
}
