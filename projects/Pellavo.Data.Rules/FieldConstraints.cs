namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Wildcards that may stand in a searched code.
	/// </summary>
	public static class FieldConstraints
	{
		private static readonly string[] codeWildcards = new string[] { "*", "%", "?", "_" };

		/// <summary>
		/// The code wildcard at the given index: 0 and 1 match any text, 2 and 3 one character.
		/// </summary>
		public static string CodeWildcard(int index)
		{
			return codeWildcards[index];
		}
	}

	/// <summary>
	/// Formats of partial dates.
	/// </summary>
	public static class FormatConstraints
	{
		// Full date in the storage format of DatePartial (yyyymmdd), year and month, and no date.
		private static readonly string[] datePartials = new string[] { "yyyyMMdd", "yyyyMM", "" };

		public static string DatePartial(int index)
		{
			return datePartials[index];
		}
	}

	/// <summary>
	/// Separators of values stored as one text.
	/// </summary>
	public static class FixedValue
	{
		/// <summary>Separates the code ids of a multiple code value.</summary>
		public const string CodeSeparator = ",";

		/// <summary>Separates the code texts of a multiple code value.</summary>
		public const string CodeItemSeparator = ", ";

		/// <summary>Separates the parts of an imported partial date.</summary>
		public const string DatePartToSeperator = "-";
	}

	/// <summary>
	/// Separator of the names in a list of name/value pairs.
	/// </summary>
	public static class ValuePair
	{
		public const string strNameSeperator = "|";
	}

	/// <summary>
	/// Id of the top level of the query builder's condition tree.
	/// </summary>
	public static class Viewer
	{
		public const string Top = "";
	}

	/// <summary>
	/// Configured lists of the data rules.
	/// </summary>
	public static class DataRulesResources
	{
		/// <summary>Infraspecific rank terms, each quoted.</summary>
		public const string CFG_INFRASPECIFIC_TERMS = "'subsp.','ssp.','var.','subvar.','f.','subf.','cv.'";
	}
}
