/*
 * Tracks user logons in the UserCredentials table, keyed by user initials, the name of the local
 * machine and a logon session ID. GetCountConcurrentUsers first deletes entries whose timestamp is
 * older than midnight two days back, then refreshes the caller's own entry, then counts entries
 * that are still valid. GetConcurrentUsers fills a caller-supplied table with the same set of
 * entries, IsActiveLogonValid tests whether a session entry exists, and ResetOldLogons pushes a
 * session's entry out of date. Each method opens and closes its own command and connection.
 */
using System;
using System.Data;
using Caltevan.Data.Access;

namespace Pellavo.Data.Access
{
	/*****************************************************************
		USER CREDENTIALS DATA ACCESS
	*****************************************************************/
	public sealed class UserCredAccess : DataSetAccess
	{
		public UserCredAccess(DbSettings dbSettings) : base(dbSettings) {}		
		public int GetCountConcurrentUsers(string userinit, int sessionid)
		{
			IDbConnection dbConn = this.DbConnection;
			IDbCommand dbCommand = SqlBuilder.DbCommand(this.DbProviderType);
			dbCommand.CommandType = System.Data.CommandType.Text;
			// Unlike the taxon queries, these commands use the plain inherited timeout.
			dbCommand.CommandTimeout = CommandTimeout;
			dbCommand.Connection = dbConn;

			int iCount = 0;
			try
			{
				DataSetAccess.OpenConnection(dbConn);

				//clear up outdated locks
				dbCommand.Parameters.Clear();
				// The cutoff is midnight two days before today. For example, any call during day D
				// removes entries stamped before D-2 00:00:00. The value is bound as a formatted
				// string, not a DateTime.
				dbCommand.Parameters.Add(Utility.CreateParam("pTimeStamp",DateTime.Now.Date.AddDays(-2).ToString("yyyy-MM-dd HH:mm:ss"),DbProviderType));
				dbCommand.CommandText = "Delete From UserCredentials Where UCTimeStamp < " + SqlBuilder.DbParameterMarker(DbProviderType, "pTimeStamp");
				dbCommand.ExecuteNonQuery();

				//logon for first time
				dbCommand.Parameters.Clear();
				dbCommand.Parameters.Add(Utility.CreateParam("pUCUserInitials",userinit,DbProviderType));
				dbCommand.Parameters.Add(Utility.CreateParam("pUCMachineName",Environment.MachineName,DbProviderType));
				// This equals 23:59:59 yesterday. It is used only when no session ID is given, to
				// pick out an entry carrying exactly that timestamp.
				dbCommand.Parameters.Add(Utility.CreateParam("pTimeStamp",DateTime.Now.Date.AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss"),DbProviderType));
				// A positive session ID selects the entry by UCXrefTLkUpLogOn, written into the
				// SQL as its integer text. An entry with no machine name also matches and is
				// refreshed with UCHoursvalid=1 and the current time.
				if (sessionid > 0)
				{
					dbCommand.CommandText = String.Format(" Update UserCredentials set UCHoursvalid=1,UCTimeStamp = GetDate() Where UCUserInitials = {0} And (UCMachineName = {1} Or UCMachineName is null) And UCXrefTLkUpLogOn = {2}",
						SqlBuilder.DbParameterMarker(DbProviderType, "pUCUserInitials"),
						SqlBuilder.DbParameterMarker(DbProviderType, "pUCMachineName"),
						sessionid.ToString());
				}
				else
				{
					dbCommand.CommandText = String.Format(" Update UserCredentials set UCHoursvalid=1,UCTimeStamp = GetDate() Where UCUserInitials = {0} And (UCMachineName = {1} Or UCMachineName is null) And UCTimeStamp = {2}",
						SqlBuilder.DbParameterMarker(DbProviderType, "pUCUserInitials"),
						SqlBuilder.DbParameterMarker(DbProviderType, "pUCMachineName"),
						SqlBuilder.DbParameterMarker(DbProviderType, "pTimeStamp"));
				}
				dbCommand.ExecuteNonQuery();

				//get concurrent users
				dbCommand.Parameters.Clear();
				dbCommand.Parameters.Add(Utility.CreateParam("pUCUserInitials",userinit,DbProviderType));
				dbCommand.Parameters.Add(Utility.CreateParam("pUCMachineName",Environment.MachineName,DbProviderType));

				// An entry counts as current while one minute from now is still earlier than
				// UCTimeStamp plus UCHoursValid plus UCDaysValid/24, as the database evaluates
				// that sum. Unlike the refresh step, entries with a null machine name do not match
				// here.
				dbCommand.CommandText = String.Format("Select Count(*) From UserCredentials Where UCUserInitials = {0} And UCMachineName = {1} And DateAdd(mi, 1, getdate()) < (UCTimeStamp + UCHoursValid + UCDaysValid/24)",
					SqlBuilder.DbParameterMarker(DbProviderType, "pUCUserInitials"),
					SqlBuilder.DbParameterMarker(DbProviderType, "pUCMachineName"));

				IDataReader reader = dbCommand.ExecuteReader();
				while (reader.Read()) iCount++;
				reader.Close();
			}
			finally
			{
				dbCommand.Dispose();
				DataSetAccess.CloseConnection(dbConn);
			}

			return iCount;
		}

		/// <summary>
		/// The select list is built from tbl's own column names, so every column in tbl must exist
		/// in UserCredentials. SeekData fills tbl with the current entries for this user and
		/// machine. Any exception is caught here and not passed to the caller.
		/// </summary>
		public void GetConcurrentUsers(DataTable tbl, string userinit)
		{
			IDbCommand dbCommand = SqlBuilder.DbCommand(this.DbProviderType);
			dbCommand.CommandType = System.Data.CommandType.Text;
			dbCommand.CommandTimeout = CommandTimeout;

			try
			{
				string sColumns = string.Empty;
				int iCount = 0;
				foreach (DataColumn dCol in tbl.Columns)
				{
					if (iCount > 0) sColumns += ",";
					sColumns += dCol.ColumnName;
					iCount++;
				}

				//get concurrent users
				dbCommand.Parameters.Clear();
				dbCommand.Parameters.Add(Utility.CreateParam("pUCUserInitials",userinit,DbProviderType));
				dbCommand.Parameters.Add(Utility.CreateParam("pUCMachineName",Environment.MachineName,DbProviderType));
				dbCommand.CommandText = String.Format("Select " + sColumns + " From UserCredentials Where UCUserInitials = {0} And UCMachineName = {1} And DateAdd(mi, 1, getdate()) < (UCTimeStamp + UCHoursValid + UCDaysValid/24)",
					SqlBuilder.DbParameterMarker(DbProviderType, "pUCUserInitials"),
					SqlBuilder.DbParameterMarker(DbProviderType, "pUCMachineName"));

				SeekData(tbl, dbCommand);
			}
			catch (Exception ex)
			{ ex.ToString(); }
		}

		/// <summary>
		/// Returns true when an entry exists for this user, machine and session ID. Any exception
		/// is treated as a valid logon, because iCount is set to 1.
		/// </summary>
		public bool IsActiveLogonValid(string userinit, int sessionid)
		{
			IDbConnection dbConn = this.DbConnection;
			IDbCommand dbCommand = SqlBuilder.DbCommand(this.DbProviderType);
			dbCommand.CommandType = System.Data.CommandType.Text;
			dbCommand.CommandTimeout = CommandTimeout;
			dbCommand.Connection = dbConn;
		
			int iCount = 0;
			try
			{
				DataSetAccess.OpenConnection(dbConn);
				dbCommand.Parameters.Clear();
				dbCommand.Parameters.Add(Utility.CreateParam("pUCUserInitials", userinit, DbProviderType));
				dbCommand.Parameters.Add(Utility.CreateParam("pUCMachineName", Environment.MachineName, DbProviderType));
				dbCommand.CommandText = String.Format(" Select UCUserInitials From UserCredentials Where UCUserInitials = {0} And UCMachineName = {1} And UCXrefTLkUpLogOn = {2}",
					SqlBuilder.DbParameterMarker(DbProviderType, "pUCUserInitials"),
					SqlBuilder.DbParameterMarker(DbProviderType, "pUCMachineName"),
					sessionid.ToString());

				IDataReader reader = dbCommand.ExecuteReader();
				while (reader.Read()) 
					iCount++;
				reader.Close();
			}
			catch
			{
				iCount = 1;
			}
			finally
			{
				dbCommand.Dispose();
				DataSetAccess.CloseConnection(dbConn);
			}

			return iCount > 0;
		}

		/// <summary>
		/// For the session, sets the timestamp to one day before now, sets UCDaysvalid to 0, and
		/// clears the machine name and root directory. The session ID is written into the SQL as
		/// its integer text.
		/// </summary>
		public void ResetOldLogons(int sessionid)
		{
			IDbConnection dbConn = this.DbConnection;
			IDbCommand dbCommand = SqlBuilder.DbCommand(this.DbProviderType);
			dbCommand.CommandType = System.Data.CommandType.Text;
			dbCommand.CommandTimeout = CommandTimeout;
			dbCommand.Connection = dbConn;

			try
			{
				DataSetAccess.OpenConnection(dbConn);
				dbCommand.CommandText = String.Format("Update UserCredentials Set UCTimeStamp=GetDate() - 1,UCDaysvalid=0,UCMachineName=NULL,UCRootDir=NULL Where UCXrefTLkUpLogOn = {0}", sessionid.ToString());
				dbCommand.ExecuteNonQuery();
			}
			finally
			{
				dbCommand.Dispose();
				DataSetAccess.CloseConnection(dbConn);
			}
		}
	}
}
