namespace WinApp.Forms
{
    partial class BaseTreeForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripPanel toolStripPanel1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        protected System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuFileSelect;
        protected System.Windows.Forms.ToolStripMenuItem menuData;
        private System.Windows.Forms.ToolStripMenuItem menuSeekAll;
        private System.Windows.Forms.ToolStripMenuItem menuSeekActive;
        private System.Windows.Forms.ToolStripMenuItem menuSeekPassive;
        private System.Windows.Forms.ToolStripSeparator menuSeekSep;
        private System.Windows.Forms.ToolStripMenuItem menuClear;
        private System.Windows.Forms.ToolStripMenuItem menuUndo;
        private System.Windows.Forms.ToolStripMenuItem menuRepeat;
        private System.Windows.Forms.ToolStripSeparator menuPrintSep;
        private System.Windows.Forms.ToolStripMenuItem menuPrintList;
        protected System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuContextHelp;
        private System.Windows.Forms.ToolStripMenuItem menuGeneralHelp;
        private Caltevan.Windows.Forms.HeaderPanel titlePanel;
        protected System.Windows.Forms.Label lblSubHeading;
        private System.Windows.Forms.Label lblIcon;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel sslMessage;
        private System.Windows.Forms.ToolStripStatusLabel sslInfo;
        private System.Windows.Forms.ToolStripStatusLabel sslSeekIndicator;
        private System.Windows.Forms.ToolStripStatusLabel sslModInfo;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSeekActive;
        private System.Windows.Forms.ToolStripSeparator tssSeekActive;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripButton tsbUndo;
        private System.Windows.Forms.ToolStripButton tsbRepeat;
        private System.Windows.Forms.ToolStripSeparator tssUndo;
        private System.Windows.Forms.ToolStripButton tsbPrintList;
        private Caltevan.Windows.Forms.ActionList actionList1;
        private Caltevan.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Button btnStore;
        private Caltevan.Windows.Forms.Panel treePanel;
        private Caltevan.Windows.Forms.Panel storePanel;
        protected System.Windows.Forms.Label lblHeading;
        protected DevExpress.XtraTreeList.TreeList treeList;
        protected Pellavo.Data.Common.CodeDataSet dsCode;
        protected Caltevan.Windows.Forms.Action actClear;
        protected Caltevan.Windows.Forms.Action actSeekAll;
        protected Caltevan.Windows.Forms.Action actSeekActive;
        protected Caltevan.Windows.Forms.Action actSeekPassive;
        protected Caltevan.Windows.Forms.Action actUndo;
        protected Caltevan.Windows.Forms.Action actRepeat;
        protected Caltevan.Windows.Forms.Action actPrintList;
        protected Caltevan.Windows.Forms.Action actInsItem;
        protected Caltevan.Windows.Forms.Action actDelItem;
        protected Caltevan.Windows.Forms.Action actInsSubitem;
        protected Caltevan.Windows.Forms.Action actStore;
        protected System.Windows.Forms.BindingSource bsCode;
        private Caltevan.Windows.Forms.Action actPopupSelect;
        private Caltevan.Windows.Forms.Action actPopupCancel;
        private System.Windows.Forms.ToolStripMenuItem menuFileCancel;
        private System.Windows.Forms.ToolStripSeparator tssPopupSelect;
        private System.Windows.Forms.ToolStripButton tsbPopupSelect;
        private System.Windows.Forms.ToolStripButton tsbPopupCancel;
        private System.Windows.Forms.ToolStripSeparator tssPopupCancel;
        protected DevExpress.XtraEditors.SimpleButton btnDel;
        protected DevExpress.XtraEditors.SimpleButton btnIns;
        protected DevExpress.XtraEditors.SimpleButton btnAddSub;
        protected DevExpress.XtraEditors.SimpleButton btnCollapse;
        protected DevExpress.XtraEditors.SimpleButton btnExpand;
        protected Caltevan.Windows.Forms.Action actExpand;
        protected Caltevan.Windows.Forms.Action actCollapse;
        private Caltevan.Windows.Forms.Action actPrint;
        private System.Windows.Forms.ToolStripSeparator menuFilePrintSep;
        private System.Windows.Forms.ToolStripMenuItem menuFilePrint;
        protected Caltevan.Windows.Forms.HeaderPanel headerPanel1;
        protected System.Windows.Forms.ContextMenuStrip treeMenu;
        protected System.Windows.Forms.ToolStripMenuItem treeMenuInsItem;
        protected System.Windows.Forms.ToolStripMenuItem treeMenuInsSubitem;
        protected System.Windows.Forms.ToolStripMenuItem treeMenuDelItem;
        protected System.Windows.Forms.ToolStripMenuItem treeMenuExpand;
        protected System.Windows.Forms.ToolStripMenuItem treeMenuCollapse;
        protected System.Windows.Forms.ToolStripSeparator treeMenuExpandSep;
        private Caltevan.Windows.Forms.Panel treeBorderPanel;
        private Caltevan.Windows.Forms.Action actContext;
        private Caltevan.Windows.Forms.Action actGeneral;
        private System.Windows.Forms.ToolStripButton tsbRefresh;
        protected Caltevan.Windows.Forms.Action actRefresh;
        private System.Windows.Forms.ToolStripSeparator tssRefresh;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Pellavo.Data.Rules.CodeDataSetRules.TableMappingsChanged -= codeRules_TableMappingsChanged;
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseTreeForm));
            this.treeMenuExpandSep = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripPanel1 = new System.Windows.Forms.ToolStripPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbPopupSelect = new System.Windows.Forms.ToolStripButton();
            this.tssPopupSelect = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPopupCancel = new System.Windows.Forms.ToolStripButton();
            this.tssPopupCancel = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSeekActive = new System.Windows.Forms.ToolStripButton();
            this.tssSeekActive = new System.Windows.Forms.ToolStripSeparator();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.tssRefresh = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.tsbUndo = new System.Windows.Forms.ToolStripButton();
            this.tsbRepeat = new System.Windows.Forms.ToolStripButton();
            this.tssUndo = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrintList = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFilePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFilePrintSep = new System.Windows.Forms.ToolStripSeparator();
            this.menuFileSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeekAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeekActive = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeekPassive = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeekSep = new System.Windows.Forms.ToolStripSeparator();
            this.menuClear = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRepeat = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPrintSep = new System.Windows.Forms.ToolStripSeparator();
            this.menuPrintList = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuContextHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGeneralHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.titlePanel = new Caltevan.Windows.Forms.HeaderPanel();
            this.lblSubHeading = new System.Windows.Forms.Label();
            this.lblHeading = new System.Windows.Forms.Label();
            this.lblIcon = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.sslMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslSeekIndicator = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslModInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.actionList1 = new Caltevan.Windows.Forms.ActionList(this.components);
            this.actExpand = new Caltevan.Windows.Forms.Action(this.components);
            this.actPopupSelect = new Caltevan.Windows.Forms.Action(this.components);
            this.actPopupCancel = new Caltevan.Windows.Forms.Action(this.components);
            this.actSeekActive = new Caltevan.Windows.Forms.Action(this.components);
            this.actRefresh = new Caltevan.Windows.Forms.Action(this.components);
            this.actClear = new Caltevan.Windows.Forms.Action(this.components);
            this.actUndo = new Caltevan.Windows.Forms.Action(this.components);
            this.actRepeat = new Caltevan.Windows.Forms.Action(this.components);
            this.actPrintList = new Caltevan.Windows.Forms.Action(this.components);
            this.actPrint = new Caltevan.Windows.Forms.Action(this.components);
            this.actSeekAll = new Caltevan.Windows.Forms.Action(this.components);
            this.actSeekPassive = new Caltevan.Windows.Forms.Action(this.components);
            this.actContext = new Caltevan.Windows.Forms.Action(this.components);
            this.actGeneral = new Caltevan.Windows.Forms.Action(this.components);
            this.actInsItem = new Caltevan.Windows.Forms.Action(this.components);
            this.actDelItem = new Caltevan.Windows.Forms.Action(this.components);
            this.actInsSubitem = new Caltevan.Windows.Forms.Action(this.components);
            this.actStore = new Caltevan.Windows.Forms.Action(this.components);
            this.actCollapse = new Caltevan.Windows.Forms.Action(this.components);
            this.btnAddSub = new DevExpress.XtraEditors.SimpleButton();
            this.btnDel = new DevExpress.XtraEditors.SimpleButton();
            this.btnIns = new DevExpress.XtraEditors.SimpleButton();
            this.btnStore = new System.Windows.Forms.Button();
            this.btnExpand = new DevExpress.XtraEditors.SimpleButton();
            this.btnCollapse = new DevExpress.XtraEditors.SimpleButton();
            this.treeMenuInsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeMenuInsSubitem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeMenuDelItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeMenuExpand = new System.Windows.Forms.ToolStripMenuItem();
            this.treeMenuCollapse = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomPanel = new Caltevan.Windows.Forms.Panel();
            this.headerPanel1 = new Caltevan.Windows.Forms.HeaderPanel();
            this.storePanel = new Caltevan.Windows.Forms.Panel();
            this.treePanel = new Caltevan.Windows.Forms.Panel();
            this.treeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.treeBorderPanel = new Caltevan.Windows.Forms.Panel();
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.dsCode = new Pellavo.Data.Common.CodeDataSet();
            this.bsCode = new System.Windows.Forms.BindingSource(this.components);
            this.toolStripPanel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.titlePanel.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.headerPanel1.SuspendLayout();
            this.storePanel.SuspendLayout();
            this.treePanel.SuspendLayout();
            this.treeMenu.SuspendLayout();
            this.treeBorderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
            this.SuspendLayout();
            // 
            // treeMenuExpandSep
            // 
            this.actionList1.SetAction(this.treeMenuExpandSep, this.actExpand);
            this.treeMenuExpandSep.Name = "treeMenuExpandSep";
            resources.ApplyResources(this.treeMenuExpandSep, "treeMenuExpandSep");
            // 
            // toolStripPanel1
            // 
            this.toolStripPanel1.Controls.Add(this.toolStrip1);
            resources.ApplyResources(this.toolStripPanel1, "toolStripPanel1");
            this.toolStripPanel1.Name = "toolStripPanel1";
            this.toolStripPanel1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.toolStripPanel1.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPopupSelect,
            this.tssPopupSelect,
            this.tsbPopupCancel,
            this.tssPopupCancel,
            this.tsbSeekActive,
            this.tssSeekActive,
            this.tsbRefresh,
            this.tssRefresh,
            this.tsbClear,
            this.tsbUndo,
            this.tsbRepeat,
            this.tssUndo,
            this.tsbPrintList});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbPopupSelect
            // 
            this.actionList1.SetAction(this.tsbPopupSelect, this.actPopupSelect);
            this.tsbPopupSelect.BackColor = System.Drawing.SystemColors.Menu;
            resources.ApplyResources(this.tsbPopupSelect, "tsbPopupSelect");
            this.tsbPopupSelect.Image = ImageResources.Accept();
            this.tsbPopupSelect.Name = "tsbPopupSelect";
            // 
            // tssPopupSelect
            // 
            this.actionList1.SetAction(this.tssPopupSelect, this.actPopupSelect);
            this.tssPopupSelect.Name = "tssPopupSelect";
            resources.ApplyResources(this.tssPopupSelect, "tssPopupSelect");
            // 
            // tsbPopupCancel
            // 
            this.actionList1.SetAction(this.tsbPopupCancel, this.actPopupCancel);
            this.tsbPopupCancel.BackColor = System.Drawing.SystemColors.Menu;
            resources.ApplyResources(this.tsbPopupCancel, "tsbPopupCancel");
            this.tsbPopupCancel.Image = ImageResources.Cancel();
            this.tsbPopupCancel.Name = "tsbPopupCancel";
            // 
            // tssPopupCancel
            // 
            this.actionList1.SetAction(this.tssPopupCancel, this.actPopupCancel);
            this.tssPopupCancel.Name = "tssPopupCancel";
            resources.ApplyResources(this.tssPopupCancel, "tssPopupCancel");
            // 
            // tsbSeekActive
            // 
            this.actionList1.SetAction(this.tsbSeekActive, this.actSeekActive);
            this.tsbSeekActive.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSeekActive.Image = ImageResources.SeekActive();
            resources.ApplyResources(this.tsbSeekActive, "tsbSeekActive");
            this.tsbSeekActive.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsbSeekActive.MergeIndex = 0;
            this.tsbSeekActive.Name = "tsbSeekActive";
            // 
            // tssSeekActive
            // 
            this.actionList1.SetAction(this.tssSeekActive, this.actSeekActive);
            this.tssSeekActive.Name = "tssSeekActive";
            resources.ApplyResources(this.tssSeekActive, "tssSeekActive");
            // 
            // tsbRefresh
            // 
            this.actionList1.SetAction(this.tsbRefresh, this.actRefresh);
            this.tsbRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbRefresh, "tsbRefresh");
            this.tsbRefresh.Image = ImageResources.Refresh();
            this.tsbRefresh.Name = "tsbRefresh";
            // 
            // tssRefresh
            // 
            this.actionList1.SetAction(this.tssRefresh, this.actRefresh);
            this.tssRefresh.Name = "tssRefresh";
            resources.ApplyResources(this.tssRefresh, "tssRefresh");
            // 
            // tsbClear
            // 
            this.actionList1.SetAction(this.tsbClear, this.actClear);
            this.tsbClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbClear.Image = ImageResources.Clear();
            resources.ApplyResources(this.tsbClear, "tsbClear");
            this.tsbClear.Name = "tsbClear";
            // 
            // tsbUndo
            // 
            this.actionList1.SetAction(this.tsbUndo, this.actUndo);
            this.tsbUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUndo.Image = ImageResources.Undo();
            resources.ApplyResources(this.tsbUndo, "tsbUndo");
            this.tsbUndo.Name = "tsbUndo";
            // 
            // tsbRepeat
            // 
            this.actionList1.SetAction(this.tsbRepeat, this.actRepeat);
            this.tsbRepeat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbRepeat, "tsbRepeat");
            this.tsbRepeat.Image = ImageResources.Repeat();
            this.tsbRepeat.Name = "tsbRepeat";
            // 
            // tssUndo
            // 
            this.actionList1.SetAction(this.tssUndo, this.actUndo);
            this.tssUndo.Name = "tssUndo";
            resources.ApplyResources(this.tssUndo, "tssUndo");
            // 
            // tsbPrintList
            // 
            this.actionList1.SetAction(this.tsbPrintList, this.actPrintList);
            this.tsbPrintList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrintList.Image = ImageResources.PrintList();
            resources.ApplyResources(this.tsbPrintList, "tsbPrintList");
            this.tsbPrintList.Name = "tsbPrintList";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.menuData,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFilePrint,
            this.menuFilePrintSep,
            this.menuFileSelect,
            this.menuFileCancel});
            this.fileToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // menuFilePrint
            // 
            this.actionList1.SetAction(this.menuFilePrint, this.actPrint);
            this.menuFilePrint.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.menuFilePrint.Name = "menuFilePrint";
            resources.ApplyResources(this.menuFilePrint, "menuFilePrint");
            // 
            // menuFilePrintSep
            // 
            this.menuFilePrintSep.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.menuFilePrintSep.Name = "menuFilePrintSep";
            resources.ApplyResources(this.menuFilePrintSep, "menuFilePrintSep");
            // 
            // menuFileSelect
            // 
            this.actionList1.SetAction(this.menuFileSelect, this.actPopupSelect);
            resources.ApplyResources(this.menuFileSelect, "menuFileSelect");
            this.menuFileSelect.Image = ImageResources.Accept();
            this.menuFileSelect.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.menuFileSelect.Name = "menuFileSelect";
            // 
            // menuFileCancel
            // 
            this.actionList1.SetAction(this.menuFileCancel, this.actPopupCancel);
            resources.ApplyResources(this.menuFileCancel, "menuFileCancel");
            this.menuFileCancel.Image = ImageResources.Cancel();
            this.menuFileCancel.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.menuFileCancel.Name = "menuFileCancel";
            // 
            // menuData
            // 
            this.menuData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSeekAll,
            this.menuSeekActive,
            this.menuSeekPassive,
            this.menuSeekSep,
            this.menuClear,
            this.menuUndo,
            this.menuRepeat,
            this.menuPrintSep,
            this.menuPrintList});
            this.menuData.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.menuData.MergeIndex = 1;
            this.menuData.Name = "menuData";
            resources.ApplyResources(this.menuData, "menuData");
            // 
            // menuSeekAll
            // 
            this.actionList1.SetAction(this.menuSeekAll, this.actSeekAll);
            this.menuSeekAll.Name = "menuSeekAll";
            resources.ApplyResources(this.menuSeekAll, "menuSeekAll");
            // 
            // menuSeekActive
            // 
            this.actionList1.SetAction(this.menuSeekActive, this.actSeekActive);
            this.menuSeekActive.Image = ImageResources.SeekActive();
            this.menuSeekActive.Name = "menuSeekActive";
            resources.ApplyResources(this.menuSeekActive, "menuSeekActive");
            // 
            // menuSeekPassive
            // 
            this.actionList1.SetAction(this.menuSeekPassive, this.actSeekPassive);
            this.menuSeekPassive.Name = "menuSeekPassive";
            resources.ApplyResources(this.menuSeekPassive, "menuSeekPassive");
            // 
            // menuSeekSep
            // 
            this.actionList1.SetAction(this.menuSeekSep, this.actSeekAll);
            this.menuSeekSep.Name = "menuSeekSep";
            resources.ApplyResources(this.menuSeekSep, "menuSeekSep");
            // 
            // menuClear
            // 
            this.actionList1.SetAction(this.menuClear, this.actClear);
            this.menuClear.Image = ImageResources.Clear();
            this.menuClear.Name = "menuClear";
            resources.ApplyResources(this.menuClear, "menuClear");
            // 
            // menuUndo
            // 
            this.actionList1.SetAction(this.menuUndo, this.actUndo);
            this.menuUndo.Image = ImageResources.Undo();
            this.menuUndo.Name = "menuUndo";
            resources.ApplyResources(this.menuUndo, "menuUndo");
            // 
            // menuRepeat
            // 
            this.actionList1.SetAction(this.menuRepeat, this.actRepeat);
            resources.ApplyResources(this.menuRepeat, "menuRepeat");
            this.menuRepeat.Image = ImageResources.Repeat();
            this.menuRepeat.Name = "menuRepeat";
            // 
            // menuPrintSep
            // 
            this.menuPrintSep.Name = "menuPrintSep";
            resources.ApplyResources(this.menuPrintSep, "menuPrintSep");
            // 
            // menuPrintList
            // 
            this.actionList1.SetAction(this.menuPrintList, this.actPrintList);
            this.menuPrintList.Image = ImageResources.PrintList();
            this.menuPrintList.Name = "menuPrintList";
            resources.ApplyResources(this.menuPrintList, "menuPrintList");
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuContextHelp,
            this.menuGeneralHelp});
            this.helpToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // menuContextHelp
            // 
            this.actionList1.SetAction(this.menuContextHelp, this.actContext);
            this.menuContextHelp.Image = ImageResources.Help();
            this.menuContextHelp.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.menuContextHelp.Name = "menuContextHelp";
            resources.ApplyResources(this.menuContextHelp, "menuContextHelp");
            // 
            // menuGeneralHelp
            // 
            this.actionList1.SetAction(this.menuGeneralHelp, this.actGeneral);
            this.menuGeneralHelp.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.menuGeneralHelp.Name = "menuGeneralHelp";
            resources.ApplyResources(this.menuGeneralHelp, "menuGeneralHelp");
            // 
            // titlePanel
            // 
            this.titlePanel.BackColor = System.Drawing.SystemColors.Window;
            this.titlePanel.BackColor2 = System.Drawing.SystemColors.Window;
            this.titlePanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.titlePanel.Controls.Add(this.lblSubHeading);
            this.titlePanel.Controls.Add(this.lblHeading);
            this.titlePanel.Controls.Add(this.lblIcon);
            resources.ApplyResources(this.titlePanel, "titlePanel");
            this.titlePanel.Name = "titlePanel";
            // 
            // lblSubHeading
            // 
            resources.ApplyResources(this.lblSubHeading, "lblSubHeading");
            this.lblSubHeading.BackColor = System.Drawing.Color.Transparent;
            this.lblSubHeading.Name = "lblSubHeading";
            // 
            // lblHeading
            // 
            resources.ApplyResources(this.lblHeading, "lblHeading");
            this.lblHeading.BackColor = System.Drawing.Color.Transparent;
            this.lblHeading.Name = "lblHeading";
            // 
            // lblIcon
            // 
            resources.ApplyResources(this.lblIcon, "lblIcon");
            this.lblIcon.BackColor = System.Drawing.Color.Transparent;
            this.lblIcon.Name = "lblIcon";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sslMessage,
            this.sslInfo,
            this.sslSeekIndicator,
            this.sslModInfo});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // sslMessage
            // 
            this.sslMessage.Name = "sslMessage";
            resources.ApplyResources(this.sslMessage, "sslMessage");
            this.sslMessage.Spring = true;
            // 
            // sslInfo
            // 
            resources.ApplyResources(this.sslInfo, "sslInfo");
            this.sslInfo.BackColor = System.Drawing.SystemColors.Control;
            this.sslInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sslInfo.Name = "sslInfo";
            // 
            // sslSeekIndicator
            // 
            resources.ApplyResources(this.sslSeekIndicator, "sslSeekIndicator");
            this.sslSeekIndicator.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.sslSeekIndicator.Name = "sslSeekIndicator";
            // 
            // sslModInfo
            // 
            resources.ApplyResources(this.sslModInfo, "sslModInfo");
            this.sslModInfo.Name = "sslModInfo";
            // 
            // actionList1
            // 
            this.actionList1.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            this.actSeekAll,
            this.actSeekActive,
            this.actSeekPassive,
            this.actRefresh,
            this.actClear,
            this.actUndo,
            this.actRepeat,
            this.actPrintList,
            this.actInsItem,
            this.actDelItem,
            this.actInsSubitem,
            this.actStore,
            this.actPopupSelect,
            this.actPopupCancel,
            this.actExpand,
            this.actCollapse,
            this.actPrint,
            this.actContext,
            this.actGeneral});
            this.actionList1.Enabled = false;
            this.actionList1.ImageList = null;
            this.actionList1.ShowTextOnToolBar = false;
            this.actionList1.Tag = null;
            // 
            // actExpand
            // 
            this.actExpand.Checked = false;
            this.actExpand.Enabled = true;
            resources.ApplyResources(this.actExpand, "actExpand");
            this.actExpand.Image = ImageResources.Expand();
            this.actExpand.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actExpand.Visible = true;
            this.actExpand.Execute += new System.EventHandler(this.actionExpand_Execute);
            this.actExpand.Update += new System.EventHandler(this.actionExpand_Update);
            // 
            // actPopupSelect
            // 
            this.actPopupSelect.Checked = false;
            this.actPopupSelect.Enabled = false;
            this.actPopupSelect.Hint = null;
            this.actPopupSelect.Image = ImageResources.Accept();
            this.actPopupSelect.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actPopupSelect, "actPopupSelect");
            this.actPopupSelect.Visible = false;
            this.actPopupSelect.Execute += new System.EventHandler(this.actPopupSelect_Execute);
            this.actPopupSelect.Update += new System.EventHandler(this.actPopupSelect_Update);
            // 
            // actPopupCancel
            // 
            this.actPopupCancel.Checked = false;
            this.actPopupCancel.Enabled = false;
            this.actPopupCancel.Hint = null;
            this.actPopupCancel.Image = ImageResources.Cancel();
            this.actPopupCancel.Shortcut = System.Windows.Forms.Shortcut.AltF4;
            resources.ApplyResources(this.actPopupCancel, "actPopupCancel");
            this.actPopupCancel.Visible = false;
            this.actPopupCancel.Execute += new System.EventHandler(this.actPopupCancel_Execute);
            this.actPopupCancel.Update += new System.EventHandler(this.actPopupCancel_Update);
            // 
            // actSeekActive
            // 
            this.actSeekActive.Checked = false;
            this.actSeekActive.Enabled = true;
            this.actSeekActive.Hint = null;
            this.actSeekActive.Image = ImageResources.SeekActive();
            this.actSeekActive.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actSeekActive, "actSeekActive");
            this.actSeekActive.Visible = false;
            this.actSeekActive.Execute += new System.EventHandler(this.actionSeekActive_Execute);
            this.actSeekActive.Update += new System.EventHandler(this.actionSeekActive_Update);
            // 
            // actRefresh
            // 
            this.actRefresh.Checked = false;
            this.actRefresh.Enabled = false;
            this.actRefresh.Hint = null;
            this.actRefresh.Image = ImageResources.Refresh();
            this.actRefresh.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actRefresh, "actRefresh");
            this.actRefresh.Visible = false;
            this.actRefresh.Execute += new System.EventHandler(this.actionRefresh_Execute);
            this.actRefresh.Update += new System.EventHandler(this.actionRefresh_Update);
            // 
            // actClear
            // 
            this.actClear.Checked = false;
            this.actClear.Enabled = true;
            this.actClear.Hint = null;
            this.actClear.Image = ImageResources.Clear();
            this.actClear.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
            resources.ApplyResources(this.actClear, "actClear");
            this.actClear.Visible = false;
            this.actClear.Execute += new System.EventHandler(this.actionClear_Execute);
            this.actClear.Update += new System.EventHandler(this.actionClear_Update);
            // 
            // actUndo
            // 
            this.actUndo.Checked = false;
            this.actUndo.Enabled = true;
            resources.ApplyResources(this.actUndo, "actUndo");
            this.actUndo.Image = ImageResources.Undo();
            this.actUndo.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actUndo.Visible = true;
            this.actUndo.Execute += new System.EventHandler(this.actionUndo_Execute);
            this.actUndo.Update += new System.EventHandler(this.actionUndo_Update);
            // 
            // actRepeat
            // 
            this.actRepeat.Checked = false;
            this.actRepeat.Enabled = false;
            this.actRepeat.Hint = null;
            this.actRepeat.Image = ImageResources.Repeat();
            this.actRepeat.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
            resources.ApplyResources(this.actRepeat, "actRepeat");
            this.actRepeat.Visible = false;
            this.actRepeat.Execute += new System.EventHandler(this.actionRepeat_Execute);
            this.actRepeat.Update += new System.EventHandler(this.actionRepeat_Update);
            // 
            // actPrintList
            // 
            this.actPrintList.Checked = false;
            this.actPrintList.Enabled = true;
            resources.ApplyResources(this.actPrintList, "actPrintList");
            this.actPrintList.Image = ImageResources.PrintList();
            this.actPrintList.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.actPrintList.Visible = true;
            this.actPrintList.Execute += new System.EventHandler(this.actionPrintList_Execute);
            this.actPrintList.Update += new System.EventHandler(this.actionPrintList_Update);
            // 
            // actPrint
            // 
            this.actPrint.Checked = false;
            this.actPrint.EllipsesInMenu = true;
            this.actPrint.Enabled = true;
            this.actPrint.Hint = null;
            this.actPrint.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actPrint, "actPrint");
            this.actPrint.Visible = true;
            this.actPrint.Execute += new System.EventHandler(this.actPrint_Execute);
            // 
            // actSeekAll
            // 
            this.actSeekAll.Checked = false;
            this.actSeekAll.Enabled = true;
            this.actSeekAll.Hint = null;
            this.actSeekAll.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
            resources.ApplyResources(this.actSeekAll, "actSeekAll");
            this.actSeekAll.Visible = false;
            this.actSeekAll.Execute += new System.EventHandler(this.actionSeekAll_Execute);
            this.actSeekAll.Update += new System.EventHandler(this.actionSeekAll_Update);
            // 
            // actSeekPassive
            // 
            this.actSeekPassive.Checked = false;
            this.actSeekPassive.Enabled = true;
            this.actSeekPassive.Hint = null;
            this.actSeekPassive.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actSeekPassive, "actSeekPassive");
            this.actSeekPassive.Visible = false;
            this.actSeekPassive.Execute += new System.EventHandler(this.actionSeekPassive_Execute);
            this.actSeekPassive.Update += new System.EventHandler(this.actionSeekPassive_Update);
            // 
            // actContext
            // 
            this.actContext.Checked = false;
            this.actContext.EllipsesInMenu = true;
            this.actContext.Enabled = true;
            this.actContext.Hint = null;
            this.actContext.Image = ImageResources.Help();
            this.actContext.Shortcut = System.Windows.Forms.Shortcut.F1;
            resources.ApplyResources(this.actContext, "actContext");
            this.actContext.Visible = true;
            this.actContext.Execute += new System.EventHandler(this.actContext_Execute);
            // 
            // actGeneral
            // 
            this.actGeneral.Checked = false;
            this.actGeneral.EllipsesInMenu = true;
            this.actGeneral.Enabled = true;
            this.actGeneral.Hint = null;
            this.actGeneral.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actGeneral, "actGeneral");
            this.actGeneral.Visible = true;
            this.actGeneral.Execute += new System.EventHandler(this.actGeneral_Execute);
            // 
            // actInsItem
            // 
            this.actInsItem.Checked = false;
            this.actInsItem.Enabled = true;
            resources.ApplyResources(this.actInsItem, "actInsItem");
            this.actInsItem.Image = ImageResources.InsertItem();
            this.actInsItem.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actInsItem.Visible = true;
            this.actInsItem.Execute += new System.EventHandler(this.actionInsertItem_Execute);
            this.actInsItem.Update += new System.EventHandler(this.actionInsertItem_Update);
            // 
            // actDelItem
            // 
            this.actDelItem.Checked = false;
            this.actDelItem.Enabled = true;
            resources.ApplyResources(this.actDelItem, "actDelItem");
            this.actDelItem.Image = ImageResources.DeleteItem();
            this.actDelItem.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actDelItem.Visible = true;
            this.actDelItem.Execute += new System.EventHandler(this.actionDeleteItem_Execute);
            this.actDelItem.Update += new System.EventHandler(this.actionDeleteItem_Update);
            // 
            // actInsSubitem
            // 
            this.actInsSubitem.Checked = false;
            this.actInsSubitem.Enabled = true;
            resources.ApplyResources(this.actInsSubitem, "actInsSubitem");
            this.actInsSubitem.Image = ImageResources.InsertSubitem();
            this.actInsSubitem.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actInsSubitem.Visible = true;
            this.actInsSubitem.Execute += new System.EventHandler(this.actionInsertSubitem_Execute);
            this.actInsSubitem.Update += new System.EventHandler(this.actionInsertSubitem_Update);
            // 
            // actStore
            // 
            this.actStore.Checked = false;
            this.actStore.Enabled = true;
            this.actStore.Hint = null;
            this.actStore.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actStore, "actStore");
            this.actStore.Visible = true;
            this.actStore.Execute += new System.EventHandler(this.actionStore_Execute);
            this.actStore.Update += new System.EventHandler(this.actionStore_Update);
            // 
            // actCollapse
            // 
            this.actCollapse.Checked = false;
            this.actCollapse.Enabled = true;
            resources.ApplyResources(this.actCollapse, "actCollapse");
            this.actCollapse.Image = ImageResources.Collapse();
            this.actCollapse.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actCollapse.Visible = true;
            this.actCollapse.Execute += new System.EventHandler(this.actionCollapse_Execute);
            this.actCollapse.Update += new System.EventHandler(this.actionCollapse_Update);
            // 
            // btnAddSub
            // 
            this.actionList1.SetAction(this.btnAddSub, this.actInsSubitem);
            this.btnAddSub.Image = ImageResources.InsertSubitem();
            this.btnAddSub.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this.btnAddSub, "btnAddSub");
            this.btnAddSub.Name = "btnAddSub";
            this.btnAddSub.TabStop = false;
            // 
            // btnDel
            // 
            this.actionList1.SetAction(this.btnDel, this.actDelItem);
            this.btnDel.Image = ImageResources.DeleteItem();
            this.btnDel.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this.btnDel, "btnDel");
            this.btnDel.Name = "btnDel";
            this.btnDel.TabStop = false;
            // 
            // btnIns
            // 
            this.actionList1.SetAction(this.btnIns, this.actInsItem);
            this.btnIns.Image = ImageResources.InsertItem();
            this.btnIns.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this.btnIns, "btnIns");
            this.btnIns.Name = "btnIns";
            this.btnIns.TabStop = false;
            // 
            // btnStore
            // 
            this.actionList1.SetAction(this.btnStore, this.actStore);
            resources.ApplyResources(this.btnStore, "btnStore");
            this.btnStore.Name = "btnStore";
            this.btnStore.UseVisualStyleBackColor = true;
            // 
            // btnExpand
            // 
            this.actionList1.SetAction(this.btnExpand, this.actExpand);
            this.btnExpand.Image = ImageResources.Expand();
            this.btnExpand.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this.btnExpand, "btnExpand");
            this.btnExpand.Name = "btnExpand";
            this.btnExpand.TabStop = false;
            // 
            // btnCollapse
            // 
            this.actionList1.SetAction(this.btnCollapse, this.actCollapse);
            this.btnCollapse.Image = ImageResources.Collapse();
            this.btnCollapse.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this.btnCollapse, "btnCollapse");
            this.btnCollapse.Name = "btnCollapse";
            this.btnCollapse.TabStop = false;
            // 
            // treeMenuInsItem
            // 
            this.actionList1.SetAction(this.treeMenuInsItem, this.actInsItem);
            this.treeMenuInsItem.Image = ImageResources.InsertItem();
            this.treeMenuInsItem.Name = "treeMenuInsItem";
            resources.ApplyResources(this.treeMenuInsItem, "treeMenuInsItem");
            // 
            // treeMenuInsSubitem
            // 
            this.actionList1.SetAction(this.treeMenuInsSubitem, this.actInsSubitem);
            this.treeMenuInsSubitem.Image = ImageResources.InsertSubitem();
            this.treeMenuInsSubitem.Name = "treeMenuInsSubitem";
            resources.ApplyResources(this.treeMenuInsSubitem, "treeMenuInsSubitem");
            // 
            // treeMenuDelItem
            // 
            this.actionList1.SetAction(this.treeMenuDelItem, this.actDelItem);
            this.treeMenuDelItem.Image = ImageResources.DeleteItem();
            this.treeMenuDelItem.Name = "treeMenuDelItem";
            resources.ApplyResources(this.treeMenuDelItem, "treeMenuDelItem");
            // 
            // treeMenuExpand
            // 
            this.actionList1.SetAction(this.treeMenuExpand, this.actExpand);
            this.treeMenuExpand.Image = ImageResources.Expand();
            this.treeMenuExpand.Name = "treeMenuExpand";
            resources.ApplyResources(this.treeMenuExpand, "treeMenuExpand");
            // 
            // treeMenuCollapse
            // 
            this.actionList1.SetAction(this.treeMenuCollapse, this.actCollapse);
            this.treeMenuCollapse.Image = ImageResources.Collapse();
            this.treeMenuCollapse.Name = "treeMenuCollapse";
            resources.ApplyResources(this.treeMenuCollapse, "treeMenuCollapse");
            // 
            // bottomPanel
            // 
            this.bottomPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.bottomPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.bottomPanel.Controls.Add(this.headerPanel1);
            this.bottomPanel.Controls.Add(this.storePanel);
            resources.ApplyResources(this.bottomPanel, "bottomPanel");
            this.bottomPanel.Name = "bottomPanel";
            // 
            // headerPanel1
            // 
            this.headerPanel1.BackColor = System.Drawing.SystemColors.Window;
            this.headerPanel1.BackColor2 = System.Drawing.SystemColors.Control;
            this.headerPanel1.BackColorLight2 = false;
            this.headerPanel1.BorderSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom;
            this.headerPanel1.BorderStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.headerPanel1.Controls.Add(this.btnCollapse);
            this.headerPanel1.Controls.Add(this.btnExpand);
            this.headerPanel1.Controls.Add(this.btnAddSub);
            this.headerPanel1.Controls.Add(this.btnDel);
            this.headerPanel1.Controls.Add(this.btnIns);
            resources.ApplyResources(this.headerPanel1, "headerPanel1");
            this.headerPanel1.GradientDirection = 90;
            this.headerPanel1.Name = "headerPanel1";
            // 
            // storePanel
            // 
            this.storePanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.storePanel.BorderSide = System.Windows.Forms.Border3DSide.Bottom;
            this.storePanel.Controls.Add(this.btnStore);
            resources.ApplyResources(this.storePanel, "storePanel");
            this.storePanel.Name = "storePanel";
            // 
            // treePanel
            // 
            this.treePanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.treePanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.treePanel.ContextMenuStrip = this.treeMenu;
            this.treePanel.Controls.Add(this.treeBorderPanel);
            resources.ApplyResources(this.treePanel, "treePanel");
            this.treePanel.Name = "treePanel";
            // 
            // treeMenu
            // 
            this.treeMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.treeMenuInsItem,
            this.treeMenuInsSubitem,
            this.treeMenuDelItem,
            this.treeMenuExpandSep,
            this.treeMenuExpand,
            this.treeMenuCollapse});
            this.treeMenu.Name = "treeMenu";
            this.treeMenu.ShowItemToolTips = false;
            resources.ApplyResources(this.treeMenu, "treeMenu");
            // 
            // treeBorderPanel
            // 
            this.treeBorderPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.treeBorderPanel.BorderSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom;
            this.treeBorderPanel.Controls.Add(this.treeList);
            resources.ApplyResources(this.treeBorderPanel, "treeBorderPanel");
            this.treeBorderPanel.Name = "treeBorderPanel";
            // 
            // treeList
            // 
            this.treeList.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("treeList.Appearance.Empty.BackColor")));
            this.treeList.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("treeList.Appearance.Empty.BackColor2")));
            this.treeList.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("treeList.Appearance.Empty.GradientMode")));
            this.treeList.Appearance.Empty.Options.UseBackColor = true;
            this.treeList.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("treeList.Appearance.HorzLine.BackColor")));
            this.treeList.Appearance.HorzLine.Options.UseBackColor = true;
            this.treeList.Appearance.VertLine.BackColor = ((System.Drawing.Color)(resources.GetObject("treeList.Appearance.VertLine.BackColor")));
            this.treeList.Appearance.VertLine.Options.UseBackColor = true;
            this.treeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.treeList, "treeList");
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.AutoNodeHeight = false;
            this.treeList.OptionsBehavior.DragNodes = true;
            this.treeList.OptionsBehavior.PopulateServiceColumns = true;
            this.treeList.OptionsBehavior.UseTabKey = true;
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsMenu.EnableFooterMenu = false;
            this.treeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList.OptionsSelection.EnableAppearanceFocusedRow = false;
            // 
            // dsCode
            // 
            this.dsCode.DataSetName = "CodeDataSet";
            this.dsCode.EnforceConstraints = false;
            this.dsCode.Locale = new System.Globalization.CultureInfo("sv-SE");
            this.dsCode.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // BaseTreeForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treePanel);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.titlePanel);
            this.Controls.Add(this.toolStripPanel1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaseTreeForm";
            this.toolStripPanel1.ResumeLayout(false);
            this.toolStripPanel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.headerPanel1.ResumeLayout(false);
            this.storePanel.ResumeLayout(false);
            this.treePanel.ResumeLayout(false);
            this.treeMenu.ResumeLayout(false);
            this.treeBorderPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
