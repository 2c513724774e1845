namespace WinApp.Forms {
    #region Using

    using Aster;
    using Caltevan.Windows.Forms;
    using Caltevan.XtraEditors;

    using Pellavo.Data.Common;

    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraVerticalGrid.Rows;

    #endregion
    public partial class FundingForm : BaseParentChildForm {
        private ChildForm ObjectPopupForm;
        private ChildForm TaxonPopupForm;
        private CollLocationForm LocationForm;
        private FeatureForm FeatureSelectForm;
        private ContactForm ContactPopupForm;
        private GMapViewForm mapForm;
        private ImageViewForm imageForm;
        private System.ComponentModel.IContainer
            components;
        private Pellavo.Data.Common.EventDataSet eventDataSet
            ;
        private Pellavo.Data.Common
            .EventSeekDataSet eventSeekDataSet;
        private System.Windows.Forms.BindingSource
            eventBindingSource;
        private DevExpress.XtraVerticalGrid
            .Rows.EditorRow headerEditorRow;
        private DevExpress.XtraVerticalGrid
            .Rows.EditorRow detailEditorRow;
        private DevExpress.XtraVerticalGrid
            .Rows.EditorRow noteEditorRow;
        private DevExpress.XtraGrid.Columns
            .GridColumn nameColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn codeColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn dateColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn statusColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn DefaultFocusColumn;
        private DevExpress.XtraEditors.Repository
            .RepositoryItemImageComboBox contactStatusCombo;
        private DevExpress.XtraGrid.Columns
            .GridColumn typeColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn sourceColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn targetColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn startColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn endColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn remarksColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn ownerColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn regionColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn countryColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn cityColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn postalCodeColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn phoneColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn emailColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn websiteColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn categoryColumn;
        private RepositoryItemLookDynEdit lookupEditor;
        private DevExpress.XtraGrid.Columns
            .GridColumn sortOrderColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn levelColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn scoreColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn weightColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn lengthColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn widthColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn heightColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn colorColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn noteColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn flagColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn rankColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn totalColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn balanceColumn;
        private DevExpress.XtraVerticalGrid
            .Rows.MultiEditorRow firstMultiEditorRow;
        private DevExpress.XtraVerticalGrid
            .Rows.MultiEditorRow secondMultiEditorRow;
        private DevExpress.XtraVerticalGrid
            .Rows.MultiEditorRow thirdMultiEditorRow;
        private DevExpress.XtraVerticalGrid
            .Rows.MultiEditorRow fourthMultiEditorRow;
        private DevExpress.XtraVerticalGrid
            .Rows.MultiEditorRow fifthMultiEditorRow;
        private DevExpress.XtraVerticalGrid
            .Rows.MultiEditorRow sixthMultiEditorRow;
        private DevExpress.XtraEditors
            .Repository.PersistentRepository persistentRepository
            ;
        private RepositoryItemImageComboBoxEx
            imageComboBoxExEditor;
        private DevExpress.Utils.ImageCollection
            imageCollection;
        private RepositoryItemImageComboBoxEx
            entryStatusCombo;
        private RepositoryItemImageComboBoxEx
            priorityCombo;
        private RepositoryItemImageComboBoxEx
            entryKindCombo;
        private DevExpress.XtraEditors.Repository
            .RepositoryItemMemoExEdit memoEditor;
        private RepositoryItemInputEdit inputEditorA;
        private RepositoryItemInputEdit inputEditorB;
        private System.Windows.Forms.BindingSource
            contactBindingSource;
        private RepositoryItemGridLookupEditEx
            contactLookup;
        private GridView gridView;
        private System.Windows.Forms.BindingSource
            lookupBindingSource;
        private DevExpress.Utils.ImageCollection
            smallImageCollection;
        private RepositoryItemInputEdit textInputEditor;
        private RepositoryItemInputEdit numberInputEditor;
        private System.Windows.Forms.BindingSource
            detailBindingSource;
        private RepositoryItemLookDynEdit dynamicLookupEditor;
        private System.Windows.Forms.BindingSource
            codeListBindingSource;
        private RepositoryItemLookDynEdit secondDynamicLookupEditor;
        private DevExpress.XtraEditors.Repository
            .RepositoryItemMemoExEdit notesMemoEditor;
        private Pellavo.Data.Common
            .CollectionSeekDataSet collectionSeekDataSet;
        private RepositoryItemButtonInputEdit
            buttonInputEditor;
        private Pellavo.Data.Common.TaxonSeekDataSet
            taxonSeekDataSet;
        private DevExpress.Utils.ImageCollection
            toolbarImageCollection;
        private DevExpress.XtraGrid.Columns
            .GridColumn checkColumn;
        private RepositoryItemInputEdit dateInputEditor;
        private DevExpress.XtraGrid.Columns
            .GridColumn codeTextColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn descriptionColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn unitColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn quantityColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn priceColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn discountColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn taxColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn netColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn grossColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn startDateColumn;
        private
            DevExpress.XtraGrid.Columns
            .GridColumn endDateColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn createdColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn modifiedColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn authorColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn reviewerColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn approvedColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn draftColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn versionColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn referenceColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn contactColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn addressColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn zipColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn stateColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn provinceColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn districtColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn villageColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn streetColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn buildingColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn floorColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn roomColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn sectionColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn groupColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn teamColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn departmentColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn projectColumn;
        private System.Windows.Forms.BindingSource
            projectBindingSource;
        private DevExpress.XtraGrid.Columns
            .GridColumn projectNameColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn projectCodeColumn;
        private DevExpress.XtraGrid.Columns
            .GridColumn projectStatusColumn;
        private ActionList actionList;
        private DevExpress.XtraEditors.Repository
            .RepositoryItemMemoExEdit commentMemoEditor;
        private DevExpress.XtraEditors.DXErrorProvider
            .DXErrorProvider errorProvider;
        private ToggleButton soundToggle;
        private DevExpress.Utils.ImageCollection
            actionImageCollection;
        private DevExpress.XtraVerticalGrid
            .Rows.EditorRow summaryEditorRow;
        private Action saveAction;
        private SimpleButton collectionButton;
        private Action cancelAction;
        private Action deleteAction;
        private SimpleButton deleteButton;
        private SimpleButton browseButton;
        private DevExpress.XtraGrid.Columns
            .GridColumn selectColumn;
        private DevExpress.XtraEditors.Repository
            .RepositoryItemImageEdit imageEdit;
        private RepositoryItemLangEdit langEditor;
        private RepositoryItemLangMemoExEdit langMemoEditor;
        private DevExpress.XtraVerticalGrid
            .Rows.MultiEditorRowProperties firstRowProperties;
        private DevExpress.XtraVerticalGrid
            .Rows.MultiEditorRowProperties secondRowProperties;
        private DevExpress.XtraVerticalGrid
            .Rows.MultiEditorRowProperties thirdRowProperties;
        private DevExpress.XtraVerticalGrid
            .Rows.MultiEditorRowProperties fourthRowProperties;
        private DevExpress.XtraVerticalGrid
            .Rows.MultiEditorRowProperties fifthRowProperties;
        private DevExpress.XtraVerticalGrid
            .Rows.MultiEditorRowProperties sixthRowProperties;
        private DevExpress.XtraVerticalGrid
            .Rows.MultiEditorRowProperties seventhRowProperties;
        private DevExpress.XtraVerticalGrid
            .Rows.MultiEditorRowProperties eighthRowProperties;
        private DevExpress.XtraVerticalGrid
            .Rows.MultiEditorRowProperties ninthRowProperties;
        private DevExpress.XtraVerticalGrid
            .Rows.MultiEditorRowProperties tenthRowProperties;
        private DevExpress.XtraVerticalGrid
            .Rows.MultiEditorRowProperties eleventhRowProperties;
        private DevExpress.XtraVerticalGrid
            .Rows.MultiEditorRowProperties twelfthRowProperties;
        private Action printAction;
        private SimpleButton printButton;
        private DevExpress.XtraGrid.Columns
            .GridColumn printColumn;
        private System.Windows.Forms.BindingSource
            locationBindingSource;
        private RepositoryItemLookDynEdit placeTypeEditor;
        private DevExpress.XtraGrid.Columns
            .GridColumn printStatusColumn;
        private System.Windows.Forms.OpenFileDialog
            openFileDialog;
        private RepositoryItemButtonInputEdit
            browseInputEditor;
        private RepositoryItemButtonInputEdit
            docEmptyEdit;
        private DevExpress.XtraVerticalGrid
            .Rows.MultiEditorRow exportEditorRow;
        private DevExpress.XtraVerticalGrid
            .Rows.MultiEditorRowProperties exportRowProperties;
        private DevExpress.XtraVerticalGrid
            .Rows.MultiEditorRowProperties importRowProperties;
        private RepositoryItemInputEdit importInputEditor;
    }
}
