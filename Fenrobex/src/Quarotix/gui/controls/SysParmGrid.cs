using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

using Fenrobex.ZalraNex.Localization;
using Fenrobex.Quarotix.data;

namespace Fenrobex.Quarotix.gui.controls
{
	/// <summary>
	/// Read-only grid of the system parameters, sorted by their id.
	/// </summary>
	public sealed class SysParmGrid : QuarotixDataGrid
	{
		/// <summary>
		/// Replaced on every LoadData call.
		/// </summary>
		public SYSPARMDataSet SysParmDS;
		public DataView DV;

		/// <summary>
		/// Fills SysParmDS from the database, sets the columns and binds a view sorted by SYS_ID.
		/// </summary>
		public void LoadData()
		{
			ResourceString rs = new ResourceString();
			DataCore.QuarotixDBConnection.Open();
			DbDataAdapter da = DataCore.GetSysParmDataAdapter();
			this.SysParmDS = new SYSPARMDataSet();
			da.Fill(this.SysParmDS.SYSPARM);
			DataCore.QuarotixDBConnection.Close();
			// The view exists before the styles change: Mono's DataGrid reports a data source change
			// when its styles change while it has none yet, and the forms then bind to DV.
			this.DV = new DataView(this.SysParmDS.SYSPARM);
			this.DV.Sort = "SYS_ID";

			QuarotixDataGridTableStyle table = new QuarotixDataGridTableStyle();
			table.MappingName = "SYSPARM";
			table.PreferredColumnWidth = 70;

			DataGridTextBoxColumn colId = new DataGridTextBoxColumn();
			colId.MappingName = "SYS_ID";
			colId.Width = 120;
			colId.HeaderText = rs[706];

			DataGridTextBoxColumn colValue = new DataGridTextBoxColumn();
			colValue.MappingName = "SYS_VALUE";
			colValue.Width = 100;
			colValue.HeaderText = rs[707];

			DataGridTextBoxColumn colComment = new DataGridTextBoxColumn();
			colComment.MappingName = "SYS_COMMENT";
			colComment.Width = 180;
			colComment.HeaderText = rs[709];

			table.GridColumnStyles.Add(colId);
			table.GridColumnStyles.Add(colValue);
			table.GridColumnStyles.Add(colComment);

			this.TableStyles.Clear();
			this.TableStyles.Add(table);

			this.SetDataBinding(this.DV, "");
			this.ReadOnly = true;
		}
	}
}
