/*
 * Holds the length norms in memory, keyed by norm number. AddNORMATIVESRow creates rows from seven
 * values in column order, and FindByNORM_NUMBER finds them. The table can be walked with foreach,
 * and NORMATIVESRow reads and writes each column through a typed property. The NewRowFromBuilder
 * and GetRowType overrides make every row the table creates a NORMATIVESRow. The casts in adding,
 * finding and enumerating depend on that.
 */
namespace Fenrobex.Quarotix.data
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Diagnostics;

	/// <summary>
	/// Typed DataSet of the NORMATIVES table (length norms: range and rounding in cm, tolerances in mm).
	/// </summary>
	[Serializable, DesignerCategory("code"), DebuggerStepThrough]
	public class NORMATIVESDataSet : DataSet
	{
		private NORMATIVESDataTable tableNORMATIVES;

		public NORMATIVESDataSet()
		{
			this.DataSetName = "NORMATIVESDataSet";
			this.tableNORMATIVES = new NORMATIVESDataTable();
			base.Tables.Add(this.tableNORMATIVES);
		}

		[Browsable(false)]
		public NORMATIVESDataTable NORMATIVES { get { return this.tableNORMATIVES; } }

		[DebuggerStepThrough]
		public class NORMATIVESDataTable : DataTable, System.Collections.IEnumerable
		{
			internal NORMATIVESDataTable() : base("NORMATIVES")
			{
				DataColumn columnNORM_NUMBER = base.Columns.Add("NORM_NUMBER", typeof(string));
				base.Columns.Add("NORM_DESC", typeof(string));
				base.Columns.Add("NORM_TIMBER_FROM", typeof(int));
				base.Columns.Add("NORM_TIMBER_TO", typeof(int));
				base.Columns.Add("NORM_TIMBER_ROUND", typeof(int));
				base.Columns.Add("NORM_LENGTH_TOLERANCE_PLUS", typeof(int));
				base.Columns.Add("NORM_LENGTH_TOLERANCE_MINUS", typeof(int));
				// The final true makes NORM_NUMBER the primary key; FindByNORM_NUMBER needs it,
				// and a duplicate number makes Rows.Add throw a ConstraintException.
				base.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { columnNORM_NUMBER }, true));
			}

			public NORMATIVESRow AddNORMATIVESRow(string NORM_NUMBER, string NORM_DESC, int NORM_TIMBER_FROM, int NORM_TIMBER_TO, int NORM_TIMBER_ROUND, int NORM_LENGTH_TOLERANCE_PLUS, int NORM_LENGTH_TOLERANCE_MINUS)
			{
				NORMATIVESRow row = (NORMATIVESRow) this.NewRow();
				// Values are matched to columns by position, so the parameter order must stay the
				// same as the Columns.Add order above.
				row.ItemArray = new object[] { NORM_NUMBER, NORM_DESC, NORM_TIMBER_FROM, NORM_TIMBER_TO, NORM_TIMBER_ROUND, NORM_LENGTH_TOLERANCE_PLUS, NORM_LENGTH_TOLERANCE_MINUS };
				this.Rows.Add(row);
				return row;
			}

			public NORMATIVESRow FindByNORM_NUMBER(string NORM_NUMBER)
			{
				// Returns null when no row has this number, so callers must check before using the
				// result.
				return (NORMATIVESRow) this.Rows.Find(new object[] { NORM_NUMBER });
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// Includes rows marked deleted until AcceptChanges removes them from Rows.
			/// </summary>
			[Browsable(false)]
			public int Count { get { return this.Rows.Count; } }

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new NORMATIVESRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(NORMATIVESRow);
			}
		}

		[DebuggerStepThrough]
		public class NORMATIVESRow : DataRow
		{
			internal NORMATIVESRow(DataRowBuilder rb) : base(rb)
			{
			}

			/// <summary>
			/// Setting a number that another row already holds throws a ConstraintException,
			/// because this column is the primary key.
			/// </summary>
			public string NORM_NUMBER { get { return (string) base["NORM_NUMBER"]; } set { base["NORM_NUMBER"] = value; } }
			public string NORM_DESC { get { return (string) base["NORM_DESC"]; } set { base["NORM_DESC"] = value; } }
			/// <summary>
			/// Each int getter casts directly, so a DBNull in the column throws
			/// InvalidCastException; no check here keeps FROM at or below TO.
			/// </summary>
			public int NORM_TIMBER_FROM { get { return (int) base["NORM_TIMBER_FROM"]; } set { base["NORM_TIMBER_FROM"] = value; } }
			public int NORM_TIMBER_TO { get { return (int) base["NORM_TIMBER_TO"]; } set { base["NORM_TIMBER_TO"] = value; } }
			public int NORM_TIMBER_ROUND { get { return (int) base["NORM_TIMBER_ROUND"]; } set { base["NORM_TIMBER_ROUND"] = value; } }
			public int NORM_LENGTH_TOLERANCE_PLUS { get { return (int) base["NORM_LENGTH_TOLERANCE_PLUS"]; } set { base["NORM_LENGTH_TOLERANCE_PLUS"] = value; } }
			public int NORM_LENGTH_TOLERANCE_MINUS { get { return (int) base["NORM_LENGTH_TOLERANCE_MINUS"]; } set { base["NORM_LENGTH_TOLERANCE_MINUS"] = value; } }
		}
	}
}
