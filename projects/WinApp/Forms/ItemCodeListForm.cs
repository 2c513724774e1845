/*
 * Shows the code list rows of one fixed category in a grid and stamps that category onto rows the
 * user adds. On load it rebinds the binding sources to the dataset, filters the rows and the
 * collection search lookup by the category, and sorts the collection lookup. The two grid handlers
 * apply one rule to the collection-id cell: only when the row's code list type allows collections
 * does the cell get a lookup editor and show its value; otherwise it gets a read-only editor and
 * is drawn blank.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using Pellavo;
using Pellavo.Data;
using Pellavo.Data.Common;
using Pellavo.Report;
using Pellavo.Data.Rules;
using Aster;
using Caltevan.Common;
using Caltevan.Data;
using Caltevan.Data.Rules;
using Caltevan.Windows;
using Caltevan.XtraEditors;
using Caltevan.Windows.Forms;

namespace WinApp.Forms
{
    #region Class
    public partial class ItemCodeListForm : BaseGridForm
    {
        /// <summary>
        /// The value is used by both filters in OnLoad and by InsertRow, so changing it changes
        /// both which rows appear and what new rows receive.
        /// </summary>
        private int fixCategory = 1;

        public ItemCodeListForm()
        {
            InitializeComponent();
            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, components);
            this.gridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(gridView_CustomRowCellEdit);
            this.gridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(gridView_CustomDrawCell);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            DataBinding.RebindBindingSource(this.components, this.dsCode);

            bsCode.ResetBindings(false);
            // With the value 1 the filter reads "<category> = 1 OR <category> IS NULL", so rows
            // that have no category are still listed.
            bsCode.Filter = dsCode.CodeListTable.ColCategory.ColumnName + " = " + fixCategory.ToString() + " OR " + dsCode.CodeListTable.ColCategory.ColumnName + " IS NULL";

            // There is no IS NULL branch here, so entries without a category are left out of the
            // search lookup.
            bsCodeListTypeSearch.Filter = dsCode.CodeListTypeTable.ColCategory.ColumnName + " = " + fixCategory.ToString();
            bsCollection.Sort = dsCode.CollectionTable.ColCollID.ColumnName;

            colValLangID.Visible = !SysConfig.IsIrisBG;

            this.gridView.RefreshData();
            this.EnableActions = true;
        }

        protected override void InsertRow(ColumnView cv)
        {
            base.InsertRow(cv);
            // The category is set only when the current row is a code list row that was just
            // added, not on an existing row that happens to be focused.
            CodeListTableRow row = this.CurrentRow() as CodeListTableRow;
            if (row != null && row.RowState == DataRowState.Added)
            {
                row.ValCategory = fixCategory;
            }
        }

        private void gridView_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // Handles with no data row behind them, such as group rows, give null and are skipped.
            CodeListTableRow currentRow = gridView.GetDataRow(e.RowHandle) as CodeListTableRow;
            if (currentRow == null) { return; }

            if (e.Column.FieldName == currentRow.Table.ColCollID.ColumnName && e.Column.Visible == true)
            {
                CodeListTypeTableRow codeListTypeRow = null;
                if (Field.HasValue(currentRow.ValCodeListTypeID))
                {
                    // Left null when the type id is empty, which leads to the read-only editor
                    // below.
                    codeListTypeRow = dsCode.CodeListTypeTable.FindByCodeListTypeID((Int32)currentRow.ValCodeListTypeID);
                }

                // A false or missing allow flag counts as not allowed.
                if (codeListTypeRow != null && codeListTypeRow.ValAllowColl.Equals(true))
                {
                    e.RepositoryItem = lookDynEdit612;
                }
                else
                {
                    // This editor is read-only and cannot take focus, so the cell cannot be
                    // changed.
                    e.RepositoryItem = inputEdit911;
                }
            }
        }

        private void gridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            CodeListTableRow currentRow = gridView.GetDataRow(e.RowHandle) as CodeListTableRow;
            if (currentRow == null) { return; }

            if (e.Column.FieldName == currentRow.Table.ColCollID.ColumnName && e.Column.Visible == true)
            {
                CodeListTypeTableRow codeListTypeRow = null;
                if (Field.HasValue(currentRow.ValCodeListTypeID))
                {
                    codeListTypeRow = dsCode.CodeListTypeTable.FindByCodeListTypeID((Int32)currentRow.ValCodeListTypeID);
                }

                // This is the inverse of the editor test in gridView_CustomRowCellEdit; keep the
                // two conditions in step.
                if (codeListTypeRow == null || !codeListTypeRow.ValAllowColl.Equals(true))
                {
                    // Painting both the text and the background in the control color, then
                    // clearing the text, hides any stored value.
                    if (e.Appearance.BackColor != SystemColors.Control)
                        e.Appearance.BackColor = SystemColors.Control;

                    if (e.Appearance.ForeColor != SystemColors.Control)
                        e.Appearance.ForeColor = SystemColors.Control;

                    e.DisplayText = String.Empty;
                }
               
            }

        }
    }
    #endregion
}
