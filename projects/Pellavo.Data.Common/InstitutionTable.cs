/*
 * Defines a typed table named Institution and its row type, InstitutionTableRow. The parameterless
 * constructor runs InitClass, which creates thirteen columns with their types, nullability and
 * maximum lengths, keeps each one in a private field and makes InstID the primary key. InitVars
 * reads those fields again by column name after deserialization or Clone, because they are not
 * serialized. The table's column properties hand out the cached columns, and each row reads and
 * writes its values through them as untyped objects. FindByInstID depends on the primary key set
 * in InitClass.
 */
namespace Pellavo.Data.Common {
    
    
    /// <summary>
    ///Represents the strongly named DataTable class.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignTimeVisible(true)]
    public class InstitutionTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
        /// <summary>
        /// Same name the parameterless constructor gives TableName.
        /// </summary>
        [global::System.NonSerialized()]
        public const string BaseTableName = "Institution";

        /// <summary>
        /// Set when InitClass creates the column and read again by name in InitVars; the key column
        /// that FindByInstID searches.
        /// </summary>
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnInstID;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnInstUuid;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnInstCode;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnInstName;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnAddress;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnPostOffice;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnCountryCode;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnContactPersInit;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnEMail;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnWebSiteUrl;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnComment;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnModInit;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnModDate;
        
        /// <summary>
        /// Names the table first, then builds its columns and key between BeginInit and EndInit.
        /// </summary>
        public InstitutionTable() {
            this.TableName = "Institution";
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// Copies table-level settings from another table but creates no columns, rows or key, and
        /// leaves every column field null. CaseSensitive, Locale and Namespace are copied only when
        /// they differ from the source's DataSet, so values the source only inherited stay
        /// inherited here; the source must therefore belong to a DataSet. Prefix, MinimumCapacity
        /// and DisplayExpression are always copied.
        /// </summary>
        public InstitutionTable(global::System.Data.DataTable table) {
            this.TableName = table.TableName;
            if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                this.CaseSensitive = table.CaseSensitive;
            }
            // Locales are compared by their culture names, for example "fi-FI" against "en-US".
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
        /// The base restores columns and rows; InitVars then binds the column fields, which were
        /// not serialized.
        /// </summary>
        protected InstitutionTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
            this.InitVars();
        }
        
        /// <summary>
        /// Every column defaults to DBNull, including the eight with AllowDBNull false (InstID,
        /// InstUuid, InstCode, InstName, PostOffice, CountryCode, ModInit, ModDate), so a new row
        /// starts empty in those and they have to be filled before it is added.
        /// </summary>
        private void InitClass() {
            // Locale follows the current thread's culture at the moment the table is built.
            this.Locale = new global::System.Globalization.CultureInfo(global::System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            this.columnInstID = new global::System.Data.DataColumn("InstID", typeof(int), null, global::System.Data.MappingType.Element);
            this.columnInstID.AllowDBNull = false;
            this.columnInstID.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnInstID);
            this.columnInstUuid = new global::System.Data.DataColumn("InstUuid", typeof(string), null, global::System.Data.MappingType.Element);
            this.columnInstUuid.AllowDBNull = false;
            // MaxLength limits strings stored in the column: 36 characters here, so assigning a
            // 37-character value throws.
            this.columnInstUuid.MaxLength = 36;
            this.columnInstUuid.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnInstUuid);
            this.columnInstCode = new global::System.Data.DataColumn("InstCode", typeof(string), null, global::System.Data.MappingType.Element);
            this.columnInstCode.AllowDBNull = false;
            // Codes are limited to 30 characters and, like the ID and UUID, may not be null.
            this.columnInstCode.MaxLength = 30;
            this.columnInstCode.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnInstCode);
            this.columnInstName = new global::System.Data.DataColumn("InstName", typeof(string), null, global::System.Data.MappingType.Element);
            this.columnInstName.AllowDBNull = false;
            this.columnInstName.MaxLength = 512;
            this.columnInstName.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnInstName);
            this.columnAddress = new global::System.Data.DataColumn("Address", typeof(string), null, global::System.Data.MappingType.Element);
            // Address is optional, unlike PostOffice and CountryCode below.
            this.columnAddress.AllowDBNull = true;
            this.columnAddress.MaxLength = 255;
            this.columnAddress.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnAddress);
            this.columnPostOffice = new global::System.Data.DataColumn("PostOffice", typeof(string), null, global::System.Data.MappingType.Element);
            this.columnPostOffice.AllowDBNull = false;
            this.columnPostOffice.MaxLength = 50;
            this.columnPostOffice.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnPostOffice);
            this.columnCountryCode = new global::System.Data.DataColumn("CountryCode", typeof(string), null, global::System.Data.MappingType.Element);
            this.columnCountryCode.AllowDBNull = false;
            // At most three characters: "FIN" fits, "FINL" is rejected when assigned.
            this.columnCountryCode.MaxLength = 3;
            this.columnCountryCode.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnCountryCode);
            this.columnContactPersInit = new global::System.Data.DataColumn("ContactPersInit", typeof(string), null, global::System.Data.MappingType.Element);
            // Optional, at most 10 characters, the same limit as ModInit.
            this.columnContactPersInit.AllowDBNull = true;
            this.columnContactPersInit.MaxLength = 10;
            this.columnContactPersInit.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnContactPersInit);
            this.columnEMail = new global::System.Data.DataColumn("EMail", typeof(string), null, global::System.Data.MappingType.Element);
            this.columnEMail.AllowDBNull = true;
            this.columnEMail.MaxLength = 50;
            this.columnEMail.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnEMail);
            this.columnWebSiteUrl = new global::System.Data.DataColumn("WebSiteUrl", typeof(string), null, global::System.Data.MappingType.Element);
            this.columnWebSiteUrl.AllowDBNull = true;
            this.columnWebSiteUrl.MaxLength = 255;
            this.columnWebSiteUrl.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnWebSiteUrl);
            this.columnComment = new global::System.Data.DataColumn("Comment", typeof(string), null, global::System.Data.MappingType.Element);
            this.columnComment.AllowDBNull = true;
            this.columnComment.MaxLength = 255;
            this.columnComment.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnComment);
            this.columnModInit = new global::System.Data.DataColumn("ModInit", typeof(string), null, global::System.Data.MappingType.Element);
            this.columnModInit.AllowDBNull = false;
            this.columnModInit.MaxLength = 10;
            this.columnModInit.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnModInit);
            // ModDate has no MaxLength because the limit applies only to string columns; it is
            // added last, so its ordinal is 12 in ItemArray.
            this.columnModDate = new global::System.Data.DataColumn("ModDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
            this.columnModDate.AllowDBNull = false;
            this.columnModDate.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnModDate);
            // The second argument makes this constraint the primary key, which is what lets
            // Rows.Find in FindByInstID work; duplicate InstID values are refused while
            // constraints are enforced.
            this.Constraints.Add(new global::System.Data.UniqueConstraint(new global::System.Data.DataColumn[] {
                            this.columnInstID}, true));
            this.ExtendedProperties.Add("RLFolder", "");
        }
        
        /// <summary>
        /// Binds each field by column name, so a renamed or missing column leaves its field null;
        /// needed after deserialization and Clone because the fields are not carried across.
        /// </summary>
        internal void InitVars() {
            this.columnInstID = base.Columns["InstID"];
            this.columnInstUuid = base.Columns["InstUuid"];
            this.columnInstCode = base.Columns["InstCode"];
            this.columnInstName = base.Columns["InstName"];
            this.columnAddress = base.Columns["Address"];
            this.columnPostOffice = base.Columns["PostOffice"];
            this.columnCountryCode = base.Columns["CountryCode"];
            this.columnContactPersInit = base.Columns["ContactPersInit"];
            this.columnEMail = base.Columns["EMail"];
            this.columnWebSiteUrl = base.Columns["WebSiteUrl"];
            this.columnComment = base.Columns["Comment"];
            this.columnModInit = base.Columns["ModInit"];
            this.columnModDate = base.Columns["ModDate"];
        }
        
        /// <summary>
        /// Lets the base produce InstitutionTable instances whenever it creates a new table of this
        /// type, as Clone does.
        /// </summary>
        protected override global::System.Data.DataTable CreateInstance() {
            return new InstitutionTable();
        }
        
        /// <summary>
        /// The base copies the schema into a new instance from CreateInstance; InitVars then points
        /// the clone's fields at the clone's own columns instead of leaving them unbound.
        /// </summary>
        public override global::System.Data.DataTable Clone() {
            InstitutionTable cln = ((InstitutionTable)(base.Clone()));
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
        /// Each column accessor returns the cached field, so it reflects the last InitClass or
        /// InitVars; the row properties depend on these to find their columns.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColInstID {
            get {
                return this.columnInstID;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColInstUuid {
            get {
                return this.columnInstUuid;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColInstCode {
            get {
                return this.columnInstCode;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColInstName {
            get {
                return this.columnInstName;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColAddress {
            get {
                return this.columnAddress;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColPostOffice {
            get {
                return this.columnPostOffice;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColCountryCode {
            get {
                return this.columnCountryCode;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColContactPersInit {
            get {
                return this.columnContactPersInit;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColEMail {
            get {
                return this.columnEMail;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColWebSiteUrl {
            get {
                return this.columnWebSiteUrl;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColComment {
            get {
                return this.columnComment;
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
        
        /// <summary>
        /// Hides the base property without changing what it does; InitClass has already set it to
        /// InstID.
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
        /// Walks Rows, so a foreach over the table yields InstitutionTableRow objects typed as
        /// object.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }
        
        /// <summary>
        /// An index at or past Count returns null instead of throwing: with 5 rows, this[4] is the
        /// last row and this[5] is null.
        /// </summary>
        public InstitutionTableRow this[int index] {
            get {
                if ((this.Rows.Count <= index)) {
                    return null;
                }
                return ((InstitutionTableRow)(this.Rows[index]));
            }
        }
        
        /// <summary>
        /// The row should come from this table's NewRow; Rows.Add refuses a row that already
        /// belongs to a table.
        /// </summary>
        public void AddRow(InstitutionTableRow row) {
            this.Rows.Add(row);
        }
        
        /// <summary>
        /// The cast holds because NewRowFromBuilder creates every row as an InstitutionTableRow.
        /// </summary>
        public new InstitutionTableRow NewRow() {
            return ((InstitutionTableRow)(base.NewRow()));
        }
        
        /// <summary>
        /// The base calls this for each row it creates, including rows loaded from data, so every
        /// row in the table is an InstitutionTableRow.
        /// </summary>
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
            return new InstitutionTableRow(builder);
        }
        
        /// <summary>
        /// Rows.Remove takes the row out of the table at once instead of marking it Deleted, so no
        /// deleted row is left for change tracking such as GetChanges.
        /// </summary>
        public void RemoveRow(InstitutionTableRow row) {
            this.Rows.Remove(row);
        }
        
        /// <summary>
        /// Tells the base which row type to use when it allocates arrays of rows.
        /// </summary>
        protected override global::System.Type GetRowType() {
            return typeof(InstitutionTableRow);
        }
        
        /// <summary>
        /// Searches by the primary key set in InitClass; returns null when no row has that InstID.
        /// </summary>
        public InstitutionTableRow FindByInstID(int instID) {
            return ((InstitutionTableRow)(this.Rows.Find(new object[] {
                        instID})));
        }
    }
    
    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    public class InstitutionTableRow : global::System.Data.DataRow {
        
        /// <summary>
        /// Internal, so rows are made by the table's NewRow rather than constructed directly; every
        /// value property reaches its column through the column objects cached on the owning table.
        /// </summary>
        internal InstitutionTableRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
        }
        
        /// <summary>
        /// Typed view of the owning table that each value property uses to look up its column.
        /// </summary>
        public new InstitutionTable Table {
            get {
                return ((InstitutionTable)(base.Table));
            }
        }
        
        /// <summary>
        /// The getter returns the stored value as is, so an unset column gives DBNull.Value, not
        /// null; the setter hands the value to the column, which converts it to int and throws if
        /// it can't.
        /// </summary>
        public object ValInstID {
            get {
                return ((object)(this[this.Table.ColInstID]));
            }
            set {
                this[this.Table.ColInstID] = value;
            }
        }
        
        /// <summary>
        /// Values longer than 36 characters are rejected by the column when assigned.
        /// </summary>
        public object ValInstUuid {
            get {
                return ((object)(this[this.Table.ColInstUuid]));
            }
            set {
                this[this.Table.ColInstUuid] = value;
            }
        }
        
        public object ValInstCode {
            get {
                return ((object)(this[this.Table.ColInstCode]));
            }
            set {
                this[this.Table.ColInstCode] = value;
            }
        }
        
        /// <summary>
        /// Required column: it can hold DBNull only until the row is added, and at most 512
        /// characters are accepted.
        /// </summary>
        public object ValInstName {
            get {
                return ((object)(this[this.Table.ColInstName]));
            }
            set {
                this[this.Table.ColInstName] = value;
            }
        }
        
        /// <summary>
        /// Optional column, so existing rows may return DBNull.Value here; assigning DBNull.Value
        /// clears it.
        /// </summary>
        public object ValAddress {
            get {
                return ((object)(this[this.Table.ColAddress]));
            }
            set {
                this[this.Table.ColAddress] = value;
            }
        }
        
        public object ValPostOffice {
            get {
                return ((object)(this[this.Table.ColPostOffice]));
            }
            set {
                this[this.Table.ColPostOffice] = value;
            }
        }
        
        /// <summary>
        /// The column enforces the three-character limit, so this setter throws for longer strings.
        /// </summary>
        public object ValCountryCode {
            get {
                return ((object)(this[this.Table.ColCountryCode]));
            }
            set {
                this[this.Table.ColCountryCode] = value;
            }
        }
        
        public object ValContactPersInit {
            get {
                return ((object)(this[this.Table.ColContactPersInit]));
            }
            set {
                this[this.Table.ColContactPersInit] = value;
            }
        }
        
        /// <summary>
        /// Optional and limited to 50 characters; no format is checked beyond that length.
        /// </summary>
        public object ValEMail {
            get {
                return ((object)(this[this.Table.ColEMail]));
            }
            set {
                this[this.Table.ColEMail] = value;
            }
        }
        
        public object ValWebSiteUrl {
            get {
                return ((object)(this[this.Table.ColWebSiteUrl]));
            }
            set {
                this[this.Table.ColWebSiteUrl] = value;
            }
        }
        
        public object ValComment {
            get {
                return ((object)(this[this.Table.ColComment]));
            }
            set {
                this[this.Table.ColComment] = value;
            }
        }
        
        /// <summary>
        /// Required and limited to 10 characters, like ContactPersInit.
        /// </summary>
        public object ValModInit {
            get {
                return ((object)(this[this.Table.ColModInit]));
            }
            set {
                this[this.Table.ColModInit] = value;
            }
        }
        
        /// <summary>
        /// The column is typed DateTime, so a value is converted to DateTime when stored and reads
        /// back as DateTime or DBNull.Value.
        /// </summary>
        public object ValModDate {
            get {
                return ((object)(this[this.Table.ColModDate]));
            }
            set {
                this[this.Table.ColModDate] = value;
            }
        }
    }
}
