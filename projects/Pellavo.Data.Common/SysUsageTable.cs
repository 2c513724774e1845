/*
 * Defines a typed DataTable for SysUsage rows and their row class, with seven columns keyed by the
 * integer SessionID. InitClass builds the schema once, in the parameterless constructor:
 * SessionID, PersInit, Logon and Status are required, while Logout, MachineName and SysVersion may
 * stay DBNull. The column fields are not serialized, so the serialization constructor and Clone
 * refill them through InitVars, and each row property reads or writes a cell by way of those
 * fields. A typical flow is NewRow, set the required values, AddRow, and later FindBySessionID to
 * fetch the row again by its id.
 */
namespace Pellavo.Data.Common {
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    ///Represents the strongly named DataTable class.
    ///</summary>
    [Serializable()]
    [DesignTimeVisible(true)]
    public class SysUsageTable : DataTable, System.Collections.IEnumerable {
        
        /// <summary>
        /// With the parameterless constructor, TableName takes this value, so the primary key
        /// constraint is named "SysUsageKey1".
        /// </summary>
        [NonSerialized()]
        public const string BaseTableName = "SysUsage";
        
        /// <summary>
        /// Column references shared by the Col properties and every SysUsageTableRow accessor. They
        /// are skipped by serialization and rebuilt by InitVars.
        /// </summary>
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnSessionID;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnPersInit;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnLogon;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnLogout;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnStatus;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnMachineName;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnSysVersion;
        
        /// <summary>
        /// Only this constructor creates the seven columns and the key; the copy and serialization
        /// constructors do not call InitClass.
        /// </summary>
        public SysUsageTable() : 
                base(BaseTableName) {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Copies only the table-level settings CaseSensitive, Locale, Namespace, Prefix,
        /// MinimumCapacity and DisplayExpression, leaving the new table without columns. table must
        /// belong to a DataSet, because each of the first three settings is compared with its
        /// DataSet's value and copied only when they differ.
        /// </summary>
        public SysUsageTable(System.Data.DataTable table) : 
                base(table.TableName) {
            if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                this.CaseSensitive = table.CaseSensitive;
            }
            if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                this.Locale = table.Locale;
            }
            if ((table.Namespace != table.DataSet.Namespace)) {
                this.Namespace = table.Namespace;
            }
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
            DisplayExpression = table.DisplayExpression;
        }
        
        /// <summary>
        /// The base rebuilds the columns from the serialized data, and InitVars then reconnects the
        /// fields to them.
        /// </summary>
        protected SysUsageTable(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
            this.InitVars();
        }
        
        private void InitClass() {
            // Uses the current thread culture at construction time. Each table therefore keeps the
            // culture that was active when it was created, even if the thread's culture changes
            // later.
            this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            // SessionID is required and has no default, so each new row needs an explicit id
            // before AddRow.
            this.columnSessionID = new DataColumn("SessionID", typeof(int), string.Empty, MappingType.Element);
            this.columnSessionID.AllowDBNull = false;
            this.columnSessionID.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.columnSessionID);
            // PersInit is required and limited to 10 characters; a longer string is rejected when
            // assigned.
            this.columnPersInit = new DataColumn("PersInit", typeof(string), string.Empty, MappingType.Element);
            this.columnPersInit.AllowDBNull = false;
            this.columnPersInit.MaxLength = 10;
            this.columnPersInit.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.columnPersInit);
            // Logon is a required DateTime, so a row cannot be added until Logon has a value.
            this.columnLogon = new DataColumn("Logon", typeof(DateTime), string.Empty, MappingType.Element);
            this.columnLogon.AllowDBNull = false;
            this.columnLogon.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.columnLogon);
            // Logout allows DBNull, so a row can be added without it and given a Logout value
            // later.
            this.columnLogout = new DataColumn("Logout", typeof(DateTime), string.Empty, MappingType.Element);
            this.columnLogout.AllowDBNull = true;
            this.columnLogout.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.columnLogout);
            // Status is a required int with no default; it must be set before the row is added.
            this.columnStatus = new DataColumn("Status", typeof(int), string.Empty, MappingType.Element);
            this.columnStatus.AllowDBNull = false;
            this.columnStatus.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.columnStatus);
            // MachineName is optional and limited to 100 characters, the longest limit in this
            // table.
            this.columnMachineName = new DataColumn("MachineName", typeof(string), string.Empty, MappingType.Element);
            this.columnMachineName.AllowDBNull = true;
            this.columnMachineName.MaxLength = 100;
            this.columnMachineName.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.columnMachineName);
            // SysVersion is optional and stored as a string of at most 20 characters rather than a
            // parsed version.
            this.columnSysVersion = new DataColumn("SysVersion", typeof(string), string.Empty, MappingType.Element);
            this.columnSysVersion.AllowDBNull = true;
            this.columnSysVersion.MaxLength = 20;
            this.columnSysVersion.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.columnSysVersion);
            // Makes SessionID the primary key, so an equal SessionID is rejected on add and
            // Rows.Find can search by it.
            Constraints.Add((this.TableName + "Key1"), new DataColumn[] {
                        this.columnSessionID}, true);
            this.ExtendedProperties.Add(("CodeGenerationDesigner_DisplayColumns"), string.Empty);
        }
        
        /// <summary>
        /// Each lookup is by column name and yields null for a column that does not exist, which
        /// makes the matching accessor fail later.
        /// </summary>
        internal void InitVars() {
            this.columnSessionID = Columns["SessionID"];
            this.columnPersInit = Columns["PersInit"];
            this.columnLogon = Columns["Logon"];
            this.columnLogout = Columns["Logout"];
            this.columnStatus = Columns["Status"];
            this.columnMachineName = Columns["MachineName"];
            this.columnSysVersion = Columns["SysVersion"];
        }
        
        /// <summary>
        /// Base Clone and Copy use this override to create their result, so the copy has the typed
        /// class.
        /// </summary>
        protected override DataTable CreateInstance() {
            return new SysUsageTable();
        }
        
        /// <summary>
        /// After the base copies the schema, InitVars rebinds the clone's fields to the clone's own
        /// columns.
        /// </summary>
        public override DataTable Clone() {
            SysUsageTable cln = ((SysUsageTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// The count includes rows marked Deleted that are still in Rows.
        /// </summary>
        [Browsable(false)]
        public int Count {
            get {
                return Rows.Count;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColSessionID {
            get {
                return this.columnSessionID;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColPersInit {
            get {
                return this.columnPersInit;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColLogon {
            get {
                return this.columnLogon;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColLogout {
            get {
                return this.columnLogout;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColStatus {
            get {
                return this.columnStatus;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColMachineName {
            get {
                return this.columnMachineName;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColSysVersion {
            get {
                return this.columnSysVersion;
            }
        }
        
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
        /// Enumerates the underlying rows as object, in their order within Rows.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() {
            return Rows.GetEnumerator();
        }
        
        /// <summary>
        /// Returns null once index reaches Count, for example this[5] when only five rows exist. A
        /// negative index still throws.
        /// </summary>
        public SysUsageTableRow this[int index] {
            get {
                if ((Rows.Count <= index)) {
                    return null;
                }
                return ((SysUsageTableRow)(Rows[index]));
            }
        }

        /// <summary>
        /// The add fails if any required column is DBNull or if SessionID duplicates an existing
        /// row.
        /// </summary>
        public void AddRow(SysUsageTableRow row) 
        {
            Rows.Add(row);
        }
        
        /// <summary>
        /// The new row comes from NewRowFromBuilder, so the cast cannot fail; the row stays outside
        /// Rows until AddRow.
        /// </summary>
        public SysUsageTableRow NewRow() {
            return ((SysUsageTableRow)(base.NewRow()));
        }
        
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
            return new SysUsageTableRow(builder);
        }
        
        /// <summary>
        /// Removes the row from Rows directly rather than marking it Deleted, so it leaves no
        /// pending delete.
        /// </summary>
        public void RemoveRow(SysUsageTableRow row) {
            Rows.Remove(row);
        }
        
        protected override System.Type GetRowType() {
            return typeof(SysUsageTableRow);
        }
        
        /// <summary>
        /// Finds the row by primary key and returns null when no row has that SessionID.
        /// </summary>
        public SysUsageTableRow FindBySessionID(int sessionID) {
            return ((SysUsageTableRow)(Rows.Find(new object[] {
                        sessionID})));
        }
    }
    
    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    public class SysUsageTableRow : DataRow {
        
        /// <summary>
        /// Internal, so rows can only be obtained through the table's NewRow.
        /// </summary>
        internal SysUsageTableRow(DataRowBuilder rb) : 
                base(rb) {
        }
        
        public SysUsageTable Table {
            get {
                return ((SysUsageTable)(base.Table));
            }
        }

        /// <summary>
        /// Every Val property is typed object and goes through the cached column. A cell with no
        /// value reads as DBNull.Value, and a deleted row throws on read.
        /// </summary>
        public object ValSessionID {
            get {
                return base[this.Table.ColSessionID];
            }
            set {
                base[this.Table.ColSessionID] = value;
            }
        }
        
        public object ValPersInit {
            get {
                return base[this.Table.ColPersInit];
            }
            set {
                base[this.Table.ColPersInit] = value;
            }
        }
        
        /// <summary>
        /// The column converts assigned values to DateTime, so a value that cannot be converted is
        /// rejected.
        /// </summary>
        public object ValLogon {
            get {
                return base[this.Table.ColLogon];
            }
            set {
                base[this.Table.ColLogon] = value;
            }
        }
        
        /// <summary>
        /// Reads DBNull.Value until a Logout value has been assigned.
        /// </summary>
        public object ValLogout {
            get {
                return base[this.Table.ColLogout];
            }
            set {
                base[this.Table.ColLogout] = value;
            }
        }
        
        public object ValStatus {
            get {
                return base[this.Table.ColStatus];
            }
            set {
                base[this.Table.ColStatus] = value;
            }
        }
        
        public object ValMachineName {
            get {
                return base[this.Table.ColMachineName];
            }
            set {
                base[this.Table.ColMachineName] = value;
            }
        }
        
        public object ValSysVersion {
            get {
                return base[this.Table.ColSysVersion];
            }
            set {
                base[this.Table.ColSysVersion] = value;
            }
        }
    }
}
