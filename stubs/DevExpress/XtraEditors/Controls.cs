// Stand-in for the DevExpress plain controls (DevExpress.XtraEditors): buttons, labels, scroll bars
// and list boxes over their WinForms counterparts.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>A push button; its image can come from an ImageCollection by index.</summary>
    public class SimpleButton : Button
    {
        ImageLocation imageLocation = ImageLocation.Default;
        object imageList;
        int imageIndex = -1;

        public SimpleButton()
        {
            UseVisualStyleBackColor = true;
        }

        public ImageLocation ImageLocation
        {
            get { return imageLocation; }
            set
            {
                imageLocation = value;
                switch (value)
                {
                    case ImageLocation.TopLeft:
                        TextImageRelation = TextImageRelation.ImageAboveText; break;
                    case ImageLocation.MiddleCenter:
                        TextImageRelation = string.IsNullOrEmpty(Text) ? TextImageRelation.Overlay : TextImageRelation.ImageBeforeText; break;
                    default:
                        TextImageRelation = TextImageRelation.ImageBeforeText; break;
                }
            }
        }

        /// <summary>Images by ImageIndex: an ImageCollection or a WinForms ImageList.</summary>
        public new object ImageList { get { return imageList; } set { imageList = value; ApplyImageIndex(); } }

        public new int ImageIndex { get { return imageIndex; } set { imageIndex = value; ApplyImageIndex(); } }

        void ApplyImageIndex()
        {
            Image img = ImageCollection.GetImage(imageList, imageIndex);
            if (img != null) Image = img;
        }

        /// <summary>Whether the button is drawn pressed.</summary>
        protected virtual bool DownCore { get { return false; } }

        /// <summary>Redraws the button after its pressed state changed.</summary>
        protected void UpdatePressedState(bool pressed) { Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (DownCore) ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Sunken);
        }
    }

    public class LabelControl : Label
    {
    }

    /// <summary>A scroll bar: a WinForms scroll bar inside, of the orientation of the subclass.</summary>
    public class ScrollBarBase : Control
    {
        readonly ScrollBar bar;

        internal ScrollBarBase(ScrollBar bar)
        {
            this.bar = bar;
            bar.Dock = DockStyle.Fill;
            Controls.Add(bar);
            bar.Scroll += (s, e) => OnScroll(e);
        }

        public event ScrollEventHandler Scroll;

        public int Value { get { return bar.Value; } set { bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, value)); } }
        public int Minimum { get { return bar.Minimum; } set { bar.Minimum = value; } }
        public int Maximum { get { return bar.Maximum; } set { bar.Maximum = value; } }
        public int LargeChange { get { return bar.LargeChange; } set { bar.LargeChange = value; } }

        /// <summary>Keeps the bar's thickness at the system scroll-bar size.</summary>
        public bool ScrollBarAutoSize { get; set; }

        protected virtual void OnScroll(ScrollEventArgs e) { Scroll?.Invoke(this, e); }
    }

    public class HScrollBar : ScrollBarBase
    {
        public HScrollBar() : base(new System.Windows.Forms.HScrollBar()) { }

        protected override Size DefaultSize { get { return new Size(80, SystemInformation.HorizontalScrollBarHeight); } }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (ScrollBarAutoSize) height = SystemInformation.HorizontalScrollBarHeight;
            base.SetBoundsCore(x, y, width, height, specified);
        }
    }

    public class VScrollBar : ScrollBarBase
    {
        public VScrollBar() : base(new System.Windows.Forms.VScrollBar()) { }

        protected override Size DefaultSize { get { return new Size(SystemInformation.VerticalScrollBarWidth, 80); } }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (ScrollBarAutoSize) width = SystemInformation.VerticalScrollBarWidth;
            base.SetBoundsCore(x, y, width, height, specified);
        }
    }

    /// <summary>A list of check boxes over Items or a data source.</summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        public int ItemCount { get { return Items.Count; } }

        /// <summary>The item (a data row view when bound) at the index.</summary>
        public object GetItem(int index) { return index >= 0 && index < Items.Count ? Items[index] : null; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>A list box whose items show an image of ImageList by ImageIndexMember.</summary>
    public class ImageListBoxControl : ListBox, ISupportInitialize
    {
        object imageList;

        public ImageListBoxControl()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            ItemHeight = 18;
        }

        public object ImageList { get { return imageList; } set { imageList = value; Invalidate(); } }

        public string ImageIndexMember { get; set; } = string.Empty;

        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? DevExpress.XtraEditors.Controls.BorderStyles.NoBorder : DevExpress.XtraEditors.Controls.BorderStyles.Default; }
            set { base.BorderStyle = value == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= Items.Count) return;
            object item = Items[e.Index];
            Rectangle r = e.Bounds;
            object index = DevExpress.Data.Utils.ListSource.GetValue(item, ImageIndexMember);
            int i;
            if (!string.IsNullOrEmpty(ImageIndexMember) && index != null && int.TryParse(index.ToString(), out i))
            {
                Image img = ImageCollection.GetImage(imageList, i);
                if (img != null) e.Graphics.DrawImage(img, new Rectangle(r.X + 1, r.Y + 1, Math.Min(16, r.Height - 2), Math.Min(16, r.Height - 2)));
                r.X += r.Height + 2;
                r.Width -= r.Height + 2;
            }
            TextRenderer.DrawText(e.Graphics, GetItemText(item), e.Font, r, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
