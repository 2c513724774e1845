using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraVerticalGrid.Rows;
using Caltevan.XtraEditors;
using Pellavo.Data.Common;
using Action = Caltevan.Windows.Forms.Action;

namespace WinApp.Forms
{
    /// <summary>
    /// Designer half of CollTaskForm: the task (parent, vertical grid), its entries (child grid),
    /// the search list, the editors and the task actions. Columns and rows are bound to the
    /// columns of the typed tables; properties are set in code.
    /// </summary>
    partial class CollTaskForm
    {
        private IContainer components;

        private EventDataSet m_Data;
        private EventSeekDataSet m_Seek;
        private BindingSource bsParent;
        private BindingSource bsChild;
        private BindingSource bsSeek;
        private BindingSource bsCodeListEventTypeForm;
        private BindingSource bsCollExtContactSeek;

        // Search list columns.
        private GridColumn gcSeek_No;
        private GridColumn gcSeek_Name;
        private GridColumn gcSeek_Status;
        private GridColumn gcSeek_Start;
        private GridColumn gcSeek_End;

        // Task rows.
        private EditorRow rowEventNo;
        private EditorRow rowEventName;
        private EditorRow rowEventType;
        private EditorRow rowEventStatus;
        private EditorRow rowEventStatusDate;
        private EditorRow rowPriority;
        private EditorRow rowContact;
        private EditorRow rowOwner;
        private EditorRow rowStartDate;
        private EditorRow rowEndDate;
        private EditorRow rowDescr;
        private EditorRow rowComment;

        // Entry columns.
        private GridColumn gcChild_Kind;
        private GridColumn gcChild_Name;
        private GridColumn gcChild_Info1;
        private GridColumn gcChild_Info2;
        private GridColumn gcChild_Status;
        private GridColumn gcChild_Comment;
        private GridColumn gcChild_Image;

        // Editors.
        private RepositoryItemButtonInputEdit rteButtonSeek;
        private RepositoryItemGridLookupEditEx rteExtContactSeek;
        private DevExpress.XtraGrid.Views.Grid.GridView gvExtContactSeek;
        private GridColumn gcContact_Code;
        private GridColumn gcContact_Name;
        private GridColumn gcContact_Status;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit rteNoteSeek;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit rteImageSeek;
        private RepositoryItemImageComboBoxEx rteEventStatus;
        private RepositoryItemImageComboBoxEx rteEventPriority;
        private RepositoryItemImageComboBoxEx rteEntryStatus;
        private RepositoryItemImageComboBoxEx rteExtContactStatus;
        private RepositoryItemImageComboBoxEx rteEntrykindForm;
        private RepositoryItemLookDynEdit rteEventType;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rteDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit rteMemo;

        // Header controls.
        private ImageComboBoxEditEx bedEntrykindSeek;
        private SimpleButton btnGotoChild;
        private ToggleButton tgbEntrySound;
        private SimpleButton btnMoveUp;
        private SimpleButton btnMoveDown;
        private SimpleButton btnRefreshSelected;

        // Task actions.
        private Caltevan.Windows.Forms.ActionList actTask;
        private Action actGotoParent;
        private Action actMoveSelectedUp;
        private Action actMoveSelectedDown;
        private Action actRefreshSelected;
        private Action actChildState;

        private void InitializeComponent()
        {
            this.components = new Container();
            this.m_Data = new EventDataSet();
            this.m_Seek = new EventSeekDataSet();
            this.bsParent = new BindingSource(this.components);
            this.bsChild = new BindingSource(this.components);
            this.bsSeek = new BindingSource(this.components);
            this.bsCodeListEventTypeForm = new BindingSource(this.components);
            this.bsCollExtContactSeek = new BindingSource(this.components);
            this.gcSeek_No = new GridColumn();
            this.gcSeek_Name = new GridColumn();
            this.gcSeek_Status = new GridColumn();
            this.gcSeek_Start = new GridColumn();
            this.gcSeek_End = new GridColumn();
            this.rowEventNo = new EditorRow();
            this.rowEventName = new EditorRow();
            this.rowEventType = new EditorRow();
            this.rowEventStatus = new EditorRow();
            this.rowEventStatusDate = new EditorRow();
            this.rowPriority = new EditorRow();
            this.rowContact = new EditorRow();
            this.rowOwner = new EditorRow();
            this.rowStartDate = new EditorRow();
            this.rowEndDate = new EditorRow();
            this.rowDescr = new EditorRow();
            this.rowComment = new EditorRow();
            this.gcChild_Kind = new GridColumn();
            this.gcChild_Name = new GridColumn();
            this.gcChild_Info1 = new GridColumn();
            this.gcChild_Info2 = new GridColumn();
            this.gcChild_Status = new GridColumn();
            this.gcChild_Comment = new GridColumn();
            this.gcChild_Image = new GridColumn();
            this.rteButtonSeek = new RepositoryItemButtonInputEdit();
            this.rteExtContactSeek = new RepositoryItemGridLookupEditEx();
            this.gvExtContactSeek = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcContact_Code = new GridColumn();
            this.gcContact_Name = new GridColumn();
            this.gcContact_Status = new GridColumn();
            this.rteNoteSeek = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.rteImageSeek = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.rteEventStatus = new RepositoryItemImageComboBoxEx();
            this.rteEventPriority = new RepositoryItemImageComboBoxEx();
            this.rteEntryStatus = new RepositoryItemImageComboBoxEx();
            this.rteExtContactStatus = new RepositoryItemImageComboBoxEx();
            this.rteEntrykindForm = new RepositoryItemImageComboBoxEx();
            this.rteEventType = new RepositoryItemLookDynEdit();
            this.rteDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.rteMemo = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.bedEntrykindSeek = new ImageComboBoxEditEx();
            this.btnGotoChild = new SimpleButton();
            this.tgbEntrySound = new ToggleButton();
            this.btnMoveUp = new SimpleButton();
            this.btnMoveDown = new SimpleButton();
            this.btnRefreshSelected = new SimpleButton();
            this.actTask = new Caltevan.Windows.Forms.ActionList(this.components);
            this.actGotoParent = new Action(this.components);
            this.actMoveSelectedUp = new Action(this.components);
            this.actMoveSelectedDown = new Action(this.components);
            this.actRefreshSelected = new Action(this.components);
            this.actChildState = new Action(this.components);
            ((ISupportInitialize)(this.m_Data)).BeginInit();
            ((ISupportInitialize)(this.m_Seek)).BeginInit();
            ((ISupportInitialize)(this.bsParent)).BeginInit();
            ((ISupportInitialize)(this.bsChild)).BeginInit();
            ((ISupportInitialize)(this.bsSeek)).BeginInit();
            ((ISupportInitialize)(this.bsCodeListEventTypeForm)).BeginInit();
            ((ISupportInitialize)(this.bsCollExtContactSeek)).BeginInit();
            ((ISupportInitialize)(this.grdParent)).BeginInit();
            ((ISupportInitialize)(this.grdChild)).BeginInit();
            ((ISupportInitialize)(this.gvChild)).BeginInit();
            ((ISupportInitialize)(this.gcSeekList)).BeginInit();
            ((ISupportInitialize)(this.gvSeekList)).BeginInit();
            ((ISupportInitialize)(this.gvExtContactSeek)).BeginInit();
            ((ISupportInitialize)(this.bedEntrykindSeek.Properties)).BeginInit();
            this.headerPanel1.SuspendLayout();
            this.headerPanel2.SuspendLayout();
            this.SuspendLayout();

            CollEventTable tblEvent = this.m_Data.CollEventTable;
            CollEventEntryTable tblEntry = this.m_Data.CollEventEntryTable;
            CollEvent01View tblSeek = this.m_Seek.CollEvent01View;

            //
            // data and binding sources
            //
            this.m_Data.DataSetName = "EventDataSet";
            this.m_Seek.DataSetName = "EventSeekDataSet";
            this.bsParent.DataSource = this.m_Data;
            this.bsParent.DataMember = tblEvent.TableName;
            this.bsChild.DataSource = this.m_Data;
            this.bsChild.DataMember = tblEntry.TableName;
            this.bsSeek.DataSource = this.m_Seek;
            this.bsSeek.DataMember = tblSeek.TableName;
            this.bsCodeListEventTypeForm.DataSource = this.dsCode;
            this.bsCodeListEventTypeForm.DataMember = this.dsCode.CodeListTable.TableName;
            this.bsCollExtContactSeek.DataSource = this.dsCode;
            this.bsCollExtContactSeek.DataMember = this.dsCode.ExtContactTable.TableName;

            //
            // editors
            //
            this.rteButtonSeek.Name = "rteButtonSeek";
            this.rteButtonSeek.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton() });

            this.gcContact_Code.FieldName = this.dsCode.ExtContactTable.ColContactCode.ColumnName;
            this.gcContact_Code.Name = "gcContact_Code";
            this.gcContact_Code.Visible = true;
            this.gcContact_Code.VisibleIndex = 0;
            this.gcContact_Name.FieldName = this.dsCode.ExtContactTable.ColContactNameFull.ColumnName;
            this.gcContact_Name.Name = "gcContact_Name";
            this.gcContact_Name.Visible = true;
            this.gcContact_Name.VisibleIndex = 1;
            this.gcContact_Status.ColumnEdit = this.rteExtContactStatus;
            this.gcContact_Status.FieldName = this.dsCode.ExtContactTable.ColStatus.ColumnName;
            this.gcContact_Status.Name = "gcContact_Status";
            this.gcContact_Status.Visible = true;
            this.gcContact_Status.VisibleIndex = 2;
            this.gvExtContactSeek.Columns.AddRange(new GridColumn[] {
                this.gcContact_Code, this.gcContact_Name, this.gcContact_Status });
            this.gvExtContactSeek.Name = "gvExtContactSeek";
            this.gvExtContactSeek.OptionsView.ShowGroupPanel = false;
            this.gvExtContactSeek.OptionsView.ShowIndicator = false;
            this.rteExtContactSeek.Name = "rteExtContactSeek";
            this.rteExtContactSeek.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis) });
            this.rteExtContactSeek.DataSource = this.bsCollExtContactSeek;
            this.rteExtContactSeek.DisplayMember = this.dsCode.ExtContactTable.ColContactNameFull.ColumnName;
            this.rteExtContactSeek.ValueMember = this.dsCode.ExtContactTable.ColContactID.ColumnName;
            this.rteExtContactSeek.ImmediatePopup = true;
            this.rteExtContactSeek.PopupFormSize = new Size(600, 0);
            this.rteExtContactSeek.View = this.gvExtContactSeek;

            this.rteNoteSeek.Name = "rteNoteSeek";
            this.rteNoteSeek.ShowIcon = false;
            this.rteImageSeek.Name = "rteImageSeek";
            this.rteImageSeek.PictureStoreMode = DevExpress.XtraEditors.Controls.PictureStoreMode.ByteArray;
            this.rteImageSeek.PopupFormSize = new Size(300, 300);
            this.rteImageSeek.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.rteEventStatus.Name = "rteEventStatus";
            this.rteEventPriority.Name = "rteEventPriority";
            this.rteEntryStatus.Name = "rteEntryStatus";
            this.rteExtContactStatus.Name = "rteExtContactStatus";
            this.rteEntrykindForm.Name = "rteEntrykindForm";
            this.rteEventType.Name = "rteEventType";
            this.rteEventType.DataSource = this.bsCodeListEventTypeForm;
            this.rteEventType.DisplayMember = this.dsCode.CodeListTable.ColCodeName.ColumnName;
            this.rteEventType.ValueMember = this.dsCode.CodeListTable.ColCodeID.ColumnName;
            this.rteDate.Name = "rteDate";
            this.rteMemo.Name = "rteMemo";
            this.rteMemo.ShowIcon = false;
            this.grdChild.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.rteButtonSeek, this.rteNoteSeek, this.rteImageSeek, this.rteEntryStatus, this.rteEntrykindForm });
            this.grdParent.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.rteExtContactSeek, this.rteExtContactStatus, this.rteEventStatus, this.rteEventPriority,
                this.rteEventType, this.rteDate, this.rteMemo });

            //
            // grdParent: the task
            //
            this.grdParent.DataSource = this.bsParent;
            SetRow(this.rowEventNo, tblEvent.ColEventNo, null);
            this.rowEventNo.Properties.ReadOnly = true;
            SetRow(this.rowEventName, tblEvent.ColEventName, null);
            SetRow(this.rowEventType, tblEvent.ColEventTypeID, this.rteEventType);
            SetRow(this.rowEventStatus, tblEvent.ColEventStatus, this.rteEventStatus);
            SetRow(this.rowEventStatusDate, tblEvent.ColEventStatusDate, this.rteDate);
            SetRow(this.rowPriority, tblEvent.ColPriority, this.rteEventPriority);
            SetRow(this.rowContact, tblEvent.ColContactID, this.rteExtContactSeek);
            SetRow(this.rowOwner, tblEvent.ColOwnerInit, null);
            SetRow(this.rowStartDate, tblEvent.ColStartDate, this.rteDate);
            SetRow(this.rowEndDate, tblEvent.ColEndDate, this.rteDate);
            SetRow(this.rowDescr, tblEvent.ColDescr, this.rteMemo);
            SetRow(this.rowComment, tblEvent.ColComment, this.rteMemo);
            this.grdParent.Rows.AddRange(new BaseRow[] {
                this.rowEventNo, this.rowEventName, this.rowEventType, this.rowEventStatus, this.rowEventStatusDate,
                this.rowPriority, this.rowContact, this.rowOwner, this.rowStartDate, this.rowEndDate,
                this.rowDescr, this.rowComment });

            //
            // grdChild: the entries
            //
            this.grdChild.DataSource = this.bsChild;
            SetColumn(this.gcChild_Kind, tblEntry.ColEntryKind, this.rteEntrykindForm, 0, 110);
            SetColumn(this.gcChild_Name, tblEntry.ColEntryName, this.rteButtonSeek, 1, 180);
            SetColumn(this.gcChild_Info1, tblEntry.ColEntryInfo1, null, 2, 160);
            this.gcChild_Info1.OptionsColumn.AllowEdit = false;
            SetColumn(this.gcChild_Info2, tblEntry.ColEntryInfo2, null, 3, 160);
            this.gcChild_Info2.OptionsColumn.AllowEdit = false;
            SetColumn(this.gcChild_Status, tblEntry.ColEntryStatus, this.rteEntryStatus, 4, 100);
            SetColumn(this.gcChild_Comment, tblEntry.ColComment, this.rteNoteSeek, 5, 200);
            SetColumn(this.gcChild_Image, tblEntry.ColImageThumb, this.rteImageSeek, 6, 60);
            this.gvChild.Columns.AddRange(new GridColumn[] {
                this.gcChild_Kind, this.gcChild_Name, this.gcChild_Info1, this.gcChild_Info2,
                this.gcChild_Status, this.gcChild_Comment, this.gcChild_Image });

            //
            // gcSeekList: the search result
            //
            this.gcSeekList.DataSource = this.bsSeek;
            SetColumn(this.gcSeek_No, tblSeek.ColEventNo, null, 0, 60);
            SetColumn(this.gcSeek_Name, tblSeek.ColEventName, null, 1, 200);
            SetColumn(this.gcSeek_Status, tblSeek.ColEventStatus, this.rteEventStatus, 2, 90);
            SetColumn(this.gcSeek_Start, tblSeek.ColStartDate, null, 3, 90);
            SetColumn(this.gcSeek_End, tblSeek.ColEndDate, null, 4, 90);
            this.gvSeekList.Columns.AddRange(new GridColumn[] {
                this.gcSeek_No, this.gcSeek_Name, this.gcSeek_Status, this.gcSeek_Start, this.gcSeek_End });
            this.gcSeekList.RepositoryItems.Add(this.rteEventStatus);

            //
            // header controls
            //
            this.bedEntrykindSeek.Name = "bedEntrykindSeek";
            this.bedEntrykindSeek.Size = new Size(130, 20);
            this.bedEntrykindSeek.Dock = DockStyle.Right;
            this.btnGotoChild.Name = "btnGotoChild";
            this.btnGotoChild.Size = new Size(24, 20);
            this.btnGotoChild.Dock = DockStyle.Right;
            this.btnGotoChild.Image = ImageResources.MapImage();
            this.tgbEntrySound.Name = "tgbEntrySound";
            this.tgbEntrySound.Size = new Size(24, 20);
            this.tgbEntrySound.Dock = DockStyle.Right;
            this.tgbEntrySound.Down = false;
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new Size(24, 20);
            this.btnMoveUp.Dock = DockStyle.Right;
            this.btnMoveUp.Image = ImageResources.MoveUpImage();
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new Size(24, 20);
            this.btnMoveDown.Dock = DockStyle.Right;
            this.btnMoveDown.Image = ImageResources.MoveDownImage();
            this.btnRefreshSelected.Name = "btnRefreshSelected";
            this.btnRefreshSelected.Size = new Size(24, 20);
            this.btnRefreshSelected.Dock = DockStyle.Right;
            this.btnRefreshSelected.Image = ImageResources.RefreshImage();
            this.headerPanel2.Controls.Add(this.btnGotoChild);
            this.headerPanel1.Controls.Add(this.bedEntrykindSeek);
            this.headerPanel1.Controls.Add(this.tgbEntrySound);
            this.headerPanel1.Controls.Add(this.btnRefreshSelected);
            this.headerPanel1.Controls.Add(this.btnMoveDown);
            this.headerPanel1.Controls.Add(this.btnMoveUp);

            //
            // actions
            //
            this.actGotoParent.Execute += new System.EventHandler(this.UpdateMapView);
            this.actGotoParent.Update += new System.EventHandler(this.ActGotoParentUpdate);
            this.actMoveSelectedUp.Execute += new System.EventHandler(this.ActMoveSelectedUpExecute);
            this.actMoveSelectedUp.Update += new System.EventHandler(this.ActMoveSelectedUpUpdate);
            this.actMoveSelectedDown.Execute += new System.EventHandler(this.ActMoveSelectedDownExecute);
            this.actMoveSelectedDown.Update += new System.EventHandler(this.ActMoveSelectedDownUpdate);
            this.actRefreshSelected.Execute += new System.EventHandler(this.ActRefreshSelectedExecute);
            this.actRefreshSelected.Update += new System.EventHandler(this.ActRefreshSelectedUpdate);
            this.actChildState.Update += new System.EventHandler(this.UpdateButtons);
            this.actTask.Actions.AddRange(new Action[] {
                this.actGotoParent, this.actMoveSelectedUp, this.actMoveSelectedDown, this.actRefreshSelected, this.actChildState });
            this.actTask.SetAction(this.btnGotoChild, this.actGotoParent);
            this.actTask.SetAction(this.btnMoveUp, this.actMoveSelectedUp);
            this.actTask.SetAction(this.btnMoveDown, this.actMoveSelectedDown);
            this.actTask.SetAction(this.btnRefreshSelected, this.actRefreshSelected);

            //
            // CollTaskForm
            //
            this.Name = "CollTaskForm";
            this.Text = "Tasks";
            ((ISupportInitialize)(this.m_Data)).EndInit();
            ((ISupportInitialize)(this.m_Seek)).EndInit();
            ((ISupportInitialize)(this.bsParent)).EndInit();
            ((ISupportInitialize)(this.bsChild)).EndInit();
            ((ISupportInitialize)(this.bsSeek)).EndInit();
            ((ISupportInitialize)(this.bsCodeListEventTypeForm)).EndInit();
            ((ISupportInitialize)(this.bsCollExtContactSeek)).EndInit();
            ((ISupportInitialize)(this.grdParent)).EndInit();
            ((ISupportInitialize)(this.grdChild)).EndInit();
            ((ISupportInitialize)(this.gvChild)).EndInit();
            ((ISupportInitialize)(this.gcSeekList)).EndInit();
            ((ISupportInitialize)(this.gvSeekList)).EndInit();
            ((ISupportInitialize)(this.gvExtContactSeek)).EndInit();
            ((ISupportInitialize)(this.bedEntrykindSeek.Properties)).EndInit();
            this.headerPanel1.ResumeLayout(false);
            this.headerPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private static void SetRow(EditorRow row, System.Data.DataColumn column, DevExpress.XtraEditors.Repository.RepositoryItem edit)
        {
            row.Name = "row" + column.ColumnName;
            row.Properties.FieldName = column.ColumnName;
            row.Properties.Caption = column.ColumnName;
            if (edit != null) row.Properties.RowEdit = edit;
        }

        private static void SetColumn(GridColumn col, System.Data.DataColumn column,
            DevExpress.XtraEditors.Repository.RepositoryItem edit, int index, int width)
        {
            col.Name = "col" + column.ColumnName;
            col.FieldName = column.ColumnName;
            col.Caption = column.ColumnName;
            if (edit != null) col.ColumnEdit = edit;
            col.Visible = true;
            col.VisibleIndex = index;
            col.Width = width;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            if (disposing)
            {
                if (this.m_ContactForm != null) this.m_ContactForm.Dispose();
                if (this.m_FeatureForm != null) this.m_FeatureForm.Dispose();
                if (this.m_GMapForm != null) this.m_GMapForm.Dispose();
                if (this.m_ImageForm != null) this.m_ImageForm.Dispose();
                if (this.m_LocationForm != null) this.m_LocationForm.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
