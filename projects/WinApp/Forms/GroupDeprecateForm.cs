/*
 * Shows a modal warning about a taxonomic group and lets the user confirm or decline it.
 * SetGroupId loads the group's display name into a read-only box. It then fills the groups list
 * with the other status-0 groups that share the group's tree, and fills the names grid with
 * status-0 names under the group, falling back to its infra-group field. Both group bindings read
 * the same TaxGroup02View table in codeDataSet, so each reload clears that table first. The user
 * closes the dialog with Yes, No, or Escape (Cancel), and the two grids can be printed together.
 */
namespace WinApp.Forms {
    using System;
    using System.Windows.Forms;
    using Caltevan.Common;
    using Caltevan.Windows.Forms;
    using Pellavo.Data.Common;
    using Pellavo.Data.Rules;
    using Caltevan.Data.Rules;
    using Caltevan.XtraEditors;

    /// <summary>
    /// เตือนการใช้ชื่อ[สกุล/สปีชีส์]ที่เลิกใช้แล้ว.
    /// เมื่อกำหนดวงศ์ให้กับสกุลหรือยศระดับต่ำกว่าให้เป็นวงศ์ที่เลิกใช้แล้ว
    /// ถามผู้ใช้ว่าจะเลือกชื่อที่แทนชื่อนี้ก่อนบันทึกข้อมูล
    /// <list type="number">
    /// <listheader>
    /// <description>ฟอร์มนี้มีเป้าหมายการทำงาน ดังนี้:</description>
    /// </listheader>
    /// <item><description>แสดงข้อความแจ้งให้ผู้ใช้ทราบว่าชื่อที่ป้อนเลิกใช้แล้ว</description></item>
    /// <item><description>แสดงชื่อเพื่อให้ตรวจสอบวงศ์ใหม่ที่จะกำหนด</description></item>
    /// <item><description>แสดงชื่อที่ใช้ได้ภายใต้กลุ่มนี้</description></item>
    /// <item><description>ผู้ใช้ยืนยัน ฟอร์มปิด DialogResult=Yes</description></item>
    /// <item><description>ผู้ใช้ไม่ยืนยัน ฟอร์มปิด DialogResult=No</description></item></list>
    /// </summary>
    public class GroupDeprecateForm : BaseForm {

        /// <summary>
        /// Must run after InitializeComponent, because both the scaling calls and the label rewrite
        /// act on controls and text that it creates from resources.
        /// </summary>
        public GroupDeprecateForm() {
            InitializeComponent();
            // กำหนดตัวคูณขยายขนาดปุ่มใน editor
            Utility.ScaleEditorButton(this);
            // This overload also gets the components container, which holds non-control items such
            // as the persistent repository and the binding sources.
            Utility.ScaleEditorButton(this, components);
            // Swaps one word in the resource-loaded warning text. It relies on the resource text
            // containing that exact phrase; if it does not, the text is left unchanged.
            lblWarning.Text = lblWarning.Text.Replace("ชื่อนี้", "ชนิดนี้");
        }

        /// <summary>
        /// กำหนดความสูง กำหนดความกว้าง
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // One height is computed and then applied to every grid on the form, so both grids get
            // the same row height.
            int rowHeight = Utility.CalcGridRowHeight();
            Utility.SetGridRowHeightAll(this, rowHeight);
            // Rank data is filled at load time into codeDataSet, the same dataset whose
            // TaxGroup02View table GetGroupId clears and refills.
            DataSetRules.FillDataDirect(DbConfig.DbSettings, codeDataSet, codeDataSet.TaxRankTable, null);
            // บังคับ ความกว้างเพิ่ม
            this.Width = this.Width + 1;
        }

        /// <summary>
        /// คลายออกจากหน่วยความจำ
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The container owns the binding sources, repository and action created with it, so
            // they are released only on an explicit dispose, not from a finalizer.
            if(disposing) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wired to btnGet, not to a button named Yes. On a modal form, setting DialogResult closes
        /// it with Yes.
        /// </summary>
        private void OnYesClick(object sender, EventArgs e) {
            DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// Wired to btnNo; closes a modal form with No.
        /// </summary>
        private void OnNoClick(object sender, EventArgs e) {
            DialogResult = DialogResult.No;
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // Escape closes with Cancel, not No, so callers can tell it apart from an explicit
            // decline. Returning true consumes the key. On a non-modal form, Escape falls through
            // to the base handling.
            if(keyData == Keys.Escape && this.Modal) {
                DialogResult = DialogResult.Cancel;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.HeaderPanel headerPanelWarning;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label lblWarning;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Button btnNo;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Panel pnlGroup;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.TextEdit txtGroupName;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label lblGroup;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Action actPrint;

        /// <summary>
        /// Feeds the groups grid with the status and id filter that GetGroupId sets. It shares
        /// TaxGroup02View with bsGroupLookup.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.BindingSource bsGroupList;

        /// <summary>
        /// Holds TaxGroup02View, which both group bindings read, and the rank table filled in
        /// OnLoad.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private CodeDataSet codeDataSet;

        /// <summary>
        /// Holds the TaxonName01View results shown in gridNames; GetGroupId clears it on every
        /// call.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Pellavo.Data.Common.TaxonSeekDataSet taxonSeekDataSet;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.GridControl gridNames;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewNames;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn colNameAuthor;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn colNameBasionym;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn colNameCreateDate;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn colNameType;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn colNameStatus;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn colNameUpdateDate;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.HeaderPanel headerPanelGroups;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label lblGroups;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.HeaderPanel headerPanelNames;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label lblNames;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.GridControl gridGroups;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewGroups;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn colGroupAuthor;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn colGroupBasionym;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn colGroupMark;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Panel pnlGroups;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Panel pnlNames;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Panel pnlButtons;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private StatusStrip statusStrip;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripStatusLabel lblStatusText;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripStatusLabel lblStatusInfo;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemLookDynEdit repGroupLookup;

        /// <summary>
        /// Lets repGroupLookup turn a ValGroupID into ValGroupNameEx using the same rows as the
        /// list. Ids not present in that table therefore have no name to show.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Windows.Forms.BindingSource bsGroupLookup;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn colGroupId;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Button btnPrint;

        /// <summary>
        /// Enabled only when GetGroupId finds no usable names.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Button btnGet;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Panel pnlGroupFrame;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Panel pnlGroupsFrame;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Panel pnlNamesFrame;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        /// <summary>
        /// In the groups grid, colGroupId renders through repGroupLookup, which maps ids to names
        /// from the same table. The groups list is sorted by basionym and the names grid by status.
        /// Both grid views are set to non-editable.
        /// </summary>
        private void InitializeComponent() {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(GroupDeprecateForm));
            this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.repGroupLookup = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.bsGroupLookup = new global::System.Windows.Forms.BindingSource(this.components);
            this.codeDataSet = new Pellavo.Data.Common.CodeDataSet();
            this.headerPanelWarning = new Caltevan.Windows.Forms.HeaderPanel();
            this.lblWarning = new global::System.Windows.Forms.Label();
            this.btnNo = new System.Windows.Forms.Button();
            this.pnlGroup = new Caltevan.Windows.Forms.Panel();
            this.txtGroupName = new DevExpress.XtraEditors.TextEdit();
            this.lblGroup = new System.Windows.Forms.Label();
            this.bsGroupList = new System.Windows.Forms.BindingSource(this.components);
            this.actPrint = new Caltevan.Windows.Forms.Action(this.components);
            this.taxonSeekDataSet = new Pellavo.Data.Common.TaxonSeekDataSet();
            this.gridNames = new DevExpress.XtraGrid.GridControl();
            this.gridViewNames = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNameAuthor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNameBasionym = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNameCreateDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNameType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNameStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNameUpdateDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.headerPanelGroups = new Caltevan.Windows.Forms.HeaderPanel();
            this.lblGroups = new System.Windows.Forms.Label();
            this.headerPanelNames = new Caltevan.Windows.Forms.HeaderPanel();
            this.lblNames = new System.Windows.Forms.Label();
            this.gridGroups = new DevExpress.XtraGrid.GridControl();
            this.gridViewGroups = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGroupAuthor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroupBasionym = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroupId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroupMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlGroups = new Caltevan.Windows.Forms.Panel();
            this.pnlNames = new Caltevan.Windows.Forms.Panel();
            this.pnlButtons = new Caltevan.Windows.Forms.Panel();
            this.btnGet = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblStatusText = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblStatusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlGroupFrame = new Caltevan.Windows.Forms.Panel();
            this.pnlGroupsFrame = new Caltevan.Windows.Forms.Panel();
            this.pnlNamesFrame = new Caltevan.Windows.Forms.Panel();
            ((global::System.ComponentModel.ISupportInitialize)(this.repGroupLookup)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.bsGroupLookup)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.codeDataSet)).BeginInit();
            this.headerPanelWarning.SuspendLayout();
            this.pnlGroup.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtGroupName.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.bsGroupList)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.taxonSeekDataSet)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridNames)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridViewNames)).BeginInit();
            this.headerPanelGroups.SuspendLayout();
            this.headerPanelNames.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridGroups)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridViewGroups)).BeginInit();
            this.pnlGroups.SuspendLayout();
            this.pnlNames.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.pnlGroupFrame.SuspendLayout();
            this.pnlGroupsFrame.SuspendLayout();
            this.pnlNamesFrame.SuspendLayout();
            this.SuspendLayout();
            // 
            // persistentRepository
            // 
            this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repGroupLookup});
            // 
            // repGroupLookup
            // 
            resources.ApplyResources(this.repGroupLookup, "ij");
            this.repGroupLookup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ij.Buttons"))))});
            this.repGroupLookup.DataSource = this.bsGroupLookup;
            this.repGroupLookup.DisplayMember = "ValGroupNameEx";
            this.repGroupLookup.Name = "ij";
            this.repGroupLookup.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.repGroupLookup.ShowHeader = false;
            this.repGroupLookup.ValueMember = "ValGroupID";
            // 
            // bsGroupLookup
            // 
            this.bsGroupLookup.DataMember = "TaxGroup02View";
            this.bsGroupLookup.DataSource = this.codeDataSet;
            // 
            // codeDataSet
            // 
            this.codeDataSet.DataSetName = "CodeDataSet";
            this.codeDataSet.EnforceConstraints = false;
            this.codeDataSet.Locale = new global::System.Globalization.CultureInfo("en-US");
            this.codeDataSet.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // headerPanelWarning
            // 
            this.headerPanelWarning.BackColor = global::System.Drawing.SystemColors.Info;
            this.headerPanelWarning.BackColor2 = global::System.Drawing.SystemColors.Info;
            this.headerPanelWarning.BackColorLight = false;
            this.headerPanelWarning.BackColorLight2 = false;
            this.headerPanelWarning.Controls.Add(this.lblWarning);
            resources.ApplyResources(this.headerPanelWarning, "hb");
            this.headerPanelWarning.Name = "hb";
            // 
            // lblWarning
            // 
            resources.ApplyResources(this.lblWarning, "hc");
            this.lblWarning.BackColor = global::System.Drawing.Color.Transparent;
            this.lblWarning.Name = "hc";
            // 
            // btnNo
            // 
            resources.ApplyResources(this.btnNo, "hf");
            this.btnNo.Name = "hf";
            this.btnNo.Click += new global::System.EventHandler(this.OnNoClick);
            // 
            // pnlGroup
            // 
            this.pnlGroup.BorderPadding = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlGroup.Controls.Add(this.txtGroupName);
            this.pnlGroup.Controls.Add(this.lblGroup);
            resources.ApplyResources(this.pnlGroup, "hd");
            this.pnlGroup.Name = "hd";
            // 
            // txtGroupName
            // 
            resources.ApplyResources(this.txtGroupName, "hg");
            this.txtGroupName.Name = "hg";
            this.txtGroupName.Properties.AllowFocused = false;
            this.txtGroupName.Properties.Appearance.BackColor = ((global::System.Drawing.Color)(resources.GetObject("hg.Properties.Appearance.BackColor")));
            this.txtGroupName.Properties.Appearance.Options.UseBackColor = true;
            this.txtGroupName.Properties.AppearanceDisabled.BackColor = ((global::System.Drawing.Color)(resources.GetObject("hg.Properties.AppearanceDisabled.BackColor")));
            this.txtGroupName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtGroupName.Properties.ReadOnly = true;
            this.txtGroupName.TabStop = false;
            // 
            // lblGroup
            // 
            resources.ApplyResources(this.lblGroup, "he");
            this.lblGroup.Name = "he";
            // 
            // bsGroupList
            // 
            this.bsGroupList.AllowNew = false;
            this.bsGroupList.DataMember = "TaxGroup02View";
            this.bsGroupList.DataSource = this.codeDataSet;
            // 
            // actPrint
            // 
            this.actPrint.Checked = false;
            this.actPrint.Enabled = true;
            this.actPrint.Hint = null;
            this.actPrint.Shortcut = global::System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actPrint, "hh");
            this.actPrint.Visible = true;
            // 
            // taxonSeekDataSet
            // 
            this.taxonSeekDataSet.DataSetName = "TaxonSeekDataSet";
            this.taxonSeekDataSet.EnforceConstraints = false;
            this.taxonSeekDataSet.Locale = new global::System.Globalization.CultureInfo("en-US");
            this.taxonSeekDataSet.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridNames
            // 
            resources.ApplyResources(this.gridNames, "hl");
            this.gridNames.DataSource = this.taxonSeekDataSet;
            this.gridNames.MainView = this.gridViewNames;
            this.gridNames.Name = "hl";
            this.gridNames.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewNames});
            // 
            // gridViewNames
            // 
            this.gridViewNames.Appearance.Empty.BackColor = ((global::System.Drawing.Color)(resources.GetObject("hm.Appearance.Empty.BackColor")));
            this.gridViewNames.Appearance.Empty.BackColor2 = ((global::System.Drawing.Color)(resources.GetObject("hm.Appearance.Empty.BackColor2")));
            this.gridViewNames.Appearance.Empty.GradientMode = ((global::System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("hm.Appearance.Empty.GradientMode")));
            this.gridViewNames.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewNames.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridViewNames.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNameAuthor,
            this.colNameBasionym,
            this.colNameCreateDate,
            this.colNameType,
            this.colNameStatus,
            this.colNameUpdateDate});
            this.gridViewNames.FocusRectStyle = global::DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewNames.GridControl = this.gridNames;
            this.gridViewNames.Name = "hm";
            this.gridViewNames.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridViewNames.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridViewNames.OptionsBehavior.Editable = false;
            this.gridViewNames.OptionsCustomization.AllowFilter = false;
            this.gridViewNames.OptionsCustomization.AllowGroup = false;
            this.gridViewNames.OptionsNavigation.AutoFocusNewRow = true;
            this.gridViewNames.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewNames.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewNames.OptionsView.ShowGroupPanel = false;
            this.gridViewNames.SortInfo.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colNameStatus, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colNameAuthor
            // 
            resources.ApplyResources(this.colNameAuthor, "hn");
            this.colNameAuthor.FieldName = "ValAuthorEx";
            this.colNameAuthor.Name = "hn";
            // 
            // colNameBasionym
            // 
            resources.ApplyResources(this.colNameBasionym, "ho");
            this.colNameBasionym.FieldName = "ValBasionym";
            this.colNameBasionym.Name = "ho";
            // 
            // colNameCreateDate
            // 
            resources.ApplyResources(this.colNameCreateDate, "hp");
            this.colNameCreateDate.FieldName = "ValNameCreateDate";
            this.colNameCreateDate.Name = "hp";
            // 
            // colNameType
            // 
            resources.ApplyResources(this.colNameType, "hq");
            this.colNameType.FieldName = "ValNameType";
            this.colNameType.Name = "hq";
            // 
            // colNameStatus
            // 
            resources.ApplyResources(this.colNameStatus, "hr");
            this.colNameStatus.FieldName = "ValNameStatus";
            this.colNameStatus.Name = "hr";
            this.colNameStatus.OptionsColumn.AllowEdit = false;
            this.colNameStatus.OptionsColumn.ReadOnly = true;
            // 
            // colNameUpdateDate
            // 
            resources.ApplyResources(this.colNameUpdateDate, "hs");
            this.colNameUpdateDate.FieldName = "ValUpdateDate";
            this.colNameUpdateDate.Name = "hs";
            // 
            // headerPanelGroups
            // 
            this.headerPanelGroups.BackColor = global::System.Drawing.SystemColors.Window;
            this.headerPanelGroups.BackColor2 = global::System.Drawing.SystemColors.Control;
            this.headerPanelGroups.BackColorLight2 = false;
            this.headerPanelGroups.Controls.Add(this.lblGroups);
            resources.ApplyResources(this.headerPanelGroups, "ht");
            this.headerPanelGroups.GradientDirection = 90;
            this.headerPanelGroups.Name = "ht";
            // 
            // lblGroups
            // 
            resources.ApplyResources(this.lblGroups, "hu");
            this.lblGroups.BackColor = global::System.Drawing.Color.Transparent;
            this.lblGroups.Name = "hu";
            // 
            // headerPanelNames
            // 
            this.headerPanelNames.BackColor = global::System.Drawing.SystemColors.Window;
            this.headerPanelNames.BackColor2 = global::System.Drawing.SystemColors.Control;
            this.headerPanelNames.BackColorLight2 = false;
            this.headerPanelNames.Controls.Add(this.lblNames);
            resources.ApplyResources(this.headerPanelNames, "hv");
            this.headerPanelNames.GradientDirection = 90;
            this.headerPanelNames.Name = "hv";
            // 
            // lblNames
            // 
            resources.ApplyResources(this.lblNames, "hw");
            this.lblNames.BackColor = global::System.Drawing.Color.Transparent;
            this.lblNames.Name = "hw";
            // 
            // gridGroups
            // 
            this.gridGroups.DataSource = this.bsGroupList;
            resources.ApplyResources(this.gridGroups, "hx");
            this.gridGroups.ExternalRepository = this.persistentRepository;
            this.gridGroups.MainView = this.gridViewGroups;
            this.gridGroups.Name = "hx";
            this.gridGroups.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewGroups});
            // 
            // gridViewGroups
            // 
            this.gridViewGroups.Appearance.Empty.BackColor = ((global::System.Drawing.Color)(resources.GetObject("hy.Appearance.Empty.BackColor")));
            this.gridViewGroups.Appearance.Empty.BackColor2 = ((global::System.Drawing.Color)(resources.GetObject("hy.Appearance.Empty.BackColor2")));
            this.gridViewGroups.Appearance.Empty.GradientMode = ((global::System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("hy.Appearance.Empty.GradientMode")));
            this.gridViewGroups.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewGroups.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridViewGroups.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGroupAuthor,
            this.colGroupBasionym,
            this.colGroupId,
            this.colGroupMark});
            this.gridViewGroups.FocusRectStyle = global::DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewGroups.GridControl = this.gridGroups;
            this.gridViewGroups.Name = "hy";
            this.gridViewGroups.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridViewGroups.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridViewGroups.OptionsBehavior.Editable = false;
            this.gridViewGroups.OptionsCustomization.AllowFilter = false;
            this.gridViewGroups.OptionsCustomization.AllowGroup = false;
            this.gridViewGroups.OptionsNavigation.AutoFocusNewRow = true;
            this.gridViewGroups.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewGroups.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewGroups.OptionsView.ShowGroupPanel = false;
            this.gridViewGroups.SortInfo.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colGroupBasionym, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colGroupAuthor
            // 
            resources.ApplyResources(this.colGroupAuthor, "hz");
            this.colGroupAuthor.FieldName = "ValAuthorEx";
            this.colGroupAuthor.Name = "hz";
            // 
            // colGroupBasionym
            // 
            resources.ApplyResources(this.colGroupBasionym, "ia");
            this.colGroupBasionym.FieldName = "ValBasionym";
            this.colGroupBasionym.Name = "ia";
            this.colGroupBasionym.OptionsColumn.AllowEdit = false;
            this.colGroupBasionym.OptionsColumn.ReadOnly = true;
            // 
            // colGroupId
            // 
            resources.ApplyResources(this.colGroupId, "il");
            this.colGroupId.ColumnEdit = this.repGroupLookup;
            this.colGroupId.FieldName = "ValGroupID";
            this.colGroupId.Name = "il";
            this.colGroupId.OptionsColumn.AllowEdit = false;
            this.colGroupId.OptionsColumn.ReadOnly = true;
            // 
            // colGroupMark
            // 
            this.colGroupMark.AppearanceCell.BackColor = ((global::System.Drawing.Color)(resources.GetObject("ib.AppearanceCell.BackColor")));
            this.colGroupMark.AppearanceCell.Options.HighPriority = true;
            this.colGroupMark.AppearanceCell.Options.UseBackColor = true;
            this.colGroupMark.Name = "ib";
            this.colGroupMark.OptionsColumn.AllowEdit = false;
            this.colGroupMark.OptionsColumn.AllowFocus = false;
            this.colGroupMark.OptionsColumn.AllowMove = false;
            this.colGroupMark.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colGroupMark.OptionsColumn.ReadOnly = true;
            this.colGroupMark.OptionsColumn.ShowCaption = false;
            resources.ApplyResources(this.colGroupMark, "ib");
            // 
            // pnlGroups
            // 
            this.pnlGroups.BorderPadding = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlGroups.Controls.Add(this.gridGroups);
            this.pnlGroups.Controls.Add(this.headerPanelGroups);
            resources.ApplyResources(this.pnlGroups, "ic");
            this.pnlGroups.Name = "ic";
            // 
            // pnlNames
            // 
            this.pnlNames.BorderPadding = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlNames.Controls.Add(this.gridNames);
            this.pnlNames.Controls.Add(this.headerPanelNames);
            resources.ApplyResources(this.pnlNames, "id");
            this.pnlNames.Name = "id";
            // 
            // pnlButtons
            // 
            this.pnlButtons.BorderPadding = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlButtons.BorderStyle = global::System.Windows.Forms.Border3DStyle.Adjust;
            this.pnlButtons.Controls.Add(this.btnGet);
            this.pnlButtons.Controls.Add(this.btnPrint);
            this.pnlButtons.Controls.Add(this.btnNo);
            resources.ApplyResources(this.pnlButtons, "ie");
            this.pnlButtons.Name = "ie";
            // 
            // btnGet
            // 
            resources.ApplyResources(this.btnGet, "io");
            this.btnGet.Name = "io";
            this.btnGet.Click += new global::System.EventHandler(this.OnYesClick);
            // 
            // btnPrint
            // 
            resources.ApplyResources(this.btnPrint, "im");
            this.btnPrint.Name = "im";
            this.btnPrint.Click += new global::System.EventHandler(this.PrintNow);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.lblStatusText,
            this.lblStatusInfo});
            resources.ApplyResources(this.statusStrip, "ig");
            this.statusStrip.Name = "ig";
            // 
            // lblStatusText
            // 
            this.lblStatusText.Name = "ih";
            resources.ApplyResources(this.lblStatusText, "ih");
            this.lblStatusText.Spring = true;
            // 
            // lblStatusInfo
            // 
            resources.ApplyResources(this.lblStatusInfo, "ii");
            this.lblStatusInfo.BackColor = global::System.Drawing.SystemColors.Control;
            this.lblStatusInfo.BorderSides = ((global::System.Windows.Forms.ToolStripStatusLabelBorderSides)((global::System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | global::System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.lblStatusInfo.Name = "ii";
            // 
            // pnlGroupFrame
            // 
            this.pnlGroupFrame.BorderPadding = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlGroupFrame.BorderStyle = global::System.Windows.Forms.Border3DStyle.Adjust;
            this.pnlGroupFrame.Controls.Add(this.pnlGroup);
            resources.ApplyResources(this.pnlGroupFrame, "ip");
            this.pnlGroupFrame.Name = "ip";
            // 
            // pnlGroupsFrame
            // 
            this.pnlGroupsFrame.BorderPadding = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlGroupsFrame.BorderStyle = global::System.Windows.Forms.Border3DStyle.Adjust;
            this.pnlGroupsFrame.Controls.Add(this.pnlGroups);
            resources.ApplyResources(this.pnlGroupsFrame, "iq");
            this.pnlGroupsFrame.Name = "iq";
            // 
            // pnlNamesFrame
            // 
            this.pnlNamesFrame.BorderPadding = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlNamesFrame.BorderStyle = global::System.Windows.Forms.Border3DStyle.Adjust;
            this.pnlNamesFrame.Controls.Add(this.pnlNames);
            resources.ApplyResources(this.pnlNamesFrame, "ir");
            this.pnlNamesFrame.Name = "ir";
            // 
            // GroupDeprecateForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.pnlNamesFrame);
            this.Controls.Add(this.pnlGroupsFrame);
            this.Controls.Add(this.pnlGroupFrame);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.headerPanelWarning);
            this.Controls.Add(this.statusStrip);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupDeprecateForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = global::System.Windows.Forms.SizeGripStyle.Hide;
            ((global::System.ComponentModel.ISupportInitialize)(this.repGroupLookup)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.bsGroupLookup)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.codeDataSet)).EndInit();
            this.headerPanelWarning.ResumeLayout(false);
            this.pnlGroup.ResumeLayout(false);
            this.pnlGroup.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtGroupName.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.bsGroupList)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.taxonSeekDataSet)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridNames)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridViewNames)).EndInit();
            this.headerPanelGroups.ResumeLayout(false);
            this.headerPanelGroups.PerformLayout();
            this.headerPanelNames.ResumeLayout(false);
            this.headerPanelNames.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridGroups)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridViewGroups)).EndInit();
            this.pnlGroups.ResumeLayout(false);
            this.pnlNames.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.pnlGroupFrame.ResumeLayout(false);
            this.pnlGroupsFrame.ResumeLayout(false);
            this.pnlNamesFrame.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// กำหนดรหัสกลุ่มที่จะแสดง
        /// </summary>
        public void SetGroupId(int groupId) {
            // Public entry point that callers use to choose which group the dialog describes; each
            // call replaces all previously loaded data.
            GetGroupId(groupId);
        }

        /// <summary>
        /// แสดงชื่อกลุ่ม กลุ่มที่ใช้ได้ และรายการชื่อที่ใช้ได้ในกลุ่มนี้
        /// </summary>
        private void GetGroupId(int aGroupId) {
            try {
                // Clearing first ensures the lookup below fills a fresh row rather than mixing in
                // rows from an earlier call.
                this.codeDataSet.TaxGroup02View.Clear();
                TaxGroup02ViewRow tax = codeDataSet.TaxGroup02View.NewRow();
                tax.ValGroupID = aGroupId;
                // tax carries the id as the key and is read back afterwards for its name and tree,
                // so the lookup is expected to fill it.
                DataTableRules.LookupData(DbConfig.DbSettings, this.codeDataSet.TaxGroup02View, aGroupId, tax);
                txtGroupName.EditValue = tax.ValGroupNameEx;
                // An empty tree means no related groups are searched, and the list stays empty
                // after the clear below.
                String taxGroupTree = Field.ToString(tax.ValGroupTree);
                // Removes the looked-up row so the list shows only the search results.
                this.codeDataSet.TaxGroup02View.Clear();
                if(!String.IsNullOrEmpty(taxGroupTree)) {
                    tax = codeDataSet.TaxGroup02View.NewRow();
                    // The tree is turned into a LIKE-style criterion and combined with status 0,
                    // so matching groups share the tree and are active.
                    tax.ValGroupTree = Field.LikeValue(taxGroupTree);
                    tax.ValGroupStatus = 0;
                    DataSetRules.SeekDataDirect(DbConfig.DbSettings, this.codeDataSet.TaxGroup02View, tax, null);
                }
                // For example, with aGroupId 42 the filter reads "<id column><>42 AND <status
                // column>=0". This hides the group itself and any non-zero status row. Column
                // names come from the table, so renames stay in step.
                this.bsGroupList.Filter = this.codeDataSet.TaxGroup02View.ColGroupID.ColumnName + "<>" + aGroupId
                + " AND " + this.codeDataSet.TaxGroup02View.ColGroupStatus.ColumnName + "=0";
                // Clears all tables in the names dataset before the new search.
                this.taxonSeekDataSet.Clear();
                TaxonName01ViewRow taxonName = taxonSeekDataSet.TaxonName01View.NewRow();
                taxonName.ValGroupID = aGroupId;
                taxonName.ValNameStatus = 0;
                DataSetRules.SeekDataDirect(DbConfig.DbSettings, taxonSeekDataSet.TaxonName01View, taxonName, null);
                // With no status-0 names under the group id, the search is retried with the group
                // criterion set to DBNull and the id placed in the infra-group field instead.
                if(taxonSeekDataSet.TaxonName01View.Count == 0) { // ไม่พบ
                    taxonName.ValGroupID = DBNull.Value;
                    taxonName.ValInfraGroupID = aGroupId;
                    taxonName.ValNameStatus = 0;
                    DataSetRules.SeekDataDirect(DbConfig.DbSettings, taxonSeekDataSet.TaxonName01View, taxonName, null);
                }
                // Confirming is allowed only when both searches return no names; any usable name
                // under the group disables btnGet.
                btnGet.Enabled = (taxonSeekDataSet.TaxonName01View.Count == 0);
            } catch(Exception ex) {
                // On failure the error is logged and shown in the status strip. The form stays
                // open with whatever was loaded before the exception.
                Logger.LogError(ex);
                this.ShowMessage(PanelMessageType.SystemError, Strings.GETERROR, ex.ToString());
            }
        }

        private void PrintNow(object sender, EventArgs e) {
            // Prints the groups grid and then the names grid as one job. The system name is the
            // title, and the group label plus the group name form the heading.
            XtraPrinting.PrintComponent(new DevExpress.XtraPrinting.IPrintable[] { this.gridGroups, this.gridNames }, SysConfig.Value.SystemName, this.lblGroup.Text + " " + this.txtGroupName.Text, this, false);
        }

        /// <summary>
        /// แสดงข้อความในแถบสถานะ
        /// </summary>
        public override void ShowMessage(PanelMessageType type, String text, String info) {
            // Routes every message to this form's own status strip labels, with
            // Strings.SYSTEMERROR passed along to the base handler.
            base.ShowMessage(lblStatusText, lblStatusInfo, type, text, info, Strings.SYSTEMERROR);
        }
    }
}
