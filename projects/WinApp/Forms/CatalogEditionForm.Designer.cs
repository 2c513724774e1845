using System;
using System.Windows.Forms;
using Caltevan.Data.Rules;
using Pellavo.Data.Rules;
using Pellavo.Data.Common;
using DevExpress.XtraEditors;
using Caltevan.XtraEditors;
using Caltevan.Windows.Forms;

namespace WinApp.Forms
{
    partial class CatalogEditionForm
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CatalogEditionForm));
            this.storeCode = new Pellavo.Data.Common.StoreCodeDataSet();
            this.bsCamera = new System.Windows.Forms.BindingSource(this.components);
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLkCameraType = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.bsCameraType = new System.Windows.Forms.BindingSource(this.components);
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riBaseEdit = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.colStoreID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCameraStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riCboCameraStatus = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.imgCollCameraStatus = new DevExpress.Utils.ImageCollection(this.components);
            this.colGpsId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riBaseEditDecimal = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.colNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatusTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riBaseEditDateTime = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.repositoryDetail = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.headerPanel1.SuspendLayout();
            this.pnlMain2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.storeCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCamera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLkCameraType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCameraType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riBaseEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCboCameraStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCollCameraStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riBaseEditDecimal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riBaseEditDateTime)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.bsCamera;
            this.gridControl.ExternalRepository = this.repositoryDetail;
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
            this.colID,
            this.colType,
            this.colName,
            this.colStoreID,
            this.colCameraStatus,
            this.colGpsId,
            this.colNumber,
            this.colStatusTime,
            this.colUserID});
            this.gridView.GroupCount = 1;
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
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colType, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colName, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            // 
            // headerPanel
            // 
            resources.ApplyResources(this.headerPanel1, "headerPanel1");
            // 
            // pnlMain2
            // 
            resources.ApplyResources(this.pnlMain2, "pnlMain2");
            // 
            // storeCode
            // 
            this.storeCode.DataSetName = "StoreCode";
            this.storeCode.EnforceConstraints = false;
            this.storeCode.Locale = new System.Globalization.CultureInfo("es-ES");
            this.storeCode.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bsCamera
            // 
            this.bsCamera.DataMember = "VwCamera";
            this.bsCamera.DataSource = this.storeCode;
            // 
            // colID
            // 
            resources.ApplyResources(this.colID, "colID");
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            // 
            // colType
            // 
            resources.ApplyResources(this.colType, "colType");
            this.colType.ColumnEdit = this.riLkCameraType;
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            // 
            // riLkCameraType
            // 
            resources.ApplyResources(this.riLkCameraType, "riLkCameraType");
            this.riLkCameraType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riLkCameraType.Buttons"))))});
            this.riLkCameraType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("riLkCameraType.Columns"), resources.GetString("riLkCameraType.Columns1"), ((int)(resources.GetObject("riLkCameraType.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("riLkCameraType.Columns3"))), resources.GetString("riLkCameraType.Columns4"), ((bool)(resources.GetObject("riLkCameraType.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("riLkCameraType.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("riLkCameraType.Columns7")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("riLkCameraType.Columns8"), resources.GetString("riLkCameraType.Columns9"), ((int)(resources.GetObject("riLkCameraType.Columns10"))), ((DevExpress.Utils.FormatType)(resources.GetObject("riLkCameraType.Columns11"))), resources.GetString("riLkCameraType.Columns12"), ((bool)(resources.GetObject("riLkCameraType.Columns13"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("riLkCameraType.Columns14"))))});
            this.riLkCameraType.DataSource = this.bsCameraType;
            this.riLkCameraType.DisplayMember = "Type";
            this.riLkCameraType.Name = "riLkCameraType";
            this.riLkCameraType.PopupWidth = 200;
            this.riLkCameraType.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.riLkCameraType.ValueMember = "Type";
            // 
            // bsCameraType
            // 
            this.bsCameraType.DataMember = "VwCameraType";
            this.bsCameraType.DataSource = this.storeCode;
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.ColumnEdit = this.riBaseEdit;
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            // 
            // riBaseEdit
            // 
            resources.ApplyResources(this.riBaseEdit, "riBaseEdit");
            this.riBaseEdit.InputData = Caltevan.XtraEditors.InputData.All;
            this.riBaseEdit.Name = "riBaseEdit";
            // 
            // colStoreID
            // 
            resources.ApplyResources(this.colStoreID, "colStoreID");
            this.colStoreID.FieldName = "StoreID";
            this.colStoreID.Name = "colStoreID";
            // 
            // colUserID
            // 
            resources.ApplyResources(this.colUserID, "colUserID");
            this.colUserID.FieldName = "UserID";
            this.colUserID.Name = "colUserID";
            // 
            // colCameraStatus
            // 
            resources.ApplyResources(this.colCameraStatus, "colCameraStatus");
            this.colCameraStatus.ColumnEdit = this.riCboCameraStatus;
            this.colCameraStatus.FieldName = "CameraStatus";
            this.colCameraStatus.Name = "colCameraStatus";
            // 
            // riCboCameraStatus
            // 
            resources.ApplyResources(this.riCboCameraStatus, "riCboCameraStatus");
            this.riCboCameraStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riCboCameraStatus.Buttons"))))});
            this.riCboCameraStatus.ImmediatePopup = true;
            this.riCboCameraStatus.Name = "riCboCameraStatus";
            this.riCboCameraStatus.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.riCboCameraStatus.SmallImages = this.imgCollCameraStatus;
            // 
            // imgCollCameraStatus
            // 
            resources.ApplyResources(this.imgCollCameraStatus, "imgCollCameraStatus");
            this.imgCollCameraStatus.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgCollCameraStatus.ImageStream")));
            // 
            // colGpsId
            // 
            resources.ApplyResources(this.colGpsId, "colGpsId");
            this.colGpsId.ColumnEdit = this.riBaseEditDecimal;
            this.colGpsId.FieldName = "GpsId";
            this.colGpsId.Name = "colGpsId";
            // 
            // riBaseEditDecimal
            // 
            resources.ApplyResources(this.riBaseEditDecimal, "riBaseEditDecimal");
            this.riBaseEditDecimal.InputData = Caltevan.XtraEditors.InputData.Real;
            this.riBaseEditDecimal.Name = "riBaseEditDecimal";
            // 
            // colNumber
            // 
            resources.ApplyResources(this.colNumber, "colNumber");
            this.colNumber.ColumnEdit = this.riBaseEditDecimal;
            this.colNumber.FieldName = "Number";
            this.colNumber.Name = "colNumber";
            // 
            // colStatusTime
            // 
            this.colStatusTime.AppearanceCell.Options.UseTextOptions = true;
            this.colStatusTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.colStatusTime, "colStatusTime");
            this.colStatusTime.ColumnEdit = this.riBaseEditDateTime;
            this.colStatusTime.FieldName = "StatusTime";
            this.colStatusTime.Name = "colStatusTime";
            // 
            // riBaseEditDateTime
            // 
            resources.ApplyResources(this.riBaseEditDateTime, "riBaseEditDateTime");
            this.riBaseEditDateTime.InputData = Caltevan.XtraEditors.InputData.DateTime;
            this.riBaseEditDateTime.Name = "riBaseEditDateTime";
            // 
            // repositoryDetail
            // 
            this.repositoryDetail.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riBaseEdit,
            this.riBaseEditDecimal,
            this.riBaseEditDateTime,
            this.riCboCameraStatus,
            this.riLkCameraType});
            // 
            // CatalogEditionForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CatalogEditionForm";
            this.Controls.SetChildIndex(this.pnlMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.headerPanel1.ResumeLayout(false);
            this.pnlMain2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.storeCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCamera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLkCameraType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCameraType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riBaseEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCboCameraStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCollCameraStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riBaseEditDecimal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riBaseEditDateTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private StoreCodeDataSet storeCode;
        private StoreCodeDataSetRules siteRules = new StoreCodeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private System.Windows.Forms.BindingSource bsCamera;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraGrid.Columns.GridColumn colStoreID;
        private DevExpress.XtraEditors.Repository.PersistentRepository repositoryDetail;
        private RepositoryItemInputEdit riBaseEdit;
        private RepositoryItemInputEdit riBaseEditDecimal;
        private RepositoryItemInputEdit riBaseEditDateTime;
        private RepositoryItemLookDynEdit riLkCameraType;
        private RepositoryItemImageComboBoxEx riCboCameraStatus;
        private BindingSource bsCameraType;
        private DevExpress.Utils.ImageCollection imgCollCameraStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colUserID;
        private DevExpress.XtraGrid.Columns.GridColumn colCameraStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colGpsId;
        private DevExpress.XtraGrid.Columns.GridColumn colNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colStatusTime;
    }
}
