using System;
using System.Text.RegularExpressions;

namespace Caltevan.Data.Rules
{
	/// <summary>
	/// Summary description for EMailAddress.
	/// </summary>
	public sealed class EMailAddress
	{
		#region Constructors

		private EMailAddress()
		{
		}

		#endregion

		#region Private Static Attributes

		private static Regex emailAddrSpacers = new Regex(@"\s");		// Spaces and nondisplay characters
		/// <summary>
		/// Each address needs word characters or hyphens in dot-separated parts, an @, and at least
		/// one dot in the domain; "+" and quoted local parts are rejected.
		/// </summary>
		private static Regex emailAddrInvalidChars = new Regex(
			@"^[\w-]+(\.[\w-]+)*@([\w-]+\.)+[\w-]+$"
			);	// Valid char combinations

		#endregion

		//
		// IsValid(string strAddress) 
		//
		// Parameters:	strAddress - A string containing a candidate e-mail address value
		//
		// Returns:		boolean - true if address is valid according to the storage format specified in SMTP for e-mail.  Otherwise false.
		//
		// Explanation: Calling IsValid tests whether or not any string is a valid e-mail address.
		//				This eliminates writing Try-Catch blocks for this task alone, but could also
		//				be used in combination with StorageFormat to repair incorrectly formatted IMAP
		//				or POP3 list values.
		//
		public static bool IsValid(string strAddress)
		{
			try
			{
				// Convert address value to storage format
				string strValidAddr = EMailAddress.StorageFormat(strAddress);

				// No value is also acceptable
				if (strValidAddr.Length == 0)
				{
					return true;
				}

				// Split the list into separate addresses
				string[] strAddrList = strValidAddr.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

				// Address values are not acceptable if they end with the storage delimiter
				foreach(string strAddr in strAddrList)
				{
					// After splitting on ";" with empty entries removed, no entry can end with
					// ";".
					if (strAddr.TrimEnd().EndsWith(";"))
					{
						return false;
					}

					if (!emailAddrInvalidChars.Match(strAddr).Success)
					{
						return false;
					}
				}

				// Everything passed...				
				return true;
			}
			catch
			{
				return false;
			}
		}

		//
		// IsValid(object oAddress) 
		//
		// Parameters:	oAddress - An object containing a candidate e-mail address
		//
		// Returns:		boolean - true if address is valid according to the storage format specified in SMTP for e-mail.  Otherwise false.
		//
		// Explanation: Calling IsValid tests whether or not any string or DBNull is a valid e-mail address.
		//				This eliminates writing Try-Catch blocks for this task alone, but could also
		//				be used in combination with StorageFormat to repair incorrectly formatted IMAP
		//				or POP3 list values.
		//
		public static bool IsValid(object oAddress)
		{
			if (Convert.IsDBNull(oAddress))
			{
				// DBNull counts as valid, so an empty optional address passes.
				return true;
			}

			try
			{
				return EMailAddress.IsValid(oAddress.ToString());
			}
			catch
			{
				return false;
			}
		}
		
		//
		// StorageFormat(string strAddress) 
		//
		// Parameters:	strAddress - A string containing one or more e-mail addresses
		//
		// Returns:		A list of compressed e-mail addresses.  Whitespace characters such as spaces and nondisplay codes are removed.
		//
		// Explanation: Calling StorageFormat removes whitespace from a list of e-mail addresses
		//				and returns a list of compressed e-mail addresses.  The resulting
		//				string is suitable for transmitting to an SMTP server for processing.  Only SMTP
		//				may be considered authoritative for validating the true address list values.
		//
		// NOTE:		This method does not perform a thorough check of the validity of the e-mail string;
		//				it leaves this decision to the more powerful SMTP services.
		//
		public static string StorageFormat(string strAddress)
		{
			try
			{
				// In the end we just dump the whitespace...
				return emailAddrSpacers.Replace(strAddress, string.Empty);
			}

			catch
			{
				return strAddress;
			}
		}

		//
		// StorageFormat(object oAddress) 
		//
		// Parameters:	oAddress - An object containing one or more e-mail addresses
		//
		// Returns:		An object containing a list of compressed e-mail addresses.  Whitespace characters such as spaces and nondisplay codes are removed.  If no conversion can be made, the original input object will be returned.
		//
		// Explanation: Calling StorageFormat removes whitespace from a list of e-mail addresses
		//				and returns a list of compressed e-mail addresses.  The resulting
		//				string is suitable for transmitting to an SMTP server for processing.  Only SMTP
		//				may be considered authoritative for validating the true address list values.
		//
		public static object StorageFormat(object oAddress)
		{
			if (Convert.IsDBNull(oAddress))
			{
				return oAddress;
			}

			// Else convert to string and delegate for StorageFormat...
			try
			{
				return EMailAddress.StorageFormat(oAddress.ToString());
			}

			// Or return the supplied object in the event of failure
			// (i.e. no conversion attempted or possible).
			catch
			{
				return oAddress;
			}
		}
	}
}
