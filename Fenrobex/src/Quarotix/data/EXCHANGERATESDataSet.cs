/*
 * Holds exchange rates in memory, one row per currency and valid-from date, with that pair as the
 * primary key. AddEXCHANGERATESRow adds the four values in column order, and Count reports the
 * table's rows. EXCHANGERATESRow has no typed accessors, so every value is read or written by
 * column name.
 */
namespace Fenrobex.Quarotix.data
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Diagnostics;

	/// <summary>
	/// Typed DataSet of the EXCHANGERATES table (rates of a currency valid from a date).
	/// </summary>
	[Serializable, DesignerCategory("code"), DebuggerStepThrough]
	public class EXCHANGERATESDataSet : DataSet
	{
		private EXCHANGERATESDataTable tableEXCHANGERATES;

		public EXCHANGERATESDataSet()
		{
			this.DataSetName = "EXCHANGERATESDataSet";
			this.tableEXCHANGERATES = new EXCHANGERATESDataTable();
			base.Tables.Add(this.tableEXCHANGERATES);
		}

		[Browsable(false)]
		public EXCHANGERATESDataTable EXCHANGERATES { get { return this.tableEXCHANGERATES; } }

		[DebuggerStepThrough]
		public class EXCHANGERATESDataTable : DataTable
		{
			internal EXCHANGERATESDataTable() : base("EXCHANGERATES")
			{
				DataColumn columnCURRENCYID = base.Columns.Add("CURRENCYID", typeof(string));
				// ExchangeRateDetail starts a new rate at DateTime.Today, which is midnight, so
				// two rates entered for one currency on the same day share this key part.
				DataColumn columnVALIDITYFROM = base.Columns.Add("VALIDITYFROM", typeof(DateTime));
				base.Columns.Add("UNIT", typeof(short));
				base.Columns.Add("RATE", typeof(double));
				// Keyed on (currency, date): the same currency with a different date is a separate
				// row, but repeating a pair makes Rows.Add throw a ConstraintException.
				base.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { columnCURRENCYID, columnVALIDITYFROM }, true));
			}

			public EXCHANGERATESRow AddEXCHANGERATESRow(string CURRENCYID, DateTime VALIDITYFROM, short UNIT, double RATE)
			{
				EXCHANGERATESRow row = (EXCHANGERATESRow) this.NewRow();
				// UNIT is passed as short to match its column type; the values must follow the
				// constructor's column order.
				row.ItemArray = new object[] { CURRENCYID, VALIDITYFROM, UNIT, RATE };
				this.Rows.Add(row);
				return row;
			}

			[Browsable(false)]
			public int Count { get { return this.Rows.Count; } }

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new EXCHANGERATESRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(EXCHANGERATESRow);
			}
		}

		[DebuggerStepThrough]
		public class EXCHANGERATESRow : DataRow
		{
			internal EXCHANGERATESRow(DataRowBuilder rb) : base(rb)
			{
			}
		}
	}
}
