/*
 * Holds the CURRENCY table in memory, with a primary key on the currency id. Walking the table
 * with foreach yields its rows, each a CURRENCYRow because of the NewRowFromBuilder override. The
 * row class exposes only the id as a typed, read-only property, so the comment, unit and rate are
 * read by column name.
 */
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
				// The final true makes the id the primary key, so Rows.Add throws a
				// ConstraintException on a second row with an id already present.
				base.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { columnCURR_CURRENCYID }, true));
			}

			/// <summary>
			/// Yields the rows in table order; the foreach in CurrencyComboBox.loadData depends on
			/// this to list the ids.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return this.Rows.GetEnumerator();
			}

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

			/// <summary>
			/// Has no setter because the id is the key; the cast throws on a DBNull id.
			/// </summary>
			public string CURR_CURRENCYID { get { return (string) base["CURR_CURRENCYID"]; } }
		}
	}
}
