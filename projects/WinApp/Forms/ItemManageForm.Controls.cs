namespace WinApp.Forms
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Caltevan.Windows.Forms;
    using Caltevan.XtraEditors;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using Pellavo.Data.Common;

    /// <summary>
    /// The designer half of the item management form: the controls under the names its code uses,
    /// most of them the form's declared fields, and a plain layout: the search fields and the
    /// result list with its check column, below them the panel with the values to set on the
    /// checked items, the tool bar, menu and status bar, and the actions with their handlers.
    /// </summary>
    public partial class ItemManageForm
    {
        private Pellavo.Report.Core.DbReportBase currentReport;
        private bool IsCustomQuery;
        private bool isLocked;
        private bool longLocationCode;
        private string accessKey;
        private System.ComponentModel.IContainer Components;
        private GridView ResultsGridView;
        private GridControl ResultsGrid;
        private GridControl gridCollectionSearch;
        private AdvSearch AdvancedSearch;
        private ToolStripComboBox CalviTix;
        private ToolStripLabel maxRowsLabel;
        private ToolStripProgressBar progressBar;
        private ToolStripStatusLabel messageLabel;
        private ToolStripStatusLabel infoLabel;
        private ToolStripStatusLabel ceRecNo;
        private ToolStripStatusLabel modifiedLabel;
        private CodeDataSet dataSet;
        private PanelWindow BottomPanel;
        private GridLookupEditEx mainLookup;
        private GridLookupEditEx ResultLookup;
        private Caltevan.XtraEditors.ImageComboBoxEditEx ItemTypeCombo;
        private CheckEdit SelectAllCheck;
        private RepositoryItemImageComboBoxEx editRepositoryCollType;
        private Caltevan.Windows.Forms.Panel TopPanel;
        private Caltevan.Windows.Forms.Panel SearchHostPanel;
        private System.Windows.Forms.Label numChildrenNone;
        private Caltevan.XtraEditors.InputEdit AccNoInput;
        private Caltevan.XtraEditors.InputEdit searchStartEdit;
        private DevExpress.XtraEditors.TextEdit txtCommonMulti;
        private DevExpress.XtraEditors.TextEdit ceUpdatedBy;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit7;
        private DevExpress.XtraEditors.TextEdit investigationTextEdit;
        private DevExpress.XtraEditors.ComboBoxEdit ceIdentifiedBy;
        private Caltevan.XtraEditors.LookDynEdit CollectionLookup;
        private Caltevan.XtraEditors.InputEdit ValStatusDate;
        private DevExpress.XtraEditors.ComboBoxEdit ValStatusPerson;
        private DevExpress.XtraEditors.MemoEdit memComment;
        private DevExpress.XtraEditors.RadioGroup reComment;
        private DevExpress.XtraEditors.ComboBoxEdit cbPlaceRef;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbStatusID;
        private Caltevan.XtraEditors.LookDynEdit cbLabelTypeID;
        private Caltevan.XtraEditors.InputEdit teLabelCount;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbLabelStatusID;
        private Caltevan.XtraEditors.LookDynEdit cbLabelTypeID2;
        private Caltevan.XtraEditors.InputEdit teLabelCount2;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbLabelStatusID2;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbiStatus;
        private DevExpress.XtraGrid.Columns.GridColumn checkColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ItemNoColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridColProjectID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColCollection;
        private DevExpress.XtraGrid.Columns.GridColumn gridColCollectionType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColProject1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColProjectActivityID;
        private Caltevan.XtraEditors.RepositoryItemInputEdit ItemNoRepository;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit editRepositoryImage;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox editRepositoryFilterConditionObjectOwner;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox editRepositoryStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox editRepositoryFileInStatusConditionStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox lookupEditFileInEntoObjectType;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit placeLookupEdit;
        private QueryBuilder.Common.QbCondition ItemNoCondition;
        private QueryBuilder.Common.QbCondition SpecialCondition;
        private QueryBuilder.Common.QbCondition eventCondition;
        private QueryBuilder.Common.QbCondition filterConditionTaxRankID;
        private QueryBuilder.Common.QbCondition filterConditionNomenclType;
        private QueryBuilder.Common.QbCondition filterConditionProjectID;
        private QueryBuilder.Common.QbCondition AccNoConsCondition;
        private QueryBuilder.Common.QbCondition CollectionCondition;
        private QueryBuilder.Common.QbCondition selectedCondition;
        private QueryBuilder.Common.QbCondition lookTaxRank;
        private QueryBuilder.Common.QbCondition lookStatusType;
        private QueryBuilder.Common.QbCondition lookPlaceID;
        private QueryBuilder.Common.QbCondition lookCategoryP;
        private System.Windows.Forms.BindingSource MaterialSource;
        private System.Windows.Forms.BindingSource ReceivedSource;
        private System.Windows.Forms.BindingSource ItemTypeIdSource;
        private System.Windows.Forms.BindingSource LabelStatusTwoSource;
        private System.Windows.Forms.BindingSource LabelTypeSource;
        private System.Windows.Forms.BindingSource ObjectStatusSource;
        private System.Windows.Forms.BindingSource ConditionSource;
        private System.Windows.Forms.BindingSource CollectorSource;
        private System.Windows.Forms.BindingSource PlaceSource;
        private System.Windows.Forms.BindingSource AccTypeSource;
        private System.Windows.Forms.BindingSource StatusSource;
        private System.Windows.Forms.BindingSource ObjectFlagSource;
        private System.Windows.Forms.BindingSource CountSource;
        private System.Windows.Forms.BindingSource LabelStatusSource;
        private System.Windows.Forms.BindingSource CustodySource;
        private System.Windows.Forms.BindingSource LabelCountSource;
        private System.Windows.Forms.BindingSource PlaceCodeSource;
        private System.Windows.Forms.BindingSource TaxonSource;
        private System.Windows.Forms.BindingSource ItemTypeSource;
        private System.Windows.Forms.BindingSource DetTypeSource;
        private System.Windows.Forms.BindingSource GroupSource;
        private System.Windows.Forms.BindingSource lookCategoryS;
        private System.Windows.Forms.BindingSource filterConditionExtContact;
        private System.Windows.Forms.BindingSource lookUpEditLabelImagePreview;
        private System.Windows.Forms.BindingSource lookUpEditLabelTypes;
        private System.Windows.Forms.BindingSource lookupEditFileInLabels;
        private System.Windows.Forms.BindingSource lookLabelTypeID;
        private System.Windows.Forms.BindingSource lookLabelStatus;
        private System.Windows.Forms.BindingSource lookLabelTypeID2;
        private System.Windows.Forms.BindingSource lookUpEditStatis;
        private System.Windows.Forms.BindingSource lookUpEditFileInStatus;
        private System.Windows.Forms.BindingSource filterConditionProject;
        private System.Windows.Forms.BindingSource filterConditionOwner;
        private System.Windows.Forms.BindingSource filterConditionCollLocation;
        private System.Windows.Forms.BindingSource filterConditionCollLocationInFile;
        private System.Windows.Forms.BindingSource filItemStatusType;
        private System.Windows.Forms.BindingSource filCode;
        private System.Windows.Forms.BindingSource filPlaceID;
        private System.Windows.Forms.BindingSource filterConditionCnType;
        private QueryBuilder.Common.QbCondition filterConditionTaxRankGroupID;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.codeDataSet = new Pellavo.Data.Common.CodeDataSet();
            this.collectionSeekDataSet = new Pellavo.Data.Common.CollectionSeekDataSet();
            this.collectionDataSet = new Pellavo.Data.Common.CollectionDataSet();
            this.eventDataSet = new Pellavo.Data.Common.EventDataSet();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.advSearch = new AdvSearch();
            this.actionList = new Caltevan.Windows.Forms.ActionList(this.components);
            this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.toolStripPanel = new ToolStripPanel();
            this.toolStrip = new ToolStrip();
            this.menuStrip = new MenuStrip();
            this.statusStrip = new StatusStrip();
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripComboBox1 = new ToolStripComboBox();
            this.toolStripLabel1 = new ToolStripLabel();
            this.toolStripProgressBar1 = new ToolStripProgressBar();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new ToolStripStatusLabel();
            this.panelWindow = new PanelWindow();
            this.gridLookupEdit1 = new Caltevan.XtraEditors.GridLookupEditEx();
            this.gridLookupEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridLookupEdit2 = new Caltevan.XtraEditors.GridLookupEditEx();
            this.gridLookupEdit2View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.imageComboBoxEdit1 = new Caltevan.XtraEditors.ImageComboBoxEditEx();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.repositoryItemImageComboBox1 = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.headerPanel1 = new Caltevan.Windows.Forms.HeaderPanel();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.lblSubHeading = new System.Windows.Forms.Label();
            this.action1 = new Caltevan.Windows.Forms.Action(this.components);
            this.action2 = new Caltevan.Windows.Forms.Action(this.components);
            this.action3 = new Caltevan.Windows.Forms.Action(this.components);
            this.action4 = new Caltevan.Windows.Forms.Action(this.components);
            this.action5 = new Caltevan.Windows.Forms.Action(this.components);
            this.action6 = new Caltevan.Windows.Forms.Action(this.components);
            this.action7 = new Caltevan.Windows.Forms.Action(this.components);
            this.action8 = new Caltevan.Windows.Forms.Action(this.components);
            this.action9 = new Caltevan.Windows.Forms.Action(this.components);
            this.action10 = new Caltevan.Windows.Forms.Action(this.components);
            this.action11 = new Caltevan.Windows.Forms.Action(this.components);
            this.action12 = new Caltevan.Windows.Forms.Action(this.components);
            this.TopPanel = new Caltevan.Windows.Forms.Panel();
            this.SearchHostPanel = new Caltevan.Windows.Forms.Panel();
            this.numChildrenNone = new System.Windows.Forms.Label();
            this.AccNoInput = new Caltevan.XtraEditors.InputEdit();
            this.txtCommonMulti = new DevExpress.XtraEditors.TextEdit();
            this.ceUpdatedBy = new DevExpress.XtraEditors.TextEdit();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit7 = new DevExpress.XtraEditors.TextEdit();
            this.investigationTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.ceIdentifiedBy = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CollectionLookup = new Caltevan.XtraEditors.LookDynEdit();
            this.ValStatusDate = new Caltevan.XtraEditors.InputEdit();
            this.ValStatusPerson = new DevExpress.XtraEditors.ComboBoxEdit();
            this.memComment = new DevExpress.XtraEditors.MemoEdit();
            this.reComment = new DevExpress.XtraEditors.RadioGroup();
            this.cbPlaceRef = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbStatusID = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cbLabelTypeID = new Caltevan.XtraEditors.LookDynEdit();
            this.teLabelCount = new Caltevan.XtraEditors.InputEdit();
            this.cbLabelStatusID = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cbLabelTypeID2 = new Caltevan.XtraEditors.LookDynEdit();
            this.teLabelCount2 = new Caltevan.XtraEditors.InputEdit();
            this.cbLabelStatusID2 = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cbiStatus = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.checkColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ItemNoColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColProjectID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColCollection = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColCollectionType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColProject1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColProjectActivityID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ItemNoRepository = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.editRepositoryImage = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.editRepositoryFilterConditionObjectOwner = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.editRepositoryStatus = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.editRepositoryFileInStatusConditionStatus = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.lookupEditFileInEntoObjectType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.placeLookupEdit = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.ItemNoCondition = new QueryBuilder.Common.QbCondition();
            this.SpecialCondition = new QueryBuilder.Common.QbCondition();
            this.eventCondition = new QueryBuilder.Common.QbCondition();
            this.filterConditionTaxRankID = new QueryBuilder.Common.QbCondition();
            this.filterConditionNomenclType = new QueryBuilder.Common.QbCondition();
            this.filterConditionProjectID = new QueryBuilder.Common.QbCondition();
            this.AccNoConsCondition = new QueryBuilder.Common.QbCondition();
            this.CollectionCondition = new QueryBuilder.Common.QbCondition();
            this.selectedCondition = new QueryBuilder.Common.QbCondition();
            this.lookTaxRank = new QueryBuilder.Common.QbCondition();
            this.lookStatusType = new QueryBuilder.Common.QbCondition();
            this.lookPlaceID = new QueryBuilder.Common.QbCondition();
            this.lookCategoryP = new QueryBuilder.Common.QbCondition();
            this.MaterialSource = new System.Windows.Forms.BindingSource(this.components);
            this.ReceivedSource = new System.Windows.Forms.BindingSource(this.components);
            this.ItemTypeIdSource = new System.Windows.Forms.BindingSource(this.components);
            this.LabelStatusTwoSource = new System.Windows.Forms.BindingSource(this.components);
            this.LabelTypeSource = new System.Windows.Forms.BindingSource(this.components);
            this.ObjectStatusSource = new System.Windows.Forms.BindingSource(this.components);
            this.ConditionSource = new System.Windows.Forms.BindingSource(this.components);
            this.CollectorSource = new System.Windows.Forms.BindingSource(this.components);
            this.PlaceSource = new System.Windows.Forms.BindingSource(this.components);
            this.AccTypeSource = new System.Windows.Forms.BindingSource(this.components);
            this.StatusSource = new System.Windows.Forms.BindingSource(this.components);
            this.ObjectFlagSource = new System.Windows.Forms.BindingSource(this.components);
            this.CountSource = new System.Windows.Forms.BindingSource(this.components);
            this.LabelStatusSource = new System.Windows.Forms.BindingSource(this.components);
            this.CustodySource = new System.Windows.Forms.BindingSource(this.components);
            this.LabelCountSource = new System.Windows.Forms.BindingSource(this.components);
            this.PlaceCodeSource = new System.Windows.Forms.BindingSource(this.components);
            this.TaxonSource = new System.Windows.Forms.BindingSource(this.components);
            this.ItemTypeSource = new System.Windows.Forms.BindingSource(this.components);
            this.DetTypeSource = new System.Windows.Forms.BindingSource(this.components);
            this.GroupSource = new System.Windows.Forms.BindingSource(this.components);
            this.lookCategoryS = new System.Windows.Forms.BindingSource(this.components);
            this.filterConditionExtContact = new System.Windows.Forms.BindingSource(this.components);
            this.lookUpEditLabelImagePreview = new System.Windows.Forms.BindingSource(this.components);
            this.lookUpEditLabelTypes = new System.Windows.Forms.BindingSource(this.components);
            this.lookupEditFileInLabels = new System.Windows.Forms.BindingSource(this.components);
            this.lookLabelTypeID = new System.Windows.Forms.BindingSource(this.components);
            this.lookLabelStatus = new System.Windows.Forms.BindingSource(this.components);
            this.lookLabelTypeID2 = new System.Windows.Forms.BindingSource(this.components);
            this.lookUpEditStatis = new System.Windows.Forms.BindingSource(this.components);
            this.lookUpEditFileInStatus = new System.Windows.Forms.BindingSource(this.components);
            this.filterConditionProject = new System.Windows.Forms.BindingSource(this.components);
            this.filterConditionOwner = new System.Windows.Forms.BindingSource(this.components);
            this.filterConditionCollLocation = new System.Windows.Forms.BindingSource(this.components);
            this.filterConditionCollLocationInFile = new System.Windows.Forms.BindingSource(this.components);
            this.filItemStatusType = new System.Windows.Forms.BindingSource(this.components);
            this.filCode = new System.Windows.Forms.BindingSource(this.components);
            this.filPlaceID = new System.Windows.Forms.BindingSource(this.components);
            this.filterConditionCnType = new System.Windows.Forms.BindingSource(this.components);
            this.filterConditionTaxRankGroupID = new QueryBuilder.Common.QbCondition();
            this.Components = this.components;
            this.ResultsGridView = this.gridView;
            this.ResultsGrid = this.gridControl;
            this.gridCollectionSearch = this.gridControl;
            this.AdvancedSearch = this.advSearch;
            this.CalviTix = this.toolStripComboBox1;
            this.maxRowsLabel = this.toolStripLabel1;
            this.progressBar = this.toolStripProgressBar1;
            this.messageLabel = this.toolStripStatusLabel1;
            this.infoLabel = this.toolStripStatusLabel2;
            this.ceRecNo = this.toolStripStatusLabel3;
            this.modifiedLabel = this.toolStripStatusLabel4;
            this.dataSet = this.codeDataSet;
            this.BottomPanel = this.panelWindow;
            this.mainLookup = this.gridLookupEdit1;
            this.ResultLookup = this.gridLookupEdit2;
            this.ItemTypeCombo = this.imageComboBoxEdit1;
            this.SelectAllCheck = this.checkEdit1;
            this.editRepositoryCollType = this.repositoryItemImageComboBox1;
            this.searchStartEdit = this.AccNoInput;
            this.SuspendLayout();

            // 
            // binding sources
            // 
            this.MaterialSource.DataSource = this.dataSet;
            this.MaterialSource.DataMember = this.dataSet.CodeListTable.TableName;
            this.ReceivedSource.DataSource = this.dataSet;
            this.ReceivedSource.DataMember = this.dataSet.CodeListTable.TableName;
            this.ItemTypeIdSource.DataSource = this.dataSet;
            this.ItemTypeIdSource.DataMember = this.dataSet.CodeListTable.TableName;
            this.LabelStatusTwoSource.DataSource = this.dataSet;
            this.LabelStatusTwoSource.DataMember = this.dataSet.CodeListTable.TableName;
            this.LabelTypeSource.DataSource = this.dataSet;
            this.LabelTypeSource.DataMember = this.dataSet.CodeListTable.TableName;
            this.ObjectStatusSource.DataSource = this.dataSet;
            this.ObjectStatusSource.DataMember = this.dataSet.CodeListTable.TableName;
            this.ConditionSource.DataSource = this.dataSet;
            this.ConditionSource.DataMember = this.dataSet.CodeListTable.TableName;
            this.CollectorSource.DataSource = this.dataSet;
            this.CollectorSource.DataMember = this.dataSet.CodeListTable.TableName;
            this.PlaceSource.DataSource = this.dataSet;
            this.PlaceSource.DataMember = this.dataSet.CodeListTable.TableName;
            this.AccTypeSource.DataSource = this.dataSet;
            this.AccTypeSource.DataMember = this.dataSet.CodeListTable.TableName;
            this.StatusSource.DataSource = this.dataSet;
            this.StatusSource.DataMember = this.dataSet.CodeListTable.TableName;
            this.ObjectFlagSource.DataSource = this.dataSet;
            this.ObjectFlagSource.DataMember = this.dataSet.CodeListTable.TableName;
            this.CountSource.DataSource = this.dataSet;
            this.CountSource.DataMember = this.dataSet.CodeListTable.TableName;
            this.LabelStatusSource.DataSource = this.dataSet;
            this.LabelStatusSource.DataMember = this.dataSet.CodeListTable.TableName;
            this.CustodySource.DataSource = this.dataSet;
            this.CustodySource.DataMember = this.dataSet.CodeListTable.TableName;
            this.LabelCountSource.DataSource = this.dataSet;
            this.LabelCountSource.DataMember = this.dataSet.CodeListTable.TableName;
            this.PlaceCodeSource.DataSource = this.dataSet;
            this.PlaceCodeSource.DataMember = this.dataSet.CodeListTable.TableName;
            this.TaxonSource.DataSource = this.dataSet;
            this.TaxonSource.DataMember = this.dataSet.CodeListTable.TableName;
            this.ItemTypeSource.DataSource = this.dataSet;
            this.ItemTypeSource.DataMember = this.dataSet.CodeListTable.TableName;
            this.DetTypeSource.DataSource = this.dataSet;
            this.DetTypeSource.DataMember = this.dataSet.CodeListTable.TableName;
            this.GroupSource.DataSource = this.dataSet;
            this.GroupSource.DataMember = this.dataSet.CodeListTable.TableName;
            this.lookCategoryS.DataSource = this.dataSet;
            this.lookCategoryS.DataMember = this.dataSet.CodeListTable.TableName;
            this.filterConditionExtContact.DataSource = this.dataSet;
            this.filterConditionExtContact.DataMember = this.dataSet.ExtContactTable.TableName;
            this.lookUpEditLabelImagePreview.DataSource = this.dataSet;
            this.lookUpEditLabelImagePreview.DataMember = this.dataSet.LabelTypeTable.TableName;
            this.lookUpEditLabelTypes.DataSource = this.dataSet;
            this.lookUpEditLabelTypes.DataMember = this.dataSet.LabelTypeTable.TableName;
            this.lookupEditFileInLabels.DataSource = this.dataSet;
            this.lookupEditFileInLabels.DataMember = this.dataSet.LabelTypeTable.TableName;
            this.lookLabelTypeID.DataSource = this.dataSet;
            this.lookLabelTypeID.DataMember = this.dataSet.LabelTypeTable.TableName;
            this.lookLabelStatus.DataSource = this.dataSet;
            this.lookLabelStatus.DataMember = this.dataSet.LabelTypeTable.TableName;
            this.lookLabelTypeID2.DataSource = this.dataSet;
            this.lookLabelTypeID2.DataMember = this.dataSet.LabelTypeTable.TableName;
            this.lookUpEditStatis.DataSource = this.dataSet;
            this.lookUpEditStatis.DataMember = this.dataSet.ItemStatusTable.TableName;
            this.lookUpEditFileInStatus.DataSource = this.dataSet;
            this.lookUpEditFileInStatus.DataMember = this.dataSet.ItemStatusTable.TableName;
            this.filterConditionProject.DataSource = this.dataSet;
            this.filterConditionProject.DataMember = this.dataSet.ProjectTable.TableName;
            this.filterConditionOwner.DataSource = this.dataSet;
            this.filterConditionOwner.DataMember = this.dataSet.PersonnelTable.TableName;
            this.filterConditionCollLocation.DataSource = this.dataSet;
            this.filterConditionCollLocation.DataMember = this.dataSet.CollLocationTable.TableName;
            this.filterConditionCollLocationInFile.DataSource = this.dataSet;
            this.filterConditionCollLocationInFile.DataMember = this.dataSet.CollLocationTable.TableName;
            this.filItemStatusType.DataSource = this.dataSet;
            this.filItemStatusType.DataMember = this.dataSet.CollLocationTable.TableName;
            this.filCode.DataSource = this.dataSet;
            this.filCode.DataMember = this.dataSet.CollLocationTable.TableName;
            this.filPlaceID.DataSource = this.dataSet;
            this.filPlaceID.DataMember = this.dataSet.CollLocationTable.TableName;
            this.filterConditionCnType.DataSource = this.eventDataSet.CollEventTable;

            // 
            // search conditions: columns of the item list
            // 
            string seekTable = this.collectionSeekDataSet.CollObject01View.TableName;
            Pellavo.Data.Common.CollObject01View seekView = this.collectionSeekDataSet.CollObject01View;
            FormLayout.InitCondition(this.CollectionCondition, seekTable, seekView.ColCollID, QueryBuilder.Common.ConditionStatus.Hidden);
            FormLayout.InitCondition(this.selectedCondition, seekTable, seekView.ColItemTypeID, QueryBuilder.Common.ConditionStatus.Hidden);
            FormLayout.InitCondition(this.ItemNoCondition, seekTable, seekView.ColItemNo, QueryBuilder.Common.ConditionStatus.VisibleEnabled);
            FormLayout.InitCondition(this.AccNoConsCondition, seekTable, seekView.ColAccNoCons, QueryBuilder.Common.ConditionStatus.VisibleEnabled);
            FormLayout.InitCondition(this.SpecialCondition, seekTable, seekView.ColIsCurrent, QueryBuilder.Common.ConditionStatus.VisibleEnabled);
            FormLayout.InitCondition(this.eventCondition, seekTable, seekView.ColEventID, QueryBuilder.Common.ConditionStatus.VisibleEnabled);
            FormLayout.InitCondition(this.filterConditionTaxRankID, seekTable, seekView.ColGroupID, QueryBuilder.Common.ConditionStatus.VisibleEnabled);
            FormLayout.InitCondition(this.filterConditionNomenclType, seekTable, seekView.ColTypeSpecID, QueryBuilder.Common.ConditionStatus.VisibleEnabled);
            FormLayout.InitCondition(this.filterConditionProjectID, seekTable, seekView.ColProjectID, QueryBuilder.Common.ConditionStatus.VisibleEnabled);
            FormLayout.InitCondition(this.filterConditionTaxRankGroupID, seekTable, seekView.ColGroupName, QueryBuilder.Common.ConditionStatus.VisibleEnabled);
            FormLayout.InitCondition(this.lookTaxRank, seekTable, seekView.ColGroupIDParent, QueryBuilder.Common.ConditionStatus.VisibleEnabled);
            FormLayout.InitCondition(this.lookStatusType, seekTable, seekView.ColStatusType, QueryBuilder.Common.ConditionStatus.VisibleEnabled);
            FormLayout.InitCondition(this.lookPlaceID, seekTable, seekView.ColPlaceID, QueryBuilder.Common.ConditionStatus.VisibleEnabled);
            FormLayout.InitCondition(this.lookCategoryP, seekTable, seekView.ColPlaceCode, QueryBuilder.Common.ConditionStatus.VisibleEnabled);
            this.advSearch.Visible = false;
            this.advSearch.Width = 420;
            this.advSearch.Conditions.AddRange(new QueryBuilder.Common.QbCondition[] {
                this.CollectionCondition, this.selectedCondition, this.ItemNoCondition, this.AccNoConsCondition,
                this.SpecialCondition, this.eventCondition, this.filterConditionTaxRankID, this.filterConditionNomenclType,
                this.filterConditionProjectID, this.filterConditionTaxRankGroupID, this.lookTaxRank, this.lookStatusType, this.lookPlaceID, this.lookCategoryP });

            // 
            // result list: the items found, with the check column the updates go to
            // 
            this.gridControl.Dock = DockStyle.Fill;
            this.gridControl.MainView = this.gridView;
            this.gridControl.DataSource = seekView;
            this.gridView.Name = "ResultsGridView";
            this.gridView.OptionsSelection.MultiSelect = true;
            this.checkColumn.FieldName = seekView.ColChecked.ColumnName;
            this.checkColumn.ColumnEdit = this.repositoryItemCheckEdit1;
            this.ItemNoColumn.FieldName = seekView.ColItemNo.ColumnName;
            this.ItemNoColumn.ColumnEdit = this.ItemNoRepository;
            this.gridColProjectID.FieldName = seekView.ColProjectID.ColumnName;
            this.gridColCollection.FieldName = seekView.ColCollID.ColumnName;
            this.gridColCollectionType.FieldName = seekView.ColItemTypeID.ColumnName;
            this.gridColProject1.FieldName = seekView.ColEventID.ColumnName;
            this.gridColProjectActivityID.FieldName = seekView.ColEventKind.ColumnName;
            this.gridView.Columns.AddRange(new GridColumn[] {
                this.checkColumn, this.ItemNoColumn, this.gridColProjectID, this.gridColCollection, this.gridColCollectionType,
                this.gridColProject1, this.gridColProjectActivityID });
            FormLayout.AddColumns(this.gridView, seekView);

            // 
            // search fields
            // 
            foreach (DevExpress.XtraGrid.Views.Grid.GridView lookupView in new DevExpress.XtraGrid.Views.Grid.GridView[] {
                this.gridLookupEdit1View, this.gridLookupEdit2View })
            {
                lookupView.Columns.AddRange(new GridColumn[] { FormLayout.NewColumn("StrValue"), FormLayout.NewColumn("StrChildLevel"), FormLayout.NewColumn("StrText") });
            }
            this.gridLookupEdit1.Properties.View = this.gridLookupEdit1View;
            this.gridLookupEdit2.Properties.View = this.gridLookupEdit2View;
            this.SearchHostPanel.Dock = DockStyle.Top;
            this.SearchHostPanel.Height = 56;
            AddInRows(this.SearchHostPanel, new Control[] {
                this.imageComboBoxEdit1, this.CollectionLookup, this.AccNoInput, this.txtCommonMulti, this.gridLookupEdit1,
                this.ceIdentifiedBy, this.ceUpdatedBy, this.textEdit2, this.textEdit3, this.textEdit7, this.investigationTextEdit });

            // 
            // values to set on the checked items
            // 
            this.reComment.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Replace"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Add") });
            this.reComment.EditValue = 0;
            this.checkEdit1.Text = "All";
            this.panelWindow.Dock = DockStyle.Bottom;
            this.panelWindow.Height = 90;
            AddInRows(this.panelWindow, new Control[] {
                this.ValStatusDate, this.ValStatusPerson, this.cbiStatus, this.cbStatusID, this.cbPlaceRef, this.gridLookupEdit2,
                this.cbLabelTypeID, this.teLabelCount, this.cbLabelStatusID, this.cbLabelTypeID2, this.teLabelCount2,
                this.cbLabelStatusID2, this.memComment, this.reComment, this.checkEdit1 });

            // 
            // header
            // 
            this.lblSubHeading.Text = "{0}";
            this.lblSubHeading.AutoSize = true;
            this.lblSubHeading.Dock = DockStyle.Left;
            this.numChildrenNone.AutoSize = true;
            this.numChildrenNone.Dock = DockStyle.Left;
            this.headerPanel1.Dock = DockStyle.Fill;
            this.headerPanel1.Controls.Add(this.lblSubHeading);
            this.headerPanel1.Controls.Add(this.numChildrenNone);
            this.TopPanel.Dock = DockStyle.Top;
            this.TopPanel.Height = 24;
            this.TopPanel.Controls.Add(this.headerPanel1);

            // 
            // repository items
            // 
            this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repositoryItemCheckEdit1, this.ItemNoRepository, this.editRepositoryImage, this.editRepositoryFilterConditionObjectOwner,
                this.editRepositoryStatus, this.editRepositoryFileInStatusConditionStatus, this.lookupEditFileInEntoObjectType,
                this.placeLookupEdit, this.repositoryItemImageComboBox1 });

            // 
            // actions
            // 
            SetAction(this.action1, "Search", this.OnRefresh, this.EnableIfNotLocked);
            SetAction(this.action2, "Advanced search", this.ShowAdvancedSearch, this.EnableIfNotLocked);
            SetAction(this.action3, "Clear", this.HideAdvancedSearch, this.EnableIfNotLockedForEdit);
            SetAction(this.action4, "Update with history", this.ToggleListMode, this.EnableIfEditable);
            SetAction(this.action5, "Correct", this.ToggleGridMode, this.EnableIfEditableInGrid);
            SetAction(this.action6, "Correct without history", this.ResetListMode, this.EnableIfDeletable);
            SetAction(this.action7, "Export labels", this.OnExportClicked, this.EnableIfExportable);
            SetAction(this.action8, "Print labels", this.OnPrintClicked, this.EnableIfPrintable);
            SetAction(this.action9, "Preview labels", this.OnPreviewClicked, this.EnableIfPreviewable);
            SetAction(this.action10, "Columns", this.ShowColumnChooser, this.EnableIfNotLockedForDelete);
            SetAction(this.action11, "Check selected", this.MarkSelectedChecked, this.EnableIfMultipleRowsSelected);
            SetAction(this.action12, "Uncheck selected", this.MarkSelectedUnchecked, this.EnableIfMultipleRowsChosen);
            this.actionList.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
                this.action1, this.action2, this.action3, this.action4, this.action5, this.action6, this.action7, this.action8,
                this.action9, this.action10, this.action11, this.action12 });

            // 
            // tool bar, menu and status bar
            // 
            this.toolStripLabel1.Text = "Max";
            this.toolStripComboBox1.Items.AddRange(new object[] { "100", "500", "1000", "5000" });
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
                FormLayout.NewButton(this.actionList, this.action1), FormLayout.NewButton(this.actionList, this.action2), FormLayout.NewButton(this.actionList, this.action3), this.toolStripLabel1, this.toolStripComboBox1,
                new ToolStripSeparator(), FormLayout.NewButton(this.actionList, this.action4), FormLayout.NewButton(this.actionList, this.action5), FormLayout.NewButton(this.actionList, this.action6),
                new ToolStripSeparator(), FormLayout.NewButton(this.actionList, this.action9), FormLayout.NewButton(this.actionList, this.action8), FormLayout.NewButton(this.actionList, this.action7) });
            this.toolStripPanel.Dock = DockStyle.Top;
            this.toolStripPanel.Join(this.toolStrip);
            this.toolStripMenuItem1.Text = "Items";
            this.toolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
                FormLayout.NewItem(this.actionList, this.action1), FormLayout.NewItem(this.actionList, this.action2), FormLayout.NewItem(this.actionList, this.action3), new ToolStripSeparator(), FormLayout.NewItem(this.actionList, this.action4),
                FormLayout.NewItem(this.actionList, this.action5), FormLayout.NewItem(this.actionList, this.action6), new ToolStripSeparator(), FormLayout.NewItem(this.actionList, this.action11), FormLayout.NewItem(this.actionList, this.action12),
                FormLayout.NewItem(this.actionList, this.action10), new ToolStripSeparator(), FormLayout.NewItem(this.actionList, this.action9), FormLayout.NewItem(this.actionList, this.action8), FormLayout.NewItem(this.actionList, this.action7) });
            this.menuStrip.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem1 });
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.TextAlign = ContentAlignment.MiddleLeft;
            this.toolStripProgressBar1.Visible = false;
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
                this.toolStripStatusLabel1, this.toolStripStatusLabel2, this.toolStripStatusLabel3, this.toolStripProgressBar1,
                this.toolStripStatusLabel4 });

            // 
            // ItemManageForm
            // 
            this.ClientSize = new Size(1000, 700);
            this.Controls.Add(this.advSearch);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.panelWindow);
            this.Controls.Add(this.SearchHostPanel);
            this.Controls.Add(this.TopPanel);
            this.Controls.Add(this.toolStripPanel);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "ItemManageForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Designer helpers

        /// <summary>Places the editors left to right in rows of the panel.</summary>
        private static void AddInRows(Control panel, Control[] editors)
        {
            int left = 4, top = 4;
            foreach (Control editor in editors)
            {
                if (left + 124 > 1000)
                {
                    left = 4;
                    top += 26;
                }
                editor.Location = new Point(left, top);
                editor.Width = 120;
                panel.Controls.Add(editor);
                left += 124;
            }
        }

        private void SetAction(Caltevan.Windows.Forms.Action action, string text, EventHandler execute, EventHandler update)
        {
            action.Text = text;
            action.Execute += execute;
            action.Update += update;
        }

        #endregion
    }
}
