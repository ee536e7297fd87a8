/*
 * Holds the ADDITIONS table in memory, with a primary key on species id and board size together.
 * The DataSet constructor creates this one table and registers it. The table defines three columns
 * and the key. Rows are added in column order, found by the key pair, or read through
 * ADDITIONSRow, whose only typed accessor is ADD_ADDITION.
 */
namespace Fenrobex.Quarotix.data
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Diagnostics;

	/// <summary>
	/// Typed DataSet of the ADDITIONS table (shrinkage allowance in mm of a species by board size in mm).
	/// </summary>
	[Serializable, DesignerCategory("code"), DebuggerStepThrough]
	public class ADDITIONSDataSet : DataSet
	{
		private ADDITIONSDataTable tableADDITIONS;

		public ADDITIONSDataSet()
		{
			this.DataSetName = "ADDITIONSDataSet";
			this.tableADDITIONS = new ADDITIONSDataTable();
			base.Tables.Add(this.tableADDITIONS);
		}

		[Browsable(false)]
		public ADDITIONSDataTable ADDITIONS { get { return this.tableADDITIONS; } }

		[DebuggerStepThrough]
		public class ADDITIONSDataTable : DataTable
		{
			internal ADDITIONSDataTable() : base("ADDITIONS")
			{
				DataColumn columnADD_SPECIESID = base.Columns.Add("ADD_SPECIESID", typeof(string));
				DataColumn columnADD_SIZE = base.Columns.Add("ADD_SIZE", typeof(int));
				base.Columns.Add("ADD_ADDITION", typeof(double));
				// The final true makes this the primary key, which Rows.Find in
				// FindByADD_SPECIESIDADD_SIZE needs; adding a second row with the same species id
				// and size makes Rows.Add throw a ConstraintException.
				base.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { columnADD_SPECIESID, columnADD_SIZE }, true));
			}

			public ADDITIONSRow AddADDITIONSRow(string ADD_SPECIESID, int ADD_SIZE, double ADD_ADDITION)
			{
				ADDITIONSRow row = (ADDITIONSRow) this.NewRow();
				// ItemArray fills columns by position, so this order must stay the same as the
				// Columns.Add order in the constructor.
				row.ItemArray = new object[] { ADD_SPECIESID, ADD_SIZE, ADD_ADDITION };
				this.Rows.Add(row);
				return row;
			}

			public ADDITIONSRow FindByADD_SPECIESIDADD_SIZE(string ADD_SPECIESID, int ADD_SIZE)
			{
				// Key values go in primary key order (species id, then size); returns null when no
				// row has both.
				return (ADDITIONSRow) this.Rows.Find(new object[] { ADD_SPECIESID, ADD_SIZE });
			}

			/// <summary>
			/// This override makes NewRow return an ADDITIONSRow, so the casts in AddADDITIONSRow
			/// and FindByADD_SPECIESIDADD_SIZE succeed.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ADDITIONSRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(ADDITIONSRow);
			}
		}

		[DebuggerStepThrough]
		public class ADDITIONSRow : DataRow
		{
			internal ADDITIONSRow(DataRowBuilder rb) : base(rb)
			{
			}

			/// <summary>
			/// Casts straight to double, so reading a row whose ADD_ADDITION is DBNull throws
			/// InvalidCastException.
			/// </summary>
			public double ADD_ADDITION { get { return (double) base["ADD_ADDITION"]; } set { base["ADD_ADDITION"] = value; } }
		}
	}
}
