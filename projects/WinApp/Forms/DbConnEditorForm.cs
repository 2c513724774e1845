/*
 * Dialog that lets the user pick a database connection template, edit its parameters in a grid,
 * test the result, and either write it to an XML config file or hand it back as a string. Two
 * dictionaries hold the working definition and its connection-string parameters. The type combo or
 * LoadConnDef fills them from a template resource, LoadParams copies them into the grid table, and
 * UnloadParams writes grid edits back and merges them into one string. A passing test enables
 * saving, any cell edit disables it again, and a save marks the state as stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Security.Permissions;
using System.Windows.Forms;
using Caltevan.Common;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Strings = WinApp.Forms.Strings;
using Panel = Caltevan.Windows.Forms.Panel;
using Action = Caltevan.Windows.Forms.Action;


namespace WinApp.Forms
{
    /// <summary>
    /// Data connection editor form.
    /// </summary>
    public class DbConnEditorForm : BaseForm
    {
        #region Fields

        /// <summary>
        /// Working connection definition, keyed by attribute name; replaced whenever a template is
        /// loaded and rewritten in place by UnloadParams.
        /// </summary>
        private IDictionary<string,string> _ConnDef;
        /// <summary>
        /// Connection-string parameters parsed from the template's connection string; entries whose
        /// values start with "::" stay here but never reach the grid.
        /// </summary>
        private IDictionary<string,string> _ConnParams;
        /// <summary>
        /// Currently open XML config; null when none is open or the last load failed, in which case
        /// SaveConfigFile creates the target file before opening it.
        /// </summary>
        private XmlConfig _Config;
        /// <summary>
        /// Becomes true only when TestConnection succeeds, and is cleared by the next cell edit;
        /// Save and Save As are enabled only while it holds.
        /// </summary>
        private bool _IsValidConnParams;
        /// <summary>
        /// True while nothing is unsaved; starts true, is cleared by cell edits and by
        /// OpenConfigFile, is set again by a successful save, and drives the password restart
        /// notice.
        /// </summary>
        private bool _IsValidConfig = true;
        /// <summary>
        /// Cleared by LoadConfigDef, which makes Save return the definition through DialogResult
        /// instead of writing a file.
        /// </summary>
        private bool _IsFileBased = true;
        /// <summary>
        /// Despite its name, holds the merged definition string last saved in file mode or accepted
        /// in string mode; GetUpdatedConnDef returns it, and it stays null until then.
        /// </summary>
        private string _DefaultConfigFile;
        /// <summary>
        /// Target path for Save; set by SetOpenConfigFile and OpenCreateConfigFile, never by Open
        /// or Save As.
        /// </summary>
        private string _ConfigFile;
        /// <summary>
        /// Name of the config entry that Open, Load and Save read and write; SetOpenConfigFile can
        /// replace it.
        /// </summary>
        private string _ConnActiveNoSuffix = ResourceStrings.GetString(948521893);

        private IContainer components;
        private HeaderPanel panelHeader;
        private Label labelHeader;
        private Panel panelButton1;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel labelMessage;
        private ToolStripStatusLabel labelInfo;
        private Panel panelButton2;
        private Panel panelButton3;
        private Panel panelGrid;
        private Button buttonConfigSave;
        private Button buttonConfigSaveAs;
        private Button buttonConfigOpen;
        private Button buttonConnTest;
        protected GridControl gridControl;
        protected GridView gridView;
        private Label labelConnection;
        private Button buttonCancel;
        private DevExpress.XtraEditors.ImageComboBoxEdit comboBoxDbConn;
        private DbConnParamTable tableDbConnParams;
        private GridColumn columnName;
        private GridColumn columnValue;
        private GridColumn colExampleValue;
        private GridColumn colXmlConfigName;
        private OpenFileDialog openFileDialogConfig;
        private SaveFileDialog saveFileDialogConfig;
        private ActionList actionListButtons;
        private Action actionReset;
        private Action actionConfigSaveAs;
        private Action actionConfigOpen;
        private Action actionConnTest;
        private Action actionConfigSave;
        private Panel panelPassword;
        private Label labelPasswordRestart;
        private Action actionPasswordRestart;
        private Panel panelGridOuter;
        private Panel panelGridInner;
        private PersistentRepository persistentRepository;
        private RepositoryItemTextEdit repositoryItemTextEdit;
        private RepositoryItemInputEdit repositoryPasswordEdit;

        #endregion


        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DbConnEditorForm"/> class.
        /// </summary>
        public DbConnEditorForm()
        {
            // Must run first because the handlers below attach to controls it creates; the
            // action-bound buttons get their handlers inside it instead.
            this.InitializeComponent();

            Utility.ScaleEditorButton(this);

            // Cancel sets DialogResult.No, which closes the form when it is shown modally; grid
            // edits reset the test and save flags, and each value cell gets its editor chosen per
            // row.
            this.buttonCancel.Click            += this.buttonCancel_Click;
            this.comboBoxDbConn.SelectedValueChanged += this.comboBoxDbConn_SelectedValueChanged;
            this.gridView.CellValueChanged     += this.gridView_CellValueChanged;
            this.gridView.CustomRowCellEdit    += this.gridView_CustomRowCellEdit;

        }

        #endregion



        #region Event handling methods

        /// <summary>
        /// Raises the Load event.
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Set form icon
            base.Icon = SysConfig.Value.SystemIcon;

            // Calc grid row height and set to grid
            int rowHeight = Utility.CalcGridRowHeight();
            Utility.SetGridRowHeightAll(this, rowHeight);

            // Build combobox of connection string definitions
            string resourceKey;

            // Reads the invariant-culture resource set without falling back to parent cultures,
            // creating the set if it is not loaded yet, so every template key with the shared
            // prefix becomes a combo item in the set's enumeration order.
            foreach (System.Collections.DictionaryEntry entry in DbConnStrings.ResourceManager.GetResourceSet(System.Globalization.CultureInfo.InvariantCulture, true, false))
            {
                resourceKey = (string)entry.Key;

                if (resourceKey.StartsWith(ResourceStrings.GetString(948521546)))
                {
                    string itemText;

                    // The item text is the key without its first three characters, while the whole
                    // key is stored as the item value so the selection handler can look the
                    // template up again.
                    itemText = resourceKey.Substring(3);
                    this.comboBoxDbConn.Properties.Items.Add(new ImageComboBoxItem(itemText, resourceKey));
                }
            }

        }


        /// <summary>
        /// Selects a different database driver in combo box.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event data.</param>
        private void comboBoxDbConn_SelectedValueChanged(object sender, EventArgs e)
        {
            // In case combobox is populated programmatically...
            if (this.comboBoxDbConn.Tag != null) return;

            // If empty selected - clear all parameters
            if (this.comboBoxDbConn.EditValue == null)
            {
                // Clearing the selection empties the grid, but the two dictionaries keep their
                // last values.
                this.tableDbConnParams.Clear();
                return;
            }

            try
            {
                // Read Connection Definition from resource
                string        connDefResource;
                
                // EditValue is the full resource key stored by OnLoad, so the template text comes
                // straight from the resource manager.
                connDefResource = DbConnStrings.ResourceManager.GetString((string)this.comboBoxDbConn.EditValue);

                // Parse Connection Definition into Hashtable
                _ConnDef = DbConfig.ParseConnDef(connDefResource);

                // Read Connection String from Connection Definition Hashtable
                string        connDefParamValue;

                // The connection string sits as one attribute inside the definition and is parsed
                // separately so that each of its parameters gets its own grid row.
                connDefParamValue = DbConfig.GetConfigValue(_ConnDef, ResourceStrings.GetString(948521536));

                // Parse Connection String into Hashtable
                _ConnParams = DbConfig.ParseConnString(connDefParamValue);

                // Populate Parameter Table from both Hashtables
                this.LoadParams(_ConnDef, _ConnParams);

            }
            catch (Exception ex)
            {
                // Any lookup or parse failure leaves an empty grid, which also disables Test;
                // _ConnDef may already hold the new template at that point, and the full exception
                // text goes to the info label.
                this.tableDbConnParams.Clear();
                this.ShowMessage(PanelMessageType.Error, Strings.DBCONNERROR, ex.ToString());
            }

        }

        
        /// <summary>
        /// Handles the grid view CellValueChanged event.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event data.</param>
        private void gridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // An edit makes the last passing test and the last save stale, so Save and Save As are
            // disabled and the password notice appears on the next action update; the status
            // message is cleared.
            _IsValidConnParams = false;
            _IsValidConfig     = false;

            this.ShowMessage();

        }


        /// <summary>
        /// Loads connection parameter data into Connection Params table.
        /// </summary>
        /// <param name="connDef">Connection Definition Hashtable.</param>
        /// <param name="connParams">Connection Parameter Hashtable.</param>
        private void LoadParams(              IDictionary<string,string> connDef, 
                                IDictionary<string,string> connParams)
        {

            // Clear Table to begin with
            this.tableDbConnParams.Clear();

            // Load Connection Definition Hashtable into Connection Paramater Table
            string       connTypeValue;

            // The connection type is always the first grid row; a missing type attribute surfaces
            // as an exception from the indexer, which reaches the caller.
            connTypeValue = connDef[ResourceStrings.GetString(948521587)];

            // The row's name and XML attribute are the same key, so UnloadParams can find the row
            // by that name; the display text comes from a separate resource string.
            AddParamRow(this.tableDbConnParams, ResourceStrings.GetString(948521587), ResourceStrings.GetString(948521576), connTypeValue, ResourceStrings.GetString(948521587));

            // Load Parameter Hashtable into Connection Parameter Table
            foreach (KeyValuePair<string, string> nameValuePair in connParams)
            {
                // Values beginning with "::" are not shown or editable; they stay in the
                // dictionary, and because UnloadParams only overwrites entries that have a
                // matching row, they are written back unchanged.
                if (! nameValuePair.Value.StartsWith("::"))
                {
                    // Connection-string rows use the key as both name and display text and record
                    // the connection-string attribute as their XML source.
                    AddParamRow(this.tableDbConnParams, nameValuePair.Key, nameValuePair.Key,
                                nameValuePair.Value, ResourceStrings.GetString(948521536));
                }
            }

            // Finally select the first row after new data is loaded
            this.gridView.FocusedRowHandle = 0;

        }
        

        /// <summary>
        /// Add a new row to the parameter table.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="paramName">Name of the param.</param>
        /// <param name="displayText">The display text.</param>
        /// <param name="paramValue">The param value.</param>
        /// <param name="xmlAttr">The XML attr.</param>
        private static void AddParamRow(              DbConnParamTable table,  string paramName,
                                        string displayText, string paramValue, string xmlAttr)
        {
            // Create new row for name value
            DbConnParamTableRow newRow;
            // The row is filled with all four fields before AddRow puts it into the table.
            newRow = table.NewRow();
            newRow.ValParamName    = paramName;
            newRow.ValDisplayText  = displayText;
            newRow.ValParamValue   = paramValue;
            newRow.ValXmlAttr      = xmlAttr;

            table.AddRow(newRow);
        }


        /// <summary>
        /// Unload parameter data from Connection Params table.
        /// </summary>
        /// <param name="connDef">The conn def.</param>
        /// <param name="connParams">The conn params.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns><see cref="string"/></returns>
        private static string UnloadParams(              IDictionary<string,string> connDef, 
                                           IDictionary<string,string> connParams,
                                           DbConnParamTable parameters)
        {
            // Reused for two separate lookups below: the connection-string parameters first, then
            // the type row.
            DbConnParamTableRow row = null;

            // Update Connection Paramater Hashtable values from Connection Parameter Table
            string[] tempArray = new string[connParams.Keys.Count];
            // The keys are copied to an array first so the indexer assignments inside the loop do
            // not change the dictionary while its key collection is being enumerated.
            connParams.Keys.CopyTo(tempArray, 0);

            foreach (string parameterName in tempArray)
            {
                row = parameters.FindByParamName(parameterName);
                if (row != null)
                {
                    // Only parameters with a grid row are overwritten. For example, with keys
                    // Server, Port and X="::a" and rows for Server and Port, Server and Port take
                    // the grid values and X keeps "::a".
                    connParams[parameterName] = Field.ToString(row.ValParamValue);
                }
            }

            // Merge Connection Parameter Hashtable Collection into Connection String
            string newConnString;
            // The merged string replaces the definition's connection-string attribute, and the
            // dictionaries passed in are changed in place, so even a test carries grid edits into
            // the form's working state.
            newConnString = DbConfig.MergeConnString(connParams);

            // Update Connection Definition Hashtable Collection with Connection String
            connDef[ResourceStrings.GetString(948521536)] = newConnString;

            // Re-read Connection Type from parameter table in case user changed it
            row = parameters.FindByParamName(ResourceStrings.GetString(948521587));

            // The type row is looked up separately because its name is not a connection-string
            // key.
            if (row != null)
            {
                connDef[ResourceStrings.GetString(948521587)] = Field.ToString(row.ValParamValue);
            }

            // Return Merged Connection Definition Hashtable Collection
            return DbConfig.MergeConnDef(connDef);
        }


        /// <summary>
        /// Test connection.
        /// </summary>
        private void TestConnection()
        {
            // Shows message box
            this.ShowMessage(PanelMessageType.Info, Strings.DBCONNWAIT);

            // Show hourglass pointer
            Cursor.Current = Cursors.WaitCursor;

            // Cleared before the attempt, so a failed test leaves Save and Save As disabled even
            // if an earlier test passed.
            _IsValidConnParams = false;

            // Pumps pending window messages so the wait message and cursor are painted before the
            // blocking test call.
            Application.DoEvents();

            try
            {
                // The definition is rebuilt from the current grid, so the test covers unsaved
                // edits; any exception thrown by the test counts as failure.
                DbConfig.TestConnDef(UnloadParams(_ConnDef, _ConnParams, this.tableDbConnParams));
                _IsValidConnParams = true;
            
                this.ShowMessage(PanelMessageType.Info, Strings.DBCONNOK);

            }
            catch (Exception exception)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.DBCONNERROR, exception.ToString());
            }
            finally
            {
                //show standard pointer
                Cursor.Current = Cursors.Default;
            }

        }


        /// <summary>
        /// Open and load a config file (XML)
        /// </summary>
        private void OpenConfigFile()
        {
            // Clear message prior to attempt
            this.ShowMessage();
                
            // Cleared so the dialog does not preselect the previously chosen file.
            this.openFileDialogConfig.FileName = string.Empty;

            if (this.openFileDialogConfig.ShowDialog(this) != DialogResult.OK)
            {
                return;   // Cancel or non-select operation
            }

            try
            {
                // The chosen file is only a source: _ConfigFile is not changed, so a later Save
                // copies this file to the target path before writing to it.
                this.LoadConfigFile(this.openFileDialogConfig.FileName, _ConnActiveNoSuffix);
                // Marked unsaved after the load so the password notice shows; if loading throws,
                // the flag keeps its old value.
                _IsValidConfig = false;
            }
            catch (Exception exception)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.FILEINVALID, exception.ToString());
            }

        }


        /// <summary>
        /// Sets the open config file.
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <param name="connactivename">The connactivename.</param>
        public void SetOpenConfigFile(string filename, string connactivename)
        {
            // Clear message prior to attempt
            this.ShowMessage();

            try
            {
                // The file is created first if it is absent, and the path and entry name are
                // recorded only after loading returns without an exception.
                DbConfig.CreateMissingConfigFile(filename);

                this.LoadConfigFile(filename, connactivename);
                _ConfigFile = filename;
                _ConnActiveNoSuffix = connactivename;
                // With a fixed target file, the Open button is hidden.
                this.buttonConfigOpen.Visible = false;
            }
            catch (Exception exception)
            {
                // On failure, the previous path and entry name stay in effect.
                this.ShowMessage(PanelMessageType.Error, Strings.FILEINVALID, exception.ToString());
            }

        }


        /// <summary>
        /// Sets the open config file.
        /// </summary>
        /// <param name="filename">The filename.</param>
        public void SetOpenConfigFile(string filename)
        {
            // Uses the same default entry name that _ConnActiveNoSuffix starts with.
            this.SetOpenConfigFile(filename, ResourceStrings.GetString(948521893));
        }


        /// <summary>
        /// Opens or create missing config file (XML)
        /// </summary>
        public void OpenCreateConfigFile(string filename)
        {
            // Clear message prior to attempt
            this.ShowMessage();

            try
            {
                // The path is recorded before loading, so Save targets it even when the load fails
                // and its exception is ignored.
                _ConfigFile = filename;

                // Hides Save As, so this file is the only place the form writes to.
                this.buttonConfigSaveAs.Visible = false;

                this.LoadConfigFile(filename, _ConnActiveNoSuffix);
            }
            catch
            {}

        }


        /// <summary>
        /// Gets the updated connection def.
        /// </summary>
        /// <returns>The updated Conn Def if saved, otherwise null.</returns>
        public string GetUpdatedConnDef()
        {
            // Returns null until a Save in file mode or an accept in string mode has run.
            return _DefaultConfigFile;
        }


        /// <summary>
        /// Loads the connection definition.
        /// </summary>
        /// <param name="connDef">The conn def.</param>
        /// <returns><see cref="bool"/></returns>
        private bool LoadConnDef(string connDef)
        {
            // An empty definition counts as success and leaves the grid, dictionaries and combo
            // unchanged.
            if (string.IsNullOrEmpty(connDef)) return true;

            // Parse Connection Definition into Hashtable
            IDictionary<string,string> connDefHashtable;
            connDefHashtable = DbConfig.ParseConnDef(connDef);


            // Determine database type of loaded connection string
            string connStringValue;

            connStringValue = DbConfig.GetConfigValue(connDefHashtable, ResourceStrings.GetString(948521536));

            // The same applies to a definition that has no connection string.
            if (string.IsNullOrEmpty(connStringValue)) return true;

            // Fix Sybase string contains illegal chars
            if (connStringValue.Contains(@"\\") && connStringValue.Contains(@"\;"))
            {
                // Only when the string contains two backslashes in a row and also a
                // backslash-semicolon is each backslash-semicolon turned into a plain semicolon:
                // a\\b\;c becomes a\\b;c, while a\;c on its own is left as it is.
                connStringValue = connStringValue.Replace(@"\;", @";");
            }


            IDictionary<string,string> connStringHashtable;
            connStringHashtable = DbConfig.ParseConnString(connStringValue);


            // Attempt to get db type from def...
            string connTypeValue = DbConfig.GetConfigValue(connDefHashtable, ResourceStrings.GetString(948521682));

            // ... or guess from string params
            if (connTypeValue == null)
            {
                // DbConfig.GetDbType derives a type from the parsed parameters when the definition
                // names none.
                connTypeValue = DbConfig.GetDbType(connStringHashtable);
            }

            if (connTypeValue == null)
            {
                // False lets LoadConfigFile report an invalid file; the form's dictionaries, grid
                // and combo are still untouched at this point.
                return false;   // Failed to do either
            }

            // Read Connection Definition from corresponding database type resource
            string        connDefResource;
                
            // The type picks a template resource by prefix plus type name, the same key form that
            // the combo items store.
            connDefResource = DbConnStrings.ResourceManager.GetString(ResourceStrings.GetString(948521546) + connTypeValue);

            // Parse Connection Definition into Hashtable
            _ConnDef = DbConfig.ParseConnDef(connDefResource);


            // Read Connection String from Connection Definition Hashtable
            string        connDefParamValue;

            // The template, not the loaded definition, supplies the dictionaries that replace the
            // form's working ones.
            connDefParamValue = DbConfig.GetConfigValue(_ConnDef, ResourceStrings.GetString(948521536));

            // Parse Connection String into Hashtable
            _ConnParams = DbConfig.ParseConnString(connDefParamValue);


            // Copy loaded attrib values into default fixed def and string
            DbConfig.CopyConnDef(connDefHashtable, _ConnDef);
            // The loaded dictionaries are passed with the template ones to CopyConnDef and
            // CopyConnString, and the grid below is filled from the template dictionaries only
            // after that step.
            DbConfig.CopyConnString(connStringHashtable, _ConnParams);


            // Populate Parameter Table from both Hashtables
            this.LoadParams(_ConnDef, _ConnParams);


            // Update db type combo, avoid firing event by setting Tag before and after
            this.comboBoxDbConn.Tag          = ResourceStrings.GetString(948521677);
            // Setting EditValue would otherwise run the selection handler and reload the bare
            // template over the merged values; the non-null Tag makes that handler return at once,
            // and Tag is cleared afterwards so user selections work again.
            this.comboBoxDbConn.EditValue = ResourceStrings.GetString(948521546) + connTypeValue;
            this.comboBoxDbConn.Tag          = null;


            return true;    // True indicates all operations successful

        }


        /// <summary>
        /// Loads a connection definition that is not backed by a config file.
        /// </summary>
        /// <param name="connDef">The conn def.</param>
        public void LoadConfigDef(string connDef)
        {
            // String mode: there is no file to open or save as, and Save returns the definition to
            // the caller instead.
            this.buttonConfigOpen.Visible = false;
            this.buttonConfigSaveAs.Visible = false;
            _IsFileBased = false;
            // The return value is ignored, so a definition whose type cannot be resolved leaves
            // the form as it was, with no message.
            this.LoadConnDef(connDef);
        }


        /// <summary>
        /// Load a config file (XML)
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <param name="connactivename">The connactivename.</param>
        private void LoadConfigFile(string filename, string connactivename)
        {
            // Open XML file as config
            try
            {
                // Assigned before reading so that SaveConfigFile can later tell which file the
                // open config came from.
                _Config = new XmlConfig(filename, false);

                // Read Connection Definition from node or element
                string connDef;

                // Reads the entry named connactivename; LoadConnDef treats an empty result as
                // nothing to load.
                connDef = DbConfig.GetConnDef(_Config, connactivename);

                // Parse Connection Definition into Hashtable
                if (! this.LoadConnDef(connDef))
                {
                    // A definition with no resolvable type drops the config but throws nothing, so
                    // callers such as SetOpenConfigFile still go on to record the path.
                    _Config = null;
                    this.ShowMessage(PanelMessageType.Error, Strings.FILEINVALID);
                }

            }
            catch
            {
                // Any exception also drops the config and is rethrown for the caller to report or
                // ignore.
                _Config = null;
                throw;
            }

        }


        /// <summary>
        /// Save changes to config file
        /// </summary>
        private void SaveConfigFile()
        {
            // In string mode, Save writes nothing and closes the dialog with the merged
            // definition.
            if (! _IsFileBased)
            {
                this.SaveDefaultConfigFile();
                return;
            }


            this.ShowMessage();

            // With no target path nothing happens; the Save action's update handler already keeps
            // Save disabled in that case.
            if (_ConfigFile == null || _ConfigFile.Length == 0) return;


            try
            {
                // Open config file
                if (_Config != null)
                {
                    // The paths are compared case-insensitively. When the open config came from
                    // another file, that file is copied over the target (creating its folder if
                    // needed) and reopened, so its other entries are carried over.
                    if (string.Compare(_Config.XMLFileName, _ConfigFile, true) != 0)
                    {
                        string targetDir = Path.GetDirectoryName(_ConfigFile);

                        if (! Directory.Exists(targetDir))
                        {
                            Directory.CreateDirectory(targetDir);
                        }

                        File.Copy(_Config.XMLFileName, _ConfigFile, true);

                        _Config = new XmlConfig(_ConfigFile, false);
                    }
                }
                else
                {
                    // With nothing open, the target file is created if missing and then opened.
                    DbConfig.CreateMissingConfigFile(_ConfigFile);

                    _Config = new XmlConfig(_ConfigFile, false);
                }


                // Save to config file
                string connDef;
                connDef = UnloadParams(_ConnDef, _ConnParams, this.tableDbConnParams);

                // Written under the current entry name, and the same string is kept for
                // GetUpdatedConnDef.
                DbConfig.SetConnDef(_Config, _ConnActiveNoSuffix, connDef);

                _DefaultConfigFile = connDef;

                // File-mode Save leaves the form open; only string mode closes it.
                _IsValidConfig = true;

                this.ShowMessage(PanelMessageType.Info, Strings.FILESAVED);

            }
            catch (Exception exception)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.SETERROR, exception.ToString());
            }

        }

        /// <summary>
        /// Copies the data back to config file 
        /// </summary>
        private void SaveDefaultConfigFile()
        {
            // Save to config file
            string connDef;
            // The definition is rebuilt from the grid, and Yes marks acceptance; on a modal
            // dialog, setting DialogResult also closes it.
            connDef = UnloadParams(_ConnDef, _ConnParams, this.tableDbConnParams);

            _DefaultConfigFile = connDef;
            this.DialogResult = DialogResult.Yes;
        } 

        /// <summary>
        /// Saves changes to config file
        /// </summary>
        private void SaveAsConfigFile()
        {
            this.ShowMessage();

            // The dialog starts at the system's configured config file path.
            this.saveFileDialogConfig.FileName = SysConfig.Value.DbConfigFile;

            if (this.saveFileDialogConfig.ShowDialog(this) != DialogResult.OK)
            {
                return;   // Cancel or non-select operation
            }

            try
            {
                // Creates the chosen file if it is missing and repoints _Config at it, but
                // _ConfigFile is not changed.
                DbConfig.CreateMissingConfigFile(this.saveFileDialogConfig.FileName);
                _Config = new XmlConfig(saveFileDialogConfig.FileName, false);

                // Save to config file
                string connDef;
                connDef = UnloadParams(_ConnDef, _ConnParams, this.tableDbConnParams);

                // Always writes under the default entry name rather than _ConnActiveNoSuffix, and
                // does not update the string GetUpdatedConnDef returns.
                DbConfig.SetConnDef(_Config, ResourceStrings.GetString(948521893), connDef);

                _IsValidConfig = true;

                this.ShowMessage(PanelMessageType.Info, Strings.FILECREATEDFormat(saveFileDialogConfig.FileName));

            }
            catch (Exception exception)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.SETERROR, exception.ToString());
            }

        }

        /// <summary>
        /// Starts with no Connection etc
        /// </summary>
        private void ResetForm()
        {
            // Returns the working state to nothing selected; _IsValidConfig and the file-mode
            // fields keep their values.
            _ConnDef                     = null;
            _ConnParams                  = null;
            _Config                      = null;
            _IsValidConnParams           = false;

            // Tag is not set here, so the combo's selection handler is not suppressed.
            this.comboBoxDbConn.SelectedIndex = -1;

            this.tableDbConnParams.Clear();

            this.ShowMessage();
        }

        #endregion


        #region Event Handling Methods

        private void gridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Chooses the editor per cell. For the value column, the masked editor is used only
            // when the row's name is Password in any letter case and its value is non-empty;
            // otherwise the plain text editor is used, and other columns keep their default
            // editor.
            GridView view = sender as GridView;

            DbConnParamTableRow row = view.GetDataRow(e.RowHandle) as DbConnParamTableRow;

            // The check is by column name because the event fires for every column of the row.
            if (e.Column.FieldName == row.Table.ColParamValue.ColumnName)
            {
                // See if name is password and value is set
                if (Field.ToString(row.ValParamName).Equals("Password", System.StringComparison.InvariantCultureIgnoreCase) &&
                    Field.HasValue(row.ValParamValue) &&
                    Field.ToString(row.ValParamValue) != "")
                {
                    e.RepositoryItem = this.repositoryPasswordEdit;
                }
                else
                {
                    e.RepositoryItem = this.repositoryItemTextEdit;
                }
            }

        }


        /// <summary>
        /// Form button methods action event handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // No tells the caller nothing was accepted; GetUpdatedConnDef still returns whatever
            // an earlier file-mode Save stored.
            this.DialogResult = DialogResult.No;
        }


        /// <summary>
        /// Processes the cmd key.
        /// </summary>
        /// <param name="msg">The MSG.</param>
        /// <param name="keyData">The key data.</param>
        /// <returns><see cref="bool"/></returns>
        [SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                // Escape acts like Cancel, and returning true stops further processing of the key.
                this.DialogResult = DialogResult.No;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion



        #region Private Methods

        /// <summary>
        /// Handles the Click event of the buttonConfigOpen control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonConfigOpen_Click(object sender, EventArgs e)
        {
            this.OpenConfigFile();
        }

        /// <summary>
        /// Handles the Execute event of the actionConfigSave control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void actionConfigSave_Execute(object sender, EventArgs e)
        {
            this.SaveConfigFile();
        }

        /// <summary>
        /// Handles the Update event of the actionConfigSave control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void actionConfigSave_Update(object sender, EventArgs e)
        {
            Action action = (Action) sender;

            if (!_IsFileBased)
            {
                // String mode: Save is enabled after a passing test while there are unsaved
                // changes.
                action.Enabled = _IsValidConnParams && !_IsValidConfig;
                return;
            }

            // With a file, Save also needs a target path.
            action.Enabled = _IsValidConnParams && !_IsValidConfig && !string.IsNullOrEmpty(_ConfigFile);

        }

        /// <summary>
        /// Handles the Execute event of the actionConfigSaveAs control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void actionConfigSaveAs_Execute(object sender, EventArgs e)
        {
            this.SaveAsConfigFile();
        }

        /// <summary>
        /// Handles the Update event of the actionConfigSaveAs control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void actionConfigSaveAs_Update(object sender, EventArgs e)
        {
            ((Action)sender).Enabled = _IsValidConnParams;
        }

        /// <summary>
        /// Handles the Update event of the actionReset control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void actionReset_Update(object sender, EventArgs e)
        {
            ((Action)sender).Enabled = true;
        }

        /// <summary>
        /// Handles the Update event of the actionConnTest control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void actionConnTest_Update(object sender, EventArgs e)
        {
            ((Action)sender).Enabled = this.tableDbConnParams.Count > 0;
        }

        /// <summary>
        /// Handles the Execute event of the actionConnTest control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void actionConnTest_Execute(object sender, EventArgs e)
        {
            this.TestConnection();
        }


        /// <summary>
        /// Handles the Update event of the actionPasswordRestart control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void actionPasswordRestart_Update(object sender, EventArgs e)
        {
            // Returns early when the label already matches (it should be visible exactly while
            // changes are unsaved), so the colours are only reset on a change.
            if (this.labelPasswordRestart.Visible != _IsValidConfig) return;

            this.labelPasswordRestart.Visible  =   ! _IsValidConfig;
            // The info colour highlights the panel while the notice is shown.
            this.panelPassword.BackColor    = _IsValidConfig ? SystemColors.Control : SystemColors.Info;

        }


        /// <summary>
        /// Sets tool tip info for messagebox.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="text">The text.</param>
        /// <param name="info">The info.</param>
        public override void ShowMessage(PanelMessageType type, string text, string info)
        {
            // Sends all messages to the status strip's two labels, passing Strings.SYSTEMERROR as
            // the base method's extra argument.
            base.ShowMessage(this.labelMessage, this.labelInfo, type, text, info, Strings.SYSTEMERROR);
        }

        #endregion


        #region Microsoft
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"><b>True</b> if managed resources should be disposed; otherwise, <b>false</b>.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components created with this container, such as the action list, the
            // actions and the persistent repository.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            // Load global components
            this.components                    = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DbConnEditorForm));
            this.panelHeader = new HeaderPanel();
            this.labelHeader = new Label();
            this.panelButton1 = new Panel();
            this.comboBoxDbConn = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.buttonConfigOpen = new Button();
            this.labelConnection = new Label();
            this.statusStrip = new StatusStrip();
            this.labelMessage = new ToolStripStatusLabel();
            this.labelInfo = new ToolStripStatusLabel();
            this.panelButton2 = new Panel();
            this.buttonCancel = new Button();
            this.panelButton3 = new Panel();
            this.buttonConnTest = new Button();
            this.buttonConfigSaveAs = new Button();
            this.buttonConfigSave = new Button();
            this.panelGridOuter = new Panel();
            this.panelPassword = new Panel();
            this.labelPasswordRestart = new Label();
            this.gridControl = new GridControl();
            this.tableDbConnParams = new DbConnParamTable();
            this.persistentRepository = new PersistentRepository(this.components);
            this.repositoryItemTextEdit = new RepositoryItemTextEdit();
            this.repositoryPasswordEdit = new RepositoryItemInputEdit();
            this.gridView = new GridView();
            this.columnName = new GridColumn();
            this.columnValue = new GridColumn();
            this.colExampleValue = new GridColumn();
            this.colXmlConfigName = new GridColumn();
            this.openFileDialogConfig = new OpenFileDialog();
            this.saveFileDialogConfig = new SaveFileDialog();
            this.actionListButtons = new ActionList(this.components);
            this.actionReset = new Action(this.components);
            this.actionConfigOpen = new Action(this.components);
            this.actionConnTest = new Action(this.components);
            this.actionConfigSaveAs = new Action(this.components);
            this.actionConfigSave = new Action(this.components);
            this.actionPasswordRestart = new Action(this.components);
            this.panelGridInner = new Panel();
            this.panelGrid = new Panel();
            this.panelHeader.SuspendLayout();
            this.panelButton1.SuspendLayout();
            ((ISupportInitialize)(this.comboBoxDbConn.Properties)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.panelButton2.SuspendLayout();
            this.panelButton3.SuspendLayout();
            this.panelGridOuter.SuspendLayout();
            this.panelPassword.SuspendLayout();
            ((ISupportInitialize)(this.gridControl)).BeginInit();
            ((ISupportInitialize)(this.tableDbConnParams)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemTextEdit)).BeginInit();
            ((ISupportInitialize)(this.repositoryPasswordEdit)).BeginInit();
            ((ISupportInitialize)(this.gridView)).BeginInit();
            this.panelGridInner.SuspendLayout();
            this.panelGrid.SuspendLayout();
            this.SuspendLayout();
            //
            // panelHeader
            //
            this.panelHeader.BackColor = SystemColors.Window;
            this.panelHeader.BackColor2 = SystemColors.Window;
            this.panelHeader.BorderStyle = Border3DStyle.Adjust;
            this.panelHeader.Controls.Add(this.labelHeader);
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.Name = "panelHeader";
            //
            // labelHeader
            //
            this.labelHeader.BackColor = Color.Transparent;
            resources.ApplyResources(this.labelHeader, "labelHeader");
            this.labelHeader.Name = "labelHeader";
            //
            // panelButton1
            //
            this.panelButton1.BorderPadding = new Rectangle(0, 0, 0, 0);
            this.panelButton1.BorderSide = Border3DSide.Left | Border3DSide.Top | Border3DSide.Right;
            this.panelButton1.Controls.Add(this.comboBoxDbConn);
            this.panelButton1.Controls.Add(this.buttonConfigOpen);
            this.panelButton1.Controls.Add(this.labelConnection);
            resources.ApplyResources(this.panelButton1, "panelButton1");
            this.panelButton1.Name = "panelButton1";
            //
            // comboBoxDbConn
            //
            this.actionListButtons.SetAction(this.comboBoxDbConn, this.actionReset);
            resources.ApplyResources(this.comboBoxDbConn, "comboBoxDbConn");
            this.comboBoxDbConn.Name = "comboBoxDbConn";
            this.comboBoxDbConn.Properties.AppearanceDisabled.BackColor = (Color)resources.GetObject("comboBoxDbConn.Properties.AppearanceDisabled.BackColor");
            this.comboBoxDbConn.Properties.AppearanceDisabled.ForeColor = (Color)resources.GetObject("comboBoxDbConn.Properties.AppearanceDisabled.ForeColor");
            this.comboBoxDbConn.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.comboBoxDbConn.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.comboBoxDbConn.Properties.Buttons.AddRange(new EditorButton[] {new EditorButton((ButtonPredefines)resources.GetObject("comboBoxDbConn.Properties.Buttons"))});
            //
            // buttonConfigOpen
            //
            this.actionListButtons.SetAction(this.buttonConfigOpen, this.actionConfigOpen);
            resources.ApplyResources(this.buttonConfigOpen, "buttonConfigOpen");
            this.buttonConfigOpen.Name = "buttonConfigOpen";
            //
            // labelConnection
            //
            resources.ApplyResources(this.labelConnection, "labelConnection");
            this.labelConnection.Name = "labelConnection";
            //
            // statusStrip
            //
            this.statusStrip.Items.AddRange(new ToolStripItem[] {this.labelMessage, this.labelInfo});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            //
            // labelMessage
            //
            this.labelMessage.Name = "labelMessage";
            resources.ApplyResources(this.labelMessage, "labelMessage");
            this.labelMessage.Spring = true;
            //
            // labelInfo
            //
            resources.ApplyResources(this.labelInfo, "labelInfo");
            this.labelInfo.BorderSides = ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Right;
            this.labelInfo.Name = "labelInfo";
            //
            // panelButton2
            //
            this.panelButton2.BorderPadding = new Rectangle(0, 0, 0, 0);
            this.panelButton2.BorderStyle = Border3DStyle.Adjust;
            this.panelButton2.Controls.Add(this.buttonCancel);
            resources.ApplyResources(this.panelButton2, "panelButton2");
            this.panelButton2.Name = "panelButton2";
            //
            // buttonCancel
            //
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            //
            // panelButton3
            //
            this.panelButton3.BorderPadding = new Rectangle(0, 0, 0, 0);
            this.panelButton3.BorderSide = Border3DSide.Left;
            this.panelButton3.Controls.Add(this.buttonConnTest);
            this.panelButton3.Controls.Add(this.buttonConfigSaveAs);
            this.panelButton3.Controls.Add(this.buttonConfigSave);
            resources.ApplyResources(this.panelButton3, "panelButton3");
            this.panelButton3.Name = "panelButton3";
            //
            // buttonConnTest
            //
            this.actionListButtons.SetAction(this.buttonConnTest, this.actionConnTest);
            resources.ApplyResources(this.buttonConnTest, "buttonConnTest");
            this.buttonConnTest.Name = "buttonConnTest";
            //
            // buttonConfigSaveAs
            //
            this.actionListButtons.SetAction(this.buttonConfigSaveAs, this.actionConfigSaveAs);
            resources.ApplyResources(this.buttonConfigSaveAs, "buttonConfigSaveAs");
            this.buttonConfigSaveAs.Name = "buttonConfigSaveAs";
            //
            // buttonConfigSave
            //
            this.actionListButtons.SetAction(this.buttonConfigSave, this.actionConfigSave);
            resources.ApplyResources(this.buttonConfigSave, "buttonConfigSave");
            this.buttonConfigSave.Name = "buttonConfigSave";
            //
            // panelGridOuter
            //
            this.panelGridOuter.BorderPadding = new Rectangle(0, 0, 0, 0);
            this.panelGridOuter.BorderSide = Border3DSide.Left | Border3DSide.Top | Border3DSide.Right | Border3DSide.Bottom;
            this.panelGridOuter.Controls.Add(this.panelPassword);
            this.panelGridOuter.Controls.Add(this.gridControl);
            this.panelGridOuter.Controls.Add(this.panelButton3);
            resources.ApplyResources(this.panelGridOuter, "panelGridOuter");
            this.panelGridOuter.Name = "panelGridOuter";
            //
            // panelPassword
            //
            this.panelPassword.BorderPadding = new Rectangle(0, 0, 0, 0);
            this.panelPassword.BorderSide = Border3DSide.Top;
            this.panelPassword.Controls.Add(this.labelPasswordRestart);
            resources.ApplyResources(this.panelPassword, "panelPassword");
            this.panelPassword.Name = "panelPassword";
            //
            // labelPasswordRestart
            //
            resources.ApplyResources(this.labelPasswordRestart, "labelPasswordRestart");
            this.labelPasswordRestart.Name = "labelPasswordRestart";
            //
            // gridControl
            //
            this.gridControl.DataSource = this.tableDbConnParams;
            resources.ApplyResources(this.gridControl, "gridControl");
            this.gridControl.ExternalRepository = this.persistentRepository;
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.ViewCollection.AddRange(new BaseView[] {this.gridView});
            //
            // tableDbConnParams
            //
            this.tableDbConnParams.Locale = new System.Globalization.CultureInfo("en-GB");
            this.tableDbConnParams.TableName = "Table";
            //
            // persistentRepository
            //
            this.persistentRepository.Items.AddRange(new RepositoryItem[] {this.repositoryItemTextEdit, this.repositoryPasswordEdit});
            //
            // repositoryItemTextEdit
            //
            this.repositoryItemTextEdit.Name = "repositoryItemTextEdit";
            //
            // repositoryPasswordEdit
            //
            this.repositoryPasswordEdit.Name = "repositoryPasswordEdit";
            this.repositoryPasswordEdit.PasswordChar = '●';
            //
            // gridView
            //
            this.gridView.Appearance.Empty.BackColor = (Color)resources.GetObject("gridView.Appearance.Empty.BackColor");
            this.gridView.Appearance.Empty.BackColor2 = (Color)resources.GetObject("gridView.Appearance.Empty.BackColor2");
            this.gridView.Appearance.Empty.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("gridView.Appearance.Empty.GradientMode");
            this.gridView.Appearance.Empty.Options.UseBackColor = true;
            this.gridView.Appearance.GroupRow.BackColor = (Color)resources.GetObject("gridView.Appearance.GroupRow.BackColor");
            this.gridView.Appearance.GroupRow.BackColor2 = (Color)resources.GetObject("gridView.Appearance.GroupRow.BackColor2");
            this.gridView.Appearance.GroupRow.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("gridView.Appearance.GroupRow.GradientMode");
            this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView.BestFitMaxRowCount = 30;
            this.gridView.BorderStyle = BorderStyles.NoBorder;
            this.gridView.Columns.AddRange(new GridColumn[] {this.columnName, this.columnValue, this.colExampleValue, this.colXmlConfigName});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsDetail.EnableMasterViewMode = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.ShowButtonMode = ShowButtonModeEnum.ShowForFocusedCell;
            //
            // columnName
            //
            resources.ApplyResources(this.columnName, "columnName");
            this.columnName.FieldName = "ParamName";
            this.columnName.Name = "columnName";
            //
            // columnValue
            //
            resources.ApplyResources(this.columnValue, "columnValue");
            this.columnValue.FieldName = "DisplayText";
            this.columnValue.Name = "columnValue";
            this.columnValue.OptionsColumn.AllowEdit = false;
            this.columnValue.OptionsColumn.AllowFocus = false;
            this.columnValue.OptionsColumn.AllowMove = false;
            this.columnValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.columnValue.OptionsColumn.ReadOnly = true;
            //
            // colExampleValue
            //
            resources.ApplyResources(this.colExampleValue, "colExampleValue");
            this.colExampleValue.FieldName = "ParamValue";
            this.colExampleValue.Name = "colExampleValue";
            this.colExampleValue.OptionsColumn.AllowMove = false;
            this.colExampleValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            //
            // colXmlConfigName
            //
            resources.ApplyResources(this.colXmlConfigName, "colXmlConfigName");
            this.colXmlConfigName.FieldName = "XmlAttr";
            this.colXmlConfigName.Name = "colXmlConfigName";
            //
            // openFileDialogConfig
            //
            resources.ApplyResources(this.openFileDialogConfig, "openFileDialogConfig");
            this.openFileDialogConfig.RestoreDirectory = true;
            //
            // saveFileDialogConfig
            //
            this.saveFileDialogConfig.DefaultExt = "config";
            resources.ApplyResources(this.saveFileDialogConfig, "saveFileDialogConfig");
            this.saveFileDialogConfig.RestoreDirectory = true;
            this.saveFileDialogConfig.SupportMultiDottedExtensions = true;
            //
            // actionListButtons
            //
            this.actionListButtons.Actions.AddRange(new Action[] {this.actionConfigOpen, this.actionConfigSave, this.actionConfigSaveAs, this.actionConnTest, this.actionReset, this.actionPasswordRestart});
            this.actionListButtons.ImageList = null;
            this.actionListButtons.ShowTextOnToolBar = false;
            this.actionListButtons.Tag = null;
            //
            // actionReset
            //
            this.actionReset.Checked = false;
            this.actionReset.Enabled = true;
            this.actionReset.Hint = null;
            this.actionReset.Shortcut = Shortcut.None;
            resources.ApplyResources(this.actionReset, "actionReset");
            this.actionReset.Visible = true;
            this.actionReset.Update += new EventHandler(this.actionReset_Update);
            //
            // actionConfigOpen
            //
            this.actionConfigOpen.Checked = false;
            this.actionConfigOpen.Enabled = true;
            this.actionConfigOpen.Hint = null;
            this.actionConfigOpen.Shortcut = Shortcut.None;
            resources.ApplyResources(this.actionConfigOpen, "actionConfigOpen");
            this.actionConfigOpen.Visible = true;
            this.actionConfigOpen.Execute += new EventHandler(this.buttonConfigOpen_Click);
            //
            // actionConnTest
            //
            this.actionConnTest.Checked = false;
            this.actionConnTest.Enabled = true;
            this.actionConnTest.Hint = null;
            this.actionConnTest.Shortcut = Shortcut.None;
            resources.ApplyResources(this.actionConnTest, "actionConnTest");
            this.actionConnTest.Visible = true;
            this.actionConnTest.Execute += new EventHandler(this.actionConnTest_Execute);
            this.actionConnTest.Update += new EventHandler(this.actionConnTest_Update);
            //
            // actionConfigSaveAs
            //
            this.actionConfigSaveAs.Checked = false;
            this.actionConfigSaveAs.Enabled = true;
            resources.ApplyResources(this.actionConfigSaveAs, "actionConfigSaveAs");
            this.actionConfigSaveAs.Shortcut = Shortcut.None;
            this.actionConfigSaveAs.Visible = true;
            this.actionConfigSaveAs.Execute += new EventHandler(this.actionConfigSaveAs_Execute);
            this.actionConfigSaveAs.Update += new EventHandler(this.actionConfigSaveAs_Update);
            //
            // actionConfigSave
            //
            this.actionConfigSave.Checked = false;
            this.actionConfigSave.Enabled = true;
            resources.ApplyResources(this.actionConfigSave, "actionConfigSave");
            this.actionConfigSave.Shortcut = Shortcut.None;
            this.actionConfigSave.Visible = true;
            this.actionConfigSave.Execute += new EventHandler(this.actionConfigSave_Execute);
            this.actionConfigSave.Update += new EventHandler(this.actionConfigSave_Update);
            //
            // actionPasswordRestart
            //
            this.actionPasswordRestart.Checked = false;
            this.actionPasswordRestart.Enabled = true;
            this.actionPasswordRestart.Hint = null;
            this.actionPasswordRestart.Shortcut = Shortcut.None;
            resources.ApplyResources(this.actionPasswordRestart, "actionPasswordRestart");
            this.actionPasswordRestart.Visible = true;
            this.actionPasswordRestart.Update += new EventHandler(this.actionPasswordRestart_Update);
            //
            // panelGridInner
            //
            this.panelGridInner.BorderPadding = new Rectangle(0, 0, 0, 0);
            this.panelGridInner.BorderStyle = Border3DStyle.Adjust;
            this.panelGridInner.Controls.Add(this.panelButton1);
            resources.ApplyResources(this.panelGridInner, "panelGridInner");
            this.panelGridInner.Name = "panelGridInner";
            //
            // panelGrid
            //
            this.panelGrid.BorderPadding = new Rectangle(0, 0, 0, 0);
            this.panelGrid.BorderStyle = Border3DStyle.Adjust;
            this.panelGrid.Controls.Add(this.panelGridOuter);
            resources.ApplyResources(this.panelGrid, "panelGrid");
            this.panelGrid.Name = "panelGrid";
            //
            // DbConnEditorForm
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.panelGrid);
            this.Controls.Add(this.panelGridInner);
            this.Controls.Add(this.panelButton2);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.panelHeader);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DbConnEditorForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.panelHeader.ResumeLayout(false);
            this.panelButton1.ResumeLayout(false);
            this.panelButton1.PerformLayout();
            ((ISupportInitialize)(this.comboBoxDbConn.Properties)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panelButton2.ResumeLayout(false);
            this.panelButton3.ResumeLayout(false);
            this.panelGridOuter.ResumeLayout(false);
            this.panelPassword.ResumeLayout(false);
            this.panelPassword.PerformLayout();
            ((ISupportInitialize)(this.gridControl)).EndInit();
            ((ISupportInitialize)(this.tableDbConnParams)).EndInit();
            ((ISupportInitialize)(this.repositoryItemTextEdit)).EndInit();
            ((ISupportInitialize)(this.repositoryPasswordEdit)).EndInit();
            ((ISupportInitialize)(this.gridView)).EndInit();
            this.panelGridInner.ResumeLayout(false);
            this.panelGrid.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
