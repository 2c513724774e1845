/*
 * Wraps one row of a JournalTable and gives untyped access to its eight values through the column
 * objects that the owning table caches.
 */
namespace Pellavo.Data.Common {
public class JournalTableRow : System.Data.DataRow {

internal JournalTableRow(System.Data.DataRowBuilder builder) :
base(builder) {
}

/// <summary>
/// Casts to the typed table. The Val properties use this cast to reach their columns, so a row of
/// another table type fails here.
/// </summary>
public JournalTable Table {
get {
return ((JournalTable)(base.Table));
}
}

public object ValJournalID {
get {
return this[this.Table.ColJournalID];
}
set {
this[this.Table.ColJournalID] = value;
}
}

/// <summary>
/// Returns DBNull.Value when no name is stored, because this column allows null.
/// </summary>
public object ValJournalName {
get {
return this[this.Table.ColJournalName];
}
set {
this[this.Table.ColJournalName] = value;
}
}

/// <summary>
/// Assigning DBNull here is rejected, because the abbreviation column does not allow null.
/// </summary>
public object ValJournalAbbr {
get {
return this[this.Table.ColJournalAbbr];
}
set {
this[this.Table.ColJournalAbbr] = value;
}
}

public object ValISSN {
get {
return this[this.Table.ColISSN];
}
set {
this[this.Table.ColISSN] = value;
}
}

public object ValUrl {
get {
return this[this.Table.ColUrl];
}
set {
this[this.Table.ColUrl] = value;
}
}

public object ValComment {
get {
return this[this.Table.ColComment];
}
set {
this[this.Table.ColComment] = value;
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
}
}
