/*
 * Defines a typed table named ItemStatus with ten columns, with StatusID as the primary key. The
 * parameterless constructor runs InitClass, which creates the columns, their rules and the key and
 * keeps each column in a private field; InitVars restores those fields by name after
 * deserialization or Clone, because they are not serialized. Column properties expose the cached
 * columns, while the indexer and enumerator walk Rows. NewRowFromBuilder makes every row an
 * ItemStatusTableRow, which is what lets the casts in NewRow, the indexer and FindByStatusID
 * succeed.
 */
namespace Pellavo.Data.Common {
    
    
    /// <summary>
    ///Represents the strongly named DataTable class.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignTimeVisible(true)]
    public class ItemStatusTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
        
        /// <summary>
        /// Same name the parameterless constructor assigns to TableName.
        /// </summary>
        [global::System.NonSerialized()]
        public const string BaseTableName = "ItemStatus";
        
        /// <summary>
        /// Set by InitClass and bound again in InitVars; backs the primary key that FindByStatusID
        /// searches.
        /// </summary>
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnStatusID;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnItemTypeID;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnStatusText;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnStatusType;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnIsDefault;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnSortseq;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnModInit;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnModDate;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnStatusCode;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnStatusContext;
        
        /// <summary>
        /// Names the table, then builds its schema between BeginInit and EndInit.
        /// </summary>
        public ItemStatusTable() {
            this.TableName = "ItemStatus";
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Copies only table-level settings, with no columns, rows or key, so every column field
        /// stays null. CaseSensitive, Locale and Namespace are taken only where they differ from
        /// the source's DataSet, which means the source must belong to a DataSet.
        /// </summary>
        public ItemStatusTable(global::System.Data.DataTable table) {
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
        /// The base restores the schema and rows, and InitVars binds the NonSerialized column
        /// fields to them.
        /// </summary>
        protected ItemStatusTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
            this.InitVars();
        }
        
        /// <summary>
        /// StatusID, ItemTypeID, StatusText, StatusType, ModInit, ModDate and StatusCode are
        /// required but still default to DBNull, so a new row needs them set before it is added.
        /// </summary>
        private void InitClass() {
            this.Locale = new global::System.Globalization.CultureInfo(global::System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            this.columnStatusID = new global::System.Data.DataColumn("StatusID", typeof(int), null, global::System.Data.MappingType.Element);
            this.columnStatusID.AllowDBNull = false;
            this.columnStatusID.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnStatusID);
            this.columnItemTypeID = new global::System.Data.DataColumn("ItemTypeID", typeof(int), null, global::System.Data.MappingType.Element);
            this.columnItemTypeID.AllowDBNull = false;
            this.columnItemTypeID.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnItemTypeID);
            // StatusText takes at most 50 characters; a longer value throws when assigned.
            this.columnStatusText = new global::System.Data.DataColumn("StatusText", typeof(string), null, global::System.Data.MappingType.Element);
            this.columnStatusText.AllowDBNull = false;
            this.columnStatusText.MaxLength = 50;
            this.columnStatusText.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnStatusText);
            this.columnStatusType = new global::System.Data.DataColumn("StatusType", typeof(int), null, global::System.Data.MappingType.Element);
            this.columnStatusType.AllowDBNull = false;
            this.columnStatusType.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnStatusType);
            // IsDefault is an optional bool, so rows can hold true, false or DBNull, three states
            // for readers to handle.
            this.columnIsDefault = new global::System.Data.DataColumn("IsDefault", typeof(bool), null, global::System.Data.MappingType.Element);
            this.columnIsDefault.AllowDBNull = true;
            this.columnIsDefault.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnIsDefault);
            // Sortseq is a short, so values must fit between -32768 and 32767; assigning 40000
            // fails when the column converts it.
            this.columnSortseq = new global::System.Data.DataColumn("Sortseq", typeof(short), null, global::System.Data.MappingType.Element);
            this.columnSortseq.AllowDBNull = true;
            this.columnSortseq.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnSortseq);
            this.columnModInit = new global::System.Data.DataColumn("ModInit", typeof(string), null, global::System.Data.MappingType.Element);
            this.columnModInit.AllowDBNull = false;
            this.columnModInit.MaxLength = 10;
            this.columnModInit.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnModInit);
            this.columnModDate = new global::System.Data.DataColumn("ModDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
            this.columnModDate.AllowDBNull = false;
            this.columnModDate.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnModDate);
            // Added after ModDate, so StatusCode has ordinal 8 and StatusContext ordinal 9; code
            // that reads ItemArray by position must use these, with ModDate at 7.
            this.columnStatusCode = new global::System.Data.DataColumn("StatusCode", typeof(string), null, global::System.Data.MappingType.Element);
            this.columnStatusCode.AllowDBNull = false;
            this.columnStatusCode.MaxLength = 10;
            this.columnStatusCode.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnStatusCode);
            this.columnStatusContext = new global::System.Data.DataColumn("StatusContext", typeof(int), null, global::System.Data.MappingType.Element);
            this.columnStatusContext.AllowDBNull = true;
            this.columnStatusContext.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnStatusContext);
            // The second argument marks this constraint as the primary key, which Rows.Find in
            // FindByStatusID needs; duplicate StatusID values are refused while constraints are
            // enforced.
            this.Constraints.Add(new global::System.Data.UniqueConstraint(new global::System.Data.DataColumn[] {
                            this.columnStatusID}, true));
            this.ExtendedProperties.Add("RLFolder", "");
        }
        
        /// <summary>
        /// Binds each field by column name; a missing or renamed column leaves its field null.
        /// </summary>
        internal void InitVars() {
            this.columnStatusID = base.Columns["StatusID"];
            this.columnItemTypeID = base.Columns["ItemTypeID"];
            this.columnStatusText = base.Columns["StatusText"];
            this.columnStatusType = base.Columns["StatusType"];
            this.columnIsDefault = base.Columns["IsDefault"];
            this.columnSortseq = base.Columns["Sortseq"];
            this.columnModInit = base.Columns["ModInit"];
            this.columnModDate = base.Columns["ModDate"];
            this.columnStatusCode = base.Columns["StatusCode"];
            this.columnStatusContext = base.Columns["StatusContext"];
        }
        
        /// <summary>
        /// Lets the base create ItemStatusTable instances, for example when cloning.
        /// </summary>
        protected override global::System.Data.DataTable CreateInstance() {
            return new ItemStatusTable();
        }
        
        /// <summary>
        /// After the base copies the schema, InitVars points the clone's fields at the clone's own
        /// columns.
        /// </summary>
        public override global::System.Data.DataTable Clone() {
            ItemStatusTable cln = ((ItemStatusTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public int Count {
            get {
                return this.Rows.Count;
            }
        }
        
        /// <summary>
        /// Returns the cached column, which is null until InitClass or InitVars has run.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColStatusID {
            get {
                return this.columnStatusID;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColItemTypeID {
            get {
                return this.columnItemTypeID;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColStatusText {
            get {
                return this.columnStatusText;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColStatusType {
            get {
                return this.columnStatusType;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColIsDefault {
            get {
                return this.columnIsDefault;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColSortseq {
            get {
                return this.columnSortseq;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColModInit {
            get {
                return this.columnModInit;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColModDate {
            get {
                return this.columnModDate;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColStatusCode {
            get {
                return this.columnStatusCode;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColStatusContext {
            get {
                return this.columnStatusContext;
            }
        }
        
        /// <summary>
        /// Hides the base property without changing it; InitClass has already set it to StatusID.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public new global::System.Data.DataColumn[] PrimaryKey {
            get {
                return base.PrimaryKey;
            }
            set {
                base.PrimaryKey = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.ConstraintCollection Constraints {
            get {
                return base.Constraints;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataColumnCollection Columns {
            get {
                return base.Columns;
            }
        }
        
        /// <summary>
        /// Yields the rows in Rows order, typed as object.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }
        
        /// <summary>
        /// An index at or past Count gives null rather than an exception: with 3 rows, this[2] is
        /// the last one and this[3] is null.
        /// </summary>
        public ItemStatusTableRow this[int index] {
            get {
                if ((this.Rows.Count <= index)) {
                    return null;
                }
                return ((ItemStatusTableRow)(this.Rows[index]));
            }
        }
        
        /// <summary>
        /// Rows.Add refuses a row that already belongs to a table, so pass a fresh row from NewRow.
        /// </summary>
        public void AddRow(ItemStatusTableRow row) {
            this.Rows.Add(row);
        }
        
        /// <summary>
        /// The cast is valid because every row is built by NewRowFromBuilder.
        /// </summary>
        public new ItemStatusTableRow NewRow() {
            return ((ItemStatusTableRow)(base.NewRow()));
        }
        
        /// <summary>
        /// Called by the base for every row it creates, including loaded ones, so all rows here are
        /// ItemStatusTableRow.
        /// </summary>
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
            return new ItemStatusTableRow(builder);
        }
        
        /// <summary>
        /// Removes the row from the table outright rather than marking it Deleted, so change
        /// tracking won't report it.
        /// </summary>
        public void RemoveRow(ItemStatusTableRow row) {
            this.Rows.Remove(row);
        }
        
        /// <summary>
        /// Tells the base which row type to use when it allocates arrays of rows.
        /// </summary>
        protected override global::System.Type GetRowType() {
            return typeof(ItemStatusTableRow);
        }
        
        /// <summary>
        /// Primary-key lookup; returns null when no row has that StatusID.
        /// </summary>
        public ItemStatusTableRow FindByStatusID(int statusID) {
            return ((ItemStatusTableRow)(this.Rows.Find(new object[] {
                        statusID})));
        }
    }
}
