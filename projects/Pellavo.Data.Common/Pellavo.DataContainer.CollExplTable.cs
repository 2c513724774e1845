/*
 * Defines a typed DataTable with a fixed 19-column schema keyed by an integer CollID, and a row
 * class whose properties read and write each column. The parameterless constructor builds the
 * schema through InitClass inside BeginInit/EndInit. The serialization constructor and Clone
 * instead rebind the cached DataColumn fields by name through InitVars, because those fields are
 * not serialized and must point at the columns of the table in use. Rows come from NewRow, which
 * relies on NewRowFromBuilder to produce CollExplTableRow instances, and enter the table through
 * AddRow, where the null and primary-key rules are enforced.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Data;

namespace Pellavo.Data.Common {
    /// <summary>
    ///Represents the strongly named DataTable class.
    ///</summary>
    [Serializable()]
    [global::System.ComponentModel.DesignTimeVisible(true)]
    public class CollExplTable : System.Data.DataTable, global::System.Collections.IEnumerable {
        /// <summary>
        /// Name given to the base DataTable by the parameterless constructor; InitClass runs right
        /// after and derives the key constraint name from TableName, so with this value the
        /// constraint is named "CollExpl_Pk".
        /// </summary>
        [NonSerialized()]
        public const string BaseTableName = "CollExpl";

        /// <summary>
        /// Each column field caches a DataColumn of this table so accessors need no name lookups;
        /// the fields are marked NonSerialized, so after deserialization or cloning they only hold
        /// the right columns once InitVars has reassigned them.
        /// </summary>
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnCollID;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnWSUrl;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnWSPassword;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnImage01;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnImage02;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnImage03;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnImage04;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnImage05;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnImage06;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnImage07;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnImage08;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnImage09;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnImage10;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnImage11;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnImage12;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnLastModDate;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnLastModText;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnModInit;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnModDate;
        
        /// <summary>
        /// BeginInit and EndInit bracket InitClass so the table treats the column and constraint
        /// additions as a single initialization pass.
        /// </summary>
        public CollExplTable() : 
                base(BaseTableName) {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Copies table-level settings from another DataTable but creates no columns, so the column
        /// fields and ColX accessors stay null afterwards. The source must belong to a DataSet,
        /// since each comparison reads table.DataSet. CaseSensitive, Locale and Namespace are
        /// copied only where the source differs from its DataSet: a source with Locale fr-FR in a
        /// DataSet using en-US gives this table fr-FR, while matching values leave this table's own
        /// defaults. Locales are compared by their culture name strings.
        /// </summary>
        public CollExplTable(global::System.Data.DataTable table) {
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
        /// Used when the table is deserialized: the base constructor restores the table from the
        /// SerializationInfo, and InitVars then reattaches the NonSerialized column fields to the
        /// restored columns by name.
        /// </summary>
        protected CollExplTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
            this.InitVars();
        }
        
        /// <summary>
        /// Creates the columns in a fixed order, so Columns index 0 is CollID and index 18 is
        /// ModDate, and ends with the key constraint. Locale is set from the current thread
        /// culture's name, so sorting and string comparison in this table follow the culture active
        /// when it was constructed.
        /// </summary>
        private void InitClass() {
            this.Locale = new System.Globalization.CultureInfo(global::System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            // DefaultValue DBNull with AllowDBNull false means a new row starts with an empty
            // CollID, and Rows.Add rejects it with a NoNullAllowedException until a value is set;
            // the same holds for WSUrl, WSPassword, Image01, ModInit and ModDate.
            this.columnCollID = new System.Data.DataColumn("CollID", typeof(int), string.Empty, System.Data.MappingType.Element);
            this.columnCollID.AllowDBNull = false;
            this.columnCollID.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.columnCollID);
            this.columnWSUrl = new System.Data.DataColumn("WSUrl", typeof(string), string.Empty, System.Data.MappingType.Element);
            this.columnWSUrl.AllowDBNull = false;
            // MaxLength limits string values: assigning a longer one, for example 256 characters
            // here, throws an ArgumentException at assignment.
            this.columnWSUrl.MaxLength = 255;
            this.columnWSUrl.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.columnWSUrl);
            this.columnWSPassword = new System.Data.DataColumn("WSPassword", typeof(string), string.Empty, System.Data.MappingType.Element);
            this.columnWSPassword.AllowDBNull = false;
            this.columnWSPassword.MaxLength = 50;
            this.columnWSPassword.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.columnWSPassword);
            // Image01 is the only byte[] column that must be filled; Image02 to Image12 accept
            // DBNull.
            this.columnImage01 = new System.Data.DataColumn("Image01", typeof(byte[]), string.Empty, System.Data.MappingType.Element);
            this.columnImage01.AllowDBNull = false;
            this.columnImage01.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.columnImage01);
            this.columnImage02 = new System.Data.DataColumn("Image02", typeof(byte[]), string.Empty, System.Data.MappingType.Element);
            this.columnImage02.AllowDBNull = true;
            this.columnImage02.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.columnImage02);
            this.columnImage03 = new System.Data.DataColumn("Image03", typeof(byte[]), string.Empty, System.Data.MappingType.Element);
            this.columnImage03.AllowDBNull = true;
            this.columnImage03.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.columnImage03);
            this.columnImage04 = new System.Data.DataColumn("Image04", typeof(byte[]), string.Empty, System.Data.MappingType.Element);
            this.columnImage04.AllowDBNull = true;
            this.columnImage04.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.columnImage04);
            this.columnImage05 = new System.Data.DataColumn("Image05", typeof(byte[]), string.Empty, System.Data.MappingType.Element);
            this.columnImage05.AllowDBNull = true;
            this.columnImage05.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.columnImage05);
            this.columnImage06 = new System.Data.DataColumn("Image06", typeof(byte[]), string.Empty, System.Data.MappingType.Element);
            this.columnImage06.AllowDBNull = true;
            this.columnImage06.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.columnImage06);
            this.columnImage07 = new System.Data.DataColumn("Image07", typeof(byte[]), string.Empty, System.Data.MappingType.Element);
            this.columnImage07.AllowDBNull = true;
            this.columnImage07.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.columnImage07);
            this.columnImage08 = new System.Data.DataColumn("Image08", typeof(byte[]), string.Empty, System.Data.MappingType.Element);
            this.columnImage08.AllowDBNull = true;
            this.columnImage08.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.columnImage08);
            this.columnImage09 = new System.Data.DataColumn("Image09", typeof(byte[]), string.Empty, System.Data.MappingType.Element);
            this.columnImage09.AllowDBNull = true;
            this.columnImage09.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.columnImage09);
            this.columnImage10 = new System.Data.DataColumn("Image10", typeof(byte[]), string.Empty, System.Data.MappingType.Element);
            this.columnImage10.AllowDBNull = true;
            this.columnImage10.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.columnImage10);
            this.columnImage11 = new System.Data.DataColumn("Image11", typeof(byte[]), string.Empty, System.Data.MappingType.Element);
            this.columnImage11.AllowDBNull = true;
            this.columnImage11.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.columnImage11);
            this.columnImage12 = new System.Data.DataColumn("Image12", typeof(byte[]), string.Empty, System.Data.MappingType.Element);
            this.columnImage12.AllowDBNull = true;
            this.columnImage12.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.columnImage12);
            // LastModDate and LastModText may stay DBNull, unlike ModInit and ModDate, which are
            // required; ModInit is capped at 10 characters.
            this.columnLastModDate = new System.Data.DataColumn("LastModDate", typeof(System.DateTime), string.Empty, System.Data.MappingType.Element);
            this.columnLastModDate.AllowDBNull = true;
            this.columnLastModDate.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.columnLastModDate);
            this.columnLastModText = new System.Data.DataColumn("LastModText", typeof(string), string.Empty, System.Data.MappingType.Element);
            this.columnLastModText.AllowDBNull = true;
            this.columnLastModText.MaxLength = 50;
            this.columnLastModText.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.columnLastModText);
            this.columnModInit = new System.Data.DataColumn("ModInit", typeof(string), string.Empty, System.Data.MappingType.Element);
            this.columnModInit.AllowDBNull = false;
            this.columnModInit.MaxLength = 10;
            this.columnModInit.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.columnModInit);
            this.columnModDate = new System.Data.DataColumn("ModDate", typeof(System.DateTime), string.Empty, System.Data.MappingType.Element);
            this.columnModDate.AllowDBNull = false;
            this.columnModDate.DefaultValue = Convert.DBNull;
            this.Columns.Add(this.columnModDate);
            // Passing true for isPrimaryKey also makes CollID the table's PrimaryKey; FindByCollID
            // depends on this, and adding a second row with a CollID already present throws a
            // ConstraintException.
            this.Constraints.Add(new System.Data.UniqueConstraint(this.TableName + "_Pk", new System.Data.DataColumn[] {
                            this.columnCollID}, true));
            // Registers the "CollectionSchemaFile" key with an empty value on each table this
            // method initializes.
            this.ExtendedProperties.Add("CollectionSchemaFile", string.Empty);
        }
        
        /// <summary>
        /// Rebinds each column field to the column of the same name in Columns. A name missing from
        /// the table leaves that field null rather than throwing, because the string indexer of
        /// DataColumnCollection returns null for unknown names. Called after deserialization and
        /// after Clone, where the fields are not set by InitClass.
        /// </summary>
        internal void InitVars() {
            this.columnCollID = this.Columns["CollID"];
            this.columnWSUrl = this.Columns["WSUrl"];
            this.columnWSPassword = this.Columns["WSPassword"];
            this.columnImage01 = this.Columns["Image01"];
            this.columnImage02 = this.Columns["Image02"];
            this.columnImage03 = this.Columns["Image03"];
            this.columnImage04 = this.Columns["Image04"];
            this.columnImage05 = this.Columns["Image05"];
            this.columnImage06 = this.Columns["Image06"];
            this.columnImage07 = this.Columns["Image07"];
            this.columnImage08 = this.Columns["Image08"];
            this.columnImage09 = this.Columns["Image09"];
            this.columnImage10 = this.Columns["Image10"];
            this.columnImage11 = this.Columns["Image11"];
            this.columnImage12 = this.Columns["Image12"];
            this.columnLastModDate = this.Columns["LastModDate"];
            this.columnLastModText = this.Columns["LastModText"];
            this.columnModInit = this.Columns["ModInit"];
            this.columnModDate = this.Columns["ModDate"];
        }
        
        /// <summary>
        /// DataTable calls this when it needs a new table of the same kind, for instance inside
        /// Clone, so the copy is a CollExplTable rather than a plain DataTable.
        /// </summary>
        protected override global::System.Data.DataTable CreateInstance() {
            return new CollExplTable();
        }

        /// <summary>
        /// The cast is valid because base.Clone builds the copy through CreateInstance. InitVars
        /// then points the copy's fields at the copy's own columns, so its ColX accessors return
        /// columns of the copy and not of the source. The clone carries the schema but no rows.
        /// </summary>
        public override global::System.Data.DataTable Clone() {
            CollExplTable cln = ((CollExplTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Same value as Rows.Count; Browsable(false) hides it from property grids.
        /// </summary>
        [Browsable(false)]
        public int Count {
            get {
                return this.Rows.Count;
            }
        }
        
        /// <summary>
        /// Each ColX accessor returns the cached field, so rows resolve their cells by DataColumn
        /// object rather than by name; the result is null until InitClass or InitVars has run.
        /// </summary>
        [Browsable(false)]
        public global::System.Data.DataColumn ColCollID {
            get {
                return this.columnCollID;
            }
        }
        
        [Browsable(false)]
        public global::System.Data.DataColumn ColWSUrl {
            get {
                return this.columnWSUrl;
            }
        }
        
        [Browsable(false)]
        public global::System.Data.DataColumn ColWSPassword {
            get {
                return this.columnWSPassword;
            }
        }
        
        [Browsable(false)]
        public global::System.Data.DataColumn ColImage01 {
            get {
                return this.columnImage01;
            }
        }
        
        [Browsable(false)]
        public global::System.Data.DataColumn ColImage02 {
            get {
                return this.columnImage02;
            }
        }
        
        [Browsable(false)]
        public global::System.Data.DataColumn ColImage03 {
            get {
                return this.columnImage03;
            }
        }
        
        [Browsable(false)]
        public global::System.Data.DataColumn ColImage04 {
            get {
                return this.columnImage04;
            }
        }
        
        [Browsable(false)]
        public global::System.Data.DataColumn ColImage05 {
            get {
                return this.columnImage05;
            }
        }
        
        [Browsable(false)]
        public global::System.Data.DataColumn ColImage06 {
            get {
                return this.columnImage06;
            }
        }
        
        [Browsable(false)]
        public global::System.Data.DataColumn ColImage07 {
            get {
                return this.columnImage07;
            }
        }
        
        [Browsable(false)]
        public global::System.Data.DataColumn ColImage08 {
            get {
                return this.columnImage08;
            }
        }
        
        [Browsable(false)]
        public global::System.Data.DataColumn ColImage09 {
            get {
                return this.columnImage09;
            }
        }
        
        [Browsable(false)]
        public global::System.Data.DataColumn ColImage10 {
            get {
                return this.columnImage10;
            }
        }
        
        [Browsable(false)]
        public global::System.Data.DataColumn ColImage11 {
            get {
                return this.columnImage11;
            }
        }
        
        [Browsable(false)]
        public global::System.Data.DataColumn ColImage12 {
            get {
                return this.columnImage12;
            }
        }
        
        [Browsable(false)]
        public global::System.Data.DataColumn ColLastModDate {
            get {
                return this.columnLastModDate;
            }
        }
        
        [Browsable(false)]
        public global::System.Data.DataColumn ColLastModText {
            get {
                return this.columnLastModText;
            }
        }
        
        [Browsable(false)]
        public global::System.Data.DataColumn ColModInit {
            get {
                return this.columnModInit;
            }
        }
        
        [Browsable(false)]
        public global::System.Data.DataColumn ColModDate {
            get {
                return this.columnModDate;
            }
        }

        /// <summary>
        /// PrimaryKey, Constraints and Columns pass straight through to DataTable and only add
        /// designer attributes. After construction PrimaryKey holds CollID because of the
        /// constraint added in InitClass; assigning another array replaces it, and Rows.Find in
        /// FindByCollID then uses the new key.
        /// </summary>
        [Browsable(false)]
        public global::System.Data.DataColumn[] PrimaryKey {
            get {
                return base.PrimaryKey;
            }
            set {
                base.PrimaryKey = value;
            }
        }
        
        [Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::System.Data.ConstraintCollection Constraints {
            get {
                return base.Constraints;
            }
        }
        
        [Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::System.Data.DataColumnCollection Columns {
            get {
                return base.Columns;
            }
        }

        /// <summary>
        /// Returns the enumerator of Rows, which lets foreach run directly over the table in row
        /// order; items are typed object, so callers cast each one to CollExplTableRow.
        /// </summary>
        public global::System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }
        
        /// <summary>
        /// Returns null when index is at or past Rows.Count, for example index 3 on a table of 3
        /// rows; any smaller index, including a negative one, goes to Rows[index].
        /// </summary>
        public CollExplTableRow this[int index] {
            get {
                if (Rows.Count <= index)
                    return null;

                return ((CollExplTableRow)(this.Rows[index]));
            }
        }
        
        /// <summary>
        /// Rows.Add checks the required columns and the CollID key and throws if either rule fails,
        /// leaving the row out of the table; a row that already belongs to a table is rejected as
        /// well.
        /// </summary>
        public void AddRow(CollExplTableRow row) {
            this.Rows.Add(row);
        }
        
        /// <summary>
        /// base.NewRow creates the row through NewRowFromBuilder, so the cast succeeds while that
        /// override returns CollExplTableRow. The new row is detached and holds the column
        /// defaults, DBNull here, until AddRow puts it in the table.
        /// </summary>
        public CollExplTableRow NewRow() {
            return ((CollExplTableRow)(base.NewRow()));
        }
        
        /// <summary>
        /// DataTable calls this factory when it creates a row, so the rows it hands out are
        /// CollExplTableRow, which the casts in NewRow, the indexer and FindByCollID rely on.
        /// </summary>
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
            return new CollExplTableRow(builder);
        }
        
        /// <summary>
        /// Rows.Remove deletes the row and accepts the deletion at once, so the row leaves Rows
        /// entirely instead of staying in it with RowState Deleted.
        /// </summary>
        public void RemoveRow(CollExplTableRow row) {
            this.Rows.Remove(row);
        }
        
        /// <summary>
        /// Reports CollExplTableRow as the row type, which DataTable uses when it allocates row
        /// arrays such as the result of Select.
        /// </summary>
        protected override global::System.Type GetRowType() {
            return typeof(CollExplTableRow);
        }

        /// <summary>
        /// Looks up the row whose primary key equals collID through Rows.Find, using the key set by
        /// the InitClass constraint; it returns null when no row matches, for example
        /// FindByCollID(7) on a table holding only CollID 5.
        /// </summary>
        public CollExplTableRow FindByCollID(int collID) {
            return ((CollExplTableRow)(this.Rows.Find(new object[] {
                        collID})));
        }
    }
    
    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    public class CollExplTableRow : global::System.Data.DataRow {
        
        /// <summary>
        /// The constructor is internal and needs a DataRowBuilder, which DataTable's own row
        /// creation supplies, so rows of this type come from NewRowFromBuilder and not from
        /// callers.
        /// </summary>
        internal CollExplTableRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
        }
        
        /// <summary>
        /// Hides DataRow.Table with a typed version; the cast holds because rows of this class are
        /// created by CollExplTable.NewRowFromBuilder.
        /// </summary>
        public CollExplTable Table {
            get {
                return ((CollExplTable)(base.Table));
            }
        }
        
        /// <summary>
        /// Values are typed object so a cell can hold DBNull.Value, which the getter returns for an
        /// empty column such as a new row's CollID. The setter goes through the DataRow indexer,
        /// which converts the value to the column's int type and throws if it cannot.
        /// </summary>
        public object ValCollID {
            get {
                return this[this.Table.ColCollID];
            }
            set {
                this[this.Table.ColCollID] = value;
            }
        }
        
        /// <summary>
        /// A string longer than the column's MaxLength, 255 for WSUrl, throws here at assignment,
        /// before the row is ever added.
        /// </summary>
        public object ValWSUrl {
            get {
                return this[this.Table.ColWSUrl];
            }
            set {
                this[this.Table.ColWSUrl] = value;
            }
        }
        
        public object ValWSPassword {
            get {
                return this[this.Table.ColWSPassword];
            }
            set {
                this[this.Table.ColWSPassword] = value;
            }
        }
        
        /// <summary>
        /// The image properties carry byte[] values; ValImage01 must be set before AddRow, while
        /// ValImage02 to ValImage12 may stay DBNull.
        /// </summary>
        public object ValImage01 {
            get {
                return this[this.Table.ColImage01];
            }
            set {
                this[this.Table.ColImage01] = value;
            }
        }
        
        public object ValImage02 {
            get {
                return this[this.Table.ColImage02];
            }
            set {
                this[this.Table.ColImage02] = value;
            }
        }
        
        public object ValImage03 {
            get {
                return this[this.Table.ColImage03];
            }
            set {
                this[this.Table.ColImage03] = value;
            }
        }
        
        public object ValImage04 {
            get {
                return this[this.Table.ColImage04];
            }
            set {
                this[this.Table.ColImage04] = value;
            }
        }
        
        public object ValImage05 {
            get {
                return this[this.Table.ColImage05];
            }
            set {
                this[this.Table.ColImage05] = value;
            }
        }
        
        public object ValImage06 {
            get {
                return this[this.Table.ColImage06];
            }
            set {
                this[this.Table.ColImage06] = value;
            }
        }
        
        public object ValImage07 {
            get {
                return this[this.Table.ColImage07];
            }
            set {
                this[this.Table.ColImage07] = value;
            }
        }
        
        public object ValImage08 {
            get {
                return this[this.Table.ColImage08];
            }
            set {
                this[this.Table.ColImage08] = value;
            }
        }
        
        public object ValImage09 {
            get {
                return this[this.Table.ColImage09];
            }
            set {
                this[this.Table.ColImage09] = value;
            }
        }
        
        public object ValImage10 {
            get {
                return this[this.Table.ColImage10];
            }
            set {
                this[this.Table.ColImage10] = value;
            }
        }
        
        public object ValImage11 {
            get {
                return this[this.Table.ColImage11];
            }
            set {
                this[this.Table.ColImage11] = value;
            }
        }
        
        public object ValImage12 {
            get {
                return this[this.Table.ColImage12];
            }
            set {
                this[this.Table.ColImage12] = value;
            }
        }
        
        /// <summary>
        /// Reading any of these properties on a row whose RowState is Deleted throws a
        /// DeletedRowInaccessibleException, because the indexer reads the row's current values.
        /// </summary>
        public object ValLastModDate {
            get {
                return this[this.Table.ColLastModDate];
            }
            set {
                this[this.Table.ColLastModDate] = value;
            }
        }
        
        public object ValLastModText {
            get {
                return this[this.Table.ColLastModText];
            }
            set {
                this[this.Table.ColLastModText] = value;
            }
        }
        
        /// <summary>
        /// A ValModInit value longer than 10 characters throws on assignment.
        /// </summary>
        public object ValModInit {
            get {
                return this[this.Table.ColModInit];
            }
            set {
                this[this.Table.ColModInit] = value;
            }
        }
        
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

#pragma warning restore 1591
