/*
 * Read-only grid that lists wood species from the database. Unless the designer is running, the
 * constructor calls LoadData. LoadData fills a fresh SPECIES table through the DataCore adapter
 * and builds a three-column style for SP_ID, SP_NAME and SP_LATINNAME with localized headers. It
 * then binds a view sorted by SP_ID. Only the ID column is hooked to FormatGridCells, which draws
 * its cells in bold.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Data;

using Fenrobex.ZalraNex.Gui;
using Fenrobex.ZalraNex.Localization;
using Fenrobex.Quarotix.core;
using Fenrobex.Quarotix.gui;
using Fenrobex.Quarotix.gui.controls;
using Fenrobex.Quarotix.data;

namespace Fenrobex.Quarotix.gui.core {
	public sealed class SpeciesGrid : Fenrobex.Quarotix.gui.controls.QuarotixDataGrid
	{

		/// <summary>
		/// Replaced with a new instance on every LoadData call, so references to the old dataset or
		/// view held elsewhere stop reflecting the grid.
		/// </summary>
		public Fenrobex.Quarotix.data.SPECIESDataSet SpeciesDS;
		public DataView DV;
		private System.ComponentModel.Container components;

		public SpeciesGrid()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// In design mode there is no database to read, so the grid stays empty.
			if (!Fenrobex.Quarotix.core.SystemParams.DesignMode) 
			{
				this.LoadData();
			}
		}

		public void LoadData()
		{
			ResourceString rm = new ResourceString();

			// The shared connection is opened just for the fill and closed right after it.
			DataCore.QuarotixDBConnection.Open();
			System.Data.Common.DbDataAdapter da = DataCore.GetSpeciesDataAdapter();
			this.SpeciesDS = new SPECIESDataSet();
			try { da.Fill(this.SpeciesDS.SPECIES); }
			finally { DataCore.QuarotixDBConnection.Close(); }

			QuarotixDataGridTableStyle table = new QuarotixDataGridTableStyle();
			// This must equal the DataTable name the bound view exposes; otherwise DataGrid
			// ignores the style and shows default columns.
			table.MappingName = "SPECIES";
			table.PreferredColumnWidth = 70;

			DataGridFormattableTextBoxColumn col0 = new DataGridFormattableTextBoxColumn(0);
			col0.MappingName = "SP_ID";
			col0.Width = 40;
			// Only the ID column gets the handler, so only SP_ID cells are bold.
			col0.SetCellFormat += new FormatCellEventHandler(this.FormatGridCells);

			DataGridFormattableTextBoxColumn col1 = new DataGridFormattableTextBoxColumn(1);
			col1.MappingName = "SP_NAME";
			col1.Width = 100;

			DataGridFormattableTextBoxColumn col2 = new DataGridFormattableTextBoxColumn(2);
			col2.Width = 100;
			col2.MappingName = "SP_LATINNAME";
			col2.HeaderText = rm[703];

			col0.HeaderText = rm[705];
			col1.HeaderText = rm[704];

			table.GridColumnStyles.Add(col0);
			table.GridColumnStyles.Add(col1);
			table.GridColumnStyles.Add(col2);

			// Clearing first keeps exactly one style when LoadData is called again.
			this.TableStyles.Clear();
			this.TableStyles.Add(table);

			this.DV = new System.Data.DataView(this.SpeciesDS.SPECIES);
			// Rows display in ascending SP_ID order whatever order the adapter returned them in.
			this.DV.Sort = "SP_ID";

			// The empty data member binds the view itself rather than a member of it.
			this.SetDataBinding(this.DV,"");
		}

		/// <summary>
		/// Builds a bold font with the same name and size as the current one on each call.
		/// </summary>
		private void FormatGridCells(object sender, Fenrobex.Quarotix.gui.controls.DataGridFormatCellEventArgs e)
		{
			e.TextFont = new System.Drawing.Font(e.TextFont.Name, e.TextFont.Size, System.Drawing.FontStyle.Bold);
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// SpeciesDataGrid
			// 
			this.CaptionVisible = false;
			this.DataMember = "";
			this.HeaderFont = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "SpeciesDataGrid";
			this.ReadOnly = true;
			this.RowHeadersVisible = false;
			this.RowHeaderWidth = 15;
			this.Size = new System.Drawing.Size(208, 144);
			this.TabIndex = 0;

			this.Name = "SpeciesGrid";
			this.Size = new System.Drawing.Size(208, 144);

			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
