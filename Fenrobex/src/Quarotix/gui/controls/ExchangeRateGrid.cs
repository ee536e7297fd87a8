using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

using Fenrobex.ZalraNex.Localization;
using Fenrobex.Quarotix.data;

namespace Fenrobex.Quarotix.gui.controls
{
	/// <summary>
	/// Read-only grid of the exchange rates, sorted by currency.
	/// </summary>
	public sealed class ExchangeRateGrid : QuarotixDataGrid
	{
		/// <summary>
		/// Replaced on every LoadData call.
		/// </summary>
		public EXCHANGERATESDataSet ExchangeDS;
		public DataView DV;

		public ExchangeRateGrid(IContainer container)
		{
			container.Add(this);
		}

		/// <summary>
		/// Fills ExchangeDS from the database, sets the columns and binds a view sorted by
		/// CURRENCYID, so that DV.Find takes a currency id.
		/// </summary>
		public void LoadData()
		{
			ResourceString lbl = new ResourceString();
			DataCore.QuarotixDBConnection.Open();
			DbDataAdapter da = DataCore.GetExchangeRatesDataAdapter();
			this.ExchangeDS = new EXCHANGERATESDataSet();
			da.Fill(this.ExchangeDS.EXCHANGERATES);
			DataCore.QuarotixDBConnection.Close();
			// The view exists before the styles change: Mono's DataGrid reports a data source change
			// when its styles change while it has none yet, and the forms then bind to DV.
			DV = new DataView(ExchangeDS.EXCHANGERATES);
			DV.Sort = "CURRENCYID";

			QuarotixDataGridTableStyle dgts = new QuarotixDataGridTableStyle();
			dgts.MappingName = "EXCHANGERATES";
			dgts.PreferredColumnWidth = 70;

			DataGridTextBoxColumn colCURRENCYID = new DataGridTextBoxColumn();
			colCURRENCYID.MappingName = "CURRENCYID";
			colCURRENCYID.Width = 70;
			colCURRENCYID.HeaderText = lbl[760];

			DataGridTextBoxColumn colVALIDITYFROM = new DataGridTextBoxColumn();
			colVALIDITYFROM.MappingName = "VALIDITYFROM";
			colVALIDITYFROM.Width = 90;
			colVALIDITYFROM.Format = "d";
			colVALIDITYFROM.HeaderText = lbl[761];

			DataGridTextBoxColumn colUNIT = new DataGridTextBoxColumn();
			colUNIT.MappingName = "UNIT";
			colUNIT.Width = 60;
			colUNIT.HeaderText = lbl[762];

			DataGridTextBoxColumn colRATE = new DataGridTextBoxColumn();
			colRATE.MappingName = "RATE";
			colRATE.Width = 90;
			colRATE.HeaderText = lbl[763];

			dgts.GridColumnStyles.Add(colCURRENCYID);
			dgts.GridColumnStyles.Add(colVALIDITYFROM);
			dgts.GridColumnStyles.Add(colUNIT);
			dgts.GridColumnStyles.Add(colRATE);

			this.TableStyles.Clear();
			this.TableStyles.Add(dgts);

			SetDataBinding(DV, "");
			this.ReadOnly = true;
		}
	}
}
