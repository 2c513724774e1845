namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Texts of the stored e-mail account passwords.
	/// </summary>
	public static class EMailAccountColumnCaption
	{
		/// <summary>Marks a password stored in the encrypted form.</summary>
		public const string PasswordPrefix = "enc:";

		/// <summary>Ending of a password stored in the old unencrypted form.</summary>
		public const string NetLoginPasswordDefaultValue = "=";
	}
}
