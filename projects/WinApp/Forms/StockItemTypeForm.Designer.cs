using System;
using System.Drawing;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing.Drawing2D;
using System.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using Caltevan.XtraEditors;
using Caltevan.Windows.Forms;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using System.Diagnostics;

namespace WinApp.Forms
{
    public class StockItemTypeForm : BaseGridForm
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IContainer components;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private StoreCodeDataSetRules dataSetRules = new StoreCodeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Pellavo.Data.Common.StoreCodeDataSet storeCodeDataSet;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Windows.Forms.BindingSource bindingSource;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridColumn colCodeId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridColumn colSysCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridColumn colCodeValue;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridColumn gridColumn1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridColumn colDescriptionE;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridColumn colIsDefault;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PersistentRepository persistentRepository1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RepositoryItemInputEdit repositoryItemTextEditNotNull;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RepositoryItemMemoExEdit repositoryItemMemoEx;

        public StockItemTypeForm()
        {
            InitializeComponent();
            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, components);
        }

        protected override void OnLoad(EventArgs e)
        {
            this.SetDetailRules(dataSetRules);

            base.OnLoad(e);

            storeCodeDataSet = StaticDataSet.StoreCode;

            DataBinding.RebindBindingSource(components, this.dsCode);
            DataBinding.RebindBindingSource(components, storeCodeDataSet);

            this.bsCode.ResetBindings(false);

            this.EnableActions = true;
        }

        #region Component Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockItemTypeForm));
            this.storeCodeDataSet = new Pellavo.Data.Common.StoreCodeDataSet();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colCodeId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSysCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCodeValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescriptionE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEx = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.colIsDefault = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEditNotNull = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.persistentRepository1 = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.headerPanel1.SuspendLayout();
            this.pnlMain2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.storeCodeDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditNotNull)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.bindingSource;
            this.gridControl.ExternalRepository = this.persistentRepository1;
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
            this.colCodeId,
            this.colSysCode,
            this.colCodeValue,
            this.colDescriptionE,
            this.colIsDefault,
            this.gridColumn1});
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
            // storeCodeDataSet
            // 
            this.storeCodeDataSet.DataSetName = "StoreCodeDataSet";
            this.storeCodeDataSet.EnforceConstraints = false;
            this.storeCodeDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.storeCodeDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bindingSource
            // 
            this.bindingSource.DataMember = "StoreCode";
            this.bindingSource.DataSource = this.storeCodeDataSet;
            // 
            // colCodeId
            // 
            resources.ApplyResources(this.colCodeId, "colCodeId");
            this.colCodeId.FieldName = "CodeID";
            this.colCodeId.Name = "colCodeId";
            // 
            // colSysCode
            // 
            resources.ApplyResources(this.colSysCode, "colSysCode");
            this.colSysCode.FieldName = "SysCode";
            this.colSysCode.Name = "colSysCode";
            // 
            // colCodeValue
            // 
            resources.ApplyResources(this.colCodeValue, "colCodeValue");
            this.colCodeValue.FieldName = "CodeValue";
            this.colCodeValue.Name = "colCodeValue";
            // 
            // colDescriptionE
            // 
            resources.ApplyResources(this.colDescriptionE, "colDescriptionE");
            this.colDescriptionE.ColumnEdit = this.repositoryItemMemoEx;
            this.colDescriptionE.FieldName = "DescriptionE";
            this.colDescriptionE.Name = "colDescriptionE";
            // 
            // repositoryItemMemoEx
            // 
            this.repositoryItemMemoEx.AcceptsReturn = false;
            this.repositoryItemMemoEx.AcceptsTab = false;
            resources.ApplyResources(this.repositoryItemMemoEx, "repositoryItemMemoEx");
            this.repositoryItemMemoEx.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemMemoEx.Buttons"))))}
            );
            this.repositoryItemMemoEx.Name = "repositoryItemMemoEx";
            this.repositoryItemMemoEx.PopupFormSize = new System.Drawing.Size(600, 200);
            this.repositoryItemMemoEx.ShowIcon = false;
            // 
            // colIsDefault
            // 
            resources.ApplyResources(this.colIsDefault, "colIsDefault");
            this.colIsDefault.ColumnEdit = this.repositoryItemTextEditNotNull;
            this.colIsDefault.FieldName = "IsDefault";
            this.colIsDefault.Name = "colIsDefault";
            // 
            // repositoryItemTextEditNotNull
            // 
            resources.ApplyResources(this.repositoryItemTextEditNotNull, "repositoryItemTextEditNotNull");
            this.repositoryItemTextEditNotNull.InputData = Caltevan.XtraEditors.InputData.Int;
            this.repositoryItemTextEditNotNull.Name = "repositoryItemTextEditNotNull";
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("gridColumn1.AppearanceCell.BackColor")));
            this.gridColumn1.AppearanceCell.Options.HighPriority = true;
            this.gridColumn1.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowFocus = false;
            this.gridColumn1.OptionsColumn.AllowMove = false;
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.OptionsColumn.ShowCaption = false;
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            // 
            // persistentRepository1
            // 
            this.persistentRepository1.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEditNotNull,
            this.repositoryItemMemoEx});
            // 
            // StockItemTypeForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "StockItemTypeForm";
            this.Controls.SetChildIndex(this.pnlMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.headerPanel1.ResumeLayout(false);
            this.pnlMain2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.storeCodeDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditNotNull)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
