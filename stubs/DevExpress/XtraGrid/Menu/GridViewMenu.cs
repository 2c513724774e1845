// Stand-in for the DevExpress grid menus (DevExpress.XtraGrid.Menu): the menu of a column header
// (OptionsMenu.EnableColumnMenu) that sorts the view by the column or clears its sorting.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Menu
{
    public class GridViewMenu
    {
        readonly GridView view;
        readonly GridColumn column;

        public GridViewMenu(GridView view, GridColumn column)
        {
            this.view = view;
            this.column = column;
        }

        /// <summary>Shows the menu at a point of a control; it is disposed when closed.</summary>
        public void Show(Control control, Point point)
        {
            var menu = new ContextMenuStrip();
            menu.Items.Add(new ToolStripMenuItem("Sort Ascending", null, (s, e) => Sort(ColumnSortOrder.Ascending)) { Checked = column.SortOrder == ColumnSortOrder.Ascending });
            menu.Items.Add(new ToolStripMenuItem("Sort Descending", null, (s, e) => Sort(ColumnSortOrder.Descending)) { Checked = column.SortOrder == ColumnSortOrder.Descending });
            menu.Items.Add(new ToolStripMenuItem("Clear Sorting", null, (s, e) => Sort(ColumnSortOrder.None)) { Enabled = column.SortOrder != ColumnSortOrder.None });
            menu.Closed += (s, e) => control.BeginInvoke((MethodInvoker)menu.Dispose);
            menu.Show(control, point);
        }

        void Sort(ColumnSortOrder order) { view.SortBy(column, order, order == ColumnSortOrder.None); }
    }
}
