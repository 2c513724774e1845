/*
 * Defines a typed DataTable for TableLocation rows, with five required columns, and its row class.
 * InitClass builds the schema in the parameterless constructor and declares a two-column primary
 * key made of CollID and TableName. Serialization and Clone rebind the non-serialized column
 * fields through InitVars by column name. Rows are created with NewRow, filled through the Col
 * properties or the base row indexer, and added with AddRow. A key lookup goes through the base
 * Rows.Find with the CollID value first and the TableName value second, in the order the key
 * declares.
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
    public class TableLocationTable : DataTable, System.Collections.IEnumerable {
        
        /// <summary>
        /// With the parameterless constructor, TableName is this value, so the composite key is
        /// named "TableLocationKey1".
        /// </summary>
        [NonSerialized()]
        public const string BaseTableName = "TableLocation";
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnCollID;
        
        /// <summary>
        /// Refers to the column named "TableName"; this is a separate thing from the
        /// DataTable.TableName property used when the constraint is named.
        /// </summary>
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnTableName;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnTablePhys;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnModInit;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnModDate;
        
        /// <summary>
        /// Only this constructor calls InitClass, so only tables built this way have the columns
        /// and the composite key.
        /// </summary>
        public TableLocationTable() : 
                base(BaseTableName) {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Copies only table settings from table, with no columns or rows, so the Col properties
        /// stay null. table must belong to a DataSet, because its DataSet's values are compared.
        /// </summary>
        public TableLocationTable(System.Data.DataTable table) : 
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
        /// The base restores the columns, and InitVars restores the field references that are not
        /// serialized.
        /// </summary>
        protected TableLocationTable(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
            this.InitVars();
        }
        
        private void InitClass() {
            this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            // CollID has no default value and does not allow DBNull, so it must be set on each new
            // row before the row is added.
            this.columnCollID = new DataColumn("CollID", typeof(int), string.Empty, MappingType.Element);
            this.columnCollID.AllowDBNull = false;
            this.columnCollID.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.columnCollID);
            this.columnTableName = new DataColumn("TableName", typeof(string), string.Empty, MappingType.Element);
            this.columnTableName.AllowDBNull = false;
            this.columnTableName.MaxLength = 50;
            this.columnTableName.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.columnTableName);
            this.columnTablePhys = new DataColumn("TablePhys", typeof(string), string.Empty, MappingType.Element);
            this.columnTablePhys.AllowDBNull = false;
            this.columnTablePhys.MaxLength = 50;
            this.columnTablePhys.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.columnTablePhys);
            // ModInit is required and limited to 10 characters.
            this.columnModInit = new DataColumn("ModInit", typeof(string), string.Empty, MappingType.Element);
            this.columnModInit.AllowDBNull = false;
            this.columnModInit.MaxLength = 10;
            this.columnModInit.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.columnModInit);
            // Every column in this table is required, ModDate included, so AddRow fails while any
            // cell still holds DBNull.
            this.columnModDate = new DataColumn("ModDate", typeof(DateTime), string.Empty, MappingType.Element);
            this.columnModDate.AllowDBNull = false;
            this.columnModDate.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.columnModDate);
            // this.TableName here is the DataTable property, not the column of the same name, so
            // the constraint gets "TableLocationKey1". The key is the pair (CollID, TableName):
            // rows (1, "A") and (2, "A") can coexist, but a second (1, "A") is rejected.
            Constraints.Add((this.TableName + "Key1"), new DataColumn[] {
                        this.columnCollID,
                        this.columnTableName}, true);
            this.ExtendedProperties.Add(("CodeGenerationDesigner_DisplayColumns"), string.Empty);
        }
        
        /// <summary>
        /// Rebinds by column name; a column that is missing leaves its field null.
        /// </summary>
        internal void InitVars() {
            this.columnCollID = Columns["CollID"];
            this.columnTableName = Columns["TableName"];
            this.columnTablePhys = Columns["TablePhys"];
            this.columnModInit = Columns["ModInit"];
            this.columnModDate = Columns["ModDate"];
        }
        
        protected override DataTable CreateInstance() {
            return new TableLocationTable();
        }
        
        /// <summary>
        /// The clone has its own column objects, so InitVars runs to stop its fields from pointing
        /// at this table's columns.
        /// </summary>
        public override DataTable Clone() {
            TableLocationTable cln = ((TableLocationTable)(base.Clone()));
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
        public DataColumn ColCollID {
            get {
                return this.columnCollID;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColTableName {
            get {
                return this.columnTableName;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColTablePhys {
            get {
                return this.columnTablePhys;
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
        /// Gives null for an index at or beyond Count, while a negative index is passed on to Rows
        /// and throws.
        /// </summary>
        public TableLocationTableRow this[int index] {
            get {
                if ((Rows.Count <= index)) {
                    return null;
                }
                return ((TableLocationTableRow)(Rows[index]));
            }
        }

        /// <summary>
        /// The add fails if any column is DBNull or if the CollID and TableName pair already
        /// exists.
        /// </summary>
        public void AddRow(TableLocationTableRow row) 
        {
            Rows.Add(row);
        }
        
        /// <summary>
        /// base.NewRow builds the row through NewRowFromBuilder, so the cast holds; the row is
        /// detached until AddRow.
        /// </summary>
        public TableLocationTableRow NewRow() {
            return ((TableLocationTableRow)(base.NewRow()));
        }
        
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
            return new TableLocationTableRow(builder);
        }
        
        /// <summary>
        /// Drops the row from Rows at once rather than marking it Deleted.
        /// </summary>
        public void RemoveRow(TableLocationTableRow row) {
            Rows.Remove(row);
        }
        
        protected override System.Type GetRowType() {
            return typeof(TableLocationTableRow);
        }
    }
}
