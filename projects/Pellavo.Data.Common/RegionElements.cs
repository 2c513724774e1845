/*
 * Defines typed ADO.NET containers: two DataTable subclasses, each with a matching DataRow
 * subclass, and a DataSet subclass built from three other table types joined by one relation. Each
 * table class builds its columns in InitClass when constructed and keeps one private field per
 * column. InitVars rebinds those fields by name after deserialization or cloning. The row classes
 * read and write values through those fields via their Table property, so the fields must be bound
 * before any row accessor is used. RegionDataSet builds its tables and relation in InitClass,
 * restores them from serialization data or XML, and rebinds its table fields whenever a table or
 * relation is removed.
 */
namespace Pellavo.Data.Common {
    using System.Data;
    using System.Xml;
    using System.Runtime.Serialization;
    using System;
    
    /// <summary>
    /// Typed table whose single-column primary key on the PublTagID column makes FindByPublTagID
    /// work. All five columns reject DBNull.
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class PublicationTagTable : DataTable, System.Collections.IEnumerable {
        
        [global::System.NonSerializedAttribute()]
        public const string BaseTableName = "PublicationTag";
        
        /// <summary>
        /// Column fields are not serialized. InitClass sets them at construction, and InitVars
        /// looks them up again by name after deserialization or Clone. Until one of those runs, the
        /// Col* properties and every row accessor see null.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.NonSerializedAttribute()]
        private DataColumn columnPublTagID;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.NonSerializedAttribute()]
        private DataColumn columnPublID;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.NonSerializedAttribute()]
        private DataColumn columnTagText;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.NonSerializedAttribute()]
        private DataColumn columnModInit;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.NonSerializedAttribute()]
        private DataColumn columnModDate;

        /// <summary>
        /// BeginInit and EndInit bracket the schema setup, so the columns and the key constraint
        /// are added as one initialization step.
        /// </summary>
        public PublicationTagTable() {
            this.TableName = global::Pellavo.Data.Common.r.ct(-302332193);
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// Copies only table-level settings from the source; it adds no columns and binds no column
        /// fields. The source must belong to a DataSet, because its DataSet is dereferenced for the
        /// three comparisons. Case sensitivity, locale and namespace are copied only where the
        /// source differs from its DataSet, so by default they follow whatever DataSet this table
        /// later joins.
        /// </summary>
        public PublicationTagTable(DataTable table) {
            this.TableName = table.TableName;
            if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                this.CaseSensitive = table.CaseSensitive;
            }
            if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                this.Locale = table.Locale;
            }
            if ((table.Namespace != table.DataSet.Namespace)) {
                this.Namespace = table.Namespace;
            }
            // Prefix, capacity and display expression are copied unconditionally, since the
            // DataSet does not supply them.
            this.Prefix = table.Prefix;
            this.MinimumCapacity = table.MinimumCapacity;
            this.DisplayExpression = table.DisplayExpression;
        }

        /// <summary>
        /// The base constructor restores columns and rows, but the non-serialized column fields
        /// come back null, so InitVars must run before any typed accessor is used.
        /// </summary>
        protected PublicationTagTable(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
            this.InitVars();
        }

        /// <summary>
        /// Called once from the default constructor. The column names passed here must match the
        /// names InitVars looks up, or the fields end up null after deserialization or cloning.
        /// </summary>
        private void InitClass() {
            // The table's culture is taken from the current thread's culture at construction time.
            // It affects string comparison and sorting within this table.
            this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            this.columnPublTagID = new DataColumn(global::Pellavo.Data.Common.r.ct(-302332412), typeof(int), string.Empty, MappingType.Element);
            // Each column disallows DBNull yet defaults to DBNull, so a fresh row from NewRow has
            // no usable values. Every column must be assigned before the row is added, or adding
            // it raises NoNullAllowedException while constraints are enforced.
            this.columnPublTagID.AllowDBNull = false;
            this.columnPublTagID.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.columnPublTagID);
            this.columnPublID = new DataColumn(global::Pellavo.Data.Common.r.ct(-302338419), typeof(int), string.Empty, MappingType.Element);
            this.columnPublID.AllowDBNull = false;
            this.columnPublID.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.columnPublID);
            this.columnTagText = new DataColumn(global::Pellavo.Data.Common.r.ct(-302332179), typeof(string), string.Empty, MappingType.Element);
            this.columnTagText.AllowDBNull = false;
            // Assigning a string longer than 100 characters to this column is rejected by
            // DataColumn with an ArgumentException. ModInit below has the same rule at 10
            // characters.
            this.columnTagText.MaxLength = 100;
            this.columnTagText.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.columnTagText);
            this.columnModInit = new DataColumn(global::Pellavo.Data.Common.r.ct(-302346840), typeof(string), string.Empty, MappingType.Element);
            this.columnModInit.AllowDBNull = false;
            this.columnModInit.MaxLength = 10;
            this.columnModInit.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.columnModInit);
            this.columnModDate = new DataColumn(global::Pellavo.Data.Common.r.ct(-302346854), typeof(global::System.DateTime), string.Empty, MappingType.Element);
            this.columnModDate.AllowDBNull = false;
            this.columnModDate.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.columnModDate);
            // Constraints.Add with true as the last argument creates a UniqueConstraint and makes
            // it the table's primary key. Its name is the table name joined to a suffix. This key
            // is what Rows.Find in FindByPublTagID needs, and it rejects a second row with the
            // same PublTagID.
            this.Constraints.Add(TableName + r.ct(-302347053), new DataColumn[] {columnPublTagID}, true);
            // Adds an extended property whose value is an empty string. Adding the same key again
            // to this collection would throw, which is why this runs only from InitClass.
            this.ExtendedProperties.Add(r.ct(-302347047), string.Empty);
        }

        /// <summary>
        /// Lookups by name return null for a missing column rather than throwing. A renamed column
        /// would therefore leave its field null without error.
        /// </summary>
        internal void InitVars() {
            this.columnPublTagID = base.Columns[r.ct(-302332412)];
            this.columnPublID = base.Columns[r.ct(-302338419)];
            this.columnTagText = base.Columns[r.ct(-302332179)];
            this.columnModInit = base.Columns[r.ct(-302346840)];
            this.columnModDate = base.Columns[r.ct(-302346854)];
        }


        /// <summary>
        /// base.Clone obtains the new instance through CreateInstance and copies the schema.
        /// InitVars then points the clone's column fields at the clone's own columns rather than at
        /// null.
        /// </summary>
        public override DataTable Clone() {
            PublicationTagTable cln = ((PublicationTagTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// Overridden so that cloning and other base operations produce this typed class instead of
        /// a plain DataTable.
        /// </summary>
        protected override DataTable CreateInstance() {
            return new PublicationTagTable();
        }

        /// <summary>
        /// Same value as Rows.Count. It is hidden from property grids because it is data, not
        /// schema.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public int Count {
            get {
                return this.Rows.Count;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public DataColumn ColPublTagID {
            get {
                return this.columnPublTagID;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public DataColumn ColPublID {
            get {
                return this.columnPublID;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public DataColumn ColTagText {
            get {
                return this.columnTagText;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public DataColumn ColModInit {
            get {
                return this.columnModInit;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public DataColumn ColModDate {
            get {
                return this.columnModDate;
            }
        }


        /// <summary>
        /// Hides the base PrimaryKey only to mark it non-browsable. Reads and writes go straight to
        /// the base, so replacing it here also replaces the key set by InitClass.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public DataColumn[] PrimaryKey {
            get {
                return base.PrimaryKey;
            }
            set {
                base.PrimaryKey = value;
            }
        }
        
        /// <summary>
        /// Constraints and Columns hide the base members only to change their designer attributes.
        /// Calls through a DataTable reference reach the same collections.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::System.Data.ConstraintCollection Constraints {
            get {
                return base.Constraints;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::System.Data.DataColumnCollection Columns {
            get {
                return base.Columns;
            }
        }
        
        /// <summary>
        /// Enumerating the table yields its DataRow objects in Rows order, including rows marked
        /// deleted.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }

        /// <summary>
        /// An index equal to or above the row count returns null instead of throwing. With 3 rows,
        /// index 2 returns the third row and index 3 returns null. A negative index is passed on to
        /// Rows.
        /// </summary>
        public PublicationTagTableRow this[int index] {
            get {
                if (Rows.Count <= index) {
                    return null;
                } else {
                    return (PublicationTagTableRow)(this.Rows[index]);
                }
            }
        }

        /// <summary>
        /// Rows.Add checks the key and the non-null columns. A duplicate PublTagID or a column
        /// still at DBNull causes the add to throw.
        /// </summary>
        public void AddRow(PublicationTagTableRow row) {
            this.Rows.Add(row);
        }
        
        /// <summary>
        /// Hides the base NewRow. The cast succeeds because NewRowFromBuilder below builds
        /// PublicationTagTableRow instances. The row is detached until passed to AddRow.
        /// </summary>
        public PublicationTagTableRow NewRow() {
            return ((PublicationTagTableRow)(base.NewRow()));
        }
        
        /// <summary>
        /// DataTable calls this whenever it creates a row, so every row in this table is a
        /// PublicationTagTableRow.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
            return new PublicationTagTableRow(builder);
        }

        /// <summary>
        /// Rows.Remove detaches the row immediately instead of marking it deleted, so no deletion
        /// is left for change tracking to report.
        /// </summary>
        public void RemoveRow(PublicationTagTableRow row) {
            this.Rows.Remove(row);
        }
        
        /// <summary>
        /// Tells DataTable which row class this table holds, matching the type NewRowFromBuilder
        /// returns.
        /// </summary>
        protected override global::System.Type GetRowType() {
            return typeof(PublicationTagTableRow);
        }

        /// <summary>
        /// Rows.Find searches by the primary key created in InitClass and returns null when no row
        /// has this ID. If PrimaryKey has been cleared, Find throws MissingPrimaryKeyException
        /// instead.
        /// </summary>
        public PublicationTagTableRow FindByPublTagID(int publTagID) {
            return ((PublicationTagTableRow)(this.Rows.Find(new object[] {
                        publTagID})));
        }
    }
    
    /// <summary>
    /// The constructor is internal, so rows are created only through the table's NewRow. Each Val*
    /// property reads and writes through the column field on Table.
    /// </summary>
    public class PublicationTagTableRow : DataRow {
        internal PublicationTagTableRow(DataRowBuilder rb) : 
                base(rb) {
        }
        
        /// <summary>
        /// Hides DataRow.Table with the typed table. It is also set for a detached row from NewRow,
        /// so accessors work before the row is added.
        /// </summary>
        public PublicationTagTable Table {
            get {
                return ((PublicationTagTable)(base.Table));
            }
        }
        
        /// <summary>
        /// Returns the raw object, which is DBNull when unset, so callers must test for DBNull
        /// before casting. The setter goes through DataRow, which applies the column's type, length
        /// and null checks.
        /// </summary>
        public object ValPublTagID {
            get {
                return ((object)(this[this.Table.ColPublTagID]));
            }

            set {
                this[this.Table.ColPublTagID] = value;
            }

        }


        public object ValPublID {
            get {
                return ((object)(this[this.Table.ColPublID]));
            }

            set {
                this[this.Table.ColPublID] = value;
            }

        }


        public object ValTagText {
            get {
                return ((object)(this[this.Table.ColTagText]));
            }

            set {
                this[this.Table.ColTagText] = value;
            }

        }


        public object ValModInit {
            get {
                return ((object)(this[this.Table.ColModInit]));
            }

            set {
                this[this.Table.ColModInit] = value;
            }

        }


        public object ValModDate {
            get {
                return ((object)(this[this.Table.ColModDate]));
            }

            set {
                this[this.Table.ColModDate] = value;
            }

        }
    }

    /// <summary>
    /// Typed table with no primary key or unique constraint: duplicate rows are accepted, and there
    /// is no Find method. RefCountID and CountRef may hold DBNull, while the three string columns
    /// may not.
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class RefCountTable : DataTable, System.Collections.IEnumerable {
        
        [global::System.NonSerializedAttribute()]
        public const string BaseTableName = "RefCount";
        
        /// <summary>
        /// Bound by InitClass at construction and by InitVars after deserialization or Clone. Null
        /// until then, which breaks every RefCountTableRow accessor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.NonSerializedAttribute()]
        private DataColumn columnRefCountID;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.NonSerializedAttribute()]
        private DataColumn columnTabName;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.NonSerializedAttribute()]
        private DataColumn columnTabKey;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.NonSerializedAttribute()]
        private DataColumn columnDescr;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.NonSerializedAttribute()]
        private DataColumn columnCountRef;

        /// <summary>
        /// Sets the table name before building columns, inside BeginInit and EndInit so the schema
        /// is set up as one step.
        /// </summary>
        public RefCountTable() {
            this.TableName = r.ct(-302332300);
            BeginInit();
            InitClass();
            EndInit();
        }


        /// <summary>
        /// Copies settings but no columns and binds no fields, like the PublicationTagTable
        /// counterpart. The source must belong to a DataSet, because its DataSet is dereferenced.
        /// </summary>
        public RefCountTable(DataTable table) {
            this.TableName = table.TableName;
            if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                this.CaseSensitive = table.CaseSensitive;
            }
            if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                this.Locale = table.Locale;
            }
            if ((table.Namespace != table.DataSet.Namespace)) {
                this.Namespace = table.Namespace;
            }
            this.Prefix = table.Prefix;
            this.MinimumCapacity = table.MinimumCapacity;
            this.DisplayExpression = table.DisplayExpression;
        }

        /// <summary>
        /// Restores the columns through the base, then rebinds the non-serialized column fields by
        /// name.
        /// </summary>
        protected RefCountTable(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
            InitVars();
        }

        /// <summary>
        /// Columns.Add here goes through the hiding Columns property, which returns base.Columns,
        /// so it is equivalent to the base call used in PublicationTagTable.
        /// </summary>
        private void InitClass() {
            this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            this.columnRefCountID = new DataColumn(r.ct(-302332315), typeof(int), string.Empty, MappingType.Element);
            // Unlike the other table, the ID column here allows DBNull and no key is created on
            // it, so a row may be added without an ID.
            this.columnRefCountID.AllowDBNull = true;
            this.columnRefCountID.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.columnRefCountID);
            this.columnTabName = new DataColumn(r.ct(-302332332), typeof(string), string.Empty, MappingType.Element);
            this.columnTabName.AllowDBNull = false;
            this.columnTabName.MaxLength = 250;
            this.columnTabName.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.columnTabName);
            this.columnTabKey = new DataColumn(r.ct(-302332346), typeof(string), string.Empty, MappingType.Element);
            this.columnTabKey.AllowDBNull = false;
            this.columnTabKey.MaxLength = 250;
            this.columnTabKey.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.columnTabKey);
            this.columnDescr = new DataColumn(r.ct(-302350336), typeof(string), string.Empty, MappingType.Element);
            this.columnDescr.AllowDBNull = false;
            this.columnDescr.MaxLength = 50;
            this.columnDescr.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.columnDescr);
            this.columnCountRef = new DataColumn(r.ct(-302332343), typeof(int), string.Empty, MappingType.Element);
            // CountRef allows DBNull, so a row can be added without a count; readers must check
            // for DBNull before casting to int.
            this.columnCountRef.AllowDBNull = true;
            this.columnCountRef.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.columnCountRef);
            // Adds the same extended property key with an empty value as PublicationTagTable does.
            this.ExtendedProperties.Add(r.ct(-302347047), string.Empty);
        }

        /// <summary>
        /// The names looked up here must match those used in InitClass. A missing name yields a
        /// null field rather than an exception.
        /// </summary>
        internal void InitVars() {
            this.columnRefCountID = base.Columns[r.ct(-302332315)];
            this.columnTabName = base.Columns[r.ct(-302332332)];
            this.columnTabKey = base.Columns[r.ct(-302332346)];
            this.columnDescr = base.Columns[r.ct(-302350336)];
            this.columnCountRef = base.Columns[r.ct(-302332343)];
        }

        /// <summary>
        /// Lets the base cloning and creation paths produce a RefCountTable.
        /// </summary>
        protected override DataTable CreateInstance() {
            return new RefCountTable();
        }

        /// <summary>
        /// Rebinds the clone's column fields so its typed accessors refer to its own columns.
        /// </summary>
        public override DataTable Clone() {
            RefCountTable cln = ((RefCountTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        [global::System.ComponentModel.Browsable(false)]
        public int Count {
            get {
                return this.Rows.Count;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public DataColumn ColRefCountID {
            get {
                return this.columnRefCountID;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public DataColumn ColTabName {
            get {
                return this.columnTabName;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public DataColumn ColTabKey {
            get {
                return this.columnTabKey;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public DataColumn ColDescr {
            get {
                return this.columnDescr;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public DataColumn ColCountRef {
            get {
                return this.columnCountRef;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public DataColumn[] PrimaryKey {
            get {
                return base.PrimaryKey;
            }
            set {
                base.PrimaryKey = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::System.Data.ConstraintCollection Constraints {
            get {
                return base.Constraints;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::System.Data.DataColumnCollection Columns {
            get {
                return base.Columns;
            }
        }
        
        public System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }
        
        /// <summary>
        /// Returns null for any index at or past the row count. With 0 rows, index 0 returns null.
        /// </summary>
        public RefCountTableRow this[int index] {
            get {
                if (Rows.Count <= index) {
                    return null;
                } else {
                    return ((RefCountTableRow)(Rows[index]));
                }
            }
        }
        
        public void AddRow(RefCountTableRow row) {
            this.Rows.Add(row);
        }
        
        /// <summary>
        /// The cast holds because NewRowFromBuilder creates RefCountTableRow. The new row starts
        /// with DBNull everywhere, and TabName, TabKey and Descr must be set before AddRow
        /// succeeds.
        /// </summary>
        public RefCountTableRow NewRow() {
            return ((RefCountTableRow)(base.NewRow()));
        }
        
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
            return new RefCountTableRow(builder);
        }
        
        /// <summary>
        /// Detaches the row immediately instead of marking it deleted.
        /// </summary>
        public void RemoveRow(RefCountTableRow row) {
            this.Rows.Remove(row);
        }
        
        /// <summary>
        /// Tells DataTable which row class this table holds, matching NewRowFromBuilder.
        /// </summary>
        protected override Type GetRowType() {
            return typeof(RefCountTableRow);
        }
    }
    
    /// <summary>
    /// Rows of RefCountTable, created only through its NewRow because the constructor is internal.
    /// </summary>
    public class RefCountTableRow : DataRow {
        
        internal RefCountTableRow(DataRowBuilder rb) : 
                base(rb) {
        }
        
        public RefCountTable Table {
            get {
                return ((RefCountTable)(base.Table));
            }
        }

        /// <summary>
        /// Values come back as object and may be DBNull. This column allows DBNull, so it can stay
        /// unset even in an added row.
        /// </summary>
        public object ValRefCountID {
            get {
                return ((object)(this[Table.ColRefCountID]));
            }

            set {
                this[Table.ColRefCountID] = value;
            }

        }
        
        public object ValTabName {
            get {
                return ((object)(this[Table.ColTabName]));
            }

            set {
                this[Table.ColTabName] = value;
            }

        }


        public object ValTabKey {
            get {
                return ((object)(this[Table.ColTabKey]));
            }

            set {
                this[Table.ColTabKey] = value;
            }

        }


        public object ValDescr {
            get {
                return ((object)(this[Table.ColDescr]));
            }

            set {
                this[Table.ColDescr] = value;
            }

        }

        public object ValCountRef {
            get {
                return ((object)(this[Table.ColCountRef]));
            }

            set {
                this[Table.ColCountRef] = value;
            }

        }
    }
    
    /// <summary>
    /// The XmlSchemaProvider attribute names the static GetTypedDataSetSchema method, which XML
    /// serialization calls to describe this type.
    /// </summary>
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("RegionDataSet")]
    [global::System.Serializable()]
    public class RegionDataSet : DataSet {
        
        [global::System.NonSerializedAttribute()]
        public const string BaseDataSetName = "RegionDataSet";
        
        /// <summary>
        /// Table fields are not serialized. InitVars rebinds them by table name after
        /// deserialization, XML reads, cloning and any table or relation removal.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.NonSerializedAttribute()]
        private Country1DivTable tableCountry1Div;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.NonSerializedAttribute()]
        private Country2DivTable tableCountry2Div;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.NonSerializedAttribute()]
        private Country2Div02View tableCountry2Div02View;
        
        /// <summary>
        /// SchemaChanged is attached after InitClass. It reacts only to removals, so the additions
        /// made during InitClass would not trigger it anyway.
        /// </summary>
        public RegionDataSet() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler1;
            this.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }
        
        /// <summary>
        /// Passing false tells the base constructor not to build the schema, so this constructor
        /// restores it according to the serialization format.
        /// </summary>
        protected RegionDataSet(SerializationInfo info, StreamingContext context) : 
                base(info, context, false) {
            // In the binary format the base constructor has already restored tables and rows, so
            // only the typed fields and the schema handlers need rebinding.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars();
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // The schema travels as an XML string stored in the serialization info under this key.
            string strSchema = ((string)(info.GetValue(r.ct(-302348138), typeof(string))));
            // With IncludeSchema the XML is read into a plain DataSet first. The typed tables are
            // then created and anything the schema has beyond them is merged in.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                DataSet ds = new DataSet();
                // DtdProcessing.Prohibit makes the reader throw an XmlException if the schema text
                // contains a DOCTYPE.
                XmlTextReader schemaReader = new XmlTextReader(new System.IO.StringReader(strSchema));
                schemaReader.DtdProcessing = DtdProcessing.Prohibit;
                ds.ReadXmlSchema(schemaReader);
                // AddTables must come before Merge so the incoming tables are matched onto the
                // typed instances rather than added as plain tables.
                this.AddTables();
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge with MissingSchemaAction.Add copies over any tables or columns the typed
                // tables lack. InitVars then rebinds the fields to the tables now present.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // Without IncludeSchema the schema is read directly into this instance, and no
                // typed tables are created first.
                XmlTextReader schemaReader = new XmlTextReader(new System.IO.StringReader(strSchema));
                schemaReader.DtdProcessing = DtdProcessing.Prohibit;
                this.ReadXmlSchema(schemaReader);
            }
            // Loads the row data after the schema exists, then attaches the removal handler as the
            // other constructors do.
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }

        /// <summary>
        /// The order of the three adds sets their positions in Tables. Each field is assigned
        /// inside the Add call, so it stays bound to the instance added.
        /// </summary>
        private void AddTables() {
            base.Tables.Add(this.tableCountry1Div = new Country1DivTable());
            base.Tables.Add(this.tableCountry2Div = new Country2DivTable());
            base.Tables.Add(this.tableCountry2Div02View = new Country2Div02View());
        }

        /// <summary>
        /// Relations.Add with column arrays also creates constraints: a unique constraint on the
        /// parent Div1ID column in Country1Div and a foreign key on the child in Country2Div. They
        /// take effect only when EnforceConstraints is true. The relation name joins the parent
        /// table name, a separator and the child table name.
        /// </summary>
        private void InitRelations() {
            this.Relations.Add(tableCountry1Div.TableName + r.ct(-302339517) + tableCountry2Div.TableName, new DataColumn[] {
                        tableCountry1Div.ColDiv1ID}, new DataColumn[] {
                        tableCountry2Div.ColDiv1ID});
        }

        /// <summary>
        /// Tables are looked up by name. A missing name leaves the field null, and a table of
        /// another type causes an InvalidCastException.
        /// </summary>
        internal void InitVars() {
            this.tableCountry1Div = ((Country1DivTable)(base.Tables[r.ct(-302340842)]));
            this.tableCountry2Div = ((Country2DivTable)(base.Tables[r.ct(-302340476)]));
            this.tableCountry2Div02View = ((Country2Div02View)(base.Tables[r.ct(-302340775)]));
        }

        /// <summary>
        /// AddTables must run before InitRelations, because InitRelations reads the table fields
        /// that AddTables binds.
        /// </summary>
        private void InitClass() {
            this.DataSetName = r.ct(-302331974);
            this.Prefix = "";
            this.Namespace = r.ct(-302348676);
            this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            this.CaseSensitive = false;
            // Constraints start disabled, so the relation's unique and foreign-key constraints are
            // not checked until a caller enables them.
            this.EnforceConstraints = false;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.AddTables();
            this.InitRelations();
        }

        /// <summary>
        /// base.Clone copies the schema. InitVars rebinds the typed table fields to the clone's
        /// tables, and the schema serialization mode is copied explicitly so the clone keeps it.
        /// </summary>
        public override DataSet Clone() {
            RegionDataSet cln = ((RegionDataSet)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }

        /// <summary>
        /// The base DataSet calls this override to build the typed schema on an instance created
        /// without it.
        /// </summary>
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Stops at the first table with a row. With row counts 0, 0 and 2 it returns true on the
        /// third table, and with no tables or only empty tables it returns false.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public bool HasData {
            get {
                foreach (DataTable t in Tables) {
                    if ((t.Rows.Count > 0)) {
                        return true;
                    }
                }
                return false;
            }
        }
        
        /// <summary>
        /// Writes this instance's schema to memory and parses it back as an XmlSchema.
        /// </summary>
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            WriteXmlSchema(new XmlTextWriter(stream, null));
            // Rewinding is required; otherwise XmlSchema.Read would start at the end of the
            // written stream and find nothing.
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// With IncludeSchema, Reset first clears all tables and relations, and the data is rebuilt
        /// through a plain DataSet merged into fresh typed tables. Relations are not recreated here
        /// beyond what the merge brings.
        /// </summary>
        protected override void ReadXmlSerializable(XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                DataSet ds = new DataSet();
                ds.ReadXml(reader);
                this.AddTables();
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // Without IncludeSchema the XML is read into the existing schema, then the table
                // fields are rebound by name.
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        /// <summary>
        /// Overridden only to make the mode visible and persisted in the designer; reads and writes
        /// go to the base.
        /// </summary>
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return base.SchemaSerializationMode;
            }
            set {
                base.SchemaSerializationMode = value;
            }
        }
        
        /// <summary>
        /// Tables and Relations hide the base members only to hide them from designer
        /// serialization; they return the same collections.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }

        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        /// <summary>
        /// Returning false for Tables and Relations keeps designers from persisting them, since
        /// InitClass rebuilds both.
        /// </summary>
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// The typed table properties return the bound fields. After a table is removed,
        /// SchemaChanged rebinds and the property returns null.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Country1DivTable Country1DivTable {
            get {
                return this.tableCountry1Div;
            }
        }
        
        /// <summary>
        /// Matched by name as the ShouldSerialize pattern for the property above. Returning false
        /// keeps the designer from persisting the table, as for the other two tables.
        /// </summary>
        private bool ShouldSerializeCountry1DivTable() {
            return false;
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Country2DivTable Country2DivTable {
            get {
                return this.tableCountry2Div;
            }
        }
        
        private bool ShouldSerializeCountry2DivTable() {
            return false;
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Country2Div02View Country2Div02View {
            get {
                return this.tableCountry2Div02View;
            }
        }
        
        private bool ShouldSerializeCountry2Div02View() {
            return false;
        }
        
        /// <summary>
        /// Only removals trigger rebinding, so a field for a removed table becomes null rather than
        /// pointing at a detached table. Added tables are not picked up until InitVars runs again.
        /// </summary>
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Builds a whole RegionDataSet on each call to obtain its schema.
        /// </summary>
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            RegionDataSet ds = new RegionDataSet();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            // Registers the full schema in the caller's schema set. The returned type below only
            // refers to it through a wildcard.
            xs.Add(ds.GetSchemaSerializable());
            // The xs:any particle accepts any element in the dataset's namespace, so the
            // serialized content is validated against the schema added above.
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }
    }
}
