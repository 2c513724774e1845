/*
 * Reads and writes named values in the SYSCONFIG table and runs database upgrade scripts. Every
 * property maps to one fixed key and goes through GetSysConfig or SetSysConfig, which hand this
 * object, the key and any value to FilterTableAccess.PerformFilter instead of issuing SQL here.
 * DatabaseUpgrade walks a list of script lines, using a one-character prefix to skip a line,
 * delegate it or mark it optional. It raises ExecProc so that a subscriber can turn a procedure
 * name into SQL through ExecProcEventArgs. DatabaseSize issues a single query and reports 0 when
 * that query fails.
 */
using System;
using System.Data;

using Caltevan.Data.Access;

namespace Pellavo.Data.Access
{
    public sealed class DbConfigAccess : DataSetAccess
    {
        public DbConfigAccess(DbSettings dbSettings)
            : base(dbSettings)
        {
        }
        
        #region Special/Non Generic Methods

        /// <summary>
        /// Raised by DatabaseUpgrade for each line starting with '@'; with no subscriber, those
        /// lines are skipped.
        /// </summary>
        public event ExecProcEventHandler ExecProc;

        private static string strDBVER = "DBVER";
        private static string strVER = "VER";
        private static string strDBVER_EX = "DBVER_EX";
        /// <summary>
        /// Written to DBVER_EX the first time SyncVersion finds that key empty.
        /// </summary>
        private string strOLDDBVER = "init";
        private static string strAUTOUPDATE = "AUTOUPDATE";
        private static string strLICENSE = "LICENSE";
        private static string strLICENSEDATE = "LICENSEDATE";
        private static string strLICENSEPROGRAM = "LICENSEPROGRAM";
        private static string strSPECIAL = "SPECIAL";
        private static string strSYSINFOEX = "SYSINFOEX";
        private static string strSYSSTATUS = "SYSSTATUS";
        private static string strSYSADDONASM = "SYSADDONASM";
        private static string strSYSMSGEX = "SYSMSGEX";
        private static string strLDAPCONFIG = "LDAPCONFIG";

        // The SYSCONFIG table: its key column and value column (FilterTableAccess).
        private const string Assembly_Lib_DataAccessFilter_SysConfigGetByKey = "SysConfig.SysKey";
        private const string Assembly_Lib_DataAccessFilter_SysConfigGetByKey_Prop = "SysValue";
        private const string Assembly_Lib_DataAccessFilter_SysConfigSetByKey = "SysConfig.SysKey";
        private const string Assembly_Lib_DataAccessFilter_SysConfigSetByKey_Prop = "SysValue";

        /// <summary>
        /// The getter throws DataException when DBVER is empty, which also stops DatabaseUpgrade
        /// before it opens a connection. The setter ignores an empty string and leaves the stored
        /// value unchanged.
        /// </summary>
        public string DatabaseVersion
        {
            get
            {
                string dbVer = GetSysConfig(strDBVER);
                if (dbVer.Length == 0)
                {
                    throw new DataException("Datatabase is not initalized with valid DBVER, check SYSCONFIG table");
                }

                return dbVer;
            }
            set
            {
                if (value.Length != 0)
                {
                    SetSysConfig(strDBVER, value);
                }
            }
        }

        public string ProgramVersion
        {
            get
            {
                return GetSysConfig(strVER);
            }
            set
            {
                SetSysConfig(strVER, value);
            }
        }

        /// <summary>
        /// Reading can write: an empty DBVER_EX is stored as 'init' and 'init' is returned, so
        /// later reads find the stored value.
        /// </summary>
        public string SyncVersion
        {
            get
            {
                string syncVersion = GetSysConfig(strDBVER_EX);
                if (syncVersion.Length == 0)
                {
                    syncVersion = strOLDDBVER;
                    SetSysConfig(strDBVER_EX, syncVersion);
                }
                return syncVersion;
            }
        }

        public bool AutoUpdate
        {
            get
            {
                bool val = true;
                string autoUpdate = GetSysConfig(strAUTOUPDATE);
                // The setter stores "Y" or "N".
                if (autoUpdate == "Y" || autoUpdate == "N")
                {
                    return autoUpdate == "Y";
                }
                // Any other stored value is parsed as a boolean, so 'True' or 'False' are returned
                // as parsed. When parsing fails, including for an empty value, TryParse leaves val
                // false, the setter stores 'N' and false is returned.
                if (!Boolean.TryParse(autoUpdate, out val))
                {
                    this.AutoUpdate = val;
                }
                return val;
            }
            set
            {
                SetSysConfig(strAUTOUPDATE, value ? "Y" : "N");
            }
        }

        public string License
        {
            get
            {
                return GetSysConfig(strLICENSE);
            }
            set
            {
                SetSysConfig(strLICENSE, value);
            }
        }

        public string LicenseDate
        {
            get
            {
                return GetSysConfig(strLICENSEDATE);
            }
            set
            {
                SetSysConfig(strLICENSEDATE, value);
            }
        }

        public string LicenseKey
        {
            get
            {
                return GetSysConfig(strLICENSEPROGRAM);
            }
            set
            {
                SetSysConfig(strLICENSEPROGRAM, value);
            }
        }

        /// <summary>
        /// Reads DB_COMM_TIMEOUT and returns -1 when it is missing, unparseable or negative. For
        /// example, '30' gives 30, '0' gives 0, and both '-5' and 'abc' give -1.
        /// </summary>
        public int DbCommandTimeout()
        {
            int val;
            if (Int32.TryParse(GetSysConfig("DB_COMM_TIMEOUT"), out val))
            {
                if (val < 0)
                {
                    val = -1;
                }
            }
            else
            {
                val = -1;
            }

            return val;
        }

        public string SpecialConfig
        {
            get 
            {
                return GetSysConfig(strSPECIAL); 
            }
            set
            {
                SetSysConfig(strSPECIAL, value);
            }
        }

        public string SysInfoEx
        {
            get 
            { 
                return GetSysConfig(strSYSINFOEX); 
            }
            set
            {
                SetSysConfig(strSYSINFOEX, value);
            }
        }

        /// <summary>
        /// The assembly signature of the database (DbSysConfig.IsValidAssembly).
        /// </summary>
        public string AsmInfo
        {
            get
            {
                return GetSysConfig(strSYSSTATUS);
            }
            set {
                SetSysConfig(strSYSSTATUS, value);
            }
        }

        public string SysAddOnAsm
        {
            get
            {
                return GetSysConfig(strSYSADDONASM);
            }
            set
            {
                SetSysConfig(strSYSADDONASM, value);
            }
        }

        public string SysMessage
        {
            get
            {
                return GetSysConfig(strSYSMSGEX);
            }
            set
            {
                SetSysConfig(strSYSMSGEX, value);
            }
        }

        public string LDAPConfig
        {
            get
            {
                return GetSysConfig(strLDAPCONFIG);
            }
            set
            {
                SetSysConfig(strLDAPCONFIG, value);
            }
        }

        /// <summary>
        /// Runs each line of strCmds as its own statement on one connection without a transaction,
        /// so statements that ran before a failure are not undone here. A '!' prefix skips the
        /// line, '@' asks an ExecProc subscriber for the SQL, and '*' runs the rest of the line and
        /// ignores its failure. Any other line must succeed.
        /// </summary>
        public void DatabaseUpgrade(DbSettings dbSettings, string[] strCmds)
        {
            string cmdStr;
            IDbCommand xcmd;

            #region Get Current DBVER

            // Read before anything runs, so that the version can go into the failure message; it
            // throws when DBVER is empty, before any statement executes.
            string current_dbver = this.DatabaseVersion;

            #endregion

            IDbConnection conn = base.DbConnection;
            // The timeout set below is five times the CommandTimeout of the dbSettings argument,
            // not base.CommandTimeout; for example, 30 seconds becomes 150.
            xcmd = SqlBuilder.DbCommand(base.DbProviderType);
            xcmd.CommandType = CommandType.Text;
            xcmd.Connection = conn;

            //Increase Database Command Timeout
            xcmd.CommandTimeout = dbSettings.CommandTimeout * 5;

            try
            {
                DataSetAccess.OpenConnection(conn);

                foreach (string txt in strCmds)
                {
                    cmdStr = txt.Trim();

                    #region Skip Empty

                    if (cmdStr.Length == 0) continue;

                    #endregion

                    // Cannot fail, because empty lines were skipped above and cmdStr has at least
                    // one character.
                    string prefix = cmdStr.Substring(0, 1);

                    #region Explicit Database Upgrade Script

                    if (prefix == "!") continue;

                    #endregion

                    #region Call Stored Procedure

                    if (prefix == "@")
                    {
                        if (this.ExecProc == null)
                        {
                            continue;
                        }

                        ExecProcEventArgs execArgs = new ExecProcEventArgs();
                        execArgs.ProcName = cmdStr.Substring(1);
                        execArgs.DbSettings = dbSettings;

                        // The sender is null. The handler reads ProcName and DbSettings and writes
                        // SqlStm, which is read back as soon as the call returns.
                        this.ExecProc(null, execArgs);

                        if (String.IsNullOrEmpty(execArgs.SqlStm))
                        {
                            continue;
                        }

                        cmdStr = execArgs.SqlStm;
                        // The prefix is taken again from the returned SQL, so a returned statement
                        // starting with '*' is treated as optional, like a script line.
                        prefix = cmdStr.Substring(0, 1);
                    }

                    #endregion

                    #region Optional SQL

                    if (prefix == "*")
                    {
                        // The '*' is stripped before execution, while prefix keeps it so the catch
                        // below can tell that the line was optional.
                        cmdStr = cmdStr.Substring(1);
                    }

                    #endregion

                    #region Database Update Script

                    try
                    {
                        xcmd.CommandText = cmdStr;
                        xcmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        #region Bail Out if it the current SQL is NOT optional

                        // Only a failure of a non-optional line stops the upgrade. The
                        // DataException carries the version read at the start, the failing
                        // statement and the provider error as its inner exception.
                        if (prefix != "*")
                        {
                            throw new DataException("Database Upgrade Failed! Currently at version "
                                + current_dbver + Environment.NewLine + cmdStr, ex);
                        }
                        #endregion
                    }

                    #endregion
                }
            }
            finally
            {
                xcmd.Dispose();
                DataSetAccess.CloseConnection(conn);
            }
        }

        /// <summary>
        /// Get System Value using System KEY from SYSCONFIG table
        /// </summary>
        /// <param name="syskey">System Key</param>
        /// <returns>System Value</returns>
        public string GetSysConfig(string syskey)
        {
            // Passes the filter key and the property name along with this instance and the key;
            // the result is cast to string, so a non-string result would make the cast throw.
            return (string)FilterTableAccess.PerformFilter(
                Assembly_Lib_DataAccessFilter_SysConfigGetByKey,
                Assembly_Lib_DataAccessFilter_SysConfigGetByKey_Prop,
                new object[] { this, syskey });
        }

        public void SetSysConfig(string syskey, string sysvalue)
        {
            // The same filter call, with the value appended to the arguments; any return value is
            // ignored.
            FilterTableAccess.PerformFilter(
                Assembly_Lib_DataAccessFilter_SysConfigSetByKey,
                Assembly_Lib_DataAccessFilter_SysConfigSetByKey_Prop,
                new object[] { this, syskey, sysvalue });
        }

        /// <summary>
        /// This method tries to retrieve the database size. The result(s) is(are) not accurate.
        /// </summary>
        public int DatabaseSize()
        {
            int dbsize = 0;

            IDbConnection conn = base.DbConnection;

            IDbCommand xcmd = SqlBuilder.DbCommand(base.DbProviderType);
            xcmd.CommandType = CommandType.Text;
            // Twice the base timeout is allowed for the size query.
            xcmd.CommandTimeout = base.CommandTimeout * 2;
            xcmd.Connection = conn;

            try
            {
                DataSetAccess.OpenConnection(conn);

                xcmd.CommandText = "SELECT DB_Pages_Allocated FROM DB_Extended_Info";

                object size = xcmd.ExecuteScalar();
                // A null result leaves 0. A DBNull result makes Convert.ToInt32 throw, and the
                // empty catch below turns that, like any other exception, into a return of 0 after
                // the finally block closes the connection.
                if (size != null) dbsize = Convert.ToInt32(size);
                return dbsize;
            }
            catch
            {
            }
            finally
            {
                xcmd.Dispose();
                DataSetAccess.CloseConnection(conn);
            }

            return 0;
        }

        #endregion
    }

    /// <summary>
    /// Carries data between DatabaseUpgrade and an ExecProc handler: ProcName and DbSettings go in
    /// and SqlStm comes out. A null or empty SqlStm makes the upgrade skip the line.
    /// </summary>
    public class ExecProcEventArgs : EventArgs
    {
        private DbSettings dbSettings;
        private string strProcName;
        private string strSqlStm;

        public ExecProcEventArgs()
            : base()
        {
        }

        public DbSettings DbSettings
        {
            get
            {
                return this.dbSettings;
            }
            set
            {
                dbSettings = value;
            }
        }

        public string ProcName
        {
            get
            {
                return strProcName;
            }
            set
            {
                strProcName = value;
            }
        }

        public string SqlStm
        {
            get
            {
                return strSqlStm;
            }
            set
            {
                strSqlStm = value;
            }
        }
    }
}
