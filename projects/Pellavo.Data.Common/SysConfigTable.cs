/*
 * Defines a typed DataTable for SysConfig rows and a row class whose properties read and write
 * cells through the table's cached DataColumn fields. Only the parameterless constructor builds
 * the schema, in InitClass, and it makes the unique SysKey string the primary key. The
 * serialization constructor and Clone instead rebind those fields by column name in InitVars,
 * because the fields are not serialized and a clone holds its own column objects. Rows come from
 * NewRow, which the base routes through NewRowFromBuilder so each is a SysConfigTableRow, and they
 * stay detached until AddRow; FindBySysKey searches the primary key.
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
    public class SysConfigTable : DataTable, System.Collections.IEnumerable {
        
        /// <summary>
        /// When the parameterless constructor is used, TableName equals this value, so InitClass
        /// names the key constraint "SysConfigKey1".
        /// </summary>
        [NonSerialized()]
        public const string BaseTableName = "SysConfig";
        
        /// <summary>
        /// Cached column references behind the Col properties and the row accessors. Because they
        /// are NonSerialized, InitVars must set them again after deserialization or cloning.
        /// </summary>
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnSysKey;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnSysValue;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnSysDescr;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnSysAccess;
        
        public SysConfigTable() : 
                base(BaseTableName) {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Copies only table-level settings from table: no columns, constraints or rows are copied,
        /// and neither InitClass nor InitVars runs, so the Col properties stay null. table must
        /// belong to a DataSet because its DataSet's settings are read. CaseSensitive, Locale and
        /// Namespace are copied only where table differs from its DataSet, and Locale is compared
        /// by culture name.
        /// </summary>
        public SysConfigTable(System.Data.DataTable table) : 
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
        /// The base restores the columns from the serialized data, and InitVars then binds the
        /// non-serialized fields to them by name.
        /// </summary>
        protected SysConfigTable(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
            this.InitVars();
        }
        
        private void InitClass() {
            // Builds a fresh CultureInfo from the current thread culture's name; the table uses it
            // when it compares strings for sorting, filtering and key lookups.
            this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            // SysKey is required and holds at most 20 characters. Assigning a longer string fails,
            // and adding a row whose SysKey is still DBNull fails because AllowDBNull is false.
            this.columnSysKey = new DataColumn("SysKey", typeof(string), string.Empty, MappingType.Element);
            this.columnSysKey.AllowDBNull = false;
            this.columnSysKey.MaxLength = 20;
            this.columnSysKey.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.columnSysKey);
            this.columnSysValue = new DataColumn("SysValue", typeof(string), string.Empty, MappingType.Element);
            this.columnSysValue.AllowDBNull = true;
            this.columnSysValue.MaxLength = 2048;
            this.columnSysValue.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.columnSysValue);
            this.columnSysDescr = new DataColumn("SysDescr", typeof(string), string.Empty, MappingType.Element);
            this.columnSysDescr.AllowDBNull = true;
            this.columnSysDescr.MaxLength = 30;
            this.columnSysDescr.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.columnSysDescr);
            // SysAccess is typed short, so values set through ValSysAccess are converted on
            // assignment; an int such as 40000 lies outside the short range and is rejected.
            this.columnSysAccess = new DataColumn("SysAccess", typeof(short), string.Empty, MappingType.Element);
            this.columnSysAccess.AllowDBNull = true;
            this.columnSysAccess.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.columnSysAccess);
            // The true argument makes this unique constraint the primary key, which is the index
            // Rows.Find searches in FindBySysKey. A second row with an equal SysKey is rejected
            // when it is added.
            Constraints.Add((this.TableName + "Key1"), new DataColumn[] {
                        this.columnSysKey}, true);
            this.ExtendedProperties.Add(("CodeGenerationDesigner_DisplayColumns"), string.Empty);
        }
        
        /// <summary>
        /// Looks each column up by name; if a column is absent, its field is left null and the
        /// matching accessor fails.
        /// </summary>
        internal void InitVars() {
            this.columnSysKey = Columns["SysKey"];
            this.columnSysValue = Columns["SysValue"];
            this.columnSysDescr = Columns["SysDescr"];
            this.columnSysAccess = Columns["SysAccess"];
        }
        
        protected override DataTable CreateInstance() {
            return new SysConfigTable();
        }
        
        /// <summary>
        /// The clone's columns are different objects from this table's, so the fields must be
        /// rebound or they would keep pointing at the source table's columns.
        /// </summary>
        public override DataTable Clone() {
            SysConfigTable cln = ((SysConfigTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        [Browsable(false)]
        public int Count {
            get {
                return Rows.Count;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColSysKey {
            get {
                return this.columnSysKey;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColSysValue {
            get {
                return this.columnSysValue;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColSysDescr {
            get {
                return this.columnSysDescr;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColSysAccess {
            get {
                return this.columnSysAccess;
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
        
        public System.Collections.IEnumerator GetEnumerator() {
            return Rows.GetEnumerator();
        }
        
        /// <summary>
        /// Returns null when index is at or beyond Count, for example index 3 in a three-row table.
        /// A negative index is passed on to Rows, which throws.
        /// </summary>
        public SysConfigTableRow this[int index] {
            get {
                if ((Rows.Count <= index)) {
                    return null;
                }
                return ((SysConfigTableRow)(Rows[index]));
            }
        }

        /// <summary>
        /// row must have come from this table's NewRow. The add fails if SysKey is DBNull, if the
        /// SysKey already exists, or if the row is already in a table.
        /// </summary>
        public void AddRow(SysConfigTableRow row) 
        {
            Rows.Add(row);
        }
        
        /// <summary>
        /// base.NewRow creates the row through NewRowFromBuilder, so this cast always holds; the
        /// new row is detached and every column holds DBNull.
        /// </summary>
        public SysConfigTableRow NewRow() {
            return ((SysConfigTableRow)(base.NewRow()));
        }
        
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
            return new SysConfigTableRow(builder);
        }
        
        public void RemoveRow(SysConfigTableRow row) {
            Rows.Remove(row);
        }
        
        protected override System.Type GetRowType() {
            return typeof(SysConfigTableRow);
        }
        
        /// <summary>
        /// Returns null when no row has this key. String matching follows the table's CaseSensitive
        /// and Locale settings.
        /// </summary>
        public SysConfigTableRow FindBySysKey(string sysKey) {
            return ((SysConfigTableRow)(Rows.Find(new object[] {
                        sysKey})));
        }
    }
    
    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    public class SysConfigTableRow : DataRow {
        
        internal SysConfigTableRow(DataRowBuilder rb) : 
                base(rb) {
        }
        
        public SysConfigTable Table {
            get {
                return ((SysConfigTable)(base.Table));
            }
        }

        /// <summary>
        /// Each value is untyped: an empty cell reads as DBNull.Value, and reading a row that has
        /// been deleted throws.
        /// </summary>
        public object ValSysKey {
            get {
                return base[this.Table.ColSysKey];
            }
            set {
                base[this.Table.ColSysKey] = value;
            }
        }
        
        public object ValSysValue {
            get {
                return base[this.Table.ColSysValue];
            }
            set {
                base[this.Table.ColSysValue] = value;
            }
        }
        
        public object ValSysDescr {
            get {
                return base[this.Table.ColSysDescr];
            }
            set {
                base[this.Table.ColSysDescr] = value;
            }
        }
        
        public object ValSysAccess {
            get {
                return base[this.Table.ColSysAccess];
            }
            set {
                base[this.Table.ColSysAccess] = value;
            }
        }
    }
}
