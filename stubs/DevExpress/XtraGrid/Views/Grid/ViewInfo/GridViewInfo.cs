// Stand-in for the DevExpress grid view layout types (DevExpress.XtraGrid.Views.Grid.ViewInfo):
// what lies at a point of the grid (GridHitInfo) and the areas of the grid on the screen
// (GridViewInfo), read from the grid control that shows the view.
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    internal enum GridHitTest { None, RowCell, RowIndicator, GroupRow, Column, EmptyRow }

    /// <summary>What is at a point of the grid control: a row (by handle), a cell, a column header.</summary>
    public class GridHitInfo
    {
        public GridHitInfo(Point hitPoint)
        {
            HitPoint = hitPoint;
            RowHandle = GridControl.InvalidRowHandle;
        }

        public Point HitPoint { get; internal set; }
        internal GridHitTest HitTest { get; set; }
        public int RowHandle { get; internal set; }
        public GridColumn Column { get; internal set; }

        /// <summary>The point is on a row (a cell, the indicator or a group row).</summary>
        public bool InRow { get { return HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.GroupRow; } }
        public bool InRowCell { get { return HitTest == GridHitTest.RowCell; } }
    }

    /// <summary>The areas of a grid view on the screen.</summary>
    public class GridViewRects
    {
        /// <summary>The empty area below the last row.</summary>
        public Rectangle EmptyRows { get; internal set; }
    }

    public class GridViewInfo : BaseViewInfo
    {
        public GridViewInfo(GridView view) : base(view) { }

        public new GridView View { get { return (GridView)base.View; } }

        /// <summary>The areas of the view as the grid shows it now.</summary>
        public GridViewRects ViewRects
        {
            get { return View.IsShown ? View.GridControl.GetViewRects(View) : new GridViewRects(); }
        }

        /// <summary>The height of a row on the screen.</summary>
        public int CalcRowHeight(Graphics graphics, int rowHandle, int level)
        {
            return View.IsShown ? View.GridControl.GetViewRowHeight(View, rowHandle) : View.RowHeight;
        }
    }
}
