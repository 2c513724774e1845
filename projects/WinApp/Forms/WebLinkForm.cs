/*
 * WebLinkForm is a BaseGridForm whose grid shows rows of dsCode through bsCode in six columns,
 * grouped and sorted. The constructor builds the layout and scales editor buttons. OnLoad rebinds
 * the data, fills the type editor from WebLinkType, refreshes the grid and only then enables
 * actions.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using Caltevan.Windows.Forms;
using Pellavo.Data.Rules;
using Pellavo.Data.Access;

namespace WinApp.Forms
{
    public class WebLinkForm : BaseGridForm
    {
        private System.ComponentModel.IContainer components;
        private PersistentRepository persistentRepository1;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx itemImageComboBox1;
        private RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;

        #region Constructors

        public WebLinkForm()
        {
            InitializeComponent();

            //Scale Button Size
            Utility.ScaleEditorButton(this);
            // This overload also gets the components container, which holds persistentRepository1
            // and its editors.
            Utility.ScaleEditorButton(this, components);
        }

        #endregion

        #region OnLoad
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            DataBinding.RebindBindingSource(components, dsCode);
            // With false, bound controls reread values but keep the schema.
            bsCode.ResetBindings(false);

            Utility.FillEnumComboBox<WebLinkType>(itemImageComboBox1, true);
        

            gridView.RefreshData();

            // Set last, after binding and refresh are done.
            EnableActions = true;
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// With GroupCount 1, the first sort entry, gridColumn4, becomes the group column. Its
        /// SortMode.Value orders groups by stored value, not display text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebLinkForm));
            this.persistentRepository1 = new PersistentRepository(this.components);
            this.itemImageComboBox1 = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.repositoryItemMemoExEdit1 = new RepositoryItemMemoExEdit();
            this.gridColumn1 = new GridColumn();
            this.gridColumn2 = new GridColumn();
            this.gridColumn3 = new GridColumn();
            this.gridColumn4 = new GridColumn();
            this.gridColumn5 = new GridColumn();
            this.gridColumn6 = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.headerPanel1.SuspendLayout();
            this.pnlMain2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSubHeading
            // 
            resources.ApplyResources(this.lblSubHeading, StringResources.GetString(116685577));
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.bsCode;
            this.gridControl.ExternalRepository = this.persistentRepository1;
            // 
            // gridView
            // 
            this.gridView.Appearance.Empty.BackColor = ((Color)(resources.GetObject(StringResources.GetString(116685065))));
            this.gridView.Appearance.Empty.BackColor2 = ((Color)(resources.GetObject(StringResources.GetString(116685091))));
            this.gridView.Appearance.Empty.GradientMode = ((LinearGradientMode)(resources.GetObject(StringResources.GetString(116685140))));
            this.gridView.Appearance.Empty.Options.UseBackColor = true;
            this.gridView.Appearance.GroupRow.BackColor = ((Color)(resources.GetObject(StringResources.GetString(116685195))));
            this.gridView.Appearance.GroupRow.BackColor2 = ((Color)(resources.GetObject(StringResources.GetString(116685246))));
            this.gridView.Appearance.GroupRow.GradientMode = ((LinearGradientMode)(resources.GetObject(StringResources.GetString(116685292))));
            this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView.Columns.AddRange(new GridColumn[] {
                this.gridColumn1,
                this.gridColumn4,
                this.gridColumn3,
                this.gridColumn2,
                this.gridColumn6,
                this.gridColumn5});
            this.gridView.GroupCount = 1;
            resources.ApplyResources(this.gridView, StringResources.GetString(116685589));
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
            this.gridView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupedColumns = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.SortInfo.AddRange(new GridColumnSortInfo[] {
                new GridColumnSortInfo(this.gridColumn4, ColumnSortOrder.Ascending),
                new GridColumnSortInfo(this.gridColumn5, ColumnSortOrder.Ascending)});
            // 
            // bsCode
            // 
            this.bsCode.DataMember = StringResources.GetString(116748968);
            this.bsCode.DataSource = this.dsCode;
            // 
            // persistentRepository1
            // 
            this.persistentRepository1.Items.AddRange(new RepositoryItem[] {
                this.itemImageComboBox1,
                this.repositoryItemMemoExEdit1});
            // 
            // itemImageComboBox1
            // 
            resources.ApplyResources(this.itemImageComboBox1, StringResources.GetString(116748990));
            this.itemImageComboBox1.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject(StringResources.GetString(116748997)))))});
            this.itemImageComboBox1.Name = StringResources.GetString(116748990);
            this.itemImageComboBox1.ShowDropDown = ShowDropDown.DoubleClick;
            // 
            // repositoryItemMemoExEdit1
            // 
            this.repositoryItemMemoExEdit1.AcceptsReturn = false;
            this.repositoryItemMemoExEdit1.AcceptsTab = false;
            resources.ApplyResources(this.repositoryItemMemoExEdit1, StringResources.GetString(116749032));
            this.repositoryItemMemoExEdit1.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject(StringResources.GetString(116749051)))))});
            this.repositoryItemMemoExEdit1.Name = StringResources.GetString(116749032);
            this.repositoryItemMemoExEdit1.PopupFormSize = new Size(600, 200);
            this.repositoryItemMemoExEdit1.ShowIcon = false;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, StringResources.GetString(116749570));
            this.gridColumn1.FieldName = StringResources.GetString(116749615);
            this.gridColumn1.Name = StringResources.GetString(116749570);
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, StringResources.GetString(116710836));
            this.gridColumn2.ColumnEdit = this.repositoryItemMemoExEdit1;
            this.gridColumn2.FieldName = StringResources.GetString(116655753);
            this.gridColumn2.Name = StringResources.GetString(116710836);
            // 
            // gridColumn3
            // 
            resources.ApplyResources(this.gridColumn3, StringResources.GetString(116749631));
            this.gridColumn3.FieldName = StringResources.GetString(116749641);
            this.gridColumn3.Name = StringResources.GetString(116749631);
            // 
            // gridColumn4
            // 
            resources.ApplyResources(this.gridColumn4, StringResources.GetString(116749662));
            this.gridColumn4.ColumnEdit = this.itemImageComboBox1;
            this.gridColumn4.FieldName = StringResources.GetString(116749669);
            this.gridColumn4.Name = StringResources.GetString(116749662);
            this.gridColumn4.SortMode = ColumnSortMode.Value;
            // 
            // gridColumn5
            // 
            resources.ApplyResources(this.gridColumn5, StringResources.GetString(116684227));
            this.gridColumn5.FieldName = StringResources.GetString(116683582);
            this.gridColumn5.Name = StringResources.GetString(116684227);
            // 
            // gridColumn6
            // 
            resources.ApplyResources(this.gridColumn6, StringResources.GetString(116684672));
            this.gridColumn6.FieldName = StringResources.GetString(116684688);
            this.gridColumn6.Name = StringResources.GetString(116684672);
            // 
            // WebLinkForm
            // 
            resources.ApplyResources(this, StringResources.GetString(116685006));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = StringResources.GetString(116749687);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.headerPanel1.ResumeLayout(false);
            this.pnlMain2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.itemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
