/*
 * Defines a typed DataTable named "TaxonParentage01" with seven nullable columns, four int ids and
 * three strings of up to 255 characters. ValTaxonIDParent and ValTaxonIDChild together form a
 * composite primary key. InitClass builds the columns and then calls InitConstraints. The
 * serialization constructor and Clone call InitVars to rebind the cached fields by name.
 * CreateInstance and Clone override the base so that copies of the schema come back as
 * TaxonParentage01View objects whose rows are TaxonParentage01ViewRow.
 */
namespace Pellavo.Data.Common {
    using System;
    using System.Data;
    using System.Runtime.Serialization;
    using System.Collections;
    using System.Diagnostics;
    using System.ComponentModel;
    
    /// <summary>
    ///Represents a strongly typed data table.
    ///</summary>

    [Serializable()]
    [DesignTimeVisible(true)]
    public class TaxonParentage01View : DataTable, IEnumerable {
        
        /// <summary>
        ///Represents the name of the DataTable.
        ///</summary>

        [NonSerialized()]
        public const string BaseViewName = "TaxonParentage01";
        
        /// <summary>
        /// The column fields are [NonSerialized], so they are null after deserialization until
        /// InitVars reads them again from Columns.
        /// </summary>
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colTaxonIDParent;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colTaxonID1;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colTaxonID2;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colTaxonIDChild;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colTaxonName1;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colTaxonName2;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colTaxonNameChild;
        
        /// <summary>
        /// TableName is set before InitClass because InitConstraints builds the key name from it,
        /// giving "TaxonParentage01_PK".
        /// </summary>
        public TaxonParentage01View() {
            this.TableName = "TaxonParentage01";
            BeginInit();
            InitClass();
            EndInit();
        }
        
        /// <summary>
        ///Initializes a new instance of TaxonParentage01View class from the specified table.
        ///</summary>

        public TaxonParentage01View(DataTable table) {
            // Copies only table-level settings from table and adds no columns, so the fields stay
            // null here. The source must belong to a DataSet, because each check reads
            // table.DataSet.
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
        ///Initializes a new instance of TaxonParentage01View class with protected properties for Serialization.
        ///</summary>

        protected TaxonParentage01View(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
            // The base rebuilds the columns from info; InitVars then points the cached fields at
            // them so the Col properties work again.
            this.InitVars();
        }

        /// <summary>
        /// Reads the columns through ColTaxonIDParent and ColTaxonIDChild, so it must run after
        /// InitClass has assigned those fields, as InitClass does at its end. The pair must be
        /// unique: rows (5, 9) and (5, 10) can coexist, but a second (5, 9) is refused. Making the
        /// columns the primary key also stops them taking DBNull, despite AllowDBNull being true in
        /// InitClass.
        /// </summary>
        private void InitConstraints() {
            Constraints.Add(TableName + "_PK",
                new DataColumn[] { this.ColTaxonIDParent, this.ColTaxonIDChild }, true);
        }

        private void InitClass() {
            // The culture is copied from the constructing thread, so comparison and sorting here
            // follow that culture.
            this.Locale = new System.Globalization.CultureInfo(
                    System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            // All four id columns are created nullable; only the key setting in InitConstraints
            // later makes the parent and child ids required.
            this.colTaxonIDParent = new DataColumn("ValTaxonIDParent", typeof(int), null,
                    System.Data.MappingType.Element);
            this.colTaxonIDParent.AllowDBNull = true;
            this.colTaxonIDParent.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.colTaxonIDParent);
            this.colTaxonID1 = new DataColumn("ValTaxonID1", typeof(int), null,
                    System.Data.MappingType.Element);
            this.colTaxonID1.AllowDBNull = true;
            this.colTaxonID1.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.colTaxonID1);
            this.colTaxonID2 = new DataColumn("ValTaxonID2", typeof(int), null,
                    System.Data.MappingType.Element);
            this.colTaxonID2.AllowDBNull = true;
            this.colTaxonID2.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.colTaxonID2);
            this.colTaxonIDChild = new DataColumn("ValTaxonIDChild", typeof(int), null,
                    System.Data.MappingType.Element);
            this.colTaxonIDChild.AllowDBNull = true;
            this.colTaxonIDChild.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.colTaxonIDChild);
            this.colTaxonName1 = new DataColumn("ValTaxonName1", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colTaxonName1.AllowDBNull = true;
            // The three name columns share a 255-character limit, and a longer string is rejected
            // when assigned.
            this.colTaxonName1.MaxLength = 255;
            this.colTaxonName1.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.colTaxonName1);
            this.colTaxonName2 = new DataColumn("ValTaxonName2", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colTaxonName2.AllowDBNull = true;
            this.colTaxonName2.MaxLength = 255;
            this.colTaxonName2.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.colTaxonName2);
            this.colTaxonNameChild = new DataColumn("ValTaxonNameChild", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colTaxonNameChild.AllowDBNull = true;
            this.colTaxonNameChild.MaxLength = 255;
            this.colTaxonNameChild.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.colTaxonNameChild);
            // Constraints are added last because they need the column fields that the lines above
            // assign.
            this.InitConstraints();
            this.ExtendedProperties.Add("TableGenerator", "TYPED_DATASET");
        }

        internal void InitVars() {
            this.colTaxonIDParent = base.Columns["ValTaxonIDParent"];
            this.colTaxonID1 = base.Columns["ValTaxonID1"];
            this.colTaxonID2 = base.Columns["ValTaxonID2"];
            this.colTaxonIDChild = base.Columns["ValTaxonIDChild"];
            this.colTaxonName1 = base.Columns["ValTaxonName1"];
            this.colTaxonName2 = base.Columns["ValTaxonName2"];
            this.colTaxonNameChild = base.Columns["ValTaxonNameChild"];
        }

        /// <summary>
        /// DataTable calls this when it needs a new empty table of the same kind, as in Clone, so
        /// the copy runs this class's constructor and InitClass.
        /// </summary>
        protected override DataTable CreateInstance() {
            return new TaxonParentage01View();
        }

        /// <summary>
        /// The cast holds because base.Clone builds the copy through CreateInstance. InitVars then
        /// reads each field from the copy's own Columns by name, so the copy's Col properties match
        /// its columns.
        /// </summary>
        public override DataTable Clone() {
            TaxonParentage01View clone = ((TaxonParentage01View)(base.Clone()));
            clone.InitVars();
            return clone;
        }
        
        /// <summary>
        /// Counts every entry in Rows, including rows marked Deleted until AcceptChanges.
        /// </summary>
        [Browsable(false)]
        public int Count {
            get {
                return Rows.Count;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColTaxonIDParent {
            get {
                return this.colTaxonIDParent;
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
        public DataColumn ColTaxonIDChild {
            get {
                return this.colTaxonIDChild;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColTaxonName1 {
            get {
                return this.colTaxonName1;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColTaxonName2 {
            get {
                return this.colTaxonName2;
            }
        }
        
        [Browsable(false)]
        public DataColumn ColTaxonNameChild {
            get {
                return this.colTaxonNameChild;
            }
        }
        
        /// <summary>
        /// After InitConstraints this holds two columns, parent first and child second, so a
        /// Rows.Find on this table takes two values in that order.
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

        public System.Collections.IEnumerator GetEnumerator() {
            return Rows.GetEnumerator();
        }
        
        /// <summary>
        /// An index at or past Count returns null; with Count 2, index 1 is the last row and index
        /// 2 is null. A negative index fails inside Rows.
        /// </summary>
        public TaxonParentage01ViewRow this[int index] {
            get {
                if ((Rows.Count <= index)) {
                    return null;
                }
                return ((TaxonParentage01ViewRow)(Rows[index]));
            }
        }

        /// <summary>
        /// The row must come from this table's NewRow; a parent and child pair already present
        /// makes Rows.Add throw a ConstraintException.
        /// </summary>
        public void AddRow(TaxonParentage01ViewRow row) {
            Rows.Add(row);
        }

        /// <summary>
        /// Returns a detached row with all cells DBNull; both key cells must be set before AddRow.
        /// </summary>
        public TaxonParentage01ViewRow NewRow() {
            return ((TaxonParentage01ViewRow)(base.NewRow()));
        }

        /// <summary>
        /// The base NewRow calls this, so every row here is a TaxonParentage01ViewRow and the casts
        /// in NewRow and the indexer hold.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
            return new TaxonParentage01ViewRow(builder);
        }

        /// <summary>
        /// Rows.Remove drops the row at once instead of leaving it marked Deleted.
        /// </summary>
        public void RemoveRow(TaxonParentage01ViewRow row) {
            Rows.Remove(row);
        }

        /// <summary>
        /// DataTable uses this type when it builds row arrays, such as the result of Select.
        /// </summary>
        protected override Type GetRowType() {
            return typeof(TaxonParentage01ViewRow);
        }
    }
}
