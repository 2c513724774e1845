namespace WinApp.Forms
{
    partial class OrderLabelForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderLabelForm));
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gcList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsList)).BeginInit();
            this.SuspendLayout();
            // 
            // gcList
            // 
            this.gcList.DataSource = this.bsList;
            this.gcList.EmbeddedNavigator.Name = string.Empty;
            resources.ApplyResources(this.gcList, LocalizedText.cm(-2069513639));
            // 
            // gvList
            // 
            this.gvList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.gvList.OptionsBehavior.Editable = false;
            this.gvList.OptionsCustomization.AllowFilter = false;
            this.gvList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvList.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvList.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvList.OptionsView.ShowGroupPanel = false;
            this.gvList.OptionsView.ShowIndicator = false;
            this.gvList.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn1, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // bsList
            // 
            this.bsList.DataMember = LocalizedText.cm(-2069513650);
            this.bsList.DataSource = this.dsCode;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, LocalizedText.cm(-2069513607));
            this.gridColumn1.FieldName = LocalizedText.cm(-2069513627);
            this.gridColumn1.Name = LocalizedText.cm(-2069513607);
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, LocalizedText.cm(-2069513706));
            this.gridColumn2.FieldName = LocalizedText.cm(-2069513726);
            this.gridColumn2.Name = LocalizedText.cm(-2069513706);
            // 
            // gridColumn3
            // 
            resources.ApplyResources(this.gridColumn3, LocalizedText.cm(-2069513677));
            this.gridColumn3.FieldName = LocalizedText.cm(-2069513506);
            this.gridColumn3.Name = LocalizedText.cm(-2069513677);
            // 
            // OrderLabelForm
            // 
            resources.ApplyResources(this, LocalizedText.cm(-2069522673));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = LocalizedText.cm(-2069513522);
            ((System.ComponentModel.ISupportInitialize)(this.gcList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
    }
}
