/*
 * Shows the application's configuration as read-only fields and a grid of database connections,
 * filled on load from DbConfig, SysConfig and Ldap. The grid holds the default connection and then
 * each entry of the active connection list, each parsed from its connection definition. The source
 * column is filled only for users with Maintenance rights. Three actions on an ActionList (change
 * connection, open error log, edit LDAP) are enabled by role checks in their Update handlers.
 * Their Execute handlers open dialogs or notepad and refresh the shown values afterwards.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Panel = Caltevan.Windows.Forms.Panel;

#endregion

namespace WinApp.Forms {

  public class ConfigForm : ChildForm {

    /// <summary>
    /// Full type name of the form, set in the constructor; every role check below passes it to
    /// IsUserInRole.
    /// </summary>
    private string? formName;
    private IContainer? components;
    private HeaderPanel Panel1;
    protected System.Windows.Forms.Label lblSubHeading;
    private System.Windows.Forms.Label lblSubHeading1;
    private System.Windows.Forms.Label Label1;
    private Panel Panel2;
    private InputEdit ProgramVersionEditor;
    private System.Windows.Forms.Label Label3;
    private System.Windows.Forms.Button ChangeConnButton;
    private Caltevan.Windows.Forms.ActionList ActionList1;
    private System.Windows.Forms.StatusStrip StatusStrip;
    private System.Windows.Forms.ToolStripStatusLabel MessageText;
    private System.Windows.Forms.ToolStripStatusLabel MessageType;
    private System.Windows.Forms.ToolStripStatusLabel MessageTextDivider;
    private System.Windows.Forms.ToolStripStatusLabel MessageTypeDivider;
    private Panel Panel3;
    private System.Windows.Forms.Label Label6;
    private Panel Panel6;
    private System.Windows.Forms.Button AlarmSetButton;
    private InputEdit ErrorLogFileEditor;
    private System.Windows.Forms.Label Label7;
    private Caltevan.Windows.Forms.Action AlarmSetAction;
    private InputEdit DatabaseVersionEditor;
    private System.Windows.Forms.Label Label9;
    private InputEdit SyncVersionEditor;
    private System.Windows.Forms.Label Label2;
    private Panel Panel7;
    private Panel Panel5;
    protected DevExpress.XtraGrid.GridControl gridControl;
    protected GridView gridView;
    private Panel Panel4;
    /// <summary>
    /// Grid data source; row with ValConnActive 0 is the default connection, rows 1..n follow the
    /// active list order.
    /// </summary>
    private DbConnListTable ConnConfigTable;
    private GridColumn StateColumn;
    private GridColumn NameColumn;
    private GridColumn DbTypeColumn;
    private GridColumn SourceColumn;
    private DevExpress.XtraEditors.Repository.PersistentRepository PersistentRepository1;
    private RepositoryItemImageComboBoxEx ConnStateEditor;
    private DevExpress.Utils.ImageCollection ImageCollection;
    private Panel Panel8;
    private Caltevan.Windows.Forms.Action ChangeConnAction;
    private InputEdit NomenclTypeEditor;
    private System.Windows.Forms.Label Label5;
    private InputEdit SpecialConfigEditor;
    private System.Windows.Forms.Label Label8;
    private Panel Panel9;
    private System.Windows.Forms.Button LDAPSetButton;
    private InputEdit LDAPConfigEditor;
    private System.Windows.Forms.Label Label4;
    private Caltevan.Windows.Forms.Action LDAPSetAction;
    private InputEdit DataAccessConfigEditor;

    public ConfigForm() {
      InitializeComponent();
      // Button scaling runs once for the form and once with the component container passed as
      // well, after InitializeComponent has created both.
      Utility.ScaleEditorButton(this);
      Utility.ScaleEditorButton(this, components);
      formName = GetType().FullName;
    }

    protected override void OnLoad(EventArgs e) {
      base.OnLoad(e);
      // Row height is computed once and applied to every grid on the form.
      int rowHeight = Utility.CalcGridRowHeight();
      Utility.SetGridRowHeightAll(this, rowHeight);
      ProgramVersionEditor.Text = DbConfig.ProgramVersion;
      DatabaseVersionEditor.Text = DbConfig.DatabaseVersion;
      SyncVersionEditor.Text = DbConfig.SyncVersion;
      SpecialConfigEditor.Text = DbConfig.SpecialConfig;
      NomenclTypeEditor.Text = SysConfig.Value.NomenclType.ToString();
      DataAccessConfigEditor.Text = DbConfig.GetDataAccessConfigName();
      ErrorLogFileEditor.Text = Utility.GetErrorLogFile(DbConfig.DbProcessName);
      LDAPConfigEditor.Text = Ldap.GetLDAPConfig(DbConfig.DbSettings);
      // Fill Connection Config (initialize)
      bool auth = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, formName, AccessLevel.Maintenance);
      // The default connection gets 0, list entry i gets i + 1; element [1] of each list entry is
      // the definition parsed. For example, the third entry (i = 2) becomes row 3.
      CreateConnRow(DbConfig.ConnDef, 0, auth);
      for (int i = 0; i < DbConfig.ConnActiveList.Count; i++) {
        string[] connEntry = (string[])DbConfig.ConnActiveList[i];
        CreateConnRow(connEntry[1], i + 1, auth);
      }
      // Without Maintenance rights the source column stays empty, and all rows are shaded with the
      // Info color.
      if (!auth) {
        gridView.Appearance.Row.BackColor = SystemColors.Info;
      }
    }

    private void CreateConnRow(string connDef, int connActive, bool auth) {
      // The row is filled before AddRow, so the grid never shows a half-filled row.
      DbConnListTableRow row = ConnConfigTable.NewRow();
      FillConnRow(row, connDef, connActive, auth);
      ConnConfigTable.AddRow(row);
    }

    /// <summary>
    /// Also reused on an existing row after editing, so it overwrites all four values; a missing
    /// name or type becomes an empty string.
    /// </summary>
    private static void FillConnRow(DbConnListTableRow row, string connDef, int connActive, bool auth) {
      row.ValConnActive = connActive;
      IDictionary<string, string> connConfig = DbConfig.ParseConnDef(connDef);
      string? val;
      val = DbConfig.GetConfigValue(connConfig, Strings.DBCONNCFG_NAME);
      row.ValConnName = val ?? string.Empty;
      val = DbConfig.GetConfigValue(connConfig, Strings.DBCONNCFG_DBTYPE);
      row.ValConnDbType = val ?? string.Empty;
      // Source is not even read without rights, so val stays null and the trimming below is
      // skipped.
      val = auth ? DbConfig.GetConfigValue(connConfig, Strings.DBCONNCFG_SOURCE) : null;
      if (val != null) {
        // Cuts at the first separator, found ignoring case; a separator at index 0 leaves the
        // value whole.
        if (row.ValConnDbType.Equals(Strings.DBTYPE_ORACLE) || val.Contains(Strings.DBCONFIG_SEPARATOR)) {
          // Remove all after server name for Oracle db
          int i = val.IndexOf(Strings.DBCONFIG_SEPARATOR, StringComparison.InvariantCultureIgnoreCase);
          if (i > 0) {
            val = val.Substring(0, i);
          }
        }
      }
      // The regex removes the earliest comma or at sign followed by 1 to 4 digits, and everything
      // after it: "srv,1433" becomes "srv", "host,12345" becomes "host", while "a,b" is unchanged.
      if (val != null) {
        // Remove port from Mssql
        val = Regex.Replace(val, @"(.*?)[,@](\d{1,4}.*?)$", @"$1");
      }
      row.ValConnSource = val ?? string.Empty;
    }

    protected override void OnVisibleChanged(EventArgs e) {
      base.OnVisibleChanged(e);
      // Focus goes to the grid only when the form can take it.
      if (Visible && Enabled) {
        gridControl.Focus();
      }
    }

    private void ChangeConnAction_Execute(object? sender, EventArgs e) {
      // No focused connection row means there is nothing to edit.
      DbConnListTableRow? row = gridView.GetDataRow(gridView.FocusedRowHandle) as DbConnListTableRow;
      if (row == null) {
        return;
      }
      using (DbConnEditorForm editor = new DbConnEditorForm()) {
        int connActive = Convert.ToInt32(row.ValConnActive);
        // The config section is the default one for row 0, otherwise a resource pattern formatted
        // with the row number.
        string section = connActive == 0 ? StringResources.GetString(116658341) : string.Format(StringResources.GetString(116658335), connActive.ToString());
        editor.SetOpenConfigFile(DbConfig.GetDataAccessConfigFullName(SysConfig.Value.DbConfigFile), section);
        editor.StartPosition = FormStartPosition.CenterParent;
        editor.ShowDialog(this);
        // A null result means nothing was changed, so the row keeps its old values; rights are
        // checked again at this point.
        string? connDef = editor.GetUpdatedConnDef();
        if (connDef != null) {
          bool auth = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, formName, AccessLevel.Maintenance);
          FillConnRow(row, connDef, connActive, auth);
        }
      }
    }

    private void ChangeConnAction_Update(object? sender, EventArgs e) {
      Caltevan.Windows.Forms.Action action = (Caltevan.Windows.Forms.Action)sender!;
      bool auth = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, formName, AccessLevel.Maintenance);
      // Runs whenever the ActionList refreshes, so the button follows the user's current
      // Maintenance right.
      action.Enabled = auth;
    }

    private void AlarmSetAction_Execute(object? sender, EventArgs e) {
      HelpConnection();
    }

    private void AlarmSetAction_Update(object? sender, EventArgs e) {
      Caltevan.Windows.Forms.Action action = (Caltevan.Windows.Forms.Action)sender!;
      bool auth = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, formName, AccessLevel.Invoke);
      // Needs the Invoke right and a non-empty log path; HelpConnection also checks that the file
      // exists.
      action.Enabled = auth && ErrorLogFileEditor.Text.Length > 0;
    }

    private void LDAPSetAction_Execute(object? sender, EventArgs e) {
      using (LDAPEditorForm editor = new LDAPEditorForm()) {
        editor.FillParamTable(Ldap.GetLDAPConfig(DbConfig.DbSettings));
        editor.StartPosition = FormStartPosition.CenterParent;
        editor.ShowDialog(this);
        // Reloaded from settings after the dialog closes, whatever the dialog's outcome.
        LDAPConfigEditor.Text = Ldap.GetLDAPConfig(DbConfig.DbSettings);
      }
    }

    private void LDAPSetAction_Update(object? sender, EventArgs e) {
      Caltevan.Windows.Forms.Action action = (Caltevan.Windows.Forms.Action)sender!;
      bool auth = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, formName, AccessLevel.Maintenance);
      action.Enabled = auth;
    }

    /* Other local functions */

    // Open the error log file
    private void HelpConnection() {
      try {
        // A missing file does nothing, and any failure starting notepad is swallowed by the empty
        // catch.
        if (!File.Exists(ErrorLogFileEditor.Text)) {
          return;
        }
        using (Process dbHelp = new Process()) {
          dbHelp.EnableRaisingEvents = false;
          // The path is quoted so paths with spaces reach notepad as one argument.
          dbHelp.StartInfo = new ProcessStartInfo("notepad.exe", "\"" + ErrorLogFileEditor.Text + "\"");
          dbHelp.Start();
        }
      } catch {/**/}
    }

    /* Override: ChildForm */

    public override void ParentStatusStrip(StatusStrip strip, bool visible) {
      // When shown, the parent strip is cleared and this form's status items are merged into it;
      // when hidden, the merge is reverted.
      if (visible) {
        strip.Items.Clear();
        ToolStripManager.Merge(StatusStrip, strip);
      } else {
        ToolStripManager.RevertMerge(strip, StatusStrip);
      }
      // The form's own strip stays hidden in both cases, because its items are shown through the
      // parent strip.
      StatusStrip.Visible = false;
    }

    public override void ShowMessage(PanelMessageType type, string text, string? info) {
      // Routes messages to this form's status labels, using SYSTEMERROR for the base method's last
      // argument.
      ShowMessage(MessageText, MessageType,
                  type, text, info, Strings.SYSTEMERROR);
    }

    /* Generated - don't modify */

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds all controls with layout suspended and applies localized resources. It binds the grid
    /// columns to ValConnActive, ValConnName, ValConnDbType and ValConnSource and links each button
    /// to its action. OnLoad depends on these controls already existing.
    /// </summary>
    private void InitializeComponent() {
      this.components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(ConfigForm));
      this.ChangeConnAction = new Caltevan.Windows.Forms.Action(this.components);
      this.StateColumn = new GridColumn();
      this.ConnStateEditor = new RepositoryItemImageComboBoxEx();
      this.ImageCollection = new DevExpress.Utils.ImageCollection(this.components);
      this.Panel1 = new HeaderPanel();
      this.lblSubHeading = new System.Windows.Forms.Label();
      this.lblSubHeading1 = new System.Windows.Forms.Label();
      this.Label1 = new System.Windows.Forms.Label();
      this.Panel2 = new Panel();
      this.SpecialConfigEditor = new InputEdit();
      this.Label8 = new System.Windows.Forms.Label();
      this.NomenclTypeEditor = new InputEdit();
      this.Label5 = new System.Windows.Forms.Label();
      this.SyncVersionEditor = new InputEdit();
      this.Label2 = new System.Windows.Forms.Label();
      this.DatabaseVersionEditor = new InputEdit();
      this.Label9 = new System.Windows.Forms.Label();
      this.ProgramVersionEditor = new InputEdit();
      this.Label3 = new System.Windows.Forms.Label();
      this.ChangeConnButton = new System.Windows.Forms.Button();
      this.ActionList1 = new Caltevan.Windows.Forms.ActionList(this.components);
      this.AlarmSetAction = new Caltevan.Windows.Forms.Action(this.components);
      this.LDAPSetAction = new Caltevan.Windows.Forms.Action(this.components);
      this.AlarmSetButton = new System.Windows.Forms.Button();
      this.LDAPSetButton = new System.Windows.Forms.Button();
      this.StatusStrip = new System.Windows.Forms.StatusStrip();
      this.MessageText = new System.Windows.Forms.ToolStripStatusLabel();
      this.MessageType = new System.Windows.Forms.ToolStripStatusLabel();
      this.MessageTextDivider = new System.Windows.Forms.ToolStripStatusLabel();
      this.MessageTypeDivider = new System.Windows.Forms.ToolStripStatusLabel();
      this.Panel3 = new Panel();
      this.Panel4 = new Panel();
      this.gridControl = new DevExpress.XtraGrid.GridControl();
      this.ConnConfigTable = new DbConnListTable();
      this.PersistentRepository1 = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
      this.gridView = new GridView();
      this.NameColumn = new GridColumn();
      this.DbTypeColumn = new GridColumn();
      this.SourceColumn = new GridColumn();
      this.Panel5 = new Panel();
      this.Label6 = new System.Windows.Forms.Label();
      this.Panel6 = new Panel();
      this.ErrorLogFileEditor = new InputEdit();
      this.Label7 = new System.Windows.Forms.Label();
      this.Panel7 = new Panel();
      this.DataAccessConfigEditor = new InputEdit();
      this.Panel8 = new Panel();
      this.Panel9 = new Panel();
      this.LDAPConfigEditor = new InputEdit();
      this.Label4 = new System.Windows.Forms.Label();
      (this.ConnStateEditor)!.BeginInit();
      ((ISupportInitialize)(this.ImageCollection)).BeginInit();
      (this.Panel1)!.SuspendLayout();
      (this.Panel2)!.SuspendLayout();
      this.SpecialConfigEditor!.Properties!.BeginInit();
      this.NomenclTypeEditor!.Properties!.BeginInit();
      this.SyncVersionEditor!.Properties!.BeginInit();
      this.DatabaseVersionEditor!.Properties!.BeginInit();
      this.ProgramVersionEditor!.Properties!.BeginInit();
      this.StatusStrip.SuspendLayout();
      (this.Panel3)!.SuspendLayout();
      (this.Panel4)!.SuspendLayout();
      (this.gridControl)!.BeginInit();
      (this.ConnConfigTable)!.BeginInit();
      (this.gridView)!.BeginInit();
      (this.Panel5)!.SuspendLayout();
      (this.Panel6)!.SuspendLayout();
      this.ErrorLogFileEditor!.Properties!.BeginInit();
      (this.Panel7)!.SuspendLayout();
      this.DataAccessConfigEditor!.Properties!.BeginInit();
      (this.Panel8)!.SuspendLayout();
      (this.Panel9)!.SuspendLayout();
      this.LDAPConfigEditor!.Properties!.BeginInit();
      this.SuspendLayout();
      // 
      // ChangeConnAction
      // 
      this.ChangeConnAction.Checked = false;
      this.ChangeConnAction.Enabled = true;
      this.ChangeConnAction.Hint = null;
      this.ChangeConnAction.Shortcut = System.Windows.Forms.Shortcut.None;
      resources.ApplyResources(this.ChangeConnAction, "ChangeConnAction");
      this.ChangeConnAction.Visible = true;
      this.ChangeConnAction.Execute += ChangeConnAction_Execute;
      this.ChangeConnAction.Update += ChangeConnAction_Update;
      // 
      // StateColumn
      // 
      this.StateColumn.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("StateColumn.AppearanceCell.BackColor")));
      this.StateColumn.AppearanceCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("StateColumn.AppearanceCell.ForeColor")));
      this.StateColumn.AppearanceCell.Options.HighPriority = true;
      this.StateColumn.AppearanceCell.Options.UseBackColor = true;
      this.StateColumn.AppearanceCell.Options.UseForeColor = true;
      resources.ApplyResources(this.StateColumn, "StateColumn");
      this.StateColumn.ColumnEdit = this.ConnStateEditor;
      this.StateColumn.FieldName = "ValConnActive";
      this.StateColumn.Name = "StateColumn";
      this.StateColumn.OptionsColumn.AllowEdit = false;
      this.StateColumn.OptionsColumn.AllowFocus = false;
      this.StateColumn.OptionsColumn.AllowMove = false;
      this.StateColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.StateColumn.OptionsColumn.ReadOnly = true;
      // 
      // ConnStateEditor
      // 
      resources.ApplyResources(this.ConnStateEditor, "ConnStateEditor");
      this.ConnStateEditor!.Buttons!.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ConnStateEditor.Buttons")))!)});
      this.ConnStateEditor.Items!.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ConnStateEditor.Items"), resources.GetObject("ConnStateEditor.Items1"), ((int)(resources.GetObject("ConnStateEditor.Items2"))))});
      this.ConnStateEditor.Name = "ConnStateEditor";
      this.ConnStateEditor.SmallImages = this.ImageCollection;
      //
      // ImageCollection
      //
      resources.ApplyResources(this.ImageCollection, "ImageCollection");
      this.ImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ImageCollection.ImageStream")));
      // 
      // Panel1
      // 
      this.Panel1.BackColor = System.Drawing.SystemColors.Window;
      this.Panel1.BackColor2 = System.Drawing.SystemColors.Window;
      this.Panel1.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
      this.Panel1.Controls.Add(this.lblSubHeading);
      this.Panel1.Controls.Add(this.lblSubHeading1);
      this.Panel1.Controls.Add(this.Label1);
      resources.ApplyResources(this.Panel1, "Panel1");
      this.Panel1.Name = "Panel1";
      // 
      // lblSubHeading
      // 
      resources.ApplyResources(this.lblSubHeading, "lblSubHeading");
      this.lblSubHeading.BackColor = System.Drawing.Color.Transparent;
      this.lblSubHeading.Name = "lblSubHeading";
      // 
      // lblSubHeading1
      // 
      resources.ApplyResources(this.lblSubHeading1, "lblSubHeading1");
      this.lblSubHeading1.BackColor = System.Drawing.Color.Transparent;
      this.lblSubHeading1.Name = "lblSubHeading1";
      // 
      // Label1
      // 
      resources.ApplyResources(this.Label1, "Label1");
      this.Label1.BackColor = System.Drawing.Color.Transparent;
      this.Label1.Name = "Label1";
      // 
      // Panel2
      // 
      this.Panel2.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
      this.Panel2.BorderSide = System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom;
      this.Panel2.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
      this.Panel2.Controls.Add(this.SpecialConfigEditor);
      this.Panel2.Controls.Add(this.Label8);
      this.Panel2.Controls.Add(this.NomenclTypeEditor);
      this.Panel2.Controls.Add(this.Label5);
      this.Panel2.Controls.Add(this.SyncVersionEditor);
      this.Panel2.Controls.Add(this.Label2);
      this.Panel2.Controls.Add(this.DatabaseVersionEditor);
      this.Panel2.Controls.Add(this.Label9);
      this.Panel2.Controls.Add(this.ProgramVersionEditor);
      this.Panel2.Controls.Add(this.Label3);
      resources.ApplyResources(this.Panel2, "Panel2");
      this.Panel2.Name = "Panel2";
      // 
      // SpecialConfigEditor
      // 
      resources.ApplyResources(this.SpecialConfigEditor, "SpecialConfigEditor");
      this.SpecialConfigEditor.Name = "SpecialConfigEditor";
      this.SpecialConfigEditor.Properties!.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("SpecialConfigEditor.Properties.Appearance.BackColor")));
      this.SpecialConfigEditor.Properties.Appearance.Options.UseBackColor = true;
      this.SpecialConfigEditor.Properties.ReadOnly = true;
      this.SpecialConfigEditor.TabStop = false;
      // 
      // Label8
      // 
      resources.ApplyResources(this.Label8, "Label8");
      this.Label8.Name = "Label8";
      // 
      // DatabaseVersionEditor
      // 
      resources.ApplyResources(this.DatabaseVersionEditor, "DatabaseVersionEditor");
      this.DatabaseVersionEditor.Name = "DatabaseVersionEditor";
      this.DatabaseVersionEditor.Properties!.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("DatabaseVersionEditor.Properties.Appearance.BackColor")));
      this.DatabaseVersionEditor.Properties.Appearance.Options.UseBackColor = true;
      this.DatabaseVersionEditor.Properties.ReadOnly = true;
      this.DatabaseVersionEditor.TabStop = false;
      // 
      // Label9
      // 
      resources.ApplyResources(this.Label9, "Label9");
      this.Label9.Name = "Label9";
      // 
      // NomenclTypeEditor
      // 
      resources.ApplyResources(this.NomenclTypeEditor, "NomenclTypeEditor");
      this.NomenclTypeEditor.Name = "NomenclTypeEditor";
      this.NomenclTypeEditor.Properties!.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("NomenclTypeEditor.Properties.Appearance.BackColor")));
      this.NomenclTypeEditor.Properties.Appearance.Options.UseBackColor = true;
      this.NomenclTypeEditor.Properties.ReadOnly = true;
      this.NomenclTypeEditor.TabStop = false;
      // 
      // Label5
      // 
      resources.ApplyResources(this.Label5, "Label5");
      this.Label5.Name = "Label5";
      // 
      // SyncVersionEditor
      // 
      resources.ApplyResources(this.SyncVersionEditor, "SyncVersionEditor");
      this.SyncVersionEditor.Name = "SyncVersionEditor";
      this.SyncVersionEditor.Properties!.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("SyncVersionEditor.Properties.Appearance.BackColor")));
      this.SyncVersionEditor.Properties.Appearance.Options.UseBackColor = true;
      this.SyncVersionEditor.Properties.ReadOnly = true;
      this.SyncVersionEditor.TabStop = false;
      // 
      // Label2
      // 
      resources.ApplyResources(this.Label2, "Label2");
      this.Label2.Name = "Label2";
      // 
      // ProgramVersionEditor
      // 
      resources.ApplyResources(this.ProgramVersionEditor, "ProgramVersionEditor");
      this.ProgramVersionEditor.Name = "ProgramVersionEditor";
      this.ProgramVersionEditor.Properties!.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ProgramVersionEditor.Properties.Appearance.BackColor")));
      this.ProgramVersionEditor.Properties.Appearance.Options.UseBackColor = true;
      this.ProgramVersionEditor.Properties.ReadOnly = true;
      this.ProgramVersionEditor.TabStop = false;
      // 
      // Label3
      // 
      resources.ApplyResources(this.Label3, "Label3");
      this.Label3.Name = "Label3";
      // 
      // ChangeConnButton
      // 
      this.ActionList1.SetAction(this.ChangeConnButton, this.ChangeConnAction);
      resources.ApplyResources(this.ChangeConnButton, "ChangeConnButton");
      this.ChangeConnButton.Name = "ChangeConnButton";
      this.ChangeConnButton.UseVisualStyleBackColor = true;
      // 
      // ActionList1
      // 
      this.ActionList1.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
      this.ChangeConnAction,
      this.AlarmSetAction,
      this.LDAPSetAction});
      this.ActionList1.ImageList = null;
      this.ActionList1.ShowTextOnToolBar = false;
      this.ActionList1.Tag = null;
      // 
      // AlarmSetAction
      // 
      this.AlarmSetAction.Checked = false;
      this.AlarmSetAction.Enabled = true;
      this.AlarmSetAction.Hint = null;
      this.AlarmSetAction.Shortcut = System.Windows.Forms.Shortcut.None;
      resources.ApplyResources(this.AlarmSetAction, "AlarmSetAction");
      this.AlarmSetAction.Visible = true;
      this.AlarmSetAction.Execute += AlarmSetAction_Execute;
      this.AlarmSetAction.Update += AlarmSetAction_Update;
      // 
      // LDAPSetAction
      // 
      this.LDAPSetAction.Checked = false;
      this.LDAPSetAction.Enabled = true;
      this.LDAPSetAction.Hint = null;
      this.LDAPSetAction.Shortcut = System.Windows.Forms.Shortcut.None;
      resources.ApplyResources(this.LDAPSetAction, "LDAPSetAction");
      this.LDAPSetAction.Visible = true;
      this.LDAPSetAction.Execute += LDAPSetAction_Execute;
      this.LDAPSetAction.Update += LDAPSetAction_Update;
      // 
      // AlarmSetButton
      // 
      this.ActionList1.SetAction(this.AlarmSetButton, this.AlarmSetAction);
      resources.ApplyResources(this.AlarmSetButton, "AlarmSetButton");
      this.AlarmSetButton.Name = "AlarmSetButton";
      this.AlarmSetButton.UseVisualStyleBackColor = true;
      // 
      // LDAPSetButton
      // 
      this.ActionList1.SetAction(this.LDAPSetButton, this.LDAPSetAction);
      resources.ApplyResources(this.LDAPSetButton, "LDAPSetButton");
      this.LDAPSetButton.Name = "LDAPSetButton";
      this.LDAPSetButton.UseVisualStyleBackColor = true;
      // 
      // StatusStrip
      // 
      this.StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
      this.MessageText,
      this.MessageType,
      this.MessageTextDivider,
      this.MessageTypeDivider});
      resources.ApplyResources(this.StatusStrip, "StatusStrip");
      this.StatusStrip.Name = "StatusStrip";
      // 
      // MessageText
      // 
      this.MessageText.Name = "MessageText";
      resources.ApplyResources(this.MessageText, "MessageText");
      this.MessageText.Spring = true;
      // 
      // MessageType
      // 
      resources.ApplyResources(this.MessageType, "MessageType");
      this.MessageType.BackColor = System.Drawing.SystemColors.Control;
      this.MessageType.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
      this.MessageType.Name = "MessageType";
      // 
      // MessageTextDivider
      // 
      resources.ApplyResources(this.MessageTextDivider, "MessageTextDivider");
      this.MessageTextDivider.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
      this.MessageTextDivider.Name = "MessageTextDivider";
      // 
      // MessageTypeDivider
      // 
      resources.ApplyResources(this.MessageTypeDivider, "MessageTypeDivider");
      this.MessageTypeDivider.Name = "MessageTypeDivider";
      // 
      // Panel3
      // 
      this.Panel3.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
      this.Panel3.BorderSide = System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom;
      this.Panel3.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
      this.Panel3.Controls.Add(this.Panel4);
      this.Panel3.Controls.Add(this.Panel5);
      resources.ApplyResources(this.Panel3, "Panel3");
      this.Panel3.Name = "Panel3";
      // 
      // Panel4
      // 
      this.Panel4.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
      this.Panel4.BorderSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom;
      this.Panel4.Controls.Add(this.gridControl);
      resources.ApplyResources(this.Panel4, "Panel4");
      this.Panel4.Name = "Panel4";
      // 
      // gridControl
      // 
      this.gridControl.DataSource = this.ConnConfigTable;
      resources.ApplyResources(this.gridControl, "gridControl");
      this.gridControl.ExternalRepository = this.PersistentRepository1;
      this.gridControl.MainView = this.gridView;
      this.gridControl.Name = "gridControl";
      this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
      // 
      // ConnConfigTable
      // 
      this.ConnConfigTable.Locale = new System.Globalization.CultureInfo("");
      this.ConnConfigTable.TableName = "ConnConfigTable";
      // 
      // PersistentRepository1
      // 
      this.PersistentRepository1.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ConnStateEditor});
      // 
      // gridView
      // 
      this.gridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.Empty.BackColor")));
      this.gridView.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.Empty.BackColor2")));
      this.gridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView.Appearance.Empty.GradientMode")));
      this.gridView.Appearance.Empty.Options.UseBackColor = true;
      this.gridView.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.GroupRow.BackColor")));
      this.gridView.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.GroupRow.BackColor2")));
      this.gridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView.Appearance.GroupRow.GradientMode")));
      this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
      this.gridView.BestFitMaxRowCount = 30;
      this.gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.gridView.Columns.AddRange(new GridColumn[] {
            this.StateColumn,
            this.NameColumn,
            this.DbTypeColumn,
            this.SourceColumn});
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
      this.gridView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
      // 
      // NameColumn
      // 
      resources.ApplyResources(this.NameColumn, "Name");
      this.NameColumn.FieldName = "ValConnName";
      this.NameColumn.Name = "Name";
      this.NameColumn.OptionsColumn.AllowEdit = false;
      this.NameColumn.OptionsColumn.AllowFocus = false;
      this.NameColumn.OptionsColumn.AllowMove = false;
      this.NameColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.NameColumn.OptionsColumn.ReadOnly = true;
      // 
      // DbTypeColumn
      // 
      resources.ApplyResources(this.DbTypeColumn, "DbType");
      this.DbTypeColumn.FieldName = "ValConnDbType";
      this.DbTypeColumn.Name = "DbType";
      this.DbTypeColumn.OptionsColumn.AllowEdit = false;
      this.DbTypeColumn.OptionsColumn.AllowFocus = false;
      this.DbTypeColumn.OptionsColumn.AllowMove = false;
      this.DbTypeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.DbTypeColumn.OptionsColumn.ReadOnly = true;
      // 
      // SourceColumn
      // 
      resources.ApplyResources(this.SourceColumn, "Source");
      this.SourceColumn.FieldName = "ValConnSource";
      this.SourceColumn.Name = "Source";
      this.SourceColumn.OptionsColumn.AllowEdit = false;
      this.SourceColumn.OptionsColumn.AllowFocus = false;
      this.SourceColumn.OptionsColumn.AllowMove = false;
      this.SourceColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.SourceColumn.OptionsColumn.ReadOnly = true;
      // 
      // Panel5
      // 
      this.Panel5.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
      this.Panel5.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
      this.Panel5.Controls.Add(this.ChangeConnButton);
      resources.ApplyResources(this.Panel5, "Panel5");
      this.Panel5.Name = "Panel5";
      // 
      // Label6
      // 
      resources.ApplyResources(this.Label6, "Label6");
      this.Label6.Name = "Label6";
      // 
      // Panel6
      // 
      this.Panel6.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
      this.Panel6.BorderSide = System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom;
      this.Panel6.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
      this.Panel6.Controls.Add(this.AlarmSetButton);
      this.Panel6.Controls.Add(this.ErrorLogFileEditor);
      this.Panel6.Controls.Add(this.Label7);
      resources.ApplyResources(this.Panel6, "Panel6");
      this.Panel6.Name = "Panel6";
      // 
      // ErrorLogFileEditor
      // 
      resources.ApplyResources(this.ErrorLogFileEditor, "ErrorLogFileEditor");
      this.ErrorLogFileEditor.Name = "ErrorLogFileEditor";
      this.ErrorLogFileEditor.Properties!.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ErrorLogFileEditor.Properties.Appearance.BackColor")));
      this.ErrorLogFileEditor.Properties.Appearance.Options.UseBackColor = true;
      this.ErrorLogFileEditor.Properties.ReadOnly = true;
      this.ErrorLogFileEditor.TabStop = false;
      // 
      // Label7
      // 
      resources.ApplyResources(this.Label7, "Label7");
      this.Label7.Name = "Label7";
      // 
      // Panel7
      // 
      this.Panel7.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
      this.Panel7.BorderSide = System.Windows.Forms.Border3DSide.Right;
      this.Panel7.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
      this.Panel7.Controls.Add(this.DataAccessConfigEditor);
      this.Panel7.Controls.Add(this.Label6);
      resources.ApplyResources(this.Panel7, "Panel7");
      this.Panel7.Name = "Panel7";
      // 
      // DataAccessConfigEditor
      // 
      resources.ApplyResources(this.DataAccessConfigEditor, "DataAccessConfigEditor");
      this.DataAccessConfigEditor.Name = "DataAccessConfigEditor";
      this.DataAccessConfigEditor.Properties!.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("DataAccessConfigEditor.Properties.Appearance.BackColor")));
      this.DataAccessConfigEditor.Properties.Appearance.Options.UseBackColor = true;
      this.DataAccessConfigEditor.Properties.ReadOnly = true;
      this.DataAccessConfigEditor.TabStop = false;
      // 
      // Panel8
      // 
      this.Panel8.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
      this.Panel8.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
      this.Panel8.Controls.Add(this.Panel9);
      this.Panel8.Controls.Add(this.Panel6);
      this.Panel8.Controls.Add(this.Panel3);
      this.Panel8.Controls.Add(this.Panel7);
      this.Panel8.Controls.Add(this.Panel2);
      resources.ApplyResources(this.Panel8, "Panel8");
      this.Panel8.Name = "Panel8";
      // 
      // Panel9
      // 
      this.Panel9.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
      this.Panel9.BorderSide = System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom;
      this.Panel9.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
      this.Panel9.Controls.Add(this.LDAPSetButton);
      this.Panel9.Controls.Add(this.LDAPConfigEditor);
      this.Panel9.Controls.Add(this.Label4);
      resources.ApplyResources(this.Panel9, "Panel9");
      this.Panel9.Name = "Panel9";
      // 
      // LDAPConfigEditor
      // 
      resources.ApplyResources(this.LDAPConfigEditor, "LDAPConfigEditor");
      this.LDAPConfigEditor.Name = "LDAPConfigEditor";
      this.LDAPConfigEditor.Properties!.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("LDAPConfigEditor.Properties.Appearance.BackColor")));
      this.LDAPConfigEditor.Properties.Appearance.Options.UseBackColor = true;
      this.LDAPConfigEditor.Properties.ReadOnly = true;
      this.LDAPConfigEditor.TabStop = false;
      // 
      // Label4
      // 
      resources.ApplyResources(this.Label4, "Label4");
      this.Label4.Name = "Label4";
      // 
      // ConfigForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ControlBox = false;
      this.Controls.Add(this.Panel8);
      this.Controls.Add(this.StatusStrip);
      this.Controls.Add(this.Panel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ConfigForm";
      (this.ConnStateEditor)!.EndInit();
      ((ISupportInitialize)(this.ImageCollection)).EndInit();
      (this.Panel1)!.ResumeLayout(false);
      (this.Panel1)!.PerformLayout();
      (this.Panel2)!.ResumeLayout(false);
      (this.Panel2)!.PerformLayout();
      this.SpecialConfigEditor!.Properties!.EndInit();
      this.NomenclTypeEditor!.Properties!.EndInit();
      this.SyncVersionEditor!.Properties!.EndInit();
      this.DatabaseVersionEditor!.Properties!.EndInit();
      this.ProgramVersionEditor!.Properties!.EndInit();
      this.StatusStrip.ResumeLayout(false);
      this.StatusStrip.PerformLayout();
      (this.Panel3)!.ResumeLayout(false);
      (this.Panel4)!.ResumeLayout(false);
      (this.gridControl)!.EndInit();
      (this.ConnConfigTable)!.EndInit();
      (this.gridView)!.EndInit();
      (this.Panel5)!.ResumeLayout(false);
      (this.Panel6)!.ResumeLayout(false);
      (this.Panel6)!.PerformLayout();
      this.ErrorLogFileEditor!.Properties!.EndInit();
      (this.Panel7)!.ResumeLayout(false);
      (this.Panel7)!.PerformLayout();
      this.DataAccessConfigEditor!.Properties!.EndInit();
      (this.Panel8)!.ResumeLayout(false);
      (this.Panel9)!.ResumeLayout(false);
      (this.Panel9)!.PerformLayout();
      this.LDAPConfigEditor!.Properties!.EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
