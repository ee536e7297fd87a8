using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

using Fenrobex.Quarotix.core;
using Fenrobex.Quarotix.data;
using Fenrobex.ZalraNex.Localization;

namespace Fenrobex.Quarotix.gui.controls
{
	/// <summary>
	/// DataGrid in that user sees list of currencies.
	/// </summary>
	public sealed class CurrencyGrid : QuarotixDataGrid
	{
		/// <summary>
		/// System's variable for managing Design Tasks.
		/// </summary>
		private Container components = null;
		/// <summary>
		/// Object of CURRENCYDataSet's class that binds data viewed to grid.
		/// </summary>
		public CURRENCYDataSet CurrencyDS;

		public System.Data.DataView DV;

		/// <summary>
		/// Constructor.
		/// </summary>
		public CurrencyGrid(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			if (!SystemParams.DesignMode) LoadData();
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public CurrencyGrid()
		{
			InitializeComponent();
			if (!SystemParams.DesignMode) LoadData();
		}

		#region Methods
		/// <summary>
		/// Loads the data; fills CurrencyDS object.
		/// </summary>
		public void LoadData()
		{
			Fenrobex.ZalraNex.Localization.ResourceString lbl = new Fenrobex.ZalraNex.Localization.ResourceString();

			// fetch data
			DataCore.QuarotixDBConnection.Open();                              // open connection to DB
			DbDataAdapter da = DataCore.GetCurrencyDataAdapter();   // fill the dataset
			this.CurrencyDS = new CURRENCYDataSet();
			try { da.Fill(this.CurrencyDS.CURRENCY); }
			finally { DataCore.QuarotixDBConnection.Close(); }                 // close connection to DB

			// set the grid style
			QuarotixDataGridTableStyle dgts = new QuarotixDataGridTableStyle();
			dgts.MappingName = "CURRENCY";
			dgts.PreferredColumnWidth = 70;

			DataGridFormattableTextBoxColumn colCURR_CURRENCYID = new DataGridFormattableTextBoxColumn(1);
			colCURR_CURRENCYID.MappingName = "CURR_CURRENCYID";
			colCURR_CURRENCYID.Width = 100;
			colCURR_CURRENCYID.HeaderText = lbl[760];
            
			DataGridFormattableTextBoxColumn colCURR_COMMENT = new DataGridFormattableTextBoxColumn(1);
			colCURR_COMMENT.MappingName = "CURR_COMMENT";
			colCURR_COMMENT.Width = 100;
			colCURR_COMMENT.HeaderText = lbl[709];

			DataGridFormattableTextBoxColumn colCURR_UNIT = new DataGridFormattableTextBoxColumn(1);
			colCURR_UNIT.MappingName = "CURR_UNIT";
			colCURR_UNIT.Width = 80;
			colCURR_UNIT.HeaderText = lbl[762];
            
			DataGridFormattableTextBoxColumn colCURR_RATE = new DataGridFormattableTextBoxColumn(1);
			colCURR_RATE.MappingName = "CURR_RATE";
			colCURR_RATE.Width = 100;
			colCURR_RATE.HeaderText = lbl[763];

			dgts.GridColumnStyles.Add(colCURR_CURRENCYID);
			dgts.GridColumnStyles.Add(colCURR_COMMENT);
			dgts.GridColumnStyles.Add(colCURR_UNIT);
			dgts.GridColumnStyles.Add(colCURR_RATE);

			this.TableStyles.Clear();
			this.TableStyles.Add(dgts);

			DV = new DataView(CurrencyDS.CURRENCY);
			DV.Sort = "CURR_CURRENCYID";

			SetDataBinding(DV, ""); 
			this.ReadOnly = true;
		}
		#endregion

		#region Clean up
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null) components.Dispose();

			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
		}
		#endregion
	}
}
