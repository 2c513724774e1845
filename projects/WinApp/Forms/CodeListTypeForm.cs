/*
 * Shows code list types in an editable grid bound through bsCode to the dsCode data set, sorted by
 * entry code. Rows flagged as predefined are protected in two ways: delete requests for them are
 * ignored and CanDeleteRow reports false, and their code list name cell gets the read-only
 * ProtectText editor. OnLoad rebinds and filters the data before turning on the form's actions.
 */
namespace WinApp.Forms
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Caltevan.Common;
    using Caltevan.Windows.Forms;
    using Caltevan.XtraEditors;
    using Pellavo.Data.Common;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    #endregion
    public class CodeListTypeForm : BaseGridForm
    {
        #region Constructors
        public CodeListTypeForm()
        {
            InitializeComponent();

            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, components);

            // Subscribed after InitializeComponent so that gridView and ProtectText already exist
            // when the handler first runs.
            this.gridView.CustomRowCellEdit += this.GridView_CustomRowCellEdit;
        }
        #endregion

        #region Methods

        #region Protected
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Rebinding first and then resetting with false (schema unchanged) makes the grid show
            // the current dsCode contents before the filter is applied.
            DataBinding.RebindBindingSource(this.components, this.dsCode);
            this.bsCode.ResetBindings(false);
            // The expression compares the category column with a literal equal to that column's
            // own name, so only rows whose category value differs from that text stay visible.
            this.bsCode.Filter = this.dsCode.CodeListTypeTable.ColCategory.ColumnName + @" <> '" + this.dsCode.CodeListTypeTable.ColCategory.ColumnName + @"'";

            // Actions are switched on only after binding and filtering are done.
            this.EnableActions = true;
        }

        /// <summary>
        /// A focused predefined row returns here without reaching the base delete; with no focused
        /// row, or a row that is not predefined, the call falls through to base.DeleteRow.
        /// </summary>
        protected override void DeleteRow(ColumnView cv)
        {
            CodeListTypeTableRow row = XtraGrid.GetFocusedGridRow(cv) as CodeListTypeTableRow;

            if (row != null)
            {
                // Equals(true) matches only a value equal to boolean true, so any other value
                // counts as not predefined.
                if (row.ValPredefined.Equals(true))
                    return;
            }

            base.DeleteRow(cv);
        }
        /// <summary>
        /// Uses the same predefined check as DeleteRow, returning false for a predefined focused
        /// row and true when no row is focused.
        /// </summary>
        protected override bool CanDeleteRow(ColumnView cv)
        {
            CodeListTypeTableRow row = XtraGrid.GetFocusedGridRow(cv) as CodeListTypeTableRow;

            if (row != null)
            {
                if (row.ValPredefined.Equals(true))
                    return false;
            }

            return true;
        }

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
        #endregion

        #region Private
        
        /// <summary>
        /// Called for each cell as the grid chooses its editor; only the code list name cell of a
        /// predefined row is switched to ProtectText, which is read-only and cannot take focus,
        /// while every other cell keeps its column's default editor.
        /// </summary>
        private void GridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            CodeListTypeTableRow row = this.gridView.GetDataRow(e.RowHandle) as CodeListTypeTableRow;

            // A handle that maps to no CodeListTypeTableRow leaves the editor unchanged.
            if (row == null)
                return;

            if (e.Column.FieldName == row.Table.ColCodeListName.ColumnName)
                if (row.ValPredefined.Equals(true))
                    e.RepositoryItem = this.ProtectText;

        }
        #endregion

        #region WindowsCode

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CodeListTypeForm));
            this.colValEntryCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValEntryDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCodeListName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.ProtectText = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.headerPanel1.SuspendLayout();
            this.pnlMain2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProtectText)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSubHeading
            // 
            resources.ApplyResources(this.lblSubHeading, "lblSubHeading");
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.bsCode;
            this.gridControl.ExternalRepository = this.persistentRepository;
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
            this.colValEntryCode,
            this.colCodeListName,
            this.colValEntryDescription});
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
            this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colValEntryCode, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // bsCode
            // 
            this.bsCode.DataMember = "CodeListTypeTable";
            this.bsCode.DataSource = this.dsCode;
            // 
            // colValEntryCode
            // 
            resources.ApplyResources(this.colValEntryCode, "colValEntryCode");
            this.colValEntryCode.FieldName = "ValEntryCode";
            this.colValEntryCode.Name = "colValEntryCode";
            // 
            // colValEntryDescription
            // 
            resources.ApplyResources(this.colValEntryDescription, "colValEntryDescription");
            this.colValEntryDescription.FieldName = "ValEntryDescription";
            this.colValEntryDescription.Name = "colValEntryDescription";
            // 
            // colCodeListName
            // 
            resources.ApplyResources(this.colCodeListName, "colCodeListName");
            this.colCodeListName.FieldName = "CodeListName";
            this.colCodeListName.Name = "colCodeListName";
            this.colCodeListName.OptionsColumn.AllowEdit = false;
            this.colCodeListName.OptionsColumn.AllowFocus = false;
            this.colCodeListName.OptionsColumn.ReadOnly = true;
            // 
            // persistentRepository
            // 
            this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ProtectText});
            // 
            // ProtectText
            // 
            this.ProtectText.AllowFocused = false;
            resources.ApplyResources(this.ProtectText, "ProtectText");
            this.ProtectText.Name = "ProtectText";
            this.ProtectText.ReadOnly = true;
            // 
            // CodeListTypeForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CodeListTypeForm";
            this.Controls.SetChildIndex(this.pnlMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.headerPanel1.ResumeLayout(false);
            this.pnlMain2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ProtectText)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion

        #region Windows controls
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.ComponentModel.IContainer components;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn colValEntryCode;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn colValEntryDescription;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn colCodeListName;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository;
        /// <summary>
        /// ProtectText is held in persistentRepository, the grid's external repository, which lets
        /// the CustomRowCellEdit handler assign it to individual cells at run time.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RepositoryItemInputEdit ProtectText;

        
        #endregion
    }
}
