namespace Caltevan.Data.Rules
{
	/// <summary>
	/// Separators and marks used when values are formatted for display.
	/// </summary>
	public static class FormatRules
	{
		/// <summary>Opens the unit after a caption, as in "Height (cm) ".</summary>
		public const string SP1 = " (";

		/// <summary>Closes the unit, and separates a code from its name.</summary>
		public const string SP3 = ") ";

		/// <summary>Joins a name and a value.</summary>
		public const string EQ = " = ";

		/// <summary>Marks a descending sort.</summary>
		public const string DESC = " DESC";
	}

	/// <summary>
	/// Table of the area names.
	/// </summary>
	public static class AreaNameTableRules
	{
		public const string TableName = "AreaName";
	}
}
