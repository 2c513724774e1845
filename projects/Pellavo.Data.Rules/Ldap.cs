/*
 * Reads and writes an LDAP configuration string through DbConfigAccess. The string holds
 * semicolon-separated key=value pairs, which ParseLDAPConfig turns into a case-insensitive
 * dictionary and MergeLDAPConfig turns back into text. LDAPLogon and UseSingleSignOn both require
 * that one segment of this machine's NetBIOS domain equals the configured "domain" value.
 * LDAPLogon additionally requires a personnel row whose logon initials match the given user name
 * and the Windows user name. LDAPTest wraps LDAPLogon and reports exceptions as messages instead
 * of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.DirectoryServices.Protocols;
using Pellavo.Data.Access;
using Caltevan.Data.Access;
using Pellavo.Data.Common;
using Caltevan.Data.Rules;
using Caltevan.Common;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// LDAP server static rules
	/// </summary>
	public static class Ldap
	{
		/// <summary>
		/// GetLDAPConfig
		/// </summary>
		public static string GetLDAPConfig(DbSettings dbSettings)
		{
			var access = new DbConfigAccess(dbSettings);
			// The access object is disposed in finally even if reading the property throws.
			try { return access.LDAPConfig; }
			finally { access.Dispose(); }
		}

		/// <summary>
		/// SetLDAPConfig
		/// </summary>
		public static void SetLDAPConfig(DbSettings dbSettings, string config)
		{
			var access = new DbConfigAccess(dbSettings);
			try { access.LDAPConfig = config; }
			finally { access.Dispose(); }
		}

		public static IDictionary<string, string> ParseLDAPConfig(string ldapConfig)
		{
			IDictionary<string, string> ldapConfigDict = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			if (ldapConfig == null) { return ldapConfigDict; }
			// Empty segments from doubled or trailing semicolons are dropped.
			string[] config = ldapConfig.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
			foreach (string s in config)
			{
				// Splits at the first '=' only, so a value may itself contain '='. A segment with
				// no '=' is ignored. A repeated key, in any casing, makes Add throw.
				string[] item = s.Split(new char[] { '=' }, 2);
				if (item.Length == 2) { ldapConfigDict.Add(item[0], item[1]); }
			}
			return ldapConfigDict;
		}

		public static string MergeLDAPConfig(IDictionary<string, string> ldapConfigDict)
		{
			string ldapConfig = string.Empty;
			foreach (var item in ldapConfigDict)
			{
				// Values are trimmed but keys are not. Every pair ends with ';', so the output
				// parses back through ParseLDAPConfig. Pair order follows the dictionary's
				// enumeration order.
				ldapConfig = ldapConfig + item.Key + "=" + item.Value.Trim() + ";";
			}
			return ldapConfig;
		}

		/// <summary>
		/// GetLDAPParam
		/// </summary>
		public static string GetLDAPParam(IDictionary<string, string> ldapConfigDict, string key)
		{
			// A missing key yields an empty string rather than null, so callers can compare
			// without a null check.
			string result; ldapConfigDict.TryGetValue(key, out result);
			if (result == null) { result = string.Empty; }
			return result;
		}

		public static bool LDAPLogon(DbSettings dbSettings, string ldapConfig, string userName, string password)
		{
			IDictionary<string, string> ldapConfigDict = ParseLDAPConfig(ldapConfig);
			if (ldapConfigDict.Count == 0)
			{
				return false;
			}

			bool ValidDomain = false;
			// NT-domain for this machine from Environment.MachineName.
			string NetBiosDomain = NativeMethods.GetMachineNetBiosDomain();
			// Configured valid NetBios domain.
			string ldapDomainName = GetLDAPParam(ldapConfigDict, "domain");

			// The domain string may be backslash-separated. A match on any segment is enough,
			// ignoring case.
			foreach (string domain in NetBiosDomain.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
			{
				if (string.Equals(domain, ldapDomainName, StringComparison.InvariantCultureIgnoreCase))
				{
					ValidDomain = true;
					break;
				}
			}

			if (!ValidDomain)
			{
				Logger.LogError(string.Format("LDAP error! Machine is not in a valid domain (NetBiosDomain = {0} and ldapDomainName = {1})!", NetBiosDomain, ldapDomainName));
				return false;
			}

			// Logon against Azlync database
			CodeDataSet ds = new CodeDataSet();
			PersonnelTable dt = ds.PersonnelTable;
			// Loads the whole personnel table and then searches it in memory for the row whose
			// logon initials equal userName.
			DataSetRules.FillDataDirect(dbSettings, ds, dt, null);
			PersonnelTableRow row = DataTableRules.FindRowByField(dt, dt.ColLogonInit, userName) as PersonnelTableRow;
			if (row == null) { return false; }

			// Check if windows user = database user
			if (string.Compare(Field.ToString(row.ValLogonInit), System.Environment.UserName, true) != 0)
			{
				Logger.LogError(string.Format("When using LDAP, aZync-userName({0}) has to match windows username({1}).", System.Environment.UserName, Field.ToString(row.ValLogonInit)));
				return false;
			}
			
			return true;
		}

		public static bool UseSingleSignOn(DbSettings dbSettings)
		{
			string ldapConfig = GetLDAPConfig(dbSettings);
			if (ldapConfig.Length == 0) { return false; }

			IDictionary<string, string> ldapConfigDict = ParseLDAPConfig(ldapConfig);
			if (ldapConfigDict.Count == 0)
			{
				return false;
			}

			string ldapUseSingleSignOn = GetLDAPParam(ldapConfigDict, "UseSingleSignOn");
			// Key lookup ignores case, but the value must be exactly "true" in lower case.
			if (ldapUseSingleSignOn != "true") { return false; }

			// NT-domain for this machine from Environment.MachineName.
			string NetBiosDomain = NativeMethods.GetMachineNetBiosDomain();
			// Configured valid NetBios domain.
			string ldapDomainName = GetLDAPParam(ldapConfigDict, "domain");

			foreach (string domain in NetBiosDomain.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
			{
				if (string.Equals(domain, ldapDomainName, StringComparison.InvariantCultureIgnoreCase))
				{
					return true;
				}
			}

			return false;
		}

		public static bool LDAPTest(DbSettings dbSettings, string ldapConfig, string userName, string password, out string msg, out string msgEx)
		{
			msg = string.Empty;
			msgEx = string.Empty;

			try
			{
				// A false result here means the logon was rejected; msg stays empty in that case.
				return LDAPLogon(dbSettings, ldapConfig, userName, password);
			}
			catch (LdapException le)
			{
				// For LDAP errors only the message is reported; other exceptions also fill msgEx
				// with the full exception text.
				msg = le.Message;
			}
			catch (Exception e)
			{
				msg = e.Message;
				msgEx = e.ToString();
			}

			return false;
		}
	}
}
