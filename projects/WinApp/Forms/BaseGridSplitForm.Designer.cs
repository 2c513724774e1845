namespace WinApp.Forms {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using Caltevan.Common;
    using Caltevan.Windows.Forms;
    using Caltevan.XtraEditors;
    using Action = Caltevan.Windows.Forms.Action;

    public partial class BaseGridSplitForm : ChildForm {
        
        #region Visual
        /// <summary>
        /// Visual designer required method
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BaseGridSplitForm));
            this.TopToolStripPanel = new ToolStripPanel();
            this.toolStrip = new ToolStrip();
            this.toolOkay = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolCancel = new ToolStripButton();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.toolSeekAll = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolFocusList = new ToolStripButton();
            this.toolShowPrev = new ToolStripButton();
            this.toolShowNext = new ToolStripButton();
            this.toolStripSeparator12 = new ToolStripSeparator();
            this.toolClear = new ToolStripButton();
            this.toolClearKeep = new ToolStripButton();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.toolUndo = new ToolStripButton();
            this.toolRepeat = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.toolPrintList = new ToolStripButton();
            this.toolStripSeparator11 = new ToolStripSeparator();
            this.toolStripLabel1 = new ToolStripLabel();
            this.seekMaxItems = new ToolStripComboBox();
            this.menuStripMain = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.actPrintMasterToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.okayToolStripMenuItem = new ToolStripMenuItem();
            this.cancelToolStripMenuItem = new ToolStripMenuItem();
            this.menuData = new ToolStripMenuItem();
            this.seekToolStripMenuItem = new ToolStripMenuItem();
            this.actSeekActiveToolStripMenuItem = new ToolStripMenuItem();
            this.actSeekPassiveToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.focusListToolStripMenuItem = new ToolStripMenuItem();
            this.previousToolStripMenuItem = new ToolStripMenuItem();
            this.nextToolStripMenuItem = new ToolStripMenuItem();
            this.recentToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator13 = new ToolStripSeparator();
            this.clearToolStripMenuItem = new ToolStripMenuItem();
            this.actClearKeepToolStripMenuItem = new ToolStripMenuItem();
            this.undoToolStripMenuItem = new ToolStripMenuItem();
            this.repeatToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.printListToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.masterHelpToolStripMenuItem = new ToolStripMenuItem();
            this.helptextToolStripMenuItem = new ToolStripMenuItem();
            this.headerPanel = new HeaderPanel();
            this.lblSubHeading = new Label();
            this.lblHeading = new Label();
            this.label1 = new Label();
            this.statusStrip = new StatusStrip();
            this.statusMessage = new ToolStripStatusLabel();
            this.statusMessageType = new ToolStripStatusLabel();
            this.statusSeekInfo = new ToolStripStatusLabel();
            this.statusModified = new ToolStripStatusLabel();
            this.actionList = new ActionList(this.components);
            this.actOkay = new Action(this.components);
            this.actCancel = new Action(this.components);
            this.actSeekAll = new Action(this.components);
            this.actFocusList = new Action(this.components);
            this.actShowPrev = new Action(this.components);
            this.actShowNext = new Action(this.components);
            this.actClear = new Action(this.components);
            this.actClearKeepData = new Action(this.components);
            this.actUndo = new Action(this.components);
            this.actRepeat = new Action(this.components);
            this.actPrintList = new Action(this.components);
            this.actPrintMaster = new Action(this.components);
            this.actSeekActive = new Action(this.components);
            this.actSeekPassive = new Action(this.components);
            this.actMruList = new Action(this.components);
            this.actMasterHelp = new Action(this.components);
            this.actShowHelp = new Action(this.components);
            this.actStore = new Action(this.components);
            this.actDelete = new Action(this.components);
            this.btnCommit = new Button();
            this.btnDelete = new Button();
            this.pnlRightTop = new Caltevan.Windows.Forms.Panel();
            this.pnlTopRightL = new Caltevan.Windows.Forms.Panel();
            this.editFullText = new DevExpress.XtraEditors.MemoEdit();
            this.pnlTopRightR = new Caltevan.Windows.Forms.Panel();
            this.headerPanel1 = new HeaderPanel();
            this.label12 = new Label();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlLeftInner = new Caltevan.Windows.Forms.Panel();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.dsCode = new Pellavo.Data.Common.CodeDataSet();
            this.ctlSplitter = new Splitter();
            this.pnlRight = new Caltevan.Windows.Forms.Panel();
            this.pnlDetail = new Caltevan.Windows.Forms.Panel();
            this.vertGrid = new DevExpress.XtraVerticalGrid.VGridControl();
            this.vertGridImages = new DevExpress.Utils.ImageCollection(this.components);
            this.headerPanel2 = new HeaderPanel();
            this.label2 = new Label();
            this.editTemp = new Caltevan.XtraEditors.InputEdit();
            this.TopToolStripPanel.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.menuStripMain.SuspendLayout();
            this.headerPanel.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.pnlRightTop.SuspendLayout();
            this.pnlTopRightL.SuspendLayout();
            ((ISupportInitialize)(this.editFullText.Properties)).BeginInit();
            this.pnlTopRightR.SuspendLayout();
            this.headerPanel1.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlLeftInner.SuspendLayout();
            ((ISupportInitialize)(this.gridControl)).BeginInit();
            ((ISupportInitialize)(this.gridView)).BeginInit();
            ((ISupportInitialize)(this.dsCode)).BeginInit();
            this.pnlRight.SuspendLayout();
            this.pnlDetail.SuspendLayout();
            ((ISupportInitialize)(this.vertGrid)).BeginInit();
            ((ISupportInitialize)(this.vertGridImages)).BeginInit();
            this.headerPanel2.SuspendLayout();
            ((ISupportInitialize)(this.editTemp.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // TopToolStripPanel
            //
            this.TopToolStripPanel.Controls.Add(this.toolStrip);
            resources.ApplyResources(this.TopToolStripPanel, ResourceStrings.GetString(948524648));
            this.TopToolStripPanel.Name = ResourceStrings.GetString(948524648);
            this.TopToolStripPanel.Orientation = Orientation.Horizontal;
            this.TopToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, ResourceStrings.GetString(948524562));
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
                this.toolOkay,
                this.toolStripSeparator1,
                this.toolCancel,
                this.toolStripSeparator10,
                this.toolSeekAll,
                this.toolStripSeparator4,
                this.toolFocusList,
                this.toolShowPrev,
                this.toolShowNext,
                this.toolStripSeparator12,
                this.toolClear,
                this.toolClearKeep,
                this.toolStripSeparator8,
                this.toolUndo,
                this.toolRepeat,
                this.toolStripSeparator5,
                this.toolPrintList,
                this.toolStripSeparator11,
                this.toolStripLabel1,
                this.seekMaxItems});
            this.toolStrip.Name = ResourceStrings.GetString(948524562);
            // 
            // toolOkay
            // 
            this.actionList.SetAction(this.toolOkay, this.actOkay);
            this.toolOkay.BackColor = SystemColors.Menu;
            resources.ApplyResources(this.toolOkay, ResourceStrings.GetString(948524551));
            this.toolOkay.Image = ImageResources.Okay();
            this.toolOkay.Name = ResourceStrings.GetString(948524551);
            // 
            // toolStripSeparator1
            // 
            this.actionList.SetAction(this.toolStripSeparator1, this.actOkay);
            this.toolStripSeparator1.Name = ResourceStrings.GetString(948524598);
            resources.ApplyResources(this.toolStripSeparator1, ResourceStrings.GetString(948524598));
            // 
            // toolCancel
            // 
            this.actionList.SetAction(this.toolCancel, this.actCancel);
            this.toolCancel.BackColor = SystemColors.Menu;
            resources.ApplyResources(this.toolCancel, ResourceStrings.GetString(948524764));
            this.toolCancel.Image = ImageResources.Cancel();
            this.toolCancel.Name = ResourceStrings.GetString(948524764);
            // 
            // toolStripSeparator10
            // 
            this.actionList.SetAction(this.toolStripSeparator10, this.actCancel);
            this.toolStripSeparator10.Name = ResourceStrings.GetString(948524748);
            resources.ApplyResources(this.toolStripSeparator10, ResourceStrings.GetString(948524748));
            // 
            // toolSeekAll
            // 
            this.actionList.SetAction(this.toolSeekAll, this.actSeekAll);
            this.toolSeekAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolSeekAll.Image = ImageResources.Seek();
            resources.ApplyResources(this.toolSeekAll, ResourceStrings.GetString(948524778));
            this.toolSeekAll.MergeAction = MergeAction.Insert;
            this.toolSeekAll.MergeIndex = 0;
            this.toolSeekAll.Name = ResourceStrings.GetString(948524778);
            // 
            // toolStripSeparator4
            // 
            this.actionList.SetAction(this.toolStripSeparator4, this.actSeekAll);
            this.toolStripSeparator4.Name = ResourceStrings.GetString(948524699);
            resources.ApplyResources(this.toolStripSeparator4, ResourceStrings.GetString(948524699));
            // 
            // toolFocusList
            // 
            this.actionList.SetAction(this.toolFocusList, this.actFocusList);
            this.toolFocusList.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolFocusList.Image = ImageResources.List();
            resources.ApplyResources(this.toolFocusList, ResourceStrings.GetString(948526858));
            this.toolFocusList.Name = ResourceStrings.GetString(948526858);
            // 
            // toolShowPrev
            // 
            this.actionList.SetAction(this.toolShowPrev, this.actShowPrev);
            this.toolShowPrev.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolShowPrev.Image = ImageResources.Previous();
            resources.ApplyResources(this.toolShowPrev, ResourceStrings.GetString(948526907));
            this.toolShowPrev.Name = ResourceStrings.GetString(948526907);
            // 
            // toolShowNext
            // 
            this.actionList.SetAction(this.toolShowNext, this.actShowNext);
            this.toolShowNext.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolShowNext.Image = ImageResources.Next();
            resources.ApplyResources(this.toolShowNext, ResourceStrings.GetString(948526888));
            this.toolShowNext.Name = ResourceStrings.GetString(948526888);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = ResourceStrings.GetString(948527065);
            resources.ApplyResources(this.toolStripSeparator12, ResourceStrings.GetString(948527065));
            // 
            // toolClear
            // 
            this.actionList.SetAction(this.toolClear, this.actClear);
            this.toolClear.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolClear.Image = ImageResources.Clear();
            resources.ApplyResources(this.toolClear, ResourceStrings.GetString(948524673));
            this.toolClear.Name = ResourceStrings.GetString(948524673);
            // 
            // toolClearKeep
            // 
            this.actionList.SetAction(this.toolClearKeep, this.actClearKeepData);
            this.toolClearKeep.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolClearKeep.Image = ImageResources.ClearKeep();
            resources.ApplyResources(this.toolClearKeep, ResourceStrings.GetString(948527047));
            this.toolClearKeep.Name = ResourceStrings.GetString(948527047);
            // 
            // toolStripSeparator8
            // 
            this.actionList.SetAction(this.toolStripSeparator8, this.actClearKeepData);
            this.toolStripSeparator8.Name = ResourceStrings.GetString(948527083);
            resources.ApplyResources(this.toolStripSeparator8, ResourceStrings.GetString(948527083));
            // 
            // toolUndo
            // 
            this.actionList.SetAction(this.toolUndo, this.actUndo);
            this.toolUndo.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolUndo.Image = ImageResources.Undo();
            resources.ApplyResources(this.toolUndo, ResourceStrings.GetString(948524721));
            this.toolUndo.Name = ResourceStrings.GetString(948524721);
            // 
            // toolRepeat
            // 
            this.actionList.SetAction(this.toolRepeat, this.actRepeat);
            this.toolRepeat.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolRepeat.Image = ImageResources.Repeat();
            resources.ApplyResources(this.toolRepeat, ResourceStrings.GetString(948524706));
            this.toolRepeat.Name = ResourceStrings.GetString(948524706);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = ResourceStrings.GetString(948524369);
            resources.ApplyResources(this.toolStripSeparator5, ResourceStrings.GetString(948524369));
            // 
            // toolPrintList
            // 
            this.actionList.SetAction(this.toolPrintList, this.actPrintList);
            this.toolPrintList.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolPrintList.Image = ImageResources.Print();
            resources.ApplyResources(this.toolPrintList, ResourceStrings.GetString(948524415));
            this.toolPrintList.Name = ResourceStrings.GetString(948524415);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = ResourceStrings.GetString(948526993);
            resources.ApplyResources(this.toolStripSeparator11, ResourceStrings.GetString(948526993));
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = ResourceStrings.GetString(948527034);
            resources.ApplyResources(this.toolStripLabel1, ResourceStrings.GetString(948527034));
            // 
            // seekMaxItems
            // 
            resources.ApplyResources(this.seekMaxItems, ResourceStrings.GetString(948527009));
            this.seekMaxItems.DropDownStyle = ComboBoxStyle.DropDownList;
            this.seekMaxItems.Items.AddRange(new object[] {
                resources.GetString(ResourceStrings.GetString(948526677)),
                resources.GetString(ResourceStrings.GetString(948526707)),
                resources.GetString(ResourceStrings.GetString(948526616)),
                resources.GetString(ResourceStrings.GetString(948526597))});
            this.seekMaxItems.Name = ResourceStrings.GetString(948527009);
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new ToolStripItem[] {
                this.fileToolStripMenuItem,
                this.menuData,
                this.helpToolStripMenuItem});
            resources.ApplyResources(this.menuStripMain, ResourceStrings.GetString(948524387));
            this.menuStripMain.Name = ResourceStrings.GetString(948524387);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.actPrintMasterToolStripMenuItem,
                this.toolStripSeparator2,
                this.okayToolStripMenuItem,
                this.cancelToolStripMenuItem});
            this.fileToolStripMenuItem.MergeAction = MergeAction.MatchOnly;
            this.fileToolStripMenuItem.Name = ResourceStrings.GetString(948524307);
            resources.ApplyResources(this.fileToolStripMenuItem, ResourceStrings.GetString(948524307));
            // 
            // actPrintMasterToolStripMenuItem
            // 
            this.actionList.SetAction(this.actPrintMasterToolStripMenuItem, this.actPrintMaster);
            this.actPrintMasterToolStripMenuItem.MergeAction = MergeAction.MatchOnly;
            this.actPrintMasterToolStripMenuItem.Name = ResourceStrings.GetString(948524351);
            resources.ApplyResources(this.actPrintMasterToolStripMenuItem, ResourceStrings.GetString(948524351));
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.MergeAction = MergeAction.MatchOnly;
            this.toolStripSeparator2.Name = ResourceStrings.GetString(948524322);
            resources.ApplyResources(this.toolStripSeparator2, ResourceStrings.GetString(948524322));
            // 
            // okayToolStripMenuItem
            // 
            this.actionList.SetAction(this.okayToolStripMenuItem, this.actOkay);
            resources.ApplyResources(this.okayToolStripMenuItem, ResourceStrings.GetString(948524489));
            this.okayToolStripMenuItem.Image = ImageResources.Okay();
            this.okayToolStripMenuItem.MergeAction = MergeAction.MatchOnly;
            this.okayToolStripMenuItem.Name = ResourceStrings.GetString(948524489);
            // 
            // cancelToolStripMenuItem
            // 
            this.actionList.SetAction(this.cancelToolStripMenuItem, this.actCancel);
            resources.ApplyResources(this.cancelToolStripMenuItem, ResourceStrings.GetString(948524537));
            this.cancelToolStripMenuItem.Image = ImageResources.Cancel();
            this.cancelToolStripMenuItem.MergeAction = MergeAction.MatchOnly;
            this.cancelToolStripMenuItem.Name = ResourceStrings.GetString(948524537);
            // 
            // menuData
            // 
            this.menuData.DropDownItems.AddRange(new ToolStripItem[] {
                this.seekToolStripMenuItem,
                this.actSeekActiveToolStripMenuItem,
                this.actSeekPassiveToolStripMenuItem,
                this.toolStripSeparator3,
                this.focusListToolStripMenuItem,
                this.previousToolStripMenuItem,
                this.nextToolStripMenuItem,
                this.recentToolStripMenuItem,
                this.toolStripSeparator13,
                this.clearToolStripMenuItem,
                this.actClearKeepToolStripMenuItem,
                this.undoToolStripMenuItem,
                this.repeatToolStripMenuItem,
                this.toolStripSeparator9,
                this.printListToolStripMenuItem});
            this.menuData.MergeAction = MergeAction.Insert;
            this.menuData.MergeIndex = 1;
            this.menuData.Name = ResourceStrings.GetString(948524522);
            resources.ApplyResources(this.menuData, ResourceStrings.GetString(948524522));
            // 
            // seekToolStripMenuItem
            // 
            this.actionList.SetAction(this.seekToolStripMenuItem, this.actSeekAll);
            this.seekToolStripMenuItem.Image = ImageResources.Seek();
            this.seekToolStripMenuItem.Name = ResourceStrings.GetString(948524443);
            resources.ApplyResources(this.seekToolStripMenuItem, ResourceStrings.GetString(948524443));
            // 
            // actSeekActiveToolStripMenuItem
            // 
            this.actionList.SetAction(this.actSeekActiveToolStripMenuItem, this.actSeekActive);
            resources.ApplyResources(this.actSeekActiveToolStripMenuItem, ResourceStrings.GetString(948524425));
            this.actSeekActiveToolStripMenuItem.Name = ResourceStrings.GetString(948524425);
            // 
            // actSeekPassiveToolStripMenuItem
            // 
            this.actionList.SetAction(this.actSeekPassiveToolStripMenuItem, this.actSeekPassive);
            resources.ApplyResources(this.actSeekPassiveToolStripMenuItem, ResourceStrings.GetString(948524476));
            this.actSeekPassiveToolStripMenuItem.Name = ResourceStrings.GetString(948524476);
            // 
            // toolStripSeparator3
            // 
            this.actionList.SetAction(this.toolStripSeparator3, this.actSeekAll);
            this.toolStripSeparator3.Name = ResourceStrings.GetString(948524454);
            resources.ApplyResources(this.toolStripSeparator3, ResourceStrings.GetString(948524454));
            // 
            // focusListToolStripMenuItem
            // 
            this.actionList.SetAction(this.focusListToolStripMenuItem, this.actFocusList);
            this.focusListToolStripMenuItem.Image = ImageResources.List();
            this.focusListToolStripMenuItem.Name = ResourceStrings.GetString(948526626);
            resources.ApplyResources(this.focusListToolStripMenuItem, ResourceStrings.GetString(948526626));
            // 
            // previousToolStripMenuItem
            // 
            this.actionList.SetAction(this.previousToolStripMenuItem, this.actShowPrev);
            this.previousToolStripMenuItem.Image = ImageResources.Previous();
            this.previousToolStripMenuItem.Name = ResourceStrings.GetString(948526803);
            resources.ApplyResources(this.previousToolStripMenuItem, ResourceStrings.GetString(948526803));
            // 
            // nextToolStripMenuItem
            // 
            this.actionList.SetAction(this.nextToolStripMenuItem, this.actShowNext);
            this.nextToolStripMenuItem.Image = ImageResources.Next();
            this.nextToolStripMenuItem.Name = ResourceStrings.GetString(948526796);
            resources.ApplyResources(this.nextToolStripMenuItem, ResourceStrings.GetString(948526796));
            // 
            // recentToolStripMenuItem
            // 
            this.actionList.SetAction(this.recentToolStripMenuItem, this.actMruList);
            resources.ApplyResources(this.recentToolStripMenuItem, ResourceStrings.GetString(948526845));
            this.recentToolStripMenuItem.Name = ResourceStrings.GetString(948526845);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = ResourceStrings.GetString(948526819);
            resources.ApplyResources(this.toolStripSeparator13, ResourceStrings.GetString(948526819));
            // 
            // clearToolStripMenuItem
            // 
            this.actionList.SetAction(this.clearToolStripMenuItem, this.actClear);
            this.clearToolStripMenuItem.Image = ImageResources.Clear();
            this.clearToolStripMenuItem.Name = ResourceStrings.GetString(948524108);
            resources.ApplyResources(this.clearToolStripMenuItem, ResourceStrings.GetString(948524108));
            // 
            // actClearKeepToolStripMenuItem
            // 
            this.actionList.SetAction(this.actClearKeepToolStripMenuItem, this.actClearKeepData);
            this.actClearKeepToolStripMenuItem.Image = ImageResources.ClearKeep();
            this.actClearKeepToolStripMenuItem.Name = ResourceStrings.GetString(948526730);
            resources.ApplyResources(this.actClearKeepToolStripMenuItem, ResourceStrings.GetString(948526730));
            // 
            // undoToolStripMenuItem
            // 
            this.actionList.SetAction(this.undoToolStripMenuItem, this.actUndo);
            this.undoToolStripMenuItem.Image = ImageResources.Undo();
            this.undoToolStripMenuItem.Name = ResourceStrings.GetString(948524156);
            resources.ApplyResources(this.undoToolStripMenuItem, ResourceStrings.GetString(948524156));
            // 
            // repeatToolStripMenuItem
            // 
            this.actionList.SetAction(this.repeatToolStripMenuItem, this.actRepeat);
            this.repeatToolStripMenuItem.Image = ImageResources.Repeat();
            this.repeatToolStripMenuItem.Name = ResourceStrings.GetString(948524141);
            resources.ApplyResources(this.repeatToolStripMenuItem, ResourceStrings.GetString(948524141));
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = ResourceStrings.GetString(948524060);
            resources.ApplyResources(this.toolStripSeparator9, ResourceStrings.GetString(948524060));
            // 
            // printListToolStripMenuItem
            // 
            this.actionList.SetAction(this.printListToolStripMenuItem, this.actPrintList);
            this.printListToolStripMenuItem.Image = ImageResources.Print();
            this.printListToolStripMenuItem.Name = ResourceStrings.GetString(948524090);
            resources.ApplyResources(this.printListToolStripMenuItem, ResourceStrings.GetString(948524090));
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.masterHelpToolStripMenuItem,
                this.helptextToolStripMenuItem});
            this.helpToolStripMenuItem.MergeAction = MergeAction.MatchOnly;
            this.helpToolStripMenuItem.Name = ResourceStrings.GetString(948524078);
            resources.ApplyResources(this.helpToolStripMenuItem, ResourceStrings.GetString(948524078));
            // 
            // masterHelpToolStripMenuItem
            // 
            this.actionList.SetAction(this.masterHelpToolStripMenuItem, this.actMasterHelp);
            this.masterHelpToolStripMenuItem.Image = ImageResources.Help();
            this.masterHelpToolStripMenuItem.MergeAction = MergeAction.MatchOnly;
            this.masterHelpToolStripMenuItem.Name = ResourceStrings.GetString(948524234);
            resources.ApplyResources(this.masterHelpToolStripMenuItem, ResourceStrings.GetString(948524234));
            // 
            // helptextToolStripMenuItem
            // 
            this.actionList.SetAction(this.helptextToolStripMenuItem, this.actShowHelp);
            this.helptextToolStripMenuItem.MergeAction = MergeAction.MatchOnly;
            this.helptextToolStripMenuItem.Name = ResourceStrings.GetString(948524267);
            resources.ApplyResources(this.helptextToolStripMenuItem, ResourceStrings.GetString(948524267));
            //
            // headerPanel
            //
            this.headerPanel.BackColor = SystemColors.Window;
            this.headerPanel.BackColor2 = SystemColors.Window;
            this.headerPanel.BorderStyle = Border3DStyle.Adjust;
            this.headerPanel.Controls.Add(this.lblSubHeading);
            this.headerPanel.Controls.Add(this.lblHeading);
            this.headerPanel.Controls.Add(this.label1);
            resources.ApplyResources(this.headerPanel, ResourceStrings.GetString(948524182));
            this.headerPanel.Name = ResourceStrings.GetString(948524182);
            //
            // lblSubHeading
            //
            resources.ApplyResources(this.lblSubHeading, ResourceStrings.GetString(948524164));
            this.lblSubHeading.BackColor = Color.Transparent;
            this.lblSubHeading.Name = ResourceStrings.GetString(948524164);
            //
            // lblHeading
            //
            resources.ApplyResources(this.lblHeading, ResourceStrings.GetString(948524200));
            this.lblHeading.BackColor = Color.Transparent;
            this.lblHeading.Name = ResourceStrings.GetString(948524200);
            //
            // label1
            //
            resources.ApplyResources(this.label1, ResourceStrings.GetString(948523871));
            this.label1.BackColor = Color.Transparent;
            this.label1.Name = ResourceStrings.GetString(948523871);
            //
            // statusStrip
            //
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
                this.statusMessage,
                this.statusMessageType,
                this.statusSeekInfo,
                this.statusModified});
            resources.ApplyResources(this.statusStrip, ResourceStrings.GetString(948523850));
            this.statusStrip.Name = ResourceStrings.GetString(948523850);
            //
            // statusMessage
            //
            this.statusMessage.Name = ResourceStrings.GetString(948523896);
            resources.ApplyResources(this.statusMessage, ResourceStrings.GetString(948523896));
            this.statusMessage.Spring = true;
            //
            // statusMessageType
            //
            resources.ApplyResources(this.statusMessageType, ResourceStrings.GetString(948523880));
            this.statusMessageType.BackColor = SystemColors.Control;
            this.statusMessageType.BorderSides = ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Right;
            this.statusMessageType.Name = ResourceStrings.GetString(948523880);
            //
            // statusSeekInfo
            //
            resources.ApplyResources(this.statusSeekInfo, ResourceStrings.GetString(948523807));
            this.statusSeekInfo.BorderSides = ToolStripStatusLabelBorderSides.Right;
            this.statusSeekInfo.Name = ResourceStrings.GetString(948523807);
            //
            // statusModified
            //
            resources.ApplyResources(this.statusModified, ResourceStrings.GetString(948523789));
            this.statusModified.Name = ResourceStrings.GetString(948523789);
            //
            // actionList
            //
            this.actionList.Actions.AddRange(new Action[] {
                this.actSeekAll,
                this.actSeekActive,
                this.actSeekPassive,
                this.actFocusList,
                this.actShowPrev,
                this.actShowNext,
                this.actClear,
                this.actClearKeepData,
                this.actUndo,
                this.actRepeat,
                this.actPrintList,
                this.actStore,
                this.actOkay,
                this.actCancel,
                this.actDelete,
                this.actPrintMaster,
                this.actMruList,
                this.actMasterHelp,
                this.actShowHelp});
            this.actionList.Enabled = false;
            this.actionList.ImageList = null;
            this.actionList.ShowTextOnToolBar = false;
            this.actionList.Tag = null;
            //
            // actOkay
            //
            this.actOkay.Checked = false;
            this.actOkay.Enabled = false;
            this.actOkay.Hint = null;
            this.actOkay.Image = ImageResources.Okay();
            this.actOkay.Shortcut = Shortcut.None;
            resources.ApplyResources(this.actOkay, ResourceStrings.GetString(948523837));
            this.actOkay.Visible = false;
            this.actOkay.Execute += delegate(object i_sender, EventArgs i_e) {
                if (!CanDeactivate()) { return; }
                DialogResult = DialogResult.OK;
            };
            this.actOkay.Update += delegate(object i_sender, EventArgs i_e) { Action l_action = (Action)i_sender; DataRow rw = CurrentRow(); bool enabled = rw != null && rw.HasVersion( DataRowVersion.Original ); l_action.Enabled = enabled; };
            //
            // actCancel
            //
            this.actCancel.Checked = false;
            this.actCancel.Enabled = false;
            this.actCancel.Hint = null;
            this.actCancel.Image = ImageResources.Cancel();
            this.actCancel.Shortcut = Shortcut.AltF4;
            resources.ApplyResources(this.actCancel, ResourceStrings.GetString(948523821));
            this.actCancel.Visible = false;
            this.actCancel.Execute += delegate(object i_sender, EventArgs i_e) {
                if (!CanDeactivate()) { return; }
                DialogResult = DialogResult.Cancel;
            };
            this.actCancel.Update += new EventHandler(this.cancel_Update);
            //
            // actSeekAll
            //
            this.actSeekAll.Checked = false;
            this.actSeekAll.Enabled = true;
            resources.ApplyResources(this.actSeekAll, ResourceStrings.GetString(948523970));
            this.actSeekAll.Image = ImageResources.Seek();
            this.actSeekAll.Shortcut = Shortcut.CtrlF;
            this.actSeekAll.Visible = true;
            this.actSeekAll.Execute += new EventHandler(this.seekAll_Execute);
            this.actSeekAll.Update += delegate(object i_sender, EventArgs i_e) { Action l_action = (Action)i_sender; DataRow rw = CurrentRow(); bool enabled = rw != null && !rw.HasVersion( DataRowVersion.Original ); l_action.UpdateEx(l_action.Visible & enabled, l_action.Visible, false); };
            //
            // actFocusList
            //
            this.actFocusList.Checked = false;
            this.actFocusList.Enabled = true;
            resources.ApplyResources(this.actFocusList, ResourceStrings.GetString(948526782));
            this.actFocusList.Image = ImageResources.List();
            this.actFocusList.Shortcut = Shortcut.CtrlL;
            this.actFocusList.Visible = true;
            this.actFocusList.Execute += new EventHandler(this.focusList_Execute);
            this.actFocusList.Update += delegate(object i_sender, EventArgs i_e) { ((Action)i_sender).Enabled = this.gridView.DataRowCount > 0; };
            //
            // actShowPrev
            //
            this.actShowPrev.Checked = false;
            this.actShowPrev.Enabled = true;
            resources.ApplyResources(this.actShowPrev, ResourceStrings.GetString(948526760));
            this.actShowPrev.Image = ImageResources.Previous();
            this.actShowPrev.Shortcut = Shortcut.CtrlB;
            this.actShowPrev.Visible = true;
            this.actShowPrev.Execute += new EventHandler(this.actShowPrev_Execute);
            this.actShowPrev.Update += new EventHandler(this.actShowPrev_Update);
            //
            // actShowNext
            //
            this.actShowNext.Checked = false;
            this.actShowNext.Enabled = true;
            resources.ApplyResources(this.actShowNext, ResourceStrings.GetString(948526430));
            this.actShowNext.Image = ImageResources.Next();
            this.actShowNext.Shortcut = Shortcut.CtrlN;
            this.actShowNext.Visible = true;
            this.actShowNext.Execute += delegate(object i_sender, EventArgs i_e) { MoveInGrid(1); };
            this.actShowNext.Update += new EventHandler(this.actShowNext_Update);
            //
            // actClear
            //
            this.actClear.Checked = false;
            this.actClear.Enabled = true;
            resources.ApplyResources(this.actClear, ResourceStrings.GetString(948524017));
            this.actClear.Image = ImageResources.Clear();
            this.actClear.Shortcut = Shortcut.CtrlE;
            this.actClear.Visible = true;
            this.actClear.Execute += new EventHandler(this.clear_Execute);
            this.actClear.Update += new EventHandler(this.clear_Update);
            //
            // actClearKeepData
            //
            this.actClearKeepData.Checked = false;
            this.actClearKeepData.Enabled = true;
            resources.ApplyResources(this.actClearKeepData, ResourceStrings.GetString(948526408));
            this.actClearKeepData.Image = ImageResources.ClearKeep();
            this.actClearKeepData.Shortcut = Shortcut.CtrlK;
            this.actClearKeepData.Visible = true;
            this.actClearKeepData.Execute += delegate(object i_sender, EventArgs i_e) { if (!CanDeactivate()) { return; } ClearKeepData(); };
            this.actClearKeepData.Update += new EventHandler(this.clearKeep_Update);
            //
            // actUndo
            //
            this.actUndo.Checked = false;
            this.actUndo.Enabled = true;
            resources.ApplyResources(this.actUndo, ResourceStrings.GetString(948524002));
            this.actUndo.Image = ImageResources.Undo();
            this.actUndo.Shortcut = Shortcut.None;
            this.actUndo.Visible = true;
            this.actUndo.Execute += delegate(object i_sender, EventArgs i_e) { ResetUnsavedData(); };
            this.actUndo.Update += new EventHandler(this.undo_Update);
            //
            // actRepeat
            //
            this.actRepeat.Checked = false;
            this.actRepeat.Enabled = true;
            resources.ApplyResources(this.actRepeat, ResourceStrings.GetString(948523932));
            this.actRepeat.Image = ImageResources.Repeat();
            this.actRepeat.Shortcut = Shortcut.CtrlR;
            this.actRepeat.Visible = true;
            this.actRepeat.Execute += new EventHandler(this.repeat_Execute);
            this.actRepeat.Update += delegate(object i_sender, EventArgs i_e) { Action l_action = (Action)i_sender; l_action.UpdateEx(l_action.Visible, l_action.Visible, false); };
            //
            // actPrintList
            //
            this.actPrintList.Checked = false;
            this.actPrintList.Enabled = true;
            resources.ApplyResources(this.actPrintList, ResourceStrings.GetString(948523916));
            this.actPrintList.Image = ImageResources.Print();
            this.actPrintList.Shortcut = Shortcut.CtrlP;
            this.actPrintList.Visible = true;
            this.actPrintList.Execute += delegate(object i_sender, EventArgs i_e) { PrintList(); };
            this.actPrintList.Update += new EventHandler(this.printList_Update);
            //
            // actPrintMaster
            //
            this.actPrintMaster.Checked = false;
            this.actPrintMaster.EllipsesInMenu = true;
            this.actPrintMaster.Enabled = true;
            this.actPrintMaster.Hint = null;
            this.actPrintMaster.Shortcut = Shortcut.None;
            resources.ApplyResources(this.actPrintMaster, ResourceStrings.GetString(948523953));
            this.actPrintMaster.Visible = true;
            this.actPrintMaster.Execute += new EventHandler(this.OnMasterPrintClick);
            //
            // actSeekActive
            //
            this.actSeekActive.Checked = false;
            this.actSeekActive.Enabled = false;
            this.actSeekActive.Hint = null;
            this.actSeekActive.Shortcut = Shortcut.None;
            resources.ApplyResources(this.actSeekActive, ResourceStrings.GetString(948523998));
            this.actSeekActive.Visible = false;
            this.actSeekActive.Execute += new EventHandler(this.seekActive_Execute);
            this.actSeekActive.Update += new EventHandler(this.seekActive_Update);
            //
            // actSeekPassive
            //
            this.actSeekPassive.Checked = false;
            this.actSeekPassive.Enabled = false;
            this.actSeekPassive.Hint = null;
            this.actSeekPassive.Shortcut = Shortcut.None;
            resources.ApplyResources(this.actSeekPassive, ResourceStrings.GetString(948523940));
            this.actSeekPassive.Visible = false;
            this.actSeekPassive.Execute += new EventHandler(this.seekPassive_Execute);
            this.actSeekPassive.Update += new EventHandler(this.seekPassive_Update);
            //
            // actMruList
            //
            this.actMruList.Checked = false;
            this.actMruList.Enabled = false;
            resources.ApplyResources(this.actMruList, ResourceStrings.GetString(948526461));
            this.actMruList.Shortcut = Shortcut.None;
            this.actMruList.Visible = false;
            this.actMruList.Execute += new EventHandler(this.mruList_Execute);
            this.actMruList.Update += delegate(object i_sender, EventArgs i_e) { Action l_action = (Action)i_sender; l_action.Enabled = l_action.Visible && this.mruList.Count > 0; };
            //
            // actMasterHelp
            //
            this.actMasterHelp.Checked = false;
            this.actMasterHelp.EllipsesInMenu = true;
            this.actMasterHelp.Enabled = true;
            this.actMasterHelp.Hint = null;
            this.actMasterHelp.Image = ImageResources.Help();
            this.actMasterHelp.Shortcut = Shortcut.F1;
            resources.ApplyResources(this.actMasterHelp, ResourceStrings.GetString(948523599));
            this.actMasterHelp.Visible = true;
            this.actMasterHelp.Execute += new EventHandler(this.OnMasterHelpClick);
            //
            // actShowHelp
            //
            this.actShowHelp.Checked = false;
            this.actShowHelp.EllipsesInMenu = true;
            this.actShowHelp.Enabled = true;
            this.actShowHelp.Hint = null;
            this.actShowHelp.Shortcut = Shortcut.None;
            resources.ApplyResources(this.actShowHelp, ResourceStrings.GetString(948523634));
            this.actShowHelp.Visible = true;
            this.actShowHelp.Execute += new EventHandler(this.OnShowHelpClick);
            //
            // actStore
            //
            this.actStore.Checked = false;
            this.actStore.Enabled = true;
            this.actStore.Hint = null;
            this.actStore.Shortcut = Shortcut.None;
            resources.ApplyResources(this.actStore, ResourceStrings.GetString(948523560));
            this.actStore.Visible = true;
            this.actStore.Execute += new EventHandler(this.store_Execute);
            this.actStore.Update += new EventHandler(this.store_Update);
            //
            // actDelete
            //
            this.actDelete.Checked = false;
            this.actDelete.Enabled = true;
            this.actDelete.Hint = null;
            this.actDelete.Shortcut = Shortcut.None;
            resources.ApplyResources(this.actDelete, ResourceStrings.GetString(948526444));
            this.actDelete.Visible = true;
            this.actDelete.Execute += new EventHandler(this.delete_Execute);
            this.actDelete.Update += new EventHandler(this.delete_Update);
            //
            // btnCommit
            //
            this.actionList.SetAction(this.btnCommit, this.actStore);
            resources.ApplyResources(this.btnCommit, ResourceStrings.GetString(948523674));
            this.btnCommit.Name = ResourceStrings.GetString(948523674);
            //
            // btnDelete
            //
            this.actionList.SetAction(this.btnDelete, this.actDelete);
            resources.ApplyResources(this.btnDelete, ResourceStrings.GetString(948526364));
            this.btnDelete.Name = ResourceStrings.GetString(948526364);
            //
            // pnlRightTop
            //
            this.pnlRightTop.BorderPadding = new Rectangle(0, 0, 0, 0);
            this.pnlRightTop.BorderStyle = Border3DStyle.Adjust;
            this.pnlRightTop.Controls.Add(this.pnlTopRightL);
            this.pnlRightTop.Controls.Add(this.pnlTopRightR);
            resources.ApplyResources(this.pnlRightTop, ResourceStrings.GetString(948526348));
            this.pnlRightTop.Name = ResourceStrings.GetString(948526348);
            //
            // pnlTopRightL
            //
            this.pnlTopRightL.BorderPadding = new Rectangle(0, 0, 0, 0);
            this.pnlTopRightL.BorderStyle = Border3DStyle.Adjust;
            this.pnlTopRightL.Controls.Add(this.editFullText);
            resources.ApplyResources(this.pnlTopRightL, ResourceStrings.GetString(948526386));
            this.pnlTopRightL.Name = ResourceStrings.GetString(948526386);
            //
            // editFullText
            //
            resources.ApplyResources(this.editFullText, ResourceStrings.GetString(948526375));
            this.editFullText.Name = ResourceStrings.GetString(948526375);
            this.editFullText.Properties.AllowFocused = false;
            this.editFullText.Properties.Appearance.BackColor = (Color)resources.GetObject(ResourceStrings.GetString(948526548));
            this.editFullText.Properties.Appearance.Options.UseBackColor = true;
            this.editFullText.Properties.ReadOnly = true;
            this.editFullText.TabStop = false;
            //
            // pnlTopRightR
            //
            this.pnlTopRightR.BorderPadding = new Rectangle(0, 0, 0, 0);
            this.pnlTopRightR.BorderStyle = Border3DStyle.Adjust;
            this.pnlTopRightR.Controls.Add(this.btnCommit);
            this.pnlTopRightR.Controls.Add(this.btnDelete);
            resources.ApplyResources(this.pnlTopRightR, ResourceStrings.GetString(948526489));
            this.pnlTopRightR.Name = ResourceStrings.GetString(948526489);
            //
            // headerPanel1
            //
            this.headerPanel1.BackColor = SystemColors.Window;
            this.headerPanel1.BackColor2 = SystemColors.Control;
            this.headerPanel1.BackColorLight2 = false;
            this.headerPanel1.BorderStyle = Border3DStyle.Flat;
            this.headerPanel1.Controls.Add(this.label12);
            resources.ApplyResources(this.headerPanel1, ResourceStrings.GetString(948523275));
            this.headerPanel1.GradientDirection = 90;
            this.headerPanel1.Name = ResourceStrings.GetString(948523275);
            //
            // label12
            //
            resources.ApplyResources(this.label12, ResourceStrings.GetString(948526478));
            this.label12.BackColor = Color.Transparent;
            this.label12.Name = ResourceStrings.GetString(948526478);
            //
            // pnlLeft
            //
            this.pnlLeft.Controls.Add(this.pnlLeftInner);
            resources.ApplyResources(this.pnlLeft, ResourceStrings.GetString(948526520));
            this.pnlLeft.Name = ResourceStrings.GetString(948526520);
            //
            // pnlLeftInner
            //
            this.pnlLeftInner.BorderPadding = new Rectangle(0, 0, 0, 0);
            this.pnlLeftInner.Controls.Add(this.gridControl);
            this.pnlLeftInner.Controls.Add(this.headerPanel1);
            resources.ApplyResources(this.pnlLeftInner, ResourceStrings.GetString(948526506));
            this.pnlLeftInner.Name = ResourceStrings.GetString(948526506);
            //
            // gridControl
            //
            resources.ApplyResources(this.gridControl, ResourceStrings.GetString(948523465));
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = ResourceStrings.GetString(948523465);
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridView});
            //
            // gridView
            //
            this.gridView.Appearance.Empty.BackColor = (Color)resources.GetObject(ResourceStrings.GetString(948523408));
            this.gridView.Appearance.Empty.BackColor2 = (Color)resources.GetObject(ResourceStrings.GetString(948523438));
            this.gridView.Appearance.Empty.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject(ResourceStrings.GetString(948523131));
            this.gridView.Appearance.Empty.Options.UseBackColor = true;
            this.gridView.Appearance.GroupRow.BackColor = (Color)resources.GetObject(ResourceStrings.GetString(948523030));
            this.gridView.Appearance.GroupRow.BackColor2 = (Color)resources.GetObject(ResourceStrings.GetString(948523041));
            this.gridView.Appearance.GroupRow.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject(ResourceStrings.GetString(948523251));
            this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView.BestFitMaxRowCount = 30;
            this.gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = ResourceStrings.GetString(948523139);
            this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsDetail.EnableMasterViewMode = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView.OptionsNavigation.UseTabKey = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            //
            // dsCode
            //
            this.dsCode.DataSetName = ResourceStrings.GetString(948523196);
            this.dsCode.EnforceConstraints = false;
            this.dsCode.Locale = new CultureInfo(ResourceStrings.GetString(948523170));
            this.dsCode.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            //
            // ctlSplitter
            //
            resources.ApplyResources(this.ctlSplitter, ResourceStrings.GetString(948526171));
            this.ctlSplitter.Name = ResourceStrings.GetString(948526171);
            this.ctlSplitter.TabStop = false;
            //
            // pnlRight
            //
            this.pnlRight.BorderPadding = new Rectangle(0, 0, 0, 0);
            this.pnlRight.BorderStyle = Border3DStyle.Adjust;
            this.pnlRight.Controls.Add(this.pnlDetail);
            this.pnlRight.Controls.Add(this.editTemp);
            this.pnlRight.Controls.Add(this.pnlRightTop);
            resources.ApplyResources(this.pnlRight, ResourceStrings.GetString(948526153));
            this.pnlRight.Name = ResourceStrings.GetString(948526153);
            //
            // pnlDetail
            //
            this.pnlDetail.BorderPadding = new Rectangle(0, 0, 0, 0);
            this.pnlDetail.Controls.Add(this.vertGrid);
            this.pnlDetail.Controls.Add(this.headerPanel2);
            resources.ApplyResources(this.pnlDetail, ResourceStrings.GetString(948526202));
            this.pnlDetail.Name = ResourceStrings.GetString(948526202);
            //
            // vertGrid
            //
            this.vertGrid.Appearance.BandBorder.Options.UseBackColor = true;
            this.vertGrid.Appearance.Empty.BackColor = (Color)resources.GetObject(ResourceStrings.GetString(948526186));
            this.vertGrid.Appearance.Empty.BackColor2 = (Color)resources.GetObject(ResourceStrings.GetString(948526080));
            this.vertGrid.Appearance.Empty.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject(ResourceStrings.GetString(948526301));
            this.vertGrid.Appearance.Empty.Options.UseBackColor = true;
            this.vertGrid.Appearance.FocusedRow.BackColor = (Color)resources.GetObject(ResourceStrings.GetString(948526312));
            this.vertGrid.Appearance.FocusedRow.ForeColor = (Color)resources.GetObject(ResourceStrings.GetString(948526265));
            this.vertGrid.Appearance.FocusedRow.Options.UseBackColor = true;
            this.vertGrid.Appearance.FocusedRow.Options.UseForeColor = true;
            this.vertGrid.Appearance.HideSelectionRow.BackColor = (Color)resources.GetObject(ResourceStrings.GetString(948525898));
            this.vertGrid.Appearance.HideSelectionRow.ForeColor = (Color)resources.GetObject(ResourceStrings.GetString(948525853));
            this.vertGrid.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.vertGrid.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.vertGrid.Appearance.ReadOnlyRow.ForeColor = (Color)resources.GetObject(ResourceStrings.GetString(948525856));
            this.vertGrid.Appearance.ReadOnlyRow.Options.UseForeColor = true;
            this.vertGrid.Appearance.RowHeaderPanel.BackColor = (Color)resources.GetObject(ResourceStrings.GetString(948526064));
            this.vertGrid.Appearance.RowHeaderPanel.Options.UseBackColor = true;
            resources.ApplyResources(this.vertGrid, ResourceStrings.GetString(948525957));
            this.vertGrid.ImageList = this.vertGridImages;
            this.vertGrid.MinimumSize = new Size(10, 10);
            this.vertGrid.Name = ResourceStrings.GetString(948525957);
            this.vertGrid.OptionsView.AutoScaleBands = true;
            this.vertGrid.OptionsView.FixRowHeaderPanelWidth = true;
            //
            // vertGridImages
            //
            resources.ApplyResources(this.vertGridImages, ResourceStrings.GetString(948526006));
            this.vertGridImages.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject(ResourceStrings.GetString(948525985));
            //
            // headerPanel2
            //
            this.headerPanel2.BackColor = SystemColors.Window;
            this.headerPanel2.BackColor2 = SystemColors.Control;
            this.headerPanel2.BackColorLight2 = false;
            this.headerPanel2.BorderStyle = Border3DStyle.Flat;
            this.headerPanel2.Controls.Add(this.label2);
            resources.ApplyResources(this.headerPanel2, ResourceStrings.GetString(948525640));
            this.headerPanel2.GradientDirection = 90;
            this.headerPanel2.Name = ResourceStrings.GetString(948525640);
            //
            // label2
            //
            resources.ApplyResources(this.label2, ResourceStrings.GetString(948525693));
            this.label2.BackColor = Color.Transparent;
            this.label2.Name = ResourceStrings.GetString(948525693);
            //
            // editTemp
            //
            resources.ApplyResources(this.editTemp, ResourceStrings.GetString(948525672));
            this.editTemp.Name = ResourceStrings.GetString(948525672);
            //
            // BaseGridSplitForm
            //
            resources.ApplyResources(this, ResourceStrings.GetString(948526942));
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.pnlRight);
            base.Controls.Add(this.ctlSplitter);
            base.Controls.Add(this.pnlLeft);
            base.Controls.Add(this.statusStrip);
            base.Controls.Add(this.headerPanel);
            base.Controls.Add(this.TopToolStripPanel);
            base.Controls.Add(this.menuStripMain);
            FormBorderStyle = FormBorderStyle.None;
            MainMenuStrip = this.menuStripMain;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = ResourceStrings.GetString(948525593);
            this.TopToolStripPanel.ResumeLayout(false);
            this.TopToolStripPanel.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.pnlRightTop.ResumeLayout(false);
            this.pnlTopRightL.ResumeLayout(false);
            ((ISupportInitialize)(this.editFullText.Properties)).EndInit();
            this.pnlTopRightR.ResumeLayout(false);
            this.headerPanel1.ResumeLayout(false);
            this.headerPanel1.PerformLayout();
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeftInner.ResumeLayout(false);
            ((ISupportInitialize)(this.gridControl)).EndInit();
            ((ISupportInitialize)(this.gridView)).EndInit();
            ((ISupportInitialize)(this.dsCode)).EndInit();
            this.pnlRight.ResumeLayout(false);
            this.pnlDetail.ResumeLayout(false);
            ((ISupportInitialize)(this.vertGrid)).EndInit();
            ((ISupportInitialize)(this.vertGridImages)).EndInit();
            this.headerPanel2.ResumeLayout(false);
            this.headerPanel2.PerformLayout();
            ((ISupportInitialize)(this.editTemp.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Visual
    }
}
