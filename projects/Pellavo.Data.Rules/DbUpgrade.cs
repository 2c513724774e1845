/*
 * Brings a database up to the program's version by running SQL command sets stored as XML
 * resources in this assembly. A static map ties each target version to a resource file, and the
 * public methods fill it on first use. They compare the version the database reports with each
 * key, load the matching resource, and look up the command whose version attribute equals the
 * current database version. That text is split into statements for DbConfigAccess, and the version
 * is read again after each step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Reflection;

using Caltevan.Data;
using Caltevan.Common;
using Caltevan.Data.Access;

using Pellavo.Data;
using Pellavo.Data.Common;
using Pellavo.Data.Access;
using System.Windows.Forms;

namespace Pellavo.Data.Rules
{
    public sealed class DbUpgrade 
    {
        /// <summary>
        /// Private, so the class is never instantiated and every member is static.
        /// </summary>
        private DbUpgrade()
        {
        }

        #region Script map
        /// <summary>
        /// Keys are target versions and values are resource file names; the map is shared by all
        /// callers and filled only while it is empty.
        /// </summary>
        private static Dictionary<Version, string> _scriptMap = new Dictionary<Version, string>();

        private static void InitializeDatabaseScriptMap()
        {
            _scriptMap.Add(new Version("2.6.3.0"), "CphDbUpgrade260300.xml");
            _scriptMap.Add(new Version("2.6.4.0"), "CphDbUpgrade260400.xml");
            _scriptMap.Add(new Version("2.6.7.0"), "CphDbUpgrade260700.xml");
            _scriptMap.Add(new Version("2.6.9.0"), "CphDbUpgrade260900.xml");
        }
       #endregion


        public static void DatabaseUpgrade(DbSettings dbSettings)
        {
            if (_scriptMap.Count == 0)
                InitializeDatabaseScriptMap();

            Version currVerion = new Version(DbSysConfig.DatabaseVersion(dbSettings));
            foreach (Version vrVersion in _scriptMap.Keys)
            {
                if (currVerion < vrVersion)
                {
                    string sXmlFile = _scriptMap[vrVersion];
                    DatabaseUpgrade(dbSettings, sXmlFile);
                    // Reading the version again means later keys are compared with the upgraded
                    // version, not the starting one.
                    currVerion = new Version(DbSysConfig.DatabaseVersion(dbSettings));
                }
            }
        }

        /// <summary>
        /// Looks only at the first script newer than the database and returns whether it holds a
        /// command for the current version; later keys are never checked.
        /// </summary>
        public static bool DbUpgradePending(DbSettings dbSettings)
        {
            if (_scriptMap.Count == 0)
                InitializeDatabaseScriptMap();

            Version currVerion = new Version(DbSysConfig.DatabaseVersion(dbSettings));
            foreach (Version vrVersion in _scriptMap.Keys)
            {
                if (currVerion < vrVersion)
                {
                    string sXmlFile = _scriptMap[vrVersion];

                    //*** Get XmlDocument ***
                    XmlDocument doc = new XmlDocument();
                    Stream xmlStream = null;
                    XmlReader xmlReader = null;
                    try
                    {
                        // The resource name is the fixed prefix plus the mapped file name. An XML
                        // parse error is rethrown, and any other load failure reports that nothing
                        // is pending.
                        xmlStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Aster.Data.Resources.DbUpgradeResource." + sXmlFile);
                        xmlReader = new XmlTextReader(xmlStream);
                        doc.Load(xmlReader);
                    }
                    catch (XmlException)
                    {
                        throw;
                    }
                    catch
                    {
                        return false;
                    }
                    finally
                    {
                        if (xmlReader != null) xmlReader.Close();
                        if (xmlStream != null) xmlStream.Close();
                    }

                    return GetXmlSetting(doc, "/command[@version=" + '\'' + currVerion.ToString() + '\'' + "]", "cmdtext").Length > 0;
                }
            }
            return false;
        }

        /// <summary>
        /// A load failure that is not an XmlException returns without running anything.
        /// </summary>
        private static void DatabaseUpgrade(DbSettings dbSettings, string xmlFile)
        {
            //*** Get XmlDocument ***
            XmlDocument doc = new XmlDocument();
            Stream xmlStream = null;
            XmlReader xmlReader = null;
            try
            {
                xmlStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Aster.Data.Resources.DbUpgradeResource." + xmlFile);
                xmlReader = new XmlTextReader(xmlStream);
                doc.Load(xmlReader);
            }
            catch (XmlException)
            {
                throw;
            }   
            catch
            {
                return;
            }
            finally
            {
                if (xmlReader != null) xmlReader.Close();
                if (xmlStream != null) xmlStream.Close();
            }

            DbConfigAccess dbAccess  = new DbConfigAccess(dbSettings);
            try
            {
                dbAccess.ExecProc += new ExecProcEventHandler(DbUpgradeExec);

                //** Execute update commands ***
                string cmdText = GetXmlSetting(doc,
                    "/command[@version=" + '\'' + dbAccess.DatabaseVersion + '\'' + "]",
                    "cmdtext");

                // Loops while the document has a command for the version the database now reports,
                // so each command set must move the version to one with no command or a different
                // one, or the loop never ends.
                while (cmdText.Length > 0)
                {
                    // Tabs become spaces and cmSep is replaced by cmSklash, then the text is split
                    // on each character of cmSep to give the statement array.
                    cmdText = cmdText.Replace('\t', ' ').Replace(DbUpgradeResource.cmSep, DbUpgradeResource.cmSklash);
                    string[] commands = cmdText.Split(DbUpgradeResource.cmSep.ToCharArray());

                    dbAccess.DatabaseUpgrade(dbSettings, commands);

                    cmdText = GetXmlSetting(doc,
                        "/command[@version=" + '\'' + dbAccess.DatabaseVersion + '\'' + "]",
                        "cmdtext");
                }

                dbAccess.ExecProc -= new ExecProcEventHandler(DbUpgradeExec);
            }
            finally
            {
                // Runs in finally, so the access object is disposed even when a statement throws.
                dbAccess.Dispose();
            }
        }

        /// <summary>
        /// Returns the cmdtext for the given version from the first newer script. It returns an
        /// empty string if no script is newer or no command matches, and " Wrong XML file." on a
        /// load failure that is not a parse error.
        /// </summary>
        public static String Test(string version)
        {
            if (_scriptMap.Count == 0)
                InitializeDatabaseScriptMap();

            String text = String.Empty;
            string sXmlFile = String.Empty; ;
            foreach (Version vrVersion in _scriptMap.Keys)
            {
                if (new Version(version) < vrVersion)
                {
                    sXmlFile = _scriptMap[vrVersion];

                    //*** Get XmlDocument ***
                    XmlDocument doc = new XmlDocument();
                    Stream xmlStream = null;
                    XmlReader xmlReader = null;
                    try
                    {
                        xmlStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Aster.Data.Resources.DbUpgradeResource." + sXmlFile);
                        xmlReader = new XmlTextReader(xmlStream);
                        doc.Load(xmlReader);

                    }
                    catch (XmlException)
                    {
                        throw;
                    }
                    catch 
                    {
                        return " Wrong XML file.";
                    }
                    finally
                    {
                        if (xmlReader != null) xmlReader.Close();
                        if (xmlStream != null) xmlStream.Close();
                    }

                    text = GetXmlSetting(doc,
                        "/command[@version=" + '\'' + version + '\''+ "]",
                        "cmdtext");
                    break;
                }
            }

            return text;
        }

        /// <summary>
        /// Runs the first command under cmdset in a document the caller supplies, once and with no
        /// version check. Line breaks written as CR LF are removed, not turned into spaces.
        /// </summary>
        public static void DatabaseScript(DbSettings dbSettings, XmlDocument cmdXml)
        {
            DbConfigAccess dbAccess = new DbConfigAccess(dbSettings);
            try
            {
                dbAccess.ExecProc += new ExecProcEventHandler(DbUpgradeExec);

                //** Execute update commands ***
                string cmdText = GetXmlSetting(cmdXml, "/command", "cmdtext");

                cmdText = cmdText.Replace("\r\n", string.Empty);
                cmdText = cmdText.Replace(DbUpgradeResource.cmSep, DbUpgradeResource.cmSklash);
                string[] commands = cmdText.Split(DbUpgradeResource.cmSep.ToCharArray());

                dbAccess.DatabaseUpgrade(dbSettings, commands);

                dbAccess.ExecProc -= new ExecProcEventHandler(DbUpgradeExec);
            }
            finally
            {
                dbAccess.Dispose();
            }
        }

        /// <summary>
        /// Prefixes nodeName with //cmdset, so every cmdset element is searched. Returns an empty
        /// string when the node or the attribute is missing.
        /// </summary>
        public static string GetXmlSetting(XmlDocument doc, string nodeName, string attrName)
        {
            string retText = string.Empty;

            XmlNode node = doc.SelectSingleNode("//cmdset" + nodeName);
            if (node != null)
            {
                XmlNode attr = node.Attributes[attrName];
                if (attr != null)
                    retText = attr.Value;
            }

            return retText;
        }

        /// <summary>
        /// Shows each statement's text in a modal message box, which blocks the calling thread
        /// until it is closed.
        /// </summary>
        private static void DbUpgradeExec(object sender, ExecProcEventArgs e)
        {
             MessageBox.Show(e.SqlStm);
        }
    }
}
