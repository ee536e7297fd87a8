namespace Fenrobex.Quarotix.data
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Diagnostics;

	/// <summary>
	/// Typed DataSet of the CURRENCY table (currencies with their unit and rate).
	/// </summary>
	[Serializable, DesignerCategory("code"), DebuggerStepThrough]
	public class CURRENCYDataSet : DataSet
	{
		private CURRENCYDataTable tableCURRENCY;

		public CURRENCYDataSet()
		{
			this.DataSetName = "CURRENCYDataSet";
			this.tableCURRENCY = new CURRENCYDataTable();
			base.Tables.Add(this.tableCURRENCY);
		}

		[Browsable(false)]
		public CURRENCYDataTable CURRENCY { get { return this.tableCURRENCY; } }

		[DebuggerStepThrough]
		public class CURRENCYDataTable : DataTable, System.Collections.IEnumerable
		{
			internal CURRENCYDataTable() : base("CURRENCY")
			{
				DataColumn columnCURR_CURRENCYID = base.Columns.Add("CURR_CURRENCYID", typeof(string));
				base.Columns.Add("CURR_COMMENT", typeof(string));
				base.Columns.Add("CURR_UNIT", typeof(short));
				base.Columns.Add("CURR_RATE", typeof(double));
				base.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { columnCURR_CURRENCYID }, true));
			}

			public CURRENCYRow AddCURRENCYRow(string CURR_CURRENCYID, string CURR_COMMENT, short CURR_UNIT, double CURR_RATE)
			{
				CURRENCYRow row = (CURRENCYRow) this.NewRow();
				row.ItemArray = new object[] { CURR_CURRENCYID, CURR_COMMENT, CURR_UNIT, CURR_RATE };
				this.Rows.Add(row);
				return row;
			}

			public CURRENCYRow FindByCURR_CURRENCYID(string CURR_CURRENCYID)
			{
				return (CURRENCYRow) this.Rows.Find(new object[] { CURR_CURRENCYID });
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return this.Rows.GetEnumerator();
			}

			[Browsable(false)]
			public int Count { get { return this.Rows.Count; } }

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new CURRENCYRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(CURRENCYRow);
			}
		}

		[DebuggerStepThrough]
		public class CURRENCYRow : DataRow
		{
			internal CURRENCYRow(DataRowBuilder rb) : base(rb)
			{
			}

			public string CURR_CURRENCYID { get { return (string) base["CURR_CURRENCYID"]; } set { base["CURR_CURRENCYID"] = value; } }
			public string CURR_COMMENT { get { return (string) base["CURR_COMMENT"]; } set { base["CURR_COMMENT"] = value; } }
			public short CURR_UNIT { get { return (short) base["CURR_UNIT"]; } set { base["CURR_UNIT"] = value; } }
			public double CURR_RATE { get { return (double) base["CURR_RATE"]; } set { base["CURR_RATE"] = value; } }
		}
	}
}
