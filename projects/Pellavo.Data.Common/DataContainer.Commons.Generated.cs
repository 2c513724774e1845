/*
 * Defines two typed DataTable classes, each with a typed DataRow class: a common-name table with
 * ten columns keyed by an integer ID, and a one-column count result that stores a SQL select as
 * metadata. The parameterless constructors build the columns in InitClass. Deserialization and
 * Clone instead call InitVars, which re-binds the cached column fields by name from the Columns
 * collection. Rows come from NewRowFromBuilder, so the base NewRow yields the typed row class.
 * Typed row properties then read and write through the owning table's cached columns.
 */
namespace Pellavo.Data.Common
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Collections;
    using System.ComponentModel;

    [Serializable, DesignTimeVisible(true)]
    public class TaxonCommonNameTable : DataTable, IEnumerable
    {
        /// <summary>
        /// This is the same string the parameterless constructor passes to the base class as the
        /// table name.
        /// </summary>
        [NonSerialized] public const string BaseTableName = "TaxonCommonName";

        /// <summary>
        /// Cached column references let the typed accessors avoid name lookups. The columns
        /// themselves are restored with the DataTable's schema, and InitVars re-reads these fields
        /// afterwards.
        /// </summary>
        [NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)] private DataColumn
            colCommonNameID;

        [NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colTaxonID;

        [NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colNameTypeID;

        [NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colCommonName;

        [NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colComment;

        [NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colRegInit;

        [NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colRegDate;

        [NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colModInit;

        [NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colModDate;

        [NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colNameRank;

        public TaxonCommonNameTable() : base("TaxonCommonName")
        {
            // InitClass runs between BeginInit and EndInit, so the columns and the key constraint
            // are added while the table is in initialization mode.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// Copies only table-level settings from the source, not its columns or rows, and leaves
        /// every cached column field null. The source must belong to a DataSet, because each
        /// setting is compared against table.DataSet.
        /// </summary>
        public TaxonCommonNameTable(DataTable table) : base(table.TableName)
        {
            // The setting is copied only when the source differs from its DataSet; otherwise the
            // new table keeps its own default.
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
            {
                this.CaseSensitive = table.CaseSensitive;
            }

            // Cultures are compared by their ToString names, so "en-US" against "fi-FI" copies the
            // source locale, while two equal names copy nothing.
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

        /// <summary>
        /// The base constructor restores the schema and rows. Without InitVars the cached fields
        /// would stay null, and every Col accessor and typed row property would fail.
        /// </summary>
        protected TaxonCommonNameTable(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            this.InitVars();
        }

        private void InitClass()
        {
            // Sorting and string comparison in this table follow the culture of the thread that
            // constructs it.
            this.Locale =
                new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            // Each non-nullable column defaults to DBNull. A row added without a value fails, so a
            // NewRow that sets only CommonNameID is rejected at AddRow because TaxonID is still
            // DBNull.
            this.colCommonNameID = new DataColumn("CommonNameID", typeof(int), "",
                MappingType.Element);
            this.colCommonNameID.AllowDBNull = false;
            this.colCommonNameID.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.colCommonNameID);
            this.colTaxonID = new DataColumn("TaxonID", typeof(int), "",
                MappingType.Element);
            this.colTaxonID.AllowDBNull = false;
            this.colTaxonID.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.colTaxonID);
            this.colNameTypeID = new DataColumn("NameTypeID", typeof(int), "",
                MappingType.Element);
            this.colNameTypeID.AllowDBNull = false;
            this.colNameTypeID.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.colNameTypeID);
            this.colCommonName = new DataColumn("CommonName", typeof(string), "",
                MappingType.Element);
            this.colCommonName.AllowDBNull = false;
            // Assigning a string longer than 255 characters to this column throws, so a
            // 256-character name is rejected on set.
            this.colCommonName.MaxLength = 255;
            this.colCommonName.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.colCommonName);
            this.colComment = new DataColumn("Comment", typeof(string), "", MappingType.Element);
            // Comment and NameRank are the only columns in this table that accept DBNull once a
            // row is added.
            this.colComment.AllowDBNull = true;
            this.colComment.MaxLength = 255;
            this.colComment.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.colComment);
            this.colRegInit = new DataColumn("RegInit", typeof(string), "", MappingType.Element);
            this.colRegInit.AllowDBNull = false;
            this.colRegInit.MaxLength = 10;
            this.colRegInit.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.colRegInit);
            this.colRegDate = new DataColumn("RegDate", typeof(DateTime), "", MappingType.Element);
            this.colRegDate.AllowDBNull = false;
            this.colRegDate.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.colRegDate);
            this.colModInit = new DataColumn("ModInit", typeof(string), "", MappingType.Element);
            this.colModInit.AllowDBNull = false;
            this.colModInit.MaxLength = 10;
            this.colModInit.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.colModInit);
            this.colModDate = new DataColumn("ModDate", typeof(DateTime), "", MappingType.Element);
            this.colModDate.AllowDBNull = false;
            this.colModDate.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.colModDate);
            this.colNameRank = new DataColumn("NameRank", typeof(int), "", MappingType.Element);
            this.colNameRank.AllowDBNull = true;
            this.colNameRank.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.colNameRank);
            // The final true makes this unique constraint, named "TaxonCommonNameKey", the primary
            // key on CommonNameID. FindByCommonNameID and AddRow's duplicate check rely on it.
            this.Constraints.Add(this.TableName + "Key", new DataColumn[] {this.colCommonNameID}, true);
            this.ExtendedProperties.Add("TableInfo", "");
        }

        /// <summary>
        /// Looks each column up by name. If a name is absent, the collection returns null and that
        /// field stays null.
        /// </summary>
        internal void InitVars()
        {
            this.colCommonNameID = this.Columns["CommonNameID"];
            this.colTaxonID = this.Columns["TaxonID"];
            this.colNameTypeID = this.Columns["NameTypeID"];
            this.colCommonName = this.Columns["CommonName"];
            this.colComment = this.Columns["Comment"];
            this.colRegInit = this.Columns["RegInit"];
            this.colRegDate = this.Columns["RegDate"];
            this.colModInit = this.Columns["ModInit"];
            this.colModDate = this.Columns["ModDate"];
            this.colNameRank = this.Columns["NameRank"];
        }

        /// <summary>
        /// Lets the base Clone and Copy create this typed class, which is what makes the cast in
        /// Clone valid.
        /// </summary>
        protected override DataTable CreateInstance()
        {
            return new TaxonCommonNameTable();
        }

        public override DataTable Clone()
        {
            // InitVars re-reads the fields by name from the clone's own collection, so the
            // accessors match the columns it actually holds.
            TaxonCommonNameTable cln = (TaxonCommonNameTable) base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Same as Rows.Count, which still includes rows marked Deleted until changes are accepted.
        /// </summary>
        [Browsable(false)]
        public int Count => this.Rows.Count;

        [Browsable(false)]
        public DataColumn ColCommonNameID => this.colCommonNameID;

        [Browsable(false)]
        public DataColumn ColTaxonID => this.colTaxonID;

        [Browsable(false)]
        public DataColumn ColNameTypeID => this.colNameTypeID;

        [Browsable(false)]
        public DataColumn ColCommonName => this.colCommonName;

        [Browsable(false)]
        public DataColumn ColComment => this.colComment;

        [Browsable(false)]
        public DataColumn ColRegInit => this.colRegInit;

        [Browsable(false)]
        public DataColumn ColRegDate => this.colRegDate;

        [Browsable(false)]
        public DataColumn ColModInit => this.colModInit;

        [Browsable(false)]
        public DataColumn ColModDate => this.colModDate;

        [Browsable(false)]
        public DataColumn ColNameRank => this.colNameRank;

        [Browsable(false)]
        public DataColumn[] PrimaryKey
        {
            get => base.PrimaryKey;
            set => base.PrimaryKey = value;
        }

        /// <summary>
        /// Hides the base collection from designer serialization; it is the same collection object.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ConstraintCollection Constraints => base.Constraints;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataColumnCollection Columns => base.Columns;

        /// <summary>
        /// Yields DataRow objects typed as object, so callers cast each one to
        /// TaxonCommonNameTableRow.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return this.Rows.GetEnumerator();
        }

        /// <summary>
        /// An index at or past Count returns null instead of throwing. With Count 3, index 3 gives
        /// null; other values go to Rows[index].
        /// </summary>
        public TaxonCommonNameTableRow this[int index]
        {
            get
            {
                if (this.Rows.Count <= index)
                {
                    return null;
                }

                return (TaxonCommonNameTableRow) this.Rows[index];
            }
        }

        /// <summary>
        /// Rows.Add checks the primary key, so a second row with an existing CommonNameID throws. A
        /// row created by another table is rejected.
        /// </summary>
        public void AddRow(TaxonCommonNameTableRow row)
        {
            this.Rows.Add(row);
        }

        /// <summary>
        /// Hides the base NewRow. The cast holds because NewRowFromBuilder builds the typed row,
        /// which stays detached until AddRow.
        /// </summary>
        public new TaxonCommonNameTableRow NewRow()
        {
            return (TaxonCommonNameTableRow) base.NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new TaxonCommonNameTableRow(builder);
        }

        /// <summary>
        /// Rows.Remove drops the row outright instead of marking it Deleted, so it no longer
        /// appears among pending changes.
        /// </summary>
        public void RemoveRow(TaxonCommonNameTableRow row)
        {
            this.Rows.Remove(row);
        }

        protected override Type GetRowType()
        {
            return typeof(TaxonCommonNameTableRow);
        }

        /// <summary>
        /// Searches by the primary key built in InitClass and returns null when nothing matches,
        /// e.g. 42 with no row 42. A table built by the DataTable-copy constructor has no key, and
        /// Rows.Find throws on it.
        /// </summary>
        public TaxonCommonNameTableRow FindByCommonNameID(int commonNameID)
        {
            return (TaxonCommonNameTableRow) this.Rows.Find(new object[] {commonNameID});
        }
    }

    /// <summary>
    /// Each property returns object: a boxed value, or DBNull.Value when unset. Callers cast and
    /// check for DBNull.
    /// </summary>
    public class TaxonCommonNameTableRow : DataRow
    {
        /// <summary>
        /// Rows are created only by the table's NewRowFromBuilder, so every instance has a
        /// TaxonCommonNameTable.
        /// </summary>
        internal TaxonCommonNameTableRow(DataRowBuilder rb) : base(rb)
        {
        }

        /// <summary>
        /// Hides DataRow.Table with a cast. The typed properties below depend on it to reach the
        /// cached columns.
        /// </summary>
        public TaxonCommonNameTable Table => (TaxonCommonNameTable) base.Table;

        /// <summary>
        /// Reads and writes go through DataRow's indexer, so the column's type, MaxLength and key
        /// rules apply here.
        /// </summary>
        public Object ValCommonNameID
        {
            get => this[this.Table.ColCommonNameID];
            set => this[this.Table.ColCommonNameID] = value;
        }

        public Object ValTaxonID
        {
            get => this[this.Table.ColTaxonID];
            set => this[this.Table.ColTaxonID] = value;
        }

        public Object ValNameTypeID
        {
            get => this[this.Table.ColNameTypeID];
            set => this[this.Table.ColNameTypeID] = value;
        }

        /// <summary>
        /// Subject to the 255-character MaxLength set in InitClass.
        /// </summary>
        public Object ValCommonName
        {
            get => this[this.Table.ColCommonName];
            set => this[this.Table.ColCommonName] = value;
        }

        public Object ValComment
        {
            get => this[this.Table.ColComment];
            set => this[this.Table.ColComment] = value;
        }

        public Object ValRegInit
        {
            get => this[this.Table.ColRegInit];
            set => this[this.Table.ColRegInit] = value;
        }

        /// <summary>
        /// Holds a boxed DateTime, or DBNull before a value is set.
        /// </summary>
        public Object ValRegDate
        {
            get => this[this.Table.ColRegDate];
            set => this[this.Table.ColRegDate] = value;
        }

        public Object ValModInit
        {
            get => this[this.Table.ColModInit];
            set => this[this.Table.ColModInit] = value;
        }

        public Object ValModDate
        {
            get => this[this.Table.ColModDate];
            set => this[this.Table.ColModDate] = value;
        }

        public Object ValNameRank
        {
            get => this[this.Table.ColNameRank];
            set => this[this.Table.ColNameRank] = value;
        }
    }

    /// <summary>
    /// Holds the result of the select stored in its ViewSelect property. It has no key constraint
    /// and no Find method.
    /// </summary>
    [Serializable, DesignTimeVisible(true)]
    public class TaxonCountExplView : DataTable, IEnumerable
    {
        /// <summary>
        /// Same string the parameterless constructor passes to the base class as the table name.
        /// </summary>
        [NonSerialized] public const string BaseViewName = "TaxonCountExpl";

        [NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colTaxonCount;

        public TaxonCountExplView() : base("TaxonCountExpl")
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public TaxonCountExplView(DataTable table) : base(table.TableName)
        {
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
            {
                this.CaseSensitive = table.CaseSensitive;
            }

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

        protected TaxonCountExplView(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            this.InitVars();
        }

        private void InitializeDerivedDataTable()
        {
        }

        private void InitClass()
        {
            this.Locale =
                new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            // Nullable, so a row with an unset TaxonCount is accepted.
            this.colTaxonCount = new DataColumn("TaxonCount", typeof(int), "", MappingType.Element);
            this.colTaxonCount.AllowDBNull = true;
            this.colTaxonCount.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.colTaxonCount);
            this.InitializeDerivedDataTable();
            // Stores the SQL text as metadata; nothing here runs it. The query counts non-null
            // TaxonID values in dim.TAXON where NewTaxonID is 0, which gives one row with
            // TaxonCount.
            this.ExtendedProperties.Add("ViewSelect",
                "SELECT     COUNT(TO3.TaxonID) AS TaxonCount\r\nFROM         dim.TAXON AS TO3\r\nWHERE     (TO3.NewTaxonID = 0)");
        }

        /// <summary>
        /// Restores the single cached column after deserialization or Clone. It stays null if the
        /// column is missing.
        /// </summary>
        internal void InitVars()
        {
            this.colTaxonCount = this.Columns["TaxonCount"];
        }

        protected override DataTable CreateInstance()
        {
            return new TaxonCountExplView();
        }

        public override DataTable Clone()
        {
            // The cast holds because CreateInstance returns this class, and InitVars re-binds the
            // clone's column field.
            TaxonCountExplView cln = (TaxonCountExplView) base.Clone();
            cln.InitVars();
            return cln;
        }

        [Browsable(false)]
        public int Count => this.Rows.Count;

        [Browsable(false)]
        public DataColumn ColTaxonCount => this.colTaxonCount;

        [Browsable(false)]
        public DataColumn[] PrimaryKey
        {
            get => base.PrimaryKey;
            set => base.PrimaryKey = value;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ConstraintCollection Constraints => base.Constraints;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataColumnCollection Columns => base.Columns;

        public IEnumerator GetEnumerator()
        {
            return this.Rows.GetEnumerator();
        }

        /// <summary>
        /// Same rule as the other table: an index at or past Count returns null.
        /// </summary>
        public TaxonCountExplViewRow this[int index]
        {
            get
            {
                if (this.Rows.Count <= index)
                {
                    return null;
                }

                return (TaxonCountExplViewRow) this.Rows[index];
            }
        }

        /// <summary>
        /// Without a key constraint, duplicate rows are accepted.
        /// </summary>
        public void AddRow(TaxonCountExplViewRow row)
        {
            this.Rows.Add(row);
        }

        public new TaxonCountExplViewRow NewRow()
        {
            return (TaxonCountExplViewRow) base.NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new TaxonCountExplViewRow(builder);
        }

        /// <summary>
        /// Removes the row outright rather than marking it Deleted.
        /// </summary>
        public void RemoveRow(TaxonCountExplViewRow row)
        {
            this.Rows.Remove(row);
        }

        protected override Type GetRowType()
        {
            return typeof(TaxonCountExplViewRow);
        }
    }

    public class TaxonCountExplViewRow : DataRow
    {
        internal TaxonCountExplViewRow(DataRowBuilder rb) : base(rb)
        {
        }

        public TaxonCountExplView Table => (TaxonCountExplView) base.Table;

        /// <summary>
        /// Returns a boxed int, or DBNull when the count is unset.
        /// </summary>
        public Object ValTaxonCount
        {
            get => this[this.Table.ColTaxonCount];
            set => this[this.Table.ColTaxonCount] = value;
        }
    }
}
