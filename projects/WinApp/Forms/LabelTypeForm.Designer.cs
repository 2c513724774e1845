namespace WinApp.Forms
{
    partial class LabelTypeForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabelTypeForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemGroupLookDynEdit = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.bindingSourceGroup = new System.Windows.Forms.BindingSource(this.components);
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoExEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.colTemplate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit1 = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
            this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.repositoryItemReportLookDynEditDataLayout = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.bindingSourceReportLookDynEditdata = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemReadOnlyTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemReportFieldsList = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.reportFieldsList = new FieldListPopup();
            this.repositoryItemUsageType = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.colLabelFile = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFields = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReport = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataFile = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUsageType = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.headerPanel1.SuspendLayout();
            this.pnlMain2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGroupLookDynEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemReportLookDynEditDataLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceReportLookDynEditdata)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemReadOnlyTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemReportFieldsList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportFieldsList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemUsageType)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSubHeading
            // 
            resources.ApplyResources(this.lblSubHeading, StringResources.GetString(116685577));
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.bsCode;
            this.gridControl.ExternalRepository = this.persistentRepository;
            // 
            // gridView
            // 
            this.gridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116685065))));
            this.gridView.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116685091))));
            this.gridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringResources.GetString(116685140))));
            this.gridView.Appearance.Empty.Options.UseBackColor = true;
            this.gridView.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116685195))));
            this.gridView.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116685246))));
            this.gridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringResources.GetString(116685292))));
            this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGroup,
            this.colReport,
            this.colCode,
            this.colName,
            this.colDescription,
            this.colFields,
            this.colTemplate,
            this.colLabelFile,
            this.colUsageType,
            this.colDataFile});
            this.gridView.GroupCount = 1;
            resources.ApplyResources(this.gridView, StringResources.GetString(116685589));
            this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsDetail.EnableMasterViewMode = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupedColumns = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colGroup, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colCode, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // bsCode
            // 
            this.bsCode.DataMember = StringResources.GetString(116710427);
            this.bsCode.DataSource = this.dsCode;
            // 
            // pnlMain2
            // 
            this.pnlMain2.Controls.Add(this.reportFieldsList);
            this.pnlMain2.Controls.SetChildIndex(this.reportFieldsList, 0);
            this.pnlMain2.Controls.SetChildIndex(this.gridControl, 0);
            // 
            // colCode
            // 
            resources.ApplyResources(this.colCode, StringResources.GetString(116710443));
            this.colCode.FieldName = StringResources.GetString(116710452);
            this.colCode.Name = StringResources.GetString(116710443);
            // 
            // colGroup
            // 
            resources.ApplyResources(this.colGroup, StringResources.GetString(116683600));
            this.colGroup.ColumnEdit = this.repositoryItemGroupLookDynEdit;
            this.colGroup.FieldName = StringResources.GetString(116683644);
            this.colGroup.Name = StringResources.GetString(116683600);
            // 
            // repositoryItemGroupLookDynEdit
            // 
            resources.ApplyResources(this.repositoryItemGroupLookDynEdit, StringResources.GetString(116683737));
            this.repositoryItemGroupLookDynEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116683755)))))});
            this.repositoryItemGroupLookDynEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116683277)), resources.GetString(StringResources.GetString(116683287)), ((int)(resources.GetObject(StringResources.GetString(116683320)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116683357)))), resources.GetString(StringResources.GetString(116683366)), ((bool)(resources.GetObject(StringResources.GetString(116683403)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116683436)))))});
            this.repositoryItemGroupLookDynEdit.DataSource = this.bindingSourceGroup;
            this.repositoryItemGroupLookDynEdit.DisplayMember = StringResources.GetString(116683724);
            this.repositoryItemGroupLookDynEdit.Name = StringResources.GetString(116683737);
            this.repositoryItemGroupLookDynEdit.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repositoryItemGroupLookDynEdit.ShowHeader = false;
            this.repositoryItemGroupLookDynEdit.ValueMember = StringResources.GetString(116683644);
            // 
            // bindingSourceGroup
            // 
            this.bindingSourceGroup.DataMember = StringResources.GetString(116684144);
            this.bindingSourceGroup.DataSource = this.dsCode;
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, StringResources.GetString(116710468));
            this.colName.FieldName = StringResources.GetString(116710481);
            this.colName.Name = StringResources.GetString(116710468);
            // 
            // colDescription
            // 
            resources.ApplyResources(this.colDescription, StringResources.GetString(116710497));
            this.colDescription.ColumnEdit = this.repositoryItemMemoExEdit;
            this.colDescription.FieldName = StringResources.GetString(116710541);
            this.colDescription.Name = StringResources.GetString(116710497);
            // 
            // repositoryItemMemoExEdit
            // 
            this.repositoryItemMemoExEdit.AcceptsReturn = false;
            this.repositoryItemMemoExEdit.AcceptsTab = false;
            resources.ApplyResources(this.repositoryItemMemoExEdit, StringResources.GetString(116674645));
            this.repositoryItemMemoExEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116674663)))))});
            this.repositoryItemMemoExEdit.Name = StringResources.GetString(116674645);
            this.repositoryItemMemoExEdit.PopupFormSize = new System.Drawing.Size(600, 200);
            this.repositoryItemMemoExEdit.ShowIcon = false;
            // 
            // colTemplate
            // 
            resources.ApplyResources(this.colTemplate, StringResources.GetString(116710556));
            this.colTemplate.ColumnEdit = this.repositoryItemButtonEdit1;
            this.colTemplate.FieldName = StringResources.GetString(116710569);
            this.colTemplate.Name = StringResources.GetString(116710556);
            // 
            // repositoryItemButtonEdit1
            // 
            resources.ApplyResources(this.repositoryItemButtonEdit1, StringResources.GetString(116710585));
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116710599)))), resources.GetString(StringResources.GetString(116710629)), ((int)(resources.GetObject(StringResources.GetString(116711178)))), ((bool)(resources.GetObject(StringResources.GetString(116711211)))), ((bool)(resources.GetObject(StringResources.GetString(116711240)))), ((bool)(resources.GetObject(StringResources.GetString(116711273)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116711310)))), ImageResources.InfoButton(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString(StringResources.GetString(116711343)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116711372)))))});
            this.repositoryItemButtonEdit1.Name = StringResources.GetString(116710585);
            // 
            // persistentRepository
            // 
            this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemGroupLookDynEdit,
            this.repositoryItemMemoExEdit,
            this.repositoryItemReportLookDynEditDataLayout,
            this.repositoryItemReadOnlyTextEdit,
            this.repositoryItemReportFieldsList,
            this.repositoryItemUsageType,
            this.repositoryItemButtonEdit1});
            // 
            // repositoryItemReportLookDynEditDataLayout
            // 
            resources.ApplyResources(this.repositoryItemReportLookDynEditDataLayout, StringResources.GetString(116711405));
            this.repositoryItemReportLookDynEditDataLayout.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116711421)))))});
            this.repositoryItemReportLookDynEditDataLayout.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116710917)), resources.GetString(StringResources.GetString(116710957)), ((int)(resources.GetObject(StringResources.GetString(116710964)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116711007)))), resources.GetString(StringResources.GetString(116711014)), ((bool)(resources.GetObject(StringResources.GetString(116711049)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116711056))))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116711099)), resources.GetString(StringResources.GetString(116711106)), ((int)(resources.GetObject(StringResources.GetString(116711141)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116707596)))), resources.GetString(StringResources.GetString(116707606)), ((bool)(resources.GetObject(StringResources.GetString(116707640)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116707650))))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116707684)), resources.GetString(StringResources.GetString(116707726)), ((int)(resources.GetObject(StringResources.GetString(116707728)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116707770)))), resources.GetString(StringResources.GetString(116707804)), ((bool)(resources.GetObject(StringResources.GetString(116707814)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116707336)))))});
            this.repositoryItemReportLookDynEditDataLayout.DataSource = this.bindingSourceReportLookDynEditdata;
            this.repositoryItemReportLookDynEditDataLayout.DisplayMember = StringResources.GetString(116707346);
            this.repositoryItemReportLookDynEditDataLayout.DropDownRows = 18;
            this.repositoryItemReportLookDynEditDataLayout.Name = StringResources.GetString(116711405);
            this.repositoryItemReportLookDynEditDataLayout.PopupWidth = 500;
            this.repositoryItemReportLookDynEditDataLayout.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repositoryItemReportLookDynEditDataLayout.ValueMember = StringResources.GetString(116707389);
            // 
            // bindingSourceReportLookDynEditdata
            // 
            this.bindingSourceReportLookDynEditdata.DataMember = StringResources.GetString(116707378);
            this.bindingSourceReportLookDynEditdata.DataSource = this.dsCode;
            // 
            // repositoryItemReadOnlyTextEdit
            // 
            this.repositoryItemReadOnlyTextEdit.AllowFocused = false;
            this.repositoryItemReadOnlyTextEdit.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116707393))));
            this.repositoryItemReadOnlyTextEdit.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.repositoryItemReadOnlyTextEdit, StringResources.GetString(116707454));
            this.repositoryItemReadOnlyTextEdit.Name = StringResources.GetString(116707454);
            this.repositoryItemReadOnlyTextEdit.ReadOnly = true;
            // 
            // repositoryItemReportFieldsList
            // 
            resources.ApplyResources(this.repositoryItemReportFieldsList, StringResources.GetString(116707464));
            this.repositoryItemReportFieldsList.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116707477)))))});
            this.repositoryItemReportFieldsList.CloseOnLostFocus = false;
            this.repositoryItemReportFieldsList.CloseOnOuterMouseClick = false;
            this.repositoryItemReportFieldsList.Name = StringResources.GetString(116707464);
            this.repositoryItemReportFieldsList.PopupControl = this.reportFieldsList;
            this.repositoryItemReportFieldsList.PopupFormMinSize = new System.Drawing.Size(490, 360);
            this.repositoryItemReportFieldsList.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repositoryItemReportFieldsList.ShowPopupCloseButton = false;
            // 
            // reportFieldsList
            // 
            resources.ApplyResources(this.reportFieldsList, StringResources.GetString(116707518));
            this.reportFieldsList.Name = StringResources.GetString(116707518);
            this.reportFieldsList.SelectedFields = null;
            // 
            // repositoryItemUsageType
            // 
            resources.ApplyResources(this.repositoryItemUsageType, StringResources.GetString(116707525));
            this.repositoryItemUsageType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116707565)))))});
            this.repositoryItemUsageType.ImmediatePopup = true;
            this.repositoryItemUsageType.Name = StringResources.GetString(116707525);
            this.repositoryItemUsageType.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            // 
            // colLabelFile
            // 
            resources.ApplyResources(this.colLabelFile, StringResources.GetString(116708109));
            this.colLabelFile.FieldName = StringResources.GetString(116708127);
            this.colLabelFile.Name = StringResources.GetString(116708109);
            // 
            // colFields
            // 
            resources.ApplyResources(this.colFields, StringResources.GetString(116708140));
            this.colFields.ColumnEdit = this.repositoryItemReportFieldsList;
            this.colFields.FieldName = StringResources.GetString(116708155);
            this.colFields.Name = StringResources.GetString(116708140);
            // 
            // colReport
            // 
            resources.ApplyResources(this.colReport, StringResources.GetString(116708165));
            this.colReport.ColumnEdit = this.repositoryItemReportLookDynEditDataLayout;
            this.colReport.FieldName = StringResources.GetString(116707389);
            this.colReport.Name = StringResources.GetString(116708165);
            // 
            // colDataFile
            // 
            resources.ApplyResources(this.colDataFile, StringResources.GetString(116684672));
            this.colDataFile.FieldName = StringResources.GetString(116684688);
            this.colDataFile.Name = StringResources.GetString(116684672);
            // 
            // colUsageType
            // 
            resources.ApplyResources(this.colUsageType, StringResources.GetString(116708183));
            this.colUsageType.ColumnEdit = this.repositoryItemUsageType;
            this.colUsageType.FieldName = StringResources.GetString(116708195);
            this.colUsageType.Name = StringResources.GetString(116708183);
            // 
            // LabelTypeForm
            // 
            resources.ApplyResources(this, StringResources.GetString(116685006));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = StringResources.GetString(116708210);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.headerPanel1.ResumeLayout(false);
            this.pnlMain2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGroupLookDynEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemReportLookDynEditDataLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceReportLookDynEditdata)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemReadOnlyTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemReportFieldsList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportFieldsList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemUsageType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository;
        private DevExpress.XtraGrid.Columns.GridColumn colGroup;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colTemplate;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit repositoryItemGroupLookDynEdit;
        private System.Windows.Forms.BindingSource bindingSourceGroup;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit;
        private DevExpress.XtraGrid.Columns.GridColumn colLabelFile;
        private DevExpress.XtraGrid.Columns.GridColumn colFields;
        private DevExpress.XtraGrid.Columns.GridColumn colReport;
        private System.Windows.Forms.BindingSource bindingSourceReportLookDynEditdata;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit repositoryItemReportLookDynEditDataLayout;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemReadOnlyTextEdit;
        private FieldListPopup reportFieldsList;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemReportFieldsList;
        private DevExpress.XtraGrid.Columns.GridColumn colDataFile;
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repositoryItemUsageType;
        private DevExpress.XtraGrid.Columns.GridColumn colUsageType;
        private Caltevan.XtraEditors.RepositoryItemButtonInputEdit repositoryItemButtonEdit1;
    }
}
