namespace Pellavo.Data.Common
{
	/// <summary>
	/// The names ExCollObjectWebLinkTable reads from the part's resources (its .resx is missing):
	/// the table and column names and the names it gives its constraint and extended property.
	/// </summary>
	internal static class Resources
	{
		internal const string ExCollObjectWebLink = "ExCollObjectWebLink";
		internal const string ExItemID = "ExItemID";
		internal const string JobID = "JobID";
		internal const string ExItemStatus = "ExItemStatus";
		internal const string ExUpdKind = "ExUpdKind";
		internal const string ExSourceRow = "ExSourceRow";
		internal const string CollObjectLinkID = "CollObjectLinkID";
		internal const string ObjectID = "ObjectID";
		internal const string ItemID = "ItemID";
		internal const string URL = "URL";
		internal const string URLDescr = "URLDescr";
		internal const string URLRank = "URLRank";
		internal const string Comment = "Comment";
		internal const string ModInit = "ModInit";
		internal const string ModDate = "ModDate";
		internal const string PrimaryKeyConstraintSuffix = "_Constraint1";
		internal const string ExtProp_ConnectionString = "ConnectionString";
	}
}
