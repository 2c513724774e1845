/*
 * Edits label types in a grid whose rows each link to a layout report. Picking a report in the
 * report column copies that report's details into the row. The fields column opens a popup built
 * from the report's select list, with placeholder tokens expanded first by convertAllFields and
 * then by convertAllOtherFields. The template column's button shows template file info for the row
 * in a dialog. The constructor wires the handlers, and OnLoad sets the bindings and the report
 * filter.
 */
namespace WinApp.Forms
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.ComponentModel;

    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;

    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;

    using Pellavo.Data.Common;
    using Pellavo.Data.Rules;
    using Pellavo.Report;
    using Caltevan.Windows.Forms;
    using Caltevan.Data.Rules;
    using Caltevan.XtraEditors;
    using System.Collections.Generic;
    using System.Text;

    public partial class LabelTypeForm : BaseGridForm
    {
        /// <summary>
        /// Class constructor.
        /// </summary>
        public LabelTypeForm()
        {
            // Must run first, because the handlers below attach to repository items that it
            // creates.
            InitializeComponent();

            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, components);

            // Returns early when the new value is empty, so clearing the lookup leaves the row
            // unchanged. PostEditor commits the pending edit before the focused row is read and
            // changed.
            repositoryItemReportLookDynEditDataLayout.EditValueChanged += delegate(object e, EventArgs eas)
            {
                BaseEdit be = e as BaseEdit;
                if (!be.EditValue.HasValue())
                    return;
                gridView.PostEditor();
                LabelTypeTableRow record = gridView.GetDataRow(gridView.FocusedRowHandle) as LabelTypeTableRow;
                if (record != null)
                {
                    record.ValReportID = be.EditValue;
                    // Code and fields are reset, so values chosen for the earlier report are not
                    // carried over to the new one.
                    record.ValLabelCode = DBNull.Value;
                    record.ValLabelFields = DBNull.Value;
                    // The lookup fills a detached row. If it fails, the report ID is still
                    // changed, but name, description, label file and data file keep their old
                    // values.
                    ReportTableRow row = dsCode.ReportTable.NewRow();
                    if (DataTableRules.LookupData(DbConfig.DbSettings, dsCode.ReportTable, record.ValReportID, row))
                    {
                        record.ValLabelName = row.ValReportName;
                        record.ValLabelDescr = row.ValReportDescr;
                        record.ValLabelFile = row.ValReportFile;
                        record.ValDataFile = row.ValDataFile;
                    }
                    // Redraws the grid so the values copied into the row become visible.
                    gridView.RefreshData();
                }
            };

            repositoryItemReportFieldsList.QueryPopUp += new CancelEventHandler(repositoryItemReportFieldsList_QueryPopUp);
            repositoryItemReportFieldsList.QueryResultValue += new QueryResultValueEventHandler(repositoryItemReportFieldsList_QueryResultValue);

            repositoryItemButtonEdit1.ButtonPressed += new ButtonPressedEventHandler(repositoryItemButtonEdit1_ButtonPressed);
        }

        /// <summary>
        /// OnLoad
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Points the binding sources at dsCode once the form has loaded. ResetBindings(false)
            // refreshes the list without a schema change.
            DataBinding.RebindBindingSource(components, dsCode);
            bsCode.ResetBindings(false);

            Utility.FillEnumComboBox<LabelUsageType>(repositoryItemUsageType, true);
            // Only layouts of kind Label or All can be linked. They are listed by report code.
            bindingSourceReportLookDynEditdata.Filter = dsCode.ReportTable.ColReportKind.ColumnName + "=" + ((int)ReportKindType.Label).ToString() + " or " + dsCode.ReportTable.ColReportKind.ColumnName + "=" + ((int)ReportKindType.All).ToString();
            bindingSourceReportLookDynEditdata.Sort = dsCode.ReportTable.ColReportCode.ColumnName;

            // Actions are enabled only after bindings, the usage list and the report filter are in
            // place.
            EnableActions = true;
        }

        /// <summary>
        /// Cancelling stops the popup from opening. This happens when there is no current row, when
        /// the report is a fixed layout, or when no fields are found. A failed lookup also leaves
        /// fields empty and so cancels too.
        /// </summary>
        void repositoryItemReportFieldsList_QueryPopUp(object sender, CancelEventArgs e)
        {
            try
            {
                BaseEdit b = sender as BaseEdit;

                LabelTypeTableRow record = base.CurrentRow() as LabelTypeTableRow;
                if (record == null)
                {
                    e.Cancel = true;
                    return;
                }
                string fields = string.Empty;
                ReportTableRow row = dsCode.ReportTable.NewRow();
                if (DataTableRules.LookupData(DbConfig.DbSettings, dsCode.ReportTable, record.ValReportID, row))
                {
                    fields = Field.ToString(row.ValSelectList);
                    // This check only runs when the lookup succeeded, so a report that cannot be
                    // found is never treated as fixed.
                    if (Convert.ToBoolean(row.ValFixedLayout))
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                if (fields.Length == 0)
                {
                    e.Cancel = true;
                    return;
                }

                // Order matters: rank names are appended first and the other attribute names after
                // them. Each expansion adds its names to the end of the string.
                fields = convertAllFields(fields);
                fields = convertAllOtherFields(fields);

                reportFieldsList.AvailableFields = fields;
                // The cell's current text becomes the preselected fields in the popup.
                reportFieldsList.SelectedFields = b.Text;
            }
            catch (Exception exp)
            {
                // Any failure cancels the popup and shows the exception text as a warning.
                e.Cancel = true;
                ShowMessage(PanelMessageType.Warning, Strings.SYSTEMERROR, exp.ToString());
            }
        }

        void repositoryItemReportFieldsList_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            // When SelectedFields is null, e.Value is left as it was, so the cell keeps its
            // earlier value.
            string value = reportFieldsList.SelectedFields;
            if (value == null)
                return;

            e.Value = value;
        }


        private void repositoryItemButtonEdit1_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                BaseEdit b = sender as BaseEdit;

                LabelTypeTableRow record = base.CurrentRow() as LabelTypeTableRow;
                if (record == null)
                    return;

                if (!b.EditValue.HasValue())
                    return;

                // Removes every "R" in the value's text, not only a leading one; for example "R12"
                // becomes "12".
                string ReportID = Field.ToString(b.EditValue).Replace("R", string.Empty);
                List<TemplateInfo> templateList = TemplateFile.GetTemplateFileInfo(DbConfig.DbSettings, ReportID, dsCode.TemplateTable);
                // A null or empty list shows nothing. The using block disposes the dialog once
                // ShowDialog returns.
                if (templateList != null && templateList.Count > 0)
                {
                    TemplateInfoForm templateInfoForm = new TemplateInfoForm();
                    using (templateInfoForm)
                    {
                        templateInfoForm.FillList(templateList);
                        templateInfoForm.ShowDialog(this);
                    }
                }
            }
            catch (Exception exp)
            {
                ShowMessage(PanelMessageType.Warning, Strings.SYSTEMERROR, exp.ToString());
            }
        }


        /// <summary>
        /// OtherFieldsConvert
        /// </summary>
        string convertAllOtherFields(string e)
        {
            // Each of the three placeholders is replaced by the names of the data columns with the
            // matching attribute type (taxon, accession, item). For example, "A<<AdditionalFields>>" with item columns X and
            // Y becomes "A,X,Y". The placeholder is removed even when no column matches.
            string FldALLOthersFields = "<<TaxExplorerFields>>";
            if (e.Contains(FldALLOthersFields))
            {
                StringBuilder strRankName = new StringBuilder();
                foreach (DataColumnTableRow row in dsCode.DataColumnTable.Rows)
                {
                    if (row.ValAttributeType.Equals(((int)AttributeType.Taxon)))
                    {
                        strRankName.Append(",").Append(Field.ToString(row.ValFieldName));
                    }
                }

                // Replace removes every occurrence of the placeholder, and the collected names are
                // appended only once, at the end.
                e = e.Replace(FldALLOthersFields, string.Empty);

                if (strRankName.Length > 0)
                    e = e + strRankName.ToString();
            }


            FldALLOthersFields = "<<TaxKeyFields>>";
            if (e.Contains(FldALLOthersFields))
            {
                StringBuilder strRankName = new StringBuilder();
                foreach (DataColumnTableRow row in dsCode.DataColumnTable.Rows)
                {
                    if (row.ValAttributeType.Equals(((int)AttributeType.Accession)))
                    {
                        strRankName.Append(",").Append(Field.ToString(row.ValFieldName));
                    }
                }

                e = e.Replace(FldALLOthersFields, string.Empty);

                if (strRankName.Length > 0)
                    e = e + strRankName.ToString();
            }


            FldALLOthersFields = "<<AdditionalFields>>";
            if (e.Contains(FldALLOthersFields))
            {
                StringBuilder strRankName = new StringBuilder();
                foreach (DataColumnTableRow row in dsCode.DataColumnTable.Rows)
                {
                    if (row.ValAttributeType.Equals(((int)AttributeType.Item)))
                    {
                        strRankName.Append(",").Append(Field.ToString(row.ValFieldName));
                    }
                }

                e = e.Replace(FldALLOthersFields, string.Empty);

                if (strRankName.Length > 0)
                    e = e + strRankName.ToString();
            }

            return e;
        }


        /// <summary>
        /// AllFields
        /// </summary>
        private string convertAllFields(string e)
        {
            // Expands the all-ranks placeholder into the rank names of the current user's
            // collection. Names already present in the string are skipped.
            string FldALLFields = "<<AllRanksFields>>";
            if (e.Contains(FldALLFields))
            {
                // The collection ID from the user credentials selects the collection row that is
                // passed to the rank count fill.
                int CollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);

                CollectionTableRow collTableRow = CollectionTableRules.GetCollData(dsCode.CollectionTable, CollID);

                TaxRankCountTable rankCounts = dsCode.TaxRankCountTable;
                // The rank counts are loaded only when the table is empty, so later popups reuse
                // the cached rows. The table has to be cleared for it to reload.
                if (rankCounts.Count == 0)
                {
                    TaxRankTableRules.FillTaxRankCount(DbConfig.DbSettings, rankCounts, collTableRow);
                }
                StringBuilder strRankName = new StringBuilder();
                foreach (TaxRankCountTableRow row in dsCode.TaxRankCountTable.Rows)
                {
                    string strName = Field.ToString(row.ValRankName);
                    // A rank is skipped when its name already appears wrapped on both sides by the
                    // resource delimiter, so listed ranks are not added twice.
                    if (!e.Contains(StringResources.GetString(116665183) + strName + StringResources.GetString(116665183)))
                        strRankName.Append(",").Append(strName);
                }

                e = e.Replace(FldALLFields, string.Empty);


                // Names are appended with leading commas. For example, "A<<AllRanksFields>>" with
                // unlisted ranks X and Y becomes "A,X,Y", and if no rank qualifies the result is
                // just "A".
                if (strRankName.Length > 0)
                    e = e + strRankName.ToString();

            }

            return e;
        }

    }
}
