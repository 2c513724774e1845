namespace WinApp.Forms {
    using System;
    
    
    /// <summary>
    ///Represents a Windows form for editing, deleting or inserting new data.
    ///</summary>
    public partial class CatalogItemForm : Caltevan.Windows.Forms.ChildForm {
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            if (disposing && (this._catEditForm != null)) {
                this._catEditForm.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CatalogItemForm));
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraGrid.StyleFormatCondition();
            this.colItemDone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tspMain = new System.Windows.Forms.ToolStripPanel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.tsbReload = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.menuData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDataSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuitemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemReload = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDataSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuitemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemGuideline = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlHeader = new Caltevan.Windows.Forms.HeaderPanel();
            this.lblListName = new System.Windows.Forms.Label();
            this.lblFormName = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.rowCnt = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusModified = new System.Windows.Forms.ToolStripStatusLabel();
            this.actionList = new Caltevan.Windows.Forms.ActionList(this.components);
            this.actionClose = new Caltevan.Windows.Forms.Action(this.components);
            this.actionSearch = new Caltevan.Windows.Forms.Action(this.components);
            this.actionClear = new Caltevan.Windows.Forms.Action(this.components);
            this.actionReload = new Caltevan.Windows.Forms.Action(this.components);
            this.actionPrint = new Caltevan.Windows.Forms.Action(this.components);
            this.actionHelp = new Caltevan.Windows.Forms.Action(this.components);
            this.actionGuideline = new Caltevan.Windows.Forms.Action(this.components);
            this.actionSave = new Caltevan.Windows.Forms.Action(this.components);
            this.actionFinish = new Caltevan.Windows.Forms.Action(this.components);
            this.actionSetAll = new Caltevan.Windows.Forms.Action(this.components);
            this.actionResetAll = new Caltevan.Windows.Forms.Action(this.components);
            this.actionSetSelected = new Caltevan.Windows.Forms.Action(this.components);
            this.actionResetSelected = new Caltevan.Windows.Forms.Action(this.components);
            this.actionExpandAll = new Caltevan.Windows.Forms.Action(this.components);
            this.actionCollapseAll = new Caltevan.Windows.Forms.Action(this.components);
            this.actionMenu = new Caltevan.Windows.Forms.Action(this.components);
            this.btnSave = new System.Windows.Forms.Button();
            this.btnFinish = new System.Windows.Forms.Button();
            this.btnCollapseAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnExpandAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnMenu = new DevExpress.XtraEditors.SimpleButton();
            this.menuitemSetAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemResetAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemSetSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemResetSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.txtCriteria1 = new DevExpress.XtraEditors.TextEdit();
            this.dsSearch = new Pellavo.Data.Common.StoreCatalogDataSet();
            this.pnlButtons = new Caltevan.Windows.Forms.Panel();
            this.pnlGridHeader = new Caltevan.Windows.Forms.HeaderPanel();
            this.lblGrouping = new System.Windows.Forms.Label();
            this.cboGrouping = new Caltevan.XtraEditors.ComboBoxEditEx();
            this.lblGridTitle = new System.Windows.Forms.Label();
            this.pnlGrid = new Caltevan.Windows.Forms.Panel();
            this.gridItems = new DevExpress.XtraGrid.GridControl();
            this.cmsGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bsItems = new System.Windows.Forms.BindingSource(this.components);
            this.dsItems = new Pellavo.Data.Common.StoreCatalogDataSet();
            this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.repInputEdit = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.repCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repLookDynEdit = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.bsMadeLocation = new System.Windows.Forms.BindingSource(this.components);
            this.codeDataSet = new Pellavo.Data.Common.CodeDataSet();
            this.gvItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colField01 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCatID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colField03 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colField05 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colField06 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colField07 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colField08 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colField09 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroupField = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLookupID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colField12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colField13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLookupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colField15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMadeLocation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colField17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colField18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colField19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colField20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colField21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colField22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colField23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlTop = new Caltevan.Windows.Forms.Panel();
            this.pnlSearch = new Caltevan.Windows.Forms.Panel();
            this.lblCheck = new System.Windows.Forms.Label();
            this.chkCriteria = new DevExpress.XtraEditors.CheckEdit();
            this.txtCriteria2 = new DevExpress.XtraEditors.TextEdit();
            this.lblCriteria2 = new System.Windows.Forms.Label();
            this.lkpCriteria = new Caltevan.XtraEditors.LookDynEdit();
            this.bsLookup = new System.Windows.Forms.BindingSource(this.components);
            this.storeCodeDataSet = new Pellavo.Data.Common.StoreCodeDataSet();
            this.lblLookup = new System.Windows.Forms.Label();
            this.cboCatalog = new Caltevan.XtraEditors.LookDynEdit();
            this.bsCatalog = new System.Windows.Forms.BindingSource(this.components);
            this.lblCatalog = new System.Windows.Forms.Label();
            this.lblCriteria1 = new System.Windows.Forms.Label();
            this.inputEdit = new Caltevan.XtraEditors.InputEdit();
            this.errorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.pnlMain = new Caltevan.Windows.Forms.Panel();
            this.tspMain.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCriteria1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSearch)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.pnlGridHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboGrouping.Properties)).BeginInit();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            this.cmsGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repInputEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLookDynEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMadeLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCriteria.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCriteria2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpCriteria.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeCodeDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCatalog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCatalog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // colItemDone
            // 
            resources.ApplyResources(this.colItemDone, LocalizedText.cm(-2069523439));
            this.colItemDone.FieldName = LocalizedText.cm(-2069523454);
            this.colItemDone.Name = LocalizedText.cm(-2069523439);
            this.colItemDone.OptionsColumn.AllowMove = false;
            this.colItemDone.OptionsColumn.AllowSize = false;
            // 
            // tspMain
            // 
            this.tspMain.Controls.Add(this.toolStrip);
            resources.ApplyResources(this.tspMain, LocalizedText.cm(-2069523408));
            this.tspMain.Name = LocalizedText.cm(-2069523408);
            this.tspMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.tspMain.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, LocalizedText.cm(-2069523234));
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbClose,
            this.toolStripSeparator1,
            this.tsbSearch,
            this.toolStripSeparator2,
            this.tsbClear,
            this.tsbReload,
            this.toolStripSeparator3,
            this.tsbPrint});
            this.toolStrip.Name = LocalizedText.cm(-2069523234);
            // 
            // tsbClose
            // 
            this.actionList.SetAction(this.tsbClose, this.actionClose);
            this.tsbClose.BackColor = System.Drawing.SystemColors.Menu;
            resources.ApplyResources(this.tsbClose, LocalizedText.cm(-2069523255));
            this.tsbClose.Image = global::ImageResources.CloseForm();
            this.tsbClose.Name = LocalizedText.cm(-2069523255);
            // 
            // toolStripSeparator1
            // 
            this.actionList.SetAction(this.toolStripSeparator1, this.actionClose);
            this.toolStripSeparator1.Name = LocalizedText.cm(-2069523207);
            resources.ApplyResources(this.toolStripSeparator1, LocalizedText.cm(-2069523207));
            // 
            // tsbSearch
            // 
            this.actionList.SetAction(this.tsbSearch, this.actionSearch);
            this.tsbSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSearch.Image = global::ImageResources.ar();
            resources.ApplyResources(this.tsbSearch, LocalizedText.cm(-2069523229));
            this.tsbSearch.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsbSearch.MergeIndex = 0;
            this.tsbSearch.Name = LocalizedText.cm(-2069523229);
            // 
            // toolStripSeparator2
            // 
            this.actionList.SetAction(this.toolStripSeparator2, this.actionSearch);
            this.toolStripSeparator2.Name = LocalizedText.cm(-2069523310);
            resources.ApplyResources(this.toolStripSeparator2, LocalizedText.cm(-2069523310));
            // 
            // tsbClear
            // 
            this.actionList.SetAction(this.tsbClear, this.actionClear);
            this.tsbClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbClear.Image = global::ImageResources.an();
            resources.ApplyResources(this.tsbClear, LocalizedText.cm(-2069523276));
            this.tsbClear.Name = LocalizedText.cm(-2069523276);
            // 
            // tsbReload
            // 
            this.actionList.SetAction(this.tsbReload, this.actionReload);
            this.tsbReload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbReload.Image = global::ImageResources.ba();
            resources.ApplyResources(this.tsbReload, LocalizedText.cm(-2069523292));
            this.tsbReload.Name = LocalizedText.cm(-2069523292);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = LocalizedText.cm(-2069523109);
            resources.ApplyResources(this.toolStripSeparator3, LocalizedText.cm(-2069523109));
            // 
            // tsbPrint
            // 
            this.actionList.SetAction(this.tsbPrint, this.actionPrint);
            this.tsbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrint.Image = global::ImageResources.aw();
            resources.ApplyResources(this.tsbPrint, LocalizedText.cm(-2069523075));
            this.tsbPrint.Name = LocalizedText.cm(-2069523075);
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.menuData,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.menuStrip, LocalizedText.cm(-2069523095));
            this.menuStrip.Name = LocalizedText.cm(-2069523095);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuitemFile,
            this.menuitemClose});
            this.fileToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.fileToolStripMenuItem.Name = LocalizedText.cm(-2069523175);
            resources.ApplyResources(this.fileToolStripMenuItem, LocalizedText.cm(-2069523175));
            // 
            // menuitemFile
            // 
            resources.ApplyResources(this.menuitemFile, LocalizedText.cm(-2069523139));
            this.menuitemFile.Image = global::ImageResources.ag();
            this.menuitemFile.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.menuitemFile.Name = LocalizedText.cm(-2069523139);
            // 
            // menuitemClose
            // 
            this.actionList.SetAction(this.menuitemClose, this.actionClose);
            resources.ApplyResources(this.menuitemClose, LocalizedText.cm(-2069523155));
            this.menuitemClose.Image = global::ImageResources.CloseForm();
            this.menuitemClose.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.menuitemClose.Name = LocalizedText.cm(-2069523155);
            // 
            // menuData
            // 
            this.menuData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuitemSearch,
            this.menuDataSeparator1,
            this.menuitemClear,
            this.menuitemReload,
            this.menuDataSeparator2,
            this.menuitemPrint});
            this.menuData.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.menuData.MergeIndex = 1;
            this.menuData.Name = LocalizedText.cm(-2069522980);
            resources.ApplyResources(this.menuData, LocalizedText.cm(-2069522980));
            // 
            // menuitemSearch
            // 
            this.actionList.SetAction(this.menuitemSearch, this.actionSearch);
            this.menuitemSearch.Image = global::ImageResources.ar();
            this.menuitemSearch.Name = LocalizedText.cm(-2069522989);
            resources.ApplyResources(this.menuitemSearch, LocalizedText.cm(-2069522989));
            // 
            // menuDataSeparator1
            // 
            this.menuDataSeparator1.Name = LocalizedText.cm(-2069522947);
            resources.ApplyResources(this.menuDataSeparator1, LocalizedText.cm(-2069522947));
            // 
            // menuitemClear
            // 
            this.actionList.SetAction(this.menuitemClear, this.actionClear);
            this.menuitemClear.Image = global::ImageResources.an();
            this.menuitemClear.Name = LocalizedText.cm(-2069522969);
            resources.ApplyResources(this.menuitemClear, LocalizedText.cm(-2069522969));
            // 
            // menuitemReload
            // 
            this.actionList.SetAction(this.menuitemReload, this.actionReload);
            this.menuitemReload.Image = global::ImageResources.ba();
            this.menuitemReload.Name = LocalizedText.cm(-2069523049);
            resources.ApplyResources(this.menuitemReload, LocalizedText.cm(-2069523049));
            // 
            // menuDataSeparator2
            // 
            this.menuDataSeparator2.Name = LocalizedText.cm(-2069523066);
            resources.ApplyResources(this.menuDataSeparator2, LocalizedText.cm(-2069523066));
            // 
            // menuitemPrint
            // 
            this.actionList.SetAction(this.menuitemPrint, this.actionPrint);
            this.menuitemPrint.Image = global::ImageResources.aw();
            this.menuitemPrint.Name = LocalizedText.cm(-2069523032);
            resources.ApplyResources(this.menuitemPrint, LocalizedText.cm(-2069523032));
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuitemHelp,
            this.menuitemGuideline});
            this.helpToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.helpToolStripMenuItem.Name = LocalizedText.cm(-2069521836);
            resources.ApplyResources(this.helpToolStripMenuItem, LocalizedText.cm(-2069521836));
            // 
            // menuitemHelp
            // 
            this.actionList.SetAction(this.menuitemHelp, this.actionHelp);
            this.menuitemHelp.Image = global::ImageResources.HelpContents();
            this.menuitemHelp.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.menuitemHelp.Name = LocalizedText.cm(-2069521800);
            resources.ApplyResources(this.menuitemHelp, LocalizedText.cm(-2069521800));
            // 
            // menuitemGuideline
            // 
            this.actionList.SetAction(this.menuitemGuideline, this.actionGuideline);
            this.menuitemGuideline.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.menuitemGuideline.Name = LocalizedText.cm(-2069521889);
            resources.ApplyResources(this.menuitemGuideline, LocalizedText.cm(-2069521889));
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.SystemColors.Window;
            this.pnlHeader.BackColor2 = System.Drawing.SystemColors.Window;
            this.pnlHeader.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.pnlHeader.Controls.Add(this.lblListName);
            this.pnlHeader.Controls.Add(this.lblFormName);
            this.pnlHeader.Controls.Add(this.lblHeader);
            resources.ApplyResources(this.pnlHeader, LocalizedText.cm(-2069521860));
            this.pnlHeader.Name = LocalizedText.cm(-2069521860);
            // 
            // lblListName
            // 
            resources.ApplyResources(this.lblListName, LocalizedText.cm(-2069521874));
            this.lblListName.BackColor = System.Drawing.Color.Transparent;
            this.lblListName.Name = LocalizedText.cm(-2069521874);
            // 
            // lblFormName
            // 
            resources.ApplyResources(this.lblFormName, LocalizedText.cm(-2069521702));
            this.lblFormName.BackColor = System.Drawing.Color.Transparent;
            this.lblFormName.Name = LocalizedText.cm(-2069521702);
            // 
            // lblHeader
            // 
            resources.ApplyResources(this.lblHeader, LocalizedText.cm(-2069521717));
            this.lblHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblHeader.Name = LocalizedText.cm(-2069521717);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusMessage,
            this.statusInfo,
            this.rowCnt,
            this.statusModified});
            resources.ApplyResources(this.statusStrip, LocalizedText.cm(-2069521672));
            this.statusStrip.Name = LocalizedText.cm(-2069521672);
            // 
            // statusMessage
            // 
            this.statusMessage.Name = LocalizedText.cm(-2069521686);
            resources.ApplyResources(this.statusMessage, LocalizedText.cm(-2069521686));
            this.statusMessage.Spring = true;
            // 
            // statusInfo
            // 
            resources.ApplyResources(this.statusInfo, LocalizedText.cm(-2069521766));
            this.statusInfo.BackColor = System.Drawing.SystemColors.Control;
            this.statusInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.statusInfo.Name = LocalizedText.cm(-2069521766);
            // 
            // rowCnt
            // 
            resources.ApplyResources(this.rowCnt, LocalizedText.cm(-2069521781));
            this.rowCnt.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.rowCnt.Name = LocalizedText.cm(-2069521781);
            // 
            // statusModified
            // 
            resources.ApplyResources(this.statusModified, LocalizedText.cm(-2069521739));
            this.statusModified.Name = LocalizedText.cm(-2069521739);
            // 
            // actionList
            // 
            this.actionList.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            this.actionSearch,
            this.actionClear,
            this.actionReload,
            this.actionPrint,
            this.actionSave,
            this.actionClose,
            this.actionFinish,
            this.actionSetAll,
            this.actionResetAll,
            this.actionSetSelected,
            this.actionResetSelected,
            this.actionExpandAll,
            this.actionCollapseAll,
            this.actionMenu,
            this.actionHelp,
            this.actionGuideline});
            this.actionList.ImageList = null;
            this.actionList.ShowTextOnToolBar = false;
            this.actionList.Tag = null;
            // 
            // actionClose
            // 
            this.actionClose.Checked = false;
            this.actionClose.Enabled = false;
            this.actionClose.Hint = null;
            this.actionClose.Image = global::ImageResources.CloseForm();
            this.actionClose.Shortcut = System.Windows.Forms.Shortcut.AltF4;
            resources.ApplyResources(this.actionClose, LocalizedText.cm(-2069521755));
            this.actionClose.Visible = false;
            this.actionClose.Execute += new System.EventHandler(this.ActionexitExecute);
            this.actionClose.Update += new System.EventHandler(this.ActionexitUpdate);
            // 
            // actionSearch
            // 
            this.actionSearch.Checked = false;
            this.actionSearch.Enabled = true;
            resources.ApplyResources(this.actionSearch, LocalizedText.cm(-2069521580));
            this.actionSearch.Image = global::ImageResources.ar();
            this.actionSearch.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
            this.actionSearch.Visible = true;
            this.actionSearch.Execute += new System.EventHandler(this.ActionsearchExecute);
            this.actionSearch.Update += new System.EventHandler(this.ActionsearchUpdate);
            // 
            // actionClear
            // 
            this.actionClear.Checked = false;
            this.actionClear.Enabled = true;
            resources.ApplyResources(this.actionClear, LocalizedText.cm(-2069521595));
            this.actionClear.Image = global::ImageResources.an();
            this.actionClear.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
            this.actionClear.Visible = true;
            this.actionClear.Execute += new System.EventHandler(this.ActionclearExecute);
            this.actionClear.Update += new System.EventHandler(this.ActionclearUpdate);
            // 
            // actionReload
            // 
            this.actionReload.Checked = false;
            this.actionReload.Enabled = true;
            resources.ApplyResources(this.actionReload, LocalizedText.cm(-2069521548));
            this.actionReload.Image = global::ImageResources.ba();
            this.actionReload.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actionReload.Visible = true;
            this.actionReload.Execute += new System.EventHandler(this.ActionreloadExecute);
            this.actionReload.Update += new System.EventHandler(this.ActionreloadUpdate);
            // 
            // actionPrint
            // 
            this.actionPrint.Checked = false;
            this.actionPrint.Enabled = true;
            resources.ApplyResources(this.actionPrint, LocalizedText.cm(-2069521558));
            this.actionPrint.Image = global::ImageResources.aw();
            this.actionPrint.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.actionPrint.Visible = true;
            this.actionPrint.Execute += new System.EventHandler(this.ActionprintExecute);
            this.actionPrint.Update += new System.EventHandler(this.ActionprintUpdate);
            // 
            // actionHelp
            // 
            this.actionHelp.Checked = false;
            this.actionHelp.EllipsesInMenu = true;
            this.actionHelp.Enabled = true;
            this.actionHelp.Hint = null;
            this.actionHelp.Image = global::ImageResources.HelpContents();
            this.actionHelp.Shortcut = System.Windows.Forms.Shortcut.F1;
            resources.ApplyResources(this.actionHelp, LocalizedText.cm(-2069521643));
            this.actionHelp.Visible = true;
            this.actionHelp.Execute += new System.EventHandler(this.ActionhelpExecute);
            // 
            // actionGuideline
            // 
            this.actionGuideline.Checked = false;
            this.actionGuideline.EllipsesInMenu = true;
            this.actionGuideline.Enabled = true;
            this.actionGuideline.Hint = null;
            this.actionGuideline.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actionGuideline, LocalizedText.cm(-2069521662));
            this.actionGuideline.Visible = true;
            this.actionGuideline.Execute += new System.EventHandler(this.ActionGuidelinesExecute);
            // 
            // actionSave
            // 
            this.actionSave.Checked = false;
            this.actionSave.Enabled = true;
            this.actionSave.Hint = null;
            this.actionSave.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actionSave, LocalizedText.cm(-2069521618));
            this.actionSave.Visible = true;
            this.actionSave.Execute += new System.EventHandler(this.ActionsaveExecute);
            this.actionSave.Update += new System.EventHandler(this.ActionsaveUpdate);
            // 
            // actionFinish
            // 
            this.actionFinish.Checked = false;
            this.actionFinish.EllipsesInMenu = true;
            this.actionFinish.Enabled = true;
            resources.ApplyResources(this.actionFinish, LocalizedText.cm(-2069521443));
            this.actionFinish.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actionFinish.Visible = true;
            this.actionFinish.Execute += new System.EventHandler(this.ActionfinishExecute);
            this.actionFinish.Update += new System.EventHandler(this.ActionfinishUpdate);
            // 
            // actionSetAll
            // 
            this.actionSetAll.Checked = false;
            this.actionSetAll.Enabled = true;
            resources.ApplyResources(this.actionSetAll, LocalizedText.cm(-2069521457));
            this.actionSetAll.Image = global::ImageResources.SetValue();
            this.actionSetAll.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actionSetAll.Visible = true;
            this.actionSetAll.Execute += new System.EventHandler(this.ActionsetAllExecute);
            this.actionSetAll.Update += new System.EventHandler(this.ActionsetAllUpdate);
            // 
            // actionResetAll
            // 
            this.actionResetAll.Checked = false;
            this.actionResetAll.Enabled = true;
            resources.ApplyResources(this.actionResetAll, LocalizedText.cm(-2069521415));
            this.actionResetAll.Image = global::ImageResources.bd();
            this.actionResetAll.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actionResetAll.Visible = true;
            this.actionResetAll.Execute += new System.EventHandler(this.ActionresetAllExecute);
            this.actionResetAll.Update += new System.EventHandler(this.ActionresetAllUpdate);
            // 
            // actionSetSelected
            // 
            this.actionSetSelected.Checked = false;
            this.actionSetSelected.Enabled = true;
            resources.ApplyResources(this.actionSetSelected, LocalizedText.cm(-2069521435));
            this.actionSetSelected.Image = global::ImageResources.SetValue();
            this.actionSetSelected.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actionSetSelected.Visible = true;
            this.actionSetSelected.Execute += new System.EventHandler(this.ActionsetSelectedExecute);
            this.actionSetSelected.Update += new System.EventHandler(this.ActionsetSelectedUpdate);
            // 
            // actionResetSelected
            // 
            this.actionResetSelected.Checked = false;
            this.actionResetSelected.Enabled = true;
            resources.ApplyResources(this.actionResetSelected, LocalizedText.cm(-2069521513));
            this.actionResetSelected.Image = global::ImageResources.bd();
            this.actionResetSelected.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actionResetSelected.Visible = true;
            this.actionResetSelected.Execute += new System.EventHandler(this.ActionresetSelectedExecute);
            this.actionResetSelected.Update += new System.EventHandler(this.ActionresetSelectedUpdate);
            // 
            // actionExpandAll
            // 
            this.actionExpandAll.Checked = false;
            this.actionExpandAll.Enabled = true;
            resources.ApplyResources(this.actionExpandAll, LocalizedText.cm(-2069521533));
            this.actionExpandAll.Image = global::ImageResources.ExpandAll();
            this.actionExpandAll.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actionExpandAll.Visible = true;
            this.actionExpandAll.Execute += new System.EventHandler(this.ActionexpandAllExecute);
            this.actionExpandAll.Update += new System.EventHandler(this.ActionexpandAllUpdate);
            // 
            // actionCollapseAll
            // 
            this.actionCollapseAll.Checked = false;
            this.actionCollapseAll.Enabled = true;
            resources.ApplyResources(this.actionCollapseAll, LocalizedText.cm(-2069521485));
            this.actionCollapseAll.Image = global::ImageResources.CollapseAll();
            this.actionCollapseAll.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actionCollapseAll.Visible = true;
            this.actionCollapseAll.Execute += new System.EventHandler(this.ActioncollapseAllExecute);
            this.actionCollapseAll.Update += new System.EventHandler(this.ActioncollapseAllUpdate);
            // 
            // actionMenu
            // 
            this.actionMenu.Checked = false;
            this.actionMenu.Enabled = true;
            resources.ApplyResources(this.actionMenu, LocalizedText.cm(-2069522339));
            this.actionMenu.Image = global::ImageResources.bc();
            this.actionMenu.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actionMenu.Visible = true;
            this.actionMenu.Execute += new System.EventHandler(this.ActionmenuExecute);
            this.actionMenu.Update += new System.EventHandler(this.ActionmenuUpdate);
            // 
            // btnSave
            // 
            this.actionList.SetAction(this.btnSave, this.actionSave);
            resources.ApplyResources(this.btnSave, LocalizedText.cm(-2069522358));
            this.btnSave.Name = LocalizedText.cm(-2069522358);
            // 
            // btnFinish
            // 
            this.actionList.SetAction(this.btnFinish, this.actionFinish);
            resources.ApplyResources(this.btnFinish, LocalizedText.cm(-2069522312));
            this.btnFinish.Name = LocalizedText.cm(-2069522312);
            this.btnFinish.UseVisualStyleBackColor = true;
            // 
            // btnCollapseAll
            // 
            this.actionList.SetAction(this.btnCollapseAll, this.actionCollapseAll);
            this.btnCollapseAll.Image = global::ImageResources.CollapseAll();
            this.btnCollapseAll.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this.btnCollapseAll, LocalizedText.cm(-2069522322));
            this.btnCollapseAll.Name = LocalizedText.cm(-2069522322);
            this.btnCollapseAll.TabStop = false;
            // 
            // btnExpandAll
            // 
            this.actionList.SetAction(this.btnExpandAll, this.actionExpandAll);
            this.btnExpandAll.Image = global::ImageResources.ExpandAll();
            this.btnExpandAll.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this.btnExpandAll, LocalizedText.cm(-2069522408));
            this.btnExpandAll.Name = LocalizedText.cm(-2069522408);
            this.btnExpandAll.TabStop = false;
            // 
            // btnMenu
            // 
            this.actionList.SetAction(this.btnMenu, this.actionMenu);
            this.btnMenu.Image = global::ImageResources.bc();
            this.btnMenu.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this.btnMenu, LocalizedText.cm(-2069522424));
            this.btnMenu.Name = LocalizedText.cm(-2069522424);
            this.btnMenu.TabStop = false;
            // 
            // menuitemSetAll
            // 
            this.actionList.SetAction(this.menuitemSetAll, this.actionSetAll);
            this.menuitemSetAll.Image = global::ImageResources.SetValue();
            this.menuitemSetAll.Name = LocalizedText.cm(-2069522370);
            resources.ApplyResources(this.menuitemSetAll, LocalizedText.cm(-2069522370));
            // 
            // menuitemResetAll
            // 
            this.actionList.SetAction(this.menuitemResetAll, this.actionResetAll);
            this.menuitemResetAll.Image = global::ImageResources.bd();
            this.menuitemResetAll.Name = LocalizedText.cm(-2069522393);
            resources.ApplyResources(this.menuitemResetAll, LocalizedText.cm(-2069522393));
            // 
            // menuitemSetSelected
            // 
            this.actionList.SetAction(this.menuitemSetSelected, this.actionSetSelected);
            this.menuitemSetSelected.Image = global::ImageResources.SetValue();
            this.menuitemSetSelected.Name = LocalizedText.cm(-2069522232);
            resources.ApplyResources(this.menuitemSetSelected, LocalizedText.cm(-2069522232));
            // 
            // menuitemResetSelected
            // 
            this.actionList.SetAction(this.menuitemResetSelected, this.actionResetSelected);
            this.menuitemResetSelected.Image = global::ImageResources.bd();
            this.menuitemResetSelected.Name = LocalizedText.cm(-2069522191);
            resources.ApplyResources(this.menuitemResetSelected, LocalizedText.cm(-2069522191));
            // 
            // txtCriteria1
            // 
            this.txtCriteria1.DataBindings.Add(new System.Windows.Forms.Binding(LocalizedText.cm(-2069522278), this.dsSearch, LocalizedText.cm(-2069522294), true));
            resources.ApplyResources(this.txtCriteria1, LocalizedText.cm(-2069522264));
            this.txtCriteria1.Name = LocalizedText.cm(-2069522264);
            this.txtCriteria1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(LocalizedText.cm(-2069522088))));
            this.txtCriteria1.Properties.Appearance.Options.UseBackColor = true;
            // 
            // dsSearch
            // 
            this.dsSearch.DataSetName = LocalizedText.cm(-2069522072);
            this.dsSearch.EnforceConstraints = false;
            this.dsSearch.Locale = new System.Globalization.CultureInfo(LocalizedText.cm(-2069523675));
            this.dsSearch.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // pnlButtons
            // 
            this.pnlButtons.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlButtons.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.pnlButtons.Controls.Add(this.btnFinish);
            this.pnlButtons.Controls.Add(this.btnSave);
            resources.ApplyResources(this.pnlButtons, LocalizedText.cm(-2069522158));
            this.pnlButtons.Name = LocalizedText.cm(-2069522158);
            // 
            // pnlGridHeader
            // 
            this.pnlGridHeader.BackColor = System.Drawing.SystemColors.Window;
            this.pnlGridHeader.BackColor2 = System.Drawing.SystemColors.Control;
            this.pnlGridHeader.BackColorLight2 = false;
            this.pnlGridHeader.BorderStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.pnlGridHeader.Controls.Add(this.lblGrouping);
            this.pnlGridHeader.Controls.Add(this.cboGrouping);
            this.pnlGridHeader.Controls.Add(this.btnMenu);
            this.pnlGridHeader.Controls.Add(this.btnCollapseAll);
            this.pnlGridHeader.Controls.Add(this.btnExpandAll);
            this.pnlGridHeader.Controls.Add(this.lblGridTitle);
            resources.ApplyResources(this.pnlGridHeader, LocalizedText.cm(-2069523684));
            this.pnlGridHeader.GradientDirection = 90;
            this.pnlGridHeader.Name = LocalizedText.cm(-2069523684);
            // 
            // lblGrouping
            // 
            resources.ApplyResources(this.lblGrouping, LocalizedText.cm(-2069522116));
            this.lblGrouping.BackColor = System.Drawing.Color.Transparent;
            this.lblGrouping.Name = LocalizedText.cm(-2069522116);
            // 
            // cboGrouping
            // 
            resources.ApplyResources(this.cboGrouping, LocalizedText.cm(-2069522127));
            this.cboGrouping.Name = LocalizedText.cm(-2069522127);
            this.cboGrouping.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(LocalizedText.cm(-2069521954))));
            this.cboGrouping.Properties.Appearance.Options.UseBackColor = true;
            this.cboGrouping.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(LocalizedText.cm(-2069521941)))))});
            this.cboGrouping.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblGridTitle
            // 
            resources.ApplyResources(this.lblGridTitle, LocalizedText.cm(-2069522045));
            this.lblGridTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblGridTitle.Name = LocalizedText.cm(-2069522045);
            // 
            // pnlGrid
            // 
            this.pnlGrid.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlGrid.BorderSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom;
            this.pnlGrid.Controls.Add(this.gridItems);
            this.pnlGrid.Controls.Add(this.pnlGridHeader);
            resources.ApplyResources(this.pnlGrid, LocalizedText.cm(-2069521999));
            this.pnlGrid.Name = LocalizedText.cm(-2069521999);
            // 
            // gridItems
            // 
            this.gridItems.ContextMenuStrip = this.cmsGrid;
            this.gridItems.DataSource = this.bsItems;
            resources.ApplyResources(this.gridItems, LocalizedText.cm(-2069522016));
            this.gridItems.ExternalRepository = this.persistentRepository;
            this.gridItems.MainView = this.gvItems;
            this.gridItems.Name = LocalizedText.cm(-2069522016);
            this.gridItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvItems});
            // 
            // cmsGrid
            // 
            this.cmsGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuitemSetSelected,
            this.menuitemResetSelected,
            this.cmsSeparator,
            this.menuitemSetAll,
            this.menuitemResetAll});
            this.cmsGrid.Name = LocalizedText.cm(-2069520810);
            this.cmsGrid.ShowItemToolTips = false;
            resources.ApplyResources(this.cmsGrid, LocalizedText.cm(-2069520810));
            // 
            // cmsSeparator
            // 
            this.cmsSeparator.Name = LocalizedText.cm(-2069520832);
            resources.ApplyResources(this.cmsSeparator, LocalizedText.cm(-2069520832));
            // 
            // bsItems
            // 
            this.bsItems.DataMember = LocalizedText.cm(-2069520790);
            this.bsItems.DataSource = this.dsItems;
            // 
            // dsItems
            // 
            this.dsItems.DataSetName = LocalizedText.cm(-2069522072);
            this.dsItems.EnforceConstraints = false;
            this.dsItems.Locale = new System.Globalization.CultureInfo(LocalizedText.cm(-2069523675));
            this.dsItems.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // persistentRepository
            // 
            this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repInputEdit,
            this.repCheckEdit,
            this.repLookDynEdit});
            // 
            // repInputEdit
            // 
            resources.ApplyResources(this.repInputEdit, LocalizedText.cm(-2069520874));
            this.repInputEdit.InputData = Caltevan.XtraEditors.InputData.All;
            this.repInputEdit.Name = LocalizedText.cm(-2069520874);
            // 
            // repCheckEdit
            // 
            resources.ApplyResources(this.repCheckEdit, LocalizedText.cm(-2069520893));
            this.repCheckEdit.Name = LocalizedText.cm(-2069520893);
            // 
            // repLookDynEdit
            // 
            resources.ApplyResources(this.repLookDynEdit, LocalizedText.cm(-2069520846));
            this.repLookDynEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(LocalizedText.cm(-2069520676)))))});
            this.repLookDynEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(LocalizedText.cm(-2069520698)), resources.GetString(LocalizedText.cm(-2069520664)), ((int)(resources.GetObject(LocalizedText.cm(-2069520749)))), ((DevExpress.Utils.FormatType)(resources.GetObject(LocalizedText.cm(-2069520714)))), resources.GetString(LocalizedText.cm(-2069520551)), ((bool)(resources.GetObject(LocalizedText.cm(-2069520516)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(LocalizedText.cm(-2069520537))))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(LocalizedText.cm(-2069520630)), resources.GetString(LocalizedText.cm(-2069520595)), ((int)(resources.GetObject(LocalizedText.cm(-2069520432)))), ((DevExpress.Utils.FormatType)(resources.GetObject(LocalizedText.cm(-2069520389)))), resources.GetString(LocalizedText.cm(-2069520481)), ((bool)(resources.GetObject(LocalizedText.cm(-2069520509)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(LocalizedText.cm(-2069520473)))))});
            this.repLookDynEdit.DataSource = this.bsMadeLocation;
            this.repLookDynEdit.DisplayMember = LocalizedText.cm(-2069521333);
            this.repLookDynEdit.Name = LocalizedText.cm(-2069520846);
            this.repLookDynEdit.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repLookDynEdit.ValueMember = LocalizedText.cm(-2069521286);
            // 
            // bsMadeLocation
            // 
            this.bsMadeLocation.DataMember = LocalizedText.cm(-2069521297);
            this.bsMadeLocation.DataSource = this.codeDataSet;
            // 
            // codeDataSet
            // 
            this.codeDataSet.DataSetName = LocalizedText.cm(-2069521378);
            this.codeDataSet.EnforceConstraints = false;
            this.codeDataSet.Locale = new System.Globalization.CultureInfo(LocalizedText.cm(-2069523675));
            this.codeDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gvItems
            // 
            this.gvItems.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(LocalizedText.cm(-2069521400))));
            this.gvItems.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(LocalizedText.cm(-2069521376))));
            this.gvItems.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(LocalizedText.cm(-2069521159))));
            this.gvItems.Appearance.Empty.Options.UseBackColor = true;
            this.gvItems.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject(LocalizedText.cm(-2069521268))));
            this.gvItems.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject(LocalizedText.cm(-2069521241))));
            this.gvItems.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(LocalizedText.cm(-2069521029))));
            this.gvItems.Appearance.GroupRow.Options.UseBackColor = true;
            this.gvItems.BestFitMaxRowCount = 30;
            this.gvItems.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gvItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colField01,
            this.colCatID,
            this.colField03,
            this.colItemDone,
            this.colField05,
            this.colField06,
            this.colField07,
            this.colField08,
            this.colField09,
            this.colGroupField,
            this.colLookupID,
            this.colField12,
            this.colField13,
            this.colLookupName,
            this.colField15,
            this.colMadeLocation,
            this.colField17,
            this.colField18,
            this.colField19,
            this.colField20,
            this.colField21,
            this.colField22,
            this.colField23});
            styleFormatCondition1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(LocalizedText.cm(-2069521143))));
            styleFormatCondition1.Appearance.Options.HighPriority = true;
            styleFormatCondition1.Appearance.Options.UseBackColor = true;
            styleFormatCondition1.Column = this.colItemDone;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = true;
            styleFormatCondition2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(LocalizedText.cm(-2069521102))));
            styleFormatCondition2.Appearance.Options.HighPriority = true;
            styleFormatCondition2.Appearance.Options.UseBackColor = true;
            styleFormatCondition2.Column = this.colItemDone;
            styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition2.Value1 = false;
            this.gvItems.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1,
            styleFormatCondition2});
            this.gvItems.GridControl = this.gridItems;
            this.gvItems.Name = LocalizedText.cm(-2069520940);
            this.gvItems.OptionsBehavior.AllowIncrementalSearch = true;
            this.gvItems.OptionsBehavior.AutoExpandAllGroups = true;
            this.gvItems.OptionsCustomization.AllowFilter = false;
            this.gvItems.OptionsCustomization.AllowGroup = false;
            this.gvItems.OptionsDetail.EnableMasterViewMode = false;
            this.gvItems.OptionsMenu.EnableColumnMenu = false;
            this.gvItems.OptionsMenu.EnableFooterMenu = false;
            this.gvItems.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvItems.OptionsNavigation.AutoFocusNewRow = true;
            this.gvItems.OptionsSelection.MultiSelect = true;
            this.gvItems.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvItems.OptionsView.ShowGroupPanel = false;
            this.gvItems.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedCell;
            this.gvItems.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colField08, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colField15, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // colField01
            // 
            resources.ApplyResources(this.colField01, LocalizedText.cm(-2069520951));
            this.colField01.FieldName = LocalizedText.cm(-2069520908);
            this.colField01.Name = LocalizedText.cm(-2069520951);
            this.colField01.OptionsColumn.ReadOnly = true;
            // 
            // colCatID
            // 
            resources.ApplyResources(this.colCatID, LocalizedText.cm(-2069523514));
            this.colCatID.FieldName = LocalizedText.cm(-2069523467);
            this.colCatID.Name = LocalizedText.cm(-2069523514);
            this.colCatID.OptionsColumn.ReadOnly = true;
            // 
            // colField03
            // 
            resources.ApplyResources(this.colField03, LocalizedText.cm(-2069520924));
            this.colField03.FieldName = LocalizedText.cm(-2069521003);
            this.colField03.Name = LocalizedText.cm(-2069520924);
            this.colField03.OptionsColumn.ReadOnly = true;
            // 
            // colField05
            // 
            resources.ApplyResources(this.colField05, LocalizedText.cm(-2069521013));
            this.colField05.FieldName = LocalizedText.cm(-2069520975);
            this.colField05.Name = LocalizedText.cm(-2069521013);
            // 
            // colField06
            // 
            resources.ApplyResources(this.colField06, LocalizedText.cm(-2069527972));
            this.colField06.FieldName = LocalizedText.cm(-2069522436);
            this.colField06.Name = LocalizedText.cm(-2069527972);
            this.colField06.OptionsColumn.ReadOnly = true;
            // 
            // colField07
            // 
            resources.ApplyResources(this.colField07, LocalizedText.cm(-2069527987));
            this.colField07.FieldName = LocalizedText.cm(-2069522482);
            this.colField07.Name = LocalizedText.cm(-2069527987);
            this.colField07.OptionsColumn.ReadOnly = true;
            // 
            // colField08
            // 
            resources.ApplyResources(this.colField08, LocalizedText.cm(-2069527938));
            this.colField08.FieldName = LocalizedText.cm(-2069527959);
            this.colField08.Name = LocalizedText.cm(-2069527938);
            this.colField08.OptionsColumn.AllowEdit = false;
            this.colField08.OptionsColumn.AllowFocus = false;
            this.colField08.OptionsColumn.ReadOnly = true;
            // 
            // colField09
            // 
            resources.ApplyResources(this.colField09, LocalizedText.cm(-2069528039));
            this.colField09.FieldName = LocalizedText.cm(-2069528064);
            this.colField09.Name = LocalizedText.cm(-2069528039);
            this.colField09.OptionsColumn.ReadOnly = true;
            // 
            // colGroupField
            // 
            resources.ApplyResources(this.colGroupField, LocalizedText.cm(-2069528020));
            this.colGroupField.FieldName = LocalizedText.cm(-2069522542);
            this.colGroupField.Name = LocalizedText.cm(-2069528020);
            this.colGroupField.OptionsColumn.AllowEdit = false;
            this.colGroupField.OptionsColumn.AllowFocus = false;
            this.colGroupField.OptionsColumn.ReadOnly = true;
            // 
            // colLookupID
            // 
            resources.ApplyResources(this.colLookupID, LocalizedText.cm(-2069527844));
            this.colLookupID.FieldName = LocalizedText.cm(-2069527863);
            this.colLookupID.Name = LocalizedText.cm(-2069527844);
            this.colLookupID.OptionsColumn.ReadOnly = true;
            // 
            // colField12
            // 
            resources.ApplyResources(this.colField12, LocalizedText.cm(-2069527813));
            this.colField12.FieldName = LocalizedText.cm(-2069527834);
            this.colField12.Name = LocalizedText.cm(-2069527813);
            this.colField12.OptionsColumn.ReadOnly = true;
            // 
            // colField13
            // 
            resources.ApplyResources(this.colField13, LocalizedText.cm(-2069527914));
            this.colField13.FieldName = LocalizedText.cm(-2069527936);
            this.colField13.Name = LocalizedText.cm(-2069527914);
            this.colField13.OptionsColumn.ReadOnly = true;
            // 
            // colLookupName
            // 
            resources.ApplyResources(this.colLookupName, LocalizedText.cm(-2069527881));
            this.colLookupName.FieldName = LocalizedText.cm(-2069527903);
            this.colLookupName.Name = LocalizedText.cm(-2069527881);
            this.colLookupName.OptionsColumn.AllowEdit = false;
            this.colLookupName.OptionsColumn.AllowFocus = false;
            this.colLookupName.OptionsColumn.ReadOnly = true;
            // 
            // colField15
            // 
            resources.ApplyResources(this.colField15, LocalizedText.cm(-2069527728));
            this.colField15.ColumnEdit = this.repInputEdit;
            this.colField15.FieldName = LocalizedText.cm(-2069527742);
            this.colField15.Name = LocalizedText.cm(-2069527728);
            this.colField15.OptionsColumn.AllowEdit = false;
            this.colField15.OptionsColumn.AllowFocus = false;
            this.colField15.OptionsColumn.ReadOnly = true;
            // 
            // colMadeLocation
            // 
            resources.ApplyResources(this.colMadeLocation, LocalizedText.cm(-2069527695));
            this.colMadeLocation.ColumnEdit = this.repLookDynEdit;
            this.colMadeLocation.FieldName = LocalizedText.cm(-2069527779);
            this.colMadeLocation.Name = LocalizedText.cm(-2069527695);
            this.colMadeLocation.OptionsColumn.AllowEdit = false;
            this.colMadeLocation.OptionsColumn.AllowFocus = false;
            this.colMadeLocation.OptionsColumn.ReadOnly = true;
            // 
            // colField17
            // 
            resources.ApplyResources(this.colField17, LocalizedText.cm(-2069527794));
            this.colField17.FieldName = LocalizedText.cm(-2069527751);
            this.colField17.Name = LocalizedText.cm(-2069527794);
            this.colField17.OptionsColumn.AllowEdit = false;
            this.colField17.OptionsColumn.AllowFocus = false;
            this.colField17.OptionsColumn.ReadOnly = true;
            // 
            // colField18
            // 
            resources.ApplyResources(this.colField18, LocalizedText.cm(-2069527767));
            this.colField18.FieldName = LocalizedText.cm(-2069527593);
            this.colField18.Name = LocalizedText.cm(-2069527767);
            this.colField18.OptionsColumn.AllowEdit = false;
            this.colField18.OptionsColumn.AllowFocus = false;
            this.colField18.OptionsColumn.ReadOnly = true;
            // 
            // colField19
            // 
            resources.ApplyResources(this.colField19, LocalizedText.cm(-2069527614));
            this.colField19.FieldName = LocalizedText.cm(-2069527571);
            this.colField19.Name = LocalizedText.cm(-2069527614);
            this.colField19.OptionsColumn.ReadOnly = true;
            // 
            // colField20
            // 
            resources.ApplyResources(this.colField20, LocalizedText.cm(-2069527651));
            this.colField20.FieldName = LocalizedText.cm(-2069527671);
            this.colField20.Name = LocalizedText.cm(-2069527651);
            this.colField20.OptionsColumn.ReadOnly = true;
            // 
            // colField21
            // 
            resources.ApplyResources(this.colField21, LocalizedText.cm(-2069522883));
            this.colField21.FieldName = LocalizedText.cm(-2069522899);
            this.colField21.Name = LocalizedText.cm(-2069522883);
            this.colField21.OptionsColumn.ReadOnly = true;
            // 
            // colField22
            // 
            resources.ApplyResources(this.colField22, LocalizedText.cm(-2069527622));
            this.colField22.FieldName = LocalizedText.cm(-2069527639);
            this.colField22.Name = LocalizedText.cm(-2069527622);
            this.colField22.OptionsColumn.AllowEdit = false;
            this.colField22.OptionsColumn.AllowFocus = false;
            this.colField22.OptionsColumn.ReadOnly = true;
            // 
            // colField23
            // 
            resources.ApplyResources(this.colField23, LocalizedText.cm(-2069528483));
            this.colField23.FieldName = LocalizedText.cm(-2069528498);
            this.colField23.Name = LocalizedText.cm(-2069528483);
            this.colField23.OptionsColumn.AllowEdit = false;
            this.colField23.OptionsColumn.AllowFocus = false;
            this.colField23.OptionsColumn.ReadOnly = true;
            // 
            // pnlTop
            // 
            this.pnlTop.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlTop.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.pnlTop.Controls.Add(this.pnlSearch);
            this.pnlTop.Controls.Add(this.inputEdit);
            this.pnlTop.Controls.Add(this.pnlButtons);
            resources.ApplyResources(this.pnlTop, LocalizedText.cm(-2069528452));
            this.pnlTop.Name = LocalizedText.cm(-2069528452);
            // 
            // pnlSearch
            // 
            this.pnlSearch.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlSearch.BorderSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right;
            this.pnlSearch.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.pnlSearch.Controls.Add(this.lblCheck);
            this.pnlSearch.Controls.Add(this.chkCriteria);
            this.pnlSearch.Controls.Add(this.txtCriteria2);
            this.pnlSearch.Controls.Add(this.lblCriteria2);
            this.pnlSearch.Controls.Add(this.lkpCriteria);
            this.pnlSearch.Controls.Add(this.lblLookup);
            this.pnlSearch.Controls.Add(this.cboCatalog);
            this.pnlSearch.Controls.Add(this.lblCatalog);
            this.pnlSearch.Controls.Add(this.txtCriteria1);
            this.pnlSearch.Controls.Add(this.lblCriteria1);
            resources.ApplyResources(this.pnlSearch, LocalizedText.cm(-2069528463));
            this.pnlSearch.Name = LocalizedText.cm(-2069528463);
            // 
            // lblCheck
            // 
            resources.ApplyResources(this.lblCheck, LocalizedText.cm(-2069528479));
            this.lblCheck.Name = LocalizedText.cm(-2069528479);
            // 
            // chkCriteria
            // 
            this.chkCriteria.DataBindings.Add(new System.Windows.Forms.Binding(LocalizedText.cm(-2069522278), this.dsSearch, LocalizedText.cm(-2069528553), true));
            this.chkCriteria.EditValue = null;
            resources.ApplyResources(this.chkCriteria, LocalizedText.cm(-2069528517));
            this.chkCriteria.Name = LocalizedText.cm(-2069528517);
            this.chkCriteria.Properties.AllowGrayed = true;
            this.chkCriteria.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(LocalizedText.cm(-2069528539))));
            this.chkCriteria.Properties.Appearance.Options.UseBackColor = true;
            this.chkCriteria.Properties.AutoHeight = ((bool)(resources.GetObject(LocalizedText.cm(-2069528329))));
            this.chkCriteria.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.chkCriteria.Properties.Caption = resources.GetString(LocalizedText.cm(-2069528433));
            this.chkCriteria.Properties.FullFocusRect = true;
            this.chkCriteria.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject(LocalizedText.cm(-2069528412))));
            this.chkCriteria.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
            // 
            // txtCriteria2
            // 
            this.txtCriteria2.DataBindings.Add(new System.Windows.Forms.Binding(LocalizedText.cm(-2069522278), this.dsSearch, LocalizedText.cm(-2069528200), true));
            resources.ApplyResources(this.txtCriteria2, LocalizedText.cm(-2069528221));
            this.txtCriteria2.Name = LocalizedText.cm(-2069528221);
            this.txtCriteria2.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(LocalizedText.cm(-2069528308))));
            this.txtCriteria2.Properties.Appearance.Options.UseBackColor = true;
            // 
            // lblCriteria2
            // 
            resources.ApplyResources(this.lblCriteria2, LocalizedText.cm(-2069528099));
            this.lblCriteria2.Name = LocalizedText.cm(-2069528099);
            // 
            // lkpCriteria
            // 
            this.lkpCriteria.DataBindings.Add(new System.Windows.Forms.Binding(LocalizedText.cm(-2069522278), this.dsSearch, LocalizedText.cm(-2069528110), true));
            resources.ApplyResources(this.lkpCriteria, LocalizedText.cm(-2069528078));
            this.lkpCriteria.Name = LocalizedText.cm(-2069528078);
            this.lkpCriteria.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(LocalizedText.cm(-2069528162))));
            this.lkpCriteria.Properties.Appearance.Options.UseBackColor = true;
            this.lkpCriteria.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(LocalizedText.cm(-2069528150)))))});
            this.lkpCriteria.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(LocalizedText.cm(-2069526975)), resources.GetString(LocalizedText.cm(-2069527016)), ((int)(resources.GetObject(LocalizedText.cm(-2069526992)))), ((DevExpress.Utils.FormatType)(resources.GetObject(LocalizedText.cm(-2069526840)))), resources.GetString(LocalizedText.cm(-2069526816)), ((bool)(resources.GetObject(LocalizedText.cm(-2069526856)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(LocalizedText.cm(-2069526704))))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(LocalizedText.cm(-2069526680)), resources.GetString(LocalizedText.cm(-2069526784)), ((int)(resources.GetObject(LocalizedText.cm(-2069526568)))), ((DevExpress.Utils.FormatType)(resources.GetObject(LocalizedText.cm(-2069526544)))), resources.GetString(LocalizedText.cm(-2069526647)), ((bool)(resources.GetObject(LocalizedText.cm(-2069526622)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(LocalizedText.cm(-2069527429)))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject(LocalizedText.cm(-2069527540)))))});
            this.lkpCriteria.Properties.DataSource = this.bsLookup;
            this.lkpCriteria.Properties.DisplayMember = LocalizedText.cm(-2069527903);
            this.lkpCriteria.Properties.DropDownRows = 10;
            this.lkpCriteria.Properties.NullText = resources.GetString(LocalizedText.cm(-2069527515));
            this.lkpCriteria.Properties.PopupWidth = 200;
            this.lkpCriteria.Properties.ValueMember = LocalizedText.cm(-2069527863);
            // 
            // bsLookup
            // 
            this.bsLookup.DataMember = LocalizedText.cm(-2069527299);
            this.bsLookup.DataSource = this.storeCodeDataSet;
            // 
            // storeCodeDataSet
            // 
            this.storeCodeDataSet.DataSetName = LocalizedText.cm(-2069523650);
            this.storeCodeDataSet.EnforceConstraints = false;
            this.storeCodeDataSet.Locale = new System.Globalization.CultureInfo(LocalizedText.cm(-2069523675));
            this.storeCodeDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lblLookup
            // 
            resources.ApplyResources(this.lblLookup, LocalizedText.cm(-2069527319));
            this.lblLookup.Name = LocalizedText.cm(-2069527319);
            // 
            // cboCatalog
            // 
            this.cboCatalog.DataBindings.Add(new System.Windows.Forms.Binding(LocalizedText.cm(-2069522278), this.dsSearch, LocalizedText.cm(-2069527394), true));
            resources.ApplyResources(this.cboCatalog, LocalizedText.cm(-2069527424));
            this.cboCatalog.Name = LocalizedText.cm(-2069527424);
            this.cboCatalog.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(LocalizedText.cm(-2069527379))));
            this.cboCatalog.Properties.Appearance.Options.UseBackColor = true;
            this.cboCatalog.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(LocalizedText.cm(-2069527174))))),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cboCatalog.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(LocalizedText.cm(-2069527278)), resources.GetString(LocalizedText.cm(-2069527254)), ((int)(resources.GetObject(LocalizedText.cm(-2069527101)))), ((DevExpress.Utils.FormatType)(resources.GetObject(LocalizedText.cm(-2069527148)))), resources.GetString(LocalizedText.cm(-2069527123)), ((bool)(resources.GetObject(LocalizedText.cm(-2069525946)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(LocalizedText.cm(-2069525985)))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject(LocalizedText.cm(-2069525968)))))});
            this.cboCatalog.Properties.DataSource = this.bsCatalog;
            this.cboCatalog.Properties.DisplayMember = LocalizedText.cm(-2069525815);
            this.cboCatalog.Properties.DropDownRows = 15;
            this.cboCatalog.Properties.NullText = resources.GetString(LocalizedText.cm(-2069525770));
            this.cboCatalog.Properties.PopupWidth = 250;
            this.cboCatalog.Properties.ValueMember = LocalizedText.cm(-2069523467);
            // 
            // bsCatalog
            // 
            this.bsCatalog.DataMember = LocalizedText.cm(-2069523495);
            this.bsCatalog.DataSource = this.storeCodeDataSet;
            // 
            // lblCatalog
            // 
            resources.ApplyResources(this.lblCatalog, LocalizedText.cm(-2069525873));
            this.lblCatalog.Name = LocalizedText.cm(-2069525873);
            // 
            // lblCriteria1
            // 
            resources.ApplyResources(this.lblCriteria1, LocalizedText.cm(-2069525828));
            this.lblCriteria1.Name = LocalizedText.cm(-2069525828);
            // 
            // inputEdit
            // 
            resources.ApplyResources(this.inputEdit, LocalizedText.cm(-2069525838));
            this.inputEdit.Name = LocalizedText.cm(-2069525838);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            this.errorProvider.DataMember = LocalizedText.cm(-2069520790);
            this.errorProvider.DataSource = this.dsSearch;
            // 
            // pnlMain
            // 
            this.pnlMain.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlMain.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.pnlMain.Controls.Add(this.pnlGrid);
            resources.ApplyResources(this.pnlMain, LocalizedText.cm(-2069523602));
            this.pnlMain.Name = LocalizedText.cm(-2069523602);
            // 
            // CatalogItemForm
            // 
            resources.ApplyResources(this, LocalizedText.cm(-2069522673));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.tspMain);
            this.Controls.Add(this.menuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = LocalizedText.cm(-2069525855);
            this.tspMain.ResumeLayout(false);
            this.tspMain.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCriteria1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSearch)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.pnlGridHeader.ResumeLayout(false);
            this.pnlGridHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboGrouping.Properties)).EndInit();
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            this.cmsGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repInputEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLookDynEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMadeLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCriteria.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCriteria2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpCriteria.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeCodeDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCatalog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCatalog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripPanel tspMain;
        private System.Windows.Forms.MenuStrip menuStrip;
        protected System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuitemClose;
        protected System.Windows.Forms.ToolStripMenuItem menuData;
        private System.Windows.Forms.ToolStripMenuItem menuitemSearch;
        private System.Windows.Forms.ToolStripMenuItem menuitemClear;
        private System.Windows.Forms.ToolStripMenuItem menuitemReload;
        private System.Windows.Forms.ToolStripSeparator menuDataSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuitemPrint;
        protected System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuitemHelp;
        private System.Windows.Forms.ToolStripMenuItem menuitemGuideline;
        private Caltevan.Windows.Forms.HeaderPanel pnlHeader;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusMessage;
        private System.Windows.Forms.ToolStripStatusLabel statusInfo;
        private System.Windows.Forms.ToolStripStatusLabel rowCnt;
        private System.Windows.Forms.ToolStripStatusLabel statusModified;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsbSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripButton tsbReload;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private Caltevan.Windows.Forms.ActionList actionList;
        private System.Windows.Forms.Button btnSave;
        private Caltevan.Windows.Forms.HeaderPanel pnlGridHeader;
        private System.Windows.Forms.ToolStripMenuItem menuitemFile;
        private System.Windows.Forms.ToolStripButton tsbClose;
        private Caltevan.Windows.Forms.Action actionClose;
        private Caltevan.XtraEditors.InputEdit inputEdit;
        private Caltevan.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        protected Caltevan.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.ToolStripSeparator menuDataSeparator1;
        private Caltevan.Windows.Forms.Action actionFinish;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.Label lblGridTitle;
        private Pellavo.Data.Common.StoreCodeDataSet storeCodeDataSet;
        private Pellavo.Data.Common.CodeDataSet codeDataSet;
        private DevExpress.XtraGrid.GridControl gridItems;
        private DevExpress.XtraGrid.Views.Grid.GridView gvItems;
        private Caltevan.Windows.Forms.Panel pnlGrid;
        private Caltevan.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Label lblListName;
        private System.Windows.Forms.Label lblFormName;
        private DevExpress.XtraEditors.TextEdit txtCriteria1;
        private System.Windows.Forms.Label lblCriteria1;
        private Caltevan.XtraEditors.LookDynEdit cboCatalog;
        private System.Windows.Forms.Label lblCatalog;
        private Caltevan.XtraEditors.LookDynEdit lkpCriteria;
        private System.Windows.Forms.Label lblLookup;
        private System.Windows.Forms.BindingSource bsLookup;
        private DevExpress.XtraEditors.TextEdit txtCriteria2;
        private System.Windows.Forms.Label lblCriteria2;
        private System.Windows.Forms.BindingSource bsCatalog;
        private Pellavo.Data.Common.StoreCatalogDataSet dsItems;
        private System.Windows.Forms.BindingSource bsItems;
        private DevExpress.XtraGrid.Columns.GridColumn colField01;
        private DevExpress.XtraGrid.Columns.GridColumn colCatID;
        private DevExpress.XtraGrid.Columns.GridColumn colField03;
        private DevExpress.XtraGrid.Columns.GridColumn colField22;
        private DevExpress.XtraGrid.Columns.GridColumn colField05;
        private DevExpress.XtraGrid.Columns.GridColumn colItemDone;
        private DevExpress.XtraGrid.Columns.GridColumn colField06;
        private DevExpress.XtraGrid.Columns.GridColumn colField07;
        private DevExpress.XtraGrid.Columns.GridColumn colField08;
        private DevExpress.XtraGrid.Columns.GridColumn colField09;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupField;
        private DevExpress.XtraGrid.Columns.GridColumn colLookupID;
        private DevExpress.XtraGrid.Columns.GridColumn colLookupName;
        private DevExpress.XtraGrid.Columns.GridColumn colField12;
        private DevExpress.XtraGrid.Columns.GridColumn colField13;
        private DevExpress.XtraGrid.Columns.GridColumn colField18;
        private DevExpress.XtraGrid.Columns.GridColumn colField15;
        private DevExpress.XtraGrid.Columns.GridColumn colField19;
        private DevExpress.XtraGrid.Columns.GridColumn colField20;
        private DevExpress.XtraGrid.Columns.GridColumn colField21;
        private Pellavo.Data.Common.StoreCatalogDataSet dsSearch;
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository;
        private Caltevan.XtraEditors.RepositoryItemInputEdit repInputEdit;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errorProvider;
        private System.Windows.Forms.Label lblCheck;
        private DevExpress.XtraEditors.CheckEdit chkCriteria;
        private Caltevan.Windows.Forms.Action actionSetAll;
        private Caltevan.Windows.Forms.Action actionResetAll;
        private Caltevan.Windows.Forms.Action actionExpandAll;
        private Caltevan.Windows.Forms.Action actionCollapseAll;
        private DevExpress.XtraEditors.SimpleButton btnMenu;
        private DevExpress.XtraEditors.SimpleButton btnCollapseAll;
        private DevExpress.XtraEditors.SimpleButton btnExpandAll;
        private DevExpress.XtraGrid.Columns.GridColumn colField23;
        private Caltevan.Windows.Forms.Action actionClear;
        private Caltevan.Windows.Forms.Action actionSearch;
        private Caltevan.Windows.Forms.Action actionReload;
        private Caltevan.Windows.Forms.Action actionPrint;
        private Caltevan.Windows.Forms.Action actionSave;
        private System.Windows.Forms.ContextMenuStrip cmsGrid;
        private System.Windows.Forms.ToolStripMenuItem menuitemSetAll;
        private System.Windows.Forms.ToolStripMenuItem menuitemResetAll;
        private Caltevan.Windows.Forms.Action actionSetSelected;
        private Caltevan.Windows.Forms.Action actionResetSelected;
        private System.Windows.Forms.ToolStripMenuItem menuitemSetSelected;
        private System.Windows.Forms.ToolStripMenuItem menuitemResetSelected;
        private System.Windows.Forms.ToolStripSeparator cmsSeparator;
        private System.Windows.Forms.Label lblGrouping;
        private Caltevan.XtraEditors.ComboBoxEditEx cboGrouping;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repCheckEdit;
        private Caltevan.Windows.Forms.Action actionMenu;
        private Caltevan.Windows.Forms.Panel pnlMain;
        private DevExpress.XtraGrid.Columns.GridColumn colField17;
        private Caltevan.Windows.Forms.Action actionHelp;
        private Caltevan.Windows.Forms.Action actionGuideline;
        private DevExpress.XtraGrid.Columns.GridColumn colMadeLocation;
        private System.Windows.Forms.BindingSource bsMadeLocation;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit repLookDynEdit;
    }
}
