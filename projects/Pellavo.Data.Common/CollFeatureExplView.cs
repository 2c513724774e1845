/*
 * Defines a typed in-memory table and its typed row class for records carrying place, coordinate,
 * image, document, sort-order and taxon fields. The table builds its twenty columns once, in the
 * default constructor, through InitClass, and keeps a private field pointing at each column. After
 * deserialization or Clone those fields are set again by InitVars, which looks the columns up by
 * the same resource keys. Each row property reads or writes its value through the table's column
 * properties, so the row class depends on the table having its column fields set.
 */
namespace Pellavo.Data.Common {
    using System.Runtime.Serialization;
    using System;
    using System.Data;
    using System.Collections;
    using System.ComponentModel;
    
    
    /// <summary>
    /// A DataTable subclass that keeps the base table's behaviour and adds typed access.
    /// Enumerating it walks Rows, and the indexer, NewRow, AddRow and RemoveRow hand back or accept
    /// CollFeatureExplViewRow instead of plain DataRow.
    /// </summary>
    [Serializable()]
    [System.ComponentModel.DesignTimeVisible(true)]
    public class CollFeatureExplView : System.Data.DataTable, System.Collections.IEnumerable {
        
        /// <summary>
        /// Each column field caches the DataColumn that also lives in base.Columns, so the Col*
        /// properties need no lookup by name. They are not serialized; the deserialization
        /// constructor and Clone point them back at the live columns through InitVars.
        /// </summary>
        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Data.DataColumn columnPlaceID;
        
        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Data.DataColumn columnPlaceName;
        
        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Data.DataColumn columnPlaceCode;
        
        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Data.DataColumn columnPlaceCodeTree;
        
        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Data.DataColumn columnPlaceTypeID;
        
        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Data.DataColumn columnPlaceKindType;
        
        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Data.DataColumn columnPublish;
        
        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Data.DataColumn columnActive;
        
        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Data.DataColumn columnCoordLatDD;
        
        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Data.DataColumn columnCoordLongDD;
        
        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Data.DataColumn columnDescr;
        
        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Data.DataColumn columnImageFull;
        
        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Data.DataColumn columnImageFile;
        
        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Data.DataColumn columnImageWidth;
        
        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Data.DataColumn columnImageHeight;
        
        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Data.DataColumn columnDocFileName;
        
        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Data.DataColumn columnDocType;
        
        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Data.DataColumn columnDocContent;
        
        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Data.DataColumn columnSortseq;
        
        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Data.DataColumn columnTaxonName;
        
        /// <summary>
        /// TableName is not set from this constant; the default constructor reads the table name
        /// from a resource lookup instead.
        /// </summary>
        [NonSerialized()]
        public const string BaseViewName = "CollFeatureExpl";

        /// <summary>
        /// Builds the full schema. InitClass runs between BeginInit and EndInit, so the columns,
        /// constraint and extended property are all added inside one initialization bracket.
        /// </summary>
        public CollFeatureExplView() {
            // TableName must be set before InitClass, because InitConstraints builds the unique
            // constraint's name by appending a resource string to TableName.
            this.TableName = ((string)(resourceMan.GetString(-302342411)));
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Copies table-level settings from another table, but neither InitClass nor InitVars runs
        /// here, so the column fields stay null until something assigns them.
        /// </summary>
        public CollFeatureExplView(System.Data.DataTable table) {
            this.TableName = table.TableName;
            // CaseSensitive, Locale and Namespace are copied only when the source table's value
            // differs from that of its DataSet, so equal settings are left at this table's own
            // values. Locales are compared by their string names, such as "en-US" against "fi-FI".
            if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                this.CaseSensitive = table.CaseSensitive;
            }
            if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                this.Locale = table.Locale;
            }
            if ((table.Namespace != table.DataSet.Namespace)) {
                this.Namespace = table.Namespace;
            }
            // These three settings are copied whatever their values.
            this.Prefix = table.Prefix;
            this.MinimumCapacity = table.MinimumCapacity;
            this.DisplayExpression = table.DisplayExpression;
        }
        
        /// <summary>
        /// Serialization constructor: the base constructor restores the columns, rows and
        /// constraints from the stream, and InitVars then rebinds the column fields. Without that
        /// step every Col* property would return null and each Val* accessor would fail.
        /// </summary>
        protected CollFeatureExplView(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
            this.InitVars();
        }
        
        /// <summary>
        /// Adds one unique constraint over PlaceID, named TableName plus a resource suffix. The
        /// true argument marks it as the primary key, so adding or editing a row to a PlaceID
        /// another row already holds raises a constraint error.
        /// </summary>
        private void InitConstraints() {
            this.Constraints.Add(new System.Data.UniqueConstraint(this.TableName + resourceMan.GetString(-302347053), new System.Data.DataColumn[] {
                        this.columnPlaceID}, true));
        }
        
        /// <summary>
        /// Creates the columns in a fixed order, which sets their ordinal positions: PlaceID is 0
        /// and TaxonName is 19. Every column allows DBNull and defaults to it, so a fresh row from
        /// NewRow holds DBNull in all twenty fields until they are assigned. String columns also
        /// get a MaxLength.
        /// </summary>
        private void InitClass() {
            // Fixes the table's culture to the creating thread's culture at construction time, so
            // a later culture change on the thread does not change how this table compares or
            // sorts strings.
            this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            // The empty expression makes this a stored column, not a computed one. The column name
            // comes from a resource lookup, and InitVars must use the same key to find it again.
            this.columnPlaceID = new System.Data.DataColumn(resourceMan.GetString(-302350048), typeof(int), string.Empty, System.Data.MappingType.Element);
            this.columnPlaceID.AllowDBNull = true;
            // With a DBNull default, an unset integer field reads as DBNull, not as 0, so callers
            // can tell "not given" from zero.
            this.columnPlaceID.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.columnPlaceID);
            this.columnPlaceName = new System.Data.DataColumn(resourceMan.GetString(-302349457), typeof(string), string.Empty, System.Data.MappingType.Element);
            this.columnPlaceName.AllowDBNull = true;
            // MaxLength is enforced on assignment: a 201-character name is rejected, while 200
            // characters are accepted.
            this.columnPlaceName.MaxLength = 200;
            this.columnPlaceName.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.columnPlaceName);
            this.columnPlaceCode = new System.Data.DataColumn(resourceMan.GetString(-302342417), typeof(string), string.Empty, System.Data.MappingType.Element);
            this.columnPlaceCode.AllowDBNull = true;
            // PlaceCode allows 100 characters and PlaceCodeTree allows 255; the limits differ per
            // column, so check each one before writing long values.
            this.columnPlaceCode.MaxLength = 100;
            this.columnPlaceCode.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.columnPlaceCode);
            this.columnPlaceCodeTree = new System.Data.DataColumn(resourceMan.GetString(-302342433), typeof(string), string.Empty, System.Data.MappingType.Element);
            this.columnPlaceCodeTree.AllowDBNull = true;
            this.columnPlaceCodeTree.MaxLength = 255;
            this.columnPlaceCodeTree.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.columnPlaceCodeTree);
            this.columnPlaceTypeID = new System.Data.DataColumn(resourceMan.GetString(-302349493), typeof(int), string.Empty, System.Data.MappingType.Element);
            this.columnPlaceTypeID.AllowDBNull = true;
            this.columnPlaceTypeID.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.columnPlaceTypeID);
            this.columnPlaceKindType = new System.Data.DataColumn(resourceMan.GetString(-302349473), typeof(int), string.Empty, System.Data.MappingType.Element);
            this.columnPlaceKindType.AllowDBNull = true;
            this.columnPlaceKindType.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.columnPlaceKindType);
            this.columnPublish = new System.Data.DataColumn(resourceMan.GetString(-302342453), typeof(int), string.Empty, System.Data.MappingType.Element);
            this.columnPublish.AllowDBNull = true;
            this.columnPublish.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.columnPublish);
            this.columnActive = new System.Data.DataColumn(resourceMan.GetString(-302342595), typeof(int), string.Empty, System.Data.MappingType.Element);
            this.columnActive.AllowDBNull = true;
            this.columnActive.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.columnActive);
            // Both coordinate columns are typed double. A value written through ValCoordLatDD is
            // converted to double, and a value that cannot be converted is rejected.
            this.columnCoordLatDD = new System.Data.DataColumn(resourceMan.GetString(-302342624), typeof(double), string.Empty, System.Data.MappingType.Element);
            this.columnCoordLatDD.AllowDBNull = true;
            this.columnCoordLatDD.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.columnCoordLatDD);
            this.columnCoordLongDD = new System.Data.DataColumn(resourceMan.GetString(-302342625), typeof(double), string.Empty, System.Data.MappingType.Element);
            this.columnCoordLongDD.AllowDBNull = true;
            this.columnCoordLongDD.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.columnCoordLongDD);
            this.columnDescr = new System.Data.DataColumn(resourceMan.GetString(-302350336), typeof(string), string.Empty, System.Data.MappingType.Element);
            this.columnDescr.AllowDBNull = true;
            // Descr has the largest text limit in the table, 2048 characters.
            this.columnDescr.MaxLength = 2048;
            this.columnDescr.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.columnDescr);
            // Byte-array columns such as ImageFull and DocContent get no MaxLength, so their size
            // is not limited by the column.
            this.columnImageFull = new System.Data.DataColumn(resourceMan.GetString(-302343000), typeof(byte[]), string.Empty, System.Data.MappingType.Element);
            this.columnImageFull.AllowDBNull = true;
            this.columnImageFull.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.columnImageFull);
            this.columnImageFile = new System.Data.DataColumn(resourceMan.GetString(-302343016), typeof(string), string.Empty, System.Data.MappingType.Element);
            this.columnImageFile.AllowDBNull = true;
            this.columnImageFile.MaxLength = 100;
            this.columnImageFile.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.columnImageFile);
            this.columnImageWidth = new System.Data.DataColumn(resourceMan.GetString(-302343032), typeof(int), string.Empty, System.Data.MappingType.Element);
            this.columnImageWidth.AllowDBNull = true;
            this.columnImageWidth.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.columnImageWidth);
            this.columnImageHeight = new System.Data.DataColumn(resourceMan.GetString(-302342937), typeof(int), string.Empty, System.Data.MappingType.Element);
            this.columnImageHeight.AllowDBNull = true;
            this.columnImageHeight.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.columnImageHeight);
            this.columnDocFileName = new System.Data.DataColumn(resourceMan.GetString(-302349416), typeof(string), string.Empty, System.Data.MappingType.Element);
            this.columnDocFileName.AllowDBNull = true;
            this.columnDocFileName.MaxLength = 255;
            this.columnDocFileName.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.columnDocFileName);
            this.columnDocType = new System.Data.DataColumn(resourceMan.GetString(-302349787), typeof(string), string.Empty, System.Data.MappingType.Element);
            this.columnDocType.AllowDBNull = true;
            // DocType is capped at 10 characters.
            this.columnDocType.MaxLength = 10;
            this.columnDocType.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.columnDocType);
            this.columnDocContent = new System.Data.DataColumn(resourceMan.GetString(-302349801), typeof(byte[]), string.Empty, System.Data.MappingType.Element);
            this.columnDocContent.AllowDBNull = true;
            this.columnDocContent.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.columnDocContent);
            // Sortseq is a 16-bit column: 32767 fits, but writing 40000 fails because the value
            // cannot be converted to short.
            this.columnSortseq = new System.Data.DataColumn(resourceMan.GetString(-302349642), typeof(short), string.Empty, System.Data.MappingType.Element);
            this.columnSortseq.AllowDBNull = true;
            this.columnSortseq.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.columnSortseq);
            this.columnTaxonName = new System.Data.DataColumn(resourceMan.GetString(-302346728), typeof(string), string.Empty, System.Data.MappingType.Element);
            this.columnTaxonName.AllowDBNull = true;
            this.columnTaxonName.MaxLength = 100;
            this.columnTaxonName.DefaultValue = System.Convert.DBNull;
            base.Columns.Add(this.columnTaxonName);
            // Runs after every column is added, because the constraint refers to columnPlaceID,
            // which must already exist and belong to this table.
            this.InitConstraints();
            // Adds one key/value pair to ExtendedProperties. The collection's Add rejects a key
            // that is already present, so InitClass must run only once per instance.
            this.ExtendedProperties.Add(resourceMan.GetString(-302347253), resourceMan.GetString(-302347138));
        }
        
        /// <summary>
        /// Sets each column field by looking the column up by name. The keys must match those used
        /// in InitClass one for one; a name that does not match leaves that field null. It is
        /// internal, so code elsewhere in the assembly can call it after changing the columns.
        /// </summary>
        internal void InitVars() {
            this.columnPlaceID = base.Columns[resourceMan.GetString(-302350048)];
            this.columnPlaceName = base.Columns[resourceMan.GetString(-302349457)];
            this.columnPlaceCode = base.Columns[resourceMan.GetString(-302342417)];
            this.columnPlaceCodeTree = base.Columns[resourceMan.GetString(-302342433)];
            this.columnPlaceTypeID = base.Columns[resourceMan.GetString(-302349493)];
            this.columnPlaceKindType = base.Columns[resourceMan.GetString(-302349473)];
            this.columnPublish = base.Columns[resourceMan.GetString(-302342453)];
            this.columnActive = base.Columns[resourceMan.GetString(-302342595)];
            this.columnCoordLatDD = base.Columns[resourceMan.GetString(-302342624)];
            this.columnCoordLongDD = base.Columns[resourceMan.GetString(-302342625)];
            this.columnDescr = base.Columns[resourceMan.GetString(-302350336)];
            this.columnImageFull = base.Columns[resourceMan.GetString(-302343000)];
            this.columnImageFile = base.Columns[resourceMan.GetString(-302343016)];
            this.columnImageWidth = base.Columns[resourceMan.GetString(-302343032)];
            this.columnImageHeight = base.Columns[resourceMan.GetString(-302342937)];
            this.columnDocFileName = base.Columns[resourceMan.GetString(-302349416)];
            this.columnDocType = base.Columns[resourceMan.GetString(-302349787)];
            this.columnDocContent = base.Columns[resourceMan.GetString(-302349801)];
            this.columnSortseq = base.Columns[resourceMan.GetString(-302349642)];
            this.columnTaxonName = base.Columns[resourceMan.GetString(-302346728)];
        }
        
        /// <summary>
        /// The base class calls this when it needs a new table of the same kind, as during Clone,
        /// so the copy is a CollFeatureExplView and not a plain DataTable.
        /// </summary>
        protected override System.Data.DataTable CreateInstance() {
            return new CollFeatureExplView();
        }
        
        /// <summary>
        /// base.Clone returns a new instance with the copied schema. Its column fields must then be
        /// pointed at its own columns, or they would be left pointing elsewhere.
        /// </summary>
        public override DataTable Clone() {
            CollFeatureExplView cln = ((CollFeatureExplView)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// The row count, including rows still in the table that are marked deleted.
        /// </summary>
        [BrowsableAttribute(false)]
        public int Count {
            get {
                return this.Rows.Count;
            }
        }
        
        /// <summary>
        /// Each Col* property returns the cached column field. These are what the row class uses to
        /// read and write values, so they must not be null when a row accessor runs.
        /// </summary>
        [BrowsableAttribute(false)]
        public System.Data.DataColumn ColPlaceID {
            get {
                return this.columnPlaceID;
            }
        }
        
        [BrowsableAttribute(false)]
        public System.Data.DataColumn ColPlaceName {
            get {
                return this.columnPlaceName;
            }
        }
        
        [BrowsableAttribute(false)]
        public System.Data.DataColumn ColPlaceCode {
            get {
                return this.columnPlaceCode;
            }
        }
        
        [BrowsableAttribute(false)]
        public System.Data.DataColumn ColPlaceCodeTree {
            get {
                return this.columnPlaceCodeTree;
            }
        }
        
        [BrowsableAttribute(false)]
        public System.Data.DataColumn ColPlaceTypeID {
            get {
                return this.columnPlaceTypeID;
            }
        }
        
        [BrowsableAttribute(false)]
        public System.Data.DataColumn ColPlaceKindType {
            get {
                return this.columnPlaceKindType;
            }
        }
        
        [BrowsableAttribute(false)]
        public System.Data.DataColumn ColPublish {
            get {
                return this.columnPublish;
            }
        }
        
        [BrowsableAttribute(false)]
        public System.Data.DataColumn ColActive {
            get {
                return this.columnActive;
            }
        }
        
        [BrowsableAttribute(false)]
        public System.Data.DataColumn ColCoordLatDD {
            get {
                return this.columnCoordLatDD;
            }
        }
        
        [BrowsableAttribute(false)]
        public System.Data.DataColumn ColCoordLongDD {
            get {
                return this.columnCoordLongDD;
            }
        }
        
        [BrowsableAttribute(false)]
        public System.Data.DataColumn ColDescr {
            get {
                return this.columnDescr;
            }
        }
        
        [BrowsableAttribute(false)]
        public System.Data.DataColumn ColImageFull {
            get {
                return this.columnImageFull;
            }
        }
        
        [BrowsableAttribute(false)]
        public System.Data.DataColumn ColImageFile {
            get {
                return this.columnImageFile;
            }
        }
        
        [BrowsableAttribute(false)]
        public System.Data.DataColumn ColImageWidth {
            get {
                return this.columnImageWidth;
            }
        }
        
        [BrowsableAttribute(false)]
        public System.Data.DataColumn ColImageHeight {
            get {
                return this.columnImageHeight;
            }
        }
        
        [BrowsableAttribute(false)]
        public System.Data.DataColumn ColDocFileName {
            get {
                return this.columnDocFileName;
            }
        }
        
        [BrowsableAttribute(false)]
        public System.Data.DataColumn ColDocType {
            get {
                return this.columnDocType;
            }
        }
        
        [BrowsableAttribute(false)]
        public System.Data.DataColumn ColDocContent {
            get {
                return this.columnDocContent;
            }
        }
        
        [BrowsableAttribute(false)]
        public System.Data.DataColumn ColSortseq {
            get {
                return this.columnSortseq;
            }
        }
        
        [BrowsableAttribute(false)]
        public System.Data.DataColumn ColTaxonName {
            get {
                return this.columnTaxonName;
            }
        }
        
        /// <summary>
        /// Hides the base PrimaryKey only to add Browsable(false); getting and setting go straight
        /// to the base member. The same holds for Constraints and Columns below, so code holding a
        /// plain DataTable reference sees the same objects.
        /// </summary>
        [BrowsableAttribute(false)]
        public new System.Data.DataColumn[] PrimaryKey {
            get {
                return base.PrimaryKey;
            }
            set {
                base.PrimaryKey = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new System.Data.ConstraintCollection Constraints {
            get {
                return base.Constraints;
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new System.Data.DataColumnCollection Columns {
            get {
                return base.Columns;
            }
        }
        
        /// <summary>
        /// Yields the objects in Rows in their stored order. Each is a CollFeatureExplViewRow,
        /// because rows are created through NewRowFromBuilder.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }
        
        /// <summary>
        /// An index equal to or past Rows.Count returns null rather than throwing; with 3 rows,
        /// this[3] is null, while this[2] is the last row.
        /// </summary>
        public CollFeatureExplViewRow this[int index] {
            get {
                if ((this.Rows.Count <= index)) {
                    return null;
                }
                return ((CollFeatureExplViewRow)(this.Rows[index]));
            }
        }
        
        /// <summary>
        /// The row should come from this table's NewRow. Adding a row that already belongs to a
        /// table is rejected, and a duplicate PlaceID fails the unique constraint.
        /// </summary>
        public void AddRow(CollFeatureExplViewRow row) {
            this.Rows.Add(row);
        }
        
        /// <summary>
        /// The cast holds because NewRowFromBuilder makes every new row a CollFeatureExplViewRow.
        /// The row is detached until it is passed to AddRow.
        /// </summary>
        public new CollFeatureExplViewRow NewRow() {
            return ((CollFeatureExplViewRow)(base.NewRow()));
        }
        
        /// <summary>
        /// This is where the base table makes its rows, so every row in this table, whether new or
        /// loaded, is of the typed row class.
        /// </summary>
        protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
            return new CollFeatureExplViewRow(builder);
        }
        
        /// <summary>
        /// Rows.Remove takes the row out of the table at once instead of marking it deleted, so no
        /// pending deletion is kept for later change processing.
        /// </summary>
        public void RemoveRow(CollFeatureExplViewRow row) {
            this.Rows.Remove(row);
        }
        
        /// <summary>
        /// Tells the base table which row type it holds, and must agree with the type
        /// NewRowFromBuilder creates.
        /// </summary>
        protected override Type GetRowType() {
            return typeof(CollFeatureExplViewRow);
        }
    }
    
    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    public class CollFeatureExplViewRow : System.Data.DataRow {
        
        /// <summary>
        /// Internal so that rows are made only by the table through a DataRowBuilder, never
        /// directly by outside callers.
        /// </summary>
        internal CollFeatureExplViewRow(System.Data.DataRowBuilder rb) : 
                base(rb) {
        }
        
        /// <summary>
        /// Casts the base Table to the typed table so the value properties can reach its Col*
        /// columns. A row made by this table always belongs to a CollFeatureExplView.
        /// </summary>
        public new CollFeatureExplView Table {
            get {
                return ((CollFeatureExplView)(base.Table));
            }
        }
        
        /// <summary>
        /// Each Val* property is untyped. A null field reads as DBNull.Value, not as a C# null, and
        /// a written value is converted to the column's type. Reading a row marked deleted fails,
        /// because a deleted row has no current values.
        /// </summary>
        public object ValPlaceID {
            get {
                return this[this.Table.ColPlaceID];
            }
            set {
                this[this.Table.ColPlaceID] = value;
            }
        }
        
        /// <summary>
        /// Writing a string longer than the column's MaxLength fails here; for PlaceName that means
        /// more than 200 characters.
        /// </summary>
        public object ValPlaceName {
            get {
                return this[this.Table.ColPlaceName];
            }
            set {
                this[this.Table.ColPlaceName] = value;
            }
        }
        
        public object ValPlaceCode {
            get {
                return this[this.Table.ColPlaceCode];
            }
            set {
                this[this.Table.ColPlaceCode] = value;
            }
        }
        
        public object ValPlaceCodeTree {
            get {
                return this[this.Table.ColPlaceCodeTree];
            }
            set {
                this[this.Table.ColPlaceCodeTree] = value;
            }
        }
        
        public object ValPlaceTypeID {
            get {
                return this[this.Table.ColPlaceTypeID];
            }
            set {
                this[this.Table.ColPlaceTypeID] = value;
            }
        }
        
        public object ValPlaceKindType {
            get {
                return this[this.Table.ColPlaceKindType];
            }
            set {
                this[this.Table.ColPlaceKindType] = value;
            }
        }
        
        /// <summary>
        /// Publish is stored as int, not bool, so callers write and compare numbers here.
        /// </summary>
        public object ValPublish {
            get {
                return this[this.Table.ColPublish];
            }
            set {
                this[this.Table.ColPublish] = value;
            }
        }
        
        public object ValActive {
            get {
                return this[this.Table.ColActive];
            }
            set {
                this[this.Table.ColActive] = value;
            }
        }
        
        public object ValCoordLatDD {
            get {
                return this[this.Table.ColCoordLatDD];
            }
            set {
                this[this.Table.ColCoordLatDD] = value;
            }
        }
        
        public object ValCoordLongDD {
            get {
                return this[this.Table.ColCoordLongDD];
            }
            set {
                this[this.Table.ColCoordLongDD] = value;
            }
        }
        
        public object ValDescr {
            get {
                return this[this.Table.ColDescr];
            }
            set {
                this[this.Table.ColDescr] = value;
            }
        }
        
        /// <summary>
        /// ImageFull holds the raw bytes, while ImageFile, ImageWidth and ImageHeight are separate
        /// fields that the table does not keep in step with them.
        /// </summary>
        public object ValImageFull {
            get {
                return this[this.Table.ColImageFull];
            }
            set {
                this[this.Table.ColImageFull] = value;
            }
        }
        
        public object ValImageFile {
            get {
                return this[this.Table.ColImageFile];
            }
            set {
                this[this.Table.ColImageFile] = value;
            }
        }
        
        public object ValImageWidth {
            get {
                return this[this.Table.ColImageWidth];
            }
            set {
                this[this.Table.ColImageWidth] = value;
            }
        }
        
        public object ValImageHeight {
            get {
                return this[this.Table.ColImageHeight];
            }
            set {
                this[this.Table.ColImageHeight] = value;
            }
        }
        
        public object ValDocFileName {
            get {
                return this[this.Table.ColDocFileName];
            }
            set {
                this[this.Table.ColDocFileName] = value;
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
        
        /// <summary>
        /// DocContent holds bytes with no length cap, next to DocFileName and DocType, which are
        /// limited to 255 and 10 characters.
        /// </summary>
        public object ValDocContent {
            get {
                return this[this.Table.ColDocContent];
            }
            set {
                this[this.Table.ColDocContent] = value;
            }
        }
        
        /// <summary>
        /// The value is converted to short on assignment, so large integers fail here and not when
        /// the table is saved.
        /// </summary>
        public object ValSortseq {
            get {
                return this[this.Table.ColSortseq];
            }
            set {
                this[this.Table.ColSortseq] = value;
            }
        }
        
        /// <summary>
        /// TaxonName is the last column, ordinal 19, and is capped at 100 characters.
        /// </summary>
        public object ValTaxonName {
            get {
                return this[this.Table.ColTaxonName];
            }
            set {
                this[this.Table.ColTaxonName] = value;
            }
        }
    }
}
