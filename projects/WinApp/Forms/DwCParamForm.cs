/*
 * Lists and edits DwCParamTable rows belonging to one ValCollID key, shown as a popup grid.
 * ShowAsPopup stores the key and filters bsCode to it before the form opens. OnLoad then rebinds
 * the binding sources to dsCode. InsertRow stamps each newly added row with the same key, and
 * GetNames joins the ValParamName of the rows still listed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pellavo.Data.Common;
using Pellavo.Data.Access;
using Caltevan.Common;
using QueryBuilder.Common;

namespace WinApp.Forms
{
	public partial class DwCParamForm : BaseGridForm
    {
        private DevExpress.XtraGrid.Columns.GridColumn colTask;
        private DevExpress.XtraGrid.Columns.GridColumn colDeptRemarks;
        private DevExpress.XtraGrid.Columns.GridColumn colAction;
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemarks;
        private DevExpress.XtraGrid.Columns.GridColumn colParamID;
        private DevExpress.XtraGrid.Columns.GridColumn colTarget;
        private DevExpress.XtraGrid.Columns.GridColumn colPersonInCharge;
        private DevExpress.XtraGrid.Columns.GridColumn colManagerInCharge;
        private DevExpress.XtraGrid.Columns.GridColumn colDeptPIC;
        private DevExpress.XtraGrid.Columns.GridColumn colActualDate;
        private DevExpress.XtraGrid.Columns.GridColumn colActualResult;
        private DevExpress.XtraGrid.Columns.GridColumn colQ8;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit;
        private DevExpress.XtraGrid.Columns.GridColumn colDueDate;
        /// <summary>
        /// Key passed to ShowAsPopup, used both as the filter value and as ValCollID for rows
        /// inserted afterwards.
        /// </summary>
        private object objDataKey;
        private System.ComponentModel.IContainer components;

        public DwCParamForm()
        {

            InitializeComponent();

            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, components);
		}

        /// <summary>
        /// Raises the Load event.
        /// </summary>
        /// <param name="e">
        /// An <see cref="EventArgs"/> that contains the event data.
        /// </param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            //Data Biding
            Caltevan.Windows.Forms.DataBinding.RebindBindingSource(this.components, this.dsCode);

            // Passing false tells bound controls that only values changed, not the schema, so the
            // grid rereads its rows.
            bsCode.ResetBindings(false);

            this.gridControl.ContextMenuStrip = null;

            this.EnableActions = true;
        }

        public override DataRow ShowAsPopup(System.Windows.Forms.IWin32Window owner, object datakey, bool returndata)
        {
            objDataKey = datakey;

            // For a key of 5 the filter becomes "ValCollID = 5", so the grid shows only that key's
            // rows; it is set before the base call so the form opens already filtered.
            bsCode.Filter = "ValCollID = " + objDataKey.ToString()
                + "";

            return base.ShowAsPopup(owner, datakey, returndata);
        }

        protected override void FocusDataKeyRow()
        {
            this.gridView.RefreshData();
            // Row handle 0 is the first visible row; the filter already limits rows to the key, so
            // no search for it is needed.
            this.gridView.FocusedRowHandle = 0;
            this.gridControl.Focus();

        }

        protected override void InsertRow(DevExpress.XtraGrid.Views.Base.ColumnView cv)
        {
            base.InsertRow(cv);

            DwCParamTableRow currRow = this.CurrentRow() as DwCParamTableRow;
            // Only a freshly added row gets the key, so existing rows keep their ValCollID.
            if (currRow != null
                && currRow.RowState == DataRowState.Added)
            {
                currRow.ValCollID = objDataKey;
            }

        }

        public string GetNames()
        {
            string strReturn = string.Empty;

            if (bsCode.Count == 0)
                return strReturn;

            foreach (DataRowView dr in bsCode)
            {
                DwCParamTableRow row = dr.Row as DwCParamTableRow;

                // Rows marked deleted or detached are left out of the joined list.
                if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
                    continue;

                strReturn += Caltevan.Data.Rules.Field.ToString(row.ValParamName)
                    + ", ";

            }

            // Drops the trailing ", ", so rows "A" and "B" give "A, B".
            if (strReturn.Length > 0)
                strReturn = strReturn.Substring(0, strReturn.Length - 2);

            return strReturn;
        }

	}
}
