namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Names shared by the system tasks.
	/// </summary>
	public static class Globals
	{
		/// <summary>Id and field name of the collection condition the tasks add to their query.</summary>
		public const string CollIDFieldName = "CollID";

		/// <summary>Sort order of the contacts read by RefreshExtContact.</summary>
		public const string ExtContactSortOrder = "ContactName";
	}
}
