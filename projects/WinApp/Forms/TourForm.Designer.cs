namespace WinApp.Forms
{
    using Caltevan.Data.Rules;
    using Caltevan.XtraEditors;
    using Caltevan.Windows.Forms;
    using Pellavo.Data.Common;
    using DevExpress.XtraEditors.Container;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    public partial class TourForm : BaseParentChildForm
    {
        /// <summary>
        /// Designer setup; components are wrapped in BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout so bound grids, editors and datasets apply settings together
        /// before layout runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.Components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TourForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            this.Properties01 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.InputEdit03 = new RepositoryItemInputEdit();
            this.Properties02 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.ImageComboBox01 = new RepositoryItemImageComboBoxEx();
            this.ImageList01 = new DevExpress.Utils.ImageCollection(this.Components);
            this.Properties03 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.InputEdit01 = new RepositoryItemInputEdit();
            this.Properties04 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.InputEdit04 = new RepositoryItemInputEdit();
            this.Properties05 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.LookDynEdit = new RepositoryItemLookDynEdit();
            this.GridBindingSource = new System.Windows.Forms.BindingSource(this.Components);
            this.Properties06 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.Properties07 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.Properties08 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.Properties09 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.Properties12 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.Properties13 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.InputEdit02 = new RepositoryItemInputEdit();
            this.Properties10 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.ImageEdit01 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.Properties11 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.ImageComboBox05 = new RepositoryItemImageComboBoxEx();
            this.ImageList05 = new DevExpress.Utils.ImageCollection(this.Components);
            this.ImageComboBox03 = new RepositoryItemImageComboBoxEx();
            this.ImageList03 = new DevExpress.Utils.ImageCollection(this.Components);
            this.EventData = new EventDataSet();
            this.EventSeekData = new EventSeekDataSet();
            this.PersistentRepo = new DevExpress.XtraEditors.Repository.PersistentRepository(this.Components);
            this.ImageComboBox02 = new RepositoryItemImageComboBoxEx();
            this.ImageComboBox04 = new RepositoryItemImageComboBoxEx();
            this.MemoEdit01 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.MemoEdit02 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.ButtonEdit01 = new RepositoryItemButtonInputEdit();
            this.MemoEdit03 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.LanguageEdit = new RepositoryItemLangEdit();
            this.ImageEdit02 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.LanguageMemoEdit = new RepositoryItemLangMemoExEdit();
            this.ButtonEdit02 = new RepositoryItemButtonInputEdit();
            this.ButtonEdit03 = new RepositoryItemButtonInputEdit();
            this.ImageList02 = new DevExpress.Utils.ImageCollection(this.Components);
            this.Column01 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column02 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column03 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column04 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column05 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column06 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column28 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EventBindingSource = new System.Windows.Forms.BindingSource(this.Components);
            this.Column07 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column08 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column09 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FirstEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.SecondEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.Column21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MultiRow01 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.MultiRow02 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.MultiRow03 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.MultiRow04 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.MultiRow05 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.CollectionSeekData = new Pellavo.Data.Common.CollectionSeekDataSet();
            this.TaxonSeekData = new Pellavo.Data.Common.TaxonSeekDataSet();
            this.Column29 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column30 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column31 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column32 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column33 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column34 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column35 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column36 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column37 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column38 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column39 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column40 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column41 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column42 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column43 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column44 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column45 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column46 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column47 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column48 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column49 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column50 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column51 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column52 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column53 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column54 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column55 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column56 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column57 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column58 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column59 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column60 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column61 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column62 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column63 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DetailBindingSource = new System.Windows.Forms.BindingSource(this.Components);
            this.Column64 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column65 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column66 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Action01 = new Caltevan.Windows.Forms.Action(this.Components);
            this.ErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.Components);
            this.ModeToggle = new ToggleButton();
            this.ImageList04 = new DevExpress.Utils.ImageCollection(this.Components);
            this.Button01 = new DevExpress.XtraEditors.SimpleButton();
            this.ActionGroup = new Caltevan.Windows.Forms.ActionList(this.Components);
            this.Action02 = new Caltevan.Windows.Forms.Action(this.Components);
            this.Action03 = new Caltevan.Windows.Forms.Action(this.Components);
            this.Action04 = new Caltevan.Windows.Forms.Action(this.Components);
            this.Action05 = new Caltevan.Windows.Forms.Action(this.Components);
            this.Button03 = new DevExpress.XtraEditors.SimpleButton();
            this.Button02 = new DevExpress.XtraEditors.SimpleButton();
            this.Button04 = new DevExpress.XtraEditors.SimpleButton();
            this.Column67 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MultiRow06 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.Column68 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Column69 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MultiRow07 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.Properties14 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.Properties15 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.FileOpenDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdChild)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvChild)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdParent)).BeginInit();
            this.pnlTopRight.SuspendLayout();
            this.listWindow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSeekList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSeekList)).BeginInit();
            this.headerPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).BeginInit();
            this.pnlTopLeft.SuspendLayout();
            this.headerPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InputEdit03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageComboBox01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageList01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputEdit01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputEdit04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LookDynEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputEdit02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageEdit01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageComboBox05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageList05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageComboBox03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageList03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EventData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EventSeekData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageComboBox02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageComboBox04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemoEdit01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemoEdit02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonEdit01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemoEdit03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LanguageEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageEdit02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LanguageMemoEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonEdit02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonEdit03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageList02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EventBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CollectionSeekData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxonSeekData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageList04)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSubHeading
            // 
            resources.ApplyResources(this.lblSubHeading, StringResources.GetString(116685577));
            // 
            // grdChild
            // 
            this.grdChild.AllowDrop = true;
            this.grdChild.DataSource = this.DetailBindingSource;
            this.grdChild.ExternalRepository = this.PersistentRepo;
            resources.ApplyResources(this.grdChild, StringResources.GetString(116680200));
            // 
            // gvChild
            // 
            this.gvChild.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116680217))));
            this.gvChild.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116680240))));
            this.gvChild.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringResources.GetString(116680298))));
            this.gvChild.Appearance.Empty.Options.UseBackColor = true;
            this.gvChild.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116680350))));
            this.gvChild.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116680370))));
            this.gvChild.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringResources.GetString(116680417))));
            this.gvChild.Appearance.GroupRow.Options.UseBackColor = true;
            this.gvChild.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {this.Column01, this.Column02, this.Column03, this.Column04, this.Column05, this.Column64, this.Column65, this.Column66, this.Column67, this.Column69, this.Column06, this.Column68, this.Column28});
            this.gvChild.OptionsBehavior.AllowIncrementalSearch = true;
            this.gvChild.OptionsCustomization.AllowFilter = false;
            this.gvChild.OptionsCustomization.AllowGroup = false;
            this.gvChild.OptionsDetail.EnableMasterViewMode = false;
            this.gvChild.OptionsMenu.EnableColumnMenu = false;
            this.gvChild.OptionsMenu.EnableFooterMenu = false;
            this.gvChild.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvChild.OptionsNavigation.AutoFocusNewRow = true;
            this.gvChild.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvChild.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvChild.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvChild.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.gvChild.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvChild.OptionsView.ShowFooter = true;
            this.gvChild.OptionsView.ShowGroupPanel = false;
            this.gvChild.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.Column28, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // grdParent
            // 
            this.grdParent.AllowDrop = true;
            this.grdParent.Appearance.BandBorder.Options.UseBackColor = true;
            this.grdParent.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116676938))));
            this.grdParent.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116676991))));
            this.grdParent.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringResources.GetString(116677011))));
            this.grdParent.Appearance.Empty.Options.UseBackColor = true;
            this.grdParent.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116677057))));
            this.grdParent.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116677105))));
            this.grdParent.Appearance.FocusedRow.Options.UseBackColor = true;
            this.grdParent.Appearance.FocusedRow.Options.UseForeColor = true;
            this.grdParent.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116676641))));
            this.grdParent.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116676719))));
            this.grdParent.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.grdParent.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.grdParent.Appearance.ReadOnlyRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116676757))));
            this.grdParent.Appearance.ReadOnlyRow.Options.UseForeColor = true;
            this.grdParent.Appearance.RowHeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116676804))));
            this.grdParent.Appearance.RowHeaderPanel.Options.UseBackColor = true;
            this.grdParent.DataSource = this.EventBindingSource;
            this.grdParent.ExternalRepository = this.PersistentRepo;
            this.grdParent.OptionsView.AutoScaleBands = true;
            this.grdParent.OptionsView.FixRowHeaderPanelWidth = true;
            resources.ApplyResources(this.grdParent, StringResources.GetString(116676848));
            this.grdParent.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.MultiRow01,
            this.FirstEditorRow,
            this.SecondEditorRow,
            this.MultiRow02,
            this.MultiRow03,
            this.MultiRow04,
            this.MultiRow06,
            this.MultiRow07,
            this.MultiRow05});
            // 
            // lblChildren
            // 
            resources.ApplyResources(this.lblChildren, StringResources.GetString(116677376));
            // 
            // lblParent
            // 
            resources.ApplyResources(this.lblParent, StringResources.GetString(116677394));
            // 
            // listWindow
            // 
            resources.ApplyResources(this.listWindow, StringResources.GetString(116677410));
            this.listWindow.Controls.SetChildIndex(this.gcSeekList, 0);
            // 
            // gcSeekList
            // 
            resources.ApplyResources(this.gcSeekList, StringResources.GetString(116677453));
            this.gcSeekList.DataSource = this.EventSeekData;
            this.gcSeekList.ExternalRepository = this.PersistentRepo;
            // 
            // gvSeekList
            // 
            this.gvSeekList.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116677468))));
            this.gvSeekList.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116677488))));
            this.gvSeekList.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringResources.GetString(116677543))));
            this.gvSeekList.Appearance.Empty.Options.UseBackColor = true;
            this.gvSeekList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Column44,
            this.Column45,
            this.Column46,
            this.Column47,
            this.Column48,
            this.Column49,
            this.Column50,
            this.Column51,
            this.Column52,
            this.Column53,
            this.Column54,
            this.Column55,
            this.Column56,
            this.Column57,
            this.Column58,
            this.Column59,
            this.Column60,
            this.Column61,
            this.Column62,
            this.Column63});
            this.gvSeekList.OptionsBehavior.AllowIncrementalSearch = true;
            this.gvSeekList.OptionsBehavior.Editable = false;
            this.gvSeekList.OptionsCustomization.AllowFilter = false;
            this.gvSeekList.OptionsCustomization.AllowGroup = false;
            this.gvSeekList.OptionsMenu.EnableColumnMenu = false;
            this.gvSeekList.OptionsNavigation.AutoFocusNewRow = true;
            this.gvSeekList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvSeekList.OptionsView.ShowFooter = true;
            this.gvSeekList.OptionsView.ShowGroupPanel = false;
            this.gvSeekList.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.Column53, DevExpress.Data.ColumnSortOrder.Descending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.Column56, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // headerPanel1
            // 
            this.headerPanel1.Controls.Add(this.Button04);
            this.headerPanel1.Controls.Add(this.Button02);
            this.headerPanel1.Controls.Add(this.Button03);
            this.headerPanel1.Controls.Add(this.ModeToggle);
            resources.ApplyResources(this.headerPanel1, StringResources.GetString(116686795));
            this.headerPanel1.Controls.SetChildIndex(this.ModeToggle, 0);
            this.headerPanel1.Controls.SetChildIndex(this.lblChildren, 0);
            this.headerPanel1.Controls.SetChildIndex(this.Button03, 0);
            this.headerPanel1.Controls.SetChildIndex(this.Button02, 0);
            this.headerPanel1.Controls.SetChildIndex(this.Button04, 0);
            // 
            // headerPanel2
            // 
            this.headerPanel2.Controls.Add(this.Button01);
            this.headerPanel2.Controls.SetChildIndex(this.lblParent, 0);
            this.headerPanel2.Controls.SetChildIndex(this.Button01, 0);
            // 
            // Properties01
            // 
            resources.ApplyResources(this.Properties01, StringResources.GetString(116711442));
            this.Properties01.FieldName = StringResources.GetString(116677204);
            this.Properties01.RowEdit = this.InputEdit03;
            // 
            // InputEdit03
            // 
            this.InputEdit03.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116674041))));
            this.InputEdit03.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.InputEdit03, StringResources.GetString(116673560));
            this.InputEdit03.InputData = Caltevan.XtraEditors.InputData.All;
            this.InputEdit03.Name = StringResources.GetString(116673560);
            // 
            // Properties02
            // 
            resources.ApplyResources(this.Properties02, StringResources.GetString(116703624));
            this.Properties02.FieldName = StringResources.GetString(116677318);
            this.Properties02.RowEdit = this.ImageComboBox01;
            // 
            // ImageComboBox01
            // 
            resources.ApplyResources(this.ImageComboBox01, StringResources.GetString(116673580));
            this.ImageComboBox01.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116673596)))))});
            this.ImageComboBox01.Name = StringResources.GetString(116673580);
            this.ImageComboBox01.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.ImageComboBox01.SmallImages = this.ImageList01;
            // 
            // ImageList01
            // 
            resources.ApplyResources(this.ImageList01, StringResources.GetString(116677890));
            this.ImageList01.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringResources.GetString(116677934))));
            // 
            // Properties03
            // 
            resources.ApplyResources(this.Properties03, StringResources.GetString(116703668));
            this.Properties03.FieldName = StringResources.GetString(116676171);
            this.Properties03.RowEdit = this.InputEdit01;
            // 
            // InputEdit01
            // 
            resources.ApplyResources(this.InputEdit01, StringResources.GetString(116678474));
            this.InputEdit01.InputData = Caltevan.XtraEditors.InputData.Number;
            this.InputEdit01.Name = StringResources.GetString(116678474);
            // 
            // Properties04
            // 
            resources.ApplyResources(this.Properties04, StringResources.GetString(116703741));
            this.Properties04.FieldName = StringResources.GetString(116669372);
            this.Properties04.RowEdit = this.InputEdit04;
            // 
            // InputEdit04
            // 
            resources.ApplyResources(this.InputEdit04, StringResources.GetString(116677267));
            this.InputEdit04.InputData = Caltevan.XtraEditors.InputData.All;
            this.InputEdit04.Name = StringResources.GetString(116677267);
            // 
            // Properties05
            // 
            resources.ApplyResources(this.Properties05, StringResources.GetString(116703260));
            this.Properties05.FieldName = StringResources.GetString(116678584);
            this.Properties05.RowEdit = this.LookDynEdit;
            // 
            // LookDynEdit
            // 
            resources.ApplyResources(this.LookDynEdit, StringResources.GetString(116678600));
            this.LookDynEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116678613)))))});
            this.LookDynEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116678654)), resources.GetString(StringResources.GetString(116678147)), ((int)(resources.GetObject(StringResources.GetString(116678183)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116678219)))), resources.GetString(StringResources.GetString(116678255)), ((bool)(resources.GetObject(StringResources.GetString(116678259)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116678295)))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject(StringResources.GetString(116678331))))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116678367)), resources.GetString(StringResources.GetString(116678371)), ((int)(resources.GetObject(StringResources.GetString(116674823)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116674858)))), resources.GetString(StringResources.GetString(116674889)), ((bool)(resources.GetObject(StringResources.GetString(116674924)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116674931)))))});
            this.LookDynEdit.DataSource = this.GridBindingSource;
            this.LookDynEdit.DisplayMember = StringResources.GetString(116674966);
            this.LookDynEdit.DropDownRows = 18;
            this.LookDynEdit.Name = StringResources.GetString(116678600);
            this.LookDynEdit.PopupWidth = 350;
            this.LookDynEdit.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.LookDynEdit.ValueMember = StringResources.GetString(116674983);
            // 
            // GridBindingSource
            // 
            this.GridBindingSource.DataMember = StringResources.GetString(116674996);
            this.GridBindingSource.DataSource = this.dsCode;
            // 
            // Properties06
            // 
            resources.ApplyResources(this.Properties06, StringResources.GetString(116748474));
            this.Properties06.FieldName = StringResources.GetString(116674317);
            this.Properties06.RowEdit = this.InputEdit01;
            // 
            // Properties07
            // 
            resources.ApplyResources(this.Properties07, StringResources.GetString(116748501));
            this.Properties07.FieldName = StringResources.GetString(116674333);
            this.Properties07.RowEdit = this.InputEdit01;
            // 
            // Properties08
            // 
            resources.ApplyResources(this.Properties08, StringResources.GetString(116748532));
            this.Properties08.FieldName = StringResources.GetString(116674323);
            this.Properties08.RowEdit = this.InputEdit01;
            // 
            // Properties09
            // 
            resources.ApplyResources(this.Properties09, StringResources.GetString(116749079));
            this.Properties09.FieldName = StringResources.GetString(116674399);
            this.Properties09.RowEdit = this.InputEdit01;
            // 
            // Properties12
            // 
            resources.ApplyResources(this.Properties12, StringResources.GetString(116749110));
            this.Properties12.FieldName = StringResources.GetString(116682623);
            // 
            // Properties13
            // 
            resources.ApplyResources(this.Properties13, StringResources.GetString(116749137));
            this.Properties13.FieldName = StringResources.GetString(116682652);
            this.Properties13.RowEdit = this.InputEdit02;
            // 
            // InputEdit02
            // 
            resources.ApplyResources(this.InputEdit02, StringResources.GetString(116674475));
            this.InputEdit02.InputData = Caltevan.XtraEditors.InputData.Int;
            this.InputEdit02.Name = StringResources.GetString(116674475);
            // 
            // Properties10
            // 
            resources.ApplyResources(this.Properties10, StringResources.GetString(116749168));
            this.Properties10.FieldName = StringResources.GetString(116673024);
            this.Properties10.RowEdit = this.ImageEdit01;
            // 
            // ImageEdit01
            // 
            resources.ApplyResources(this.ImageEdit01, StringResources.GetString(116683066));
            this.ImageEdit01.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116683083)))), resources.GetString(StringResources.GetString(116716874)), ((int)(resources.GetObject(StringResources.GetString(116716882)))), ((bool)(resources.GetObject(StringResources.GetString(116716922)))), ((bool)(resources.GetObject(StringResources.GetString(116716930)))), ((bool)(resources.GetObject(StringResources.GetString(116716970)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116716978)))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString(StringResources.GetString(116717018)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116717026))))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116716554)))), resources.GetString(StringResources.GetString(116716562)), ((int)(resources.GetObject(StringResources.GetString(116716597)))), ((bool)(resources.GetObject(StringResources.GetString(116716636)))), ((bool)(resources.GetObject(StringResources.GetString(116716647)))), ((bool)(resources.GetObject(StringResources.GetString(116716686)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116716689)))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString(StringResources.GetString(116716728)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116716739)))))});
            this.ImageEdit01.Name = StringResources.GetString(116683066);
            this.ImageEdit01.PictureStoreMode = DevExpress.XtraEditors.Controls.PictureStoreMode.ByteArray;
            this.ImageEdit01.PopupFormSize = new System.Drawing.Size(300, 300);
            this.ImageEdit01.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.ImageEdit01.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // Properties11
            // 
            resources.ApplyResources(this.Properties11, StringResources.GetString(116749203));
            this.Properties11.FieldName = StringResources.GetString(116749234);
            this.Properties11.RowEdit = this.ImageComboBox05;
            // 
            // ImageComboBox05
            // 
            resources.ApplyResources(this.ImageComboBox05, StringResources.GetString(116684721));
            this.ImageComboBox05.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116684742)))))});
            this.ImageComboBox05.ImmediatePopup = true;
            this.ImageComboBox05.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString(StringResources.GetString(116684783)), resources.GetObject(StringResources.GetString(116684794)), ((int)(resources.GetObject(StringResources.GetString(116684288))))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString(StringResources.GetString(116684334)), resources.GetObject(StringResources.GetString(116684340)), ((int)(resources.GetObject(StringResources.GetString(116684354)))))});
            this.ImageComboBox05.Name = StringResources.GetString(116684721);
            this.ImageComboBox05.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.ImageComboBox05.SmallImages = this.ImageList05;
            // 
            // ImageList05
            // 
            resources.ApplyResources(this.ImageList05, StringResources.GetString(116684392));
            this.ImageList05.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringResources.GetString(116684409))));
            // 
            // ImageComboBox03
            // 
            resources.ApplyResources(this.ImageComboBox03, StringResources.GetString(116673621));
            this.ImageComboBox03.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116673639)))))});
            this.ImageComboBox03.Name = StringResources.GetString(116673621);
            this.ImageComboBox03.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.ImageComboBox03.SmallImages = this.ImageList03;
            // 
            // ImageList03
            // 
            resources.ApplyResources(this.ImageList03, StringResources.GetString(116673673));
            this.ImageList03.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringResources.GetString(116673691))));
            // 
            // EventData
            // 
            this.EventData.DataSetName = StringResources.GetString(116670828);
            this.EventData.EnforceConstraints = false;
            this.EventData.Locale = new System.Globalization.CultureInfo(StringResources.GetString(116682982));
            this.EventData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // EventSeekData
            // 
            this.EventSeekData.DataSetName = StringResources.GetString(116670841);
            this.EventSeekData.EnforceConstraints = false;
            this.EventSeekData.Locale = new System.Globalization.CultureInfo(StringResources.GetString(116682982));
            this.EventSeekData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // PersistentRepo
            // 
            this.PersistentRepo.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ImageComboBox01,
            this.ImageComboBox02,
            this.ImageComboBox03,
            this.ImageComboBox04,
            this.MemoEdit01,
            this.InputEdit01,
            this.InputEdit02,
            this.InputEdit03,
            this.LookDynEdit,
            this.MemoEdit02,
            this.ButtonEdit01,
            this.InputEdit04,
            this.MemoEdit03,
            this.ImageEdit01,
            this.LanguageEdit,
            this.ImageComboBox05,
            this.ImageEdit02,
            this.LanguageMemoEdit,
            this.ButtonEdit02,
            this.ButtonEdit03});
            // 
            // ImageComboBox02
            // 
            resources.ApplyResources(this.ImageComboBox02, StringResources.GetString(116670854));
            this.ImageComboBox02.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116670893)))))});
            this.ImageComboBox02.Name = StringResources.GetString(116670854);
            this.ImageComboBox02.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.ImageComboBox02.SmallImages = this.ImageList01;
            // 
            // ImageComboBox04
            // 
            resources.ApplyResources(this.ImageComboBox04, StringResources.GetString(116670896));
            this.ImageComboBox04.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116670941)))))});
            this.ImageComboBox04.Name = StringResources.GetString(116670896);
            this.ImageComboBox04.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            // 
            // MemoEdit01
            // 
            this.MemoEdit01.AcceptsTab = false;
            resources.ApplyResources(this.MemoEdit01, StringResources.GetString(116680747));
            this.MemoEdit01.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116680707)))))});
            this.MemoEdit01.Name = StringResources.GetString(116680747);
            this.MemoEdit01.PopupFormSize = new System.Drawing.Size(600, 200);
            this.MemoEdit01.ShowIcon = false;
            // 
            // MemoEdit02
            // 
            this.MemoEdit02.AcceptsReturn = false;
            this.MemoEdit02.AcceptsTab = false;
            resources.ApplyResources(this.MemoEdit02, StringResources.GetString(116674645));
            this.MemoEdit02.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116674663)))))});
            this.MemoEdit02.Name = StringResources.GetString(116674645);
            this.MemoEdit02.PopupFormSize = new System.Drawing.Size(600, 200);
            this.MemoEdit02.ShowIcon = false;
            // 
            // ButtonEdit01
            // 
            resources.ApplyResources(this.ButtonEdit01, StringResources.GetString(116671408));
            this.ButtonEdit01.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ButtonEdit01.Mask.EditMask = resources.GetString(StringResources.GetString(116671453));
            this.ButtonEdit01.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject(StringResources.GetString(116671484))));
            this.ButtonEdit01.Name = StringResources.GetString(116671408);
            // 
            // MemoEdit03
            // 
            this.MemoEdit03.AcceptsReturn = false;
            this.MemoEdit03.AcceptsTab = false;
            resources.ApplyResources(this.MemoEdit03, StringResources.GetString(116671007));
            this.MemoEdit03.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116671013)))))});
            this.MemoEdit03.Name = StringResources.GetString(116671007);
            this.MemoEdit03.PopupFormSize = new System.Drawing.Size(600, 200);
            this.MemoEdit03.ShowIcon = false;
            // 
            // LanguageEdit
            // 
            resources.ApplyResources(this.LanguageEdit, StringResources.GetString(116681733));
            this.LanguageEdit.Name = StringResources.GetString(116681733);
            // 
            // ImageEdit02
            // 
            resources.ApplyResources(this.ImageEdit02, StringResources.GetString(116671051));
            this.ImageEdit02.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116671063)))), resources.GetString(StringResources.GetString(116671099)), ((int)(resources.GetObject(StringResources.GetString(116671134)))), ((bool)(resources.GetObject(StringResources.GetString(116671165)))), ((bool)(resources.GetObject(StringResources.GetString(116671168)))), ((bool)(resources.GetObject(StringResources.GetString(116671207)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116671754)))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, resources.GetString(StringResources.GetString(116671785)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116671820))))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116671827)))), resources.GetString(StringResources.GetString(116671862)), ((int)(resources.GetObject(StringResources.GetString(116671892)))), ((bool)(resources.GetObject(StringResources.GetString(116671930)))), ((bool)(resources.GetObject(StringResources.GetString(116671960)))), ((bool)(resources.GetObject(StringResources.GetString(116671998)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116671516)))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, resources.GetString(StringResources.GetString(116671522)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116671552)))))});
            this.ImageEdit02.Name = StringResources.GetString(116671051);
            this.ImageEdit02.PictureStoreMode = DevExpress.XtraEditors.Controls.PictureStoreMode.ByteArray;
            this.ImageEdit02.PopupFormSize = new System.Drawing.Size(300, 300);
            this.ImageEdit02.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.ImageEdit02.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // LanguageMemoEdit
            // 
            this.LanguageMemoEdit.AcceptsTab = false;
            this.LanguageMemoEdit.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.LanguageMemoEdit, StringResources.GetString(116715429));
            this.LanguageMemoEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116715443)))))});
            this.LanguageMemoEdit.Name = StringResources.GetString(116715429);
            this.LanguageMemoEdit.PopupFormSize = new System.Drawing.Size(600, 200);
            this.LanguageMemoEdit.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.LanguageMemoEdit.ShowIcon = false;
            // 
            // ButtonEdit02
            // 
            resources.ApplyResources(this.ButtonEdit02, StringResources.GetString(116654285));
            this.ButtonEdit02.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116654303)))), resources.GetString(StringResources.GetString(116654305)), ((int)(resources.GetObject(StringResources.GetString(116654858)))), ((bool)(resources.GetObject(StringResources.GetString(116654895)))), ((bool)(resources.GetObject(StringResources.GetString(116654896)))), ((bool)(resources.GetObject(StringResources.GetString(116654933)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116654974)))), ((System.Drawing.Image)(ImageResources.ButtonIcon01())), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject7, resources.GetString(StringResources.GetString(116654979)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116655012))))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116655049)))), resources.GetString(StringResources.GetString(116655058)), ((int)(resources.GetObject(StringResources.GetString(116655094)))), ((bool)(resources.GetObject(StringResources.GetString(116654618)))), ((bool)(resources.GetObject(StringResources.GetString(116654654)))), ((bool)(resources.GetObject(StringResources.GetString(116654658)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116654694)))), ((System.Drawing.Image)(ImageResources.ButtonIcon02())), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject8, resources.GetString(StringResources.GetString(116654730)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116654766))))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116654770)))), resources.GetString(StringResources.GetString(116654806)), ((int)(resources.GetObject(StringResources.GetString(116654842)))), ((bool)(resources.GetObject(StringResources.GetString(116655390)))), ((bool)(resources.GetObject(StringResources.GetString(116655394)))), ((bool)(resources.GetObject(StringResources.GetString(116655430)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116655466)))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, resources.GetString(StringResources.GetString(116655502)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116655506)))))});
            this.ButtonEdit02.Name = StringResources.GetString(116654285);
            this.ButtonEdit02.ReadOnly = true;
            // 
            // ButtonEdit03
            // 
            resources.ApplyResources(this.ButtonEdit03, StringResources.GetString(116717338));
            this.ButtonEdit03.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116717373)))), resources.GetString(StringResources.GetString(116717404)), ((int)(resources.GetObject(StringResources.GetString(116717438)))), ((bool)(resources.GetObject(StringResources.GetString(116717464)))), ((bool)(resources.GetObject(StringResources.GetString(116717498)))), ((bool)(resources.GetObject(StringResources.GetString(116717524)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116717558)))), ((System.Drawing.Image)(ImageResources.ButtonIcon01())), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject10, resources.GetString(StringResources.GetString(116717072)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116717106))))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116717164)))), resources.GetString(StringResources.GetString(116717198)), ((int)(resources.GetObject(StringResources.GetString(116717227)))), ((bool)(resources.GetObject(StringResources.GetString(116717252)))), ((bool)(resources.GetObject(StringResources.GetString(116717281)))), ((bool)(resources.GetObject(StringResources.GetString(116713730)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116713791)))), ((System.Drawing.Image)(ImageResources.ButtonIcon02())), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject11, resources.GetString(StringResources.GetString(116713816)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116713845))))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116713878)))), resources.GetString(StringResources.GetString(116713907)), ((int)(resources.GetObject(StringResources.GetString(116713964)))), ((bool)(resources.GetObject(StringResources.GetString(116713481)))), ((bool)(resources.GetObject(StringResources.GetString(116713514)))), ((bool)(resources.GetObject(StringResources.GetString(116713543)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116713568)))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject12, resources.GetString(StringResources.GetString(116713629)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116713662)))))});
            this.ButtonEdit03.Name = StringResources.GetString(116717338);
            this.ButtonEdit03.ReadOnly = true;
            // 
            // ImageList02
            // 
            resources.ApplyResources(this.ImageList02, StringResources.GetString(116670659));
            this.ImageList02.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringResources.GetString(116670696))));
            // 
            // Column01
            // 
            this.Column01.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116749251))));
            this.Column01.AppearanceCell.Options.HighPriority = true;
            this.Column01.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.Column01, StringResources.GetString(116671590));
            this.Column01.FieldName = StringResources.GetString(116673906);
            this.Column01.Name = StringResources.GetString(116671590);
            this.Column01.OptionsColumn.AllowEdit = false;
            this.Column01.OptionsColumn.AllowFocus = false;
            this.Column01.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.Column01.OptionsColumn.ReadOnly = true;
            // 
            // Column02
            // 
            resources.ApplyResources(this.Column02, StringResources.GetString(116676140));
            this.Column02.FieldName = StringResources.GetString(116674586);
            this.Column02.Name = StringResources.GetString(116676140);
            // 
            // Column03
            // 
            resources.ApplyResources(this.Column03, StringResources.GetString(116671631));
            this.Column03.ColumnEdit = this.ImageComboBox04;
            this.Column03.FieldName = StringResources.GetString(116672555);
            this.Column03.Name = StringResources.GetString(116671631);
            // 
            // Column04
            // 
            resources.ApplyResources(this.Column04, StringResources.GetString(116671643));
            this.Column04.FieldName = StringResources.GetString(116671653);
            this.Column04.Name = StringResources.GetString(116671643);
            // 
            // Column05
            // 
            resources.ApplyResources(this.Column05, StringResources.GetString(116671675));
            this.Column05.ColumnEdit = this.ButtonEdit01;
            this.Column05.FieldName = StringResources.GetString(116671687);
            this.Column05.Name = StringResources.GetString(116671675);
            this.Column05.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject(StringResources.GetString(116671703)))))});
            // 
            // Column06
            // 
            resources.ApplyResources(this.Column06, StringResources.GetString(116671739));
            this.Column06.ColumnEdit = this.ImageComboBox02;
            this.Column06.FieldName = StringResources.GetString(116672262);
            this.Column06.Name = StringResources.GetString(116671739);
            // 
            // Column28
            // 
            this.Column28.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116672272))));
            this.Column28.AppearanceCell.Options.HighPriority = true;
            this.Column28.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.Column28, StringResources.GetString(116684227));
            this.Column28.ColumnEdit = this.InputEdit04;
            this.Column28.FieldName = StringResources.GetString(116683582);
            this.Column28.Name = StringResources.GetString(116684227);
            this.Column28.OptionsColumn.AllowEdit = false;
            this.Column28.OptionsColumn.AllowFocus = false;
            this.Column28.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.Column28.OptionsColumn.ReadOnly = true;
            // 
            // EventBindingSource
            // 
            this.EventBindingSource.DataMember = StringResources.GetString(116676566);
            this.EventBindingSource.DataSource = this.EventData;
            // 
            // Column07
            // 
            resources.ApplyResources(this.Column07, StringResources.GetString(116672330));
            this.Column07.FieldName = StringResources.GetString(116672346);
            this.Column07.Name = StringResources.GetString(116672330);
            // 
            // Column08
            // 
            resources.ApplyResources(this.Column08, StringResources.GetString(116672361));
            this.Column08.FieldName = StringResources.GetString(116672378);
            this.Column08.Name = StringResources.GetString(116672361);
            // 
            // Column09
            // 
            resources.ApplyResources(this.Column09, StringResources.GetString(116686622));
            this.Column09.FieldName = StringResources.GetString(116686266);
            this.Column09.Name = StringResources.GetString(116686622);
            // 
            // Column10
            // 
            resources.ApplyResources(this.Column10, StringResources.GetString(116672394));
            this.Column10.FieldName = StringResources.GetString(116672401);
            this.Column10.Name = StringResources.GetString(116672394);
            // 
            // Column11
            // 
            resources.ApplyResources(this.Column11, StringResources.GetString(116672419));
            this.Column11.FieldName = StringResources.GetString(116672463);
            this.Column11.Name = StringResources.GetString(116672419);
            // 
            // Column12
            // 
            resources.ApplyResources(this.Column12, StringResources.GetString(116672478));
            this.Column12.FieldName = StringResources.GetString(116672490);
            this.Column12.Name = StringResources.GetString(116672478);
            // 
            // Column13
            // 
            resources.ApplyResources(this.Column13, StringResources.GetString(116672501));
            this.Column13.FieldName = StringResources.GetString(116672007);
            this.Column13.Name = StringResources.GetString(116672501);
            // 
            // Column14
            // 
            resources.ApplyResources(this.Column14, StringResources.GetString(116672020));
            this.Column14.FieldName = StringResources.GetString(116672032);
            this.Column14.Name = StringResources.GetString(116672020);
            // 
            // Column15
            // 
            resources.ApplyResources(this.Column15, StringResources.GetString(116672051));
            this.Column15.FieldName = StringResources.GetString(116672093);
            this.Column15.Name = StringResources.GetString(116672051);
            // 
            // Column16
            // 
            resources.ApplyResources(this.Column16, StringResources.GetString(116672082));
            this.Column16.FieldName = StringResources.GetString(116672120);
            this.Column16.Name = StringResources.GetString(116672082);
            // 
            // Column17
            // 
            resources.ApplyResources(this.Column17, StringResources.GetString(116672133));
            this.Column17.FieldName = StringResources.GetString(116672145);
            this.Column17.Name = StringResources.GetString(116672133);
            // 
            // Column18
            // 
            resources.ApplyResources(this.Column18, StringResources.GetString(116672160));
            this.Column18.FieldName = StringResources.GetString(116672206);
            this.Column18.Name = StringResources.GetString(116672160);
            // 
            // Column19
            // 
            resources.ApplyResources(this.Column19, StringResources.GetString(116672219));
            this.Column19.FieldName = StringResources.GetString(116672231);
            this.Column19.Name = StringResources.GetString(116672219);
            // 
            // Column20
            // 
            resources.ApplyResources(this.Column20, StringResources.GetString(116672246));
            this.Column20.FieldName = StringResources.GetString(116671687);
            this.Column20.Name = StringResources.GetString(116672246);
            // 
            // FirstEditorRow
            // 
            resources.ApplyResources(this.FirstEditorRow, StringResources.GetString(116749299));
            this.FirstEditorRow.Properties.Caption = resources.GetString(StringResources.GetString(116748829));
            this.FirstEditorRow.Properties.FieldName = StringResources.GetString(116672802);
            this.FirstEditorRow.Properties.RowEdit = this.LanguageEdit;
            // 
            // SecondEditorRow
            // 
            resources.ApplyResources(this.SecondEditorRow, StringResources.GetString(116748856));
            this.SecondEditorRow.Properties.Caption = resources.GetString(StringResources.GetString(116748869));
            this.SecondEditorRow.Properties.FieldName = StringResources.GetString(116668787);
            this.SecondEditorRow.Properties.RowEdit = this.LanguageMemoEdit;
            // 
            // Column21
            // 
            resources.ApplyResources(this.Column21, StringResources.GetString(116668917));
            this.Column21.FieldName = StringResources.GetString(116677204);
            this.Column21.Name = StringResources.GetString(116668917);
            this.Column21.OptionsColumn.AllowEdit = false;
            this.Column21.OptionsColumn.ReadOnly = true;
            // 
            // Column22
            // 
            resources.ApplyResources(this.Column22, StringResources.GetString(116668479));
            this.Column22.FieldName = StringResources.GetString(116672802);
            this.Column22.Name = StringResources.GetString(116668479);
            this.Column22.OptionsColumn.AllowEdit = false;
            this.Column22.OptionsColumn.ReadOnly = true;
            // 
            // Column23
            // 
            resources.ApplyResources(this.Column23, StringResources.GetString(116668491));
            this.Column23.FieldName = StringResources.GetString(116678584);
            this.Column23.Name = StringResources.GetString(116668491);
            this.Column23.OptionsColumn.AllowEdit = false;
            this.Column23.OptionsColumn.ReadOnly = true;
            // 
            // Column24
            // 
            resources.ApplyResources(this.Column24, StringResources.GetString(116668500));
            this.Column24.FieldName = StringResources.GetString(116668541);
            this.Column24.Name = StringResources.GetString(116668500);
            this.Column24.OptionsColumn.AllowEdit = false;
            this.Column24.OptionsColumn.ReadOnly = true;
            // 
            // Column25
            // 
            resources.ApplyResources(this.Column25, StringResources.GetString(116668558));
            this.Column25.FieldName = StringResources.GetString(116668565);
            this.Column25.Name = StringResources.GetString(116668558);
            this.Column25.OptionsColumn.AllowEdit = false;
            this.Column25.OptionsColumn.ReadOnly = true;
            // 
            // Column26
            // 
            resources.ApplyResources(this.Column26, StringResources.GetString(116668580));
            this.Column26.ColumnEdit = this.InputEdit01;
            this.Column26.FieldName = StringResources.GetString(116674317);
            this.Column26.Name = StringResources.GetString(116668580);
            this.Column26.OptionsColumn.AllowEdit = false;
            this.Column26.OptionsColumn.ReadOnly = true;
            // 
            // Column27
            // 
            resources.ApplyResources(this.Column27, StringResources.GetString(116668621));
            this.Column27.FieldName = StringResources.GetString(116668632);
            this.Column27.Name = StringResources.GetString(116668621);
            this.Column27.OptionsColumn.AllowEdit = false;
            this.Column27.OptionsColumn.ReadOnly = true;
            // 
            // MultiRow01
            // 
            resources.ApplyResources(this.MultiRow01, StringResources.GetString(116676582));
            this.MultiRow01.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.Properties01,
            this.Properties02,
            this.Properties03});
            // 
            // MultiRow02
            // 
            resources.ApplyResources(this.MultiRow02, StringResources.GetString(116676331));
            this.MultiRow02.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.Properties04,
            this.Properties05});
            // 
            // MultiRow03
            // 
            resources.ApplyResources(this.MultiRow03, StringResources.GetString(116668651));
            this.MultiRow03.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.Properties06,
            this.Properties07});
            // 
            // MultiRow04
            // 
            resources.ApplyResources(this.MultiRow04, StringResources.GetString(116668657));
            this.MultiRow04.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.Properties08,
            this.Properties09});
            // 
            // MultiRow05
            // 
            resources.ApplyResources(this.MultiRow05, StringResources.GetString(116669215));
            this.MultiRow05.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.Properties12,
            this.Properties13});
            // 
            // CollectionSeekData
            // 
            this.CollectionSeekData.DataSetName = StringResources.GetString(116676263);
            this.CollectionSeekData.EnforceConstraints = false;
            this.CollectionSeekData.Locale = new System.Globalization.CultureInfo(StringResources.GetString(116682982));
            this.CollectionSeekData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // TaxonSeekData
            // 
            this.TaxonSeekData.DataSetName = StringResources.GetString(116669221);
            this.TaxonSeekData.EnforceConstraints = false;
            this.TaxonSeekData.Locale = new System.Globalization.CultureInfo(StringResources.GetString(116682982));
            this.TaxonSeekData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // Column29
            // 
            resources.ApplyResources(this.Column29, StringResources.GetString(116669234));
            this.Column29.FieldName = StringResources.GetString(116686266);
            this.Column29.Name = StringResources.GetString(116669234);
            // 
            // Column30
            // 
            resources.ApplyResources(this.Column30, StringResources.GetString(116669277));
            this.Column30.FieldName = StringResources.GetString(116669294);
            this.Column30.Name = StringResources.GetString(116669277);
            // 
            // Column31
            // 
            resources.ApplyResources(this.Column31, StringResources.GetString(116676234));
            this.Column31.FieldName = StringResources.GetString(116677204);
            this.Column31.Name = StringResources.GetString(116676234);
            // 
            // Column32
            // 
            resources.ApplyResources(this.Column32, StringResources.GetString(116672785));
            this.Column32.FieldName = StringResources.GetString(116672802);
            this.Column32.Name = StringResources.GetString(116672785);
            // 
            // Column33
            // 
            resources.ApplyResources(this.Column33, StringResources.GetString(116669310));
            this.Column33.FieldName = StringResources.GetString(116669319);
            this.Column33.Name = StringResources.GetString(116669310);
            // 
            // Column34
            // 
            resources.ApplyResources(this.Column34, StringResources.GetString(116669331));
            this.Column34.FieldName = StringResources.GetString(116669372);
            this.Column34.Name = StringResources.GetString(116669331);
            // 
            // Column35
            // 
            resources.ApplyResources(this.Column35, StringResources.GetString(116669388));
            this.Column35.FieldName = StringResources.GetString(116668461);
            this.Column35.Name = StringResources.GetString(116669388);
            // 
            // Column36
            // 
            resources.ApplyResources(this.Column36, StringResources.GetString(116676177));
            this.Column36.FieldName = StringResources.GetString(116677318);
            this.Column36.Name = StringResources.GetString(116676177);
            // 
            // Column37
            // 
            resources.ApplyResources(this.Column37, StringResources.GetString(116672818));
            this.Column37.FieldName = StringResources.GetString(116678584);
            this.Column37.Name = StringResources.GetString(116672818);
            // 
            // Column38
            // 
            resources.ApplyResources(this.Column38, StringResources.GetString(116669403));
            this.Column38.FieldName = StringResources.GetString(116669412);
            this.Column38.Name = StringResources.GetString(116669403);
            // 
            // Column39
            // 
            resources.ApplyResources(this.Column39, StringResources.GetString(116669428));
            this.Column39.FieldName = StringResources.GetString(116668787);
            this.Column39.Name = StringResources.GetString(116669428);
            // 
            // Column40
            // 
            resources.ApplyResources(this.Column40, StringResources.GetString(116668933));
            this.Column40.FieldName = StringResources.GetString(116674317);
            this.Column40.Name = StringResources.GetString(116668933);
            // 
            // Column41
            // 
            resources.ApplyResources(this.Column41, StringResources.GetString(116668950));
            this.Column41.FieldName = StringResources.GetString(116674333);
            this.Column41.Name = StringResources.GetString(116668950);
            // 
            // Column42
            // 
            resources.ApplyResources(this.Column42, StringResources.GetString(116668961));
            this.Column42.FieldName = StringResources.GetString(116674323);
            this.Column42.Name = StringResources.GetString(116668961);
            // 
            // Column43
            // 
            resources.ApplyResources(this.Column43, StringResources.GetString(116669006));
            this.Column43.FieldName = StringResources.GetString(116674399);
            this.Column43.Name = StringResources.GetString(116669006);
            // 
            // Column44
            // 
            resources.ApplyResources(this.Column44, StringResources.GetString(116669013));
            this.Column44.FieldName = StringResources.GetString(116674586);
            this.Column44.Name = StringResources.GetString(116669013);
            // 
            // Column45
            // 
            resources.ApplyResources(this.Column45, StringResources.GetString(116669031));
            this.Column45.FieldName = StringResources.GetString(116686266);
            this.Column45.Name = StringResources.GetString(116669031);
            // 
            // Column46
            // 
            resources.ApplyResources(this.Column46, StringResources.GetString(116669046));
            this.Column46.FieldName = StringResources.GetString(116669294);
            this.Column46.Name = StringResources.GetString(116669046);
            // 
            // Column47
            // 
            resources.ApplyResources(this.Column47, StringResources.GetString(116669058));
            this.Column47.FieldName = StringResources.GetString(116677204);
            this.Column47.Name = StringResources.GetString(116669058);
            // 
            // Column48
            // 
            resources.ApplyResources(this.Column48, StringResources.GetString(116669100));
            this.Column48.FieldName = StringResources.GetString(116669115);
            this.Column48.Name = StringResources.GetString(116669100);
            // 
            // Column49
            // 
            resources.ApplyResources(this.Column49, StringResources.GetString(116669130));
            this.Column49.ColumnEdit = this.LanguageEdit;
            this.Column49.FieldName = StringResources.GetString(116672802);
            this.Column49.Name = StringResources.GetString(116669130);
            // 
            // Column50
            // 
            resources.ApplyResources(this.Column50, StringResources.GetString(116669142));
            this.Column50.FieldName = StringResources.GetString(116669319);
            this.Column50.Name = StringResources.GetString(116669142);
            // 
            // Column51
            // 
            resources.ApplyResources(this.Column51, StringResources.GetString(116669182));
            this.Column51.FieldName = StringResources.GetString(116669372);
            this.Column51.Name = StringResources.GetString(116669182);
            // 
            // Column52
            // 
            resources.ApplyResources(this.Column52, StringResources.GetString(116669706));
            this.Column52.FieldName = StringResources.GetString(116668461);
            this.Column52.Name = StringResources.GetString(116669706);
            // 
            // Column53
            // 
            resources.ApplyResources(this.Column53, StringResources.GetString(116669712));
            this.Column53.ColumnEdit = this.ImageComboBox01;
            this.Column53.FieldName = StringResources.GetString(116677318);
            this.Column53.Name = StringResources.GetString(116669712);
            this.Column53.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // Column54
            // 
            resources.ApplyResources(this.Column54, StringResources.GetString(116669758));
            this.Column54.ColumnEdit = this.InputEdit01;
            this.Column54.FieldName = StringResources.GetString(116676171);
            this.Column54.Name = StringResources.GetString(116669758);
            // 
            // Column55
            // 
            resources.ApplyResources(this.Column55, StringResources.GetString(116669760));
            this.Column55.FieldName = StringResources.GetString(116670486);
            this.Column55.Name = StringResources.GetString(116669760);
            // 
            // Column56
            // 
            this.Column56.AppearanceCell.Options.UseTextOptions = true;
            this.Column56.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.Column56, StringResources.GetString(116748899));
            this.Column56.ColumnEdit = this.InputEdit04;
            this.Column56.FieldName = StringResources.GetString(116669372);
            this.Column56.Name = StringResources.GetString(116748899);
            // 
            // Column57
            // 
            resources.ApplyResources(this.Column57, StringResources.GetString(116669817));
            this.Column57.FieldName = StringResources.GetString(116678584);
            this.Column57.Name = StringResources.GetString(116669817);
            // 
            // Column58
            // 
            resources.ApplyResources(this.Column58, StringResources.GetString(116669829));
            this.Column58.FieldName = StringResources.GetString(116669412);
            this.Column58.Name = StringResources.GetString(116669829);
            // 
            // Column59
            // 
            resources.ApplyResources(this.Column59, StringResources.GetString(116669841));
            this.Column59.FieldName = StringResources.GetString(116668787);
            this.Column59.Name = StringResources.GetString(116669841);
            // 
            // Column60
            // 
            resources.ApplyResources(this.Column60, StringResources.GetString(116669857));
            this.Column60.ColumnEdit = this.InputEdit01;
            this.Column60.FieldName = StringResources.GetString(116674317);
            this.Column60.Name = StringResources.GetString(116669857);
            // 
            // Column61
            // 
            resources.ApplyResources(this.Column61, StringResources.GetString(116669901));
            this.Column61.ColumnEdit = this.InputEdit01;
            this.Column61.FieldName = StringResources.GetString(116674333);
            this.Column61.Name = StringResources.GetString(116669901);
            // 
            // Column62
            // 
            resources.ApplyResources(this.Column62, StringResources.GetString(116669919));
            this.Column62.FieldName = StringResources.GetString(116674323);
            this.Column62.Name = StringResources.GetString(116669919);
            // 
            // Column63
            // 
            resources.ApplyResources(this.Column63, StringResources.GetString(116669927));
            this.Column63.FieldName = StringResources.GetString(116674399);
            this.Column63.Name = StringResources.GetString(116669927);
            // 
            // DetailBindingSource
            // 
            this.DetailBindingSource.DataMember = StringResources.GetString(116669453);
            this.DetailBindingSource.DataSource = this.EventData;
            // 
            // Column64
            // 
            this.Column64.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116669464))));
            this.Column64.AppearanceCell.Options.HighPriority = true;
            this.Column64.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.Column64, StringResources.GetString(116669518));
            this.Column64.FieldName = StringResources.GetString(116669525);
            this.Column64.Name = StringResources.GetString(116669518);
            this.Column64.OptionsColumn.AllowEdit = false;
            this.Column64.OptionsColumn.AllowFocus = false;
            this.Column64.OptionsColumn.ReadOnly = true;
            // 
            // Column65
            // 
            this.Column65.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116669540))));
            this.Column65.AppearanceCell.Options.HighPriority = true;
            this.Column65.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.Column65, StringResources.GetString(116669594));
            this.Column65.FieldName = StringResources.GetString(116669601);
            this.Column65.Name = StringResources.GetString(116669594);
            this.Column65.OptionsColumn.AllowEdit = false;
            this.Column65.OptionsColumn.AllowFocus = false;
            this.Column65.OptionsColumn.ReadOnly = true;
            // 
            // Column66
            // 
            resources.ApplyResources(this.Column66, StringResources.GetString(116669616));
            this.Column66.ColumnEdit = this.LanguageMemoEdit;
            this.Column66.FieldName = StringResources.GetString(116684984);
            this.Column66.Name = StringResources.GetString(116669616);
            // 
            // Action01
            // 
            this.Action01.Checked = false;
            this.Action01.Enabled = true;
            this.Action01.Hint = null;
            this.Action01.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.Action01, StringResources.GetString(116670378));
            this.Action01.Visible = true;
            // 
            // ErrorProvider
            // 
            this.ErrorProvider.ContainerControl = this;
            this.ErrorProvider.DataMember = string.Empty;
            this.ErrorProvider.DataSource = this.EventBindingSource;
            // 
            // ModeToggle
            // 
            resources.ApplyResources(this.ModeToggle, StringResources.GetString(116672873));
            this.ModeToggle.Down = false;
            this.ModeToggle.ImageIndex = 0;
            this.ModeToggle.ImageList = this.ImageList04;
            this.ModeToggle.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.ModeToggle.Name = StringResources.GetString(116672873);
            // 
            // ImageList04
            // 
            resources.ApplyResources(this.ImageList04, StringResources.GetString(116672894));
            this.ImageList04.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringResources.GetString(116672911))));
            // 
            // Button01
            // 
            this.ActionGroup.SetAction(this.Button01, this.Action02);
            this.Button01.Image = ((System.Drawing.Image)(ImageResources.ButtonIcon03()));
            this.Button01.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this.Button01, StringResources.GetString(116673012));
            this.Button01.Name = StringResources.GetString(116673012);
            this.Button01.TabStop = false;
            // 
            // ActionGroup
            // 
            this.ActionGroup.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            this.Action02,
            this.Action03,
            this.Action04,
            this.Action05});
            this.ActionGroup.ImageList = null;
            this.ActionGroup.ShowTextOnToolBar = false;
            this.ActionGroup.Tag = null;
            // 
            // Action02
            // 
            this.Action02.Checked = false;
            this.Action02.Enabled = true;
            resources.ApplyResources(this.Action02, StringResources.GetString(116672983));
            this.Action02.Image = ((System.Drawing.Image)(ImageResources.ButtonIcon03()));
            this.Action02.Shortcut = System.Windows.Forms.Shortcut.None;
            this.Action02.Visible = true;
            this.Action02.Execute += new System.EventHandler(this.RefreshParentAndFocus);
            this.Action02.Update += new System.EventHandler((sender, e) =>
            {
                CollEventTableRow row = base.CurrentRow() as CollEventTableRow;
                bool enabled = row != null && Caltevan.Data.Rules.Field.HasValue(row.ValEventID) && this.gvChild.DataRowCount > 0;
                ((Caltevan.Windows.Forms.Action)sender).Enabled = enabled;
            });
            // 
            // Action03
            // 
            this.Action03.Checked = false;
            this.Action03.Enabled = true;
            resources.ApplyResources(this.Action03, StringResources.GetString(116670391));
            this.Action03.Image = ((System.Drawing.Image)(ImageResources.MoveUpIcon()));
            this.Action03.Shortcut = System.Windows.Forms.Shortcut.None;
            this.Action03.Visible = true;
            this.Action03.Execute += new System.EventHandler((sender, e) =>
            {
                base.MoveRow(this.gvChild, this.gvChild.FocusedRowHandle, -1);
                this.gvChild.Focus();
            });
            this.Action03.Update += new System.EventHandler((sender, e) =>
            {
                bool enabled = this.gvChild.DataRowCount > 1 && this.gvChild.FocusedRowHandle > 0;
                ((Caltevan.Windows.Forms.Action)sender).Enabled = enabled;
            });
            // 
            // Action04
            // 
            this.Action04.Checked = false;
            this.Action04.Enabled = true;
            resources.ApplyResources(this.Action04, StringResources.GetString(116670407));
            this.Action04.Image = ((System.Drawing.Image)(ImageResources.MoveDownIcon()));
            this.Action04.Shortcut = System.Windows.Forms.Shortcut.None;
            this.Action04.Visible = true;
            this.Action04.Execute += new System.EventHandler(this.MoveChildRowDown);
            this.Action04.Update += new System.EventHandler(this.UpdateMoveDownEnabled);
            // 
            // Action05
            // 
            this.Action05.Checked = false;
            this.Action05.Enabled = true;
            resources.ApplyResources(this.Action05, StringResources.GetString(116672950));
            this.Action05.Image = ((System.Drawing.Image)(ImageResources.ButtonIcon04()));
            this.Action05.Shortcut = System.Windows.Forms.Shortcut.None;
            this.Action05.Visible = true;
            this.Action05.Execute += new System.EventHandler(this.AddChildEntry);
            this.Action05.Update += new System.EventHandler(this.UpdateChildHasEntries);
            // 
            // Button03
            // 
            this.ActionGroup.SetAction(this.Button03, this.Action03);
            this.Button03.Image = ((System.Drawing.Image)(ImageResources.MoveUpIcon()));
            this.Button03.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this.Button03, StringResources.GetString(116670435));
            this.Button03.Name = StringResources.GetString(116670435);
            // 
            // Button02
            // 
            this.ActionGroup.SetAction(this.Button02, this.Action04);
            this.Button02.Image = ((System.Drawing.Image)(ImageResources.MoveDownIcon()));
            this.Button02.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this.Button02, StringResources.GetString(116670417));
            this.Button02.Name = StringResources.GetString(116670417);
            // 
            // Button04
            // 
            this.ActionGroup.SetAction(this.Button04, this.Action05);
            resources.ApplyResources(this.Button04, StringResources.GetString(116672935));
            this.Button04.Image = ((System.Drawing.Image)(ImageResources.ButtonIcon04()));
            this.Button04.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.Button04.Name = StringResources.GetString(116672935);
            // 
            // Column67
            // 
            resources.ApplyResources(this.Column67, StringResources.GetString(116748943));
            this.Column67.ColumnEdit = this.ImageEdit02;
            this.Column67.FieldName = StringResources.GetString(116673024);
            this.Column67.Name = StringResources.GetString(116748943);
            this.Column67.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Column67.OptionsColumn.FixedWidth = true;
            // 
            // MultiRow06
            // 
            resources.ApplyResources(this.MultiRow06, StringResources.GetString(116676220));
            this.MultiRow06.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.Properties10,
            this.Properties11});
            // 
            // Column68
            // 
            this.Column68.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116670008))));
            this.Column68.AppearanceCell.Options.HighPriority = true;
            this.Column68.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.Column68, StringResources.GetString(116670058));
            this.Column68.ColumnEdit = this.InputEdit01;
            this.Column68.FieldName = StringResources.GetString(116670093);
            this.Column68.Name = StringResources.GetString(116670058);
            this.Column68.OptionsColumn.AllowEdit = false;
            this.Column68.OptionsColumn.AllowFocus = false;
            this.Column68.OptionsColumn.ReadOnly = true;
            // 
            // Column69
            // 
            resources.ApplyResources(this.Column69, StringResources.GetString(116713704));
            this.Column69.ColumnEdit = this.ButtonEdit02;
            this.Column69.FieldName = StringResources.GetString(116713719);
            this.Column69.Name = StringResources.GetString(116713704);
            // 
            // MultiRow07
            // 
            resources.ApplyResources(this.MultiRow07, StringResources.GetString(116711428));
            this.MultiRow07.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.Properties14,
            this.Properties15});
            // 
            // Properties14
            // 
            resources.ApplyResources(this.Properties14, StringResources.GetString(116677172));
            this.Properties14.FieldName = StringResources.GetString(116713719);
            this.Properties14.RowEdit = this.ButtonEdit02;
            // 
            // Properties15
            // 
            resources.ApplyResources(this.Properties15, StringResources.GetString(116677286));
            this.Properties15.FieldName = StringResources.GetString(116684984);
            this.Properties15.RowEdit = this.MemoEdit01;
            // 
            // FileOpenDialog
            // 
            resources.ApplyResources(this.FileOpenDialog, StringResources.GetString(116719454));
            this.FileOpenDialog.RestoreDirectory = true;
            // 
            // TourForm
            // 
            resources.ApplyResources(this, StringResources.GetString(116685006));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = StringResources.GetString(116748955);
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdChild)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvChild)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdParent)).EndInit();
            this.pnlTopRight.ResumeLayout(false);
            this.listWindow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcSeekList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSeekList)).EndInit();
            this.headerPanel1.ResumeLayout(false);
            this.headerPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).EndInit();
            this.pnlTopLeft.ResumeLayout(false);
            this.headerPanel2.ResumeLayout(false);
            this.headerPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InputEdit03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageComboBox01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageList01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputEdit01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputEdit04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LookDynEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputEdit02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageEdit01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageComboBox05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageList05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageComboBox03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageList03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EventData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EventSeekData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageComboBox02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageComboBox04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemoEdit01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemoEdit02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonEdit01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemoEdit03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LanguageEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageEdit02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LanguageMemoEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonEdit02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonEdit03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageList02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EventBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CollectionSeekData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxonSeekData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageList04)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
