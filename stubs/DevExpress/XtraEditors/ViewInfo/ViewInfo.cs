// Stand-in for DevExpress editor view infos (DevExpress.XtraEditors.ViewInfo): the layout an editor
// computes from its repository item and value: button infos for button editors, the picture
// rectangle for picture editors. Editors create theirs from the registered view-info type.
using System;
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseControlViewInfo
    {
        public Rectangle Bounds { get; set; }
    }

    public class BaseEditViewInfo : BaseControlViewInfo
    {
        public BaseEditViewInfo(RepositoryItem item) { Item = item; }

        public RepositoryItem Item { get; private set; }

        /// <summary>The value being shown; the editor keeps it current.</summary>
        public object EditValue { get; set; }

        /// <summary>Lays the editor out in the bounds.</summary>
        public virtual void CalcViewInfo(Rectangle bounds) { Bounds = bounds; }
    }

    public class TextEditViewInfo : BaseEditViewInfo
    {
        public TextEditViewInfo(RepositoryItem item) : base(item) { }
    }

    public class ButtonEditViewInfo : TextEditViewInfo
    {
        public ButtonEditViewInfo(RepositoryItem item) : base(item) { }

        /// <summary>The layout info of one button; called each time the buttons are laid out.</summary>
        protected virtual EditorButtonObjectInfoArgs CreateButtonInfo(EditorButton button, int index)
        {
            return new EditorButtonObjectInfoArgs(button);
        }

        internal EditorButtonObjectInfoArgs GetButtonInfo(EditorButton button, int index) { return CreateButtonInfo(button, index); }
    }

    public class PopupBaseEditViewInfo : ButtonEditViewInfo
    {
        public PopupBaseEditViewInfo(RepositoryItem item) : base(item) { }
    }

    public class ComboBoxViewInfo : PopupBaseEditViewInfo
    {
        public ComboBoxViewInfo(RepositoryItem item) : base(item) { }
    }

    public class ImageComboBoxEditViewInfo : ComboBoxViewInfo
    {
        public ImageComboBoxEditViewInfo(RepositoryItem item) : base(item) { }
    }

    public class LookUpEditViewInfo : PopupBaseEditViewInfo
    {
        public LookUpEditViewInfo(RepositoryItem item) : base(item) { }
    }

    public class GridLookUpEditBaseViewInfo : PopupBaseEditViewInfo
    {
        public GridLookUpEditBaseViewInfo(RepositoryItem item) : base(item) { }
    }

    public class BlobBaseEditViewInfo : PopupBaseEditViewInfo
    {
        public BlobBaseEditViewInfo(RepositoryItem item) : base(item) { }
    }

    public class MemoExEditViewInfo : BlobBaseEditViewInfo
    {
        public MemoExEditViewInfo(RepositoryItem item) : base(item) { }
    }

    public class PictureEditViewInfo : BaseEditViewInfo
    {
        public PictureEditViewInfo(RepositoryItem item) : base(item) { }

        /// <summary>The image used to compute PictureRect; the editor keeps it current.</summary>
        public Image Image { get; set; }

        /// <summary>Where the picture is drawn.</summary>
        public Rectangle PictureRect { get; protected set; }

        public override void CalcViewInfo(Rectangle bounds)
        {
            base.CalcViewInfo(bounds);
            PictureRect = Rectangle.Empty;
            if (Image == null || bounds.Width <= 0 || bounds.Height <= 0) return;
            CalcImageRect(FitImage(bounds));
        }

        /// <summary>Takes the rectangle the picture fills; subclasses may move or scale it first.</summary>
        protected virtual void CalcImageRect(Rectangle bounds) { PictureRect = bounds; }

        /// <summary>The picture's rectangle in the bounds under the item's size mode.</summary>
        Rectangle FitImage(Rectangle bounds)
        {
            var item = Item as RepositoryItemPictureEdit;
            PictureSizeMode mode = item == null ? PictureSizeMode.Zoom : item.SizeMode;
            Size s = Image.Size;
            switch (mode)
            {
                case PictureSizeMode.Zoom:
                case PictureSizeMode.Squeeze:
                    double scale = Math.Min((double)bounds.Width / s.Width, (double)bounds.Height / s.Height);
                    if (mode == PictureSizeMode.Squeeze) scale = Math.Min(scale, 1.0);
                    int w = (int)Math.Round(s.Width * scale), h = (int)Math.Round(s.Height * scale);
                    return new Rectangle(bounds.X + (bounds.Width - w) / 2, bounds.Y + (bounds.Height - h) / 2, w, h);
                default:
                    return new Rectangle(bounds.X + (bounds.Width - s.Width) / 2, bounds.Y + (bounds.Height - s.Height) / 2, s.Width, s.Height);
            }
        }
    }
}
