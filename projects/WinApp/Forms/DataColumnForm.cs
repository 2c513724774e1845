/*
 * A grid form for editing rows of a column-coding table, bound through bsCode to dsCode. On load
 * it rebinds the data sources, fills two image combo editors from the AttributeType and
 * DataColumnType enums, and filters the lookup editor's list before refreshing the grid. Deleting
 * the focused row skips confirmation for rows added but not yet saved. Existing rows are checked
 * for attribute usage, confirmed in a dialog, and have that usage removed before the row goes.
 * Errors during deletion are shown in the message panel instead of being thrown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace WinApp.Forms {
    /// <summary>
    /// This form supports designing and managing of the Column Coding table.
    /// </summary>
    public class DataColumnForm : BaseGridForm {
        #region Variable Declarations
        private IContainer components;
        private GridColumn colAttr_AfAttr;
        private GridColumn colAttr_BusinessPurpose;
        private GridColumn colAttr_Category;
        private GridColumn colAttr_Code;
        private GridColumn colAttr_DataType;
        private GridColumn colAttr_Description;
        private GridColumn colAttr_Discriminator;
        private GridColumn colAttr_E_NonUs;
        private GridColumn colAttr_EntityFieldName;
        private GridColumn colAttr_MfAttr;
        private GridColumn colAttr_Mirror;
        private GridColumn colEntityFieldName;
        private GridColumn colAttr_Type;
        private GridColumn colDataColumnType;
        private GridColumn Category;
        private GridColumn gridColumn2;
        private GridColumn colCategory;
        private PersistentRepository persistentRepository1;
        private RepositoryItemImageComboBoxEx repositoryItemImageComboBox1;
        private RepositoryItemImageComboBoxEx repositoryItemImageComboBox2;
        private RepositoryItemLookDynEdit repositoryItemLookUpEdit1;
        /// <summary>
        /// Feeds only repositoryItemLookUpEdit1, separate from bsCode, so filtering it at load
        /// narrows the lookup's choices without hiding grid rows.
        /// </summary>
        private BindingSource bindingSource1;
        private GridColumn colIsProperty;
        #endregion Variable Declarations

        #region Public Constructor(s)
        /// <summary>
        /// Initializes a new instance of the DataColumnForm class.
        /// </summary>
        public DataColumnForm() {
            InitializeComponent();
            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, components);
        }
        #endregion Public Constructor(s)

        #region Protected Methods
        /// <summary>
        /// Rebinds the data sources, fills the combo box editors and filters the code list
        /// types offered by the lookup editor when the form is loaded.
        /// </summary>
        /// <param name="e">EventArgs (empty)</param>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // The rebind comes after base.OnLoad; ResetBindings(false) then makes bound controls
            // reread values without treating the schema as changed.
            DataBinding.RebindBindingSource(components, this.dsCode);
            this.bsCode.ResetBindings(false);
            // The combo items are filled here rather than in the designer, so the grid is
            // refreshed below to show them.
            Utility.FillEnumComboBox<AttributeType>(this.repositoryItemImageComboBox1, true);
            Utility.FillEnumComboBox<DataColumnType>(this.repositoryItemImageComboBox2, true);

            // The filter expression is the category column's name followed by a resource string,
            // so the lookup lists only the code list types that match that condition.
            this.bindingSource1.Filter = dsCode.CodeListTypeTable.ColCategory.ColumnName + global::StringResources.GetString(116715867);

            this.gridView.RefreshData();
            // Actions are enabled only after the sources and editors are ready.
            this.EnableActions = true;
        }
        /// <summary>
        /// This Method performs Deleting Rows on the specified Column View.
        /// </summary>
        /// <param name="cv">The view whose focused row is deleted.</param>
        protected override void DeleteRow(ColumnView cv) {
            // Negative handles are group rows or other non-data rows, which have nothing to
            // delete.
            int pos = cv.FocusedRowHandle;
            if (pos < 0) {
                return;
            }
         
            DataColumnTableRow dr = XtraGrid.GetFocusedGridRow(cv) as DataColumnTableRow;
            cv.GridControl.Focus();				//--- Prevent Column Panel to lose Focus Highlight.
            if (dr == null) {
                return;
            }

            bool delAttr = false;
            // Rows added in this session exist only in the dataset. They skip the usage check and
            // the dialog, and get no success message.
            bool isAdded = dr.RowState == System.Data.DataRowState.Added;
            if (!isAdded) {
                // The usage result picks the dialog's description and decides whether usage
                // records are deleted before the row.
                bool isInUse = DataColumnTableRules.IsAttributeInUse(DbConfig.DbSettings, dr);
                using (var msg = new MsgForm()) {
                    msg.ShowIcon = MessageBoxIcon.Exclamation;
                    msg.ShowMsg =  Strings.CONFIRMDELETE;
                    msg.ShowDesc = isInUse ? Strings.DELATTR : Strings.DELLINE;
                    msg.ShowDescBackColor = System.Drawing.SystemColors.Info;
                    msg.ShowButtons = MessageBoxButtons.OKCancel;
                    if (msg.ShowDialog(this) != DialogResult.Yes) {
                        return;
                    }
                }
                delAttr = isInUse;
            }

            //--- Start Deleting
            try {
                // Usage is removed first. If that throws, the row is not deleted and the catch
                // reports the error.
                if (delAttr) {
                    DataColumnTableRules.DeleteAttributeUsage(DbConfig.DbSettings, dr);
                }
                // The row is removed from the dataset through the view.
                cv.DeleteRow(cv.FocusedRowHandle);
                if (!isAdded) {
                    ShowMessage(PanelMessageType.Info, Strings.DELDATA);
                }
            } catch (Exception e) {
                // The full exception text, including the stack trace, is passed as the message
                // detail.
                this.ShowMessage(PanelMessageType.Error, Strings.SETERROR, e.ToString());
            }
        }

        protected override void Dispose(Boolean disposing) {
            if (disposing && (components != null)) {
                components.Dispose();	//--- Always invoke this to free all container components under the DataColumnForm.
            }
            base.Dispose(disposing);
        }
        #endregion Protected Methods

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataColumnForm));
            this.colAttr_EntityFieldName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttr_Description = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttr_Category = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Category = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttr_DataType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttr_Code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttr_Discriminator = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttr_AfAttr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEntityFieldName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataColumnType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox2 = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.colCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttr_MfAttr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttr_BusinessPurpose = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.colAttr_Type = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttr_Mirror = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttr_E_NonUs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsProperty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox1 = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.persistentRepository1 = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.headerPanel1.SuspendLayout();
            this.pnlMain2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSubHeading
            // 
            resources.ApplyResources(this.lblSubHeading, "lblSubHeading");
            // 
            // lblHeading
            // 
            resources.ApplyResources(this.lblHeading, "lblHeading");
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.bsCode;
            this.gridControl.ExternalRepository = this.persistentRepository1;
            // 
            // gridView
            // 
            this.gridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor")));
            this.gridView.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("resource.BackColor2")));
            this.gridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode")));
            this.gridView.Appearance.Empty.Options.UseBackColor = true;
            this.gridView.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor1")));
            this.gridView.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("resource.BackColor21")));
            this.gridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode1")));
            this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIsProperty,
            this.colEntityFieldName,
            this.colCategory,
            this.colAttr_BusinessPurpose,
            this.colDataColumnType,
            this.colAttr_MfAttr,
            this.colAttr_Type,
            this.colAttr_Mirror,
            this.colAttr_E_NonUs,
            this.gridColumn2});
            this.gridView.GroupCount = 1;
            resources.ApplyResources(this.gridView, "gridView");
            this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView.OptionsBehavior.AutoExpandAllGroups = true;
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
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colIsProperty, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // bsCode
            // 
            this.bsCode.DataMember =  global::StringResources.GetString(116715884);
            this.bsCode.DataSource = this.dsCode;
            // 
            // colAttr_EntityFieldName
            // 
            resources.ApplyResources(this.colAttr_EntityFieldName, "colAttr_EntityFieldName");
            this.colAttr_EntityFieldName.FieldName =  global::StringResources.GetString(116715915);
            this.colAttr_EntityFieldName.Name = "colAttr_EntityFieldName";
            // 
            // colAttr_Description
            // 
            resources.ApplyResources(this.colAttr_Description, "colAttr_Description");
            this.colAttr_Description.FieldName =  global::StringResources.GetString(116715940);
            this.colAttr_Description.Name = "colAttr_Description";
            // 
            // colAttr_Category
            // 
            resources.ApplyResources(this.colAttr_Category, "colAttr_Category");
            this.colAttr_Category.FieldName =  global::StringResources.GetString(116715968);
            this.colAttr_Category.Name = "colAttr_Category";
            // 
            // Category
            // 
            resources.ApplyResources(this.Category, "Category");
            this.Category.FieldName =  global::StringResources.GetString(116716024);
            this.Category.Name = "Category";
            // 
            // colAttr_DataType
            // 
            resources.ApplyResources(this.colAttr_DataType, "colAttr_DataType");
            this.colAttr_DataType.FieldName =  global::StringResources.GetString(116685433);
            this.colAttr_DataType.Name = "colAttr_DataType";
            // 
            // colAttr_Code
            // 
            resources.ApplyResources(this.colAttr_Code, "colAttr_Code");
            this.colAttr_Code.FieldName =  global::StringResources.GetString(116715567);
            this.colAttr_Code.Name = "colAttr_Code";
            // 
            // colAttr_Discriminator
            // 
            resources.ApplyResources(this.colAttr_Discriminator, "colAttr_Discriminator");
            this.colAttr_Discriminator.FieldName =  global::StringResources.GetString(116684984);
            this.colAttr_Discriminator.Name = "colAttr_Discriminator";
            // 
            // colAttr_AfAttr
            // 
            resources.ApplyResources(this.colAttr_AfAttr, "colAttr_AfAttr");
            this.colAttr_AfAttr.FieldName =  global::StringResources.GetString(116685992);
            this.colAttr_AfAttr.Name = "colAttr_AfAttr";
            // 
            // colEntityFieldName
            // 
            resources.ApplyResources(this.colEntityFieldName, global::StringResources.GetString(116715572));
            this.colEntityFieldName.FieldName =  global::StringResources.GetString(116715915);
            this.colEntityFieldName.Name = global::StringResources.GetString(116715572);
            // 
            // colDataColumnType
            // 
            resources.ApplyResources(this.colDataColumnType, global::StringResources.GetString(116715587));
            this.colDataColumnType.ColumnEdit = this.repositoryItemImageComboBox2;
            this.colDataColumnType.FieldName =  global::StringResources.GetString(116715628);
            this.colDataColumnType.Name = global::StringResources.GetString(116715587);
            // 
            // repositoryItemImageComboBox2
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox2, "repositoryItemImageComboBox2");
            this.repositoryItemImageComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject( global::StringResources.GetString(116715655)))});
            this.repositoryItemImageComboBox2.DropDownRows = 10;
            this.repositoryItemImageComboBox2.ImmediatePopup = true;
            this.repositoryItemImageComboBox2.Name =  global::StringResources.GetString(116715647);
            this.repositoryItemImageComboBox2.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            // 
            // colCategory
            // 
            resources.ApplyResources(this.colCategory, global::StringResources.GetString(116715687));
            this.colCategory.FieldName =  global::StringResources.GetString(116715968);
            this.colCategory.Name = global::StringResources.GetString(116715687);
            // 
            // colAttr_MfAttr
            // 
            resources.ApplyResources(this.colAttr_MfAttr, "colAttr_MfAttr");
            this.colAttr_MfAttr.FieldName =  global::StringResources.GetString(116715738);
            this.colAttr_MfAttr.Name = "colAttr_MfAttr";
            // 
            // colAttr_BusinessPurpose
            // 
            resources.ApplyResources(this.colAttr_BusinessPurpose, "colAttr_BusinessPurpose");
            this.colAttr_BusinessPurpose.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.colAttr_BusinessPurpose.FieldName =  global::StringResources.GetString(116685433);
            this.colAttr_BusinessPurpose.Name = "colAttr_BusinessPurpose";
            // 
            // repositoryItemLookUpEdit1
            // 
            resources.ApplyResources(this.repositoryItemLookUpEdit1, "repositoryItemLookUpEdit1");
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject( global::StringResources.GetString(116685627)))});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString( global::StringResources.GetString(116685657)), resources.GetString( global::StringResources.GetString(116685695)), ((int)(resources.GetObject( global::StringResources.GetString(116685724)))), ((DevExpress.Utils.FormatType)(resources.GetObject( global::StringResources.GetString(116685757)))), resources.GetString( global::StringResources.GetString(116685762)), ((bool)(resources.GetObject( global::StringResources.GetString(116685795)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject( global::StringResources.GetString(116685312)))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject( global::StringResources.GetString(116685345)))))});
            this.repositoryItemLookUpEdit1.DataSource = this.bindingSource1;
            this.repositoryItemLookUpEdit1.DisplayMember =  global::StringResources.GetString(116685382);
            this.repositoryItemLookUpEdit1.DropDownRows = 18;
            this.repositoryItemLookUpEdit1.Name =  global::StringResources.GetString(116685395);
            this.repositoryItemLookUpEdit1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repositoryItemLookUpEdit1.ValueMember =  global::StringResources.GetString(116685433);
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataMember =  global::StringResources.GetString(116685444);
            this.bindingSource1.DataSource = this.dsCode;
            // 
            // colAttr_Type
            // 
            resources.ApplyResources(this.colAttr_Type, "colAttr_Type");
            this.colAttr_Type.FieldName =  global::StringResources.GetString(116715567);
            this.colAttr_Type.Name = "colAttr_Type";
            // 
            // colAttr_Mirror
            // 
            resources.ApplyResources(this.colAttr_Mirror, "colAttr_Mirror");
            this.colAttr_Mirror.FieldName =  global::StringResources.GetString(116684984);
            this.colAttr_Mirror.Name = "colAttr_Mirror";
            // 
            // colAttr_E_NonUs
            // 
            resources.ApplyResources(this.colAttr_E_NonUs, "colAttr_E_NonUs");
            this.colAttr_E_NonUs.FieldName =  global::StringResources.GetString(116685992);
            this.colAttr_E_NonUs.Name = "colAttr_E_NonUs";
            // 
            // colIsProperty
            // 
            resources.ApplyResources(this.colIsProperty, "colIsProperty");
            this.colIsProperty.ColumnEdit = this.repositoryItemImageComboBox1;
            this.colIsProperty.FieldName =  global::StringResources.GetString(116716357);
            this.colIsProperty.Name = "colIsProperty";
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject( global::StringResources.GetString(116716369)))});
            this.repositoryItemImageComboBox1.ImmediatePopup = true;
            this.repositoryItemImageComboBox1.Name =  global::StringResources.GetString(116716406);
            this.repositoryItemImageComboBox1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            // 
            // persistentRepository1
            // 
            this.persistentRepository1.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox1,
            this.repositoryItemImageComboBox2,
            this.repositoryItemLookUpEdit1});
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject(global::StringResources.GetString(116716447))));
            this.gridColumn2.AppearanceCell.Options.HighPriority = true;
            this.gridColumn2.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName =  global::StringResources.GetString(116716508);
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.AllowFocus = false;
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            // 
            // DataColumnForm
            // 
            resources.ApplyResources(this,  global::StringResources.GetString(116685006));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name =  global::StringResources.GetString(116716524);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.headerPanel1.ResumeLayout(false);
            this.pnlMain2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Component Designer generated code
    }
}
