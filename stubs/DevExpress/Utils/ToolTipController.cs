// Stand-in for the DevExpress tooltip service (DevExpress.Utils.ToolTipController): controls attach
// to a controller, which asks GetActiveObjectInfo what lies under the mouse, raises BeforeShow and
// shows the text in a WinForms ToolTip.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }

        public object Object { get; set; }
        public string Text { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, ToolTipControlInfo info, Point position)
        {
            SelectedControl = control;
            Info = info;
            ControlMousePosition = position;
        }

        public Control SelectedControl { get; private set; }
        public Point ControlMousePosition { get; private set; }
        public ToolTipControlInfo Info { get; set; }
    }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public string ToolTip { get; set; }
        public bool Show { get; set; } = true;
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public delegate void ToolTipControllerBeforeShowEventHandler(object sender, ToolTipControllerShowEventArgs e);

    /// <summary>A control that can name the object under a point and its own tooltip text.</summary>
    internal interface IToolTipSource
    {
        ToolTipControlInfo GetToolTipInfo(Point point);
    }

    public class ToolTipController : Component
    {
        static ToolTipController defaultController;
        readonly ToolTip tip = new ToolTip();
        object shownObject;
        Control shownOn;
        Point lastPoint;

        public ToolTipController() { }

        public ToolTipController(IContainer container) : this() { container?.Add(this); }

        /// <summary>The controller of every control that has no controller of its own.</summary>
        public static ToolTipController DefaultController
        {
            get { return defaultController ?? (defaultController = new ToolTipController()); }
        }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
        public event ToolTipControllerBeforeShowEventHandler BeforeShow;

        internal void Attach(Control control)
        {
            control.MouseMove += Control_MouseMove;
            control.MouseLeave += Control_MouseLeave;
        }

        internal void Detach(Control control)
        {
            control.MouseMove -= Control_MouseMove;
            control.MouseLeave -= Control_MouseLeave;
            Hide();
        }

        void Control_MouseLeave(object sender, EventArgs e) { Hide(); }

        void Control_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location == lastPoint) return;
            lastPoint = e.Location;
            var part = (Control)sender;
            Control control = part;
            Point point = e.Location;
            while (!(control is IToolTipSource) && control.Parent != null)
            {
                point.Offset(control.Left, control.Top);
                control = control.Parent;
            }
            var source = control as IToolTipSource;
            if (source == null) { control = part; point = e.Location; }
            ToolTipControlInfo info = source != null ? source.GetToolTipInfo(point) : null;
            var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, info, point);
            GetActiveObjectInfo?.Invoke(this, args);
            info = args.Info;
            if (info == null || string.IsNullOrEmpty(info.Text))
            {
                Hide();
                return;
            }
            if (shownOn != null && Equals(info.Object, shownObject)) return;
            var show = new ToolTipControllerShowEventArgs { ToolTip = info.Text };
            BeforeShow?.Invoke(this, show);
            if (!show.Show || string.IsNullOrEmpty(show.ToolTip)) return;
            Hide();
            shownObject = info.Object;
            shownOn = part;
            tip.Show(show.ToolTip, part, e.X + 12, e.Y + 18, tip.AutoPopDelay);
        }

        void Hide()
        {
            if (shownOn == null) return;
            tip.Hide(shownOn);
            shownObject = null;
            shownOn = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }
}
