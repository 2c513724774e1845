/*
 * Wraps one row of an ItemStatusTable and exposes its ten values as untyped objects. Each value is
 * read and written through a column object that the owning table supplies, so every accessor
 * depends on that table having its columns bound.
 */
namespace Pellavo.Data.Common {
public class ItemStatusTableRow : System.Data.DataRow {

internal ItemStatusTableRow(System.Data.DataRowBuilder builder) :
base(builder) {
}

/// <summary>
/// Casts the base table to the typed table. Each Val property calls this to find its column, so a
/// row that belongs to another kind of table fails here on its first access.
/// </summary>
public ItemStatusTable Table {
get {
return ((ItemStatusTable)(base.Table));
}
}

public object ValStatusID {
get {
return this[this.Table.ColStatusID];
}
set {
this[this.Table.ColStatusID] = value;
}
}

public object ValItemTypeID {
get {
return this[this.Table.ColItemTypeID];
}
set {
this[this.Table.ColItemTypeID] = value;
}
}

public object ValStatusText {
get {
return this[this.Table.ColStatusText];
}
set {
this[this.Table.ColStatusText] = value;
}
}

public object ValStatusType {
get {
return this[this.Table.ColStatusType];
}
set {
this[this.Table.ColStatusType] = value;
}
}

public object ValIsDefault {
get {
return this[this.Table.ColIsDefault];
}
set {
this[this.Table.ColIsDefault] = value;
}
}

public object ValSortseq {
get {
return this[this.Table.ColSortseq];
}
set {
this[this.Table.ColSortseq] = value;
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

public object ValStatusCode {
get {
return this[this.Table.ColStatusCode];
}
set {
this[this.Table.ColStatusCode] = value;
}
}

public object ValStatusContext {
get {
return this[this.Table.ColStatusContext];
}
set {
this[this.Table.ColStatusContext] = value;
}
}
}
}
