/*
 * Defines an in-memory table of item types with seven columns and a primary key on the integer ID,
 * whose rows are ItemTypeTableRow objects. The parameterless constructor builds the schema in
 * InitClass. The serialization constructor and Clone rebind the cached column fields with
 * InitVars, so both methods must use the same column names. Callers create a row with NewRow, fill
 * it, add it with AddRow, then find it by ID with FindByItemTypeID or by position with the
 * indexer.
 */
namespace Pellavo.Data.Common {
[global::System.Serializable()]
[global::System.ComponentModel.DesignTimeVisibleAttribute(true)]
public class ItemTypeTable : System.Data.DataTable, System.Collections.IEnumerable {

[global::System.NonSerialized()]
public const string BaseTableName = "ItemType";

/// <summary>
/// The column fields are cached for the typed accessors. Because they are NonSerialized, they stay
/// empty after deserialization until InitVars looks the columns up again by name.
/// </summary>
[global::System.NonSerialized()]
[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
private System.Data.DataColumn columnItemTypeID;

[global::System.NonSerialized()]
[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
private System.Data.DataColumn columnItemTypeCode;

[global::System.NonSerialized()]
[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
private System.Data.DataColumn columnItemTypeName;

[global::System.NonSerialized()]
[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
private System.Data.DataColumn columnItemKindType;

[global::System.NonSerialized()]
[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
private System.Data.DataColumn columnItemImage;

[global::System.NonSerialized()]
[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
private System.Data.DataColumn columnModInit;

[global::System.NonSerialized()]
[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
private System.Data.DataColumn columnModDate;

public ItemTypeTable() : 
base (ldt.r.ct(-302349067)) {
// BeginInit and EndInit wrap the schema build, so the column and constraint additions are applied
// as one initialization step.
this.BeginInit();
this.InitClass();
this.EndInit();
}

/// <summary>
/// Copies only table-level settings from the given table. Case sensitivity, locale and namespace
/// are copied only when they differ from the owning DataSet's. It reads table.DataSet, so the
/// source table must belong to a DataSet. No columns are created here and the column fields stay
/// unassigned.
/// </summary>
public ItemTypeTable(System.Data.DataTable table) : 
base (table.TableName) {
if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
CaseSensitive = table.CaseSensitive;
}
if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
Locale = table.Locale;
}
if ((table.Namespace != table.DataSet.Namespace)) {
Namespace = table.Namespace;
}
Prefix = table.Prefix;
MinimumCapacity = table.MinimumCapacity;
DisplayExpression = table.DisplayExpression;
}

protected ItemTypeTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
base(info, context) {
// The base constructor restores the columns from the serialized data, and InitVars then points the
// non-serialized fields at them.
this.InitVars();
}

private void InitClass() {
// The locale is rebuilt from the name of the current thread's culture, so string comparison
// follows the culture that is active at construction.
this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
this.columnItemTypeID = new System.Data.DataColumn(ldt.r.ct(-302348319), typeof(int), string.Empty, System.Data.MappingType.Element);
// Each required column defaults to DBNull, so a new row must be given a value there or AddRow
// rejects it.
this.columnItemTypeID.AllowDBNull = false;
this.columnItemTypeID.DefaultValue = System.Convert.DBNull;
base.Columns.Add(this.columnItemTypeID);
this.columnItemTypeCode = new System.Data.DataColumn(ldt.r.ct(-302346033), typeof(string), string.Empty, System.Data.MappingType.Element);
this.columnItemTypeCode.AllowDBNull = false;
this.columnItemTypeCode.MaxLength = 10;
this.columnItemTypeCode.DefaultValue = System.Convert.DBNull;
base.Columns.Add(this.columnItemTypeCode);
this.columnItemTypeName = new System.Data.DataColumn(ldt.r.ct(-302343391), typeof(string), string.Empty, System.Data.MappingType.Element);
this.columnItemTypeName.AllowDBNull = false;
this.columnItemTypeName.MaxLength = 100;
this.columnItemTypeName.DefaultValue = System.Convert.DBNull;
base.Columns.Add(this.columnItemTypeName);
this.columnItemKindType = new System.Data.DataColumn(ldt.r.ct(-302343394), typeof(int), string.Empty, System.Data.MappingType.Element);
this.columnItemKindType.AllowDBNull = false;
this.columnItemKindType.DefaultValue = System.Convert.DBNull;
base.Columns.Add(this.columnItemKindType);
this.columnItemImage = new System.Data.DataColumn(ldt.r.ct(-302346180), typeof(byte[]), string.Empty, System.Data.MappingType.Element);
// The image column holds raw bytes and is the only column in this table that may stay null.
this.columnItemImage.AllowDBNull = true;
this.columnItemImage.DefaultValue = System.Convert.DBNull;
base.Columns.Add(this.columnItemImage);
this.columnModInit = new System.Data.DataColumn(ldt.r.ct(-302346840), typeof(string), string.Empty, System.Data.MappingType.Element);
this.columnModInit.AllowDBNull = false;
this.columnModInit.MaxLength = 10;
this.columnModInit.DefaultValue = System.Convert.DBNull;
base.Columns.Add(this.columnModInit);
this.columnModDate = new System.Data.DataColumn(ldt.r.ct(-302346854), typeof(System.DateTime), string.Empty, System.Data.MappingType.Element);
this.columnModDate.AllowDBNull = false;
this.columnModDate.DefaultValue = System.Convert.DBNull;
base.Columns.Add(this.columnModDate);
// Passing true makes this unique constraint the primary key, which AddRow enforces against
// duplicate IDs and FindByItemTypeID depends on.
base.Constraints.Add(this.TableName + ldt.r.ct(-302347053), new System.Data.DataColumn[] {
this.columnItemTypeID}, true);
base.ExtendedProperties.Add(((object)(ldt.r.ct(-302347047))), ((object)(string.Empty)));
}

internal void InitVars() {
// The lookups are by name and must match the names used in InitClass, or the field ends up null.
this.columnItemTypeID = base.Columns[ldt.r.ct(-302348319)];
this.columnItemTypeCode = base.Columns[ldt.r.ct(-302346033)];
this.columnItemTypeName = base.Columns[ldt.r.ct(-302343391)];
this.columnItemKindType = base.Columns[ldt.r.ct(-302343394)];
this.columnItemImage = base.Columns[ldt.r.ct(-302346180)];
this.columnModInit = base.Columns[ldt.r.ct(-302346840)];
this.columnModDate = base.Columns[ldt.r.ct(-302346854)];
}

protected override System.Data.DataTable CreateInstance() {
return new ItemTypeTable();
}

public override System.Data.DataTable Clone() {
// The clone's columns are not the objects this instance caches, so InitVars rebinds the fields to
// the clone's own columns.
ItemTypeTable dataTable = ((ItemTypeTable)(base.Clone()));
dataTable.InitVars();
return dataTable;
}

[global::System.ComponentModel.Browsable(false)]
public int Count {
get {
return base.Rows.Count;
}
}

[global::System.ComponentModel.Browsable(false)]
public System.Data.DataColumn ColItemTypeID {
get {
return this.columnItemTypeID;
}
}

[global::System.ComponentModel.Browsable(false)]
public System.Data.DataColumn ColItemTypeCode {
get {
return this.columnItemTypeCode;
}
}

[global::System.ComponentModel.Browsable(false)]
public System.Data.DataColumn ColItemTypeName {
get {
return this.columnItemTypeName;
}
}

[global::System.ComponentModel.Browsable(false)]
public System.Data.DataColumn ColItemKindType {
get {
return this.columnItemKindType;
}
}

[global::System.ComponentModel.Browsable(false)]
public System.Data.DataColumn ColItemImage {
get {
return this.columnItemImage;
}
}

[global::System.ComponentModel.Browsable(false)]
public System.Data.DataColumn ColModInit {
get {
return this.columnModInit;
}
}

[global::System.ComponentModel.Browsable(false)]
public System.Data.DataColumn ColModDate {
get {
return this.columnModDate;
}
}

[global::System.ComponentModel.Browsable(false)]
public System.Data.DataColumn[] PrimaryKey {
get {
return base.PrimaryKey;
}
set {
base.PrimaryKey = value;
}
}

[global::System.ComponentModel.Browsable(false)]
[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public System.Data.ConstraintCollection Constraints {
get {
return base.Constraints;
}
}

[global::System.ComponentModel.Browsable(false)]
[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public System.Data.DataColumnCollection Columns {
get {
return base.Columns;
}
}

public System.Collections.IEnumerator GetEnumerator() {
return base.Rows.GetEnumerator();
}

public ItemTypeTableRow this[int index] {
get {
// Returns null instead of throwing at or past the end: with 3 rows, index 3 gives null. A negative
// index passes this check and reaches Rows, which throws.
if ((base.Rows.Count <= index)) {
return null;
}
return ((ItemTypeTableRow)(base.Rows[index]));
}
}

public void AddRow(ItemTypeTableRow row) {
// The row must come from this table's NewRow. Add throws if the ID repeats an existing key or a
// required column still holds DBNull.
base.Rows.Add(row);
}

public ItemTypeTableRow NewRow() {
// The base NewRow builds through NewRowFromBuilder, so the cast holds. The row stays detached
// until AddRow.
return ((ItemTypeTableRow)(base.NewRow()));
}

protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
return new ItemTypeTableRow(builder);
}

public void RemoveRow(ItemTypeTableRow row) {
// Remove drops the row from the collection at once instead of marking it deleted, so no pending
// deletion is kept for it.
base.Rows.Remove(row);
}

protected override System.Type GetRowType() {
return typeof(ItemTypeTableRow);
}

public ItemTypeTableRow FindByItemTypeID(int itemTypeID) {
// Find searches the primary key set in InitClass and returns null when no row has the given ID.
return ((ItemTypeTableRow)(base.Rows.Find(new object[] {
itemTypeID})));
}
}
}
