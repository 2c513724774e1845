namespace WinApp.Forms {
    partial class ItemCodeListForm {
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.Repository.PersistentRepository editorsRepository;
        private System.Windows.Forms.BindingSource bsCodeListType;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit lookDynEdit61;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit memoExEdit953;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7112;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7109;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnValCodeListTypeID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7111;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7119;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7120;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7115;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7113;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7114;
        private System.Windows.Forms.BindingSource bsCodeListTypeSearch;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit lookDynEdit611;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnValCollID;
        private Caltevan.XtraEditors.RepositoryItemLangEdit langEdit847;
        private System.Windows.Forms.BindingSource bsCollection;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit lookDynEdit612;
        private Caltevan.XtraEditors.RepositoryItemInputEdit inputEdit911;
        private DevExpress.XtraGrid.Columns.GridColumn colValLangID;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemCodeListForm));
            this.editorsRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.lookDynEdit61 = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.bsCodeListType = new System.Windows.Forms.BindingSource(this.components);
            this.memoExEdit953 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.lookDynEdit611 = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.bsCodeListTypeSearch = new System.Windows.Forms.BindingSource(this.components);
            this.langEdit847 = new Caltevan.XtraEditors.RepositoryItemLangEdit();
            this.lookDynEdit612 = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.bsCollection = new System.Windows.Forms.BindingSource(this.components);
            this.inputEdit911 = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.gridColumn7112 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7109 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7111 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7119 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7120 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7115 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7113 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnValCodeListTypeID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7114 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnValCollID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValLangID = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.headerPanel1.SuspendLayout();
            this.pnlMain2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookDynEdit61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCodeListType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoExEdit953)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookDynEdit611)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCodeListTypeSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.langEdit847)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookDynEdit612)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputEdit911)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSubHeading
            // 
            resources.ApplyResources(this.lblSubHeading, "lblSubHeading");
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.bsCode;
            this.gridControl.ExternalRepository = this.editorsRepository;
            // 
            // gridView
            // 
            this.gridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.Color")));
            this.gridView.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("resource.Color1")));
            this.gridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode")));
            this.gridView.Appearance.Empty.Options.UseBackColor = true;
            this.gridView.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.Color2")));
            this.gridView.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("resource.Color3")));
            this.gridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode1")));
            this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn7112,
            this.gridColumn7109,
            this.gridColumnValCodeListTypeID,
            this.gridColumn7111,
            this.gridColumn7119,
            this.gridColumn7120,
            this.gridColumn7115,
            this.gridColumn7113,
            this.colValLangID,
            this.gridColumn7114,
            this.gridColumnValCollID});
            this.gridView.GroupCount = 2;
            resources.ApplyResources(this.gridView, "gridView");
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
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn7109, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnValCodeListTypeID, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // bsCode
            // 
            this.bsCode.DataMember = "CodeList";
            this.bsCode.DataSource = this.dsCode;
            // 
            // editorsRepository
            // 
            this.editorsRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lookDynEdit61,
            this.memoExEdit953,
            this.lookDynEdit611,
            this.langEdit847,
            this.lookDynEdit612,
            this.inputEdit911});
            // 
            // lookDynEdit61
            // 
            resources.ApplyResources(this.lookDynEdit61, "lookDynEdit61");
            this.lookDynEdit61.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("resource.ButtonPredefines"))))});
            this.lookDynEdit61.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("resource.FieldName"), resources.GetString("resource.FieldName1"), ((int)(resources.GetObject("resource.Width"))), ((DevExpress.Utils.FormatType)(resources.GetObject("resource.FormatType"))), resources.GetString("resource.FormatString"), ((bool)(resources.GetObject("resource.Visible"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("resource.HorzAlignment1"))))});
            this.lookDynEdit61.DataSource = this.bsCodeListType;
            this.lookDynEdit61.DisplayMember = "val_name_1";
            this.lookDynEdit61.Name = "lookDynEdit61";
            this.lookDynEdit61.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.lookDynEdit61.ShowHeader = false;
            this.lookDynEdit61.ValueMember = "code_list_type_id";
            // 
            // bsCodeListType
            // 
            this.bsCodeListType.DataMember = "CodeListType";
            this.bsCodeListType.DataSource = this.dsCode;
            // 
            // memoExEdit953
            // 
            this.memoExEdit953.AcceptsReturn = false;
            this.memoExEdit953.AcceptsTab = false;
            resources.ApplyResources(this.memoExEdit953, "memoExEdit953");
            this.memoExEdit953.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("resource.ButtonPredefines1"))))});
            this.memoExEdit953.Name = "memoExEdit953";
            this.memoExEdit953.PopupFormSize = new System.Drawing.Size(600, 200);
            this.memoExEdit953.ShowIcon = false;
            // 
            // lookDynEdit611
            // 
            resources.ApplyResources(this.lookDynEdit611, "lookDynEdit611");
            this.lookDynEdit611.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("resource.ButtonPredefines2"))))});
            this.lookDynEdit611.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("resource.FieldName4"), resources.GetString("resource.FieldName5"), ((int)(resources.GetObject("resource.Width2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("resource.FormatType2"))), resources.GetString("resource.FormatString2"), ((bool)(resources.GetObject("resource.Visible2"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("resource.HorzAlignment3"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("resource.SortOrder"))))});
            this.lookDynEdit611.DataSource = this.bsCodeListTypeSearch;
            this.lookDynEdit611.DisplayMember = "val_coll_id";
            this.lookDynEdit611.DropDownRows = 20;
            this.lookDynEdit611.Name = "lookDynEdit611";
            this.lookDynEdit611.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.lookDynEdit611.ShowHeader = false;
            this.lookDynEdit611.ValueMember = "val_coll_id";
            // 
            // bsCodeListTypeSearch
            // 
            this.bsCodeListTypeSearch.DataMember = "Collection";
            this.bsCodeListTypeSearch.DataSource = this.dsCode;
            // 
            // langEdit847
            // 
            resources.ApplyResources(this.langEdit847, "langEdit847");
            this.langEdit847.Name = "langEdit847";
            // 
            // lookDynEdit612
            // 
            resources.ApplyResources(this.lookDynEdit612, "lookDynEdit612");
            this.lookDynEdit612.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("resource.ButtonPredefines3"))))});
            this.lookDynEdit612.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("resource.FieldName6"), resources.GetString("resource.FieldName7"), ((int)(resources.GetObject("resource.Width3"))), ((DevExpress.Utils.FormatType)(resources.GetObject("resource.FormatType3"))), resources.GetString("resource.FormatString3"), ((bool)(resources.GetObject("resource.Visible3"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("resource.HorzAlignment5"))))});
            this.lookDynEdit612.DataSource = this.bsCollection;
            this.lookDynEdit612.DisplayMember = "val_coll_id";
            this.lookDynEdit612.DropDownRows = 10;
            this.lookDynEdit612.Name = "lookDynEdit612";
            this.lookDynEdit612.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.lookDynEdit612.ShowHeader = false;
            this.lookDynEdit612.ValueMember = "val_code_list_type_id";
            // 
            // bsCollection
            // 
            this.bsCollection.DataMember = "Collection";
            this.bsCollection.DataSource = this.dsCode;
            // 
            // inputEdit911
            // 
            this.inputEdit911.AllowFocused = false;
            this.inputEdit911.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.Color5")));
            this.inputEdit911.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.Color6")));
            this.inputEdit911.Appearance.Options.UseBackColor = true;
            this.inputEdit911.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.inputEdit911, "inputEdit911");
            this.inputEdit911.Name = "inputEdit911";
            this.inputEdit911.ReadOnly = true;
            // 
            // gridColumn7112
            // 
            resources.ApplyResources(this.gridColumn7112, "gridColumn7112");
            this.gridColumn7112.FieldName = "val_code";
            this.gridColumn7112.Name = "gridColumn7112";
            // 
            // gridColumn7109
            // 
            resources.ApplyResources(this.gridColumn7109, "gridColumn7109");
            this.gridColumn7109.ColumnEdit = this.lookDynEdit611;
            this.gridColumn7109.FieldName = "val_coll_id";
            this.gridColumn7109.Name = "gridColumn7109";
            // 
            // gridColumn7111
            // 
            resources.ApplyResources(this.gridColumn7111, "gridColumn7111");
            this.gridColumn7111.FieldName = "val_numeric_2";
            this.gridColumn7111.Name = "gridColumn7111";
            // 
            // gridColumn7119
            // 
            resources.ApplyResources(this.gridColumn7119, "gridColumn7119");
            this.gridColumn7119.ColumnEdit = this.langEdit847;
            this.gridColumn7119.FieldName = "val_lang_id";
            this.gridColumn7119.Name = "gridColumn7119";
            // 
            // gridColumn7120
            // 
            resources.ApplyResources(this.gridColumn7120, "gridColumn7120");
            this.gridColumn7120.FieldName = "val_name_2";
            this.gridColumn7120.Name = "gridColumn7120";
            // 
            // gridColumn7115
            // 
            resources.ApplyResources(this.gridColumn7115, "gridColumn7115");
            this.gridColumn7115.ColumnEdit = this.memoExEdit953;
            this.gridColumn7115.FieldName = "val_memo";
            this.gridColumn7115.Name = "gridColumn7115";
            // 
            // gridColumn7113
            // 
            resources.ApplyResources(this.gridColumn7113, "gridColumn7113");
            this.gridColumn7113.FieldName = "val_numeric_3";
            this.gridColumn7113.Name = "gridColumn7113";
            // 
            // gridColumnValCodeListTypeID
            // 
            resources.ApplyResources(this.gridColumnValCodeListTypeID, "gridColumnValCodeListTypeID");
            this.gridColumnValCodeListTypeID.ColumnEdit = this.lookDynEdit61;
            this.gridColumnValCodeListTypeID.FieldName = "code_list_type_id";
            this.gridColumnValCodeListTypeID.Name = "gridColumnValCodeListTypeID";
            // 
            // gridColumn7114
            // 
            resources.ApplyResources(this.gridColumn7114, "gridColumn7114");
            this.gridColumn7114.FieldName = "val_numeric_1";
            this.gridColumn7114.Name = "gridColumn7114";
            // 
            // gridColumnValCollID
            // 
            this.gridColumnValCollID.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.Color7")));
            this.gridColumnValCollID.AppearanceCell.Options.HighPriority = true;
            this.gridColumnValCollID.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.gridColumnValCollID, "gridColumnValCollID");
            this.gridColumnValCollID.Name = "gridColumnValCollID";
            this.gridColumnValCollID.OptionsColumn.AllowEdit = false;
            this.gridColumnValCollID.OptionsColumn.AllowFocus = false;
            this.gridColumnValCollID.OptionsColumn.AllowMove = false;
            this.gridColumnValCollID.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnValCollID.OptionsColumn.ReadOnly = true;
            this.gridColumnValCollID.OptionsColumn.ShowCaption = false;
            // 
            // colValLangID
            // 
            resources.ApplyResources(this.colValLangID, "colValLangID");
            this.colValLangID.ColumnEdit = this.lookDynEdit612;
            this.colValLangID.FieldName = "val_code_list_type_id";
            this.colValLangID.Name = "colValLangID";
            // 
            // ItemCodeListForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ItemCodeListForm";
            this.Controls.SetChildIndex(this.pnlMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.headerPanel1.ResumeLayout(false);
            this.pnlMain2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lookDynEdit61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCodeListType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoExEdit953)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookDynEdit611)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCodeListTypeSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.langEdit847)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookDynEdit612)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputEdit911)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
