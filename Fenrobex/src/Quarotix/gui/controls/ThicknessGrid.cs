using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

using Fenrobex.ZalraNex.Localization;
using Fenrobex.Quarotix.data;

namespace Fenrobex.Quarotix.gui.controls
{
	/// <summary>
	/// Read-only grid of the thicknesses of one norm and their widths, thinnest first.
	/// </summary>
	public sealed class ThicknessGrid : QuarotixDataGrid
	{
		/// <summary>
		/// Replaced on every LoadData call.
		/// </summary>
		public THICKNESSDataSet ThicknessDS;
		public DataView DV;

		/// <summary>
		/// Fills ThicknessDS with the thicknesses of the norm normNumber, sets the columns and binds
		/// a view sorted by TH_THICKNESS.
		/// </summary>
		public void LoadData(string normNumber)
		{
			ResourceString rs = new ResourceString();
			DataCore.QuarotixDBConnection.Open();
			DbDataAdapter da = DataCore.GetThicknessDataAdapter(normNumber);
			this.ThicknessDS = new THICKNESSDataSet();
			da.Fill(this.ThicknessDS.THICKNESS);
			DataCore.QuarotixDBConnection.Close();
			// The view exists before the styles change: Mono's DataGrid reports a data source change
			// when its styles change while it has none yet, and the forms then bind to DV.
			this.DV = new DataView(this.ThicknessDS.THICKNESS);
			this.DV.Sort = "TH_THICKNESS";
			// no new-row line: Mono's DataGrid throws when an empty grid with one gets the focus
			this.DV.AllowNew = false;

			QuarotixDataGridTableStyle table = new QuarotixDataGridTableStyle();
			table.MappingName = "THICKNESS";
			table.PreferredColumnWidth = 70;

			DataGridTextBoxColumn colThickness = new DataGridTextBoxColumn();
			colThickness.MappingName = "TH_THICKNESS";
			colThickness.Width = 80;
			colThickness.HeaderText = rs[714];

			DataGridTextBoxColumn colFrom = new DataGridTextBoxColumn();
			colFrom.MappingName = "TH_WIDTH_FROM";
			colFrom.Width = 90;
			colFrom.HeaderText = rs[715];

			DataGridTextBoxColumn colTo = new DataGridTextBoxColumn();
			colTo.MappingName = "TH_WIDTH_TO";
			colTo.Width = 90;
			colTo.HeaderText = rs[716];

			DataGridTextBoxColumn colStep = new DataGridTextBoxColumn();
			colStep.MappingName = "TH_WIDTH_STEP";
			colStep.Width = 90;
			colStep.HeaderText = rs[717];

			table.GridColumnStyles.Add(colThickness);
			table.GridColumnStyles.Add(colFrom);
			table.GridColumnStyles.Add(colTo);
			table.GridColumnStyles.Add(colStep);

			this.TableStyles.Clear();
			this.TableStyles.Add(table);

			this.SetDataBinding(this.DV, "");
			this.ReadOnly = true;
		}
	}
}
