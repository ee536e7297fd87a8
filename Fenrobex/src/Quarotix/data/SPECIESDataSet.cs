/*
 * Holds the wood species in memory, keyed by SP_ID. Rows are added with AddSPECIESRow in column
 * order and found with FindBySP_ID. Walking the table with foreach yields SPECIESRow objects,
 * because the NewRowFromBuilder override builds rows of that type. SpeciesCheckedListBox fills
 * this table from the database and lists the rows in the order they are stored.
 */
namespace Fenrobex.Quarotix.data
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Diagnostics;

	/// <summary>
	/// Typed DataSet of the SPECIES table (wood species and their price).
	/// </summary>
	[Serializable, DesignerCategory("code"), DebuggerStepThrough]
	public class SPECIESDataSet : DataSet
	{
		private SPECIESDataTable tableSPECIES;

		public SPECIESDataSet()
		{
			this.DataSetName = "SPECIESDataSet";
			this.tableSPECIES = new SPECIESDataTable();
			base.Tables.Add(this.tableSPECIES);
		}

		[Browsable(false)]
		public SPECIESDataTable SPECIES { get { return this.tableSPECIES; } }

		[DebuggerStepThrough]
		public class SPECIESDataTable : DataTable, System.Collections.IEnumerable
		{
			internal SPECIESDataTable() : base("SPECIES")
			{
				DataColumn columnSP_ID = base.Columns.Add("SP_ID", typeof(string));
				base.Columns.Add("SP_NAME", typeof(string));
				base.Columns.Add("SP_LATINNAME", typeof(string));
				base.Columns.Add("SP_PRICE", typeof(double));
				// The final true makes SP_ID the primary key, so a duplicate id makes Rows.Add
				// throw a ConstraintException and FindBySP_ID can use Rows.Find.
				base.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { columnSP_ID }, true));
			}

			public SPECIESRow AddSPECIESRow(string SP_ID, string SP_NAME, string SP_LATINNAME, double SP_PRICE)
			{
				SPECIESRow row = (SPECIESRow) this.NewRow();
				// Positional fill: the order is id, name, Latin name, price, as the columns were
				// added.
				row.ItemArray = new object[] { SP_ID, SP_NAME, SP_LATINNAME, SP_PRICE };
				this.Rows.Add(row);
				return row;
			}

			public SPECIESRow FindBySP_ID(string SP_ID)
			{
				// Returns null when no species has this id.
				return (SPECIESRow) this.Rows.Find(new object[] { SP_ID });
			}

			/// <summary>
			/// SpeciesCheckedListBox.loadData walks the rows in this order, which also fixes the
			/// list index of each species there.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return this.Rows.GetEnumerator();
			}

			[Browsable(false)]
			public int Count { get { return this.Rows.Count; } }

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new SPECIESRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(SPECIESRow);
			}
		}

		[DebuggerStepThrough]
		public class SPECIESRow : DataRow
		{
			internal SPECIESRow(DataRowBuilder rb) : base(rb)
			{
			}

			/// <summary>
			/// Has no setter because the id is the key; SpeciesCheckedListBox uses it as the key of
			/// ToExport and as the value in specID.
			/// </summary>
			public string SP_ID { get { return (string) base["SP_ID"]; } }
			public string SP_NAME { get { return (string) base["SP_NAME"]; } set { base["SP_NAME"] = value; } }
			public string SP_LATINNAME { get { return (string) base["SP_LATINNAME"]; } set { base["SP_LATINNAME"] = value; } }
			/// <summary>
			/// A DBNull price throws InvalidCastException on read, since the getter casts directly
			/// to double.
			/// </summary>
			public double SP_PRICE { get { return (double) base["SP_PRICE"]; } set { base["SP_PRICE"] = value; } }
		}
	}
}
