/*
 * Wraps one row of an ItemTypeTable and exposes its seven values as untyped objects, read and
 * written through the column objects the owning table caches.
 */
namespace Pellavo.Data.Common {
public class ItemTypeTableRow : System.Data.DataRow {

internal ItemTypeTableRow(System.Data.DataRowBuilder builder) :
base(builder) {
}

/// <summary>
/// The cast holds for rows built by the table's NewRow. Every Val property goes through it to reach
/// its column.
/// </summary>
public ItemTypeTable Table {
get {
return ((ItemTypeTable)(base.Table));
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

public object ValItemTypeCode {
get {
return this[this.Table.ColItemTypeCode];
}
set {
this[this.Table.ColItemTypeCode] = value;
}
}

public object ValItemTypeName {
get {
return this[this.Table.ColItemTypeName];
}
set {
this[this.Table.ColItemTypeName] = value;
}
}

public object ValItemKindType {
get {
return this[this.Table.ColItemKindType];
}
set {
this[this.Table.ColItemKindType] = value;
}
}

/// <summary>
/// Reads DBNull.Value when no image is stored, because this is the only nullable column of the
/// table.
/// </summary>
public object ValItemImage {
get {
return this[this.Table.ColItemImage];
}
set {
this[this.Table.ColItemImage] = value;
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
