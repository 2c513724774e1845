/*
 * Defines a typed DataTable named "TaxonParentage" with 18 columns and a primary key on
 * ValTaxonID, which FindByTaxonID uses to fetch one row. The parameterless constructor builds the
 * columns in InitClass between BeginInit and EndInit. The serialization constructor and Clone
 * rebind the cached column fields by name through InitVars. CreateInstance makes schema copies
 * come back as TaxonParentageTable. NewRowFromBuilder makes every row a TaxonParentageTableRow.
 */
namespace Pellavo.Data.Common {
    using System.Collections;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    ///Represents a strongly typed data table.
    ///</summary>

    [Serializable()]
    [DesignTimeVisible(true)]
    public class TaxonParentageTable : System.Data.DataTable, IEnumerable {
        
        /// <summary>
        ///Represents the name of the DataTable.
        ///</summary>

        [NonSerialized()]
        public const string BaseTableName = "TaxonParentage";

        /// <summary>
        /// The column fields are [NonSerialized], so they are null after deserialization until
        /// InitVars reads them again from Columns.
        /// </summary>
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colTaxonID;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colTaxonID1;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colTaxonID2;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colSex1;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colSex2;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colPerc1;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colPerc2;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colCertain1;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colCertain2;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colBreederName;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colBreederDate;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colRegisterName;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colRegisterDate;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colComment;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colRegInit;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colRegDate;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colModInit;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colModDate;
        
        public TaxonParentageTable() {
            // TableName is set before InitClass because the key constraint name is built from it,
            // giving "TaxonParentage_PK".
            this.TableName = "TaxonParentage";
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        ///Initializes a new instance of TaxonParentageTable class from the specified table.
        ///</summary>

        public TaxonParentageTable(System.Data.DataTable table) {
            // Copies only table-level settings and adds no columns, so the column fields stay null
            // here. The source table must belong to a DataSet, because each comparison reads
            // table.DataSet.
            this.TableName = table.TableName;
            // CaseSensitive, Locale and Namespace are copied only where the source table differs
            // from its DataSet.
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
        ///Initializes a new instance of TaxonParentageTable class with protected properties for Serialization.
        ///</summary>

        protected TaxonParentageTable(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
            // After the base restores columns and rows, InitVars rebinds the fields; until then
            // every Col property returns null.
            this.InitVars();
        }

        private void InitClass() {
            // The culture is taken from the constructing thread, so string comparison and sorting
            // follow it from then on.
            this.Locale = new System.Globalization.CultureInfo(
                    System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            this.colTaxonID = new DataColumn("ValTaxonID", typeof(int), null,
                    System.Data.MappingType.Element);
            // Five columns refuse DBNull: ValTaxonID, ValRegInit, ValRegDate, ValModInit and
            // ValModDate. Since every default is DBNull, all five must be set before a row is
            // added.
            this.colTaxonID.AllowDBNull = false;
            this.colTaxonID.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colTaxonID);
            // ValTaxonID1 and ValTaxonID2 are nullable ints with no key or relation here, so a row
            // may leave either empty.
            this.colTaxonID1 = new DataColumn("ValTaxonID1", typeof(int), null,
                    System.Data.MappingType.Element);
            this.colTaxonID1.AllowDBNull = true;
            this.colTaxonID1.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colTaxonID1);
            this.colTaxonID2 = new DataColumn("ValTaxonID2", typeof(int), null,
                    System.Data.MappingType.Element);
            this.colTaxonID2.AllowDBNull = true;
            this.colTaxonID2.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colTaxonID2);
            // ValSex1 and ValSex2 are nullable ints, and no range is enforced on them here.
            this.colSex1 = new DataColumn("ValSex1", typeof(int), null,
                    System.Data.MappingType.Element);
            this.colSex1.AllowDBNull = true;
            this.colSex1.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colSex1);
            this.colSex2 = new DataColumn("ValSex2", typeof(int), null,
                    System.Data.MappingType.Element);
            this.colSex2.AllowDBNull = true;
            this.colSex2.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colSex2);
            // ValPerc1 and ValPerc2 are short, so a value such as 40000 cannot be stored; no rule
            // here keeps them within any narrower range.
            this.colPerc1 = new DataColumn("ValPerc1", typeof(short), null,
                    System.Data.MappingType.Element);
            this.colPerc1.AllowDBNull = true;
            this.colPerc1.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colPerc1);
            this.colPerc2 = new DataColumn("ValPerc2", typeof(short), null,
                    System.Data.MappingType.Element);
            this.colPerc2.AllowDBNull = true;
            this.colPerc2.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colPerc2);
            // ValCertain1 and ValCertain2 are nullable bools with three states: true, false or
            // DBNull.
            this.colCertain1 = new DataColumn("ValCertain1", typeof(bool), null,
                    System.Data.MappingType.Element);
            this.colCertain1.AllowDBNull = true;
            this.colCertain1.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colCertain1);
            this.colCertain2 = new DataColumn("ValCertain2", typeof(bool), null,
                    System.Data.MappingType.Element);
            this.colCertain2.AllowDBNull = true;
            this.colCertain2.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colCertain2);
            this.colBreederName = new DataColumn("ValBreederName", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colBreederName.AllowDBNull = true;
            this.colBreederName.MaxLength = 150;
            this.colBreederName.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colBreederName);
            // ValBreederDate is kept as text rather than DateTime, so no date check is applied;
            // only the 10-character limit is enforced.
            this.colBreederDate = new DataColumn("ValBreederDate", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colBreederDate.AllowDBNull = true;
            this.colBreederDate.MaxLength = 10;
            this.colBreederDate.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colBreederDate);
            this.colRegisterName = new DataColumn("ValRegisterName", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colRegisterName.AllowDBNull = true;
            this.colRegisterName.MaxLength = 150;
            this.colRegisterName.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colRegisterName);
            // ValRegisterDate follows the same rule as ValBreederDate, text of at most 10
            // characters.
            this.colRegisterDate = new DataColumn("ValRegisterDate", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colRegisterDate.AllowDBNull = true;
            this.colRegisterDate.MaxLength = 10;
            this.colRegisterDate.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colRegisterDate);
            this.colComment = new DataColumn("ValComment", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colComment.AllowDBNull = true;
            this.colComment.MaxLength = 512;
            this.colComment.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colComment);
            this.colRegInit = new DataColumn("ValRegInit", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colRegInit.AllowDBNull = false;
            this.colRegInit.MaxLength = 10;
            this.colRegInit.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colRegInit);
            // Unlike the two text dates above, ValRegDate and ValModDate are typed DateTime and
            // required.
            this.colRegDate = new DataColumn("ValRegDate", typeof(System.DateTime), null,
                    System.Data.MappingType.Element);
            this.colRegDate.AllowDBNull = false;
            this.colRegDate.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colRegDate);
            this.colModInit = new DataColumn("ValModInit", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colModInit.AllowDBNull = false;
            this.colModInit.MaxLength = 10;
            this.colModInit.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colModInit);
            this.colModDate = new DataColumn("ValModDate", typeof(System.DateTime), null,
                    System.Data.MappingType.Element);
            this.colModDate.AllowDBNull = false;
            this.colModDate.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colModDate);
            // Making ValTaxonID the primary key gives each ValTaxonID value at most one row and
            // lets FindByTaxonID search on it; adding a second row with the same id throws a
            // ConstraintException.
            this.Constraints.Add(TableName + "_PK",
                    new DataColumn[] { this.colTaxonID }, true);
            this.ExtendedProperties.Add("TableGenerator", "");
        }

        /// <summary>
        /// Looks each column up by name; a name missing from Columns leaves its field null, and any
        /// Col property then returns null.
        /// </summary>
        internal void InitVars() {
            this.colTaxonID = base.Columns["ValTaxonID"];
            this.colTaxonID1 = base.Columns["ValTaxonID1"];
            this.colTaxonID2 = base.Columns["ValTaxonID2"];
            this.colSex1 = base.Columns["ValSex1"];
            this.colSex2 = base.Columns["ValSex2"];
            this.colPerc1 = base.Columns["ValPerc1"];
            this.colPerc2 = base.Columns["ValPerc2"];
            this.colCertain1 = base.Columns["ValCertain1"];
            this.colCertain2 = base.Columns["ValCertain2"];
            this.colBreederName = base.Columns["ValBreederName"];
            this.colBreederDate = base.Columns["ValBreederDate"];
            this.colRegisterName = base.Columns["ValRegisterName"];
            this.colRegisterDate = base.Columns["ValRegisterDate"];
            this.colComment = base.Columns["ValComment"];
            this.colRegInit = base.Columns["ValRegInit"];
            this.colRegDate = base.Columns["ValRegDate"];
            this.colModInit = base.Columns["ValModInit"];
            this.colModDate = base.Columns["ValModDate"];
        }

        /// <summary>
        /// DataTable calls this when it needs a new empty table of the same kind, as in Clone, so
        /// copies run this class's constructor.
        /// </summary>
        protected override DataTable CreateInstance() {
            return new TaxonParentageTable();
        }

        /// <summary>
        /// The cast holds because base.Clone builds the copy through CreateInstance. InitVars then
        /// reads each field from the copy's own Columns by name.
        /// </summary>
        public override DataTable Clone() {
            TaxonParentageTable clone = ((TaxonParentageTable)(base.Clone()));
            clone.InitVars();
            return clone;
        }
        
        /// <summary>
        /// Counts every entry in Rows, which includes rows marked Deleted until AcceptChanges.
        /// </summary>
        [Browsable(false)]
        public int Count {
            get {
                return this.Rows.Count;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColTaxonID {
            get {
                return this.colTaxonID;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColTaxonID1 {
            get {
                return this.colTaxonID1;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColTaxonID2 {
            get {
                return this.colTaxonID2;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColSex1 {
            get {
                return this.colSex1;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColSex2 {
            get {
                return this.colSex2;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColPerc1 {
            get {
                return this.colPerc1;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColPerc2 {
            get {
                return this.colPerc2;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColCertain1 {
            get {
                return this.colCertain1;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColCertain2 {
            get {
                return this.colCertain2;
            }
        }

        [Browsable(false)]
        public DataColumn ColBreederName {
            get {
                return this.colBreederName;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColBreederDate {
            get {
                return this.colBreederDate;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColRegisterName {
            get {
                return this.colRegisterName;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColRegisterDate {
            get {
                return this.colRegisterDate;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColComment {
            get {
                return this.colComment;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColRegInit {
            get {
                return this.colRegInit;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColRegDate {
            get {
                return this.colRegDate;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColModInit {
            get {
                return this.colModInit;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColModDate {
            get {
                return this.colModDate;
            }
        }
        
        /// <summary>
        /// After InitClass this holds only ValTaxonID; replacing it with a key of another length
        /// makes FindByTaxonID, which passes one value, fail.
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

        /// <summary>
        /// Constraints and Columns hide the base members and only forward to them, kept out of the
        /// property grid and out of designer-generated code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ConstraintCollection Constraints {
            get {
                return base.Constraints;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DataColumnCollection Columns {
            get {
                return base.Columns;
            }
        }

        /// <summary>
        /// Items are typed as object; changing Rows during the loop makes the enumerator throw.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }
        
        /// <summary>
        /// An index at or past Count returns null instead of throwing; with Count 4, index 3 is the
        /// last row and index 4 is null. A negative index fails inside Rows.
        /// </summary>
        public TaxonParentageTableRow this[int index] {
            get {
                if ((this.Rows.Count <= index)) {
                    return null;
                }
                return ((TaxonParentageTableRow)(this.Rows[index]));
            }
        }

        /// <summary>
        /// The row must come from this table's NewRow with its five required cells set and a
        /// ValTaxonID not already present, or Rows.Add throws.
        /// </summary>
        public void AddRow(TaxonParentageTableRow row) {
            this.Rows.Add(row);
        }

        /// <summary>
        /// Returns a detached row with all cells DBNull; it is not in Rows until AddRow.
        /// </summary>
        public TaxonParentageTableRow NewRow() {
            return ((TaxonParentageTableRow)(base.NewRow()));
        }

        /// <summary>
        /// The base NewRow calls this, so every row is a TaxonParentageTableRow and the casts in
        /// NewRow, the indexer and FindByTaxonID hold.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
            return new TaxonParentageTableRow(builder);
        }

        /// <summary>
        /// Rows.Remove drops the row at once instead of marking it Deleted, so no pending deletion
        /// is left.
        /// </summary>
        public void RemoveRow(TaxonParentageTableRow row) {
            this.Rows.Remove(row);
        }

        /// <summary>
        /// DataTable uses this type when it builds row arrays, such as the result of Select.
        /// </summary>
        protected override Type GetRowType() {
            return typeof(TaxonParentageTableRow);
        }

        /// <summary>
        /// Rows.Find searches the primary key for this one value and returns null when no row
        /// matches, so the caller gets null rather than an exception. Looking up 7 returns the row
        /// whose ValTaxonID is 7.
        /// </summary>
        public TaxonParentageTableRow FindByTaxonID(int taxonID) {
            return ((TaxonParentageTableRow)(this.Rows.Find(new object[] {
                        taxonID})));
        }
    }
}
