namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Separators of the database upgrade command scripts.
	/// </summary>
	public static class DbUpgradeResource
	{
		/// <summary>Separates the commands of a script.</summary>
		public const string cmSep = ";";

		/// <summary>Replaces the command separator inside command text.</summary>
		public const string cmSklash = "/";
	}
}
