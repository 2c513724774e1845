namespace WinApp.Forms
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Drawing.Drawing2D;
	using Caltevan.Data;
	using Caltevan.Data.Rules;
	using Caltevan.XtraEditors;
	using Caltevan.Windows.Forms;
	using Pellavo.External;
	using Pellavo.Data.Common;
	using Pellavo.Data.Rules;
	partial class GroupForm
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupForm));
			DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition treeFormatCondition = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
			DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition rankFormatCondition;
			DevExpress.Utils.SerializableAppearanceObject buttonAppearance1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject buttonAppearance2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject buttonAppearance3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject buttonAppearance4 = new DevExpress.Utils.SerializableAppearanceObject();

			rankFormatCondition = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
			this.colTreeNotes = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colTreeDate = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.propsMultiNotes = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.repoLookType = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.bsGrid = new System.Windows.Forms.BindingSource(this.components);
			this.dsCode = new Pellavo.Data.Common.CodeDataSet();
			this.propsMultiLinks = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.repoImageCombo = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
			this.imageList = new DevExpress.Utils.ImageCollection(this.components);
			this.propsMultiTags = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.propsMultiOwner = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.propsMultiGroups = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.propsMultiAmount = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.repoInput = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.toolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.mainToolStrip = new System.Windows.Forms.ToolStrip();
			this.btnToolCopy = new System.Windows.Forms.ToolStripButton();
			this.menuEditSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.btnToolPaste = new System.Windows.Forms.ToolStripButton();
			this.menuSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.btnToolNew = new System.Windows.Forms.ToolStripButton();
			this.toolSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.btnToolFilter = new System.Windows.Forms.ToolStripButton();
			this.btnToolReload = new System.Windows.Forms.ToolStripButton();
			this.btnToolExport = new System.Windows.Forms.ToolStripButton();
			this.toolSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.btnToolSave = new System.Windows.Forms.ToolStripButton();
			this.btnToolDelete = new System.Windows.Forms.ToolStripButton();
			this.btnToolRefresh = new System.Windows.Forms.ToolStripButton();
			this.menuAddSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.btnToolDropdown = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.btnToolPrint = new System.Windows.Forms.ToolStripButton();
			this.mainMenu = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuViewRefresh = new System.Windows.Forms.ToolStripMenuItem();
			this.menuViewSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.menuEditCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFileNew = new System.Windows.Forms.ToolStripMenuItem();
			this.menuData = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDataImport = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDataExport = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDataRefresh = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDataSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuContextOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.menuContextEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.menuContextDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.menuToolsOptions = new System.Windows.Forms.ToolStripMenuItem();
			this.menuToolsSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.menuDataPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDataArchive = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDataDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.menuMoreSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.menuMoreItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDataSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuFileExit = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuHelpContents = new System.Windows.Forms.ToolStripMenuItem();
			this.menuHelpIndex = new System.Windows.Forms.ToolStripMenuItem();
			this.headerPanel = new Caltevan.Windows.Forms.HeaderPanel();
			this.lblSubHeading = new System.Windows.Forms.Label();
			this.lblHeading = new System.Windows.Forms.Label();
			this.lblFootnote = new System.Windows.Forms.Label();
			this.statusBar = new System.Windows.Forms.StatusStrip();
			this.messageLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.detailLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.countLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.modifiedLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.actionList = new Caltevan.Windows.Forms.ActionList(this.components);
			this.actRefreshAll = new Caltevan.Windows.Forms.Action(this.components);
			this.actExport = new Caltevan.Windows.Forms.Action(this.components);
			this.actSeekAll = new Caltevan.Windows.Forms.Action(this.components);
			this.actFilter = new Caltevan.Windows.Forms.Action(this.components);
			this.actReload = new Caltevan.Windows.Forms.Action(this.components);
			this.actCopy = new Caltevan.Windows.Forms.Action(this.components);
			this.actClear = new Caltevan.Windows.Forms.Action(this.components);
			this.actUndo = new Caltevan.Windows.Forms.Action(this.components);
			this.actRepeat = new Caltevan.Windows.Forms.Action(this.components);
			this.actMoreOptions = new Caltevan.Windows.Forms.Action(this.components);
			this.actPrintList = new Caltevan.Windows.Forms.Action(this.components);
			this.actSearch = new Caltevan.Windows.Forms.Action(this.components);
			this.actSeekActive = new Caltevan.Windows.Forms.Action(this.components);
			this.actSeekPassive = new Caltevan.Windows.Forms.Action(this.components);
			this.actSort = new Caltevan.Windows.Forms.Action(this.components);
			this.actAddItem = new Caltevan.Windows.Forms.Action(this.components);
			this.actRemoveItem = new Caltevan.Windows.Forms.Action(this.components);
			this.actStore = new Caltevan.Windows.Forms.Action(this.components);
			this.actDelete = new Caltevan.Windows.Forms.Action(this.components);
			this.actSave = new Caltevan.Windows.Forms.Action(this.components);
			this.actEdit = new Caltevan.Windows.Forms.Action(this.components);
			this.actCollapse = new Caltevan.Windows.Forms.Action(this.components);
			this.actExpand = new Caltevan.Windows.Forms.Action(this.components);
			this.actMove = new Caltevan.Windows.Forms.Action(this.components);
			this.actPrint = new Caltevan.Windows.Forms.Action(this.components);
			this.actPreview = new Caltevan.Windows.Forms.Action(this.components);
			this.actApprove = new Caltevan.Windows.Forms.Action(this.components);
			this.actReject = new Caltevan.Windows.Forms.Action(this.components);
			this.btnApply = new System.Windows.Forms.Button();
			this.btnSearch = new System.Windows.Forms.Button();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnSave = new DevExpress.XtraEditors.SimpleButton();
			this.btnCollapse = new DevExpress.XtraEditors.SimpleButton();
			this.btnExpand = new DevExpress.XtraEditors.SimpleButton();
			this.btnMove = new DevExpress.XtraEditors.SimpleButton();
			this.menuContextCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.menuContextPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.menuContextRefresh = new System.Windows.Forms.ToolStripMenuItem();
			this.menuContextExpand = new System.Windows.Forms.ToolStripMenuItem();
			this.menuGridExport = new System.Windows.Forms.ToolStripMenuItem();
			this.btnPreviewClose = new DevExpress.XtraEditors.SimpleButton();
			this.btnPreviewPrint = new DevExpress.XtraEditors.SimpleButton();
			this.btnPopupOk = new DevExpress.XtraEditors.SimpleButton();
			this.btnPopupCancel = new DevExpress.XtraEditors.SimpleButton();
			this.panelBottom = new Caltevan.Windows.Forms.Panel();
			this.memoNotes = new DevExpress.XtraEditors.MemoEdit();
			this.bsTaxGroups = new System.Windows.Forms.BindingSource(this.components);
			this.dsTaxGroup = new Pellavo.Data.Common.TaxGroupDataSet();
			this.lblFullText = new System.Windows.Forms.Label();
			this.panelTop = new Caltevan.Windows.Forms.Panel();
			this.tabMain = new DevExpress.XtraTab.XtraTabControl();
			this.contextMenuGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tabPageTree = new DevExpress.XtraTab.XtraTabPage();
			this.contextMenuTree = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.groupListPopup = new GroupListPopup();
			this.groupTree = new DevExpress.XtraTreeList.TreeList();
			this.colOwner = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colTreeCheck = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colGroupName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colSortKey = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colGroupCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repoLookCategory = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.bsMembers = new System.Windows.Forms.BindingSource(this.components);
			this.colLinkName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.bsGroups = new System.Windows.Forms.BindingSource(this.components);
			this.repositoryShared = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
			this.repoMemo = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
			this.repoGridLookup = new Caltevan.XtraEditors.RepositoryItemGridLookupEditEx();
			this.bsLinks = new System.Windows.Forms.BindingSource(this.components);
			this.repoLookOwner = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.repoImageStatus = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
			this.gridMain = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colGridCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colGridName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colGridType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colGridDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colGridAmount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colLanguage = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colLanguageCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colGridStatus = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoMemoNotes = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
			this.repoPopupGroups = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.repoLookPreview = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.bsPreviewLinks = new System.Windows.Forms.BindingSource(this.components);
			this.repoLookStatus = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.repoLookLinks = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.repoButtonInput = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
			this.repoInputAmount = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.repoComboStatus = new Caltevan.XtraEditors.RepositoryItemComboBoxEx();
			this.repoLanguage = new Caltevan.XtraEditors.RepositoryItemLangEdit();
			this.repoButtonSecondary = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
			this.headerTree = new Caltevan.Windows.Forms.HeaderPanel();
			this.lookEditOwner = new Caltevan.XtraEditors.LookDynEdit();
			this.lblOwner = new System.Windows.Forms.Label();
			this.tabPageDetail = new DevExpress.XtraTab.XtraTabPage();
			this.rankTree = new DevExpress.XtraTreeList.TreeList();
			this.colDetailName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colLinkCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colStatus = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colTreeOrder = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.bsItems = new System.Windows.Forms.BindingSource(this.components);
			this.headerDetail = new Caltevan.Windows.Forms.HeaderPanel();
			this.lookEditCategory = new Caltevan.XtraEditors.LookDynEdit();
			this.lblCategory = new System.Windows.Forms.Label();
			this.splitterTree = new System.Windows.Forms.Splitter();
			this.panelLeft = new Caltevan.Windows.Forms.Panel();
			this.panelPreview = new Caltevan.Windows.Forms.Panel();
			this.gridControlPreview = new DevExpress.XtraGrid.GridControl();
			this.bsPreviewItems = new System.Windows.Forms.BindingSource(this.components);
			this.gridPreview = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colPreviewCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPreviewName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPreviewDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPreviewAmount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPreviewStatus = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPreviewType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.headerPreview = new Caltevan.Windows.Forms.HeaderPanel();
			this.lblPreviewTitle = new System.Windows.Forms.Label();
			this.splitterRight = new System.Windows.Forms.Splitter();
			this.panelGridHost = new Caltevan.Windows.Forms.Panel();
			this.gridControlMain = new DevExpress.XtraGrid.GridControl();
			this.bsPreview = new System.Windows.Forms.BindingSource(this.components);
			this.detailView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colPopupCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPopupName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPopupStatus = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPopupDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPopupAmount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSecondaryCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPopupType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.headerPopup = new Caltevan.Windows.Forms.HeaderPanel();
			this.lblPopupHint = new System.Windows.Forms.Label();
			this.splitterDetail = new System.Windows.Forms.Splitter();
			this.panelRight = new Caltevan.Windows.Forms.Panel();
			this.detailGrid = new DevExpress.XtraVerticalGrid.VGridControl();
			this.imageListSmall = new DevExpress.Utils.ImageCollection(this.components);
			this.rowName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowMultiLinks = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.rowMultiTags = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.rowCode = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowDescription = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowAmount = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowLinkCount = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowActive = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.categoryRow = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
			this.rowNotes = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowStatus = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowExtra = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowSortOrder = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowPopupGroups = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowPopupOwner = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowStartDate = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowEndDate = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowParent = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowMultiNotes = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.headerGrid = new Caltevan.Windows.Forms.HeaderPanel();
			this.label3 = new System.Windows.Forms.Label();
			this.codeInput = new Caltevan.XtraEditors.InputEdit();

			((System.ComponentModel.ISupportInitialize)(this.repoLookType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoImageCombo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoInput)).BeginInit();
			this.toolStripPanel.SuspendLayout();
			this.mainToolStrip.SuspendLayout();
			this.mainMenu.SuspendLayout();
			this.headerPanel.SuspendLayout();
			this.statusBar.SuspendLayout();
			this.panelBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.memoNotes.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsTaxGroups)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsTaxGroup)).BeginInit();
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
			this.tabMain.SuspendLayout();
			this.contextMenuGrid.SuspendLayout();
			this.tabPageTree.SuspendLayout();
			this.contextMenuTree.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupListPopup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupTree)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoLookCategory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsMembers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsGroups)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoMemo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoGridLookup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsLinks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoLookOwner)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoImageStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoMemoNotes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoPopupGroups)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoLookPreview)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsPreviewLinks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoLookStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoLookLinks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoButtonInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoInputAmount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoComboStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoLanguage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoButtonSecondary)).BeginInit();
			this.headerTree.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookEditOwner.Properties)).BeginInit();
			this.tabPageDetail.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rankTree)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsItems)).BeginInit();
			this.headerDetail.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookEditCategory.Properties)).BeginInit();
			this.panelLeft.SuspendLayout();
			this.panelPreview.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlPreview)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsPreviewItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridPreview)).BeginInit();
			this.headerPreview.SuspendLayout();
			this.panelGridHost.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsPreview)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.detailView)).BeginInit();
			this.headerPopup.SuspendLayout();
			this.panelRight.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.detailGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageListSmall)).BeginInit();
			this.headerGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.codeInput.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// colTreeNotes
			// 
			resources.ApplyResources(this.colTreeNotes, global::StringLookup.ai(1132335834));
			this.colTreeNotes.FieldName = global::StringLookup.ai(1132335813);
			this.colTreeNotes.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colTreeNotes.Name = global::StringLookup.ai(1132335834);
			// 
			// colTreeDate
			// 
			resources.ApplyResources(this.colTreeDate, global::StringLookup.ai(1132335795));
			this.colTreeDate.FieldName = global::StringLookup.ai(1132335813);
			this.colTreeDate.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colTreeDate.Name = global::StringLookup.ai(1132335795);
			// 
			// propsMultiNotes
			// 
			resources.ApplyResources(this.propsMultiNotes, global::StringLookup.ai(1132335773));
			this.propsMultiNotes.FieldName = global::StringLookup.ai(1132337195);
			this.propsMultiNotes.RowEdit = this.repoLookType;
			// 
			// repoLookType
			// 
			this.repoLookType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringLookup.ai(1132335485)))))});
			this.repoLookType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(global::StringLookup.ai(1132335457)), resources.GetString(global::StringLookup.ai(1132335429)), ((int)(resources.GetObject(global::StringLookup.ai(1132335400)))), ((DevExpress.Utils.FormatType)(resources.GetObject(global::StringLookup.ai(1132335371)))), resources.GetString(global::StringLookup.ai(1132335598)), ((bool)(resources.GetObject(global::StringLookup.ai(1132335569)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(global::StringLookup.ai(1132335540))))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(global::StringLookup.ai(1132335511)), resources.GetString(global::StringLookup.ai(1132335226)), ((int)(resources.GetObject(global::StringLookup.ai(1132335197)))), ((DevExpress.Utils.FormatType)(resources.GetObject(global::StringLookup.ai(1132335168)))), resources.GetString(global::StringLookup.ai(1132335138)), ((bool)(resources.GetObject(global::StringLookup.ai(1132335108)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(global::StringLookup.ai(1132335334)))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject(global::StringLookup.ai(1132335304)))))});
			this.repoLookType.DataSource = this.bsGrid;
			this.repoLookType.DisplayMember = global::StringLookup.ai(1132337210);
			this.repoLookType.DropDownRows = 16;
			this.repoLookType.Name = global::StringLookup.ai(1132335274);
			resources.ApplyResources(this.repoLookType, global::StringLookup.ai(1132335274));
			this.repoLookType.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.repoLookType.ShowHeader = false;
			this.repoLookType.ValueMember = global::StringLookup.ai(1132337195);
			// 
			// bsGrid
			// 
			this.bsGrid.DataMember = global::StringLookup.ai(1132337182);
			this.bsGrid.DataSource = this.dsCode;
			// 
			// dsCode
			// 
			this.dsCode.DataSetName = global::StringLookup.ai(1132337168);
			this.dsCode.EnforceConstraints = false;
			this.dsCode.Locale = new System.Globalization.CultureInfo(global::StringLookup.ai(1132337406));
			this.dsCode.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// propsMultiLinks
			// 
			resources.ApplyResources(this.propsMultiLinks, global::StringLookup.ai(1132335254));
			this.propsMultiLinks.FieldName = global::StringLookup.ai(1132335813);
			this.propsMultiLinks.RowEdit = this.repoImageCombo;
			// 
			// repoImageCombo
			// 
			resources.ApplyResources(this.repoImageCombo, global::StringLookup.ai(1132337014));
			this.repoImageCombo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringLookup.ai(1132336993)))))});
			this.repoImageCombo.Name = global::StringLookup.ai(1132337014);
			this.repoImageCombo.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.repoImageCombo.SmallImages = this.imageList;
			// 
			// imageList
			// 
			resources.ApplyResources(this.imageList, global::StringLookup.ai(1132336964));
			this.imageList.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(global::StringLookup.ai(1132336943))));
			this.imageList.Images.SetKeyName(0, global::StringLookup.ai(1132336910));
			this.imageList.Images.SetKeyName(1, global::StringLookup.ai(1132337142));
			this.imageList.Images.SetKeyName(2, global::StringLookup.ai(1132337120));
			// 
			// propsMultiTags
			// 
			resources.ApplyResources(this.propsMultiTags, global::StringLookup.ai(1132337095));
			this.propsMultiTags.FieldName = global::StringLookup.ai(1132337063);
			// 
			// propsMultiOwner
			// 
			resources.ApplyResources(this.propsMultiOwner, global::StringLookup.ai(1132337047));
			this.propsMultiOwner.FieldName = global::StringLookup.ai(1132337769);
			// 
			// propsMultiGroups
			// 
			resources.ApplyResources(this.propsMultiGroups, global::StringLookup.ai(1132336759));
			this.propsMultiGroups.FieldName = global::StringLookup.ai(1132336727);
			// 
			// propsMultiAmount
			// 
			resources.ApplyResources(this.propsMultiAmount, global::StringLookup.ai(1132336713));
			this.propsMultiAmount.FieldName = global::StringLookup.ai(1132336681);
			this.propsMultiAmount.RowEdit = this.repoInput;
			// 
			// repoInput
			// 
			resources.ApplyResources(this.repoInput, global::StringLookup.ai(1132336667));
			this.repoInput.InputData = Caltevan.XtraEditors.InputData.UserDefined;
			this.repoInput.Name = global::StringLookup.ai(1132336667);
			// 
			// toolStripPanel
			// 
			this.toolStripPanel.Controls.Add(this.mainToolStrip);
			resources.ApplyResources(this.toolStripPanel, global::StringLookup.ai(1132336649));
			this.toolStripPanel.Name = global::StringLookup.ai(1132336649);
			this.toolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.toolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			// 
			// mainToolStrip
			// 
			resources.ApplyResources(this.mainToolStrip, global::StringLookup.ai(1132336883));
			this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnToolCopy,
            this.menuEditSeparator,
            this.btnToolPaste,
            this.menuSeparator3,
            this.btnToolNew,
            this.toolSeparator1,
            this.btnToolFilter,
            this.btnToolReload,
            this.btnToolExport,
            this.toolSeparator3,
            this.btnToolSave,
            this.btnToolDelete,
            this.btnToolRefresh,
            this.menuAddSeparator,
            this.btnToolDropdown,
            this.toolSeparator2,
            this.btnToolPrint});
			this.mainToolStrip.Name = global::StringLookup.ai(1132336883);
			this.actionList.SetAction(this.btnToolCopy, this.actRefreshAll);
			this.btnToolCopy.BackColor = System.Drawing.SystemColors.Menu;
			resources.ApplyResources(this.btnToolCopy, global::StringLookup.ai(1132336864));
			this.btnToolCopy.Image = global::ImageResources.bc();
			this.btnToolCopy.Name = global::StringLookup.ai(1132336864);
			this.actionList.SetAction(this.menuEditSeparator, this.actRefreshAll);
			this.menuEditSeparator.Name = global::StringLookup.ai(1132336847);
			resources.ApplyResources(this.menuEditSeparator, global::StringLookup.ai(1132336847));
			this.actionList.SetAction(this.btnToolPaste, this.actExport);
			this.btnToolPaste.BackColor = System.Drawing.SystemColors.Menu;
			resources.ApplyResources(this.btnToolPaste, global::StringLookup.ai(1132336821));
			this.btnToolPaste.Image = global::ImageResources.ch();
			this.btnToolPaste.Name = global::StringLookup.ai(1132336821);
			this.actionList.SetAction(this.menuSeparator3, this.actRefreshAll);
			this.menuSeparator3.Name = global::StringLookup.ai(1132336805);
			resources.ApplyResources(this.menuSeparator3, global::StringLookup.ai(1132336805));
			this.actionList.SetAction(this.btnToolNew, this.actSeekAll);
			this.btnToolNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnToolNew.Image = global::ImageResources.bp();
			resources.ApplyResources(this.btnToolNew, global::StringLookup.ai(1132336779));
			this.btnToolNew.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.btnToolNew.MergeIndex = 0;
			this.btnToolNew.Name = global::StringLookup.ai(1132336779);
			this.actionList.SetAction(this.toolSeparator1, this.actSeekAll);
			this.toolSeparator1.Name = global::StringLookup.ai(1132336508);
			resources.ApplyResources(this.toolSeparator1, global::StringLookup.ai(1132336508));
			this.actionList.SetAction(this.btnToolFilter, this.actFilter);
			this.btnToolFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnToolFilter.Image = global::ImageResources.bv();
			resources.ApplyResources(this.btnToolFilter, global::StringLookup.ai(1132336482));
			this.btnToolFilter.Name = global::StringLookup.ai(1132336482);
			this.actionList.SetAction(this.btnToolReload, this.actReload);
			this.btnToolReload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnToolReload.Image = global::ImageResources.cf();
			resources.ApplyResources(this.btnToolReload, global::StringLookup.ai(1132336467));
			this.btnToolReload.Name = global::StringLookup.ai(1132336467);
			this.actionList.SetAction(this.btnToolExport, this.actCopy);
			this.btnToolExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnToolExport.Image = global::ImageResources.cc();
			resources.ApplyResources(this.btnToolExport, global::StringLookup.ai(1132336448));
			this.btnToolExport.Name = global::StringLookup.ai(1132336448);
			this.toolSeparator3.Name = global::StringLookup.ai(1132336433);
			resources.ApplyResources(this.toolSeparator3, global::StringLookup.ai(1132336433));
			this.actionList.SetAction(this.btnToolSave, this.actClear);
			this.btnToolSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnToolSave.Image = global::ImageResources.bj();
			resources.ApplyResources(this.btnToolSave, global::StringLookup.ai(1132336407));
			this.btnToolSave.Name = global::StringLookup.ai(1132336407);
			this.actionList.SetAction(this.btnToolDelete, this.actUndo);
			this.btnToolDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnToolDelete.Image = global::ImageResources.ci();
			resources.ApplyResources(this.btnToolDelete, global::StringLookup.ai(1132336391));
			this.btnToolDelete.Name = global::StringLookup.ai(1132336391);
			this.actionList.SetAction(this.btnToolRefresh, this.actRepeat);
			this.btnToolRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnToolRefresh.Image = global::ImageResources.cj();
			resources.ApplyResources(this.btnToolRefresh, global::StringLookup.ai(1132336632));
			this.btnToolRefresh.Name = global::StringLookup.ai(1132336632);
			this.menuAddSeparator.Name = global::StringLookup.ai(1132336615);
			resources.ApplyResources(this.menuAddSeparator, global::StringLookup.ai(1132336615));
			this.actionList.SetAction(this.btnToolDropdown, this.actMoreOptions);
			this.btnToolDropdown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnToolDropdown.Image = global::ImageResources.MoreOptions();
			resources.ApplyResources(this.btnToolDropdown, global::StringLookup.ai(1132336589));
			this.btnToolDropdown.Name = global::StringLookup.ai(1132336589);
			this.toolSeparator2.Name = global::StringLookup.ai(1132336571);
			resources.ApplyResources(this.toolSeparator2, global::StringLookup.ai(1132336571));
			this.actionList.SetAction(this.btnToolPrint, this.actPrintList);
			this.btnToolPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnToolPrint.Image = global::ImageResources.cg();
			resources.ApplyResources(this.btnToolPrint, global::StringLookup.ai(1132336545));
			this.btnToolPrint.Name = global::StringLookup.ai(1132336545);
			// 
			// mainMenu
			// 
			this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.menuData,
            this.helpToolStripMenuItem});
			resources.ApplyResources(this.mainMenu, global::StringLookup.ai(1132336525));
			this.mainMenu.Name = global::StringLookup.ai(1132336525);
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuViewRefresh,
            this.menuViewSeparator,
            this.menuEditCopy,
            this.menuFileNew});
			this.fileToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
			this.fileToolStripMenuItem.Name = global::StringLookup.ai(1132336253);
			resources.ApplyResources(this.fileToolStripMenuItem, global::StringLookup.ai(1132336253));
			// 
			// menuViewRefresh
			// 
			this.actionList.SetAction(this.menuViewRefresh, this.actSearch);
			this.menuViewRefresh.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
			this.menuViewRefresh.Name = global::StringLookup.ai(1132336225);
			resources.ApplyResources(this.menuViewRefresh, global::StringLookup.ai(1132336225));
			// 
			// menuViewSeparator
			// 
			this.menuViewSeparator.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
			this.menuViewSeparator.Name = global::StringLookup.ai(1132336203);
			resources.ApplyResources(this.menuViewSeparator, global::StringLookup.ai(1132336203));
			// 
			// menuEditCopy
			// 
			this.actionList.SetAction(this.menuEditCopy, this.actRefreshAll);
			resources.ApplyResources(this.menuEditCopy, global::StringLookup.ai(1132336178));
			this.menuEditCopy.Image = global::ImageResources.bc();
			this.menuEditCopy.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
			this.menuEditCopy.Name = global::StringLookup.ai(1132336178);
			// 
			// menuFileNew
			// 
			this.actionList.SetAction(this.menuFileNew, this.actExport);
			resources.ApplyResources(this.menuFileNew, global::StringLookup.ai(1132336162));
			this.menuFileNew.Image = global::ImageResources.ch();
			this.menuFileNew.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
			this.menuFileNew.Name = global::StringLookup.ai(1132336162);
			// 
			// menuData
			// 
			this.menuData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDataImport,
            this.menuDataExport,
            this.menuDataRefresh,
            this.menuDataSeparator1,
            this.menuContextOpen,
            this.menuContextEdit,
            this.menuContextDelete,
            this.menuToolsOptions,
            this.menuToolsSeparator,
            this.menuDataPrint,
            this.menuDataArchive,
            this.menuDataDelete,
            this.menuMoreSeparator,
            this.menuMoreItem,
            this.menuDataSeparator2,
            this.menuFileExit});
			this.menuData.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.menuData.MergeIndex = 1;
			this.menuData.Name = global::StringLookup.ai(1132336147);
			resources.ApplyResources(this.menuData, global::StringLookup.ai(1132336147));
			// 
			// menuDataImport
			// 
			this.actionList.SetAction(this.menuDataImport, this.actSeekAll);
			this.menuDataImport.Image = global::ImageResources.bp();
			this.menuDataImport.Name = global::StringLookup.ai(1132336132);
			resources.ApplyResources(this.menuDataImport, global::StringLookup.ai(1132336132));
			// 
			// menuDataExport
			// 
			this.actionList.SetAction(this.menuDataExport, this.actSeekActive);
			resources.ApplyResources(this.menuDataExport, global::StringLookup.ai(1132336370));
			this.menuDataExport.Name = global::StringLookup.ai(1132336370);
			// 
			// menuDataRefresh
			// 
			this.actionList.SetAction(this.menuDataRefresh, this.actSeekPassive);
			resources.ApplyResources(this.menuDataRefresh, global::StringLookup.ai(1132336349));
			this.menuDataRefresh.Name = global::StringLookup.ai(1132336349);
			// 
			// menuDataSeparator1
			// 
			this.actionList.SetAction(this.menuDataSeparator1, this.actSeekAll);
			this.menuDataSeparator1.Name = global::StringLookup.ai(1132336327);
			resources.ApplyResources(this.menuDataSeparator1, global::StringLookup.ai(1132336327));
			// 
			// menuContextOpen
			// 
			this.actionList.SetAction(this.menuContextOpen, this.actFilter);
			this.menuContextOpen.Image = global::ImageResources.bv();
			this.menuContextOpen.Name = global::StringLookup.ai(1132336301);
			resources.ApplyResources(this.menuContextOpen, global::StringLookup.ai(1132336301));
			// 
			// menuContextEdit
			// 
			this.actionList.SetAction(this.menuContextEdit, this.actReload);
			this.menuContextEdit.Image = global::ImageResources.cf();
			this.menuContextEdit.Name = global::StringLookup.ai(1132336286);
			resources.ApplyResources(this.menuContextEdit, global::StringLookup.ai(1132336286));
			// 
			// menuContextDelete
			// 
			this.actionList.SetAction(this.menuContextDelete, this.actCopy);
			this.menuContextDelete.Image = global::ImageResources.cc();
			this.menuContextDelete.Name = global::StringLookup.ai(1132336271);
			resources.ApplyResources(this.menuContextDelete, global::StringLookup.ai(1132336271));
			// 
			// menuToolsOptions
			// 
			this.actionList.SetAction(this.menuToolsOptions, this.actSort);
			this.menuToolsOptions.Name = global::StringLookup.ai(1132336256);
			resources.ApplyResources(this.menuToolsOptions, global::StringLookup.ai(1132336256));
			// 
			// menuToolsSeparator
			// 
			this.menuToolsSeparator.Name = global::StringLookup.ai(1132333934);
			resources.ApplyResources(this.menuToolsSeparator, global::StringLookup.ai(1132333934));
			// 
			// menuDataPrint
			// 
			this.actionList.SetAction(this.menuDataPrint, this.actClear);
			this.menuDataPrint.Image = global::ImageResources.bj();
			this.menuDataPrint.Name = global::StringLookup.ai(1132333909);
			resources.ApplyResources(this.menuDataPrint, global::StringLookup.ai(1132333909));
			// 
			// menuDataArchive
			// 
			this.actionList.SetAction(this.menuDataArchive, this.actUndo);
			this.menuDataArchive.Image = global::ImageResources.ci();
			this.menuDataArchive.Name = global::StringLookup.ai(1132333893);
			resources.ApplyResources(this.menuDataArchive, global::StringLookup.ai(1132333893));
			// 
			// menuDataDelete
			// 
			this.actionList.SetAction(this.menuDataDelete, this.actRepeat);
			this.menuDataDelete.Image = global::ImageResources.cj();
			this.menuDataDelete.Name = global::StringLookup.ai(1132333878);
			resources.ApplyResources(this.menuDataDelete, global::StringLookup.ai(1132333878));
			// 
			// menuMoreSeparator
			// 
			this.menuMoreSeparator.Name = global::StringLookup.ai(1132333861);
			resources.ApplyResources(this.menuMoreSeparator, global::StringLookup.ai(1132333861));
			// 
			// menuMoreItem
			// 
			this.actionList.SetAction(this.menuMoreItem, this.actMoreOptions);
			this.menuMoreItem.Image = global::ImageResources.MoreOptions();
			this.menuMoreItem.Name = global::StringLookup.ai(1132333834);
			resources.ApplyResources(this.menuMoreItem, global::StringLookup.ai(1132333834));
			// 
			// menuDataSeparator2
			// 
			this.menuDataSeparator2.Name = global::StringLookup.ai(1132334072);
			resources.ApplyResources(this.menuDataSeparator2, global::StringLookup.ai(1132334072));
			// 
			// menuFileExit
			// 
			this.actionList.SetAction(this.menuFileExit, this.actPrintList);
			this.menuFileExit.Image = global::ImageResources.cg();
			this.menuFileExit.Name = global::StringLookup.ai(1132334046);
			resources.ApplyResources(this.menuFileExit, global::StringLookup.ai(1132334046));
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHelpContents,
            this.menuHelpIndex});
			this.helpToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
			this.helpToolStripMenuItem.Name = global::StringLookup.ai(1132334026);
			resources.ApplyResources(this.helpToolStripMenuItem, global::StringLookup.ai(1132334026));
			// 
			// menuHelpContents
			// 
			this.actionList.SetAction(this.menuHelpContents, this.actAddItem);
			resources.ApplyResources(this.menuHelpContents, global::StringLookup.ai(1132333998));
			this.menuHelpContents.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
			this.menuHelpContents.Name = global::StringLookup.ai(1132333998);
			// 
			// menuHelpIndex
			// 
			this.actionList.SetAction(this.menuHelpIndex, this.actRemoveItem);
			this.menuHelpIndex.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
			this.menuHelpIndex.Name = global::StringLookup.ai(1132333967);
			resources.ApplyResources(this.menuHelpIndex, global::StringLookup.ai(1132333967));
			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
			this.headerPanel.BackColor2 = System.Drawing.SystemColors.Window;
			this.headerPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.headerPanel.Controls.Add(this.lblSubHeading);
			this.headerPanel.Controls.Add(this.lblHeading);
			this.headerPanel.Controls.Add(this.lblFootnote);
			resources.ApplyResources(this.headerPanel, global::StringLookup.ai(1132338043));
			this.headerPanel.Name = global::StringLookup.ai(1132338043);
			// 
			// lblSubHeading
			// 
			resources.ApplyResources(this.lblSubHeading, global::StringLookup.ai(1132333682));
			this.lblSubHeading.BackColor = System.Drawing.Color.Transparent;
			this.lblSubHeading.Name = global::StringLookup.ai(1132333682);
			// 
			// lblHeading
			// 
			resources.ApplyResources(this.lblHeading, global::StringLookup.ai(1132333662));
			this.lblHeading.BackColor = System.Drawing.Color.Transparent;
			this.lblHeading.Name = global::StringLookup.ai(1132333662);
			// 
			// lblFootnote
			// 
			resources.ApplyResources(this.lblFootnote, global::StringLookup.ai(1132338843));
			this.lblFootnote.BackColor = System.Drawing.Color.Transparent;
			this.lblFootnote.Name = global::StringLookup.ai(1132338843);
			// 
			// statusBar
			// 
			this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.messageLabel,
            this.detailLabel,
            this.countLabel,
            this.modifiedLabel});
			resources.ApplyResources(this.statusBar, global::StringLookup.ai(1132338245));
			this.statusBar.Name = global::StringLookup.ai(1132338245);
			// 
			// messageLabel
			// 
			this.messageLabel.Name = global::StringLookup.ai(1132338227);
			resources.ApplyResources(this.messageLabel, global::StringLookup.ai(1132338227));
			this.messageLabel.Spring = true;
			// 
			// detailLabel
			// 
			resources.ApplyResources(this.detailLabel, global::StringLookup.ai(1132338211));
			this.detailLabel.BackColor = System.Drawing.SystemColors.Control;
			this.detailLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.detailLabel.Name = global::StringLookup.ai(1132338211);
			// 
			// countLabel
			// 
			resources.ApplyResources(this.countLabel, global::StringLookup.ai(1132333645));
			this.countLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.countLabel.Name = global::StringLookup.ai(1132333645);
			// 
			// modifiedLabel
			// 
			resources.ApplyResources(this.modifiedLabel, global::StringLookup.ai(1132333627));
			this.modifiedLabel.Name = global::StringLookup.ai(1132333627);
			// 
			// actionList
			// 
			this.actionList.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            this.actSeekAll,
            this.actSeekActive,
            this.actSeekPassive,
            this.actFilter,
            this.actReload,
            this.actCopy,
            this.actClear,
            this.actUndo,
            this.actRepeat,
            this.actPrintList,
            this.actStore,
            this.actRefreshAll,
            this.actExport,
            this.actDelete,
            this.actSave,
            this.actEdit,
            this.actSearch,
            this.actCollapse,
            this.actExpand,
            this.actMove,
            this.actSort,
            this.actPrint,
            this.actPreview,
            this.actApprove,
            this.actReject,
            this.actAddItem,
            this.actRemoveItem,
            this.actMoreOptions});
			this.actionList.ImageList = null;
			this.actionList.ShowTextOnToolBar = false;
			this.actionList.Tag = null;
			// 
			// actRefreshAll
			// 
			this.actRefreshAll.Checked = false;
			this.actRefreshAll.Enabled = false;
			this.actRefreshAll.Hint = null;
			this.actRefreshAll.Image = global::ImageResources.bc();
			this.actRefreshAll.Shortcut = System.Windows.Forms.Shortcut.None;
			resources.ApplyResources(this.actRefreshAll, global::StringLookup.ai(1132333611));
			this.actRefreshAll.Visible = false;
			this.actRefreshAll.Execute += new System.EventHandler(this.OnOkClicked);
			this.actRefreshAll.Update += new System.EventHandler(this.UpdateRankActionState);
			// 
			// actExport
			// 
			this.actExport.Checked = false;
			this.actExport.Enabled = false;
			this.actExport.Hint = null;
			this.actExport.Image = global::ImageResources.ch();
			this.actExport.Shortcut = System.Windows.Forms.Shortcut.AltF4;
			resources.ApplyResources(this.actExport, global::StringLookup.ai(1132333595));
			this.actExport.Visible = false;
			this.actExport.Execute += new System.EventHandler(this.OnCancelClicked);
			this.actExport.Update += new System.EventHandler(this.EnableEditCommand);
			// 
			// actSeekAll
			// 
			this.actSeekAll.Checked = false;
			this.actSeekAll.Enabled = true;
			this.actSeekAll.Hint = null;
			this.actSeekAll.Image = global::ImageResources.bp();
			this.actSeekAll.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
			resources.ApplyResources(this.actSeekAll, global::StringLookup.ai(1132333580));
			this.actSeekAll.Visible = true;
			this.actSeekAll.Execute += new System.EventHandler(this.OnSeekRequested);
			this.actSeekAll.Update += new System.EventHandler((object sender, EventArgs e) => {
				Caltevan.Windows.Forms.Action action = (Caltevan.Windows.Forms.Action)sender;
				action.UpdateEx(action.Visible, action.Visible, false);
			}
			);
			// 
			// actFilter
			// 
			this.actFilter.Checked = false;
			this.actFilter.Enabled = true;
			resources.ApplyResources(this.actFilter, global::StringLookup.ai(1132333819));
			this.actFilter.Image = global::ImageResources.bv();
			this.actFilter.Shortcut = System.Windows.Forms.Shortcut.CtrlL;
			this.actFilter.Visible = true;
			this.actFilter.Execute += new System.EventHandler(this.ResetAndFocusTree);
			this.actFilter.Update += new System.EventHandler(this.EnableAddCommand);
			// 
			// actReload
			// 
			this.actReload.Checked = false;
			this.actReload.Enabled = true;
			resources.ApplyResources(this.actReload, global::StringLookup.ai(1132333805));
			this.actReload.Image = global::ImageResources.cf();
			this.actReload.Shortcut = System.Windows.Forms.Shortcut.CtrlB;
			this.actReload.Visible = true;
			this.actReload.Execute += new System.EventHandler(this.MoveToPreviousNode);
			this.actReload.Update += new System.EventHandler(this.UpdatePreviousNavigationState);
			// 
			// actCopy
			// 
			this.actCopy.Checked = false;
			this.actCopy.Enabled = true;
			resources.ApplyResources(this.actCopy, global::StringLookup.ai(1132333787));
			this.actCopy.Image = global::ImageResources.cc();
			this.actCopy.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			this.actCopy.Visible = true;
			this.actCopy.Execute += new System.EventHandler(this.MoveToNextNode);
			this.actCopy.Update += new System.EventHandler(this.UpdateNextNavigationState);
			// 
			// actClear
			// 
			this.actClear.Checked = false;
			this.actClear.Enabled = true;
			resources.ApplyResources(this.actClear, global::StringLookup.ai(1132333773));
			this.actClear.Image = global::ImageResources.bj();
			this.actClear.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
			this.actClear.Visible = true;
			this.actClear.Execute += new System.EventHandler(this.OnClearRequested);
			this.actClear.Update += new System.EventHandler(this.RefreshCategoryAction);
			// 
			// actUndo
			// 
			this.actUndo.Checked = false;
			this.actUndo.Enabled = true;
			resources.ApplyResources(this.actUndo, global::StringLookup.ai(1132333758));
			this.actUndo.Image = global::ImageResources.ci();
			this.actUndo.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actUndo.Visible = true;
			this.actUndo.Execute += new System.EventHandler(this.OnResetRequested);
			this.actUndo.Update += new System.EventHandler(this.RefreshSaveAction);
			// 
			// actRepeat
			// 
			this.actRepeat.Checked = false;
			this.actRepeat.Enabled = true;
			this.actRepeat.Hint = null;
			this.actRepeat.Image = global::ImageResources.cj();
			this.actRepeat.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
			resources.ApplyResources(this.actRepeat, global::StringLookup.ai(1132333744));
			this.actRepeat.Visible = true;
			this.actRepeat.Execute += new System.EventHandler(this.OnRepeatRequested);
			this.actRepeat.Update += new System.EventHandler(this.UpdateUndoActionState);
			// 
			// actMoreOptions
			// 
			this.actMoreOptions.Checked = false;
			this.actMoreOptions.Enabled = true;
			resources.ApplyResources(this.actMoreOptions, global::StringLookup.ai(1132333728));
			this.actMoreOptions.Image = global::ImageResources.MoreOptions();
			this.actMoreOptions.Shortcut = System.Windows.Forms.Shortcut.CtrlW;
			this.actMoreOptions.Visible = true;
			this.actMoreOptions.Execute += new System.EventHandler((object sender, EventArgs e) => {
			}
			);
			this.actMoreOptions.Update += new System.EventHandler(this.UpdateGroupActionState);
			// 
			// actPrintList
			// 
			this.actPrintList.Checked = false;
			this.actPrintList.Enabled = true;
			resources.ApplyResources(this.actPrintList, global::StringLookup.ai(1132333711));
			this.actPrintList.Image = global::ImageResources.cg();
			this.actPrintList.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.actPrintList.Visible = true;
			this.actPrintList.Execute += new System.EventHandler((object sender, EventArgs e) => {
				this.PrintList();
			}
			);
			this.actPrintList.Update += new System.EventHandler(this.UpdateDeleteActionState);
			// 
			// actSearch
			// 
			this.actSearch.Checked = false;
			this.actSearch.EllipsesInMenu = true;
			this.actSearch.Enabled = true;
			this.actSearch.Hint = null;
			this.actSearch.Shortcut = System.Windows.Forms.Shortcut.None;
			resources.ApplyResources(this.actSearch, global::StringLookup.ai(1132333436));
			this.actSearch.Visible = true;
			this.actSearch.Execute += new System.EventHandler(this.OnPrintRequested);
			// 
			// actSeekActive
			// 
			this.actSeekActive.Checked = false;
			this.actSeekActive.Enabled = false;
			this.actSeekActive.Hint = null;
			this.actSeekActive.Shortcut = System.Windows.Forms.Shortcut.None;
			resources.ApplyResources(this.actSeekActive, global::StringLookup.ai(1132333415));
			this.actSeekActive.Visible = false;
			this.actSeekActive.Execute += new System.EventHandler((object sender, EventArgs e) => {
				this.SeekData(global::StringLookup.ai(1132335639));
			}
			);
			this.actSeekActive.Update += new System.EventHandler(this.RefreshPrimaryAction);
			// 
			// actSeekPassive
			// 
			this.actSeekPassive.Checked = false;
			this.actSeekPassive.Enabled = false;
			this.actSeekPassive.Hint = null;
			this.actSeekPassive.Shortcut = System.Windows.Forms.Shortcut.None;
			resources.ApplyResources(this.actSeekPassive, global::StringLookup.ai(1132333395));
			this.actSeekPassive.Visible = false;
			this.actSeekPassive.Execute += new System.EventHandler((object sender, EventArgs e) => {
				this.SeekData(global::StringLookup.ai(1132335631));
			}
			);
			this.actSeekPassive.Update += new System.EventHandler(this.RefreshSecondaryAction);
			// 
			// actSort
			// 
			this.actSort.Checked = false;
			this.actSort.Enabled = true;
			resources.ApplyResources(this.actSort, global::StringLookup.ai(1132333374));
			this.actSort.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actSort.Visible = true;
			this.actSort.Execute += new System.EventHandler(this.OnRecentMenuRequested);
			this.actSort.Update += new System.EventHandler(this.UpdateRecentActionState);
			// 
			// actAddItem
			// 
			this.actAddItem.Checked = false;
			this.actAddItem.EllipsesInMenu = true;
			this.actAddItem.Enabled = true;
			this.actAddItem.Hint = null;
			resources.ApplyResources(this.actAddItem, global::StringLookup.ai(1132333357));
			this.actAddItem.Shortcut = System.Windows.Forms.Shortcut.F1;
			this.actAddItem.Visible = true;
			this.actAddItem.Execute += new System.EventHandler(this.OnShowInParent);
			// 
			// actRemoveItem
			// 
			this.actRemoveItem.Checked = false;
			this.actRemoveItem.EllipsesInMenu = true;
			this.actRemoveItem.Enabled = true;
			this.actRemoveItem.Hint = null;
			this.actRemoveItem.Shortcut = System.Windows.Forms.Shortcut.None;
			resources.ApplyResources(this.actRemoveItem, global::StringLookup.ai(1132333336));
			this.actRemoveItem.Visible = true;
			this.actRemoveItem.Execute += new System.EventHandler((object sender, EventArgs e) => {
				Caltevan.Windows.Forms.ParentForm parentForm = Utility.GetParentForm(this);
				if (parentForm == null) {
					return;
				}
				parentForm.DisplayData(global::StringLookup.ai(1132335856), this);
			}
			);
			// 
			// actStore
			// 
			this.actStore.Checked = false;
			this.actStore.Enabled = true;
			this.actStore.Hint = null;
			this.actStore.Shortcut = System.Windows.Forms.Shortcut.None;
			resources.ApplyResources(this.actStore, global::StringLookup.ai(1132333316));
			this.actStore.Visible = true;
			this.actStore.Execute += new System.EventHandler(this.OnSaveRequested);
			this.actStore.Update += new System.EventHandler(this.UpdateAddActionState);
			// 
			// actDelete
			// 
			this.actDelete.Checked = false;
			this.actDelete.Enabled = true;
			this.actDelete.Hint = null;
			this.actDelete.Shortcut = System.Windows.Forms.Shortcut.None;
			resources.ApplyResources(this.actDelete, global::StringLookup.ai(1132333557));
			this.actDelete.Visible = true;
			this.actDelete.Execute += new System.EventHandler(this.OnRefreshRequested);
			this.actDelete.Update += new System.EventHandler(this.UpdateRemoveActionState);
			// 
			// actSave
			// 
			this.actSave.Checked = false;
			this.actSave.Enabled = true;
			resources.ApplyResources(this.actSave, global::StringLookup.ai(1132333541));
			this.actSave.Image = global::ImageResources.bd();
			this.actSave.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actSave.Visible = true;
			this.actSave.Execute += new System.EventHandler(this.OnDiscardRequested);
			this.actSave.Update += new System.EventHandler((object sender, EventArgs e) => {
				bool mayEdit = Pellavo.Data.Rules.UserCredDataSetRules.IsUserInRole(Pellavo.Data.Rules.StaticDataSet.UserCred, this.lastGroupCode, Pellavo.Data.Rules.AccessLevel.Edit);
				Caltevan.Windows.Forms.Action action = (Caltevan.Windows.Forms.Action)sender;
				bool hasNode = this.groupTree.FocusedNode != null && this.groupTree.Nodes.Count > 0;
				action.Enabled = mayEdit & hasNode;
			}
			);
			// 
			// actEdit
			// 
			this.actEdit.Checked = false;
			this.actEdit.Enabled = true;
			resources.ApplyResources(this.actEdit, global::StringLookup.ai(1132333528));
			this.actEdit.Image = global::ImageResources.bg();
			this.actEdit.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actEdit.Visible = true;
			this.actEdit.Execute += new System.EventHandler((object sender, EventArgs e) => {
				this.AssignParentGroup();
			}
			);
			this.actEdit.Update += new System.EventHandler(this.UpdateTreeActionState);
			// 
			// actCollapse
			// 
			this.actCollapse.Checked = false;
			this.actCollapse.Enabled = true;
			resources.ApplyResources(this.actCollapse, global::StringLookup.ai(1132333512));
			this.actCollapse.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actCollapse.Visible = true;
			this.actCollapse.Execute += new System.EventHandler(this.OnExpandAllRequested);
			this.actCollapse.Update += new System.EventHandler((object sender, EventArgs e) => {
				((Caltevan.Windows.Forms.Action)sender).Enabled = this.groupTree.Nodes.Count > 0;
			}
			);
			// 
			// actExpand
			// 
			this.actExpand.Checked = false;
			this.actExpand.Enabled = true;
			resources.ApplyResources(this.actExpand, global::StringLookup.ai(1132333496));
			this.actExpand.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actExpand.Visible = true;
			this.actExpand.Execute += new System.EventHandler(this.OnCollapseAllRequested);
			this.actExpand.Update += new System.EventHandler(this.UpdateExpandActionState);
			// 
			// actMove
			// 
			this.actMove.Checked = false;
			this.actMove.Enabled = true;
			resources.ApplyResources(this.actMove, global::StringLookup.ai(1132333478));
			this.actMove.Image = global::ImageResources.bd();
			this.actMove.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actMove.Visible = true;
			this.actMove.Execute += new System.EventHandler(this.OnCopyRequested);
			this.actMove.Update += new System.EventHandler(this.UpdateRankTreeActionState);
			// 
			// actPrint
			// 
			this.actPrint.Checked = false;
			this.actPrint.Enabled = true;
			resources.ApplyResources(this.actPrint, global::StringLookup.ai(1132333464));
			this.actPrint.Image = global::ImageResources.bd();
			this.actPrint.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actPrint.Visible = true;
			this.actPrint.Execute += new System.EventHandler(this.OnInsertDetailRow);
			this.actPrint.Update += new System.EventHandler(this.EnableDetailInsert);
			// 
			// actPreview
			// 
			this.actPreview.Checked = false;
			this.actPreview.Enabled = true;
			resources.ApplyResources(this.actPreview, global::StringLookup.ai(1132333442));
			this.actPreview.Image = global::ImageResources.bm();
			this.actPreview.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actPreview.Visible = true;
			this.actPreview.Execute += new System.EventHandler(this.OnDeleteDetailRow);
			this.actPreview.Update += new System.EventHandler(this.UpdateDeleteDetailState);
			// 
			// actApprove
			// 
			this.actApprove.Checked = false;
			this.actApprove.Enabled = true;
			resources.ApplyResources(this.actApprove, global::StringLookup.ai(1132333164));
			this.actApprove.Image = global::ImageResources.bd();
			this.actApprove.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actApprove.Visible = true;
			this.actApprove.Execute += new System.EventHandler(this.OnInsertWebLinkRow);
			this.actApprove.Update += new System.EventHandler(this.EnableWebLinkInsert);
			// 
			// actReject
			// 
			this.actReject.Checked = false;
			this.actReject.Enabled = true;
			resources.ApplyResources(this.actReject, global::StringLookup.ai(1132333144));
			this.actReject.Image = global::ImageResources.bm();
			this.actReject.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actReject.Visible = true;
			this.actReject.Execute += new System.EventHandler(this.OnDeleteWebLinkRow);
			this.actReject.Update += new System.EventHandler(this.UpdateDeleteWebLinkState);
			// 
			// btnApply
			// 
			this.actionList.SetAction(this.btnApply, this.actStore);
			resources.ApplyResources(this.btnApply, global::StringLookup.ai(1132333124));
			this.btnApply.Name = global::StringLookup.ai(1132333124);
			// 
			// btnSearch
			// 
			this.actionList.SetAction(this.btnSearch, this.actDelete);
			resources.ApplyResources(this.btnSearch, global::StringLookup.ai(1132333110));
			this.btnSearch.Name = global::StringLookup.ai(1132333110);
			this.btnSearch.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.actionList.SetAction(this.btnCancel, this.actEdit);
			this.btnCancel.Image = global::ImageResources.bg();
			this.btnCancel.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources(this.btnCancel, global::StringLookup.ai(1132333094));
			this.btnCancel.Name = global::StringLookup.ai(1132333094);
			this.btnCancel.TabStop = false;
			// 
			// btnSave
			// 
			this.actionList.SetAction(this.btnSave, this.actSave);
			this.btnSave.Image = global::ImageResources.bd();
			this.btnSave.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources(this.btnSave, global::StringLookup.ai(1132333078));
			this.btnSave.Name = global::StringLookup.ai(1132333078);
			this.btnSave.TabStop = false;
			// 
			// btnCollapse
			// 
			this.actionList.SetAction(this.btnCollapse, this.actExpand);
			this.btnCollapse.Image = ((System.Drawing.Image)(resources.GetObject(global::StringLookup.ai(1132333065))));
			this.btnCollapse.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources(this.btnCollapse, global::StringLookup.ai(1132333297));
			this.btnCollapse.Name = global::StringLookup.ai(1132333297);
			this.btnCollapse.TabStop = false;
			// 
			// btnExpand
			// 
			this.actionList.SetAction(this.btnExpand, this.actCollapse);
			this.btnExpand.Image = ((System.Drawing.Image)(resources.GetObject(global::StringLookup.ai(1132333279))));
			this.btnExpand.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources(this.btnExpand, global::StringLookup.ai(1132333257));
			this.btnExpand.Name = global::StringLookup.ai(1132333257);
			this.btnExpand.TabStop = false;
			// 
			// btnMove
			// 
			this.actionList.SetAction(this.btnMove, this.actMove);
			this.btnMove.Image = global::ImageResources.bd();
			this.btnMove.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources(this.btnMove, global::StringLookup.ai(1132333241));
			this.btnMove.Name = global::StringLookup.ai(1132333241);
			this.btnMove.TabStop = false;
			// 
			// menuContextCopy
			// 
			this.actionList.SetAction(this.menuContextCopy, this.actSave);
			this.menuContextCopy.Image = global::ImageResources.bd();
			this.menuContextCopy.Name = global::StringLookup.ai(1132333227);
			resources.ApplyResources(this.menuContextCopy, global::StringLookup.ai(1132333227));
			// 
			// menuContextPaste
			// 
			this.actionList.SetAction(this.menuContextPaste, this.actEdit);
			this.menuContextPaste.Image = global::ImageResources.bg();
			this.menuContextPaste.Name = global::StringLookup.ai(1132333202);
			resources.ApplyResources(this.menuContextPaste, global::StringLookup.ai(1132333202));
			// 
			// menuContextRefresh
			// 
			this.actionList.SetAction(this.menuContextRefresh, this.actCollapse);
			resources.ApplyResources(this.menuContextRefresh, global::StringLookup.ai(1132334969));
			this.menuContextRefresh.Name = global::StringLookup.ai(1132334969);
			// 
			// menuContextExpand
			// 
			this.actionList.SetAction(this.menuContextExpand, this.actExpand);
			resources.ApplyResources(this.menuContextExpand, global::StringLookup.ai(1132334944));
			this.menuContextExpand.Name = global::StringLookup.ai(1132334944);
			// 
			// menuGridExport
			// 
			this.actionList.SetAction(this.menuGridExport, this.actMove);
			this.menuGridExport.Image = global::ImageResources.bd();
			this.menuGridExport.Name = global::StringLookup.ai(1132334919);
			resources.ApplyResources(this.menuGridExport, global::StringLookup.ai(1132334919));
			// 
			// btnPreviewClose
			// 
			this.actionList.SetAction(this.btnPreviewClose, this.actReject);
			this.btnPreviewClose.Image = global::ImageResources.bm();
			this.btnPreviewClose.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources(this.btnPreviewClose, global::StringLookup.ai(1132334894));
			this.btnPreviewClose.Name = global::StringLookup.ai(1132334894);
			this.btnPreviewClose.TabStop = false;
			// 
			// btnPreviewPrint
			// 
			this.actionList.SetAction(this.btnPreviewPrint, this.actApprove);
			this.btnPreviewPrint.Image = global::ImageResources.bd();
			this.btnPreviewPrint.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources(this.btnPreviewPrint, global::StringLookup.ai(1132334874));
			this.btnPreviewPrint.Name = global::StringLookup.ai(1132334874);
			this.btnPreviewPrint.TabStop = false;
			// 
			// btnPopupOk
			// 
			this.actionList.SetAction(this.btnPopupOk, this.actPreview);
			this.btnPopupOk.Image = global::ImageResources.bm();
			this.btnPopupOk.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources(this.btnPopupOk, global::StringLookup.ai(1132334854));
			this.btnPopupOk.Name = global::StringLookup.ai(1132334854);
			this.btnPopupOk.TabStop = false;
			// 
			// btnPopupCancel
			// 
			this.actionList.SetAction(this.btnPopupCancel, this.actPrint);
			this.btnPopupCancel.Image = global::ImageResources.bd();
			this.btnPopupCancel.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources(this.btnPopupCancel, global::StringLookup.ai(1132335090));
			this.btnPopupCancel.Name = global::StringLookup.ai(1132335090);
			this.btnPopupCancel.TabStop = false;
			// 
			// panelBottom
			// 
			this.panelBottom.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.panelBottom.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.panelBottom.Controls.Add(this.memoNotes);
			this.panelBottom.Controls.Add(this.lblFullText);
			this.panelBottom.Controls.Add(this.btnSearch);
			this.panelBottom.Controls.Add(this.btnApply);
			resources.ApplyResources(this.panelBottom, global::StringLookup.ai(1132335070));
			this.panelBottom.Name = global::StringLookup.ai(1132335070);
			// 
			// memoNotes
			// 
			resources.ApplyResources(this.memoNotes, global::StringLookup.ai(1132335052));
			this.memoNotes.DataBindings.Add(new System.Windows.Forms.Binding(global::StringLookup.ai(1132335033), this.bsTaxGroups, global::StringLookup.ai(1132335017), true));
			this.memoNotes.Name = global::StringLookup.ai(1132335052);
			this.memoNotes.Properties.AllowFocused = false;
			this.memoNotes.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132334997))));
			this.memoNotes.Properties.Appearance.Options.UseBackColor = true;
			this.memoNotes.Properties.ReadOnly = true;
			this.memoNotes.TabStop = false;
			// 
			// bsTaxGroups
			// 
			this.bsTaxGroups.DataMember = global::StringLookup.ai(1132334690);
			this.bsTaxGroups.DataSource = this.dsTaxGroup;
			// 
			// dsTaxGroup
			// 
			this.dsTaxGroup.DataSetName = global::StringLookup.ai(1132334675);
			this.dsTaxGroup.EnforceConstraints = false;
			this.dsTaxGroup.Locale = new System.Globalization.CultureInfo(global::StringLookup.ai(1132337406));
			this.dsTaxGroup.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// lblFullText
			// 
			resources.ApplyResources(this.lblFullText, global::StringLookup.ai(1132334653));
			this.lblFullText.Name = global::StringLookup.ai(1132334653);
			// 
			// panelTop
			// 
			this.panelTop.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.panelTop.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.panelTop.Controls.Add(this.tabMain);
			resources.ApplyResources(this.panelTop, global::StringLookup.ai(1132334635));
			this.panelTop.Name = global::StringLookup.ai(1132334635);
			// 
			// tabMain
			// 
			this.tabMain.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132334621))));
			this.tabMain.Appearance.Options.UseBorderColor = true;
			this.tabMain.AppearancePage.Header.BackColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132334840))));
			this.tabMain.AppearancePage.Header.BackColor2 = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132334794))));
			this.tabMain.AppearancePage.Header.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(global::StringLookup.ai(1132334747))));
			this.tabMain.AppearancePage.Header.Options.UseBackColor = true;
			this.tabMain.AppearancePage.HeaderActive.BackColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132334442))));
			this.tabMain.AppearancePage.HeaderActive.BorderColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132334390))));
			this.tabMain.AppearancePage.HeaderActive.Options.UseBackColor = true;
			this.tabMain.AppearancePage.HeaderActive.Options.UseBorderColor = true;
			this.tabMain.AppearancePage.PageClient.BorderColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132334336))));
			this.tabMain.AppearancePage.PageClient.Options.UseBorderColor = true;
			resources.ApplyResources(this.tabMain, global::StringLookup.ai(1132334540));
			this.tabMain.ContextMenuStrip = this.contextMenuGrid;
			this.tabMain.Name = global::StringLookup.ai(1132334540);
			this.tabMain.SelectedTabPage = this.tabPageTree;
			this.tabMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageTree,
            this.tabPageDetail});
			// 
			// contextMenuGrid
			// 
			this.contextMenuGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuGridExport});
			this.contextMenuGrid.Name = global::StringLookup.ai(1132334526);
			this.contextMenuGrid.ShowItemToolTips = false;
			resources.ApplyResources(this.contextMenuGrid, global::StringLookup.ai(1132334526));
			// 
			// tabPageTree
			// 
			this.tabPageTree.Appearance.HeaderActive.BorderColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132334510))));
			this.tabPageTree.Appearance.HeaderActive.Options.UseBorderColor = true;
			this.tabPageTree.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132334200))));
			this.tabPageTree.Appearance.PageClient.BorderColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132334150))));
			this.tabPageTree.Appearance.PageClient.Options.UseBackColor = true;
			this.tabPageTree.Appearance.PageClient.Options.UseBorderColor = true;
			this.tabPageTree.ContextMenuStrip = this.contextMenuTree;
			this.tabPageTree.Controls.Add(this.groupListPopup);
			this.tabPageTree.Controls.Add(this.groupTree);
			this.tabPageTree.Controls.Add(this.headerTree);
			this.tabPageTree.Name = global::StringLookup.ai(1132334098);
			resources.ApplyResources(this.tabPageTree, global::StringLookup.ai(1132334098));
			// 
			// contextMenuTree
			// 
			this.contextMenuTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuContextCopy,
            this.menuContextPaste,
            this.contextSeparator,
            this.menuContextRefresh,
            this.menuContextExpand});
			this.contextMenuTree.Name = global::StringLookup.ai(1132334080);
			this.contextMenuTree.ShowItemToolTips = false;
			resources.ApplyResources(this.contextMenuTree, global::StringLookup.ai(1132334080));
			// 
			// contextSeparator
			// 
			this.contextSeparator.Name = global::StringLookup.ai(1132334321);
			resources.ApplyResources(this.contextSeparator, global::StringLookup.ai(1132334321));
			// 
			// groupListPopup
			// 
			resources.ApplyResources(this.groupListPopup, global::StringLookup.ai(1132334295));
			this.groupListPopup.Name = global::StringLookup.ai(1132334295);
			this.groupListPopup.ValueList = null;
			// 
			// groupTree
			// 
			this.groupTree.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132334274))));
			this.groupTree.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132334231))));
			this.groupTree.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(global::StringLookup.ai(1132331883))));
			this.groupTree.Appearance.Empty.Options.UseBackColor = true;
			this.groupTree.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132331837))));
			this.groupTree.Appearance.HorzLine.Options.UseBackColor = true;
			this.groupTree.Appearance.VertLine.BackColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132331791))));
			this.groupTree.Appearance.VertLine.Options.UseBackColor = true;
			this.groupTree.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.groupTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colOwner,
            this.colTreeCheck,
            this.colGroupName,
            this.colSortKey,
            this.colGroupCode,
            this.colLinkName,
            this.colTreeNotes});
			this.groupTree.DataSource = this.bsGroups;
			resources.ApplyResources(this.groupTree, global::StringLookup.ai(1132332001));
			this.groupTree.ExternalRepository = this.repositoryShared;
			treeFormatCondition.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132331985))));
			treeFormatCondition.Appearance.Options.UseBackColor = true;
			treeFormatCondition.ApplyToRow = true;
			treeFormatCondition.Column = this.colTreeNotes;
			treeFormatCondition.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
			treeFormatCondition.Value1 = 1;
			this.groupTree.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            treeFormatCondition});
			this.groupTree.ImageIndexFieldName = global::StringLookup.ai(1132335813);
			this.groupTree.KeyFieldName = global::StringLookup.ai(1132338657);
			this.groupTree.Name = global::StringLookup.ai(1132332001);
			this.groupTree.OptionsBehavior.AllowIncrementalSearch = true;
			this.groupTree.OptionsBehavior.AutoFocusNewNode = true;
			this.groupTree.OptionsBehavior.AutoNodeHeight = false;
			this.groupTree.OptionsBehavior.Editable = false;
			this.groupTree.OptionsMenu.EnableColumnMenu = false;
			this.groupTree.OptionsPrint.PrintAllNodes = true;
			this.groupTree.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.groupTree.ParentFieldName = global::StringLookup.ai(1132335017);
			this.groupTree.SelectImageList = this.imageList;
			this.groupTree.TreeLevelWidth = 14;
			// 
			// colOwner
			// 
			resources.ApplyResources(this.colOwner, global::StringLookup.ai(1132331960));
			this.colOwner.FieldName = global::StringLookup.ai(1132338657);
			this.colOwner.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colOwner.Name = global::StringLookup.ai(1132331960);
			// 
			// colTreeCheck
			// 
			resources.ApplyResources(this.colTreeCheck, global::StringLookup.ai(1132331943));
			this.colTreeCheck.FieldName = global::StringLookup.ai(1132335017);
			this.colTreeCheck.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colTreeCheck.Name = global::StringLookup.ai(1132331943);
			// 
			// colGroupName
			// 
			resources.ApplyResources(this.colGroupName, global::StringLookup.ai(1132331920));
			this.colGroupName.FieldName = global::StringLookup.ai(1132337063);
			this.colGroupName.Name = global::StringLookup.ai(1132331920);
			this.colGroupName.OptionsColumn.AllowEdit = false;
			this.colGroupName.OptionsColumn.ReadOnly = true;
			// 
			// colSortKey
			// 
			resources.ApplyResources(this.colSortKey, global::StringLookup.ai(1132337756));
			this.colSortKey.FieldName = global::StringLookup.ai(1132337769);
			this.colSortKey.Name = global::StringLookup.ai(1132337756);
			this.colSortKey.OptionsColumn.AllowEdit = false;
			this.colSortKey.OptionsColumn.AllowFocus = false;
			this.colSortKey.OptionsColumn.ReadOnly = true;
			// 
			// colGroupCode
			// 
			resources.ApplyResources(this.colGroupCode, global::StringLookup.ai(1132331645));
			this.colGroupCode.ColumnEdit = this.repoLookCategory;
			this.colGroupCode.FieldName = global::StringLookup.ai(1132337195);
			this.colGroupCode.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colGroupCode.Name = global::StringLookup.ai(1132331645);
			this.colGroupCode.OptionsColumn.AllowFocus = false;
			// 
			// repoLookCategory
			// 
			this.repoLookCategory.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringLookup.ai(1132337232)))))});
			this.repoLookCategory.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(global::StringLookup.ai(1132331629)), resources.GetString(global::StringLookup.ai(1132331607)), ((int)(resources.GetObject(global::StringLookup.ai(1132331584)))), ((DevExpress.Utils.FormatType)(resources.GetObject(global::StringLookup.ai(1132331561)))), resources.GetString(global::StringLookup.ai(1132331538)), ((bool)(resources.GetObject(global::StringLookup.ai(1132331771)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(global::StringLookup.ai(1132331748))))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(global::StringLookup.ai(1132331725)), resources.GetString(global::StringLookup.ai(1132331702)), ((int)(resources.GetObject(global::StringLookup.ai(1132331679)))), ((DevExpress.Utils.FormatType)(resources.GetObject(global::StringLookup.ai(1132331656)))), resources.GetString(global::StringLookup.ai(1132331376)), ((bool)(resources.GetObject(global::StringLookup.ai(1132331352)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(global::StringLookup.ai(1132331328)))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject(global::StringLookup.ai(1132331304)))))});
			this.repoLookCategory.DataSource = this.bsMembers;
			this.repoLookCategory.DisplayMember = global::StringLookup.ai(1132337210);
			this.repoLookCategory.DropDownRows = 16;
			this.repoLookCategory.Name = global::StringLookup.ai(1132337246);
			resources.ApplyResources(this.repoLookCategory, global::StringLookup.ai(1132337246));
			this.repoLookCategory.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.repoLookCategory.ShowHeader = false;
			this.repoLookCategory.ValueMember = global::StringLookup.ai(1132337195);
			// 
			// bsMembers
			// 
			this.bsMembers.DataMember = global::StringLookup.ai(1132337182);
			this.bsMembers.DataSource = this.dsCode;
			// 
			// colLinkName
			// 
			resources.ApplyResources(this.colLinkName, global::StringLookup.ai(1132331280));
			this.colLinkName.FieldName = global::StringLookup.ai(1132331518);
			this.colLinkName.Name = global::StringLookup.ai(1132331280);
			// 
			// bsGroups
			// 
			this.bsGroups.DataMember = global::StringLookup.ai(1132339015);
			this.bsGroups.DataSource = this.dsCode;
			// 
			// repositoryShared
			// 
			this.repositoryShared.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoLookCategory,
            this.repoMemo,
            this.repoInput,
            this.repoGridLookup,
            this.repoLookType,
            this.repoImageCombo,
            this.repoMemoNotes,
            this.repoPopupGroups,
            this.repoLookPreview,
            this.repoLookStatus,
            this.repoLookLinks,
            this.repoButtonInput,
            this.repoInputAmount,
            this.repoComboStatus,
            this.repoLanguage,
            this.repoButtonSecondary});
			// 
			// repoMemo
			// 
			this.repoMemo.AcceptsTab = false;
			resources.ApplyResources(this.repoMemo, global::StringLookup.ai(1132331503));
			this.repoMemo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringLookup.ai(1132331487)))))});
			this.repoMemo.Name = global::StringLookup.ai(1132331503);
			this.repoMemo.PopupFormSize = new System.Drawing.Size(600, 200);
			this.repoMemo.ShowIcon = false;
			// 
			// repoGridLookup
			// 
			resources.ApplyResources(this.repoGridLookup, global::StringLookup.ai(1132331463));
			this.repoGridLookup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringLookup.ai(1132331448)))))});
			this.repoGridLookup.DataSource = this.bsLinks;
			this.repoGridLookup.DisplayMember = global::StringLookup.ai(1132338625);
			this.repoGridLookup.ImmediatePopup = true;
			this.repoGridLookup.Name = global::StringLookup.ai(1132331463);
			this.repoGridLookup.PopupFormSize = new System.Drawing.Size(500, 0);
			this.repoGridLookup.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoLookOwner,
            this.repoImageStatus});
			this.repoGridLookup.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.repoGridLookup.ValueMember = global::StringLookup.ai(1132338657);
			this.repoGridLookup.View = this.gridMain;
			this.repoGridLookup.ViewType = DevExpress.XtraEditors.Repository.GridLookUpViewType.GridView;
			// 
			// bsLinks
			// 
			this.bsLinks.DataMember = global::StringLookup.ai(1132339015);
			this.bsLinks.DataSource = this.dsCode;
			// 
			// repoLookOwner
			// 
			this.repoLookOwner.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringLookup.ai(1132331425)))))});
			this.repoLookOwner.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(global::StringLookup.ai(1132331398)), resources.GetString(global::StringLookup.ai(1132331115)), ((int)(resources.GetObject(global::StringLookup.ai(1132331087)))), ((DevExpress.Utils.FormatType)(resources.GetObject(global::StringLookup.ai(1132331059)))), resources.GetString(global::StringLookup.ai(1132331031)), ((bool)(resources.GetObject(global::StringLookup.ai(1132331259)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(global::StringLookup.ai(1132331231)))))});
			this.repoLookOwner.DataSource = this.bsMembers;
			this.repoLookOwner.DisplayMember = global::StringLookup.ai(1132337210);
			this.repoLookOwner.DropDownRows = 10;
			this.repoLookOwner.Name = global::StringLookup.ai(1132331203);
			this.repoLookOwner.ShowHeader = false;
			this.repoLookOwner.ValueMember = global::StringLookup.ai(1132337195);
			// 
			// repoImageStatus
			// 
			resources.ApplyResources(this.repoImageStatus, global::StringLookup.ai(1132331184));
			this.repoImageStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringLookup.ai(1132331162)))))});
			this.repoImageStatus.DropDownRows = 1;
			this.repoImageStatus.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString(global::StringLookup.ai(1132332924)), resources.GetObject(global::StringLookup.ai(1132332896)), ((int)(resources.GetObject(global::StringLookup.ai(1132332867))))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString(global::StringLookup.ai(1132332838)), resources.GetObject(global::StringLookup.ai(1132332809)), ((int)(resources.GetObject(global::StringLookup.ai(1132333036))))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString(global::StringLookup.ai(1132333007)), resources.GetObject(global::StringLookup.ai(1132332978)), ((int)(resources.GetObject(global::StringLookup.ai(1132332949)))))});
			this.repoImageStatus.Name = global::StringLookup.ai(1132331184);
			this.repoImageStatus.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			this.repoImageStatus.SmallImages = this.imageList;
			// 
			// gridMain
			// 
			this.gridMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.gridMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGridCode,
            this.colGridName,
            this.colGridType,
            this.colGridDate,
            this.colGridAmount,
            this.colLanguage,
            this.colLanguageCode,
            this.colGridStatus});
			this.gridMain.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
			this.gridMain.Name = global::StringLookup.ai(1132332664);
			this.gridMain.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridMain.OptionsBehavior.AutoPopulateColumns = false;
			this.gridMain.OptionsBehavior.Editable = false;
			this.gridMain.OptionsCustomization.AllowColumnMoving = false;
			this.gridMain.OptionsCustomization.AllowFilter = false;
			this.gridMain.OptionsCustomization.AllowGroup = false;
			this.gridMain.OptionsFilter.AllowColumnMRUFilterList = false;
			this.gridMain.OptionsFilter.AllowFilterEditor = false;
			this.gridMain.OptionsFilter.AllowMRUFilterList = false;
			this.gridMain.OptionsMenu.EnableColumnMenu = false;
			this.gridMain.OptionsMenu.EnableFooterMenu = false;
			this.gridMain.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridMain.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridMain.OptionsView.ShowDetailButtons = false;
			this.gridMain.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridMain.OptionsView.ShowGroupPanel = false;
			this.gridMain.OptionsView.ShowIndicator = false;
			this.gridMain.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colGridDate, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// colGridCode
			// 
			resources.ApplyResources(this.colGridCode, global::StringLookup.ai(1132332645));
			this.colGridCode.FieldName = global::StringLookup.ai(1132338657);
			this.colGridCode.Name = global::StringLookup.ai(1132332645);
			// 
			// colGridName
			// 
			resources.ApplyResources(this.colGridName, global::StringLookup.ai(1132332627));
			this.colGridName.FieldName = global::StringLookup.ai(1132335017);
			this.colGridName.Name = global::StringLookup.ai(1132332627);
			// 
			// colGridType
			// 
			resources.ApplyResources(this.colGridType, global::StringLookup.ai(1132332603));
			this.colGridType.FieldName = global::StringLookup.ai(1132337063);
			this.colGridType.Name = global::StringLookup.ai(1132332603);
			// 
			// colGridDate
			// 
			resources.ApplyResources(this.colGridDate, global::StringLookup.ai(1132332583));
			this.colGridDate.FieldName = global::StringLookup.ai(1132338625);
			this.colGridDate.Name = global::StringLookup.ai(1132332583);
			// 
			// colGridAmount
			// 
			resources.ApplyResources(this.colGridAmount, global::StringLookup.ai(1132332562));
			this.colGridAmount.ColumnEdit = this.repoLookOwner;
			this.colGridAmount.FieldName = global::StringLookup.ai(1132337195);
			this.colGridAmount.Name = global::StringLookup.ai(1132332562);
			// 
			// colLanguage
			// 
			this.colLanguage.ColumnEdit = this.repoImageStatus;
			this.colLanguage.FieldName = global::StringLookup.ai(1132335813);
			this.colLanguage.Name = global::StringLookup.ai(1132332545);
			this.colLanguage.OptionsColumn.AllowFocus = false;
			this.colLanguage.OptionsColumn.AllowSize = false;
			this.colLanguage.OptionsColumn.FixedWidth = true;
			this.colLanguage.OptionsColumn.ReadOnly = true;
			this.colLanguage.OptionsColumn.ShowCaption = false;
			resources.ApplyResources(this.colLanguage, global::StringLookup.ai(1132332545));
			// 
			// colLanguageCode
			// 
			resources.ApplyResources(this.colLanguageCode, global::StringLookup.ai(1132332779));
			this.colLanguageCode.FieldName = global::StringLookup.ai(1132337769);
			this.colLanguageCode.Name = global::StringLookup.ai(1132332779);
			// 
			// colGridStatus
			// 
			resources.ApplyResources(this.colGridStatus, global::StringLookup.ai(1132332762));
			this.colGridStatus.FieldName = global::StringLookup.ai(1132331518);
			this.colGridStatus.Name = global::StringLookup.ai(1132332762);
			// 
			// repoMemoNotes
			// 
			this.repoMemoNotes.AcceptsReturn = false;
			this.repoMemoNotes.AcceptsTab = false;
			resources.ApplyResources(this.repoMemoNotes, global::StringLookup.ai(1132332743));
			this.repoMemoNotes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringLookup.ai(1132332725)))))});
			this.repoMemoNotes.Name = global::StringLookup.ai(1132332743);
			this.repoMemoNotes.PopupFormSize = new System.Drawing.Size(600, 200);
			this.repoMemoNotes.ShowIcon = false;
			// 
			// repoPopupGroups
			// 
			resources.ApplyResources(this.repoPopupGroups, global::StringLookup.ai(1132332699));
			this.repoPopupGroups.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringLookup.ai(1132332680)))))});
			this.repoPopupGroups.CloseOnLostFocus = false;
			this.repoPopupGroups.CloseOnOuterMouseClick = false;
			this.repoPopupGroups.Name = global::StringLookup.ai(1132332699);
			this.repoPopupGroups.PopupControl = this.groupListPopup;
			this.repoPopupGroups.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.repoPopupGroups.ShowPopupCloseButton = false;
			// 
			// repoLookPreview
			// 
			resources.ApplyResources(this.repoLookPreview, global::StringLookup.ai(1132332397));
			this.repoLookPreview.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringLookup.ai(1132332383))))),
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repoLookPreview.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(global::StringLookup.ai(1132332361)), resources.GetString(global::StringLookup.ai(1132332339)), ((int)(resources.GetObject(global::StringLookup.ai(1132332316)))), ((DevExpress.Utils.FormatType)(resources.GetObject(global::StringLookup.ai(1132332293)))), resources.GetString(global::StringLookup.ai(1132332526)), ((bool)(resources.GetObject(global::StringLookup.ai(1132332503)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(global::StringLookup.ai(1132332480)))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject(global::StringLookup.ai(1132332457))))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(global::StringLookup.ai(1132332434)), resources.GetString(global::StringLookup.ai(1132332155)), ((int)(resources.GetObject(global::StringLookup.ai(1132332132)))), ((DevExpress.Utils.FormatType)(resources.GetObject(global::StringLookup.ai(1132332108)))), resources.GetString(global::StringLookup.ai(1132332084)), ((bool)(resources.GetObject(global::StringLookup.ai(1132332060)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(global::StringLookup.ai(1132332036))))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(global::StringLookup.ai(1132332268)), resources.GetString(global::StringLookup.ai(1132332244)), ((int)(resources.GetObject(global::StringLookup.ai(1132332220)))), ((DevExpress.Utils.FormatType)(resources.GetObject(global::StringLookup.ai(1132332196)))), resources.GetString(global::StringLookup.ai(1132332172)), ((bool)(resources.GetObject(global::StringLookup.ai(1132346228)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(global::StringLookup.ai(1132346204)))))});
			this.repoLookPreview.DataSource = this.bsPreviewLinks;
			this.repoLookPreview.DisplayMember = global::StringLookup.ai(1132346180);
			this.repoLookPreview.DropDownRows = 16;
			this.repoLookPreview.Name = global::StringLookup.ai(1132332397);
			this.repoLookPreview.PopupWidth = 350;
			this.repoLookPreview.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.repoLookPreview.ValueMember = global::StringLookup.ai(1132346164);
			// 
			// bsPreviewLinks
			// 
			this.bsPreviewLinks.DataMember = global::StringLookup.ai(1132346151);
			this.bsPreviewLinks.DataSource = this.dsCode;
			// 
			// repoLookStatus
			// 
			resources.ApplyResources(this.repoLookStatus, global::StringLookup.ai(1132346133));
			this.repoLookStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringLookup.ai(1132346113))))),
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repoLookStatus.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(global::StringLookup.ai(1132346341)), resources.GetString(global::StringLookup.ai(1132346313)), ((int)(resources.GetObject(global::StringLookup.ai(1132346284)))), ((DevExpress.Utils.FormatType)(resources.GetObject(global::StringLookup.ai(1132346255)))), resources.GetString(global::StringLookup.ai(1132345970)), ((bool)(resources.GetObject(global::StringLookup.ai(1132345941)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(global::StringLookup.ai(1132345912)))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject(global::StringLookup.ai(1132345883))))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(global::StringLookup.ai(1132346110)), resources.GetString(global::StringLookup.ai(1132346081)), ((int)(resources.GetObject(global::StringLookup.ai(1132346052)))), ((DevExpress.Utils.FormatType)(resources.GetObject(global::StringLookup.ai(1132346022)))), resources.GetString(global::StringLookup.ai(1132345992)), ((bool)(resources.GetObject(global::StringLookup.ai(1132345706)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(global::StringLookup.ai(1132345676)))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject(global::StringLookup.ai(1132345646))))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(global::StringLookup.ai(1132345616)), resources.GetString(global::StringLookup.ai(1132345842)), ((int)(resources.GetObject(global::StringLookup.ai(1132345812)))), ((DevExpress.Utils.FormatType)(resources.GetObject(global::StringLookup.ai(1132345782)))), resources.GetString(global::StringLookup.ai(1132345752)), ((bool)(resources.GetObject(global::StringLookup.ai(1132345466)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(global::StringLookup.ai(1132345436)))))});
			this.repoLookStatus.DataSource = this.bsPreviewLinks;
			this.repoLookStatus.DisplayMember = global::StringLookup.ai(1132337769);
			this.repoLookStatus.DropDownRows = 16;
			this.repoLookStatus.Name = global::StringLookup.ai(1132346133);
			this.repoLookStatus.PopupWidth = 350;
			this.repoLookStatus.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.repoLookStatus.ValueMember = global::StringLookup.ai(1132346164);
			// 
			// repoLookLinks
			// 
			resources.ApplyResources(this.repoLookLinks, global::StringLookup.ai(1132345406));
			this.repoLookLinks.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringLookup.ai(1132345388)))))});
			this.repoLookLinks.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(global::StringLookup.ai(1132345362)), resources.GetString(global::StringLookup.ai(1132345592)), ((int)(resources.GetObject(global::StringLookup.ai(1132345565)))), ((DevExpress.Utils.FormatType)(resources.GetObject(global::StringLookup.ai(1132345538)))), resources.GetString(global::StringLookup.ai(1132345511)), ((bool)(resources.GetObject(global::StringLookup.ai(1132345484)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(global::StringLookup.ai(1132347249)))))});
			this.repoLookLinks.DataSource = this.bsPreviewLinks;
			this.repoLookLinks.DisplayMember = global::StringLookup.ai(1132347222);
			this.repoLookLinks.DropDownRows = 1;
			this.repoLookLinks.Name = global::StringLookup.ai(1132345406);
			this.repoLookLinks.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			this.repoLookLinks.ShowHeader = false;
			this.repoLookLinks.ValueMember = global::StringLookup.ai(1132346164);
			// 
			// repoButtonInput
			// 
			resources.ApplyResources(this.repoButtonInput, global::StringLookup.ai(1132347207));
			this.repoButtonInput.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringLookup.ai(1132347190)))), resources.GetString(global::StringLookup.ai(1132347165)), ((int)(resources.GetObject(global::StringLookup.ai(1132347139)))), ((bool)(resources.GetObject(global::StringLookup.ai(1132347369)))), ((bool)(resources.GetObject(global::StringLookup.ai(1132347343)))), ((bool)(resources.GetObject(global::StringLookup.ai(1132347317)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(global::StringLookup.ai(1132347291)))), global::ImageResources.OpenWebLink(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), buttonAppearance1, resources.GetString(global::StringLookup.ai(1132347265)), null, null, ((bool)(resources.GetObject(global::StringLookup.ai(1132346983)))))});
			this.repoButtonInput.Name = global::StringLookup.ai(1132347207);
			// 
			// repoInputAmount
			// 
			resources.ApplyResources(this.repoInputAmount, global::StringLookup.ai(1132346957));
			this.repoInputAmount.InputData = Caltevan.XtraEditors.InputData.All;
			this.repoInputAmount.Name = global::StringLookup.ai(1132346957);
			// 
			// repoComboStatus
			// 
			resources.ApplyResources(this.repoComboStatus, global::StringLookup.ai(1132346941));
			this.repoComboStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringLookup.ai(1132346921))))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringLookup.ai(1132346893)))), resources.GetString(global::StringLookup.ai(1132347120)), ((int)(resources.GetObject(global::StringLookup.ai(1132347091)))), ((bool)(resources.GetObject(global::StringLookup.ai(1132347062)))), ((bool)(resources.GetObject(global::StringLookup.ai(1132347033)))), ((bool)(resources.GetObject(global::StringLookup.ai(1132346748)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(global::StringLookup.ai(1132346719)))), global::ImageResources.Replace(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), buttonAppearance2, resources.GetString(global::StringLookup.ai(1132346690)), null, null, ((bool)(resources.GetObject(global::StringLookup.ai(1132346661)))))});
			this.repoComboStatus.DropDownRows = 15;
			this.repoComboStatus.ImmediatePopup = true;
			this.repoComboStatus.Name = global::StringLookup.ai(1132346941);
			this.repoComboStatus.PopupSizeable = true;
			this.repoComboStatus.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			// 
			// repoLanguage
			// 
			resources.ApplyResources(this.repoLanguage, global::StringLookup.ai(1132346632));
			this.repoLanguage.Name = global::StringLookup.ai(1132346632);
			this.repoLanguage.PopupSize = new System.Drawing.Size(450, 200);
			// 
			// repoButtonSecondary
			// 
			resources.ApplyResources(this.repoButtonSecondary, global::StringLookup.ai(1132346870));
			this.repoButtonSecondary.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringLookup.ai(1132346852)))), resources.GetString(global::StringLookup.ai(1132346826)), ((int)(resources.GetObject(global::StringLookup.ai(1132346799)))), ((bool)(resources.GetObject(global::StringLookup.ai(1132346772)))), ((bool)(resources.GetObject(global::StringLookup.ai(1132346489)))), ((bool)(resources.GetObject(global::StringLookup.ai(1132346462)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(global::StringLookup.ai(1132346435)))), global::ImageResources.bt(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), buttonAppearance3, resources.GetString(global::StringLookup.ai(1132346408)), null, null, ((bool)(resources.GetObject(global::StringLookup.ai(1132346381))))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringLookup.ai(1132346610)))), resources.GetString(global::StringLookup.ai(1132346583)), ((int)(resources.GetObject(global::StringLookup.ai(1132346555)))), ((bool)(resources.GetObject(global::StringLookup.ai(1132346527)))), ((bool)(resources.GetObject(global::StringLookup.ai(1132346499)))), ((bool)(resources.GetObject(global::StringLookup.ai(1132344167)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(global::StringLookup.ai(1132344139)))), global::ImageResources.OpenWebLink(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), buttonAppearance4, resources.GetString(global::StringLookup.ai(1132344111)), null, null, ((bool)(resources.GetObject(global::StringLookup.ai(1132344083)))))});
			this.repoButtonSecondary.Name = global::StringLookup.ai(1132346870);
			// 
			// headerTree
			// 
			this.headerTree.BackColor = System.Drawing.SystemColors.Window;
			this.headerTree.BackColor2 = System.Drawing.SystemColors.Control;
			this.headerTree.BackColorLight2 = false;
			this.headerTree.Controls.Add(this.btnCollapse);
			this.headerTree.Controls.Add(this.btnExpand);
			this.headerTree.Controls.Add(this.btnSave);
			this.headerTree.Controls.Add(this.lookEditOwner);
			this.headerTree.Controls.Add(this.lblOwner);
			this.headerTree.Controls.Add(this.btnCancel);
			resources.ApplyResources(this.headerTree, global::StringLookup.ai(1132338894));
			this.headerTree.GradientDirection = 90;
			this.headerTree.Name = global::StringLookup.ai(1132338894);
			// 
			// lookEditOwner
			// 
			resources.ApplyResources(this.lookEditOwner, global::StringLookup.ai(1132344311));
			this.lookEditOwner.Name = global::StringLookup.ai(1132344311);
			this.lookEditOwner.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringLookup.ai(1132344293)))))});
			this.lookEditOwner.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(global::StringLookup.ai(1132344256)), resources.GetString(global::StringLookup.ai(1132344219)), ((int)(resources.GetObject(global::StringLookup.ai(1132343925)))), ((DevExpress.Utils.FormatType)(resources.GetObject(global::StringLookup.ai(1132343887)))), resources.GetString(global::StringLookup.ai(1132343849)), ((bool)(resources.GetObject(global::StringLookup.ai(1132343811)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(global::StringLookup.ai(1132344029))))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(global::StringLookup.ai(1132343991)), resources.GetString(global::StringLookup.ai(1132343953)), ((int)(resources.GetObject(global::StringLookup.ai(1132343659)))), ((DevExpress.Utils.FormatType)(resources.GetObject(global::StringLookup.ai(1132343621)))), resources.GetString(global::StringLookup.ai(1132343582)), ((bool)(resources.GetObject(global::StringLookup.ai(1132343799)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(global::StringLookup.ai(1132343760)))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject(global::StringLookup.ai(1132343721)))))});
			this.lookEditOwner.Properties.DataSource = this.bsMembers;
			this.lookEditOwner.Properties.DisplayMember = global::StringLookup.ai(1132337210);
			this.lookEditOwner.Properties.DropDownRows = 20;
			this.lookEditOwner.Properties.NullText = resources.GetString(global::StringLookup.ai(1132343682));
			this.lookEditOwner.Properties.ShowHeader = false;
			this.lookEditOwner.Properties.ValueMember = global::StringLookup.ai(1132337195);
			this.lookEditOwner.TabStop = false;
			// 
			// lblOwner
			// 
			resources.ApplyResources(this.lblOwner, global::StringLookup.ai(1132343388));
			this.lblOwner.BackColor = System.Drawing.Color.Transparent;
			this.lblOwner.Name = global::StringLookup.ai(1132343388);
			// 
			// tabPageDetail
			// 
			this.tabPageDetail.Appearance.HeaderActive.BorderColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132343375))));
			this.tabPageDetail.Appearance.HeaderActive.Options.UseBorderColor = true;
			this.tabPageDetail.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132343321))));
			this.tabPageDetail.Appearance.PageClient.BorderColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132343527))));
			this.tabPageDetail.Appearance.PageClient.Options.UseBackColor = true;
			this.tabPageDetail.Appearance.PageClient.Options.UseBorderColor = true;
			this.tabPageDetail.Controls.Add(this.rankTree);
			this.tabPageDetail.Controls.Add(this.headerDetail);
			this.tabPageDetail.Name = global::StringLookup.ai(1132343475);
			resources.ApplyResources(this.tabPageDetail, global::StringLookup.ai(1132343475));
			// 
			// rankTree
			// 
			this.rankTree.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132343457))));
			this.rankTree.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132345206))));
			this.rankTree.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(global::StringLookup.ai(1132345162))));
			this.rankTree.Appearance.Empty.Options.UseBackColor = true;
			this.rankTree.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132345116))));
			this.rankTree.Appearance.HorzLine.Options.UseBackColor = true;
			this.rankTree.Appearance.VertLine.BackColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132345326))));
			this.rankTree.Appearance.VertLine.Options.UseBackColor = true;
			this.rankTree.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.rankTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDetailName,
            this.colLinkCode,
            this.colStatus,
            this.colTreeOrder,
            this.colTreeDate});
			this.rankTree.DataSource = this.bsItems;
			resources.ApplyResources(this.rankTree, global::StringLookup.ai(1132345280));
			this.rankTree.ExternalRepository = this.repositoryShared;
			rankFormatCondition.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132345264))));
			rankFormatCondition.Appearance.Options.UseBackColor = true;
			rankFormatCondition.ApplyToRow = true;
			rankFormatCondition.Column = this.colTreeDate;
			rankFormatCondition.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
			rankFormatCondition.Value1 = 1;
			this.rankTree.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            rankFormatCondition});
			this.rankTree.ImageIndexFieldName = global::StringLookup.ai(1132335813);
			this.rankTree.KeyFieldName = global::StringLookup.ai(1132338657);
			this.rankTree.Name = global::StringLookup.ai(1132345280);
			this.rankTree.OptionsBehavior.AllowIncrementalSearch = true;
			this.rankTree.OptionsBehavior.AutoFocusNewNode = true;
			this.rankTree.OptionsBehavior.AutoNodeHeight = false;
			this.rankTree.OptionsBehavior.Editable = false;
			this.rankTree.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.rankTree.ParentFieldName = global::StringLookup.ai(1132335017);
			this.rankTree.SelectImageList = this.imageList;
			this.rankTree.TreeLevelWidth = 14;
			// 
			// colDetailName
			// 
			resources.ApplyResources(this.colDetailName, global::StringLookup.ai(1132338714));
			this.colDetailName.FieldName = global::StringLookup.ai(1132337063);
			this.colDetailName.Name = global::StringLookup.ai(1132338714);
			this.colDetailName.OptionsColumn.AllowEdit = false;
			this.colDetailName.OptionsColumn.ReadOnly = true;
			// 
			// colLinkCode
			// 
			resources.ApplyResources(this.colLinkCode, global::StringLookup.ai(1132345238));
			this.colLinkCode.FieldName = global::StringLookup.ai(1132331518);
			this.colLinkCode.Name = global::StringLookup.ai(1132345238);
			// 
			// colStatus
			// 
			resources.ApplyResources(this.colStatus, global::StringLookup.ai(1132345219));
			this.colStatus.FieldName = global::StringLookup.ai(1132337769);
			this.colStatus.Name = global::StringLookup.ai(1132345219);
			this.colStatus.OptionsColumn.AllowEdit = false;
			this.colStatus.OptionsColumn.AllowFocus = false;
			this.colStatus.OptionsColumn.ReadOnly = true;
			// 
			// colTreeOrder
			// 
			resources.ApplyResources(this.colTreeOrder, global::StringLookup.ai(1132344946));
			this.colTreeOrder.FieldName = global::StringLookup.ai(1132337195);
			this.colTreeOrder.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colTreeOrder.Name = global::StringLookup.ai(1132344946);
			// 
			// bsItems
			// 
			this.bsItems.DataMember = global::StringLookup.ai(1132339015);
			this.bsItems.DataSource = this.dsCode;
			this.bsItems.Filter = global::StringLookup.ai(1132336056);
			// 
			// headerDetail
			// 
			this.headerDetail.BackColor = System.Drawing.SystemColors.Window;
			this.headerDetail.BackColor2 = System.Drawing.SystemColors.Control;
			this.headerDetail.BackColorLight2 = false;
			this.headerDetail.Controls.Add(this.btnMove);
			this.headerDetail.Controls.Add(this.lookEditCategory);
			this.headerDetail.Controls.Add(this.lblCategory);
			resources.ApplyResources(this.headerDetail, global::StringLookup.ai(1132344929));
			this.headerDetail.GradientDirection = 90;
			this.headerDetail.Name = global::StringLookup.ai(1132344929);
			// 
			// lookEditCategory
			// 
			resources.ApplyResources(this.lookEditCategory, global::StringLookup.ai(1132344910));
			this.lookEditCategory.Name = global::StringLookup.ai(1132344910);
			this.lookEditCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringLookup.ai(1132344892)))))});
			this.lookEditCategory.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(global::StringLookup.ai(1132344855)), resources.GetString(global::StringLookup.ai(1132345074)), ((int)(resources.GetObject(global::StringLookup.ai(1132345036)))), ((DevExpress.Utils.FormatType)(resources.GetObject(global::StringLookup.ai(1132344998)))), resources.GetString(global::StringLookup.ai(1132344960)), ((bool)(resources.GetObject(global::StringLookup.ai(1132344666)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(global::StringLookup.ai(1132344628))))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(global::StringLookup.ai(1132344590)), resources.GetString(global::StringLookup.ai(1132344808)), ((int)(resources.GetObject(global::StringLookup.ai(1132344770)))), ((DevExpress.Utils.FormatType)(resources.GetObject(global::StringLookup.ai(1132344732)))), resources.GetString(global::StringLookup.ai(1132344437)), ((bool)(resources.GetObject(global::StringLookup.ai(1132344398)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(global::StringLookup.ai(1132344359)))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject(global::StringLookup.ai(1132344320)))))});
			this.lookEditCategory.Properties.DataSource = this.bsMembers;
			this.lookEditCategory.Properties.DisplayMember = global::StringLookup.ai(1132337210);
			this.lookEditCategory.Properties.DropDownRows = 20;
			this.lookEditCategory.Properties.NullText = resources.GetString(global::StringLookup.ai(1132344537));
			this.lookEditCategory.Properties.ShowHeader = false;
			this.lookEditCategory.Properties.ValueMember = global::StringLookup.ai(1132337195);
			this.lookEditCategory.TabStop = false;
			// 
			// lblCategory
			// 
			resources.ApplyResources(this.lblCategory, global::StringLookup.ai(1132338875));
			this.lblCategory.BackColor = System.Drawing.Color.Transparent;
			this.lblCategory.Name = global::StringLookup.ai(1132338875);
			// 
			// splitterTree
			// 
			resources.ApplyResources(this.splitterTree, global::StringLookup.ai(1132344499));
			this.splitterTree.Name = global::StringLookup.ai(1132344499);
			this.splitterTree.TabStop = false;
			// 
			// panelLeft
			// 
			this.panelLeft.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.panelLeft.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.panelLeft.Controls.Add(this.panelPreview);
			this.panelLeft.Controls.Add(this.splitterRight);
			this.panelLeft.Controls.Add(this.panelGridHost);
			this.panelLeft.Controls.Add(this.splitterDetail);
			this.panelLeft.Controls.Add(this.panelRight);
			this.panelLeft.Controls.Add(this.codeInput);
			this.panelLeft.Controls.Add(this.panelBottom);
			resources.ApplyResources(this.panelLeft, global::StringLookup.ai(1132344481));
			this.panelLeft.Name = global::StringLookup.ai(1132344481);
			// 
			// panelPreview
			// 
			this.panelPreview.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.panelPreview.Controls.Add(this.gridControlPreview);
			this.panelPreview.Controls.Add(this.headerPreview);
			resources.ApplyResources(this.panelPreview, global::StringLookup.ai(1132344466));
			this.panelPreview.Name = global::StringLookup.ai(1132344466);
			// 
			// gridControlPreview
			// 
			this.gridControlPreview.DataSource = this.bsPreviewItems;
			resources.ApplyResources(this.gridControlPreview, global::StringLookup.ai(1132344450));
			this.gridControlPreview.ExternalRepository = this.repositoryShared;
			this.gridControlPreview.MainView = this.gridPreview;
			this.gridControlPreview.Name = global::StringLookup.ai(1132344450);
			this.gridControlPreview.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridPreview});
			// 
			// bsPreviewItems
			// 
			this.bsPreviewItems.DataMember = global::StringLookup.ai(1132342124);
			this.bsPreviewItems.DataSource = this.dsTaxGroup;
			// 
			// gridPreview
			// 
			this.gridPreview.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132342102))));
			this.gridPreview.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132342054))));
			this.gridPreview.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(global::StringLookup.ai(1132342261))));
			this.gridPreview.Appearance.Empty.Options.UseBackColor = true;
			this.gridPreview.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.gridPreview.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPreviewCode,
            this.colPreviewName,
            this.colPreviewDate,
            this.colPreviewAmount,
            this.colPreviewStatus,
            this.colPreviewType});
			this.gridPreview.GridControl = this.gridControlPreview;
			this.gridPreview.Name = global::StringLookup.ai(1132342210);
			this.gridPreview.OptionsCustomization.AllowColumnMoving = false;
			this.gridPreview.OptionsCustomization.AllowFilter = false;
			this.gridPreview.OptionsCustomization.AllowGroup = false;
			this.gridPreview.OptionsMenu.EnableColumnMenu = false;
			this.gridPreview.OptionsNavigation.AutoFocusNewRow = true;
			this.gridPreview.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridPreview.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.gridPreview.OptionsSelection.EnableAppearanceHideSelection = false;
			this.gridPreview.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridPreview.OptionsView.ShowGroupPanel = false;
			this.gridPreview.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
			// 
			// colPreviewCode
			// 
			resources.ApplyResources(this.colPreviewCode, global::StringLookup.ai(1132342189));
			this.colPreviewCode.FieldName = global::StringLookup.ai(1132342168);
			this.colPreviewCode.Name = global::StringLookup.ai(1132342189);
			// 
			// colPreviewName
			// 
			resources.ApplyResources(this.colPreviewName, global::StringLookup.ai(1132342150));
			this.colPreviewName.FieldName = global::StringLookup.ai(1132338657);
			this.colPreviewName.Name = global::StringLookup.ai(1132342150);
			// 
			// colPreviewDate
			// 
			resources.ApplyResources(this.colPreviewDate, global::StringLookup.ai(1132341876));
			this.colPreviewDate.ColumnEdit = this.repoButtonInput;
			this.colPreviewDate.FieldName = global::StringLookup.ai(1132341858);
			this.colPreviewDate.Name = global::StringLookup.ai(1132341876);
			// 
			// colPreviewAmount
			// 
			resources.ApplyResources(this.colPreviewAmount, global::StringLookup.ai(1132341843));
			this.colPreviewAmount.ColumnEdit = this.repoMemoNotes;
			this.colPreviewAmount.FieldName = global::StringLookup.ai(1132341830);
			this.colPreviewAmount.Name = global::StringLookup.ai(1132341843);
			// 
			// colPreviewStatus
			// 
			resources.ApplyResources(this.colPreviewStatus, global::StringLookup.ai(1132341820));
			this.colPreviewStatus.ColumnEdit = this.repoMemoNotes;
			this.colPreviewStatus.FieldName = global::StringLookup.ai(1132341802);
			this.colPreviewStatus.Name = global::StringLookup.ai(1132341820);
			// 
			// colPreviewType
			// 
			resources.ApplyResources(this.colPreviewType, global::StringLookup.ai(1132341788));
			this.colPreviewType.ColumnEdit = this.repoInputAmount;
			this.colPreviewType.FieldName = global::StringLookup.ai(1132341771);
			this.colPreviewType.Name = global::StringLookup.ai(1132341788);
			// 
			// headerPreview
			// 
			this.headerPreview.BackColor = System.Drawing.SystemColors.Window;
			this.headerPreview.BackColor2 = System.Drawing.SystemColors.Control;
			this.headerPreview.BackColorLight2 = false;
			this.headerPreview.Controls.Add(this.btnPreviewClose);
			this.headerPreview.Controls.Add(this.btnPreviewPrint);
			this.headerPreview.Controls.Add(this.lblPreviewTitle);
			resources.ApplyResources(this.headerPreview, global::StringLookup.ai(1132342013));
			this.headerPreview.GradientDirection = 90;
			this.headerPreview.Name = global::StringLookup.ai(1132342013);
			// 
			// lblPreviewTitle
			// 
			resources.ApplyResources(this.lblPreviewTitle, global::StringLookup.ai(1132341993));
			this.lblPreviewTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblPreviewTitle.Name = global::StringLookup.ai(1132341993);
			// 
			// splitterRight
			// 
			resources.ApplyResources(this.splitterRight, global::StringLookup.ai(1132341979));
			this.splitterRight.Name = global::StringLookup.ai(1132341979);
			this.splitterRight.TabStop = false;
			// 
			// panelGridHost
			// 
			this.panelGridHost.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.panelGridHost.Controls.Add(this.gridControlMain);
			this.panelGridHost.Controls.Add(this.headerPopup);
			resources.ApplyResources(this.panelGridHost, global::StringLookup.ai(1132341961));
			this.panelGridHost.Name = global::StringLookup.ai(1132341961);
			// 
			// gridControlMain
			// 
			this.gridControlMain.DataSource = this.bsPreview;
			resources.ApplyResources(this.gridControlMain, global::StringLookup.ai(1132341944));
			this.gridControlMain.ExternalRepository = this.repositoryShared;
			this.gridControlMain.MainView = this.detailView;
			this.gridControlMain.Name = global::StringLookup.ai(1132341944);
			this.gridControlMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.detailView});
			// 
			// bsPreview
			// 
			this.bsPreview.DataMember = global::StringLookup.ai(1132341925);
			this.bsPreview.DataSource = this.dsTaxGroup;
			// 
			// detailView
			// 
			this.detailView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132341906))));
			this.detailView.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132341605))));
			this.detailView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(global::StringLookup.ai(1132341559))));
			this.detailView.Appearance.Empty.Options.UseBackColor = true;
			this.detailView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.detailView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPopupCode,
            this.colPopupName,
            this.colPopupStatus,
            this.colPopupDate,
            this.colPopupAmount,
            this.colSecondaryCode,
            this.colPopupType});
			this.detailView.GridControl = this.gridControlMain;
			this.detailView.Name = global::StringLookup.ai(1132341511);
			this.detailView.OptionsCustomization.AllowColumnMoving = false;
			this.detailView.OptionsCustomization.AllowFilter = false;
			this.detailView.OptionsCustomization.AllowGroup = false;
			this.detailView.OptionsMenu.EnableColumnMenu = false;
			this.detailView.OptionsNavigation.AutoFocusNewRow = true;
			this.detailView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.detailView.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.detailView.OptionsSelection.EnableAppearanceHideSelection = false;
			this.detailView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.detailView.OptionsView.ShowGroupPanel = false;
			this.detailView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
			this.detailView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colPopupStatus, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colPopupDate, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// colPopupCode
			// 
			resources.ApplyResources(this.colPopupCode, global::StringLookup.ai(1132341749));
			this.colPopupCode.FieldName = global::StringLookup.ai(1132341728);
			this.colPopupCode.Name = global::StringLookup.ai(1132341749);
			// 
			// colPopupName
			// 
			resources.ApplyResources(this.colPopupName, global::StringLookup.ai(1132341710));
			this.colPopupName.FieldName = global::StringLookup.ai(1132338657);
			this.colPopupName.Name = global::StringLookup.ai(1132341710);
			// 
			// colPopupStatus
			// 
			resources.ApplyResources(this.colPopupStatus, global::StringLookup.ai(1132341692));
			this.colPopupStatus.ColumnEdit = this.repoLookStatus;
			this.colPopupStatus.FieldName = global::StringLookup.ai(1132346164);
			this.colPopupStatus.Name = global::StringLookup.ai(1132341692);
			// 
			// colPopupDate
			// 
			resources.ApplyResources(this.colPopupDate, global::StringLookup.ai(1132341672));
			this.colPopupDate.ColumnEdit = this.repoLookLinks;
			this.colPopupDate.FieldName = global::StringLookup.ai(1132346164);
			this.colPopupDate.Name = global::StringLookup.ai(1132341672);
			this.colPopupDate.OptionsColumn.AllowEdit = false;
			this.colPopupDate.OptionsColumn.ReadOnly = true;
			// 
			// colPopupAmount
			// 
			resources.ApplyResources(this.colPopupAmount, global::StringLookup.ai(1132341654));
			this.colPopupAmount.ColumnEdit = this.repoLookPreview;
			this.colPopupAmount.FieldName = global::StringLookup.ai(1132346164);
			this.colPopupAmount.Name = global::StringLookup.ai(1132341654);
			// 
			// colSecondaryCode
			// 
			resources.ApplyResources(this.colSecondaryCode, global::StringLookup.ai(1132341638));
			this.colSecondaryCode.FieldName = global::StringLookup.ai(1132341363);
			this.colSecondaryCode.Name = global::StringLookup.ai(1132341638);
			// 
			// colPopupType
			// 
			resources.ApplyResources(this.colPopupType, global::StringLookup.ai(1132341351));
			this.colPopupType.ColumnEdit = this.repoMemo;
			this.colPopupType.FieldName = global::StringLookup.ai(1132341802);
			this.colPopupType.Name = global::StringLookup.ai(1132341351);
			// 
			// headerPopup
			// 
			this.headerPopup.BackColor = System.Drawing.SystemColors.Window;
			this.headerPopup.BackColor2 = System.Drawing.SystemColors.Control;
			this.headerPopup.BackColorLight2 = false;
			this.headerPopup.Controls.Add(this.btnPopupOk);
			this.headerPopup.Controls.Add(this.btnPopupCancel);
			this.headerPopup.Controls.Add(this.lblPopupHint);
			resources.ApplyResources(this.headerPopup, global::StringLookup.ai(1132341334));
			this.headerPopup.GradientDirection = 90;
			this.headerPopup.Name = global::StringLookup.ai(1132341334);
			// 
			// lblPopupHint
			// 
			resources.ApplyResources(this.lblPopupHint, global::StringLookup.ai(1132341314));
			this.lblPopupHint.BackColor = System.Drawing.Color.Transparent;
			this.lblPopupHint.Name = global::StringLookup.ai(1132341314);
			// 
			// splitterDetail
			// 
			resources.ApplyResources(this.splitterDetail, global::StringLookup.ai(1132341300));
			this.splitterDetail.Name = global::StringLookup.ai(1132341300);
			this.splitterDetail.TabStop = false;
			// 
			// panelRight
			// 
			this.panelRight.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.panelRight.BorderSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom;
			this.panelRight.Controls.Add(this.detailGrid);
			this.panelRight.Controls.Add(this.headerGrid);
			resources.ApplyResources(this.panelRight, global::StringLookup.ai(1132341276));
			this.panelRight.Name = global::StringLookup.ai(1132341276);
			// 
			// detailGrid
			// 
			this.detailGrid.Appearance.BandBorder.Options.UseBackColor = true;
			this.detailGrid.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132341260))));
			this.detailGrid.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132341474))));
			this.detailGrid.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(global::StringLookup.ai(1132341431))));
			this.detailGrid.Appearance.Empty.Options.UseBackColor = true;
			this.detailGrid.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132341386))));
			this.detailGrid.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132343131))));
			this.detailGrid.Appearance.FocusedRow.Options.UseBackColor = true;
			this.detailGrid.Appearance.FocusedRow.Options.UseForeColor = true;
			this.detailGrid.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132343084))));
			this.detailGrid.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132343287))));
			this.detailGrid.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.detailGrid.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.detailGrid.Appearance.ReadOnlyRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132343234))));
			this.detailGrid.Appearance.ReadOnlyRow.Options.UseForeColor = true;
			this.detailGrid.Appearance.RowHeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject(global::StringLookup.ai(1132343186))));
			this.detailGrid.Appearance.RowHeaderPanel.Options.UseBackColor = true;
			resources.ApplyResources(this.detailGrid, global::StringLookup.ai(1132342879));
			this.detailGrid.DataSource = this.bsTaxGroups;
			this.detailGrid.ExternalRepository = this.repositoryShared;
			this.detailGrid.ImageList = this.imageListSmall;
			this.detailGrid.MinimumSize = new System.Drawing.Size(10, 10);
			this.detailGrid.Name = global::StringLookup.ai(1132342879);
			this.detailGrid.OptionsView.AutoScaleBands = true;
			this.detailGrid.OptionsView.FixRowHeaderPanelWidth = true;
			this.detailGrid.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowName,
            this.rowMultiLinks,
            this.rowMultiTags,
            this.rowCode,
            this.rowDescription,
            this.rowAmount,
            this.rowLinkCount,
            this.rowActive,
            this.categoryRow,
            this.rowStartDate,
            this.rowEndDate,
            this.rowParent,
            this.rowMultiNotes});
			// 
			// imageListSmall
			// 
			resources.ApplyResources(this.imageListSmall, global::StringLookup.ai(1132342864));
			this.imageListSmall.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(global::StringLookup.ai(1132342851))));
			// 
			// rowName
			// 
			resources.ApplyResources(this.rowName, global::StringLookup.ai(1132342826));
			this.rowName.Properties.Caption = resources.GetString(global::StringLookup.ai(1132342809));
			this.rowName.Properties.FieldName = global::StringLookup.ai(1132338657);
			// 
			// rowMultiLinks
			// 
			resources.ApplyResources(this.rowMultiLinks, global::StringLookup.ai(1132343029));
			this.rowMultiLinks.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.propsMultiNotes,
            this.propsMultiLinks});
			// 
			// rowMultiTags
			// 
			resources.ApplyResources(this.rowMultiTags, global::StringLookup.ai(1132343007));
			this.rowMultiTags.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.propsMultiTags,
            this.propsMultiOwner});
			// 
			// rowCode
			// 
			resources.ApplyResources(this.rowCode, global::StringLookup.ai(1132342985));
			this.rowCode.Properties.Caption = resources.GetString(global::StringLookup.ai(1132342962));
			this.rowCode.Properties.FieldName = global::StringLookup.ai(1132335017);
			this.rowCode.Properties.RowEdit = this.repoGridLookup;
			// 
			// rowDescription
			// 
			resources.ApplyResources(this.rowDescription, global::StringLookup.ai(1132342920));
			this.rowDescription.Properties.Caption = resources.GetString(global::StringLookup.ai(1132342644));
			this.rowDescription.Properties.FieldName = global::StringLookup.ai(1132342605);
			this.rowDescription.Properties.RowEdit = this.repoLanguage;
			// 
			// rowAmount
			// 
			resources.ApplyResources(this.rowAmount, global::StringLookup.ai(1132342588));
			this.rowAmount.Properties.Caption = resources.GetString(global::StringLookup.ai(1132342565));
			this.rowAmount.Properties.FieldName = global::StringLookup.ai(1132342779);
			this.rowAmount.Properties.RowEdit = this.repoLanguage;
			// 
			// rowLinkCount
			// 
			resources.ApplyResources(this.rowLinkCount, global::StringLookup.ai(1132342759));
			this.rowLinkCount.Properties.Caption = resources.GetString(global::StringLookup.ai(1132342744));
			this.rowLinkCount.Properties.FieldName = global::StringLookup.ai(1132342710);
			this.rowLinkCount.Properties.RowEdit = this.repoMemoNotes;
			// 
			// rowActive
			// 
			resources.ApplyResources(this.rowActive, global::StringLookup.ai(1132342698));
			this.rowActive.Properties.Caption = resources.GetString(global::StringLookup.ai(1132342682));
			this.rowActive.Properties.FieldName = global::StringLookup.ai(1132342391);
			// 
			// categoryRow
			// 
			this.categoryRow.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowNotes,
            this.rowStatus,
            this.rowExtra,
            this.rowSortOrder,
            this.rowPopupGroups,
            this.rowPopupOwner});
			resources.ApplyResources(this.categoryRow, global::StringLookup.ai(1132342378));
			this.categoryRow.OptionsRow.AllowMove = false;
			this.categoryRow.Properties.Caption = resources.GetString(global::StringLookup.ai(1132342360));
			// 
			// rowNotes
			// 
			resources.ApplyResources(this.rowNotes, global::StringLookup.ai(1132342323));
			this.rowNotes.Properties.Caption = resources.GetString(global::StringLookup.ai(1132342305));
			this.rowNotes.Properties.FieldName = global::StringLookup.ai(1132342524);
			this.rowNotes.Properties.RowEdit = this.repoButtonSecondary;
			// 
			// rowStatus
			// 
			resources.ApplyResources(this.rowStatus, global::StringLookup.ai(1132342509));
			this.rowStatus.Properties.Caption = resources.GetString(global::StringLookup.ai(1132342489));
			this.rowStatus.Properties.FieldName = global::StringLookup.ai(1132337673);
			this.rowStatus.Properties.RowEdit = this.repoComboStatus;
			// 
			// rowExtra
			// 
			resources.ApplyResources(this.rowExtra, global::StringLookup.ai(1132342450));
			this.rowExtra.Properties.Caption = resources.GetString(global::StringLookup.ai(1132342431));
			this.rowExtra.Properties.FieldName = global::StringLookup.ai(1132340089);
			// 
			// rowSortOrder
			// 
			resources.ApplyResources(this.rowSortOrder, global::StringLookup.ai(1132340073));
			this.rowSortOrder.Properties.Caption = resources.GetString(global::StringLookup.ai(1132340056));
			this.rowSortOrder.Properties.FieldName = global::StringLookup.ai(1132340020);
			// 
			// rowPopupGroups
			// 
			resources.ApplyResources(this.rowPopupGroups, global::StringLookup.ai(1132340006));
			this.rowPopupGroups.Properties.Caption = resources.GetString(global::StringLookup.ai(1132339987));
			this.rowPopupGroups.Properties.FieldName = global::StringLookup.ai(1132340205);
			this.rowPopupGroups.Properties.RowEdit = this.repoPopupGroups;
			// 
			// rowPopupOwner
			// 
			resources.ApplyResources(this.rowPopupOwner, global::StringLookup.ai(1132340189));
			this.rowPopupOwner.Properties.Caption = resources.GetString(global::StringLookup.ai(1132340170));
			this.rowPopupOwner.Properties.FieldName = global::StringLookup.ai(1132340132);
			this.rowPopupOwner.Properties.RowEdit = this.repoPopupGroups;
			// 
			// rowStartDate
			// 
			resources.ApplyResources(this.rowStartDate, global::StringLookup.ai(1132340116));
			this.rowStartDate.Properties.Caption = resources.GetString(global::StringLookup.ai(1132340098));
			this.rowStartDate.Properties.FieldName = global::StringLookup.ai(1132331518);
			// 
			// rowEndDate
			// 
			resources.ApplyResources(this.rowEndDate, global::StringLookup.ai(1132339805));
			this.rowEndDate.Properties.Caption = resources.GetString(global::StringLookup.ai(1132339788));
			this.rowEndDate.Properties.FieldName = global::StringLookup.ai(1132341802);
			this.rowEndDate.Properties.RowEdit = this.repoMemo;
			// 
			// rowParent
			// 
			resources.ApplyResources(this.rowParent, global::StringLookup.ai(1132339752));
			this.rowParent.Properties.Caption = resources.GetString(global::StringLookup.ai(1132339733));
			this.rowParent.Properties.FieldName = global::StringLookup.ai(1132339951);
			// 
			// rowMultiNotes
			// 
			resources.ApplyResources(this.rowMultiNotes, global::StringLookup.ai(1132339935));
			this.rowMultiNotes.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.propsMultiGroups,
            this.propsMultiAmount});
			// 
			// headerGrid
			// 
			this.headerGrid.BackColor = System.Drawing.SystemColors.Window;
			this.headerGrid.BackColor2 = System.Drawing.SystemColors.Control;
			this.headerGrid.BackColorLight2 = false;
			this.headerGrid.BorderStyle = System.Windows.Forms.Border3DStyle.Flat;
			this.headerGrid.Controls.Add(this.label3);
			resources.ApplyResources(this.headerGrid, global::StringLookup.ai(1132338862));
			this.headerGrid.GradientDirection = 90;
			this.headerGrid.Name = global::StringLookup.ai(1132338862);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, global::StringLookup.ai(1132339913));
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Name = global::StringLookup.ai(1132339913);
			// 
			// codeInput
			// 
			resources.ApplyResources(this.codeInput, global::StringLookup.ai(1132339900));
			this.codeInput.Name = global::StringLookup.ai(1132339900);
			// 
			// GroupForm
			// 
			resources.ApplyResources(this, global::StringLookup.ai(1132338411));
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelLeft);
			this.Controls.Add(this.splitterTree);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.headerPanel);
			this.Controls.Add(this.toolStripPanel);
			this.Controls.Add(this.mainMenu);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MainMenuStrip = this.mainMenu;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = global::StringLookup.ai(1132339885);
			((System.ComponentModel.ISupportInitialize)(this.repoLookType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoImageCombo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoInput)).EndInit();
			this.toolStripPanel.ResumeLayout(false);
			this.toolStripPanel.PerformLayout();
			this.mainToolStrip.ResumeLayout(false);
			this.mainToolStrip.PerformLayout();
			this.mainMenu.ResumeLayout(false);
			this.mainMenu.PerformLayout();
			this.headerPanel.ResumeLayout(false);
			this.headerPanel.PerformLayout();
			this.statusBar.ResumeLayout(false);
			this.statusBar.PerformLayout();
			this.panelBottom.ResumeLayout(false);
			this.panelBottom.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.memoNotes.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsTaxGroups)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsTaxGroup)).EndInit();
			this.panelTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
			this.tabMain.ResumeLayout(false);
			this.contextMenuGrid.ResumeLayout(false);
			this.tabPageTree.ResumeLayout(false);
			this.contextMenuTree.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupListPopup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupTree)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoLookCategory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsMembers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsGroups)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoMemo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoGridLookup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsLinks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoLookOwner)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoImageStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoMemoNotes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoPopupGroups)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoLookPreview)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsPreviewLinks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoLookStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoLookLinks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoButtonInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoInputAmount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoComboStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoLanguage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoButtonSecondary)).EndInit();
			this.headerTree.ResumeLayout(false);
			this.headerTree.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookEditOwner.Properties)).EndInit();
			this.tabPageDetail.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rankTree)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsItems)).EndInit();
			this.headerDetail.ResumeLayout(false);
			this.headerDetail.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookEditCategory.Properties)).EndInit();
			this.panelLeft.ResumeLayout(false);
			this.panelPreview.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlPreview)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsPreviewItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridPreview)).EndInit();
			this.headerPreview.ResumeLayout(false);
			this.headerPreview.PerformLayout();
			this.panelGridHost.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsPreview)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.detailView)).EndInit();
			this.headerPopup.ResumeLayout(false);
			this.headerPopup.PerformLayout();
			this.panelRight.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.detailGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageListSmall)).EndInit();
			this.headerGrid.ResumeLayout(false);
			this.headerGrid.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.codeInput.Properties)).EndInit();

			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
