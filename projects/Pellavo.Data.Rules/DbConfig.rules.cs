/*
 * Locates, migrates and creates the per-user configuration and data files, and exposes the active
 * database connection settings, version values, encrypted system text and connection-string
 * helpers. File placement starts from the calling program's folder name, which GetSysCode turns
 * into a system code. That code, with the company code from SysConfig, gives a folder under the
 * roaming application data directory. Legacy per-user and machine-wide copies are moved there on
 * first use, and a newer copy in the program folder overwrites the target. Most connection and
 * version members first check DbSysConfig.IsValidAssembly against the shared DbSettings.
 * Background helper classes retry web-service reporting, sleeping ten minutes between failed
 * attempts.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.ComponentModel;
using System.Reflection;
using System.Xml;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Threading;
using System.Text.RegularExpressions;

using Caltevan.Common;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Access;

namespace Pellavo.Data.Rules {
    /// <summary>
    /// Static-only holder: the private constructor blocks instances, and every member works on the
    /// static fields below.
    /// </summary>
    public sealed class DbConfig {
        #region "Const"
        /// <summary>
        /// Settings passed to DbSysConfig.IsValidAssembly and to every DbConfigAccess opened here,
        /// so it must be assigned before any database-backed property is read.
        /// </summary>
        public static DbSettings DbSettings;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ConfigXml configXml;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static String cryptKey;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static String dataAccessConfigName;
        private DbConfig() {
        }

        public static DataTableMappingCollection tableMap = new DataTableMappingCollection();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static String configSetting = String.Empty;
        /// <summary>
        /// Extra key passed to ConfigXml.GetConnDef and SetConnDef alongside the XML config and
        /// setting name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static String connDefKey = String.Empty;
        /// <summary>
        /// Null means the special configuration has not been read yet; UseSpecialConfig fills it
        /// once and reuses it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static String specialConfigCache = null;

        public const string CONNTYPE = "type";
        public const string CONNDBTYPE = "dbtype";
        public const string CONNSOURCE = "source";
        public const string CONNNAME = "name";
        public const string CONNRESPREFIX = "DB_";
        public const string CONNACTIVE = "dbConnActive";
        /// <summary>
        /// Composite format string for String.Format, e.g. String.Format(CONNALT, 2) yields
        /// "dbConnActive2".
        /// </summary>
        public const string CONNALT = "dbConnActive{0}";
        #endregion

        /// <summary>
        /// Hands the opened resource stream and a method identifier to ResourceLoader.InvokeVoid
        /// with no arguments; the same call pattern is used by every ResourceLoader-backed member
        /// in this class.
        /// </summary>
        public static void InitDbConn()
        {
            ResourceLoader.GetInstance().InvokeVoid(ResourceLoader.OpenResourceStream(), "?.@KWdEp@`", null);
        }
        private static void SaveConnDef() {
            ResourceLoader.GetInstance().InvokeVoid(ResourceLoader.OpenResourceStream(), "mF9b=dEpA3", null);
        }
        /// <summary>
        /// Calls the static Ping of the map library's SQLite image cache provider; nothing is
        /// returned or stored.
        /// </summary>
        private static void PingMapCache ()
        {
            GMap.NET.CacheProviders.SQLitePureImageCache.Ping();
        }

        /// <summary>
        /// True only when the entry assembly's module file name, lowercased, occurs as a substring
        /// of the list string, so list entries must be lowercase and a name contained in a longer
        /// entry also matches.
        /// </summary>
        private static bool IsListedProgram()
        {
            string programlist = StringTable.GetString(989151537);
            Assembly callingasm = Assembly.GetEntryAssembly();
            // GetEntryAssembly returns null when the process was not started from a managed
            // executable; that case counts as not listed.
            if (callingasm == null)
                return false;

            string asmname = callingasm.ManifestModule.Name;

            return programlist.Contains(asmname.ToLower());
        }

        /// <summary>
        /// Returns the full path of the per-user copy of fileName, creating and filling it when
        /// needed. If the target is missing it tries a legacy per-user copy, then a machine-wide
        /// copy, then moves other legacy files and copies templates. Afterwards a copy in the
        /// program folder replaces the target when the target is still missing or the program copy
        /// has a later write time. Any exception is logged and the bare fileName is returned
        /// instead, so callers may get a relative name.
        /// </summary>
        public static string GetDataAccessConfigFullName(string fileName) {

            string dataconfigName;

            try {

                // GetCallingAssembly here is the assembly that called this method, so the program
                // folder is the caller's install folder, not necessarily this library's.
                string progDir = System.IO.Path.GetDirectoryName(Assembly.GetCallingAssembly().Location);
                string dataFullName = System.IO.Path.Combine(progDir, fileName);
                bool progDirExist = System.IO.File.Exists(dataFullName);

                //	Determine company code, company folder and program folder
                string programfoldername = System.IO.Path.GetFileName(progDir);
                // The new code names the destination folder; the old code is passed to the legacy
                // copy helpers as their program-folder argument to find the old location.
                string syscodeNew = GetSysCode(programfoldername, true);
                string syscodeOld = GetSysCode(programfoldername, false);
                string companyCode = SysConfig.Value.CompanyCode;

                string companyActiveDirectoryName = StringTable.GetString(989151445);

                // Destination is ApplicationData\CompanyCode\newSysCode, while the legacy lookups
                // use the folder name from the string table instead of the company code.
                string companyPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), System.IO.Path.Combine(companyCode, syscodeNew));
                if (!System.IO.Directory.Exists(companyPath))
                    System.IO.Directory.CreateDirectory(companyPath);

                //	Determine target data file name
                string dataTargetName = System.IO.Path.Combine(companyPath, fileName);
                bool dataFileExist = System.IO.File.Exists(dataTargetName);

                //	If target data file is not found, copy data file from any possible sources
                if (!dataFileExist) {
                    // CopyLegacyDataFile returns true without checking for a file when the new and
                    // old codes are equal, so in that case the machine-wide fallback is skipped
                    // and dataFileExist reports true.
                    dataFileExist = CopyLegacyDataFile(companyActiveDirectoryName, syscodeNew, syscodeOld, fileName);
                    if (!dataFileExist)
                        dataFileExist = CopyCommonDataFile(companyActiveDirectoryName, syscodeNew, syscodeOld, fileName);
                    //Call UpgradeLocalAppData() regardless the result because there might be other files need to be moved
                    UpgradeLocalAppData(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), System.IO.Path.Combine(companyActiveDirectoryName, syscodeNew)), companyPath);


                    //	Templates folder move
                    CopyTemplates();
                }

                // Decides whether the program-folder copy overwrites the target. Example: target
                // missing after migration gives true; target present with the program copy written
                // later also gives true; an equal or older program copy leaves the target alone.
                bool dataFileReload = false;
                if (progDirExist) {
                    //	If program folder data file exists, but company folder (or active Directory name) data file does not exist, copy from program dir
                    if (!dataFileExist)
                        dataFileReload = true;

                    //	If program folder data file is newer, copy to company folder (or active Directory name)
                    else if (System.IO.File.GetLastWriteTime(dataFullName) > System.IO.File.GetLastWriteTime(dataTargetName))
                        dataFileReload = true;
                }
                if (dataFileReload) {
                    // Overwrite is allowed so a newer program-folder file replaces the older
                    // per-user file in place.
                    System.IO.File.Copy(dataFullName, dataTargetName, true);
                }

                dataconfigName = dataTargetName;
            }
            catch (Exception exception) {
                Logger.LogError(exception);

                dataconfigName = fileName;
            }
            return dataconfigName;
        }

        #region "Config File"
        /// <summary>
        /// Returns a path relative to ApplicationData (CompanyCode\newSysCode\configName), not an
        /// absolute one; on failure it logs and returns configName alone. When more than one active
        /// connection exists, the name is prefixed with DbProcessName plus a separator, giving each
        /// database its own user config file. The existing file, found or migrated, has its
        /// assembly names rewritten to asm before the path is returned.
        /// </summary>
        public static String GetAppConfigFullName(Assembly asm)
        {

            // DbProcessName reads configXml directly, so that field must be loaded before this
            // call.
            string processName = DbProcessName;
            if(processName.Length > 0)
            {
                processName += StringTable.GetString(989151424);
            }

            string configName = processName + SysConfig.Value.UserConfigFile;
            string configfullName;

            try {
                string programfoldername = System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(Assembly.GetCallingAssembly().Location));
                string syscodeNew = GetSysCode(programfoldername, true);
                string syscodeOld = GetSysCode(programfoldername, false);

                string companyActiveDirectoryName = StringTable.GetString(989151445);

                String companydir = System.IO.Path.Combine(SysConfig.Value.CompanyCode, syscodeNew);
                String userfullname = System.IO.Path.Combine(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), companydir), configName);
                bool userexist = System.IO.File.Exists(userfullname);
                // Only when the per-user file is absent is migration from the old folder
                // attempted; a migration that fails leaves userexist false and the file is not
                // touched further.
                if (!userexist)
                {
                    //quando Ã¨ il passaggio della versione, in caso di esecuzione della funzione, al posto di trovare il file di configurazione Xml nella nuova cartella, cerco quello nella cartella vecchia
                    userexist = CopyLegacyConfigFile(companyActiveDirectoryName, syscodeNew, syscodeOld, configName);
                }

                // The rewrite runs only on an existing file; a missing file is left for other code
                // to create.
                if (userexist)
                    UpdateConfigAssemblyNames(userfullname, asm);
                configfullName = System.IO.Path.Combine(companydir, configName);
            }
            catch (Exception exception) {
                Logger.LogError(exception);

                configfullName = configName;
            }

            return configfullName;
        }
        #endregion

        /// <summary>
        /// Derives a system code from a program folder name; an empty or null folder falls back to
        /// the calling assembly's folder name. With useNew, a folder containing either marker
        /// string after its first character yields SystemCode plus the first marker. A folder not
        /// starting with SystemCode yields SystemCode plus the standard suffix, and any other
        /// folder yields SystemCode unchanged. Without useNew, a folder starting with SystemCode is
        /// returned whole, e.g. SystemCode "ABC" with folder "ABCX" gives "ABCX". Any other folder
        /// gives SystemCode.
        /// </summary>
        public static string GetSysCode(string progDir, bool useNew) {

            if (String.IsNullOrEmpty(progDir))
                progDir = System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(Assembly.GetCallingAssembly().Location));

            string syscode = SysConfig.Value.SystemCode;

            if (useNew) {

                //	Determine active system code, new or old
                if (progDir.IndexOf(StringTable.GetString(989151480), 0, StringComparison.OrdinalIgnoreCase) > 0 || progDir.IndexOf(StringTable.GetString(989151479), 0, StringComparison.OrdinalIgnoreCase) > 0)
                    syscode += StringTable.GetString(989151480);
                else if (!progDir.StartsWith(syscode, StringComparison.OrdinalIgnoreCase))
                    syscode += StringTable.GetString(989151459);
            }
            else {
                if (progDir.StartsWith(syscode, StringComparison.OrdinalIgnoreCase))
                    syscode = progDir;
            }

            return syscode;
        }

        /// <summary>
        /// Moves the data file from ApplicationData\companyActiveDirectoryName\oldFolder to the
        /// same base under sysCode. It returns true when the new file already exists or the copy
        /// succeeded, and false when no old file exists or any step throws, since exceptions are
        /// swallowed.
        /// </summary>
        static bool CopyLegacyDataFile(string companyActiveDirectoryName, string sysCode, string programFolderName, string fileName) {
            bool copyToFolderSuccess = false;
            if (sysCode.Equals(programFolderName, StringComparison.OrdinalIgnoreCase)) {
                return true;
            }

            // One specific old folder name is mapped to another before the old path is built; the
            // same mapping is repeated in the config and common-file helpers.
            if (programFolderName.Equals(StringTable.GetString(989151385), StringComparison.OrdinalIgnoreCase))
                programFolderName = StringTable.GetString(989151381);

            try {

                // Ends with the same suffix GetSysCode appends for folders not starting with the
                // system code; only when it is absent is the old file deleted after copying.
                bool isStandard = sysCode.EndsWith(StringTable.GetString(989151459), StringComparison.OrdinalIgnoreCase);

                string companyPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), System.IO.Path.Combine(companyActiveDirectoryName, sysCode));
                string newDataFileFullName = System.IO.Path.Combine(companyPath, fileName);

                //	Nuovo file dati gi esiste, esci
                if (System.IO.File.Exists(newDataFileFullName))
                    return true;

                string oldDataFileFullName = System.IO.Path.Combine(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), System.IO.Path.Combine(companyActiveDirectoryName, programFolderName)), fileName);

                //	Nuovo file dati non esiste, e nemmeno quello vecchio, esci
                if (!System.IO.File.Exists(oldDataFileFullName))
                    return false;

                //	Se il file vecchio esiste, partiamo dal presupposto che nella cartella vecchie debbano rimanere solo quelli dell'era Vigilo 1.0
                if (!System.IO.Directory.Exists(companyPath))
                    System.IO.Directory.CreateDirectory(companyPath);

                System.IO.File.Copy(oldDataFileFullName, newDataFileFullName, true);
                // Set before the optional delete, so a delete that throws still leaves the method
                // returning true.
                copyToFolderSuccess = true;

                if (!isStandard) {
                    //	Se non Ã¨ la versione Standard  di Vigilo (ad escluzione di Kiosk), cancelliamo
                    System.IO.File.Delete(oldDataFileFullName);
                    //	La directory di installazione di kiosk viene cancellata ogni volta prima dell'installazione, quindi non serve cancellare la cartella con il file dati
                }

            }
            catch {
            }
            return copyToFolderSuccess;
        }
        /// <summary>
        /// Moves the user config from ApplicationData\companyActiveDirectoryName\SystemCode to
        /// ApplicationData\CompanyCode\sysCode. The old copy is always deleted after a successful
        /// copy. The success flag is set before that delete, so a failing delete still returns
        /// true; any other exception returns false.
        /// </summary>
        static bool CopyLegacyConfigFile(string companyActiveDirectoryName, string sysCode, string programFolderName, string configName) {
            bool copyToFolderSuccess = false;
            if (programFolderName.Equals(StringTable.GetString(989151385), StringComparison.OrdinalIgnoreCase))
                programFolderName = StringTable.GetString(989151381);

            // The old file name swaps the "SystemCode + separator" part of configName for
            // "programFolderName + separator"; a configName without that part is used unchanged.
            string oldNameConfig = configName.Replace(SysConfig.Value.SystemCode + StringTable.GetString(989155185), programFolderName + StringTable.GetString(989155185));

            try {
                string companyPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), System.IO.Path.Combine(SysConfig.Value.CompanyCode, sysCode));
                string newConfigFullName = System.IO.Path.Combine(companyPath, configName);

                //	Nuovo file config gi esiste, esci
                if (System.IO.File.Exists(newConfigFullName))
                    return true;

                string oldDataFileFullName = System.IO.Path.Combine(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), System.IO.Path.Combine(companyActiveDirectoryName, SysConfig.Value.SystemCode)), oldNameConfig);

                //	Nuovo file config non esiste, e nemmeno quello vecchio, esci
                if (!System.IO.File.Exists(oldDataFileFullName))
                    return false;

                //	Se il file vecchio esiste, partiamo dal presupposto che nella cartella vecchie debbano rimanere solo quelli dell'era Vigilo 1.0
                if (!System.IO.Directory.Exists(companyPath))
                    System.IO.Directory.CreateDirectory(companyPath);

                System.IO.File.Copy(oldDataFileFullName, newConfigFullName, true);
                copyToFolderSuccess = true;

                System.IO.File.Delete(oldDataFileFullName);
            }
            catch {
            }
            return copyToFolderSuccess;
        }
        /// <summary>
        /// Moves a data file from the machine-wide CommonApplicationData folder into the per-user
        /// ApplicationData folder for sysCode, deleting the machine-wide copy after a successful
        /// copy. It returns true if the per-user file already existed or was copied, and false when
        /// there is no source or an exception occurs.
        /// </summary>
        static bool CopyCommonDataFile(string companyActiveDirectoryName, string sysCode, string programFolderName, string fileName) {

            if (programFolderName.Equals(StringTable.GetString(989151385), StringComparison.OrdinalIgnoreCase))
                programFolderName = StringTable.GetString(989151381);

            bool copyToFolderSuccess = false;
            try {

                string companyPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), System.IO.Path.Combine(companyActiveDirectoryName, sysCode));
                string newDataFileFullName = System.IO.Path.Combine(companyPath, fileName);

                //	Nuovo file dati gi esiste, esci
                if (System.IO.File.Exists(newDataFileFullName))
                    return true;

                string oldDataPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), System.IO.Path.Combine(companyActiveDirectoryName, programFolderName));
                string oldDataFileFullName = System.IO.Path.Combine(oldDataPath, fileName);

                if (!System.IO.File.Exists(oldDataFileFullName))
                    return false;

                //	Se il file vecchio esiste, partiamo dal presupposto che nella cartella vecchie debbano rimanere solo quelli dell'era Vigilo 1.0
                if (!System.IO.Directory.Exists(companyPath))
                    System.IO.Directory.CreateDirectory(companyPath);

                System.IO.File.Copy(oldDataFileFullName, newDataFileFullName, true);
                copyToFolderSuccess = true;

                System.IO.File.Delete(oldDataFileFullName);
            }
            catch {
            }
            return copyToFolderSuccess;
        }
        /// <summary>
        /// Upgrade LocalAppData
        /// </summary>
        static void UpgradeLocalAppData(string legacyDataDir, string currentDataDir) {
            // Moves, not copies, the top-level files of the legacy folder, and only when the
            // current folder holds no files at all. One file already present in currentDataDir
            // blocks the whole move, and subfolders are never moved. Errors are logged rather than
            // thrown, so the caller continues.
            try {
                //	Controllo esistenza cartella legacy
                if (!System.IO.Directory.Exists(legacyDataDir))
                    return;

                //	Controllo esistenza e creazione nuova cartella
                if (!System.IO.Directory.Exists(currentDataDir))
                    System.IO.Directory.CreateDirectory(currentDataDir);

                //	Controllo file da spostare, ed eventuale spostamento
                if (System.IO.Directory.GetFiles(currentDataDir).Length == 0) {
                    string[] filesnames = System.IO.Directory.GetFiles(legacyDataDir);
                    if (filesnames.Length != 0) {
                        // A name already present in the destination is skipped and its legacy copy
                        // stays where it was.
                        foreach (string file in filesnames) {
                            string destFile = System.IO.Path.Combine(currentDataDir, System.IO.Path.GetFileName(file));
                            if (!System.IO.File.Exists(destFile))
                                System.IO.File.Move(file, destFile);
                        }

                    }
                }
            }
            catch (Exception exception) {
                //	Trace this error
                Logger.LogError(exception);
            }
        }
        /// <summary>
        /// Copies template files into the template folder only on the run that creates that folder;
        /// once it exists nothing is recopied, even if the program ships new templates. Only
        /// top-level files are copied and existing names are skipped. Errors are logged and not
        /// rethrown.
        /// </summary>
        static void CopyTemplates() {
            try {
                string progDir = System.IO.Path.GetDirectoryName(Assembly.GetCallingAssembly().Location);
                string currentTemplate = GetTemplateFolder();

                string templateSource = System.IO.Path.Combine(progDir, StringTable.GetString(989151361));

                //	Controllo esistenza e creazione nuova cartella
                if (!System.IO.Directory.Exists(currentTemplate)) {
                    System.IO.Directory.CreateDirectory(currentTemplate);

                    //	Controllo file da spostare, ed eventuale spostamento
                    if (System.IO.Directory.Exists(templateSource)) {
                        string[] filesnames = System.IO.Directory.GetFiles(templateSource);
                        if (filesnames.Length != 0) {
                            foreach (string file in filesnames) {
                                string destFile = System.IO.Path.Combine(currentTemplate, System.IO.Path.GetFileName(file));
                                if (!System.IO.File.Exists(destFile))
                                    System.IO.File.Copy(file, destFile);
                            }

                        }
                    }
                }
            }
            catch (Exception exception) {
                //	Trace this error
                Logger.LogError(exception);
            }
        }

        /// <summary>
        /// Builds the template folder from the parent of the Desktop folder plus CompanyCode, the
        /// new system code and the template folder name; the program folder comes from this
        /// method's calling assembly.
        /// </summary>
        public static string GetTemplateFolder() {
            string programfoldername = System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(Assembly.GetCallingAssembly().Location));
            string syscode = GetSysCode(programfoldername, true);
            return System.IO.Path.Combine(System.IO.Directory.GetParent(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop)).FullName, System.IO.Path.Combine(System.IO.Path.Combine(SysConfig.Value.CompanyCode, syscode), StringTable.GetString(989151361)));
        }
        /// <summary>
        /// Rewrites, in the user config, each attribute with the target name under the children of
        /// the selected root element when its value lacks asm.FullName. A value starting with the
        /// first prefix becomes the first replacement plus the assembly name; one starting with the
        /// second prefix becomes the second replacement plus the assembly name. Other values are
        /// left alone. The file is saved even when nothing changed, and every error is swallowed.
        /// </summary>
        static void UpdateConfigAssemblyNames(string configfullName, Assembly asm) {
            try {
                string asmname = asm.FullName;
                XmlDocument xdoc = new System.Xml.XmlDocument();
                // With a null XmlResolver, XmlDocument does not fetch external DTDs or entities
                // while loading.
                xdoc.XmlResolver = null;
                xdoc.Load(configfullName);
                XmlNode root = xdoc.SelectSingleNode(StringTable.GetString(989151403));
                if (root != null) {
                    // The "*" XPath selects child elements only, so attributes deeper in the tree
                    // are not inspected.
                    XmlNodeList xnl = root.SelectNodes("*");
                    if (xnl != null) {
                        foreach (XmlNode xn in xnl) {                          
                            foreach (XmlAttribute xa in xn.Attributes) {                              
                                if (xa.Name == StringTable.GetString(989151314) && !xa.Value.Contains(asmname)) {
                                    if (xa.Value.StartsWith(StringTable.GetString(989151305)))
                                        xa.Value = StringTable.GetString(989151343) + asmname;
                                    else if (xa.Value.StartsWith(StringTable.GetString(989151235)))
                                        xa.Value = StringTable.GetString(989151277) + asmname;
                                }
                            }
                        }
                    }
                }

                xdoc.Save(configfullName);
            }
            catch{}
        }
        #region "Database Config"
        public static String GetDataAccessConfigName() {
            return dataAccessConfigName;
        }

        private static String GetConnString() {
            return configXml.ConnString;
        }
        private static void SetConnString(String value) {
            configXml.ConnString = value;
        }

        private static DataProviderType GetConnType() {
            return configXml.ConnType;
        }

        /// <summary>
        /// When the assembly check fails, the getter returns an empty string and the setter
        /// silently ignores the value. A successful set updates configXml and then persists it
        /// through SaveConnDef, so the two steps must stay in that order.
        /// </summary>
        public static String ConnDef {
            get {
                if (!DbSysConfig.IsValidAssembly(DbSettings, false))
                    return string.Empty;

                return configXml.ConnDef;
            }
            set {
                if (!DbSysConfig.IsValidAssembly(DbSettings, false))
                    return;

                configXml.ConnDef = value;
                SaveConnDef();
            }
        }
        /// <summary>
        /// Returns null when the assembly check fails, so callers must handle null.
        /// </summary>
        public static String[] ConnDefList
        {
            get
            {
                if (!DbSysConfig.IsValidAssembly(DbSettings, false))
                    return null;

                return configXml.ConnDefList();
            }
        }
        /// <summary>
        /// Each entry is cast to String[] by GetCurrentDatabaseNo, which compares element 1 with
        /// ConnDef; null is returned when the assembly check fails.
        /// </summary>
        public static ArrayList ConnActiveList
        {
            get {
                if (!DbSysConfig.IsValidAssembly(DbSettings, false))
                    return null;

                return configXml.ConnActiveList();
            }
        }
        /// <summary>
        /// Static test of an arbitrary definition string, independent of the loaded configXml,
        /// unlike TestConn.
        /// </summary>
        public static void TestConnDef(String xmlConnDef) {
            ConfigXml.TestConnDef(xmlConnDef);
        }
        public static void TestConn() {
            configXml.TestConn();
        }

        public static String GetConnDef(XmlConfig xmlconfig, String setting) {
            if (!DbSysConfig.IsValidAssembly(DbSettings, false))
                return null;

            return ConfigXml.GetConnDef(xmlconfig, setting, connDefKey);
        }
        public static void SetConnDef(XmlConfig xmlconfig, String setting, String conndef) {
            if (!DbSysConfig.IsValidAssembly(DbSettings, false))
                return;

            ConfigXml.SetConnDef(xmlconfig, setting, conndef, connDefKey);
        }

        /// <summary>
        /// Returns a 1-based position of ConnDef in the active connection list. A null list, a
        /// single entry or no match all give 1. Example: three entries with ConnDef equal to
        /// element 1 of the third gives n = 2 and a result of 3.
        /// </summary>
        public static Int32 GetCurrentDatabaseNo() {
            int dbno = 0;
            ArrayList dbconns = ConnActiveList;
            if (dbconns != null && dbconns.Count > 1) {
                string dbdef = ConnDef;
                for (int n = 0; n < dbconns.Count; n++) {
                    if (((String[])dbconns[n])[1] == dbdef) {
                        dbno = n;
                        break;
                    }
                }
            }
            return dbno + 1;
        }
        public static String ServerName
        {
            get
            {
                if (!DbSysConfig.IsValidAssembly(DbSettings, false))
                    return String.Empty;

                return configXml.ServerName;
            }
        }
        public static String ServerDatabaseName
        {
            get
            {
                if (!DbSysConfig.IsValidAssembly(DbSettings, false))
                    return String.Empty;

                return configXml.ServerDatabaseName;
            }
        }
        /// <summary>
        /// Empty with zero or one active connection; otherwise the display name wrapped in the two
        /// string-table entries that MergeConnString strips from values. No assembly check is made
        /// here, unlike the other properties.
        /// </summary>
        public static String DbProcessName
        {
            get
            {
                if (configXml.ConnActiveList().Count <= 1)
                    return String.Empty;

                return StringTable.GetString(989153229) + configXml.DisplayName + StringTable.GetString(989153221);
            }
        }

        /// <summary>
        /// Each read opens and disposes a new DbConfigAccess; no assembly check guards this value
        /// or SyncVersion.
        /// </summary>
        public static String ProgramVersion {
            get {
                using (Pellavo.Data.Access.DbConfigAccess dbcfgacc = new Pellavo.Data.Access.DbConfigAccess(DbSettings)) {
                    return dbcfgacc.ProgramVersion;
                }
            }
        }
        public static String DatabaseVersion {
            get {
                if (!DbSysConfig.IsValidAssembly(DbSettings, false))
                    return string.Empty;

                using (Pellavo.Data.Access.DbConfigAccess dbcfgacc = new Pellavo.Data.Access.DbConfigAccess(DbSettings)) {
                    return dbcfgacc.DatabaseVersion;
                }
            }
        }
        public static String SyncVersion
        {
            get
            {
                using (Pellavo.Data.Access.DbConfigAccess dbcfgacc = new Pellavo.Data.Access.DbConfigAccess(DbSettings))
                {
                    return dbcfgacc.SyncVersion;
                }
            }
        }
        /// <summary>
        /// Returns 0 when the assembly check fails, otherwise the size reported by DbConfigAccess.
        /// </summary>
        public static Int32 DatabaseSize {
            get {
                if (!DbSysConfig.IsValidAssembly(DbSettings, false))
                    return 0;

                using (Pellavo.Data.Access.DbConfigAccess dbcfgacc = new Pellavo.Data.Access.DbConfigAccess(DbSettings)) {
                    return dbcfgacc.DatabaseSize();
                }
            }
        }
        /// <summary>
        /// Read fresh and lowercased on every call, unlike UseSpecialConfig, which keeps its first
        /// read.
        /// </summary>
        public static String SpecialConfig
        {
            get
            {
                using (Pellavo.Data.Access.DbConfigAccess dbcfgacc = new Pellavo.Data.Access.DbConfigAccess(DbSettings))
                {
                    return dbcfgacc.SpecialConfig.ToLower();
                }
            }
        }
        /// <summary>
        /// Case-insensitive substring test of key against the special configuration, read once per
        /// process and then cached. An empty stored value is cached too, so later calls return
        /// false without a new read. Example: cache "abc,def" with key "DEF" gives true, and key
        /// "ab" also gives true because any substring counts.
        /// </summary>
        public static bool UseSpecialConfig(string key)
        {
            if (specialConfigCache == null)
            {
                using (Pellavo.Data.Access.DbConfigAccess dbcfgacc = new Pellavo.Data.Access.DbConfigAccess(DbSettings))
                {
                    specialConfigCache = dbcfgacc.SpecialConfig;
                }
            }
            return (specialConfigCache != null && specialConfigCache.Length > 0 && (specialConfigCache.IndexOf(key , StringComparison.OrdinalIgnoreCase) >= 0));
        }
        /// <summary>
        /// Stored encrypted with a key derived from cryptKey; an empty stored value is returned
        /// as-is, and a decryption failure returns an empty string rather than throwing. The setter
        /// encrypts only non-empty values, so an empty string is written unencrypted and reads back
        /// as empty.
        /// </summary>
        public static String SysInfoEx {
            get {
                if (!DbSysConfig.IsValidAssembly(DbSettings, false))
                    return string.Empty;

                string sysinfo;

                using (Pellavo.Data.Access.DbConfigAccess dbcfgacc = new Pellavo.Data.Access.DbConfigAccess(DbSettings)) {
                    sysinfo = dbcfgacc.SysInfoEx;
                }
                try {
                    if (sysinfo.Length > 0)
                        sysinfo = Encryption64.Decrypt(sysinfo, Encryption64.CreateSHA1Hash(cryptKey));
                    return sysinfo;
                }
                catch {
                    return String.Empty;
                }
            }
            set {
                if (!DbSysConfig.IsValidAssembly(DbSettings, false))
                    return;

                if (value.Length > 0)
                    value = Encryption64.Encrypt(value, Encryption64.CreateSHA1Hash(cryptKey));
                using (Pellavo.Data.Access.DbConfigAccess dbcfgacc = new Pellavo.Data.Access.DbConfigAccess(DbSettings)) {
                    dbcfgacc.SysInfoEx = value;
                }
            }
        }
        /// <summary>
        /// ResourceLoader-backed value; the getter casts the invoked result to String and the
        /// setter passes the value as the single argument.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static String BlockedInfo {
            get {
                return (String)ResourceLoader.GetInstance().Invoke(ResourceLoader.OpenResourceStream(), ";Uj=LdEpA#", null);
            }
            set {
                ResourceLoader.GetInstance().InvokeVoid(ResourceLoader.OpenResourceStream(), "][YQadEp@t", new object[] { value });
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static String AddOnInfo {
            get {
                return (String)ResourceLoader.GetInstance().Invoke(ResourceLoader.OpenResourceStream(), "WRTPNdEpA1", null);
            }
            set {
                ResourceLoader.GetInstance().InvokeVoid(ResourceLoader.OpenResourceStream(), "B@PPadEpA9", new object[] { value });
            }
        }

        /// <summary>
        /// Same encryption scheme as SysInfoEx, with its own storage column; the setter skips the
        /// write when the assembly check fails.
        /// </summary>
        public static String SysMessage {
            get {
                string sysmessage;

                using (Pellavo.Data.Access.DbConfigAccess dbcfgacc = new Pellavo.Data.Access.DbConfigAccess(DbSettings)) {
                    sysmessage = dbcfgacc.SysMessage;
                }
                try {
                    if (sysmessage.Length > 0)
                        sysmessage = Encryption64.Decrypt(sysmessage, Encryption64.CreateSHA1Hash(cryptKey));
                    return sysmessage;
                }
                catch {
                    return String.Empty;
                }
            }
            set {
                if (!DbSysConfig.IsValidAssembly(DbSettings, false))
                    return;

                if (value.Length > 0)
                    value = Encryption64.Encrypt(value, Encryption64.CreateSHA1Hash(cryptKey));
                using (Pellavo.Data.Access.DbConfigAccess dbcfgacc = new Pellavo.Data.Access.DbConfigAccess(DbSettings)) {
                    dbcfgacc.SysMessage = value;
                }
            }
        }

        /// <summary>
        /// Update program info
        /// </summary>
        public static void UpdateProgramInfo(String progVersion, Int32 cause) {
            ReportProgramInfo(progVersion, cause);
        }
        /// <summary>
        /// Update the Task Information.
        /// </summary>
        public static void UpdateTaskInfo(String process, String taskName) {
            ReportTaskInfo(process, taskName);
        }

        /// <summary>
        /// Verify program version
        /// </summary>
        public static Int32 VerifyProgramVersion(String progVersion) {
            // The invoked result is unboxed to Int32, so any other return type throws
            // InvalidCastException.
            return (Int32)ResourceLoader.GetInstance().Invoke(ResourceLoader.OpenResourceStream(), "s4#ZOdEp@\\", new object[] { progVersion });
        }

        private static bool CheckStatus() {
            return (bool)ResourceLoader.GetInstance().Invoke(ResourceLoader.OpenResourceStream(), "7b$&@dEpA%", null);
        }
        private static bool CheckTableFile(String filename, String tableName) {
            return (bool)ResourceLoader.GetInstance().Invoke(ResourceLoader.OpenResourceStream(), "A^o>_dEp@^", new object[] { filename, tableName });
        }

        private static bool CheckAssemblyFile(Assembly asm, String sysCode, String fileName) {
            return (bool)ResourceLoader.GetInstance().Invoke(ResourceLoader.OpenResourceStream(), "8(?/AdEp@s", new object[] { asm, sysCode, fileName });
        }
        private static bool CheckUpdate() {
            return (bool)ResourceLoader.GetInstance().Invoke(ResourceLoader.OpenResourceStream(), "*n8fmdEpA)", null);
        }
        private static void ReportProgramInfo(String progVersion, Int32 cause) {
            ResourceLoader.GetInstance().InvokeVoid(ResourceLoader.OpenResourceStream(), "0@\\V)dEpA@", new object[] { progVersion, cause });
        }

        private static void ReportTaskInfo(String process, String taskName) {
            ResourceLoader.GetInstance().InvokeVoid(ResourceLoader.OpenResourceStream(), "A(9,]dEpA&", new object[] { process, taskName });
        }
        private static void RefreshSysInfo() {
            ResourceLoader.GetInstance().InvokeVoid(ResourceLoader.OpenResourceStream(), "psdpHdEpAB", null);
        }
        #endregion

        #region "Autoupdate"
        /// <summary>
        /// Passes the assembly that called RunAutoUpdate as the single argument and unboxes the
        /// result to bool.
        /// </summary>
        public static bool RunAutoUpdate() {
            return (bool)ResourceLoader.GetInstance().InvokeMethod(ResourceLoader.OpenResourceStream(), "8CZ8BdEpA.", null, null, null, new object[] { Assembly.GetCallingAssembly() });
        }
        #endregion

        #region "Web Service"
        /// <summary>
        /// Returns the web-service proxy used by the reporter classes below, which set its timeout
        /// before each call.
        /// </summary>
        private static Pellavo.Data.Rules.ProgInfo.ProgInfo GetProgInfoService() {
            return (Pellavo.Data.Rules.ProgInfo.ProgInfo)ResourceLoader.GetInstance().Invoke(ResourceLoader.OpenResourceStream(), "/C`;&dEp@Y", null);
        }
        #endregion

        #region "ConnectionString Rescue Utility Method"

        /// <summary>
        /// Parse a connection definition such as "type=sqlserver;source=Pellavo;name=default"
        /// </summary>
        /// <param name="text">Connection definition</param>
        /// <returns>Key/value tuples, empty if input is null</returns>
        public static IDictionary<string, string> ParseConnDef(string text) {
            // Keys compare case-insensitively, so "Type" and "type" are the same entry.
            IDictionary<string, string> dict = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            if (text == null)
                return dict; ;

            // Group 1 of each match is taken as the key and group 2 as the value; text that
            // matches nothing yields an empty dictionary.
            Match match = System.Text.RegularExpressions.Regex.Match(text, StringTable.GetString(989153024), RegexOptions.IgnoreCase);

            while (match.Success) {
                string key = match.Groups[1].ToString().Trim();
                string value = match.Groups[2].ToString().Trim().Replace(StringTable.GetString(989152990), string.Empty);

                // Add throws ArgumentException when a key repeats, even in different case, so one
                // duplicated key makes the whole parse fail.
                dict.Add(key, value);

                match = match.NextMatch();
            }
            return dict;
        }

        /// <summary>
        /// Parse a connection string such as "Server=host;Database=bar;uid=foo;Pwd=baz"
        /// </summary>
        /// <param name="text">Connection string</param>
        /// <returns>Key/value tuples, empty if input is null</returns>
        public static IDictionary<string, string> ParseConnString(string text) {
            IDictionary<string, string> dict = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            if (text == null)
                return dict; ;

            Match match = System.Text.RegularExpressions.Regex.Match(text, StringTable.GetString(989152982), RegexOptions.IgnoreCase);

            while (match.Success) {
                string key = match.Groups[1].ToString().Trim();
                string value = match.Groups[2].ToString().Trim();

                dict.Add(key, value);

                match = match.NextMatch();
            }

            return dict;
        }

        /// <summary>
        /// Joins entries as key, separator, value, terminator in dictionary enumeration order, with
        /// a terminator after the last pair; an empty dictionary gives an empty string.
        /// </summary>
        public static string MergeConnDef(IDictionary<string, string> conndef) {
            string definitionconnstr = string.Empty;

            foreach (KeyValuePair<string, string> kvp in conndef) {
                definitionconnstr = definitionconnstr + kvp.Key + StringTable.GetString(989153006) + kvp.Value + StringTable.GetString(989152999);
            }

            return definitionconnstr;

        }

        public static string MergeConnString(IDictionary<string, string> connstring) {
            string connectionstring = string.Empty;

            foreach (KeyValuePair<string, string> kvp in connstring) {
                // Strips four strings from each value before joining. Two are the wrappers
                // CopyConnString puts around copied values and one is the prefix it checks for, so
                // merged strings carry none of those markers.
                connectionstring = connectionstring + kvp.Key + StringTable.GetString(989152924) + kvp.Value.Replace(StringTable.GetString(989152916), string.Empty).Replace(StringTable.GetString(989152909), string.Empty).Replace(StringTable.GetString(989153229), string.Empty).Replace(StringTable.GetString(989153221), string.Empty) + StringTable.GetString(989152954);
            }

            return connectionstring;

        }

        /// <summary>
        /// Only the one string-table key is copied, and only when dest already has it; other keys
        /// in either dictionary are untouched.
        /// </summary>
        public static void CopyConnDef(IDictionary<string, string> source, IDictionary<string, string> dest) {
            // Only specific entries are copied
            if (dest.ContainsKey(StringTable.GetString(989152946)))
                dest[StringTable.GetString(989152946)] = source[StringTable.GetString(989152946)];
        }

        /// <summary>
        /// For each source key already in dest, copies the source value. A dest value starting with
        /// the marker prefix is replaced by the source value wrapped in the two wrapper strings. A
        /// dest value already starting with the opening wrapper is kept. Keys missing from dest are
        /// never added.
        /// </summary>
        public static void CopyConnString(IDictionary<string, string> source, IDictionary<string, string> dest) {
            foreach (KeyValuePair<string, string> pair in source) {
                if (dest.ContainsKey(pair.Key)) {
                    if (dest[pair.Key].StartsWith(StringTable.GetString(989152916)))
                        dest[pair.Key] = StringTable.GetString(989153229) + pair.Value + StringTable.GetString(989153221);
                    else if (!dest[pair.Key].StartsWith(StringTable.GetString(989153229)))
                        dest[pair.Key] = pair.Value;
                }
            }
        }


        /// <summary>
        /// Picks the resource template whose connection string has the fewest keys missing from
        /// connstring and returns its type entry, or null when no template qualifies. Example:
        /// template A lacks 1 key, so the best count becomes 1; template B lacks none, is chosen,
        /// and the loop stops. Ties keep the first template seen in resource-set enumeration.
        /// </summary>
        public static string GetDbType(IDictionary<string, string> connstring) {
            // 99 is the starting best count, so a template missing 99 or more keys can never be
            // chosen.
            int diffcount, smmallerdiffcount = 99;
            string type = null;

            foreach (DictionaryEntry de in DbConnStrings.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, false)) {
                diffcount = 0;
                if (((string)de.Key).StartsWith(StringTable.GetString(989152937))) {

                    IDictionary<string, string> conndef = ParseConnDef(de.Value.ToString());
                    string rawconnstring;
                    conndef.TryGetValue(StringTable.GetString(989152935), out rawconnstring);
                    // A template with no connection-string entry parses as empty, gets a count of
                    // 0 and wins at once.
                    foreach (KeyValuePair<string, string> pairconn in ParseConnString(rawconnstring)) {
                        if (!connstring.ContainsKey(pairconn.Key))
                            diffcount++;
                    }

                    if (diffcount < smmallerdiffcount) {
                        conndef.TryGetValue(StringTable.GetString(989152848), out type);
                        smmallerdiffcount = diffcount;
                    }
                    if (smmallerdiffcount == 0)
                        break;
                }
            }
            return type;
        }

        /// <summary>
        /// Returns null when the key is absent, as TryGetValue sets its out value to default.
        /// </summary>
        public static string GetConfigValue(IDictionary<string, string> dict, string key) {
            string value;
            dict.TryGetValue(key, out value);
            return value;
        }

        #endregion

        /// <summary>
        /// Settaggio minimo di base per l'attivazione
        /// </summary>
        public static void CreateMissingConfigFile(string filename) {
            // Does nothing when the file exists; otherwise creates its folder and writes a
            // document holding only the XML declaration and one empty root element.
            if (System.IO.File.Exists(filename))
                return;

            string dirname = System.IO.Path.GetDirectoryName(filename);
            if (!System.IO.Directory.Exists(dirname))
                System.IO.Directory.CreateDirectory(dirname);

            XmlDocument xdoc = new XmlDocument();

            // DocumentElement is still null here, and XmlDocument.InsertBefore with a null
            // reference node appends, so the declaration becomes the first node before the root is
            // added.
            xdoc.InsertBefore(xdoc.CreateXmlDeclaration(StringTable.GetString(989152845), StringTable.GetString(989152891), StringTable.GetString(989152887)), xdoc.DocumentElement);
            xdoc.AppendChild(xdoc.CreateElement(StringTable.GetString(989152877)));
            xdoc.Save(filename);
        }

        /// <summary>
        /// Refreshes SysInfoEx, BlockedInfo, SysMessage and AddOnInfo from the web service in that
        /// order.
        /// </summary>
        [Serializable]
        private sealed class SysInfoUpdater {
            public static ThreadStart UpdateThread;
            public static readonly SysInfoUpdater Instance = new SysInfoUpdater();

            public SysInfoUpdater() {
            }

            internal void UpdateSysInfo() {
                // attempt runs 0 to 3, giving four tries in all; a failure at any step restarts
                // the whole sequence, so earlier writes may be repeated on the next try.
                for (int maxRetries = 3, attempt = 0; attempt <= maxRetries; attempt++) {
                    try {
                        Pellavo.Data.Rules.ProgInfo.ProgInfo proginfo = DbConfig.GetProgInfoService();
                        // Timeout is in milliseconds, so each service call may wait up to one
                        // minute.
                        proginfo.Timeout = 60000;
                        DbConfig.SysInfoEx = proginfo.GetSysInfo(StringTable.GetString(989151621), SysConfig.Value.SystemCode);
                        ProgLicense license = new ProgLicense();
                        license.LoadLicense(DbConfig.DbSettings, DbSysConfig.GetLicenseContent(DbConfig.DbSettings), DbSysConfig.GetLicenseDate(DbConfig.DbSettings));
                        // Needs the license loaded just above, since its id, customer and date are
                        // sent to the service.
                        DbConfig.BlockedInfo = proginfo.GetBlocked(StringTable.GetString(989151621), license.LicenseId, SysConfig.Value.SystemCode, license.CustomerId, license.Customer, license.ModDate);
                        DbConfig.SysMessage = proginfo.GetSysMessage(StringTable.GetString(989151621), SysConfig.Value.SystemCode);
                        // The main module name has one string-table substring removed before it is
                        // sent as the module name.
                        string moduleName = Process.GetCurrentProcess().MainModule.ModuleName.Replace(StringTable.GetString(989151669), string.Empty);
                        DbConfig.AddOnInfo = proginfo.GetAddOn(StringTable.GetString(989151621), SysConfig.Value.SystemCode, license.LicenseId, moduleName);
                    }
                    catch (Exception exception) {
                        // Failures before the last try sleep ten minutes and retry; only the final
                        // failure is logged, and nothing is thrown to the caller.
                        if (attempt < maxRetries)
                            Thread.Sleep(new TimeSpan(0, 10, 0));
                        else
                            Logger.LogError(exception);
                        continue;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Sends the license data, ClientVersion, a UTC timestamp, the institution codes, the
        /// user's domain and Cause to the service. Callers must set ClientVersion and Cause before
        /// calling ReportInstitutions. Retries follow the same four-try, ten-minute pattern as
        /// SysInfoUpdater.
        /// </summary>
        private sealed class InstitutionInfoReporter {
            public string ClientVersion;
            public int Cause;

            public InstitutionInfoReporter() {
            }

            internal void ReportInstitutions() {
                for (int maxRetries = 3, attempt = 0; attempt <= maxRetries; attempt++) {
                    try {
                        ProgLicense license = new ProgLicense();
                        license.LoadLicense(DbConfig.DbSettings, DbSysConfig.GetLicenseContent(DbConfig.DbSettings), DbSysConfig.GetLicenseDate(DbConfig.DbSettings));
                        string licenseId = license.LicenseId;
                        string customerId = license.CustomerId;
                        string customer = license.Customer;
                        string content = license.Content;
                        // Institution codes are joined with a separator placed only between codes,
                        // so no rows give an empty string and one row gives just its code.
                        string institutions = string.Empty;
                        Pellavo.Data.Common.CodeDataSet codes = new Pellavo.Data.Common.CodeDataSet();
                        DataSetRules.FillDataDirect(DbConfig.DbSettings, codes, codes.InstitutionTable, (string)null);
                        foreach (Pellavo.Data.Common.InstitutionTableRow row in codes.InstitutionTable) {
                            if (institutions.Length > 0)
                                institutions += StringTable.GetString(989151655);
                            institutions += Field.ToString(row.ValInstCode);
                        }

                        string databaseName = DbConfig.ServerDatabaseName;
                        string reserved = StringTable.GetString(989151583);
                        Pellavo.Data.Rules.ProgInfo.ProgInfo proginfo = DbConfig.GetProgInfoService();
                        proginfo.Timeout = 60000;
                        // Several fields get the same string-table prefix, the timestamp uses a
                        // string-table format string, and Cause is sent as its decimal text.
                        proginfo.PutInfo4(licenseId, StringTable.GetString(989151555) + ClientVersion, StringTable.GetString(989151555) + DateTime.UtcNow.ToString(StringTable.GetString(989151611)), StringTable.GetString(989151555) + institutions, StringTable.GetString(989151555) + Environment.UserDomainName, customerId, customer, content, databaseName, reserved, string.Empty, Cause.ToString());
                    }
                    catch (Exception exception) {
                        if (attempt < maxRetries)
                            Thread.Sleep(new TimeSpan(0, 10, 0));
                        else
                            Logger.LogError(exception);
                        continue;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Sends the license id, program version, a UTC timestamp, ProcessName and TaskName, which
        /// must be set before ReportTask runs. Retries follow the same four-try, ten-minute
        /// pattern.
        /// </summary>
        private sealed class TaskInfoReporter {
            public string ProcessName;
            public string TaskName;

            public TaskInfoReporter() {
            }

            internal void ReportTask() {
                for (int maxRetries = 3, attempt = 0; attempt <= maxRetries; attempt++) {
                    try {
                        ProgLicense license = new ProgLicense();
                        license.LoadLicense(DbConfig.DbSettings, DbSysConfig.GetLicenseContent(DbConfig.DbSettings), DbSysConfig.GetLicenseDate(DbConfig.DbSettings));
                        string licenseId = license.LicenseId;
                        // ProgramVersion opens its own DbConfigAccess, so a database failure here
                        // also counts as a failed attempt and triggers a retry.
                        string version = DbConfig.ProgramVersion;
                        Pellavo.Data.Rules.ProgInfo.ProgInfo proginfo = DbConfig.GetProgInfoService();
                        proginfo.Timeout = 60000;
                        proginfo.PutTaskInfo(licenseId, StringTable.GetString(989151555) + version, StringTable.GetString(989151555) + DateTime.UtcNow.ToString(StringTable.GetString(989151611)), StringTable.GetString(989151555) + ProcessName, StringTable.GetString(989151555) + TaskName);
                    }
                    catch (Exception exception) {
                        if (attempt < maxRetries)
                            Thread.Sleep(new TimeSpan(0, 10, 0));
                        else
                            Logger.LogError(exception);
                        continue;
                    }
                    break;
                }
            }
        }

    }
}
