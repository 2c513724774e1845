/*
 * Defines a typed DataTable for SysUnit rows together with its row class. InitClass defines six
 * columns, of which SysUnitID, UnitText, Type and Class are required, and makes the integer
 * SysUnitID the primary key. Only the parameterless constructor runs InitClass. Deserialization
 * and Clone rely on InitVars to point the non-serialized column fields at the columns that
 * actually exist. Rows are made with NewRow, filled through the row's Val properties, added with
 * AddRow and found by key with FindBySysUnitID; every accessor goes through the cached fields, so
 * those fields must be bound before any row is used.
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
    public class SysUnitTable : DataTable, System.Collections.IEnumerable {
        
        /// <summary>
        /// With the parameterless constructor, TableName takes this value and the key constraint is
        /// named "SysUnitKey1".
        /// </summary>
        [NonSerialized()]
        public const string BaseTableName = "SysUnit";
        
        /// <summary>
        /// Holds the key column; the row accessors and Rows.Find both depend on this reference
        /// being current.
        /// </summary>
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnSysUnitID;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnUnitText;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnType;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnAssembly;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnClass;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnEnabled;
        
        /// <summary>
        /// Only this constructor creates the columns and the key. InitClass runs between BeginInit
        /// and EndInit, the initialization pair that DataTable implements.
        /// </summary>
        public SysUnitTable() : 
                base(BaseTableName) {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Copies table-level settings only, so the result has no columns and the Col properties
        /// return null. table must belong to a DataSet because its DataSet is read. Settings equal
        /// to the DataSet's values are left at this table's defaults.
        /// </summary>
        public SysUnitTable(System.Data.DataTable table) : 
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
        /// Columns are restored by the base from the serialized form. InitVars then restores the
        /// field references that serialization skips.
        /// </summary>
        protected SysUnitTable(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
            this.InitVars();
        }
        
        private void InitClass() {
            this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            // SysUnitID has no default value and does not allow DBNull, so a new row must have its
            // ID set before AddRow or the add fails.
            this.columnSysUnitID = new DataColumn("SysUnitID", typeof(int), string.Empty, MappingType.Element);
            this.columnSysUnitID.AllowDBNull = false;
            this.columnSysUnitID.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.columnSysUnitID);
            this.columnUnitText = new DataColumn("UnitText", typeof(string), string.Empty, MappingType.Element);
            this.columnUnitText.AllowDBNull = false;
            this.columnUnitText.MaxLength = 50;
            this.columnUnitText.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.columnUnitText);
            // Like SysUnitID, Type is a required int; a row that leaves it as DBNull cannot be
            // added.
            this.columnType = new DataColumn("Type", typeof(int), string.Empty, MappingType.Element);
            this.columnType.AllowDBNull = false;
            this.columnType.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.columnType);
            // Assembly is the only optional string here and may stay DBNull; a value longer than
            // 50 characters is rejected.
            this.columnAssembly = new DataColumn("Assembly", typeof(string), string.Empty, MappingType.Element);
            this.columnAssembly.AllowDBNull = true;
            this.columnAssembly.MaxLength = 50;
            this.columnAssembly.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.columnAssembly);
            // Class is required and holds at most 50 characters, the same limit as UnitText.
            this.columnClass = new DataColumn("Class", typeof(string), string.Empty, MappingType.Element);
            this.columnClass.AllowDBNull = false;
            this.columnClass.MaxLength = 50;
            this.columnClass.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.columnClass);
            // Enabled allows DBNull, so reading it as bool requires a DBNull check first; casting
            // DBNull.Value to bool throws InvalidCastException.
            this.columnEnabled = new DataColumn("Enabled", typeof(bool), string.Empty, MappingType.Element);
            this.columnEnabled.AllowDBNull = true;
            this.columnEnabled.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.columnEnabled);
            // Marking the constraint as the primary key sets PrimaryKey to SysUnitID, which is
            // what FindBySysUnitID depends on.
            Constraints.Add((this.TableName + "Key1"), new DataColumn[] {
                        this.columnSysUnitID}, true);
            this.ExtendedProperties.Add(("CodeGenerationDesigner_DisplayColumns"), string.Empty);
        }
        
        /// <summary>
        /// Lookups are by column name, so renaming a column in InitClass also requires changing the
        /// matching name here.
        /// </summary>
        internal void InitVars() {
            this.columnSysUnitID = Columns["SysUnitID"];
            this.columnUnitText = Columns["UnitText"];
            this.columnType = Columns["Type"];
            this.columnAssembly = Columns["Assembly"];
            this.columnClass = Columns["Class"];
            this.columnEnabled = Columns["Enabled"];
        }
        
        /// <summary>
        /// The base creates copies through this override, so Clone and Copy results are
        /// SysUnitTable instances.
        /// </summary>
        protected override DataTable CreateInstance() {
            return new SysUnitTable();
        }
        
        /// <summary>
        /// InitVars runs on the clone so that its Col properties refer to its own columns rather
        /// than to this table's.
        /// </summary>
        public override DataTable Clone() {
            SysUnitTable cln = ((SysUnitTable)(base.Clone()));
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
        public DataColumn ColSysUnitID {
            get {
                return this.columnSysUnitID;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColUnitText {
            get {
                return this.columnUnitText;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColType {
            get {
                return this.columnType;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColAssembly {
            get {
                return this.columnAssembly;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColClass {
            get {
                return this.columnClass;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColEnabled {
            get {
                return this.columnEnabled;
            }
        }
        
        /// <summary>
        /// Hides the base property but only forwards to it; Browsable(false) keeps it out of
        /// designer property grids.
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
        /// Yields the rows as object, so each must be cast to SysUnitTableRow; the sequence
        /// includes rows whose state is Deleted.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() {
            return Rows.GetEnumerator();
        }
        
        /// <summary>
        /// Gives null for an index at or beyond Count instead of throwing; for example, with two
        /// rows, this[2] is null.
        /// </summary>
        public SysUnitTableRow this[int index] {
            get {
                if ((Rows.Count <= index)) {
                    return null;
                }
                return ((SysUnitTableRow)(Rows[index]));
            }
        }

        /// <summary>
        /// Fails if SysUnitID, UnitText, Type or Class is DBNull, or if another row already has the
        /// same SysUnitID.
        /// </summary>
        public void AddRow(SysUnitTableRow row) 
        {
            Rows.Add(row);
        }
        
        public SysUnitTableRow NewRow() {
            return ((SysUnitTableRow)(base.NewRow()));
        }
        
        /// <summary>
        /// The base calls this whenever it makes a row, so every row in this table is a
        /// SysUnitTableRow.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
            return new SysUnitTableRow(builder);
        }
        
        /// <summary>
        /// Takes the row out of the table immediately instead of marking it Deleted, so no pending
        /// delete remains.
        /// </summary>
        public void RemoveRow(SysUnitTableRow row) {
            Rows.Remove(row);
        }
        
        protected override System.Type GetRowType() {
            return typeof(SysUnitTableRow);
        }
        
        /// <summary>
        /// Boxes the id as the single key value; the result is null when no row has that id.
        /// </summary>
        public SysUnitTableRow FindBySysUnitID(int sysUnitID) {
            return ((SysUnitTableRow)(Rows.Find(new object[] {
                        sysUnitID})));
        }
    }
    
    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    public class SysUnitTableRow : DataRow {
        
        /// <summary>
        /// Internal, so only the table's row builder creates instances.
        /// </summary>
        internal SysUnitTableRow(DataRowBuilder rb) : 
                base(rb) {
        }
        
        /// <summary>
        /// The cast succeeds because this table only ever produces SysUnitTableRow instances.
        /// </summary>
        public SysUnitTable Table {
            get {
                return ((SysUnitTable)(base.Table));
            }
        }

        /// <summary>
        /// Reads and writes through the table's cached column, so it fails if that field is null;
        /// an empty cell reads as DBNull.Value.
        /// </summary>
        public object ValSysUnitID {
            get {
                return base[this.Table.ColSysUnitID];
            }
            set {
                base[this.Table.ColSysUnitID] = value;
            }
        }
        
        public object ValUnitText {
            get {
                return base[this.Table.ColUnitText];
            }
            set {
                base[this.Table.ColUnitText] = value;
            }
        }
        
        public object ValType {
            get {
                return base[this.Table.ColType];
            }
            set {
                base[this.Table.ColType] = value;
            }
        }
        
        public object ValAssembly {
            get {
                return base[this.Table.ColAssembly];
            }
            set {
                base[this.Table.ColAssembly] = value;
            }
        }
        
        public object ValClass {
            get {
                return base[this.Table.ColClass];
            }
            set {
                base[this.Table.ColClass] = value;
            }
        }
        
        /// <summary>
        /// Assigned values are converted to bool by the column, and an unset cell reads as
        /// DBNull.Value.
        /// </summary>
        public object ValEnabled {
            get {
                return base[this.Table.ColEnabled];
            }
            set {
                base[this.Table.ColEnabled] = value;
            }
        }
    }
}
