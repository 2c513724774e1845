/*
 * Edits one saved report filter record in a vertical grid bound to the shared code dataset, and
 * lets the user store, copy or delete it. The caller sets the target with InitData before showing
 * the form. OnLoad then binds the shared dataset, and ShowOrAddFilter either narrows the binding
 * source to the requested ID or adds a new row with a generated ID, code and owner. Each button
 * handler first ends grid editing, then takes the current row from FocusRow and writes the table
 * back through codeDataSetRules, updating resultFilterID, which callers read through FilterID
 * after the dialog closes. Closing the form discards any unsaved added or modified row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Permissions;

using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;

using WinApp.Forms;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using Pellavo.Report.Core;

namespace Pellavo.Report
{
	/// <summary>
	/// 報表條件編輯表單。
	/// </summary>
	public class ReportFilterForm : BaseForm
	{
		#region Construct Methods

		/// <summary>
		/// 建構式。
		/// </summary>
		public ReportFilterForm()
		{
			// Must run first: the scaling and event wiring below work on the controls this
			// creates.
			InitializeComponent();

			// 依系統語系等比例調整按鈕文字
			WinApp.Forms.Utility.ScaleEditorButton(this);
			WinApp.Forms.Utility.ScaleEditorButton(this, components);

			// 依系統語系調整格線高度
			int height = WinApp.Forms.Utility.CalcGridRowHeight();	// 列高度字型的一倍以上為佳
			// The height is computed once and applied to every grid on this form.
			WinApp.Forms.Utility.SetGridRowHeightAll(this, height);

			// 指定事件
			btnOK.Click += btnOK_Click;
			btnStore.Click += btnStore_Click;
			btnCopy.Click += btnCopy_Click;
			btnDelete.Click += btnDelete_Click;

			// Runs each time the grid opens a cell editor, not once at load.
			grid.ShownEditor += Caltevan.XtraEditors.XtraVerticalGrid.SetGridEditorMaxlength;
		}

		#endregion

		#region Event Handlers

		protected override void OnLoad(EventArgs e)
		{
			// The designer-created dataset is replaced by the shared StaticDataSet.Code, so rows
			// added or edited here change data other screens see; that is why OnClosing undoes
			// unsaved changes.
			base.OnLoad(e);

			// 載入資料集並綁定，初始綁定追蹤查詢條件表格
			formDataSet = StaticDataSet.Code;
			// Rebinding is needed because the binding source still points at the designer instance
			// that was just replaced.
			DataBinding.RebindBindingSource(components, formDataSet);

			// 顯示指定的追蹤記錄
			ShowOrAddFilter(initFilterID, initReportInfo, initConditions);

			// 填寫內容選項
			WinApp.Forms.Utility.FillEnumComboBox<ReportFilterSharing>(repositoryItemImageComboBoxEx1, true);
		}

		/// <summary>
		/// Undoes unsaved work so the shared dataset is not left with a stray new row or
		/// half-edited values.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			// 結束編輯狀態，但保留之前改變的資料
			grid.CloseEditor();

			// 當有未儲存的新增或修改時放棄不存
			ReportFilterTableRow focusRow = FocusRow as ReportFilterTableRow;
			// A null row means nothing is current, for example after a delete, so there is nothing
			// to undo.
			if (focusRow != null) {
				if (focusRow.RowState == DataRowState.Added) {
					// 跳掉 unique 欄位檢查，並還原該變動
					focusRow.Table.RemoveRow(focusRow);
				}
				else if (focusRow.RowState == DataRowState.Modified) {
					// Restores the original values of an existing record that was edited but not
					// stored.
					focusRow.RejectChanges();
				}
			}

			base.OnClosing(e);
		}

		#endregion

		#region Members

		/// <summary>
		/// Built once per form; StoreData on it writes the whole filter table back for both store
		/// and delete.
		/// </summary>
		private CodeDataSetRules codeDataSetRules = new CodeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
		/// <summary>
		/// Supplies new filter IDs for both the added row and copies.
		/// </summary>
		private Pellavo.Data.Rules.IdGen idGen = new Pellavo.Data.Rules.IdGen();

		#endregion       

		#region Properties

		/// <summary>
		/// 取得對應的報表追蹤記錄 ID。
		/// </summary>
		public object FilterID
		{
			// Null until a matching record is found, a store succeeds, or after a delete clears
			// it; an added row that is never stored leaves it null.
			get { return resultFilterID; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// These hold the InitData arguments until OnLoad passes them to ShowOrAddFilter.
		/// </summary>
		private object initFilterID;
		private ReportInfo initReportInfo;
		private string initConditions;
		private object resultFilterID;

		/// <summary>
		/// 初始化追蹤記錄資料集內容。
		/// </summary>
		public void InitData(object filterID, ReportInfo reportInfo, string conditions)
		{
			// Must be called before the form loads; without it initReportInfo is null and adding a
			// new row fails.
			initFilterID = filterID;
			initReportInfo = reportInfo;
			initConditions = conditions;
		}

		/// <summary>
		/// 顯示指定的追蹤記錄，不存在時增加資料列。
		/// </summary>
		private void ShowOrAddFilter(object filterID, ReportInfo reportInfo, string conditions)
		{
			bool exist = false;

			ReportFilterTable table = formDataSet.ReportFilterTable;
			ReportFilterTableRow row = null;
			
			// 顯示指定的追蹤記錄
			if (Field.HasValue(filterID)) {
				// For an ID of 15 the filter reads the ID column name followed by "=15"; if no row
				// matches, the binding position is -1, FocusRow returns null and the warning below
				// is shown.
				bindingSource.Filter = formDataSet.ReportFilterTable.ColFilterID.ColumnName + "=" + filterID.ToString();
				row = FocusRow as ReportFilterTableRow;
				if (row != null) {
					exist = true;
					resultFilterID = filterID;
				}
				else {
					ShowMessage(PanelMessageType.Warning, WinApp.Forms.Strings.GETERROR);
				}
			}

			if (row == null) {
				// Reached both when no ID was given and when the given ID was not found, so a
				// missing record silently becomes a new one.
				row = table.NewRow();
				row.ValFilterID = idGen.NextId(DbConfig.DbSettings, table);
				row.ValReportTypeID = reportInfo.ReportTypeID;
				row.ValReportKind = (int)reportInfo.ReportKind;
				
				// 指定此筆資料的代碼 "@ReportCode-info.ValFilterID"
				row.ValFilterCode = GenFilterCode(row);
				
				// 指定通報追蹤記錄的所有權
				row.ValOwnerInit = UserCredDataSetRules.UserInit(StaticDataSet.UserCred);

				// 加入列
				table.AddRow(row);

				// 重新過濾，讓顯示從舊的追蹤記錄切換回新增的
				bindingSource.Filter = formDataSet.ReportFilterTable.ColFilterID.ColumnName + "=" + row.ValFilterID.ToString();
			}
			
			// The caller's conditions always replace those stored in the record, for existing and
			// new rows alike.
			row.ValConditions = conditions;

			// The collection check row is editable only when the row has no collection (0) or the
			// user is authorised for more than one collection.
			checkCollID.Enabled = (row.ValCollID.Equals(0) || UserCredDataSetRules.NumAuthCollections(StaticDataSet.UserCred) > 1);

			// 依目前單位及權限決定是否可修改其他使用者的記錄
			bool editable = EditAuthority(row);
			btnStore.Enabled = editable;
			// A new row is not yet stored, so copying and deleting stay off until the form is
			// reopened on a saved record.
			btnCopy.Enabled = exist;
			btnDelete.Enabled = (exist && editable);

			// 焦點移至有設定值的屬性
			grid.FocusFirst();
			grid.FocusNext();	// 輪不到第一個會出現錯誤的狀態
		}

		/// <summary>
		/// 產生對應每筆追蹤記錄的代碼。
		/// </summary>
		private string GenFilterCode(ReportFilterTableRow reportFilterTableRow)
		{
			// 指定此筆資料的代碼 "@ReportCode-FilterID"
			return String.Format("@{0}-{1}", initReportInfo.ReportCode, reportFilterTableRow.ValFilterID);
		}

		/// <summary>
		/// 取得目前焦點在那個資料列上。
		/// </summary>
		private DataRow FocusRow
		{
			get {
				// Returns null when the grid has no binding source, the position is -1 (an empty
				// filter result), or the current item is not a DataRowView.
				BindingSource bindingSource = grid.DataSource as BindingSource;
				if (bindingSource == null || bindingSource.Position < 0) return null;

				DataRowView rowView = bindingSource.Current as DataRowView;
				if (rowView == null) return null;

				return rowView.Row;
			}
		}        

		/// <summary>
		/// 依所給追蹤記錄所擁有者及目前使用者判斷是否有修改的權限。
		/// </summary>
		private bool EditAuthority(ReportFilterTableRow reportFilterTableRow)
		{
			// Editing is allowed when the record's owner initials match the current user, or the
			// user holds modify access for the role named by this resource string.
			return reportFilterTableRow.ValOwnerInit.Equals(UserCredDataSetRules.UserInit(StaticDataSet.UserCred)) ||
				UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, ResourceStrings.cj(-369999276), AccessLevel.Modify);
		}

		private void btnStore_Click(object sender, EventArgs e)
		{
			try {
				// The wait message and cursor are set before the work so they show during the
				// possibly slow store.
				base.ShowMessage(PanelMessageType.Warning, WinApp.Forms.Strings.STOREWAIT);
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

				// 結束編輯狀態，但保留之前改變的資料
				grid.CloseEditor();

				// 取得對應資料
				ReportFilterTableRow reportFilterTableRow = FocusRow as ReportFilterTableRow;
				// Returning here still runs the finally block, so the cursor is restored.
				if (reportFilterTableRow == null) return;
				
				// 寫回
				ReportFilterTable reportFilterTable = reportFilterTableRow.Table;
				// On success the stored row's ID becomes the form's result; on failure, row errors
				// on the table select the data-error message, otherwise the general store error is
				// shown.
				if (codeDataSetRules.StoreData(reportFilterTable.DataSet, reportFilterTable)) {
					resultFilterID = reportFilterTableRow.ValFilterID;
					base.ShowMessage(PanelMessageType.Info, WinApp.Forms.Strings.STOREOK);
				}
				else if (reportFilterTable.HasErrors) {
					base.ShowMessage(PanelMessageType.Error, WinApp.Forms.Strings.DATAERROR);
				}
				else {
					base.ShowMessage(PanelMessageType.Error, WinApp.Forms.Strings.STOREERROR);
				}
			}
			catch (Exception ex) {
				// The full exception text goes to the detail label rather than a dialog.
				ShowMessage(PanelMessageType.Error, WinApp.Forms.Strings.SYSTEMERROR, ex.ToString());
			}
			finally {
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}

		private void btnCopy_Click(object sender, EventArgs e)
		{
			try {
				base.ShowMessage();

				// 結束編輯狀態，但保留之前改變的資料
				grid.CloseEditor();

				// 取得對應資料
				ReportFilterTableRow reportFilterTableRow = FocusRow as ReportFilterTableRow;
				if (reportFilterTableRow == null) return;

				// 建立新資料列並指定同一欄位值
				ReportFilterTable reportFilterTable = reportFilterTableRow.Table;
				ReportFilterTableRow newRow = reportFilterTable.NewRow();
				// All column values are copied first, including conditions and sharing, then ID,
				// code and owner are overwritten below so the copy is a distinct record owned by
				// the current user.
				newRow.ItemArray = reportFilterTableRow.ItemArray;

				// 指定新的欄位值
				newRow.ValFilterID = idGen.NextId(DbConfig.DbSettings, reportFilterTable);
				newRow.ValFilterCode = GenFilterCode(newRow);
				newRow.ValOwnerInit = UserCredDataSetRules.UserInit(StaticDataSet.UserCred);

				// 加入列
				reportFilterTable.AddRow(newRow);
				// Switches the grid to the copy; the source row stays in the table unchanged.
				bindingSource.Filter = formDataSet.ReportFilterTable.ColFilterID.ColumnName + "=" + newRow.ValFilterID.ToString();

				bool editable = EditAuthority(newRow);
				btnStore.Enabled = editable;
				// The copy is unsaved, so delete and further copies are blocked, as for a new row.
				btnDelete.Enabled = false;
				btnCopy.Enabled = false;

				ShowMessage(PanelMessageType.Warning, WinApp.Forms.Strings.FILTERCOPIED);
			}
			catch (Exception ex) {
				ShowMessage(PanelMessageType.Error, WinApp.Forms.Strings.SYSTEMERROR, ex.ToString());
			}
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			try {
				// 刪除確認
				using (MsgForm msgForm = new MsgForm()) {
					msgForm.ShowIcon = MessageBoxIcon.Warning;
					msgForm.ShowMsg = WinApp.Forms.Strings.CONFIRMDELETE;
					msgForm.ShowDesc = WinApp.Forms.Strings.DELETE;
					msgForm.ShowDescBackColor = SystemColors.Info;
					msgForm.ShowButtons = MessageBoxButtons.OKCancel;
					// Any result other than Yes leaves the record untouched.
					if (msgForm.ShowDialog(this) != DialogResult.Yes) return;
				}

				ShowMessage(PanelMessageType.Warning, WinApp.Forms.Strings.DELETEWAIT);
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

				// 結束編輯狀態，但保留之前改變的資料
				grid.CloseEditor();

				// 取得對應資料
				ReportFilterTableRow reportFilterTableRow = FocusRow as ReportFilterTableRow;
				if (reportFilterTableRow == null) return;
				
				// 移除列
				ReportFilterTable reportFilterTable = reportFilterTableRow.Table;
				// For a stored row this marks it Deleted so StoreData removes it; for a row added
				// but never stored, ADO.NET removes it from the table at once.
				reportFilterTableRow.Delete();

				// 寫回
				if (codeDataSetRules.StoreData(reportFilterTable.DataSet, reportFilterTable)) {
					// The caller must not use the ID of a record that no longer exists.
					resultFilterID = null;		// 之前存在的某一記錄但在終查化 MDI 程式又被刪除時
					
					ShowMessage(PanelMessageType.Info, WinApp.Forms.Strings.DELETEOK);
				}
				else if (reportFilterTable.HasErrors) {
					base.ShowMessage(PanelMessageType.Error, WinApp.Forms.Strings.DATAERROR);
				}
				else {
					ShowMessage(PanelMessageType.Error, WinApp.Forms.Strings.DELETEERROR);
				}

				// 刪除後不允許再動作
				btnDelete.Enabled = false;
				btnCopy.Enabled = false;
				btnStore.Enabled = false;
			}
			catch (Exception ex) {
				ShowMessage(PanelMessageType.Error, WinApp.Forms.Strings.SYSTEMERROR, ex.ToString());
			}
			finally {
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The dialog always returns Yes; storing happens only through btnStore, not on
			// closing.
			DialogResult = DialogResult.Yes;
		}

		[SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.UnmanagedCode)]
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// 按下 ESC 等同按下確定
			if (keyData == Keys.Escape) {
				// Escape closes the form with the same Yes result as the OK button.
				DialogResult = DialogResult.Yes;
			}
			else {
				return base.ProcessCmdKey(ref msg, keyData);
			}

			// Returning true marks Escape as handled so the base class does not process it again.
			return true;
		}

		/// <summary>
		/// 直接顯示訊息。
		/// </summary>
		/// <param name="type">訊息類型。</param>
		/// <param name="text">主要訊息的顯示文字。</param>
		/// <param name="info">詳細訊息的顯示文字。</param>
		public override void ShowMessage(PanelMessageType type, string text, string info)
		{
			// Routes every message to the two status strip labels: main text in labelInfoMessage
			// and details in labelInfo.
			ShowMessage(labelInfoMessage, labelInfo, type, text, info, WinApp.Forms.Strings.SYSTEMERROR);
		}

		/// <summary>
		/// 清除使用過的資源。
		/// </summary>
		/// <param name="disposing">如果要釋放受控和非控制資源則為 true，如果只要釋放非控制資源則為 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Owns the binding source and repository, so disposing it in Dispose releases them too.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Caltevan.Windows.Forms.HeaderPanel headerPanel;
		private System.Windows.Forms.Label labelHeader;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel labelInfoMessage;
		private System.Windows.Forms.ToolStripStatusLabel labelInfo;
		/// <summary>
		/// Only the designer instance; OnLoad replaces it with the shared dataset.
		/// </summary>
		private CodeDataSet formDataSet;
		private DevExpress.XtraVerticalGrid.VGridControl grid;
		private System.Windows.Forms.BindingSource bindingSource;
		private Caltevan.Windows.Forms.Panel panelMain;
		private Caltevan.Windows.Forms.Panel panelGrid;
		private Caltevan.Windows.Forms.Panel panelButtons;
		private Caltevan.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnStore;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnCopy;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow1;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow2;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow3;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow4;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow5;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow6;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow7;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow1;
		private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository;
		private Caltevan.XtraEditors.RepositoryItemInputEdit repositoryItemInputEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
		private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repositoryItemImageComboBoxEx1;
		private Caltevan.XtraEditors.RepositoryItemInputEdit repositoryItemInputEditReadOnly;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties1;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties2;
		/// <summary>
		/// Bound through repositoryItemCheckEdit1, which writes 0 when checked and null when
		/// unchecked; its Enabled state is set in ShowOrAddFilter.
		/// </summary>
		private DevExpress.XtraVerticalGrid.Rows.EditorRow checkCollID;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;

		/// <summary>
		/// Builds the layout; control names, captions, bound field names and colours all come from
		/// the form's resources.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportFilterForm));
			this.headerPanel = new Caltevan.Windows.Forms.HeaderPanel();
			this.labelHeader = new System.Windows.Forms.Label();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.labelInfoMessage = new System.Windows.Forms.ToolStripStatusLabel();
			this.labelInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.grid = new DevExpress.XtraVerticalGrid.VGridControl();
			this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.formDataSet = new CodeDataSet();
			this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
			this.repositoryItemInputEdit1 = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.repositoryItemMemoExEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
			this.repositoryItemImageComboBoxEx1 = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
			this.repositoryItemInputEditReadOnly = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.editorRow1 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.editorRow2 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.editorRow3 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.editorRow4 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.editorRow5 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.checkCollID = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.editorRow6 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.editorRow7 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.multiEditorRow1 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.multiEditorRowProperties1 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties2 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.panelMain = new Caltevan.Windows.Forms.Panel();
			this.panelGrid = new Caltevan.Windows.Forms.Panel();
			this.panelButtons = new Caltevan.Windows.Forms.Panel();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnCopy = new System.Windows.Forms.Button();
			this.btnStore = new System.Windows.Forms.Button();
			this.panelBottom = new Caltevan.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.headerPanel.SuspendLayout();
			this.statusStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.formDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemInputEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxEx1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemInputEditReadOnly)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
			this.panelMain.SuspendLayout();
			this.panelGrid.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panelBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
			this.headerPanel.BackColor2 = System.Drawing.SystemColors.Window;
			this.headerPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.headerPanel.Controls.Add(this.labelHeader);
			resources.ApplyResources(this.headerPanel, ResourceStrings.cj(-369999242));
			this.headerPanel.Name = ResourceStrings.cj(-369999242);
			// 
			// labelHeader
			// 
			resources.ApplyResources(this.labelHeader, ResourceStrings.cj(-369999355));
			this.labelHeader.BackColor = System.Drawing.Color.Transparent;
			this.labelHeader.Name = ResourceStrings.cj(-369999355);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.labelInfoMessage,
				this.labelInfo});
			resources.ApplyResources(this.statusStrip, ResourceStrings.cj(-369999329));
			this.statusStrip.Name = ResourceStrings.cj(-369999329);
			// 
			// labelInfoMessage
			// 
			this.labelInfoMessage.Name = ResourceStrings.cj(-369999315);
			resources.ApplyResources(this.labelInfoMessage, ResourceStrings.cj(-369999315));
			this.labelInfoMessage.Spring = true;
			// 
			// labelInfo
			// 
			resources.ApplyResources(this.labelInfo, ResourceStrings.cj(-369999299));
			this.labelInfo.BackColor = System.Drawing.SystemColors.Control;
			this.labelInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.labelInfo.Name = ResourceStrings.cj(-369999299);
			// 
			// grid
			// 
			this.grid.Appearance.BandBorder.Options.UseBackColor = true;
			this.grid.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(ResourceStrings.cj(-369998894))));
			this.grid.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(ResourceStrings.cj(-369998855))));
			this.grid.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(ResourceStrings.cj(-369998939))));
			this.grid.Appearance.Empty.Options.UseBackColor = true;
			this.grid.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject(ResourceStrings.cj(-369999017))));
			this.grid.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(ResourceStrings.cj(-369999097))));
			this.grid.Appearance.FocusedRow.Options.UseBackColor = true;
			this.grid.Appearance.FocusedRow.Options.UseForeColor = true;
			this.grid.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject(ResourceStrings.cj(-369999049))));
			this.grid.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(ResourceStrings.cj(-369998615))));
			this.grid.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.grid.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.grid.Appearance.ReadOnlyRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(ResourceStrings.cj(-369998685))));
			this.grid.Appearance.ReadOnlyRow.Options.UseForeColor = true;
			this.grid.Appearance.RowHeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject(ResourceStrings.cj(-369998768))));
			this.grid.Appearance.RowHeaderPanel.Options.UseBackColor = true;
			resources.ApplyResources(this.grid, ResourceStrings.cj(-369998844));
			this.grid.DataSource = this.bindingSource;
			this.grid.ExternalRepository = this.persistentRepository;
			this.grid.MinimumSize = new System.Drawing.Size(10, 10);
			this.grid.Name = ResourceStrings.cj(-369998844);
			this.grid.OptionsView.FixRowHeaderPanelWidth = true;
			this.grid.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
				this.editorRow1,
				this.editorRow2,
				this.editorRow3,
				this.editorRow4,
				this.editorRow5,
				this.checkCollID,
				this.editorRow6,
				this.editorRow7,
				this.multiEditorRow1});
			// 
			// bindingSource
			// 
			this.bindingSource.DataMember = ResourceStrings.cj(-369998828);
			this.bindingSource.DataSource = this.formDataSet;
			// 
			// formDataSet
			// 
			this.formDataSet.DataSetName = ResourceStrings.cj(-369998805);
			this.formDataSet.EnforceConstraints = false;
			this.formDataSet.Locale = new System.Globalization.CultureInfo(ResourceStrings.cj(-369998791));
			this.formDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// persistentRepository
			// 
			this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.repositoryItemInputEdit1,
				this.repositoryItemMemoExEdit1,
				this.repositoryItemImageComboBoxEx1,
				this.repositoryItemInputEditReadOnly,
				this.repositoryItemCheckEdit1});
			// 
			// repositoryItemInputEdit1
			// 
			this.repositoryItemInputEdit1.Appearance.Options.UseTextOptions = true;
			this.repositoryItemInputEdit1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.repositoryItemInputEdit1.InputData = Caltevan.XtraEditors.InputData.Number;
			this.repositoryItemInputEdit1.Name = ResourceStrings.cj(-369998395);
			// 
			// repositoryItemMemoExEdit1
			// 
			this.repositoryItemMemoExEdit1.AcceptsReturn = false;
			this.repositoryItemMemoExEdit1.AcceptsTab = false;
			this.repositoryItemMemoExEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(ResourceStrings.cj(-369998373)))))});
			this.repositoryItemMemoExEdit1.Name = ResourceStrings.cj(-369998351);
			this.repositoryItemMemoExEdit1.PopupFormSize = new System.Drawing.Size(600, 200);
			this.repositoryItemMemoExEdit1.ShowIcon = false;
			// 
			// repositoryItemImageComboBoxEx1
			// 
			this.repositoryItemImageComboBoxEx1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(ResourceStrings.cj(-369998457)))))});
			this.repositoryItemImageComboBoxEx1.Name = ResourceStrings.cj(-369998432);
			this.repositoryItemImageComboBoxEx1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			// 
			// repositoryItemInputEditReadOnly
			// 
			this.repositoryItemInputEditReadOnly.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(ResourceStrings.cj(-369998411))));
			this.repositoryItemInputEditReadOnly.Appearance.Options.UseBackColor = true;
			this.repositoryItemInputEditReadOnly.AppearanceFocused.BackColor = ((System.Drawing.Color)(resources.GetObject(ResourceStrings.cj(-369998500))));
			this.repositoryItemInputEditReadOnly.AppearanceFocused.Options.UseBackColor = true;
			this.repositoryItemInputEditReadOnly.Name = ResourceStrings.cj(-369998578);
			this.repositoryItemInputEditReadOnly.ReadOnly = true;
			// 
			// repositoryItemCheckEdit1
			// 
			resources.ApplyResources(this.repositoryItemCheckEdit1, ResourceStrings.cj(-369998564));
			this.repositoryItemCheckEdit1.Name = ResourceStrings.cj(-369998564);
			this.repositoryItemCheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
			this.repositoryItemCheckEdit1.ValueChecked = 0;
			this.repositoryItemCheckEdit1.ValueUnchecked = null;
			// 
			// editorRow1
			// 
			this.editorRow1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(ResourceStrings.cj(-369998547))));
			this.editorRow1.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.editorRow1, ResourceStrings.cj(-369998118));
			this.editorRow1.Properties.Caption = resources.GetString(ResourceStrings.cj(-369998098));
			this.editorRow1.Properties.FieldName = ResourceStrings.cj(-369998191);
			this.editorRow1.Properties.RowEdit = this.repositoryItemInputEditReadOnly;
			// 
			// editorRow2
			// 
			resources.ApplyResources(this.editorRow2, ResourceStrings.cj(-369998170));
			this.editorRow2.Properties.Caption = resources.GetString(ResourceStrings.cj(-369998150));
			this.editorRow2.Properties.FieldName = ResourceStrings.cj(-369998243);
			// 
			// editorRow3
			// 
			resources.ApplyResources(this.editorRow3, ResourceStrings.cj(-369998222));
			this.editorRow3.Properties.Caption = resources.GetString(ResourceStrings.cj(-369998329));
			this.editorRow3.Properties.FieldName = ResourceStrings.cj(-369998289);
			this.editorRow3.Properties.RowEdit = this.repositoryItemMemoExEdit1;
			// 
			// editorRow4
			// 
			resources.ApplyResources(this.editorRow4, ResourceStrings.cj(-369998275));
			this.editorRow4.Properties.Caption = resources.GetString(ResourceStrings.cj(-369997871));
			this.editorRow4.Properties.FieldName = ResourceStrings.cj(-369997832);
			// 
			// editorRow5
			// 
			resources.ApplyResources(this.editorRow5, ResourceStrings.cj(-369997943));
			this.editorRow5.Properties.Caption = resources.GetString(ResourceStrings.cj(-369997917));
			this.editorRow5.Properties.FieldName = ResourceStrings.cj(-369998008);
			// 
			// checkCollID
			// 
			resources.ApplyResources(this.checkCollID, ResourceStrings.cj(-369997985));
			this.checkCollID.Properties.Caption = resources.GetString(ResourceStrings.cj(-369997969));
			this.checkCollID.Properties.FieldName = ResourceStrings.cj(-369998062);
			this.checkCollID.Properties.RowEdit = this.repositoryItemCheckEdit1;
			// 
			// editorRow6
			// 
			resources.ApplyResources(this.editorRow6, ResourceStrings.cj(-369998049));
			this.editorRow6.Properties.Caption = resources.GetString(ResourceStrings.cj(-369998036));
			this.editorRow6.Properties.FieldName = ResourceStrings.cj(-369997616);
			this.editorRow6.Properties.RowEdit = this.repositoryItemImageComboBoxEx1;
			// 
			// editorRow7
			// 
			this.editorRow7.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(ResourceStrings.cj(-369997598))));
			this.editorRow7.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.editorRow7, ResourceStrings.cj(-369997686));
			this.editorRow7.Properties.Caption = resources.GetString(ResourceStrings.cj(-369997671));
			this.editorRow7.Properties.FieldName = ResourceStrings.cj(-369997757);
			this.editorRow7.Properties.RowEdit = this.repositoryItemInputEditReadOnly;
			// 
			// multiEditorRow1
			// 
			resources.ApplyResources(this.multiEditorRow1, ResourceStrings.cj(-369997741));
			this.multiEditorRow1.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
				this.multiEditorRowProperties1,
				this.multiEditorRowProperties2});
			// 
			// multiEditorRowProperties1
			// 
			resources.ApplyResources(this.multiEditorRowProperties1, ResourceStrings.cj(-369997723));
			this.multiEditorRowProperties1.FieldName = ResourceStrings.cj(-369997819);
			// 
			// multiEditorRowProperties2
			// 
			resources.ApplyResources(this.multiEditorRowProperties2, ResourceStrings.cj(-369997801));
			this.multiEditorRowProperties2.FieldName = ResourceStrings.cj(-369997769);
			this.multiEditorRowProperties2.RowEdit = this.repositoryItemInputEdit1;
			// 
			// panelMain
			// 
			this.panelMain.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.panelMain.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.panelMain.Controls.Add(this.panelGrid);
			this.panelMain.Controls.Add(this.panelButtons);
			resources.ApplyResources(this.panelMain, ResourceStrings.cj(-369997375));
			this.panelMain.Name = ResourceStrings.cj(-369997375);
			// 
			// panelGrid
			// 
			this.panelGrid.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.panelGrid.BorderSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom;
			this.panelGrid.Controls.Add(this.grid);
			resources.ApplyResources(this.panelGrid, ResourceStrings.cj(-369997358));
			this.panelGrid.Name = ResourceStrings.cj(-369997358);
			// 
			// panelButtons
			// 
			this.panelButtons.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.panelButtons.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.panelButtons.Controls.Add(this.btnDelete);
			this.panelButtons.Controls.Add(this.btnCopy);
			this.panelButtons.Controls.Add(this.btnStore);
			resources.ApplyResources(this.panelButtons, ResourceStrings.cj(-369997345));
			this.panelButtons.Name = ResourceStrings.cj(-369997345);
			// 
			// btnDelete
			// 
			resources.ApplyResources(this.btnDelete, ResourceStrings.cj(-369997336));
			this.btnDelete.Name = ResourceStrings.cj(-369997336);
			// 
			// btnCopy
			// 
			resources.ApplyResources(this.btnCopy, ResourceStrings.cj(-369997320));
			this.btnCopy.Name = ResourceStrings.cj(-369997320);
			// 
			// btnStore
			// 
			resources.ApplyResources(this.btnStore, ResourceStrings.cj(-369997430));
			this.btnStore.Name = ResourceStrings.cj(-369997430);
			// 
			// panelBottom
			// 
			this.panelBottom.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.panelBottom.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.panelBottom.Controls.Add(this.btnOK);
			resources.ApplyResources(this.panelBottom, ResourceStrings.cj(-369997420));
			this.panelBottom.Name = ResourceStrings.cj(-369997420);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, ResourceStrings.cj(-369997407));
			this.btnOK.Name = ResourceStrings.cj(-369997407);
			// 
			// ReportFilterForm
			// 
			resources.ApplyResources(this, ResourceStrings.cj(-369997392));
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.panelMain);
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.headerPanel);
			this.MaximizeBox = false;
			this.Name = ResourceStrings.cj(-369997380);
			this.ShowInTaskbar = false;
			this.Tag = string.Empty;
			this.headerPanel.ResumeLayout(false);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.formDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemInputEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxEx1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemInputEditReadOnly)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
			this.panelMain.ResumeLayout(false);
			this.panelGrid.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelBottom.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
