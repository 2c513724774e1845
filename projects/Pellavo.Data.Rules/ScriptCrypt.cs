/*
 * Encrypts and decrypts strings with Encryption64 and a fixed class key; an empty string is
 * returned unchanged in both directions.
 */
using Caltevan.Common;

namespace Pellavo.Data.Rules
{
	public class ScriptCrypt
	{
		static private readonly string EncryptionKey = "ENCRYPTION_KEY_PLACEHOLDER";

		public static string Encrypt(string s)
		{
			if (s.Length > 0)
				return Caltevan.Common.Encryption64.Encrypt(s, EncryptionKey);
			else
				return s;
		}

		public static string Decrypt(string s)
		{
			if (s.Length > 0)
				return Caltevan.Common.Encryption64.Decrypt(s, EncryptionKey);
			else
				return s;
		}
	}
}
