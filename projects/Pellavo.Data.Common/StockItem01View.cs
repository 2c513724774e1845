/*
 * Strongly typed ADO.NET wrapper over a table of stock items: StockItem01View builds the table's
 * columns and primary key, and StockItem01ViewRow exposes each field of one row through the column
 * objects that the table caches. Rows are created through the table's NewRowFromBuilder override,
 * so NewRow, the indexer and enumeration all yield StockItem01ViewRow instances. The cached
 * DataColumn fields are the state both types share: InitClass fills them when it builds a fresh
 * table, and InitVars looks them up again by name after Clone or deserialization. Each row
 * accessor goes through those fields, so they must be bound before any Val property is used.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Diagnostics;

using Pellavo.Data;

namespace Pellavo.Data.Common {
/// <summary>
/// Represents strongly named DataRows.
/// </summary>
public class StockItem01ViewRow : DataRow {
	/// <summary>
	/// Internal, so outside code cannot call it; DataTable calls it through
	/// StockItem01View.NewRowFromBuilder whenever the table makes a row.
	/// </summary>
	internal StockItem01ViewRow(DataRowBuilder rb) : base(rb) {
	}
	/// <summary>
	/// The cast throws InvalidCastException if the row belongs to a table of any other type, and
	/// every Val property below goes through this property.
	/// </summary>
	public StockItem01View Table {
		get { return ((StockItem01View)(base.Table)); }
	}
	/// <summary>
	/// Each Val property returns object; an unset field holds DBNull.Value, so callers must check
	/// for it before casting. A set value is converted to the column's type, so "abc" into this int
	/// column throws ArgumentException.
	/// </summary>
	public System.Object ValStockID {
		// StockID is the primary key column, so on a row already in the table, a value another row
		// already holds is rejected with ConstraintException.
		get { return (this[Table.ColStockID]); }
		set { this[Table.ColStockID] = value; }
	}
	public System.Object ValStoreID {
		get { return (this[Table.ColStoreID]); }
		set { this[Table.ColStoreID] = value; }
	}
	public System.Object ValStockNo {
		get { return (this[Table.ColStockNo]); }
		set { this[Table.ColStockNo] = value; }
	}
	public System.Object ValNameID {
		get { return (this[Table.ColNameID]); }
		set { this[Table.ColNameID] = value; }
	}
	public System.Object ValTaxonID {
		get { return (this[Table.ColTaxonID]); }
		set { this[Table.ColTaxonID] = value; }
	}
	public System.Object ValTaxonName {
		get { return (this[Table.ColTaxonName]); }
		set { this[Table.ColTaxonName] = value; }
	}
	public System.Object ValTaxonNameFull {
		get { return (this[Table.ColTaxonNameFull]); }
		set { this[Table.ColTaxonNameFull] = value; }
	}
	public System.Object ValFamilyID {
		get { return (this[Table.ColFamilyID]); }
		set { this[Table.ColFamilyID] = value; }
	}
	public System.Object ValFamily {
		get { return (this[Table.ColFamily]); }
		set { this[Table.ColFamily] = value; }
	}
	public System.Object ValObjectID {
		get { return (this[Table.ColObjectID]); }
		set { this[Table.ColObjectID] = value; }
	}
	public System.Object ValAccNoFull {
		get { return (this[Table.ColAccNoFull]); }
		set { this[Table.ColAccNoFull] = value; }
	}
	public System.Object ValAccInfo {
		get { return (this[Table.ColAccInfo]); }
		set { this[Table.ColAccInfo] = value; }
	}
	public System.Object ValIpenNumber {
		get { return (this[Table.ColIpenNumber]); }
		set { this[Table.ColIpenNumber] = value; }
	}
	public System.Object ValLocID {
		get { return (this[Table.ColLocID]); }
		set { this[Table.ColLocID] = value; }
	}
	/// <summary>
	/// CountryCode has MaxLength 3, so "ABCD" is rejected while "FIN" is accepted.
	/// </summary>
	public System.Object ValCountryCode {
		get { return (this[Table.ColCountryCode]); }
		set { this[Table.ColCountryCode] = value; }
	}
	public System.Object ValCollector {
		get { return (this[Table.ColCollector]); }
		set { this[Table.ColCollector] = value; }
	}
	public System.Object ValProvenanceID {
		get { return (this[Table.ColProvenanceID]); }
		set { this[Table.ColProvenanceID] = value; }
	}
	public System.Object ValDetLevelID {
		get { return (this[Table.ColDetLevelID]); }
		set { this[Table.ColDetLevelID] = value; }
	}
	/// <summary>
	/// CollDate is a string column capped at 10 characters, so it holds text rather than a
	/// DateTime.
	/// </summary>
	public System.Object ValCollDate {
		get { return (this[Table.ColCollDate]); }
		set { this[Table.ColCollDate] = value; }
	}
	public System.Object ValStockTypeID {
		get { return (this[Table.ColStockTypeID]); }
		set { this[Table.ColStockTypeID] = value; }
	}
	public System.Object ValTypeName {
		get { return (this[Table.ColTypeName]); }
		set { this[Table.ColTypeName] = value; }
	}
	public System.Object ValMatTypeID {
		get { return (this[Table.ColMatTypeID]); }
		set { this[Table.ColMatTypeID] = value; }
	}
	public System.Object ValProjectID {
		get { return (this[Table.ColProjectID]); }
		set { this[Table.ColProjectID] = value; }
	}
	public System.Object ValInfoURL {
		get { return (this[Table.ColInfoURL]); }
		set { this[Table.ColInfoURL] = value; }
	}
	public System.Object ValStatus {
		get { return (this[Table.ColStatus]); }
		set { this[Table.ColStatus] = value; }
	}
	public System.Object ValComment {
		get { return (this[Table.ColComment]); }
		set { this[Table.ColComment] = value; }
	}
}
/// <summary>
/// Represents strongly typed in-memory cache of data.
/// </summary>
[Serializable()]
[DesignTimeVisible(true)]
public class StockItem01View : DataTable, System.Collections.IEnumerable {
	/// <summary>
	/// Same text as the table name the parameterless constructor passes to the base class, though
	/// that constructor uses its own literal, not this constant.
	/// </summary>
	[NonSerialized()]
	public const string BaseViewName = "StockItem01";
	/// <summary>
	/// The column fields are filled by InitClass for a new table and by InitVars after Clone or
	/// deserialization; the Col properties return them unchanged, and a field still null makes
	/// every row accessor for that column fail.
	/// </summary>
	[NonSerialized()]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DataColumn columnStockID;
	[NonSerialized()]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DataColumn columnStoreID;
	[NonSerialized()]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DataColumn columnStockNo;
	[NonSerialized()]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DataColumn columnNameID;
	[NonSerialized()]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DataColumn columnTaxonID;
	[NonSerialized()]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DataColumn columnTaxonName;
	[NonSerialized()]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DataColumn columnTaxonNameFull;
	[NonSerialized()]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DataColumn columnFamilyID;
	[NonSerialized()]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DataColumn columnFamily;
	[NonSerialized()]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DataColumn columnObjectID;
	[NonSerialized()]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DataColumn columnAccNoFull;
	[NonSerialized()]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DataColumn columnAccInfo;
	[NonSerialized()]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DataColumn columnIpenNumber;
	[NonSerialized()]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DataColumn columnLocID;
	[NonSerialized()]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DataColumn columnCountryCode;
	[NonSerialized()]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DataColumn columnCollector;
	[NonSerialized()]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DataColumn columnProvenanceID;
	[NonSerialized()]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DataColumn columnDetLevelID;
	[NonSerialized()]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DataColumn columnCollDate;
	[NonSerialized()]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DataColumn columnStockTypeID;
	[NonSerialized()]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DataColumn columnTypeName;
	[NonSerialized()]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DataColumn columnMatTypeID;
	[NonSerialized()]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DataColumn columnProjectID;
	[NonSerialized()]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DataColumn columnInfoURL;
	[NonSerialized()]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DataColumn columnStatus;
	[NonSerialized()]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DataColumn columnComment;

	#region Constructors.
	/// <summary>
	/// Initializes a new instance of the StockItem01View class.
	///</summary>
	public StockItem01View() : base("StockItem01") {
		// InitClass runs between BeginInit and EndInit, so column and constraint setup is
		// completed as one initialization step when EndInit is called.
		this.BeginInit();
		this.InitClass();
		this.EndInit();
	}
	/// <summary>
	/// Initializes a new instance of the StockItem01View class.
	///</summary>
	public StockItem01View(System.Data.DataTable table) : base(table.TableName) {
		// Reads table.DataSet, so the source table must belong to a DataSet or a
		// NullReferenceException is thrown. No columns are added here and InitVars is not called,
		// so the Col properties return null.
		if((table.CaseSensitive != table.DataSet.CaseSensitive)) {
			this.CaseSensitive = table.CaseSensitive;
		}
		// Locales are compared by culture name, for example "en-US" against "fi-FI"; only a
		// differing locale is copied.
		if((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
			this.Locale = table.Locale;
		}
		if((table.Namespace != table.DataSet.Namespace)) {
			this.Namespace = table.Namespace;
		}
		// Prefix, MinimumCapacity and DisplayExpression are copied whether or not they differ from
		// the DataSet's settings.
		this.Prefix = table.Prefix;
		this.MinimumCapacity = table.MinimumCapacity;
		this.DisplayExpression = table.DisplayExpression;
	}
	protected StockItem01View(SerializationInfo info, StreamingContext context) : base(info, context) {
		// The base constructor rebuilds the columns from the serialized data, and InitVars then
		// binds the cached fields to those new columns by name.
		this.InitVars();
	}
	#endregion
	
	/// <summary>
	/// Must run after columns are added, because it reads ColStockID; InitClass calls it last for
	/// that reason.
	/// </summary>
	void InitAppendConstraints() {
		// The constraint is named from the table name, e.g. "StockItem01_PrimaryKey". Passing true
		// makes StockID the primary key, which also makes it unique and non-nullable, overriding
		// the AllowDBNull set in InitClass.
		Constraints.Add((this.TableName + "_PrimaryKey"), new DataColumn[] {
					this.ColStockID}, true);
	}
	
	void InitClass() {
		// The locale is taken from the current thread's culture at construction, so string
		// comparison, sorting and filter evaluation on this table follow the culture of the thread
		// that created it.
		Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
		// Every column allows DBNull and defaults to it, so a new row starts with all fields
		// unset; columns are added in this order, which fixes their ordinal positions.
		this.columnStockID = new DataColumn("StockID", typeof(int), string.Empty, MappingType.Element);
		this.columnStockID.AllowDBNull = true;
		this.columnStockID.DefaultValue = System.Convert.DBNull;
		this.Columns.Add(columnStockID);
		this.columnStoreID = new DataColumn("StoreID", typeof(int), string.Empty, MappingType.Element);
		this.columnStoreID.AllowDBNull = true;
		this.columnStoreID.DefaultValue = System.Convert.DBNull;
		this.Columns.Add(columnStoreID);
		this.columnStockNo = new DataColumn("StockNo", typeof(int), string.Empty, MappingType.Element);
		this.columnStockNo.AllowDBNull = true;
		this.columnStockNo.DefaultValue = System.Convert.DBNull;
		this.Columns.Add(columnStockNo);
		this.columnNameID = new DataColumn("NameID", typeof(int), string.Empty, MappingType.Element);
		this.columnNameID.AllowDBNull = true;
		this.columnNameID.DefaultValue = System.Convert.DBNull;
		this.Columns.Add(columnNameID);
		this.columnTaxonID = new DataColumn("TaxonID", typeof(int), string.Empty, MappingType.Element);
		this.columnTaxonID.AllowDBNull = true;
		this.columnTaxonID.DefaultValue = System.Convert.DBNull;
		this.Columns.Add(columnTaxonID);
		this.columnTaxonName = new DataColumn("TaxonName", typeof(string), string.Empty, MappingType.Element);
		this.columnTaxonName.AllowDBNull = true;
		// String columns get a MaxLength; assigning a longer string throws ArgumentException
		// rather than truncating.
		this.columnTaxonName.MaxLength = 255;
		this.columnTaxonName.DefaultValue = System.Convert.DBNull;
		this.Columns.Add(columnTaxonName);
		this.columnTaxonNameFull = new DataColumn("TaxonNameFull", typeof(string), string.Empty, MappingType.Element);
		this.columnTaxonNameFull.AllowDBNull = true;
		this.columnTaxonNameFull.MaxLength = 255;
		this.columnTaxonNameFull.DefaultValue = System.Convert.DBNull;
		this.Columns.Add(columnTaxonNameFull);
		this.columnFamilyID = new DataColumn("FamilyID", typeof(int), string.Empty, MappingType.Element);
		this.columnFamilyID.AllowDBNull = true;
		this.columnFamilyID.DefaultValue = System.Convert.DBNull;
		this.Columns.Add(columnFamilyID);
		this.columnFamily = new DataColumn("Family", typeof(string), string.Empty, MappingType.Element);
		this.columnFamily.AllowDBNull = true;
		this.columnFamily.MaxLength = 100;
		this.columnFamily.DefaultValue = System.Convert.DBNull;
		this.Columns.Add(columnFamily);
		this.columnObjectID = new DataColumn("ObjectID", typeof(int), string.Empty, MappingType.Element);
		this.columnObjectID.AllowDBNull = true;
		this.columnObjectID.DefaultValue = System.Convert.DBNull;
		this.Columns.Add(columnObjectID);
		this.columnAccNoFull = new DataColumn("AccNoFull", typeof(string), string.Empty, MappingType.Element);
		this.columnAccNoFull.AllowDBNull = true;
		this.columnAccNoFull.MaxLength = 30;
		this.columnAccNoFull.DefaultValue = System.Convert.DBNull;
		this.Columns.Add(columnAccNoFull);
		this.columnAccInfo = new DataColumn("AccInfo", typeof(string), string.Empty, MappingType.Element);
		this.columnAccInfo.AllowDBNull = true;
		this.columnAccInfo.MaxLength = 512;
		this.columnAccInfo.DefaultValue = System.Convert.DBNull;
		this.Columns.Add(columnAccInfo);
		this.columnIpenNumber = new DataColumn("IpenNumber", typeof(string), string.Empty, MappingType.Element);
		this.columnIpenNumber.AllowDBNull = true;
		this.columnIpenNumber.MaxLength = 50;
		this.columnIpenNumber.DefaultValue = System.Convert.DBNull;
		this.Columns.Add(columnIpenNumber);
		this.columnLocID = new DataColumn("LocID", typeof(int), string.Empty, MappingType.Element);
		this.columnLocID.AllowDBNull = true;
		this.columnLocID.DefaultValue = System.Convert.DBNull;
		this.Columns.Add(columnLocID);
		this.columnCountryCode = new DataColumn("CountryCode", typeof(string), string.Empty, MappingType.Element);
		this.columnCountryCode.AllowDBNull = true;
		this.columnCountryCode.MaxLength = 3;
		this.columnCountryCode.DefaultValue = System.Convert.DBNull;
		this.Columns.Add(columnCountryCode);
		this.columnCollector = new DataColumn("Collector", typeof(string), string.Empty, MappingType.Element);
		this.columnCollector.AllowDBNull = true;
		this.columnCollector.MaxLength = 255;
		this.columnCollector.DefaultValue = System.Convert.DBNull;
		this.Columns.Add(columnCollector);
		this.columnProvenanceID = new DataColumn("ProvenanceID", typeof(int), string.Empty, MappingType.Element);
		this.columnProvenanceID.AllowDBNull = true;
		this.columnProvenanceID.DefaultValue = System.Convert.DBNull;
		this.Columns.Add(columnProvenanceID);
		this.columnDetLevelID = new DataColumn("DetLevelID", typeof(int), string.Empty, MappingType.Element);
		this.columnDetLevelID.AllowDBNull = true;
		this.columnDetLevelID.DefaultValue = System.Convert.DBNull;
		this.Columns.Add(columnDetLevelID);
		this.columnCollDate = new DataColumn("CollDate", typeof(string), string.Empty, MappingType.Element);
		this.columnCollDate.AllowDBNull = true;
		this.columnCollDate.MaxLength = 10;
		this.columnCollDate.DefaultValue = System.Convert.DBNull;
		this.Columns.Add(columnCollDate);
		this.columnStockTypeID = new DataColumn("StockTypeID", typeof(int), string.Empty, MappingType.Element);
		this.columnStockTypeID.AllowDBNull = true;
		this.columnStockTypeID.DefaultValue = System.Convert.DBNull;
		this.Columns.Add(columnStockTypeID);
		this.columnTypeName = new DataColumn("TypeName", typeof(string), string.Empty, MappingType.Element);
		this.columnTypeName.AllowDBNull = true;
		this.columnTypeName.MaxLength = 20;
		this.columnTypeName.DefaultValue = System.Convert.DBNull;
		this.Columns.Add(columnTypeName);
		this.columnMatTypeID = new DataColumn("MatTypeID", typeof(int), string.Empty, MappingType.Element);
		this.columnMatTypeID.AllowDBNull = true;
		this.columnMatTypeID.DefaultValue = System.Convert.DBNull;
		this.Columns.Add(columnMatTypeID);
		this.columnProjectID = new DataColumn("ProjectID", typeof(int), string.Empty, MappingType.Element);
		this.columnProjectID.AllowDBNull = true;
		this.columnProjectID.DefaultValue = System.Convert.DBNull;
		this.Columns.Add(columnProjectID);
		this.columnInfoURL = new DataColumn("InfoURL", typeof(string), string.Empty, MappingType.Element);
		this.columnInfoURL.AllowDBNull = true;
		this.columnInfoURL.MaxLength = 255;
		this.columnInfoURL.DefaultValue = System.Convert.DBNull;
		this.Columns.Add(columnInfoURL);
		this.columnStatus = new DataColumn("Status", typeof(int), string.Empty, MappingType.Element);
		this.columnStatus.AllowDBNull = true;
		this.columnStatus.DefaultValue = System.Convert.DBNull;
		this.Columns.Add(columnStatus);
		this.columnComment = new DataColumn("Comment", typeof(string), string.Empty, MappingType.Element);
		this.columnComment.AllowDBNull = true;
		this.columnComment.MaxLength = 255;
		this.columnComment.DefaultValue = System.Convert.DBNull;
		this.Columns.Add(columnComment);
		// Called after every column exists so the primary key can reference StockID.
		this.InitAppendConstraints();
		// Stores a fixed marker string under this key in the table's ExtendedProperties, which are
		// kept with the table's schema.
		this.ExtendedProperties.Add("Generator_UserStockitemName", "StockItem01");
	}
	
	/// <summary>
	/// Looks up each column by name; a name that is not in Columns leaves its field null. Clone and
	/// the serialization constructor call this.
	/// </summary>
	internal void InitVars() {
		this.columnStockID = base.Columns["StockID"];
		this.columnStoreID = base.Columns["StoreID"];
		this.columnStockNo = base.Columns["StockNo"];
		this.columnNameID = base.Columns["NameID"];
		this.columnTaxonID = base.Columns["TaxonID"];
		this.columnTaxonName = base.Columns["TaxonName"];
		this.columnTaxonNameFull = base.Columns["TaxonNameFull"];
		this.columnFamilyID = base.Columns["FamilyID"];
		this.columnFamily = base.Columns["Family"];
		this.columnObjectID = base.Columns["ObjectID"];
		this.columnAccNoFull = base.Columns["AccNoFull"];
		this.columnAccInfo = base.Columns["AccInfo"];
		this.columnIpenNumber = base.Columns["IpenNumber"];
		this.columnLocID = base.Columns["LocID"];
		this.columnCountryCode = base.Columns["CountryCode"];
		this.columnCollector = base.Columns["Collector"];
		this.columnProvenanceID = base.Columns["ProvenanceID"];
		this.columnDetLevelID = base.Columns["DetLevelID"];
		this.columnCollDate = base.Columns["CollDate"];
		this.columnStockTypeID = base.Columns["StockTypeID"];
		this.columnTypeName = base.Columns["TypeName"];
		this.columnMatTypeID = base.Columns["MatTypeID"];
		this.columnProjectID = base.Columns["ProjectID"];
		this.columnInfoURL = base.Columns["InfoURL"];
		this.columnStatus = base.Columns["Status"];
		this.columnComment = base.Columns["Comment"];
	}

	/// <summary>
	/// DataTable calls this when it needs a new empty table of the same type, as in Clone, so
	/// copies stay StockItem01View.
	/// </summary>
	protected override DataTable CreateInstance() {
		return (new StockItem01View());
	}
	
	public override DataTable Clone() {
		// After base.Clone the copy holds its own column objects, so InitVars rebinds the fields;
		// without it the copy's Col properties would not point at its own columns.
		StockItem01View cln = ((StockItem01View)(base.Clone()));
		cln.InitVars();
		return (cln);
	}
	
	/// <summary>
	/// Gets the number of records in this cache.
	///</summary>
	[Browsable(false)]
	public int Count {
		// Counts every entry in Rows, including rows marked Deleted that are still held until
		// AcceptChanges.
		get {
			return (this.Rows.Count);
		}
	}
	/// <summary>
	/// Represents strongly the DataColumn StockView.
	///</summary>
	[Browsable(false)]
	public DataColumn ColStockID {
		get {
			return (this.columnStockID);
		}
	}
	/// <summary>
	/// Represents strongly the DataColumn StockView.
	///</summary>
	[Browsable(false)]
	public DataColumn ColStoreID {
		get {
			return (this.columnStoreID);
		}
	}
	/// <summary>
	/// Represents strongly the DataColumn StockView.
	///</summary>
	[Browsable(false)]
	public DataColumn ColStockNo {
		get {
			return (this.columnStockNo);
		}
	}
	/// <summary>
	/// Represents strongly the DataColumn StockView.
	///</summary>
	[Browsable(false)]
	public DataColumn ColNameID {
		get {
			return (this.columnNameID);
		}
	}
	/// <summary>
	/// Represents strongly the DataColumn StockView.
	///</summary>
	[Browsable(false)]
	public DataColumn ColTaxonID {
		get {
			return (this.columnTaxonID);
		}
	}
	/// <summary>
	/// Represents strongly the DataColumn StockView.
	///</summary>
	[Browsable(false)]
	public DataColumn ColTaxonName {
		get {
			return (this.columnTaxonName);
		}
	}
	/// <summary>
	/// Represents strongly the DataColumn StockView.
	///</summary>
	[Browsable(false)]
	public DataColumn ColTaxonNameFull {
		get {
			return (this.columnTaxonNameFull);
		}
	}
	/// <summary>
	/// Represents strongly the DataColumn StockView.
	///</summary>
	[Browsable(false)]
	public DataColumn ColFamilyID {
		get {
			return (this.columnFamilyID);
		}
	}
	/// <summary>
	/// Represents strongly the DataColumn StockView.
	///</summary>
	[Browsable(false)]
	public DataColumn ColFamily {
		get {
			return (this.columnFamily);
		}
	}
	/// <summary>
	/// Represents strongly the DataColumn StockView.
	///</summary>
	[Browsable(false)]
	public DataColumn ColObjectID {
		get {
			return (this.columnObjectID);
		}
	}
	/// <summary>
	/// Represents strongly the DataColumn StockView.
	///</summary>
	[Browsable(false)]
	public DataColumn ColAccNoFull {
		get {
			return (this.columnAccNoFull);
		}
	}
	/// <summary>
	/// Represents strongly the DataColumn StockView.
	///</summary>
	[Browsable(false)]
	public DataColumn ColAccInfo {
		get {
			return (this.columnAccInfo);
		}
	}
	/// <summary>
	/// Represents strongly the DataColumn StockView.
	///</summary>
	[Browsable(false)]
	public DataColumn ColIpenNumber {
		get {
			return (this.columnIpenNumber);
		}
	}
	/// <summary>
	/// Represents strongly the DataColumn StockView.
	///</summary>
	[Browsable(false)]
	public DataColumn ColLocID {
		get {
			return (this.columnLocID);
		}
	}
	/// <summary>
	/// Represents strongly the DataColumn StockView.
	///</summary>
	[Browsable(false)]
	public DataColumn ColCountryCode {
		get {
			return (this.columnCountryCode);
		}
	}
	/// <summary>
	/// Represents strongly the DataColumn StockView.
	///</summary>
	[Browsable(false)]
	public DataColumn ColCollector {
		get {
			return (this.columnCollector);
		}
	}
	/// <summary>
	/// Represents strongly the DataColumn StockView.
	///</summary>
	[Browsable(false)]
	public DataColumn ColProvenanceID {
		get {
			return (this.columnProvenanceID);
		}
	}
	/// <summary>
	/// Represents strongly the DataColumn StockView.
	///</summary>
	[Browsable(false)]
	public DataColumn ColDetLevelID {
		get {
			return (this.columnDetLevelID);
		}
	}
	/// <summary>
	/// Represents strongly the DataColumn StockView.
	///</summary>
	[Browsable(false)]
	public DataColumn ColCollDate {
		get {
			return (this.columnCollDate);
		}
	}
	/// <summary>
	/// Represents strongly the DataColumn StockView.
	///</summary>
	[Browsable(false)]
	public DataColumn ColStockTypeID {
		get {
			return (this.columnStockTypeID);
		}
	}
	/// <summary>
	/// Represents strongly the DataColumn StockView.
	///</summary>
	[Browsable(false)]
	public DataColumn ColTypeName {
		get {
			return (this.columnTypeName);
		}
	}
	/// <summary>
	/// Represents strongly the DataColumn StockView.
	///</summary>
	[Browsable(false)]
	public DataColumn ColMatTypeID {
		get {
			return (this.columnMatTypeID);
		}
	}
	/// <summary>
	/// Represents strongly the DataColumn StockView.
	///</summary>
	[Browsable(false)]
	public DataColumn ColProjectID {
		get {
			return (this.columnProjectID);
		}
	}
	/// <summary>
	/// Represents strongly the DataColumn StockView.
	///</summary>
	[Browsable(false)]
	public DataColumn ColInfoURL {
		get {
			return (this.columnInfoURL);
		}
	}
	/// <summary>
	/// Represents strongly the DataColumn StockView.
	///</summary>
	[Browsable(false)]
	public DataColumn ColStatus {
		get {
			return (this.columnStatus);
		}
	}
	/// <summary>
	/// Represents strongly the DataColumn StockView.
	///</summary>
	[Browsable(false)]
	public DataColumn ColComment {
		get {
			return (this.columnComment);
		}
	}
	/// <summary>
	/// These three properties only pass through to the base members, adding attributes that hide
	/// them from property browsers and designer serialization.
	/// </summary>
	[Browsable(false)]
	public DataColumn[] PrimaryKey {
		get {
			return (base.PrimaryKey);
		}
		set {
			base.PrimaryKey = value;
		}
	}
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public ConstraintCollection Constraints {
		get {
			return (base.Constraints);
		}
	}
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public DataColumnCollection Columns {
		get {
			return (base.Columns);
		}
	}
	/// <summary>
	/// Returns an enumerator that can iterate the rows in the view.
	///</summary>
	public System.Collections.IEnumerator GetEnumerator() {
		// Items are typed as object but are StockItem01ViewRow at run time; they come in the order
		// they appear in Rows.
		return (this.Rows.GetEnumerator());
	}
	/// <summary>
	/// default index accessor property to StockItem01ViewRow strongly named DataRow.
	///</summary>
	public StockItem01ViewRow this[int index] {
		get {
			// An index at or past Count returns null, e.g. with 3 rows index 3 gives null. A
			// negative index is not checked here and reaches Rows[index], which throws.
			if((this.Rows.Count <= index)) {
				return (null);
			}
			// The cast works because NewRowFromBuilder makes every row of this table a
			// StockItem01ViewRow.
			return (((StockItem01ViewRow)(this.Rows[index])));
		}
	}
	/// <summary>
	/// Add StockItem01ViewRow strongly typed DataRow to class.
	///</summary>
	public void AddRow(StockItem01ViewRow row) {
		// The row should come from this table's NewRow; a row already in a table is rejected with
		// ArgumentException. A null or duplicate StockID fails the primary key constraint when the
		// row is added.
		this.Rows.Add(((System.Data.DataRow)(row)));
	}
	/// <summary>
	/// NewRow function.
	///</summary>
	public StockItem01ViewRow NewRow() {
		// base.NewRow builds the row through NewRowFromBuilder, which is why this cast succeeds;
		// the row stays detached until AddRow is called.
		return (((StockItem01ViewRow)(base.NewRow())));
	}
	/// <summary>
	/// NewRowFromBuilder function.
	///</summary>
	protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
		// DataTable calls this to create every row, for NewRow and when rows are loaded; without
		// it rows would be plain DataRow and the casts in NewRow and the indexer would fail.
		return (new StockItem01ViewRow(builder));
	}
	/// <summary>
	/// RemoveRow function.
	///</summary>
	public void RemoveRow(StockItem01ViewRow row) {
		// Rows.Remove takes the row out of the table entirely instead of marking it Deleted, so a
		// later update pass will not see it as a deletion.
		this.Rows.Remove(((System.Data.DataRow)(row)));
	}
	/// <summary>
	/// GetRowType function.
	///</summary>
	protected override Type GetRowType() {
		// DataTable uses this type when it builds arrays of rows, so arrays it returns, such as
		// the result of Select, hold StockItem01ViewRow elements.
		return (typeof(StockItem01ViewRow));
	}
}
}
