/*
 * Defines a typed DataSet with one table named UM. Each row pairs two string codes of up to 3
 * characters with two double values and a description, and the pair of codes is the unique key.
 * The set keeps a cached reference to the table in tableUM, the table caches its five DataColumn
 * objects, and each UMRow reads and writes its cells through those cached columns. Whenever tables
 * are rebuilt (by deserialization, XML reading, cloning or removal), InitVars must run on the set,
 * which in turn runs InitVars on the table, so the cached references point at the live objects
 * again. Row events are raised again as typed events that carry a UMRow.
 */
namespace Fenrobex.Quarotix.data
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Xml;
    using System.Xml.Schema;
    using System.Runtime.CompilerServices;
    using System.Collections;

    [Serializable, ToolboxItem(true), DesignerCategory("code"), DebuggerStepThrough]
    public class UMDataSet : DataSet
    {
        /// <summary>
        /// Cached reference to the UM table, refreshed by InitVars; it is null when the set has no
        /// table named UM, and the UM property then returns null too.
        /// </summary>
        private UMDataTable tableUM;

        public UMDataSet()
        {
            this.InitClass();
            // The handler is attached after InitClass, so it sees only later changes; one handler
            // serves both the table and the relation collections.
            CollectionChangeEventHandler handler = new CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += handler;
            this.Relations.CollectionChanged += handler;
        }

        /// <summary>
        /// When the serialization info holds a schema under XmlSchema, that schema is read into a
        /// scratch DataSet and its UM table, if any, becomes a typed UMDataTable before data is
        /// merged in; without a schema the fixed layout from InitClass is used instead.
        /// </summary>
        protected UMDataSet(SerializationInfo info, StreamingContext context)
        {
            string strSchema = (string) info.GetValue("XmlSchema", typeof(string));
            if (strSchema != null)
            {
                DataSet dataSet = new DataSet();
                dataSet.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(strSchema)));
                if (dataSet.Tables["UM"] != null)
                {
                    // The typed table is added empty: the UMDataTable(DataTable) constructor
                    // copies only table-level settings, and the columns arrive through the Merge
                    // below.
                    base.Tables.Add(new UMDataTable(dataSet.Tables["UM"]));
                }
                this.DataSetName = dataSet.DataSetName;
                this.Prefix = dataSet.Prefix;
                this.Namespace = dataSet.Namespace;
                this.Locale = dataSet.Locale;
                this.CaseSensitive = dataSet.CaseSensitive;
                this.EnforceConstraints = dataSet.EnforceConstraints;
                // With MissingSchemaAction.Add, Merge adds the columns and tables that this set
                // lacks, which fills the empty typed table with the scratch table's columns.
                this.Merge(dataSet, false, MissingSchemaAction.Add);
                // InitVars must follow Merge, because until then the table's column fields are
                // unset and every UMRow accessor would pass a null column.
                this.InitVars();
            }
            else
            {
                this.InitClass();
            }
            // Row data from the serialization info is loaded into the tables set up above, so the
            // schema has to exist before this call.
            this.GetSerializationData(info, context);
            CollectionChangeEventHandler handler = new CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += handler;
            this.Relations.CollectionChanged += handler;
        }

        public override DataSet Clone()
        {
            // The copy's cached references do not yet match the tables it actually holds, so
            // InitVars rebinds tableUM and its column fields before the copy is returned.
            UMDataSet set = (UMDataSet) base.Clone();
            set.InitVars();
            return set;
        }

        protected override System.Xml.Schema.XmlSchema GetSchemaSerializable()
        {
            // Writes the schema as XML into memory and parses it back as an XmlSchema object.
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            base.WriteXmlSchema(new XmlTextWriter(stream, null));
            // Writing leaves the stream at its end, so without rewinding, the reader would find
            // nothing to parse.
            stream.Position = 0;
            return System.Xml.Schema.XmlSchema.Read(new XmlTextReader(stream), null);
        }

        internal void InitVars()
        {
            // Looks the table up by name, so the cast throws InvalidCastException if a table named
            // UM exists but is not a UMDataTable.
            this.tableUM = (UMDataTable) base.Tables["UM"];
            if (this.tableUM != null)
            {
                this.tableUM.InitVars();
            }
        }

        private void InitClass()
        {
            // Fixes the layout of a freshly built set: name, empty prefix and namespace, a fixed
            // culture, case-insensitive comparisons, enforced constraints and one new UM table.
            this.DataSetName = "UMDataSet";
            this.Prefix = "";
            this.Namespace = "";
            this.Locale = new System.Globalization.CultureInfo("sk-SK");
            this.CaseSensitive = false;
            this.EnforceConstraints = true;
            this.tableUM = new UMDataTable();
            base.Tables.Add(this.tableUM);
        }

        private bool ShouldSerializeUM()
        {
            // Returning false keeps the UM property out of design-time serialization.
            return false;
        }

        private void SchemaChanged(object sender, CollectionChangeEventArgs e)
        {
            // Only removals matter: after a table or relation is removed, InitVars rebinds
            // tableUM, which becomes null if the UM table itself was removed.
            if (e.Action == CollectionChangeAction.Remove)
            {
                this.InitVars();
            }
        }

        protected override bool ShouldSerializeRelations()
        {
            // Returning false keeps Relations out of design-time serialization;
            // ShouldSerializeTables below does the same for Tables.
            return false;
        }

        protected override bool ShouldSerializeTables()
        {
            return false;
        }

        protected override void ReadXmlSerializable(XmlReader reader)
        {
            // Reset clears the current tables and relations, so tableUM is stale until InitVars
            // runs at the end.
            base.Reset();
            DataSet dataSet = new DataSet();
            dataSet.ReadXml(reader);
            // If the XML holds no UM table, none is added, and InitVars then leaves tableUM null.
            if (dataSet.Tables["UM"] != null)
            {
                this.Tables.Add(new UMDataTable(dataSet.Tables["UM"]));
            }
            this.DataSetName = dataSet.DataSetName;
            this.Prefix = dataSet.Prefix;
            this.Namespace = dataSet.Namespace;
            this.Locale = dataSet.Locale;
            this.CaseSensitive = dataSet.CaseSensitive;
            this.EnforceConstraints = dataSet.EnforceConstraints;
            // The steps follow the deserialization constructor: add the empty typed table, copy
            // the set-level settings, merge in schema and rows, then rebind.
            base.Merge(dataSet, false, MissingSchemaAction.Add);
            this.InitVars();
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UMDataTable UM
        {
            get
            {
                return this.tableUM;
            }
        }

        /// <summary>
        /// UVM ciselnik
        /// </summary>
        [DebuggerStepThrough]
        public class UMDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// These column references are filled by InitClass for a new table, or by InitVars for
            /// a table built from an existing schema.
            /// </summary>
            private DataColumn columnUM_UM;
            private DataColumn columnUM_ALT_UM;
            private DataColumn columnUM_QTY;
            private DataColumn columnUM_CONV;
            private DataColumn columnUM_DESC;

            internal UMDataTable() : base("UM")
            {
                this.InitClass();
            }

            /// <summary>
            /// Columns are not copied here. CaseSensitive, Locale and Namespace are set only when
            /// the source table differs from its own DataSet; otherwise they follow the set this
            /// table joins. The source table must belong to a DataSet, because table.DataSet is
            /// dereferenced.
            /// </summary>
            internal UMDataTable(DataTable table) : base(table.TableName)
            {
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their culture names, not by reference.
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            public void AddUMRow(UMRow row)
            {
                this.Rows.Add(row);
            }

            public UMRow AddUMRow(string UM_UM, string UM_ALT_UM, double UM_QTY, double UM_CONV, string UM_DESC)
            {
                UMRow row = (UMRow) this.NewRow();
                // Values must follow the column order set by InitClass: UM_UM, UM_ALT_UM, UM_QTY,
                // UM_CONV, UM_DESC. The row is rejected with an exception if either code is null,
                // a code is longer than 3 characters, or the pair of codes already exists.
                row.ItemArray = new object[] { UM_UM, UM_ALT_UM, UM_QTY, UM_CONV, UM_DESC };
                this.Rows.Add(row);
                return row;
            }

            public UMRow FindByUM_UMUM_ALT_UM(string UM_UM, string UM_ALT_UM)
            {
                // Rows.Find searches the primary key in its column order, UM_UM then UM_ALT_UM,
                // and returns null when no row matches. Without a primary key on the table, Find
                // throws MissingPrimaryKeyException.
                return (UMRow) this.Rows.Find(new object[] { UM_UM, UM_ALT_UM });
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                // Lets foreach walk the rows directly; each item comes back as object and is a
                // UMRow.
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                UMDataTable table = (UMDataTable) base.Clone();
                // As with the set's Clone, InitVars rebinds the column fields to the clone's own
                // columns.
                table.InitVars();
                return table;
            }

            protected override DataTable CreateInstance()
            {
                // DataTable calls this whenever it needs a new instance, so copies stay
                // UMDataTable.
                return new UMDataTable();
            }

            internal void InitVars()
            {
                // Columns are looked up by name, and a missing column leaves its field null.
                this.columnUM_UM = base.Columns["UM_UM"];
                this.columnUM_ALT_UM = base.Columns["UM_ALT_UM"];
                this.columnUM_QTY = base.Columns["UM_QTY"];
                this.columnUM_CONV = base.Columns["UM_CONV"];
                this.columnUM_DESC = base.Columns["UM_DESC"];
            }

            private void InitClass()
            {
                this.columnUM_UM = new DataColumn("UM_UM", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUM_UM);
                this.columnUM_ALT_UM = new DataColumn("UM_ALT_UM", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUM_ALT_UM);
                this.columnUM_QTY = new DataColumn("UM_QTY", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnUM_QTY);
                this.columnUM_CONV = new DataColumn("UM_CONV", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnUM_CONV);
                this.columnUM_DESC = new DataColumn("UM_DESC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUM_DESC);
                // The final true makes the two code columns the primary key that
                // FindByUM_UMUM_ALT_UM relies on; the constraint is added after the columns
                // because it refers to them.
                base.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnUM_UM, this.columnUM_ALT_UM }, true));
                this.columnUM_UM.AllowDBNull = false;
                // Assigning a string longer than MaxLength throws; the limit is 3 characters for
                // both codes and 40 for UM_DESC.
                this.columnUM_UM.MaxLength = 3;
                this.columnUM_ALT_UM.AllowDBNull = false;
                this.columnUM_ALT_UM.MaxLength = 3;
                this.columnUM_DESC.MaxLength = 40;
            }

            public UMRow NewUMRow()
            {
                return (UMRow) this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Every row the table creates is a UMRow, which keeps the casts to UMRow in this
                // class valid.
                return new UMRow(builder);
            }

            protected override System.Type GetRowType()
            {
                return typeof(UMRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                // The base call runs first, so handlers of the untyped RowChanged event see the
                // change before UMRowChanged handlers; the three overrides below use the same
                // order.
                base.OnRowChanged(e);
                if (UMRowChanged != null)
                {
                    UMRowChanged(this, new UMRowChangeEvent((UMRow) e.Row, e.Action));
                }
            }

            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if (UMRowChanging != null)
                {
                    UMRowChanging(this, new UMRowChangeEvent((UMRow) e.Row, e.Action));
                }
            }

            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (UMRowDeleted != null)
                {
                    UMRowDeleted(this, new UMRowChangeEvent((UMRow) e.Row, e.Action));
                }
            }

            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if (UMRowDeleting != null)
                {
                    UMRowDeleting(this, new UMRowChangeEvent((UMRow) e.Row, e.Action));
                }
            }

            public void RemoveUMRow(UMRow row)
            {
                this.Rows.Remove(row);
            }

            [Browsable(false)]
            public int Count
            {
                get
                {
                    return this.Rows.Count;
                }
            }

            internal DataColumn UM_UMColumn
            {
                get
                {
                    return this.columnUM_UM;
                }
            }

            internal DataColumn UM_ALT_UMColumn
            {
                get
                {
                    return this.columnUM_ALT_UM;
                }
            }

            internal DataColumn UM_QTYColumn
            {
                get
                {
                    return this.columnUM_QTY;
                }
            }

            internal DataColumn UM_CONVColumn
            {
                get
                {
                    return this.columnUM_CONV;
                }
            }

            internal DataColumn UM_DESCColumn
            {
                get
                {
                    return this.columnUM_DESC;
                }
            }

            public UMRow this[int index]
            {
                get
                {
                    // Throws for an index outside 0 to Count - 1.
                    return (UMRow) this.Rows[index];
                }
            }

            public event UMRowChangeEventHandler UMRowChanged;

            public event UMRowChangeEventHandler UMRowChanging;

            public event UMRowChangeEventHandler UMRowDeleted;

            public event UMRowChangeEventHandler UMRowDeleting;
        }

        [DebuggerStepThrough]
        public class UMRow : DataRow
        {
            private UMDataTable tableUM;

            internal UMRow(DataRowBuilder rb) : base(rb)
            {
                // The owning table is cached once; every accessor goes through its column fields,
                // so those fields must already be bound.
                this.tableUM = (UMDataTable) base.Table;
            }

            public bool IsUM_CONVNull()
            {
                // Call the three IsNull checks before reading UM_QTY, UM_CONV or UM_DESC, whose
                // getters throw when the cell holds DBNull.
                return base.IsNull(this.tableUM.UM_CONVColumn);
            }

            public bool IsUM_DESCNull()
            {
                return base.IsNull(this.tableUM.UM_DESCColumn);
            }

            public bool IsUM_QTYNull()
            {
                return base.IsNull(this.tableUM.UM_QTYColumn);
            }

            public void SetUM_CONVNull()
            {
                // DBNull is accepted here, because InitClass sets AllowDBNull to false only on the
                // two code columns.
                base[this.tableUM.UM_CONVColumn] = System.Convert.DBNull;
            }

            public void SetUM_DESCNull()
            {
                base[this.tableUM.UM_DESCColumn] = System.Convert.DBNull;
            }

            public void SetUM_QTYNull()
            {
                base[this.tableUM.UM_QTYColumn] = System.Convert.DBNull;
            }

            public string UM_UM
            {
                get
                {
                    // This getter has no DBNull guard: a row from NewUMRow that has not been given
                    // a code yet holds DBNull, and the cast throws InvalidCastException.
                    return (string) base[this.tableUM.UM_UMColumn];
                }
                set
                {
                    base[this.tableUM.UM_UMColumn] = value;
                }
            }

            public string UM_ALT_UM
            {
                get
                {
                    return (string) base[this.tableUM.UM_ALT_UMColumn];
                }
                set
                {
                    base[this.tableUM.UM_ALT_UMColumn] = value;
                }
            }

            /// <summary>
            /// Koeficient (vjedn. alt.UM)
            /// </summary>
            public double UM_QTY
            {
                get
                {
                    try
                    {
                        // Unboxing DBNull to double throws InvalidCastException, which is thrown
                        // again as StrongTypingException with the original as the inner exception.
                        return (double) base[this.tableUM.UM_QTYColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", exception);
                    }
                }
                set
                {
                    base[this.tableUM.UM_QTYColumn] = value;
                }
            }

            public double UM_CONV
            {
                get
                {
                    try
                    {
                        return (double) base[this.tableUM.UM_CONVColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", exception);
                    }
                }
                set
                {
                    base[this.tableUM.UM_CONVColumn] = value;
                }
            }

            public string UM_DESC
            {
                get
                {
                    try
                    {
                        return (string) base[this.tableUM.UM_DESCColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", exception);
                    }
                }
                set
                {
                    base[this.tableUM.UM_DESCColumn] = value;
                }
            }
        }

        [DebuggerStepThrough]
        public class UMRowChangeEvent : EventArgs
        {
            private UMRow eventRow;
            private DataRowAction eventAction;

            /// <summary>
            /// Carries the row and the DataRowAction taken from the DataTable event; both are fixed
            /// at construction.
            /// </summary>
            public UMRowChangeEvent(UMRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public DataRowAction Action
            {
                get
                {
                    return this.eventAction;
                }
            }

            public UMRow Row
            {
                get
                {
                    return this.eventRow;
                }
            }
        }

        /// <summary>
        /// Signature shared by the four typed row events of UMDataTable.
        /// </summary>
        public delegate void UMRowChangeEventHandler(object sender, UMRowChangeEvent e);
    }
}
