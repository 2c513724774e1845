namespace WinApp.Forms
{
    partial class ProjectForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnText1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnRespPerson;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnInput1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnInput2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnText2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnExtra1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnExtra2;
        private DevExpress.XtraGrid.Columns.GridColumn colProjectCode;
        private DevExpress.XtraGrid.Columns.GridColumn colProjectName;
        private DevExpress.XtraGrid.Columns.GridColumn colRespPerson;
        private DevExpress.XtraGrid.Columns.GridColumn colInput1;
        private DevExpress.XtraGrid.Columns.GridColumn colInput2;
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit repLookPersonnel;
        private System.Windows.Forms.BindingSource lktPersonnelBindingSource;
        private Caltevan.XtraEditors.RepositoryItemInputEdit repInputEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repMemoExEdit;
        private System.Windows.Forms.BindingSource detailBindingSource;
        private Pellavo.Data.Common.ProjectDataSet dsLookup;
        private System.Windows.Forms.BindingSource gridBindingSource;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowKey;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowProjectName;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowText1;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowRespPerson;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowText2;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow rowExtra;
        private Caltevan.XtraEditors.RepositoryItemInputEdit repInputEditExtra;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow rowInput;
        private Caltevan.XtraEditors.RepositoryItemLangEdit repLangEdit;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propInput1;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propInput2;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propExtra1;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propExtra2;
        private Pellavo.Data.Common.ProjectDataSet dsGridList;
        private System.Windows.Forms.BindingSource lktDynamicCodeBindingSource;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit repLookDynamicCode;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowProjectType;
        private DevExpress.Utils.ImageCollection imageCollection;
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repPublishCombo;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow rowCodePublish;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propProjectCode;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propPublish;
        private DevExpress.XtraGrid.Columns.GridColumn colProjectType;
        private DevExpress.XtraGrid.Columns.GridColumn colPublish;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectForm));
            this.propExtra1 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.propExtra2 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.repInputEditExtra = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.propInput1 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.repInputEdit = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.propInput2 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnText1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnRespPerson = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnInput1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnInput2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnText2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnExtra1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnExtra2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProjectCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProjectName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repLangEdit = new Caltevan.XtraEditors.RepositoryItemLangEdit();
            this.repMemoExEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.colRespPerson = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repLookPersonnel = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.lktPersonnelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colInput1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInput2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.repLookDynamicCode = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.lktDynamicCodeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.repPublishCombo = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.detailBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsLookup = new Pellavo.Data.Common.ProjectDataSet();
            this.gridBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsGridList = new Pellavo.Data.Common.ProjectDataSet();
            this.rowKey = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowProjectName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowText1 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowRespPerson = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowText2 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowExtra = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.rowInput = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.rowProjectType = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowCodePublish = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.propProjectCode = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.propPublish = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.colProjectType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPublish = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vertGrid)).BeginInit();
            this.pnlRightTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editFullText.Properties)).BeginInit();
            this.pnlRight.SuspendLayout();
            this.pnlDetail.SuspendLayout();
            this.headerPanel1.SuspendLayout();
            this.pnlTopRightL.SuspendLayout();
            this.headerPanel2.SuspendLayout();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repInputEditExtra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repInputEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLangEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repMemoExEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLookPersonnel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lktPersonnelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLookDynamicCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lktDynamicCodeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repPublishCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGridList)).BeginInit();
            this.SuspendLayout();
            // 
            // actRepeat
            // 
            this.actRepeat.Visible = false;
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.gridBindingSource;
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
            this.colProjectCode,
            this.colProjectName,
            this.colRespPerson,
            this.colInput1,
            this.colInput2,
            this.colProjectType,
            this.colPublish});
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
            this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colProjectCode, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // vertGrid
            // 
            this.vertGrid.Appearance.BandBorder.Options.UseBackColor = true;
            this.vertGrid.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116656935))));
            this.vertGrid.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116656985))));
            this.vertGrid.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringResources.GetString(116657010))));
            this.vertGrid.Appearance.Empty.Options.UseBackColor = true;
            this.vertGrid.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116657057))));
            this.vertGrid.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116657110))));
            this.vertGrid.Appearance.FocusedRow.Options.UseBackColor = true;
            this.vertGrid.Appearance.FocusedRow.Options.UseForeColor = true;
            this.vertGrid.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116656647))));
            this.vertGrid.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116656690))));
            this.vertGrid.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.vertGrid.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.vertGrid.Appearance.ReadOnlyRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116656761))));
            this.vertGrid.Appearance.ReadOnlyRow.Options.UseForeColor = true;
            this.vertGrid.Appearance.RowHeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116656809))));
            this.vertGrid.Appearance.RowHeaderPanel.Options.UseBackColor = true;
            this.vertGrid.DataSource = this.detailBindingSource;
            this.vertGrid.ExternalRepository = this.persistentRepository;
            this.vertGrid.OptionsView.AutoScaleBands = true;
            this.vertGrid.OptionsView.FixRowHeaderPanelWidth = true;
            this.vertGrid.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowKey,
            this.rowCodePublish,
            this.rowProjectName,
            this.rowProjectType,
            this.rowText1,
            this.rowRespPerson,
            this.rowInput,
            this.rowText2,
            this.rowExtra});
            // 
            // editFullText
            // 
            this.editFullText.DataBindings.Add(new System.Windows.Forms.Binding(StringResources.GetString(116669662), this.detailBindingSource, StringResources.GetString(116697819), true));
            this.editFullText.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116656885))));
            this.editFullText.Properties.Appearance.Options.UseBackColor = true;
            // 
            // propExtra1
            // 
            resources.ApplyResources(this.propExtra1, StringResources.GetString(116677966));
            this.propExtra1.FieldName = StringResources.GetString(116682623);
            // 
            // propExtra2
            // 
            resources.ApplyResources(this.propExtra2, StringResources.GetString(116673810));
            this.propExtra2.FieldName = StringResources.GetString(116682652);
            this.propExtra2.RowEdit = this.repInputEditExtra;
            // 
            // repInputEditExtra
            // 
            resources.ApplyResources(this.repInputEditExtra, StringResources.GetString(116674475));
            this.repInputEditExtra.InputData = (Caltevan.XtraEditors.InputData)10;
            this.repInputEditExtra.Name = StringResources.GetString(116674475);
            // 
            // propInput1
            // 
            resources.ApplyResources(this.propInput1, StringResources.GetString(116677172));
            this.propInput1.FieldName = StringResources.GetString(116674317);
            this.propInput1.RowEdit = this.repInputEdit;
            // 
            // repInputEdit
            // 
            resources.ApplyResources(this.repInputEdit, StringResources.GetString(116677158));
            this.repInputEdit.InputData = (Caltevan.XtraEditors.InputData)15;
            this.repInputEdit.Name = StringResources.GetString(116677158);
            // 
            // propInput2
            // 
            resources.ApplyResources(this.propInput2, StringResources.GetString(116677286));
            this.propInput2.FieldName = StringResources.GetString(116674333);
            this.propInput2.RowEdit = this.repInputEdit;
            // 
            // gridColumnName
            // 
            resources.ApplyResources(this.gridColumnName, StringResources.GetString(116697829));
            this.gridColumnName.FieldName = StringResources.GetString(116697819);
            this.gridColumnName.Name = StringResources.GetString(116697829);
            // 
            // gridColumnText1
            // 
            resources.ApplyResources(this.gridColumnText1, StringResources.GetString(116697840));
            this.gridColumnText1.FieldName = StringResources.GetString(116698398);
            this.gridColumnText1.Name = StringResources.GetString(116697840);
            // 
            // gridColumnRespPerson
            // 
            resources.ApplyResources(this.gridColumnRespPerson, StringResources.GetString(116698411));
            this.gridColumnRespPerson.FieldName = StringResources.GetString(116698423);
            this.gridColumnRespPerson.Name = StringResources.GetString(116698411);
            // 
            // gridColumnInput1
            // 
            resources.ApplyResources(this.gridColumnInput1, StringResources.GetString(116668933));
            this.gridColumnInput1.FieldName = StringResources.GetString(116674317);
            this.gridColumnInput1.Name = StringResources.GetString(116668933);
            // 
            // gridColumnInput2
            // 
            resources.ApplyResources(this.gridColumnInput2, StringResources.GetString(116668950));
            this.gridColumnInput2.FieldName = StringResources.GetString(116674333);
            this.gridColumnInput2.Name = StringResources.GetString(116668950);
            // 
            // gridColumnText2
            // 
            resources.ApplyResources(this.gridColumnText2, StringResources.GetString(116684969));
            this.gridColumnText2.FieldName = StringResources.GetString(116684984);
            this.gridColumnText2.Name = StringResources.GetString(116684969);
            // 
            // gridColumnExtra1
            // 
            resources.ApplyResources(this.gridColumnExtra1, StringResources.GetString(116682604));
            this.gridColumnExtra1.FieldName = StringResources.GetString(116682623);
            this.gridColumnExtra1.Name = StringResources.GetString(116682604);
            // 
            // gridColumnExtra2
            // 
            resources.ApplyResources(this.gridColumnExtra2, StringResources.GetString(116682637));
            this.gridColumnExtra2.FieldName = StringResources.GetString(116682652);
            this.gridColumnExtra2.Name = StringResources.GetString(116682637);
            // 
            // colProjectCode
            // 
            resources.ApplyResources(this.colProjectCode, StringResources.GetString(116698438));
            this.colProjectCode.FieldName = StringResources.GetString(116678442);
            this.colProjectCode.Name = StringResources.GetString(116698438);
            this.colProjectCode.OptionsColumn.AllowEdit = false;
            this.colProjectCode.OptionsColumn.ReadOnly = true;
            // 
            // colProjectName
            // 
            resources.ApplyResources(this.colProjectName, StringResources.GetString(116698476));
            this.colProjectName.ColumnEdit = this.repLangEdit;
            this.colProjectName.FieldName = StringResources.GetString(116697819);
            this.colProjectName.Name = StringResources.GetString(116698476);
            this.colProjectName.OptionsColumn.AllowEdit = false;
            this.colProjectName.OptionsColumn.ReadOnly = true;
            // 
            // repLangEdit
            // 
            resources.ApplyResources(this.repLangEdit, StringResources.GetString(116681733));
            this.repLangEdit.Name = StringResources.GetString(116681733);
            this.repLangEdit.PopupSize = new System.Drawing.Size(350, 200);
            // 
            // repMemoExEdit
            // 
            resources.ApplyResources(this.repMemoExEdit, StringResources.GetString(116680747));
            this.repMemoExEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116680707)))))});
            this.repMemoExEdit.Name = StringResources.GetString(116680747);
            this.repMemoExEdit.PopupFormSize = new System.Drawing.Size(600, 200);
            this.repMemoExEdit.ShowIcon = false;
            // 
            // colRespPerson
            // 
            resources.ApplyResources(this.colRespPerson, StringResources.GetString(116698490));
            this.colRespPerson.ColumnEdit = this.repLookPersonnel;
            this.colRespPerson.FieldName = StringResources.GetString(116698423);
            this.colRespPerson.Name = StringResources.GetString(116698490);
            this.colRespPerson.OptionsColumn.AllowEdit = false;
            this.colRespPerson.OptionsColumn.ReadOnly = true;
            // 
            // repLookPersonnel
            // 
            resources.ApplyResources(this.repLookPersonnel, StringResources.GetString(116678600));
            this.repLookPersonnel.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116678613)))))});
            this.repLookPersonnel.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116678654)), resources.GetString(StringResources.GetString(116678147)), ((int)(resources.GetObject(StringResources.GetString(116678183)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116678219)))), resources.GetString(StringResources.GetString(116678255)), ((bool)(resources.GetObject(StringResources.GetString(116678259)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116678295)))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject(StringResources.GetString(116678331))))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116678367)), resources.GetString(StringResources.GetString(116678371)), ((int)(resources.GetObject(StringResources.GetString(116674823)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116674858)))), resources.GetString(StringResources.GetString(116674889)), ((bool)(resources.GetObject(StringResources.GetString(116674924)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116674931)))))});
            this.repLookPersonnel.DataSource = this.lktPersonnelBindingSource;
            this.repLookPersonnel.DisplayMember = StringResources.GetString(116674966);
            this.repLookPersonnel.DropDownRows = 20;
            this.repLookPersonnel.Name = StringResources.GetString(116678600);
            this.repLookPersonnel.PopupWidth = 350;
            this.repLookPersonnel.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repLookPersonnel.ValueMember = StringResources.GetString(116674983);
            // 
            // lktPersonnelBindingSource
            // 
            this.lktPersonnelBindingSource.DataMember = StringResources.GetString(116674996);
            this.lktPersonnelBindingSource.DataSource = this.dsCode;
            // 
            // colInput1
            // 
            resources.ApplyResources(this.colInput1, StringResources.GetString(116669857));
            this.colInput1.ColumnEdit = this.repInputEdit;
            this.colInput1.FieldName = StringResources.GetString(116674317);
            this.colInput1.Name = StringResources.GetString(116669857);
            this.colInput1.OptionsColumn.AllowEdit = false;
            this.colInput1.OptionsColumn.ReadOnly = true;
            // 
            // colInput2
            // 
            resources.ApplyResources(this.colInput2, StringResources.GetString(116669901));
            this.colInput2.ColumnEdit = this.repInputEdit;
            this.colInput2.FieldName = StringResources.GetString(116674333);
            this.colInput2.Name = StringResources.GetString(116669901);
            this.colInput2.OptionsColumn.AllowEdit = false;
            this.colInput2.OptionsColumn.ReadOnly = true;
            // 
            // persistentRepository
            // 
            this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repLookPersonnel,
            this.repInputEdit,
            this.repMemoExEdit,
            this.repInputEditExtra,
            this.repLangEdit,
            this.repLookDynamicCode,
            this.repPublishCombo});
            // 
            // repLookDynamicCode
            // 
            resources.ApplyResources(this.repLookDynamicCode, StringResources.GetString(116698497));
            this.repLookDynamicCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116698540)))))});
            this.repLookDynamicCode.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116698547)), resources.GetString(StringResources.GetString(116698582)), ((int)(resources.GetObject(StringResources.GetString(116698612)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116698138)))), resources.GetString(StringResources.GetString(116698168)), ((bool)(resources.GetObject(StringResources.GetString(116698206)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116698236))))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116698242)), resources.GetString(StringResources.GetString(116698272)), ((int)(resources.GetObject(StringResources.GetString(116698310)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116698340)))), resources.GetString(StringResources.GetString(116698885)), ((bool)(resources.GetObject(StringResources.GetString(116698922)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116698955)))))});
            this.repLookDynamicCode.DataSource = this.lktDynamicCodeBindingSource;
            this.repLookDynamicCode.DisplayMember = StringResources.GetString(116685960);
            this.repLookDynamicCode.DropDownRows = 12;
            this.repLookDynamicCode.Name = StringResources.GetString(116698497);
            this.repLookDynamicCode.PopupWidth = 200;
            this.repLookDynamicCode.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repLookDynamicCode.ValueMember = StringResources.GetString(116675685);
            // 
            // lktDynamicCodeBindingSource
            // 
            this.lktDynamicCodeBindingSource.DataMember = StringResources.GetString(116685610);
            this.lktDynamicCodeBindingSource.DataSource = this.dsCode;
            // 
            // repPublishCombo
            // 
            resources.ApplyResources(this.repPublishCombo, StringResources.GetString(116681384));
            this.repPublishCombo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116681399)))))});
            this.repPublishCombo.ImmediatePopup = true;
            this.repPublishCombo.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString(StringResources.GetString(116681434)), resources.GetObject(StringResources.GetString(116681471)), ((int)(resources.GetObject(StringResources.GetString(116681987))))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString(StringResources.GetString(116682023)), resources.GetObject(StringResources.GetString(116682059)), ((int)(resources.GetObject(StringResources.GetString(116682095)))))});
            this.repPublishCombo.Name = StringResources.GetString(116681384);
            this.repPublishCombo.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repPublishCombo.SmallImages = this.imageCollection;
            // 
            // imageCollection
            // 
            resources.ApplyResources(this.imageCollection, StringResources.GetString(116682207));
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringResources.GetString(116682218))));
            // 
            // detailBindingSource
            // 
            this.detailBindingSource.DataMember = StringResources.GetString(116678452);
            this.detailBindingSource.DataSource = this.dsLookup;
            // 
            // dsLookup
            // 
            this.dsLookup.DataSetName = StringResources.GetString(116697749);
            this.dsLookup.EnforceConstraints = false;
            this.dsLookup.Locale = new System.Globalization.CultureInfo(StringResources.GetString(116682982));
            this.dsLookup.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridBindingSource
            // 
            this.gridBindingSource.DataMember = StringResources.GetString(116678452);
            this.gridBindingSource.DataSource = this.dsGridList;
            // 
            // dsGridList
            // 
            this.dsGridList.DataSetName = StringResources.GetString(116697749);
            this.dsGridList.EnforceConstraints = false;
            this.dsGridList.Locale = new System.Globalization.CultureInfo(StringResources.GetString(116682982));
            this.dsGridList.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // rowKey
            // 
            resources.ApplyResources(this.rowKey, StringResources.GetString(116697237));
            this.rowKey.Properties.Caption = resources.GetString(StringResources.GetString(116697254));
            this.rowKey.Properties.FieldName = StringResources.GetString(116677998);
            // 
            // rowProjectName
            // 
            resources.ApplyResources(this.rowProjectName, StringResources.GetString(116698984));
            this.rowProjectName.Properties.Caption = resources.GetString(StringResources.GetString(116698999));
            this.rowProjectName.Properties.FieldName = StringResources.GetString(116697819);
            this.rowProjectName.Properties.RowEdit = this.repLangEdit;
            // 
            // rowText1
            // 
            resources.ApplyResources(this.rowText1, StringResources.GetString(116699055));
            this.rowText1.Properties.Caption = resources.GetString(StringResources.GetString(116699061));
            this.rowText1.Properties.FieldName = StringResources.GetString(116698398);
            this.rowText1.Properties.RowEdit = this.repMemoExEdit;
            // 
            // rowRespPerson
            // 
            resources.ApplyResources(this.rowRespPerson, StringResources.GetString(116699116));
            this.rowRespPerson.Properties.Caption = resources.GetString(StringResources.GetString(116699128));
            this.rowRespPerson.Properties.FieldName = StringResources.GetString(116698423);
            this.rowRespPerson.Properties.RowEdit = this.repLookPersonnel;
            // 
            // rowText2
            // 
            resources.ApplyResources(this.rowText2, StringResources.GetString(116668878));
            this.rowText2.Properties.Caption = resources.GetString(StringResources.GetString(116668889));
            this.rowText2.Properties.FieldName = StringResources.GetString(116684984);
            this.rowText2.Properties.RowEdit = this.repMemoExEdit;
            // 
            // rowExtra
            // 
            resources.ApplyResources(this.rowExtra, StringResources.GetString(116676582));
            this.rowExtra.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.propExtra1,
            this.propExtra2});
            // 
            // rowInput
            // 
            resources.ApplyResources(this.rowInput, StringResources.GetString(116676331));
            this.rowInput.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.propInput1,
            this.propInput2});
            // 
            // rowProjectType
            // 
            resources.ApplyResources(this.rowProjectType, StringResources.GetString(116698641));
            this.rowProjectType.Properties.Caption = resources.GetString(StringResources.GetString(116698684));
            this.rowProjectType.Properties.FieldName = StringResources.GetString(116698708);
            this.rowProjectType.Properties.RowEdit = this.repLookDynamicCode;
            // 
            // rowCodePublish
            // 
            resources.ApplyResources(this.rowCodePublish, StringResources.GetString(116698720));
            this.rowCodePublish.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.propProjectCode,
            this.propPublish});
            // 
            // propProjectCode
            // 
            resources.ApplyResources(this.propProjectCode, StringResources.GetString(116678552));
            this.propProjectCode.FieldName = StringResources.GetString(116678442);
            // 
            // propPublish
            // 
            resources.ApplyResources(this.propPublish, StringResources.GetString(116676337));
            this.propPublish.FieldName = StringResources.GetString(116682590);
            this.propPublish.RowEdit = this.repPublishCombo;
            // 
            // colProjectType
            // 
            resources.ApplyResources(this.colProjectType, StringResources.GetString(116698767));
            this.colProjectType.ColumnEdit = this.repLookDynamicCode;
            this.colProjectType.FieldName = StringResources.GetString(116698708);
            this.colProjectType.Name = StringResources.GetString(116698767);
            this.colProjectType.OptionsColumn.AllowEdit = false;
            this.colProjectType.OptionsColumn.ReadOnly = true;
            // 
            // colPublish
            // 
            resources.ApplyResources(this.colPublish, StringResources.GetString(116698773));
            this.colPublish.ColumnEdit = this.repPublishCombo;
            this.colPublish.FieldName = StringResources.GetString(116682590);
            this.colPublish.Name = StringResources.GetString(116698773);
            this.colPublish.OptionsColumn.AllowEdit = false;
            this.colPublish.OptionsColumn.ReadOnly = true;
            // 
            // ProjectForm
            // 
            resources.ApplyResources(this, StringResources.GetString(116685006));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = StringResources.GetString(116698791);
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vertGrid)).EndInit();
            this.pnlRightTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.editFullText.Properties)).EndInit();
            this.pnlRight.ResumeLayout(false);
            this.pnlDetail.ResumeLayout(false);
            this.headerPanel1.ResumeLayout(false);
            this.headerPanel1.PerformLayout();
            this.pnlTopRightL.ResumeLayout(false);
            this.headerPanel2.ResumeLayout(false);
            this.headerPanel2.PerformLayout();
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repInputEditExtra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repInputEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLangEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repMemoExEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLookPersonnel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lktPersonnelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLookDynamicCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lktDynamicCodeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repPublishCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGridList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
