using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;

using Aster;
using Pellavo.Data.Common;

namespace WinApp.Forms {
public partial class FundingForm : BaseParentChildForm {
	private void InitializeComponent ( ) {
		this.components = new System.ComponentModel.Container ( ) ;
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager ( typeof ( FundingForm ) ) ;
		SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject ( ) ;
		SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject ( ) ;
		SerializableAppearanceObject serializableAppearanceObject3 = new SerializableAppearanceObject ( ) ;
		SerializableAppearanceObject serializableAppearanceObject4 = new SerializableAppearanceObject ( ) ;
		SerializableAppearanceObject serializableAppearanceObject5 = new SerializableAppearanceObject ( ) ;
		SerializableAppearanceObject serializableAppearanceObject6 = new SerializableAppearanceObject ( ) ;
		SerializableAppearanceObject serializableAppearanceObject7 = new SerializableAppearanceObject ( ) ;
		SerializableAppearanceObject serializableAppearanceObject8 = new SerializableAppearanceObject ( ) ;
		this.firstRowProperties = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties ( ) ;
		this.numberInputEditor = new Caltevan.XtraEditors.RepositoryItemInputEdit ( ) ;
		this.secondRowProperties = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties ( ) ;
		this.imageComboBoxExEditor = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx ( ) ;
		this.imageCollection = new DevExpress.Utils.ImageCollection ( this.components ) ;
		this.thirdRowProperties = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties ( ) ;
		this.inputEditorB = new Caltevan.XtraEditors.RepositoryItemInputEdit ( ) ;
		this.tenthRowProperties = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties ( ) ;
		this.dynamicLookupEditor = new Caltevan.XtraEditors.RepositoryItemLookDynEdit ( ) ;
		this.detailBindingSource = new System.Windows.Forms.BindingSource ( this.components ) ;
		this.eighthRowProperties = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties ( ) ;
		this.inputEditorA = new Caltevan.XtraEditors.RepositoryItemInputEdit ( ) ;
		this.ninthRowProperties = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties ( ) ;
		this.fourthRowProperties = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties ( ) ;
		this.fifthRowProperties = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties ( ) ;
		this.sixthRowProperties = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties ( ) ;
		this.seventhRowProperties = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties ( ) ;
		this.eleventhRowProperties = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties ( ) ;
		this.twelfthRowProperties = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties ( ) ;
		this.textInputEditor = new Caltevan.XtraEditors.RepositoryItemInputEdit ( ) ;
		this.priorityCombo = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx ( ) ;
		this.toolbarImageCollection = new DevExpress.Utils.ImageCollection ( this.components ) ;
		this.secondDynamicLookupEditor = new Caltevan.XtraEditors.RepositoryItemLookDynEdit ( ) ;
		this.codeListBindingSource = new System.Windows.Forms.BindingSource ( this.components ) ;
		this.eventDataSet = new Pellavo.Data.Common.EventDataSet ( ) ;
		this.eventSeekDataSet = new Pellavo.Data.Common.EventSeekDataSet ( ) ;
		this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository ( this.components ) ;
		this.entryStatusCombo = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx ( ) ;
		this.entryKindCombo = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx ( ) ;
		this.memoEditor = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit ( ) ;
		this.contactLookup = new Caltevan.XtraEditors.RepositoryItemGridLookupEditEx ( ) ;
		this.contactBindingSource = new System.Windows.Forms.BindingSource ( this.components ) ;
		this.lookupEditor = new Caltevan.XtraEditors.RepositoryItemLookDynEdit ( ) ;
		this.lookupBindingSource = new System.Windows.Forms.BindingSource ( this.components ) ;
		this.contactStatusCombo = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ( ) ;
		this.smallImageCollection = new DevExpress.Utils.ImageCollection ( this.components ) ;
		this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView ( ) ;
		this.countryColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.cityColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.postalCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.phoneColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.emailColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.notesMemoEditor = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit ( ) ;
		this.buttonInputEditor = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit ( ) ;
		this.dateInputEditor = new Caltevan.XtraEditors.RepositoryItemInputEdit ( ) ;
		this.commentMemoEditor = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit ( ) ;
		this.imageEdit = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit ( ) ;
		this.langEditor = new Caltevan.XtraEditors.RepositoryItemLangEdit ( ) ;
		this.langMemoEditor = new Caltevan.XtraEditors.RepositoryItemLangMemoExEdit ( ) ;
		this.placeTypeEditor = new Caltevan.XtraEditors.RepositoryItemLookDynEdit ( ) ;
		this.locationBindingSource = new System.Windows.Forms.BindingSource ( this.components ) ;
		this.browseInputEditor = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit ( ) ;
		this.docEmptyEdit = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit ( ) ;
		this.importInputEditor = new Caltevan.XtraEditors.RepositoryItemInputEdit ( ) ;
		this.nameColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.codeColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.dateColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.statusColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.DefaultFocusColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.typeColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.checkColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.eventBindingSource = new System.Windows.Forms.BindingSource ( this.components ) ;
		this.sourceColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.targetColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.startColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.endColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.remarksColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.ownerColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.regionColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.websiteColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.categoryColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.sortOrderColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.levelColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.scoreColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.weightColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.lengthColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.headerEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow ( ) ;
		this.detailEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow ( ) ;
		this.noteEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow ( ) ;
		this.widthColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.heightColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.colorColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.noteColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.flagColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.rankColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.totalColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.balanceColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.firstMultiEditorRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow ( ) ;
		this.secondMultiEditorRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow ( ) ;
		this.thirdMultiEditorRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow ( ) ;
		this.fourthMultiEditorRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow ( ) ;
		this.fifthMultiEditorRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow ( ) ;
		this.sixthMultiEditorRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow ( ) ;
		this.collectionSeekDataSet = new Pellavo.Data.Common.CollectionSeekDataSet ( ) ;
		this.taxonSeekDataSet = new Pellavo.Data.Common.TaxonSeekDataSet ( ) ;
		this.codeTextColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.descriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.unitColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.quantityColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.priceColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.discountColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.taxColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.netColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.grossColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.startDateColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.endDateColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.createdColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.modifiedColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.authorColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.reviewerColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.approvedColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.draftColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.versionColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.referenceColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.contactColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.addressColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.zipColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.stateColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.provinceColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.districtColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.villageColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.streetColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.buildingColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.floorColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.roomColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.sectionColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.groupColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.teamColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.departmentColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.projectColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.projectBindingSource = new System.Windows.Forms.BindingSource ( this.components ) ;
		this.projectNameColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.projectCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.projectStatusColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.actionList = new Caltevan.Windows.Forms.ActionList ( this.components ) ;
		this.saveAction = new Caltevan.Windows.Forms.Action ( this.components ) ;
		this.cancelAction = new Caltevan.Windows.Forms.Action ( this.components ) ;
		this.deleteAction = new Caltevan.Windows.Forms.Action ( this.components ) ;
		this.printAction = new Caltevan.Windows.Forms.Action ( this.components ) ;
		this.collectionButton = new DevExpress.XtraEditors.SimpleButton ( ) ;
		this.deleteButton = new DevExpress.XtraEditors.SimpleButton ( ) ;
		this.browseButton = new DevExpress.XtraEditors.SimpleButton ( ) ;
		this.printButton = new DevExpress.XtraEditors.SimpleButton ( ) ;
		this.errorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider ( this.components ) ;
		this.soundToggle = new ToggleButton ( ) ;
		this.actionImageCollection = new DevExpress.Utils.ImageCollection ( this.components ) ;
		this.summaryEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow ( ) ;
		this.selectColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.printColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.printStatusColumn = new DevExpress.XtraGrid.Columns.GridColumn ( ) ;
		this.openFileDialog = new System.Windows.Forms.OpenFileDialog ( ) ;
		this.exportEditorRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow ( ) ;
		this.exportRowProperties = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties ( ) ;
		this.importRowProperties = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.dsCode ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.grdChild ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.gvChild ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.grdParent ) ).BeginInit ( ) ;
		this.pnlTopRight.SuspendLayout ( ) ;
		this.listWindow.SuspendLayout ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.gcSeekList ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.gvSeekList ) ).BeginInit ( ) ;
		this.headerPanel1.SuspendLayout ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.editTemp.Properties ) ).BeginInit ( ) ;
		this.pnlTopLeft.SuspendLayout ( ) ;
		this.headerPanel2.SuspendLayout ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.numberInputEditor ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.imageComboBoxExEditor ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.imageCollection ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.inputEditorB ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.dynamicLookupEditor ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.detailBindingSource ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.inputEditorA ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.textInputEditor ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.priorityCombo ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.toolbarImageCollection ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.secondDynamicLookupEditor ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.codeListBindingSource ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.eventDataSet ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.eventSeekDataSet ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.entryStatusCombo ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.entryKindCombo ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.memoEditor ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.contactLookup ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.contactBindingSource ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.lookupEditor ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.lookupBindingSource ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.contactStatusCombo ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.smallImageCollection ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.gridView ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.notesMemoEditor ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.buttonInputEditor ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.dateInputEditor ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.commentMemoEditor ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.imageEdit ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.langEditor ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.langMemoEditor ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.placeTypeEditor ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.locationBindingSource ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.browseInputEditor ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.docEmptyEdit ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.importInputEditor ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.eventBindingSource ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.collectionSeekDataSet ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.taxonSeekDataSet ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.projectBindingSource ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.errorProvider ) ).BeginInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.actionImageCollection ) ).BeginInit ( ) ;
		this.SuspendLayout ( ) ;
		//
		//lblSubHeading
		//
		resources.ApplyResources ( this.lblSubHeading , StringResources.GetString ( 116685577 ) ) ;
		//
		//grdChild
		//
		this.grdChild.DataSource = this.projectBindingSource ;
		this.grdChild.ExternalRepository = this.persistentRepository ;
		resources.ApplyResources ( this.grdChild , StringResources.GetString ( 116680200 ) ) ;
		//
		//gvChild
		//
		this.gvChild.Appearance.Empty.BackColor = ( ( System.Drawing.Color ) ( resources.GetObject ( StringResources.GetString ( 116680217 ) ) ) ) ;
		this.gvChild.Appearance.Empty.BackColor2 = ( ( System.Drawing.Color ) ( resources.GetObject ( StringResources.GetString ( 116680240 ) ) ) ) ;
		this.gvChild.Appearance.Empty.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode ) ( resources.GetObject ( StringResources.GetString ( 116680298 ) ) ) ) ;
		this.gvChild.Appearance.Empty.Options.UseBackColor = true ;
		this.gvChild.Appearance.GroupRow.BackColor = ( ( System.Drawing.Color ) ( resources.GetObject ( StringResources.GetString ( 116680350 ) ) ) ) ;
		this.gvChild.Appearance.GroupRow.BackColor2 = ( ( System.Drawing.Color ) ( resources.GetObject ( StringResources.GetString ( 116680370 ) ) ) ) ;
		this.gvChild.Appearance.GroupRow.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode ) ( resources.GetObject ( StringResources.GetString ( 116680417 ) ) ) ) ;
		this.gvChild.Appearance.GroupRow.Options.UseBackColor = true ;
		this.gvChild.Columns.AddRange ( new DevExpress.XtraGrid.Columns.GridColumn[] { this.nameColumn , this.codeColumn , this.dateColumn , this.statusColumn , this.DefaultFocusColumn , this.projectNameColumn , this.projectCodeColumn , this.printStatusColumn , this.projectStatusColumn , this.selectColumn , this.typeColumn , this.printColumn , this.checkColumn } ) ;
		this.gvChild.OptionsBehavior.AllowIncrementalSearch = true ;
		this.gvChild.OptionsCustomization.AllowFilter = false ;
		this.gvChild.OptionsCustomization.AllowGroup = false ;
		this.gvChild.OptionsDetail.EnableMasterViewMode = false ;
		this.gvChild.OptionsMenu.EnableColumnMenu = false ;
		this.gvChild.OptionsMenu.EnableFooterMenu = false ;
		this.gvChild.OptionsMenu.EnableGroupPanelMenu = false ;
		this.gvChild.OptionsNavigation.AutoFocusNewRow = true ;
		this.gvChild.OptionsSelection.EnableAppearanceFocusedCell = false ;
		this.gvChild.OptionsSelection.EnableAppearanceFocusedRow = false ;
		this.gvChild.OptionsSelection.EnableAppearanceHideSelection = false ;
		this.gvChild.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top ;
		this.gvChild.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never ;
		this.gvChild.OptionsView.ShowFooter = true ;
		this.gvChild.OptionsView.ShowGroupPanel = false ;
		this.gvChild.SortInfo.AddRange ( new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo ( this.checkColumn , DevExpress.Data.ColumnSortOrder.Ascending ) } ) ;
		//
		//grdParent
		//
		this.grdParent.AllowDrop = true ;
		this.grdParent.Appearance.BandBorder.Options.UseBackColor = true ;
		this.grdParent.Appearance.Empty.BackColor = ( ( System.Drawing.Color ) ( resources.GetObject ( StringResources.GetString ( 116676938 ) ) ) ) ;
		this.grdParent.Appearance.Empty.BackColor2 = ( ( System.Drawing.Color ) ( resources.GetObject ( StringResources.GetString ( 116676991 ) ) ) ) ;
		this.grdParent.Appearance.Empty.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode ) ( resources.GetObject ( StringResources.GetString ( 116677011 ) ) ) ) ;
		this.grdParent.Appearance.Empty.Options.UseBackColor = true ;
		this.grdParent.Appearance.FocusedRow.BackColor = ( ( System.Drawing.Color ) ( resources.GetObject ( StringResources.GetString ( 116677057 ) ) ) ) ;
		this.grdParent.Appearance.FocusedRow.ForeColor = ( ( System.Drawing.Color ) ( resources.GetObject ( StringResources.GetString ( 116677105 ) ) ) ) ;
		this.grdParent.Appearance.FocusedRow.Options.UseBackColor = true ;
		this.grdParent.Appearance.FocusedRow.Options.UseForeColor = true ;
		this.grdParent.Appearance.HideSelectionRow.BackColor = ( ( System.Drawing.Color ) ( resources.GetObject ( StringResources.GetString ( 116676641 ) ) ) ) ;
		this.grdParent.Appearance.HideSelectionRow.ForeColor = ( ( System.Drawing.Color ) ( resources.GetObject ( StringResources.GetString ( 116676719 ) ) ) ) ;
		this.grdParent.Appearance.HideSelectionRow.Options.UseBackColor = true ;
		this.grdParent.Appearance.HideSelectionRow.Options.UseForeColor = true ;
		this.grdParent.Appearance.ReadOnlyRow.ForeColor = ( ( System.Drawing.Color ) ( resources.GetObject ( StringResources.GetString ( 116676757 ) ) ) ) ;
		this.grdParent.Appearance.ReadOnlyRow.Options.UseForeColor = true ;
		this.grdParent.Appearance.RowHeaderPanel.BackColor = ( ( System.Drawing.Color ) ( resources.GetObject ( StringResources.GetString ( 116676804 ) ) ) ) ;
		this.grdParent.Appearance.RowHeaderPanel.Options.UseBackColor = true ;
		this.grdParent.DataSource = this.eventBindingSource ;
		this.grdParent.ExternalRepository = this.persistentRepository ;
		this.grdParent.OptionsView.AutoScaleBands = true ;
		this.grdParent.OptionsView.FixRowHeaderPanelWidth = true ;
		resources.ApplyResources ( this.grdParent , StringResources.GetString ( 116676848 ) ) ;
		this.grdParent.Rows.AddRange ( new DevExpress.XtraVerticalGrid.Rows.BaseRow[] { this.firstMultiEditorRow , this.headerEditorRow , this.detailEditorRow , this.summaryEditorRow , this.fourthMultiEditorRow , this.noteEditorRow , this.fifthMultiEditorRow , this.thirdMultiEditorRow , this.secondMultiEditorRow , this.exportEditorRow , this.sixthMultiEditorRow } ) ;
		//
		//lblChildren
		//
		resources.ApplyResources ( this.lblChildren , StringResources.GetString ( 116677376 ) ) ;
		//
		//lblParent
		//
		resources.ApplyResources ( this.lblParent , StringResources.GetString ( 116677394 ) ) ;
		//
		//listWindow
		//
		resources.ApplyResources ( this.listWindow , StringResources.GetString ( 116677410 ) ) ;
		this.listWindow.Controls.SetChildIndex ( this.gcSeekList , 0 ) ;
		//
		//gcSeekList
		//
		resources.ApplyResources ( this.gcSeekList , StringResources.GetString ( 116677453 ) ) ;
		this.gcSeekList.DataSource = this.eventSeekDataSet ;
		this.gcSeekList.ExternalRepository = this.persistentRepository ;
		//
		//gvSeekList
		//
		this.gvSeekList.Appearance.Empty.BackColor = ( ( System.Drawing.Color ) ( resources.GetObject ( StringResources.GetString ( 116677468 ) ) ) ) ;
		this.gvSeekList.Appearance.Empty.BackColor2 = ( ( System.Drawing.Color ) ( resources.GetObject ( StringResources.GetString ( 116677488 ) ) ) ) ;
		this.gvSeekList.Appearance.Empty.GradientMode = ( ( System.Drawing.Drawing2D.LinearGradientMode ) ( resources.GetObject ( StringResources.GetString ( 116677543 ) ) ) ) ;
		this.gvSeekList.Appearance.Empty.Options.UseBackColor = true ;
		this.gvSeekList.Columns.AddRange ( new DevExpress.XtraGrid.Columns.GridColumn[] { this.approvedColumn , this.draftColumn , this.versionColumn , this.referenceColumn , this.contactColumn , this.addressColumn , this.streetColumn , this.zipColumn , this.stateColumn , this.provinceColumn , this.groupColumn , this.teamColumn , this.districtColumn , this.villageColumn , this.buildingColumn , this.roomColumn , this.sectionColumn , this.departmentColumn , this.projectColumn , this.floorColumn } ) ;
		this.gvSeekList.OptionsBehavior.AllowIncrementalSearch = true ;
		this.gvSeekList.OptionsBehavior.Editable = false ;
		this.gvSeekList.OptionsCustomization.AllowFilter = false ;
		this.gvSeekList.OptionsCustomization.AllowGroup = false ;
		this.gvSeekList.OptionsMenu.EnableColumnMenu = false ;
		this.gvSeekList.OptionsNavigation.AutoFocusNewRow = true ;
		this.gvSeekList.OptionsSelection.EnableAppearanceFocusedCell = false ;
		this.gvSeekList.OptionsView.ShowFooter = true ;
		this.gvSeekList.OptionsView.ShowGroupPanel = false ;
		this.gvSeekList.SortInfo.AddRange ( new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo ( this.districtColumn , DevExpress.Data.ColumnSortOrder.Descending ) , new DevExpress.XtraGrid.Columns.GridColumnSortInfo ( this.buildingColumn , DevExpress.Data.ColumnSortOrder.Descending ) } ) ;
		//
		//headerPanel1
		//
		this.headerPanel1.Controls.Add ( this.printButton ) ;
		this.headerPanel1.Controls.Add ( this.deleteButton ) ;
		this.headerPanel1.Controls.Add ( this.browseButton ) ;
		this.headerPanel1.Controls.Add ( this.soundToggle ) ;
		resources.ApplyResources ( this.headerPanel1 , StringResources.GetString ( 116686795 ) ) ;
		this.headerPanel1.Controls.SetChildIndex ( this.soundToggle , 0 ) ;
		this.headerPanel1.Controls.SetChildIndex ( this.lblChildren , 0 ) ;
		this.headerPanel1.Controls.SetChildIndex ( this.browseButton , 0 ) ;
		this.headerPanel1.Controls.SetChildIndex ( this.deleteButton , 0 ) ;
		this.headerPanel1.Controls.SetChildIndex ( this.printButton , 0 ) ;
		//
		//headerPanel2
		//
		this.headerPanel2.Controls.Add ( this.collectionButton ) ;
		this.headerPanel2.Controls.SetChildIndex ( this.lblParent , 0 ) ;
		this.headerPanel2.Controls.SetChildIndex ( this.collectionButton , 0 ) ;
		//
		//firstRowProperties
		//
		resources.ApplyResources ( this.firstRowProperties , StringResources.GetString ( 116677172 ) ) ;
		this.firstRowProperties.FieldName = StringResources.GetString ( 116677204 ) ;
		this.firstRowProperties.RowEdit = this.numberInputEditor ;
		//
		//numberInputEditor
		//
		this.numberInputEditor.Appearance.BackColor = ( ( System.Drawing.Color ) ( resources.GetObject ( StringResources.GetString ( 116674041 ) ) ) ) ;
		this.numberInputEditor.Appearance.Options.UseBackColor = true ;
		resources.ApplyResources ( this.numberInputEditor , StringResources.GetString ( 116673560 ) ) ;
		this.numberInputEditor.InputData = Caltevan.XtraEditors.InputData.All ;
		this.numberInputEditor.Name = StringResources.GetString ( 116673560 ) ;
		//
		//secondRowProperties
		//
		resources.ApplyResources ( this.secondRowProperties , StringResources.GetString ( 116677286 ) ) ;
		this.secondRowProperties.FieldName = StringResources.GetString ( 116677318 ) ;
		this.secondRowProperties.RowEdit = this.imageComboBoxExEditor ;
		//
		//imageComboBoxExEditor
		//
		resources.ApplyResources ( this.imageComboBoxExEditor , StringResources.GetString ( 116673580 ) ) ;
		this.imageComboBoxExEditor.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ( DevExpress.XtraEditors.Controls.ButtonPredefines ) ( resources.GetObject ( StringResources.GetString ( 116673596 ) ) ) ) ) } ) ;
		this.imageComboBoxExEditor.Name = StringResources.GetString ( 116673580 ) ;
		this.imageComboBoxExEditor.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick ;
		this.imageComboBoxExEditor.SmallImages = this.imageCollection ;
		//
		//imageCollection
		//
		resources.ApplyResources ( this.imageCollection , StringResources.GetString ( 116677890 ) ) ;
		this.imageCollection.ImageStream = ( ( DevExpress.Utils.ImageCollectionStreamer ) ( resources.GetObject ( StringResources.GetString ( 116677934 ) ) ) ) ;
		//
		//thirdRowProperties
		//
		resources.ApplyResources ( this.thirdRowProperties , StringResources.GetString ( 116677966 ) ) ;
		this.thirdRowProperties.FieldName = StringResources.GetString ( 116676171 ) ;
		this.thirdRowProperties.RowEdit = this.inputEditorB ;
		//
		//inputEditorB
		//
		resources.ApplyResources ( this.inputEditorB , StringResources.GetString ( 116678474 ) ) ;
		this.inputEditorB.InputData = Caltevan.XtraEditors.InputData.All ;
		this.inputEditorB.Name = StringResources.GetString ( 116678474 ) ;
		//
		//tenthRowProperties
		//
		resources.ApplyResources ( this.tenthRowProperties , StringResources.GetString ( 116673721 ) ) ;
		this.tenthRowProperties.FieldName = StringResources.GetString ( 116678584 ) ;
		this.tenthRowProperties.RowEdit = this.dynamicLookupEditor ;
		//
		//dynamicLookupEditor
		//
		resources.ApplyResources ( this.dynamicLookupEditor , StringResources.GetString ( 116678600 ) ) ;
		this.dynamicLookupEditor.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ( DevExpress.XtraEditors.Controls.ButtonPredefines ) ( resources.GetObject ( StringResources.GetString ( 116678613 ) ) ) ) ) } ) ;
		this.dynamicLookupEditor.Columns.AddRange ( new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo ( resources.GetString ( StringResources.GetString ( 116678654 ) ) , resources.GetString ( StringResources.GetString ( 116678147 ) ) , ( ( int ) ( resources.GetObject ( StringResources.GetString ( 116678183 ) ) ) ) , ( ( DevExpress.Utils.FormatType ) ( resources.GetObject ( StringResources.GetString ( 116678219 ) ) ) ) , resources.GetString ( StringResources.GetString ( 116678255 ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116678259 ) ) ) ) , ( ( DevExpress.Utils.HorzAlignment ) ( resources.GetObject ( StringResources.GetString ( 116678295 ) ) ) ) , ( ( DevExpress.Data.ColumnSortOrder ) ( resources.GetObject ( StringResources.GetString ( 116678331 ) ) ) ) ) , new DevExpress.XtraEditors.Controls.LookUpColumnInfo ( resources.GetString ( StringResources.GetString ( 116678367 ) ) , resources.GetString ( StringResources.GetString ( 116678371 ) ) , ( ( int ) ( resources.GetObject ( StringResources.GetString ( 116674823 ) ) ) ) , ( ( DevExpress.Utils.FormatType ) ( resources.GetObject ( StringResources.GetString ( 116674858 ) ) ) ) , resources.GetString ( StringResources.GetString ( 116674889 ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116674924 ) ) ) ) , ( ( DevExpress.Utils.HorzAlignment ) ( resources.GetObject ( StringResources.GetString ( 116674931 ) ) ) ) ) } ) ;
		this.dynamicLookupEditor.DataSource = this.detailBindingSource ;
		this.dynamicLookupEditor.DisplayMember = StringResources.GetString ( 116674966 ) ;
		this.dynamicLookupEditor.DropDownRows = 18 ;
		this.dynamicLookupEditor.Name = StringResources.GetString ( 116678600 ) ;
		this.dynamicLookupEditor.PopupWidth = 350 ;
		this.dynamicLookupEditor.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick ;
		this.dynamicLookupEditor.ValueMember = StringResources.GetString ( 116674983 ) ;
		//
		//detailBindingSource
		//
		this.detailBindingSource.DataMember = StringResources.GetString ( 116674996 ) ;
		this.detailBindingSource.DataSource = this.dsCode ;
		//
		//eighthRowProperties
		//
		resources.ApplyResources ( this.eighthRowProperties , StringResources.GetString ( 116676108 ) ) ;
		this.eighthRowProperties.FieldName = StringResources.GetString ( 116673752 ) ;
		this.eighthRowProperties.RowEdit = this.inputEditorA ;
		//
		//inputEditorA
		//
		resources.ApplyResources ( this.inputEditorA , StringResources.GetString ( 116673774 ) ) ;
		this.inputEditorA.InputData = Caltevan.XtraEditors.InputData.All ;
		this.inputEditorA.Name = StringResources.GetString ( 116673774 ) ;
		//
		//ninthRowProperties
		//
		resources.ApplyResources ( this.ninthRowProperties , StringResources.GetString ( 116674367 ) ) ;
		this.ninthRowProperties.FieldName = StringResources.GetString ( 116673791 ) ;
		this.ninthRowProperties.RowEdit = this.inputEditorA ;
		//
		//fourthRowProperties
		//
		resources.ApplyResources ( this.fourthRowProperties , StringResources.GetString ( 116673810 ) ) ;
		this.fourthRowProperties.FieldName = StringResources.GetString ( 116674317 ) ;
		this.fourthRowProperties.RowEdit = this.inputEditorB ;
		//
		//fifthRowProperties
		//
		resources.ApplyResources ( this.fifthRowProperties , StringResources.GetString ( 116678552 ) ) ;
		this.fifthRowProperties.FieldName = StringResources.GetString ( 116674333 ) ;
		this.fifthRowProperties.RowEdit = this.inputEditorB ;
		//
		//sixthRowProperties
		//
		resources.ApplyResources ( this.sixthRowProperties , StringResources.GetString ( 116676337 ) ) ;
		this.sixthRowProperties.FieldName = StringResources.GetString ( 116674323 ) ;
		this.sixthRowProperties.RowEdit = this.inputEditorB ;
		//
		//seventhRowProperties
		//
		resources.ApplyResources ( this.seventhRowProperties , StringResources.GetString ( 116673266 ) ) ;
		this.seventhRowProperties.FieldName = StringResources.GetString ( 116674399 ) ;
		this.seventhRowProperties.RowEdit = this.inputEditorB ;
		//
		//eleventhRowProperties
		//
		resources.ApplyResources ( this.eleventhRowProperties , StringResources.GetString ( 116677127 ) ) ;
		this.eleventhRowProperties.FieldName = StringResources.GetString ( 116682623 ) ;
		//
		//twelfthRowProperties
		//
		resources.ApplyResources ( this.twelfthRowProperties , StringResources.GetString ( 116674409 ) ) ;
		this.twelfthRowProperties.FieldName = StringResources.GetString ( 116682652 ) ;
		this.twelfthRowProperties.RowEdit = this.textInputEditor ;
		//
		//textInputEditor
		//
		resources.ApplyResources ( this.textInputEditor , StringResources.GetString ( 116674475 ) ) ;
		this.textInputEditor.InputData = Caltevan.XtraEditors.InputData.All ;
		this.textInputEditor.Name = StringResources.GetString ( 116674475 ) ;
		//
		//priorityCombo
		//
		resources.ApplyResources ( this.priorityCombo , StringResources.GetString ( 116673621 ) ) ;
		this.priorityCombo.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ( DevExpress.XtraEditors.Controls.ButtonPredefines ) ( resources.GetObject ( StringResources.GetString ( 116673639 ) ) ) ) ) } ) ;
		this.priorityCombo.Name = StringResources.GetString ( 116673621 ) ;
		this.priorityCombo.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick ;
		this.priorityCombo.SmallImages = this.toolbarImageCollection ;
		//
		//toolbarImageCollection
		//
		resources.ApplyResources ( this.toolbarImageCollection , StringResources.GetString ( 116673673 ) ) ;
		this.toolbarImageCollection.ImageStream = ( ( DevExpress.Utils.ImageCollectionStreamer ) ( resources.GetObject ( StringResources.GetString ( 116673691 ) ) ) ) ;
		//
		//secondDynamicLookupEditor
		//
		resources.ApplyResources ( this.secondDynamicLookupEditor , StringResources.GetString ( 116714946 ) ) ;
		this.secondDynamicLookupEditor.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ( DevExpress.XtraEditors.Controls.ButtonPredefines ) ( resources.GetObject ( StringResources.GetString ( 116714985 ) ) ) ) ) } ) ;
		this.secondDynamicLookupEditor.Columns.AddRange ( new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo ( resources.GetString ( StringResources.GetString ( 116714508 ) ) , resources.GetString ( StringResources.GetString ( 116714515 ) ) , ( ( int ) ( resources.GetObject ( StringResources.GetString ( 116714545 ) ) ) ) , ( ( DevExpress.Utils.FormatType ) ( resources.GetObject ( StringResources.GetString ( 116714583 ) ) ) ) , resources.GetString ( StringResources.GetString ( 116714613 ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116714651 ) ) ) ) , ( ( DevExpress.Utils.HorzAlignment ) ( resources.GetObject ( StringResources.GetString ( 116714681 ) ) ) ) ) , new DevExpress.XtraEditors.Controls.LookUpColumnInfo ( resources.GetString ( StringResources.GetString ( 116714719 ) ) , resources.GetString ( StringResources.GetString ( 116714749 ) ) , ( ( int ) ( resources.GetObject ( StringResources.GetString ( 116715267 ) ) ) ) , ( ( DevExpress.Utils.FormatType ) ( resources.GetObject ( StringResources.GetString ( 116715297 ) ) ) ) , resources.GetString ( StringResources.GetString ( 116715334 ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116715367 ) ) ) ) , ( ( DevExpress.Utils.HorzAlignment ) ( resources.GetObject ( StringResources.GetString ( 116715396 ) ) ) ) ) } ) ;
		this.secondDynamicLookupEditor.DataSource = this.codeListBindingSource ;
		this.secondDynamicLookupEditor.DisplayMember = StringResources.GetString ( 116685960 ) ;
		this.secondDynamicLookupEditor.DropDownRows = 18 ;
		this.secondDynamicLookupEditor.Name = StringResources.GetString ( 116714946 ) ;
		this.secondDynamicLookupEditor.PopupWidth = 200 ;
		this.secondDynamicLookupEditor.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick ;
		this.secondDynamicLookupEditor.ValueMember = StringResources.GetString ( 116675685 ) ;
		//
		//codeListBindingSource
		//
		this.codeListBindingSource.DataMember = StringResources.GetString ( 116685610 ) ;
		this.codeListBindingSource.DataSource = this.dsCode ;
		//
		//eventDataSet
		//
		this.eventDataSet.DataSetName = StringResources.GetString ( 116670828 ) ;
		this.eventDataSet.EnforceConstraints = false ;
		this.eventDataSet.Locale = new System.Globalization.CultureInfo ( StringResources.GetString ( 116682982 ) ) ;
		this.eventDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema ;
		//
		//eventSeekDataSet
		//
		this.eventSeekDataSet.DataSetName = StringResources.GetString ( 116670841 ) ;
		this.eventSeekDataSet.EnforceConstraints = false ;
		this.eventSeekDataSet.Locale = new System.Globalization.CultureInfo ( StringResources.GetString ( 116682982 ) ) ;
		this.eventSeekDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema ;
		//
		//persistentRepository
		//
		this.persistentRepository.Items.AddRange ( new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.imageComboBoxExEditor , this.entryStatusCombo , this.priorityCombo , this.entryKindCombo , this.memoEditor , this.inputEditorA , this.inputEditorB , this.contactLookup , this.textInputEditor , this.numberInputEditor , this.dynamicLookupEditor , this.secondDynamicLookupEditor , this.notesMemoEditor , this.buttonInputEditor , this.dateInputEditor , this.commentMemoEditor , this.imageEdit , this.langEditor , this.langMemoEditor , this.placeTypeEditor , this.browseInputEditor , this.docEmptyEdit , this.importInputEditor } ) ;
		//
		//entryStatusCombo
		//
		resources.ApplyResources ( this.entryStatusCombo , StringResources.GetString ( 116670854 ) ) ;
		this.entryStatusCombo.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ( DevExpress.XtraEditors.Controls.ButtonPredefines ) ( resources.GetObject ( StringResources.GetString ( 116670893 ) ) ) ) ) } ) ;
		this.entryStatusCombo.Name = StringResources.GetString ( 116670854 ) ;
		this.entryStatusCombo.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick ;
		this.entryStatusCombo.SmallImages = this.imageCollection ;
		//
		//entryKindCombo
		//
		resources.ApplyResources ( this.entryKindCombo , StringResources.GetString ( 116670896 ) ) ;
		this.entryKindCombo.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ( DevExpress.XtraEditors.Controls.ButtonPredefines ) ( resources.GetObject ( StringResources.GetString ( 116670941 ) ) ) ) ) } ) ;
		this.entryKindCombo.Name = StringResources.GetString ( 116670896 ) ;
		this.entryKindCombo.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick ;
		//
		//memoEditor
		//
		this.memoEditor.AcceptsTab = false ;
		resources.ApplyResources ( this.memoEditor , StringResources.GetString ( 116680747 ) ) ;
		this.memoEditor.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ( DevExpress.XtraEditors.Controls.ButtonPredefines ) ( resources.GetObject ( StringResources.GetString ( 116680707 ) ) ) ) ) } ) ;
		this.memoEditor.Name = StringResources.GetString ( 116680747 ) ;
		this.memoEditor.PopupFormSize = new System.Drawing.Size ( 600 , 200 ) ;
		this.memoEditor.ShowIcon = false ;
		//
		//contactLookup
		//
		resources.ApplyResources ( this.contactLookup , StringResources.GetString ( 116670950 ) ) ;
		this.contactLookup.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ( DevExpress.XtraEditors.Controls.ButtonPredefines ) ( resources.GetObject ( StringResources.GetString ( 116670962 ) ) ) ) ) , new DevExpress.XtraEditors.Controls.EditorButton ( ) } ) ;
		this.contactLookup.DataSource = this.contactBindingSource ;
		this.contactLookup.DisplayMember = StringResources.GetString ( 116673903 ) ;
		this.contactLookup.ImmediatePopup = true ;
		this.contactLookup.Name = StringResources.GetString ( 116670950 ) ;
		this.contactLookup.PopupFormSize = new System.Drawing.Size ( 750 , 0 ) ;
		this.contactLookup.RepositoryItems.AddRange ( new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.lookupEditor , this.contactStatusCombo } ) ;
		this.contactLookup.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick ;
		this.contactLookup.ValueMember = StringResources.GetString ( 116670486 ) ;
		this.contactLookup.View = this.gridView ;
		//
		//contactBindingSource
		//
		this.contactBindingSource.DataMember = StringResources.GetString ( 116670502 ) ;
		this.contactBindingSource.DataSource = this.dsCode ;
		//
		//lookupEditor
		//
		this.lookupEditor.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ( DevExpress.XtraEditors.Controls.ButtonPredefines ) ( resources.GetObject ( StringResources.GetString ( 116670513 ) ) ) ) ) } ) ;
		this.lookupEditor.DataSource = this.lookupBindingSource ;
		this.lookupEditor.DisplayMember = StringResources.GetString ( 116670552 ) ;
		this.lookupEditor.Name = StringResources.GetString ( 116670570 ) ;
		resources.ApplyResources ( this.lookupEditor , StringResources.GetString ( 116670570 ) ) ;
		this.lookupEditor.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never ;
		this.lookupEditor.ValueMember = StringResources.GetString ( 116670581 ) ;
		//
		//lookupBindingSource
		//
		this.lookupBindingSource.DataMember = StringResources.GetString ( 116670599 ) ;
		this.lookupBindingSource.DataSource = this.dsCode ;
		//
		//contactStatusCombo
		//
		this.contactStatusCombo.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ( DevExpress.XtraEditors.Controls.ButtonPredefines ) ( resources.GetObject ( StringResources.GetString ( 116670613 ) ) ) ) ) } ) ;
		this.contactStatusCombo.Name = StringResources.GetString ( 116670650 ) ;
		this.contactStatusCombo.SmallImages = this.smallImageCollection ;
		//
		//smallImageCollection
		//
		resources.ApplyResources ( this.smallImageCollection , StringResources.GetString ( 116670659 ) ) ;
		this.smallImageCollection.ImageStream = ( ( DevExpress.Utils.ImageCollectionStreamer ) ( resources.GetObject ( StringResources.GetString ( 116670696 ) ) ) ) ;
		//
		//gridView
		//
		this.gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ;
		this.gridView.Columns.AddRange ( new DevExpress.XtraGrid.Columns.GridColumn[] { this.countryColumn , this.cityColumn , this.postalCodeColumn , this.phoneColumn , this.emailColumn } ) ;
		this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus ;
		this.gridView.Name = StringResources.GetString ( 116671237 ) ;
		this.gridView.OptionsBehavior.AllowIncrementalSearch = true ;
		this.gridView.OptionsCustomization.AllowColumnMoving = false ;
		this.gridView.OptionsCustomization.AllowFilter = false ;
		this.gridView.OptionsCustomization.AllowGroup = false ;
		this.gridView.OptionsMenu.EnableColumnMenu = false ;
		this.gridView.OptionsMenu.EnableFooterMenu = false ;
		this.gridView.OptionsMenu.EnableGroupPanelMenu = false ;
		this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false ;
		this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never ;
		this.gridView.OptionsView.ShowGroupPanel = false ;
		this.gridView.OptionsView.ShowIndicator = false ;
		this.gridView.SortInfo.AddRange ( new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo ( this.countryColumn , DevExpress.Data.ColumnSortOrder.Ascending ) } ) ;
		//
		//countryColumn
		//
		resources.ApplyResources ( this.countryColumn , StringResources.GetString ( 116671277 ) ) ;
		this.countryColumn.FieldName = StringResources.GetString ( 116673903 ) ;
		this.countryColumn.Name = StringResources.GetString ( 116671277 ) ;
		//
		//cityColumn
		//
		resources.ApplyResources ( this.cityColumn , StringResources.GetString ( 116671288 ) ) ;
		this.cityColumn.FieldName = StringResources.GetString ( 116671299 ) ;
		this.cityColumn.Name = StringResources.GetString ( 116671288 ) ;
		//
		//postalCodeColumn
		//
		resources.ApplyResources ( this.postalCodeColumn , StringResources.GetString ( 116671337 ) ) ;
		this.postalCodeColumn.FieldName = StringResources.GetString ( 116671349 ) ;
		this.postalCodeColumn.Name = StringResources.GetString ( 116671337 ) ;
		//
		//phoneColumn
		//
		resources.ApplyResources ( this.phoneColumn , StringResources.GetString ( 116671364 ) ) ;
		this.phoneColumn.ColumnEdit = this.lookupEditor ;
		this.phoneColumn.FieldName = StringResources.GetString ( 116670581 ) ;
		this.phoneColumn.Name = StringResources.GetString ( 116671364 ) ;
		//
		//emailColumn
		//
		resources.ApplyResources ( this.emailColumn , StringResources.GetString ( 116671378 ) ) ;
		this.emailColumn.ColumnEdit = this.contactStatusCombo ;
		this.emailColumn.FieldName = StringResources.GetString ( 116671421 ) ;
		this.emailColumn.Name = StringResources.GetString ( 116671378 ) ;
		//
		//notesMemoEditor
		//
		this.notesMemoEditor.AcceptsReturn = false ;
		this.notesMemoEditor.AcceptsTab = false ;
		resources.ApplyResources ( this.notesMemoEditor , StringResources.GetString ( 116674645 ) ) ;
		this.notesMemoEditor.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ( DevExpress.XtraEditors.Controls.ButtonPredefines ) ( resources.GetObject ( StringResources.GetString ( 116674663 ) ) ) ) ) } ) ;
		this.notesMemoEditor.Name = StringResources.GetString ( 116674645 ) ;
		this.notesMemoEditor.PopupFormSize = new System.Drawing.Size ( 600 , 200 ) ;
		this.notesMemoEditor.ShowIcon = false ;
		//
		//buttonInputEditor
		//
		resources.ApplyResources ( this.buttonInputEditor , StringResources.GetString ( 116671408 ) ) ;
		this.buttonInputEditor.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ) } ) ;
		this.buttonInputEditor.Mask.EditMask = resources.GetString ( StringResources.GetString ( 116671453 ) ) ;
		this.buttonInputEditor.Mask.MaskType = ( ( DevExpress.XtraEditors.Mask.MaskType ) ( resources.GetObject ( StringResources.GetString ( 116671484 ) ) ) ) ;
		this.buttonInputEditor.Name = StringResources.GetString ( 116671408 ) ;
		//
		//dateInputEditor
		//
		resources.ApplyResources ( this.dateInputEditor , StringResources.GetString ( 116677267 ) ) ;
		this.dateInputEditor.InputData = Caltevan.XtraEditors.InputData.All ;
		this.dateInputEditor.Name = StringResources.GetString ( 116677267 ) ;
		//
		//commentMemoEditor
		//
		this.commentMemoEditor.AcceptsReturn = false ;
		this.commentMemoEditor.AcceptsTab = false ;
		resources.ApplyResources ( this.commentMemoEditor , StringResources.GetString ( 116671007 ) ) ;
		this.commentMemoEditor.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ( DevExpress.XtraEditors.Controls.ButtonPredefines ) ( resources.GetObject ( StringResources.GetString ( 116671013 ) ) ) ) ) } ) ;
		this.commentMemoEditor.Name = StringResources.GetString ( 116671007 ) ;
		this.commentMemoEditor.PopupFormSize = new System.Drawing.Size ( 600 , 200 ) ;
		this.commentMemoEditor.ShowIcon = false ;
		//
		//imageEdit
		//
		resources.ApplyResources ( this.imageEdit , StringResources.GetString ( 116671051 ) ) ;
		this.imageEdit.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ( DevExpress.XtraEditors.Controls.ButtonPredefines ) ( resources.GetObject ( StringResources.GetString ( 116671063 ) ) ) ) , resources.GetString ( StringResources.GetString ( 116671099 ) ) , ( ( int ) ( resources.GetObject ( StringResources.GetString ( 116671134 ) ) ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116671165 ) ) ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116671168 ) ) ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116671207 ) ) ) ) , ( ( DevExpress.XtraEditors.ImageLocation ) ( resources.GetObject ( StringResources.GetString ( 116671754 ) ) ) ) , null , new DevExpress.Utils.KeyShortcut ( System.Windows.Forms.Keys.None ) , serializableAppearanceObject1 , resources.GetString ( StringResources.GetString ( 116671785 ) ) , null , null , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116671820 ) ) ) ) ) , new DevExpress.XtraEditors.Controls.EditorButton ( ( ( DevExpress.XtraEditors.Controls.ButtonPredefines ) ( resources.GetObject ( StringResources.GetString ( 116671827 ) ) ) ) , resources.GetString ( StringResources.GetString ( 116671862 ) ) , ( ( int ) ( resources.GetObject ( StringResources.GetString ( 116671892 ) ) ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116671930 ) ) ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116671960 ) ) ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116671998 ) ) ) ) , ( ( DevExpress.XtraEditors.ImageLocation ) ( resources.GetObject ( StringResources.GetString ( 116671516 ) ) ) ) , null , new DevExpress.Utils.KeyShortcut ( System.Windows.Forms.Keys.None ) , serializableAppearanceObject2 , resources.GetString ( StringResources.GetString ( 116671522 ) ) , null , null , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116671552 ) ) ) ) ) } ) ;
		this.imageEdit.Name = StringResources.GetString ( 116671051 ) ;
		this.imageEdit.PictureStoreMode = DevExpress.XtraEditors.Controls.PictureStoreMode.ByteArray ;
		this.imageEdit.PopupFormSize = new System.Drawing.Size ( 300 , 300 ) ;
		this.imageEdit.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick ;
		this.imageEdit.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom ;
		//
		//langEditor
		//
		resources.ApplyResources ( this.langEditor , StringResources.GetString ( 116681733 ) ) ;
		this.langEditor.Name = StringResources.GetString ( 116681733 ) ;
		//
		//langMemoEditor
		//
		this.langMemoEditor.AcceptsTab = false ;
		this.langMemoEditor.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True ;
		resources.ApplyResources ( this.langMemoEditor , StringResources.GetString ( 116715429 ) ) ;
		this.langMemoEditor.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ( DevExpress.XtraEditors.Controls.ButtonPredefines ) ( resources.GetObject ( StringResources.GetString ( 116715443 ) ) ) ) ) } ) ;
		this.langMemoEditor.Name = StringResources.GetString ( 116715429 ) ;
		this.langMemoEditor.PopupFormSize = new System.Drawing.Size ( 600 , 200 ) ;
		this.langMemoEditor.PopupMemoLines = 3 ;
		this.langMemoEditor.PopupSize = new System.Drawing.Size ( 350 , 250 ) ;
		this.langMemoEditor.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal ;
		this.langMemoEditor.ShowIcon = false ;
		//
		//placeTypeEditor
		//
		resources.ApplyResources ( this.placeTypeEditor , StringResources.GetString ( 116684418 ) ) ;
		this.placeTypeEditor.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ( DevExpress.XtraEditors.Controls.ButtonPredefines ) ( resources.GetObject ( StringResources.GetString ( 116684461 ) ) ) ) ) } ) ;
		this.placeTypeEditor.Columns.AddRange ( new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo ( resources.GetString ( StringResources.GetString ( 116684468 ) ) , resources.GetString ( StringResources.GetString ( 116684511 ) ) , ( ( int ) ( resources.GetObject ( StringResources.GetString ( 116684513 ) ) ) ) , ( ( DevExpress.Utils.FormatType ) ( resources.GetObject ( StringResources.GetString ( 116680971 ) ) ) ) , resources.GetString ( StringResources.GetString ( 116681005 ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116681015 ) ) ) ) , ( ( DevExpress.Utils.HorzAlignment ) ( resources.GetObject ( StringResources.GetString ( 116681049 ) ) ) ) , ( ( DevExpress.Data.ColumnSortOrder ) ( resources.GetObject ( StringResources.GetString ( 116681059 ) ) ) ) ) , new DevExpress.XtraEditors.Controls.LookUpColumnInfo ( resources.GetString ( StringResources.GetString ( 116681093 ) ) , resources.GetString ( StringResources.GetString ( 116681135 ) ) , ( ( int ) ( resources.GetObject ( StringResources.GetString ( 116715473 ) ) ) ) , ( ( DevExpress.Utils.FormatType ) ( resources.GetObject ( StringResources.GetString ( 116715514 ) ) ) ) , resources.GetString ( StringResources.GetString ( 116715039 ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116715040 ) ) ) ) , ( ( DevExpress.Utils.HorzAlignment ) ( resources.GetObject ( StringResources.GetString ( 116715077 ) ) ) ) ) } ) ;
		this.placeTypeEditor.DataSource = this.locationBindingSource ;
		this.placeTypeEditor.DisplayMember = StringResources.GetString ( 116681137 ) ;
		this.placeTypeEditor.DropDownRows = 10 ;
		this.placeTypeEditor.Name = StringResources.GetString ( 116684418 ) ;
		this.placeTypeEditor.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick ;
		this.placeTypeEditor.ValueMember = StringResources.GetString ( 116681181 ) ;
		//
		//locationBindingSource
		//
		this.locationBindingSource.DataMember = StringResources.GetString ( 116681199 ) ;
		this.locationBindingSource.DataSource = this.dsCode ;
		//
		//browseInputEditor
		//
		resources.ApplyResources ( this.browseInputEditor , StringResources.GetString ( 116654285 ) ) ;
		this.browseInputEditor.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ( DevExpress.XtraEditors.Controls.ButtonPredefines ) ( resources.GetObject ( StringResources.GetString ( 116654303 ) ) ) ) , resources.GetString ( StringResources.GetString ( 116654305 ) ) , ( ( int ) ( resources.GetObject ( StringResources.GetString ( 116654858 ) ) ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116654895 ) ) ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116654896 ) ) ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116654933 ) ) ) ) , ( ( DevExpress.XtraEditors.ImageLocation ) ( resources.GetObject ( StringResources.GetString ( 116654974 ) ) ) ) , ImageResources.AttachDocument ( ) , new DevExpress.Utils.KeyShortcut ( System.Windows.Forms.Keys.None ) , serializableAppearanceObject3 , resources.GetString ( StringResources.GetString ( 116654979 ) ) , null , null , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116655012 ) ) ) ) ) , new DevExpress.XtraEditors.Controls.EditorButton ( ( ( DevExpress.XtraEditors.Controls.ButtonPredefines ) ( resources.GetObject ( StringResources.GetString ( 116655049 ) ) ) ) , resources.GetString ( StringResources.GetString ( 116655058 ) ) , ( ( int ) ( resources.GetObject ( StringResources.GetString ( 116655094 ) ) ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116654618 ) ) ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116654654 ) ) ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116654658 ) ) ) ) , ( ( DevExpress.XtraEditors.ImageLocation ) ( resources.GetObject ( StringResources.GetString ( 116654694 ) ) ) ) , ImageResources.bn ( ) , new DevExpress.Utils.KeyShortcut ( System.Windows.Forms.Keys.None ) , serializableAppearanceObject4 , resources.GetString ( StringResources.GetString ( 116654730 ) ) , null , null , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116654766 ) ) ) ) ) , new DevExpress.XtraEditors.Controls.EditorButton ( ( ( DevExpress.XtraEditors.Controls.ButtonPredefines ) ( resources.GetObject ( StringResources.GetString ( 116654770 ) ) ) ) , resources.GetString ( StringResources.GetString ( 116654806 ) ) , ( ( int ) ( resources.GetObject ( StringResources.GetString ( 116654842 ) ) ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116655390 ) ) ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116655394 ) ) ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116655430 ) ) ) ) , ( ( DevExpress.XtraEditors.ImageLocation ) ( resources.GetObject ( StringResources.GetString ( 116655466 ) ) ) ) , null , new DevExpress.Utils.KeyShortcut ( System.Windows.Forms.Keys.None ) , serializableAppearanceObject5 , resources.GetString ( StringResources.GetString ( 116655502 ) ) , null , null , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116655506 ) ) ) ) ) } ) ;
		this.browseInputEditor.Name = StringResources.GetString ( 116654285 ) ;
		this.browseInputEditor.ReadOnly = true ;
		//
		//docEmptyEdit
		//
		resources.ApplyResources ( this.docEmptyEdit , StringResources.GetString ( 116717338 ) ) ;
		this.docEmptyEdit.Buttons.AddRange ( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton ( ( ( DevExpress.XtraEditors.Controls.ButtonPredefines ) ( resources.GetObject ( StringResources.GetString ( 116717373 ) ) ) ) , resources.GetString ( StringResources.GetString ( 116717404 ) ) , ( ( int ) ( resources.GetObject ( StringResources.GetString ( 116717438 ) ) ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116717464 ) ) ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116717498 ) ) ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116717524 ) ) ) ) , ( ( DevExpress.XtraEditors.ImageLocation ) ( resources.GetObject ( StringResources.GetString ( 116717558 ) ) ) ) , ImageResources.AttachDocument ( ) , new DevExpress.Utils.KeyShortcut ( System.Windows.Forms.Keys.None ) , serializableAppearanceObject6 , resources.GetString ( StringResources.GetString ( 116717072 ) ) , null , null , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116717106 ) ) ) ) ) , new DevExpress.XtraEditors.Controls.EditorButton ( ( ( DevExpress.XtraEditors.Controls.ButtonPredefines ) ( resources.GetObject ( StringResources.GetString ( 116717164 ) ) ) ) , resources.GetString ( StringResources.GetString ( 116717198 ) ) , ( ( int ) ( resources.GetObject ( StringResources.GetString ( 116717227 ) ) ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116717252 ) ) ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116717281 ) ) ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116713730 ) ) ) ) , ( ( DevExpress.XtraEditors.ImageLocation ) ( resources.GetObject ( StringResources.GetString ( 116713791 ) ) ) ) , ImageResources.bn ( ) , new DevExpress.Utils.KeyShortcut ( System.Windows.Forms.Keys.None ) , serializableAppearanceObject7 , resources.GetString ( StringResources.GetString ( 116713816 ) ) , null , null , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116713845 ) ) ) ) ) , new DevExpress.XtraEditors.Controls.EditorButton ( ( ( DevExpress.XtraEditors.Controls.ButtonPredefines ) ( resources.GetObject ( StringResources.GetString ( 116713878 ) ) ) ) , resources.GetString ( StringResources.GetString ( 116713907 ) ) , ( ( int ) ( resources.GetObject ( StringResources.GetString ( 116713964 ) ) ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116713481 ) ) ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116713514 ) ) ) ) , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116713543 ) ) ) ) , ( ( DevExpress.XtraEditors.ImageLocation ) ( resources.GetObject ( StringResources.GetString ( 116713568 ) ) ) ) , null , new DevExpress.Utils.KeyShortcut ( System.Windows.Forms.Keys.None ) , serializableAppearanceObject8 , resources.GetString ( StringResources.GetString ( 116713629 ) ) , null , null , ( ( bool ) ( resources.GetObject ( StringResources.GetString ( 116713662 ) ) ) ) ) } ) ;
		this.docEmptyEdit.Name = StringResources.GetString ( 116717338 ) ;
		this.docEmptyEdit.ReadOnly = true ;
		//
		//importInputEditor
		//
		this.importInputEditor.AllowFocused = false ;
		this.importInputEditor.Appearance.BackColor = ( ( System.Drawing.Color ) ( resources.GetObject ( StringResources.GetString ( 116715118 ) ) ) ) ;
		this.importInputEditor.Appearance.Options.UseBackColor = true ;
		this.importInputEditor.AppearanceDisabled.BackColor = ( ( System.Drawing.Color ) ( resources.GetObject ( StringResources.GetString ( 116715136 ) ) ) ) ;
		this.importInputEditor.AppearanceDisabled.Options.UseBackColor = true ;
		this.importInputEditor.AppearanceFocused.BackColor = ( ( System.Drawing.Color ) ( resources.GetObject ( StringResources.GetString ( 116715186 ) ) ) ) ;
		this.importInputEditor.AppearanceFocused.Options.UseBackColor = true ;
		this.importInputEditor.AppearanceReadOnly.BackColor = ( ( System.Drawing.Color ) ( resources.GetObject ( StringResources.GetString ( 116715261 ) ) ) ) ;
		this.importInputEditor.AppearanceReadOnly.Options.UseBackColor = true ;
		resources.ApplyResources ( this.importInputEditor , StringResources.GetString ( 116711727 ) ) ;
		this.importInputEditor.Name = StringResources.GetString ( 116711727 ) ;
		this.importInputEditor.ReadOnly = true ;
		//
		//nameColumn
		//
		resources.ApplyResources ( this.nameColumn , StringResources.GetString ( 116671590 ) ) ;
		this.nameColumn.FieldName = StringResources.GetString ( 116673906 ) ;
		this.nameColumn.Name = StringResources.GetString ( 116671590 ) ;
		//
		//codeColumn
		//
		resources.ApplyResources ( this.codeColumn , StringResources.GetString ( 116676140 ) ) ;
		this.codeColumn.FieldName = StringResources.GetString ( 116674586 ) ;
		this.codeColumn.Name = StringResources.GetString ( 116676140 ) ;
		//
		//dateColumn
		//
		resources.ApplyResources ( this.dateColumn , StringResources.GetString ( 116671631 ) ) ;
		this.dateColumn.ColumnEdit = this.entryKindCombo ;
		this.dateColumn.FieldName = StringResources.GetString ( 116672555 ) ;
		this.dateColumn.Name = StringResources.GetString ( 116671631 ) ;
		//
		//statusColumn
		//
		resources.ApplyResources ( this.statusColumn , StringResources.GetString ( 116671643 ) ) ;
		this.statusColumn.FieldName = StringResources.GetString ( 116671653 ) ;
		this.statusColumn.Name = StringResources.GetString ( 116671643 ) ;
		//
		//DefaultFocusColumn
		//
		resources.ApplyResources ( this.DefaultFocusColumn , StringResources.GetString ( 116671675 ) ) ;
		this.DefaultFocusColumn.ColumnEdit = this.buttonInputEditor ;
		this.DefaultFocusColumn.FieldName = StringResources.GetString ( 116671687 ) ;
		this.DefaultFocusColumn.Name = StringResources.GetString ( 116671675 ) ;
		this.DefaultFocusColumn.Summary.AddRange ( new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem ( ( ( DevExpress.Data.SummaryItemType ) ( resources.GetObject ( StringResources.GetString ( 116671703 ) ) ) ) ) } ) ;
		//
		//typeColumn
		//
		resources.ApplyResources ( this.typeColumn , StringResources.GetString ( 116671739 ) ) ;
		this.typeColumn.ColumnEdit = this.entryStatusCombo ;
		this.typeColumn.FieldName = StringResources.GetString ( 116672262 ) ;
		this.typeColumn.Name = StringResources.GetString ( 116671739 ) ;
		//
		//checkColumn
		//
		this.checkColumn.AppearanceCell.BackColor = ( ( System.Drawing.Color ) ( resources.GetObject ( StringResources.GetString ( 116672272 ) ) ) ) ;
		this.checkColumn.AppearanceCell.Options.HighPriority = true ;
		this.checkColumn.AppearanceCell.Options.UseBackColor = true ;
		resources.ApplyResources ( this.checkColumn , StringResources.GetString ( 116684227 ) ) ;
		this.checkColumn.ColumnEdit = this.dateInputEditor ;
		this.checkColumn.FieldName = StringResources.GetString ( 116683582 ) ;
		this.checkColumn.Name = StringResources.GetString ( 116684227 ) ;
		this.checkColumn.OptionsColumn.AllowEdit = false ;
		this.checkColumn.OptionsColumn.AllowFocus = false ;
		this.checkColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True ;
		this.checkColumn.OptionsColumn.ReadOnly = true ;
		//
		//eventBindingSource
		//
		this.eventBindingSource.DataMember = StringResources.GetString ( 116676566 ) ;
		this.eventBindingSource.DataSource = this.eventDataSet ;
		//
		//sourceColumn
		//
		resources.ApplyResources ( this.sourceColumn , StringResources.GetString ( 116672330 ) ) ;
		this.sourceColumn.FieldName = StringResources.GetString ( 116672346 ) ;
		this.sourceColumn.Name = StringResources.GetString ( 116672330 ) ;
		//
		//targetColumn
		//
		resources.ApplyResources ( this.targetColumn , StringResources.GetString ( 116672361 ) ) ;
		this.targetColumn.FieldName = StringResources.GetString ( 116672378 ) ;
		this.targetColumn.Name = StringResources.GetString ( 116672361 ) ;
		//
		//startColumn
		//
		resources.ApplyResources ( this.startColumn , StringResources.GetString ( 116686622 ) ) ;
		this.startColumn.FieldName = StringResources.GetString ( 116686266 ) ;
		this.startColumn.Name = StringResources.GetString ( 116686622 ) ;
		//
		//endColumn
		//
		resources.ApplyResources ( this.endColumn , StringResources.GetString ( 116672394 ) ) ;
		this.endColumn.FieldName = StringResources.GetString ( 116672401 ) ;
		this.endColumn.Name = StringResources.GetString ( 116672394 ) ;
		//
		//remarksColumn
		//
		resources.ApplyResources ( this.remarksColumn , StringResources.GetString ( 116672419 ) ) ;
		this.remarksColumn.FieldName = StringResources.GetString ( 116672463 ) ;
		this.remarksColumn.Name = StringResources.GetString ( 116672419 ) ;
		//
		//ownerColumn
		//
		resources.ApplyResources ( this.ownerColumn , StringResources.GetString ( 116672478 ) ) ;
		this.ownerColumn.FieldName = StringResources.GetString ( 116672490 ) ;
		this.ownerColumn.Name = StringResources.GetString ( 116672478 ) ;
		//
		//regionColumn
		//
		resources.ApplyResources ( this.regionColumn , StringResources.GetString ( 116672501 ) ) ;
		this.regionColumn.FieldName = StringResources.GetString ( 116672007 ) ;
		this.regionColumn.Name = StringResources.GetString ( 116672501 ) ;
		//
		//websiteColumn
		//
		resources.ApplyResources ( this.websiteColumn , StringResources.GetString ( 116672020 ) ) ;
		this.websiteColumn.FieldName = StringResources.GetString ( 116672032 ) ;
		this.websiteColumn.Name = StringResources.GetString ( 116672020 ) ;
		//
		//categoryColumn
		//
		resources.ApplyResources ( this.categoryColumn , StringResources.GetString ( 116672051 ) ) ;
		this.categoryColumn.FieldName = StringResources.GetString ( 116672093 ) ;
		this.categoryColumn.Name = StringResources.GetString ( 116672051 ) ;
		//
		//sortOrderColumn
		//
		resources.ApplyResources ( this.sortOrderColumn , StringResources.GetString ( 116672082 ) ) ;
		this.sortOrderColumn.FieldName = StringResources.GetString ( 116672120 ) ;
		this.sortOrderColumn.Name = StringResources.GetString ( 116672082 ) ;
		//
		//levelColumn
		//
		resources.ApplyResources ( this.levelColumn , StringResources.GetString ( 116672133 ) ) ;
		this.levelColumn.FieldName = StringResources.GetString ( 116672145 ) ;
		this.levelColumn.Name = StringResources.GetString ( 116672133 ) ;
		//
		//scoreColumn
		//
		resources.ApplyResources ( this.scoreColumn , StringResources.GetString ( 116672160 ) ) ;
		this.scoreColumn.FieldName = StringResources.GetString ( 116672206 ) ;
		this.scoreColumn.Name = StringResources.GetString ( 116672160 ) ;
		//
		//weightColumn
		//
		resources.ApplyResources ( this.weightColumn , StringResources.GetString ( 116672219 ) ) ;
		this.weightColumn.FieldName = StringResources.GetString ( 116672231 ) ;
		this.weightColumn.Name = StringResources.GetString ( 116672219 ) ;
		//
		//lengthColumn
		//
		resources.ApplyResources ( this.lengthColumn , StringResources.GetString ( 116672246 ) ) ;
		this.lengthColumn.FieldName = StringResources.GetString ( 116671687 ) ;
		this.lengthColumn.Name = StringResources.GetString ( 116672246 ) ;
		//
		//headerEditorRow
		//
		resources.ApplyResources ( this.headerEditorRow , StringResources.GetString ( 116711738 ) ) ;
		this.headerEditorRow.Properties.Caption = resources.GetString ( StringResources.GetString ( 116711751 ) ) ;
		this.headerEditorRow.Properties.FieldName = StringResources.GetString ( 116672802 ) ;
		this.headerEditorRow.Properties.RowEdit = this.langEditor ;
		//
		//detailEditorRow
		//
		resources.ApplyResources ( this.detailEditorRow , StringResources.GetString ( 116711805 ) ) ;
		this.detailEditorRow.Properties.Caption = resources.GetString ( StringResources.GetString ( 116711817 ) ) ;
		this.detailEditorRow.Properties.FieldName = StringResources.GetString ( 116668787 ) ;
		this.detailEditorRow.Properties.RowEdit = this.langMemoEditor ;
		//
		//noteEditorRow
		//
		resources.ApplyResources ( this.noteEditorRow , StringResources.GetString ( 116668807 ) ) ;
		this.noteEditorRow.Properties.Caption = resources.GetString ( StringResources.GetString ( 116668816 ) ) ;
		this.noteEditorRow.Properties.FieldName = StringResources.GetString ( 116670486 ) ;
		this.noteEditorRow.Properties.RowEdit = this.contactLookup ;
		//
		//widthColumn
		//
		resources.ApplyResources ( this.widthColumn , StringResources.GetString ( 116668917 ) ) ;
		this.widthColumn.FieldName = StringResources.GetString ( 116677204 ) ;
		this.widthColumn.Name = StringResources.GetString ( 116668917 ) ;
		this.widthColumn.OptionsColumn.AllowEdit = false ;
		this.widthColumn.OptionsColumn.ReadOnly = true ;
		//
		//heightColumn
		//
		resources.ApplyResources ( this.heightColumn , StringResources.GetString ( 116668423 ) ) ;
		this.heightColumn.ColumnEdit = this.secondDynamicLookupEditor ;
		this.heightColumn.FieldName = StringResources.GetString ( 116668461 ) ;
		this.heightColumn.Name = StringResources.GetString ( 116668423 ) ;
		this.heightColumn.OptionsColumn.AllowEdit = false ;
		this.heightColumn.OptionsColumn.ReadOnly = true ;
		//
		//colorColumn
		//
		resources.ApplyResources ( this.colorColumn , StringResources.GetString ( 116668479 ) ) ;
		this.colorColumn.FieldName = StringResources.GetString ( 116672802 ) ;
		this.colorColumn.Name = StringResources.GetString ( 116668479 ) ;
		this.colorColumn.OptionsColumn.AllowEdit = false ;
		this.colorColumn.OptionsColumn.ReadOnly = true ;
		//
		//noteColumn
		//
		resources.ApplyResources ( this.noteColumn , StringResources.GetString ( 116668491 ) ) ;
		this.noteColumn.FieldName = StringResources.GetString ( 116678584 ) ;
		this.noteColumn.Name = StringResources.GetString ( 116668491 ) ;
		this.noteColumn.OptionsColumn.AllowEdit = false ;
		this.noteColumn.OptionsColumn.ReadOnly = true ;
		//
		//flagColumn
		//
		resources.ApplyResources ( this.flagColumn , StringResources.GetString ( 116668500 ) ) ;
		this.flagColumn.FieldName = StringResources.GetString ( 116668541 ) ;
		this.flagColumn.Name = StringResources.GetString ( 116668500 ) ;
		this.flagColumn.OptionsColumn.AllowEdit = false ;
		this.flagColumn.OptionsColumn.ReadOnly = true ;
		//
		//rankColumn
		//
		resources.ApplyResources ( this.rankColumn , StringResources.GetString ( 116668558 ) ) ;
		this.rankColumn.FieldName = StringResources.GetString ( 116668565 ) ;
		this.rankColumn.Name = StringResources.GetString ( 116668558 ) ;
		this.rankColumn.OptionsColumn.AllowEdit = false ;
		this.rankColumn.OptionsColumn.ReadOnly = true ;
		//
		//totalColumn
		//
		resources.ApplyResources ( this.totalColumn , StringResources.GetString ( 116668580 ) ) ;
		this.totalColumn.ColumnEdit = this.inputEditorB ;
		this.totalColumn.FieldName = StringResources.GetString ( 116674317 ) ;
		this.totalColumn.Name = StringResources.GetString ( 116668580 ) ;
		this.totalColumn.OptionsColumn.AllowEdit = false ;
		this.totalColumn.OptionsColumn.ReadOnly = true ;
		//
		//balanceColumn
		//
		resources.ApplyResources ( this.balanceColumn , StringResources.GetString ( 116668621 ) ) ;
		this.balanceColumn.FieldName = StringResources.GetString ( 116668632 ) ;
		this.balanceColumn.Name = StringResources.GetString ( 116668621 ) ;
		this.balanceColumn.OptionsColumn.AllowEdit = false ;
		this.balanceColumn.OptionsColumn.ReadOnly = true ;
		//
		//firstMultiEditorRow
		//
		resources.ApplyResources ( this.firstMultiEditorRow , StringResources.GetString ( 116676582 ) ) ;
		this.firstMultiEditorRow.PropertiesCollection.AddRange ( new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] { this.firstRowProperties , this.secondRowProperties , this.thirdRowProperties } ) ;
		//
		//secondMultiEditorRow
		//
		resources.ApplyResources ( this.secondMultiEditorRow , StringResources.GetString ( 116676331 ) ) ;
		this.secondMultiEditorRow.PropertiesCollection.AddRange ( new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] { this.tenthRowProperties } ) ;
		//
		//thirdMultiEditorRow
		//
		resources.ApplyResources ( this.thirdMultiEditorRow , StringResources.GetString ( 116676220 ) ) ;
		this.thirdMultiEditorRow.PropertiesCollection.AddRange ( new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] { this.eighthRowProperties , this.ninthRowProperties } ) ;
		//
		//fourthMultiEditorRow
		//
		resources.ApplyResources ( this.fourthMultiEditorRow , StringResources.GetString ( 116668651 ) ) ;
		this.fourthMultiEditorRow.PropertiesCollection.AddRange ( new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] { this.fourthRowProperties , this.fifthRowProperties } ) ;
		//
		//fifthMultiEditorRow
		//
		resources.ApplyResources ( this.fifthMultiEditorRow , StringResources.GetString ( 116668657 ) ) ;
		this.fifthMultiEditorRow.PropertiesCollection.AddRange ( new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] { this.sixthRowProperties , this.seventhRowProperties } ) ;
		//
		//sixthMultiEditorRow
		//
		resources.ApplyResources ( this.sixthMultiEditorRow , StringResources.GetString ( 116669215 ) ) ;
		this.sixthMultiEditorRow.PropertiesCollection.AddRange ( new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] { this.eleventhRowProperties , this.twelfthRowProperties } ) ;
		//
		//collectionSeekDataSet
		//
		this.collectionSeekDataSet.DataSetName = StringResources.GetString ( 116676263 ) ;
		this.collectionSeekDataSet.EnforceConstraints = false ;
		this.collectionSeekDataSet.Locale = new System.Globalization.CultureInfo ( StringResources.GetString ( 116682982 ) ) ;
		this.collectionSeekDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema ;
		//
		//taxonSeekDataSet
		//
		this.taxonSeekDataSet.DataSetName = StringResources.GetString ( 116669221 ) ;
		this.taxonSeekDataSet.EnforceConstraints = false ;
		this.taxonSeekDataSet.Locale = new System.Globalization.CultureInfo ( StringResources.GetString ( 116682982 ) ) ;
		this.taxonSeekDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema ;
		//
		//codeTextColumn
		//
		resources.ApplyResources ( this.codeTextColumn , StringResources.GetString ( 116669234 ) ) ;
		this.codeTextColumn.FieldName = StringResources.GetString ( 116686266 ) ;
		this.codeTextColumn.Name = StringResources.GetString ( 116669234 ) ;
		//
		//descriptionColumn
		//
		resources.ApplyResources ( this.descriptionColumn , StringResources.GetString ( 116669277 ) ) ;
		this.descriptionColumn.FieldName = StringResources.GetString ( 116669294 ) ;
		this.descriptionColumn.Name = StringResources.GetString ( 116669277 ) ;
		//
		//unitColumn
		//
		resources.ApplyResources ( this.unitColumn , StringResources.GetString ( 116676234 ) ) ;
		this.unitColumn.FieldName = StringResources.GetString ( 116677204 ) ;
		this.unitColumn.Name = StringResources.GetString ( 116676234 ) ;
		//
		//quantityColumn
		//
		resources.ApplyResources ( this.quantityColumn , StringResources.GetString ( 116672785 ) ) ;
		this.quantityColumn.FieldName = StringResources.GetString ( 116672802 ) ;
		this.quantityColumn.Name = StringResources.GetString ( 116672785 ) ;
		//
		//priceColumn
		//
		resources.ApplyResources ( this.priceColumn , StringResources.GetString ( 116669310 ) ) ;
		this.priceColumn.FieldName = StringResources.GetString ( 116669319 ) ;
		this.priceColumn.Name = StringResources.GetString ( 116669310 ) ;
		//
		//discountColumn
		//
		resources.ApplyResources ( this.discountColumn , StringResources.GetString ( 116669331 ) ) ;
		this.discountColumn.FieldName = StringResources.GetString ( 116669372 ) ;
		this.discountColumn.Name = StringResources.GetString ( 116669331 ) ;
		//
		//taxColumn
		//
		resources.ApplyResources ( this.taxColumn , StringResources.GetString ( 116669388 ) ) ;
		this.taxColumn.FieldName = StringResources.GetString ( 116668461 ) ;
		this.taxColumn.Name = StringResources.GetString ( 116669388 ) ;
		//
		//netColumn
		//
		resources.ApplyResources ( this.netColumn , StringResources.GetString ( 116676177 ) ) ;
		this.netColumn.FieldName = StringResources.GetString ( 116677318 ) ;
		this.netColumn.Name = StringResources.GetString ( 116676177 ) ;
		//
		//grossColumn
		//
		resources.ApplyResources ( this.grossColumn , StringResources.GetString ( 116672818 ) ) ;
		this.grossColumn.FieldName = StringResources.GetString ( 116678584 ) ;
		this.grossColumn.Name = StringResources.GetString ( 116672818 ) ;
		//
		//startDateColumn
		//
		resources.ApplyResources ( this.startDateColumn , StringResources.GetString ( 116669403 ) ) ;
		this.startDateColumn.FieldName = StringResources.GetString ( 116669412 ) ;
		this.startDateColumn.Name = StringResources.GetString ( 116669403 ) ;
		//
		//endDateColumn
		//
		resources.ApplyResources ( this.endDateColumn , StringResources.GetString ( 116669428 ) ) ;
		this.endDateColumn.FieldName = StringResources.GetString ( 116668787 ) ;
		this.endDateColumn.Name = StringResources.GetString ( 116669428 ) ;
		//
		//createdColumn
		//
		resources.ApplyResources ( this.createdColumn , StringResources.GetString ( 116668933 ) ) ;
		this.createdColumn.FieldName = StringResources.GetString ( 116674317 ) ;
		this.createdColumn.Name = StringResources.GetString ( 116668933 ) ;
		//
		//modifiedColumn
		//
		resources.ApplyResources ( this.modifiedColumn , StringResources.GetString ( 116668950 ) ) ;
		this.modifiedColumn.FieldName = StringResources.GetString ( 116674333 ) ;
		this.modifiedColumn.Name = StringResources.GetString ( 116668950 ) ;
		//
		//authorColumn
		//
		resources.ApplyResources ( this.authorColumn , StringResources.GetString ( 116668961 ) ) ;
		this.authorColumn.FieldName = StringResources.GetString ( 116674323 ) ;
		this.authorColumn.Name = StringResources.GetString ( 116668961 ) ;
		//
		//reviewerColumn
		//
		resources.ApplyResources ( this.reviewerColumn , StringResources.GetString ( 116669006 ) ) ;
		this.reviewerColumn.FieldName = StringResources.GetString ( 116674399 ) ;
		this.reviewerColumn.Name = StringResources.GetString ( 116669006 ) ;
		//
		//approvedColumn
		//
		resources.ApplyResources ( this.approvedColumn , StringResources.GetString ( 116669013 ) ) ;
		this.approvedColumn.FieldName = StringResources.GetString ( 116674586 ) ;
		this.approvedColumn.Name = StringResources.GetString ( 116669013 ) ;
		//
		//draftColumn
		//
		resources.ApplyResources ( this.draftColumn , StringResources.GetString ( 116669031 ) ) ;
		this.draftColumn.FieldName = StringResources.GetString ( 116686266 ) ;
		this.draftColumn.Name = StringResources.GetString ( 116669031 ) ;
		//
		//versionColumn
		//
		resources.ApplyResources ( this.versionColumn , StringResources.GetString ( 116669046 ) ) ;
		this.versionColumn.FieldName = StringResources.GetString ( 116669294 ) ;
		this.versionColumn.Name = StringResources.GetString ( 116669046 ) ;
		//
		//referenceColumn
		//
		resources.ApplyResources ( this.referenceColumn , StringResources.GetString ( 116669058 ) ) ;
		this.referenceColumn.FieldName = StringResources.GetString ( 116677204 ) ;
		this.referenceColumn.Name = StringResources.GetString ( 116669058 ) ;
		//
		//contactColumn
		//
		resources.ApplyResources ( this.contactColumn , StringResources.GetString ( 116669100 ) ) ;
		this.contactColumn.FieldName = StringResources.GetString ( 116669115 ) ;
		this.contactColumn.Name = StringResources.GetString ( 116669100 ) ;
		//
		//addressColumn
		//
		resources.ApplyResources ( this.addressColumn , StringResources.GetString ( 116669130 ) ) ;
		this.addressColumn.ColumnEdit = this.langEditor ;
		this.addressColumn.FieldName = StringResources.GetString ( 116672802 ) ;
		this.addressColumn.Name = StringResources.GetString ( 116669130 ) ;
		//
		//zipColumn
		//
		resources.ApplyResources ( this.zipColumn , StringResources.GetString ( 116669142 ) ) ;
		this.zipColumn.FieldName = StringResources.GetString ( 116669319 ) ;
		this.zipColumn.Name = StringResources.GetString ( 116669142 ) ;
		//
		//stateColumn
		//
		resources.ApplyResources ( this.stateColumn , StringResources.GetString ( 116669182 ) ) ;
		this.stateColumn.FieldName = StringResources.GetString ( 116669372 ) ;
		this.stateColumn.Name = StringResources.GetString ( 116669182 ) ;
		//
		//provinceColumn
		//
		resources.ApplyResources ( this.provinceColumn , StringResources.GetString ( 116669706 ) ) ;
		this.provinceColumn.FieldName = StringResources.GetString ( 116668461 ) ;
		this.provinceColumn.Name = StringResources.GetString ( 116669706 ) ;
		//
		//districtColumn
		//
		resources.ApplyResources ( this.districtColumn , StringResources.GetString ( 116669712 ) ) ;
		this.districtColumn.ColumnEdit = this.imageComboBoxExEditor ;
		this.districtColumn.FieldName = StringResources.GetString ( 116677318 ) ;
		this.districtColumn.Name = StringResources.GetString ( 116669712 ) ;
		this.districtColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value ;
		//
		//villageColumn
		//
		resources.ApplyResources ( this.villageColumn , StringResources.GetString ( 116669758 ) ) ;
		this.villageColumn.ColumnEdit = this.inputEditorB ;
		this.villageColumn.FieldName = StringResources.GetString ( 116676171 ) ;
		this.villageColumn.Name = StringResources.GetString ( 116669758 ) ;
		//
		//streetColumn
		//
		resources.ApplyResources ( this.streetColumn , StringResources.GetString ( 116669760 ) ) ;
		this.streetColumn.ColumnEdit = this.contactLookup ;
		this.streetColumn.FieldName = StringResources.GetString ( 116670486 ) ;
		this.streetColumn.Name = StringResources.GetString ( 116669760 ) ;
		//
		//buildingColumn
		//
		resources.ApplyResources ( this.buildingColumn , StringResources.GetString ( 116669804 ) ) ;
		this.buildingColumn.ColumnEdit = this.priorityCombo ;
		this.buildingColumn.FieldName = StringResources.GetString ( 116673604 ) ;
		this.buildingColumn.Name = StringResources.GetString ( 116669804 ) ;
		this.buildingColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value ;
		//
		//floorColumn
		//
		resources.ApplyResources ( this.floorColumn , StringResources.GetString ( 116669817 ) ) ;
		this.floorColumn.FieldName = StringResources.GetString ( 116678584 ) ;
		this.floorColumn.Name = StringResources.GetString ( 116669817 ) ;
		//
		//roomColumn
		//
		resources.ApplyResources ( this.roomColumn , StringResources.GetString ( 116669829 ) ) ;
		this.roomColumn.FieldName = StringResources.GetString ( 116669412 ) ;
		this.roomColumn.Name = StringResources.GetString ( 116669829 ) ;
		//
		//sectionColumn
		//
		resources.ApplyResources ( this.sectionColumn , StringResources.GetString ( 116669841 ) ) ;
		this.sectionColumn.FieldName = StringResources.GetString ( 116668787 ) ;
		this.sectionColumn.Name = StringResources.GetString ( 116669841 ) ;
		//
		//groupColumn
		//
		resources.ApplyResources ( this.groupColumn , StringResources.GetString ( 116669857 ) ) ;
		this.groupColumn.ColumnEdit = this.inputEditorB ;
		this.groupColumn.FieldName = StringResources.GetString ( 116674317 ) ;
		this.groupColumn.Name = StringResources.GetString ( 116669857 ) ;
		//
		//teamColumn
		//
		resources.ApplyResources ( this.teamColumn , StringResources.GetString ( 116669901 ) ) ;
		this.teamColumn.ColumnEdit = this.inputEditorB ;
		this.teamColumn.FieldName = StringResources.GetString ( 116674333 ) ;
		this.teamColumn.Name = StringResources.GetString ( 116669901 ) ;
		//
		//departmentColumn
		//
		resources.ApplyResources ( this.departmentColumn , StringResources.GetString ( 116669919 ) ) ;
		this.departmentColumn.FieldName = StringResources.GetString ( 116674323 ) ;
		this.departmentColumn.Name = StringResources.GetString ( 116669919 ) ;
		//
		//projectColumn
		//
		resources.ApplyResources ( this.projectColumn , StringResources.GetString ( 116669927 ) ) ;
		this.projectColumn.FieldName = StringResources.GetString ( 116674399 ) ;
		this.projectColumn.Name = StringResources.GetString ( 116669927 ) ;
		//
		//projectBindingSource
		//
		this.projectBindingSource.DataMember = StringResources.GetString ( 116669453 ) ;
		this.projectBindingSource.DataSource = this.eventDataSet ;
		//
		//projectNameColumn
		//
		this.projectNameColumn.AppearanceCell.BackColor = ( ( System.Drawing.Color ) ( resources.GetObject ( StringResources.GetString ( 116669464 ) ) ) ) ;
		this.projectNameColumn.AppearanceCell.Options.HighPriority = true ;
		this.projectNameColumn.AppearanceCell.Options.UseBackColor = true ;
		resources.ApplyResources ( this.projectNameColumn , StringResources.GetString ( 116669518 ) ) ;
		this.projectNameColumn.FieldName = StringResources.GetString ( 116669525 ) ;
		this.projectNameColumn.Name = StringResources.GetString ( 116669518 ) ;
		this.projectNameColumn.OptionsColumn.AllowEdit = false ;
		this.projectNameColumn.OptionsColumn.AllowFocus = false ;
		this.projectNameColumn.OptionsColumn.ReadOnly = true ;
		//
		//projectCodeColumn
		//
		this.projectCodeColumn.AppearanceCell.BackColor = ( ( System.Drawing.Color ) ( resources.GetObject ( StringResources.GetString ( 116669540 ) ) ) ) ;
		this.projectCodeColumn.AppearanceCell.Options.HighPriority = true ;
		this.projectCodeColumn.AppearanceCell.Options.UseBackColor = true ;
		resources.ApplyResources ( this.projectCodeColumn , StringResources.GetString ( 116669594 ) ) ;
		this.projectCodeColumn.FieldName = StringResources.GetString ( 116669601 ) ;
		this.projectCodeColumn.Name = StringResources.GetString ( 116669594 ) ;
		this.projectCodeColumn.OptionsColumn.AllowEdit = false ;
		this.projectCodeColumn.OptionsColumn.AllowFocus = false ;
		this.projectCodeColumn.OptionsColumn.ReadOnly = true ;
		//
		//projectStatusColumn
		//
		resources.ApplyResources ( this.projectStatusColumn , StringResources.GetString ( 116711846 ) ) ;
		this.projectStatusColumn.ColumnEdit = this.langMemoEditor ;
		this.projectStatusColumn.FieldName = StringResources.GetString ( 116711858 ) ;
		this.projectStatusColumn.Name = StringResources.GetString ( 116711846 ) ;
		//
		//actionList
		//
		this.actionList.Actions.AddRange ( new Caltevan.Windows.Forms.Action[] { this.saveAction , this.cancelAction , this.deleteAction , this.printAction } ) ;
		this.actionList.ImageList = null ;
		this.actionList.ShowTextOnToolBar = false ;
		this.actionList.Tag = null ;
		//
		//saveAction
		//
		this.saveAction.Checked = false ;
		this.saveAction.Enabled = true ;
		resources.ApplyResources ( this.saveAction , StringResources.GetString ( 116672983 ) ) ;
		this.saveAction.Image = ImageResources.bm ( ) ;
		this.saveAction.Shortcut = System.Windows.Forms.Shortcut.None ;
		this.saveAction.Visible = true ;
		this.saveAction.Execute += new System.EventHandler ( this.OnMapClick ) ;
		this.saveAction.Update += new System.EventHandler ( ( object sender , System.EventArgs args ) => {
			CollEventTableRow row = base.CurrentRow ( ) as CollEventTableRow ;
			bool enabled = row != null && Caltevan.Data.Rules.Field.HasValue ( row.ValEventID ) && gvChild.DataRowCount > 0 && !( ( object ) row.ValEventEntryKind ).Equals ( 0 ) ;
			( ( Caltevan.Windows.Forms.Action ) sender ).Enabled = enabled ;
		} ) ;
		//
		//cancelAction
		//
		this.cancelAction.Checked = false ;
		this.cancelAction.Enabled = true ;
		resources.ApplyResources ( this.cancelAction , StringResources.GetString ( 116670391 ) ) ;
		this.cancelAction.Image = ImageResources.cb ( ) ;
		this.cancelAction.Shortcut = System.Windows.Forms.Shortcut.None ;
		this.cancelAction.Visible = true ;
		this.cancelAction.Execute += new System.EventHandler ( ( object sender , System.EventArgs args ) => {
			base.MoveRow ( gvChild , gvChild.FocusedRowHandle , - 1 ) ;
			gvChild.Focus ( ) ;
		} ) ;
		this.cancelAction.Update += new System.EventHandler ( ( object sender , System.EventArgs args ) => {
			bool enabled = gvChild.DataRowCount > 1 && gvChild.FocusedRowHandle > 0 ;
			( ( Caltevan.Windows.Forms.Action ) sender ).Enabled = enabled ;
		} ) ;
		//
		//deleteAction
		//
		this.deleteAction.Checked = false ;
		this.deleteAction.Enabled = true ;
		resources.ApplyResources ( this.deleteAction , StringResources.GetString ( 116670407 ) ) ;
		this.deleteAction.Image = ImageResources.bc ( ) ;
		this.deleteAction.Shortcut = System.Windows.Forms.Shortcut.None ;
		this.deleteAction.Visible = true ;
		this.deleteAction.Execute += new System.EventHandler ( this.MoveRowDown ) ;
		this.deleteAction.Update += new System.EventHandler ( this.UpdateMoveDownState ) ;
		//
		//printAction
		//
		this.printAction.Checked = false ;
		this.printAction.Enabled = true ;
		resources.ApplyResources ( this.printAction , StringResources.GetString ( 116672950 ) ) ;
		this.printAction.Image = ImageResources.bt ( ) ;
		this.printAction.Shortcut = System.Windows.Forms.Shortcut.None ;
		this.printAction.Visible = true ;
		this.printAction.Execute += new System.EventHandler ( this.OnChildAction ) ;
		this.printAction.Update += new System.EventHandler ( this.UpdateEntryActionState ) ;
		//
		//collectionButton
		//
		this.actionList.SetAction ( this.collectionButton , this.saveAction ) ;
		this.collectionButton.Image = ImageResources.bm ( ) ;
		this.collectionButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter ;
		resources.ApplyResources ( this.collectionButton , StringResources.GetString ( 116673012 ) ) ;
		this.collectionButton.Name = StringResources.GetString ( 116673012 ) ;
		this.collectionButton.TabStop = false ;
		//
		//deleteButton
		//
		this.actionList.SetAction ( this.deleteButton , this.deleteAction ) ;
		this.deleteButton.Image = ImageResources.bc ( ) ;
		this.deleteButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter ;
		resources.ApplyResources ( this.deleteButton , StringResources.GetString ( 116670417 ) ) ;
		this.deleteButton.Name = StringResources.GetString ( 116670417 ) ;
		//
		//browseButton
		//
		this.actionList.SetAction ( this.browseButton , this.cancelAction ) ;
		this.browseButton.Image = ImageResources.cb ( ) ;
		this.browseButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter ;
		resources.ApplyResources ( this.browseButton , StringResources.GetString ( 116670435 ) ) ;
		this.browseButton.Name = StringResources.GetString ( 116670435 ) ;
		//
		//printButton
		//
		this.actionList.SetAction ( this.printButton , this.printAction ) ;
		resources.ApplyResources ( this.printButton , StringResources.GetString ( 116672935 ) ) ;
		this.printButton.Image = ImageResources.bt ( ) ;
		this.printButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter ;
		this.printButton.Name = StringResources.GetString ( 116672935 ) ;
		//
		//errorProvider
		//
		this.errorProvider.ContainerControl = this ;
		this.errorProvider.DataMember = string.Empty ;
		this.errorProvider.DataSource = this.eventBindingSource ;
		//
		//soundToggle
		//
		resources.ApplyResources ( this.soundToggle , StringResources.GetString ( 116672873 ) ) ;
		this.soundToggle.Down = false ;
		this.soundToggle.ImageIndex = 0 ;
		this.soundToggle.ImageList = this.actionImageCollection ;
		this.soundToggle.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter ;
		this.soundToggle.Name = StringResources.GetString ( 116672873 ) ;
		//
		//actionImageCollection
		//
		resources.ApplyResources ( this.actionImageCollection , StringResources.GetString ( 116672894 ) ) ;
		this.actionImageCollection.ImageStream = ( ( DevExpress.Utils.ImageCollectionStreamer ) ( resources.GetObject ( StringResources.GetString ( 116672911 ) ) ) ) ;
		//
		//summaryEditorRow
		//
		resources.ApplyResources ( this.summaryEditorRow , StringResources.GetString ( 116711901 ) ) ;
		this.summaryEditorRow.Properties.Caption = resources.GetString ( StringResources.GetString ( 116711918 ) ) ;
		this.summaryEditorRow.Properties.FieldName = StringResources.GetString ( 116668461 ) ;
		this.summaryEditorRow.Properties.RowEdit = this.secondDynamicLookupEditor ;
		//
		//selectColumn
		//
		resources.ApplyResources ( this.selectColumn , StringResources.GetString ( 116673511 ) ) ;
		this.selectColumn.ColumnEdit = this.imageEdit ;
		this.selectColumn.FieldName = StringResources.GetString ( 116673024 ) ;
		this.selectColumn.Name = StringResources.GetString ( 116673511 ) ;
		this.selectColumn.OptionsColumn.FixedWidth = true ;
		//
		//printColumn
		//
		this.printColumn.AppearanceCell.BackColor = ( ( System.Drawing.Color ) ( resources.GetObject ( StringResources.GetString ( 116670008 ) ) ) ) ;
		this.printColumn.AppearanceCell.Options.HighPriority = true ;
		this.printColumn.AppearanceCell.Options.UseBackColor = true ;
		resources.ApplyResources ( this.printColumn , StringResources.GetString ( 116670058 ) ) ;
		this.printColumn.ColumnEdit = this.inputEditorB ;
		this.printColumn.FieldName = StringResources.GetString ( 116670093 ) ;
		this.printColumn.Name = StringResources.GetString ( 116670058 ) ;
		this.printColumn.OptionsColumn.AllowEdit = false ;
		this.printColumn.OptionsColumn.AllowFocus = false ;
		this.printColumn.OptionsColumn.ReadOnly = true ;
		//
		//printStatusColumn
		//
		resources.ApplyResources ( this.printStatusColumn , StringResources.GetString ( 116682728 ) ) ;
		this.printStatusColumn.ColumnEdit = this.placeTypeEditor ;
		this.printStatusColumn.FieldName = StringResources.GetString ( 116681181 ) ;
		this.printStatusColumn.Name = StringResources.GetString ( 116682728 ) ;
		//
		//openFileDialog
		//
		resources.ApplyResources ( this.openFileDialog , StringResources.GetString ( 116719454 ) ) ;
		this.openFileDialog.RestoreDirectory = true ;
		//
		//exportEditorRow
		//
		resources.ApplyResources ( this.exportEditorRow , StringResources.GetString ( 116711428 ) ) ;
		this.exportEditorRow.PropertiesCollection.AddRange ( new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] { this.exportRowProperties , this.importRowProperties } ) ;
		//
		//exportRowProperties
		//
		resources.ApplyResources ( this.exportRowProperties , StringResources.GetString ( 116674440 ) ) ;
		this.exportRowProperties.FieldName = StringResources.GetString ( 116713719 ) ;
		this.exportRowProperties.RowEdit = this.browseInputEditor ;
		//
		//importRowProperties
		//
		resources.ApplyResources ( this.importRowProperties , StringResources.GetString ( 116711442 ) ) ;
		this.importRowProperties.FieldName = StringResources.GetString ( 116684984 ) ;
		this.importRowProperties.RowEdit = this.memoEditor ;
		//
		//FundingForm
		//
		resources.ApplyResources ( this , StringResources.GetString ( 116685006 ) ) ;
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font ;
		this.Name = StringResources.GetString ( 116711501 ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.dsCode ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.grdChild ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.gvChild ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.grdParent ) ).EndInit ( ) ;
		this.pnlTopRight.ResumeLayout ( false ) ;
		this.listWindow.ResumeLayout ( false ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.gcSeekList ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.gvSeekList ) ).EndInit ( ) ;
		this.headerPanel1.ResumeLayout ( false ) ;
		this.headerPanel1.PerformLayout ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.editTemp.Properties ) ).EndInit ( ) ;
		this.pnlTopLeft.ResumeLayout ( false ) ;
		this.headerPanel2.ResumeLayout ( false ) ;
		this.headerPanel2.PerformLayout ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.numberInputEditor ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.imageComboBoxExEditor ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.imageCollection ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.inputEditorB ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.dynamicLookupEditor ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.detailBindingSource ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.inputEditorA ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.textInputEditor ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.priorityCombo ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.toolbarImageCollection ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.secondDynamicLookupEditor ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.codeListBindingSource ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.eventDataSet ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.eventSeekDataSet ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.entryStatusCombo ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.entryKindCombo ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.memoEditor ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.contactLookup ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.contactBindingSource ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.lookupEditor ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.lookupBindingSource ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.contactStatusCombo ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.smallImageCollection ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.gridView ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.notesMemoEditor ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.buttonInputEditor ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.dateInputEditor ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.commentMemoEditor ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.imageEdit ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.langEditor ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.langMemoEditor ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.placeTypeEditor ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.locationBindingSource ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.browseInputEditor ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.docEmptyEdit ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.importInputEditor ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.eventBindingSource ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.collectionSeekDataSet ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.taxonSeekDataSet ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.projectBindingSource ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.errorProvider ) ).EndInit ( ) ;
		( ( System.ComponentModel.ISupportInitialize ) ( this.actionImageCollection ) ).EndInit ( ) ;
		this.ResumeLayout ( false ) ;
		this.PerformLayout ( ) ;
	}
}
}
