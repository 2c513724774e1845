/*
 * Helper form holding a one-column XtraGrid whose row height can be measured. The constructor
 * shows the form minimized and outside the taskbar, then adds a new row, so row 0 already exists
 * when GetGridRowHeight reads it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Caltevan.XtraEditors;

namespace WinApp.Forms
{
    public class RunSizeForm : Caltevan.Windows.Forms.BaseForm
    {
        private IContainer components;
        private TreeListColumn tCol_OrderItemRunSizeName;
        private RepositoryItemButtonEdit repoBtnorderItemRunSizeName;
        private DevExpress.XtraGrid.GridControl grdSize;
        private DevExpress.XtraGrid.Views.Grid.GridView grwSize;
        private GridColumn colOrderItemSizeName;
        private RepositoryItemButtonEdit repoBtnSizeName;
        private TreeListColumn tCol_OrderItemRunSizeCount;
        private RepositoryItemButtonEdit repoBtnorderItemRunSizeCount;

        public RunSizeForm()
        {
            InitializeComponent();

            // Showing the form lets the grid lay itself out, while minimizing and leaving it out
            // of the taskbar keeps it out of view.
            this.WindowState = FormWindowState.Minimized;
            this.ShowInTaskbar = false;
            this.Show();

            this.grwSize.AddNewRow();
        }

        public int GetGridRowHeight()
        {
            // One less than row 0's height, but never below 20: a 25-pixel row gives 24 and an
            // 18-pixel row gives 20.
            return Math.Max(XtraGrid.GetRowHeight(grwSize, 0) - 1, 20);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.tCol_OrderItemRunSizeName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repoBtnorderItemRunSizeName = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.grdSize = new DevExpress.XtraGrid.GridControl();
            this.grwSize = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOrderItemSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoBtnSizeName = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.tCol_OrderItemRunSizeCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repoBtnorderItemRunSizeCount = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.repoBtnorderItemRunSizeName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grwSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoBtnSizeName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoBtnorderItemRunSizeCount)).BeginInit();
            this.SuspendLayout();
            // 
            // tCol_OrderItemRunSizeName
            // 
            this.tCol_OrderItemRunSizeName.Caption = "tCol_OrderItemRunSizeName";
            this.tCol_OrderItemRunSizeName.FieldName = "tCol_OrderItemRunSizeName";
            this.tCol_OrderItemRunSizeName.MinWidth = 28;
            this.tCol_OrderItemRunSizeName.Name = "tCol_OrderItemRunSizeName";
            this.tCol_OrderItemRunSizeName.VisibleIndex = 0;
            this.tCol_OrderItemRunSizeName.Width = 93;
            // 
            // repoBtnorderItemRunSizeName
            // 
            this.repoBtnorderItemRunSizeName.AutoHeight = false;
            this.repoBtnorderItemRunSizeName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repoBtnorderItemRunSizeName.Name = "repoBtnorderItemRunSizeName";
            // 
            // grdSize
            // 
            // 
            // grdSize.EmbeddedNavigator
            // 
            this.grdSize.EmbeddedNavigator.Name = "";
            this.grdSize.Location = new System.Drawing.Point(12, 12);
            this.grdSize.MainView = this.grwSize;
            this.grdSize.Name = "grdSize";
            this.grdSize.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoBtnSizeName});
            this.grdSize.Size = new System.Drawing.Size(227, 97);
            this.grdSize.TabIndex = 2;
            this.grdSize.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grwSize});
            // 
            // grwSize
            // 
            this.grwSize.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOrderItemSizeName});
            this.grwSize.GridControl = this.grdSize;
            this.grwSize.Name = "grwSize";
            // 
            // colOrderItemSizeName
            // 
            this.colOrderItemSizeName.Caption = "colOrderItemSizeName";
            this.colOrderItemSizeName.ColumnEdit = this.repoBtnSizeName;
            this.colOrderItemSizeName.Name = "colOrderItemSizeName";
            this.colOrderItemSizeName.Visible = true;
            this.colOrderItemSizeName.VisibleIndex = 0;
            // 
            // repoBtnSizeName
            // 
            this.repoBtnSizeName.AutoHeight = false;
            this.repoBtnSizeName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repoBtnSizeName.Name = "repoBtnSizeName";
            // 
            // tCol_OrderItemRunSizeCount
            // 
            this.tCol_OrderItemRunSizeCount.Caption = "tCol_OrderItemRunSizeCount";
            this.tCol_OrderItemRunSizeCount.ColumnEdit = this.repoBtnorderItemRunSizeCount;
            this.tCol_OrderItemRunSizeCount.FieldName = "tCol_OrderItemRunSizeCount";
            this.tCol_OrderItemRunSizeCount.MinWidth = 28;
            this.tCol_OrderItemRunSizeCount.Name = "tCol_OrderItemRunSizeCount";
            this.tCol_OrderItemRunSizeCount.VisibleIndex = 0;
            this.tCol_OrderItemRunSizeCount.Width = 93;
            // 
            // repoBtnorderItemRunSizeCount
            // 
            this.repoBtnorderItemRunSizeCount.AutoHeight = false;
            this.repoBtnorderItemRunSizeCount.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repoBtnorderItemRunSizeCount.Name = "repoBtnorderItemRunSizeCount";
            // 
            // RunSizeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(251, 129);
            this.Controls.Add(this.grdSize);
            this.Name = "RunSizeForm";
            this.Text = "RunSizeForm";
            ((System.ComponentModel.ISupportInitialize)(this.repoBtnorderItemRunSizeName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grwSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoBtnSizeName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoBtnorderItemRunSizeCount)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion



    }

}
