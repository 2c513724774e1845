using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Caltevan.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using Pellavo.Data.Rules;
using Pellavo.Data;

namespace WinApp.Forms
{
    partial class OceanForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository1;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit repositoryItemLookDynEdit1;
        protected System.Windows.Forms.BindingSource bsOceanType;
        protected System.Windows.Forms.BindingSource bsLocType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colOceanCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colLocation;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colOceanRtgOrd;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colLocType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colOceanRtgType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colIGFee;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colOGFee;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colOceanRtgFee;
        private Caltevan.XtraEditors.RepositoryItemInputEdit riCurrency;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OceanForm));
            this.bsLocType = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookDynEdit1 = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.bsOceanType = new System.Windows.Forms.BindingSource(this.components);
            this.persistentRepository1 = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.riCurrency = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.colOceanCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colLocation = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colOceanRtgOrd = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colLocType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colOceanRtgType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colIGFee = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colOGFee = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colOceanRtgFee = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
            this.headerPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsLocType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookDynEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOceanType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCurrency)).BeginInit();
            this.SuspendLayout();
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
            this.colOceanCode,
            this.colLocation,
            this.colOceanRtgOrd,
            this.colLocType,
            this.colOceanRtgType,
            this.colIGFee,
            this.colOGFee,
            this.colOceanRtgFee});
            this.treeList.DataSource = this.bsCode;
            this.treeList.ExternalRepository = this.persistentRepository1;
            this.treeList.KeyFieldName = "LocCode";
            this.treeList.OptionsBehavior.AutoNodeHeight = false;
            this.treeList.OptionsBehavior.DragNodes = true;
            this.treeList.OptionsBehavior.PopulateServiceColumns = true;
            this.treeList.OptionsBehavior.UseTabKey = true;
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsMenu.EnableFooterMenu = false;
            this.treeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeList.ParentFieldName = "ParentID";
            resources.ApplyResources(this.treeList, "treeList");
            // 
            // bsCode
            // 
            this.bsCode.DataMember = "CodeTable";
            this.bsCode.DataSource = this.dsCode;
            // 
            // headerPanel1
            // 
            resources.ApplyResources(this.headerPanel1, "headerPanel1");
            // 
            // bsLocType
            // 
            this.bsLocType.DataMember = "LocationType";
            this.bsLocType.DataSource = this.dsCode;
            // 
            // repositoryItemLookDynEdit1
            // 
            resources.ApplyResources(this.repositoryItemLookDynEdit1, "repositoryItemLookDynEdit1");
            this.repositoryItemLookDynEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookDynEdit1.Buttons"))))});
            this.repositoryItemLookDynEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookDynEdit1.Columns"), resources.GetString("repositoryItemLookDynEdit1.Columns1"), ((int)(resources.GetObject("repositoryItemLookDynEdit1.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookDynEdit1.Columns3"))), resources.GetString("repositoryItemLookDynEdit1.Columns4"), ((bool)(resources.GetObject("repositoryItemLookDynEdit1.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookDynEdit1.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookDynEdit1.Columns7"), resources.GetString("repositoryItemLookDynEdit1.Columns8"), ((int)(resources.GetObject("repositoryItemLookDynEdit1.Columns9"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookDynEdit1.Columns10"))), resources.GetString("repositoryItemLookDynEdit1.Columns11"), ((bool)(resources.GetObject("repositoryItemLookDynEdit1.Columns12"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookDynEdit1.Columns13"))))});
            this.repositoryItemLookDynEdit1.DataSource = this.bsOceanType;
            this.repositoryItemLookDynEdit1.DisplayMember = "RefDesc";
            this.repositoryItemLookDynEdit1.Name = "repositoryItemLookDynEdit1";
            this.repositoryItemLookDynEdit1.PopupWidth = 200;
            this.repositoryItemLookDynEdit1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repositoryItemLookDynEdit1.ValueMember = "Ref";
            // 
            // bsOceanType
            // 
            this.bsOceanType.DataMember = "CodeList";
            this.bsOceanType.DataSource = this.dsCode;
            // 
            // persistentRepository1
            // 
            this.persistentRepository1.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookDynEdit1,
            this.riCurrency});
            // 
            // riCurrency
            // 
            resources.ApplyResources(this.riCurrency, "riCurrency");
            this.riCurrency.InputData = Caltevan.XtraEditors.InputData.Int;
            this.riCurrency.Name = "riCurrency";
            // 
            // colOceanCode
            // 
            resources.ApplyResources(this.colOceanCode, "colOceanCode");
            this.colOceanCode.FieldName = "LocCode";
            this.colOceanCode.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOceanCode.Name = "colOceanCode";
            // 
            // colLocation
            // 
            resources.ApplyResources(this.colLocation, "colLocation");
            this.colLocation.FieldName = "ParentID";
            this.colLocation.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLocation.Name = "colLocation";
            // 
            // colOceanRtgOrd
            // 
            resources.ApplyResources(this.colOceanRtgOrd, "colOceanRtgOrd");
            this.colOceanRtgOrd.FieldName = "Description";
            this.colOceanRtgOrd.Name = "colOceanRtgOrd";
            // 
            // colLocType
            // 
            resources.ApplyResources(this.colLocType, "colLocType");
            this.colLocType.ColumnEdit = this.repositoryItemLookDynEdit1;
            this.colLocType.FieldName = "OceanType";
            this.colLocType.Name = "colLocType";
            // 
            // colOceanRtgType
            // 
            resources.ApplyResources(this.colOceanRtgType, "colOceanRtgType");
            this.colOceanRtgType.FieldName = "OceanRtgOrd";
            this.colOceanRtgType.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOceanRtgType.Name = "colOceanRtgType";
            // 
            // colIGFee
            // 
            resources.ApplyResources(this.colIGFee, "colIGFee");
            this.colIGFee.FieldName = "IGFee";
            this.colIGFee.Name = "colIGFee";
            // 
            // colOGFee
            // 
            resources.ApplyResources(this.colOGFee, "colOGFee");
            this.colOGFee.ColumnEdit = this.riCurrency;
            this.colOGFee.FieldName = "OGFee";
            this.colOGFee.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOGFee.Name = "colOGFee";
            // 
            // colOceanRtgFee
            // 
            resources.ApplyResources(this.colOceanRtgFee, "colOceanRtgFee");
            this.colOceanRtgFee.ColumnEdit = this.riCurrency;
            this.colOceanRtgFee.FieldName = "PrintOrder";
            this.colOceanRtgFee.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOceanRtgFee.Name = "colOceanRtgFee";
            // 
            // OceanForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "OceanForm";
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
            this.headerPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsLocType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookDynEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOceanType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCurrency)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
