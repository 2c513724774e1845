/*
 * Defines a typed DataTable whose rows hold document data (description, filename, type, byte
 * content, rank, modifier initials and date) keyed by TaxonDocID, plus its row class. The default
 * constructor builds the schema in InitClass and caches each column in a field. The
 * deserialization constructor and Clone instead rebind those fields by name through InitVars. Rows
 * come out of NewRowFromBuilder as TaxonDocTableRow, whose Val* properties read and write through
 * the table's cached columns, so those fields must be set before any row accessor is used.
 */
namespace Pellavo.Data.Common
{
    using System;
    using System.Data;
    using System.Collections;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [Serializable()]
    [DesignTimeVisible(true)]
    public class TaxonDocTable : DataTable, System.Collections.IEnumerable {
        
        /// <summary>
        /// Used as the table name by the parameterless constructor, which makes the key constraint
        /// built in InitClass "TaxonDoc_Index10".
        /// </summary>
        [NonSerialized()]
        public const string BaseTableName = "TaxonDoc";
        
        /// <summary>
        /// Column fields are NonSerialized, so after deserialization or cloning they stay unset
        /// until InitVars looks the columns up again by name.
        /// </summary>
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnTaxonDocID;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnTaxonID;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnDocDescr;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnDocFilename;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnDocType;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnDocContent;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnDocRank;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnModInit;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnModDate;
        
        public TaxonDocTable() : 
                base(BaseTableName) {
            // InitClass runs between BeginInit and EndInit, so the columns and the key constraint
            // are added while the table is marked as initializing.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
		/// <summary>
		/// Copies table-level settings only and builds no columns, so the Col* fields stay null and
		/// FindByTaxonDocID has no primary key to search. The source table must belong to a
		/// DataSet, since its DataSet is dereferenced.
		/// </summary>
		public TaxonDocTable(DataTable table) : 
                base (table.TableName) {
            // CaseSensitive, Locale and Namespace are copied only where the source overrides its
            // DataSet's value; otherwise this table keeps its own default. Locales are compared by
            // their string names.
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
        
        protected TaxonDocTable(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
            // The base constructor restores the columns from the serialized data; this call then
            // binds the NonSerialized column fields to them.
            this.InitVars();
		}
		
		private void InitClass() {
            // The Locale is a fresh CultureInfo built from the current thread's culture name, so
            // the table's string comparisons follow the culture of the thread that created it.
            this.Locale = new System.Globalization.CultureInfo(
				System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            this.columnTaxonDocID = new DataColumn("TaxonDocID", typeof(System.Int32), string.Empty, System.Data.MappingType.Element);
            // Columns that disallow DBNull also default to DBNull, so every required column must
            // be set before a new row is added. For example, a NewRow with only TaxonDocID filled
            // fails on AddRow because TaxonID is still DBNull.
            this.columnTaxonDocID.AllowDBNull = false;
            this.columnTaxonDocID.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnTaxonDocID);
            this.columnTaxonID = new DataColumn("TaxonID", typeof(System.Int32), string.Empty, System.Data.MappingType.Element);
            this.columnTaxonID.AllowDBNull = false;
            this.columnTaxonID.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnTaxonID);
            this.columnDocDescr = new DataColumn("DocDescr", typeof(string), string.Empty, System.Data.MappingType.Element);
            this.columnDocDescr.AllowDBNull = false;
            // MaxLength limits strings to 512 characters here, 100 for DocFilename and 10 for
            // DocType and ModInit. Assigning a longer string throws.
            this.columnDocDescr.MaxLength = 512;
            this.columnDocDescr.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnDocDescr);
            this.columnDocFilename = new DataColumn("DocFilename", typeof(string), string.Empty, System.Data.MappingType.Element);
            this.columnDocFilename.AllowDBNull = false;
            this.columnDocFilename.MaxLength = 100;
            this.columnDocFilename.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnDocFilename);
            this.columnDocType = new DataColumn("DocType", typeof(string), string.Empty, System.Data.MappingType.Element);
            this.columnDocType.AllowDBNull = false;
            this.columnDocType.MaxLength = 10;
            this.columnDocType.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnDocType);
            this.columnDocContent = new DataColumn("DocContent", typeof(System.Byte[]), string.Empty, System.Data.MappingType.Element);
            this.columnDocContent.AllowDBNull = false;
            this.columnDocContent.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnDocContent);
            this.columnDocRank = new DataColumn("DocRank", typeof(System.Int32), string.Empty, System.Data.MappingType.Element);
            // DocRank is the only column that accepts DBNull.
            this.columnDocRank.AllowDBNull = true;
            this.columnDocRank.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnDocRank);
            this.columnModInit = new DataColumn("ModInit", typeof(string), string.Empty, System.Data.MappingType.Element);
            this.columnModInit.AllowDBNull = false;
            this.columnModInit.MaxLength = 10;
            this.columnModInit.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnModInit);
            this.columnModDate = new DataColumn("ModDate", typeof(System.DateTime), string.Empty, System.Data.MappingType.Element);
            this.columnModDate.AllowDBNull = false;
            this.columnModDate.DefaultValue = System.Convert.DBNull;
            this.Columns.Add(this.columnModDate);
            // The true argument makes this unique constraint the table's primary key. That key is
            // what lets Rows.Find in FindByTaxonDocID work, and it rejects two rows with the same
            // TaxonDocID.
            this.Constraints.Add(this.TableName + "_Index10", new DataColumn[] {
                        this.columnTaxonDocID}, true);
            this.ExtendedProperties.Add("Generator_RelatedDBTableName", string.Empty);
        }
        
        /// <summary>
        /// A name that is not in Columns leaves its field null, and later row accessors that use
        /// that column then fail.
        /// </summary>
        internal void InitVars() {
            this.columnTaxonDocID = this.Columns["TaxonDocID"];
            this.columnTaxonID = this.Columns["TaxonID"];
            this.columnDocDescr = this.Columns["DocDescr"];
            this.columnDocFilename = this.Columns["DocFilename"];
            this.columnDocType = this.Columns["DocType"];
            this.columnDocContent = this.Columns["DocContent"];
            this.columnDocRank = this.Columns["DocRank"];
            this.columnModInit = this.Columns["ModInit"];
            this.columnModDate = this.Columns["ModDate"];
        }
        
        /// <summary>
        /// DataTable calls this when it needs a new instance of the same type, as during Clone.
        /// </summary>
        protected override DataTable CreateInstance() {
            return new TaxonDocTable();
        }

        public override DataTable Clone() {
            // The copy's columns are separate objects from this table's, so InitVars must rebind
            // the copy's fields to its own Columns.
            TaxonDocTable resTaxonDocTable = ((TaxonDocTable)(base.Clone()));
            resTaxonDocTable.InitVars();
            return resTaxonDocTable;
        }

        [Browsable(false)]
        public int Count {
            get {
                return this.Rows.Count;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColTaxonDocID {
            get {
                return this.columnTaxonDocID;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColTaxonID {
            get {
                return this.columnTaxonID;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColDocDescr {
            get {
                return this.columnDocDescr;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColDocFilename {
            get {
                return this.columnDocFilename;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColDocType {
            get {
                return this.columnDocType;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColDocContent {
            get {
                return this.columnDocContent;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColDocRank {
            get {
                return this.columnDocRank;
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
        
        /// <summary>
        /// PrimaryKey, Constraints and Columns hide the base members with the same behavior, only
        /// adding attributes that keep them out of the designer's property grid and serialization.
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
        /// Enumerates Rows, so items are typed as object and must be cast to TaxonDocTableRow.
        /// </summary>
        public IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }
        
        public TaxonDocTableRow this[int index] {
            get {
                // An index at or past the end yields null instead of throwing; with 3 rows,
                // this[3] returns null. A negative index still reaches Rows[index], which throws.
                if ((this.Rows.Count <= index)) {
                    return null;
                }
                else {
                    return ((TaxonDocTableRow)(this.Rows[index]));
                }
            }
        }
        
        /// <summary>
        /// The row must come from this table's NewRow and not yet be attached. Rows.Add also checks
        /// the non-null, length and key rules set in InitClass.
        /// </summary>
        public void AddRow(TaxonDocTableRow row) {
            this.Rows.Add(row);
        }
        
        public TaxonDocTableRow NewRow() {
            // The cast holds because base.NewRow builds the row through NewRowFromBuilder below.
            // The row is detached until passed to AddRow.
            return ((TaxonDocTableRow)(base.NewRow()));
        }
        
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
            return new TaxonDocTableRow(builder);
        }
        
        /// <summary>
        /// Rows.Remove drops the row from the collection outright instead of marking it Deleted, so
        /// no pending delete is left in the table's change tracking.
        /// </summary>
        public void RemoveRow(TaxonDocTableRow row) {
            this.Rows.Remove(row);
        }
        
        /// <summary>
        /// Tells DataTable which row type to use when it creates arrays of this table's rows.
        /// </summary>
        protected override Type GetRowType() {
            return typeof(TaxonDocTableRow);
        }
        
        public TaxonDocTableRow FindByTaxonDocID(int taxonDocID) {
            // Searches the primary key set in InitClass and returns null when no row has that ID.
            return ((TaxonDocTableRow)(this.Rows.Find(new object[] {
                        taxonDocID})));
        }
    }
    
    /// <summary>
    /// Has no fields of its own; each property goes through the owning table's cached DataColumn,
    /// so its values follow the column rules set in InitClass.
    /// </summary>
    public class TaxonDocTableRow : DataRow {
        
        /// <summary>
        /// Internal, so outside this assembly rows are obtained only from TaxonDocTable.NewRow.
        /// </summary>
        internal TaxonDocTableRow(DataRowBuilder rb) : 
                base(rb) {
        }
        
        public TaxonDocTable Table {
            get {
                // The cast holds for rows built by TaxonDocTable, the only code shown creating
                // this row type.
                return ((TaxonDocTable)(base.Table));
            }
        }
        
        /// <summary>
        /// Values are typed as object, so callers cast on read. A null column reads back as
        /// DBNull.Value, not null. Setting a value of the wrong type throws when the DataRow
        /// converts it to the column type.
        /// </summary>
        public object ValTaxonDocID {
            get {
                return this[this.Table.ColTaxonDocID];
            }
            set {
                this[this.Table.ColTaxonDocID] = value;
            }
        }
        
        public object ValTaxonID {
            get {
                return this[this.Table.ColTaxonID];
            }
            set {
                this[this.Table.ColTaxonID] = value;
            }
        }
        
        public object ValDocDescr {
            get {
                return this[this.Table.ColDocDescr];
            }
            set {
                this[this.Table.ColDocDescr] = value;
            }
        }
        
        public object ValDocFilename {
            get {
                return this[this.Table.ColDocFilename];
            }
            set {
                this[this.Table.ColDocFilename] = value;
            }
        }
        
        public object ValDocType {
            get {
                return this[this.Table.ColDocType];
            }
            set {
                this[this.Table.ColDocType] = value;
            }
        }
        
        public object ValDocContent {
            get {
                return this[this.Table.ColDocContent];
            }
            set {
                this[this.Table.ColDocContent] = value;
            }
        }
        
        /// <summary>
        /// DocRank is the one property that may be set to DBNull.Value and still pass AddRow.
        /// </summary>
        public object ValDocRank {
            get {
                return this[this.Table.ColDocRank];
            }
            set {
                this[this.Table.ColDocRank] = value;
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
        
        /// <summary>
        /// Holds a DateTime, and it is required like every column except DocRank.
        /// </summary>
        public object ValModDate {
            get {
                return this[this.Table.ColModDate];
            }
            set {
                this[this.Table.ColModDate] = value;
            }
        }
    }
}
