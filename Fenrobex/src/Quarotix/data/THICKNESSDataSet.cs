/*
 * Holds the board thicknesses of each norm in memory, with width ranges and two width tolerance
 * bands, keyed by norm number and thickness together. AddTHICKNESSRow adds rows from thirteen
 * values in column order. Rows are found by the key pair, walked with foreach, and read or changed
 * through one typed property per column. The NewRowFromBuilder and GetRowType overrides make the
 * table create THICKNESSRow objects, which the casts in adding, finding and enumerating depend on.
 * TH_NORM_NUMBER carries the same values as NORM_NUMBER in the norms table, but no relation or
 * foreign key constraint ties the two tables here.
 */
namespace Fenrobex.Quarotix.data
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Diagnostics;

	/// <summary>
	/// Typed DataSet of the THICKNESS table (thicknesses of a norm with their widths and tolerances in mm).
	/// </summary>
	[Serializable, DesignerCategory("code"), DebuggerStepThrough]
	public class THICKNESSDataSet : DataSet
	{
		private THICKNESSDataTable tableTHICKNESS;

		public THICKNESSDataSet()
		{
			this.DataSetName = "THICKNESSDataSet";
			this.tableTHICKNESS = new THICKNESSDataTable();
			base.Tables.Add(this.tableTHICKNESS);
		}

		[Browsable(false)]
		public THICKNESSDataTable THICKNESS { get { return this.tableTHICKNESS; } }

		[DebuggerStepThrough]
		public class THICKNESSDataTable : DataTable, System.Collections.IEnumerable
		{
			internal THICKNESSDataTable() : base("THICKNESS")
			{
				DataColumn columnTH_NORM_NUMBER = base.Columns.Add("TH_NORM_NUMBER", typeof(string));
				DataColumn columnTH_THICKNESS = base.Columns.Add("TH_THICKNESS", typeof(int));
				base.Columns.Add("TH_THICKNESS_TOLERANCE_PLUS", typeof(int));
				base.Columns.Add("TH_THICKNESS_TOLERANCE_MINUS", typeof(int));
				// The table itself checks none of the width values: FROM may exceed TO and STEP
				// may be zero or negative, so code that steps from FROM to TO must guard against
				// that itself.
				base.Columns.Add("TH_WIDTH_FROM", typeof(int));
				base.Columns.Add("TH_WIDTH_TO", typeof(int));
				base.Columns.Add("TH_WIDTH_STEP", typeof(int));
				// Two tolerance bands follow, each with a start, a plus and a minus; nothing here
				// enforces any order between band 1 and band 2.
				base.Columns.Add("TH_WIDTH_TOLERANCE1_FROM", typeof(int));
				base.Columns.Add("TH_WIDTH_TOLERANCE1_PLUS", typeof(int));
				base.Columns.Add("TH_WIDTH_TOLERANCE1_MINUS", typeof(int));
				base.Columns.Add("TH_WIDTH_TOLERANCE2_FROM", typeof(int));
				base.Columns.Add("TH_WIDTH_TOLERANCE2_PLUS", typeof(int));
				base.Columns.Add("TH_WIDTH_TOLERANCE2_MINUS", typeof(int));
				// Primary key on (norm number, thickness): one norm can hold several thicknesses,
				// such as 24 and 32, but a second row for the same norm with 24 makes Rows.Add
				// throw a ConstraintException.
				base.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { columnTH_NORM_NUMBER, columnTH_THICKNESS }, true));
			}

			public THICKNESSRow AddTHICKNESSRow(string TH_NORM_NUMBER, int TH_THICKNESS, int TH_THICKNESS_TOLERANCE_PLUS, int TH_THICKNESS_TOLERANCE_MINUS, int TH_WIDTH_FROM, int TH_WIDTH_TO, int TH_WIDTH_STEP, int TH_WIDTH_TOLERANCE1_FROM, int TH_WIDTH_TOLERANCE1_PLUS, int TH_WIDTH_TOLERANCE1_MINUS, int TH_WIDTH_TOLERANCE2_FROM, int TH_WIDTH_TOLERANCE2_PLUS, int TH_WIDTH_TOLERANCE2_MINUS)
			{
				THICKNESSRow row = (THICKNESSRow) this.NewRow();
				// The thirteen values are assigned by position, so inserting or reordering a
				// column in the constructor requires the same change here and in the parameter
				// list.
				row.ItemArray = new object[] { TH_NORM_NUMBER, TH_THICKNESS, TH_THICKNESS_TOLERANCE_PLUS, TH_THICKNESS_TOLERANCE_MINUS, TH_WIDTH_FROM, TH_WIDTH_TO, TH_WIDTH_STEP, TH_WIDTH_TOLERANCE1_FROM, TH_WIDTH_TOLERANCE1_PLUS, TH_WIDTH_TOLERANCE1_MINUS, TH_WIDTH_TOLERANCE2_FROM, TH_WIDTH_TOLERANCE2_PLUS, TH_WIDTH_TOLERANCE2_MINUS };
				this.Rows.Add(row);
				return row;
			}

			public THICKNESSRow FindByTH_NORM_NUMBERTH_THICKNESS(string TH_NORM_NUMBER, int TH_THICKNESS)
			{
				// Key values go in primary key order, norm number then thickness; returns null
				// when no row matches.
				return (THICKNESSRow) this.Rows.Find(new object[] { TH_NORM_NUMBER, TH_THICKNESS });
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// Rows marked deleted are still counted until AcceptChanges.
			/// </summary>
			[Browsable(false)]
			public int Count { get { return this.Rows.Count; } }

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new THICKNESSRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(THICKNESSRow);
			}
		}

		[DebuggerStepThrough]
		public class THICKNESSRow : DataRow
		{
			internal THICKNESSRow(DataRowBuilder rb) : base(rb)
			{
			}

			/// <summary>
			/// This setter changes part of the primary key; a norm and thickness pair already
			/// present makes the assignment throw a ConstraintException.
			/// </summary>
			public string TH_NORM_NUMBER { get { return (string) base["TH_NORM_NUMBER"]; } set { base["TH_NORM_NUMBER"] = value; } }
			public int TH_THICKNESS { get { return (int) base["TH_THICKNESS"]; } set { base["TH_THICKNESS"] = value; } }
			public int TH_THICKNESS_TOLERANCE_PLUS { get { return (int) base["TH_THICKNESS_TOLERANCE_PLUS"]; } set { base["TH_THICKNESS_TOLERANCE_PLUS"] = value; } }
			public int TH_THICKNESS_TOLERANCE_MINUS { get { return (int) base["TH_THICKNESS_TOLERANCE_MINUS"]; } set { base["TH_THICKNESS_TOLERANCE_MINUS"] = value; } }
			public int TH_WIDTH_FROM { get { return (int) base["TH_WIDTH_FROM"]; } set { base["TH_WIDTH_FROM"] = value; } }
			public int TH_WIDTH_TO { get { return (int) base["TH_WIDTH_TO"]; } set { base["TH_WIDTH_TO"] = value; } }
			/// <summary>
			/// Stored like every other width value, with no check that it is positive.
			/// </summary>
			public int TH_WIDTH_STEP { get { return (int) base["TH_WIDTH_STEP"]; } set { base["TH_WIDTH_STEP"] = value; } }
			public int TH_WIDTH_TOLERANCE1_FROM { get { return (int) base["TH_WIDTH_TOLERANCE1_FROM"]; } set { base["TH_WIDTH_TOLERANCE1_FROM"] = value; } }
			public int TH_WIDTH_TOLERANCE1_PLUS { get { return (int) base["TH_WIDTH_TOLERANCE1_PLUS"]; } set { base["TH_WIDTH_TOLERANCE1_PLUS"] = value; } }
			public int TH_WIDTH_TOLERANCE1_MINUS { get { return (int) base["TH_WIDTH_TOLERANCE1_MINUS"]; } set { base["TH_WIDTH_TOLERANCE1_MINUS"] = value; } }
			public int TH_WIDTH_TOLERANCE2_FROM { get { return (int) base["TH_WIDTH_TOLERANCE2_FROM"]; } set { base["TH_WIDTH_TOLERANCE2_FROM"] = value; } }
			public int TH_WIDTH_TOLERANCE2_PLUS { get { return (int) base["TH_WIDTH_TOLERANCE2_PLUS"]; } set { base["TH_WIDTH_TOLERANCE2_PLUS"] = value; } }
			/// <summary>
			/// Every int getter casts directly, so any column left DBNull throws
			/// InvalidCastException when read.
			/// </summary>
			public int TH_WIDTH_TOLERANCE2_MINUS { get { return (int) base["TH_WIDTH_TOLERANCE2_MINUS"]; } set { base["TH_WIDTH_TOLERANCE2_MINUS"] = value; } }
		}
	}
}
