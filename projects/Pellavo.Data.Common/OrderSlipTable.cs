/*
 * Defines a typed DataTable for order slips and a matching DataRow type. The parameterless
 * constructor builds twenty columns in InitClass and makes OrderID the primary key through a
 * unique constraint. The base NewRow path calls NewRowFromBuilder, so the table hands out
 * OrderSlipTableRow objects. The column fields are NonSerialized, so after deserialization or
 * Clone they are re-bound by name through InitVars; a new column has to be added to InitClass,
 * InitVars and a Col property together. Each row's Val properties read and write untyped values
 * through the table's Col properties, so nulls come back as DBNull.Value and typing is left to the
 * caller.
 */
namespace Pellavo.Data.Common {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    ///Represents the strongly named DataTable class.
    ///</summary>
    [Serializable()]
    [System.ComponentModel.DesignTimeVisible(true)]
    public class OrderSlipTable : DataTable, System.Collections.IEnumerable {
        
        /// <summary>
        /// Matches the name the parameterless constructor assigns, which InitClass also uses to
        /// name the primary-key constraint "OrderSlip_Constraint1".
        /// </summary>
        [NonSerialized()]
        public const string BaseTableName = "OrderSlip";
        
        /// <summary>
        /// Each column field refers to a column in this table's own Columns collection. InitClass
        /// creates and fills the fields on construction. InitVars re-reads them by name after
        /// deserialization or cloning, because NonSerialized fields are not carried over.
        /// </summary>
        [NonSerialized()]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private DataColumn columnOrderID;

        [NonSerialized()]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private DataColumn columnStoreID;
        
        [NonSerialized()]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private DataColumn columnCatID;
        
        [NonSerialized()]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private DataColumn columnOrderNo;
        
        [NonSerialized()]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private DataColumn columnOrderNoFull;
        
        [NonSerialized()]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private DataColumn columnOrderType;
        
        [NonSerialized()]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private DataColumn columnContactID;
        
        [NonSerialized()]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private DataColumn columnBasketID;
        
        [NonSerialized()]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private DataColumn columnOrderStatus;
        
        [NonSerialized()]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private DataColumn columnOrderStatusDate;
        
        [NonSerialized()]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private DataColumn columnOrderSum;
        
        [NonSerialized()]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private DataColumn columnOrderDiscount;
        
        [NonSerialized()]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private DataColumn columnOrderVAT;
        
        [NonSerialized()]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private DataColumn columnOrderTotal;
        
        [NonSerialized()]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private DataColumn columnComment;
        
        [NonSerialized()]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private DataColumn columnRegInit;
        
        [NonSerialized()]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private DataColumn columnRegDate;
        
        [NonSerialized()]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private DataColumn columnModInit;
        
        [NonSerialized()]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private DataColumn columnModDate;
        
        [NonSerialized()]
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private DataColumn columnOrderDate;
        
        /// <summary>
        /// TableName is set before InitClass so that the constraint name built there reads
        /// "OrderSlip_Constraint1". BeginInit and EndInit bracket the schema build in the table's
        /// initialization mode.
        /// </summary>
        public OrderSlipTable() {
            this.TableName = "OrderSlip";
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Copies only table-level settings from an existing table; no columns, rows or constraints
        /// are copied, and InitClass is not run here. The table passed in must belong to a DataSet,
        /// because its CaseSensitive, Locale and Namespace are compared with that DataSet's. Each
        /// one is copied only when it differs from the DataSet's value.
        /// </summary>
        public OrderSlipTable(DataTable table) {
            this.TableName = table.TableName;
            if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                this.CaseSensitive = table.CaseSensitive;
            }
            // Locales are compared by their culture names through ToString, so two CultureInfo
            // instances for the same culture count as equal and the Locale is not copied.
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
        /// Used by binary deserialization: the base constructor restores columns, rows and
        /// constraints, then InitVars points the column fields back at the restored columns by
        /// name.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        protected OrderSlipTable(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
            this.InitVars();
        }
        
        /// <summary>
        /// Builds the schema in a fixed order, so column ordinals run from 0 for OrderID to 19 for
        /// OrderDate. Columns with AllowDBNull false still default to DBNull, so each of them must
        /// be set on a new row before it is added, or Rows.Add throws NoNullAllowedException.
        /// </summary>
        private void InitClass() {
            // Locale drives string comparison, sorting and filtering in this table. It is taken
            // from the current thread's culture name at construction time, so tables built on
            // threads with different cultures can compare strings differently.
            this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);

            // OrderID is a required integer with no usable default, so every row needs an explicit
            // OrderID before it can be added.
            this.columnOrderID = new DataColumn("OrderID", typeof(int), string.Empty, System.Data.MappingType.Element);
            this.columnOrderID.AllowDBNull = false;
            this.columnOrderID.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnOrderID);

            this.columnStoreID = new DataColumn("StoreID", typeof(int), string.Empty, System.Data.MappingType.Element);
            this.columnStoreID.AllowDBNull = false;
            this.columnStoreID.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnStoreID);

            this.columnCatID = new DataColumn("CatID", typeof(int), string.Empty, System.Data.MappingType.Element);
            this.columnCatID.AllowDBNull = false;
            this.columnCatID.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnCatID);

            this.columnOrderNo = new DataColumn("OrderNo", typeof(int), string.Empty, System.Data.MappingType.Element);
            this.columnOrderNo.AllowDBNull = false;
            this.columnOrderNo.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnOrderNo);

            // MaxLength is enforced when a value is assigned: a 61-character string is rejected
            // with an ArgumentException, while 60 characters are accepted.
            this.columnOrderNoFull = new DataColumn("OrderNoFull", typeof(string), string.Empty, System.Data.MappingType.Element);
            this.columnOrderNoFull.AllowDBNull = false;
            this.columnOrderNoFull.MaxLength = 60;
            this.columnOrderNoFull.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnOrderNoFull);

            this.columnOrderType = new DataColumn("OrderType", typeof(int), string.Empty, System.Data.MappingType.Element);
            this.columnOrderType.AllowDBNull = false;
            this.columnOrderType.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnOrderType);

            this.columnContactID = new DataColumn("ContactID", typeof(int), string.Empty, System.Data.MappingType.Element);
            this.columnContactID.AllowDBNull = false;
            this.columnContactID.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnContactID);

            // BasketID is the only nullable integer column, so a row may be added without it.
            this.columnBasketID = new DataColumn("BasketID", typeof(int), string.Empty, System.Data.MappingType.Element);
            this.columnBasketID.AllowDBNull = true;
            this.columnBasketID.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnBasketID);

            this.columnOrderStatus = new DataColumn("OrderStatus", typeof(int), string.Empty, System.Data.MappingType.Element);
            this.columnOrderStatus.AllowDBNull = false;
            this.columnOrderStatus.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnOrderStatus);

            // OrderStatusDate is stored as text, not DateTime, and is required with a 10-character
            // limit. The table checks no date format, so any string up to that length is accepted.
            this.columnOrderStatusDate = new DataColumn("OrderStatusDate", typeof(string), string.Empty, System.Data.MappingType.Element);
            this.columnOrderStatusDate.AllowDBNull = false;
            this.columnOrderStatusDate.MaxLength = 10;
            this.columnOrderStatusDate.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnOrderStatusDate);

            // The four decimal amount columns are all nullable and independent. No column
            // expression ties OrderTotal to OrderSum, OrderDiscount or OrderVAT, so callers must
            // keep them consistent.
            this.columnOrderSum = new DataColumn("OrderSum", typeof(decimal), string.Empty, System.Data.MappingType.Element);
            this.columnOrderSum.AllowDBNull = true;
            this.columnOrderSum.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnOrderSum);

            this.columnOrderDiscount = new DataColumn("OrderDiscount", typeof(decimal), string.Empty, System.Data.MappingType.Element);
            this.columnOrderDiscount.AllowDBNull = true;
            this.columnOrderDiscount.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnOrderDiscount);

            this.columnOrderVAT = new DataColumn("OrderVAT", typeof(decimal), string.Empty, System.Data.MappingType.Element);
            this.columnOrderVAT.AllowDBNull = true;
            this.columnOrderVAT.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnOrderVAT);

            this.columnOrderTotal = new DataColumn("OrderTotal", typeof(decimal), string.Empty, System.Data.MappingType.Element);
            this.columnOrderTotal.AllowDBNull = true;
            this.columnOrderTotal.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnOrderTotal);

            // Comment is optional but capped at 512 characters on assignment.
            this.columnComment = new DataColumn("Comment", typeof(string), string.Empty, System.Data.MappingType.Element);
            this.columnComment.AllowDBNull = true;
            this.columnComment.MaxLength = 512;
            this.columnComment.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnComment);

            // RegInit/RegDate and ModInit/ModDate are required pairs of a 10-character string and
            // a DateTime, so both pairs must be filled even on a brand-new row.
            this.columnRegInit = new DataColumn("RegInit", typeof(string), string.Empty, System.Data.MappingType.Element);
            this.columnRegInit.AllowDBNull = false;
            this.columnRegInit.MaxLength = 10;
            this.columnRegInit.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnRegInit);

            this.columnRegDate = new DataColumn("RegDate", typeof(System.DateTime), string.Empty, System.Data.MappingType.Element);
            this.columnRegDate.AllowDBNull = false;
            this.columnRegDate.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnRegDate);

            this.columnModInit = new DataColumn("ModInit", typeof(string), string.Empty, System.Data.MappingType.Element);
            this.columnModInit.AllowDBNull = false;
            this.columnModInit.MaxLength = 10;
            this.columnModInit.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnModInit);

            this.columnModDate = new DataColumn("ModDate", typeof(System.DateTime), string.Empty, System.Data.MappingType.Element);
            this.columnModDate.AllowDBNull = false;
            this.columnModDate.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnModDate);

            // Unlike OrderStatusDate, OrderDate is optional, but it has the same 10-character text
            // limit.
            this.columnOrderDate = new DataColumn("OrderDate", typeof(string), string.Empty, System.Data.MappingType.Element);
            this.columnOrderDate.AllowDBNull = true;
            this.columnOrderDate.MaxLength = 10;
            this.columnOrderDate.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnOrderDate);

            // Passing true makes this unique constraint the primary key, so PrimaryKey becomes
            // OrderID. FindByOrderID relies on this, and adding a second row with an existing
            // OrderID throws ConstraintException.
            this.Constraints.Add(new UniqueConstraint(this.TableName + "_Constraint1", new DataColumn[] {this.columnOrderID}, true));

            // The key is added with Add, so InitClass must run only once per instance; a second
            // call would also fail on the duplicate column names.
            this.ExtendedProperties.Add("Generator_UserTableName", string.Empty);
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal void InitVars() {
            this.columnOrderID = base.Columns["OrderID"];
            this.columnStoreID = base.Columns["StoreID"];
            this.columnCatID = base.Columns["CatID"];
            this.columnOrderNo = base.Columns["OrderNo"];
            this.columnOrderNoFull = base.Columns["OrderNoFull"];
            this.columnOrderType = base.Columns["OrderType"];
            this.columnContactID = base.Columns["ContactID"];
            this.columnBasketID = base.Columns["BasketID"];
            this.columnOrderStatus = base.Columns["OrderStatus"];
            this.columnOrderStatusDate = base.Columns["OrderStatusDate"];
            this.columnOrderSum = base.Columns["OrderSum"];
            this.columnOrderDiscount = base.Columns["OrderDiscount"];
            this.columnOrderVAT = base.Columns["OrderVAT"];
            this.columnOrderTotal = base.Columns["OrderTotal"];
            this.columnComment = base.Columns["Comment"];
            this.columnRegInit = base.Columns["RegInit"];
            this.columnRegDate = base.Columns["RegDate"];
            this.columnModInit = base.Columns["ModInit"];
            this.columnModDate = base.Columns["ModDate"];
            this.columnOrderDate = base.Columns["OrderDate"];
        }
        
        /// <summary>
        /// The base class calls this when it needs a fresh table of the same type, for example
        /// during Clone, so copies remain OrderSlipTable instances.
        /// </summary>
        protected override DataTable CreateInstance() {
            return new OrderSlipTable();
        }

        /// <summary>
        /// The base Clone copies the schema but no rows. InitVars then re-binds the column fields
        /// so that the clone's Col properties refer to the clone's own columns.
        /// </summary>
        public override DataTable Clone() {
            OrderSlipTable cln = ((OrderSlipTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// Counts every entry in Rows, including rows marked Deleted whose deletion has not yet
        /// been accepted.
        /// </summary>
        [Browsable(false)]
        public int Count {
            get {
                return this.Rows.Count;
            }
        }
        
        /// <summary>
        /// The Col properties return the cached column fields rather than doing a fresh lookup, so
        /// they are only as current as the last InitClass or InitVars call.
        /// </summary>
        [Browsable(false)]
        public DataColumn ColOrderID {
            get {
                return this.columnOrderID;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColStoreID {
            get {
                return this.columnStoreID;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColCatID {
            get {
                return this.columnCatID;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColOrderNo {
            get {
                return this.columnOrderNo;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColOrderNoFull {
            get {
                return this.columnOrderNoFull;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColOrderType {
            get {
                return this.columnOrderType;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColContactID {
            get {
                return this.columnContactID;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColBasketID {
            get {
                return this.columnBasketID;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColOrderStatus {
            get {
                return this.columnOrderStatus;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColOrderStatusDate {
            get {
                return this.columnOrderStatusDate;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColOrderSum {
            get {
                return this.columnOrderSum;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColOrderDiscount {
            get {
                return this.columnOrderDiscount;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColOrderVAT {
            get {
                return this.columnOrderVAT;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColOrderTotal {
            get {
                return this.columnOrderTotal;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColComment {
            get {
                return this.columnComment;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColRegInit {
            get {
                return this.columnRegInit;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColRegDate {
            get {
                return this.columnRegDate;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColModInit {
            get {
                return this.columnModInit;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColModDate {
            get {
                return this.columnModDate;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColOrderDate {
            get {
                return this.columnOrderDate;
            }
        }
        
        /// <summary>
        /// PrimaryKey, Constraints and Columns only pass through to the base members. PrimaryKey is
        /// OrderID after InitClass, and replacing it changes what FindByOrderID searches.
        /// </summary>
        [Browsable(false)]
        public DataColumn[] PrimaryKey {
            get {
                return base.PrimaryKey;
            }
            set {
                base.PrimaryKey = value;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ConstraintCollection Constraints {
            get {
                return base.Constraints;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataColumnCollection Columns {
            get {
                return base.Columns;
            }
        }
        
        /// <summary>
        /// Enumerates Rows, so items are typed as object, and a foreach over the table needs an
        /// OrderSlipTableRow loop variable to get typed rows. Changing Rows during the loop throws.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }
        
        /// <summary>
        /// Returns null instead of throwing when index is at or past the end: with 3 rows, index 3
        /// gives null and index 2 gives the last row. A negative index is passed on to Rows and
        /// throws there.
        /// </summary>
        public OrderSlipTableRow this[int index] {
            get {
                if (this.Rows.Count <= index)
                    return null;
                return ((OrderSlipTableRow)(this.Rows[index]));
            }
        }
        
        /// <summary>
        /// The row should come from this table's NewRow. The required-column and unique OrderID
        /// rules are checked when the row enters the table, and a row already in a table is
        /// rejected by Rows.Add with an ArgumentException.
        /// </summary>
        public void AddRow(OrderSlipTableRow row) {
            this.Rows.Add(row);
        }
        
        /// <summary>
        /// The cast holds because the base NewRow builds the row through NewRowFromBuilder below.
        /// The returned row stays detached until it is passed to AddRow.
        /// </summary>
        public OrderSlipTableRow NewRow()
        {
            return ((OrderSlipTableRow)(base.NewRow()));
        }
        
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
            return new OrderSlipTableRow(builder);
        }
        
        /// <summary>
        /// Rows.Remove takes the row out at once instead of marking it Deleted, so no pending
        /// deletion remains for a later data adapter update; the row's Delete keeps that record.
        /// </summary>
        public void RemoveRow(OrderSlipTableRow row) {
            this.Rows.Remove(row);
        }
        
        /// <summary>
        /// Tells the base class which row type to use, for example when it creates the row arrays
        /// returned by Select.
        /// </summary>
        protected override System.Type GetRowType() {
            return typeof(OrderSlipTableRow);
        }
        
        /// <summary>
        /// Searches the primary key set by InitClass. Returns null when no row has that OrderID,
        /// and throws MissingPrimaryKeyException if PrimaryKey has been cleared.
        /// </summary>
        public OrderSlipTableRow FindByOrderID(int orderID) {
            return ((OrderSlipTableRow)(this.Rows.Find(new object[] {
                        orderID})));
        }
    }
    
    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    public class OrderSlipTableRow : DataRow {
        
        /// <summary>
        /// Only the table's NewRowFromBuilder creates rows, so every row's Table is an
        /// OrderSlipTable.
        /// </summary>
        internal OrderSlipTableRow(DataRowBuilder rb) : 
                base(rb) {
        }
        
        /// <summary>
        /// Hides DataRow.Table with a typed version; the cast holds because rows are built only by
        /// OrderSlipTable. A detached row already refers to its table here.
        /// </summary>
        public OrderSlipTable Table {
            get {
                return ((OrderSlipTable)(base.Table));
            }
        }
        
        /// <summary>
        /// Each Val property goes through the Col property and the DataRow indexer, so a read
        /// returns DBNull.Value for an empty cell, and a direct cast to int fails on that. A write
        /// is converted to the column's type, so assigning non-numeric text to this int column
        /// throws ArgumentException. Reading a row marked Deleted throws as well.
        /// </summary>
        public object ValOrderID {
            get {
                return this[this.Table.ColOrderID];
            }
            set {
                this[this.Table.ColOrderID] = value;
            }
        }
        
        public object ValStoreID {
            get {
                return this[this.Table.ColStoreID];
            }
            set {
                this[this.Table.ColStoreID] = value;
            }
        }
        
        public object ValCatID {
            get {
                return this[this.Table.ColCatID];
            }
            set {
                this[this.Table.ColCatID] = value;
            }
        }
        
        public object ValOrderNo {
            get {
                return this[this.Table.ColOrderNo];
            }
            set {
                this[this.Table.ColOrderNo] = value;
            }
        }
        
        public object ValOrderNoFull {
            get {
                return this[this.Table.ColOrderNoFull];
            }
            set {
                this[this.Table.ColOrderNoFull] = value;
            }
        }
        
        public object ValOrderType {
            get {
                return this[this.Table.ColOrderType];
            }
            set {
                this[this.Table.ColOrderType] = value;
            }
        }
        
        public object ValContactID {
            get {
                return this[this.Table.ColContactID];
            }
            set {
                this[this.Table.ColContactID] = value;
            }
        }
        
        /// <summary>
        /// Assigning DBNull.Value is allowed here because BasketID accepts nulls. The same
        /// assignment on a required column of a row in the table is rejected.
        /// </summary>
        public object ValBasketID {
            get {
                return this[this.Table.ColBasketID];
            }
            set {
                this[this.Table.ColBasketID] = value;
            }
        }
        
        public object ValOrderStatus {
            get {
                return this[this.Table.ColOrderStatus];
            }
            set {
                this[this.Table.ColOrderStatus] = value;
            }
        }
        
        public object ValOrderStatusDate {
            get {
                return this[this.Table.ColOrderStatusDate];
            }
            set {
                this[this.Table.ColOrderStatusDate] = value;
            }
        }
        
        /// <summary>
        /// The decimal setters accept any value convertible to decimal, and none of them
        /// recalculates OrderTotal.
        /// </summary>
        public object ValOrderSum {
            get {
                return this[this.Table.ColOrderSum];
            }
            set {
                this[this.Table.ColOrderSum] = value;
            }
        }
        
        public object ValOrderDiscount {
            get {
                return this[this.Table.ColOrderDiscount];
            }
            set {
                this[this.Table.ColOrderDiscount] = value;
            }
        }
        
        public object ValOrderVAT {
            get {
                return this[this.Table.ColOrderVAT];
            }
            set {
                this[this.Table.ColOrderVAT] = value;
            }
        }
        
        public object ValOrderTotal {
            get {
                return this[this.Table.ColOrderTotal];
            }
            set {
                this[this.Table.ColOrderTotal] = value;
            }
        }
        
        /// <summary>
        /// A string longer than 512 characters is rejected on assignment.
        /// </summary>
        public object ValComment {
            get {
                return this[this.Table.ColComment];
            }
            set {
                this[this.Table.ColComment] = value;
            }
        }
        
        public object ValRegInit {
            get {
                return this[this.Table.ColRegInit];
            }
            set {
                this[this.Table.ColRegInit] = value;
            }
        }
        
        /// <summary>
        /// Unlike the string columns OrderStatusDate and OrderDate, this column takes DateTime
        /// values. A string is converted to a DateTime on assignment and fails if it cannot be.
        /// </summary>
        public object ValRegDate {
            get {
                return this[this.Table.ColRegDate];
            }
            set {
                this[this.Table.ColRegDate] = value;
            }
        }
        
        public object ValModInit {
            get {
                return this[this.Table.ColModInit];
            }
            set {
                this[this.Table.ColModInit] = value;
            }
        }
        
        public object ValModDate {
            get {
                return this[this.Table.ColModDate];
            }
            set {
                this[this.Table.ColModDate] = value;
            }
        }
        
        /// <summary>
        /// OrderDate is stored as a string, so values of up to 10 characters are kept as given
        /// without any date check.
        /// </summary>
        public object ValOrderDate {
            get {
                return this[this.Table.ColOrderDate];
            }
            set {
                this[this.Table.ColOrderDate] = value;
            }
        }
    }
}
