using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace WinApp.Forms
{
	/// <summary>
	/// The designer half of the import inbox: the search criteria of the job (bound to the job row
	/// of exJobDataSet), the items of the loaded job, the chosen item beside the record it would
	/// change (the master row of the job in exFilterDataView with one detail level per staged
	/// table), the list of jobs found (laid over the job page while it is shown), the tool bar,
	/// menu and status strip the main window merges, and the actions that accept or refuse the
	/// job or the chosen item.
	/// </summary>
	public partial class InboxForm
	{
		// State kept between the handlers.
		private string m_roleName;
		private bool m_bLongLocationCode;
		private Caltevan.Windows.Forms.ChildForm m_searchForm;
		private Caltevan.Windows.Forms.ChildForm m_imageSearchForm;
		private Caltevan.Windows.Forms.ChildForm m_fromItemSearchForm;

		// The job, the jobs found, the chosen item and the records it is compared with.
		private Pellavo.Data.Common.ExJobDataSet exForSeekCollItem;
		private Pellavo.Data.Common.ExJobDataSet exFilterDataView;
		private Pellavo.Data.Common.CollectionDataSet exCollObjectDataView;
		private Pellavo.Data.Common.EventDataSet exCollEvent0DataView;
		private Pellavo.Data.Common.InspectionDataSet exCollEvent1DataView;
		private Pellavo.Data.Common.TaxonDataSet m_dsTaxon;
		private Pellavo.Data.Common.CodeDataSet codeForUi;

		// Code lists of the collection (ConfigCodeLists filters them) and the locations.
		private BindingSource bindItemCondition;
		private BindingSource bindInspCondition;
		private BindingSource bindInspRiskOccupancy;
		private BindingSource bindAddress;
		private BindingSource bindOthers0;
		private BindingSource bindOthers1;
		private BindingSource bindOthers2;
		private BindingSource bindOthers3;
		private BindingSource bindLocation;

		// Search criteria.
		private Caltevan.Windows.Forms.Panel panelCriteria;
		private Label lblJobID;
		private Caltevan.XtraEditors.InputEdit editJobID;
		private Label lblExJobStatus;
		private DevExpress.XtraEditors.ImageComboBoxEdit editExJobStatus;
		private Label lblExJobSourceType;
		private DevExpress.XtraEditors.ImageComboBoxEdit editExJobSourceType;
		private Label lblExJobSourceName;
		private DevExpress.XtraEditors.ComboBoxEdit editExJobSourceName;
		private Label lblRegInit;
		private DevExpress.XtraEditors.TextEdit editRegInit;
		private Label lblRegDate;
		private DevExpress.XtraEditors.DateEdit editRegDate;
		private DevExpress.XtraEditors.SimpleButton btnSeekJob;

		// Items of the job.
		private Caltevan.Windows.Forms.Panel pageExJobList;
		private DevExpress.XtraGrid.GridControl btnSeek;
		private GridView viewExJobItem01View;

		// The chosen item beside the record it changes.
		private Caltevan.Windows.Forms.Panel panelExJobList;
		private Caltevan.Windows.Forms.HeaderPanel panelExJobListHeader;
		private Label lblExJobItem;
		private DevExpress.XtraGrid.GridControl gridExJobItem01;
		private GridView gridViewExFilter_Detail;
		private GridView viewEvent01View;
		private GridView viewInsp01View;
		private GridView viewColl01View;
		private GridView viewEvent01View_L;
		private GridView viewEvent01View_O;
		private GridView viewInsp01View_O;
		private Caltevan.Windows.Forms.Panel panelExJobListHelp;
		private Label lblHelp;

		// The jobs found.
		private Caltevan.Windows.Forms.Panel panelExJobListFilter;
		private DevExpress.XtraGrid.GridControl gridExJobList;
		private GridView viewExJobList;

		// Editors of the grid columns.
		private RepositoryItemImageComboBox repExJobStatusType;
		private RepositoryItemImageComboBox repExJobSourceType;
		private RepositoryItemImageComboBox repExItemStatusType;
		private RepositoryItemImageComboBox repExUpdKindType;
		private RepositoryItemImageComboBox repExItemType;
		private RepositoryItemImageComboBox repImmediateCondition;
		private RepositoryItemImageComboBox repItemEventStatus;
		private RepositoryItemImageComboBox repItemEventPriority;
		private RepositoryItemImageComboBox repItemEventEntryStatus;
		private RepositoryItemImageComboBox repItemEventEntryKind;
		private RepositoryItemImageComboBox repItemInspCondition;
		private RepositoryItemImageComboBox repItemInspDamage;
		private RepositoryItemImageComboBox repItemInspRisk;
		private RepositoryItemImageComboBox repItemInspRiskOccupancy;
		private RepositoryItemTextEdit repGlobalOptionsDateHelper;
		private RepositoryItemLookUpEdit m_rilLocationRef;
		private Caltevan.XtraEditors.RepositoryItemInputEdit m_teRefNorth;
		private Caltevan.XtraEditors.RepositoryItemInputEdit m_teSearchTextBox;
		private Caltevan.XtraEditors.RepositoryItemInputEdit m_teFromItemNo;

		// Tool bar, menu and status strip, merged into the main window.
		private ToolStripPanel topToolStripPanel;
		private ToolStrip m_panelToolbar;
		private MenuStrip m_menu;
		private ToolStripMenuItem menuInbox;
		private StatusStrip statusBar;
		private ToolStripStatusLabel messageLabel;
		private ToolStripStatusLabel infoLabel;
		private ToolStripStatusLabel rowCountLabel;
		private ToolStripStatusLabel modifiedLabel;

		private Caltevan.Windows.Forms.ActionList actionList;
		private Caltevan.Windows.Forms.Action actSeek;
		private Caltevan.Windows.Forms.Action actToggleList;
		private Caltevan.Windows.Forms.Action actMoveUp;
		private Caltevan.Windows.Forms.Action actMoveDown;
		private Caltevan.Windows.Forms.Action actNewJob;
		private Caltevan.Windows.Forms.Action actAcceptAll;
		private Caltevan.Windows.Forms.Action actRefuseAll;
		private Caltevan.Windows.Forms.Action actAcceptSelected;
		private Caltevan.Windows.Forms.Action actRefuseSelected;
		private Caltevan.Windows.Forms.Action actOpenLinked;
		private Caltevan.Windows.Forms.Action actSyncJob;

		// The code halves reach some of these under a second name.
		private Pellavo.Data.Common.ExJobDataSet m_ds { get { return exJobDataSet; } }
		private Pellavo.Data.Common.CodeDataSet m_dsCodes { get { return codeForUi; } }
		private DevExpress.XtraGrid.GridControl m_gridJobList { get { return gridExJobList; } }
		private GridView m_grdJob { get { return viewExJobList; } }
		private Caltevan.Windows.Forms.Panel m_panelSearchSource { get { return panelExJobListFilter; } }
		private GridView m_irvJob { get { return viewExJobItem01View; } }
		private DevExpress.XtraGrid.GridControl m_vgridJob { get { return gridExJobItem01; } }
		private DevExpress.XtraGrid.GridControl m_gridDetail { get { return gridExJobItem01; } }
		private GridView viewExFilter_Detail { get { return gridViewExFilter_Detail; } }
		// The record the chosen item changes, as "kind<separator>id" (set by ShowDetailForRow).
		private GridView m_actSearchSource { get { return gridViewExFilter_Detail; } }

		/// <summary>
		/// The relation of the job to a staged table (the first parent relation of each), through
		/// which the detail levels show the chosen item's record.
		/// </summary>
		private static string JobRelation(DataTable table)
		{
			return table.ParentRelations.Count > 0 ? table.ParentRelations[0].RelationName : string.Empty;
		}

		private static RepositoryItemImageComboBox NewEnumCombo(string name)
		{
			RepositoryItemImageComboBox item = new RepositoryItemImageComboBox();
			item.AutoHeight = false;
			item.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			item.Name = name;
			return item;
		}

		private static DevExpress.XtraGrid.Columns.GridColumn NewColumn(string fieldName, string caption, RepositoryItem edit, int index)
		{
			DevExpress.XtraGrid.Columns.GridColumn column = new DevExpress.XtraGrid.Columns.GridColumn();
			column.FieldName = fieldName;
			column.Caption = caption;
			column.Name = "col" + fieldName;
			column.ColumnEdit = edit;
			column.Visible = true;
			column.VisibleIndex = index;
			return column;
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.exJobDataSet = new Pellavo.Data.Common.ExJobDataSet();
			this.exForSeekCollItem = new Pellavo.Data.Common.ExJobDataSet();
			this.exFilterDataView = new Pellavo.Data.Common.ExJobDataSet();
			this.exCollObjectDataView = new Pellavo.Data.Common.CollectionDataSet();
			this.exCollEvent0DataView = new Pellavo.Data.Common.EventDataSet();
			this.exCollEvent1DataView = new Pellavo.Data.Common.InspectionDataSet();
			this.m_dsTaxon = new Pellavo.Data.Common.TaxonDataSet();
			this.codeForUi = new Pellavo.Data.Common.CodeDataSet();
			this.bindItemCondition = new BindingSource(this.components);
			this.bindInspCondition = new BindingSource(this.components);
			this.bindInspRiskOccupancy = new BindingSource(this.components);
			this.bindAddress = new BindingSource(this.components);
			this.bindOthers0 = new BindingSource(this.components);
			this.bindOthers1 = new BindingSource(this.components);
			this.bindOthers2 = new BindingSource(this.components);
			this.bindOthers3 = new BindingSource(this.components);
			this.bindLocation = new BindingSource(this.components);
			this.headerPanel1 = new Caltevan.Windows.Forms.HeaderPanel();
			this.lblHeading = new Label();
			this.lblSubHeading = new Label();
			this.panelCriteria = new Caltevan.Windows.Forms.Panel();
			this.lblJobID = new Label();
			this.editJobID = new Caltevan.XtraEditors.InputEdit();
			this.lblExJobStatus = new Label();
			this.editExJobStatus = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.lblExJobSourceType = new Label();
			this.editExJobSourceType = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.lblExJobSourceName = new Label();
			this.editExJobSourceName = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblRegInit = new Label();
			this.editRegInit = new DevExpress.XtraEditors.TextEdit();
			this.lblRegDate = new Label();
			this.editRegDate = new DevExpress.XtraEditors.DateEdit();
			this.btnSeekJob = new DevExpress.XtraEditors.SimpleButton();
			this.pageExJobList = new Caltevan.Windows.Forms.Panel();
			this.btnSeek = new DevExpress.XtraGrid.GridControl();
			this.viewExJobItem01View = new GridView();
			this.panelExJobList = new Caltevan.Windows.Forms.Panel();
			this.panelExJobListHeader = new Caltevan.Windows.Forms.HeaderPanel();
			this.lblExJobItem = new Label();
			this.gridExJobItem01 = new DevExpress.XtraGrid.GridControl();
			this.gridViewExFilter_Detail = new GridView();
			this.viewEvent01View = new GridView();
			this.viewInsp01View = new GridView();
			this.viewColl01View = new GridView();
			this.viewEvent01View_L = new GridView();
			this.viewEvent01View_O = new GridView();
			this.viewInsp01View_O = new GridView();
			this.panelExJobListHelp = new Caltevan.Windows.Forms.Panel();
			this.lblHelp = new Label();
			this.panelExJobListFilter = new Caltevan.Windows.Forms.Panel();
			this.gridExJobList = new DevExpress.XtraGrid.GridControl();
			this.viewExJobList = new GridView();
			this.repExJobStatusType = NewEnumCombo("repExJobStatusType");
			this.repExJobSourceType = NewEnumCombo("repExJobSourceType");
			this.repExItemStatusType = NewEnumCombo("repExItemStatusType");
			this.repExUpdKindType = NewEnumCombo("repExUpdKindType");
			this.repExItemType = NewEnumCombo("repExItemType");
			this.repImmediateCondition = NewEnumCombo("repImmediateCondition");
			this.repItemEventStatus = NewEnumCombo("repItemEventStatus");
			this.repItemEventPriority = NewEnumCombo("repItemEventPriority");
			this.repItemEventEntryStatus = NewEnumCombo("repItemEventEntryStatus");
			this.repItemEventEntryKind = NewEnumCombo("repItemEventEntryKind");
			this.repItemInspCondition = NewEnumCombo("repItemInspCondition");
			this.repItemInspDamage = NewEnumCombo("repItemInspDamage");
			this.repItemInspRisk = NewEnumCombo("repItemInspRisk");
			this.repItemInspRiskOccupancy = NewEnumCombo("repItemInspRiskOccupancy");
			this.repGlobalOptionsDateHelper = new RepositoryItemTextEdit();
			this.m_rilLocationRef = new RepositoryItemLookUpEdit();
			this.m_teRefNorth = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.m_teSearchTextBox = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.m_teFromItemNo = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.topToolStripPanel = new ToolStripPanel();
			this.m_panelToolbar = new ToolStrip();
			this.m_menu = new MenuStrip();
			this.menuInbox = new ToolStripMenuItem();
			this.statusBar = new StatusStrip();
			this.messageLabel = new ToolStripStatusLabel();
			this.infoLabel = new ToolStripStatusLabel();
			this.rowCountLabel = new ToolStripStatusLabel();
			this.modifiedLabel = new ToolStripStatusLabel();
			this.actionList = new Caltevan.Windows.Forms.ActionList(this.components);
			this.actSeek = new Caltevan.Windows.Forms.Action(this.components);
			this.actToggleList = new Caltevan.Windows.Forms.Action(this.components);
			this.actMoveUp = new Caltevan.Windows.Forms.Action(this.components);
			this.actMoveDown = new Caltevan.Windows.Forms.Action(this.components);
			this.actNewJob = new Caltevan.Windows.Forms.Action(this.components);
			this.actAcceptAll = new Caltevan.Windows.Forms.Action(this.components);
			this.actRefuseAll = new Caltevan.Windows.Forms.Action(this.components);
			this.actAcceptSelected = new Caltevan.Windows.Forms.Action(this.components);
			this.actRefuseSelected = new Caltevan.Windows.Forms.Action(this.components);
			this.actOpenLinked = new Caltevan.Windows.Forms.Action(this.components);
			this.actSyncJob = new Caltevan.Windows.Forms.Action(this.components);
			((System.ComponentModel.ISupportInitialize)(this.exJobDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exForSeekCollItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exFilterDataView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.codeForUi)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSeek)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.viewExJobItem01View)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridExJobItem01)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewExFilter_Detail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridExJobList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.viewExJobList)).BeginInit();
			this.headerPanel1.SuspendLayout();
			this.panelCriteria.SuspendLayout();
			this.pageExJobList.SuspendLayout();
			this.panelExJobList.SuspendLayout();
			this.panelExJobListHeader.SuspendLayout();
			this.panelExJobListHelp.SuspendLayout();
			this.panelExJobListFilter.SuspendLayout();
			this.topToolStripPanel.SuspendLayout();
			this.m_menu.SuspendLayout();
			this.statusBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// data
			// 
			this.exJobDataSet.EnforceConstraints = false;
			this.exForSeekCollItem.EnforceConstraints = false;
			this.exFilterDataView.EnforceConstraints = false;
			this.exCollObjectDataView.EnforceConstraints = false;
			this.exCollEvent0DataView.EnforceConstraints = false;
			this.exCollEvent1DataView.EnforceConstraints = false;
			this.m_dsTaxon.EnforceConstraints = false;
			foreach (BindingSource codeList in new BindingSource[] { this.bindItemCondition, this.bindInspCondition, this.bindInspRiskOccupancy,
				this.bindAddress, this.bindOthers0, this.bindOthers1, this.bindOthers2, this.bindOthers3 })
			{
				codeList.DataMember = "CodeList";
				codeList.DataSource = this.codeForUi;
			}
			this.bindLocation.DataMember = "CollLocation";
			this.bindLocation.DataSource = this.codeForUi;
			// 
			// headerPanel1
			// 
			this.headerPanel1.Controls.Add(this.lblSubHeading);
			this.headerPanel1.Controls.Add(this.lblHeading);
			this.headerPanel1.Dock = DockStyle.Top;
			this.headerPanel1.Name = "headerPanel1";
			this.headerPanel1.Size = new Size(800, 44);
			this.lblHeading.AutoSize = true;
			this.lblHeading.BackColor = Color.Transparent;
			this.lblHeading.Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
			this.lblHeading.Location = new Point(8, 6);
			this.lblHeading.Name = "lblHeading";
			this.lblSubHeading.AutoSize = true;
			this.lblSubHeading.BackColor = Color.Transparent;
			this.lblSubHeading.Location = new Point(24, 24);
			this.lblSubHeading.Name = "lblSubHeading";
			this.lblSubHeading.Text = "Review the {0}: accept or refuse the imported records.";
			// 
			// panelCriteria: the job row of exJobDataSet is both the criteria and the loaded job
			// 
			this.panelCriteria.Controls.AddRange(new Control[] { this.lblJobID, this.editJobID, this.lblExJobStatus, this.editExJobStatus,
				this.lblExJobSourceType, this.editExJobSourceType, this.lblExJobSourceName, this.editExJobSourceName,
				this.lblRegInit, this.editRegInit, this.lblRegDate, this.editRegDate, this.btnSeekJob });
			this.panelCriteria.Dock = DockStyle.Top;
			this.panelCriteria.Name = "panelCriteria";
			this.panelCriteria.Size = new Size(800, 58);
			this.lblJobID.AutoSize = true;
			this.lblJobID.Location = new Point(8, 8);
			this.lblJobID.Text = "Job";
			this.editJobID.Location = new Point(8, 26);
			this.editJobID.Name = "editJobID";
			this.editJobID.Size = new Size(70, 20);
			this.editJobID.TabIndex = 0;
			this.editJobID.DataBindings.Add(new Binding("EditValue", this.exJobDataSet, "ExJob.JobID", true));
			this.lblExJobStatus.AutoSize = true;
			this.lblExJobStatus.Location = new Point(86, 8);
			this.lblExJobStatus.Text = "Status";
			this.editExJobStatus.Location = new Point(86, 26);
			this.editExJobStatus.Name = "editExJobStatus";
			this.editExJobStatus.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			this.editExJobStatus.Size = new Size(110, 20);
			this.editExJobStatus.TabIndex = 1;
			this.editExJobStatus.DataBindings.Add(new Binding("EditValue", this.exJobDataSet, "ExJob.ExJobStatus", true));
			this.lblExJobSourceType.AutoSize = true;
			this.lblExJobSourceType.Location = new Point(204, 8);
			this.lblExJobSourceType.Text = "Source";
			this.editExJobSourceType.Location = new Point(204, 26);
			this.editExJobSourceType.Name = "editExJobSourceType";
			this.editExJobSourceType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			this.editExJobSourceType.Size = new Size(110, 20);
			this.editExJobSourceType.TabIndex = 2;
			this.editExJobSourceType.DataBindings.Add(new Binding("EditValue", this.exJobDataSet, "ExJob.SourceType", true));
			this.lblExJobSourceName.AutoSize = true;
			this.lblExJobSourceName.Location = new Point(322, 8);
			this.lblExJobSourceName.Text = "Source name";
			this.editExJobSourceName.Location = new Point(322, 26);
			this.editExJobSourceName.Name = "editExJobSourceName";
			this.editExJobSourceName.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			this.editExJobSourceName.Size = new Size(180, 20);
			this.editExJobSourceName.TabIndex = 3;
			this.editExJobSourceName.DataBindings.Add(new Binding("EditValue", this.exJobDataSet, "ExJob.SourceName", true));
			this.lblRegInit.AutoSize = true;
			this.lblRegInit.Location = new Point(510, 8);
			this.lblRegInit.Text = "Registered by";
			this.editRegInit.Location = new Point(510, 26);
			this.editRegInit.Name = "editRegInit";
			this.editRegInit.Size = new Size(80, 20);
			this.editRegInit.TabIndex = 4;
			this.editRegInit.DataBindings.Add(new Binding("EditValue", this.exJobDataSet, "ExJob.RegInit", true));
			this.lblRegDate.AutoSize = true;
			this.lblRegDate.Location = new Point(598, 8);
			this.lblRegDate.Text = "Registered";
			this.editRegDate.Location = new Point(598, 26);
			this.editRegDate.Name = "editRegDate";
			this.editRegDate.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			this.editRegDate.Size = new Size(100, 20);
			this.editRegDate.TabIndex = 5;
			this.editRegDate.DataBindings.Add(new Binding("EditValue", this.exJobDataSet, "ExJob.RegDate", true));
			this.actionList.SetAction(this.btnSeekJob, this.actSeek);
			this.btnSeekJob.Location = new Point(706, 24);
			this.btnSeekJob.Name = "btnSeekJob";
			this.btnSeekJob.Size = new Size(80, 24);
			this.btnSeekJob.TabIndex = 6;
			// 
			// pageExJobList: the items of the job
			// 
			this.pageExJobList.Controls.Add(this.btnSeek);
			this.pageExJobList.Dock = DockStyle.Fill;
			this.pageExJobList.Name = "pageExJobList";
			this.pageExJobList.Padding = new Padding(1);
			this.btnSeek.DataMember = "ExJobItem01";
			this.btnSeek.DataSource = this.exJobDataSet;
			this.btnSeek.Dock = DockStyle.Fill;
			this.btnSeek.MainView = this.viewExJobItem01View;
			this.btnSeek.Name = "btnSeek";
			this.btnSeek.RepositoryItems.AddRange(new RepositoryItem[] { this.repExItemStatusType, this.repExUpdKindType, this.repExItemType });
			this.btnSeek.TabIndex = 7;
			this.btnSeek.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.viewExJobItem01View });
			this.viewExJobItem01View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				NewColumn("ExItemType", "Kind", this.repExItemType, 0),
				NewColumn("ExItemStatus", "Status", this.repExItemStatusType, 1),
				NewColumn("ExUpdKind", "Change", this.repExUpdKindType, 2),
				NewColumn("ExItemID", "Record", null, 3) });
			this.viewExJobItem01View.GridControl = this.btnSeek;
			this.viewExJobItem01View.Name = "viewExJobItem01View";
			this.viewExJobItem01View.OptionsBehavior.Editable = false;
			this.viewExJobItem01View.OptionsView.ShowGroupPanel = false;
			// 
			// panelExJobList: the chosen item (row 0) beside the values of the record it changes
			// 
			this.panelExJobList.Controls.Add(this.gridExJobItem01);
			this.panelExJobList.Controls.Add(this.panelExJobListHeader);
			this.panelExJobList.Dock = DockStyle.Bottom;
			this.panelExJobList.Name = "panelExJobList";
			this.panelExJobList.Padding = new Padding(1);
			this.panelExJobList.Size = new Size(800, 160);
			this.panelExJobListHeader.Controls.Add(this.lblExJobItem);
			this.panelExJobListHeader.Dock = DockStyle.Top;
			this.panelExJobListHeader.Name = "panelExJobListHeader";
			this.panelExJobListHeader.Size = new Size(798, 24);
			this.lblExJobItem.AutoSize = true;
			this.lblExJobItem.BackColor = Color.Transparent;
			this.lblExJobItem.Location = new Point(6, 5);
			this.lblExJobItem.Text = "Imported record and the record it changes";
			this.gridExJobItem01.DataMember = "ExJob";
			this.gridExJobItem01.DataSource = this.exFilterDataView;
			this.gridExJobItem01.Dock = DockStyle.Top;
			this.gridExJobItem01.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
				new DevExpress.XtraGrid.GridLevelNode { LevelTemplate = this.viewEvent01View, RelationName = JobRelation(this.exFilterDataView.ExCollObjectTable) },
				new DevExpress.XtraGrid.GridLevelNode { LevelTemplate = this.viewInsp01View, RelationName = JobRelation(this.exFilterDataView.ExCollItemTable) },
				new DevExpress.XtraGrid.GridLevelNode { LevelTemplate = this.viewColl01View, RelationName = JobRelation(this.exFilterDataView.ExImageTable) },
				new DevExpress.XtraGrid.GridLevelNode { LevelTemplate = this.viewEvent01View_L, RelationName = JobRelation(this.exFilterDataView.ExCollEventTable) },
				new DevExpress.XtraGrid.GridLevelNode { LevelTemplate = this.viewEvent01View_O, RelationName = JobRelation(this.exFilterDataView.ExCollEventEntryTable) },
				new DevExpress.XtraGrid.GridLevelNode { LevelTemplate = this.viewInsp01View_O, RelationName = JobRelation(this.exFilterDataView.ExCollInspTable) } });
			this.gridExJobItem01.MainView = this.gridViewExFilter_Detail;
			this.gridExJobItem01.Name = "gridExJobItem01";
			this.gridExJobItem01.RepositoryItems.AddRange(new RepositoryItem[] { this.repImmediateCondition, this.repItemEventStatus,
				this.repItemEventPriority, this.repItemEventEntryStatus, this.repItemEventEntryKind, this.repItemInspCondition,
				this.repItemInspDamage, this.repItemInspRisk, this.repItemInspRiskOccupancy, this.repGlobalOptionsDateHelper,
				this.m_rilLocationRef, this.m_teRefNorth, this.m_teSearchTextBox, this.m_teFromItemNo });
			this.gridExJobItem01.Size = new Size(798, 132);
			this.gridExJobItem01.TabIndex = 8;
			this.gridExJobItem01.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewExFilter_Detail,
				this.viewEvent01View, this.viewInsp01View, this.viewColl01View, this.viewEvent01View_L, this.viewEvent01View_O, this.viewInsp01View_O });
			this.gridViewExFilter_Detail.GridControl = this.gridExJobItem01;
			this.gridViewExFilter_Detail.Name = "gridViewExFilter_Detail";
			this.gridViewExFilter_Detail.OptionsBehavior.Editable = false;
			this.gridViewExFilter_Detail.OptionsDetail.AllowZoomDetail = false;
			this.gridViewExFilter_Detail.OptionsView.ShowGroupPanel = false;
			foreach (GridView detail in new GridView[] { this.viewEvent01View, this.viewInsp01View, this.viewColl01View,
				this.viewEvent01View_L, this.viewEvent01View_O, this.viewInsp01View_O })
			{
				detail.GridControl = this.gridExJobItem01;
				detail.OptionsBehavior.Editable = false;
				detail.OptionsView.ShowGroupPanel = false;
			}
			this.viewEvent01View.Name = "viewEvent01View";
			this.viewInsp01View.Name = "viewInsp01View";
			this.viewColl01View.Name = "viewColl01View";
			this.viewEvent01View_L.Name = "viewEvent01View_L";
			this.viewEvent01View_O.Name = "viewEvent01View_O";
			this.viewInsp01View_O.Name = "viewInsp01View_O";
			this.repGlobalOptionsDateHelper.AutoHeight = false;
			this.repGlobalOptionsDateHelper.Name = "repGlobalOptionsDateHelper";
			this.m_rilLocationRef.AutoHeight = false;
			this.m_rilLocationRef.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			this.m_rilLocationRef.Columns.AddRange(new LookUpColumnInfo[] {
				new LookUpColumnInfo("PlaceCode", "Location"),
				new LookUpColumnInfo("PlaceCodeTree", "Location (full)") });
			this.m_rilLocationRef.DataSource = this.bindLocation;
			this.m_rilLocationRef.DisplayMember = "PlaceCode";
			this.m_rilLocationRef.Name = "m_rilLocationRef";
			this.m_rilLocationRef.ValueMember = "PlaceID";
			this.m_teRefNorth.Name = "m_teRefNorth";
			this.m_teSearchTextBox.Name = "m_teSearchTextBox";
			this.m_teFromItemNo.Name = "m_teFromItemNo";
			// 
			// panelExJobListHelp
			// 
			this.panelExJobListHelp.Controls.Add(this.lblHelp);
			this.panelExJobListHelp.Dock = DockStyle.Bottom;
			this.panelExJobListHelp.Name = "panelExJobListHelp";
			this.panelExJobListHelp.Size = new Size(800, 24);
			this.lblHelp.AutoSize = true;
			this.lblHelp.Location = new Point(6, 5);
			this.lblHelp.Text = "Choose an item to see the record it changes; accept or refuse it, or the whole job.";
			// 
			// panelExJobListFilter: the jobs found, laid over the job page while shown
			// 
			this.panelExJobListFilter.Controls.Add(this.gridExJobList);
			this.panelExJobListFilter.Name = "panelExJobListFilter";
			this.panelExJobListFilter.Padding = new Padding(1);
			this.panelExJobListFilter.Visible = false;
			this.gridExJobList.DataMember = "ExJob";
			this.gridExJobList.DataSource = this.exForSeekCollItem;
			this.gridExJobList.Dock = DockStyle.Fill;
			this.gridExJobList.MainView = this.viewExJobList;
			this.gridExJobList.Name = "gridExJobList";
			this.gridExJobList.RepositoryItems.AddRange(new RepositoryItem[] { this.repExJobStatusType, this.repExJobSourceType });
			this.gridExJobList.TabIndex = 9;
			this.gridExJobList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.viewExJobList });
			this.viewExJobList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				NewColumn("JobID", "Job", null, 0),
				NewColumn("ExJobStatus", "Status", this.repExJobStatusType, 1),
				NewColumn("SourceType", "Source", this.repExJobSourceType, 2),
				NewColumn("SourceName", "Source name", null, 3),
				NewColumn("RegInit", "Registered by", null, 4),
				NewColumn("RegDate", "Registered", null, 5) });
			this.viewExJobList.GridControl = this.gridExJobList;
			this.viewExJobList.Name = "viewExJobList";
			this.viewExJobList.OptionsBehavior.Editable = false;
			this.viewExJobList.OptionsView.ShowGroupPanel = false;
			// 
			// tool bar, menu and status strip
			// 
			this.topToolStripPanel.Controls.Add(this.m_panelToolbar);
			this.topToolStripPanel.Dock = DockStyle.Top;
			this.topToolStripPanel.Name = "topToolStripPanel";
			this.topToolStripPanel.Orientation = Orientation.Horizontal;
			this.m_panelToolbar.Dock = DockStyle.None;
			this.m_panelToolbar.Name = "m_panelToolbar";
			this.m_menu.Items.Add(this.menuInbox);
			this.m_menu.Name = "m_menu";
			this.m_menu.Visible = false;
			this.menuInbox.Name = "menuInbox";
			this.menuInbox.Text = "&Inbox";
			foreach (Caltevan.Windows.Forms.Action action in new Caltevan.Windows.Forms.Action[] { this.actSeek, this.actToggleList,
				this.actMoveUp, this.actMoveDown, this.actNewJob, this.actAcceptAll, this.actRefuseAll, this.actAcceptSelected,
				this.actRefuseSelected, this.actOpenLinked, this.actSyncJob })
			{
				ToolStripButton button = new ToolStripButton();
				this.actionList.SetAction(button, action);
				this.m_panelToolbar.Items.Add(button);
				ToolStripMenuItem item = new ToolStripMenuItem();
				this.actionList.SetAction(item, action);
				this.menuInbox.DropDownItems.Add(item);
			}
			this.statusBar.Items.AddRange(new ToolStripItem[] { this.messageLabel, this.infoLabel, this.rowCountLabel, this.modifiedLabel });
			this.statusBar.Name = "statusBar";
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Spring = true;
			this.messageLabel.TextAlign = ContentAlignment.MiddleLeft;
			this.infoLabel.Name = "infoLabel";
			this.rowCountLabel.AutoSize = false;
			this.rowCountLabel.BorderSides = ToolStripStatusLabelBorderSides.Left;
			this.rowCountLabel.Name = "rowCountLabel";
			this.rowCountLabel.Width = 70;
			this.modifiedLabel.AutoSize = false;
			this.modifiedLabel.BorderSides = ToolStripStatusLabelBorderSides.Left;
			this.modifiedLabel.Name = "modifiedLabel";
			this.modifiedLabel.Width = 150;
			// 
			// actions
			// 
			this.actionList.Actions.AddRange(new Caltevan.Windows.Forms.Action[] { this.actSeek, this.actToggleList, this.actMoveUp,
				this.actMoveDown, this.actNewJob, this.actAcceptAll, this.actRefuseAll, this.actAcceptSelected, this.actRefuseSelected,
				this.actOpenLinked, this.actSyncJob });
			this.actSeek.Text = "Search";
			this.actSeek.Image = ImageResources.Seek();
			this.actSeek.Shortcut = Shortcut.F5;
			this.actSeek.Execute += new System.EventHandler(this.OnRefreshClick);
			this.actToggleList.Text = "Jobs found";
			this.actToggleList.Execute += new System.EventHandler(this.OnReloadClick);
			this.actToggleList.Update += new System.EventHandler(this.UpdateToggleState);
			this.actMoveUp.Text = "Previous job";
			this.actMoveUp.Execute += new System.EventHandler(this.OnMoveUpClick);
			this.actMoveUp.Update += new System.EventHandler(this.UpdateMoveUpEnabled);
			this.actMoveDown.Text = "Next job";
			this.actMoveDown.Execute += new System.EventHandler(this.OnMoveDownClick);
			this.actMoveDown.Update += new System.EventHandler(this.UpdateMoveDownEnabled);
			this.actNewJob.Text = "New search";
			this.actNewJob.Image = ImageResources.Clear();
			this.actNewJob.Execute += new System.EventHandler(this.OnNewJobClick);
			this.actNewJob.Update += new System.EventHandler(this.UpdateNewJobEnabled);
			this.actAcceptAll.Text = "Accept all";
			this.actAcceptAll.Execute += new System.EventHandler(this.OnAcceptAllClick);
			this.actAcceptAll.Update += new System.EventHandler(this.UpdateAcceptEnabled);
			this.actRefuseAll.Text = "Refuse all";
			this.actRefuseAll.Execute += new System.EventHandler(this.OnRefuseAllClick);
			this.actRefuseAll.Update += new System.EventHandler(this.UpdateRefuseEnabled);
			this.actAcceptSelected.Text = "Accept record";
			this.actAcceptSelected.Execute += new System.EventHandler(this.OnAcceptSelectedClick);
			this.actAcceptSelected.Update += new System.EventHandler(this.UpdateAcceptEnabled);
			this.actRefuseSelected.Text = "Refuse record";
			this.actRefuseSelected.Execute += new System.EventHandler(this.OnRefuseSelectedClick);
			this.actRefuseSelected.Update += new System.EventHandler(this.UpdateRefuseEnabled);
			this.actOpenLinked.Text = "Open record";
			this.actOpenLinked.Execute += new System.EventHandler(this.OnOpenLinkedForm);
			this.actSyncJob.Text = "Synchronise";
			this.actSyncJob.Execute += (sender, e) => this.RunSyncJob();
			this.actSyncJob.Update += new System.EventHandler(this.UpdateIrisEnabled);
			// 
			// InboxForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(800, 560);
			this.Controls.Add(this.panelExJobListFilter);
			this.Controls.Add(this.pageExJobList);
			this.Controls.Add(this.panelExJobList);
			this.Controls.Add(this.panelExJobListHelp);
			this.Controls.Add(this.panelCriteria);
			this.Controls.Add(this.headerPanel1);
			this.Controls.Add(this.topToolStripPanel);
			this.Controls.Add(this.m_menu);
			this.Controls.Add(this.statusBar);
			this.FormBorderStyle = FormBorderStyle.None;
			this.MainMenuStrip = this.m_menu;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InboxForm";
			this.Text = "Import inbox";
			((System.ComponentModel.ISupportInitialize)(this.exJobDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exForSeekCollItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exFilterDataView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.codeForUi)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSeek)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.viewExJobItem01View)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridExJobItem01)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewExFilter_Detail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridExJobList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.viewExJobList)).EndInit();
			this.headerPanel1.ResumeLayout(false);
			this.headerPanel1.PerformLayout();
			this.panelCriteria.ResumeLayout(false);
			this.panelCriteria.PerformLayout();
			this.pageExJobList.ResumeLayout(false);
			this.panelExJobList.ResumeLayout(false);
			this.panelExJobListHeader.ResumeLayout(false);
			this.panelExJobListHeader.PerformLayout();
			this.panelExJobListHelp.ResumeLayout(false);
			this.panelExJobListHelp.PerformLayout();
			this.panelExJobListFilter.ResumeLayout(false);
			this.topToolStripPanel.ResumeLayout(false);
			this.topToolStripPanel.PerformLayout();
			this.m_menu.ResumeLayout(false);
			this.m_menu.PerformLayout();
			this.statusBar.ResumeLayout(false);
			this.statusBar.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
