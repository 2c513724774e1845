/*
 * Shows the code table as an editable tree: nodes link by LocCode and ParentID, and the OceanType
 * column picks its value from a dropdown of ocean-type codes. OnLoad rebinds the data, filters and
 * sorts that dropdown, and collapses the tree. The validation handler turns cleared numeric cells
 * into 0.
 */
using System;
using System.Windows.Forms;
using Pellavo.Data;
using Pellavo.Data.Rules;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace WinApp.Forms
{
    public partial class OceanForm : BaseTreeForm
    {
        public OceanForm()
        {
            InitializeComponent();

            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, this.components);

            this.treeList.ValidatingEditor += new BaseContainerValidateEditorEventHandler(treeList_ValidatingEditor);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // load data
            DataBinding.RebindBindingSource(this.components, this.dsCode);
            // Passing false tells bound controls that only values changed, not the schema, so the
            // tree re-reads rows without rebuilding columns.
            this.bsCode.ResetBindings(false);

            // override context menu
            this.treeList.ContextMenuStrip = null;
            this.treeList.OptionsSelection.EnableAppearanceFocusedRow = true;

            // set data source
            int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            // Narrows the dropdown used by the OceanType column to OceanType entries for this
            // collID, ordered by the sort-sequence column.
            this.bsOceanType.Filter = CodeListTableRules.Filter(this.dsCode.CodeListTable, CodeListType.OceanType, collID);
            this.bsOceanType.Sort = this.dsCode.CodeListTable.ColSortSeq.ColumnName;

            // final cleanups
            this.treeList.ForceInitialize();
            // ForceInitialize runs first so nodes exist before they are collapsed.
            this.treeList.CollapseAll();
            this.EnableActions = true;
        }

        private void treeList_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            TreeList tree = sender as TreeList;
            if (tree == null)
            {
                return;
            }

            TreeListColumn focusedColumn = tree.FocusedColumn;
            if (focusedColumn == null)
            {
                return;
            }

            // Text and binary columns keep empty values as they are.
            if (focusedColumn.ColumnType == typeof(string) || focusedColumn.ColumnType == typeof(byte[]))
            {
                return;
            }

            if (e.Value == null || Convert.IsDBNull(e.Value))
            {
                // For example, clearing an OGFee cell stores 0 instead of DBNull.
                e.Value = 0;
            }
        }

        protected override void PrintList()
        {
            Caltevan.XtraEditors.XtraPrinting.PrintComponent(this.treeList, SysConfig.Value.SystemName, this.lblHeading.Text, this, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
