/*
 * Defines a strongly typed ADO.NET table named "CollMap" with sixteen typed columns, and a
 * matching row class whose properties read and write those columns by reference. A new table
 * builds its columns and primary key in InitClass. A deserialized or cloned table gets its columns
 * from the base class instead, so InitVars must then re-fetch the cached column fields by name.
 * Rows are created only through the table: NewRow goes through NewRowFromBuilder, which makes
 * every row a CollMapTableRow. The Val properties on a row reach their columns through the table's
 * Col properties, so they depend on those cached fields being set.
 */
namespace Pellavo.Data.Common
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Runtime.Serialization;
	using System.Diagnostics;
	using System.Collections;
	
	/// <summary>
	///Represents the strongly named DataTable class.
	///</summary>
	[Serializable()]
	[System.ComponentModel.DesignTimeVisible(true)]
	public class CollMapTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

		/// <summary>
		/// Holds the same table name that the default constructor passes to the base class.
		/// </summary>
		[NonSerialized()]
		public const string BaseTableName = "CollMap";

		/// <summary>
		/// Each column field caches the DataColumn built in InitClass. The fields are marked
		/// NonSerialized, so they are not restored with the table and InitVars must bind them again
		/// by name.
		/// </summary>
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Data.DataColumn columnCollMapID;

		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Data.DataColumn columnMapDescr;

		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Data.DataColumn columnMapType;

		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Data.DataColumn columnCenterX;

		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Data.DataColumn columnCenterY;

		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Data.DataColumn columnCenterLatDD;

		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Data.DataColumn columnCenterLongDD;

		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Data.DataColumn columnDefaultZoom;

		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Data.DataColumn columnMarkerTypeItem;

		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Data.DataColumn columnMarkerTypeLoc;

		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Data.DataColumn columnGeoDatum;

		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Data.DataColumn columnCoordFormat;

		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Data.DataColumn columnCoordPrefix;

		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Data.DataColumn columnModInit;

		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Data.DataColumn columnModDate;

		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Data.DataColumn columnUseAzimDist;

		/// <summary>
		///Initializes a new instance of the CollMapTable class.
		///</summary>
		public CollMapTable()
			: base("CollMap") {
			// BeginInit and EndInit bracket the column and constraint setup so the table is set up
			// as one batch.
			this.BeginInit();
			InitClass();
			this.EndInit();
		}
		
		/// <summary>
		///Initializes a new instance of the CollMapTable class using
		///the settings of an existing table.
		///</summary>
		public CollMapTable(global::System.Data.DataTable table)
			: base(table.TableName) {
			// The source table must belong to a DataSet, because table.DataSet is dereferenced
			// here. Case sensitivity, locale and namespace are copied only when the source table
			// overrides its DataSet's setting.
			if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
				CaseSensitive = table.CaseSensitive;
			}
			// Locales are compared by their culture name strings rather than by object reference.
			if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
				Locale = table.Locale;
			}
			if ((table.Namespace != table.DataSet.Namespace)) {
				Namespace = table.Namespace;
			}
			// Prefix, minimum capacity and display expression are copied every time, with no
			// comparison.
			Prefix = table.Prefix;
			MinimumCapacity = table.MinimumCapacity;
			DisplayExpression = table.DisplayExpression;
		}

		/// <summary>
		///Initializes a new instance of the CollMapTable class.
		///</summary>
		protected CollMapTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context) {
			// The base constructor restores the columns, but the NonSerialized column fields are
			// still null, so they are re-fetched here.
			InitVars();
		}

		/// <summary>
		///Internal method. Creates all CollMapTable columns.
		///</summary>
		private void InitClass() {
			// The table locale is taken from the current thread's culture at creation time, so
			// sorting and comparing strings can differ between threads with different cultures.
			this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			// Every column uses element mapping and no expression, and its default is DBNull.
			// Where AllowDBNull is false, a row left at its default fails with
			// NoNullAllowedException when it is added to the table.
			this.columnCollMapID = new global::System.Data.DataColumn("CollMapID", typeof(int), string.Empty, System.Data.MappingType.Element);
			this.columnCollMapID.AllowDBNull = false;
			this.columnCollMapID.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnCollMapID);
			this.columnMapDescr = new global::System.Data.DataColumn("MapDescr", typeof(string), string.Empty, System.Data.MappingType.Element);
			this.columnMapDescr.AllowDBNull = false;
			// MaxLength 50 means setting a longer string on this column throws ArgumentException.
			this.columnMapDescr.MaxLength = 50;
			this.columnMapDescr.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnMapDescr);
			this.columnMapType = new global::System.Data.DataColumn("MapType", typeof(int), string.Empty, System.Data.MappingType.Element);
			this.columnMapType.AllowDBNull = false;
			this.columnMapType.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnMapType);
			this.columnCenterX = new global::System.Data.DataColumn("CenterX", typeof(double), string.Empty, System.Data.MappingType.Element);
			this.columnCenterX.AllowDBNull = false;
			this.columnCenterX.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnCenterX);
			this.columnCenterY = new global::System.Data.DataColumn("CenterY", typeof(double), string.Empty, System.Data.MappingType.Element);
			this.columnCenterY.AllowDBNull = false;
			this.columnCenterY.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnCenterY);
			this.columnCenterLatDD = new global::System.Data.DataColumn("CenterLatDD", typeof(double), string.Empty, System.Data.MappingType.Element);
			this.columnCenterLatDD.AllowDBNull = false;
			this.columnCenterLatDD.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnCenterLatDD);
			this.columnCenterLongDD = new global::System.Data.DataColumn("CenterLongDD", typeof(double), string.Empty, System.Data.MappingType.Element);
			this.columnCenterLongDD.AllowDBNull = false;
			this.columnCenterLongDD.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnCenterLongDD);
			this.columnDefaultZoom = new global::System.Data.DataColumn("DefaultZoom", typeof(int), string.Empty, System.Data.MappingType.Element);
			this.columnDefaultZoom.AllowDBNull = false;
			this.columnDefaultZoom.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnDefaultZoom);
			this.columnMarkerTypeItem = new global::System.Data.DataColumn("MarkerTypeItem", typeof(int), string.Empty, System.Data.MappingType.Element);
			this.columnMarkerTypeItem.AllowDBNull = false;
			this.columnMarkerTypeItem.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnMarkerTypeItem);
			this.columnMarkerTypeLoc = new global::System.Data.DataColumn("MarkerTypeLoc", typeof(int), string.Empty, System.Data.MappingType.Element);
			this.columnMarkerTypeLoc.AllowDBNull = false;
			this.columnMarkerTypeLoc.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnMarkerTypeLoc);
			this.columnGeoDatum = new global::System.Data.DataColumn("GeoDatum", typeof(int), string.Empty, System.Data.MappingType.Element);
			this.columnGeoDatum.AllowDBNull = false;
			this.columnGeoDatum.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnGeoDatum);
			this.columnCoordFormat = new global::System.Data.DataColumn("CoordFormat", typeof(int), string.Empty, System.Data.MappingType.Element);
			this.columnCoordFormat.AllowDBNull = false;
			this.columnCoordFormat.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnCoordFormat);
			this.columnCoordPrefix = new global::System.Data.DataColumn("CoordPrefix", typeof(string), string.Empty, System.Data.MappingType.Element);
			// CoordPrefix is one of only two columns that accept DBNull. UseAzimDist is the other.
			this.columnCoordPrefix.AllowDBNull = true;
			this.columnCoordPrefix.MaxLength = 20;
			this.columnCoordPrefix.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnCoordPrefix);
			this.columnModInit = new global::System.Data.DataColumn("ModInit", typeof(string), string.Empty, System.Data.MappingType.Element);
			this.columnModInit.AllowDBNull = false;
			// ModInit is limited to 10 characters and must be set before the row is added.
			this.columnModInit.MaxLength = 10;
			this.columnModInit.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnModInit);
			this.columnModDate = new global::System.Data.DataColumn("ModDate", typeof(System.DateTime), string.Empty, System.Data.MappingType.Element);
			this.columnModDate.AllowDBNull = false;
			this.columnModDate.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnModDate);
			this.columnUseAzimDist = new global::System.Data.DataColumn("UseAzimDist", typeof(int), string.Empty, System.Data.MappingType.Element);
			// UseAzimDist accepts DBNull, so a row may be added without setting it.
			this.columnUseAzimDist.AllowDBNull = true;
			this.columnUseAzimDist.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnUseAzimDist);
			// Passing true makes this unique constraint, named "CollMap_Constraint1", the table's
			// primary key on CollMapID. Adding a duplicate ID throws ConstraintException, and
			// FindByCollMapID relies on this key for Rows.Find.
			this.Constraints.Add(TableName + "_Constraint1", new DataColumn[] { this.columnCollMapID }, true);
			// Stores an empty string under the "CodeGenComment" extended property.
			this.ExtendedProperties.Add("CodeGenComment", string.Empty);
		}
		
		/// <summary>
		///Internal method. Initializes all CollMapTable columns from the DataColumn collection.
		///</summary>
		internal void InitVars() {
			// Looks each column up by name. A name that is not present leaves its field null, and
			// any Col property or row Val property that uses it then fails.
			this.columnCollMapID = base.Columns["CollMapID"];
			this.columnMapDescr = base.Columns["MapDescr"];
			this.columnMapType = base.Columns["MapType"];
			this.columnCenterX = base.Columns["CenterX"];
			this.columnCenterY = base.Columns["CenterY"];
			this.columnCenterLatDD = base.Columns["CenterLatDD"];
			this.columnCenterLongDD = base.Columns["CenterLongDD"];
			this.columnDefaultZoom = base.Columns["DefaultZoom"];
			this.columnMarkerTypeItem = base.Columns["MarkerTypeItem"];
			this.columnMarkerTypeLoc = base.Columns["MarkerTypeLoc"];
			this.columnGeoDatum = base.Columns["GeoDatum"];
			this.columnCoordFormat = base.Columns["CoordFormat"];
			this.columnCoordPrefix = base.Columns["CoordPrefix"];
			this.columnModInit = base.Columns["ModInit"];
			this.columnModDate = base.Columns["ModDate"];
			this.columnUseAzimDist = base.Columns["UseAzimDist"];
		}

		/// <summary>
		///Creates a new empty CollMapTable.
		///</summary>
		protected override global::System.Data.DataTable CreateInstance() {
			// Base-class copy operations call this to get a CollMapTable rather than a plain
			// DataTable, which keeps the cast in Clone valid.
			return new CollMapTable();
		}

		/// <summary>
		///Clones the structure of the CollMapTable.
		///</summary>
		public override global::System.Data.DataTable Clone() {
			// The base clone copies the schema into a new CollMapTable, but its cached column
			// fields are not set to the clone's columns.
			CollMapTable cln = ((CollMapTable)(base.Clone()));
			// Without this step the clone's Col properties, and so its rows' Val properties, would
			// not refer to the clone's own columns.
			cln.InitVars();
			return cln;
		}

		/// <summary>
		///Gets the number of CollMapRows in the CollMapTable
		///</summary>
		[Browsable(false)]
		public int Count {
			get {
				// Rows.Count also includes rows marked Deleted that are still awaiting
				// AcceptChanges.
				return this.Rows.Count;
			}
		}
		
		//Column readers

		[Browsable(false)]
		public System.Data.DataColumn ColCollMapID {
			// Each Col property returns the column field cached by InitClass or InitVars.
			get {
				return this.columnCollMapID;
			}
		}
		
		[Browsable(false)]
		public System.Data.DataColumn ColMapDescr {
			get {
				return this.columnMapDescr;
			}
		}
		
		[Browsable(false)]
		public System.Data.DataColumn ColMapType {
			get {
				return this.columnMapType;
			}
		}
		
		[Browsable(false)]
		public System.Data.DataColumn ColCenterX {
			get {
				return this.columnCenterX;
			}
		}
		
		[Browsable(false)]
		public System.Data.DataColumn ColCenterY {
			get {
				return this.columnCenterY;
			}
		}
		
		[Browsable(false)]
		public System.Data.DataColumn ColCenterLatDD {
			get {
				return this.columnCenterLatDD;
			}
		}
		
		[Browsable(false)]
		public System.Data.DataColumn ColCenterLongDD {
			get {
				return this.columnCenterLongDD;
			}
		}
		
		[Browsable(false)]
		public System.Data.DataColumn ColDefaultZoom {
			get {
				return this.columnDefaultZoom;
			}
		}
		
		[Browsable(false)]
		public System.Data.DataColumn ColMarkerTypeItem {
			get {
				return this.columnMarkerTypeItem;
			}
		}
		
		[Browsable(false)]
		public System.Data.DataColumn ColMarkerTypeLoc {
			get {
				return this.columnMarkerTypeLoc;
			}
		}
		
		[Browsable(false)]
		public System.Data.DataColumn ColGeoDatum {
			get {
				return this.columnGeoDatum;
			}
		}
		
		[Browsable(false)]
		public System.Data.DataColumn ColCoordFormat {
			get {
				return this.columnCoordFormat;
			}
		}
		
		[Browsable(false)]
		public System.Data.DataColumn ColCoordPrefix {
			get {
				return this.columnCoordPrefix;
			}
		}
		
		[Browsable(false)]
		public System.Data.DataColumn ColModInit {
			get {
				return this.columnModInit;
			}
		}
		
		[Browsable(false)]
		public System.Data.DataColumn ColModDate {
			get {
				return this.columnModDate;
			}
		}
		
		[Browsable(false)]
		public System.Data.DataColumn ColUseAzimDist {
			get {
				return this.columnUseAzimDist;
			}
		}

		/// <summary>
		/// Hides the base property but forwards to it unchanged. InitClass sets the key to
		/// CollMapID through the constraint.
		/// </summary>
		[Browsable(false)]
		public new System.Data.DataColumn[] PrimaryKey {
			get {
				return base.PrimaryKey;
			}
			set {
				base.PrimaryKey = value;
			}
		}
		
		//Constraints
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ConstraintCollection Constraints {
			// Hides the base collection only to add designer attributes. Both get the same
			// collection.
			get {
				return base.Constraints;
			}
		}
		
		//Columns
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DataColumnCollection Columns {
			get {
				return base.Columns;
			}
		}

		/// <summary>
		///Returns an enumerator for the CollMapRows in the CollMapTable
		///</summary>
		public IEnumerator GetEnumerator() {
			// Enumerates all rows, typed as object, including rows marked Deleted. Each item is a
			// CollMapTableRow because rows come from NewRowFromBuilder.
			return this.Rows.GetEnumerator();
		}

		/// <summary>
		///Returns the CollMapTableRow at the specified index in the CollMapTable
		///</summary>
		public CollMapTableRow this[int index] {
			get {
				// An index at or past the end returns null instead of throwing. With 3 rows, index
				// 3 gives null. A negative index still reaches Rows[index] and throws
				// IndexOutOfRangeException.
				if ((this.Rows.Count <= index)) {
					return null;
				}
				return ((CollMapTableRow)(this.Rows[index]));
			}
		}
		
		//Add a row using a CollMapTableRow type. Returns nothing.
		//Throws an exception if the row is added to the table already.
		public void AddRow(CollMapTableRow row) {
			// The row must come from this table's NewRow and be detached. Adding also enforces the
			// non-null columns and the unique CollMapID.
			this.Rows.Add(row);
		}
		
		//Returns a new CollMapTableRow.
		public CollMapTableRow NewRow() {
			// The base NewRow builds the row through NewRowFromBuilder, so the cast always holds.
			// The returned row stays detached until AddRow.
			return ((CollMapTableRow)(base.NewRow()));
		}
		
		//Instantiates a blank CollMapTableRow.
		protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
			// This is the single place where row objects are constructed, which lets NewRow and
			// loaded data produce the typed row class.
			return new CollMapTableRow(builder);
		}
		
		//Removes a CollMapTableRow from the CollMapTable.
		public void RemoveRow(CollMapTableRow row) {
			// Rows.Remove takes the row out entirely instead of marking it Deleted, so no deletion
			// is left pending for a later update.
			this.Rows.Remove(row);
		}

		/// <summary>
		///Gets the type of the row stored in the CollMapTable
		///</summary>
		protected override System.Type GetRowType() {
			// Tells the base class which row type this table creates.
			return typeof(CollMapTableRow);
		}

		/// <summary>
		/// Searches by the primary key set in InitClass and returns null when no row has that ID.
		/// </summary>
		public CollMapTableRow FindByCollMapID(int collMapID) {
			return ((CollMapTableRow)(this.Rows.Find(new object[] {
						collMapID})));
		}
	}

	/// <summary>
	///Strongly-typed row handling class that represents a row in the CollMapTable.
	///</summary>
	public class CollMapTableRow : global::System.Data.DataRow {

		/// <summary>
		/// Each Val property is typed as object. A null column yields DBNull.Value, not null.
		/// Values set are converted to the column's data type, and the setter throws if conversion
		/// fails.
		/// </summary>
		public object ValCollMapID {
			get {
				return this[this.Table.ColCollMapID];
			}
			set {
				this[this.Table.ColCollMapID] = value;
			}
		}
		
		public object ValMapDescr {
			get {
				return this[this.Table.ColMapDescr];
			}
			set {
				this[this.Table.ColMapDescr] = value;
			}
		}
		
		public object ValMapType {
			get {
				return this[this.Table.ColMapType];
			}
			set {
				this[this.Table.ColMapType] = value;
			}
		}
		
		public object ValCenterX {
			get {
				return this[this.Table.ColCenterX];
			}
			set {
				this[this.Table.ColCenterX] = value;
			}
		}
		
		public object ValCenterY {
			get {
				return this[this.Table.ColCenterY];
			}
			set {
				this[this.Table.ColCenterY] = value;
			}
		}
		
		public object ValCenterLatDD {
			get {
				return this[this.Table.ColCenterLatDD];
			}
			set {
				this[this.Table.ColCenterLatDD] = value;
			}
		}
		
		public object ValCenterLongDD {
			get {
				return this[this.Table.ColCenterLongDD];
			}
			set {
				this[this.Table.ColCenterLongDD] = value;
			}
		}
		
		public object ValDefaultZoom {
			get {
				return this[this.Table.ColDefaultZoom];
			}
			set {
				this[this.Table.ColDefaultZoom] = value;
			}
		}
		
		public object ValMarkerTypeItem {
			get {
				return this[this.Table.ColMarkerTypeItem];
			}
			set {
				this[this.Table.ColMarkerTypeItem] = value;
			}
		}
		
		public object ValMarkerTypeLoc {
			get {
				return this[this.Table.ColMarkerTypeLoc];
			}
			set {
				this[this.Table.ColMarkerTypeLoc] = value;
			}
		}
		
		public object ValGeoDatum {
			get {
				return this[this.Table.ColGeoDatum];
			}
			set {
				this[this.Table.ColGeoDatum] = value;
			}
		}
		
		public object ValCoordFormat {
			get {
				return this[this.Table.ColCoordFormat];
			}
			set {
				this[this.Table.ColCoordFormat] = value;
			}
		}
		
		public object ValCoordPrefix {
			get {
				return this[this.Table.ColCoordPrefix];
			}
			set {
				this[this.Table.ColCoordPrefix] = value;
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
		
		public object ValModDate {
			get {
				return this[this.Table.ColModDate];
			}
			set {
				this[this.Table.ColModDate] = value;
			}
		}
		
		public object ValUseAzimDist {
			get {
				return this[this.Table.ColUseAzimDist];
			}
			set {
				this[this.Table.ColUseAzimDist] = value;
			}
		}

		/// <summary>
		/// Internal, so rows are created only through the table's builder and never directly by
		/// callers.
		/// </summary>
		internal CollMapTableRow(global::System.Data.DataRowBuilder rb)
			: base(rb) {
		}
		
		/// <summary>
		/// Hides the base Table property with a typed cast. Even a detached row from NewRow has its
		/// table set, so the Val properties work before AddRow.
		/// </summary>
		public CollMapTable Table {
			get {
				return ((CollMapTable)(base.Table));
			}
		}
	}
}
