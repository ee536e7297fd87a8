/*
 * Holds the system parameters in memory as id, value and comment strings, keyed by SYS_ID.
 * AddSYSPARMRow adds rows in column order, and FindBySYS_ID looks them up. SYSPARMRow exposes only
 * id and value, both read-only, so a value is changed, or a comment read, through the column
 * indexer.
 */
namespace Fenrobex.Quarotix.data
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Diagnostics;

	/// <summary>
	/// Typed DataSet of the SYSPARM table (system parameters).
	/// </summary>
	[Serializable, DesignerCategory("code"), DebuggerStepThrough]
	public class SYSPARMDataSet : DataSet
	{
		private SYSPARMDataTable tableSYSPARM;

		public SYSPARMDataSet()
		{
			this.DataSetName = "SYSPARMDataSet";
			this.tableSYSPARM = new SYSPARMDataTable();
			base.Tables.Add(this.tableSYSPARM);
		}

		[Browsable(false)]
		public SYSPARMDataTable SYSPARM { get { return this.tableSYSPARM; } }

		[DebuggerStepThrough]
		public class SYSPARMDataTable : DataTable
		{
			internal SYSPARMDataTable() : base("SYSPARM")
			{
				DataColumn columnSYS_ID = base.Columns.Add("SYS_ID", typeof(string));
				base.Columns.Add("SYS_VALUE", typeof(string));
				base.Columns.Add("SYS_COMMENT", typeof(string));
				// SYS_ID becomes the primary key; with the default CaseSensitive false, ids
				// differing only in letter case count as duplicates.
				base.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { columnSYS_ID }, true));
			}

			public SYSPARMRow AddSYSPARMRow(string SYS_ID, string SYS_VALUE, string SYS_COMMENT)
			{
				SYSPARMRow row = (SYSPARMRow) this.NewRow();
				row.ItemArray = new object[] { SYS_ID, SYS_VALUE, SYS_COMMENT };
				this.Rows.Add(row);
				return row;
			}

			public SYSPARMRow FindBySYS_ID(string SYS_ID)
			{
				// Returns null when the id is absent; with CaseSensitive left false, the match
				// ignores letter case.
				return (SYSPARMRow) this.Rows.Find(new object[] { SYS_ID });
			}

			[Browsable(false)]
			public int Count { get { return this.Rows.Count; } }

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new SYSPARMRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(SYSPARMRow);
			}
		}

		[DebuggerStepThrough]
		public class SYSPARMRow : DataRow
		{
			internal SYSPARMRow(DataRowBuilder rb) : base(rb)
			{
			}

			public string SYS_ID { get { return (string) base["SYS_ID"]; } }
			/// <summary>
			/// The direct cast throws InvalidCastException when SYS_VALUE is DBNull, so a parameter
			/// stored without a value cannot be read through this property.
			/// </summary>
			public string SYS_VALUE { get { return (string) base["SYS_VALUE"]; } }
		}
	}
}
