/*
 * Defines a typed DataTable, TaxonName01View, and its row type, TaxonName01ViewRow. A new table
 * builds its columns and a primary-key unique constraint on NameID in InitClass, between BeginInit
 * and EndInit, and caches each DataColumn in a field. The deserialization constructor and Clone
 * instead rebind those fields by name through InitVars. Rows are made by the base NewRow, which
 * calls NewRowFromBuilder, so rows created by the table are TaxonName01ViewRow and the casts in
 * NewRow and the indexer hold. Each row property reads or writes its field through the matching
 * Col property of the owning table.
 */
namespace Pellavo.Data.Common {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Threading;
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Represents the strongly named DataTable class.
    ///</summary>
    [Serializable()]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
    [DesignTimeVisible(true)]
    public class TaxonName01View : DataTable, System.Collections.IEnumerable {
        /// <summary>
        /// A const is compiled into each caller, so a changed value reaches only the callers that
        /// are rebuilt.
        /// </summary>
        [NonSerialized()]
        public const string BaseViewName = "TaxonName01";
        
        /// <summary>
        /// The column fields are assigned in InitClass for a new table, or looked up by name in
        /// InitVars after deserialization or Clone. The DebuggerBrowsable attribute hides them from
        /// debugger views, where the Col properties show the same objects.
        /// </summary>
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnTaxonID;
        
        /// <summary>
        /// InitConstraints places the one constraint this class adds, a primary-key unique
        /// constraint, on this column.
        /// </summary>
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnNameID;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnNameIDRef;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnNameStatus;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnTaxonIDMod;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnTaxonName;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnTaxonNameNew;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnGroupID;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnGroupIDParent;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnGroupName;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnSortName;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnGroupTree;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnGroupNameParent;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnGroupNameExParent;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnInfraGroupID;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnRankID;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnRankIDParent;
        
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnRestrictID;
        
        /// <summary>
        /// The only bool column. InitClass makes each of the others either int or string.
        /// </summary>
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnProvisional;
        
        /// <summary>
        /// Builds the full schema for a fresh table, named by r.ct(-302339080). BeginInit and
        /// EndInit bracket InitClass the way ISupportInitialize expects, so columns, constraint and
        /// locale are all in place when the constructor returns.
        /// </summary>
        public TaxonName01View() {
            this.TableName = r.ct(-302339080);
            this.BeginInit();
            this.InitClass();
            EndInit();
        }
        /// <summary>
        /// Copies table-level settings from another table without creating columns or rows. The
        /// column fields stay unset until InitVars runs against a Columns collection that holds the
        /// expected names.
        /// </summary>
        public TaxonName01View(DataTable table) {
            this.TableName = table.TableName;
            // The source table must belong to a DataSet, because table.DataSet is dereferenced
            // here. CaseSensitive, Locale and Namespace are copied only where the source differs
            // from its DataSet, so a value the source merely inherited is left for this table to
            // inherit too.
            if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                this.CaseSensitive = table.CaseSensitive;
            }
            // Locales are compared by culture name through ToString. For example, "de-DE" against
            // "en-US" differ, so the source's CultureInfo is copied.
            if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                this.Locale = table.Locale;
            }
            if ((table.Namespace != table.DataSet.Namespace)) {
                this.Namespace = table.Namespace;
            }
            // Prefix, MinimumCapacity and DisplayExpression are copied in every case, whether or
            // not they match the DataSet.
            this.Prefix = table.Prefix;
            this.MinimumCapacity = table.MinimumCapacity;
            this.DisplayExpression = table.DisplayExpression;
        }

        /// <summary>
        /// Used when the table is deserialized. The base restores columns, rows and constraints
        /// from the serialized data, but not the cached column fields.
        /// </summary>
        protected TaxonName01View(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
            // Without this call every Col property would return null, and every row property would
            // index with a null column.
            this.InitVars();
        }

        private void InitConstraints() {
            // Names the constraint by appending r.ct(-302347053) to TableName. The true argument
            // marks it as the primary key, so PrimaryKey then reports NameID. With constraints
            // enforced, a second row carrying an existing NameID throws ConstraintException.
            this.Constraints.Add(new UniqueConstraint(this.TableName + r.ct(-302347053), new DataColumn[] {
                            this.columnNameID}, true));
        }

        private void InitClass() {
            // Captures the current thread's culture by name once, at construction. String
            // comparison and sorting in this table keep following that culture even if the
            // thread's culture changes later.
            this.Locale = new System.Globalization.CultureInfo(Thread.CurrentThread.CurrentCulture.Name);
            // Each column gets a name from r.ct, a CLR type, no expression (null), and
            // MappingType.Element, so it is written as a child element in XML. The order of
            // Columns.Add fixes the ordinals: TaxonID 0, NameID 1, NameIDRef 2, and so on up to
            // Provisional 18.
            this.columnTaxonID = new DataColumn(r.ct(-302346717), typeof(int), null, MappingType.Element);
            this.columnTaxonID.AllowDBNull = true;
            // AllowDBNull true together with a DBNull default means a row from NewRow starts with
            // every field at DBNull.Value and can be added without filling any of them.
            this.columnTaxonID.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnTaxonID);
            this.columnNameID = new DataColumn(r.ct(-302346731), typeof(int), null, MappingType.Element);
            this.columnNameID.AllowDBNull = true;
            this.columnNameID.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnNameID);
            this.columnNameIDRef = new DataColumn(r.ct(-302337933), typeof(int), null, MappingType.Element);
            this.columnNameIDRef.AllowDBNull = true;
            this.columnNameIDRef.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnNameIDRef);
            this.columnNameStatus = new DataColumn(r.ct(-302337949), typeof(int), null, MappingType.Element);
            this.columnNameStatus.AllowDBNull = true;
            this.columnNameStatus.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnNameStatus);
            this.columnTaxonIDMod = new DataColumn(r.ct(-302327278), typeof(int), null, MappingType.Element);
            this.columnTaxonIDMod.AllowDBNull = true;
            this.columnTaxonIDMod.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnTaxonIDMod);
            this.columnTaxonName = new DataColumn(r.ct(-302346728), typeof(string), null, MappingType.Element);
            this.columnTaxonName.AllowDBNull = true;
            // MaxLength applies only to the string columns. A TaxonName of 256 characters is
            // refused with ArgumentException, while 255 is accepted. GroupName, SortName and
            // GroupNameParent allow 50, GroupNameExParent allows 100, and TaxonNameNew and
            // GroupTree allow 255.
            this.columnTaxonName.MaxLength = 255;
            this.columnTaxonName.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnTaxonName);
            this.columnTaxonNameNew = new DataColumn(r.ct(-302325906), typeof(string), null, MappingType.Element);
            this.columnTaxonNameNew.AllowDBNull = true;
            this.columnTaxonNameNew.MaxLength = 255;
            this.columnTaxonNameNew.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnTaxonNameNew);
            this.columnGroupID = new DataColumn(r.ct(-302345187), typeof(int), null, MappingType.Element);
            this.columnGroupID.AllowDBNull = true;
            this.columnGroupID.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnGroupID);
            this.columnGroupIDParent = new DataColumn(r.ct(-302345201), typeof(int), null, MappingType.Element);
            this.columnGroupIDParent.AllowDBNull = true;
            this.columnGroupIDParent.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnGroupIDParent);
            this.columnGroupName = new DataColumn(r.ct(-302345521), typeof(string), null, MappingType.Element);
            this.columnGroupName.AllowDBNull = true;
            this.columnGroupName.MaxLength = 50;
            this.columnGroupName.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnGroupName);
            this.columnSortName = new DataColumn(r.ct(-302326427), typeof(string), null, MappingType.Element);
            this.columnSortName.AllowDBNull = true;
            this.columnSortName.MaxLength = 50;
            this.columnSortName.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnSortName);
            this.columnGroupTree = new DataColumn(r.ct(-302345726), typeof(string), null, MappingType.Element);
            this.columnGroupTree.AllowDBNull = true;
            this.columnGroupTree.MaxLength = 255;
            this.columnGroupTree.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnGroupTree);
            this.columnGroupNameParent = new DataColumn(r.ct(-302336174), typeof(string), null, MappingType.Element);
            this.columnGroupNameParent.AllowDBNull = true;
            this.columnGroupNameParent.MaxLength = 50;
            this.columnGroupNameParent.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnGroupNameParent);
            this.columnGroupNameExParent = new DataColumn(r.ct(-302345665), typeof(string), null, MappingType.Element);
            this.columnGroupNameExParent.AllowDBNull = true;
            this.columnGroupNameExParent.MaxLength = 100;
            this.columnGroupNameExParent.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnGroupNameExParent);
            this.columnInfraGroupID = new DataColumn(r.ct(-302337966), typeof(int), null, MappingType.Element);
            this.columnInfraGroupID.AllowDBNull = true;
            this.columnInfraGroupID.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnInfraGroupID);
            this.columnRankID = new DataColumn(r.ct(-302336145), typeof(int), null, MappingType.Element);
            this.columnRankID.AllowDBNull = true;
            this.columnRankID.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnRankID);
            this.columnRankIDParent = new DataColumn(r.ct(-302326035), typeof(int), null, MappingType.Element);
            this.columnRankIDParent.AllowDBNull = true;
            this.columnRankIDParent.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnRankIDParent);
            this.columnRestrictID = new DataColumn(r.ct(-302344638), typeof(int), null, MappingType.Element);
            this.columnRestrictID.AllowDBNull = true;
            this.columnRestrictID.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnRestrictID);
            // Boolean column. Like the others, it accepts DBNull, so a row can hold true, false or
            // no value.
            this.columnProvisional = new DataColumn(r.ct(-302338961), typeof(bool), null, MappingType.Element);
            this.columnProvisional.AllowDBNull = true;
            this.columnProvisional.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnProvisional);
            // Must run after every Columns.Add, because the unique constraint refers to
            // columnNameID, which has to be in this table already.
            this.InitConstraints();
            // Adds one extended property whose key and value both come from r.ct. It belongs to
            // the table's schema and travels with it, for example into a Clone.
            base.ExtendedProperties.Add(r.ct(-302347253), r.ct(-302347138));
        }

        /// <summary>
        /// Binds each field to the column found under the same r.ct name that InitClass uses.
        /// DataColumnCollection returns null for an unknown name, so a name that does not match
        /// leaves that field null instead of throwing here.
        /// </summary>
        internal void InitVars() {
            this.columnTaxonID = base.Columns[r.ct(-302346717)];
            this.columnNameID = base.Columns[r.ct(-302346731)];
            this.columnNameIDRef = base.Columns[r.ct(-302337933)];
            this.columnNameStatus = base.Columns[r.ct(-302337949)];
            this.columnTaxonIDMod = base.Columns[r.ct(-302327278)];
            this.columnTaxonName = base.Columns[r.ct(-302346728)];
            this.columnTaxonNameNew = base.Columns[r.ct(-302325906)];
            this.columnGroupID = base.Columns[r.ct(-302345187)];
            this.columnGroupIDParent = base.Columns[r.ct(-302345201)];
            this.columnGroupName = base.Columns[r.ct(-302345521)];
            this.columnSortName = base.Columns[r.ct(-302326427)];
            this.columnGroupTree = base.Columns[r.ct(-302345726)];
            this.columnGroupNameParent = base.Columns[r.ct(-302336174)];
            this.columnGroupNameExParent = base.Columns[r.ct(-302345665)];
            this.columnInfraGroupID = base.Columns[r.ct(-302337966)];
            this.columnRankID = base.Columns[r.ct(-302336145)];
            this.columnRankIDParent = base.Columns[r.ct(-302326035)];
            this.columnRestrictID = base.Columns[r.ct(-302344638)];
            this.columnProvisional = base.Columns[r.ct(-302338961)];
        }

        /// <summary>
        /// The base calls this whenever it needs a new table of the same type, for Clone and Copy.
        /// It runs the full parameterless constructor.
        /// </summary>
        protected override global::System.Data.DataTable CreateInstance() {
            return new TaxonName01View();
        }
        
        public override global::System.Data.DataTable Clone() {
            // base.Clone creates the copy through CreateInstance, which is why the cast holds, and
            // then fills in the copy's schema from this table, without rows. The copy's fields may
            // still point at columns from its own constructor, so InitVars rebinds them by name.
            TaxonName01View cln = ((TaxonName01View)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        

        /// <summary>
        /// Same value as Rows.Count. Browsable(false) keeps it, like the Col properties, out of
        /// designer property grids.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [Browsable(false)]
        public int Count {
            get {
                return this.Rows.Count;
            }
        }
        
        /// <summary>
        /// Col properties return the cached field without any lookup. The result is null while the
        /// field is unset, and it must belong to this table: a DataRow indexer given another
        /// table's column throws ArgumentException.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [Browsable(false)]
        public DataColumn ColTaxonID {
            get {
                return this.columnTaxonID;
            }
        }
        

        /// <summary>
        /// The primary-key column, keyed by the constraint from InitConstraints.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [Browsable(false)]
        public DataColumn ColNameID {
            get {
                return this.columnNameID;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [Browsable(false)]
        public DataColumn ColNameIDRef {
            get {
                return this.columnNameIDRef;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [Browsable(false)]
        public DataColumn ColNameStatus {
            get {
                return this.columnNameStatus;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [Browsable(false)]
        public DataColumn ColTaxonIDMod {
            get {
                return this.columnTaxonIDMod;
            }
        }
        

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [Browsable(false)]
        public DataColumn ColTaxonName {
            get {
                return this.columnTaxonName;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [Browsable(false)]
        public DataColumn ColTaxonNameNew {
            get {
                return this.columnTaxonNameNew;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [Browsable(false)]
        public DataColumn ColGroupID {
            get {
                return this.columnGroupID;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [Browsable(false)]
        public DataColumn ColGroupIDParent {
            get {
                return this.columnGroupIDParent;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [Browsable(false)]
        public DataColumn ColGroupName {
            get {
                return this.columnGroupName;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [Browsable(false)]
        public DataColumn ColSortName {
            get {
                return this.columnSortName;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [Browsable(false)]
        public DataColumn ColGroupTree {
            get {
                return this.columnGroupTree;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [Browsable(false)]
        public DataColumn ColGroupNameParent {
            get {
                return this.columnGroupNameParent;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [Browsable(false)]
        public DataColumn ColGroupNameExParent {
            get {
                return this.columnGroupNameExParent;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [Browsable(false)]
        public DataColumn ColInfraGroupID {
            get {
                return this.columnInfraGroupID;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [Browsable(false)]
        public DataColumn ColRankID {
            get {
                return this.columnRankID;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [Browsable(false)]
        public DataColumn ColRankIDParent {
            get {
                return this.columnRankIDParent;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [Browsable(false)]
        public DataColumn ColRestrictID {
            get {
                return this.columnRestrictID;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [Browsable(false)]
        public DataColumn ColProvisional {
            get {
                return this.columnProvisional;
            }
        }
        

        /// <summary>
        /// DataTable.PrimaryKey is not virtual, so this declaration hides it. It forwards both
        /// ways, so reading through a DataTable reference gives the same array. After InitClass it
        /// holds just columnNameID; assigning another array changes the table's key.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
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
        /// Hides and forwards to base.Constraints. InitConstraints adds its unique constraint
        /// through this property.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ConstraintCollection Constraints {
            get {
                return base.Constraints;
            }
        }
        
        /// <summary>
        /// Hides and forwards to base.Columns. DesignerSerializationVisibility.Hidden keeps
        /// designers from writing out its contents.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataColumnCollection Columns {
            get {
                return base.Columns;
            }
        }
        

        /// <summary>
        /// Makes foreach over the table walk Rows in their collection order. The items are typed
        /// object, so a foreach variable declared as TaxonName01ViewRow casts each one. Adding or
        /// removing rows during the loop invalidates the enumerator.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public TaxonName01ViewRow this[int index] {
            get {
                // Returns null for an index at or past Count: with 3 rows, index 3 gives null and
                // index 2 gives the last row. A negative index is not checked here; it reaches
                // Rows, which throws IndexOutOfRangeException.
                if ((this.Rows.Count <= index)) {
                    return null;
                }
                return ((TaxonName01ViewRow)(this.Rows[index]));
            }
        }
        

        public void AddRow(TaxonName01ViewRow row) {
            // Rows.Add throws ArgumentException for a row made by another table or already added.
            // It throws ConstraintException when the row's NameID repeats one already in the
            // table.
            this.Rows.Add(row);
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public TaxonName01ViewRow NewRow() {
            return ((TaxonName01ViewRow)(base.NewRow()));
        }
        
        /// <summary>
        /// The hook the base uses to create its rows, which is what makes NewRow and the indexer's
        /// casts valid.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
            return new TaxonName01ViewRow(builder);
        }
        

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public void RemoveRow(TaxonName01ViewRow row) {
            this.Rows.Remove(row);
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        protected override Type GetRowType() {
            return typeof(TaxonName01ViewRow);
        }
    }
    
    /// <summary>
    /// Typed row for TaxonName01View. Each Val property indexes the row with the column cached by
    /// the owning table.
    /// </summary>
    public class TaxonName01ViewRow : DataRow {
        /// <summary>
        /// Only the framework, through the table's NewRowFromBuilder, supplies the builder that
        /// creates an instance.
        /// </summary>
        internal TaxonName01ViewRow(DataRowBuilder rb) : base(rb) {
        }
        public TaxonName01View Table {
            // Cast again on each call. It holds because TaxonName01View.NewRowFromBuilder creates
            // the rows, and base.Table is already set while a row is detached.
            get {
                return ((TaxonName01View)(base.Table));
            }
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValTaxonID {
            get {
                // Reads the Default version. An empty TaxonID comes back as DBNull.Value, so an
                // (int) cast of it throws InvalidCastException until the field is checked.
                return this[this.Table.ColTaxonID];
            }
            set {
                // DataRow converts the value to int, the column's type; a value it cannot convert
                // raises ArgumentException.
                this[this.Table.ColTaxonID] = value;
            }
        }
        /// <summary>
        /// Primary-key field. Writing a value another row in the table already holds throws
        /// ConstraintException at once outside BeginEdit, or at EndEdit inside one.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValNameID {
            get {
                return this[this.Table.ColNameID];
            }
            set {
                this[this.Table.ColNameID] = value;
            }
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValNameIDRef {
            get {
                return this[this.Table.ColNameIDRef];
            }
            set {
                this[this.Table.ColNameIDRef] = value;
            }
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValNameStatus {
            get {
                return this[this.Table.ColNameStatus];
            }
            set {
                this[this.Table.ColNameStatus] = value;
            }
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValTaxonIDMod {
            get {
                return this[this.Table.ColTaxonIDMod];
            }
            set {
                this[this.Table.ColTaxonIDMod] = value;
            }
        }
        /// <summary>
        /// String column limited to 255 characters; a longer value is refused with
        /// ArgumentException rather than cut.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValTaxonName {
            get {
                return this[this.Table.ColTaxonName];
            }
            set {
                this[this.Table.ColTaxonName] = value;
            }
        }
        /// <summary>
        /// Also limited to 255 characters, matching TaxonName.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValTaxonNameNew {
            get {
                return this[this.Table.ColTaxonNameNew];
            }
            set {
                this[this.Table.ColTaxonNameNew] = value;
            }
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValGroupID {
            get {
                return this[this.Table.ColGroupID];
            }
            set {
                this[this.Table.ColGroupID] = value;
            }
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValGroupIDParent {
            get {
                return this[this.Table.ColGroupIDParent];
            }
            set {
                this[this.Table.ColGroupIDParent] = value;
            }
        }
        /// <summary>
        /// Limited to 50 characters, so a 51-character group name fails on write.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValGroupName {
            get {
                return this[this.Table.ColGroupName];
            }
            set {
                this[this.Table.ColGroupName] = value;
            }
        }
        /// <summary>
        /// Limited to 50 characters, like GroupName.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValSortName {
            get {
                return this[this.Table.ColSortName];
            }
            set {
                this[this.Table.ColSortName] = value;
            }
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValGroupTree {
            get {
                return this[this.Table.ColGroupTree];
            }
            set {
                this[this.Table.ColGroupTree] = value;
            }
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValGroupNameParent {
            get {
                return this[this.Table.ColGroupNameParent];
            }
            set {
                this[this.Table.ColGroupNameParent] = value;
            }
        }
        /// <summary>
        /// Limited to 100 characters, twice the limit of GroupNameParent.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValGroupNameExParent {
            get {
                return this[this.Table.ColGroupNameExParent];
            }
            set {
                this[this.Table.ColGroupNameExParent] = value;
            }
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValInfraGroupID {
            get {
                return this[this.Table.ColInfraGroupID];
            }
            set {
                this[this.Table.ColInfraGroupID] = value;
            }
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValRankID {
            get {
                return this[this.Table.ColRankID];
            }
            set {
                this[this.Table.ColRankID] = value;
            }
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValRankIDParent {
            get {
                return this[this.Table.ColRankIDParent];
            }
            set {
                this[this.Table.ColRankIDParent] = value;
            }
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValRestrictID {
            get {
                return this[this.Table.ColRestrictID];
            }
            set {
                this[this.Table.ColRestrictID] = value;
            }
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValProvisional {
            get {
                // Gives a boxed bool or DBNull.Value, so a (bool) cast needs the DBNull check
                // first.
                return this[this.Table.ColProvisional];
            }
            set {
                // A boxed true or false is stored directly, and DBNull.Value clears the field.
                this[this.Table.ColProvisional] = value;
            }
        }
    }
}
