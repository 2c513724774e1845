using System;
using System.Text.RegularExpressions;


namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Provides static methods for password validation/strength estimation.
	/// </summary>
	public static class Password
		{
		/// <summary>
		/// Validates whether a string is a suitable password
		/// </summary>
		/// <param name="pwd"></param>
		/// <param name="allowDefault">Indicates whether to allow the default password "changeme"</param>
		/// <returns>true if the string is a suitalbe password, false otherwise</returns>
		public static bool IsValid(string pwd, bool allowDefault)
			{
			// Handle the default password
			if (pwd.ToLower().Contains("changeme"))
				return allowDefault;

			// Accepted length is 7 to 32 characters, the same range the lookaheads in Strength
			// require.
			if (pwd.Length < 7 || pwd.Length > 32)
				return false;

			// Passes!
			return (Strength(pwd) > PwdStrength.Unaccepted);
			}

		/// <summary>
		/// Validates whether a string is a suitable password (overload with default arguments)
		/// </summary>
		/// <param name="pwd"></param>
		/// <returns>true if the string is a suitalbe password, false otherwise</returns>
		public static bool IsValid(string pwd)
			{
			return IsValid(pwd, false);
			}

		/// <summary>
		/// Tallies up the strength of the password
		/// </summary>
		/// <param name="pwd"></param>
		/// <returns></returns>
		public static PwdStrength Strength(string pwd)
			{
			// 3 style classes


                // Style class #1, -at least 1 symbol, -at least 1 lowercase, -at least 1 uppercase, -at least 1 digit
            string S1 = @"(?=^.{7,32}$)(?=.*\d)(?=.*[a-z])(?=.*[A-Z])(?=.*\W).*$";

                // Style class #2, -at least 1 lowercase, -at least 1 uppercase, -at least 1 digit
            string S2 = @"(?=^.{7,32}$)(?=.*\d)(?=.*[a-z])(?=.*[A-Z]).*$";

                // Style class #3, -at least 1 lowercase, -at least 1 digit
            string S3 = @"(?=^.{7,32}$)(?=.*\d)(?=.*[a-z]).*$";

				// Return the strength of the match.
				// Notice the evaluation order is from most complex (strong) down to least complex (unaccepted).
				if (System.Text.RegularExpressions.Regex.Match(pwd, S1, RegexOptions.IgnorePatternWhitespace).Success)
				{
				return PwdStrength.Strong;
				}
				else if (System.Text.RegularExpressions.Regex.Match(pwd, S2, RegexOptions.IgnorePatternWhitespace).Success)
				{
						return PwdStrength.Medium;
				}
				else if (System.Text.RegularExpressions.Regex.Match(pwd, S3, RegexOptions.IgnorePatternWhitespace).Success)
				{
						return PwdStrength.Low;
				}
			else // No matches = no/weak password - unacceptable
				{
				// A password with no digit, or no lowercase letter, or outside 7 to 32 characters
				// ends here.
				return PwdStrength.Unaccepted;
				}
			}
		}
	}
