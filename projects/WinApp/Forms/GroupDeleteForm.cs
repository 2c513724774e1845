/*
 * Shows one group, chosen by id, in a modal dialog and prints what it shows. OnLoad fills the rank
 * table, which the rank column of the group grid uses as its lookup source. A caller must then
 * call SetGroupId. That loads the group's name and tree rows into codeDataSet, and the taxon names
 * that reference the group into taxonSeekDataSet. OK prints both grids as one job. Cancel returns
 * DialogResult.No, and Escape, when the form is modal, returns DialogResult.Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Caltevan.Common;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using Caltevan.XtraEditors;


namespace WinApp.Forms
{
    public class GroupDeleteForm : BaseForm
    {
        private Caltevan.Windows.Forms.HeaderPanel optionHeaderPanel;
        private System.Windows.Forms.Label groupNameLabel;
        private Caltevan.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Label optionLabel;
        private System.Windows.Forms.Button cancelButton;
        private DevExpress.XtraEditors.TextEdit groupNameTextEdit;
        private Caltevan.Windows.Forms.Action printAction;
        private System.Windows.Forms.BindingSource groupTreeBindingSource;
        /// <summary>
        /// Holds TaxRankTable, the source for the rank lookup, and TaxGroup02View, the source for
        /// safeGridControl through groupTreeBindingSource.
        /// </summary>
        private CodeDataSet codeDataSet;
        /// <summary>
        /// Holds TaxonName01View, the rows that taxonNameGridControl displays.
        /// </summary>
        private TaxonSeekDataSet taxonSeekDataSet;
        private DevExpress.XtraGrid.GridControl taxonNameGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView taxonNameGridView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn idGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn rnameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn code1GridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn code2GridColumn;
        private Caltevan.Windows.Forms.HeaderPanel taxonNameHeaderPanel;
        private System.Windows.Forms.Label label4;
        private Caltevan.Windows.Forms.HeaderPanel safeHeaderPanel;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraGrid.GridControl safeGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView safeGridView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private Caltevan.Windows.Forms.Panel safeGridControl2;
        private Caltevan.Windows.Forms.Panel safeGridControl1;
        private Caltevan.Windows.Forms.Panel taxonGridControl1;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusMessageLabel;
        private System.Windows.Forms.ToolStripStatusLabel editMessageLabel;
        /// <summary>
        /// Shows ValGroupRank as the matching ValRankNameEx row from rankBindingSource, so it shows
        /// names only after OnLoad fills TaxRankTable.
        /// </summary>
        private RepositoryItemLookDynEdit repositoryItemLookDynEdit;
        private System.Windows.Forms.BindingSource rankBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn groupIDGridColumn;
        private System.Windows.Forms.Button okButton;
        private Caltevan.Windows.Forms.Panel groupNamePanel;
        private Caltevan.Windows.Forms.Panel contentPanel;
        private Caltevan.Windows.Forms.Panel taxonGridControl2;
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository;
        private System.ComponentModel.IContainer components;

        public GroupDeleteForm()
        {
            InitializeComponent();

            // The scaling call gets the form's controls and, in a second call, the components
            // container, which owns persistentRepository and its editor.
            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, components);

            // Removes every colon from the label, so "Group:" becomes "Group".
            groupNameLabel.Text = groupNameLabel.Text.Replace(":", string.Empty);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // One row height is computed once and applied to every grid under the form.
            int rowHeight = Utility.CalcGridRowHeight();
            Utility.SetGridRowHeightAll(this, rowHeight);

            DataSetRules.FillDataDirect(DbConfig.DbSettings, codeDataSet, codeDataSet.TaxRankTable, null);
            // Changing Width raises a resize and relayout after the controls and data are loaded.
            Width += 1;
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout nesting: safeGridControl2 holds the group-tree grid under taxonNameHeaderPanel,
        /// and safeGridControl1 holds the taxon-name grid under safeHeaderPanel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupDeleteForm));
            this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.repositoryItemLookDynEdit = new RepositoryItemLookDynEdit();
            this.rankBindingSource = new BindingSource(this.components);
            this.codeDataSet = new CodeDataSet();
            this.optionHeaderPanel = new HeaderPanel();
            this.groupNameLabel = new Label();
            this.cancelButton = new Button();
            this.topPanel = new Caltevan.Windows.Forms.Panel();
            this.groupNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.optionLabel = new Label();
            this.groupTreeBindingSource = new BindingSource(this.components);
            this.printAction = new Caltevan.Windows.Forms.Action(this.components);
            this.taxonSeekDataSet = new TaxonSeekDataSet();
            this.taxonNameGridControl = new DevExpress.XtraGrid.GridControl();
            this.taxonNameGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.idGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rnameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.code1GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.code2GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.taxonNameHeaderPanel = new Caltevan.Windows.Forms.HeaderPanel();
            this.label4 = new Label();
            this.safeHeaderPanel = new Caltevan.Windows.Forms.HeaderPanel();
            this.label3 = new Label();
            this.safeGridControl = new DevExpress.XtraGrid.GridControl();
            this.safeGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupIDGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.safeGridControl2 = new Caltevan.Windows.Forms.Panel();
            this.safeGridControl1 = new Caltevan.Windows.Forms.Panel();
            this.taxonGridControl1 = new Caltevan.Windows.Forms.Panel();
            this.okButton = new Button();
            this.statusStrip = new StatusStrip();
            this.statusMessageLabel = new ToolStripStatusLabel();
            this.editMessageLabel = new ToolStripStatusLabel();
            this.groupNamePanel = new Caltevan.Windows.Forms.Panel();
            this.contentPanel = new Caltevan.Windows.Forms.Panel();
            this.taxonGridControl2 = new Caltevan.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookDynEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rankBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDataSet)).BeginInit();
            this.optionHeaderPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTreeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.taxonSeekDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.taxonNameGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.taxonNameGridView)).BeginInit();
            this.taxonNameHeaderPanel.SuspendLayout();
            this.safeHeaderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.safeGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.safeGridView)).BeginInit();
            this.safeGridControl2.SuspendLayout();
            this.safeGridControl1.SuspendLayout();
            this.taxonGridControl1.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.groupNamePanel.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.taxonGridControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // persistentRepository
            // 
            this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookDynEdit});
            // 
            // repositoryItemLookDynEdit
            // 
            resources.ApplyResources(this.repositoryItemLookDynEdit, "repositoryItemLookDynEdit");
            this.repositoryItemLookDynEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookDynEdit.Buttons"))))})
            ;
            this.repositoryItemLookDynEdit.DataSource = this.rankBindingSource;
            this.repositoryItemLookDynEdit.DisplayMember = "ValRankNameEx";
            this.repositoryItemLookDynEdit.Name = "repositoryItemLookDynEdit";
            this.repositoryItemLookDynEdit.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
            this.repositoryItemLookDynEdit.ShowHeader = false;
            this.repositoryItemLookDynEdit.ValueMember = "ValRank";
            // 
            // rankBindingSource
            // 
            this.rankBindingSource.DataMember = "TaxRankTable";
            this.rankBindingSource.DataSource = this.codeDataSet;
            // 
            // codeDataSet
            // 
            this.codeDataSet.DataSetName = "CodeDataSet";
            this.codeDataSet.EnforceConstraints = false;
            this.codeDataSet.Locale = new System.Globalization.CultureInfo("ja-JP");
            this.codeDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // optionHeaderPanel
            // 
            this.optionHeaderPanel.BackColor = System.Drawing.SystemColors.Info;
            this.optionHeaderPanel.BackColor2 = System.Drawing.SystemColors.Info;
            this.optionHeaderPanel.BackColorLight = false;
            this.optionHeaderPanel.BackColorLight2 = false;
            this.optionHeaderPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.optionHeaderPanel.Controls.Add(this.groupNameLabel);
            resources.ApplyResources(this.optionHeaderPanel, "optionHeaderPanel");
            this.optionHeaderPanel.Name = "optionHeaderPanel";
            // 
            // groupNameLabel
            // 
            resources.ApplyResources(this.groupNameLabel, "groupNameLabel");
            this.groupNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.groupNameLabel.Name = "groupNameLabel";
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // topPanel
            // 
            this.topPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.topPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.topPanel.Controls.Add(this.groupNameTextEdit);
            this.topPanel.Controls.Add(this.optionLabel);
            resources.ApplyResources(this.topPanel, "topPanel");
            this.topPanel.Name = "topPanel";
            // 
            // groupNameTextEdit
            // 
            resources.ApplyResources(this.groupNameTextEdit, "groupNameTextEdit");
            this.groupNameTextEdit.Name = "groupNameTextEdit";
            this.groupNameTextEdit.Properties.AllowFocused = false;
            this.groupNameTextEdit.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupNameTextEdit.Properties.Appearance.BackColor")));
            this.groupNameTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.groupNameTextEdit.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("groupNameTextEdit.Properties.AppearanceDisabled.BackColor")));
            this.groupNameTextEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.groupNameTextEdit.Properties.ReadOnly = true;
            this.groupNameTextEdit.TabStop = false;
            // 
            // optionLabel
            // 
            resources.ApplyResources(this.optionLabel, "optionLabel");
            this.optionLabel.Name = "optionLabel";
            // 
            // groupTreeBindingSource
            // 
            this.groupTreeBindingSource.AllowNew = false;
            this.groupTreeBindingSource.DataMember = "TaxGroup02View";
            this.groupTreeBindingSource.DataSource = this.codeDataSet;
            // 
            // printAction
            // 
            this.printAction.Checked = false;
            this.printAction.Enabled = true;
            this.printAction.Hint = null;
            this.printAction.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.printAction, "printAction");
            this.printAction.Visible = true;
            // 
            // taxonSeekDataSet
            // 
            this.taxonSeekDataSet.DataSetName = "TaxonSeekDataSet";
            this.taxonSeekDataSet.EnforceConstraints = false;
            this.taxonSeekDataSet.Locale = new System.Globalization.CultureInfo("ja-JP");
            this.taxonSeekDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // taxonNameGridControl
            // 
            resources.ApplyResources(this.taxonNameGridControl, "taxonNameGridControl");
            this.taxonNameGridControl.DataSource = this.taxonSeekDataSet;
            this.taxonNameGridControl.MainView = this.taxonNameGridView;
            this.taxonNameGridControl.Name = "taxonNameGridControl";
            this.taxonNameGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.taxonNameGridView});
            // 
            // taxonNameGridView
            // 
            this.taxonNameGridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("taxonNameGridView.Appearance.Empty.BackColor")));
            this.taxonNameGridView.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("taxonNameGridView.Appearance.Empty.BackColor2")));
            this.taxonNameGridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("taxonNameGridView.Appearance.Empty.GradientMode")));
            this.taxonNameGridView.Appearance.Empty.Options.UseBackColor = true;
            this.taxonNameGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.taxonNameGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn15,
            this.idGridColumn,
            this.nameGridColumn,
            this.rnameGridColumn,
            this.code1GridColumn,
            this.code2GridColumn});
            this.taxonNameGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.taxonNameGridView.GridControl = this.taxonNameGridControl;
            this.taxonNameGridView.Name = "taxonNameGridView";
            this.taxonNameGridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.taxonNameGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.taxonNameGridView.OptionsBehavior.Editable = false;
            this.taxonNameGridView.OptionsCustomization.AllowFilter = false;
            this.taxonNameGridView.OptionsCustomization.AllowGroup = false;
            this.taxonNameGridView.OptionsNavigation.AutoFocusNewRow = true;
            this.taxonNameGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.taxonNameGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.taxonNameGridView.OptionsView.ShowGroupPanel = false;
            this.taxonNameGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.code1GridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumn15
            // 
            resources.ApplyResources(this.gridColumn15, "gridColumn15");
            this.gridColumn15.FieldName = "ValTaxonID";
            this.gridColumn15.Name = "gridColumn15";
            // 
            // idGridColumn
            // 
            resources.ApplyResources(this.idGridColumn, "idGridColumn");
            this.idGridColumn.FieldName = "ValGroupID";
            this.idGridColumn.Name = "idGridColumn";
            // 
            // nameGridColumn
            // 
            resources.ApplyResources(this.nameGridColumn, "nameGridColumn");
            this.nameGridColumn.FieldName = "ValGroupName";
            this.nameGridColumn.Name = "nameGridColumn";
            // 
            // rnameGridColumn
            // 
            resources.ApplyResources(this.rnameGridColumn, "rnameGridColumn");
            this.rnameGridColumn.FieldName = "ValGroupRName";
            this.rnameGridColumn.Name = "rnameGridColumn";
            // 
            // code1GridColumn
            // 
            resources.ApplyResources(this.code1GridColumn, "code1GridColumn");
            this.code1GridColumn.FieldName = "ValCCode1";
            this.code1GridColumn.Name = "code1GridColumn";
            this.code1GridColumn.OptionsColumn.AllowEdit = false;
            this.code1GridColumn.OptionsColumn.ReadOnly = true;
            // 
            // code2GridColumn
            // 
            resources.ApplyResources(this.code2GridColumn, "code2GridColumn");
            this.code2GridColumn.FieldName = "ValCCode2";
            this.code2GridColumn.Name = "code2GridColumn";
            // 
            // taxonNameHeaderPanel
            // 
            this.taxonNameHeaderPanel.BackColor = System.Drawing.SystemColors.Window;
            this.taxonNameHeaderPanel.BackColor2 = System.Drawing.SystemColors.Control;
            this.taxonNameHeaderPanel.BackColorLight2 = false;
            this.taxonNameHeaderPanel.Controls.Add(this.label4);
            resources.ApplyResources(this.taxonNameHeaderPanel, "taxonNameHeaderPanel");
            this.taxonNameHeaderPanel.GradientDirection = 90;
            this.taxonNameHeaderPanel.Name = "taxonNameHeaderPanel";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // safeHeaderPanel
            // 
            this.safeHeaderPanel.BackColor = System.Drawing.SystemColors.Window;
            this.safeHeaderPanel.BackColor2 = System.Drawing.SystemColors.Control;
            this.safeHeaderPanel.BackColorLight2 = false;
            this.safeHeaderPanel.Controls.Add(this.label3);
            resources.ApplyResources(this.safeHeaderPanel, "safeHeaderPanel");
            this.safeHeaderPanel.GradientDirection = 90;
            this.safeHeaderPanel.Name = "safeHeaderPanel";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // safeGridControl
            // 
            this.safeGridControl.DataSource = this.groupTreeBindingSource;
            resources.ApplyResources(this.safeGridControl, "safeGridControl");
            this.safeGridControl.ExternalRepository = this.persistentRepository;
            this.safeGridControl.MainView = this.safeGridView;
            this.safeGridControl.Name = "safeGridControl";
            this.safeGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.safeGridView});
            // 
            // safeGridView
            // 
            this.safeGridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("safeGridView.Appearance.Empty.BackColor")));
            this.safeGridView.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("safeGridView.Appearance.Empty.BackColor2")));
            this.safeGridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("safeGridView.Appearance.Empty.GradientMode")));
            this.safeGridView.Appearance.Empty.Options.UseBackColor = true;
            this.safeGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.safeGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn27,
            this.gridColumn7,
            this.groupIDGridColumn,
            this.gridColumn25});
            this.safeGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.safeGridView.GridControl = this.safeGridControl;
            this.safeGridView.Name = "safeGridView";
            this.safeGridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.safeGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.safeGridView.OptionsBehavior.Editable = false;
            this.safeGridView.OptionsCustomization.AllowFilter = false;
            this.safeGridView.OptionsCustomization.AllowGroup = false;
            this.safeGridView.OptionsNavigation.AutoFocusNewRow = true;
            this.safeGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.safeGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.safeGridView.OptionsView.ShowGroupPanel = false;
            this.safeGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn7, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumn27
            // 
            resources.ApplyResources(this.gridColumn27, "gridColumn27");
            this.gridColumn27.FieldName = "ValGroupNameEx";
            this.gridColumn27.Name = "gridColumn27";
            // 
            // groupIDGridColumn
            // 
            resources.ApplyResources(this.groupIDGridColumn, "groupIDGridColumn");
            this.groupIDGridColumn.ColumnEdit = this.repositoryItemLookDynEdit;
            this.groupIDGridColumn.FieldName = "ValGroupRank";
            this.groupIDGridColumn.Name = "groupIDGridColumn";
            this.groupIDGridColumn.OptionsColumn.AllowEdit = false;
            this.groupIDGridColumn.OptionsColumn.ReadOnly = true;
            // 
            // gridColumn7
            // 
            resources.ApplyResources(this.gridColumn7, "gridColumn7");
            this.gridColumn7.FieldName = "ValGroupTree";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.OptionsColumn.ReadOnly = true;
            // 
            // gridColumn25
            // 
            this.gridColumn25.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("gridColumn25.AppearanceCell.BackColor")));
            this.gridColumn25.AppearanceCell.Options.HighPriority = true;
            this.gridColumn25.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.OptionsColumn.AllowEdit = false;
            this.gridColumn25.OptionsColumn.AllowFocus = false;
            this.gridColumn25.OptionsColumn.AllowMove = false;
            this.gridColumn25.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn25.OptionsColumn.ReadOnly = true;
            this.gridColumn25.OptionsColumn.ShowCaption = false;
            resources.ApplyResources(this.gridColumn25, "gridColumn25");
            // 
            // safeGridControl2
            // 
            this.safeGridControl2.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.safeGridControl2.Controls.Add(this.safeGridControl);
            this.safeGridControl2.Controls.Add(this.taxonNameHeaderPanel);
            resources.ApplyResources(this.safeGridControl2, "safeGridControl2");
            this.safeGridControl2.Name = "safeGridControl2";
            // 
            // safeGridControl1
            // 
            this.safeGridControl1.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.safeGridControl1.Controls.Add(this.taxonNameGridControl);
            this.safeGridControl1.Controls.Add(this.safeHeaderPanel);
            resources.ApplyResources(this.safeGridControl1, "safeGridControl1");
            this.safeGridControl1.Name = "safeGridControl1";
            // 
            // taxonGridControl1
            // 
            this.taxonGridControl1.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.taxonGridControl1.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.taxonGridControl1.Controls.Add(this.okButton);
            this.taxonGridControl1.Controls.Add(this.cancelButton);
            resources.ApplyResources(this.taxonGridControl1, "taxonGridControl1");
            this.taxonGridControl1.Name = "taxonGridControl1";
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusMessageLabel,
            this.editMessageLabel});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // statusMessageLabel
            // 
            this.statusMessageLabel.Name = "statusMessageLabel";
            resources.ApplyResources(this.statusMessageLabel, "statusMessageLabel");
            this.statusMessageLabel.Spring = true;
            // 
            // editMessageLabel
            // 
            resources.ApplyResources(this.editMessageLabel, "editMessageLabel");
            this.editMessageLabel.BackColor = System.Drawing.SystemColors.Control;
            this.editMessageLabel.BorderSides = ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Right;
            this.editMessageLabel.Name = "editMessageLabel";
            // 
            // groupNamePanel
            // 
            this.groupNamePanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.groupNamePanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.groupNamePanel.Controls.Add(this.topPanel);
            resources.ApplyResources(this.groupNamePanel, "groupNamePanel");
            this.groupNamePanel.Name = "groupNamePanel";
            // 
            // contentPanel
            // 
            this.contentPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.contentPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.contentPanel.Controls.Add(this.safeGridControl2);
            resources.ApplyResources(this.contentPanel, "contentPanel");
            this.contentPanel.Name = "contentPanel";
            // 
            // taxonGridControl2
            // 
            this.taxonGridControl2.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.taxonGridControl2.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.taxonGridControl2.Controls.Add(this.safeGridControl1);
            resources.ApplyResources(this.taxonGridControl2, "taxonGridControl2");
            this.taxonGridControl2.Name = "taxonGridControl2";
            // 
            // GroupDeleteForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.taxonGridControl2);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.groupNamePanel);
            this.Controls.Add(this.taxonGridControl1);
            this.Controls.Add(this.optionHeaderPanel);
            this.Controls.Add(this.statusStrip);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupDeleteForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookDynEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rankBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDataSet)).EndInit();
            this.optionHeaderPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTreeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.taxonSeekDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.taxonNameGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.taxonNameGridView)).EndInit();
            this.taxonNameHeaderPanel.ResumeLayout(false);
            this.taxonNameHeaderPanel.PerformLayout();
            this.safeHeaderPanel.ResumeLayout(false);
            this.safeHeaderPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.safeGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.safeGridView)).EndInit();
            this.safeGridControl2.ResumeLayout(false);
            this.safeGridControl1.ResumeLayout(false);
            this.taxonGridControl1.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.groupNamePanel.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.taxonGridControl2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Event Handler
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Cancel gives No, not Cancel, so a caller can tell this button apart from the Escape
            // key.
            DialogResult = DialogResult.No;
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form only when it is shown modally. Returning true marks the key
            // as handled, and every other key goes to the base class.
            if ((keyData == Keys.Escape) && (Modal))
            {
                DialogResult = DialogResult.Cancel;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Must be called before the grids show anything, since OnLoad loads only the rank table.
        /// </summary>
        public void SetGroupId(int groupId)
        {
            SetGroupInfo(groupId);
        }

        private void SetGroupInfo(int groupId)
        {
            try
            {
                // The first lookup uses the id alone to get the group's display name and tree
                // value.
                codeDataSet.TaxGroup02View.Clear();
                var taxGroup02Row = codeDataSet.TaxGroup02View.NewRow();
                taxGroup02Row.ValGroupID = groupId;
                DataTableRules.LookupData(DbConfig.DbSettings, codeDataSet.TaxGroup02View, groupId, taxGroup02Row);
                groupNameTextEdit.EditValue = taxGroup02Row.ValGroupNameEx;

                string groupTree = Field.ToString(taxGroup02Row.ValGroupTree);

                codeDataSet.TaxGroup02View.Clear();
                // An empty tree value skips the seek, which leaves TaxGroup02View empty.
                if (string.IsNullOrEmpty(groupTree) == false)
                {
                    taxGroup02Row = codeDataSet.TaxGroup02View.NewRow();
                    // The tree value becomes the pattern from Field.LikeValue, so the seek matches
                    // rows by tree.
                    taxGroup02Row.ValGroupTree = Field.LikeValue(groupTree);
                    DataSetRules.SeekDataDirect(DbConfig.DbSettings, codeDataSet.TaxGroup02View, taxGroup02Row, null);
                }

                // Of the rows found, only the one with this id is shown. For groupId 42 the filter
                // reads "<ColGroupID name> = 42".
                groupTreeBindingSource.Filter = codeDataSet.TaxGroup02View.ColGroupID.ColumnName + " = " + groupId.ToString();

                taxonSeekDataSet.Clear();
                var taxonNameRow = taxonSeekDataSet.TaxonName01View.NewRow();
                taxonNameRow.ValGroupID = groupId;
                DataSetRules.SeekDataDirect(DbConfig.DbSettings, taxonSeekDataSet.TaxonName01View, taxonNameRow, null);
                // If no taxon name has this group as ValGroupID, the same row is seeked again with
                // ValGroupID set to DBNull.Value and groupId in ValInfraGroupID.
                if (taxonSeekDataSet.TaxonName01View.Count == 0)
                {
                    taxonNameRow.ValGroupID = DBNull.Value;
                    taxonNameRow.ValInfraGroupID = groupId;
                    DataSetRules.SeekDataDirect(DbConfig.DbSettings, taxonSeekDataSet.TaxonName01View, taxonNameRow, null);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and shown in the status strip. The form stays open with
                // whatever rows had loaded.
                Logger.LogError(ex);
                ShowMessage(PanelMessageType.Error, Strings.GETERROR, ex.ToString());
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // The print title joins the two texts with "--". For example, "A" and "B" become
            // "A--B".
            XtraPrinting.PrintComponent(new IPrintable[] { safeGridControl, taxonNameGridControl }, SysConfig.Value.SystemName,
                optionLabel.Text + "--" + groupNameTextEdit.Text, this, false);
        }

        public override void ShowMessage(PanelMessageType type, string text, string info)
        {
            // Routes every message to the two status-strip labels, with Strings.SYSTEMERROR passed
            // as the last argument.
            ShowMessage(statusMessageLabel, editMessageLabel, type, text, info, Strings.SYSTEMERROR);
        }
    }
}
