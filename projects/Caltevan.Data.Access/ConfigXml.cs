/*
 * Reads a database connection definition (a provider id and a connection string) from an XML
 * settings store and keeps the connection string encrypted there while holding it decrypted in
 * memory. The constructor opens the store and calls LoadConfig, which fills the provider and
 * connection string fields; the ConnString and ConnDef setters write back through the same store
 * and key. Static helpers parse definitions written as XML attribute text, and every encryption or
 * decryption uses the key built by GetEncrKey from the caller's key plus a built-in default.
 */
using System;
using System.Xml;
using System.Text;
using System.Reflection;
using System.Diagnostics;
using System.Globalization;
using System.Collections;

using Caltevan.Common;

namespace Caltevan.Data.Access {
   public class ConfigXml {
      #region variables
      [DebuggerBrowsable( DebuggerBrowsableState.Never)]
      private XmlConfig serMgr;
      [DebuggerBrowsable( DebuggerBrowsableState.Never)]
      private string connString;
      [DebuggerBrowsable( DebuggerBrowsableState.Never)]
      private DataProviderType dataProviderType;
      [DebuggerBrowsable( DebuggerBrowsableState.Never)]
      private string encrKey;
      #endregion variables

      #region constructor
      public ConfigXml(string fileName, string encrKey) {
         this.encrKey = encrKey;
         // Create Document object
         serMgr = LoadXML(fileName, Assembly.GetCallingAssembly());
         // Load settings
         LoadConfig();
      }
      #endregion constructor

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private static string defaultEncrKey = "2B98F611"+"-9356-4458-"+"A2B8-"+"A4C"+"2AF63A9E3";

      #region LoadXML
      private static XmlConfig LoadXML(string fileName, Assembly callingAssembly) {
         // Null or empty file names fall back to the calling assembly's store.
         if( !string.IsNullOrEmpty(fileName) )
            return new XmlConfig(fileName, false);
         return new XmlConfig(callingAssembly, false);
      }
      #endregion LoadXML

      private static string GetEncrKey(string key) {
         // Keys are padded with the default and cut to eight characters: an empty key gives the
         // default's first eight characters, "ab" gives "ab" plus the default's first six, and any
         // key of eight or more characters ignores the default.
         if(  string.IsNullOrEmpty(key) )
            key = defaultEncrKey;
         else
            key += defaultEncrKey;
         return key.Substring(0, 8);
      }

      #region LoadConfig
      private void LoadConfig() {
         // Provider id defaults to -1 when absent, and is set even when the connection string
         // turns out empty.
         dataProviderType = (DataProviderType) serMgr.GetSetting(Settings.SETTING_NAME, Settings.PROVIDER_ID, -1);
         connString = serMgr.GetSetting(Settings.SETTING_NAME, Settings.CONN_STRING, string.Empty).Trim();
         // An empty stored string leaves connString empty and skips both encryption and
         // decryption.
         if( string.IsNullOrEmpty(connString) )
            return;
         // A value containing "database=" or "Data Source=" is taken as plain text: it is
         // encrypted and written back, while connString keeps the plain text. Otherwise the stored
         // value is treated as encrypted and decrypted.
         if( IsEncrString(connString.ToLower(CultureInfo.InvariantCulture)) ) {
            string encrString = Encryption64.Encrypt(connString, GetEncrKey(encrKey));
            try {
               serMgr.SaveSetting(Settings.SETTING_NAME, Settings.CONN_STRING, encrString);
            }
            catch {
            }
         }
         else 
            connString = Encryption64.Decrypt(connString, GetEncrKey(encrKey));
      }
      #endregion LoadConfig

      #region properties
      /// <summary>
      /// Decrypted connection string 
      /// </summary>
      public string ConnString {
         get {return connString;}
         // The in-memory value changes first, so it stays set even if saving the encrypted copy
         // throws, since that exception is swallowed.
         set {
            connString = value;
            string encrString = Encryption64.Encrypt(connString, GetEncrKey(encrKey));
            try {
               serMgr.SaveSetting(Settings.SETTING_NAME, Settings.CONN_STRING, encrString);
            }
            catch {
            }
         }
      }

      /// <summary>
      /// property DataProviderType
      /// </summary>
      public DataProviderType ConnType {
         get {return dataProviderType;}
      }

      public string ConnDef {
         get {
            return ConfigXml.GetConnDef(serMgr, Settings.SETTING_NAME, encrKey);
         }
         set {
            // Validation runs before anything is saved, so an invalid definition throws and leaves
            // the store unchanged; LoadConfig then refreshes the fields from what was written.
            TestConnDef(value);
            ConfigXml.SetConnDef(serMgr, Settings.SETTING_NAME, value, encrKey);
            LoadConfig();
         }
      }

      #region GetConnDef

      /// <summary>
      /// Rebuilds a definition as name='value'; pairs, decrypting the connection string attribute
      /// when it does not look like plain text.
      /// </summary>
      public static string GetConnDef(XmlConfig xmlconfig, string setting, string encrKey) {
         StringBuilder builder = new StringBuilder();
         string key = GetEncrKey(encrKey);
         foreach( XmlNode attr in GetConnDefFromStr(xmlconfig.GetSettingAll(setting)) ) {
            if( attr.Name.ToLower(CultureInfo.InvariantCulture).Trim() == Settings.CONN_STRING && !IsEncrString(attr.Value) )	 {
               attr.Value = Encryption64.Decrypt(attr.Value.Trim(), key);
            }
            builder.Append(attr.Name);
            builder.Append("='");
            builder.Append(attr.Value);
            builder.Append("';");
         }
         return builder.ToString();
      }
      #endregion GetConnDef

      #region SetConnDef

      /// <summary>
      /// Input must be XML attribute text such as name='value' name2='value2'. Each attribute is
      /// saved under its lower-cased name, with a plain-looking connection string encrypted first.
      /// </summary>
      public static void SetConnDef(XmlConfig xmlconfig, string setting, string conndef, string encrKey) {
         string key = GetEncrKey(encrKey);
         foreach( XmlNode attr in GetConnDefFromStr(conndef) ) {
            if( attr.Name.ToLower(CultureInfo.InvariantCulture).Trim() == Settings.CONN_STRING && IsEncrString(attr.Value) ) {
               attr.Value = Encryption64.Encrypt(attr.Value.Trim(), key);
            }
            try {
               xmlconfig.SaveSetting(setting, attr.Name.ToLower(CultureInfo.InvariantCulture), attr.Value);
            }
            catch {
            }
         }
      }

      #endregion SetConnDef

      /// <summary>
      /// Reads the definitions numbered 1, 2, 3 and so on, stopping at the first empty one, and
      /// joins them with "|||" so that Split returns one entry each. With no definitions the result
      /// is a single empty string.
      /// </summary>
      public string[] ConnDefList() {
         int i = 0;
         int cnt = 0;
         string defStr;
         string dDefStr = string.Empty;
         string deiliemtteri = "|||";
         do {
            defStr = serMgr.GetSettingAll(Settings.SETTING_CONSTR+(i+1).ToString(string.Empty));
            if( defStr.Length > 0 ) {
               if( cnt > 0 )
                  dDefStr += deiliemtteri;
               dDefStr += defStr;
               cnt++;
            }
            i++;
         } while( defStr.Length > 0 );
         return dDefStr.Split(new string[]{deiliemtteri}, StringSplitOptions.None);
      }

      /// <summary>
      /// Walks the numbered definitions the same way and returns, for each, a two-element array of
      /// its display name and its rebuilt definition with the connection string decrypted.
      /// </summary>
      public ArrayList ConnActiveList() {
         int i = 0;
         string defStr;
         string sKey;
         ArrayList returnlist = new ArrayList();
         do {
            defStr = serMgr.GetSettingAll(Settings.SETTING_NAME+(i+1).ToString(string.Empty));
            if( defStr.Length > 0 ) {
               sKey = string.Empty;
               string name = string.Empty;
               foreach( XmlNode attr in GetConnDefFromStr(defStr) ) {
                  string lName = attr.Name.ToLower(CultureInfo.InvariantCulture).Trim();
                  if( lName == Settings.CONN_STRING && !IsEncrString(attr.Value) )	   
                     attr.Value = Encryption64.Decrypt(attr.Value.Trim(), GetEncrKey(encrKey));
                  else if( lName == Settings.STR_NAME )
                     sKey = attr.Value.Trim();
                  name += attr.Name+"='"+attr.Value+"';";
               }
               returnlist.Add(new string[]{sKey, name});
            }
            i++;
         } while( defStr.Length > 0 );
         return returnlist;
      }

      #region TestConnDef
      public static void TestConnDef(string ConnDef) {
         ArrayList list = GetConnDefFromStr(ConnDef);
         // A missing provider attribute leaves -1; a non-numeric one makes Convert.ToInt16 throw.
         int dbtype = -1;
         string connStr = string.Empty;
         foreach( XmlNode attr in list ) {
            string name = attr.Name.ToLower(CultureInfo.InvariantCulture).Trim();
            if( name == Settings.PROVIDER_ID ) {
               dbtype = Convert.ToInt16(attr.Value);
            }
            else if( name == Settings.CONN_STRING ) {
               connStr = attr.Value.Trim();
            }
         }
         SqlBuilder.VerifyConnString((DataProviderType)dbtype, connStr);
      }
      #endregion TestConnDef

      public void TestConn() {
         SqlBuilder.VerifyConnString(dataProviderType, connString);
      }

      public string DisplayName {
         get {
            return serMgr.GetSetting(Settings.SETTING_NAME, Settings.STR_NAME, string.Empty).Trim();
         }
      }

      public string ServerName {
         get {
            // Result is "name@server". For display name "Main" and "Data Source=srv1;Initial
            // Catalog=db", the tokens are Data Source, srv1, Initial Catalog, db, and the result
            // is "Main@srv1".
            string name = serMgr.GetSetting(Settings.SETTING_NAME, Settings.STR_NAME, string.Empty).Trim();
            string[] splitWords = connString.Split(new char[]{';','='});
            string value = string.Empty;
            bool next = false;
            foreach( string word in splitWords ) {
               string lword = word.Trim().ToLower(CultureInfo.InvariantCulture);
               // The token after a "server" or "...source" key is its value; when several match,
               // the last one wins.
               if( next ) {
                  value = word.Trim();
                  next = false;
               }
               if( lword.CompareTo("server")==0 || lword.EndsWith("source") ) {
                  next = true;
               }
            }

            // Without a display name only the server is returned, with no "@".
            if( name.Length > 0 )
               name += "@";
            if( value.Length > 0 )
               name += value;
            return name;
         }
      }

      public string ServerDatabaseName {
         get {
            string[] splitWords = connString.Split(new char[]{';','='});
            string name, value, database;
            bool next,catal;
            string instanceName = string.Empty;
            database = string.Empty;
            next = false;
            catal = false;

            foreach( string word in splitWords ) {
               value = word.Trim().ToLower(CultureInfo.InvariantCulture);
               // Checked before the key tests, so the token right after a matched key is taken as
               // its value rather than tested as a key.
               if( next ) {
                  instanceName = word.Trim();
                  next = false;
               }
               else if( catal ) {
                  database = word.Trim();
                  catal = false;
               }
               if( value.CompareTo("server")==0 || value.EndsWith("source") ) {
                  next = true;
               }
               else if( value.CompareTo("initial catalog")==0 || value.CompareTo("database")==0 ) {
                  catal = true;
               }
            }
            // Mix from instanceName & database
            name = instanceName;
            // "Data Source=srv1;Database=db" gives "srv1@db"; with only one part present, that
            // part is returned alone.
            if( name.Length > 0 && database.Length > 0 )
               name += "@";
            name += database;
            return name;
         }
      }
      #endregion properties

      private static ArrayList GetConnDefFromStr(string conndef) {
         // The definition is spliced in as the attributes of a root element, so malformed text or
         // a repeated attribute name makes LoadXml throw an XmlException.
         string xmlstart = @"<?xml version=""1.0"" encoding=""utf-8"" ?>" 
            +"<customXmlstring>"
            + "<root "; 
         string xmlend = ">"
            +"</root>"
            +"</customXmlstring>";
         int k;
         XmlDocument xmldoc = new XmlDocument();
         // No resolver, so external resources named by the document are not fetched.
         xmldoc.XmlResolver = null;
         xmldoc.LoadXml(xmlstart+conndef+xmlend);
         XmlNode node = xmldoc.SelectSingleNode("//root");
         ArrayList list = new ArrayList();
         if( node != null ) {
            for( k = 0; k < node.Attributes.Count; ++k ) {
               XmlNode attr = node.Attributes[k];
               if( attr != null ) {
                  list.Add(attr);
               }
            }
         }
         xmldoc = null;
         return list;
      }

      /// <summary>
      /// True when the text looks like a plain connection string; callers treat a false result as
      /// already encrypted.
      /// </summary>
      private static bool IsEncrString(string str) {
         return str.IndexOf("database=", StringComparison.InvariantCultureIgnoreCase)>=0 || str.IndexOf("Data Source=", StringComparison.InvariantCultureIgnoreCase)>=0;
      }
   }
}
