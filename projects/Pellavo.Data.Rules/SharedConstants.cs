namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Values shared by the logon rules.
	/// </summary>
	public static class SharedConstants
	{
		/// <summary>Authentication type of users logged on by the directory (LDAP).</summary>
		public const string AUTH = "LDAP";
	}
}
