namespace WinApp.Forms
{
    partial class TaxRankForm : WinApp.Forms.BaseTreeForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.ComponentModel.IContainer components = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraTreeList.Columns.TreeListColumn colChsName;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraTreeList.Columns.TreeListColumn colEngName;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDesc;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraTreeList.Columns.TreeListColumn colImage;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit memoEditImage;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraTreeList.Columns.TreeListColumn colType;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraTreeList.Columns.TreeListColumn colImageName;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSortOrder;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx imageComboEditType;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCode;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraTreeList.Columns.TreeListColumn colParentId;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaxRankForm));
            this.colChsName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colEngName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.memoEditImage = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.colImage = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.persistentRepository1 = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.imageComboEditType = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.colType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colImageName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSortOrder = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colParentId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
            this.headerPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboEditType)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeading
            // 
            resources.ApplyResources(this.lblHeading, "lblHeading");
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
            this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colCode,
            this.colParentId,
            this.colChsName,
            this.colEngName,
            this.colType,
            this.colImageName,
            this.colImage,
            this.colDesc,
            this.colSortOrder});
            this.treeList.DataSource = this.bsCode;
            ((DevExpress.XtraEditors.Container.EditorContainer)(this.treeList)).ExternalRepository = this.persistentRepository1;
            this.treeList.KeyFieldName = "ID";
            this.treeList.OptionsBehavior.AutoNodeHeight = false;
            this.treeList.OptionsBehavior.DragNodes = true;
            this.treeList.OptionsBehavior.PopulateServiceColumns = true;
            this.treeList.OptionsBehavior.UseTabKey = true;
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsMenu.EnableFooterMenu = false;
            this.treeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeList.OptionsView.ShowButtons = false;
            this.treeList.ParentFieldName = "ParentID";
            this.treeList.TreeLevelWidth = 12;
            // 
            // bsCode
            // 
            this.bsCode.DataMember = "TaxRank";
            this.bsCode.DataSource = this.dsCode;
            // 
            // colChsName
            // 
            resources.ApplyResources(this.colChsName, "colChsName");
            this.colChsName.FieldName = "TaxName";
            this.colChsName.Name = "colChsName";
            // 
            // colEngName
            // 
            resources.ApplyResources(this.colEngName, "colEngName");
            this.colEngName.FieldName = "EngName";
            this.colEngName.Name = "colEngName";
            // 
            // colDesc
            // 
            resources.ApplyResources(this.colDesc, "colDesc");
            this.colDesc.ColumnEdit = this.memoEditImage;
            this.colDesc.FieldName = "Description";
            this.colDesc.Name = "colDesc";
            // 
            // memoEditImage
            // 
            resources.ApplyResources(this.memoEditImage, "memoEditImage");
            this.memoEditImage.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("memoEditImage.Buttons"))))}
            );
            this.memoEditImage.Name = "memoEditImage";
            this.memoEditImage.PopupFormSize = new System.Drawing.Size(600, 200);
            this.memoEditImage.ShowIcon = false;
            // 
            // colImage
            // 
            resources.ApplyResources(this.colImage, "colImage");
            this.colImage.FieldName = "Image";
            this.colImage.Name = "colImage";
            // 
            // persistentRepository1
            // 
            this.persistentRepository1.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.memoEditImage,
            this.imageComboEditType});
            // 
            // imageComboEditType
            // 
            resources.ApplyResources(this.imageComboEditType, "imageComboEditType");
            this.imageComboEditType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageComboEditType.Buttons"))))}
            );
            this.imageComboEditType.DropDownRows = 10;
            this.imageComboEditType.Name = "imageComboEditType";
            this.imageComboEditType.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            // 
            // colType
            // 
            resources.ApplyResources(this.colType, "colType");
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            // 
            // colImageName
            // 
            resources.ApplyResources(this.colImageName, "colImageName");
            this.colImageName.ColumnEdit = this.imageComboEditType;
            this.colImageName.FieldName = "ImageName";
            this.colImageName.Name = "colImageName";
            // 
            // colSortOrder
            // 
            resources.ApplyResources(this.colSortOrder, "colSortOrder");
            this.colSortOrder.FieldName = "SortOrder";
            this.colSortOrder.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSortOrder.Name = "colSortOrder";
            // 
            // colCode
            // 
            resources.ApplyResources(this.colCode, "colCode");
            this.colCode.FieldName = "ID";
            this.colCode.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCode.Name = "colCode";
            // 
            // colParentId
            // 
            resources.ApplyResources(this.colParentId, "colParentId");
            this.colParentId.FieldName = "ParentID";
            this.colParentId.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colParentId.Name = "colParentId";
            // 
            // TaxRankForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TaxRankForm";
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
            this.headerPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEditImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboEditType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
