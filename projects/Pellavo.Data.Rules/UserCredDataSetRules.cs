using System;
using System.Data;
using System.Drawing;
using System.Globalization;

using Caltevan.Common;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Rules of the logged-on user (UserCredDataSet, StaticDataSet.UserCred): logon against the
	/// user accounts (UserAuth, the password kept as Encryption64.CreateSHA2Hash of its text, or
	/// LDAP), the authorised collections (UserRole02View) and the rights of the user's role in the
	/// current collection (RoleAuthTable), and the logon sessions (SysUsage: one row a logon, its
	/// Status a LogonStatusType) that count the concurrent users against the licence limit and
	/// carry an administrator's log-off request.
	/// </summary>
	public class UserCredDataSetRules : DataSetRules
	{
		/// <summary>
		/// The name the lookup (ILookupDataSet) knows the DataSet by.
		/// </summary>
		public const string CDataSetName = UserCredDataSet.BaseDataSetName;
		public const string TableName = UserCredDataSet.BaseDataSetName;

		/// <summary>
		/// The cross-reference function that lists the public customers of a taxon.
		/// </summary>
		public const string FUNCTION_CROSSREF_PUBLICCUSTOMERS = "PublicCustomers";

		private bool lockModified = false;

		public UserCredDataSetRules(DbSettings dbSettings, ILookupDataSet lookupDataSet)
			: base(dbSettings, lookupDataSet)
		{
			AddTableRules(SysUsageTable.BaseTableName, new SysUsageTableRules());
		}

		public bool LockModified
		{
			get { return lockModified; }
			set { lockModified = value; }
		}

		protected override void OnSyncTable(DataTable tbl, EventArgs e)
		{
		}

		protected override void OnSyncRow(DataRow rw, EventArgs e)
		{
			Misc.SetModified(rw, UserInit((UserCredDataSet)rw.Table.DataSet), LockModified);
		}

		protected override void Typecheck(DataSet dsBase)
		{
			UserCredDataSet ds = (UserCredDataSet)dsBase;
		}

		#region Logon

		public bool Logon(UserCredDataSet ds, string user, string password)
		{
			return Logon(ds, user, password, false);
		}

		/// <summary>
		/// Logs the user on by logon name or initials: with LDAP the domain logon decides,
		/// otherwise the password; the account must be valid today. The user, the authorised
		/// collections and the rights of the user's roles are read into ds and a logon session is
		/// opened. On failure ds holds no user.
		/// </summary>
		public bool Logon(UserCredDataSet ds, string user, string password, bool isLdap)
		{
			PrepareData(ds, true);
			if (string.IsNullOrEmpty(user))
				return false;

			UserAuthTableRow account = FindAccount(user);
			if (account == null)
				return false;

			if (isLdap)
			{
				if (!Ldap.LDAPLogon(DbSettings, Ldap.GetLDAPConfig(DbSettings), user, password))
					return false;
			}
			else if (Field.ToString(account.ValPassword) != Encryption64.CreateSHA2Hash(password ?? string.Empty))
			{
				return false;
			}

			DateTime now = DateTime.Now;
			if ((Field.HasValue(account.ValValidFrom) && Convert.ToDateTime(account.ValValidFrom) > now) ||
				(Field.HasValue(account.ValValidTo) && Convert.ToDateTime(account.ValValidTo) < now))
				return false;

			UserCredTableRow cred = ds.UserCredTable.NewRow();
			cred.ValPersInit = account.ValPersInit;
			cred.ValLogonInit = account.ValLogonName;
			cred.ValPassword = account.ValPassword;
			ds.UserCredTable.AddRow(cred);

			UserRole02View roles = ds.UserRole02View;
			UserRole02ViewRow roleKey = roles.NewRow();
			roleKey.ValPersInit = account.ValPersInit;
			SeekDataDirect(DbSettings, roles, roleKey, roles.ColCollID.ColumnName);

			RoleAuthTable rights = ds.RoleAuthTable;
			foreach (UserRole02ViewRow role in roles)
			{
				if (!Field.HasValue(role.ValRoleID) || rights.Select(rights.ColRoleID.ColumnName + " = " + Field.ToString(role.ValRoleID, CultureInfo.InvariantCulture)).Length > 0)
					continue;
				RoleAuthTableRow rightKey = rights.NewRow();
				rightKey.ValRoleID = role.ValRoleID;
				SeekDataDirect(DbSettings, rights, rightKey, null);
			}

			UserCredDataSet session = new UserCredDataSet();
			SysUsageTableRow usage = session.SysUsageTable.NewRow();
			usage.ValPersInit = account.ValPersInit;
			usage.ValStatus = LogonStatusType.LogonOK;
			usage.ValSysVersion = SysConfig.Value.SystemVersion;
			session.SysUsageTable.AddRow(usage);
			if (!StoreData(session, session.SysUsageTable))
			{
				PrepareData(ds, true);
				return false;
			}
			cred.ValSessionID = usage.ValSessionID;
			ds.AcceptChanges();
			// The key of the e-mail account passwords (EMailAccountTableRules.PasswordKey).
			MainUtils.SetContextInfo(MainUtils.ContextId.User, "Password", Password(ds));
			return true;
		}

		/// <summary>
		/// The account whose logon name, else whose initials, is the given name (compared
		/// without regard to case, a '%' no wildcard), or null.
		/// </summary>
		private UserAuthTableRow FindAccount(string user)
		{
			UserAuthDataSet auth = new UserAuthDataSet();
			UserAuthTable accounts = auth.UserAuthTable;
			DataColumn[] byColumns = new DataColumn[] { accounts.ColLogonName, accounts.ColUserInit };
			foreach (DataColumn col in byColumns)
			{
				if (col.MaxLength > 0 && user.Length > col.MaxLength)
					continue;
				accounts.Clear();
				UserAuthTableRow key = accounts.NewRow();
				key[col] = user;
				SeekDataDirect(DbSettings, accounts, key, null);
				foreach (UserAuthTableRow account in accounts)
				{
					if (string.Equals(Field.ToString(account[col]), user, StringComparison.OrdinalIgnoreCase))
						return account;
				}
			}
			return null;
		}

		/// <summary>
		/// Sets a new password of the logged-on user (by logon name or initials): it must be a
		/// valid password (Password.IsValid); it is stored as its hash.
		/// </summary>
		public bool ChangePassword(UserCredDataSet ds, string user, string password)
		{
			UserCredTableRow cred = ds.UserCredTable[0];
			if (cred == null || password == null || !global::Pellavo.Data.Rules.Password.IsValid(password))
				return false;
			if (!string.Equals(Field.ToString(cred.ValLogonInit), user, StringComparison.OrdinalIgnoreCase) &&
				!string.Equals(Field.ToString(cred.ValPersInit), user, StringComparison.OrdinalIgnoreCase))
				return false;

			UserAuthDataSet auth = new UserAuthDataSet();
			UserAuthTableRow key = auth.UserAuthTable.NewRow();
			key.ValPersInit = cred.ValPersInit;
			SeekDataDirect(DbSettings, auth.UserAuthTable, key, null);
			UserAuthTableRow account = auth.UserAuthTable[0];
			if (account == null)
				return false;

			string hash = Encryption64.CreateSHA2Hash(password);
			account.ValPassword = hash;
			account.ValModInit = UserInit(ds);
			account.ValModDate = DateTime.Now;
			StoreDataDirect(DbSettings, auth, auth.UserAuthTable);
			cred.ValPassword = hash;
			cred.AcceptChanges();
			return true;
		}

		/// <summary>
		/// Closes the logon session and clears the user from ds.
		/// </summary>
		public void Logout(UserCredDataSet ds)
		{
			UserCredTableRow cred = ds.UserCredTable[0];
			if (cred != null && Field.HasValue(cred.ValSessionID))
			{
				UserCredDataSet session = new UserCredDataSet();
				SysUsageTableRow usage = GetSession(session, cred.ValSessionID);
				if (usage != null)
				{
					usage.ValStatus = LogonStatusType.LogoutOK;
					StoreData(session, session.SysUsageTable);
				}
			}
			PrepareData(ds, true);
		}

		/// <summary>
		/// True while a user is logged on and has a collection.
		/// </summary>
		public static bool LogonCompleted(UserCredDataSet ds)
		{
			UserCredTableRow cred = ds.UserCredTable[0];
			return cred != null && Field.HasValue(cred.ValCollID);
		}

		#endregion

		#region Sessions

		private SysUsageTableRow GetSession(UserCredDataSet session, object sessionID)
		{
			SysUsageTableRow key = session.SysUsageTable.NewRow();
			key.ValSessionID = sessionID;
			SeekDataDirect(DbSettings, session.SysUsageTable, key, null);
			return session.SysUsageTable.Count > 0 ? (SysUsageTableRow)session.SysUsageTable.Rows[0] : null;
		}

		/// <summary>
		/// Fills ds.SysUsageTable with the open logon sessions of all users.
		/// </summary>
		public void GetConcurrentUsers(UserCredDataSet ds)
		{
			SysUsageTable usage = ds.SysUsageTable;
			usage.Clear();
			SysUsageTableRow key = usage.NewRow();
			key.ValStatus = LogonStatusType.LogonOK;
			SeekDataDirect(DbSettings, usage, key, usage.ColLogon.ColumnName);
		}

		/// <summary>
		/// True when the licence limits the users (ISysConfig.UserLimit above 0) and more sessions
		/// are open than it allows.
		/// </summary>
		public bool IsConcurrentUsersExceeded(UserCredDataSet ds)
		{
			int limit = SysConfig.Value.UserLimit;
			if (limit <= 0)
				return false;
			UserCredDataSet sessions = new UserCredDataSet();
			GetConcurrentUsers(sessions);
			return sessions.SysUsageTable.Count > limit;
		}

		/// <summary>
		/// False once the user's session is no longer open: closed, or an administrator has
		/// requested its log-off. A failed query counts as valid, so database errors never log
		/// the user out.
		/// </summary>
		public bool IsActiveLogonValid(UserCredDataSet ds)
		{
			UserCredTableRow cred = ds.UserCredTable[0];
			if (cred == null || !Field.HasValue(cred.ValSessionID))
				return false;
			try
			{
				SysUsageTableRow usage = GetSession(new UserCredDataSet(), cred.ValSessionID);
				return usage != null && Convert.ToInt32(usage.ValStatus) == (int)LogonStatusType.LogonOK;
			}
			catch (Exception ex)
			{
				Logger.LogError(ex);
				return true;
			}
		}

		#endregion

		#region Collection

		/// <summary>
		/// Makes the collection the user's current one; it must be one of the user's authorised
		/// collections.
		/// </summary>
		public void SetCollID(UserCredDataSet ds, int collID)
		{
			UserCredTableRow cred = ds.UserCredTable[0];
			if (cred == null || GetAuthCollection(ds, collID) == null)
				throw new ArgumentException("Collection " + collID.ToString(CultureInfo.InvariantCulture) + " is not authorised.", "collID");
			cred.ValCollID = collID;
			cred.AcceptChanges();
		}

		public static UserRole02View GetAuthCollections(UserCredDataSet ds)
		{
			return ds.UserRole02View;
		}

		public static int NumAuthCollections(UserCredDataSet ds)
		{
			return ds.UserRole02View.Count;
		}

		private static UserRole02ViewRow GetAuthCollection(UserCredDataSet ds, object collID)
		{
			foreach (UserRole02ViewRow row in ds.UserRole02View)
			{
				if (Field.ToString(row.ValCollID, CultureInfo.InvariantCulture) == Field.ToString(collID, CultureInfo.InvariantCulture))
					return row;
			}
			return null;
		}

		private static UserRole02ViewRow CurrentCollection(UserCredDataSet ds)
		{
			UserCredTableRow cred = ds.UserCredTable[0];
			return cred == null || !Field.HasValue(cred.ValCollID) ? null : GetAuthCollection(ds, cred.ValCollID);
		}

		/// <summary>
		/// The current collection, 0 when none is chosen.
		/// </summary>
		public static int CollID(UserCredDataSet ds)
		{
			UserCredTableRow cred = ds.UserCredTable[0];
			return cred == null || !Field.HasValue(cred.ValCollID) ? 0 : Convert.ToInt32(cred.ValCollID);
		}

		public static string CollName(UserCredDataSet ds)
		{
			UserRole02ViewRow coll = CurrentCollection(ds);
			return coll == null ? string.Empty : Field.ToString(coll.ValCollName);
		}

		public static string CollCode(UserCredDataSet ds)
		{
			UserRole02ViewRow coll = CurrentCollection(ds);
			return coll == null ? string.Empty : Field.ToString(coll.ValCollCode);
		}

		/// <summary>
		/// The key that tells the collection's entries of the recently used lists apart.
		/// </summary>
		public static string CollKey(UserCredDataSet ds)
		{
			return CollID(ds).ToString(CultureInfo.InvariantCulture);
		}

		private static readonly Color[] CollColors = new Color[] {
			Color.LightSteelBlue, Color.PaleGreen, Color.Khaki, Color.LightSalmon, Color.Plum, Color.PaleTurquoise };

		/// <summary>
		/// The colour that marks the current collection, one of a fixed set by collection id.
		/// </summary>
		public static Color CollColor(UserCredDataSet ds)
		{
			int collID = CollID(ds);
			return collID <= 0 ? SystemColors.Control : CollColors[(collID - 1) % CollColors.Length];
		}

		#endregion

		#region User

		/// <summary>
		/// The initials of the logged-on user (the stamps of ModInit), empty when none.
		/// </summary>
		public static string UserInit(UserCredDataSet ds)
		{
			UserCredTableRow cred = ds.UserCredTable[0];
			return cred == null ? string.Empty : Field.ToString(cred.ValPersInit);
		}

		public static string LogonInit(UserCredDataSet ds)
		{
			UserCredTableRow cred = ds.UserCredTable[0];
			return cred == null ? string.Empty : Field.ToString(cred.ValLogonInit);
		}

		/// <summary>
		/// The logged-on user's password as stored (its hash).
		/// </summary>
		public static string Password(UserCredDataSet ds)
		{
			UserCredTableRow cred = ds.UserCredTable[0];
			return cred == null ? string.Empty : Field.ToString(cred.ValPassword);
		}

		public static bool IsUserInRole(UserCredDataSet ds, string key, AccessLevel level)
		{
			return IsUserInRole(ds, key, level, -1);
		}

		/// <summary>
		/// True when the user's role in the collection (collID below 0: the current collection;
		/// none chosen: any authorised collection) grants at least the level on the key (a class
		/// or task role name): a right with no class applies to every key. A level holds the
		/// lower ones (AccessLevel), so the highest right granted counts.
		/// </summary>
		public static bool IsUserInRole(UserCredDataSet ds, string key, AccessLevel level, int collID)
		{
			if (ds.UserCredTable[0] == null)
				return false;
			if (collID < 0)
				collID = CollID(ds);

			int granted = 0;
			foreach (UserRole02ViewRow role in ds.UserRole02View)
			{
				if (collID > 0 && Convert.ToInt32(role.ValCollID) != collID)
					continue;
				foreach (RoleAuthTableRow right in ds.RoleAuthTable)
				{
					string cls = Field.ToString(right.ValClass);
					if (Field.ToString(right.ValRoleID) == Field.ToString(role.ValRoleID) && Field.HasValue(right.ValAccessLevel) &&
						(cls.Length == 0 || string.Equals(cls, key, StringComparison.OrdinalIgnoreCase)))
						granted |= Convert.ToInt32(right.ValAccessLevel);
				}
			}
			return (granted & (int)level) == (int)level;
		}

		#endregion
	}
}
