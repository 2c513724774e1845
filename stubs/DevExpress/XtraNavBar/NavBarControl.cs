// Stand-in for the DevExpress navigation bar (DevExpress.XtraNavBar.NavBarControl), drawn as an
// explorer bar on a scrolling Panel: each group is a caption (image, text, expand button) with the
// links to its items listed under it while it is expanded. A click on an enabled link raises the
// item's LinkClicked; a click on the expand button opens or closes the group; a caption click makes
// the group the active one. Items show their Hint as a tool tip. The appearances colour the parts.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraNavBar.ViewInfo;

namespace DevExpress.XtraNavBar
{
    public class NavBarControl : Panel, ISupportInitialize
    {
        /// <summary>The places of one group: caption, expand button, link area and links.</summary>
        class GroupBox
        {
            public NavBarGroup Group;
            public Rectangle Caption, Button, Client;
            public readonly List<KeyValuePair<NavBarItemLink, Rectangle>> Links = new List<KeyValuePair<NavBarItemLink, Rectangle>>();
        }

        const int ImageSize = 16, Gap = 4;

        readonly List<GroupBox> boxes = new List<GroupBox>();
        readonly ToolTip toolTip = new ToolTip();
        int lockCount;
        BorderStyles borderStyle = BorderStyles.Default;
        NavBarGroup activeGroup;
        object hot, pressed;   // a NavBarGroup (its caption) or a NavBarItemLink

        public NavBarControl()
        {
            Groups = new NavBarGroupCollection(this);
            Items = new NavBarItemCollection(this);
            Appearance = new NavBarAppearances();
            Appearance.ForEach(a => a.Changed += (s, e) => Invalidate());
            AutoScroll = true;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public NavBarGroupCollection Groups { get; private set; }

        public NavBarItemCollection Items { get; private set; }

        public NavBarAppearances Appearance { get; private set; }

        public NavPaneOptions OptionsNavPane { get; } = new NavPaneOptions();

        /// <summary>The painting style; this stand-in always draws the explorer bar.</summary>
        public ExplorerBarViewInfoRegistrator View { get; set; }

        public NavBarDragDrop DragDropFlags { get; set; }

        /// <summary>Space between two groups.</summary>
        public int ExplorerBarGroupInterval { get; set; } = 8;

        /// <summary>Space between the groups and the control's edges.</summary>
        public int ExplorerBarGroupOuterIndent { get; set; } = 8;

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        /// <summary>The group whose caption was clicked last; drawn with GroupHeaderActive.</summary>
        [Browsable(false)]
        public NavBarGroup ActiveGroup { get { return activeGroup; } set { activeGroup = value; Invalidate(); } }

        public void BeginUpdate() { lockCount++; }

        public void EndUpdate()
        {
            if (lockCount > 0) lockCount--;
            LayoutChanged();
        }

        public void BeginInit() { BeginUpdate(); }

        public void EndInit() { EndUpdate(); }

        /// <summary>The group, caption, expand button and link under a point of the client area.</summary>
        public NavBarHitInfo CalcHitInfo(Point point)
        {
            Point p = new Point(point.X - AutoScrollPosition.X, point.Y - AutoScrollPosition.Y);
            foreach (GroupBox box in boxes)
            {
                if (box.Caption.Contains(p))
                    return new NavBarHitInfo(box.Group, true, box.Button.Contains(p), null);
                if (box.Client.Contains(p))
                {
                    foreach (var l in box.Links)
                        if (l.Value.Contains(p)) return new NavBarHitInfo(box.Group, false, false, l.Key);
                    return new NavBarHitInfo(box.Group, false, false, null);
                }
            }
            return new NavBarHitInfo(null, false, false, null);
        }

        /// <summary>Lays the groups and links out again and repaints, unless an update is open.</summary>
        internal void LayoutChanged()
        {
            if (lockCount > 0) return;
            boxes.Clear();
            int indent = ExplorerBarGroupOuterIndent, y = indent;
            int width = Math.Max(0, ClientSize.Width - 2 * indent);
            int captionHeight = Math.Max(ImageSize, Font.Height) + 2 * Gap + 2;
            int linkHeight = Math.Max(ImageSize, Font.Height) + Gap + 2;
            foreach (NavBarGroup group in Groups)
            {
                var box = new GroupBox { Group = group };
                box.Caption = new Rectangle(indent, y, width, captionHeight);
                box.Button = new Rectangle(box.Caption.Right - captionHeight, y, captionHeight, captionHeight);
                y += captionHeight;
                if (group.Expanded)
                {
                    int top = y;
                    y += Gap;
                    foreach (NavBarItemLink link in group.ItemLinks)
                    {
                        if (!link.Item.Visible) continue;
                        box.Links.Add(new KeyValuePair<NavBarItemLink, Rectangle>(link, new Rectangle(indent + Gap, y, width - 2 * Gap, linkHeight)));
                        y += linkHeight;
                    }
                    y += Gap;
                    box.Client = new Rectangle(indent, top, width, y - top);
                }
                boxes.Add(box);
                y += ExplorerBarGroupInterval;
            }
            AutoScrollMinSize = new Size(0, y - ExplorerBarGroupInterval + indent);
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            LayoutChanged();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Appearance.Background.FillBackground(g, ClientRectangle);
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            foreach (GroupBox box in boxes)
            {
                DrawCaption(g, box);
                if (box.Client.IsEmpty) continue;
                AppearanceObject back = Appearance.GroupBackground;
                if (back.Options.UseBackColor) back.FillBackground(g, box.Client);
                else g.FillRectangle(SystemBrushes.Window, box.Client);
                foreach (var l in box.Links) DrawLink(g, l.Key, l.Value);
            }
        }

        void DrawCaption(Graphics g, GroupBox box)
        {
            NavBarGroup group = box.Group;
            AppearanceObject a = pressed == group ? Appearance.GroupHeaderPressed
                : hot == group ? Appearance.GroupHeaderHotTracked
                : activeGroup == group ? Appearance.GroupHeaderActive : Appearance.GroupHeader;
            if (!a.Options.UseBackColor) a = Appearance.GroupHeader;
            Rectangle r = box.Caption;
            if (a.Options.UseBackColor) a.FillBackground(g, r);
            else g.FillRectangle(SystemBrushes.ControlLight, r);
            if (a.Options.UseBorderColor)
                using (var pen = new Pen(a.BorderColor)) g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);

            int x = r.X + Gap;
            if (group.SmallImage != null)
            {
                g.DrawImage(group.SmallImage, new Rectangle(x, r.Y + (r.Height - ImageSize) / 2, ImageSize, ImageSize));
                x += ImageSize + Gap;
            }
            Color fore = a.Options.UseForeColor ? a.ForeColor : SystemColors.ControlText;
            Rectangle text = new Rectangle(x, r.Y, box.Button.Left - x, r.Height);
            using (var bold = a.HasFont ? null : new Font(Font, FontStyle.Bold))
                DrawText(g, group.Caption, bold ?? a.Font, fore, text, a);

            // Expand button: a chevron pointing up while the group is open.
            Rectangle b = box.Button;
            int cx = b.X + b.Width / 2, cy = b.Y + b.Height / 2, d = 4;
            Point[] chevron = group.Expanded
                ? new[] { new Point(cx - d, cy + d / 2), new Point(cx, cy - d / 2), new Point(cx + d, cy + d / 2) }
                : new[] { new Point(cx - d, cy - d / 2), new Point(cx, cy + d / 2), new Point(cx + d, cy - d / 2) };
            using (var pen = new Pen(fore, 2))
            {
                SmoothingMode mode = g.SmoothingMode;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.DrawLines(pen, chevron);
                g.SmoothingMode = mode;
            }
        }

        void DrawLink(Graphics g, NavBarItemLink link, Rectangle r)
        {
            NavBarItem item = link.Item;
            bool isHot = item.Enabled && hot == link;
            AppearanceObject a = !item.Enabled ? Appearance.ItemDisabled
                : pressed == link ? Appearance.ItemPressed
                : isHot ? Appearance.ItemHotTracked : Appearance.Item;
            if (a.Options.UseBackColor) a.FillBackground(g, r);
            int x = r.X;
            if (item.SmallImage != null)
            {
                Rectangle ir = new Rectangle(x, r.Y + (r.Height - ImageSize) / 2, ImageSize, ImageSize);
                if (item.Enabled) g.DrawImage(item.SmallImage, ir);
                else
                    using (var faded = new ImageAttributes())
                    {
                        faded.SetColorMatrix(new ColorMatrix { Matrix00 = 0.3f, Matrix01 = 0.3f, Matrix02 = 0.3f, Matrix10 = 0.59f, Matrix11 = 0.59f,
                            Matrix12 = 0.59f, Matrix20 = 0.11f, Matrix21 = 0.11f, Matrix22 = 0.11f, Matrix33 = 0.5f });
                        g.DrawImage(item.SmallImage, ir, 0, 0, item.SmallImage.Width, item.SmallImage.Height, GraphicsUnit.Pixel, faded);
                    }
            }
            x += ImageSize + Gap;
            Color fore = a.Options.UseForeColor ? a.ForeColor
                : !item.Enabled ? SystemColors.GrayText : isHot ? SystemColors.HotTrack : SystemColors.ControlText;
            using (var underline = isHot && !a.HasFont ? new Font(a.Font, FontStyle.Underline) : null)
                DrawText(g, item.Caption, underline ?? a.Font, fore, new Rectangle(x, r.Y, r.Right - x, r.Height), a);
        }

        static void DrawText(Graphics g, string text, Font font, Color color, Rectangle r, AppearanceObject a)
        {
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;
            HorzAlignment h = a.TextOptions.HAlignment;
            if (h == HorzAlignment.Center) flags |= TextFormatFlags.HorizontalCenter;
            else if (h == HorzAlignment.Far) flags |= TextFormatFlags.Right;
            TextRenderer.DrawText(g, text, font, r, color, flags);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            NavBarHitInfo hit = CalcHitInfo(e.Location);
            object now = hit.Link ?? (hit.InGroupCaption ? (object)hit.Group : null);
            if (now == hot) return;
            hot = now;
            NavBarItemLink link = hit.Link;
            Cursor = (link != null && link.Item.Enabled) || hit.InGroupCaption ? Cursors.Hand : Cursors.Default;
            toolTip.SetToolTip(this, link?.Item.Hint);
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hot = pressed = null;
            Cursor = Cursors.Default;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                NavBarHitInfo hit = CalcHitInfo(e.Location);
                pressed = hit.Link ?? (hit.InGroupCaption ? (object)hit.Group : null);
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            pressed = null;
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left) return;
            NavBarHitInfo hit = CalcHitInfo(e.Location);
            if (hit.InGroupCaption)
            {
                ActiveGroup = hit.Group;
                if (hit.InGroupButton) hit.Group.Expanded = !hit.Group.Expanded;
            }
            else if (hit.Link != null && hit.Link.Item.Enabled)
                hit.Link.Item.RaiseLinkClicked();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
