/*
 * Defines an in-memory table of named LDAP parameters with four columns, keyed on the string
 * ParamName, whose rows are LDAPParamTableRow objects. InitClass builds the schema for a new
 * instance. After deserialization or Clone, InitVars looks the columns up by the same names, so
 * the two methods must agree. Rows are made with NewRow, added with AddRow, and found by name with
 * FindByParamName or by position with the indexer.
 */
namespace Pellavo.Data.Common {
[global::System.Serializable()]
[global::System.ComponentModel.DesignTimeVisibleAttribute(true)]
public class LDAPParamTable : System.Data.DataTable, System.Collections.IEnumerable {

[global::System.NonSerialized()]
public const string BaseTableName = "LDAPParam";

/// <summary>
/// The column fields are not serialized and are restored by InitVars.
/// </summary>
[global::System.NonSerialized()]
[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
private System.Data.DataColumn columnParamName;

[global::System.NonSerialized()]
[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
private System.Data.DataColumn columnParamValue;

[global::System.NonSerialized()]
[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
private System.Data.DataColumn columnDataType;

[global::System.NonSerialized()]
[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
private System.Data.DataColumn columnRequired;

public LDAPParamTable() : 
base (ldt.r.ct(-302330067)) {
this.BeginInit();
this.InitClass();
this.EndInit();
}

/// <summary>
/// Copies table-level settings only, with case sensitivity, locale and namespace taken only when
/// they differ from the DataSet's. The source table must belong to a DataSet. No columns are added
/// and the column fields are left unassigned.
/// </summary>
public LDAPParamTable(System.Data.DataTable table) : 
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

protected LDAPParamTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
base(info, context) {
this.InitVars();
}

private void InitClass() {
// The current thread's culture becomes the table locale and governs how parameter names compare.
this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
this.columnParamName = new System.Data.DataColumn(ldt.r.ct(-302340281), typeof(string), string.Empty, System.Data.MappingType.Element);
this.columnParamName.AllowDBNull = false;
// Parameter names are required and at most 30 characters long, because they form the key.
this.columnParamName.MaxLength = 30;
this.columnParamName.DefaultValue = System.Convert.DBNull;
base.Columns.Add(this.columnParamName);
this.columnParamValue = new System.Data.DataColumn(ldt.r.ct(-302341961), typeof(string), string.Empty, System.Data.MappingType.Element);
// The value is the only optional column. The data type and the Required flag must be set before a
// row is added.
this.columnParamValue.AllowDBNull = true;
this.columnParamValue.MaxLength = 255;
this.columnParamValue.DefaultValue = System.Convert.DBNull;
base.Columns.Add(this.columnParamValue);
this.columnDataType = new System.Data.DataColumn(ldt.r.ct(-302330083), typeof(string), string.Empty, System.Data.MappingType.Element);
this.columnDataType.AllowDBNull = false;
this.columnDataType.MaxLength = 10;
this.columnDataType.DefaultValue = System.Convert.DBNull;
base.Columns.Add(this.columnDataType);
this.columnRequired = new System.Data.DataColumn(ldt.r.ct(-302330098), typeof(bool), string.Empty, System.Data.MappingType.Element);
this.columnRequired.AllowDBNull = false;
this.columnRequired.DefaultValue = System.Convert.DBNull;
base.Columns.Add(this.columnRequired);
// The true argument makes ParamName the primary key, so a second row with the same name is
// rejected by AddRow.
base.Constraints.Add(this.TableName + ldt.r.ct(-302347053), new System.Data.DataColumn[] {
this.columnParamName}, true);
base.ExtendedProperties.Add(((object)(ldt.r.ct(-302347047))), ((object)(string.Empty)));
}

internal void InitVars() {
// These names must match those in InitClass, or the field is left null.
this.columnParamName = base.Columns[ldt.r.ct(-302340281)];
this.columnParamValue = base.Columns[ldt.r.ct(-302341961)];
this.columnDataType = base.Columns[ldt.r.ct(-302330083)];
this.columnRequired = base.Columns[ldt.r.ct(-302330098)];
}

protected override System.Data.DataTable CreateInstance() {
return new LDAPParamTable();
}

public override System.Data.DataTable Clone() {
// InitVars rebinds the fields to the clone's own columns.
LDAPParamTable dataTable = ((LDAPParamTable)(base.Clone()));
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
public System.Data.DataColumn ColParamName {
get {
return this.columnParamName;
}
}

[global::System.ComponentModel.Browsable(false)]
public System.Data.DataColumn ColParamValue {
get {
return this.columnParamValue;
}
}

[global::System.ComponentModel.Browsable(false)]
public System.Data.DataColumn ColDataType {
get {
return this.columnDataType;
}
}

[global::System.ComponentModel.Browsable(false)]
public System.Data.DataColumn ColRequired {
get {
return this.columnRequired;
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

public LDAPParamTableRow this[int index] {
get {
// Returns null at or past the end, for example index 2 with 2 rows. A negative index reaches Rows
// and throws there.
if ((base.Rows.Count <= index)) {
return null;
}
return ((LDAPParamTableRow)(base.Rows[index]));
}
}

public void AddRow(LDAPParamTableRow row) {
base.Rows.Add(row);
}

public LDAPParamTableRow NewRow() {
return ((LDAPParamTableRow)(base.NewRow()));
}

protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
return new LDAPParamTableRow(builder);
}

public void RemoveRow(LDAPParamTableRow row) {
base.Rows.Remove(row);
}

protected override System.Type GetRowType() {
return typeof(LDAPParamTableRow);
}

public LDAPParamTableRow FindByParamName(string paramName) {
// Finds by the string key, comparing by the table's CaseSensitive setting, and returns null when
// no parameter has that name.
return ((LDAPParamTableRow)(base.Rows.Find(new object[] {
paramName})));
}
}
}
