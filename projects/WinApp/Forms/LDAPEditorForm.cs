/*
 * A dialog for editing LDAP settings as name/value rows in a grid bound to a parameter table.
 * FillParamTable seeds the rows and loads a stored configuration string into them. Editing any
 * cell clears both allowTest and allowSave. The test action then either permits saving directly or
 * opens a logon dialog whose handler runs a live LDAP test. The save action stays disabled until a
 * test passes after an edit, and saving re-locks it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;

namespace WinApp.Forms {
	public class LDAPEditorForm : BaseForm {
		private System.ComponentModel.IContainer components;
		private Caltevan.Windows.Forms.HeaderPanel panelTop;
		private System.Windows.Forms.Label labelPermission;
		private System.Windows.Forms.StatusStrip panelMessage;
		private System.Windows.Forms.ToolStripStatusLabel labelMsgText;
		private System.Windows.Forms.ToolStripStatusLabel labelMessage;
		private Caltevan.Windows.Forms.Panel panelButton;
		private Caltevan.Windows.Forms.Panel panelHeader;
		private Caltevan.Windows.Forms.Panel panelDetails;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonTest;
		protected DevExpress.XtraGrid.GridControl gridControl;
		protected DevExpress.XtraGrid.Views.Grid.GridView gridView;
		private LDAPParamTable LDAPParamTable;
		private GridColumn colParamName;
		private GridColumn colParamValue;
		private GridColumn colValRequired;
		private System.Windows.Forms.OpenFileDialog OpenFileDialog;
		private System.Windows.Forms.SaveFileDialog SaveFileDialog;
		private Caltevan.Windows.Forms.ActionList aList;
		private Caltevan.Windows.Forms.Action actionSave;
		private Caltevan.Windows.Forms.Action actionTest;
		private Caltevan.Windows.Forms.Panel panelMessageText;
		private System.Windows.Forms.Label labelMessageText;
		private Caltevan.Windows.Forms.Panel panelDDResetPassword;
		private RepositoryItemImageComboBoxEx repositoryItemImageComboBoxEx1;
		private RepositoryItemInputEdit repositoryInputParamValue;

		/// <summary>
		/// The handlers are attached after InitializeComponent so that the grid and the buttons
		/// already exist.
		/// </summary>
		public LDAPEditorForm() {
			InitializeComponent();
			Utility.ScaleEditorButton(this);

			buttonOK.Click += buttonOK_Click;
			gridView.CellValueChanged += OnGridViewCellValueChanged;
			gridView.CustomRowCellEdit += OnGridViewCustomRowCellEdit;
		}	
		
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			this.Icon = SysConfig.Value.SystemIcon;
			var gridRowHeight = Utility.CalcGridRowHeight();
			Utility.SetGridRowHeightAll(this, gridRowHeight);
		}		

		/// <summary>
		/// These flags gate only the save action; the test action's state comes from
		/// CheckLDAPCompliance. Trace: an edit sets both to false; a passing test sets allowSave to
		/// true, which enables save; saving sets allowTest to true, which disables save again.
		/// </summary>
		bool allowTest = true;
		bool allowSave = false;
		
		private void OnGridViewCellValueChanged(object sender, CellValueChangedEventArgs e) {
			allowTest = false;
			allowSave = false; // values may have changed - new test required
			// If any row has a value but the default domain is empty, the domain cell gets a
			// "value missing" error; otherwise the error is cleared. Without the domain row, the
			// flags are still reset, but no error is set and the message stays.
			var paramDefaultDomain = LDAPParamTable.FindByParamName("LDAPDefaultDomain");
			if (paramDefaultDomain == null) {
				return;
			}
			bool valueIsSet = false;
			foreach (LDAPParamTableRow row in LDAPParamTable) {
				if (Field.HasValue(row.ValParamValue)) {
					valueIsSet = true;
					break;
				}
			}
			if (!Field.HasValue(paramDefaultDomain.ValParamValue) && valueIsSet) {
				paramDefaultDomain.SetColumnError(paramDefaultDomain.Table.ColParamValue, DataTableRules.ValueMissingText());
			} else {
				paramDefaultDomain.SetColumnError(paramDefaultDomain.Table.ColParamValue, string.Empty);
			}
			ShowMessage();
		}

		/// <summary>
		/// Picks the editor for each row: rows of type "PROCESS" get the image combo box, and other
		/// typed rows get the input editor. Rows with a null data type keep the column default.
		/// </summary>
		private void OnGridViewCustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e) {
			var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
			if (e.Column.FieldName == LDAPParamTable.ColParamValue.ColumnName) {
				LDAPParamTableRow row = view.GetDataRow(e.RowHandle) as LDAPParamTableRow;
				if (row == null || Convert.IsDBNull(row.ValDataType)) {
					return;
				}
				var dataType = Field.ToString(row.ValDataType);
				if (dataType == "PROCESS")	{
					e.RepositoryItem = this.repositoryItemImageComboBoxEx1;
				} else {
					e.RepositoryItem = this.repositoryInputParamValue;
				}
			}
		}

		/// <summary>
		/// Rows must exist before parsing, because keys in the configuration with no matching row
		/// are silently dropped.
		/// </summary>
		public void FillParamTable(string ldapConfig) {
			InitParamTable(LDAPParamTable);
			// evaluate parameter string and set
			var dict = Ldap.ParseLDAPConfig(ldapConfig);
			LDAPParamTableRow row = null;
		    
		    foreach (KeyValuePair<string, string> entry in dict) {
				row = LDAPParamTable.FindByParamName(entry.Key);
				if (row != null) {
					row.ValParamValue = entry.Value;
				} 
			}
			
			// !---- LDAP ----! Default Domain
			row = LDAPParamTable.FindByParamName("LDAPDefaultDomain");
			// An empty default domain falls back to the machine's NetBIOS domain.
			if ((row != null) && (!Field.HasValue(row.ValParamValue))) {
				row.ValParamValue = NativeMethods.GetMachineNetBiosDomain();
			}


			gridView.FocusedRowHandle = 0;
		}
		
		/// <summary>
		/// Clears the table and then adds the two known parameters, both marked as required.
		/// </summary>
		private static void InitParamTable(LDAPParamTable table ) {
			table.Clear();

			// !---- LDAP ----! Default Domain
			table.Rows.Add("LDAPDefaultDomain", DBNull.Value, "BOOL", true);
			table.Rows.Add("LDAPLogonType", DBNull.Value, "PROCESS", true);
		}
		
		/// <summary>
		/// Only rows with a value are included. Keys compare case-insensitively, so names differing
		/// only in case would make Add throw.
		/// </summary>
		public IDictionary<string, string> GetParamFromTable() {
			IDictionary<string, string> dict = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (LDAPParamTableRow row in LDAPParamTable) {
				if (Field.HasValue(row.ValParamValue)) {
					dict.Add(Field.ToString(row.ValParamName), Field.ToString(row.ValParamValue));
				}
			}
			return dict;
		}

		/// <summary>
		/// Clears any message, then persists the merged configuration to the database settings.
		/// Setting allowTest to true disables save until the next edit and a new passing test.
		/// </summary>
		void SaveConfig() {
			ShowMessage();

			IDictionary<string, string> dict = GetParamFromTable();
			Pellavo.Data.Rules.Ldap.SetLDAPConfig(DbConfig.DbSettings, Pellavo.Data.Rules.Ldap.MergeLDAPConfig(dict));
			allowTest = true;
			ShowMessage(PanelMessageType.Info, Strings.CONFIGSAVED);
		}
		
		void TestConfig() {
			ShowMessage();
			allowSave = false;
			// When the logon type differs from this resource string, no live test is needed and
			// saving is allowed at once.
			if (Field.ToString(LDAPParamTable.FindByParamName("LDAPLogonType").ValParamValue) != ResourceStrings.GetString(948531857)) {
				allowSave = true;
				return;
			}
			// The handler is detached before the dialog is disposed.
			using(LogonForm dlg = new LogonForm()) {
				dlg.LogonAction += LogonEventHandler;
				dlg.AllowPasswordChange = false;
				dlg.ShowMessage(PanelMessageType.Warning, Strings.LDAPLOGON);
				var dlgResult = dlg.ShowDialog(this);
				dlg.LogonAction -= LogonEventHandler;
			}
		}

		/// <summary>
		/// e.Success reports only that both user id and password are non-empty; the LDAP test
		/// result is shown as a message and, on success, sets allowSave to true.
		/// </summary>
		private void LogonEventHandler(object sender, LogonEventArgs e) {
			e.Success = (e.UserId.Length > 0 && e.Password.Length > 0);
			if (!e.Success) {
				return;
			}
			string ldapConfig = Pellavo.Data.Rules.Ldap.MergeLDAPConfig(GetParamFromTable());
			string user = default(string);
			string domain = default(string);
			if (Pellavo.Data.Rules.Ldap.LDAPTest(DbConfig.DbSettings, ldapConfig, e.UserId, e.Password, out user, out domain)) {
				allowSave = true;
				ShowMessage(PanelMessageType.Info, Strings.CONFIGOK);
			} else {
				ShowMessage(PanelMessageType.SystemError, Strings.CONFIGERROR);
			}
		}

		/// <summary>
		/// OK and Escape both close the dialog with DialogResult.No.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e) {
			DialogResult = DialogResult.No;
		}
		
		/// <summary>
		/// Escape returns true to mark the key as handled, so it does not reach the base class.
		/// </summary>
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			if (keyData == Keys.Escape) {
				DialogResult = DialogResult.No;
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
		
		/// <summary>
		/// Save is enabled only when allowSave is true and allowTest is false. Trace: if the form
		/// opens and a test passes with no edit, allowTest is still true and save stays disabled.
		/// </summary>
		void actionSave_Update(object sender, System.EventArgs e) {
			(sender as Caltevan.Windows.Forms.Action).Enabled = allowSave && !allowTest;
		}

		void actionSave_Execute(object sender, EventArgs e) {
			SaveConfig();
		}
		void actionTest_Execute(object sender, EventArgs e)	{
			TestConfig();
		}
		void actionTest_Update(object sender, System.EventArgs e) {
			(sender as Caltevan.Windows.Forms.Action).Enabled = CheckLDAPCompliance();
		}

		/// <summary>
		/// Returns false at the first required row without a value. With both seeded rows required,
		/// testing needs both to be filled.
		/// </summary>
		private bool CheckLDAPCompliance() {
			foreach (LDAPParamTableRow row in LDAPParamTable) {
				if ((row.ValRequired.Equals(true)) && (!Field.HasValue(row.ValParamValue))) {
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Routes messages to this form's two status-bar labels, with the system-error text as a
		/// fallback.
		/// </summary>
		public override void ShowMessage(PanelMessageType type, string text, string info) {
			base.ShowMessage(this.labelMsgText, this.labelMessage, type, text, info, Strings.SYSTEMERROR);
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// The grid is bound to LDAPParamTable. The Test and Save buttons are linked to actions
		/// through aList, so the actions' Update handlers drive their Enabled state.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(WinApp.Forms.LDAPEditorForm));
			this.panelTop = new Caltevan.Windows.Forms.HeaderPanel();
			this.labelPermission = new System.Windows.Forms.Label();
			this.panelMessage = new System.Windows.Forms.StatusStrip();
			this.labelMsgText = new System.Windows.Forms.ToolStripStatusLabel();
			this.labelMessage = new System.Windows.Forms.ToolStripStatusLabel();
			this.panelButton = new Caltevan.Windows.Forms.Panel();
			this.buttonOK = new System.Windows.Forms.Button();
			this.panelHeader = new Caltevan.Windows.Forms.Panel();
			this.buttonTest = new System.Windows.Forms.Button();
			this.buttonSave = new System.Windows.Forms.Button();
			this.panelDetails = new Caltevan.Windows.Forms.Panel();
			this.panelMessageText = new Caltevan.Windows.Forms.Panel();
			this.labelMessageText = new System.Windows.Forms.Label();
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.LDAPParamTable = new Pellavo.Data.Common.LDAPParamTable();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colParamName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colParamValue = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colValRequired = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemImageComboBoxEx1 = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
			this.repositoryInputParamValue = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.aList = new Caltevan.Windows.Forms.ActionList(this.components);
			this.actionTest = new Caltevan.Windows.Forms.Action(this.components);
			this.actionSave = new Caltevan.Windows.Forms.Action(this.components);
			this.panelDDResetPassword = new Caltevan.Windows.Forms.Panel();
			this.panelTop.SuspendLayout();
			this.panelMessage.SuspendLayout();
			this.panelButton.SuspendLayout();
			this.panelHeader.SuspendLayout();
			this.panelDetails.SuspendLayout();
			this.panelMessageText.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LDAPParamTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxEx1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryInputParamValue)).BeginInit();
			this.panelDDResetPassword.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.SystemColors.Window;
			this.panelTop.BackColor2 = System.Drawing.SystemColors.Window;
			this.panelTop.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.panelTop.Controls.Add(this.labelPermission);
			resources.ApplyResources(this.panelTop, "panelTop");
			this.panelTop.Name = "panelTop";
			// 
			// labelPermission
			// 
			resources.ApplyResources(this.labelPermission, "labelPermission");
			this.labelPermission.BackColor = System.Drawing.Color.Transparent;
			this.labelPermission.Name = "labelPermission";
			// 
			// panelMessage
			// 
			this.panelMessage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.labelMsgText,
									this.labelMessage});
			resources.ApplyResources(this.panelMessage, "panelMessage");
			this.panelMessage.Name = "panelMessage";
			// 
			// labelMsgText
			// 
			this.labelMsgText.Name = "labelMsgText";
			resources.ApplyResources(this.labelMsgText, "labelMsgText");
			this.labelMsgText.Spring = true;
			// 
			// labelMessage
			// 
			resources.ApplyResources(this.labelMessage, "labelMessage");
			this.labelMessage.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
			this.labelMessage.Name = "labelMessage";
			// 
			// panelButton
			// 
			this.panelButton.BorderPadding = new System.Drawing.Rectangle(0,0,0,0);
			this.panelButton.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.panelButton.Controls.Add(this.buttonOK);
			resources.ApplyResources(this.panelButton, "panelButton");
			this.panelButton.Name = "panelButton";
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Name = "buttonOK";
			// 
			// panelHeader
			// 
			this.panelHeader.BorderPadding = new System.Drawing.Rectangle(0,0,0,0);
			this.panelHeader.BorderSide = System.Windows.Forms.Border3DSide.Left;
			this.panelHeader.Controls.Add(this.buttonTest);
			this.panelHeader.Controls.Add(this.buttonSave);
			resources.ApplyResources(this.panelHeader, "panelHeader");
			this.panelHeader.Name = "panelHeader";
			// 
			// buttonTest
			// 
			this.aList.SetAction(this.buttonTest, this.actionTest);
			resources.ApplyResources(this.buttonTest, "buttonTest");
			this.buttonTest.Name = "buttonTest";
			// 
			// buttonSave
			// 
			this.aList.SetAction(this.buttonSave, this.actionSave);
			resources.ApplyResources(this.buttonSave, "buttonSave");
			this.buttonSave.Name = "buttonSave";
			// 
			// panelDetails
			// 
			this.panelDetails.BorderPadding = new System.Drawing.Rectangle(0,0,0,0);
			this.panelDetails.BorderSide = ((System.Windows.Forms.Border3DSide)((((System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top) 
									| System.Windows.Forms.Border3DSide.Right) 
									| System.Windows.Forms.Border3DSide.Bottom)));
			this.panelDetails.Controls.Add(this.panelMessageText);
			this.panelDetails.Controls.Add(this.gridControl);
			this.panelDetails.Controls.Add(this.panelHeader);
			resources.ApplyResources(this.panelDetails, "panelDetails");
			this.panelDetails.Name = "panelDetails";
			// 
			// panelMessageText
			// 
			this.panelMessageText.BackColor = System.Drawing.SystemColors.Info;
			this.panelMessageText.BorderPadding = new System.Drawing.Rectangle(0,0,0,0);
			this.panelMessageText.BorderSide = System.Windows.Forms.Border3DSide.Top;
			this.panelMessageText.Controls.Add(this.labelMessageText);
			resources.ApplyResources(this.panelMessageText, "panelMessageText");
			this.panelMessageText.Name = "panelMessageText";
			// 
			// labelMessageText
			// 
			resources.ApplyResources(this.labelMessageText, "labelMessageText");
			this.labelMessageText.Name = "labelMessageText";
			// 
			// gridControl
			// 
			this.gridControl.DataSource = this.LDAPParamTable;
			resources.ApplyResources(this.gridControl, "gridControl");
			this.gridControl.MainView = this.gridView;
			this.gridControl.Name = "gridControl";
			this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
									this.repositoryItemImageComboBoxEx1,
									this.repositoryInputParamValue});
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
									this.gridView});
			// 
			// LDAPParamTable
			// 
			this.LDAPParamTable.Locale = new System.Globalization.CultureInfo("de-CH");
			this.LDAPParamTable.TableName = "LDAPParam";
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
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
									this.colParamName,
									this.colParamValue,
									this.colValRequired});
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
			// colParamName
			// 
			resources.ApplyResources(this.colParamName, "colParamName");
			this.colParamName.FieldName = "ParamName";
			this.colParamName.Name = "colParamName";
			// 
			// colParamValue
			// 
			resources.ApplyResources(this.colParamValue, "colParamValue");
			this.colParamValue.FieldName = ResourceStrings.GetString(948520998);
			this.colParamValue.Name = "colParamValue";
			this.colParamValue.OptionsColumn.AllowMove = false;
			this.colParamValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			// 
			// colValRequired
			// 
			resources.ApplyResources(this.colValRequired, "colValRequired");
			this.colValRequired.FieldName = "ValRequired";
			this.colValRequired.Name = "colValRequired";
			// 
			// repositoryItemImageComboBoxEx1
			// 
			this.repositoryItemImageComboBoxEx1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
									new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBoxEx1.Buttons"))))});
			this.repositoryItemImageComboBoxEx1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
									new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxEx1.Items"), ((object)(resources.GetString("repositoryItemImageComboBoxEx1.Items1"))), ((int)(resources.GetObject("repositoryItemImageComboBoxEx1.Items2")))),
									new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxEx1.Items3"), ((object)(resources.GetString("repositoryItemImageComboBoxEx1.Items4"))), ((int)(resources.GetObject("repositoryItemImageComboBoxEx1.Items5"))))});
			this.repositoryItemImageComboBoxEx1.Name = "repositoryItemImageComboBoxEx1";
			// 
			// repositoryInputParamValue
			// 
			resources.ApplyResources(this.repositoryInputParamValue, "repositoryInputParamValue");
			this.repositoryInputParamValue.Name = "repositoryInputParamValue";
			// 
			// OpenFileDialog
			// 
			resources.ApplyResources(this.OpenFileDialog, "OpenFileDialog");
			this.OpenFileDialog.RestoreDirectory = true;
			// 
			// SaveFileDialog
			// 
			this.SaveFileDialog.DefaultExt = "txt";
			resources.ApplyResources(this.SaveFileDialog, "SaveFileDialog");
			this.SaveFileDialog.RestoreDirectory = true;
			this.SaveFileDialog.SupportMultiDottedExtensions = true;
			// 
			// aList
			// 
			this.aList.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
									this.actionSave,
									this.actionTest});
			this.aList.ImageList = null;
			this.aList.ShowTextOnToolBar = false;
			this.aList.Tag = null;
			// 
			// actionTest
			// 
			this.actionTest.Checked = false;
			this.actionTest.Enabled = true;
			this.actionTest.Hint = null;
			this.actionTest.Shortcut = System.Windows.Forms.Shortcut.None;
			resources.ApplyResources(this.actionTest, "actionTest");
			this.actionTest.Visible = true;
			this.actionTest.Execute += new System.EventHandler(this.actionTest_Execute);
			this.actionTest.Update += new System.EventHandler(this.actionTest_Update);
			// 
			// actionSave
			// 
			this.actionSave.Checked = false;
			this.actionSave.Enabled = true;
			resources.ApplyResources(this.actionSave, "actionSave");
			this.actionSave.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actionSave.Visible = true;
			this.actionSave.Execute += new System.EventHandler(this.actionSave_Execute);
			this.actionSave.Update += new System.EventHandler(this.actionSave_Update);
			// 
			// panelDDResetPassword
			// 
			this.panelDDResetPassword.BorderPadding = new System.Drawing.Rectangle(0,0,0,0);
			this.panelDDResetPassword.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.panelDDResetPassword.Controls.Add(this.panelDetails);
			resources.ApplyResources(this.panelDDResetPassword, "panelDDResetPassword");
			this.panelDDResetPassword.Name = "panelDDResetPassword";
			// 
			// LDAPEditorForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.panelDDResetPassword);
			this.Controls.Add(this.panelButton);
			this.Controls.Add(this.panelMessage);
			this.Controls.Add(this.panelTop);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LDAPEditorForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.panelTop.ResumeLayout(false);
			this.panelTop.PerformLayout();
			this.panelMessage.ResumeLayout(false);
			this.panelMessage.PerformLayout();
			this.panelButton.ResumeLayout(false);
			this.panelHeader.ResumeLayout(false);
			this.panelDetails.ResumeLayout(false);
			this.panelMessageText.ResumeLayout(false);
			this.panelMessageText.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LDAPParamTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxEx1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryInputParamValue)).EndInit();
			this.panelDDResetPassword.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
