using System;
using System.IO.IsolatedStorage;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Diagnostics;

namespace Caltevan.Common
{
    /// <summary>Stores and Retrieves settings in an XML File</summary>
    /// <remarks>
    /// 	<para>You can use XPATH expressions built from the nodename parameter.
    /// However, the values are limited to attribute names and values at this time.</para>
    /// </remarks>
    public sealed class XmlConfig
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string xmlfilename;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XmlDocument xmlFile;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool boolUsingIsoStorage;

        #region Constructors

        /// <summary>XmlConfig</summary>
        /// <remarks>
        /// 	<para>Calling this overload will use the exe name.config file.  Makes it
        /// easy to share the same .config context in the Visual Studio IDE.</para>
        /// </remarks>
        public XmlConfig()
        {
            // GetCallingAssembly is read in the public constructor, so the config file is named
            // after the caller's assembly, not this library.
            XmlConfigImpl(null, Assembly.GetCallingAssembly(), false);
        }

        /// <summary>XmlConfig</summary>
        /// <param name="useIsoStorage">If set to <c>true</c>, use a private config file in an
        /// Isolated Storage area.</param>
        /// <remarks>
        /// 	<para>Calling this overload will use the exe name.config file.  Makes it
        /// easy to share the same .config context in the Visual Studio IDE.</para>
        /// </remarks>
        public XmlConfig(bool useIsoStorage)
        {
            XmlConfigImpl(null, Assembly.GetCallingAssembly(), useIsoStorage);
        }

        /// <summary>XmlConfig</summary>
        /// <param name="asm">The assembly to check for the filename we should use</param>
        /// <param name="useIsoStorage">If set to <c>true</c>, use a private config file in an
        /// Isolated Storage area.</param>
        public XmlConfig(Assembly asm, bool useIsoStorage)
        {
            XmlConfigImpl(null, asm ?? Assembly.GetCallingAssembly(), useIsoStorage);
        }

        /// <summary>XmlConfig</summary>
        /// <param name="fileName">XMLFileName. Just the fileName.Extention(preferred) or the full path and filename</param>
        /// <param name="useIsoStorage">If set to <c>true</c>, use a private config file in an
        /// Isolated Storage area.</param>
        /// <remarks>
        /// 	<para>Omit extension for no extension or if extension is present it overrides .xml.</para>
        /// </remarks>
        public XmlConfig(string fileName, bool useIsoStorage)
        {
            XmlConfigImpl(fileName, Assembly.GetCallingAssembly(), useIsoStorage);
        }

        /// <summary>
        /// Implements how to build the final filename to use
        /// </summary>
        /// <param name="file">The filename to use</param>
        /// <param name="ass">The assembly to use, if needed</param>
        /// <param name="useIsoStorage">Wheather or not to use isolated storage</param>
        private void XmlConfigImpl(string file, Assembly ass, bool useIsoStorage)
        {
            string fileName = string.Empty;
            if (file != null && file.Length > 0)
            {
                // Only Path.DirectorySeparatorChar counts as a path. On Windows, "sub/app.xml" is
                // treated as a bare name and combined with the current directory.
                if (file.IndexOf(Path.DirectorySeparatorChar) >= 0)
                {
                    // If the filename has a path, use it as is
                    fileName = file;
                }
                else
                {
                    // If no path, use the current directory
                    fileName = Path.Combine(Environment.CurrentDirectory, file);
                }
            }
            else
            {
                // No file name was given
                if (ass == null)
                {
                    ass = Assembly.GetCallingAssembly();
                    fileName = new Uri(ass.CodeBase).LocalPath;
                }
                // Use the assembly path
                fileName = new Uri(ass.CodeBase).LocalPath + ".config";
            }

            // Set the class member
            this.boolUsingIsoStorage = useIsoStorage;

            if (this.boolUsingIsoStorage)
            {
                // Isolated storage uses flat names, so only the part after the last separator is
                // kept. For C:\bin\App.exe.config this gives App.exe.config.
                fileName = fileName.Substring(fileName.LastIndexOf(Path.DirectorySeparatorChar) + 1);
            }
            this.xmlfilename = fileName.Trim();

            // The file is loaded once here. Later reads use the in-memory document and don't see
            // changes other processes make to the file.
            PopulateXmlFile();
        }

        #endregion

        #region Properties

        public string XMLFileName
        {
            get
            {
                return this.xmlfilename;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Retrieves a list of node names that exist at the document root
        /// </summary>
        /// <returns>An array of node names</returns>
        public string[] GetNodeNames()
        {
            string[] nodeNames = new string[0];

            try
            {
                // Set the root element and select all the child nodes
                XmlNode root = this.xmlFile.SelectSingleNode("//configuration");
                if (root != null)
                {
                    XmlNodeList nodeList = root.ChildNodes;
                    if (nodeList != null)
                    {
                        // Create an array for the list and populate it
                        nodeNames = new string[nodeList.Count];
                        int i = 0;
                        foreach (XmlNode node in nodeList)
                        {
                            nodeNames[i] = node.Name;
                            i++;
                        }
                    }
                }
            }
            catch
            {
            }
            return nodeNames;
        }

        /// <summary>
        /// Deletes an attribute from the config file
        /// </summary>
        /// <param name="nodename">The node that will contain the attribute (xpath)</param>
        /// <param name="attrname">The name of the attribute to delete</param>
        public void DeleteSetting(string nodename, string attrname)
        {
            // nodename is added to the XPath as it is. It can hold a longer path or a predicate,
            // and invalid XPath throws XPathException here.
            XmlNode node = this.xmlFile.SelectSingleNode("//configuration/" + nodename);
            if (node == null)
            {
                return;
            }
            // An empty attribute name removes the whole node from its parent.
            if (attrname.Length == 0)
            {
                node.ParentNode.RemoveChild(node);
            }
            else
            {
                XmlAttribute attr = node.Attributes[attrname];
                if (attr != null)
                {
                    node.Attributes.Remove(attr);
                }
            }

            // Every change is written straight to disk, so a delete that finds nothing doesn't
            // rewrite the file.
            PersistXmlFile();
        }

        /// <summary>
        /// Retrieve all settings for the given node
        /// </summary>
        /// <param name="nodename">The node that will contain the attribute (xpath)</param>
        /// <returns>A string containing all the values in a format that
        /// can be fed directly to SaveSettings</returns>
        public string GetSettingAll(string nodename)
        {
            string retval = string.Empty;
            XmlNode node = this.xmlFile.SelectSingleNode("//configuration/" + nodename);
            if (node != null)
            {
                for (int i = 0; i < node.Attributes.Count; i++)
                {
                    XmlAttribute currAttr = node.Attributes[i];
                    if (currAttr != null)
                    {
                        // This gives one name="value" per line with no escaping, so a value that
                        // contains a quote can't be parsed back.
                        retval += currAttr.Name + "=" + '"' + currAttr.Value + '"' + Environment.NewLine;
                    }
                }
            }
            // TrimEnd removes the final newline. A missing node or a node with no attributes gives
            // an empty string.
            return retval.TrimEnd();
        }

        /// <summary>
        /// Retrieves a string from specified node and attribute from the configuration file
        /// </summary>
        /// <remarks>
        /// <para>This will return the default value if the setting is not found.</para>
        /// </remarks>
        /// <param name="nodename">The node that will contain the attribute (xpath)</param>
        /// <param name="attrname">The node attribute that you want the value from</param>
        /// <param name="defaultvalue">The value that will be returned if the desired value is not found</param>
        /// <returns>A <see cref="String"/> containing the requested data</returns>
        public string GetSetting(string nodename, string attrname, string defaultvalue)
        {
            string retval = GetSettingImpl(nodename, attrname);
            if (retval == null)
            {
                // A missing attribute gives the default, but an attribute that is present and
                // empty returns an empty string.
                retval = defaultvalue;
            }
            return retval;
        }

        /// <summary>
        /// Retrieves an integer from specified node and attribute from the config file
        /// </summary>
        /// <param name="nodename">The node that will contain the attribute (xpath)</param>
        /// <param name="attrname">The node attribute that you want the value from</param>
        /// <param name="defaultvalue">The value that will be returned if the desired value is not found</param>
        /// <returns>An <see cref="Int32"/> with the configuration file data.</returns>
        public int GetSetting(string nodename, string attrname, int defaultvalue)
        {
            int retval = defaultvalue;
            string value = GetSettingImpl(nodename, attrname);
            if (value != null)
            {
                try
                {
                    // Parse uses the current culture. Text that isn't a number or is out of range
                    // falls back to the default without an error.
                    retval = Int32.Parse(value);
                }
                catch
                {
                }
            }
            return retval;
        }

        /// <summary>
        /// Retrieves a long integer from specified node and attribute from the config file
        /// </summary>
        /// <param name="nodename">The node that will contain the attribute (xpath)</param>
        /// <param name="attrname">The node attribute that you want the value from</param>
        /// <param name="defaultvalue">The value that will be returned if the desired value is not found</param>
        /// <returns>An <see cref="Int64"/> with the configuration file data.</returns>
        public long GetSetting(string nodename, string attrname, long defaultvalue)
        {
            long retval = defaultvalue;
            string value = GetSettingImpl(nodename, attrname);
            if (value != null)
            {
                try
                {
                    // Text that fails to parse falls back to the default, just as in the Int32
                    // overload.
                    retval = Int64.Parse(value);
                }
                catch
                {
                }
            }
            return retval;
        }

        /// <summary>
        /// Saves a string in the config file
        /// </summary>
        /// <remarks>
        /// <para>This calls SaveSettingImpl.</para>
        /// </remarks>
        /// <param name="nodename">The node that will contain the attribute (xpath)</param>
        /// <param name="attrname">The node attribute that you want to store</param>
        /// <param name="attrvalue">A string containing the data to store</param>
        public void SaveSetting(string nodename,string attrname, string attrvalue)
        {
            SaveSettingImpl(nodename, attrname, attrvalue);
        }

        /// <summary>
        /// Saves an integer to the config file
        /// </summary>
        /// <remarks>
        /// <para>This calls SaveSettingImpl.</para>
        /// </remarks>
        /// <param name="nodename">The node that will contain the attribute (xpath)</param>
        /// <param name="attrname">The node attribute that you want to store</param>
        /// <param name="attrvalue">An integer containing the data to store</param>
        public void SaveSetting(string nodename, string attrname, int attrvalue)
        {
            // ToString uses the current culture, matching the Parse in GetSetting.
            SaveSettingImpl(nodename, attrname, attrvalue.ToString());
        }

        /// <summary>
        /// Saves an integer to the config file
        /// </summary>
        /// <remarks>
        /// <para>This calls SaveSettingImpl.</para>
        /// </remarks>
        /// <param name="nodename">The node that will contain the attribute (xpath)</param>
        /// <param name="attrname">The node attribute that you want to store</param>
        /// <param name="attrvalue">An integer containing the data to store</param>
        public void SaveSetting(string nodename, string attrname, long attrvalue)
        {
            SaveSettingImpl(nodename, attrname, attrvalue.ToString());
        }

        /// <summary>
        /// Retrieves a string from the configuration file
        /// </summary>
        /// <remarks>
        /// 	<para>This will return null if the node or the attribute is not found.</para>
        /// </remarks>
        /// <param name="nodename">The node that will contain the attribute (xpath)</param>
        /// <param name="attrname">The node attribute that you want the value from</param>
        /// <returns>A <see cref="String"/> containing the requested data</returns>
        private string GetSettingImpl(string nodename, string attrname)
        {
            string retval = null;
            XmlNode node = this.xmlFile.SelectSingleNode("//configuration/" + nodename);
            if (node != null)
            {
                XmlNode attr = node.Attributes[attrname];
                if (attr != null)
                {
                    retval = attr.Value;
                }
            }
            return retval;
        }

        /// <summary>
        /// Saves a string in the config file
        /// </summary>
        /// <remarks>
        /// 	<para>This is the actual procedure that saves it.  The file is written
        /// as soon as the value is changed.</para>
        /// </remarks>
        /// <param name="nodename">The node that will contain the attribute (xpath)</param>
        /// <param name="attrname">The node attribute that you want to store</param>
        /// <param name="attrvalue">A string containing the data to store</param>
        private void SaveSettingImpl(string nodename, string attrname, string attrvalue)
        {
            try
            {
                if (this.xmlFile.DocumentElement == null)
                {
                    // A missing or empty file leaves the document without a root, so a minimal
                    // configuration root is created before the first write.
                    this.xmlFile.LoadXml("<configuration>" + Environment.NewLine + 
                        "<!-- Generated -->" +
                        Environment.NewLine + "</configuration>");
                }
                XmlNode currentNode = this.xmlFile.SelectSingleNode("//configuration/" + nodename);
                if (currentNode == null)
                {
                    // Create the node, and each missing node of its path below the root
                    XmlNode parentNode = this.xmlFile.DocumentElement;
                    string[] names = nodename.Split('/');
                    for (int i = 0; i < names.Length - 1; i++)
                        parentNode = parentNode.SelectSingleNode(names[i]) ?? parentNode.AppendChild(this.xmlFile.CreateElement(names[i]));
                    currentNode = this.xmlFile.CreateNode(XmlNodeType.Element, names[names.Length - 1], string.Empty);

                    XmlAttribute attr = this.xmlFile.CreateAttribute(attrname);

                    // Add the attribute
                    attr.Value = attrvalue;
                    currentNode.Attributes.SetNamedItem(attr);

                    // The node is created first, then the attribute with its value, which is
                    // added to the node attributes.  Last of all, the node is added to its
                    // parent on the path, otherwise it'll just be empty.
                    parentNode.AppendChild(currentNode);
                }
                else
                {
                    // First see if the attribute exists
                    XmlAttribute attr = currentNode.Attributes[attrname];
                    // SetNamedItem adds a new attribute. Setting Value on an existing one keeps
                    // its position among the node's attributes.
                    if (attr == null)
                    {
                        // Attribute does not exist, add the sucker
                        attr = this.xmlFile.CreateAttribute(attrname);
                        attr.Value = attrvalue;
                        currentNode.Attributes.SetNamedItem(attr);
                    }
                    else
                    {
                        // Just change the value, it already exists
                        attr.Value = attrvalue;
                    }
                }
                PersistXmlFile();
            }
            catch
            {
                // Barf out of here at the slightest hiccup
                throw;
            }
        }

        /// <summary>
        /// Opens the XML file for parsing and stores it as an XML Document object.
        /// </summary>
        /// <exception cref="System.Exception">XML file not found.</exception>
        private void PopulateXmlFile()
        {
            XmlTextReader reader = null;
            IsolatedStorageFileStream isoStream = null;
            IsolatedStorageFile isoStore = null;
            string[] files;

            reader = null;

            try
            {
                this.xmlFile = new XmlDocument();

                if (this.boolUsingIsoStorage)
                {
                    // Get the Store and retrieve a list of files that match the specified criteria.
                    isoStore = IsolatedStorageFile.GetStore(IsolatedStorageScope.User |
                        IsolatedStorageScope.Assembly | IsolatedStorageScope.Roaming, null, null);
                    // The roaming user store is checked first. GetFileNames takes a search
                    // pattern, so the exact comparison below is what picks the file.
                    files = isoStore.GetFileNames(this.XMLFileName);

                    foreach (string file in files)
                    {
                        if (file == this.xmlfilename)
                        {
							isoStream = new IsolatedStorageFileStream(this.xmlfilename, FileMode.Open, isoStore);
                            reader = new XmlTextReader(isoStream);
                            break;
                        }
                    }

                    // If the file is not in the roaming store, the local user store is tried.
                    // Saves always go to the roaming store, so a file found only in the local
                    // store is written back to the roaming one.
                    if (reader == null)
                    {
                        isoStore.Close();
                        // Get the Store and retrieve a list of files that match the specified criteria.
                        isoStore = IsolatedStorageFile.GetStore(IsolatedStorageScope.User |
                            IsolatedStorageScope.Assembly, null, null);
                        files = isoStore.GetFileNames(this.XMLFileName);

                        foreach (string file in files)
                        {
                            if (file == this.xmlfilename)
                            {
								isoStream = new IsolatedStorageFileStream(this.xmlfilename, FileMode.Open, isoStore);
                                reader = new XmlTextReader(isoStream);
                                break;
                            }
                        }
                    }
                }
                else
                {
                        // In disk mode a missing file throws when the document loads below. It is
                        // not treated as an empty configuration.
                        reader = new XmlTextReader(this.xmlfilename);
                }

                // The reader is null only when the file was not found in Isolated Storage.
                if (reader != null)
                {
                    // With no resolver, the document cannot pull in external DTDs or entities
                    // while it loads.
                    reader.XmlResolver = null;
                    this.xmlFile.Load(reader);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                if (reader != null)
                {
                    // Closing the reader also closes its stream. isoStream is still closed
                    // explicitly for the case where no reader was made.
                    reader.Close();
                }

                if (isoStream != null)
                {
                    isoStream.Close();
                }

                if (isoStore != null)
                {
                    isoStore.Close();
                }
            }
        }

        /// <summary>
        /// Updates the XML File.  Performs and save operation.
        /// </summary>
        private void PersistXmlFile()
        {
            IsolatedStorageFileStream isoStream = null;
            IsolatedStorageFile isoStore = null;
            XmlTextWriter writer = null;

            try
            {
                if (this.boolUsingIsoStorage)
                {
                    isoStore = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | 
                        IsolatedStorageScope.Assembly | IsolatedStorageScope.Roaming, null, null);
                    // FileMode.Create replaces the whole file on every save, so a failed write can
                    // leave it cut short.
                    isoStream = new IsolatedStorageFileStream(this.XMLFileName, FileMode.Create, isoStore);
                    // A null encoding makes the writer use UTF-8.
                    writer = new XmlTextWriter(isoStream, null);
                }
                else
                {
                    writer = new XmlTextWriter(this.XMLFileName, null);
                }

                // Indented output adds whitespace. The document read back then holds whitespace
                // nodes, which GetNodeNames also lists.
                writer.Formatting = Formatting.Indented;
                this.xmlFile.Save(writer);
            }
            catch
            {
                throw;
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
                if (isoStream != null)
                {
                    isoStream.Close();
                }
                if (isoStore != null)
                {
                    isoStore.Close();
                }
            }
        }

        #endregion
    }
}
