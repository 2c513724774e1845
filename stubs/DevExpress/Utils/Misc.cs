// Stand-in for small DevExpress helpers (DevExpress.Utils): mouse arguments that carry Handled, and
// popup placement on the screen.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>Mouse arguments whose Handled flag stops the editor's own reaction to the event.</summary>
    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta)
            : base(button, clicks, x, y, delta) { }

        public bool Handled { get; set; }

        /// <summary>The same arguments when they already are DXMouseEventArgs, else a copy.</summary>
        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e)
        {
            return e as DXMouseEventArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
        }
    }

    public static class ControlUtils
    {
        /// <summary>
        /// Screen location for a popup of the given size: at the preferred point, moved above the
        /// alternative point when it would leave the screen at the bottom, and kept inside at the sides.
        /// </summary>
        public static Point CalcLocation(Point preferred, Point alternative, Size size)
        {
            Rectangle screen = Screen.FromPoint(preferred).WorkingArea;
            Point p = preferred;
            if (p.Y + size.Height > screen.Bottom && alternative.Y - size.Height >= screen.Top)
                p.Y = alternative.Y - size.Height;
            if (p.X + size.Width > screen.Right) p.X = screen.Right - size.Width;
            if (p.X < screen.Left) p.X = screen.Left;
            return p;
        }
    }
}
