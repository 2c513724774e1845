using System;
using System.Data;
using System.Data.SqlTypes;

using Caltevan.Common;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data.Common;
using System.Windows.Forms;
using System.Drawing;

namespace WinApp.Forms
{
	public partial class CollInspForm : BaseParentChildForm
	{
		#region " Methodes"

		#region " Methodes > Initialise le designer Windows.Form "

		/// <summary>
		/// Builds grids, editors and actions; every property is set between the
		/// BeginInit/SuspendLayout and EndInit/ResumeLayout calls.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollInspForm));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			this.multiEditorRowProperties10 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties11 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.inputEdit3 = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.multiEditorRowProperties1 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.inputEdit2 = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.multiEditorRowProperties2 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.imageComboBox2 = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
			this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
			this.multiEditorRowProperties3 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.inputEdit1 = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.multiEditorRowProperties12 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.textEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.multiEditorRowProperties13 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties14 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties15 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties16 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.imageComboBox7 = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
			this.multiEditorRowProperties17 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.lookDynEditor3 = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.bindingSource3 = new System.Windows.Forms.BindingSource(this.components);
			this.multiEditorRowProperties18 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.lookDynEditor4 = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.bindingSource4 = new System.Windows.Forms.BindingSource(this.components);
			this.multiEditorRowProperties19 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.lookDynEditor5 = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.bindingSource5 = new System.Windows.Forms.BindingSource(this.components);
			this.multiEditorRowProperties20 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.lookDynEditor6 = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.bindingSource6 = new System.Windows.Forms.BindingSource(this.components);
			this.multiEditorRowProperties21 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.imageComboBox5 = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
			this.multiEditorRowProperties22 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties23 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.imageComboBox4 = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
			this.imageCollection3 = new DevExpress.Utils.ImageCollection(this.components);
			this.multiEditorRowProperties24 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.imageComboBox6 = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
			this.multiEditorRowProperties25 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.imageComboBox9 = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
			this.multiEditorRowProperties26 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties27 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties28 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties29 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties30 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties31 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.inputEdit5 = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.multiEditorRowProperties32 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties33 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.inputEdit7 = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.multiEditorRowProperties34 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties35 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties36 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties37 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties38 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties39 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties40 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties4 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties5 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.lookDynEditor2 = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
			this.multiEditorRowProperties6 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties7 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties8 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.inputEdit4 = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.multiEditorRowProperties9 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.imageComboBox1 = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
			this.inspectionData = new Pellavo.Data.Common.InspectionDataSet();
			this.editorRow1 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.editorRow2 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.editorRow3 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.gridLookupEditor = new Caltevan.XtraEditors.RepositoryItemGridLookupEditEx();
			this.seekBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.lookDynEditor1 = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.lookBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.imageComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.imageCollection2 = new DevExpress.Utils.ImageCollection(this.components);
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.editorRow4 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.memoEditor1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
			this.editorRow5 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.buttonInputEdit = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
			this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
			this.memoEditor2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
			this.lookDynEditor7 = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.popupContainerEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.workPopup = new CollInspWorkPopup();
			this.imageEdit = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
			this.inputEdit6 = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.imageComboBox8 = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
			this.lookDynEditor8 = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.bindingSource8 = new System.Windows.Forms.BindingSource(this.components);
			this.inputEdit8 = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.inspectionSeekData = new Pellavo.Data.Common.InspectionSeekDataSet();
			this.inspectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.multiEditorRow1 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.multiEditorRow2 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.action1 = new Caltevan.Windows.Forms.Action(this.components);
			this.collectionSeekData = new Pellavo.Data.Common.CollectionSeekDataSet();
			this.splitter = new System.Windows.Forms.Splitter();
			this.panel1 = new Caltevan.Windows.Forms.Panel();
			this.verticalGrid = new DevExpress.XtraVerticalGrid.VGridControl();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.editorRow6 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.multiEditorRow15 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.multiEditorRow16 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.multiEditorRow17 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.multiEditorRowProperties41 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.categoryRow3 = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
			this.multiEditorRow9 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.multiEditorRow10 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.multiEditorRow11 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.categoryRow2 = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
			this.multiEditorRow8 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.multiEditorRow14 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.categoryRow5 = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
			this.multiEditorRow18 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.multiEditorRowProperties42 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties43 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRow19 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.multiEditorRowProperties44 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties45 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRow20 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.multiEditorRowProperties46 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties47 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.categoryRow4 = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
			this.editorRow7 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.multiEditorRow12 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.editorRow8 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.categoryRow1 = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
			this.multiEditorRow13 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.multiEditorRow21 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.multiEditorRowProperties48 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties49 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRow6 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.multiEditorRow22 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.multiEditorRowProperties50 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties51 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.editorRow9 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.multiEditorRow7 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.headerPanel = new Caltevan.Windows.Forms.HeaderPanel();
			this.label = new System.Windows.Forms.Label();
			this.editorRow10 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.multiEditorRow3 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.multiEditorRow4 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.multiEditorRow5 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.bindingSource7 = new System.Windows.Forms.BindingSource(this.components);
			this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.toggleButton = new ToggleButton();
			this.imageCollection4 = new DevExpress.Utils.ImageCollection(this.components);
			this.panel2 = new Caltevan.Windows.Forms.Panel();
			this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
			this.panel3 = new Caltevan.Windows.Forms.Panel();
			this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.actionList = new Caltevan.Windows.Forms.ActionList(this.components);
			this.action5 = new Caltevan.Windows.Forms.Action(this.components);
			this.action2 = new Caltevan.Windows.Forms.Action(this.components);
			this.action3 = new Caltevan.Windows.Forms.Action(this.components);
			this.action4 = new Caltevan.Windows.Forms.Action(this.components);
			this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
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
			((System.ComponentModel.ISupportInitialize)(this.inputEdit3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.inputEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageComboBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.inputEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageComboBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lookDynEditor3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lookDynEditor4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lookDynEditor5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lookDynEditor6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageComboBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageComboBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageComboBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageComboBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.inputEdit5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.inputEdit7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lookDynEditor2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.inputEdit4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageComboBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.inspectionData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridLookupEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.seekBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lookDynEditor1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lookBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageComboBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEditor1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonInputEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEditor2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lookDynEditor7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.workPopup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.inputEdit6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageComboBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lookDynEditor8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.inputEdit8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.inspectionSeekData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.inspectionBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.collectionSeekData)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.verticalGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection4)).BeginInit();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblSubHeading
			// 
			resources.ApplyResources(this.lblSubHeading, StringLookup.Get(861088432));
			// 
			// lblHeading
			// 
			resources.ApplyResources(this.lblHeading, StringLookup.Get(861088388));
			// 
			// grdChild
			// 
			this.grdChild.DataSource = this.bindingSource1;
			this.grdChild.ExternalRepository = this.persistentRepository;
			resources.ApplyResources(this.grdChild, StringLookup.Get(861032876));
			// 
			// gvChild
			// 
			this.gvChild.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861032891))));
			this.gvChild.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861032852))));
			this.gvChild.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringLookup.Get(861032910))));
			this.gvChild.Appearance.Empty.Options.UseBackColor = true;
			this.gvChild.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861032762))));
			this.gvChild.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861032726))));
			this.gvChild.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringLookup.Get(861032771))));
			this.gvChild.Appearance.GroupRow.Options.UseBackColor = true;
			this.gvChild.AppearancePrint.Row.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861032626))));
			this.gvChild.AppearancePrint.Row.Options.UseBackColor = true;
			this.gvChild.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn24,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn9,
            this.gridColumn23,
            this.gridColumn20,
            this.gridColumn21,
            this.gridColumn25,
            this.gridColumn22});
			this.gvChild.OptionsBehavior.AllowIncrementalSearch = true;
			this.gvChild.OptionsCustomization.AllowFilter = false;
			this.gvChild.OptionsCustomization.AllowGroup = false;
			this.gvChild.OptionsDetail.EnableMasterViewMode = false;
			this.gvChild.OptionsMenu.EnableColumnMenu = false;
			this.gvChild.OptionsMenu.EnableFooterMenu = false;
			this.gvChild.OptionsMenu.EnableGroupPanelMenu = false;
			this.gvChild.OptionsNavigation.AutoFocusNewRow = true;
			this.gvChild.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gvChild.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.gvChild.OptionsSelection.EnableAppearanceHideSelection = false;
			this.gvChild.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
			this.gvChild.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gvChild.OptionsView.ShowFooter = true;
			this.gvChild.OptionsView.ShowGroupPanel = false;
			this.gvChild.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn25, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// pnlMain
			// 
			resources.ApplyResources(this.pnlMain, StringLookup.Get(861032686));
			// 
			// grdParent
			// 
			this.grdParent.Appearance.BandBorder.Options.UseBackColor = true;
			this.grdParent.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861032700))));
			this.grdParent.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861032663))));
			this.grdParent.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringLookup.Get(861032451))));
			this.grdParent.Appearance.Empty.Options.UseBackColor = true;
			this.grdParent.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861032561))));
			this.grdParent.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861033377))));
			this.grdParent.Appearance.FocusedRow.Options.UseBackColor = true;
			this.grdParent.Appearance.FocusedRow.Options.UseForeColor = true;
			this.grdParent.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861033361))));
			this.grdParent.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861033415))));
			this.grdParent.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.grdParent.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.grdParent.Appearance.ReadOnlyRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861033229))));
			this.grdParent.Appearance.ReadOnlyRow.Options.UseForeColor = true;
			this.grdParent.Appearance.RowHeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861033342))));
			this.grdParent.Appearance.RowHeaderPanel.Options.UseBackColor = true;
			this.grdParent.DataSource = this.inspectionBindingSource;
			this.grdParent.ExternalRepository = this.persistentRepository;
			this.grdParent.OptionsView.AutoScaleBands = true;
			this.grdParent.OptionsView.FixRowHeaderPanelWidth = true;
			resources.ApplyResources(this.grdParent, StringLookup.Get(861033122));
			this.grdParent.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.editorRow1,
            this.editorRow2,
            this.multiEditorRow2,
            this.editorRow10,
            this.editorRow4,
            this.multiEditorRow3,
            this.multiEditorRow4,
            this.editorRow3,
            this.multiEditorRow5,
            this.editorRow5,
            this.multiEditorRow1});
			// 
			// lblChildren
			// 
			resources.ApplyResources(this.lblChildren, StringLookup.Get(861033138));
			// 
			// lblParent
			// 
			resources.ApplyResources(this.lblParent, StringLookup.Get(861033092));
			// 
			// listWindow
			// 
			resources.ApplyResources(this.listWindow, StringLookup.Get(861034994));
			this.listWindow.Controls.SetChildIndex(this.gcSeekList, 0);
			// 
			// gcSeekList
			// 
			resources.ApplyResources(this.gcSeekList, StringLookup.Get(861034626));
			this.gcSeekList.DataSource = this.inspectionSeekData;
			this.gcSeekList.ExternalRepository = this.persistentRepository;
			// 
			// gvSeekList
			// 
			this.gvSeekList.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861034751))));
			this.gvSeekList.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861034539))));
			this.gvSeekList.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringLookup.Get(861034520))));
			this.gvSeekList.Appearance.Empty.Options.UseBackColor = true;
			this.gvSeekList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn13,
            this.gridColumn12,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn18,
            this.gridColumn19});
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
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn14, DevExpress.Data.ColumnSortOrder.Descending)});
			// 
			// headerPanel1
			// 
			this.headerPanel1.Controls.Add(this.simpleButton2);
			this.headerPanel1.Controls.Add(this.simpleButton3);
			this.headerPanel1.Controls.Add(this.panel2);
			resources.ApplyResources(this.headerPanel1, StringLookup.Get(861126333));
			this.headerPanel1.Controls.SetChildIndex(this.panel2, 0);
			this.headerPanel1.Controls.SetChildIndex(this.lblChildren, 0);
			this.headerPanel1.Controls.SetChildIndex(this.simpleButton3, 0);
			this.headerPanel1.Controls.SetChildIndex(this.simpleButton2, 0);
			// 
			// headerPanel2
			// 
			this.headerPanel2.Controls.Add(this.simpleButton1);
			this.headerPanel2.Controls.SetChildIndex(this.lblParent, 0);
			this.headerPanel2.Controls.SetChildIndex(this.simpleButton1, 0);
			// 
			// multiEditorRowProperties10
			// 
			resources.ApplyResources(this.multiEditorRowProperties10, StringLookup.Get(861101717));
			this.multiEditorRowProperties10.FieldName = StringLookup.Get(861109808);
			// 
			// multiEditorRowProperties11
			// 
			resources.ApplyResources(this.multiEditorRowProperties11, StringLookup.Get(861116588));
			this.multiEditorRowProperties11.FieldName = StringLookup.Get(861109871);
			this.multiEditorRowProperties11.RowEdit = this.inputEdit3;
			// 
			// inputEdit3
			// 
			resources.ApplyResources(this.inputEdit3, StringLookup.Get(861033108));
			this.inputEdit3.InputData = Caltevan.XtraEditors.InputData.Real;
			this.inputEdit3.Name = StringLookup.Get(861033108);
			// 
			// multiEditorRowProperties1
			// 
			resources.ApplyResources(this.multiEditorRowProperties1, StringLookup.Get(861100419));
			this.multiEditorRowProperties1.FieldName = StringLookup.Get(861033186);
			this.multiEditorRowProperties1.RowEdit = this.inputEdit2;
			// 
			// inputEdit2
			// 
			resources.ApplyResources(this.inputEdit2, StringLookup.Get(861033200));
			this.inputEdit2.InputData = Caltevan.XtraEditors.InputData.Int;
			this.inputEdit2.Name = StringLookup.Get(861033200);
			// 
			// multiEditorRowProperties2
			// 
			resources.ApplyResources(this.multiEditorRowProperties2, StringLookup.Get(861100495));
			this.multiEditorRowProperties2.FieldName = StringLookup.Get(861033165);
			this.multiEditorRowProperties2.RowEdit = this.imageComboBox2;
			// 
			// imageComboBox2
			// 
			resources.ApplyResources(this.imageComboBox2, StringLookup.Get(861128934));
			this.imageComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.Get(861128907)))))});
			this.imageComboBox2.ImmediatePopup = true;
			this.imageComboBox2.Name = StringLookup.Get(861128934);
			this.imageComboBox2.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.imageComboBox2.SmallImages = this.imageCollection1;
			// 
			// imageCollection1
			// 
			resources.ApplyResources(this.imageCollection1, StringLookup.Get(861033183));
			this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringLookup.Get(861032995))));
			// 
			// multiEditorRowProperties3
			// 
			resources.ApplyResources(this.multiEditorRowProperties3, StringLookup.Get(861100299));
			this.multiEditorRowProperties3.FieldName = StringLookup.Get(861032963);
			this.multiEditorRowProperties3.RowEdit = this.inputEdit1;
			// 
			// inputEdit1
			// 
			resources.ApplyResources(this.inputEdit1, StringLookup.Get(861101764));
			this.inputEdit1.InputData = Caltevan.XtraEditors.InputData.All;
			this.inputEdit1.Name = StringLookup.Get(861101764);
			// 
			// multiEditorRowProperties12
			// 
			resources.ApplyResources(this.multiEditorRowProperties12, StringLookup.Get(861098243));
			this.multiEditorRowProperties12.FieldName = StringLookup.Get(861125748);
			this.multiEditorRowProperties12.RowEdit = this.textEdit;
			// 
			// textEdit
			// 
			this.textEdit.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861033065))));
			this.textEdit.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.textEdit, StringLookup.Get(861033024));
			this.textEdit.Name = StringLookup.Get(861033024);
			this.textEdit.ReadOnly = true;
			// 
			// multiEditorRowProperties13
			// 
			resources.ApplyResources(this.multiEditorRowProperties13, StringLookup.Get(861098762));
			this.multiEditorRowProperties13.FieldName = StringLookup.Get(861033042);
			this.multiEditorRowProperties13.RowEdit = this.textEdit;
			// 
			// multiEditorRowProperties14
			// 
			resources.ApplyResources(this.multiEditorRowProperties14, StringLookup.Get(861098664));
			this.multiEditorRowProperties14.FieldName = StringLookup.Get(861033891);
			this.multiEditorRowProperties14.RowEdit = this.textEdit;
			// 
			// multiEditorRowProperties15
			// 
			resources.ApplyResources(this.multiEditorRowProperties15, StringLookup.Get(861098721));
			this.multiEditorRowProperties15.FieldName = StringLookup.Get(861033908);
			this.multiEditorRowProperties15.RowEdit = this.inputEdit1;
			// 
			// multiEditorRowProperties16
			// 
			resources.ApplyResources(this.multiEditorRowProperties16, StringLookup.Get(861099460));
			this.multiEditorRowProperties16.FieldName = StringLookup.Get(861126569);
			this.multiEditorRowProperties16.RowEdit = this.imageComboBox7;
			// 
			// imageComboBox7
			// 
			resources.ApplyResources(this.imageComboBox7, StringLookup.Get(861033859));
			this.imageComboBox7.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.Get(861033879)))))});
			this.imageComboBox7.ImmediatePopup = true;
			this.imageComboBox7.Name = StringLookup.Get(861033859);
			this.imageComboBox7.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.imageComboBox7.SmallImages = this.imageCollection1;
			// 
			// multiEditorRowProperties17
			// 
			resources.ApplyResources(this.multiEditorRowProperties17, StringLookup.Get(861099329));
			this.multiEditorRowProperties17.FieldName = StringLookup.Get(861033971);
			this.multiEditorRowProperties17.RowEdit = this.lookDynEditor3;
			// 
			// lookDynEditor3
			// 
			resources.ApplyResources(this.lookDynEditor3, StringLookup.Get(861033927));
			this.lookDynEditor3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.Get(861033769)))))});
			this.lookDynEditor3.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringLookup.Get(861033779)), resources.GetString(StringLookup.Get(861033757)), ((int)(resources.GetObject(StringLookup.Get(861033848)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringLookup.Get(861033795)))), resources.GetString(StringLookup.Get(861033646)), ((bool)(resources.GetObject(StringLookup.Get(861033609)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringLookup.Get(861033620))))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringLookup.Get(861033727)), resources.GetString(StringLookup.Get(861033690)), ((int)(resources.GetObject(StringLookup.Get(861033509)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringLookup.Get(861033472)))), resources.GetString(StringLookup.Get(861033580)), ((bool)(resources.GetObject(StringLookup.Get(861033544)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringLookup.Get(861033556)))))});
			this.lookDynEditor3.DataSource = this.bindingSource3;
			this.lookDynEditor3.DisplayMember = StringLookup.Get(861095686);
			this.lookDynEditor3.DropDownRows = 15;
			this.lookDynEditor3.Name = StringLookup.Get(861033927);
			this.lookDynEditor3.PopupWidth = 200;
			this.lookDynEditor3.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.lookDynEditor3.ValueMember = StringLookup.Get(861095701);
			// 
			// bindingSource3
			// 
			this.bindingSource3.DataMember = StringLookup.Get(861095778);
			this.bindingSource3.DataSource = this.dsCode;
			// 
			// multiEditorRowProperties18
			// 
			resources.ApplyResources(this.multiEditorRowProperties18, StringLookup.Get(861099149));
			this.multiEditorRowProperties18.FieldName = StringLookup.Get(861034416);
			this.multiEditorRowProperties18.RowEdit = this.lookDynEditor4;
			// 
			// lookDynEditor4
			// 
			resources.ApplyResources(this.lookDynEditor4, StringLookup.Get(861034373));
			this.lookDynEditor4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.Get(861034472)))))});
			this.lookDynEditor4.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringLookup.Get(861034483)), resources.GetString(StringLookup.Get(861034462)), ((int)(resources.GetObject(StringLookup.Get(861034298)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringLookup.Get(861034246)))), resources.GetString(StringLookup.Get(861034338)), ((bool)(resources.GetObject(StringLookup.Get(861034318)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringLookup.Get(861034154))))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringLookup.Get(861034166)), resources.GetString(StringLookup.Get(861034130)), ((int)(resources.GetObject(StringLookup.Get(861034238)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringLookup.Get(861034202)))), resources.GetString(StringLookup.Get(861034023)), ((bool)(resources.GetObject(StringLookup.Get(861033988)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringLookup.Get(861034081)))))});
			this.lookDynEditor4.DataSource = this.bindingSource4;
			this.lookDynEditor4.DisplayMember = StringLookup.Get(861095686);
			this.lookDynEditor4.DropDownRows = 15;
			this.lookDynEditor4.Name = StringLookup.Get(861034373);
			this.lookDynEditor4.PopupWidth = 200;
			this.lookDynEditor4.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.lookDynEditor4.ValueMember = StringLookup.Get(861095701);
			// 
			// bindingSource4
			// 
			this.bindingSource4.DataMember = StringLookup.Get(861095778);
			this.bindingSource4.DataSource = this.dsCode;
			// 
			// multiEditorRowProperties19
			// 
			resources.ApplyResources(this.multiEditorRowProperties19, StringLookup.Get(861099258));
			this.multiEditorRowProperties19.FieldName = StringLookup.Get(861034062);
			this.multiEditorRowProperties19.RowEdit = this.lookDynEditor5;
			// 
			// lookDynEditor5
			// 
			resources.ApplyResources(this.lookDynEditor5, StringLookup.Get(861034079));
			this.lookDynEditor5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.Get(861039013)))))});
			this.lookDynEditor5.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringLookup.Get(861038979)), resources.GetString(StringLookup.Get(861039073)), ((int)(resources.GetObject(StringLookup.Get(861039040)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringLookup.Get(861038895)))), resources.GetString(StringLookup.Get(861038862)), ((bool)(resources.GetObject(StringLookup.Get(861038957)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringLookup.Get(861038924))))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringLookup.Get(861038763)), resources.GetString(StringLookup.Get(861038730)), ((int)(resources.GetObject(StringLookup.Get(861038825)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringLookup.Get(861038792)))), resources.GetString(StringLookup.Get(861038632)), ((bool)(resources.GetObject(StringLookup.Get(861038600)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringLookup.Get(861038696)))))});
			this.lookDynEditor5.DataSource = this.bindingSource5;
			this.lookDynEditor5.DisplayMember = StringLookup.Get(861095686);
			this.lookDynEditor5.DropDownRows = 15;
			this.lookDynEditor5.Name = StringLookup.Get(861034079);
			this.lookDynEditor5.PopupWidth = 200;
			this.lookDynEditor5.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.lookDynEditor5.ValueMember = StringLookup.Get(861095701);
			// 
			// bindingSource5
			// 
			this.bindingSource5.DataMember = StringLookup.Get(861095778);
			this.bindingSource5.DataSource = this.dsCode;
			// 
			// multiEditorRowProperties20
			// 
			resources.ApplyResources(this.multiEditorRowProperties20, StringLookup.Get(861099050));
			this.multiEditorRowProperties20.FieldName = StringLookup.Get(861038664);
			this.multiEditorRowProperties20.RowEdit = this.lookDynEditor6;
			// 
			// lookDynEditor6
			// 
			resources.ApplyResources(this.lookDynEditor6, StringLookup.Get(861038681));
			this.lookDynEditor6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.Get(861039534)))))});
			this.lookDynEditor6.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringLookup.Get(861039499)), resources.GetString(StringLookup.Get(861039592)), ((int)(resources.GetObject(StringLookup.Get(861039606)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringLookup.Get(861039572)))), resources.GetString(StringLookup.Get(861039410)), ((bool)(resources.GetObject(StringLookup.Get(861039376)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringLookup.Get(861039486))))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringLookup.Get(861039452)), resources.GetString(StringLookup.Get(861039290)), ((int)(resources.GetObject(StringLookup.Get(861039256)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringLookup.Get(861039334)))), resources.GetString(StringLookup.Get(861039301)), ((bool)(resources.GetObject(StringLookup.Get(861039140)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringLookup.Get(861039107)))))});
			this.lookDynEditor6.DataSource = this.bindingSource6;
			this.lookDynEditor6.DisplayMember = StringLookup.Get(861095686);
			this.lookDynEditor6.DropDownRows = 15;
			this.lookDynEditor6.Name = StringLookup.Get(861038681);
			this.lookDynEditor6.PopupWidth = 200;
			this.lookDynEditor6.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.lookDynEditor6.ValueMember = StringLookup.Get(861095701);
			// 
			// bindingSource6
			// 
			this.bindingSource6.DataMember = StringLookup.Get(861095778);
			this.bindingSource6.DataSource = this.dsCode;
			// 
			// multiEditorRowProperties21
			// 
			resources.ApplyResources(this.multiEditorRowProperties21, StringLookup.Get(861099032));
			this.multiEditorRowProperties21.FieldName = StringLookup.Get(861039202);
			this.multiEditorRowProperties21.RowEdit = this.imageComboBox5;
			// 
			// imageComboBox5
			// 
			resources.ApplyResources(this.imageComboBox5, StringLookup.Get(861039217));
			this.imageComboBox5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.Get(861039172)))))});
			this.imageComboBox5.Name = StringLookup.Get(861039217);
			this.imageComboBox5.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			// 
			// multiEditorRowProperties22
			// 
			resources.ApplyResources(this.multiEditorRowProperties22, StringLookup.Get(861099125));
			this.multiEditorRowProperties22.FieldName = StringLookup.Get(861040047);
			this.multiEditorRowProperties22.RowEdit = this.imageComboBox5;
			// 
			// multiEditorRowProperties23
			// 
			resources.ApplyResources(this.multiEditorRowProperties23, StringLookup.Get(861099942));
			this.multiEditorRowProperties23.FieldName = StringLookup.Get(861040048);
			this.multiEditorRowProperties23.RowEdit = this.imageComboBox4;
			// 
			// imageComboBox4
			// 
			resources.ApplyResources(this.imageComboBox4, StringLookup.Get(861040003));
			this.imageComboBox4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.Get(861040021)))))});
			this.imageComboBox4.Name = StringLookup.Get(861040003);
			this.imageComboBox4.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.imageComboBox4.SmallImages = this.imageCollection3;
			// 
			// imageCollection3
			// 
			resources.ApplyResources(this.imageCollection3, StringLookup.Get(861040127));
			this.imageCollection3.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringLookup.Get(861040065))));
			// 
			// multiEditorRowProperties24
			// 
			resources.ApplyResources(this.multiEditorRowProperties24, StringLookup.Get(861039919));
			this.multiEditorRowProperties24.RowEdit = this.textEdit;
			// 
			// imageComboBox6
			// 
			resources.ApplyResources(this.imageComboBox6, StringLookup.Get(861039872));
			this.imageComboBox6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.Get(861039890)))))});
			this.imageComboBox6.Name = StringLookup.Get(861039872);
			this.imageComboBox6.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			// 
			// multiEditorRowProperties25
			// 
			resources.ApplyResources(this.multiEditorRowProperties25, StringLookup.Get(861099817));
			this.multiEditorRowProperties25.FieldName = StringLookup.Get(861039996);
			this.multiEditorRowProperties25.RowEdit = this.imageComboBox9;
			// 
			// imageComboBox9
			// 
			resources.ApplyResources(this.imageComboBox9, StringLookup.Get(861039949));
			this.imageComboBox9.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.Get(861039953)))))});
			this.imageComboBox9.Name = StringLookup.Get(861039949);
			this.imageComboBox9.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			// 
			// multiEditorRowProperties26
			// 
			resources.ApplyResources(this.multiEditorRowProperties26, StringLookup.Get(861104604));
			this.multiEditorRowProperties26.FieldName = StringLookup.Get(861039805);
			this.multiEditorRowProperties26.RowEdit = this.imageComboBox9;
			// 
			// multiEditorRowProperties27
			// 
			resources.ApplyResources(this.multiEditorRowProperties27, StringLookup.Get(861104864));
			this.multiEditorRowProperties27.FieldName = StringLookup.Get(861039758);
			this.multiEditorRowProperties27.RowEdit = this.imageComboBox9;
			// 
			// multiEditorRowProperties28
			// 
			resources.ApplyResources(this.multiEditorRowProperties28, StringLookup.Get(861104742));
			this.multiEditorRowProperties28.FieldName = StringLookup.Get(861039761);
			this.multiEditorRowProperties28.RowEdit = this.imageComboBox9;
			// 
			// multiEditorRowProperties29
			// 
			resources.ApplyResources(this.multiEditorRowProperties29, StringLookup.Get(861104727));
			this.multiEditorRowProperties29.FieldName = StringLookup.Get(861039843);
			this.multiEditorRowProperties29.RowEdit = this.imageComboBox9;
			// 
			// multiEditorRowProperties30
			// 
			resources.ApplyResources(this.multiEditorRowProperties30, StringLookup.Get(861105988));
			this.multiEditorRowProperties30.FieldName = StringLookup.Get(861039863);
			this.multiEditorRowProperties30.RowEdit = this.imageComboBox9;
			// 
			// multiEditorRowProperties31
			// 
			resources.ApplyResources(this.multiEditorRowProperties31, StringLookup.Get(861102095));
			this.multiEditorRowProperties31.FieldName = StringLookup.Get(861077773);
			this.multiEditorRowProperties31.RowEdit = this.inputEdit5;
			// 
			// inputEdit5
			// 
			resources.ApplyResources(this.inputEdit5, StringLookup.Get(861077786));
			this.inputEdit5.InputData = Caltevan.XtraEditors.InputData.UserDefined;
			this.inputEdit5.InputFilter = StringLookup.Get(861080083);
			this.inputEdit5.MaxLength = 6;
			this.inputEdit5.Name = StringLookup.Get(861077786);
			// 
			// multiEditorRowProperties32
			// 
			resources.ApplyResources(this.multiEditorRowProperties32, StringLookup.Get(861103561));
			this.multiEditorRowProperties32.FieldName = StringLookup.Get(861077836);
			this.multiEditorRowProperties32.RowEdit = this.inputEdit2;
			// 
			// multiEditorRowProperties33
			// 
			resources.ApplyResources(this.multiEditorRowProperties33, StringLookup.Get(861103418));
			this.multiEditorRowProperties33.FieldName = StringLookup.Get(861077690);
			this.multiEditorRowProperties33.RowEdit = this.inputEdit7;
			// 
			// inputEdit7
			// 
			resources.ApplyResources(this.inputEdit7, StringLookup.Get(861077642));
			this.inputEdit7.InputData = Caltevan.XtraEditors.InputData.UserDefined;
			this.inputEdit7.InputFilter = StringLookup.Get(861080083);
			this.inputEdit7.InputFormat = StringLookup.Get(861077661);
			this.inputEdit7.MaxLength = 7;
			this.inputEdit7.Name = StringLookup.Get(861077642);
			// 
			// multiEditorRowProperties34
			// 
			resources.ApplyResources(this.multiEditorRowProperties34, StringLookup.Get(861103470));
			this.multiEditorRowProperties34.FieldName = StringLookup.Get(861077710);
			this.multiEditorRowProperties34.RowEdit = this.inputEdit7;
			// 
			// multiEditorRowProperties35
			// 
			resources.ApplyResources(this.multiEditorRowProperties35, StringLookup.Get(861103957));
			this.multiEditorRowProperties35.FieldName = StringLookup.Get(861077566);
			this.multiEditorRowProperties35.RowEdit = this.inputEdit5;
			// 
			// multiEditorRowProperties36
			// 
			resources.ApplyResources(this.multiEditorRowProperties36, StringLookup.Get(861103768));
			this.multiEditorRowProperties36.FieldName = StringLookup.Get(861077612);
			this.multiEditorRowProperties36.RowEdit = this.inputEdit5;
			// 
			// multiEditorRowProperties37
			// 
			resources.ApplyResources(this.multiEditorRowProperties37, StringLookup.Get(861108699));
			this.multiEditorRowProperties37.FieldName = StringLookup.Get(861077594);
			this.multiEditorRowProperties37.RowEdit = this.inputEdit5;
			// 
			// multiEditorRowProperties38
			// 
			resources.ApplyResources(this.multiEditorRowProperties38, StringLookup.Get(861109161));
			this.multiEditorRowProperties38.FieldName = StringLookup.Get(861078408);
			this.multiEditorRowProperties38.RowEdit = this.inputEdit5;
			// 
			// multiEditorRowProperties39
			// 
			resources.ApplyResources(this.multiEditorRowProperties39, StringLookup.Get(861109629));
			this.multiEditorRowProperties39.FieldName = StringLookup.Get(861109808);
			// 
			// multiEditorRowProperties40
			// 
			resources.ApplyResources(this.multiEditorRowProperties40, StringLookup.Get(861109983));
			this.multiEditorRowProperties40.FieldName = StringLookup.Get(861109871);
			this.multiEditorRowProperties40.RowEdit = this.inputEdit3;
			// 
			// multiEditorRowProperties4
			// 
			resources.ApplyResources(this.multiEditorRowProperties4, StringLookup.Get(861100791));
			this.multiEditorRowProperties4.FieldName = StringLookup.Get(861126623);
			this.multiEditorRowProperties4.RowEdit = this.imageComboBox4;
			// 
			// multiEditorRowProperties5
			// 
			resources.ApplyResources(this.multiEditorRowProperties5, StringLookup.Get(861100759));
			this.multiEditorRowProperties5.FieldName = StringLookup.Get(861039832);
			this.multiEditorRowProperties5.RowEdit = this.lookDynEditor2;
			// 
			// lookDynEditor2
			// 
			resources.ApplyResources(this.lookDynEditor2, StringLookup.Get(861103441));
			this.lookDynEditor2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.Get(861103268)))))});
			this.lookDynEditor2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringLookup.Get(861103247)), resources.GetString(StringLookup.Get(861103338)), ((int)(resources.GetObject(StringLookup.Get(861103350)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringLookup.Get(861103314)))), resources.GetString(StringLookup.Get(861103166)), ((bool)(resources.GetObject(StringLookup.Get(861103130)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringLookup.Get(861103206)))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject(StringLookup.Get(861103170))))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringLookup.Get(861104046)), resources.GetString(StringLookup.Get(861104010)), ((int)(resources.GetObject(StringLookup.Get(861104022)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringLookup.Get(861104115)))), resources.GetString(StringLookup.Get(861104080)), ((bool)(resources.GetObject(StringLookup.Get(861103933)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringLookup.Get(861103898)))))});
			this.lookDynEditor2.DataSource = this.bindingSource2;
			this.lookDynEditor2.DisplayMember = StringLookup.Get(861103975);
			this.lookDynEditor2.DropDownRows = 18;
			this.lookDynEditor2.Name = StringLookup.Get(861103441);
			this.lookDynEditor2.PopupWidth = 350;
			this.lookDynEditor2.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.lookDynEditor2.ValueMember = StringLookup.Get(861103990);
			// 
			// bindingSource2
			// 
			this.bindingSource2.DataMember = StringLookup.Get(861103941);
			this.bindingSource2.DataSource = this.dsCode;
			// 
			// multiEditorRowProperties6
			// 
			resources.ApplyResources(this.multiEditorRowProperties6, StringLookup.Get(861100599));
			this.multiEditorRowProperties6.FieldName = StringLookup.Get(861126449);
			this.multiEditorRowProperties6.RowEdit = this.inputEdit1;
			// 
			// multiEditorRowProperties7
			// 
			resources.ApplyResources(this.multiEditorRowProperties7, StringLookup.Get(861100647));
			this.multiEditorRowProperties7.FieldName = StringLookup.Get(861126418);
			this.multiEditorRowProperties7.RowEdit = this.inputEdit1;
			// 
			// multiEditorRowProperties8
			// 
			resources.ApplyResources(this.multiEditorRowProperties8, StringLookup.Get(861100615));
			this.multiEditorRowProperties8.FieldName = StringLookup.Get(861039656);
			this.multiEditorRowProperties8.RowEdit = this.inputEdit4;
			// 
			// inputEdit4
			// 
			resources.ApplyResources(this.inputEdit4, StringLookup.Get(861039654));
			this.inputEdit4.InputData = Caltevan.XtraEditors.InputData.Real;
			this.inputEdit4.Name = StringLookup.Get(861039654);
			// 
			// multiEditorRowProperties9
			// 
			resources.ApplyResources(this.multiEditorRowProperties9, StringLookup.Get(861101958));
			this.multiEditorRowProperties9.FieldName = StringLookup.Get(861039669);
			this.multiEditorRowProperties9.RowEdit = this.inputEdit4;
			// 
			// gridColumn24
			// 
			resources.ApplyResources(this.gridColumn24, StringLookup.Get(861126496));
			this.gridColumn24.FieldName = StringLookup.Get(861126518);
			this.gridColumn24.Name = StringLookup.Get(861126496);
			// 
			// imageComboBox1
			// 
			resources.ApplyResources(this.imageComboBox1, StringLookup.Get(861039619));
			this.imageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.Get(861039638)))))});
			this.imageComboBox1.ImmediatePopup = true;
			this.imageComboBox1.Name = StringLookup.Get(861039619);
			this.imageComboBox1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			// 
			// inspectionData
			// 
			this.inspectionData.DataSetName = StringLookup.Get(861039729);
			this.inspectionData.EnforceConstraints = false;
			this.inspectionData.Locale = new System.Globalization.CultureInfo(StringLookup.Get(861095747));
			this.inspectionData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// editorRow1
			// 
			this.editorRow1.Appearance.Options.UseTextOptions = true;
			this.editorRow1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			resources.ApplyResources(this.editorRow1, StringLookup.Get(861039705));
			this.editorRow1.Properties.Caption = resources.GetString(StringLookup.Get(861040554));
			this.editorRow1.Properties.FieldName = StringLookup.Get(861094908);
			// 
			// editorRow2
			// 
			resources.ApplyResources(this.editorRow2, StringLookup.Get(861040526));
			this.editorRow2.Properties.Caption = resources.GetString(StringLookup.Get(861040542));
			this.editorRow2.Properties.FieldName = StringLookup.Get(861122878);
			// 
			// editorRow3
			// 
			resources.ApplyResources(this.editorRow3, StringLookup.Get(861040625));
			this.editorRow3.Properties.Caption = resources.GetString(StringLookup.Get(861040580));
			this.editorRow3.Properties.FieldName = StringLookup.Get(861099786);
			this.editorRow3.Properties.RowEdit = this.gridLookupEditor;
			// 
			// gridLookupEditor
			// 
			this.gridLookupEditor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.Get(861099886))))),
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.gridLookupEditor.DataSource = this.seekBindingSource;
			this.gridLookupEditor.DisplayMember = StringLookup.Get(861096336);
			this.gridLookupEditor.ImmediatePopup = true;
			this.gridLookupEditor.Name = StringLookup.Get(861099802);
			resources.ApplyResources(this.gridLookupEditor, StringLookup.Get(861099802));
			this.gridLookupEditor.PopupFormSize = new System.Drawing.Size(750, 0);
			this.gridLookupEditor.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lookDynEditor1,
            this.imageComboBox3});
			this.gridLookupEditor.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.gridLookupEditor.ValueMember = StringLookup.Get(861099786);
			this.gridLookupEditor.View = this.gridView;
			// 
			// seekBindingSource
			// 
			this.seekBindingSource.DataMember = StringLookup.Get(861099850);
			this.seekBindingSource.DataSource = this.dsCode;
			// 
			// lookDynEditor1
			// 
			this.lookDynEditor1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.Get(861099692)))))});
			this.lookDynEditor1.DataSource = this.lookBindingSource;
			this.lookDynEditor1.DisplayMember = StringLookup.Get(861099701);
			this.lookDynEditor1.Name = StringLookup.Get(861099867);
			resources.ApplyResources(this.lookDynEditor1, StringLookup.Get(861099867));
			this.lookDynEditor1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			this.lookDynEditor1.ValueMember = StringLookup.Get(861099655);
			// 
			// lookBindingSource
			// 
			this.lookBindingSource.DataMember = StringLookup.Get(861099753);
			this.lookBindingSource.DataSource = this.dsCode;
			// 
			// imageComboBox3
			// 
			resources.ApplyResources(this.imageComboBox3, StringLookup.Get(861099751));
			this.imageComboBox3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.Get(861099726)))))});
			this.imageComboBox3.Name = StringLookup.Get(861099751);
			this.imageComboBox3.SmallImages = this.imageCollection2;
			// 
			// imageCollection2
			// 
			resources.ApplyResources(this.imageCollection2, StringLookup.Get(861099565));
			this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringLookup.Get(861099572))));
			// 
			// gridView
			// 
			this.gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8});
			this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridView.Name = StringLookup.Get(861099543);
			this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridView.OptionsCustomization.AllowColumnMoving = false;
			this.gridView.OptionsCustomization.AllowFilter = false;
			this.gridView.OptionsCustomization.AllowGroup = false;
			this.gridView.OptionsMenu.EnableColumnMenu = false;
			this.gridView.OptionsMenu.EnableFooterMenu = false;
			this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.OptionsView.ShowIndicator = false;
			this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn4, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// gridColumn4
			// 
			resources.ApplyResources(this.gridColumn4, StringLookup.Get(861099647));
			this.gridColumn4.FieldName = StringLookup.Get(861096336);
			this.gridColumn4.Name = StringLookup.Get(861099647);
			// 
			// gridColumn5
			// 
			resources.ApplyResources(this.gridColumn5, StringLookup.Get(861099588));
			this.gridColumn5.FieldName = StringLookup.Get(861104557);
			this.gridColumn5.Name = StringLookup.Get(861099588);
			// 
			// gridColumn6
			// 
			resources.ApplyResources(this.gridColumn6, StringLookup.Get(861104563));
			this.gridColumn6.FieldName = StringLookup.Get(861104519);
			this.gridColumn6.Name = StringLookup.Get(861104563);
			// 
			// gridColumn7
			// 
			resources.ApplyResources(this.gridColumn7, StringLookup.Get(861104616));
			this.gridColumn7.ColumnEdit = this.lookDynEditor1;
			this.gridColumn7.FieldName = StringLookup.Get(861099655);
			this.gridColumn7.Name = StringLookup.Get(861104616);
			// 
			// gridColumn8
			// 
			resources.ApplyResources(this.gridColumn8, StringLookup.Get(861104638));
			this.gridColumn8.ColumnEdit = this.imageComboBox3;
			this.gridColumn8.FieldName = StringLookup.Get(861104591);
			this.gridColumn8.Name = StringLookup.Get(861104638);
			// 
			// editorRow4
			// 
			resources.ApplyResources(this.editorRow4, StringLookup.Get(861040442));
			this.editorRow4.Properties.Caption = resources.GetString(StringLookup.Get(861040399));
			this.editorRow4.Properties.FieldName = StringLookup.Get(861117626);
			this.editorRow4.Properties.RowEdit = this.memoEditor1;
			// 
			// memoEditor1
			// 
			this.memoEditor1.AcceptsTab = false;
			resources.ApplyResources(this.memoEditor1, StringLookup.Get(861098633));
			this.memoEditor1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.Get(861098649)))))});
			this.memoEditor1.Name = StringLookup.Get(861098633);
			this.memoEditor1.PopupFormSize = new System.Drawing.Size(600, 200);
			this.memoEditor1.ShowIcon = false;
			// 
			// editorRow5
			// 
			resources.ApplyResources(this.editorRow5, StringLookup.Get(861040487));
			this.editorRow5.Properties.Caption = resources.GetString(StringLookup.Get(861040456));
			this.editorRow5.Properties.FieldName = StringLookup.Get(861093978);
			this.editorRow5.Properties.RowEdit = this.memoEditor1;
			// 
			// gridColumn1
			// 
			resources.ApplyResources(this.gridColumn1, StringLookup.Get(861125830));
			this.gridColumn1.FieldName = StringLookup.Get(861094908);
			this.gridColumn1.Name = StringLookup.Get(861125830);
			// 
			// gridColumn2
			// 
			resources.ApplyResources(this.gridColumn2, StringLookup.Get(861035305));
			this.gridColumn2.FieldName = StringLookup.Get(861085071);
			this.gridColumn2.Name = StringLookup.Get(861035305);
			// 
			// gridColumn3
			// 
			resources.ApplyResources(this.gridColumn3, StringLookup.Get(861113964));
			this.gridColumn3.ColumnEdit = this.buttonInputEdit;
			this.gridColumn3.FieldName = StringLookup.Get(861125748);
			this.gridColumn3.Name = StringLookup.Get(861113964);
			this.gridColumn3.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
			this.gridColumn3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject(StringLookup.Get(861040300)))))});
			// 
			// buttonInputEdit
			// 
			resources.ApplyResources(this.buttonInputEdit, StringLookup.Get(861082498));
			this.buttonInputEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.buttonInputEdit.Mask.EditMask = resources.GetString(StringLookup.Get(861040308));
			this.buttonInputEdit.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject(StringLookup.Get(861040274))));
			this.buttonInputEdit.Name = StringLookup.Get(861082498);
			// 
			// persistentRepository
			// 
			this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.gridLookupEditor,
            this.lookDynEditor1,
            this.imageComboBox1,
            this.imageComboBox2,
            this.inputEdit1,
            this.memoEditor1,
            this.buttonInputEdit,
            this.inputEdit2,
            this.inputEdit3,
            this.inputEdit4,
            this.imageComboBox4,
            this.lookDynEditor2,
            this.inputEdit5,
            this.memoEditor2,
            this.imageComboBox5,
            this.imageComboBox6,
            this.lookDynEditor3,
            this.lookDynEditor4,
            this.lookDynEditor5,
            this.lookDynEditor6,
            this.lookDynEditor7,
            this.textEdit,
            this.popupContainerEdit,
            this.imageComboBox7,
            this.imageEdit,
            this.inputEdit6,
            this.imageComboBox8,
            this.imageComboBox9,
            this.lookDynEditor8,
            this.inputEdit7,
            this.inputEdit8});
			// 
			// memoEditor2
			// 
			this.memoEditor2.AcceptsReturn = false;
			this.memoEditor2.AcceptsTab = false;
			resources.ApplyResources(this.memoEditor2, StringLookup.Get(861104650));
			this.memoEditor2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.Get(861104668)))))});
			this.memoEditor2.Name = StringLookup.Get(861104650);
			this.memoEditor2.PopupFormSize = new System.Drawing.Size(600, 200);
			this.memoEditor2.ShowIcon = false;
			// 
			// lookDynEditor7
			// 
			resources.ApplyResources(this.lookDynEditor7, StringLookup.Get(861040368));
			this.lookDynEditor7.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.Get(861040326)))))});
			this.lookDynEditor7.DataSource = this.bindingSource3;
			this.lookDynEditor7.DisplayMember = StringLookup.Get(861095463);
			this.lookDynEditor7.Name = StringLookup.Get(861040368);
			this.lookDynEditor7.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			this.lookDynEditor7.ValueMember = StringLookup.Get(861095701);
			// 
			// popupContainerEdit
			// 
			resources.ApplyResources(this.popupContainerEdit, StringLookup.Get(861040164));
			this.popupContainerEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.Get(861040183)))))});
			this.popupContainerEdit.Name = StringLookup.Get(861040164);
			this.popupContainerEdit.PopupControl = this.workPopup;
			this.popupContainerEdit.PopupFormSize = new System.Drawing.Size(250, 300);
			// 
			// workPopup
			// 
			resources.ApplyResources(this.workPopup, StringLookup.Get(861040146));
			this.workPopup.Name = StringLookup.Get(861040146);
			this.workPopup.Values = string.Empty;
			// 
			// imageEdit
			// 
			resources.ApplyResources(this.imageEdit, StringLookup.Get(861040226));
			this.imageEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.Get(861040245)))), resources.GetString(StringLookup.Get(861040208)), ((int)(resources.GetObject(StringLookup.Get(861036988)))), ((bool)(resources.GetObject(StringLookup.Get(861036952)))), ((bool)(resources.GetObject(StringLookup.Get(861037028)))), ((bool)(resources.GetObject(StringLookup.Get(861036992)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringLookup.Get(861036844)))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString(StringLookup.Get(861036808)), null, null, ((bool)(resources.GetObject(StringLookup.Get(861036820))))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.Get(861036912)))), resources.GetString(StringLookup.Get(861036892)), ((int)(resources.GetObject(StringLookup.Get(861036729)))), ((bool)(resources.GetObject(StringLookup.Get(861036678)))), ((bool)(resources.GetObject(StringLookup.Get(861036771)))), ((bool)(resources.GetObject(StringLookup.Get(861036736)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringLookup.Get(861036589)))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString(StringLookup.Get(861036554)), null, null, ((bool)(resources.GetObject(StringLookup.Get(861036567)))))});
			this.imageEdit.Name = StringLookup.Get(861040226);
			this.imageEdit.PictureStoreMode = DevExpress.XtraEditors.Controls.PictureStoreMode.ByteArray;
			this.imageEdit.PopupFormSize = new System.Drawing.Size(300, 300);
			this.imageEdit.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.imageEdit.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
			// 
			// inputEdit6
			// 
			this.inputEdit6.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861036660))));
			this.inputEdit6.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.inputEdit6, StringLookup.Get(861037474));
			this.inputEdit6.InputData = Caltevan.XtraEditors.InputData.All;
			this.inputEdit6.Name = StringLookup.Get(861037474);
			this.inputEdit6.ReadOnly = true;
			// 
			// imageComboBox8
			// 
			resources.ApplyResources(this.imageComboBox8, StringLookup.Get(861037451));
			this.imageComboBox8.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.Get(861037462)))))});
			this.imageComboBox8.Name = StringLookup.Get(861037451);
			this.imageComboBox8.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			// 
			// lookDynEditor8
			// 
			resources.ApplyResources(this.lookDynEditor8, StringLookup.Get(861138382));
			this.lookDynEditor8.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringLookup.Get(861138388)))))});
			this.lookDynEditor8.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringLookup.Get(861138226)), resources.GetString(StringLookup.Get(861138192)), ((int)(resources.GetObject(StringLookup.Get(861138303)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringLookup.Get(861138270)))), resources.GetString(StringLookup.Get(861138109)), ((bool)(resources.GetObject(StringLookup.Get(861138076)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringLookup.Get(861138171))))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringLookup.Get(861138138)), resources.GetString(StringLookup.Get(861137977)), ((int)(resources.GetObject(StringLookup.Get(861137944)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringLookup.Get(861138023)))), resources.GetString(StringLookup.Get(861137991)), ((bool)(resources.GetObject(StringLookup.Get(861138855)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringLookup.Get(861138823)))))});
			this.lookDynEditor8.DataSource = this.bindingSource8;
			this.lookDynEditor8.DisplayMember = StringLookup.Get(861095686);
			this.lookDynEditor8.DropDownRows = 12;
			this.lookDynEditor8.Name = StringLookup.Get(861138382);
			this.lookDynEditor8.PopupWidth = 300;
			this.lookDynEditor8.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.lookDynEditor8.ValueMember = StringLookup.Get(861095701);
			// 
			// bindingSource8
			// 
			this.bindingSource8.DataMember = StringLookup.Get(861095778);
			this.bindingSource8.DataSource = this.dsCode;
			// 
			// inputEdit8
			// 
			this.inputEdit8.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861037513))));
			this.inputEdit8.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.inputEdit8, StringLookup.Get(861037356));
			this.inputEdit8.Name = StringLookup.Get(861037356);
			this.inputEdit8.ReadOnly = true;
			// 
			// inspectionSeekData
			// 
			this.inspectionSeekData.DataSetName = StringLookup.Get(861037370);
			this.inspectionSeekData.EnforceConstraints = false;
			this.inspectionSeekData.Locale = new System.Globalization.CultureInfo(StringLookup.Get(861095747));
			this.inspectionSeekData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// inspectionBindingSource
			// 
			this.inspectionBindingSource.DataMember = StringLookup.Get(861036222);
			this.inspectionBindingSource.DataSource = this.inspectionData;
			// 
			// multiEditorRow1
			// 
			resources.ApplyResources(this.multiEditorRow1, StringLookup.Get(861111001));
			this.multiEditorRow1.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties10,
            this.multiEditorRowProperties11});
			// 
			// gridColumn9
			// 
			this.gridColumn9.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861037318))));
			this.gridColumn9.AppearanceCell.Options.HighPriority = true;
			this.gridColumn9.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.gridColumn9, StringLookup.Get(861035332));
			this.gridColumn9.FieldName = StringLookup.Get(861033042);
			this.gridColumn9.Name = StringLookup.Get(861035332);
			this.gridColumn9.OptionsColumn.AllowEdit = false;
			this.gridColumn9.OptionsColumn.AllowFocus = false;
			this.gridColumn9.OptionsColumn.ReadOnly = true;
			// 
			// gridColumn10
			// 
			resources.ApplyResources(this.gridColumn10, StringLookup.Get(861037426));
			this.gridColumn10.FieldName = StringLookup.Get(861094908);
			this.gridColumn10.Name = StringLookup.Get(861037426);
			// 
			// gridColumn11
			// 
			resources.ApplyResources(this.gridColumn11, StringLookup.Get(861037380));
			this.gridColumn11.FieldName = StringLookup.Get(861122878);
			this.gridColumn11.Name = StringLookup.Get(861037380);
			// 
			// gridColumn12
			// 
			resources.ApplyResources(this.gridColumn12, StringLookup.Get(861037396));
			this.gridColumn12.ColumnEdit = this.inputEdit1;
			this.gridColumn12.FieldName = StringLookup.Get(861032963);
			this.gridColumn12.Name = StringLookup.Get(861037396);
			// 
			// gridColumn13
			// 
			resources.ApplyResources(this.gridColumn13, StringLookup.Get(861037223));
			this.gridColumn13.ColumnEdit = this.imageComboBox2;
			this.gridColumn13.FieldName = StringLookup.Get(861033165);
			this.gridColumn13.Name = StringLookup.Get(861037223);
			// 
			// multiEditorRow2
			// 
			this.multiEditorRow2.Appearance.Options.UseTextOptions = true;
			this.multiEditorRow2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			resources.ApplyResources(this.multiEditorRow2, StringLookup.Get(861112111));
			this.multiEditorRow2.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties1,
            this.multiEditorRowProperties2,
            this.multiEditorRowProperties3});
			// 
			// gridColumn14
			// 
			this.gridColumn14.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn14.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			resources.ApplyResources(this.gridColumn14, StringLookup.Get(861037196));
			this.gridColumn14.ColumnEdit = this.inputEdit2;
			this.gridColumn14.FieldName = StringLookup.Get(861033186);
			this.gridColumn14.Name = StringLookup.Get(861037196);
			// 
			// action1
			// 
			this.action1.Checked = false;
			this.action1.Enabled = true;
			resources.ApplyResources(this.action1, StringLookup.Get(861037213));
			this.action1.Shortcut = System.Windows.Forms.Shortcut.None;
			this.action1.Visible = true;
			// 
			// collectionSeekData
			// 
			this.collectionSeekData.DataSetName = StringLookup.Get(861034643);
			this.collectionSeekData.EnforceConstraints = false;
			this.collectionSeekData.Locale = new System.Globalization.CultureInfo(StringLookup.Get(861095747));
			this.collectionSeekData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// splitter
			// 
			resources.ApplyResources(this.splitter, StringLookup.Get(861037295));
			this.splitter.Name = StringLookup.Get(861037295);
			this.splitter.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.panel1.BorderSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom;
			this.panel1.Controls.Add(this.verticalGrid);
			this.panel1.Controls.Add(this.headerPanel);
			resources.ApplyResources(this.panel1, StringLookup.Get(861037297));
			this.panel1.Name = StringLookup.Get(861037297);
			// 
			// verticalGrid
			// 
			this.verticalGrid.Appearance.BandBorder.Options.UseBackColor = true;
			this.verticalGrid.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861037249))));
			this.verticalGrid.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861037116))));
			this.verticalGrid.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringLookup.Get(861037160))));
			this.verticalGrid.Appearance.Empty.Options.UseBackColor = true;
			this.verticalGrid.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861037126))));
			this.verticalGrid.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861038006))));
			this.verticalGrid.Appearance.FocusedRow.Options.UseBackColor = true;
			this.verticalGrid.Appearance.FocusedRow.Options.UseForeColor = true;
			this.verticalGrid.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861038054))));
			this.verticalGrid.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861037868))));
			this.verticalGrid.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.verticalGrid.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.verticalGrid.Appearance.ReadOnlyRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861037842))));
			this.verticalGrid.Appearance.ReadOnlyRow.Options.UseForeColor = true;
			this.verticalGrid.Appearance.RowHeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861037891))));
			this.verticalGrid.Appearance.RowHeaderPanel.Options.UseBackColor = true;
			resources.ApplyResources(this.verticalGrid, StringLookup.Get(861037751));
			this.verticalGrid.DataSource = this.bindingSource1;
			this.verticalGrid.ExternalRepository = this.persistentRepository;
			this.verticalGrid.MinimumSize = new System.Drawing.Size(10, 10);
			this.verticalGrid.Name = StringLookup.Get(861037751);
			this.verticalGrid.OptionsView.AutoScaleBands = true;
			this.verticalGrid.OptionsView.FixRowHeaderPanelWidth = true;
			this.verticalGrid.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.editorRow6,
            this.multiEditorRow15,
            this.multiEditorRow16,
            this.multiEditorRow17,
            this.categoryRow3,
            this.categoryRow2,
            this.categoryRow5,
            this.categoryRow4,
            this.categoryRow1,
            this.multiEditorRow22,
            this.editorRow9,
            this.multiEditorRow7});
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataMember = StringLookup.Get(861037703);
			this.bindingSource1.DataSource = this.inspectionData;
			// 
			// editorRow6
			// 
			resources.ApplyResources(this.editorRow6, StringLookup.Get(861037718));
			this.editorRow6.Properties.Caption = resources.GetString(StringLookup.Get(861037798));
			this.editorRow6.Properties.FieldName = StringLookup.Get(861036101);
			// 
			// multiEditorRow15
			// 
			this.multiEditorRow15.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861037785))));
			this.multiEditorRow15.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.multiEditorRow15, StringLookup.Get(861142958));
			this.multiEditorRow15.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties12,
            this.multiEditorRowProperties13});
			// 
			// multiEditorRow16
			// 
			this.multiEditorRow16.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861037621))));
			this.multiEditorRow16.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861037665))));
			this.multiEditorRow16.Appearance.Options.HighPriority = true;
			this.multiEditorRow16.Appearance.Options.UseBackColor = true;
			this.multiEditorRow16.Appearance.Options.UseForeColor = true;
			resources.ApplyResources(this.multiEditorRow16, StringLookup.Get(861141530));
			this.multiEditorRow16.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties14});
			// 
			// multiEditorRow17
			// 
			resources.ApplyResources(this.multiEditorRow17, StringLookup.Get(861037661));
			this.multiEditorRow17.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties15,
            this.multiEditorRowProperties16,
            this.multiEditorRowProperties41});
			// 
			// multiEditorRowProperties41
			// 
			resources.ApplyResources(this.multiEditorRowProperties41, StringLookup.Get(861109774));
			this.multiEditorRowProperties41.FieldName = StringLookup.Get(861126532);
			this.multiEditorRowProperties41.RowEdit = this.inputEdit6;
			// 
			// categoryRow3
			// 
			this.categoryRow3.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.multiEditorRow9,
            this.multiEditorRow10,
            this.multiEditorRow11});
			resources.ApplyResources(this.categoryRow3, StringLookup.Get(861038501));
			this.categoryRow3.Properties.Caption = resources.GetString(StringLookup.Get(861038472));
			// 
			// multiEditorRow9
			// 
			resources.ApplyResources(this.multiEditorRow9, StringLookup.Get(861142811));
			this.multiEditorRow9.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties17,
            this.multiEditorRowProperties18});
			// 
			// multiEditorRow10
			// 
			resources.ApplyResources(this.multiEditorRow10, StringLookup.Get(861142831));
			this.multiEditorRow10.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties19,
            this.multiEditorRowProperties20});
			// 
			// multiEditorRow11
			// 
			resources.ApplyResources(this.multiEditorRow11, StringLookup.Get(861038574));
			this.multiEditorRow11.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties21,
            this.multiEditorRowProperties22});
			// 
			// categoryRow2
			// 
			this.categoryRow2.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.multiEditorRow8,
            this.multiEditorRow14});
			resources.ApplyResources(this.categoryRow2, StringLookup.Get(861038581));
			this.categoryRow2.Properties.Caption = resources.GetString(StringLookup.Get(861038533));
			// 
			// multiEditorRow8
			// 
			resources.ApplyResources(this.multiEditorRow8, StringLookup.Get(861143001));
			this.multiEditorRow8.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties25,
            this.multiEditorRowProperties26,
            this.multiEditorRowProperties27});
			// 
			// multiEditorRow14
			// 
			resources.ApplyResources(this.multiEditorRow14, StringLookup.Get(861111890));
			this.multiEditorRow14.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties28,
            this.multiEditorRowProperties29,
            this.multiEditorRowProperties30});
			// 
			// categoryRow5
			// 
			this.categoryRow5.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.multiEditorRow18,
            this.multiEditorRow19,
            this.multiEditorRow20});
			resources.ApplyResources(this.categoryRow5, StringLookup.Get(861038392));
			this.categoryRow5.Properties.Caption = resources.GetString(StringLookup.Get(861038390));
			// 
			// multiEditorRow18
			// 
			resources.ApplyResources(this.multiEditorRow18, StringLookup.Get(861038359));
			this.multiEditorRow18.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties42,
            this.multiEditorRowProperties43});
			// 
			// multiEditorRowProperties42
			// 
			resources.ApplyResources(this.multiEditorRowProperties42, StringLookup.Get(861109839));
			this.multiEditorRowProperties42.FieldName = StringLookup.Get(861038438);
			this.multiEditorRowProperties42.RowEdit = this.imageComboBox6;
			// 
			// multiEditorRowProperties43
			// 
			resources.ApplyResources(this.multiEditorRowProperties43, StringLookup.Get(861106685));
			this.multiEditorRowProperties43.FieldName = StringLookup.Get(861038455);
			this.multiEditorRowProperties43.RowEdit = this.imageComboBox6;
			// 
			// multiEditorRow19
			// 
			resources.ApplyResources(this.multiEditorRow19, StringLookup.Get(861038424));
			this.multiEditorRow19.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties44,
            this.multiEditorRowProperties45});
			// 
			// multiEditorRowProperties44
			// 
			resources.ApplyResources(this.multiEditorRowProperties44, StringLookup.Get(861106459));
			this.multiEditorRowProperties44.FieldName = StringLookup.Get(861038423);
			this.multiEditorRowProperties44.RowEdit = this.imageComboBox8;
			// 
			// multiEditorRowProperties45
			// 
			resources.ApplyResources(this.multiEditorRowProperties45, StringLookup.Get(861142881));
			this.multiEditorRowProperties45.RowEdit = this.textEdit;
			// 
			// multiEditorRow20
			// 
			this.multiEditorRow20.Appearance.Options.UseTextOptions = true;
			this.multiEditorRow20.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			resources.ApplyResources(this.multiEditorRow20, StringLookup.Get(861038267));
			this.multiEditorRow20.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties46,
            this.multiEditorRowProperties47});
			// 
			// multiEditorRowProperties46
			// 
			resources.ApplyResources(this.multiEditorRowProperties46, StringLookup.Get(861106509));
			this.multiEditorRowProperties46.FieldName = StringLookup.Get(861038218);
			this.multiEditorRowProperties46.RowEdit = this.textEdit;
			// 
			// multiEditorRowProperties47
			// 
			resources.ApplyResources(this.multiEditorRowProperties47, StringLookup.Get(861106366));
			this.multiEditorRowProperties47.FieldName = StringLookup.Get(861038234);
			this.multiEditorRowProperties47.RowEdit = this.memoEditor2;
			// 
			// categoryRow4
			// 
			this.categoryRow4.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.editorRow7,
            this.multiEditorRow12,
            this.editorRow8});
			resources.ApplyResources(this.categoryRow4, StringLookup.Get(861038316));
			this.categoryRow4.Properties.Caption = resources.GetString(StringLookup.Get(861038330));
			// 
			// editorRow7
			// 
			resources.ApplyResources(this.editorRow7, StringLookup.Get(861038299));
			this.editorRow7.Properties.Caption = resources.GetString(StringLookup.Get(861038112));
			this.editorRow7.Properties.FieldName = StringLookup.Get(861038104);
			this.editorRow7.Properties.RowEdit = this.popupContainerEdit;
			// 
			// multiEditorRow12
			// 
			resources.ApplyResources(this.multiEditorRow12, StringLookup.Get(861142965));
			this.multiEditorRow12.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties23,
            this.multiEditorRowProperties24});
			// 
			// editorRow8
			// 
			resources.ApplyResources(this.editorRow8, StringLookup.Get(861038186));
			this.editorRow8.Properties.Caption = resources.GetString(StringLookup.Get(861038206));
			this.editorRow8.Properties.FieldName = StringLookup.Get(861038165);
			this.editorRow8.Properties.RowEdit = this.memoEditor2;
			// 
			// categoryRow1
			// 
			this.categoryRow1.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.multiEditorRow13,
            this.multiEditorRow21,
            this.multiEditorRow6});
			resources.ApplyResources(this.categoryRow1, StringLookup.Get(861043110));
			this.categoryRow1.Properties.Caption = resources.GetString(StringLookup.Get(861043084));
			// 
			// multiEditorRow13
			// 
			resources.ApplyResources(this.multiEditorRow13, StringLookup.Get(861043173));
			this.multiEditorRow13.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties31,
            this.multiEditorRowProperties32,
            this.multiEditorRowProperties33,
            this.multiEditorRowProperties34});
			// 
			// multiEditorRow21
			// 
			resources.ApplyResources(this.multiEditorRow21, StringLookup.Get(861142468));
			this.multiEditorRow21.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties48,
            this.multiEditorRowProperties49});
			// 
			// multiEditorRowProperties48
			// 
			resources.ApplyResources(this.multiEditorRowProperties48, StringLookup.Get(861108101));
			this.multiEditorRowProperties48.FieldName = StringLookup.Get(861116898);
			this.multiEditorRowProperties48.RowEdit = this.lookDynEditor8;
			// 
			// multiEditorRowProperties49
			// 
			resources.ApplyResources(this.multiEditorRowProperties49, StringLookup.Get(861107909));
			this.multiEditorRowProperties49.FieldName = StringLookup.Get(861116713);
			this.multiEditorRowProperties49.RowEdit = this.inputEdit5;
			// 
			// multiEditorRow6
			// 
			resources.ApplyResources(this.multiEditorRow6, StringLookup.Get(861112281));
			this.multiEditorRow6.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties35,
            this.multiEditorRowProperties36,
            this.multiEditorRowProperties37,
            this.multiEditorRowProperties38});
			// 
			// multiEditorRow22
			// 
			resources.ApplyResources(this.multiEditorRow22, StringLookup.Get(861043148));
			this.multiEditorRow22.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties50,
            this.multiEditorRowProperties51});
			// 
			// multiEditorRowProperties50
			// 
			resources.ApplyResources(this.multiEditorRowProperties50, StringLookup.Get(861079910));
			this.multiEditorRowProperties50.FieldName = StringLookup.Get(861122030);
			this.multiEditorRowProperties50.RowEdit = this.imageEdit;
			// 
			// multiEditorRowProperties51
			// 
			this.multiEditorRowProperties51.RowEdit = this.inputEdit8;
			// 
			// editorRow9
			// 
			resources.ApplyResources(this.editorRow9, StringLookup.Get(861142623));
			this.editorRow9.Properties.Caption = resources.GetString(StringLookup.Get(861139361));
			this.editorRow9.Properties.FieldName = StringLookup.Get(861093978);
			this.editorRow9.Properties.RowEdit = this.memoEditor2;
			// 
			// multiEditorRow7
			// 
			resources.ApplyResources(this.multiEditorRow7, StringLookup.Get(861142056));
			this.multiEditorRow7.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties39,
            this.multiEditorRowProperties40});
			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
			this.headerPanel.BackColor2 = System.Drawing.SystemColors.Control;
			this.headerPanel.BackColorLight2 = false;
			this.headerPanel.Controls.Add(this.label);
			resources.ApplyResources(this.headerPanel, StringLookup.Get(861043164));
			this.headerPanel.GradientDirection = 90;
			this.headerPanel.Name = StringLookup.Get(861043164);
			// 
			// label
			// 
			resources.ApplyResources(this.label, StringLookup.Get(861121788));
			this.label.BackColor = System.Drawing.Color.Transparent;
			this.label.Name = StringLookup.Get(861121788);
			// 
			// editorRow10
			// 
			resources.ApplyResources(this.editorRow10, StringLookup.Get(861042991));
			this.editorRow10.Properties.Caption = resources.GetString(StringLookup.Get(861043005));
			this.editorRow10.Properties.FieldName = StringLookup.Get(861042974);
			// 
			// multiEditorRow3
			// 
			resources.ApplyResources(this.multiEditorRow3, StringLookup.Get(861119378));
			this.multiEditorRow3.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties4,
            this.multiEditorRowProperties5});
			// 
			// multiEditorRow4
			// 
			resources.ApplyResources(this.multiEditorRow4, StringLookup.Get(861112154));
			this.multiEditorRow4.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties6,
            this.multiEditorRowProperties7});
			// 
			// multiEditorRow5
			// 
			resources.ApplyResources(this.multiEditorRow5, StringLookup.Get(861118241));
			this.multiEditorRow5.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties8,
            this.multiEditorRowProperties9});
			// 
			// gridColumn15
			// 
			resources.ApplyResources(this.gridColumn15, StringLookup.Get(861125642));
			this.gridColumn15.FieldName = StringLookup.Get(861042974);
			this.gridColumn15.Name = StringLookup.Get(861125642);
			// 
			// gridColumn16
			// 
			resources.ApplyResources(this.gridColumn16, StringLookup.Get(861126605));
			this.gridColumn16.ColumnEdit = this.imageComboBox4;
			this.gridColumn16.FieldName = StringLookup.Get(861126623);
			this.gridColumn16.Name = StringLookup.Get(861126605);
			this.gridColumn16.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
			// 
			// gridColumn17
			// 
			resources.ApplyResources(this.gridColumn17, StringLookup.Get(861043054));
			this.gridColumn17.ColumnEdit = this.lookDynEditor2;
			this.gridColumn17.FieldName = StringLookup.Get(861039832);
			this.gridColumn17.Name = StringLookup.Get(861043054);
			// 
			// gridColumn18
			// 
			resources.ApplyResources(this.gridColumn18, StringLookup.Get(861126446));
			this.gridColumn18.ColumnEdit = this.inputEdit1;
			this.gridColumn18.FieldName = StringLookup.Get(861126449);
			this.gridColumn18.Name = StringLookup.Get(861126446);
			// 
			// gridColumn19
			// 
			resources.ApplyResources(this.gridColumn19, StringLookup.Get(861126401));
			this.gridColumn19.ColumnEdit = this.inputEdit1;
			this.gridColumn19.FieldName = StringLookup.Get(861126418);
			this.gridColumn19.Name = StringLookup.Get(861126401);
			// 
			// gridColumn20
			// 
			this.gridColumn20.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861043057))));
			this.gridColumn20.AppearanceCell.Options.HighPriority = true;
			this.gridColumn20.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.gridColumn20, StringLookup.Get(861042856));
			this.gridColumn20.ColumnEdit = this.lookDynEditor7;
			this.gridColumn20.FieldName = StringLookup.Get(861033971);
			this.gridColumn20.Name = StringLookup.Get(861042856);
			this.gridColumn20.OptionsColumn.AllowEdit = false;
			this.gridColumn20.OptionsColumn.AllowFocus = false;
			this.gridColumn20.OptionsColumn.ReadOnly = true;
			// 
			// gridColumn21
			// 
			this.gridColumn21.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861042854))));
			this.gridColumn21.AppearanceCell.Options.HighPriority = true;
			this.gridColumn21.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.gridColumn21, StringLookup.Get(861042832));
			this.gridColumn21.ColumnEdit = this.imageComboBox4;
			this.gridColumn21.FieldName = StringLookup.Get(861040048);
			this.gridColumn21.Name = StringLookup.Get(861042832);
			this.gridColumn21.OptionsColumn.AllowEdit = false;
			this.gridColumn21.OptionsColumn.AllowFocus = false;
			this.gridColumn21.OptionsColumn.ReadOnly = true;
			this.gridColumn21.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
			// 
			// gridColumn22
			// 
			this.gridColumn22.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861042913))));
			this.gridColumn22.AppearanceCell.Options.HighPriority = true;
			this.gridColumn22.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn22.ColumnEdit = this.imageComboBox7;
			this.gridColumn22.FieldName = StringLookup.Get(861126569);
			this.gridColumn22.Name = StringLookup.Get(861125700);
			this.gridColumn22.OptionsColumn.AllowEdit = false;
			this.gridColumn22.OptionsColumn.AllowFocus = false;
			this.gridColumn22.OptionsColumn.AllowSize = false;
			this.gridColumn22.OptionsColumn.FixedWidth = true;
			this.gridColumn22.OptionsColumn.ReadOnly = true;
			resources.ApplyResources(this.gridColumn22, StringLookup.Get(861125700));
			// 
			// bindingSource7
			// 
			this.bindingSource7.DataMember = StringLookup.Get(861095778);
			this.bindingSource7.DataSource = this.dsCode;
			// 
			// gridColumn23
			// 
			this.gridColumn23.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861042911))));
			this.gridColumn23.AppearanceCell.Options.HighPriority = true;
			this.gridColumn23.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.gridColumn23, StringLookup.Get(861042698));
			this.gridColumn23.FieldName = StringLookup.Get(861033891);
			this.gridColumn23.Name = StringLookup.Get(861042698);
			// 
			// toggleButton
			// 
			this.toggleButton.Down = false;
			this.toggleButton.ImageIndex = 0;
			this.toggleButton.ImageList = this.imageCollection4;
			this.toggleButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources(this.toggleButton, StringLookup.Get(861042716));
			this.toggleButton.Name = StringLookup.Get(861042716);
			// 
			// imageCollection4
			// 
			resources.ApplyResources(this.imageCollection4, StringLookup.Get(861042795));
			this.imageCollection4.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringLookup.Get(861042810))));
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Transparent;
			this.panel2.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.panel2.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.panel2.Controls.Add(this.simpleButton4);
			this.panel2.Controls.Add(this.toggleButton);
			resources.ApplyResources(this.panel2, StringLookup.Get(861042757));
			this.panel2.Name = StringLookup.Get(861042757);
			// 
			// simpleButton4
			// 
			this.actionList.SetAction(this.simpleButton4, this.action5);
			this.simpleButton4.Image = global::ImageResources.RefreshImage();
			this.simpleButton4.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources(this.simpleButton4, StringLookup.Get(861042770));
			this.simpleButton4.Name = StringLookup.Get(861042770);
			// 
			// panel3
			// 
			this.panel3.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.panel3.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.panel3.Controls.Add(this.panel1);
			resources.ApplyResources(this.panel3, StringLookup.Get(861043619));
			this.panel3.Name = StringLookup.Get(861043619);
			// 
			// gridColumn25
			// 
			this.gridColumn25.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject(StringLookup.Get(861043634))));
			this.gridColumn25.AppearanceCell.Options.HighPriority = true;
			this.gridColumn25.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.gridColumn25, StringLookup.Get(861043692));
			this.gridColumn25.ColumnEdit = this.inputEdit2;
			this.gridColumn25.FieldName = StringLookup.Get(861043709);
			this.gridColumn25.Name = StringLookup.Get(861043692);
			this.gridColumn25.OptionsColumn.AllowEdit = false;
			this.gridColumn25.OptionsColumn.AllowFocus = false;
			this.gridColumn25.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.gridColumn25.OptionsColumn.ReadOnly = true;
			// 
			// actionList
			// 
			this.actionList.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            this.action2,
            this.action3,
            this.action4,
            this.action5});
			this.actionList.ImageList = null;
			this.actionList.ShowTextOnToolBar = false;
			this.actionList.Tag = null;
			// 
			// action5
			// 
			this.action5.Checked = false;
			this.action5.Enabled = true;
			resources.ApplyResources(this.action5, StringLookup.Get(861043659));
			this.action5.Image = global::ImageResources.RefreshImage();
			this.action5.Shortcut = System.Windows.Forms.Shortcut.None;
			this.action5.Visible = true;
			this.action5.Execute += new System.EventHandler(this.OnRefreshClick);
			this.action5.Update += new System.EventHandler(this.UpdateRowsEnabled);
			// 
			// action2
			// 
			this.action2.Checked = false;
			this.action2.Enabled = true;
			resources.ApplyResources(this.action2, StringLookup.Get(861043676));
			this.action2.Image = global::ImageResources.MapImage();
			this.action2.Shortcut = System.Windows.Forms.Shortcut.None;
			this.action2.Visible = true;
			this.action2.Execute += new System.EventHandler(this.OnShowMapClick);
			this.action2.Update += new System.EventHandler(this.UpdateInspectionEnabled);
			// 
			// action3
			// 
			this.action3.Checked = false;
			this.action3.Enabled = true;
			resources.ApplyResources(this.action3, StringLookup.Get(861043501));
			this.action3.Image = global::ImageResources.MoveUpImage();
			this.action3.Shortcut = System.Windows.Forms.Shortcut.None;
			this.action3.Visible = true;
			this.action3.Execute += new System.EventHandler(this.OnMoveUpClick);
			this.action3.Update += new System.EventHandler(this.UpdateMoveUpEnabled);
			// 
			// action4
			// 
			this.action4.Checked = false;
			this.action4.Enabled = true;
			resources.ApplyResources(this.action4, StringLookup.Get(861043517));
			this.action4.Image = global::ImageResources.MoveDownImage();
			this.action4.Shortcut = System.Windows.Forms.Shortcut.None;
			this.action4.Visible = true;
			this.action4.Execute += new System.EventHandler(this.OnMoveDownClick);
			this.action4.Update += new System.EventHandler(this.UpdateMoveDownEnabled);
			// 
			// simpleButton1
			// 
			this.actionList.SetAction(this.simpleButton1, this.action2);
			this.simpleButton1.Image = global::ImageResources.MapImage();
			this.simpleButton1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources(this.simpleButton1, StringLookup.Get(861043471));
			this.simpleButton1.Name = StringLookup.Get(861043471);
			this.simpleButton1.TabStop = false;
			// 
			// simpleButton2
			// 
			this.actionList.SetAction(this.simpleButton2, this.action4);
			this.simpleButton2.Image = global::ImageResources.MoveDownImage();
			this.simpleButton2.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources(this.simpleButton2, StringLookup.Get(861043484));
			this.simpleButton2.Name = StringLookup.Get(861043484);
			// 
			// simpleButton3
			// 
			this.actionList.SetAction(this.simpleButton3, this.action3);
			this.simpleButton3.Image = global::ImageResources.MoveUpImage();
			this.simpleButton3.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources(this.simpleButton3, StringLookup.Get(861043566));
			this.simpleButton3.Name = StringLookup.Get(861043566);
			// 
			// CollInspForm
			// 
			resources.ApplyResources(this, StringLookup.Get(861036082));
			this.Controls.Add(this.splitter);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.workPopup);
			this.Name = StringLookup.Get(861043582);
			this.Controls.SetChildIndex(this.workPopup, 0);
			this.Controls.SetChildIndex(this.panel3, 0);
			this.Controls.SetChildIndex(this.splitter, 0);
			this.Controls.SetChildIndex(this.pnlMain, 0);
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
			((System.ComponentModel.ISupportInitialize)(this.inputEdit3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.inputEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageComboBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.inputEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageComboBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lookDynEditor3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lookDynEditor4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lookDynEditor5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lookDynEditor6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageComboBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageComboBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageComboBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageComboBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.inputEdit5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.inputEdit7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lookDynEditor2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.inputEdit4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageComboBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.inspectionData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridLookupEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.seekBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lookDynEditor1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lookBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageComboBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEditor1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonInputEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEditor2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lookDynEditor7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.workPopup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.inputEdit6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageComboBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lookDynEditor8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.inputEdit8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.inspectionSeekData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.inspectionBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.collectionSeekData)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.verticalGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.headerPanel.ResumeLayout(false);
			this.headerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection4)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		#endregion
	}
}
