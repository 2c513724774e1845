/*
 * Wraps one row of an LDAPParamTable and gives untyped access to its four values through the
 * column objects that the owning table caches.
 */
namespace Pellavo.Data.Common {
public class LDAPParamTableRow : System.Data.DataRow {

internal LDAPParamTableRow(System.Data.DataRowBuilder builder) :
base(builder) {
}

/// <summary>
/// Each Val property reaches its column through this cast to the typed table.
/// </summary>
public LDAPParamTable Table {
get {
return ((LDAPParamTable)(base.Table));
}
}

public object ValParamName {
get {
return this[this.Table.ColParamName];
}
set {
this[this.Table.ColParamName] = value;
}
}

public object ValParamValue {
get {
return this[this.Table.ColParamValue];
}
set {
this[this.Table.ColParamValue] = value;
}
}

public object ValDataType {
get {
return this[this.Table.ColDataType];
}
set {
this[this.Table.ColDataType] = value;
}
}

/// <summary>
/// Stores a bool. The column does not allow null, so assigning DBNull is rejected.
/// </summary>
public object ValRequired {
get {
return this[this.Table.ColRequired];
}
set {
this[this.Table.ColRequired] = value;
}
}
}
}
