// Stand-in for the DevExpress view layout base (DevExpress.XtraGrid.Views.Base.ViewInfo): the
// on-screen layout of a view, read from the grid control that shows it.
using System.Drawing;

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    public class BaseViewInfo
    {
        public BaseViewInfo(BaseView view) { View = view; }

        public BaseView View { get; private set; }

        /// <summary>The bounds of the view in its grid control.</summary>
        public Rectangle Bounds { get { return View.GridControl == null ? Rectangle.Empty : View.GridControl.ClientRectangle; } }
    }
}
