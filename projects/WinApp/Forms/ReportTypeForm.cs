namespace WinApp.Forms
{
    using System;
    using System.Data;
    using System.Text;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraEditors.Repository;
    using Caltevan.Data.Rules;
    using Caltevan.Windows.Forms;
    using Pellavo.Data.Common;
    using Pellavo.Data.Rules;
    using Pellavo.Report;

    public class ReportTypeForm : BaseGridForm
    {
        private DataColumn GroupColumn;
        private IContainer components;
        private PersistentRepository persistentRepository1;
        private GridColumn colUpdateTS;
        private GridColumn colUpdateUID;
        private GridColumn colNotes;
        private GridColumn colTemplate;
        private RepositoryItemMemoExEdit repMemoEx;
        private GridColumn colReportName;
        private GridColumn colDescription;
        private GridColumn colParameter;
        private BindingSource bsReportList;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit rilReportName;
        private RepositoryItemTextEdit rilReadOnlyText;
        private FieldListPopup prcFields;
        private RepositoryItemPopupContainerEdit rilPCFields;
        private GridColumn colRgLoop;
        private GridColumn colOutput;
        private GridColumn colGrouping;
        private BindingSource bsReportAvail;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit rilRepTitle;
        private Caltevan.XtraEditors.RepositoryItemInputEdit rilFormat;
        private Caltevan.XtraEditors.RepositoryItemButtonInputEdit rilTemplate;

        // Parts of the binding-source filters and of the comma-separated field lists.
        private const string ExpressionEqual = "=";
        private const string ExpressionOR = " OR ";
        private const string ExpressionParameter = ",";
        private static readonly string DirectorySeparator = System.IO.Path.DirectorySeparatorChar.ToString();

        /// <summary>
        /// Field-list entries that stand for a group of fields; PopulateAllFields and the other
        /// Populate methods replace them with the fields of the group.
        /// </summary>
        private static class ExpressionType
        {
            public const string GlobalAttribute = "GlobalAttribute";
            public const string CollectionAttribite = "CollectionAttribute";
            public const string TreeAttribute = "TreeAttribute";
            public const string Rank = "Rank";
            public const string CollectionProp = "CollectionProp";
            public const string TaxPropGroup = "TaxPropGroup";
        }

        private static class ReportKind
        {
            /// <summary>Extension of a report file that holds its own layout; its fields are typed in.</summary>
            public const string StiRepExt = ".mrt";
        }


        public ReportTypeForm()
        {
            this.InitializeComponent();

            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, this.components);

            this.rilReportName.EditValueChanged += new EventHandler((e, s) =>
                {
                    BaseEdit be = e as BaseEdit;

                    if (!Field.HasValue(be.EditValue)) return;

                    this.gridView.PostEditor();

                    ReportTypeTableRow rt = this.gridView.GetDataRow(this.gridView.FocusedRowHandle) as
                        ReportTypeTableRow;

                    if (rt != null)
                    {
                        rt.ValReportID = be.EditValue;
                        rt.ValReportCode = Convert.DBNull;
                        rt.ValReportFields = Convert.DBNull;

                        ReportTableRow r = this.dsCode.ReportTable.NewRow();

                        if (DataTableRules.LookupData(DbConfig.DbSettings, this.dsCode.ReportTable, rt.ValReportID, r))
                        {
                            rt.ValReportName = r.ValReportName;
                            rt.ValReportDescr = r.ValReportDescr;
                            rt.ValReportFile = r.ValReportFile;
                            rt.ValDataFile = r.ValDataFile;

                            if (r.ValFixedLayout.Equals(true)) rt.ValInclTitle = false;
                        }

                        this.gridView.RefreshData();
                    }
                });
            this.rilPCFields.QueryPopUp += new CancelEventHandler(this.rilPCFields_QueryPopUp);
            this.rilPCFields.QueryResultValue +=
                new QueryResultValueEventHandler(this.rilPCFields_QueryResultValue);
            this.gridView.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
            this.gridView.CustomColumnDisplayText +=
                new CustomColumnDisplayTextEventHandler(this.gridView_CustomColumnDisplayText);
            this.gridView.CustomDrawCell += new RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            this.gridView.CustomRowCellEdit += new CustomRowCellEditEventHandler(this.gridView_CustomRowCellEdit);
            this.rilTemplate.ButtonPressed += new ButtonPressedEventHandler(this.rilTemplate_ButtonPressed);

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Requery data and do necessary databindings.
            DataBinding.RebindBindingSource(this.components, this.dsCode);
            this.bsCode.ResetBindings(false);

            this.ConfigDataSet(this.dsCode.ReportTypeTable);

            // Configure grid behaviour using BaseForm public properties.
            base.AllowNewGroup = false;

            this.bsReportList.Filter = this.dsCode.ReportTable.ColReportKind.ColumnName +
                ExpressionEqual + ((int) ReportKindType.Report).ToString() +
                ExpressionOR + this.dsCode.ReportTable.ColReportKind.ColumnName +
                ExpressionEqual + ((int) ReportKindType.All).ToString();

            this.bsReportList.Sort = this.dsCode.ReportTable.ColReportCode.ColumnName;

            this.gridView.RefreshData();

            // Finally, enable actions.
            base.EnableActions = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void ConfigDataSet(ReportTypeTable table)
        {
            CodeDataSetRules.ConfigReportType(table);

            this.GroupColumn = table.Columns[table.ColReportGroupID.ColumnName];

            ReportListTable rep = this.dsCode.ReportListTable;

            foreach (ReportTypeTableRow row in table)
            {
                ReportListTableRow rl = DataTableRules.FindRowByField(rep, rep.ColReportID,
                    Field.ToString(row.ValReportID)) as ReportListTableRow;

                if (rl != null)
                {
                    row[this.GroupColumn] = rl.ValGroupID;
                }
                else
                {
                    row[this.GroupColumn] = 0;
                }
            }

            table.AcceptChanges();
        }

        private void FilterData(object groupID)
        {
            string filter = this.dsCode.ReportTable.ColReportKind.ColumnName +
                ExpressionEqual + ((int) ReportKindType.Report).ToString() +
                ExpressionOR + this.dsCode.ReportTable.ColReportKind.ColumnName +
                ExpressionEqual + ((int) ReportKindType.All).ToString();

            if (Field.HasValue(groupID))
            {
                string vFilter = string.Empty;
                int groupIndex = 0;

                // Select visible reports only for specific group; a group with none does not limit the list.
                foreach (ReportListTableRow rlrow in
                    this.dsCode.ReportListTable.Select
                    (this.dsCode.ReportListTable.ColGroupID.ColumnName + ExpressionEqual + groupID) as
                    ReportListTableRow[])
                {
                    if (groupIndex > 0) vFilter = vFilter + ExpressionParameter;
                    vFilter = vFilter + Convert.ToInt32(rlrow.ValReportID).ToString();

                    groupIndex = groupIndex + 1;
                }

                if (vFilter.Length > 0)
                {
                    vFilter = dsCode.ReportTable.ColReportID + " IN (" + vFilter + ")";
                }

                filter = "(" + this.dsCode.ReportTable.ColReportKind.ColumnName +
                    ExpressionEqual + ((int) ReportKindType.Report).ToString() +
                    ExpressionOR + this.dsCode.ReportTable.ColReportKind.ColumnName +
                    ExpressionEqual + ((int) ReportKindType.All).ToString() + ") " +
                    (vFilter.Length > 0 ? " AND (" + vFilter + ")" : string.Empty);
            }

            this.bsReportList.Filter = filter;
        }

        #region Event handlers

        private void rilPCFields_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Get the middle-man so we can handle it's EditValue property
                BaseEdit be = sender as BaseEdit;
                ReportTypeTableRow row = this.CurrentRow() as ReportTypeTableRow;

                if (row == null)
                {
                    e.Cancel = true;
                    return;
                }

                // Get the selected data source
                string allFields = string.Empty;
                ReportTableRow rep = this.dsCode.ReportTable.NewRow();

                if (DataTableRules.LookupData
                   (DbConfig.DbSettings, this.dsCode.ReportTable, row.ValReportID, rep))
                {
                    allFields = Field.ToString(rep.ValSelectList);

                    if (Convert.ToBoolean(rep.ValFixedLayout))
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                if (allFields.Length == 0)
                {
                    e.Cancel = true;
                    return;
                }

                allFields = this.PopulateRanks(allFields);
                allFields = this.PopulateAllFields(allFields);
                allFields = this.PopulatePredef(allFields);
                allFields = this.PopulateGroups(allFields);

                this.prcFields.AvailableFields = allFields;
                this.prcFields.SelectedFields = be.Text;
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                this.ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString());
            }
        }

        private void rilPCFields_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            // Get the UserControl's value
            string inFields = this.prcFields.SelectedFields;

            if (inFields == null) return;

            // Attach it to the QueryResultValue event's value so it's displayed
            e.Value = inFields;
        }

        private void rilTemplate_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                BaseEdit be = sender as BaseEdit;

                if (!(this.CurrentRow() is ReportTypeTableRow) || !Field.HasValue(be.EditValue)) return;

                string reportFile = Field.ToString(be.EditValue).Replace(DirectorySeparator, string.Empty);
                List<TemplateInfo> ti = TemplateFile.GetTemplateFileInfo(DbConfig.DbSettings, reportFile,
                    this.dsCode.TemplateTable);

                if (ti != null && ti.Count > 0)
                {
                    using (TemplateInfoForm f = new TemplateInfoForm())
                    {
                        f.FillList(ti);
                        f.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString());
            }
        }

        private string PopulateAllFields(string fields)
        {
            string s = ExpressionType.GlobalAttribute + ExpressionParameter;

            // Add global attibutes
            if (fields.Contains(s))
            {
                StringBuilder gsb = new StringBuilder();

                foreach (DataColumnTableRow dcrow in this.dsCode.DataColumnTable.Rows)
                {
                    object type = dcrow.ValAttributeType;

                    if (type.Equals((int) AttributeType.Taxon))
                    {
                        gsb.Append(',').Append(Field.ToString(dcrow.ValFieldName));
                    }
                }

                fields = fields.Replace(s, string.Empty);

                if (gsb.Length > 0)
                {
                    fields += gsb.ToString();
                }
            }

            // Add collection attributes
            s = ExpressionType.CollectionAttribite + ExpressionParameter;

            if (fields.Contains(s))
            {
                StringBuilder csb = new StringBuilder();

                foreach (DataColumnTableRow dcrow in this.dsCode.DataColumnTable.Rows)
                {
                    object type = dcrow.ValAttributeType;

                    if (type.Equals((int) AttributeType.Accession))
                    {
                        csb.Append(',').Append(Field.ToString(dcrow.ValFieldName));
                    }
                }

                fields = fields.Replace(s, string.Empty);

                if (csb.Length > 0)
                {
                    fields += csb.ToString();
                }
            }

            // Add tree attributes
            s = ExpressionType.TreeAttribute + ExpressionParameter;

            if (fields.Contains(s))
            {
                StringBuilder tsb = new StringBuilder();

                foreach (DataColumnTableRow dcrow in this.dsCode.DataColumnTable.Rows)
                {
                    object type = dcrow.ValAttributeType;

                    if (type.Equals((int) AttributeType.Item))
                    {
                        tsb.Append(',').Append(Field.ToString(dcrow.ValFieldName));
                    }
                }

                fields = fields.Replace(s, string.Empty);

                if (tsb.Length > 0)
                {
                    fields += tsb.ToString();
                }
            }

            return fields;
        }

        private string PopulateRanks(string fields)
        {
            string s = ExpressionType.Rank + ExpressionParameter;

            if (fields.Contains(s))
            {
                int coll = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                CollectionTableRow dcrow = CollectionTableRules.GetCollData(this.dsCode.CollectionTable, coll);
                TaxRankCountTable trTable = this.dsCode.TaxRankCountTable;

                if (trTable.Count == 0) TaxRankTableRules.FillTaxRankCount(DbConfig.DbSettings, trTable, dcrow);

                StringBuilder rsb = new StringBuilder();

                foreach (TaxRankCountTableRow rankrow in this.dsCode.TaxRankCountTable.Rows)
                {
                    string rank = Field.ToString(rankrow.ValRankName);

                    if (!fields.Contains(ExpressionParameter + rank + ExpressionParameter))
                    {
                        rsb.Append(',').Append(rank);
                    }
                }

                fields = fields.Replace(s, string.Empty);

                if (rsb.Length > 0)
                {
                    fields += rsb.ToString();
                }
            }

            return fields;
        }

        private string PopulatePredef(string fields)
        {
            string s = ExpressionType.CollectionProp + ExpressionParameter;

            if (fields.Contains(s))
            {
                StringBuilder rsb = new StringBuilder();

                DataView dv = new DataView(this.dsCode.CodeListTable);

                dv.RowFilter = this.dsCode.CodeListTable.ColCodeListTypeID.ColumnName + ExpressionEqual +
                    ((int) CodeListType.CollectionType).ToString();

                foreach (DataRowView drv in dv)
                {
                    CodeListTableRow rep = drv.Row as CodeListTableRow;

                    rsb.Append(',').Append(ExpressionType.CollectionProp).Append
                        (Field.ToString(rep.ValCodeValue));
                }

                fields = fields.Replace(s, string.Empty);

                if (rsb.Length > 0)
                {
                    fields += rsb.ToString();
                }
            }

            return fields;
        }

        private string PopulateGroups(string fields)
        {
            string s = ExpressionType.TaxPropGroup + ExpressionParameter;

            if (fields.Contains(s))
            {
                StringBuilder rsb = new StringBuilder();

                DataView dv = new DataView(this.dsCode.CodeListTable);

                dv.RowFilter = this.dsCode.CodeListTable.ColCodeListTypeID.ColumnName + ExpressionEqual +
                    ((int) CodeListType.TaxType).ToString();

                foreach (DataRowView drv in dv)
                {
                    CodeListTableRow rep = drv.Row as CodeListTableRow;

                    rsb.Append(',').Append(ExpressionType.TaxPropGroup).Append
                        (Field.ToString(rep.ValCodeValue));
                }

                fields = fields.Replace(s, string.Empty);

                if (rsb.Length > 0)
                {
                    fields += rsb.ToString();
                }
            }

            return fields;
        }

        private void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName != this.dsCode.ReportTypeTable.ColReportID.ColumnName) return;

            if (!Field.HasValue(e.Value)) return;

            ReportTableRow rep = this.dsCode.ReportTable.FindByReportID(Convert.ToInt32(e.Value));

            if (rep == null) return;

            e.DisplayText = Field.ToString(rep.ValReportCode);
        }

        private void gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            object groupID = this.gridView.GetGroupRowValue(e.FocusedRowHandle);

            this.FilterData(groupID);
        }

        private void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            ReportTypeTableRow rep = this.gridView.GetDataRow(e.RowHandle) as ReportTypeTableRow;

            if (rep == null || !Field.HasValue(rep.ValReportID)) return;

            if (e.Column.FieldName == rep.Table.ColReportFields.ColumnName)
            {
                ReportTableRow row = this.dsCode.ReportTable.FindByReportID(Convert.ToInt32(rep.ValReportID));

                if (row != null && !Field.HasValue(row.ValSelectList))
                {
                    if (e.Appearance.BackColor != SystemColors.Control)
                        e.Appearance.BackColor = SystemColors.Control;
                }
            }
            else if (e.Column.FieldName == rep.Table.ColReportFile.ColumnName ||
                e.Column.FieldName == rep.Table.ColDataFile.ColumnName)
            {
                ReportTableRow row = this.dsCode.ReportTable.FindByReportID(Convert.ToInt32(rep.ValReportID));

                if (row != null && Field.HasValue(row.ValReportFile) &&
                    Field.ToString(row.ValReportFile).EndsWith(ReportKind.StiRepExt,
                    StringComparison.InvariantCultureIgnoreCase))
                {
                    if (e.Appearance.BackColor != SystemColors.Control)
                        e.Appearance.BackColor = SystemColors.Control;
                }
            }
        }

        private void gridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            ReportTypeTableRow rep = this.gridView.GetDataRow(e.RowHandle) as ReportTypeTableRow;

            if (rep == null || !Field.HasValue(rep.ValReportID)) return;

            if (e.Column.FieldName == rep.Table.ColReportFields.ColumnName)
            {
                ReportTableRow row = this.dsCode.ReportTable.FindByReportID(Convert.ToInt32(rep.ValReportID));

                if (row != null && !Field.HasValue(row.ValSelectList))
                {
                    e.RepositoryItem = this.rilFormat;
                }
            }
            else if (e.Column.FieldName == rep.Table.ColReportFile.ColumnName ||
                e.Column.FieldName == rep.Table.ColDataFile.ColumnName)
            {
                ReportTableRow row = this.dsCode.ReportTable.FindByReportID(Convert.ToInt32(rep.ValReportID));

                if (row != null && Field.HasValue(row.ValReportFile) &&
                    Field.ToString(row.ValReportFile).EndsWith(ReportKind.StiRepExt,
                    StringComparison.InvariantCultureIgnoreCase))
                {
                    e.RepositoryItem = this.rilFormat;
                }
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportTypeForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();

            this.colUpdateTS = new GridColumn();
            this.colUpdateUID = new GridColumn();
            this.colNotes = new GridColumn();
            this.repMemoEx = new RepositoryItemMemoExEdit();
            this.colTemplate = new GridColumn();
            this.rilTemplate = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
            this.persistentRepository1 = new PersistentRepository(this.components);
            this.rilReportName = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.bsReportList = new BindingSource(this.components);
            this.rilReadOnlyText = new RepositoryItemTextEdit();
            this.rilPCFields = new RepositoryItemPopupContainerEdit();
            this.prcFields = new FieldListPopup();
            this.rilRepTitle = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.bsReportAvail = new BindingSource(this.components);
            this.rilFormat = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.colReportName = new GridColumn();
            this.colDescription = new GridColumn();
            this.colParameter = new GridColumn();
            this.colRgLoop = new GridColumn();
            this.colOutput = new GridColumn();
            this.colGrouping = new GridColumn();

            ((ISupportInitialize) (this.dsCode)).BeginInit();
            ((ISupportInitialize) (this.gridControl)).BeginInit();
            ((ISupportInitialize) (this.gridView)).BeginInit();
            ((ISupportInitialize) (this.bsCode)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.headerPanel1.SuspendLayout();
            this.pnlMain2.SuspendLayout();
            ((ISupportInitialize) (this.repMemoEx)).BeginInit();
            ((ISupportInitialize) (this.rilTemplate)).BeginInit();
            ((ISupportInitialize) (this.rilReportName)).BeginInit();
            ((ISupportInitialize) (this.bsReportList)).BeginInit();
            ((ISupportInitialize) (this.rilReadOnlyText)).BeginInit();
            ((ISupportInitialize) (this.rilPCFields)).BeginInit();
            ((ISupportInitialize) (this.prcFields)).BeginInit();
            ((ISupportInitialize) (this.rilRepTitle)).BeginInit();
            ((ISupportInitialize) (this.bsReportAvail)).BeginInit();
            ((ISupportInitialize) (this.rilFormat)).BeginInit();
            this.SuspendLayout();

            resources.ApplyResources(this.lblSubHeading, "lblSubHeading");
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.bsCode;
            this.gridControl.ExternalRepository = this.persistentRepository1;
            // 
            // gridView
            // 
            this.gridView.Appearance.Empty.BackColor = ((System.Drawing.Color) (resources.GetObject("resource.BackColor")));
            this.gridView.Appearance.Empty.BackColor2 = ((System.Drawing.Color) (resources.GetObject("resource.BackColor2")));
            this.gridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject("resource.GradientMode")));
            this.gridView.Appearance.Empty.Options.UseBackColor = true;
            this.gridView.Appearance.GroupRow.BackColor = ((System.Drawing.Color) (resources.GetObject("resource.BackColor1")));
            this.gridView.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color) (resources.GetObject("resource.BackColor21")));
            this.gridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject("resource.GradientMode1")));
            this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView.Columns.AddRange(new GridColumn[] {
            this.colGrouping,
            this.colParameter,
            this.colUpdateTS,
            this.colUpdateUID,
            this.colNotes,
            this.colRgLoop,
            this.colDescription,
            this.colTemplate,
            this.colReportName,
            this.colOutput});
            this.gridView.GroupCount = 1;
            resources.ApplyResources(this.gridView, "GridView");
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
            this.gridView.SortInfo.AddRange(new GridColumnSortInfo[] {
            new GridColumnSortInfo(this.colGrouping, DevExpress.Data.ColumnSortOrder.Ascending),
            new GridColumnSortInfo(this.colUpdateTS, DevExpress.Data.ColumnSortOrder.Ascending)});
            //
            // bsCode
            // 
            this.bsCode.DataMember = this.dsCode.ReportTypeTable.TableName;
            this.bsCode.DataSource = this.dsCode;
            // 
            // pnlMain2
            // 
            this.pnlMain2.Controls.Add(this.prcFields);
            this.pnlMain2.Controls.SetChildIndex(this.prcFields, 0);
            this.pnlMain2.Controls.SetChildIndex(this.gridControl, 0);
            // 
            // colUpdateTS
            // 
            resources.ApplyResources(this.colUpdateTS, "colUpdateTS");
            this.colUpdateTS.FieldName = "ValUpdateTS";
            this.colUpdateTS.Name = "colUpdateTS";
            // 
            // colUpdateUID
            // 
            resources.ApplyResources(this.colUpdateUID, "colUpdateUID");
            this.colUpdateUID.FieldName = "ValUpdateUID";
            this.colUpdateUID.Name = "colUpdateUID";
            // 
            // colNotes
            // 
            resources.ApplyResources(this.colNotes, "colNotes");
            this.colNotes.ColumnEdit = this.repMemoEx;
            this.colNotes.FieldName = "ValNotes";
            this.colNotes.Name = "colNotes";
            // 
            // repMemoEx
            // 
            this.repMemoEx.AcceptsReturn = false;
            this.repMemoEx.AcceptsTab = false;
            resources.ApplyResources(this.repMemoEx, "repMemoEx");
            this.repMemoEx.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines) (resources.GetObject("resource.Kind"))))});
            this.repMemoEx.Name = "repMemoEx";
            this.repMemoEx.PopupFormSize = new Size(600, 200);
            this.repMemoEx.ShowIcon = false;
            // 
            // colTemplate
            // 
            resources.ApplyResources(this.colTemplate, "colTemplate");
            this.colTemplate.ColumnEdit = this.rilTemplate;
            this.colTemplate.FieldName = "ValTemplateFile";
            this.colTemplate.Name = "colTemplate";
            // 
            // rilTemplate
            // 
            resources.ApplyResources(this.rilTemplate, "rilTemplate");
            this.rilTemplate.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines) (resources.GetObject("resource.Kind1"))), resources.GetString("resource.ToolTip"), ((int) (resources.GetObject("resource.Width"))), ((bool) (resources.GetObject("resource.IsLeft"))), ((bool) (resources.GetObject("resource.Visible"))), ((bool) (resources.GetObject("resource.Enabled"))), ((DevExpress.XtraEditors.ImageLocation) (resources.GetObject("resource.ImageLocation"))), ImageResources.info_sm(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("resource.Tag"), null, null, ((bool) (resources.GetObject("resource.Close"))))});
            this.rilTemplate.Name = "rilTemplate";
            //
            // persistentRepository1
            // 
            this.persistentRepository1.Items.AddRange(new RepositoryItem[] {
            this.repMemoEx,
            this.rilReportName,
            this.rilReadOnlyText,
            this.rilPCFields,
            this.rilRepTitle,
            this.rilFormat,
            this.rilTemplate});
            // 
            // rilReportName
            // 
            resources.ApplyResources(this.rilReportName, "rilReportName");
            this.rilReportName.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines) (resources.GetObject("resource.Kind2"))))});
            this.rilReportName.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo(resources.GetString("resource.FieldName"), resources.GetString("resource.Caption"), ((int) (resources.GetObject("resource.Width1"))), ((DevExpress.Utils.FormatType) (resources.GetObject("resource.FormatType"))), resources.GetString("resource.FormatString1"), ((bool) (resources.GetObject("resource.SortDescending1"))), ((DevExpress.Utils.HorzAlignment) (resources.GetObject("resource.Alignment1")))),
            new LookUpColumnInfo(resources.GetString("resource.FieldName1"), resources.GetString("resource.Caption1"), ((int) (resources.GetObject("resource.Width2"))), ((DevExpress.Utils.FormatType) (resources.GetObject("resource.FormatType1"))), resources.GetString("resource.FormatString2"), ((bool) (resources.GetObject("resource.SortDescending2"))), ((DevExpress.Utils.HorzAlignment) (resources.GetObject("resource.Alignment2")))),
            new LookUpColumnInfo(resources.GetString("resource.FieldName2"), resources.GetString("resource.Caption2"), ((int) (resources.GetObject("resource.Width3"))), ((DevExpress.Utils.FormatType) (resources.GetObject("resource.FormatType2"))), resources.GetString("resource.FormatString3"), ((bool) (resources.GetObject("resource.SortDescending3"))), ((DevExpress.Utils.HorzAlignment) (resources.GetObject("resource.Alignment3"))))});
            this.rilReportName.DataSource = this.bsReportList;
            this.rilReportName.DisplayMember = this.dsCode.ReportListTable.ColReportCode.ColumnName;
            this.rilReportName.DropDownRows = 10;
            this.rilReportName.Name = "rilReportName";
            this.rilReportName.PopupWidth = 500;
            this.rilReportName.ShowDropDown = ShowDropDown.DoubleClick;
            this.rilReportName.ValueMember = this.dsCode.ReportListTable.ColReportID.ColumnName;
            // 
            // bsReportList
            // 
            this.bsReportList.DataMember = this.dsCode.ReportListTable.TableName;
            this.bsReportList.DataSource = this.dsCode;
            // 
            // rilReadOnlyText
            // 
            this.rilReadOnlyText.AllowFocused = false;
            this.rilReadOnlyText.Appearance.BackColor = ((System.Drawing.Color) (resources.GetObject("resource.BackColor31")));
            this.rilReadOnlyText.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.rilReadOnlyText, "rilReadOnlyText");
            this.rilReadOnlyText.Name = "rilReadOnlyText";
            this.rilReadOnlyText.ReadOnly = true;
            // 
            // rilPCFields
            // 
            resources.ApplyResources(this.rilPCFields, "rilPCFields");
            this.rilPCFields.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines) (resources.GetObject("resource.Kind3"))))});
            this.rilPCFields.CloseOnLostFocus = false;
            this.rilPCFields.CloseOnOuterMouseClick = false;
            this.rilPCFields.Name = "rilPCFields";
            this.rilPCFields.PopupControl = this.prcFields;
            this.rilPCFields.PopupFormMinSize = new Size(490, 360);
            this.rilPCFields.ShowDropDown = ShowDropDown.DoubleClick;
            this.rilPCFields.ShowPopupCloseButton = false;
            // 
            // prcFields
            // 
            resources.ApplyResources(this.prcFields, "prcFields");
            this.prcFields.Name = "prcFields";
            this.prcFields.SelectedFields = null;
            // 
            // rilRepTitle
            // 
            resources.ApplyResources(this.rilRepTitle, "rilRepTitle");
            this.rilRepTitle.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines) (resources.GetObject("resource.Kind4"))))});
            this.rilRepTitle.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo(resources.GetString("resource.FieldName3"), resources.GetString("resource.Caption3"), ((int) (resources.GetObject("resource.Width4"))), ((DevExpress.Utils.FormatType) (resources.GetObject("resource.FormatType3"))), resources.GetString("resource.FormatString"), ((bool) (resources.GetObject("resource.SortDescending"))), ((DevExpress.Utils.HorzAlignment) (resources.GetObject("resource.Alignment"))))});
            this.rilRepTitle.DataSource = this.bsReportAvail;
            this.rilRepTitle.DisplayMember = this.dsCode.ReportReportTitleTable.ColReportTitle.ColumnName;
            this.rilRepTitle.DropDownRows = 1;
            this.rilRepTitle.Name = "rilRepTitle";
            this.rilRepTitle.ShowDropDown = ShowDropDown.Never;
            this.rilRepTitle.ValueMember = this.dsCode.ReportReportTitleTable.ColReportTitleID.ColumnName;
            // 
            // bsReportAvail
            // 
            this.bsReportAvail.DataMember = this.dsCode.ReportTable.TableName;
            this.bsReportAvail.DataSource = this.dsCode;
            // 
            // rilFormat
            // 
            this.rilFormat.AllowFocused = false;
            this.rilFormat.Appearance.BackColor = ((System.Drawing.Color) (resources.GetObject("resource.BackColor3")));
            this.rilFormat.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.rilFormat, "rilFormat");
            this.rilFormat.Name = "rilFormat";
            this.rilFormat.ReadOnly = true;
            // 
            // colReportName
            // 
            resources.ApplyResources(this.colReportName, "colReportName");
            this.colReportName.FieldName = "ValReportID";
            this.colReportName.Name = "colReportName";
            // 
            // colDescription
            // 
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.ColumnEdit = this.rilPCFields;
            this.colDescription.FieldName = "ValReportDescr";
            this.colDescription.Name = "colDescription";
            // 
            // colParameter
            // 
            resources.ApplyResources(this.colParameter, "colParameter");
            this.colParameter.ColumnEdit = this.rilReportName;
            this.colParameter.FieldName = "ValReportID";
            this.colParameter.Name = "colParameter";
            //
            // colRgLoop
            // 
            resources.ApplyResources(this.colRgLoop, "colRgLoop");
            this.colRgLoop.FieldName = "ValRgLoop";
            this.colRgLoop.Name = "colRgLoop";
            // 
            // colOutput
            // 
            resources.ApplyResources(this.colOutput, "colOutput");
            this.colOutput.FieldName = "ValReportFile";
            this.colOutput.Name = "colOutput";
            // 
            // colGrouping
            // 
            resources.ApplyResources(this.colGrouping, "colGrouping");
            this.colGrouping.ColumnEdit = this.rilRepTitle;
            this.colGrouping.FieldName = "ValReportGroupID";
            this.colGrouping.Name = "colGrouping";
            this.colGrouping.OptionsColumn.AllowEdit = false;
            this.colGrouping.OptionsColumn.AllowMove = false;
            this.colGrouping.OptionsColumn.ReadOnly = true;
            this.colGrouping.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colGrouping.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            // 
            // ReportTypeForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DataBindings.Add(new Binding("Site", this.dsCode, "SiteCode", true));
            this.DataBindings.Add(new Binding("Language", this.dsCode, "Language", true));
            this.Name = "ReportTypeForm";
            this.Controls.SetChildIndex(this.pnlMain, 0);
            ((ISupportInitialize) (this.dsCode)).EndInit();
            ((ISupportInitialize) (this.gridControl)).EndInit();
            ((ISupportInitialize) (this.gridView)).EndInit();
            ((ISupportInitialize) (this.bsCode)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.headerPanel1.ResumeLayout(false);
            this.pnlMain2.ResumeLayout(false);
            ((ISupportInitialize) (this.repMemoEx)).EndInit();
            ((ISupportInitialize) (this.rilTemplate)).EndInit();
            ((ISupportInitialize) (this.rilReportName)).EndInit();
            ((ISupportInitialize) (this.bsReportList)).EndInit();
            ((ISupportInitialize) (this.rilReadOnlyText)).EndInit();
            ((ISupportInitialize) (this.rilPCFields)).EndInit();
            ((ISupportInitialize) (this.prcFields)).EndInit();
            ((ISupportInitialize) (this.rilRepTitle)).EndInit();
            ((ISupportInitialize) (this.bsReportAvail)).EndInit();
            ((ISupportInitialize) (this.rilFormat)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
