/*
 * Holds a list of boards in memory only: three dimensions as doubles, a count and a pass number.
 * Unlike the other tables, it has no key, so identical rows can be added and there is no Find
 * method. AddTIMBERRow adds rows in column order, and TIMBERRow exposes only LENGTH as a typed,
 * read-only getter.
 */
namespace Fenrobex.Quarotix.data
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Diagnostics;

	/// <summary>
	/// Typed DataSet of the TIMBER table, held in memory only: the boards of a cutting pass.
	/// </summary>
	[Serializable, DesignerCategory("code"), DebuggerStepThrough]
	public class TIMBERDataSet : DataSet
	{
		private TIMBERDataTable tableTIMBER;

		public TIMBERDataSet()
		{
			this.DataSetName = "TIMBERDataSet";
			this.tableTIMBER = new TIMBERDataTable();
			base.Tables.Add(this.tableTIMBER);
		}

		[Browsable(false)]
		public TIMBERDataTable TIMBER { get { return this.tableTIMBER; } }

		[DebuggerStepThrough]
		public class TIMBERDataTable : DataTable
		{
			internal TIMBERDataTable() : base("TIMBER")
			{
				base.Columns.Add("THICKNESS", typeof(double));
				base.Columns.Add("WIDTH", typeof(double));
				base.Columns.Add("LENGTH", typeof(double));
				base.Columns.Add("COUNT", typeof(int));
				// No constraint is added, so duplicate rows are accepted and rows can only be
				// found by scanning.
				base.Columns.Add("PASS", typeof(int));
			}

			public TIMBERRow AddTIMBERRow(double THICKNESS, double WIDTH, double LENGTH, int COUNT, int PASS)
			{
				TIMBERRow row = (TIMBERRow) this.NewRow();
				// Values fill the columns by position: thickness, width, length, count, pass.
				row.ItemArray = new object[] { THICKNESS, WIDTH, LENGTH, COUNT, PASS };
				this.Rows.Add(row);
				return row;
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new TIMBERRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(TIMBERRow);
			}
		}

		[DebuggerStepThrough]
		public class TIMBERRow : DataRow
		{
			internal TIMBERRow(DataRowBuilder rb) : base(rb)
			{
			}

			/// <summary>
			/// Read-only; reading it throws InvalidCastException when LENGTH is DBNull.
			/// </summary>
			public double LENGTH { get { return (double) base["LENGTH"]; } }
		}
	}
}
