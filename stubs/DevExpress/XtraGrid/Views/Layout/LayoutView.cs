// Stand-in for the DevExpress layout view (DevExpress.XtraGrid.Views.Layout): a column view whose
// records the grid control shows one per line, like the card view.
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Layout
{
    public class LayoutView : ColumnView
    {
        public LayoutView() { }
    }
}
