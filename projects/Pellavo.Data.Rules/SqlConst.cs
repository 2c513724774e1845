namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Separators and formats used with stored configuration and column definitions.
	/// </summary>
	public static class SqlConst
	{
		/// <summary>Format of an integer column definition.</summary>
		public const string IntType = "0";

		/// <summary>Separates the entries of a configured list.</summary>
		public const char VSep = ';';

		/// <summary>Separates the parts of one entry, as in Target:TargetType.</summary>
		public const string F_DELIMITER = ":";
	}
}
