/*
 * Defines an in-memory table of journals with eight columns, keyed on the integer JournalID, whose
 * rows are JournalTableRow objects. A new instance gets its schema from InitClass. An instance
 * restored from serialized data or made by Clone gets its schema from the base class, and InitVars
 * then finds the columns by name, so the names in both methods must stay identical. Rows are made
 * with NewRow, added with AddRow, and found by key with FindByJournalID or by position with the
 * indexer.
 */
namespace Pellavo.Data.Common {
[global::System.Serializable()]
[global::System.ComponentModel.DesignTimeVisibleAttribute(true)]
public class JournalTable : System.Data.DataTable, System.Collections.IEnumerable {

[global::System.NonSerialized()]
public const string BaseTableName = "Journal";

/// <summary>
/// The column fields are not serialized, so InitVars must restore them after deserialization and
/// after cloning.
/// </summary>
[global::System.NonSerialized()]
[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
private System.Data.DataColumn columnJournalID;

[global::System.NonSerialized()]
[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
private System.Data.DataColumn columnJournalName;

[global::System.NonSerialized()]
[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
private System.Data.DataColumn columnJournalAbbr;

[global::System.NonSerialized()]
[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
private System.Data.DataColumn columnISSN;

[global::System.NonSerialized()]
[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
private System.Data.DataColumn columnUrl;

[global::System.NonSerialized()]
[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
private System.Data.DataColumn columnComment;

[global::System.NonSerialized()]
[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
private System.Data.DataColumn columnModInit;

[global::System.NonSerialized()]
[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
private System.Data.DataColumn columnModDate;

public JournalTable() : 
base (ldt.r.ct(-302349082)) {
// InitClass runs between BeginInit and EndInit so that the columns and the key constraint are set
// up as one initialization step.
this.BeginInit();
this.InitClass();
this.EndInit();
}

/// <summary>
/// Takes over only table-level settings, and takes case sensitivity, locale and namespace only
/// where they differ from the source DataSet's. The source table must belong to a DataSet because
/// table.DataSet is read. This constructor adds no columns and assigns none of the column fields.
/// </summary>
public JournalTable(System.Data.DataTable table) : 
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

protected JournalTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
base(info, context) {
// The columns come back through the base constructor, and InitVars reconnects the cached fields to
// them.
this.InitVars();
}

private void InitClass() {
// Uses the culture of the current thread at construction time for the table's comparison rules.
this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
this.columnJournalID = new System.Data.DataColumn(ldt.r.ct(-302336456), typeof(int), string.Empty, System.Data.MappingType.Element);
// The required columns get DBNull as their default, so a row must be given these values before
// AddRow accepts it.
this.columnJournalID.AllowDBNull = false;
this.columnJournalID.DefaultValue = System.Convert.DBNull;
base.Columns.Add(this.columnJournalID);
this.columnJournalName = new System.Data.DataColumn(ldt.r.ct(-302329910), typeof(string), string.Empty, System.Data.MappingType.Element);
// The journal name may be null, but the abbreviation below is required and limited to 150
// characters.
this.columnJournalName.AllowDBNull = true;
this.columnJournalName.MaxLength = 255;
this.columnJournalName.DefaultValue = System.Convert.DBNull;
base.Columns.Add(this.columnJournalName);
this.columnJournalAbbr = new System.Data.DataColumn(ldt.r.ct(-302336472), typeof(string), string.Empty, System.Data.MappingType.Element);
this.columnJournalAbbr.AllowDBNull = false;
this.columnJournalAbbr.MaxLength = 150;
this.columnJournalAbbr.DefaultValue = System.Convert.DBNull;
base.Columns.Add(this.columnJournalAbbr);
this.columnISSN = new System.Data.DataColumn(ldt.r.ct(-302330056), typeof(string), string.Empty, System.Data.MappingType.Element);
// ISSN, Url and Comment are optional, and text longer than a column's MaxLength is rejected when
// assigned.
this.columnISSN.AllowDBNull = true;
this.columnISSN.MaxLength = 20;
this.columnISSN.DefaultValue = System.Convert.DBNull;
base.Columns.Add(this.columnISSN);
this.columnUrl = new System.Data.DataColumn(ldt.r.ct(-302339398), typeof(string), string.Empty, System.Data.MappingType.Element);
this.columnUrl.AllowDBNull = true;
this.columnUrl.MaxLength = 255;
this.columnUrl.DefaultValue = System.Convert.DBNull;
base.Columns.Add(this.columnUrl);
this.columnComment = new System.Data.DataColumn(ldt.r.ct(-302346868), typeof(string), string.Empty, System.Data.MappingType.Element);
this.columnComment.AllowDBNull = true;
this.columnComment.MaxLength = 255;
this.columnComment.DefaultValue = System.Convert.DBNull;
base.Columns.Add(this.columnComment);
this.columnModInit = new System.Data.DataColumn(ldt.r.ct(-302346840), typeof(string), string.Empty, System.Data.MappingType.Element);
this.columnModInit.AllowDBNull = false;
this.columnModInit.MaxLength = 10;
this.columnModInit.DefaultValue = System.Convert.DBNull;
base.Columns.Add(this.columnModInit);
this.columnModDate = new System.Data.DataColumn(ldt.r.ct(-302346854), typeof(System.DateTime), string.Empty, System.Data.MappingType.Element);
this.columnModDate.AllowDBNull = false;
this.columnModDate.DefaultValue = System.Convert.DBNull;
base.Columns.Add(this.columnModDate);
// With true as the last argument this constraint becomes the primary key on JournalID, which
// rejects duplicate IDs and lets FindByJournalID work.
base.Constraints.Add(this.TableName + ldt.r.ct(-302347053), new System.Data.DataColumn[] {
this.columnJournalID}, true);
base.ExtendedProperties.Add(((object)(ldt.r.ct(-302347047))), ((object)(string.Empty)));
}

internal void InitVars() {
// Each name must equal the one given in InitClass, or the lookup returns null for that column.
this.columnJournalID = base.Columns[ldt.r.ct(-302336456)];
this.columnJournalName = base.Columns[ldt.r.ct(-302329910)];
this.columnJournalAbbr = base.Columns[ldt.r.ct(-302336472)];
this.columnISSN = base.Columns[ldt.r.ct(-302330056)];
this.columnUrl = base.Columns[ldt.r.ct(-302339398)];
this.columnComment = base.Columns[ldt.r.ct(-302346868)];
this.columnModInit = base.Columns[ldt.r.ct(-302346840)];
this.columnModDate = base.Columns[ldt.r.ct(-302346854)];
}

protected override System.Data.DataTable CreateInstance() {
return new JournalTable();
}

public override System.Data.DataTable Clone() {
// Base cloning creates the instance through CreateInstance, but the clone's columns are separate
// objects, so InitVars rebinds the fields to them.
JournalTable dataTable = ((JournalTable)(base.Clone()));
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
public System.Data.DataColumn ColJournalID {
get {
return this.columnJournalID;
}
}

[global::System.ComponentModel.Browsable(false)]
public System.Data.DataColumn ColJournalName {
get {
return this.columnJournalName;
}
}

[global::System.ComponentModel.Browsable(false)]
public System.Data.DataColumn ColJournalAbbr {
get {
return this.columnJournalAbbr;
}
}

[global::System.ComponentModel.Browsable(false)]
public System.Data.DataColumn ColISSN {
get {
return this.columnISSN;
}
}

[global::System.ComponentModel.Browsable(false)]
public System.Data.DataColumn ColUrl {
get {
return this.columnUrl;
}
}

[global::System.ComponentModel.Browsable(false)]
public System.Data.DataColumn ColComment {
get {
return this.columnComment;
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

public JournalTableRow this[int index] {
get {
// Past the last row this returns null. For example, with 5 rows, index 5 gives null and index 4
// gives the last row. A negative index is not caught here and makes Rows throw.
if ((base.Rows.Count <= index)) {
return null;
}
return ((JournalTableRow)(base.Rows[index]));
}
}

public void AddRow(JournalTableRow row) {
// Add fails if the row belongs to another table, if its JournalID is already present, or if a
// required value is still DBNull.
base.Rows.Add(row);
}

public JournalTableRow NewRow() {
// NewRowFromBuilder makes every new row a JournalTableRow, so the cast holds. The row is detached
// until AddRow.
return ((JournalTableRow)(base.NewRow()));
}

protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
return new JournalTableRow(builder);
}

public void RemoveRow(JournalTableRow row) {
// The row is removed from the collection immediately, not marked as deleted.
base.Rows.Remove(row);
}

protected override System.Type GetRowType() {
return typeof(JournalTableRow);
}

public JournalTableRow FindByJournalID(int journalID) {
// Searches by the primary key and returns null when no journal has the given ID.
return ((JournalTableRow)(base.Rows.Find(new object[] {
journalID})));
}
}
}
