/*
 * Runs one command-line task. Task.Run takes a parsed options object and logs the launch. It then
 * runs a chain of checks: the parent process, and for logon-type options the database number,
 * license, program version, user logon and collection. Only then does it dispatch on the concrete
 * options type to an uploader, importer, exporter, query exporter, report exporter or password
 * encryptor. Every check that fails sets Environment.ExitCode to -3 and logs an error, and Run
 * stops there. Order matters because the collection opened by OpenCollection supplies the code and
 * ID later used to expand output paths and pick export data. State is shared through
 * StaticDataSet, DbConfig, SysConfig and two data sets cached by the static constructor.
 */
using System.Windows.Forms;
using System.Reflection;
using System;
using System.IO;
using System.Collections;
using System.Diagnostics;

using CommandLine;
using CommandLine.Text;

using Caltevan.Common;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;

using Pellavo.Report.Core;

namespace CalviTix
{
    /// <summary>
    /// Implements ILookupDataSet as a map from DataSetName to DataSet, built once from an array and
    /// then read only.
    /// </summary>
    public class DataSetLookUp : ILookupDataSet
    {
        /// <summary>
        /// Keys are DataSetName values, compared with Hashtable's default string equality, which is
        /// case-sensitive.
        /// </summary>
        private Hashtable m_DataSetList = new Hashtable();

        #region ILookupDataSet Members

        public DataSetLookUp(System.Data.DataSet[] dataSets)
        {
            foreach (System.Data.DataSet ds in dataSets)
            {
                // Hashtable.Add throws ArgumentException on a repeated name, so two data sets with
                // the same DataSetName make the constructor fail.
                m_DataSetList.Add(ds.DataSetName, ds); 
            }
        }
        public System.Data.DataSet GetDataSet(string dataSetName)
        {
            if (m_DataSetList.ContainsKey(dataSetName))
                return (System.Data.DataSet)m_DataSetList[dataSetName];
            // An unknown name raises NotImplementedException carrying the name rather than
            // returning null, so callers can only ask for data sets passed to the constructor.
            throw new NotImplementedException(dataSetName + " dataset not loaded.");
        }

        #endregion
    }

    public sealed class Task
    {
        /// <summary>
        /// Cached once by the static constructor and used by Logon, OpenCollection and the path
        /// expansion in Run.
        /// </summary>
        private static CodeDataSet m_CodeDataSet;
        private static UserCredDataSet m_UserCredDataSet;

        // run only at startup
        static Task()
        {
            // The static constructor runs before the first use of Task, so StaticDataSet must
            // already hold these data sets by then.
            m_CodeDataSet = StaticDataSet.Code;
            m_UserCredDataSet = StaticDataSet.UserCred;
        }

        /// <summary>
        /// Results are reported only through Environment.ExitCode and the log; every failure path
        /// simply returns. A null taskName falls back to the option's TaskName, and firstRun
        /// switches on the extra version logging.
        /// </summary>
        public static void Run(object options, DateTime commonDateTime, string taskName, bool firstRun)
        {
            // The as-casts give null for types outside each hierarchy; QueryDataSubOptions and
            // TaskFileSubOptions leave logonOption null.
            LogonSubOptions logonOption = options as LogonSubOptions;
            LoggingSubOptions logOption = options as LoggingSubOptions;
            if (taskName == null)
                taskName = logOption.TaskName;

            // log task launch info
            LogTaskInfo(taskName, options, firstRun);

            // part 1: check that CorTask run only from CAM-XS
            if (!CheckCallerProc())
                return;

            // With no logon option, parts 2 to 6 are skipped entirely, so the query branch below
            // runs without logon, collection or role checks.
            if (logonOption != null)
            {
                // part 2: check database
                if (!CheckDatabaseNumber(logonOption.Database))
                    return;

                // part 3: check license
                if (!CheckLicense())
                    return;

                // part 4: check CorTask version
                if (!CheckProgramVersion())
                    return;

                // part 5: check & set logon
                if (!Logon(logonOption.UserInit, logonOption.Password))
                    return;

                // part 6: check & set default collection
                if (!OpenCollection(logonOption.Collection))
                    return;
            }

            // part 7: check authorization
            if (options is UploadWebExplSubOptions)
            {
                // Uploading needs Executive access on the exchange role; the uploader runs with no
                // further arguments.
                if (!CheckAccess(Const.TASKROLE_EXCHNAGE, AccessLevel.Executive))
                    return;

                WebExplorerUploader uploader = new WebExplorerUploader();
                uploader.RunUpload();
                return;
            }
            else if (options is ImportDataSubOptions)
            {
                // Besides the role, every bit of Const.MODULE_DATA must be set in
                // SysConfig.Value.Modules, because the mask is compared back to itself.
                if (!CheckAccess(Const.TASKROLE_IMPORT, AccessLevel.Executive) || (SysConfig.Value.Modules & Const.MODULE_DATA) != Const.MODULE_DATA)
                {
                    Environment.ExitCode = -3; // authorization fail
                    Logger.LogError(Messages.ErrAccessRights);
                    return;
                }

                // Records the parent process name together with the import role, only after
                // authorization has passed.
                DbConfig.UpdateTaskInfo(TaskProcessName(), Const.TASKROLE_IMPORT);

                // The path expansion below reads the collection code from the cached credential
                // data set, which OpenCollection set in part 6.
                ImportDataSubOptions subOption = options as ImportDataSubOptions;

                // part 8: replace any parameter        
                subOption.ImportFile = Misc.ReplaceParam(subOption.ImportFile, UserCredDataSetRules.CollCode(m_UserCredDataSet), commonDateTime);

                ExJobImporter f = new ExJobImporter();
                f.ImportFile(subOption.ImportFile, subOption.Autocommit);
                return;
            }
            else if (options is ExportDataSubOptions)
            {
                // Export needs Executive access on the export role and all bits of
                // Const.MODULE_DASHBOARD in the licensed modules.
                if (!CheckAccess(Const.TASKROLE_EXPORT, AccessLevel.Executive) || (SysConfig.Value.Modules & Const.MODULE_DASHBOARD) != Const.MODULE_DASHBOARD)
                {
                    Environment.ExitCode = -3; // authorization fail
                    Logger.LogError(Messages.ErrAccessRights_Dashboard);
                    return;
                }

                DbConfig.UpdateTaskInfo(TaskProcessName(), Const.TASKROLE_EXPORT);

                ExportDataSubOptions subOption = options as ExportDataSubOptions;

                // part 8: replace any parameter        
                subOption.ExportFile = Misc.ReplaceParam(subOption.ExportFile, UserCredDataSetRules.CollCode(m_UserCredDataSet), commonDateTime);

                ReportExporter f = new ReportExporter();
                // The collection opened above (the -c value, or the first authorised one).
                f.ExportAndZip(subOption.CmdFile, subOption.ExportFile, subOption.CreateZip, UserCredDataSetRules.CollID(m_UserCredDataSet));

                // When the exporter reports a final path, for example a zip, it replaces the
                // expanded ExportFile in the options object. Otherwise the expanded path stays.
                if (f.GetOutputPath() != null)
                {
                    subOption.ExportFile = f.GetOutputPath();
                }
            }
            else if (options is QueryDataSubOptions)
            {
                // No collection was opened for this task, yet CollCode is still read from the
                // cached credential data set for the path expansion.
                QueryDataSubOptions subOption = options as QueryDataSubOptions;

                // part 8: replace any parameter        
                subOption.OutFile = Misc.ReplaceParam(subOption.OutFile, UserCredDataSetRules.CollCode(m_UserCredDataSet), commonDateTime);

                QueryExporter f = new QueryExporter();
                // QueryExporter catches its own errors and sets the exit code itself, so nothing
                // here checks its outcome.
                f.Export(subOption.Connection, subOption.Query, subOption.OutFile, subOption.CreateZip);

                if (f.GetOutputFilePath() != null)
                {
                    subOption.OutFile = f.GetOutputFilePath();
                }
            }
            else if (options is ReportSubOptions)
            {
                // Reports need only Read access, unlike the Executive level required for import,
                // export and upload.
                if (!CheckAccess(Const.TASKROLE_REPORT, AccessLevel.Read))
                    return;

                ReportSubOptions subOption = options as ReportSubOptions;

                // part 8: replace any parameter        
                subOption.OutFile = Misc.ReplaceParam(subOption.OutFile, UserCredDataSetRules.CollCode(m_UserCredDataSet), commonDateTime);

                ReportExporter2 rep = new ReportExporter2();
                // Passes the option's TaskName, not the taskName argument, together with the
                // logged-on user's initials and the opened collection ID.
                rep.ExportReport(StaticDataSet.LookupData, logOption.TaskName, subOption.FilterCode, subOption.OutFile, subOption.CreateZip, UserCredDataSetRules.CollID(m_UserCredDataSet), logonOption.UserInit, subOption.ReportEMailCode);

                if (rep.GetOutputFile() != null)
                {
                    subOption.OutFile = rep.GetOutputFile();
                }
            }
            else if (options is EncryptSubOptions)
            {
                // Reached only after the full logon succeeded; the password as typed, trimmed, is
                // encrypted and written to the log.
                string encryptedPwd = TaskCrypt.Encrypt(logonOption.Password.Trim());
                Logger.LogInfo(String.Format(Messages.MsgEncryptedPassword, encryptedPwd));
            }
        }

        // log task info
        private static void LogTaskInfo(string taskName, object options, bool firstRun)
        {
            // All start empty so the finally block can log them even when the lookup is skipped or
            // fails.
            string appVer = String.Empty;
            string dbVer = String.Empty;
            string currProc = String.Empty;
            string optionName = String.Empty;

            // For TaskFileSubOptions or any other type, optionName stays empty and is logged as
            // such.
            if (options is UploadWebExplSubOptions)
                optionName = Const.TASKROLE_EXCHNAGE;
            else if (options is ImportDataSubOptions)
                optionName = Const.TASKROLE_IMPORT;
            else if (options is ExportDataSubOptions)
                optionName = Const.TASKROLE_EXPORT;
            else if (options is QueryDataSubOptions)
                optionName = Const.TASKROLE_QUERYDATA;
            else if (options is ReportSubOptions)
                optionName = Const.TASKROLE_REPORT;
            else if (options is EncryptSubOptions)
                optionName = Const.TASKROLE_ENCRYPT;

            // The catch returns, but the finally block still runs, so launch information is always
            // logged with whatever values were gathered before an error.
            try
            {
                if (firstRun)
                {
                    currProc = TaskProcessName();

                    // get created date/time
                    DateTime procDate = File.GetLastWriteTime(new Uri(Assembly.GetEntryAssembly().CodeBase).LocalPath);
                    // The entry assembly file's last-write time, cut to a short date, is logged as
                    // the application date.
                    appVer = procDate.ToShortDateString();

                    // get database version
                    int procVer = ProcessInfo.Bit;
                    // A zero value leaves dbVer empty, so nothing about the database version is
                    // appended.
                    if (procVer != 0)
                        dbVer = "; Database v" + procVer.ToString() + " supported";
                }
            }
            catch
            {
                // hide any error
                return;
            }
            finally
            {
                if (firstRun)
                {
                    // The parent process line is written only when its name could be read.
                    if (currProc.Length > 0)
                        Logger.LogInfo(String.Format(Messages.MsgTask_ProcCurrentVersion, currProc));
                    Logger.LogInfo(String.Format(Messages.MsgTask_CalviTix, Application.ProductVersion, appVer, dbVer));
                    // do not log any credential info
                    Logger.LogInfo(String.Format(Messages.MsgTask_Param, taskName));
                }

                // task type info (print at end to highlight it)
                Logger.LogInfo(Messages.MsgTask_DatabaseTask);
                Logger.LogInfo(String.Format(Messages.MsgTask_TaskType, optionName));
            }
        }
        /// <summary>
        /// Returns the parent process's module name with ".exe" removed, for example
        /// "taskwatch.exe" gives "taskwatch". Any failure yields an empty string.
        /// </summary>
        private static string TaskProcessName()
        {
            string procName = String.Empty;
            try
            {
                // get current process
                Process p = Process.GetCurrentProcess();
                if (p != null)
                {
                    // get parent process
                    p = ProcessInfo.ParentProcess.GetParentProcess(p.Handle);
                    if (p != null)
                    {
                        procName = p.MainModule.ModuleName.Replace(".exe", String.Empty);
                    }
                }
            }
            catch { }
            return procName;
        }
        /// <summary>
        /// A null dbNum keeps the default connection. Otherwise the number is a 1-based position in
        /// DbConfig.ConnActiveList.
        /// </summary>
        private static bool CheckDatabaseNumber(int? dbNum)
        {
            if (dbNum.HasValue)
            {
                ArrayList arlConnStr = DbConfig.ConnActiveList;
                // Only applies with more than one active connection; with one, -d is ignored.
                // Example: three connections and -d 2 give index 1, so ConnDef becomes element [1]
                // of that entry's string array.
                if (arlConnStr != null && arlConnStr.Count > 1)
                {
                    // there will aways be at least one connection (default)
                    int dbPos = dbNum.Value - 1;

                    // only logon with database number if array position is valid
                    if (dbPos >= 0 && dbPos < arlConnStr.Count)
                    {
                        // set database number here...
                        DbConfig.ConnDef = ((String[])arlConnStr[dbPos])[1];
                    }
                    else
                    {
                        // Reached for -d 0, negative values, or numbers above the connection
                        // count.
                        Environment.ExitCode = -3; // authorization fail
                        Logger.LogError(Messages.Err_DBConn_InvalidNo);
                        return false;
                    }
                }
            }
            return true;
        }
        private static bool CheckCallerProc()
        {
            // Entries must be lowercase and carry no ".exe", because they are compared against the
            // stripped, lowercased parent name.
            string[] allowedProcess = {"processtask",   // platform
                                       "taskcommand",   // platform
                                       "taskscheduler",
                                       "taskwatch",
                                       "resmon",
                                       Const.CMD_PROC_STANDARD,
                                       Const.CMD_PROC_DESIGNER };

            // check task type
            string thisProc = TaskProcessName().ToLower();

            // Exact match only; the empty name returned when the parent can't be read never
            // matches, so the task is refused.
            for (int i = 0; i < allowedProcess.Length; i++)
            {
                if (thisProc == allowedProcess[i])
                    return true;
            }

            Environment.ExitCode = -3; // authorization fail
            Logger.LogError(Messages.Err_Process_NotAllowed);
            return false;
        }

        private static bool CheckLicense()
        {
            ProgLicense fLicense = new ProgLicense();
            bool fLicenseIsValid = false;

            DateTime tsStamp;
            // The stored license date is used both to load the license and as the timestamp it is
            // validated against.
            string strLicenseContent = DbSysConfig.GetLicenseContent(DbConfig.DbSettings);
            tsStamp = DbSysConfig.GetLicenseDate(DbConfig.DbSettings);

            fLicense.LoadLicense(DbConfig.DbSettings, strLicenseContent, tsStamp);
            LicenseStatus status = fLicense.Validate(tsStamp, Application.ProductName, Application.ProductVersion);

            if (status == LicenseStatus.Valid)
            {
                fLicenseIsValid = true;
                // Only a valid license has its content parsed into SysConfig; any other status is
                // logged by its name.
                SysConfig.ParseLicenseContent(fLicense.Content);
            }
            else
            {
                Environment.ExitCode = -3; // authorization fail
                Logger.LogError(String.Format(Messages.Err_LicenseExpired, status));
            }

            return fLicenseIsValid;
        }

        private static bool CheckProgramVersion()
        {
            // Any positive result passes; zero or a negative value means the database requires a
            // different program version.
            if (DbConfig.VerifyProgramVersion(Application.ProductVersion) > 0)
                return true;

            Environment.ExitCode = -3; // authorization fail
            Logger.LogError(Messages.Err_Version_DbRequirement);

            return false;
        }

        private static bool Logon(string strUser, string strPwd)
        {
            // Plain passwords pass through unchanged, because Decrypt only decodes text wrapped in
            // the encryption markers.
            strPwd = TaskCrypt.Decrypt(strPwd.Trim());
            bool bLogon = 
                new UserCredDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData).Logon(m_UserCredDataSet, strUser, strPwd);
            if (!bLogon)
            {
                Environment.ExitCode = -3; // process error code         
                Logger.LogError(Messages.ErrInvalidUser);
            }

            return bLogon;
        }
        /// <summary>
        /// Only logon-type options ever logged on, so only they log out. Errors are swallowed so
        /// the shutdown path can't fail here.
        /// </summary>
        public static void Logout(object options)
        {
            if (options is LogonSubOptions)
            {
                try
                {
                    new UserCredDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData).Logout(StaticDataSet.UserCred);
                }
                catch { }
            }
        }
        private static bool OpenCollection(int? optCollection) 
        {
            // get authorized collection

            UserRole02View authColl = UserCredDataSetRules.GetAuthCollections(m_UserCredDataSet);
            // Without -c, collection 1 is chosen when the user has at least one authorised
            // collection. With none authorised and no -c, the method fails below.
            if (!optCollection.HasValue && authColl.Count > 0)
            {
                optCollection = 1;// set first authorized collection
                }

            UserCredDataSetRules userCredRule = new UserCredDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
            if (optCollection.HasValue)
            {
                try
                {
                    userCredRule.SetCollID(m_UserCredDataSet, optCollection.Value);
                }
                catch
                {
                    // Any exception from SetCollID is treated as an unusable collection and leads
                    // to the failure branch.
                    optCollection = null;
                }
            }

            if (optCollection.HasValue)
            {
                CodeDataSetRules codeRule = new CodeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
                // The code data set is switched to the same collection so later lookups match the
                // one just set on the user credentials.
                codeRule.ChangeCollection(m_CodeDataSet, optCollection.Value);

                // last update - log info about selected collection
                Logger.LogInfo(String.Format(Messages.MsgTask_ProcCollection, 
                    DbConfig.DbProcessName, UserCredDataSetRules.CollName(m_UserCredDataSet), optCollection));

                return true;
            }
            else
            {
                Environment.ExitCode = -3; // process error code
                Logger.LogError(Messages.Err_SetDefaultCollection);
            }

            return false;
        }

        private static bool CheckAccess(string strSubPage, AccessLevel minAccess)
        {
            // Reads the role from StaticDataSet.UserCred and succeeds when the user holds at least
            // minAccess on that role.
            bool authorized = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, strSubPage, minAccess);
            if (!authorized)
            {
                // authorized fail
                Environment.ExitCode = -3;
                Logger.LogError(Messages.Err_NoAccessRightToExecuteTask);
            }
            return authorized;
        }

        public static string UserInit
        {
            // Reads the initials from the cached credential data set, so the value is meaningful
            // only after Logon.
            get { return UserCredDataSetRules.UserInit(m_UserCredDataSet); }
        }
    }
}
