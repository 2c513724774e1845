// Stand-in for the DevExpress grid scrolling settings (DevExpress.XtraGrid.Scrolling): which scroll
// bars a view's settings give the grid.
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Scrolling
{
    public static class ScrollInfo
    {
        /// <summary>The scroll bars of the grid showing a view: VertScrollVisibility Never turns the vertical bar off, auto-width columns the horizontal one.</summary>
        public static ScrollBars GetScrollBars(ColumnView view)
        {
            ScrollVisibility vert = ScrollVisibility.Auto, horz = ScrollVisibility.Auto;
            var grid = view as GridView;
            if (grid != null)
            {
                vert = grid.VertScrollVisibility;
                if (grid.OptionsView.ColumnAutoWidth) horz = ScrollVisibility.Never;
            }
            var card = view as CardView;
            if (card != null) vert = card.VertScrollVisibility;
            bool v = vert != ScrollVisibility.Never, h = horz != ScrollVisibility.Never;
            return v && h ? ScrollBars.Both : v ? ScrollBars.Vertical : h ? ScrollBars.Horizontal : ScrollBars.None;
        }
    }
}
