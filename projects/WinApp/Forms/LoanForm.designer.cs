namespace WinApp.Forms {
    
    
    public partial class LoanForm {
        
        private System.ComponentModel.IContainer components;
        
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowEventID;
        
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowCollection;
        
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowContact;
        
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowDescr;
        
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowRemarks;
        
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository;
        
        private DevExpress.XtraGrid.Columns.GridColumn colEntryID;
        
        private DevExpress.XtraGrid.Columns.GridColumn colEventID;
        
        private DevExpress.XtraGrid.Columns.GridColumn colItemEntryName;
        
        private DevExpress.XtraGrid.Columns.GridColumn colEntryRemarks;
        
        private DevExpress.XtraGrid.Columns.GridColumn colContactCode;
        
        private DevExpress.XtraGrid.Columns.GridColumn colContactName;
        
        private DevExpress.XtraGrid.Columns.GridColumn colContactInfo;
        
        private DevExpress.XtraGrid.Columns.GridColumn colContactCategory;
        
        private DevExpress.XtraGrid.Columns.GridColumn colContactStatus;
        
        private Caltevan.XtraEditors.RepositoryItemGridLookupEditEx riContact;
        
        private DevExpress.XtraGrid.Views.Grid.GridView gvContact;
        
        private System.Windows.Forms.BindingSource chAddress;
        
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit riContactCategory;
        
        private System.Windows.Forms.BindingSource bsContactCategory;
        
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx riEventType;
        
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx riEventStatus;
        
        private Caltevan.XtraEditors.RepositoryItemInputEdit riDate;
        
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit riMemo;
        
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow rowExtra;
        
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow rowStatus;
        
        private DevExpress.Utils.ImageCollection imgEventStatus;
        
        private DevExpress.Utils.ImageCollection imgEventType;
        
        private Caltevan.XtraEditors.RepositoryItemButtonInputEdit riItemEntry;
        
        private DevExpress.XtraGrid.Columns.GridColumn colItemInfo1;
        
        private DevExpress.XtraGrid.Columns.GridColumn colItemInfo2;
        
        private DevExpress.XtraGrid.Columns.GridColumn colSeekEventID;
        
        private DevExpress.XtraGrid.Columns.GridColumn colSeekCollection;
        
        private DevExpress.XtraGrid.Columns.GridColumn colSeekEventType;
        
        private DevExpress.XtraGrid.Columns.GridColumn colSeekContact;
        
        private DevExpress.XtraGrid.Columns.GridColumn colSeekStatusDate;
        
        private DevExpress.XtraGrid.Columns.GridColumn colSeekEventStatus;
        
        private DevExpress.XtraGrid.Columns.GridColumn colSeekDescr;
        
        private Caltevan.XtraEditors.RepositoryItemInputEdit riEventNo;
        
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow rowEventType;
        
        private DevExpress.XtraGrid.Columns.GridColumn colSeekEventNo;
        
        private Caltevan.XtraEditors.RepositoryItemInputEdit riNumber;
        
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow rowDates1;
        
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow rowDates2;
        
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow rowDates3;
        
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow rowReferences;
        
        private DevExpress.XtraGrid.Columns.GridColumn colEntryStatus;
        
        private DevExpress.XtraGrid.Columns.GridColumn colEntryInfo1;
        
        private DevExpress.XtraGrid.Columns.GridColumn colAdditionalEntryName;
        
        private DevExpress.XtraGrid.Columns.GridColumn colEntryDate;
        
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx riEntryStatus;
        
        private DevExpress.XtraGrid.Columns.GridColumn colSeekDate1;
        
        private DevExpress.XtraGrid.Columns.GridColumn colSeekDate2;
        
        private DevExpress.Utils.ImageCollection imgContactStatus;
        
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riContactStatus;
        
        private System.Windows.Forms.Button btnSlip;
        
        private Caltevan.Windows.Forms.ActionList actionList;
        
        private Caltevan.Windows.Forms.Action actSlip;
        
        private Pellavo.Data.Common.EventSeekDataSet dsEventSeek;
        
        private Pellavo.Data.Common.EventDataSet dsEvent;
        
        private System.Windows.Forms.BindingSource bsEvent;
        
        private System.Windows.Forms.BindingSource bsEventEntry;
        
        private Pellavo.Data.Common.CollectionSeekDataSet dsCollectionSeek;
        
        private Caltevan.XtraEditors.RepositoryItemInputEdit riAdditionalEntry;
        
        private ToggleButton btnSound;
        
        private DevExpress.Utils.ImageCollection imgSound;
        
        private System.Windows.Forms.BindingSource chContact;
        
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit riCodeList1;
        
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowCodeList1;
        
        private DevExpress.XtraGrid.Columns.GridColumn colSeekCodeList1;
        
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propEventType;
        
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propEventNo;
        
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propReference1;
        
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propReference2;
        
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propEventStatus;
        
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propEventStatusDate;
        
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propDate3;
        
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propDate4;
        
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propDate1;
        
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propDate2;
        
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propDate5;
        
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propDate6;
        
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propExtra1;
        
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propExtra2;
        
        private DevExpress.XtraGrid.Columns.GridColumn colSeekReference;
        
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit riCodeList2;
        
        private System.Windows.Forms.BindingSource chContact2;
        
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowCodeList2;
        
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowComments;
        
        private System.Windows.Forms.Button btnAttachment;
        
        private Caltevan.Windows.Forms.Action actAttachment;
        
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowContact2;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            if (disposing && contactForm != null) {
                contactForm.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoanForm));
            this.propExtra1 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.propExtra2 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.riNumber = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.propEventStatus = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.riEventStatus = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.imgEventStatus = new DevExpress.Utils.ImageCollection(this.components);
            this.propEventStatusDate = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.riDate = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.propEventType = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.riEventType = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.imgEventType = new DevExpress.Utils.ImageCollection(this.components);
            this.propEventNo = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.riEventNo = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.propDate1 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.propDate2 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.propDate5 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.propDate6 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.propDate3 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.propDate4 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.propReference1 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.propReference2 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.rowEventID = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowCollection = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowContact = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.riContact = new Caltevan.XtraEditors.RepositoryItemGridLookupEditEx();
            this.chAddress = new System.Windows.Forms.BindingSource(this.components);
            this.riContactCategory = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.bsContactCategory = new System.Windows.Forms.BindingSource(this.components);
            this.riContactStatus = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imgContactStatus = new DevExpress.Utils.ImageCollection(this.components);
            this.gvContact = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colContactCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContactName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContactInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContactCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContactStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rowDescr = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.riMemo = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.rowRemarks = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.colEntryID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEventID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemEntryName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riItemEntry = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
            this.colEntryRemarks = new DevExpress.XtraGrid.Columns.GridColumn();
            this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.riEntryStatus = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.riAdditionalEntry = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.riCodeList1 = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.chContact = new System.Windows.Forms.BindingSource(this.components);
            this.riCodeList2 = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.chContact2 = new System.Windows.Forms.BindingSource(this.components);
            this.rowExtra = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.rowStatus = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.colItemInfo1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemInfo2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSeekEventID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSeekCollection = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSeekContact = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSeekEventType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSeekStatusDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSeekEventStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSeekDescr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rowEventType = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.colSeekEventNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rowDates1 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.rowDates3 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.rowDates2 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.rowReferences = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.colEntryStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEntryDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEntryInfo1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAdditionalEntryName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSeekDate1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSeekDate2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnSlip = new System.Windows.Forms.Button();
            this.actionList = new Caltevan.Windows.Forms.ActionList(this.components);
            this.actSlip = new Caltevan.Windows.Forms.Action(this.components);
            this.actAttachment = new Caltevan.Windows.Forms.Action(this.components);
            this.btnAttachment = new System.Windows.Forms.Button();
            this.dsEventSeek = new Pellavo.Data.Common.EventSeekDataSet();
            this.dsEvent = new Pellavo.Data.Common.EventDataSet();
            this.bsEvent = new System.Windows.Forms.BindingSource(this.components);
            this.bsEventEntry = new System.Windows.Forms.BindingSource(this.components);
            this.dsCollectionSeek = new Pellavo.Data.Common.CollectionSeekDataSet();
            this.btnSound = new ToggleButton();
            this.imgSound = new DevExpress.Utils.ImageCollection(this.components);
            this.rowCodeList1 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.colSeekCodeList1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSeekReference = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rowCodeList2 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowComments = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowContact2 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdChild)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvChild)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdParent)).BeginInit();
            this.pnlTopRight.SuspendLayout();
            this.listWindow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSeekList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSeekList)).BeginInit();
            this.headerPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).BeginInit();
            this.pnlTopLeft.SuspendLayout();
            this.headerPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.riNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riEventStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgEventStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riEventType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgEventType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riEventNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riContactCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsContactCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riContactStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgContactStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riMemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riItemEntry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riEntryStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riAdditionalEntry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCodeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCodeList2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chContact2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEventSeek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEventEntry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCollectionSeek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSound)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSubHeading
            // 
            resources.ApplyResources(this.lblSubHeading, StringLookup.ci(-645948305));
            // 
            // lblHeading
            // 
            resources.ApplyResources(this.lblHeading, StringLookup.ci(-645948389));
            // 
            // grdChild
            // 
            this.grdChild.DataMember = null;
            this.grdChild.DataSource = this.bsEventEntry;
            this.grdChild.ExternalRepository = this.persistentRepository;
            // 
            // gvChild
            // 
            this.gvChild.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.ci(-645948406))));
            this.gvChild.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringLookup.ci(-645948383))));
            this.gvChild.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringLookup.ci(-645947913))));
            this.gvChild.Appearance.Empty.Options.UseBackColor = true;
            this.gvChild.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.ci(-645948021))));
            this.gvChild.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringLookup.ci(-645948065))));
            this.gvChild.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringLookup.ci(-645948046))));
            this.gvChild.Appearance.GroupRow.Options.UseBackColor = true;
            this.gvChild.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                        this.colEntryID,
                        this.colEventID,
                        this.colItemEntryName,
                        this.colItemInfo1,
                        this.colItemInfo2,
                        this.colAdditionalEntryName,
                        this.colEntryInfo1,
                        this.colEntryRemarks,
                        this.colEntryStatus,
                        this.colEntryDate});
            this.gvChild.OptionsBehavior.AllowIncrementalSearch = true;
            this.gvChild.OptionsCustomization.AllowFilter = false;
            this.gvChild.OptionsCustomization.AllowGroup = false;
            this.gvChild.OptionsDetail.EnableMasterViewMode = false;
            this.gvChild.OptionsMenu.EnableColumnMenu = false;
            this.gvChild.OptionsMenu.EnableFooterMenu = false;
            this.gvChild.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvChild.OptionsNavigation.AutoFocusNewRow = true;
            this.gvChild.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvChild.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvChild.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.gvChild.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvChild.OptionsView.ShowFooter = true;
            this.gvChild.OptionsView.ShowGroupPanel = false;
            // 
            // grdParent
            // 
            this.grdParent.Appearance.BandBorder.Options.UseBackColor = true;
            this.grdParent.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.ci(-645948157))));
            this.grdParent.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringLookup.ci(-645947688))));
            this.grdParent.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringLookup.ci(-645947668))));
            this.grdParent.Appearance.Empty.Options.UseBackColor = true;
            this.grdParent.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.ci(-645947714))));
            this.grdParent.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.ci(-645947826))));
            this.grdParent.Appearance.FocusedRow.Options.UseBackColor = true;
            this.grdParent.Appearance.FocusedRow.Options.UseForeColor = true;
            this.grdParent.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.ci(-645947874))));
            this.grdParent.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.ci(-645947864))));
            this.grdParent.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.grdParent.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.grdParent.Appearance.ReadOnlyRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.ci(-645947406))));
            this.grdParent.Appearance.ReadOnlyRow.Options.UseForeColor = true;
            this.grdParent.Appearance.RowHeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.ci(-645947519))));
            this.grdParent.Appearance.RowHeaderPanel.Options.UseBackColor = true;
            this.grdParent.DataSource = this.bsEvent;
            this.grdParent.ExternalRepository = this.persistentRepository;
            this.grdParent.OptionsView.AutoScaleBands = true;
            this.grdParent.OptionsView.FixRowHeaderPanelWidth = true;
            resources.ApplyResources(this.grdParent, StringLookup.ci(-645947571));
            this.grdParent.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
                        this.rowEventID,
                        this.rowEventType,
                        this.rowCollection,
                        this.rowContact,
                        this.rowContact2,
                        this.rowReferences,
                        this.rowStatus,
                        this.rowDates2,
                        this.rowDates1,
                        this.rowDates3,
                        this.rowCodeList2,
                        this.rowCodeList1,
                        this.rowDescr,
                        this.rowRemarks,
                        this.rowComments,
                        this.rowExtra});
            // 
            // pnlTopRight
            // 
            this.pnlTopRight.Controls.Add(this.btnAttachment);
            this.pnlTopRight.Controls.Add(this.btnSlip);
            this.pnlTopRight.Controls.SetChildIndex(this.cmdSave, 0);
            this.pnlTopRight.Controls.SetChildIndex(this.cmdDelete, 0);
            this.pnlTopRight.Controls.SetChildIndex(this.btnSlip, 0);
            this.pnlTopRight.Controls.SetChildIndex(this.btnAttachment, 0);
            // 
            // lblChildren
            // 
            resources.ApplyResources(this.lblChildren, StringLookup.ci(-645947523));
            // 
            // lblParent
            // 
            resources.ApplyResources(this.lblParent, StringLookup.ci(-645947541));
            // 
            // listWindow
            // 
            resources.ApplyResources(this.listWindow, StringLookup.ci(-645947621));
            this.listWindow.Controls.SetChildIndex(this.gcSeekList, 0);
            // 
            // gcSeekList
            // 
            resources.ApplyResources(this.gcSeekList, StringLookup.ci(-645947638));
            this.gcSeekList.DataSource = this.dsEventSeek;
            this.gcSeekList.ExternalRepository = this.persistentRepository;
            // 
            // gvSeekList
            // 
            this.gvSeekList.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.ci(-645947591))));
            this.gvSeekList.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringLookup.ci(-645951283))));
            this.gvSeekList.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringLookup.ci(-645951264))));
            this.gvSeekList.Appearance.Empty.Options.UseBackColor = true;
            this.gvSeekList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                        this.colSeekEventID,
                        this.colSeekCollection,
                        this.colSeekEventType,
                        this.colSeekEventNo,
                        this.colSeekContact,
                        this.colSeekReference,
                        this.colSeekDate1,
                        this.colSeekDate2,
                        this.colSeekCodeList1,
                        this.colSeekEventStatus,
                        this.colSeekStatusDate,
                        this.colSeekDescr});
            this.gvSeekList.OptionsBehavior.AllowIncrementalSearch = true;
            this.gvSeekList.OptionsBehavior.Editable = false;
            this.gvSeekList.OptionsCustomization.AllowFilter = false;
            this.gvSeekList.OptionsCustomization.AllowGroup = false;
            this.gvSeekList.OptionsMenu.EnableColumnMenu = false;
            this.gvSeekList.OptionsNavigation.AutoFocusNewRow = true;
            this.gvSeekList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvSeekList.OptionsView.ShowFooter = true;
            this.gvSeekList.OptionsView.ShowGroupPanel = false;
            this.gvSeekList.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                        new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colSeekEventNo, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // headerPanel1
            // 
            this.headerPanel1.Controls.Add(this.btnSound);
            this.headerPanel1.Controls.SetChildIndex(this.lblChildren, 0);
            this.headerPanel1.Controls.SetChildIndex(this.btnSound, 0);
            // 
            // propExtra1
            // 
            resources.ApplyResources(this.propExtra1, StringLookup.ci(-645962403));
            this.propExtra1.FieldName = StringLookup.ci(-645951407);
            // 
            // propExtra2
            // 
            resources.ApplyResources(this.propExtra2, StringLookup.ci(-645962372));
            this.propExtra2.FieldName = StringLookup.ci(-645951389);
            this.propExtra2.RowEdit = this.riNumber;
            // 
            // riNumber
            // 
            resources.ApplyResources(this.riNumber, StringLookup.ci(-645951467));
            this.riNumber.InputData = Caltevan.XtraEditors.InputData.Real;
            this.riNumber.Name = StringLookup.ci(-645951467);
            // 
            // propEventStatus
            // 
            resources.ApplyResources(this.propEventStatus, StringLookup.ci(-645951481));
            this.propEventStatus.FieldName = StringLookup.ci(-645951449);
            this.propEventStatus.RowEdit = this.riEventStatus;
            // 
            // riEventStatus
            // 
            resources.ApplyResources(this.riEventStatus, StringLookup.ci(-645951019));
            this.riEventStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.ci(-645951040)))))});
            this.riEventStatus.ImmediatePopup = true;
            this.riEventStatus.Name = StringLookup.ci(-645951019);
            this.riEventStatus.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.riEventStatus.SmallImages = this.imgEventStatus;
            // 
            // imgEventStatus
            // 
            resources.ApplyResources(this.imgEventStatus, StringLookup.ci(-645962469));
            this.imgEventStatus.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringLookup.ci(-645962489))));
            // 
            // propEventStatusDate
            // 
            resources.ApplyResources(this.propEventStatusDate, StringLookup.ci(-645951057));
            this.propEventStatusDate.FieldName = StringLookup.ci(-645951153);
            this.propEventStatusDate.RowEdit = this.riDate;
            // 
            // riDate
            // 
            resources.ApplyResources(this.riDate, StringLookup.ci(-645951111));
            this.riDate.InputData = Caltevan.XtraEditors.InputData.Date;
            this.riDate.Name = StringLookup.ci(-645951111);
            // 
            // propEventType
            // 
            resources.ApplyResources(this.propEventType, StringLookup.ci(-645951132));
            this.propEventType.FieldName = StringLookup.ci(-645951228);
            this.propEventType.RowEdit = this.riEventType;
            // 
            // riEventType
            // 
            resources.ApplyResources(this.riEventType, StringLookup.ci(-645951180));
            this.riEventType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.ci(-645951199)))))});
            this.riEventType.ImmediatePopup = true;
            this.riEventType.Name = StringLookup.ci(-645951180);
            this.riEventType.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.riEventType.SmallImages = this.imgEventType;
            // 
            // imgEventType
            // 
            resources.ApplyResources(this.imgEventType, StringLookup.ci(-645962457));
            this.imgEventType.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringLookup.ci(-645962027))));
            // 
            // propEventNo
            // 
            resources.ApplyResources(this.propEventNo, StringLookup.ci(-645950826));
            this.propEventNo.FieldName = StringLookup.ci(-645950794);
            this.propEventNo.RowEdit = this.riEventNo;
            // 
            // riEventNo
            // 
            resources.ApplyResources(this.riEventNo, StringLookup.ci(-645950808));
            this.riEventNo.InputData = Caltevan.XtraEditors.InputData.Int;
            this.riEventNo.Name = StringLookup.ci(-645950808);
            // 
            // propDate1
            // 
            resources.ApplyResources(this.propDate1, StringLookup.ci(-645961993));
            this.propDate1.FieldName = StringLookup.ci(-645984909);
            this.propDate1.RowEdit = this.riDate;
            // 
            // propDate2
            // 
            resources.ApplyResources(this.propDate2, StringLookup.ci(-645962089));
            this.propDate2.FieldName = StringLookup.ci(-645985018);
            this.propDate2.RowEdit = this.riDate;
            // 
            // propDate5
            // 
            resources.ApplyResources(this.propDate5, StringLookup.ci(-645962058));
            this.propDate5.FieldName = StringLookup.ci(-645984550);
            this.propDate5.RowEdit = this.riDate;
            // 
            // propDate6
            // 
            resources.ApplyResources(this.propDate6, StringLookup.ci(-645962155));
            this.propDate6.FieldName = StringLookup.ci(-645984529);
            this.propDate6.RowEdit = this.riDate;
            // 
            // propDate3
            // 
            resources.ApplyResources(this.propDate3, StringLookup.ci(-645951311));
            this.propDate3.FieldName = StringLookup.ci(-645984789);
            this.propDate3.RowEdit = this.riDate;
            // 
            // propDate4
            // 
            resources.ApplyResources(this.propDate4, StringLookup.ci(-645951421));
            this.propDate4.FieldName = StringLookup.ci(-645984931);
            this.propDate4.RowEdit = this.riDate;
            // 
            // propReference1
            // 
            resources.ApplyResources(this.propReference1, StringLookup.ci(-645950885));
            this.propReference1.FieldName = StringLookup.ci(-645950853);
            // 
            // propReference2
            // 
            resources.ApplyResources(this.propReference2, StringLookup.ci(-645950869));
            this.propReference2.FieldName = StringLookup.ci(-645950965);
            // 
            // rowEventID
            // 
            this.rowEventID.Appearance.Options.UseTextOptions = true;
            this.rowEventID.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.rowEventID, StringLookup.ci(-645950940));
            this.rowEventID.Properties.Caption = resources.GetString(StringLookup.ci(-645950509));
            this.rowEventID.Properties.FieldName = StringLookup.ci(-645954608);
            // 
            // rowCollection
            // 
            resources.ApplyResources(this.rowCollection, StringLookup.ci(-645950481));
            this.rowCollection.Properties.Caption = resources.GetString(StringLookup.ci(-645950561));
            this.rowCollection.Properties.FieldName = StringLookup.ci(-645953964);
            // 
            // rowContact
            // 
            resources.ApplyResources(this.rowContact, StringLookup.ci(-645950532));
            this.rowContact.Properties.Caption = resources.GetString(StringLookup.ci(-645950551));
            this.rowContact.Properties.FieldName = StringLookup.ci(-645950653);
            this.rowContact.Properties.RowEdit = this.riContact;
            // 
            // riContact
            // 
            this.riContact.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.ci(-645950605))))),
                        new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riContact.DataSource = this.chAddress;
            this.riContact.DisplayMember = StringLookup.ci(-645949062);
            this.riContact.ImmediatePopup = true;
            this.riContact.Name = StringLookup.ci(-645950697);
            resources.ApplyResources(this.riContact, StringLookup.ci(-645950697));
            this.riContact.PopupFormSize = new System.Drawing.Size(750, 0);
            this.riContact.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                        this.riContactCategory,
                        this.riContactStatus});
            this.riContact.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.riContact.ValueMember = StringLookup.ci(-645950653);
            this.riContact.View = this.gvContact;
            // 
            // chAddress
            // 
            this.chAddress.DataMember = StringLookup.ci(-645950717);
            this.chAddress.DataSource = this.dsCode;
            // 
            // riContactCategory
            // 
            this.riContactCategory.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.ci(-645950670)))))});
            this.riContactCategory.DataSource = this.bsContactCategory;
            this.riContactCategory.DisplayMember = StringLookup.ci(-645950247);
            this.riContactCategory.Name = StringLookup.ci(-645950265);
            resources.ApplyResources(this.riContactCategory, StringLookup.ci(-645950265));
            this.riContactCategory.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.riContactCategory.ValueMember = StringLookup.ci(-645950218);
            // 
            // bsContactCategory
            // 
            this.bsContactCategory.DataMember = StringLookup.ci(-645950236);
            this.bsContactCategory.DataSource = this.dsCode;
            // 
            // riContactStatus
            // 
            resources.ApplyResources(this.riContactStatus, StringLookup.ci(-645950314));
            this.riContactStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.ci(-645950273)))))});
            this.riContactStatus.Name = StringLookup.ci(-645950314);
            this.riContactStatus.SmallImages = this.imgContactStatus;
            // 
            // imgContactStatus
            // 
            resources.ApplyResources(this.imgContactStatus, StringLookup.ci(-645950304));
            this.imgContactStatus.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringLookup.ci(-645950391))));
            // 
            // gvContact
            // 
            this.gvContact.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gvContact.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                        this.colContactCode,
                        this.colContactName,
                        this.colContactInfo,
                        this.colContactCategory,
                        this.colContactStatus});
            this.gvContact.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvContact.Name = StringLookup.ci(-645950362);
            this.gvContact.OptionsBehavior.AllowIncrementalSearch = true;
            this.gvContact.OptionsCustomization.AllowColumnMoving = false;
            this.gvContact.OptionsCustomization.AllowFilter = false;
            this.gvContact.OptionsCustomization.AllowGroup = false;
            this.gvContact.OptionsMenu.EnableColumnMenu = false;
            this.gvContact.OptionsMenu.EnableFooterMenu = false;
            this.gvContact.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvContact.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvContact.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvContact.OptionsView.ShowGroupPanel = false;
            this.gvContact.OptionsView.ShowIndicator = false;
            this.gvContact.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                        new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colContactCode, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colContactCode
            // 
            resources.ApplyResources(this.colContactCode, StringLookup.ci(-645950450));
            this.colContactCode.FieldName = StringLookup.ci(-645949062);
            this.colContactCode.Name = StringLookup.ci(-645950450);
            // 
            // colContactName
            // 
            resources.ApplyResources(this.colContactName, StringLookup.ci(-645950407));
            this.colContactName.FieldName = StringLookup.ci(-645950432);
            this.colContactName.Name = StringLookup.ci(-645950407);
            // 
            // colContactInfo
            // 
            resources.ApplyResources(this.colContactInfo, StringLookup.ci(-645950006));
            this.colContactInfo.FieldName = StringLookup.ci(-645949962);
            this.colContactInfo.Name = StringLookup.ci(-645950006);
            // 
            // colContactCategory
            // 
            resources.ApplyResources(this.colContactCategory, StringLookup.ci(-645949979));
            this.colContactCategory.ColumnEdit = this.riContactCategory;
            this.colContactCategory.FieldName = StringLookup.ci(-645950218);
            this.colContactCategory.Name = StringLookup.ci(-645949979);
            // 
            // colContactStatus
            // 
            resources.ApplyResources(this.colContactStatus, StringLookup.ci(-645950065));
            this.colContactStatus.ColumnEdit = this.riContactStatus;
            this.colContactStatus.FieldName = StringLookup.ci(-645950018);
            this.colContactStatus.Name = StringLookup.ci(-645950065);
            // 
            // rowDescr
            // 
            resources.ApplyResources(this.rowDescr, StringLookup.ci(-645950031));
            this.rowDescr.Properties.Caption = resources.GetString(StringLookup.ci(-645950113));
            this.rowDescr.Properties.FieldName = StringLookup.ci(-645950086);
            this.rowDescr.Properties.RowEdit = this.riMemo;
            // 
            // riMemo
            // 
            this.riMemo.AcceptsTab = false;
            resources.ApplyResources(this.riMemo, StringLookup.ci(-645950098));
            this.riMemo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.ci(-645950178)))))});
            this.riMemo.Name = StringLookup.ci(-645950098);
            this.riMemo.PopupFormSize = new System.Drawing.Size(600, 200);
            this.riMemo.ShowIcon = false;
            // 
            // rowRemarks
            // 
            resources.ApplyResources(this.rowRemarks, StringLookup.ci(-645950202));
            this.rowRemarks.Properties.Caption = resources.GetString(StringLookup.ci(-645950155));
            this.rowRemarks.Properties.FieldName = StringLookup.ci(-645949743);
            this.rowRemarks.Properties.RowEdit = this.riMemo;
            // 
            // colEntryID
            // 
            resources.ApplyResources(this.colEntryID, StringLookup.ci(-645953860));
            this.colEntryID.FieldName = StringLookup.ci(-645953905);
            this.colEntryID.Name = StringLookup.ci(-645953860);
            // 
            // colEventID
            // 
            resources.ApplyResources(this.colEventID, StringLookup.ci(-645954622));
            this.colEventID.FieldName = StringLookup.ci(-645954608);
            this.colEventID.Name = StringLookup.ci(-645954622);
            // 
            // colItemEntryName
            // 
            resources.ApplyResources(this.colItemEntryName, StringLookup.ci(-645962124));
            this.colItemEntryName.ColumnEdit = this.riItemEntry;
            this.colItemEntryName.FieldName = StringLookup.ci(-645949709);
            this.colItemEntryName.Name = StringLookup.ci(-645962124);
            this.colItemEntryName.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            this.colItemEntryName.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject(StringLookup.ci(-645962210)))))});
            // 
            // riItemEntry
            // 
            resources.ApplyResources(this.riItemEntry, StringLookup.ci(-645949813));
            this.riItemEntry.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riItemEntry.Mask.EditMask = resources.GetString(StringLookup.ci(-645949765));
            this.riItemEntry.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject(StringLookup.ci(-645949859))));
            this.riItemEntry.Name = StringLookup.ci(-645949813);
            // 
            // colEntryRemarks
            // 
            resources.ApplyResources(this.colEntryRemarks, StringLookup.ci(-645962240));
            this.colEntryRemarks.ColumnEdit = this.riMemo;
            this.colEntryRemarks.FieldName = StringLookup.ci(-645949743);
            this.colEntryRemarks.Name = StringLookup.ci(-645962240);
            this.colEntryRemarks.OptionsColumn.FixedWidth = true;
            // 
            // persistentRepository
            // 
            this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                        this.riContact,
                        this.riContactCategory,
                        this.riEventType,
                        this.riEventStatus,
                        this.riDate,
                        this.riMemo,
                        this.riItemEntry,
                        this.riEventNo,
                        this.riNumber,
                        this.riEntryStatus,
                        this.riAdditionalEntry,
                        this.riCodeList1,
                        this.riCodeList2});
            // 
            // riEntryStatus
            // 
            resources.ApplyResources(this.riEntryStatus, StringLookup.ci(-645967207));
            this.riEntryStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.ci(-645967228)))))});
            this.riEntryStatus.Name = StringLookup.ci(-645967207);
            this.riEntryStatus.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.riEntryStatus.SmallImages = this.imgEventStatus;
            // 
            // riAdditionalEntry
            // 
            resources.ApplyResources(this.riAdditionalEntry, StringLookup.ci(-645962197));
            this.riAdditionalEntry.Name = StringLookup.ci(-645962197);
            // 
            // riCodeList1
            // 
            resources.ApplyResources(this.riCodeList1, StringLookup.ci(-645961767));
            this.riCodeList1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.ci(-645961785)))))});
            this.riCodeList1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                        new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringLookup.ci(-645961747)), resources.GetString(StringLookup.ci(-645961837)), ((int)(resources.GetObject(StringLookup.ci(-645961800)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringLookup.ci(-645961891)))), resources.GetString(StringLookup.ci(-645961918)), ((bool)(resources.GetObject(StringLookup.ci(-645961881)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringLookup.ci(-645961972))))),
                        new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringLookup.ci(-645961935)), resources.GetString(StringLookup.ci(-645957418)), ((int)(resources.GetObject(StringLookup.ci(-645957381)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringLookup.ci(-645957408)))), resources.GetString(StringLookup.ci(-645957500)), ((bool)(resources.GetObject(StringLookup.ci(-645957464)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringLookup.ci(-645957556)))))});
            this.riCodeList1.DataSource = this.chContact;
            this.riCodeList1.DisplayMember = StringLookup.ci(-645944881);
            this.riCodeList1.DropDownRows = 18;
            this.riCodeList1.Name = StringLookup.ci(-645961767);
            this.riCodeList1.PopupWidth = 200;
            this.riCodeList1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.riCodeList1.ValueMember = StringLookup.ci(-645944896);
            // 
            // chContact
            // 
            this.chContact.DataMember = StringLookup.ci(-645944845);
            this.chContact.DataSource = this.dsCode;
            // 
            // riCodeList2
            // 
            resources.ApplyResources(this.riCodeList2, StringLookup.ci(-645957520));
            this.riCodeList2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.ci(-645957603)))))});
            this.riCodeList2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                        new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringLookup.ci(-645957630)), resources.GetString(StringLookup.ci(-645957593)), ((int)(resources.GetObject(StringLookup.ci(-645957173)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringLookup.ci(-645957137)))), resources.GetString(StringLookup.ci(-645957229)), ((bool)(resources.GetObject(StringLookup.ci(-645957193)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringLookup.ci(-645957285))))),
                        new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringLookup.ci(-645957249)), resources.GetString(StringLookup.ci(-645957277)), ((int)(resources.GetObject(StringLookup.ci(-645957369)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringLookup.ci(-645957333)))), resources.GetString(StringLookup.ci(-645956914)), ((bool)(resources.GetObject(StringLookup.ci(-645956879)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringLookup.ci(-645956972)))))});
            this.riCodeList2.DataSource = this.chContact2;
            this.riCodeList2.DisplayMember = StringLookup.ci(-645944881);
            this.riCodeList2.DropDownRows = 10;
            this.riCodeList2.Name = StringLookup.ci(-645957520);
            this.riCodeList2.PopupWidth = 200;
            this.riCodeList2.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.riCodeList2.ValueMember = StringLookup.ci(-645944896);
            // 
            // chContact2
            // 
            this.chContact2.DataMember = StringLookup.ci(-645944845);
            this.chContact2.DataSource = this.dsCode;
            // 
            // rowExtra
            // 
            resources.ApplyResources(this.rowExtra, StringLookup.ci(-645944964));
            this.rowExtra.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
                        this.propExtra1,
                        this.propExtra2});
            // 
            // rowStatus
            // 
            resources.ApplyResources(this.rowStatus, StringLookup.ci(-645944986));
            this.rowStatus.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
                        this.propEventStatus,
                        this.propEventStatusDate});
            // 
            // colItemInfo1
            // 
            this.colItemInfo1.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.ci(-645956937))));
            this.colItemInfo1.AppearanceCell.Options.HighPriority = true;
            this.colItemInfo1.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colItemInfo1, StringLookup.ci(-645957048));
            this.colItemInfo1.FieldName = StringLookup.ci(-645944623);
            this.colItemInfo1.Name = StringLookup.ci(-645957048);
            this.colItemInfo1.OptionsColumn.AllowEdit = false;
            this.colItemInfo1.OptionsColumn.AllowFocus = false;
            this.colItemInfo1.OptionsColumn.ReadOnly = true;
            // 
            // colItemInfo2
            // 
            this.colItemInfo2.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.ci(-645957006))));
            this.colItemInfo2.AppearanceCell.Options.HighPriority = true;
            this.colItemInfo2.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colItemInfo2, StringLookup.ci(-645957116));
            this.colItemInfo2.FieldName = StringLookup.ci(-645944701);
            this.colItemInfo2.Name = StringLookup.ci(-645957116);
            this.colItemInfo2.OptionsColumn.AllowEdit = false;
            this.colItemInfo2.OptionsColumn.AllowFocus = false;
            this.colItemInfo2.OptionsColumn.ReadOnly = true;
            // 
            // colSeekEventID
            // 
            resources.ApplyResources(this.colSeekEventID, StringLookup.ci(-645953882));
            this.colSeekEventID.FieldName = StringLookup.ci(-645954608);
            this.colSeekEventID.Name = StringLookup.ci(-645953882);
            // 
            // colSeekCollection
            // 
            resources.ApplyResources(this.colSeekCollection, StringLookup.ci(-645953977));
            this.colSeekCollection.FieldName = StringLookup.ci(-645953964);
            this.colSeekCollection.Name = StringLookup.ci(-645953977);
            // 
            // colSeekContact
            // 
            resources.ApplyResources(this.colSeekContact, StringLookup.ci(-645944654));
            this.colSeekContact.ColumnEdit = this.riContact;
            this.colSeekContact.FieldName = StringLookup.ci(-645950653);
            this.colSeekContact.Name = StringLookup.ci(-645944654);
            // 
            // colSeekEventType
            // 
            resources.ApplyResources(this.colSeekEventType, StringLookup.ci(-645950921));
            this.colSeekEventType.ColumnEdit = this.riEventType;
            this.colSeekEventType.FieldName = StringLookup.ci(-645951228);
            this.colSeekEventType.Name = StringLookup.ci(-645950921);
            // 
            // colSeekStatusDate
            // 
            resources.ApplyResources(this.colSeekStatusDate, StringLookup.ci(-645985071));
            this.colSeekStatusDate.ColumnEdit = this.riDate;
            this.colSeekStatusDate.FieldName = StringLookup.ci(-645951153);
            this.colSeekStatusDate.Name = StringLookup.ci(-645985071);
            // 
            // colSeekEventStatus
            // 
            resources.ApplyResources(this.colSeekEventStatus, StringLookup.ci(-645944756));
            this.colSeekEventStatus.ColumnEdit = this.riEventStatus;
            this.colSeekEventStatus.FieldName = StringLookup.ci(-645951449);
            this.colSeekEventStatus.Name = StringLookup.ci(-645944756);
            // 
            // colSeekDescr
            // 
            resources.ApplyResources(this.colSeekDescr, StringLookup.ci(-645944713));
            this.colSeekDescr.FieldName = StringLookup.ci(-645950086);
            this.colSeekDescr.Name = StringLookup.ci(-645944713);
            // 
            // rowEventType
            // 
            this.rowEventType.Appearance.Options.UseTextOptions = true;
            this.rowEventType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.rowEventType, StringLookup.ci(-645944810));
            this.rowEventType.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
                        this.propEventType,
                        this.propEventNo});
            // 
            // colSeekEventNo
            // 
            this.colSeekEventNo.AppearanceCell.Options.UseTextOptions = true;
            this.colSeekEventNo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.colSeekEventNo, StringLookup.ci(-645944832));
            this.colSeekEventNo.ColumnEdit = this.riEventNo;
            this.colSeekEventNo.FieldName = StringLookup.ci(-645950794);
            this.colSeekEventNo.Name = StringLookup.ci(-645944832);
            // 
            // rowDates1
            // 
            resources.ApplyResources(this.rowDates1, StringLookup.ci(-645957073));
            this.rowDates1.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
                        this.propDate1,
                        this.propDate2});
            // 
            // rowDates3
            // 
            resources.ApplyResources(this.rowDates3, StringLookup.ci(-645956645));
            this.rowDates3.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
                        this.propDate5,
                        this.propDate6});
            // 
            // rowDates2
            // 
            resources.ApplyResources(this.rowDates2, StringLookup.ci(-645944520));
            this.rowDates2.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
                        this.propDate3,
                        this.propDate4});
            // 
            // rowReferences
            // 
            resources.ApplyResources(this.rowReferences, StringLookup.ci(-645956665));
            this.rowReferences.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
                        this.propReference1,
                        this.propReference2});
            // 
            // colEntryStatus
            // 
            resources.ApplyResources(this.colEntryStatus, StringLookup.ci(-645988325));
            this.colEntryStatus.ColumnEdit = this.riEntryStatus;
            this.colEntryStatus.FieldName = StringLookup.ci(-645988346);
            this.colEntryStatus.Name = StringLookup.ci(-645988325);
            this.colEntryStatus.OptionsColumn.FixedWidth = true;
            // 
            // colEntryDate
            // 
            resources.ApplyResources(this.colEntryDate, StringLookup.ci(-645988300));
            this.colEntryDate.ColumnEdit = this.riDate;
            this.colEntryDate.FieldName = StringLookup.ci(-645987877);
            this.colEntryDate.Name = StringLookup.ci(-645988300);
            this.colEntryDate.OptionsColumn.FixedWidth = true;
            // 
            // colEntryInfo1
            // 
            resources.ApplyResources(this.colEntryInfo1, StringLookup.ci(-645956623));
            this.colEntryInfo1.FieldName = StringLookup.ci(-645944172);
            this.colEntryInfo1.Name = StringLookup.ci(-645956623);
            // 
            // colAdditionalEntryName
            // 
            resources.ApplyResources(this.colAdditionalEntryName, StringLookup.ci(-645956706));
            this.colAdditionalEntryName.ColumnEdit = this.riAdditionalEntry;
            this.colAdditionalEntryName.FieldName = StringLookup.ci(-645949709);
            this.colAdditionalEntryName.Name = StringLookup.ci(-645956706);
            this.colAdditionalEntryName.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject(StringLookup.ci(-645956726)))))});
            // 
            // colSeekDate1
            // 
            resources.ApplyResources(this.colSeekDate1, StringLookup.ci(-645984772));
            this.colSeekDate1.ColumnEdit = this.riDate;
            this.colSeekDate1.FieldName = StringLookup.ci(-645984789);
            this.colSeekDate1.Name = StringLookup.ci(-645984772);
            // 
            // colSeekDate2
            // 
            resources.ApplyResources(this.colSeekDate2, StringLookup.ci(-645984846));
            this.colSeekDate2.ColumnEdit = this.riDate;
            this.colSeekDate2.FieldName = StringLookup.ci(-645984931);
            this.colSeekDate2.Name = StringLookup.ci(-645984846);
            // 
            // btnSlip
            // 
            this.actionList.SetAction(this.btnSlip, this.actSlip);
            resources.ApplyResources(this.btnSlip, StringLookup.ci(-645944785));
            this.btnSlip.Name = StringLookup.ci(-645944785);
            this.btnSlip.UseVisualStyleBackColor = true;
            // 
            // actionList
            // 
            this.actionList.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
                        this.actSlip,
                        this.actAttachment});
            this.actionList.ImageList = null;
            this.actionList.ShowTextOnToolBar = false;
            this.actionList.Tag = null;
            // 
            // actSlip
            // 
            this.actSlip.Checked = false;
            this.actSlip.Enabled = true;
            resources.ApplyResources(this.actSlip, StringLookup.ci(-645944799));
            this.actSlip.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actSlip.Visible = true;
            this.actSlip.Execute += new System.EventHandler(this.SlipButton_Click);
            this.actSlip.Update += new System.EventHandler(this.SlipButton_Update);
            // 
            // actAttachment
            // 
            this.actAttachment.Checked = false;
            this.actAttachment.Enabled = true;
            resources.ApplyResources(this.actAttachment, StringLookup.ci(-645944369));
            this.actAttachment.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actAttachment.Visible = true;
            this.actAttachment.Execute += new System.EventHandler(this.AttachmentButton_Click);
            this.actAttachment.Update += new System.EventHandler(this.AttachmentButton_Update);
            // 
            // btnAttachment
            // 
            this.actionList.SetAction(this.btnAttachment, this.actAttachment);
            resources.ApplyResources(this.btnAttachment, StringLookup.ci(-645944325));
            this.btnAttachment.Name = StringLookup.ci(-645944325);
            this.btnAttachment.UseVisualStyleBackColor = true;
            // 
            // dsEventSeek
            // 
            this.dsEventSeek.DataSetName = StringLookup.ci(-645944904);
            this.dsEventSeek.EnforceConstraints = false;
            this.dsEventSeek.Locale = new System.Globalization.CultureInfo(StringLookup.ci(-645953072));
            this.dsEventSeek.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dsEvent
            // 
            this.dsEvent.DataSetName = StringLookup.ci(-645953501);
            this.dsEvent.EnforceConstraints = false;
            this.dsEvent.Locale = new System.Globalization.CultureInfo(StringLookup.ci(-645953072));
            this.dsEvent.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bsEvent
            // 
            this.bsEvent.DataMember = StringLookup.ci(-645944927);
            this.bsEvent.DataSource = this.dsEvent;
            // 
            // bsEventEntry
            // 
            this.bsEventEntry.DataMember = StringLookup.ci(-645945007);
            this.bsEventEntry.DataSource = this.dsEvent;
            // 
            // dsCollectionSeek
            // 
            this.dsCollectionSeek.DataSetName = StringLookup.ci(-645944341);
            this.dsCollectionSeek.EnforceConstraints = false;
            this.dsCollectionSeek.Locale = new System.Globalization.CultureInfo(StringLookup.ci(-645953072));
            this.dsCollectionSeek.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnSound
            // 
            resources.ApplyResources(this.btnSound, StringLookup.ci(-645944433));
            this.btnSound.Down = false;
            this.btnSound.ImageIndex = 0;
            this.btnSound.ImageList = this.imgSound;
            this.btnSound.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnSound.Name = StringLookup.ci(-645944433);
            // 
            // imgSound
            // 
            resources.ApplyResources(this.imgSound, StringLookup.ci(-645944448));
            this.imgSound.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringLookup.ci(-645944399))));
            // 
            // rowCodeList1
            // 
            resources.ApplyResources(this.rowCodeList1, StringLookup.ci(-645956690));
            this.rowCodeList1.Properties.Caption = resources.GetString(StringLookup.ci(-645956772));
            this.rowCodeList1.Properties.FieldName = StringLookup.ci(-645944511);
            this.rowCodeList1.Properties.RowEdit = this.riCodeList1;
            // 
            // colSeekCodeList1
            // 
            resources.ApplyResources(this.colSeekCodeList1, StringLookup.ci(-645944490));
            this.colSeekCodeList1.ColumnEdit = this.riCodeList1;
            this.colSeekCodeList1.FieldName = StringLookup.ci(-645944511);
            this.colSeekCodeList1.Name = StringLookup.ci(-645944490);
            // 
            // colSeekReference
            // 
            resources.ApplyResources(this.colSeekReference, StringLookup.ci(-645944542));
            this.colSeekReference.FieldName = StringLookup.ci(-645950853);
            this.colSeekReference.Name = StringLookup.ci(-645944542);
            // 
            // rowCodeList2
            // 
            resources.ApplyResources(this.rowCodeList2, StringLookup.ci(-645956745));
            this.rowCodeList2.Properties.Caption = resources.GetString(StringLookup.ci(-645956764));
            this.rowCodeList2.Properties.FieldName = StringLookup.ci(-645956802);
            this.rowCodeList2.Properties.RowEdit = this.riCodeList2;
            // 
            // rowComments
            // 
            resources.ApplyResources(this.rowComments, StringLookup.ci(-645944189));
            this.rowComments.Properties.Caption = resources.GetString(StringLookup.ci(-645944139));
            this.rowComments.Properties.FieldName = StringLookup.ci(-645944236);
            this.rowComments.Properties.RowEdit = this.riMemo;
            // 
            // rowContact2
            // 
            resources.ApplyResources(this.rowContact2, StringLookup.ci(-645956820));
            this.rowContact2.Properties.Caption = resources.GetString(StringLookup.ci(-645956392));
            this.rowContact2.Properties.FieldName = StringLookup.ci(-645956367);
            this.rowContact2.Properties.RowEdit = this.riContact;
            // 
            // LoanForm
            // 
            resources.ApplyResources(this, StringLookup.ci(-645949093));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = StringLookup.ci(-645956384);
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdChild)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvChild)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdParent)).EndInit();
            this.pnlTopRight.ResumeLayout(false);
            this.listWindow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcSeekList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSeekList)).EndInit();
            this.headerPanel1.ResumeLayout(false);
            this.headerPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).EndInit();
            this.pnlTopLeft.ResumeLayout(false);
            this.headerPanel2.ResumeLayout(false);
            this.headerPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.riNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riEventStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgEventStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riEventType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgEventType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riEventNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riContactCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsContactCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riContactStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgContactStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riMemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riItemEntry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riEntryStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riAdditionalEntry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCodeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCodeList2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chContact2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEventSeek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEventEntry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCollectionSeek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSound)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
