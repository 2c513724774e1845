namespace WinApp.Forms
{
    partial class DwCParamForm
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DwCParamForm));
            this.colTask = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeptRemarks = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.persistentRepository1 = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.repositoryItemMemoExEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.colRemarks = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colParamID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTarget = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPersonInCharge = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colManagerInCharge = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeptPIC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActualDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActualResult = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQ8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDueDate = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.headerPanel1.SuspendLayout();
            this.pnlMain2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSubHeading
            // 
            resources.ApplyResources(this.lblSubHeading, "lblSubHeading");
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.bsCode;
            this.gridControl.ExternalRepository = this.persistentRepository1;
            resources.ApplyResources(this.gridControl, "gridControl");
            // 
            // gridView
            // 
            this.gridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.Empty.BackColor")));
            this.gridView.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.Empty.BackColor2")));
            this.gridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView.Appearance.Empty.GradientMode")));
            this.gridView.Appearance.Empty.Options.UseBackColor = true;
            this.gridView.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.GroupRow.BackColor")));
            this.gridView.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.GroupRow.BackColor2")));
            this.gridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView.Appearance.GroupRow.GradientMode")));
            this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRemarks,
            this.colParamID,
            this.colTarget,
            this.colPersonInCharge,
            this.colManagerInCharge,
            this.colDeptPIC,
            this.colActualDate,
            this.colDueDate,
            this.colActualResult,
            this.colQ8});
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
            this.gridView.OptionsView.ShowGroupPanel = false;
            // 
            // bsCode
            // 
            this.bsCode.DataMember = "DwCParamTable";
            this.bsCode.DataSource = this.dsCode;
            this.bsCode.Sort = "ValCollID";
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            // 
            // headerPanel1
            // 
            resources.ApplyResources(this.headerPanel1, "headerPanel1");
            // 
            // pnlMain2
            // 
            resources.ApplyResources(this.pnlMain2, "pnlMain2");
            // 
            // colTask
            // 
            resources.ApplyResources(this.colTask, "colTask");
            this.colTask.FieldName = "ValParam";
            this.colTask.Name = "colTask";
            // 
            // colDeptRemarks
            // 
            resources.ApplyResources(this.colDeptRemarks, "colDeptRemarks");
            this.colDeptRemarks.FieldName = "ValParamType";
            this.colDeptRemarks.Name = "colDeptRemarks";
            // 
            // colAction
            // 
            resources.ApplyResources(this.colAction, "colAction");
            this.colAction.FieldName = "ValUserID";
            this.colAction.Name = "colAction";
            // 
            // persistentRepository1
            // 
            this.persistentRepository1.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoExEdit});
            // 
            // repositoryItemMemoExEdit
            // 
            this.repositoryItemMemoExEdit.AcceptsReturn = false;
            this.repositoryItemMemoExEdit.AcceptsTab = false;
            resources.ApplyResources(this.repositoryItemMemoExEdit, "repositoryItemMemoExEdit");
            this.repositoryItemMemoExEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemMemoExEdit.Buttons"))))});
            this.repositoryItemMemoExEdit.Name = "repositoryItemMemoExEdit";
            this.repositoryItemMemoExEdit.PopupFormSize = new System.Drawing.Size(500, 200);
            this.repositoryItemMemoExEdit.ShowIcon = false;
            // 
            // colRemarks
            // 
            this.colRemarks.FieldName = "ValUserName";
            this.colRemarks.Name = "colRemarks";
            // 
            // colParamID
            // 
            this.colParamID.FieldName = "ValParamID";
            this.colParamID.Name = "colParamID";
            // 
            // colTarget
            // 
            resources.ApplyResources(this.colTarget, "colTarget");
            this.colTarget.FieldName = "ValCollID";
            this.colTarget.Name = "colTarget";
            // 
            // colPersonInCharge
            // 
            resources.ApplyResources(this.colPersonInCharge, "colPersonInCharge");
            this.colPersonInCharge.ColumnEdit = this.repositoryItemMemoExEdit;
            this.colPersonInCharge.FieldName = "ValParamName";
            this.colPersonInCharge.Name = "colPersonInCharge";
            // 
            // colManagerInCharge
            // 
            resources.ApplyResources(this.colManagerInCharge, "colManagerInCharge");
            this.colManagerInCharge.ColumnEdit = this.repositoryItemMemoExEdit;
            this.colManagerInCharge.FieldName = "ValParamCode";
            this.colManagerInCharge.Name = "colManagerInCharge";
            // 
            // colDeptPIC
            // 
            resources.ApplyResources(this.colDeptPIC, "colDeptPIC");
            this.colDeptPIC.ColumnEdit = this.repositoryItemMemoExEdit;
            this.colDeptPIC.FieldName = "ValParamDesc";
            this.colDeptPIC.Name = "colDeptPIC";
            // 
            // colActualDate
            // 
            resources.ApplyResources(this.colActualDate, "colActualDate");
            this.colActualDate.ColumnEdit = this.repositoryItemMemoExEdit;
            this.colActualDate.FieldName = "ValParamRemark";
            this.colActualDate.Name = "colActualDate";
            // 
            // colActualResult
            // 
            this.colActualResult.FieldName = "ValMinValue";
            this.colActualResult.Name = "colActualResult";
            // 
            // colQ8
            // 
            this.colQ8.FieldName = "ValMaxValue";
            this.colQ8.Name = "colQ8";
            // 
            // colDueDate
            // 
            resources.ApplyResources(this.colDueDate, "colDueDate");
            this.colDueDate.ColumnEdit = this.repositoryItemMemoExEdit;
            this.colDueDate.FieldName = "ValParamValue";
            this.colDueDate.Name = "colDueDate";
            // 
            // DwCParamForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DwCParamForm";
            this.Controls.SetChildIndex(this.pnlMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.headerPanel1.ResumeLayout(false);
            this.pnlMain2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

    }
}
