namespace WinApp.Forms {

    using System;
    using Caltevan.Windows.Forms;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraEditors;
    using System.Data;

    partial class AttachmentForm {

        private System.ComponentModel.IContainer components;
        private Caltevan.Windows.Forms.HeaderPanel mHeader;
        private System.Windows.Forms.Label lblEventHeader;
        private Caltevan.Windows.Forms.Panel panelEventCaption;
        private Caltevan.Windows.Forms.Panel panelEvents;
        private DevExpress.XtraGrid.GridControl gridControlEvents;
        private DevExpress.XtraGrid.Views.Grid.GridView mGridEv;
        private Caltevan.Windows.Forms.HeaderPanel mHeaderatt;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel lblMessage;
        private System.Windows.Forms.ToolStripStatusLabel panelMsg;
        private Caltevan.Windows.Forms.Panel panelElementsAtt;
        private System.Windows.Forms.Button buttonStoreAttachment;
        private System.Windows.Forms.Button buttonCloseAttachment;
        private Caltevan.Windows.Forms.Panel panelAttachments;
        private Caltevan.Windows.Forms.Panel panelAttachmentsMain;
        private DevExpress.XtraGrid.GridControl gridControlAttachments;
        private DevExpress.XtraGrid.Views.Grid.GridView mGridAttachments;
        private Caltevan.Windows.Forms.HeaderPanel mHeaderEntries;
        private System.Windows.Forms.Label lblEntryHeader;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDeleteRow;
        private System.Windows.Forms.Label lblAttachmentHeader;
        private System.Windows.Forms.Splitter splitter;
        private Pellavo.Data.Common.EventDataSet mDataSet;
        private Caltevan.Windows.Forms.ActionList actionList;
        private System.Windows.Forms.BindingSource bindingSourceEvents;
        private System.Windows.Forms.BindingSource bindingSourceEventsToAttachment;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEventKey;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEventUId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAttachmentStatusType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAttachName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPermitID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFileName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDocType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnURL;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDocFileName;
        private DevExpress.XtraEditors.Repository.PersistentRepository fRepository;
        private Caltevan.Windows.Forms.Action actionDeleteRow;
        private Caltevan.Windows.Forms.Action actionShowMenu;
        private Caltevan.Windows.Forms.Action actionSetAllValue;
        private Caltevan.Windows.Forms.Action actionClearAllValue;
        private Caltevan.Windows.Forms.Action actionSetSelectedValue;
        private Caltevan.Windows.Forms.Action actionClearSelectedValue;
        private DevExpress.XtraEditors.SimpleButton simpleButtonShowMenu;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripAttachment;
        private System.Windows.Forms.ToolStripMenuItem miSetSelectedValue;
        private System.Windows.Forms.ToolStripMenuItem miClearSelectedValue;
        private System.Windows.Forms.ToolStripSeparator sep02;
        private System.Windows.Forms.ToolStripMenuItem miSetAllValue;
        private System.Windows.Forms.ToolStripMenuItem miClearAllValue;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnRelType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumndAttId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAttFileName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAttachmentMinDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAttachmentMaxDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIsPermanent;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSelected;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPermitFullName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPermitTypes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPermitStatusType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPermit;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAttDocFileName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAttDocType;
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx risPermitStatusType;
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx risAttachmentStatusType;
        private Caltevan.Windows.Forms.Panel panelElementsEvent;
        private Caltevan.Windows.Forms.Action actionAttachPermits;
        private System.Windows.Forms.Button buttonAttachPermits;
        private Caltevan.Windows.Forms.Action actionStore;
        private Caltevan.Windows.Forms.Action actionClose;
        private Caltevan.XtraEditors.RepositoryItemButtonInputEdit risFileName;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripFile;
        private System.Windows.Forms.ToolStripMenuItem miLink;
        private Caltevan.XtraEditors.RepositoryItemButtonInputEdit risPermit;
        private System.Windows.Forms.OpenFileDialog ofdFile;
        private System.Windows.Forms.SaveFileDialog sfdFile;
        private System.Windows.Forms.Button buttonCreateFile;
        private Caltevan.Windows.Forms.Action actionCreateFile;
        private Caltevan.XtraEditors.RepositoryItemButtonInputEdit risPermitForm;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit fRepositoryCheckEdit;
        private Caltevan.XtraEditors.RepositoryItemButtonInputEdit fRepositoryInputEditTT;
        private DevExpress.XtraEditors.SimpleButton simpleButtonInsertRow;
        private Caltevan.Windows.Forms.Action actionInsertRow;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            if (disposing && (mPermitForm != null)) {
                mPermitForm.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            Caltevan.XtraEditors.RepositoryItemInputEdit repositoryItemInputEdit;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttachmentForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            this.mHeader = new Caltevan.Windows.Forms.HeaderPanel();
            this.lblEventHeader = new System.Windows.Forms.Label();
            this.panelEventCaption = new Caltevan.Windows.Forms.Panel();
            this.panelEvents = new Caltevan.Windows.Forms.Panel();
            this.gridControlEvents = new DevExpress.XtraGrid.GridControl();
            this.bindingSourceEvents = new System.Windows.Forms.BindingSource(this.components);
            this.mDataSet = new Pellavo.Data.Common.EventDataSet();
            this.fRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.risPermitStatusType = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.risAttachmentStatusType = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.risFileName = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
            this.contextMenuStripFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miLink = new System.Windows.Forms.ToolStripMenuItem();
            this.risPermit = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
            this.risPermitForm = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
            this.fRepositoryCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.fRepositoryInputEditTT = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
            this.mGridEv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnEventKey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEventUId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAttachName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPermitID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnFileName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAttachmentStatusType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDocType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnURL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDocFileName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mHeaderatt = new Caltevan.Windows.Forms.HeaderPanel();
            this.simpleButtonDeleteRow = new DevExpress.XtraEditors.SimpleButton();
            this.lblAttachmentHeader = new System.Windows.Forms.Label();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelMsg = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelElementsAtt = new Caltevan.Windows.Forms.Panel();
            this.buttonCreateFile = new System.Windows.Forms.Button();
            this.buttonStoreAttachment = new System.Windows.Forms.Button();
            this.buttonCloseAttachment = new System.Windows.Forms.Button();
            this.panelAttachments = new Caltevan.Windows.Forms.Panel();
            this.panelAttachmentsMain = new Caltevan.Windows.Forms.Panel();
            this.gridControlAttachments = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStripAttachment = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miSetSelectedValue = new System.Windows.Forms.ToolStripMenuItem();
            this.miClearSelectedValue = new System.Windows.Forms.ToolStripMenuItem();
            this.sep02 = new System.Windows.Forms.ToolStripSeparator();
            this.miSetAllValue = new System.Windows.Forms.ToolStripMenuItem();
            this.miClearAllValue = new System.Windows.Forms.ToolStripMenuItem();
            this.bindingSourceEventsToAttachment = new System.Windows.Forms.BindingSource(this.components);
            this.mGridAttachments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnRelType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumndAttId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAttFileName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAttachmentMinDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAttachmentMaxDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnIsPermanent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSelected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPermitFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPermitTypes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPermitStatusType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPermit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAttDocFileName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAttDocType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelElementsEvent = new Caltevan.Windows.Forms.Panel();
            this.buttonAttachPermits = new System.Windows.Forms.Button();
            this.mHeaderEntries = new Caltevan.Windows.Forms.HeaderPanel();
            this.simpleButtonShowMenu = new DevExpress.XtraEditors.SimpleButton();
            this.lblEntryHeader = new System.Windows.Forms.Label();
            this.splitter = new System.Windows.Forms.Splitter();
            this.actionList = new Caltevan.Windows.Forms.ActionList(this.components);
            this.actionDeleteRow = new Caltevan.Windows.Forms.Action(this.components);
            this.actionCreateFile = new Caltevan.Windows.Forms.Action(this.components);
            this.actionStore = new Caltevan.Windows.Forms.Action(this.components);
            this.actionClose = new Caltevan.Windows.Forms.Action(this.components);
            this.actionSetSelectedValue = new Caltevan.Windows.Forms.Action(this.components);
            this.actionClearSelectedValue = new Caltevan.Windows.Forms.Action(this.components);
            this.actionSetAllValue = new Caltevan.Windows.Forms.Action(this.components);
            this.actionClearAllValue = new Caltevan.Windows.Forms.Action(this.components);
            this.actionAttachPermits = new Caltevan.Windows.Forms.Action(this.components);
            this.actionShowMenu = new Caltevan.Windows.Forms.Action(this.components);
            this.ofdFile = new System.Windows.Forms.OpenFileDialog();
            this.sfdFile = new System.Windows.Forms.SaveFileDialog();
            this.simpleButtonInsertRow = new DevExpress.XtraEditors.SimpleButton();
            this.actionInsertRow = new Caltevan.Windows.Forms.Action(this.components);
            repositoryItemInputEdit = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemInputEdit)).BeginInit();
            this.mHeader.SuspendLayout();
            this.panelEventCaption.SuspendLayout();
            this.panelEvents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.risPermitStatusType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.risAttachmentStatusType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.risFileName)).BeginInit();
            this.contextMenuStripFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.risPermit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.risPermitForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fRepositoryCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fRepositoryInputEditTT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridEv)).BeginInit();
            this.mHeaderatt.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.panelElementsAtt.SuspendLayout();
            this.panelAttachments.SuspendLayout();
            this.panelAttachmentsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAttachments)).BeginInit();
            this.contextMenuStripAttachment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEventsToAttachment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridAttachments)).BeginInit();
            this.panelElementsEvent.SuspendLayout();
            this.mHeaderEntries.SuspendLayout();
            this.SuspendLayout();
            // 
            // repositoryItemInputEdit
            // 
            resources.ApplyResources(repositoryItemInputEdit, global::StringLookup.ci(-645953369));
            repositoryItemInputEdit.Name = global::StringLookup.ci(-645953369);
            // 
            // mHeader
            // 
            this.mHeader.BackColor = System.Drawing.SystemColors.Window;
            this.mHeader.BackColor2 = System.Drawing.SystemColors.Window;
            this.mHeader.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.mHeader.Controls.Add(this.lblEventHeader);
            resources.ApplyResources(this.mHeader, global::StringLookup.ci(-645953447));
            this.mHeader.Name = global::StringLookup.ci(-645953447);
            // 
            // lblEventHeader
            // 
            this.lblEventHeader.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblEventHeader, global::StringLookup.ci(-645953465));
            this.lblEventHeader.Name = global::StringLookup.ci(-645953465);
            // 
            // panelEventCaption
            // 
            this.panelEventCaption.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panelEventCaption.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.panelEventCaption.Controls.Add(this.panelEvents);
            resources.ApplyResources(this.panelEventCaption, global::StringLookup.ci(-645953423));
            this.panelEventCaption.Name = global::StringLookup.ci(-645953423);
            // 
            // panelEvents
            // 
            this.panelEvents.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panelEvents.Controls.Add(this.gridControlEvents);
            this.panelEvents.Controls.Add(this.mHeaderatt);
            resources.ApplyResources(this.panelEvents, global::StringLookup.ci(-645953507));
            this.panelEvents.Name = global::StringLookup.ci(-645953507);
            // 
            // gridControlEvents
            // 
            this.gridControlEvents.AllowDrop = true;
            this.gridControlEvents.DataSource = this.bindingSourceEvents;
            resources.ApplyResources(this.gridControlEvents, global::StringLookup.ci(-645953520));
            this.gridControlEvents.ExternalRepository = this.fRepository;
            this.gridControlEvents.MainView = this.mGridEv;
            this.gridControlEvents.Name = global::StringLookup.ci(-645953520);
            this.gridControlEvents.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mGridEv});
            // 
            // bindingSourceEvents
            // 
            this.bindingSourceEvents.DataMember = global::StringLookup.ci(-645953475);
            this.bindingSourceEvents.DataSource = this.mDataSet;
            // 
            // mDataSet
            // 
            this.mDataSet.DataSetName = global::StringLookup.ci(-645953501);
            this.mDataSet.EnforceConstraints = false;
            this.mDataSet.Locale = new System.Globalization.CultureInfo(global::StringLookup.ci(-645953072));
            this.mDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // fRepository
            // 
            this.fRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.risPermitStatusType,
            this.risAttachmentStatusType,
            this.risFileName,
            this.risPermit,
            repositoryItemInputEdit,
            this.risPermitForm,
            this.fRepositoryCheckEdit,
            this.fRepositoryInputEditTT});
            // 
            // risPermitStatusType
            // 
            this.risPermitStatusType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringLookup.ci(-645953084)))))});
            this.risPermitStatusType.Name = global::StringLookup.ci(-645953050);
            // 
            // risAttachmentStatusType
            // 
            resources.ApplyResources(this.risAttachmentStatusType, global::StringLookup.ci(-645953136));
            this.risAttachmentStatusType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringLookup.ci(-645953096)))))});
            this.risAttachmentStatusType.Name = global::StringLookup.ci(-645953136);
            // 
            // risFileName
            // 
            resources.ApplyResources(this.risFileName, global::StringLookup.ci(-645953192));
            this.risFileName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringLookup.ci(-645953213)))), resources.GetString(global::StringLookup.ci(-645953178)), ((int)(resources.GetObject(global::StringLookup.ci(-645953272)))), ((bool)(resources.GetObject(global::StringLookup.ci(-645953238)))), ((bool)(resources.GetObject(global::StringLookup.ci(-645952820)))), ((bool)(resources.GetObject(global::StringLookup.ci(-645952786)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(global::StringLookup.ci(-645952880)))), global::ImageResources.bn(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString(global::StringLookup.ci(-645952846)), null, null, ((bool)(resources.GetObject(global::StringLookup.ci(-645952940))))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringLookup.ci(-645952906)))), resources.GetString(global::StringLookup.ci(-645953000)), ((int)(resources.GetObject(global::StringLookup.ci(-645952967)))), ((bool)(resources.GetObject(global::StringLookup.ci(-645952550)))), ((bool)(resources.GetObject(global::StringLookup.ci(-645952517)))), ((bool)(resources.GetObject(global::StringLookup.ci(-645952612)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(global::StringLookup.ci(-645952579)))), global::ImageResources.DeleteAttachment(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString(global::StringLookup.ci(-645952674)), null, null, ((bool)(resources.GetObject(global::StringLookup.ci(-645952641))))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringLookup.ci(-645952672)))), resources.GetString(global::StringLookup.ci(-645952767)), ((int)(resources.GetObject(global::StringLookup.ci(-645952734)))), ((bool)(resources.GetObject(global::StringLookup.ci(-645952317)))), ((bool)(resources.GetObject(global::StringLookup.ci(-645952284)))), ((bool)(resources.GetObject(global::StringLookup.ci(-645952379)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(global::StringLookup.ci(-645952346)))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString(global::StringLookup.ci(-645952441)), null, null, ((bool)(resources.GetObject(global::StringLookup.ci(-645952408)))))});
            this.risFileName.ContextMenuStrip = this.contextMenuStripFile;
            this.risFileName.Name = global::StringLookup.ci(-645953192);
            this.risFileName.ReadOnly = true;
            // 
            // contextMenuStripFile
            // 
            this.contextMenuStripFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miLink});
            this.contextMenuStripFile.Name = global::StringLookup.ci(-645952503);
            resources.ApplyResources(this.contextMenuStripFile, global::StringLookup.ci(-645952503));
            // 
            // miLink
            // 
            this.miLink.Name = global::StringLookup.ci(-645952461);
            resources.ApplyResources(this.miLink, global::StringLookup.ci(-645952461));
            // 
            // risPermit
            // 
            resources.ApplyResources(this.risPermit, global::StringLookup.ci(-645952038));
            this.risPermit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringLookup.ci(-645952057)))), resources.GetString(global::StringLookup.ci(-645952020)), ((int)(resources.GetObject(global::StringLookup.ci(-645952112)))), ((bool)(resources.GetObject(global::StringLookup.ci(-645952076)))), ((bool)(resources.GetObject(global::StringLookup.ci(-645952168)))), ((bool)(resources.GetObject(global::StringLookup.ci(-645952132)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(global::StringLookup.ci(-645952160)))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, resources.GetString(global::StringLookup.ci(-645952252)), null, null, ((bool)(resources.GetObject(global::StringLookup.ci(-645952216)))))});
            this.risPermit.Name = global::StringLookup.ci(-645952038);
            this.risPermit.ReadOnly = true;
            // 
            // risPermitForm
            // 
            resources.ApplyResources(this.risPermitForm, global::StringLookup.ci(-645951796));
            this.risPermitForm.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.risPermitForm.Name = global::StringLookup.ci(-645951796);
            this.risPermitForm.ReadOnly = true;
            // 
            // fRepositoryCheckEdit
            // 
            resources.ApplyResources(this.fRepositoryCheckEdit, global::StringLookup.ci(-645951748));
            this.fRepositoryCheckEdit.Name = global::StringLookup.ci(-645951748);
            this.fRepositoryCheckEdit.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // fRepositoryInputEditTT
            // 
            resources.ApplyResources(this.fRepositoryInputEditTT, global::StringLookup.ci(-645951761));
            this.fRepositoryInputEditTT.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringLookup.ci(-645951853)))), resources.GetString(global::StringLookup.ci(-645951825)), ((int)(resources.GetObject(global::StringLookup.ci(-645951926)))), ((bool)(resources.GetObject(global::StringLookup.ci(-645951899)))), ((bool)(resources.GetObject(global::StringLookup.ci(-645952000)))), ((bool)(resources.GetObject(global::StringLookup.ci(-645951525)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(global::StringLookup.ci(-645951498)))), global::ImageResources.bn(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, resources.GetString(global::StringLookup.ci(-645951599)), null, null, ((bool)(resources.GetObject(global::StringLookup.ci(-645951572))))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringLookup.ci(-645951673)))), resources.GetString(global::StringLookup.ci(-645951646)), ((int)(resources.GetObject(global::StringLookup.ci(-645951684)))), ((bool)(resources.GetObject(global::StringLookup.ci(-645955370)))), ((bool)(resources.GetObject(global::StringLookup.ci(-645955344)))), ((bool)(resources.GetObject(global::StringLookup.ci(-645955446)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(global::StringLookup.ci(-645955420)))), global::ImageResources.DeleteAttachment(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject6, resources.GetString(global::StringLookup.ci(-645955458)), null, null, ((bool)(resources.GetObject(global::StringLookup.ci(-645955560))))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringLookup.ci(-645955534)))), resources.GetString(global::StringLookup.ci(-645955124)), ((int)(resources.GetObject(global::StringLookup.ci(-645955098)))), ((bool)(resources.GetObject(global::StringLookup.ci(-645955200)))), ((bool)(resources.GetObject(global::StringLookup.ci(-645955238)))), ((bool)(resources.GetObject(global::StringLookup.ci(-645955212)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(global::StringLookup.ci(-645955314)))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject7, resources.GetString(global::StringLookup.ci(-645955288)), null, null, ((bool)(resources.GetObject(global::StringLookup.ci(-645954878)))))});
            this.fRepositoryInputEditTT.ContextMenuStrip = this.contextMenuStripFile;
            this.fRepositoryInputEditTT.Name = global::StringLookup.ci(-645951761);
            this.fRepositoryInputEditTT.ReadOnly = true;
            // 
            // mGridEv
            // 
            this.mGridEv.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ci(-645954916))));
            this.mGridEv.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ci(-645954898))));
            this.mGridEv.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(global::StringLookup.ci(-645954945))));
            this.mGridEv.Appearance.Empty.Options.UseBackColor = true;
            this.mGridEv.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.mGridEv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnEventKey,
            this.gridColumnEventUId,
            this.gridColumnAttachName,
            this.gridColumnPermitID,
            this.gridColumnFileName,
            this.gridColumnAttachmentStatusType,
            this.gridColumnDocType,
            this.gridColumnURL,
            this.gridColumnDocFileName});
            this.mGridEv.GridControl = this.gridControlEvents;
            this.mGridEv.Name = global::StringLookup.ci(-645955058);
            this.mGridEv.OptionsCustomization.AllowFilter = false;
            this.mGridEv.OptionsCustomization.AllowGroup = false;
            this.mGridEv.OptionsNavigation.AutoFocusNewRow = true;
            this.mGridEv.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.mGridEv.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.mGridEv.OptionsSelection.EnableAppearanceHideSelection = false;
            this.mGridEv.OptionsView.ShowGroupPanel = false;
            this.mGridEv.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            // 
            // gridColumnEventKey
            // 
            this.gridColumnEventKey.FieldName = global::StringLookup.ci(-645955013);
            this.gridColumnEventKey.Name = global::StringLookup.ci(-645955033);
            // 
            // gridColumnEventUId
            // 
            this.gridColumnEventUId.FieldName = global::StringLookup.ci(-645954608);
            this.gridColumnEventUId.Name = global::StringLookup.ci(-645954622);
            // 
            // gridColumnAttachName
            // 
            resources.ApplyResources(this.gridColumnAttachName, global::StringLookup.ci(-645954575));
            this.gridColumnAttachName.ColumnEdit = repositoryItemInputEdit;
            this.gridColumnAttachName.FieldName = global::StringLookup.ci(-645954659);
            this.gridColumnAttachName.Name = global::StringLookup.ci(-645954575);
            // 
            // gridColumnPermitID
            // 
            this.gridColumnPermitID.FieldName = global::StringLookup.ci(-645954676);
            this.gridColumnPermitID.Name = global::StringLookup.ci(-645954627);
            // 
            // gridColumnFileName
            // 
            resources.ApplyResources(this.gridColumnFileName, global::StringLookup.ci(-645954645));
            this.gridColumnFileName.ColumnEdit = this.risFileName;
            this.gridColumnFileName.FieldName = global::StringLookup.ci(-645954730);
            this.gridColumnFileName.Name = global::StringLookup.ci(-645954645);
            // 
            // gridColumnAttachmentStatusType
            // 
            this.gridColumnAttachmentStatusType.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ci(-645954748))));
            this.gridColumnAttachmentStatusType.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.gridColumnAttachmentStatusType, global::StringLookup.ci(-645954793));
            this.gridColumnAttachmentStatusType.ColumnEdit = this.risAttachmentStatusType;
            this.gridColumnAttachmentStatusType.FieldName = global::StringLookup.ci(-645954813);
            this.gridColumnAttachmentStatusType.Name = global::StringLookup.ci(-645954793);
            this.gridColumnAttachmentStatusType.OptionsColumn.AllowEdit = false;
            this.gridColumnAttachmentStatusType.OptionsColumn.AllowFocus = false;
            this.gridColumnAttachmentStatusType.OptionsColumn.ReadOnly = true;
            // 
            // gridColumnDocType
            // 
            this.gridColumnDocType.FieldName = global::StringLookup.ci(-645954766);
            this.gridColumnDocType.Name = global::StringLookup.ci(-645954780);
            // 
            // gridColumnURL
            // 
            this.gridColumnURL.FieldName = global::StringLookup.ci(-645954349);
            this.gridColumnURL.Name = global::StringLookup.ci(-645954363);
            // 
            // gridColumnDocFileName
            // 
            this.gridColumnDocFileName.FieldName = global::StringLookup.ci(-645954316);
            this.gridColumnDocFileName.Name = global::StringLookup.ci(-645954330);
            // 
            // mHeaderatt
            // 
            this.mHeaderatt.BackColor = System.Drawing.SystemColors.Window;
            this.mHeaderatt.BackColor2 = System.Drawing.SystemColors.Control;
            this.mHeaderatt.BackColorLight2 = false;
            this.mHeaderatt.Controls.Add(this.simpleButtonInsertRow);
            this.mHeaderatt.Controls.Add(this.simpleButtonDeleteRow);
            this.mHeaderatt.Controls.Add(this.lblAttachmentHeader);
            resources.ApplyResources(this.mHeaderatt, global::StringLookup.ci(-645954411));
            this.mHeaderatt.GradientDirection = 90;
            this.mHeaderatt.Name = global::StringLookup.ci(-645954411);
            // 
            // simpleButtonDeleteRow
            // 
            this.actionList.SetAction(this.simpleButtonDeleteRow, this.actionDeleteRow);
            this.simpleButtonDeleteRow.Image = global::ImageResources.bh();
            this.simpleButtonDeleteRow.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.simpleButtonDeleteRow, global::StringLookup.ci(-645954430));
            this.simpleButtonDeleteRow.Name = global::StringLookup.ci(-645954430);
            this.simpleButtonDeleteRow.TabStop = false;
            // 
            // lblAttachmentHeader
            // 
            resources.ApplyResources(this.lblAttachmentHeader, global::StringLookup.ci(-645954385));
            this.lblAttachmentHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblAttachmentHeader.Name = global::StringLookup.ci(-645954385);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblMessage,
            this.panelMsg});
            resources.ApplyResources(this.statusStrip, global::StringLookup.ci(-645954398));
            this.statusStrip.Name = global::StringLookup.ci(-645954398);
            // 
            // lblMessage
            // 
            this.lblMessage.Name = global::StringLookup.ci(-645954480);
            resources.ApplyResources(this.lblMessage, global::StringLookup.ci(-645954480));
            this.lblMessage.Spring = true;
            // 
            // panelMsg
            // 
            resources.ApplyResources(this.panelMsg, global::StringLookup.ci(-645954496));
            this.panelMsg.BackColor = System.Drawing.SystemColors.Control;
            this.panelMsg.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.panelMsg.Name = global::StringLookup.ci(-645954496);
            // 
            // panelElementsAtt
            // 
            this.panelElementsAtt.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panelElementsAtt.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.panelElementsAtt.Controls.Add(this.buttonCreateFile);
            this.panelElementsAtt.Controls.Add(this.buttonStoreAttachment);
            this.panelElementsAtt.Controls.Add(this.buttonCloseAttachment);
            resources.ApplyResources(this.panelElementsAtt, global::StringLookup.ci(-645954449));
            this.panelElementsAtt.Name = global::StringLookup.ci(-645954449);
            // 
            // buttonCreateFile
            // 
            this.actionList.SetAction(this.buttonCreateFile, this.actionCreateFile);
            resources.ApplyResources(this.buttonCreateFile, global::StringLookup.ci(-645954530));
            this.buttonCreateFile.Name = global::StringLookup.ci(-645954530);
            // 
            // buttonStoreAttachment
            // 
            this.actionList.SetAction(this.buttonStoreAttachment, this.actionStore);
            resources.ApplyResources(this.buttonStoreAttachment, global::StringLookup.ci(-645954544));
            this.buttonStoreAttachment.Name = global::StringLookup.ci(-645954544);
            // 
            // buttonCloseAttachment
            // 
            this.actionList.SetAction(this.buttonCloseAttachment, this.actionClose);
            resources.ApplyResources(this.buttonCloseAttachment, global::StringLookup.ci(-645954558));
            this.buttonCloseAttachment.Name = global::StringLookup.ci(-645954558);
            // 
            // panelAttachments
            // 
            this.panelAttachments.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panelAttachments.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.panelAttachments.Controls.Add(this.panelAttachmentsMain);
            resources.ApplyResources(this.panelAttachments, global::StringLookup.ci(-645954509));
            this.panelAttachments.Name = global::StringLookup.ci(-645954509);
            // 
            // panelAttachmentsMain
            // 
            this.panelAttachmentsMain.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panelAttachmentsMain.Controls.Add(this.gridControlAttachments);
            this.panelAttachmentsMain.Controls.Add(this.panelElementsEvent);
            this.panelAttachmentsMain.Controls.Add(this.mHeaderEntries);
            resources.ApplyResources(this.panelAttachmentsMain, global::StringLookup.ci(-645954525));
            this.panelAttachmentsMain.Name = global::StringLookup.ci(-645954525);
            // 
            // gridControlAttachments
            // 
            this.gridControlAttachments.ContextMenuStrip = this.contextMenuStripAttachment;
            this.gridControlAttachments.DataSource = this.bindingSourceEventsToAttachment;
            resources.ApplyResources(this.gridControlAttachments, global::StringLookup.ci(-645954090));
            this.gridControlAttachments.ExternalRepository = this.fRepository;
            this.gridControlAttachments.MainView = this.mGridAttachments;
            this.gridControlAttachments.Name = global::StringLookup.ci(-645954090);
            this.gridControlAttachments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mGridAttachments});
            // 
            // contextMenuStripAttachment
            // 
            this.contextMenuStripAttachment.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSetSelectedValue,
            this.miClearSelectedValue,
            this.sep02,
            this.miSetAllValue,
            this.miClearAllValue});
            this.contextMenuStripAttachment.Name = global::StringLookup.ci(-645954105);
            this.contextMenuStripAttachment.ShowItemToolTips = false;
            resources.ApplyResources(this.contextMenuStripAttachment, global::StringLookup.ci(-645954105));
            // 
            // miSetSelectedValue
            // 
            this.actionList.SetAction(this.miSetSelectedValue, this.actionSetSelectedValue);
            this.miSetSelectedValue.Image = global::ImageResources.be();
            this.miSetSelectedValue.Name = global::StringLookup.ci(-645954059);
            resources.ApplyResources(this.miSetSelectedValue, global::StringLookup.ci(-645954059));
            // 
            // miClearSelectedValue
            // 
            this.actionList.SetAction(this.miClearSelectedValue, this.actionClearSelectedValue);
            this.miClearSelectedValue.Image = global::ImageResources.bx();
            this.miClearSelectedValue.Name = global::StringLookup.ci(-645954148);
            resources.ApplyResources(this.miClearSelectedValue, global::StringLookup.ci(-645954148));
            // 
            // sep02
            // 
            this.sep02.Name = global::StringLookup.ci(-645954173);
            resources.ApplyResources(this.sep02, global::StringLookup.ci(-645954173));
            // 
            // miSetAllValue
            // 
            this.actionList.SetAction(this.miSetAllValue, this.actionSetAllValue);
            this.miSetAllValue.Image = global::ImageResources.be();
            this.miSetAllValue.Name = global::StringLookup.ci(-645954135);
            resources.ApplyResources(this.miSetAllValue, global::StringLookup.ci(-645954135));
            // 
            // miClearAllValue
            // 
            this.actionList.SetAction(this.miClearAllValue, this.actionClearAllValue);
            this.miClearAllValue.Image = global::ImageResources.bx();
            this.miClearAllValue.Name = global::StringLookup.ci(-645954224);
            resources.ApplyResources(this.miClearAllValue, global::StringLookup.ci(-645954224));
            // 
            // bindingSourceEventsToAttachment
            // 
            this.bindingSourceEventsToAttachment.DataMember = global::StringLookup.ci(-645954185);
            this.bindingSourceEventsToAttachment.DataSource = this.mDataSet;
            // 
            // mGridAttachments
            // 
            this.mGridAttachments.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ci(-645954208))));
            this.mGridAttachments.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ci(-645954250))));
            this.mGridAttachments.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(global::StringLookup.ci(-645953845))));
            this.mGridAttachments.Appearance.Empty.Options.UseBackColor = true;
            this.mGridAttachments.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.mGridAttachments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnRelType,
            this.gridColumndAttId,
            this.gridColumnAttFileName,
            this.gridColumnAttachmentMinDate,
            this.gridColumnAttachmentMaxDate,
            this.gridColumnIsPermanent,
            this.gridColumnSelected,
            this.gridColumnPermitFullName,
            this.gridColumnPermitTypes,
            this.gridColumnPermitStatusType,
            this.gridColumnPermit,
            this.gridColumnAttDocFileName,
            this.gridColumnAttDocType});
            this.mGridAttachments.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.mGridAttachments.GridControl = this.gridControlAttachments;
            this.mGridAttachments.Name = global::StringLookup.ci(-645953890);
            this.mGridAttachments.OptionsBehavior.AllowIncrementalSearch = true;
            this.mGridAttachments.OptionsCustomization.AllowFilter = false;
            this.mGridAttachments.OptionsCustomization.AllowGroup = false;
            this.mGridAttachments.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.mGridAttachments.OptionsSelection.EnableAppearanceHideSelection = false;
            this.mGridAttachments.OptionsSelection.MultiSelect = true;
            this.mGridAttachments.OptionsView.ShowGroupPanel = false;
            this.mGridAttachments.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            // 
            // gridColumnRelType
            // 
            this.gridColumnRelType.FieldName = global::StringLookup.ci(-645953905);
            this.gridColumnRelType.Name = global::StringLookup.ci(-645953860);
            // 
            // gridColumndAttId
            // 
            this.gridColumndAttId.FieldName = global::StringLookup.ci(-645954608);
            this.gridColumndAttId.Name = global::StringLookup.ci(-645953882);
            // 
            // gridColumnAttFileName
            // 
            this.gridColumnAttFileName.FieldName = global::StringLookup.ci(-645953964);
            this.gridColumnAttFileName.Name = global::StringLookup.ci(-645953977);
            // 
            // gridColumnAttachmentMinDate
            // 
            this.gridColumnAttachmentMinDate.FieldName = global::StringLookup.ci(-645953929);
            this.gridColumnAttachmentMinDate.Name = global::StringLookup.ci(-645953944);
            // 
            // gridColumnAttachmentMaxDate
            // 
            this.gridColumnAttachmentMaxDate.FieldName = global::StringLookup.ci(-645954026);
            this.gridColumnAttachmentMaxDate.Name = global::StringLookup.ci(-645953987);
            // 
            // gridColumnIsPermanent
            // 
            this.gridColumnIsPermanent.FieldName = global::StringLookup.ci(-645954676);
            this.gridColumnIsPermanent.Name = global::StringLookup.ci(-645954016);
            // 
            // gridColumnSelected
            // 
            resources.ApplyResources(this.gridColumnSelected, global::StringLookup.ci(-645953587));
            this.gridColumnSelected.ColumnEdit = this.fRepositoryCheckEdit;
            this.gridColumnSelected.FieldName = global::StringLookup.ci(-645953540);
            this.gridColumnSelected.Name = global::StringLookup.ci(-645953587);
            // 
            // gridColumnPermitFullName
            // 
            resources.ApplyResources(this.gridColumnPermitFullName, global::StringLookup.ci(-645953554));
            this.gridColumnPermitFullName.FieldName = global::StringLookup.ci(-645953637);
            this.gridColumnPermitFullName.Name = global::StringLookup.ci(-645953554);
            this.gridColumnPermitFullName.OptionsColumn.AllowEdit = false;
            this.gridColumnPermitFullName.OptionsColumn.ReadOnly = true;
            // 
            // gridColumnPermitTypes
            // 
            this.gridColumnPermitTypes.FieldName = global::StringLookup.ci(-645953653);
            this.gridColumnPermitTypes.Name = global::StringLookup.ci(-645953609);
            // 
            // gridColumnPermitStatusType
            // 
            resources.ApplyResources(this.gridColumnPermitStatusType, global::StringLookup.ci(-645953632));
            this.gridColumnPermitStatusType.ColumnEdit = this.risPermitStatusType;
            this.gridColumnPermitStatusType.FieldName = global::StringLookup.ci(-645953718);
            this.gridColumnPermitStatusType.Name = global::StringLookup.ci(-645953632);
            this.gridColumnPermitStatusType.OptionsColumn.AllowEdit = false;
            this.gridColumnPermitStatusType.OptionsColumn.ReadOnly = true;
            // 
            // gridColumnPermit
            // 
            resources.ApplyResources(this.gridColumnPermit, global::StringLookup.ci(-645953673));
            this.gridColumnPermit.ColumnEdit = this.risPermitForm;
            this.gridColumnPermit.FieldName = global::StringLookup.ci(-645953761);
            this.gridColumnPermit.Name = global::StringLookup.ci(-645953673);
            this.gridColumnPermit.OptionsColumn.ReadOnly = true;
            // 
            // gridColumnAttDocFileName
            // 
            resources.ApplyResources(this.gridColumnAttDocFileName, global::StringLookup.ci(-645953782));
            this.gridColumnAttDocFileName.FieldName = global::StringLookup.ci(-645953739);
            this.gridColumnAttDocFileName.Name = global::StringLookup.ci(-645953782);
            this.gridColumnAttDocFileName.OptionsColumn.AllowEdit = false;
            this.gridColumnAttDocFileName.OptionsColumn.ReadOnly = true;
            // 
            // gridColumnAttDocType
            // 
            this.gridColumnAttDocType.FieldName = global::StringLookup.ci(-645953757);
            this.gridColumnAttDocType.Name = global::StringLookup.ci(-645949231);
            // 
            // panelElementsEvent
            // 
            this.panelElementsEvent.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panelElementsEvent.BorderSide = System.Windows.Forms.Border3DSide.Top;
            this.panelElementsEvent.Controls.Add(this.buttonAttachPermits);
            resources.ApplyResources(this.panelElementsEvent, global::StringLookup.ci(-645949189));
            this.panelElementsEvent.Name = global::StringLookup.ci(-645949189);
            // 
            // buttonAttachPermits
            // 
            this.actionList.SetAction(this.buttonAttachPermits, this.actionAttachPermits);
            resources.ApplyResources(this.buttonAttachPermits, global::StringLookup.ci(-645949202));
            this.buttonAttachPermits.Name = global::StringLookup.ci(-645949202);
            // 
            // mHeaderEntries
            // 
            this.mHeaderEntries.BackColor = System.Drawing.SystemColors.Window;
            this.mHeaderEntries.BackColor2 = System.Drawing.SystemColors.Control;
            this.mHeaderEntries.BackColorLight2 = false;
            this.mHeaderEntries.Controls.Add(this.simpleButtonShowMenu);
            this.mHeaderEntries.Controls.Add(this.lblEntryHeader);
            resources.ApplyResources(this.mHeaderEntries, global::StringLookup.ci(-645949215));
            this.mHeaderEntries.GradientDirection = 90;
            this.mHeaderEntries.Name = global::StringLookup.ci(-645949215);
            // 
            // simpleButtonShowMenu
            // 
            this.actionList.SetAction(this.simpleButtonShowMenu, this.actionShowMenu);
            this.simpleButtonShowMenu.Image = global::ImageResources.bu();
            this.simpleButtonShowMenu.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.simpleButtonShowMenu, global::StringLookup.ci(-645949298));
            this.simpleButtonShowMenu.Name = global::StringLookup.ci(-645949298);
            this.simpleButtonShowMenu.TabStop = false;
            // 
            // lblEntryHeader
            // 
            resources.ApplyResources(this.lblEntryHeader, global::StringLookup.ci(-645949312));
            this.lblEntryHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblEntryHeader.Name = global::StringLookup.ci(-645949312);
            // 
            // splitter
            // 
            resources.ApplyResources(this.splitter, global::StringLookup.ci(-645949261));
            this.splitter.Name = global::StringLookup.ci(-645949261);
            this.splitter.TabStop = false;
            // 
            // actionList
            // 
            this.actionList.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            this.actionInsertRow,
            this.actionDeleteRow,
            this.actionSetAllValue,
            this.actionClearAllValue,
            this.actionSetSelectedValue,
            this.actionClearSelectedValue,
            this.actionShowMenu,
            this.actionAttachPermits,
            this.actionStore,
            this.actionClose,
            this.actionCreateFile});
            this.actionList.ImageList = null;
            this.actionList.ShowTextOnToolBar = false;
            this.actionList.Tag = null;
            // 
            // actionDeleteRow
            // 
            this.actionDeleteRow.Checked = false;
            this.actionDeleteRow.Enabled = true;
            resources.ApplyResources(this.actionDeleteRow, global::StringLookup.ci(-645949276));
            this.actionDeleteRow.Image = global::ImageResources.bh();
            this.actionDeleteRow.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actionDeleteRow.Visible = true;
            this.actionDeleteRow.Execute += new System.EventHandler(this.AactionDeleteRow_Execute);
            this.actionDeleteRow.Update += new System.EventHandler(delegate (object sender, System.EventArgs e) {
                ((Caltevan.Windows.Forms.Action)sender).Enabled = this.CanDeleteRow(this.mGridEv);
            });
            // 
            // actionCreateFile
            // 
            this.actionCreateFile.Checked = false;
            this.actionCreateFile.Enabled = true;
            resources.ApplyResources(this.actionCreateFile, global::StringLookup.ci(-645949359));
            this.actionCreateFile.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actionCreateFile.Visible = true;
            this.actionCreateFile.Execute += new System.EventHandler(this.AactionCreateFile_Execute);
            this.actionCreateFile.Update += new System.EventHandler(delegate (object sender, System.EventArgs e) {
                ((Caltevan.Windows.Forms.Action)sender).Enabled = !Caltevan.Data.Rules.DataSetRules.HasChanges(this.mDataSet.CollEventAttachmentTable, true);
            });
            // 
            // actionStore
            // 
            this.actionStore.Checked = false;
            this.actionStore.Enabled = true;
            resources.ApplyResources(this.actionStore, global::StringLookup.ci(-645949315));
            this.actionStore.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actionStore.Visible = true;
            this.actionStore.Execute += new System.EventHandler(this.AactionStore_Execute);
            this.actionStore.Update += new System.EventHandler(this.AactionStore_Update);
            // 
            // actionClose
            // 
            this.actionClose.Checked = false;
            this.actionClose.Enabled = true;
            this.actionClose.Hint = null;
            this.actionClose.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actionClose, global::StringLookup.ci(-645949329));
            this.actionClose.Visible = true;
            this.actionClose.Execute += new System.EventHandler(this.AactionClose_Execute);
            this.actionClose.Update += new System.EventHandler(this.AactionClose_Update);
            // 
            // actionSetSelectedValue
            // 
            this.actionSetSelectedValue.Checked = false;
            this.actionSetSelectedValue.Enabled = true;
            this.actionSetSelectedValue.Hint = null;
            this.actionSetSelectedValue.Image = global::ImageResources.be();
            this.actionSetSelectedValue.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actionSetSelectedValue, global::StringLookup.ci(-645949344));
            this.actionSetSelectedValue.Visible = true;
            this.actionSetSelectedValue.Execute += new System.EventHandler(delegate (object sender, System.EventArgs e) {
                this.gridControlAttachments.ContextMenuStrip.Hide();
                this.aSetSelectedForm(this.gridColumnSelected, true);
            });
            this.actionSetSelectedValue.Update += new System.EventHandler(this.AactionSetSelectedValue_Update);
            // 
            // actionClearSelectedValue
            // 
            this.actionClearSelectedValue.Checked = false;
            this.actionClearSelectedValue.Enabled = true;
            this.actionClearSelectedValue.Hint = null;
            this.actionClearSelectedValue.Image = global::ImageResources.bx();
            this.actionClearSelectedValue.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actionClearSelectedValue, global::StringLookup.ci(-645949426));
            this.actionClearSelectedValue.Visible = true;
            this.actionClearSelectedValue.Execute += new System.EventHandler(delegate (object sender, System.EventArgs e) {
                this.gridControlAttachments.ContextMenuStrip.Hide();
                this.aSetSelectedForm(this.gridColumnSelected, false);
            });
            this.actionClearSelectedValue.Update += new System.EventHandler(this.AactionClearSelectedValue_Update);
            // 
            // actionSetAllValue
            // 
            this.actionSetAllValue.Checked = false;
            this.actionSetAllValue.Enabled = true;
            this.actionSetAllValue.Hint = null;
            this.actionSetAllValue.Image = global::ImageResources.be();
            this.actionSetAllValue.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actionSetAllValue, global::StringLookup.ci(-645949382));
            this.actionSetAllValue.Visible = true;
            this.actionSetAllValue.Execute += new System.EventHandler(this.AactionSetAllValue_Execute);
            this.actionSetAllValue.Update += new System.EventHandler(this.AactionSetAllValue_Update);
            // 
            // actionClearAllValue
            // 
            this.actionClearAllValue.Checked = false;
            this.actionClearAllValue.Enabled = true;
            this.actionClearAllValue.Hint = null;
            this.actionClearAllValue.Image = global::ImageResources.bx();
            this.actionClearAllValue.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actionClearAllValue, global::StringLookup.ci(-645949400));
            this.actionClearAllValue.Visible = true;
            this.actionClearAllValue.Execute += new System.EventHandler(this.AactionClearAllValue_Execute);
            this.actionClearAllValue.Update += new System.EventHandler(this.AactionClearAllValue_Update);
            // 
            // actionAttachPermits
            // 
            this.actionAttachPermits.Checked = false;
            this.actionAttachPermits.Enabled = true;
            resources.ApplyResources(this.actionAttachPermits, global::StringLookup.ci(-645948972));
            this.actionAttachPermits.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actionAttachPermits.Visible = true;
            this.actionAttachPermits.Execute += new System.EventHandler(this.AactionAttachPermits_Execute);
            this.actionAttachPermits.Update += new System.EventHandler(this.AactionAttachPermits_Update);
            // 
            // actionShowMenu
            // 
            this.actionShowMenu.Checked = false;
            this.actionShowMenu.Enabled = true;
            resources.ApplyResources(this.actionShowMenu, global::StringLookup.ci(-645948985));
            this.actionShowMenu.Image = global::ImageResources.bu();
            this.actionShowMenu.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actionShowMenu.Visible = true;
            this.actionShowMenu.Execute += new System.EventHandler(this.AactionShowMenu_Execute);
            this.actionShowMenu.Update += new System.EventHandler(this.AactionShowMenu_Update);
            // 
            // ofdFile
            // 
            resources.ApplyResources(this.ofdFile, global::StringLookup.ci(-645948942));
            this.ofdFile.RestoreDirectory = true;
            // 
            // sfdFile
            // 
            this.sfdFile.DefaultExt = global::StringLookup.ci(-645948960);
            resources.ApplyResources(this.sfdFile, global::StringLookup.ci(-645949034));
            this.sfdFile.RestoreDirectory = true;
            // 
            // simpleButtonInsertRow
            // 
            this.actionList.SetAction(this.simpleButtonInsertRow, this.actionInsertRow);
            this.simpleButtonInsertRow.Image = global::ImageResources.bd();
            this.simpleButtonInsertRow.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.simpleButtonInsertRow, global::StringLookup.ci(-645949055));
            this.simpleButtonInsertRow.Name = global::StringLookup.ci(-645949055);
            this.simpleButtonInsertRow.TabStop = false;
            // 
            // actionInsertRow
            // 
            this.actionInsertRow.Checked = false;
            this.actionInsertRow.Enabled = true;
            resources.ApplyResources(this.actionInsertRow, global::StringLookup.ci(-645949010));
            this.actionInsertRow.Image = global::ImageResources.bd();
            this.actionInsertRow.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actionInsertRow.Visible = true;
            this.actionInsertRow.Execute += new System.EventHandler(this.AactionInsertRow_Execute);
            this.actionInsertRow.Update += new System.EventHandler(this.AactionInsertRow_Update);
            // 
            // AttachmentForm
            // 
            resources.ApplyResources(this, global::StringLookup.ci(-645949093));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.panelAttachments);
            this.Controls.Add(this.panelElementsAtt);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.panelEventCaption);
            this.Controls.Add(this.mHeader);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = global::StringLookup.ci(-645949105);
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(repositoryItemInputEdit)).EndInit();
            this.mHeader.ResumeLayout(false);
            this.panelEventCaption.ResumeLayout(false);
            this.panelEvents.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.risPermitStatusType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.risAttachmentStatusType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.risFileName)).EndInit();
            this.contextMenuStripFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.risPermit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.risPermitForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fRepositoryCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fRepositoryInputEditTT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridEv)).EndInit();
            this.mHeaderatt.ResumeLayout(false);
            this.mHeaderatt.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panelElementsAtt.ResumeLayout(false);
            this.panelAttachments.ResumeLayout(false);
            this.panelAttachmentsMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAttachments)).EndInit();
            this.contextMenuStripAttachment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEventsToAttachment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridAttachments)).EndInit();
            this.panelElementsEvent.ResumeLayout(false);
            this.mHeaderEntries.ResumeLayout(false);
            this.mHeaderEntries.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
