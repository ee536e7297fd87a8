/*
 * Lists exchange rates in a grid and lets the user edit the selected row in a detail panel bound
 * to the grid's view, while new rows are entered in a modal detail form. Each time the grid's data
 * source changes, the bindings are rebuilt and the buttons are enabled by row count. After that, a
 * flag read from CutLogXmlFile can lock all editing. Add, delete and save each send only the
 * changed rows to DataCore, accept them locally and then re-evaluate the controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Fenrobex.Quarotix.data;
using Fenrobex.ZalraNex.Gui;
using Fenrobex.ZalraNex.Localization;


namespace Fenrobex.Quarotix.gui.controls
{
	public sealed class ExchangeRateForm : QuarotixForm
	{

		private ExchangeRateGrid ExchangeGrid;
		private QuarotixButton quitButton;
		private QuarotixButton saveButton;
		private QuarotixButton addButton;
		private QuarotixButton deleteButton;
		private ExchangeRateDetail exchangeRateDetail1;
		private System.ComponentModel.IContainer components;

		public ExchangeRateForm()
		{
			InitializeComponent();
			ExchangeGrid.LoadData();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
					components.Dispose();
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
			this.ExchangeGrid = new ExchangeRateGrid(components);
			this.quitButton = new QuarotixButton();
			this.saveButton = new QuarotixButton();
			this.addButton = new QuarotixButton();
			this.deleteButton = new QuarotixButton();
			this.exchangeRateDetail1 = new ExchangeRateDetail();
			((System.ComponentModel.ISupportInitialize)(this.ExchangeGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// ExchangeGrid
			// 
			this.ExchangeGrid.AllowNavigation = false;
			this.ExchangeGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.ExchangeGrid.CaptionVisible = false;
			this.ExchangeGrid.DataMember = "";
			this.ExchangeGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.ExchangeGrid.HeaderFont = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.ExchangeGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.ExchangeGrid.Location = new System.Drawing.Point(0, 0);
			this.ExchangeGrid.Name = "ExchangeGrid";
			this.ExchangeGrid.RowHeadersVisible = false;
			this.ExchangeGrid.RowHeaderWidth = 15;
			this.ExchangeGrid.Size = new System.Drawing.Size(336, 116);
			this.ExchangeGrid.TabIndex = 0;
			this.ExchangeGrid.DataSourceChanged += new System.EventHandler(this.ExchangeGrid_DataSourceChanged);
			// 
			// quitButton
			// 
			this.quitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.quitButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.quitButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.quitButton.Location = new System.Drawing.Point(248, 251);
			this.quitButton.Name = "quitButton";
			this.quitButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Quit;
			this.quitButton.TabIndex = 13;
			// 
			// saveButton
			// 
			this.saveButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.saveButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.saveButton.Location = new System.Drawing.Point(248, 210);
			this.saveButton.Name = "saveButton";
			this.saveButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Save;
			this.saveButton.TabIndex = 12;
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// addButton
			// 
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.addButton.Location = new System.Drawing.Point(248, 128);
			this.addButton.Name = "addButton";
			this.addButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Add;
			this.addButton.TabIndex = 11;
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// deleteButton
			// 
			this.deleteButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.deleteButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.deleteButton.Location = new System.Drawing.Point(248, 169);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Delete;
			this.deleteButton.TabIndex = 10;
			this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// exchangeRateDetail1
			//												
			this.exchangeRateDetail1.Location = new System.Drawing.Point(8, 124);
			this.exchangeRateDetail1.Name = "exchangeRateDetail1";
			this.exchangeRateDetail1.Size = new System.Drawing.Size(228, 152);
			this.exchangeRateDetail1.TabIndex = 14;
			// 
			// ExchangeRateForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.quitButton;
			this.ClientSize = new System.Drawing.Size(336, 283);
			this.Controls.Add(this.exchangeRateDetail1);
			this.Controls.Add(this.quitButton);
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.deleteButton);
			this.Controls.Add(this.ExchangeGrid);		
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "ExchangeRateForm";
			this.Text = "ExchangeRateForm";
			((System.ComponentModel.ISupportInitialize)(this.ExchangeGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void doBindings()
		{

			// Runs on every data-source change, so clearing first keeps repeated calls from
			// stacking bindings on the same properties; with no dataset or no rows the panel is
			// left unbound.
			DeleteAllBindings(this.exchangeRateDetail1);

			if (ExchangeGrid.ExchangeDS == null ||
				ExchangeGrid.ExchangeDS.EXCHANGERATES.Count == 0)
				return;

			// All four fields follow the current row of DV, so moving the grid cursor changes what
			// the panel shows and edits.
			this.exchangeRateDetail1.Currency.DataBindings.Add("CURRENCY", ExchangeGrid.DV, "CURRENCYID");
			this.exchangeRateDetail1.ValidFrom.DataBindings.Add("TEXT", ExchangeGrid.DV, "VALIDITYFROM");
			this.exchangeRateDetail1.Unit.DataBindings.Add("TEXT", ExchangeGrid.DV, "UNIT");
			this.exchangeRateDetail1.Rate.DataBindings.Add("TEXT", ExchangeGrid.DV, "RATE");
		}

		private void ExchangeGrid_DataSourceChanged(object sender, EventArgs e)
		{
			doBindings();
			enableControls();
		}

		private void saveButton_Click(object sender, EventArgs e)
		{
			// Nothing is sent when there are no pending changes. A save failure is only shown to
			// the user, and since AcceptChanges is never reached the rows stay marked as changed.
			if (!ExchangeGrid.ExchangeDS.HasChanges()) return;

			try
			{
				saveChanges();
			}
			catch (Exception ex)
			{
				ResourceString rString = new ResourceString(); 
				MessageBox.Show( rString[1] +":" + ex.Message);
			}
		}

		private void enableControls()
		{
			// Currency and validity date stay disabled here, so existing rows only get unit and
			// rate changed through the panel; delete and save need at least one row.
			this.exchangeRateDetail1.Currency.Enabled = this.exchangeRateDetail1.ValidFrom.Enabled = false;
			this.deleteButton.Enabled = this.saveButton.Enabled = (ExchangeGrid.ExchangeDS.EXCHANGERATES.Count == 0) ? false : true;			
			// Called last so the configuration lock overrides the enabling above.
			disContr();
		}

		private void disContr()
		{

			// A fresh CutLogXmlFile is read on each call; when its DisableControls is set, the
			// panel, add, delete and save are disabled and only quit stays usable.
			CutLogXmlFile cutLogXmlFile = new CutLogXmlFile();
			if (cutLogXmlFile.DisableControls)
			{				
				this.exchangeRateDetail1.Enabled = false;
				this.addButton.Enabled = false;
                this.deleteButton.Enabled = false;
                this.saveButton.Enabled = false;				
			}	

		}

		private void deleteButton_Click(object sender, EventArgs e)
		{
			ResourceString rString = new ResourceString(); 
			// The index is captured before deletion so the cursor can return near it after reload;
			// only Yes proceeds, No and Cancel both abort.
			int deletedRow = ExchangeGrid.CurrentRowIndex;
			string message = string.Format(rString[100] + '\r' + rString[200],new object[] {});
			DialogResult result = MessageBox.Show(message,rString[2],
				MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);	
			
			if (result != DialogResult.Yes) return;

			ExchangeGrid.DV.Delete(deletedRow);

			try
			{
				saveChanges();
			}
			catch (Exception ex)
			{
				MessageBox.Show(rString[1] + ":" + ex.Message);
			}
			ExchangeGrid.LoadData();

			// Deleting row 3 of 5 leaves the cursor on row 2; deleting row 0 leaves it wherever
			// LoadData puts it.
			if( ExchangeGrid.DV.Count != 0 && deletedRow != 0 )
				ExchangeGrid.MoveCursorTo(deletedRow - 1);
		}

		private void saveChanges() 
		{ 
			// AcceptChanges comes after the update, so if the update throws, the rows keep their
			// changed state and can be saved again.
			DataCore.UpdateExchangeRates(ExchangeGrid.ExchangeDS.EXCHANGERATES.GetChanges());
			ExchangeGrid.ExchangeDS.AcceptChanges();

			enableControls();
		}
       
		private void addButton_Click(object sender, EventArgs e)
		{

			ExchangeRateDetailForm exchangeDF = new ExchangeRateDetailForm();
			// The dialog gets the same dataset, but the row is added here only after OK; Unit and
			// Rate text are parsed as short and double.
			exchangeDF.ExchangeDS = this.ExchangeGrid.ExchangeDS;
			
			DialogResult result = exchangeDF.ShowDialog();

			if (result == DialogResult.OK)			
			{
				this.ExchangeGrid.ExchangeDS.EXCHANGERATES.AddEXCHANGERATESRow
					(exchangeDF.exchangeRateDetail1.Currency.CURRENCY,
					exchangeDF.exchangeRateDetail1.ValidFrom.Value,
					short.Parse(exchangeDF.exchangeRateDetail1.Unit.Text),
					double.Parse(exchangeDF.exchangeRateDetail1.Rate.Text));
                
				saveChanges();
				this.ExchangeGrid.LoadData();				
				// The reloaded grid is positioned with DV.Find on the entered currency text.
				this.ExchangeGrid.MoveCursorTo(this.ExchangeGrid.DV.Find(
					exchangeDF.exchangeRateDetail1.Currency.Text));
				this.ExchangeGrid.Focus();

			}
						
		}
	}
}
