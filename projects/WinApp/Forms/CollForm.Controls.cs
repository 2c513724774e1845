namespace WinApp.Forms
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraVerticalGrid.Rows;

    /// <summary>
    /// The designer half of the collection object form: its controls, the data sets and binding
    /// sources they show, the search conditions, the actions with their menu and tool bar items,
    /// and a plain layout (search fields and tool bar on top, the object, item, parentage, image,
    /// permit and event tabs below, the result list and the advanced search over them).
    /// </summary>
    public partial class CollForm
    {
        /// <summary>Item type whose place and motive lists the lookups of an item show.</summary>
        private const int ITEM_TYPE_SLOT = 0;

        private Pellavo.Data.Common.CollectionDataSet collectionData;
        private Pellavo.Data.Common.CodeDataSet codeData;
        private Pellavo.Data.Common.CollectionSeekDataSet seekData;
        private Pellavo.Data.Common.EventDataSet eventData;
        private Pellavo.Data.Common.EventDataSet collEventData;
        private string userName;
        private bool isSelectionActive;
        private bool m_bSortLongLocationCodes;
        private bool hasResults;
        private bool isStored;
        private bool isPopupMode;
        private bool selectItems;
        private bool activeItems;
        private bool selectSubNode;
        private bool loadingGridList;
        private object[] dataKeys;
        private string titleFormat;
        private object lastLocationId;
        private object cachedPlaceId;
        private System.Collections.Generic.List<System.Data.DataColumn> detailColumns;
        private System.Data.DataView taxonView;
        private System.Data.DataView detHistoryView;
        private System.Data.DataView workSetDetHistoryView;
        private System.Windows.Forms.BindingSource attributeColumns;
        private System.Windows.Forms.BindingSource itemAttributeColumns;
        private GMapViewForm _gmapViewForm;
        private GMapViewForm _localityMapForm;
        private ImageViewForm imageViewForm;
        private CollForm multiUpdateForm;
        private CollForm objectSelectForm;
        private CollForm parentageObjectForm;
        private ContactForm contactForm;
        private LocalityForm _localityForm;
        private PlotForm _plotForm;
        private PublicationForm _publicationForm;
        private PermitForm _permitForm;
        private TaxaForm taxaForm;
        private CollTaskForm taskForm;
        private CollInspForm inspectionForm;
        private FundingForm fundingForm;
        private TourForm tourForm;
        private CollObsForm observationForm;
        private Caltevan.Windows.Forms.ChildForm areaForm;
        private Caltevan.Windows.Forms.ChildForm locationForm;
        private Caltevan.Windows.Forms.ChildForm mapViewForm;
        private System.ComponentModel.IContainer components;
        private Caltevan.Windows.Forms.ActionList actionList;
        private System.Windows.Forms.ToolStripPanel toolStripPanel;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStrip editToolStrip;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripMenuItem menuData;
        private System.Windows.Forms.ToolStripMenuItem editMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recentMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mruRecentSubmenu;
        private System.Windows.Forms.ToolStripMenuItem webLinkMenuItem;
        private System.Windows.Forms.ToolStripMenuItem webLinkMenuItem2;
        private System.Windows.Forms.ToolStripSplitButton queryMenuButton;
        private System.Windows.Forms.ToolStripSplitButton recentButton;
        private System.Windows.Forms.ToolStripButton storeButton;
        private System.Windows.Forms.ToolStripComboBox maxRowsCombo;
        private System.Windows.Forms.ToolStripStatusLabel messageLabel;
        private System.Windows.Forms.ToolStripStatusLabel detailLabel;
        private System.Windows.Forms.ToolStripStatusLabel rowCountLabel;
        private System.Windows.Forms.ToolStripStatusLabel modifiedLabel;
        private System.Windows.Forms.ToolStripStatusLabel statusTextItem;
        private Caltevan.Windows.Forms.Action toggleAction;
        private Caltevan.Windows.Forms.Action printAction;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.OpenFileDialog imageOpenFileDialog;
        private System.Windows.Forms.SaveFileDialog imageSaveFileDialog;
        private Caltevan.Windows.Forms.HeaderPanel headerPanel;
        private System.Windows.Forms.Label lblSubHeading;
        private System.Windows.Forms.Label reportHeader;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Label captionLabel;
        private System.Windows.Forms.Label layoutControlItem20;
        private Caltevan.Windows.Forms.Panel editPanel;
        private Caltevan.Windows.Forms.Panel viewPanel;
        private Caltevan.Windows.Forms.Panel firstSheetPanel;
        private Caltevan.Windows.Forms.Panel secondSheetPanel;
        private Caltevan.Windows.Forms.Panel thirdSheetPanel;
        private Caltevan.Windows.Forms.Panel loadingPanel;
        private AdvSearch advancedSearch;
        private System.Windows.Forms.Label groupNameLabel;
        private DevExpress.XtraEditors.TextEdit accNoEdit;
        private DevExpress.XtraEditors.TextEdit taxonNameEdit;
        private DevExpress.XtraEditors.TextEdit groupNameEdit;
        private DevExpress.XtraEditors.TextEdit originEdit;
        private Caltevan.XtraEditors.ImageComboBoxEditEx restrictComboBox;
        private Caltevan.XtraEditors.ImageComboBoxEditEx accessComboBox;
        private Caltevan.XtraEditors.ImageComboBoxEditEx visibilityComboBox;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageTypeCombo;
        private DevExpress.XtraEditors.ComboBoxEdit groupModeCombo;
        private DevExpress.XtraEditors.SimpleButton expandAllButton;
        private DevExpress.XtraEditors.SimpleButton collapseAllButton;
        private ToggleButton expandToggleButton;
        private ToggleButton treeExpandButton;
        private ToggleButton llCollExpandItems;
        private DevExpress.XtraGrid.GridControl collectionGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView collectionGrid;
        private DevExpress.XtraGrid.GridControl grCollCfg;
        private DevExpress.XtraGrid.Columns.GridColumn layoutAccCommonGroupList;
        private DevExpress.XtraGrid.Columns.GridColumn layoutAccUnderGroupList;
        private DevExpress.XtraGrid.Columns.GridColumn layoutAccSortGroupList;
        private DevExpress.XtraGrid.Columns.GridColumn placeSortColumn;
        private DevExpress.XtraGrid.Columns.GridColumn statusTypeColumn;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage objectTab;
        private DevExpress.XtraTab.XtraTabPage docsPage;
        private DevExpress.XtraTab.XtraTabPage parentageTab;
        private DevExpress.XtraTab.XtraTabPage imageTab;
        private DevExpress.XtraTab.XtraTabPage permitTab;
        private DevExpress.XtraTab.XtraTabPage eventTab;
        private System.Windows.Forms.Splitter firstSplitter;
        private System.Windows.Forms.Splitter secondSplitter;
        private Caltevan.Windows.Forms.Panel collObjectPanel;
        private DevExpress.XtraVerticalGrid.VGridControl collObjectGrid;
        private Caltevan.Windows.Forms.Panel objectPanel;
        private DevExpress.XtraGrid.GridControl objectGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView objectGrid;
        private Caltevan.Windows.Forms.Panel detHistoryPanel;
        private DevExpress.XtraGrid.GridControl detHistoryGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView detHistoryGridView;
        private Caltevan.Windows.Forms.Panel attributePanel;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow identifierCategory;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow titleCategory;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow placeCategory;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow dateCategory;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow eventCategory;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow sourceCategory;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow notesCategory;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow permitCategory;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow publicationCategory;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow extRelationCategory;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow linkCategory;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow referenceCategory;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditRow;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow accNoConsRow;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow detailRow;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow linkRow;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowCollabList;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowDiversitasID;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowSampleGuidID;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowITIS;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowMycoBank;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row_NITA_LOANLIM_COLL;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rProjItem;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rLocationSep;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rSpat;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rSpatSub;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rDate;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rTime;
        private Caltevan.Windows.Forms.Panel itemPanel;
        private Caltevan.Windows.Forms.Panel itemTreePanel;
        private DevExpress.XtraTreeList.TreeList itemTree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeCol_NITA_CITES_ENDANGERED;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeCol_ITEM_BC_GROUP;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeCol_NITA_HOLOTYPE;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeCol_NITA_HOLO;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeCol_NITA_FOSSIL_AGE;
        private DevExpress.XtraVerticalGrid.VGridControl itemGrid2;
        private Caltevan.Windows.Forms.Panel itemGridPanel;
        private DevExpress.XtraGrid.GridControl itemGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView itemGrid;
        private Caltevan.Windows.Forms.Panel parentagePanel;
        private System.Windows.Forms.GroupBox parentageGroup;
        private DevExpress.XtraVerticalGrid.VGridControl parentageVerticalGrid;
        private Caltevan.Windows.Forms.Panel parentageButtonPanel;
        private DevExpress.XtraGrid.GridControl parentageGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView attributeGrid;
        private DevExpress.XtraPrinting.IPrintable printableComponentLink1;
        private Caltevan.Windows.Forms.Panel imagePanel;
        private DevExpress.XtraGrid.GridControl imageGridControl;
        private DevExpress.XtraGrid.Views.Card.CardView imageCardView;
        private Caltevan.Windows.Forms.Panel imageGridPanel;
        private DevExpress.XtraVerticalGrid.VGridControl imageGrid;
        private DevExpress.XtraEditors.PictureEdit imagePictureEdit;
        private DevExpress.XtraEditors.PictureEdit imageEdit;
        private System.Windows.Forms.Label imageInfoLabel;
        private DevExpress.XtraGrid.GridControl imageListGridControl;
        private DevExpress.XtraPrinting.IPrintable printableComponentLink12;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow urlRow;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow libIdRow;
        private Caltevan.Windows.Forms.Panel permitPanel;
        private DevExpress.XtraGrid.GridControl publGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView permitGrid;
        private DevExpress.XtraGrid.Columns.GridColumn clmDocument;
        private Caltevan.Windows.Forms.Panel docPanel;
        private DevExpress.XtraGrid.GridControl permitGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView docGrid;
        private Caltevan.Windows.Forms.Panel docGridPanel;
        private DevExpress.XtraGrid.GridControl docGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView docGridView;
        private Caltevan.Windows.Forms.Panel webLinkPanel;
        private DevExpress.XtraGrid.GridControl webLinkGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView webLinkGrid;
        private Caltevan.Windows.Forms.Panel extRelationPanel;
        private DevExpress.XtraGrid.GridControl extRelationGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView extRelationGrid;
        private DevExpress.XtraPrinting.IPrintable reportLink1;
        private DevExpress.XtraPrinting.IPrintable reportLink2;
        private DevExpress.XtraPrinting.IPrintable reportLink3;
        private DevExpress.XtraPrinting.IPrintable reportLink4;
        private DevExpress.XtraPrinting.IPrintable reportLink5;
        private DevExpress.XtraGrid.GridControl eventGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView eventView;
        private DevExpress.XtraGrid.Columns.GridColumn eventItemColumn;
        private DevExpress.XtraPrinting.IPrintable placeLinkComponentLink;
        private DevExpress.XtraGrid.Views.Grid.GridView relationGridView;
        private DevExpress.XtraGrid.Views.Grid.GridView eventGridView;
        private QueryBuilder.Common.QbCondition collectionCondition;
        private QueryBuilder.Common.QbCondition countryCondition;
        private QueryBuilder.Common.QbCondition eventCondition;
        private QueryBuilder.Common.QbCondition taxRankCondition;
        private QueryBuilder.Common.QbCondition itemNoCondition;
        private QueryBuilder.Common.QbCondition collIdCondition;
        private QueryBuilder.Common.QbCondition itemConsNoCondition;
        private QueryBuilder.Common.QbCondition accNoConsCondition;
        private QueryBuilder.Common.QbCondition diversitasExCheckBox;
        private QueryBuilder.Common.QbCondition accTypeSpecCheckBox;
        private QueryBuilder.Common.QbCondition placeCodeBtn;
        private QueryBuilder.Common.QbCondition undertakingsBtn;
        private QueryBuilder.Common.QbCondition rowOWNING_INSTITUTE_NAME;
        private QueryBuilder.Common.QbCondition repositoryItemLookUpEditTRankGroup;
        private Caltevan.XtraEditors.GridLookupEditEx placeLookupEdit;
        private Caltevan.XtraEditors.GridLookupEditEx placeMapEdit;
        private Caltevan.XtraEditors.GridLookupEditEx placeCoordinateEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView placeGridView;
        private DevExpress.XtraGrid.Views.Grid.GridView placeMapGridView;
        private DevExpress.XtraGrid.Views.Grid.GridView placeCoordinateGridView;
        private DevExpress.XtraEditors.LookUpEdit itemTypeEdit;
        private DevExpress.XtraEditors.TextEdit itemSubTypeEdit;
        private DevExpress.XtraEditors.MemoEdit itemCommentEdit;
        private DevExpress.XtraEditors.ComboBoxEdit detTaxonEdit;
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit plotLookupEdit;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit taxonLookupEdit;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit localityLookupEdit;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit taxonName02LookupEdit;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit itemReferenceEdit;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit permitLookupEdit;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit detTaxonNameLookupEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit detTypeEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit taxonNameLookupEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit collectorEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit determinerEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit docTypeLookupEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit accNoLookupEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit contactLookupEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit contactGridLookupEdit;
        private Caltevan.XtraEditors.RepositoryItemGridLookupEditEx siPlaceCode;
        private Caltevan.XtraEditors.RepositoryItemGridLookupEditEx sePlaceCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit reResItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit reResowMot;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit reAttResItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit reAltResItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit reComResItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit reContResItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit reExchResItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit reSubItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox collTeamCombo;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox detTeamCombo;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboBoxHabitat;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboBoxAcidity;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboBoxAltitude;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboBoxMoisture;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboBoxPopulation;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboBoxSoilMoisture;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboBoxQuality;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboBoxSoilType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboBoxTemperature;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboBoxSoilGround;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboBoxWeather;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboBoxWind;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboBoxRockType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox placeRefEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox placeRefEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox placeSubRefEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox purposeComboEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox propMaterialEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox propEnvironmentEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox propTreatmentEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox propMediumEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox propContainerEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox propContainerEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox propFailureEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox providerComboEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox originComboEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox webLinkDescriptionEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox permitCommentEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemButtonEditContactPerson;
        private Caltevan.XtraEditors.RepositoryItemComboBoxEx objectAttrComboEdit;
        private Caltevan.XtraEditors.RepositoryItemComboBoxEx itemAttrComboEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit coordinateButtonEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit itemLabelEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit itemLabelEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ipenButtonEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit parentageButtonEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit eventButtonEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit publicationButtonEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit documentButtonEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit webLinkButtonEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit docPathEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit buttonEditor;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemHyperLinkDoc;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit linkedAccNoRepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit imageRepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit textEditor;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit valueListPopupEdit;
        private DetPublPopup valueListControl;
        private Caltevan.XtraEditors.RepositoryItemInputEdit attrDecimalEdit;
        private Caltevan.XtraEditors.RepositoryItemInputEdit attrIntegerEdit;
        private Caltevan.XtraEditors.RepositoryItemInputEdit attrColourEdit;
        private Caltevan.XtraEditors.RepositoryItemInputEdit attrDateEdit;
        private Caltevan.XtraEditors.RepositoryItemInputEdit latitudeEdit;
        private Caltevan.XtraEditors.RepositoryItemInputEdit longitudeEdit;
        private Caltevan.XtraEditors.RepositoryItemInputEdit itemNoEdit;
        private Caltevan.XtraEditors.RepositoryItemInputEdit itemNoEdit2;
        private Caltevan.XtraEditors.RepositoryItemInputEdit itemNoEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit attrYesNoEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit attrShortTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit attrLongTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit objectAttrCodeEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit itemAttrCodeEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox objectAttrListEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox itemAttrListEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit objectAttrCodeMultiEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit itemAttrCodeMultiEdit;
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx restrictRepositoryItem;
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx restrictRepositoryItem2;
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repositoryItemStatus_Lim;
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repositoryItemStatus_Event;
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repositoryItemStatus_Down;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox lookUpLoanType;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox lookupColRole;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox lookupCollabRole;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryParentRel;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemStatus_Item;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemStatus_Events;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemCondition;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemEventKind;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemEventStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemEventPriority;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryEventPermitStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryRelationType;
        private System.Windows.Forms.BindingSource collLocationCountryView;
        private System.Windows.Forms.BindingSource itemCollTypesView;
        private System.Windows.Forms.BindingSource modColDetailsView;
        private System.Windows.Forms.BindingSource collItemsView;
        private System.Windows.Forms.BindingSource labelTypeView01;
        private System.Windows.Forms.BindingSource labelTypeView02;
        private System.Windows.Forms.BindingSource labelTypeView03;
        private System.Windows.Forms.BindingSource labelTypeView04;
        private System.Windows.Forms.BindingSource collEventView;
        private System.Windows.Forms.BindingSource itemStatusView_Events;
        private System.Windows.Forms.BindingSource itemStatusView_Item;
        private System.Windows.Forms.BindingSource itemStatusView02;
        private System.Windows.Forms.BindingSource itemStatusView03;
        private System.Windows.Forms.BindingSource spacimenView;
        private System.Windows.Forms.BindingSource extContactView01;
        private System.Windows.Forms.BindingSource extContactView02;
        private System.Windows.Forms.BindingSource extContactView03;
        private System.Windows.Forms.BindingSource extContactView04;
        private System.Windows.Forms.BindingSource extContactView05;
        private System.Windows.Forms.BindingSource personnelView01;
        private System.Windows.Forms.BindingSource personnelView02;
        private System.Windows.Forms.BindingSource personnelRoleView;
        private System.Windows.Forms.BindingSource imageView_Collection;
        private System.Windows.Forms.BindingSource projectView01;
        private System.Windows.Forms.BindingSource collectionView;
        private System.Windows.Forms.BindingSource collTypeDetView;
        private System.Windows.Forms.BindingSource collItemNumerationView;
        private System.Windows.Forms.BindingSource collItemTypeView;
        private System.Windows.Forms.BindingSource collectionTypeView;
        private System.Windows.Forms.BindingSource collectionTypeView01;
        private System.Windows.Forms.BindingSource collectionTypeView02;
        private System.Windows.Forms.BindingSource collectionTypeView03;
        private System.Windows.Forms.BindingSource itemTypeView01;
        private System.Windows.Forms.BindingSource itemTypeView02;
        private System.Windows.Forms.BindingSource itemTypeView03;
        private System.Windows.Forms.BindingSource itemTypeView04;
        private System.Windows.Forms.BindingSource restrictionView01;
        private System.Windows.Forms.BindingSource restrictionView02;
        private System.Windows.Forms.BindingSource parentRoleView;
        private System.Windows.Forms.BindingSource locationView01;
        private System.Windows.Forms.BindingSource locationView02;
        private System.Windows.Forms.BindingSource unitStatusView;
        private System.Windows.Forms.BindingSource relationView;
        private System.Windows.Forms.BindingSource stratigView;
        private System.Windows.Forms.BindingSource lithologyView;
        private System.Windows.Forms.BindingSource countryView;
        private System.Windows.Forms.BindingSource mappingCoordinateFormatView;
        private System.Windows.Forms.BindingSource dvItem;
        private System.Windows.Forms.BindingSource ujItem;
        private System.Windows.Forms.BindingSource dvLocation;
        private System.Windows.Forms.BindingSource collectionBinding;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditPackLabelType;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditCollMethod;
        private System.Windows.Forms.BindingSource gridLookUpEditEventHabitat;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditEventAcidity;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditEventAltitude;
        private System.Windows.Forms.BindingSource gridLookUpEditEventMoisture;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditEventPopulation;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditEventSoilMoisture;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditEventQuality;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditEventSoilType;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditEventTemperature;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditEventSoilGround;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditEventWeather;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditComment;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditEventWind;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditRockType;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditWaterMass;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditObjConcentration;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditObjClassification;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditDescriptTrend;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditStrataLocation;
        private System.Windows.Forms.BindingSource gridLookUpEditStrataLocation;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditTypeStatus;
        private System.Windows.Forms.BindingSource lookUpEditLocationDesignation;
        private System.Windows.Forms.BindingSource lookUpEditObjectStatus;
        private System.Windows.Forms.BindingSource lookUpEditSubProgram;
        private System.Windows.Forms.BindingSource lookUpEditTypeDesignation;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditEventLocationDesignation;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditObjectStatus;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditSubProgram;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditTypeDesignation;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditMicroShelfId;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditObjHabitat;
        private System.Windows.Forms.BindingSource repositoryItemNonTaxaCountUnitCodeId;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditRoom;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditEventLabel;
        private System.Windows.Forms.BindingSource repositoryItemLookUpEditObjLabels;
        private DevExpress.XtraEditors.TextEdit _repositoryLocality;
        private DevExpress.XtraGrid.Columns.GridColumn placeCode;
        private System.Windows.Forms.BindingSource seekSource;
        private System.Windows.Forms.BindingSource collObjectSource;
        private System.Windows.Forms.BindingSource objectAttrSource;
        private System.Windows.Forms.BindingSource detHistorySource;
        private System.Windows.Forms.BindingSource itemSource;
        private System.Windows.Forms.BindingSource itemAttrSource;
        private System.Windows.Forms.BindingSource parentageSource;
        private System.Windows.Forms.BindingSource parentageViewSource;
        private System.Windows.Forms.BindingSource imageSource;
        private System.Windows.Forms.BindingSource publSource;
        private System.Windows.Forms.BindingSource permitSource;
        private System.Windows.Forms.BindingSource docSource;
        private System.Windows.Forms.BindingSource webLinkSource;
        private System.Windows.Forms.BindingSource extRelationSource;
        private System.Windows.Forms.BindingSource eventSource;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        private System.Windows.Forms.ContextMenuStrip objectMenu;
        private System.Windows.Forms.ContextMenuStrip itemMenu;
        private System.Windows.Forms.ContextMenuStrip imageMenu;
        private System.Windows.Forms.ContextMenuStrip permitMenu;
        private Caltevan.Windows.Forms.Action actSearch;
        private Caltevan.Windows.Forms.Action actSearchDefault;
        private Caltevan.Windows.Forms.Action actSearchAlternate;
        private Caltevan.Windows.Forms.Action actPasteSearch;
        private Caltevan.Windows.Forms.Action actQueryPanel;
        private Caltevan.Windows.Forms.Action actMoveUp;
        private Caltevan.Windows.Forms.Action actMoveDown;
        private Caltevan.Windows.Forms.Action actCancel;
        private Caltevan.Windows.Forms.Action actSave;
        private Caltevan.Windows.Forms.Action actDelete;
        private Caltevan.Windows.Forms.Action actStoreChanges;
        private Caltevan.Windows.Forms.Action actMultiUpdate;
        private Caltevan.Windows.Forms.Action actDiscard;
        private Caltevan.Windows.Forms.Action actRepeat;
        private Caltevan.Windows.Forms.Action actPrintView;
        private Caltevan.Windows.Forms.Action actColumnChooser;
        private Caltevan.Windows.Forms.Action actRecent;
        private Caltevan.Windows.Forms.Action actOk;
        private Caltevan.Windows.Forms.Action actCancelDialog;
        private Caltevan.Windows.Forms.Action actTabCaptions;
        private Caltevan.Windows.Forms.Action actCollMap;
        private Caltevan.Windows.Forms.Action actPhone;
        private Caltevan.Windows.Forms.Action actAddRootNode;
        private Caltevan.Windows.Forms.Action actAddChildNode;
        private Caltevan.Windows.Forms.Action actRemoveNode;
        private Caltevan.Windows.Forms.Action actMoveNodeUp;
        private Caltevan.Windows.Forms.Action actMoveNodeDown;
        private Caltevan.Windows.Forms.Action actInsertAttr;
        private Caltevan.Windows.Forms.Action actSyncAttr;
        private Caltevan.Windows.Forms.Action actDeleteAttr;
        private Caltevan.Windows.Forms.Action actAddItemAttr;
        private Caltevan.Windows.Forms.Action actSyncItemAttr;
        private Caltevan.Windows.Forms.Action actDeleteItemAttr;
        private Caltevan.Windows.Forms.Action actInsertDet;
        private Caltevan.Windows.Forms.Action actDeleteDet;
        private Caltevan.Windows.Forms.Action actImportImages;
        private Caltevan.Windows.Forms.Action actWebImage;
        private Caltevan.Windows.Forms.Action actDeleteImage;
        private Caltevan.Windows.Forms.Action actRotateRight;
        private Caltevan.Windows.Forms.Action actRotateLeft;
        private Caltevan.Windows.Forms.Action actTagImage;
        private Caltevan.Windows.Forms.Action actRestoreTag;
        private Caltevan.Windows.Forms.Action actCopyImage;
        private Caltevan.Windows.Forms.Action actPasteImage;
        private Caltevan.Windows.Forms.Action actSaveImage;
        private Caltevan.Windows.Forms.Action actViewImage;
        private Caltevan.Windows.Forms.Action actInsertPubl;
        private Caltevan.Windows.Forms.Action actDeletePubl;
        private Caltevan.Windows.Forms.Action actInsertPermit;
        private Caltevan.Windows.Forms.Action actDeletePermit;
        private Caltevan.Windows.Forms.Action actInsertDoc;
        private Caltevan.Windows.Forms.Action actDeleteDoc;
        private Caltevan.Windows.Forms.Action actInsertWebLink;
        private Caltevan.Windows.Forms.Action actAddWebLink;
        private Caltevan.Windows.Forms.Action actDeleteWebLink;
        private Caltevan.Windows.Forms.Action actInsertRelation;
        private Caltevan.Windows.Forms.Action actDeleteRelation;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.collectionData = new Pellavo.Data.Common.CollectionDataSet();
            this.codeData = new Pellavo.Data.Common.CodeDataSet();
            this.seekData = new Pellavo.Data.Common.CollectionSeekDataSet();
            this.eventData = new Pellavo.Data.Common.EventDataSet();
            this.collEventData = new Pellavo.Data.Common.EventDataSet();
            this.actionList = new Caltevan.Windows.Forms.ActionList(this.components);
            this.toolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.editToolStrip = new System.Windows.Forms.ToolStrip();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.menuData = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mruRecentSubmenu = new System.Windows.Forms.ToolStripMenuItem();
            this.webLinkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webLinkMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.queryMenuButton = new System.Windows.Forms.ToolStripSplitButton();
            this.recentButton = new System.Windows.Forms.ToolStripSplitButton();
            this.storeButton = new System.Windows.Forms.ToolStripButton();
            this.maxRowsCombo = new System.Windows.Forms.ToolStripComboBox();
            this.messageLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.detailLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.rowCountLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.modifiedLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusTextItem = new System.Windows.Forms.ToolStripStatusLabel();
            this.toggleAction = new Caltevan.Windows.Forms.Action(this.components);
            this.printAction = new Caltevan.Windows.Forms.Action(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.imageOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.imageSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.headerPanel = new Caltevan.Windows.Forms.HeaderPanel();
            this.lblSubHeading = new System.Windows.Forms.Label();
            this.reportHeader = new System.Windows.Forms.Label();
            this.titleLabel = new System.Windows.Forms.Label();
            this.captionLabel = new System.Windows.Forms.Label();
            this.layoutControlItem20 = new System.Windows.Forms.Label();
            this.editPanel = new Caltevan.Windows.Forms.Panel();
            this.viewPanel = new Caltevan.Windows.Forms.Panel();
            this.firstSheetPanel = new Caltevan.Windows.Forms.Panel();
            this.secondSheetPanel = new Caltevan.Windows.Forms.Panel();
            this.thirdSheetPanel = new Caltevan.Windows.Forms.Panel();
            this.loadingPanel = new Caltevan.Windows.Forms.Panel();
            this.advancedSearch = new AdvSearch();
            this.groupNameLabel = new System.Windows.Forms.Label();
            this.accNoEdit = new DevExpress.XtraEditors.TextEdit();
            this.taxonNameEdit = new DevExpress.XtraEditors.TextEdit();
            this.groupNameEdit = new DevExpress.XtraEditors.TextEdit();
            this.originEdit = new DevExpress.XtraEditors.TextEdit();
            this.restrictComboBox = new Caltevan.XtraEditors.ImageComboBoxEditEx();
            this.accessComboBox = new Caltevan.XtraEditors.ImageComboBoxEditEx();
            this.visibilityComboBox = new Caltevan.XtraEditors.ImageComboBoxEditEx();
            this.imageTypeCombo = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.groupModeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.expandAllButton = new DevExpress.XtraEditors.SimpleButton();
            this.collapseAllButton = new DevExpress.XtraEditors.SimpleButton();
            this.expandToggleButton = new ToggleButton();
            this.treeExpandButton = new ToggleButton();
            this.llCollExpandItems = new ToggleButton();
            this.collectionGridControl = new DevExpress.XtraGrid.GridControl();
            this.collectionGrid = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grCollCfg = new DevExpress.XtraGrid.GridControl();
            this.layoutAccCommonGroupList = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutAccUnderGroupList = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutAccSortGroupList = new DevExpress.XtraGrid.Columns.GridColumn();
            this.placeSortColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.statusTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.objectTab = new DevExpress.XtraTab.XtraTabPage();
            this.docsPage = new DevExpress.XtraTab.XtraTabPage();
            this.parentageTab = new DevExpress.XtraTab.XtraTabPage();
            this.imageTab = new DevExpress.XtraTab.XtraTabPage();
            this.permitTab = new DevExpress.XtraTab.XtraTabPage();
            this.eventTab = new DevExpress.XtraTab.XtraTabPage();
            this.firstSplitter = new System.Windows.Forms.Splitter();
            this.secondSplitter = new System.Windows.Forms.Splitter();
            this.collObjectPanel = new Caltevan.Windows.Forms.Panel();
            this.collObjectGrid = new DevExpress.XtraVerticalGrid.VGridControl();
            this.objectPanel = new Caltevan.Windows.Forms.Panel();
            this.objectGridControl = new DevExpress.XtraGrid.GridControl();
            this.objectGrid = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.detHistoryPanel = new Caltevan.Windows.Forms.Panel();
            this.detHistoryGridControl = new DevExpress.XtraGrid.GridControl();
            this.detHistoryGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.attributePanel = new Caltevan.Windows.Forms.Panel();
            this.identifierCategory = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.titleCategory = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.placeCategory = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.dateCategory = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.eventCategory = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.sourceCategory = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.notesCategory = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.permitCategory = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.publicationCategory = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.extRelationCategory = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.linkCategory = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.referenceCategory = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.multiEditRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.accNoConsRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.detailRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.linkRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowCollabList = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowDiversitasID = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowSampleGuidID = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowITIS = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowMycoBank = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.row_NITA_LOANLIM_COLL = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rProjItem = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rLocationSep = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rSpat = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rSpatSub = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rDate = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rTime = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.itemPanel = new Caltevan.Windows.Forms.Panel();
            this.itemTreePanel = new Caltevan.Windows.Forms.Panel();
            this.itemTree = new DevExpress.XtraTreeList.TreeList();
            this.treeCol_NITA_CITES_ENDANGERED = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeCol_ITEM_BC_GROUP = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeCol_NITA_HOLOTYPE = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeCol_NITA_HOLO = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeCol_NITA_FOSSIL_AGE = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.itemGrid2 = new DevExpress.XtraVerticalGrid.VGridControl();
            this.itemGridPanel = new Caltevan.Windows.Forms.Panel();
            this.itemGridControl = new DevExpress.XtraGrid.GridControl();
            this.itemGrid = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.parentagePanel = new Caltevan.Windows.Forms.Panel();
            this.parentageGroup = new System.Windows.Forms.GroupBox();
            this.parentageVerticalGrid = new DevExpress.XtraVerticalGrid.VGridControl();
            this.parentageButtonPanel = new Caltevan.Windows.Forms.Panel();
            this.parentageGridControl = new DevExpress.XtraGrid.GridControl();
            this.attributeGrid = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.imagePanel = new Caltevan.Windows.Forms.Panel();
            this.imageGridControl = new DevExpress.XtraGrid.GridControl();
            this.imageCardView = new DevExpress.XtraGrid.Views.Card.CardView();
            this.imageGridPanel = new Caltevan.Windows.Forms.Panel();
            this.imageGrid = new DevExpress.XtraVerticalGrid.VGridControl();
            this.imagePictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.imageInfoLabel = new System.Windows.Forms.Label();
            this.imageListGridControl = new DevExpress.XtraGrid.GridControl();
            this.urlRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.libIdRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.permitPanel = new Caltevan.Windows.Forms.Panel();
            this.publGridControl = new DevExpress.XtraGrid.GridControl();
            this.permitGrid = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.clmDocument = new DevExpress.XtraGrid.Columns.GridColumn();
            this.docPanel = new Caltevan.Windows.Forms.Panel();
            this.permitGridControl = new DevExpress.XtraGrid.GridControl();
            this.docGrid = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.docGridPanel = new Caltevan.Windows.Forms.Panel();
            this.docGridControl = new DevExpress.XtraGrid.GridControl();
            this.docGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.webLinkPanel = new Caltevan.Windows.Forms.Panel();
            this.webLinkGridControl = new DevExpress.XtraGrid.GridControl();
            this.webLinkGrid = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.extRelationPanel = new Caltevan.Windows.Forms.Panel();
            this.extRelationGridControl = new DevExpress.XtraGrid.GridControl();
            this.extRelationGrid = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.eventGridControl = new DevExpress.XtraGrid.GridControl();
            this.eventView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.eventItemColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.collectionCondition = new QueryBuilder.Common.QbCondition();
            this.countryCondition = new QueryBuilder.Common.QbCondition();
            this.eventCondition = new QueryBuilder.Common.QbCondition();
            this.taxRankCondition = new QueryBuilder.Common.QbCondition();
            this.itemNoCondition = new QueryBuilder.Common.QbCondition();
            this.collIdCondition = new QueryBuilder.Common.QbCondition();
            this.itemConsNoCondition = new QueryBuilder.Common.QbCondition();
            this.accNoConsCondition = new QueryBuilder.Common.QbCondition();
            this.diversitasExCheckBox = new QueryBuilder.Common.QbCondition();
            this.accTypeSpecCheckBox = new QueryBuilder.Common.QbCondition();
            this.placeCodeBtn = new QueryBuilder.Common.QbCondition();
            this.undertakingsBtn = new QueryBuilder.Common.QbCondition();
            this.rowOWNING_INSTITUTE_NAME = new QueryBuilder.Common.QbCondition();
            this.repositoryItemLookUpEditTRankGroup = new QueryBuilder.Common.QbCondition();
            this.placeLookupEdit = new Caltevan.XtraEditors.GridLookupEditEx();
            this.placeMapEdit = new Caltevan.XtraEditors.GridLookupEditEx();
            this.placeCoordinateEdit = new Caltevan.XtraEditors.GridLookupEditEx();
            this.placeGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.placeMapGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.placeCoordinateGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.itemTypeEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.itemSubTypeEdit = new DevExpress.XtraEditors.TextEdit();
            this.itemCommentEdit = new DevExpress.XtraEditors.MemoEdit();
            this.detTaxonEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.plotLookupEdit = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.taxonLookupEdit = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.localityLookupEdit = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.taxonName02LookupEdit = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.itemReferenceEdit = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.permitLookupEdit = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.detTaxonNameLookupEdit = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.detTypeEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.taxonNameLookupEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.collectorEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.determinerEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.docTypeLookupEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.accNoLookupEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.contactLookupEdit = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.contactGridLookupEdit = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.siPlaceCode = new Caltevan.XtraEditors.RepositoryItemGridLookupEditEx();
            this.sePlaceCode = new Caltevan.XtraEditors.RepositoryItemGridLookupEditEx();
            this.reResItem = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.reResowMot = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.reAttResItem = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.reAltResItem = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.reComResItem = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.reContResItem = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.reExchResItem = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.reSubItem = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.collTeamCombo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.detTeamCombo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.comboBoxHabitat = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.comboBoxAcidity = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.comboBoxAltitude = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.comboBoxMoisture = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.comboBoxPopulation = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.comboBoxSoilMoisture = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.comboBoxQuality = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.comboBoxSoilType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.comboBoxTemperature = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.comboBoxSoilGround = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.comboBoxWeather = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.comboBoxWind = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.comboBoxRockType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.placeRefEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.placeRefEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.placeSubRefEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.purposeComboEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.propMaterialEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.propEnvironmentEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.propTreatmentEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.propMediumEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.propContainerEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.propContainerEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.propFailureEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.providerComboEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.originComboEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.webLinkDescriptionEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.permitCommentEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemButtonEditContactPerson = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.objectAttrComboEdit = new Caltevan.XtraEditors.RepositoryItemComboBoxEx();
            this.itemAttrComboEdit = new Caltevan.XtraEditors.RepositoryItemComboBoxEx();
            this.coordinateButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.itemLabelEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.itemLabelEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ipenButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.parentageButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.eventButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.publicationButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.documentButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.webLinkButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.docPathEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.buttonEditor = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemHyperLinkDoc = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.linkedAccNoRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.imageRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.textEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.valueListPopupEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.valueListControl = new DetPublPopup();
            this.attrDecimalEdit = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.attrIntegerEdit = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.attrColourEdit = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.attrDateEdit = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.latitudeEdit = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.longitudeEdit = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.itemNoEdit = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.itemNoEdit2 = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.itemNoEdit3 = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.attrYesNoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.attrShortTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.attrLongTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.objectAttrCodeEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.itemAttrCodeEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.objectAttrListEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.itemAttrListEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.objectAttrCodeMultiEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.itemAttrCodeMultiEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.restrictRepositoryItem = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.restrictRepositoryItem2 = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.repositoryItemStatus_Lim = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.repositoryItemStatus_Event = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.repositoryItemStatus_Down = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.lookUpLoanType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.lookupColRole = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.lookupCollabRole = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryParentRel = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemStatus_Item = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemStatus_Events = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemCondition = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemEventKind = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemEventStatus = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemEventPriority = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryEventPermitStatus = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryRelationType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.collLocationCountryView = new System.Windows.Forms.BindingSource(this.components);
            this.itemCollTypesView = new System.Windows.Forms.BindingSource(this.components);
            this.modColDetailsView = new System.Windows.Forms.BindingSource(this.components);
            this.collItemsView = new System.Windows.Forms.BindingSource(this.components);
            this.labelTypeView01 = new System.Windows.Forms.BindingSource(this.components);
            this.labelTypeView02 = new System.Windows.Forms.BindingSource(this.components);
            this.labelTypeView03 = new System.Windows.Forms.BindingSource(this.components);
            this.labelTypeView04 = new System.Windows.Forms.BindingSource(this.components);
            this.collEventView = new System.Windows.Forms.BindingSource(this.components);
            this.itemStatusView_Events = new System.Windows.Forms.BindingSource(this.components);
            this.itemStatusView_Item = new System.Windows.Forms.BindingSource(this.components);
            this.itemStatusView02 = new System.Windows.Forms.BindingSource(this.components);
            this.itemStatusView03 = new System.Windows.Forms.BindingSource(this.components);
            this.spacimenView = new System.Windows.Forms.BindingSource(this.components);
            this.extContactView01 = new System.Windows.Forms.BindingSource(this.components);
            this.extContactView02 = new System.Windows.Forms.BindingSource(this.components);
            this.extContactView03 = new System.Windows.Forms.BindingSource(this.components);
            this.extContactView04 = new System.Windows.Forms.BindingSource(this.components);
            this.extContactView05 = new System.Windows.Forms.BindingSource(this.components);
            this.personnelView01 = new System.Windows.Forms.BindingSource(this.components);
            this.personnelView02 = new System.Windows.Forms.BindingSource(this.components);
            this.personnelRoleView = new System.Windows.Forms.BindingSource(this.components);
            this.imageView_Collection = new System.Windows.Forms.BindingSource(this.components);
            this.projectView01 = new System.Windows.Forms.BindingSource(this.components);
            this.collectionView = new System.Windows.Forms.BindingSource(this.components);
            this.collTypeDetView = new System.Windows.Forms.BindingSource(this.components);
            this.collItemNumerationView = new System.Windows.Forms.BindingSource(this.components);
            this.collItemTypeView = new System.Windows.Forms.BindingSource(this.components);
            this.collectionTypeView = new System.Windows.Forms.BindingSource(this.components);
            this.collectionTypeView01 = new System.Windows.Forms.BindingSource(this.components);
            this.collectionTypeView02 = new System.Windows.Forms.BindingSource(this.components);
            this.collectionTypeView03 = new System.Windows.Forms.BindingSource(this.components);
            this.itemTypeView01 = new System.Windows.Forms.BindingSource(this.components);
            this.itemTypeView02 = new System.Windows.Forms.BindingSource(this.components);
            this.itemTypeView03 = new System.Windows.Forms.BindingSource(this.components);
            this.itemTypeView04 = new System.Windows.Forms.BindingSource(this.components);
            this.restrictionView01 = new System.Windows.Forms.BindingSource(this.components);
            this.restrictionView02 = new System.Windows.Forms.BindingSource(this.components);
            this.parentRoleView = new System.Windows.Forms.BindingSource(this.components);
            this.locationView01 = new System.Windows.Forms.BindingSource(this.components);
            this.locationView02 = new System.Windows.Forms.BindingSource(this.components);
            this.unitStatusView = new System.Windows.Forms.BindingSource(this.components);
            this.relationView = new System.Windows.Forms.BindingSource(this.components);
            this.stratigView = new System.Windows.Forms.BindingSource(this.components);
            this.lithologyView = new System.Windows.Forms.BindingSource(this.components);
            this.countryView = new System.Windows.Forms.BindingSource(this.components);
            this.mappingCoordinateFormatView = new System.Windows.Forms.BindingSource(this.components);
            this.dvItem = new System.Windows.Forms.BindingSource(this.components);
            this.ujItem = new System.Windows.Forms.BindingSource(this.components);
            this.dvLocation = new System.Windows.Forms.BindingSource(this.components);
            this.collectionBinding = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditPackLabelType = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditCollMethod = new System.Windows.Forms.BindingSource(this.components);
            this.gridLookUpEditEventHabitat = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditEventAcidity = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditEventAltitude = new System.Windows.Forms.BindingSource(this.components);
            this.gridLookUpEditEventMoisture = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditEventPopulation = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditEventSoilMoisture = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditEventQuality = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditEventSoilType = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditEventTemperature = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditEventSoilGround = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditEventWeather = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditComment = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditEventWind = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditRockType = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditWaterMass = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditObjConcentration = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditObjClassification = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditDescriptTrend = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditStrataLocation = new System.Windows.Forms.BindingSource(this.components);
            this.gridLookUpEditStrataLocation = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditTypeStatus = new System.Windows.Forms.BindingSource(this.components);
            this.lookUpEditLocationDesignation = new System.Windows.Forms.BindingSource(this.components);
            this.lookUpEditObjectStatus = new System.Windows.Forms.BindingSource(this.components);
            this.lookUpEditSubProgram = new System.Windows.Forms.BindingSource(this.components);
            this.lookUpEditTypeDesignation = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditEventLocationDesignation = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditObjectStatus = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditSubProgram = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditTypeDesignation = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditMicroShelfId = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditObjHabitat = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemNonTaxaCountUnitCodeId = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditRoom = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditEventLabel = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEditObjLabels = new System.Windows.Forms.BindingSource(this.components);
            this._repositoryLocality = new DevExpress.XtraEditors.TextEdit();
            this.placeCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.seekSource = new System.Windows.Forms.BindingSource(this.components);
            this.collObjectSource = new System.Windows.Forms.BindingSource(this.components);
            this.objectAttrSource = new System.Windows.Forms.BindingSource(this.components);
            this.detHistorySource = new System.Windows.Forms.BindingSource(this.components);
            this.itemSource = new System.Windows.Forms.BindingSource(this.components);
            this.itemAttrSource = new System.Windows.Forms.BindingSource(this.components);
            this.parentageSource = new System.Windows.Forms.BindingSource(this.components);
            this.parentageViewSource = new System.Windows.Forms.BindingSource(this.components);
            this.imageSource = new System.Windows.Forms.BindingSource(this.components);
            this.publSource = new System.Windows.Forms.BindingSource(this.components);
            this.permitSource = new System.Windows.Forms.BindingSource(this.components);
            this.docSource = new System.Windows.Forms.BindingSource(this.components);
            this.webLinkSource = new System.Windows.Forms.BindingSource(this.components);
            this.extRelationSource = new System.Windows.Forms.BindingSource(this.components);
            this.eventSource = new System.Windows.Forms.BindingSource(this.components);
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.objectMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itemMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.imageMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.permitMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.actSearch = new Caltevan.Windows.Forms.Action(this.components);
            this.actSearchDefault = new Caltevan.Windows.Forms.Action(this.components);
            this.actSearchAlternate = new Caltevan.Windows.Forms.Action(this.components);
            this.actPasteSearch = new Caltevan.Windows.Forms.Action(this.components);
            this.actQueryPanel = new Caltevan.Windows.Forms.Action(this.components);
            this.actMoveUp = new Caltevan.Windows.Forms.Action(this.components);
            this.actMoveDown = new Caltevan.Windows.Forms.Action(this.components);
            this.actCancel = new Caltevan.Windows.Forms.Action(this.components);
            this.actSave = new Caltevan.Windows.Forms.Action(this.components);
            this.actDelete = new Caltevan.Windows.Forms.Action(this.components);
            this.actStoreChanges = new Caltevan.Windows.Forms.Action(this.components);
            this.actMultiUpdate = new Caltevan.Windows.Forms.Action(this.components);
            this.actDiscard = new Caltevan.Windows.Forms.Action(this.components);
            this.actRepeat = new Caltevan.Windows.Forms.Action(this.components);
            this.actPrintView = new Caltevan.Windows.Forms.Action(this.components);
            this.actColumnChooser = new Caltevan.Windows.Forms.Action(this.components);
            this.actRecent = new Caltevan.Windows.Forms.Action(this.components);
            this.actOk = new Caltevan.Windows.Forms.Action(this.components);
            this.actCancelDialog = new Caltevan.Windows.Forms.Action(this.components);
            this.actTabCaptions = new Caltevan.Windows.Forms.Action(this.components);
            this.actCollMap = new Caltevan.Windows.Forms.Action(this.components);
            this.actPhone = new Caltevan.Windows.Forms.Action(this.components);
            this.actAddRootNode = new Caltevan.Windows.Forms.Action(this.components);
            this.actAddChildNode = new Caltevan.Windows.Forms.Action(this.components);
            this.actRemoveNode = new Caltevan.Windows.Forms.Action(this.components);
            this.actMoveNodeUp = new Caltevan.Windows.Forms.Action(this.components);
            this.actMoveNodeDown = new Caltevan.Windows.Forms.Action(this.components);
            this.actInsertAttr = new Caltevan.Windows.Forms.Action(this.components);
            this.actSyncAttr = new Caltevan.Windows.Forms.Action(this.components);
            this.actDeleteAttr = new Caltevan.Windows.Forms.Action(this.components);
            this.actAddItemAttr = new Caltevan.Windows.Forms.Action(this.components);
            this.actSyncItemAttr = new Caltevan.Windows.Forms.Action(this.components);
            this.actDeleteItemAttr = new Caltevan.Windows.Forms.Action(this.components);
            this.actInsertDet = new Caltevan.Windows.Forms.Action(this.components);
            this.actDeleteDet = new Caltevan.Windows.Forms.Action(this.components);
            this.actImportImages = new Caltevan.Windows.Forms.Action(this.components);
            this.actWebImage = new Caltevan.Windows.Forms.Action(this.components);
            this.actDeleteImage = new Caltevan.Windows.Forms.Action(this.components);
            this.actRotateRight = new Caltevan.Windows.Forms.Action(this.components);
            this.actRotateLeft = new Caltevan.Windows.Forms.Action(this.components);
            this.actTagImage = new Caltevan.Windows.Forms.Action(this.components);
            this.actRestoreTag = new Caltevan.Windows.Forms.Action(this.components);
            this.actCopyImage = new Caltevan.Windows.Forms.Action(this.components);
            this.actPasteImage = new Caltevan.Windows.Forms.Action(this.components);
            this.actSaveImage = new Caltevan.Windows.Forms.Action(this.components);
            this.actViewImage = new Caltevan.Windows.Forms.Action(this.components);
            this.actInsertPubl = new Caltevan.Windows.Forms.Action(this.components);
            this.actDeletePubl = new Caltevan.Windows.Forms.Action(this.components);
            this.actInsertPermit = new Caltevan.Windows.Forms.Action(this.components);
            this.actDeletePermit = new Caltevan.Windows.Forms.Action(this.components);
            this.actInsertDoc = new Caltevan.Windows.Forms.Action(this.components);
            this.actDeleteDoc = new Caltevan.Windows.Forms.Action(this.components);
            this.actInsertWebLink = new Caltevan.Windows.Forms.Action(this.components);
            this.actAddWebLink = new Caltevan.Windows.Forms.Action(this.components);
            this.actDeleteWebLink = new Caltevan.Windows.Forms.Action(this.components);
            this.actInsertRelation = new Caltevan.Windows.Forms.Action(this.components);
            this.actDeleteRelation = new Caltevan.Windows.Forms.Action(this.components);
            this.attributeColumns = this.itemCollTypesView;
            this.itemAttributeColumns = this.modColDetailsView;
            this.imageEdit = this.imagePictureEdit;
            this.relationGridView = this.eventView;
            this.eventGridView = this.eventView;
            this.SuspendLayout();

            // 
            // data and binding sources
            // 
            this.collLocationCountryView.DataSource = this.codeData;
            this.collLocationCountryView.DataMember = this.codeData.CollLocationTable.TableName;
            this.itemCollTypesView.DataSource = this.codeData;
            this.itemCollTypesView.DataMember = this.codeData.DataColumnTable.TableName;
            this.modColDetailsView.DataSource = this.codeData;
            this.modColDetailsView.DataMember = this.codeData.DataColumnTable.TableName;
            this.collItemsView.DataSource = this.collectionData.CollItemTable;
            this.labelTypeView01.DataSource = this.codeData;
            this.labelTypeView01.DataMember = this.codeData.LabelTypeTable.TableName;
            this.labelTypeView02.DataSource = this.codeData;
            this.labelTypeView02.DataMember = this.codeData.LabelTypeTable.TableName;
            this.labelTypeView03.DataSource = this.codeData;
            this.labelTypeView03.DataMember = this.codeData.LabelTypeTable.TableName;
            this.labelTypeView04.DataSource = this.codeData;
            this.labelTypeView04.DataMember = this.codeData.LabelTypeTable.TableName;
            this.collEventView.DataSource = this.collEventData.CollEventTable;
            this.itemStatusView_Events.DataSource = this.codeData;
            this.itemStatusView_Events.DataMember = this.codeData.ItemStatusTable.TableName;
            this.itemStatusView_Item.DataSource = this.codeData;
            this.itemStatusView_Item.DataMember = this.codeData.ItemStatusTable.TableName;
            this.itemStatusView02.DataSource = this.codeData;
            this.itemStatusView02.DataMember = this.codeData.ItemStatusTable.TableName;
            this.itemStatusView03.DataSource = this.codeData;
            this.itemStatusView03.DataMember = this.codeData.ItemStatusTable.TableName;
            this.spacimenView.DataSource = this.collectionData.CollItemRef01View;
            this.extContactView01.DataSource = this.codeData;
            this.extContactView01.DataMember = this.codeData.ExtContactTable.TableName;
            this.extContactView02.DataSource = this.codeData;
            this.extContactView02.DataMember = this.codeData.ExtContactTable.TableName;
            this.extContactView03.DataSource = this.codeData;
            this.extContactView03.DataMember = this.codeData.ExtContactTable.TableName;
            this.extContactView04.DataSource = this.codeData;
            this.extContactView04.DataMember = this.codeData.ExtContactTable.TableName;
            this.extContactView05.DataSource = this.codeData;
            this.extContactView05.DataMember = this.codeData.ExtContactTable.TableName;
            this.personnelView01.DataSource = this.codeData;
            this.personnelView01.DataMember = this.codeData.PersonnelTable.TableName;
            this.personnelView02.DataSource = this.codeData;
            this.personnelView02.DataMember = this.codeData.PersonnelTable.TableName;
            this.personnelRoleView.DataSource = this.codeData;
            this.personnelRoleView.DataMember = this.codeData.PersonnelTable.TableName;
            this.imageView_Collection.DataSource = this.collectionData.ImageTable;
            this.projectView01.DataSource = this.codeData;
            this.projectView01.DataMember = this.codeData.ProjectTable.TableName;
            this.collectionView.DataSource = this.codeData;
            this.collectionView.DataMember = this.codeData.CollectionTable.TableName;
            this.collTypeDetView.DataSource = this.codeData;
            this.collTypeDetView.DataMember = this.codeData.CollectionTable.TableName;
            this.collItemNumerationView.DataSource = this.codeData;
            this.collItemNumerationView.DataMember = this.codeData.CollectionTable.TableName;
            this.collItemTypeView.DataSource = this.codeData;
            this.collItemTypeView.DataMember = this.codeData.CollItemType01View.TableName;
            this.collectionTypeView.DataSource = this.codeData;
            this.collectionTypeView.DataMember = this.codeData.CollectionTable.TableName;
            this.collectionTypeView01.DataSource = this.codeData;
            this.collectionTypeView01.DataMember = this.codeData.CollectionTable.TableName;
            this.collectionTypeView02.DataSource = this.codeData;
            this.collectionTypeView02.DataMember = this.codeData.CollectionTable.TableName;
            this.collectionTypeView03.DataSource = this.codeData;
            this.collectionTypeView03.DataMember = this.codeData.CollectionTable.TableName;
            this.itemTypeView01.DataSource = this.codeData;
            this.itemTypeView01.DataMember = this.codeData.CollItemType01View.TableName;
            this.itemTypeView02.DataSource = this.codeData;
            this.itemTypeView02.DataMember = this.codeData.CollItemType01View.TableName;
            this.itemTypeView03.DataSource = this.codeData;
            this.itemTypeView03.DataMember = this.codeData.CollItemType01View.TableName;
            this.itemTypeView04.DataSource = this.codeData;
            this.itemTypeView04.DataMember = this.codeData.CollItemType01View.TableName;
            this.restrictionView01.DataSource = this.codeData;
            this.restrictionView01.DataMember = this.codeData.RestrictionTable.TableName;
            this.restrictionView02.DataSource = this.codeData;
            this.restrictionView02.DataMember = this.codeData.RestrictionTable.TableName;
            this.parentRoleView.DataSource = this.codeData;
            this.parentRoleView.DataMember = this.codeData.CodeListTable.TableName;
            this.locationView01.DataSource = this.codeData;
            this.locationView01.DataMember = this.codeData.CollLocationTable.TableName;
            this.locationView02.DataSource = this.codeData;
            this.locationView02.DataMember = this.codeData.CollLocationTable.TableName;
            this.unitStatusView.DataSource = this.codeData;
            this.unitStatusView.DataMember = this.codeData.CodeListTable.TableName;
            this.relationView.DataSource = this.codeData;
            this.relationView.DataMember = this.codeData.CodeListTable.TableName;
            this.stratigView.DataSource = this.codeData;
            this.stratigView.DataMember = this.codeData.CodeListTable.TableName;
            this.lithologyView.DataSource = this.codeData;
            this.lithologyView.DataMember = this.codeData.CodeListTable.TableName;
            this.countryView.DataSource = this.codeData;
            this.countryView.DataMember = this.codeData.CountryTable.TableName;
            this.mappingCoordinateFormatView.DataSource = this.codeData;
            this.mappingCoordinateFormatView.DataMember = this.codeData.CodeListTable.TableName;
            this.dvItem.DataSource = this.collectionData.CollItemTable;
            this.ujItem.DataSource = this.collectionData.CollItemTable;
            this.dvLocation.DataSource = this.codeData;
            this.dvLocation.DataMember = this.codeData.CollLocationTable.TableName;
            this.collectionBinding.DataSource = this.codeData;
            this.collectionBinding.DataMember = this.codeData.CollectionTable.TableName;
            this.repositoryItemLookUpEditPackLabelType.DataSource = this.codeData;
            this.repositoryItemLookUpEditPackLabelType.DataMember = this.codeData.CodeListTable.TableName;
            this.repositoryItemLookUpEditCollMethod.DataSource = this.codeData;
            this.repositoryItemLookUpEditCollMethod.DataMember = this.codeData.CodeListTable.TableName;
            this.gridLookUpEditEventHabitat.DataSource = this.codeData;
            this.gridLookUpEditEventHabitat.DataMember = this.codeData.CodeListTable.TableName;
            this.repositoryItemLookUpEditEventAcidity.DataSource = this.codeData;
            this.repositoryItemLookUpEditEventAcidity.DataMember = this.codeData.CodeListTable.TableName;
            this.repositoryItemLookUpEditEventAltitude.DataSource = this.codeData;
            this.repositoryItemLookUpEditEventAltitude.DataMember = this.codeData.CodeListTable.TableName;
            this.gridLookUpEditEventMoisture.DataSource = this.codeData;
            this.gridLookUpEditEventMoisture.DataMember = this.codeData.CodeListTable.TableName;
            this.repositoryItemLookUpEditEventPopulation.DataSource = this.codeData;
            this.repositoryItemLookUpEditEventPopulation.DataMember = this.codeData.CodeListTable.TableName;
            this.repositoryItemLookUpEditEventSoilMoisture.DataSource = this.codeData;
            this.repositoryItemLookUpEditEventSoilMoisture.DataMember = this.codeData.CodeListTable.TableName;
            this.repositoryItemLookUpEditEventQuality.DataSource = this.codeData;
            this.repositoryItemLookUpEditEventQuality.DataMember = this.codeData.CodeListTable.TableName;
            this.repositoryItemLookUpEditEventSoilType.DataSource = this.codeData;
            this.repositoryItemLookUpEditEventSoilType.DataMember = this.codeData.CodeListTable.TableName;
            this.repositoryItemLookUpEditEventTemperature.DataSource = this.codeData;
            this.repositoryItemLookUpEditEventTemperature.DataMember = this.codeData.CodeListTable.TableName;
            this.repositoryItemLookUpEditEventSoilGround.DataSource = this.codeData;
            this.repositoryItemLookUpEditEventSoilGround.DataMember = this.codeData.CodeListTable.TableName;
            this.repositoryItemLookUpEditEventWeather.DataSource = this.codeData;
            this.repositoryItemLookUpEditEventWeather.DataMember = this.codeData.CodeListTable.TableName;
            this.repositoryItemLookUpEditComment.DataSource = this.codeData;
            this.repositoryItemLookUpEditComment.DataMember = this.codeData.CodeListTable.TableName;
            this.repositoryItemLookUpEditEventWind.DataSource = this.codeData;
            this.repositoryItemLookUpEditEventWind.DataMember = this.codeData.CodeListTable.TableName;
            this.repositoryItemLookUpEditRockType.DataSource = this.codeData;
            this.repositoryItemLookUpEditRockType.DataMember = this.codeData.CodeListTable.TableName;
            this.repositoryItemLookUpEditWaterMass.DataSource = this.codeData;
            this.repositoryItemLookUpEditWaterMass.DataMember = this.codeData.CodeListTable.TableName;
            this.repositoryItemLookUpEditObjConcentration.DataSource = this.codeData;
            this.repositoryItemLookUpEditObjConcentration.DataMember = this.codeData.CodeListTable.TableName;
            this.repositoryItemLookUpEditObjClassification.DataSource = this.codeData;
            this.repositoryItemLookUpEditObjClassification.DataMember = this.codeData.CodeListTable.TableName;
            this.repositoryItemLookUpEditDescriptTrend.DataSource = this.codeData;
            this.repositoryItemLookUpEditDescriptTrend.DataMember = this.codeData.CodeListTable.TableName;
            this.repositoryItemLookUpEditStrataLocation.DataSource = this.codeData;
            this.repositoryItemLookUpEditStrataLocation.DataMember = this.codeData.CodeListTable.TableName;
            this.gridLookUpEditStrataLocation.DataSource = this.codeData;
            this.gridLookUpEditStrataLocation.DataMember = this.codeData.CodeListTable.TableName;
            this.repositoryItemLookUpEditTypeStatus.DataSource = this.codeData;
            this.repositoryItemLookUpEditTypeStatus.DataMember = this.codeData.CodeListTable.TableName;
            this.lookUpEditLocationDesignation.DataSource = this.codeData;
            this.lookUpEditLocationDesignation.DataMember = this.codeData.CodeListTable.TableName;
            this.lookUpEditObjectStatus.DataSource = this.codeData;
            this.lookUpEditObjectStatus.DataMember = this.codeData.CodeListTable.TableName;
            this.lookUpEditSubProgram.DataSource = this.codeData;
            this.lookUpEditSubProgram.DataMember = this.codeData.CodeListTable.TableName;
            this.lookUpEditTypeDesignation.DataSource = this.codeData;
            this.lookUpEditTypeDesignation.DataMember = this.codeData.CodeListTable.TableName;
            this.repositoryItemLookUpEditEventLocationDesignation.DataSource = this.codeData;
            this.repositoryItemLookUpEditEventLocationDesignation.DataMember = this.codeData.CodeListTable.TableName;
            this.repositoryItemLookUpEditObjectStatus.DataSource = this.codeData;
            this.repositoryItemLookUpEditObjectStatus.DataMember = this.codeData.CodeListTable.TableName;
            this.repositoryItemLookUpEditSubProgram.DataSource = this.codeData;
            this.repositoryItemLookUpEditSubProgram.DataMember = this.codeData.CodeListTable.TableName;
            this.repositoryItemLookUpEditTypeDesignation.DataSource = this.codeData;
            this.repositoryItemLookUpEditTypeDesignation.DataMember = this.codeData.CodeListTable.TableName;
            this.repositoryItemLookUpEditMicroShelfId.DataSource = this.codeData;
            this.repositoryItemLookUpEditMicroShelfId.DataMember = this.codeData.CodeListTable.TableName;
            this.repositoryItemLookUpEditObjHabitat.DataSource = this.codeData;
            this.repositoryItemLookUpEditObjHabitat.DataMember = this.codeData.CodeListTable.TableName;
            this.repositoryItemNonTaxaCountUnitCodeId.DataSource = this.codeData;
            this.repositoryItemNonTaxaCountUnitCodeId.DataMember = this.codeData.CodeListTable.TableName;
            this.repositoryItemLookUpEditRoom.DataSource = this.codeData;
            this.repositoryItemLookUpEditRoom.DataMember = this.codeData.CodeListTable.TableName;
            this.repositoryItemLookUpEditEventLabel.DataSource = this.codeData;
            this.repositoryItemLookUpEditEventLabel.DataMember = this.codeData.LabelTypeTable.TableName;
            this.repositoryItemLookUpEditObjLabels.DataSource = this.codeData;
            this.repositoryItemLookUpEditObjLabels.DataMember = this.codeData.LabelTypeTable.TableName;
            this.seekSource.DataSource = this.seekData.CollObject01View;
            this.collObjectSource.DataSource = this.collectionData.CollObjectTable;
            this.objectAttrSource.DataSource = this.collectionData.CollObjectAttrTable;
            this.detHistorySource.DataSource = this.collectionData.DetHistoryTable;
            this.itemSource.DataSource = this.collectionData.CollItemTable;
            this.itemAttrSource.DataSource = this.collectionData.CollItemAttrTable;
            this.parentageSource.DataSource = this.collectionData.CollObjectParentageTable;
            this.parentageViewSource.DataSource = this.collectionData.CollObjectParentage01View;
            this.imageSource.DataSource = this.collectionData.ImageTable;
            this.publSource.DataSource = this.collectionData.CollObjectPublTable;
            this.permitSource.DataSource = this.collectionData.CollObjectPermitTable;
            this.docSource.DataSource = this.collectionData.CollObjectDocTable;
            this.webLinkSource.DataSource = this.collectionData.CollObjectWebLinkTable;
            this.extRelationSource.DataSource = this.collectionData.CollObjectExtRelationTable;
            this.eventSource.DataSource = this.collectionData.CollEvent05View;
            this.collItemsView.DataSource = this.collectionData.CollItemTable;

            // 
            // search conditions
            // 
            string seekTable = this.seekData.CollObject01View.TableName;
            Pellavo.Data.Common.CollObject01View seekView = this.seekData.CollObject01View;
            FormLayout.InitCondition(this.collIdCondition, seekTable, seekView.ColCollID, QueryBuilder.Common.ConditionStatus.Hidden);
            FormLayout.InitCondition(this.itemNoCondition, seekTable, seekView.ColItemNo, QueryBuilder.Common.ConditionStatus.VisibleEnabled);
            FormLayout.InitCondition(this.itemConsNoCondition, seekTable, seekView.ColItemConsNo, QueryBuilder.Common.ConditionStatus.VisibleEnabled);
            FormLayout.InitCondition(this.accNoConsCondition, seekTable, seekView.ColAccNoCons, QueryBuilder.Common.ConditionStatus.VisibleEnabled);
            FormLayout.InitCondition(this.collectionCondition, seekTable, seekView.ColIsCurrent, QueryBuilder.Common.ConditionStatus.VisibleEnabled);
            FormLayout.InitCondition(this.countryCondition, seekTable, seekView.ColCountryCode, QueryBuilder.Common.ConditionStatus.VisibleEnabled);
            FormLayout.InitCondition(this.eventCondition, seekTable, seekView.ColEventID, QueryBuilder.Common.ConditionStatus.VisibleEnabled);
            FormLayout.InitCondition(this.taxRankCondition, seekTable, seekView.ColGroupID, QueryBuilder.Common.ConditionStatus.VisibleEnabled);
            FormLayout.InitCondition(this.repositoryItemLookUpEditTRankGroup, seekTable, seekView.ColGroupIDParent, QueryBuilder.Common.ConditionStatus.VisibleEnabled);
            FormLayout.InitCondition(this.placeCodeBtn, seekTable, seekView.ColPlaceCode, QueryBuilder.Common.ConditionStatus.VisibleEnabled);
            FormLayout.InitCondition(this.undertakingsBtn, seekTable, seekView.ColProjectID, QueryBuilder.Common.ConditionStatus.VisibleEnabled);
            FormLayout.InitCondition(this.diversitasExCheckBox, seekTable, seekView.ColExternalRef, QueryBuilder.Common.ConditionStatus.VisibleEnabled);
            FormLayout.InitCondition(this.accTypeSpecCheckBox, seekTable, seekView.ColAccTypeID, QueryBuilder.Common.ConditionStatus.VisibleEnabled);
            FormLayout.InitCondition(this.rowOWNING_INSTITUTE_NAME, seekTable, seekView.ColProvider, QueryBuilder.Common.ConditionStatus.VisibleEnabled);

            // 
            // repository items
            // 
            this.attrDecimalEdit.InputData = Caltevan.XtraEditors.InputData.Real;
            this.attrIntegerEdit.InputData = Caltevan.XtraEditors.InputData.Int;
            this.attrColourEdit.InputData = Caltevan.XtraEditors.InputData.Number;
            this.attrDateEdit.InputData = Caltevan.XtraEditors.InputData.DatePartial;
            this.latitudeEdit.InputData = Caltevan.XtraEditors.InputData.Latitude;
            this.longitudeEdit.InputData = Caltevan.XtraEditors.InputData.Longitude;
            this.itemNoEdit.InputData = Caltevan.XtraEditors.InputData.Int;
            this.itemNoEdit2.InputData = Caltevan.XtraEditors.InputData.Int;
            this.itemNoEdit3.InputData = Caltevan.XtraEditors.InputData.Int;
            this.valueListPopupEdit.PopupControl = this.valueListControl;
            this.imageRepositoryItem.Name = "imageRepositoryItem";
            foreach (DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit buttonItem in new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit[] {
                this.coordinateButtonEdit, this.itemLabelEdit, this.itemLabelEdit2, this.ipenButtonEdit, this.parentageButtonEdit,
                this.eventButtonEdit, this.publicationButtonEdit, this.documentButtonEdit, this.webLinkButtonEdit, this.docPathEdit,
                this.buttonEditor, this.repositoryItemButtonEdit, this.repositoryItemHyperLinkDoc, this.linkedAccNoRepositoryItem,
                this.imageRepositoryItem, this.collTeamCombo, this.detTeamCombo, this.placeRefEdit, this.placeSubRefEdit,
                this.purposeComboEdit, this.propMaterialEdit, this.propEnvironmentEdit, this.propTreatmentEdit, this.propMediumEdit,
                this.propContainerEdit, this.propFailureEdit, this.providerComboEdit, this.originComboEdit, this.webLinkDescriptionEdit,
                this.permitCommentEdit, this.objectAttrComboEdit, this.itemAttrComboEdit, this.accNoLookupEdit,
                this.plotLookupEdit, this.taxonLookupEdit, this.localityLookupEdit, this.permitLookupEdit, this.siPlaceCode })
            {
                // Button 0 is the drop down or plain button, button 1 opens the picker or runs
                // the command that the ButtonPressed handlers look for.
                if (buttonItem.Buttons.Count < 2)
                    buttonItem.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis));
            }
            this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.plotLookupEdit, this.taxonLookupEdit, this.localityLookupEdit, this.taxonName02LookupEdit, this.itemReferenceEdit,
                this.permitLookupEdit, this.detTaxonNameLookupEdit, this.detTypeEdit, this.taxonNameLookupEdit, this.collectorEdit,
                this.determinerEdit, this.docTypeLookupEdit, this.accNoLookupEdit, this.contactLookupEdit, this.contactGridLookupEdit,
                this.siPlaceCode, this.sePlaceCode, this.reResItem, this.reResowMot, this.reAttResItem, this.reAltResItem,
                this.reComResItem, this.reContResItem, this.reExchResItem, this.reSubItem, this.collTeamCombo, this.detTeamCombo,
                this.comboBoxHabitat, this.comboBoxAcidity, this.comboBoxAltitude, this.comboBoxMoisture, this.comboBoxPopulation,
                this.comboBoxSoilMoisture, this.comboBoxQuality, this.comboBoxSoilType, this.comboBoxTemperature, this.comboBoxSoilGround,
                this.comboBoxWeather, this.comboBoxWind, this.comboBoxRockType, this.placeRefEdit, this.placeRefEdit2, this.placeSubRefEdit,
                this.purposeComboEdit, this.propMaterialEdit, this.propEnvironmentEdit, this.propTreatmentEdit, this.propMediumEdit,
                this.propContainerEdit, this.propContainerEdit2, this.propFailureEdit, this.providerComboEdit, this.originComboEdit,
                this.webLinkDescriptionEdit, this.permitCommentEdit, this.repositoryItemButtonEditContactPerson, this.objectAttrComboEdit,
                this.itemAttrComboEdit, this.coordinateButtonEdit, this.itemLabelEdit, this.itemLabelEdit2, this.ipenButtonEdit,
                this.parentageButtonEdit, this.eventButtonEdit, this.publicationButtonEdit, this.documentButtonEdit, this.webLinkButtonEdit,
                this.docPathEdit, this.buttonEditor, this.repositoryItemButtonEdit, this.repositoryItemHyperLinkDoc,
                this.linkedAccNoRepositoryItem, this.imageRepositoryItem, this.textEditor, this.valueListPopupEdit, this.attrDecimalEdit, this.attrIntegerEdit,
                this.attrColourEdit, this.attrDateEdit, this.latitudeEdit, this.longitudeEdit, this.itemNoEdit, this.itemNoEdit2, this.itemNoEdit3, this.attrYesNoEdit, this.attrShortTextEdit, this.attrLongTextEdit, this.objectAttrCodeEdit, this.itemAttrCodeEdit, this.objectAttrListEdit,
                this.itemAttrListEdit, this.objectAttrCodeMultiEdit, this.itemAttrCodeMultiEdit, this.restrictRepositoryItem, this.restrictRepositoryItem2, this.repositoryItemStatus_Lim,
                this.repositoryItemStatus_Event, this.repositoryItemStatus_Down, this.lookUpLoanType, this.lookupColRole,
                this.lookupCollabRole, this.repositoryParentRel, this.repositoryItemStatus_Item, this.repositoryItemStatus_Events,
                this.repositoryItemCondition, this.repositoryItemEventKind, this.repositoryItemEventStatus,
                this.repositoryItemEventPriority, this.repositoryEventPermitStatus, this.repositoryRelationType });
            foreach (DevExpress.XtraGrid.Views.Grid.GridView lookupView in new DevExpress.XtraGrid.Views.Grid.GridView[] {
                this.contactLookupEdit.View, this.contactGridLookupEdit.View })
            {
                lookupView.Columns.AddRange(new GridColumn[] { FormLayout.NewColumn("Survey") });
            }
            foreach (DevExpress.XtraGrid.Views.Grid.GridView placeView in new DevExpress.XtraGrid.Views.Grid.GridView[] {
                this.placeGridView, this.placeMapGridView, this.placeCoordinateGridView })
            {
                placeView.Columns.AddRange(new GridColumn[] {
                    FormLayout.NewColumn("LocalityName"), FormLayout.NewColumn("SamplingYear"), FormLayout.NewColumn("Area") });
            }
            this.placeLookupEdit.Properties.View = this.placeGridView;
            this.placeMapEdit.Properties.View = this.placeMapGridView;
            this.placeCoordinateEdit.Properties.View = this.placeCoordinateGridView;
            this.placeCode.FieldName = this.codeData.CollLocationTable.ColPlaceCode.ColumnName;
            this.placeCode.Visible = true;
            this.sePlaceCode.View.Columns.AddRange(new GridColumn[] { this.placeCode });

            // 
            // result list
            // 
            this.collectionGridControl.Dock = DockStyle.Fill;
            this.collectionGridControl.MainView = this.collectionGrid;
            this.collectionGridControl.DataSource = this.seekSource;
            this.collectionGrid.Name = "collectionGrid";
            this.collectionGrid.Tag = "list";
            this.collectionGrid.OptionsSelection.MultiSelect = true;
            this.layoutAccCommonGroupList.FieldName = seekView.ColGroupName.ColumnName;
            this.layoutAccUnderGroupList.FieldName = seekView.ColGroupNameInfra.ColumnName;
            this.layoutAccSortGroupList.FieldName = seekView.ColGroupTree.ColumnName;
            this.placeSortColumn.FieldName = seekView.ColPlaceCode.ColumnName;
            this.statusTypeColumn.FieldName = seekView.ColStatusType.ColumnName;
            this.collectionGrid.Columns.AddRange(new GridColumn[] {
                this.layoutAccCommonGroupList, this.layoutAccUnderGroupList, this.layoutAccSortGroupList, this.placeSortColumn, this.statusTypeColumn });
            FormLayout.AddColumns(this.collectionGrid, seekView);
            this.groupModeCombo.Dock = DockStyle.Left;
            this.groupModeCombo.Width = 200;
            this.expandAllButton.Dock = DockStyle.Left;
            this.expandAllButton.Text = "+";
            this.expandAllButton.Width = 30;
            this.collapseAllButton.Dock = DockStyle.Left;
            this.collapseAllButton.Text = "-";
            this.collapseAllButton.Width = 30;
            this.viewPanel.Dock = DockStyle.Top;
            this.viewPanel.Height = 26;
            this.viewPanel.Controls.Add(this.collapseAllButton);
            this.viewPanel.Controls.Add(this.expandAllButton);
            this.viewPanel.Controls.Add(this.groupModeCombo);
            this.loadingPanel.Visible = false;
            this.loadingPanel.Controls.Add(this.collectionGridControl);
            this.loadingPanel.Controls.Add(this.viewPanel);
            this.advancedSearch.Visible = false;
            this.advancedSearch.Width = 420;
            this.advancedSearch.Conditions.AddRange(new QueryBuilder.Common.QbCondition[] {
                this.collIdCondition, this.itemNoCondition, this.itemConsNoCondition, this.accNoConsCondition, this.collectionCondition, this.countryCondition,
                this.eventCondition, this.taxRankCondition, this.repositoryItemLookUpEditTRankGroup, this.placeCodeBtn,
                this.undertakingsBtn, this.diversitasExCheckBox, this.accTypeSpecCheckBox, this.rowOWNING_INSTITUTE_NAME });

            // 
            // object tab: object properties, attributes and determination history
            // 
            this.collObjectGrid.Dock = DockStyle.Fill;
            this.collObjectGrid.DataSource = this.collObjectSource;
            Pellavo.Data.Common.CollObjectTable objectTable = this.collectionData.CollObjectTable;
            this.multiEditRow.PropertiesCollection.AddRange(new MultiEditorRowProperties[] {
                NewMultiProperties(objectTable.ColAccYear), NewMultiProperties(objectTable.ColAccNo) });
            this.accNoConsRow.Properties.FieldName = objectTable.ColAccNoCons.ColumnName;
            this.accNoConsRow.Visible = false;
            this.rowSampleGuidID.Properties.FieldName = objectTable.ColAccUuid.ColumnName;
            this.detailRow.Properties.FieldName = objectTable.ColDetComment.ColumnName;
            this.linkRow.Properties.FieldName = objectTable.ColDetRefPubl.ColumnName;
            this.identifierCategory.ChildRows.AddRange(new BaseRow[] {
                this.multiEditRow, this.accNoConsRow, this.rowSampleGuidID, this.rowDiversitasID, this.rowITIS, this.rowMycoBank,
                this.rowCollabList, this.row_NITA_LOANLIM_COLL });
            this.titleCategory.ChildRows.AddRange(new BaseRow[] { this.detailRow, this.linkRow });
            this.collObjectGrid.Rows.AddRange(new BaseRow[] {
                this.identifierCategory, this.titleCategory, this.sourceCategory, this.placeCategory, this.dateCategory,
                this.eventCategory, this.notesCategory, this.permitCategory, this.publicationCategory, this.extRelationCategory,
                this.linkCategory, this.referenceCategory });
            foreach (BaseRow category in this.collObjectGrid.Rows)
            {
                category.Properties.Caption = category.Name;
                category.Expanded = true;
            }
            AddObjectRows(objectTable);
            this.collObjectPanel.Dock = DockStyle.Fill;
            this.collObjectPanel.Controls.Add(this.collObjectGrid);

            this.objectGridControl.Dock = DockStyle.Fill;
            this.objectGridControl.MainView = this.objectGrid;
            this.objectGridControl.DataSource = this.objectAttrSource;
            this.objectGridControl.ContextMenuStrip = this.objectMenu;
            this.objectPanel.Dock = DockStyle.Fill;
            this.objectPanel.Controls.Add(this.objectGridControl);
            this.detHistoryGridControl.Dock = DockStyle.Fill;
            this.detHistoryGridControl.MainView = this.detHistoryGridView;
            this.detHistoryGridControl.DataSource = this.detHistorySource;
            this.detHistoryGridControl.ContextMenuStrip = this.objectMenu;
            this.detHistoryPanel.Dock = DockStyle.Bottom;
            this.detHistoryPanel.Height = 160;
            this.detHistoryPanel.Controls.Add(this.detHistoryGridControl);
            this.attributePanel.Dock = DockStyle.Right;
            this.attributePanel.Width = 380;
            this.attributePanel.Controls.Add(this.objectPanel);
            this.attributePanel.Controls.Add(this.detHistoryPanel);
            this.firstSplitter.Dock = DockStyle.Right;
            this.firstSheetPanel.Dock = DockStyle.Fill;
            this.firstSheetPanel.Controls.Add(this.collObjectPanel);
            this.firstSheetPanel.Controls.Add(this.firstSplitter);
            this.firstSheetPanel.Controls.Add(this.attributePanel);
            this.objectTab.Controls.Add(this.firstSheetPanel);

            // 
            // items tab: item tree, item properties, item attributes and place editors
            // 
            this.itemTree.Dock = DockStyle.Fill;
            this.itemTree.KeyFieldName = this.collectionData.CollItemTable.ColItemID.ColumnName;
            this.itemTree.ParentFieldName = this.collectionData.CollItemTable.ColItemIDMain.ColumnName;
            this.treeCol_ITEM_BC_GROUP.FieldName = this.collectionData.CollItemTable.ColItemNo.ColumnName;
            this.treeCol_NITA_HOLOTYPE.FieldName = this.collectionData.CollItemTable.ColItemTypeID.ColumnName;
            this.treeCol_NITA_HOLO.FieldName = this.collectionData.CollItemTable.ColStatusID.ColumnName;
            this.treeCol_NITA_CITES_ENDANGERED.FieldName = this.collectionData.CollItemTable.ColPlaceRef.ColumnName;
            this.treeCol_NITA_FOSSIL_AGE.FieldName = this.collectionData.CollItemTable.ColComment.ColumnName;
            this.itemTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
                this.treeCol_ITEM_BC_GROUP, this.treeCol_NITA_HOLOTYPE, this.treeCol_NITA_HOLO,
                this.treeCol_NITA_CITES_ENDANGERED, this.treeCol_NITA_FOSSIL_AGE });
            int treeIndex = 0;
            foreach (DevExpress.XtraTreeList.Columns.TreeListColumn treeColumn in this.itemTree.Columns)
            {
                treeColumn.Caption = treeColumn.FieldName;
                treeColumn.VisibleIndex = treeIndex++;
            }
            this.itemTree.DataSource = this.itemSource;
            this.itemTree.ContextMenuStrip = this.itemMenu;
            this.expandToggleButton.Dock = DockStyle.Top;
            this.expandToggleButton.Height = 24;
            this.itemTreePanel.Dock = DockStyle.Left;
            this.itemTreePanel.Width = 320;
            this.itemTreePanel.Controls.Add(this.itemTree);
            this.itemTreePanel.Controls.Add(this.expandToggleButton);
            this.secondSplitter.Dock = DockStyle.Left;
            this.itemGrid2.Dock = DockStyle.Fill;
            this.itemGrid2.DataSource = this.itemSource;
            this.rProjItem.Properties.FieldName = this.collectionData.CollItemTable.ColPlaceRef.ColumnName;
            this.rLocationSep.Properties.FieldName = this.collectionData.CollItemTable.ColPlaceSubRef.ColumnName;
            this.rSpat.Properties.FieldName = this.collectionData.CollItemTable.ColMapCoordX.ColumnName;
            this.rSpatSub.Properties.FieldName = this.collectionData.CollItemTable.ColMapCoordY.ColumnName;
            this.rDate.Properties.FieldName = this.collectionData.CollItemTable.ColCreatedDate.ColumnName;
            this.rTime.Properties.FieldName = this.collectionData.CollItemTable.ColCreatedPerson.ColumnName;
            this.itemGrid2.Rows.AddRange(new BaseRow[] { this.rProjItem, this.rLocationSep, this.rSpat, this.rSpatSub, this.rDate, this.rTime });
            AddRows(this.itemGrid2, this.collectionData.CollItemTable);
            this.itemGridControl.Dock = DockStyle.Bottom;
            this.itemGridControl.Height = 150;
            this.itemGridControl.MainView = this.itemGrid;
            this.itemGridControl.DataSource = this.itemAttrSource;
            this.itemGridControl.ContextMenuStrip = this.itemMenu;
            this.itemTypeEdit.Dock = DockStyle.Top;
            this.itemSubTypeEdit.Dock = DockStyle.Top;
            this.itemCommentEdit.Dock = DockStyle.Top;
            this.itemCommentEdit.Height = 40;
            this.placeLookupEdit.Dock = DockStyle.Top;
            this.placeMapEdit.Dock = DockStyle.Top;
            this.placeCoordinateEdit.Dock = DockStyle.Top;
            this.itemGridPanel.Dock = DockStyle.Fill;
            this.itemGridPanel.Controls.Add(this.itemGrid2);
            this.itemGridPanel.Controls.Add(this.itemGridControl);
            this.itemGridPanel.Controls.Add(this.placeCoordinateEdit);
            this.itemGridPanel.Controls.Add(this.placeMapEdit);
            this.itemGridPanel.Controls.Add(this.placeLookupEdit);
            this.itemGridPanel.Controls.Add(this.itemCommentEdit);
            this.itemGridPanel.Controls.Add(this.itemSubTypeEdit);
            this.itemGridPanel.Controls.Add(this.itemTypeEdit);
            this.itemPanel.Dock = DockStyle.Fill;
            this.itemPanel.Controls.Add(this.itemGridPanel);
            this.itemPanel.Controls.Add(this.secondSplitter);
            this.itemPanel.Controls.Add(this.itemTreePanel);
            this.secondSheetPanel.Dock = DockStyle.Fill;
            this.secondSheetPanel.Controls.Add(this.itemPanel);
            this.docsPage.Controls.Add(this.secondSheetPanel);

            // 
            // parentage tab
            // 
            this.parentageVerticalGrid.Dock = DockStyle.Fill;
            this.parentageVerticalGrid.DataSource = this.parentageSource;
            AddRows(this.parentageVerticalGrid, this.collectionData.CollObjectParentageTable);
            this.parentageButtonPanel.Dock = DockStyle.Bottom;
            this.parentageButtonPanel.Height = 30;
            this.parentageGroup.Dock = DockStyle.Top;
            this.parentageGroup.Height = 200;
            this.parentageGroup.Controls.Add(this.parentageVerticalGrid);
            this.parentageGroup.Controls.Add(this.parentageButtonPanel);
            this.parentageGridControl.Dock = DockStyle.Fill;
            this.parentageGridControl.MainView = this.attributeGrid;
            this.parentageGridControl.DataSource = this.parentageViewSource;
            this.parentagePanel.Dock = DockStyle.Fill;
            this.parentagePanel.Controls.Add(this.parentageGridControl);
            this.parentagePanel.Controls.Add(this.parentageGroup);
            this.parentageTab.Controls.Add(this.parentagePanel);

            // 
            // image tab
            // 
            this.imageGridControl.Dock = DockStyle.Left;
            this.imageGridControl.Width = 260;
            this.imageGridControl.AllowDrop = true;
            this.imageGridControl.MainView = this.imageCardView;
            this.imageGridControl.DataSource = this.imageSource;
            this.imageGridControl.ContextMenuStrip = this.imageMenu;
            this.imageListGridControl.Visible = false;
            this.imageGrid.Dock = DockStyle.Top;
            this.imageGrid.DataSource = this.imageSource;
            this.urlRow.Properties.FieldName = this.collectionData.ImageTable.ColImageURL.ColumnName;
            this.libIdRow.Properties.FieldName = this.collectionData.ImageTable.ColImageLibId.ColumnName;
            this.imageGrid.Rows.AddRange(new BaseRow[] { this.urlRow, this.libIdRow });
            AddRows(this.imageGrid, this.collectionData.ImageTable);
            this.imageInfoLabel.Dock = DockStyle.Bottom;
            this.imageInfoLabel.Height = 20;
            this.imagePictureEdit.Dock = DockStyle.Fill;
            this.imagePictureEdit.ContextMenuStrip = this.imageMenu;
            this.imageGridPanel.Dock = DockStyle.Fill;
            this.imageGridPanel.Controls.Add(this.imagePictureEdit);
            this.imageGridPanel.Controls.Add(this.imageInfoLabel);
            this.imageGridPanel.Controls.Add(this.imageGrid);
            this.imagePanel.Dock = DockStyle.Fill;
            this.imagePanel.Controls.Add(this.imageGridPanel);
            this.imagePanel.Controls.Add(this.imageGridControl);
            this.imagePanel.Controls.Add(this.imageListGridControl);
            this.imageTab.Controls.Add(this.imagePanel);

            // 
            // permit tab: publications, permits, documents, web links and outside relations
            // 
            this.clmDocument.FieldName = this.collectionData.CollObjectPublTable.ColPublID.ColumnName;
            this.clmDocument.Visible = true;
            this.permitGrid.Columns.AddRange(new GridColumn[] { this.clmDocument });
            SetGridPanel(this.permitPanel, this.publGridControl, this.permitGrid, this.publSource);
            SetGridPanel(this.docPanel, this.permitGridControl, this.docGrid, this.permitSource);
            SetGridPanel(this.docGridPanel, this.docGridControl, this.docGridView, this.docSource);
            this.docGridControl.AllowDrop = true;
            SetGridPanel(this.webLinkPanel, this.webLinkGridControl, this.webLinkGrid, this.webLinkSource);
            SetGridPanel(this.extRelationPanel, this.extRelationGridControl, this.extRelationGrid, this.extRelationSource);
            this.thirdSheetPanel.Dock = DockStyle.Fill;
            this.thirdSheetPanel.AutoScroll = true;
            this.thirdSheetPanel.Controls.Add(this.extRelationPanel);
            this.thirdSheetPanel.Controls.Add(this.webLinkPanel);
            this.thirdSheetPanel.Controls.Add(this.docGridPanel);
            this.thirdSheetPanel.Controls.Add(this.docPanel);
            this.thirdSheetPanel.Controls.Add(this.permitPanel);
            this.permitTab.Controls.Add(this.thirdSheetPanel);

            // 
            // event tab
            // 
            this.eventItemColumn.FieldName = "ItemID";
            this.eventItemColumn.Visible = true;
            this.eventView.Columns.AddRange(new GridColumn[] { this.eventItemColumn });
            FormLayout.AddColumns(this.eventView, this.collectionData.CollEvent05View);
            this.eventGridControl.Dock = DockStyle.Fill;
            this.eventGridControl.MainView = this.eventView;
            this.eventGridControl.DataSource = this.eventSource;
            this.eventTab.Controls.Add(this.eventGridControl);

            // 
            // the printable part of each tab
            // 
            this.printableComponentLink1 = this.parentageGridControl;
            this.printableComponentLink12 = this.imageGridControl;
            this.reportLink1 = this.publGridControl;
            this.reportLink2 = this.permitGridControl;
            this.reportLink3 = this.docGridControl;
            this.reportLink4 = this.webLinkGridControl;
            this.reportLink5 = this.extRelationGridControl;
            this.placeLinkComponentLink = this.eventGridControl;
            this.grCollCfg.Visible = false;

            // 
            // tabs
            // 
            SetTabPage(this.objectTab, objectTable);
            SetTabPage(this.docsPage, this.collectionData.CollItemTable);
            SetTabPage(this.parentageTab, this.collectionData.CollObjectParentageTable);
            SetTabPage(this.imageTab, this.collectionData.ImageTable);
            SetTabPage(this.permitTab, this.collectionData.CollObjectPermitTable);
            SetTabPage(this.eventTab, this.collectionData.CollEvent05View);
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.TabPages.AddRange(new System.Windows.Forms.TabPage[] {
                this.objectTab, this.docsPage, this.parentageTab, this.imageTab, this.permitTab, this.eventTab });
            this.tabControl.SelectedTabPage = this.objectTab;

            // 
            // search fields
            // 
            this.groupNameLabel.Text = "Group";
            this.groupNameLabel.AutoSize = true;
            int left = 4;
            foreach (Control searchControl in new Control[] {
                this.accNoEdit, this.taxonNameEdit, this.groupNameEdit, this.originEdit, this.restrictComboBox,
                this.accessComboBox, this.visibilityComboBox, this.imageTypeCombo, this.detTaxonEdit })
            {
                searchControl.Location = new Point(left, 4);
                searchControl.Width = 110;
                this.editPanel.Controls.Add(searchControl);
                left += 114;
            }
            this.groupNameLabel.Location = new Point(this.groupNameEdit.Left - 1, 28);
            this.editPanel.Controls.Add(this.groupNameLabel);
            this.editPanel.Dock = DockStyle.Top;
            this.editPanel.Height = 48;

            // 
            // header
            // 
            this.lblSubHeading.Text = "{0}";
            this.lblSubHeading.Dock = DockStyle.Left;
            this.lblSubHeading.AutoSize = true;
            this.layoutControlItem20.Dock = DockStyle.Left;
            this.layoutControlItem20.AutoSize = true;
            this.reportHeader.Dock = DockStyle.Left;
            this.reportHeader.AutoSize = true;
            this.titleLabel.Text = "{0}";
            this.titleLabel.Dock = DockStyle.Left;
            this.titleLabel.AutoSize = true;
            this.captionLabel.Dock = DockStyle.Left;
            this.captionLabel.AutoSize = true;
            this.headerPanel.Dock = DockStyle.Top;
            this.headerPanel.Height = 24;
            this.headerPanel.Controls.Add(this.captionLabel);
            this.headerPanel.Controls.Add(this.titleLabel);
            this.headerPanel.Controls.Add(this.reportHeader);
            this.headerPanel.Controls.Add(this.lblSubHeading);
            this.headerPanel.Controls.Add(this.layoutControlItem20);

            // 
            // actions
            // 
            this.actSearch.Text = "Search";
            this.actSearch.Execute += new System.EventHandler(this.ApplyAfterDropDownClosed);
            this.actSearch.Update += new System.EventHandler(this.UpdateUnlinkedObjectAction);
            this.actSearchDefault.Text = "Search objects";
            this.actSearchDefault.Execute += new System.EventHandler(this.ApplyDefaultDropDownValue);
            this.actSearchDefault.Update += new System.EventHandler(this.UpdateUnlinkedObjectActionUnlessFlagged);
            this.actSearchAlternate.Text = "Search items";
            this.actSearchAlternate.Execute += new System.EventHandler(this.ApplyAlternateDropDownValue);
            this.actSearchAlternate.Update += new System.EventHandler(this.UpdateCreateObjectAction);
            this.actPasteSearch.Text = "Paste and search";
            this.actPasteSearch.Execute += new System.EventHandler(this.PasteClipboardText);
            this.actPasteSearch.Update += new System.EventHandler(this.UpdatePasteActionState);
            this.actQueryPanel.Text = "Advanced search";
            this.actQueryPanel.Execute += new System.EventHandler(this.ShowQueryPanel);
            this.actQueryPanel.Update += new System.EventHandler(this.UpdateQueryPanelAction);
            this.toggleAction.Text = "Result list";
            this.toggleAction.Execute += new System.EventHandler(this.ExecuteSearchCommand);
            this.toggleAction.Update += new System.EventHandler(this.UpdateShowPanelToggleAction);
            this.actMoveUp.Text = "Previous";
            this.actMoveUp.Execute += new System.EventHandler(this.MoveFocusUp);
            this.actMoveUp.Update += new System.EventHandler(this.UpdateMoveUpAction);
            this.actMoveDown.Text = "Next";
            this.actMoveDown.Execute += new System.EventHandler(this.MoveFocusDown);
            this.actMoveDown.Update += new System.EventHandler(this.UpdateMoveDownAction);
            this.actCancel.Text = "Cancel";
            this.actCancel.Execute += new System.EventHandler(this.CommitOrCancelEdit);
            this.actCancel.Update += new System.EventHandler(this.EnableActionAlways);
            this.actSave.Text = "Save";
            this.actSave.Execute += new System.EventHandler(this.ExecuteRefreshCommand);
            this.actSave.Update += new System.EventHandler(this.UpdateRoleAccessAction);
            this.actDelete.Text = "Delete";
            this.actDelete.Execute += new System.EventHandler(this.ExecuteReloadCommand);
            this.actDelete.Update += new System.EventHandler(this.UpdateDeleteAction);
            this.actStoreChanges.Text = "Store changes";
            this.actStoreChanges.Execute += new System.EventHandler(this.ExecuteRevertCommand);
            this.actStoreChanges.Update += new System.EventHandler(this.UpdateManagerRoleAction);
            this.actMultiUpdate.Text = "Update selected objects";
            this.actMultiUpdate.Execute += new System.EventHandler(this.ExecuteMultiUpdate);
            this.actMultiUpdate.Update += new System.EventHandler(this.UpdateMultiSelectAction);
            this.actDiscard.Text = "Discard changes";
            this.actDiscard.Execute += new System.EventHandler(this.ExecuteExportCommand);
            this.actDiscard.Update += new System.EventHandler(this.UpdateNoPanelAction);
            this.actRepeat.Text = "Repeat record";
            this.actRepeat.Execute += new System.EventHandler(this.ExecutePrintCommand);
            this.actRepeat.Update += new System.EventHandler(this.UpdateDetailsEditAction);
            this.actPrintView.Text = "Print view";
            this.actPrintView.Execute += new System.EventHandler(this.ExecuteCopyCommand);
            this.actPrintView.Update += new System.EventHandler(this.UpdateSearchTabAction);
            this.printAction.Text = "Print screen";
            this.printAction.Execute += new System.EventHandler(this.PrintDocument);
            this.printAction.Update += new System.EventHandler(this.UpdatePrintEnabled);
            this.actColumnChooser.Text = "Columns";
            this.actColumnChooser.Execute += new System.EventHandler(this.ShowColumnChooserCommand);
            this.actColumnChooser.Update += new System.EventHandler(this.UpdateColumnChooserAction);
            this.actRecent.Text = "Recent";
            this.actRecent.Execute += new System.EventHandler(this.ShowRecentDropDown);
            this.actRecent.Update += new System.EventHandler(this.UpdateRecentItemsAction);
            this.actOk.Text = "OK";
            this.actOk.Execute += new System.EventHandler(this.OnOkClicked);
            this.actOk.Update += new System.EventHandler(this.UpdateDeleteEnabled);
            this.actCancelDialog.Text = "Cancel";
            this.actCancelDialog.Execute += new System.EventHandler(this.OnCancelClicked);
            this.actCancelDialog.Update += new System.EventHandler(this.EnableAction);
            this.actTabCaptions.Visible = false;
            this.actTabCaptions.Execute += new System.EventHandler(this.OnNoOp);
            this.actTabCaptions.Update += new System.EventHandler(this.UpdateTabCaptions);
            this.actCollMap.Text = "Map";
            this.actCollMap.Execute += new System.EventHandler(this.DisplayFirstData);
            this.actCollMap.Update += new System.EventHandler(this.EnableAction);
            this.actPhone.Text = "Phone";
            this.actPhone.Execute += new System.EventHandler(this.DisplaySecondData);
            this.actPhone.Update += new System.EventHandler(this.EnableAction);
            this.actAddRootNode.Text = "New item";
            this.actAddRootNode.Execute += new System.EventHandler(this.ExecuteAddRootNode);
            this.actAddRootNode.Update += new System.EventHandler(this.UpdateAddRootNodeAction);
            this.actAddChildNode.Text = "New sub-item";
            this.actAddChildNode.Execute += new System.EventHandler(this.ExecuteAddChildNode);
            this.actAddChildNode.Update += new System.EventHandler(this.UpdateAddChildNodeAction);
            this.actRemoveNode.Text = "Remove item";
            this.actRemoveNode.Execute += new System.EventHandler(this.ExecuteRemoveNode);
            this.actRemoveNode.Update += new System.EventHandler(this.UpdateRemoveNodeAction);
            this.actMoveNodeUp.Text = "Move item up";
            this.actMoveNodeUp.Execute += new System.EventHandler(this.ExecuteMoveNodeUp);
            this.actMoveNodeUp.Update += new System.EventHandler(this.UpdateMoveNodeUpAction);
            this.actMoveNodeDown.Text = "Move item down";
            this.actMoveNodeDown.Execute += new System.EventHandler(this.ExecuteMoveNodeDown);
            this.actMoveNodeDown.Update += new System.EventHandler(this.UpdateMoveNodeDownAction);
            this.actInsertAttr.Text = "New attribute";
            this.actInsertAttr.Execute += new System.EventHandler(this.InsertAttributeRow);
            this.actInsertAttr.Update += new System.EventHandler(this.EnableAttributeInsertAction);
            this.actSyncAttr.Text = "All attributes";
            this.actSyncAttr.Execute += new System.EventHandler(this.SyncAttributeRows);
            this.actSyncAttr.Update += new System.EventHandler(this.EnableAttributeSyncAction);
            this.actDeleteAttr.Text = "Delete attribute";
            this.actDeleteAttr.Execute += new System.EventHandler(this.DeleteAttributeRow);
            this.actDeleteAttr.Update += new System.EventHandler(this.UpdateAttributeFocusedRowAction);
            this.actAddItemAttr.Text = "New item attribute";
            this.actAddItemAttr.Execute += new System.EventHandler(this.AddItemAttributeRow);
            this.actAddItemAttr.Update += new System.EventHandler(this.EnableItemAddAction);
            this.actSyncItemAttr.Text = "All item attributes";
            this.actSyncItemAttr.Execute += new System.EventHandler(this.SyncItemAttributeRows);
            this.actSyncItemAttr.Update += new System.EventHandler(this.EnableItemSyncAction);
            this.actDeleteItemAttr.Text = "Delete item attribute";
            this.actDeleteItemAttr.Execute += new System.EventHandler(this.DeleteItemAttributeRow);
            this.actDeleteItemAttr.Update += new System.EventHandler(this.UpdateItemFocusedRowAction);
            this.actInsertDet.Text = "New determination";
            this.actInsertDet.Execute += new System.EventHandler(this.InsertIdRow);
            this.actInsertDet.Update += new System.EventHandler(this.EnableIdInsertAction);
            this.actDeleteDet.Text = "Delete determination";
            this.actDeleteDet.Execute += new System.EventHandler(this.DeleteIdRow);
            this.actDeleteDet.Update += new System.EventHandler(this.UpdateIdFocusedRowAction);
            this.actImportImages.Text = "Import images";
            this.actImportImages.Execute += new System.EventHandler(this.ExecuteLinkCommand);
            this.actImportImages.Update += new System.EventHandler(this.EnableLinkAction);
            this.actWebImage.Text = "Web image";
            this.actWebImage.Execute += new System.EventHandler(this.ExecuteUnlinkCommand);
            this.actWebImage.Update += new System.EventHandler(this.EnableUnlinkAction);
            this.actDeleteImage.Text = "Delete image";
            this.actDeleteImage.Execute += new System.EventHandler(this.ExecuteImportCommand);
            this.actDeleteImage.Update += new System.EventHandler(this.UpdatePqFocusedRowAction);
            this.actRotateRight.Text = "Rotate right";
            this.actRotateRight.Execute += new System.EventHandler(this.RotateImageRight);
            this.actRotateRight.Update += new System.EventHandler(this.UpdateImageAction);
            this.actRotateLeft.Text = "Rotate left";
            this.actRotateLeft.Execute += new System.EventHandler(this.RotateImageLeft);
            this.actRotateLeft.Update += new System.EventHandler(this.UpdateRotateLeftAction);
            this.actTagImage.Text = "Mark image";
            this.actTagImage.Execute += new System.EventHandler(this.ExecuteZoomIn);
            this.actTagImage.Update += new System.EventHandler(this.UpdateZoomInAction);
            this.actRestoreTag.Text = "Restore image";
            this.actRestoreTag.Execute += new System.EventHandler(this.ExecuteZoomOut);
            this.actRestoreTag.Update += new System.EventHandler(this.UpdateZoomOutAction);
            this.actCopyImage.Text = "Copy image";
            this.actCopyImage.Execute += new System.EventHandler(this.ExecuteResetImage);
            this.actCopyImage.Update += new System.EventHandler(this.UpdateResetImageAction);
            this.actPasteImage.Text = "Paste image";
            this.actPasteImage.Execute += new System.EventHandler(this.ExecuteSaveImage);
            this.actPasteImage.Update += new System.EventHandler(this.UpdatePasteImageAction);
            this.actSaveImage.Text = "Save image";
            this.actSaveImage.Execute += new System.EventHandler(this.ExecutePasteImage);
            this.actSaveImage.Update += new System.EventHandler(this.UpdateCopyImageAction);
            this.actViewImage.Text = "View image";
            this.actViewImage.Execute += new System.EventHandler(this.ExecuteClearImage);
            this.actViewImage.Update += new System.EventHandler(this.UpdateClearImageAction);
            this.actInsertPubl.Text = "New publication";
            this.actInsertPubl.Execute += new System.EventHandler(this.InsertExtraRow);
            this.actInsertPubl.Update += new System.EventHandler(this.EnableExtraInsertAction);
            this.actDeletePubl.Text = "Delete publication";
            this.actDeletePubl.Execute += new System.EventHandler(this.DeleteExtraRow);
            this.actDeletePubl.Update += new System.EventHandler(this.UpdateExtraFocusedRowAction);
            this.actInsertPermit.Text = "New permit";
            this.actInsertPermit.Execute += new System.EventHandler(this.InsertSecondaryRow);
            this.actInsertPermit.Update += new System.EventHandler(this.EnableSecondaryInsertAction);
            this.actDeletePermit.Text = "Delete permit";
            this.actDeletePermit.Execute += new System.EventHandler(this.DeleteSecondaryRow);
            this.actDeletePermit.Update += new System.EventHandler(this.UpdateSecondaryFocusedRowAction);
            this.actInsertDoc.Text = "New document";
            this.actInsertDoc.Execute += new System.EventHandler(this.InsertTertiaryRow);
            this.actInsertDoc.Update += new System.EventHandler(this.EnableTertiaryInsertAction);
            this.actDeleteDoc.Text = "Delete document";
            this.actDeleteDoc.Execute += new System.EventHandler(this.DeleteTertiaryRow);
            this.actDeleteDoc.Update += new System.EventHandler(this.UpdateTertiaryFocusedRowAction);
            this.actInsertWebLink.Text = "New web link";
            this.actInsertWebLink.Execute += new System.EventHandler(this.InsertWebLinkRow);
            this.actInsertWebLink.Update += new System.EventHandler(this.EnableWebLinkInsertAction);
            this.actAddWebLink.Text = "Web link from fields";
            this.actAddWebLink.Execute += new System.EventHandler(this.AddWebLinkFromFields);
            this.actAddWebLink.Update += new System.EventHandler(this.EnableWebLinkFieldsAction);
            this.actDeleteWebLink.Text = "Delete web link";
            this.actDeleteWebLink.Execute += new System.EventHandler(this.DeleteWebLinkRow);
            this.actDeleteWebLink.Update += new System.EventHandler(this.UpdateWebLinkFocusedRowAction);
            this.actInsertRelation.Text = "New relation";
            this.actInsertRelation.Execute += new System.EventHandler(this.InsertNoteRow);
            this.actInsertRelation.Update += new System.EventHandler(this.EnableNoteInsertAction);
            this.actDeleteRelation.Text = "Delete relation";
            this.actDeleteRelation.Execute += new System.EventHandler(this.DeleteNoteRow);
            this.actDeleteRelation.Update += new System.EventHandler(this.UpdateNoteFocusedRowAction);
            this.actSave.Shortcut = Shortcut.CtrlS;
            this.actSave.Update += new System.EventHandler(this.UpdateIpenButtonState);
            this.actionList.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
                this.actSearch, this.actSearchDefault, this.actSearchAlternate, this.actPasteSearch, this.actQueryPanel,
                this.toggleAction, this.actMoveUp, this.actMoveDown, this.actCancel, this.actSave, this.actDelete,
                this.actStoreChanges, this.actMultiUpdate, this.actDiscard, this.actRepeat, this.actPrintView,
                this.printAction, this.actColumnChooser, this.actRecent, this.actOk, this.actCancelDialog,
                this.actTabCaptions, this.actCollMap, this.actPhone, this.actAddRootNode, this.actAddChildNode,
                this.actRemoveNode, this.actMoveNodeUp, this.actMoveNodeDown, this.actInsertAttr, this.actSyncAttr,
                this.actDeleteAttr, this.actAddItemAttr, this.actSyncItemAttr, this.actDeleteItemAttr, this.actInsertDet,
                this.actDeleteDet, this.actImportImages, this.actWebImage, this.actDeleteImage, this.actRotateRight,
                this.actRotateLeft, this.actTagImage, this.actRestoreTag, this.actCopyImage, this.actPasteImage,
                this.actSaveImage, this.actViewImage, this.actInsertPubl, this.actDeletePubl, this.actInsertPermit,
                this.actDeletePermit, this.actInsertDoc, this.actDeleteDoc, this.actInsertWebLink, this.actAddWebLink,
                this.actDeleteWebLink, this.actInsertRelation, this.actDeleteRelation });

            // 
            // tool bar, menu and status bar
            // 
            this.maxRowsCombo.Items.AddRange(new object[] { "100", "500", "1000", "5000" });
            this.maxRowsCombo.SelectedIndex = 1;
            this.queryMenuButton.DropDownItems.AddRange(new ToolStripItem[] {
                FormLayout.NewItem(this.actionList, this.actSearchDefault), FormLayout.NewItem(this.actionList, this.actSearchAlternate), FormLayout.NewItem(this.actionList, this.actPasteSearch) });
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
                this.queryMenuButton, this.maxRowsCombo, FormLayout.NewButton(this.actionList, this.actQueryPanel), FormLayout.NewButton(this.actionList, this.toggleAction), this.recentButton,
                new ToolStripSeparator(), FormLayout.NewButton(this.actionList, this.actMoveUp), FormLayout.NewButton(this.actionList, this.actMoveDown), new ToolStripSeparator(),
                this.storeButton, FormLayout.NewButton(this.actionList, this.actCancel), FormLayout.NewButton(this.actionList, this.actDelete), FormLayout.NewButton(this.actionList, this.actRepeat),
                new ToolStripSeparator(), FormLayout.NewButton(this.actionList, this.actPrintView) });
            this.actionList.SetAction(this.queryMenuButton, this.actSearch);
            this.actionList.SetAction(this.recentButton, this.actRecent);
            this.actionList.SetAction(this.storeButton, this.actSave);
            this.editToolStrip.Visible = false;
            this.editToolStrip.Items.AddRange(new ToolStripItem[] { FormLayout.NewButton(this.actionList, this.actOk), FormLayout.NewButton(this.actionList, this.actCancelDialog) });
            this.toolStripPanel.Dock = DockStyle.Top;
            this.toolStripPanel.Join(this.editToolStrip);
            this.toolStripPanel.Join(this.toolStrip);
            this.recentMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.mruRecentSubmenu });
            this.menuData.DropDownItems.AddRange(new ToolStripItem[] {
                FormLayout.NewItem(this.actionList, this.actSave), FormLayout.NewItem(this.actionList, this.actStoreChanges), FormLayout.NewItem(this.actionList, this.actDiscard), FormLayout.NewItem(this.actionList, this.actDelete),
                FormLayout.NewItem(this.actionList, this.actRepeat), FormLayout.NewItem(this.actionList, this.actMultiUpdate), new ToolStripSeparator(), FormLayout.NewItem(this.actionList, this.actQueryPanel),
                FormLayout.NewItem(this.actionList, this.toggleAction), FormLayout.NewItem(this.actionList, this.actColumnChooser), this.recentMenuItem, this.webLinkMenuItem,
                new ToolStripSeparator(), FormLayout.NewItem(this.actionList, this.actCollMap), FormLayout.NewItem(this.actionList, this.actPhone), FormLayout.NewItem(this.actionList, this.actPrintView),
                FormLayout.NewItem(this.actionList, this.printAction) });
            this.editMenuItem.Visible = false;
            this.editMenuItem.DropDownItems.AddRange(new ToolStripItem[] { FormLayout.NewItem(this.actionList, this.actOk), FormLayout.NewItem(this.actionList, this.actCancelDialog) });
            this.fileMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.menuData, this.editMenuItem });
            this.menuStrip.Items.AddRange(new ToolStripItem[] { this.fileMenuItem });
            this.objectMenu.Items.AddRange(new ToolStripItem[] {
                FormLayout.NewItem(this.actionList, this.actInsertAttr), FormLayout.NewItem(this.actionList, this.actSyncAttr), FormLayout.NewItem(this.actionList, this.actDeleteAttr), new ToolStripSeparator(),
                FormLayout.NewItem(this.actionList, this.actInsertDet), FormLayout.NewItem(this.actionList, this.actDeleteDet) });
            this.itemMenu.Items.AddRange(new ToolStripItem[] {
                FormLayout.NewItem(this.actionList, this.actAddRootNode), FormLayout.NewItem(this.actionList, this.actAddChildNode), FormLayout.NewItem(this.actionList, this.actRemoveNode), FormLayout.NewItem(this.actionList, this.actMoveNodeUp),
                FormLayout.NewItem(this.actionList, this.actMoveNodeDown), new ToolStripSeparator(), FormLayout.NewItem(this.actionList, this.actAddItemAttr), FormLayout.NewItem(this.actionList, this.actSyncItemAttr),
                FormLayout.NewItem(this.actionList, this.actDeleteItemAttr) });
            this.imageMenu.Items.AddRange(new ToolStripItem[] {
                FormLayout.NewItem(this.actionList, this.actImportImages), FormLayout.NewItem(this.actionList, this.actWebImage), FormLayout.NewItem(this.actionList, this.actDeleteImage), new ToolStripSeparator(),
                FormLayout.NewItem(this.actionList, this.actRotateRight), FormLayout.NewItem(this.actionList, this.actRotateLeft), FormLayout.NewItem(this.actionList, this.actTagImage), FormLayout.NewItem(this.actionList, this.actRestoreTag),
                FormLayout.NewItem(this.actionList, this.actCopyImage), FormLayout.NewItem(this.actionList, this.actPasteImage), FormLayout.NewItem(this.actionList, this.actSaveImage), FormLayout.NewItem(this.actionList, this.actViewImage) });
            this.permitMenu.Items.AddRange(new ToolStripItem[] {
                FormLayout.NewItem(this.actionList, this.actInsertPubl), FormLayout.NewItem(this.actionList, this.actDeletePubl), FormLayout.NewItem(this.actionList, this.actInsertPermit), FormLayout.NewItem(this.actionList, this.actDeletePermit),
                FormLayout.NewItem(this.actionList, this.actInsertDoc), FormLayout.NewItem(this.actionList, this.actDeleteDoc), FormLayout.NewItem(this.actionList, this.actInsertWebLink), FormLayout.NewItem(this.actionList, this.actAddWebLink),
                FormLayout.NewItem(this.actionList, this.actDeleteWebLink), FormLayout.NewItem(this.actionList, this.actInsertRelation), FormLayout.NewItem(this.actionList, this.actDeleteRelation), this.webLinkMenuItem2 });
            this.thirdSheetPanel.ContextMenuStrip = this.permitMenu;
            foreach (Control permitControl in this.thirdSheetPanel.Controls)
                permitControl.ContextMenuStrip = this.permitMenu;
            this.statusTextItem.Visible = false;
            this.messageLabel.Spring = true;
            this.messageLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
                this.messageLabel, this.detailLabel, this.statusTextItem, this.rowCountLabel, this.modifiedLabel });

            // 
            // CollForm
            // 
            this.ClientSize = new Size(1000, 700);
            this.Controls.Add(this.advancedSearch);
            this.Controls.Add(this.loadingPanel);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.editPanel);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.toolStripPanel);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CollForm";
            this.Text = "Collection objects";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Designer helpers

        /// <summary>An editor of a multi-editor row for the column.</summary>
        private static MultiEditorRowProperties NewMultiProperties(DataColumn column)
        {
            MultiEditorRowProperties properties = new MultiEditorRowProperties();
            properties.FieldName = column.ColumnName;
            properties.Caption = column.ColumnName;
            return properties;
        }

        /// <summary>Adds an editor row for each column of the table no row of the grid shows yet.</summary>
        private static void AddRows(DevExpress.XtraVerticalGrid.VGridControl grid, DataTable table)
        {
            if (table == null) return;
            foreach (DataColumn dataColumn in table.Columns)
            {
                if (grid.GetRowByFieldName(dataColumn.ColumnName) != null) continue;
                grid.Rows.AddRange(new BaseRow[] { NewRow(dataColumn) });
            }
        }

        private static EditorRow NewRow(DataColumn dataColumn)
        {
            EditorRow row = new EditorRow();
            row.Properties.FieldName = dataColumn.ColumnName;
            row.Properties.Caption = dataColumn.ColumnName;
            return row;
        }

        /// <summary>
        /// Rows of the object's columns, each under the category its name belongs to: place,
        /// dates, taxon and determination, source and collecting, notes; the others under the
        /// identifiers.
        /// </summary>
        private void AddObjectRows(DataTable table)
        {
            if (table == null) return;
            foreach (DataColumn dataColumn in table.Columns)
            {
                string name = dataColumn.ColumnName;
                if (this.collObjectGrid.GetRowByFieldName(name) != null) continue;
                BaseRow category = this.identifierCategory;
                if (ContainsAny(name, "Comment", "Note", "Remark")) category = this.notesCategory;
                else if (ContainsAny(name, "Date")) category = this.dateCategory;
                else if (ContainsAny(name, "Loc", "Place", "Plot", "Coord", "Altitude", "Habitat", "Country", "Ocean", "Area", "Depth")) category = this.placeCategory;
                else if (ContainsAny(name, "Taxon", "Det", "Name", "Group", "Type")) category = this.titleCategory;
                else if (ContainsAny(name, "Contact", "Origin", "Donor", "Received", "Incoming", "Provider", "Coll", "Pop", "Individual")) category = this.sourceCategory;
                category.ChildRows.AddRange(new BaseRow[] { NewRow(dataColumn) });
            }
        }

        private static bool ContainsAny(string text, params string[] parts)
        {
            foreach (string part in parts)
                if (text.IndexOf(part, StringComparison.Ordinal) >= 0) return true;
            return false;
        }

        /// <summary>Docks a grid over the binding source in a panel at the top of the permit tab.</summary>
        private static void SetGridPanel(Control panel, DevExpress.XtraGrid.GridControl gridControl, DevExpress.XtraGrid.Views.Grid.GridView view, BindingSource source)
        {
            gridControl.Dock = DockStyle.Fill;
            gridControl.MainView = view;
            gridControl.DataSource = source;
            FormLayout.AddColumns(view, Caltevan.Windows.Forms.DataBinding.CurrentDataTable(source));
            panel.Dock = DockStyle.Top;
            panel.Height = 130;
            panel.Controls.Add(gridControl);
        }

        /// <summary>Captions a tab with its table's name; the tag keeps the caption the row counts are added to.</summary>
        private static void SetTabPage(DevExpress.XtraTab.XtraTabPage page, DataTable table)
        {
            page.Text = table == null ? page.Name : table.TableName;
            page.Tag = page.Text;
        }

        #endregion
    }
}
