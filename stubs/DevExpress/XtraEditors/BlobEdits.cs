// Stand-in for DevExpress blob editors (DevExpress.XtraEditors.BlobBaseEdit, MemoExEdit, ImageEdit):
// the edit box shows the first line of the value and the content is edited in a popup (a memo or a
// picture) that OK or Ctrl+Enter accepts.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BlobBaseEdit : PopupBaseEdit
    {
        public override string EditorTypeName { get { return "BlobBaseEdit"; } }

        public new RepositoryItemBlobBaseEdit Properties { get { return (RepositoryItemBlobBaseEdit)base.Properties; } }

        internal override bool CanType { get { return false; } }

        protected override string GetDisplayTextForState()
        {
            string text = base.GetDisplayTextForState();
            int i = text.IndexOfAny(new[] { '\r', '\n' });
            return i >= 0 ? text.Substring(0, i) : text;
        }
    }

    public class MemoExEdit : BlobBaseEdit
    {
        public override string EditorTypeName { get { return "MemoExEdit"; } }

        public new RepositoryItemMemoExEdit Properties { get { return (RepositoryItemMemoExEdit)base.Properties; } }

        protected internal new MemoExPopupForm PopupForm { get { return base.PopupForm as MemoExPopupForm; } }

        protected override PopupBaseForm CreatePopupForm() { return new MemoExPopupForm(this); }
    }

    public class ImageEdit : BlobBaseEdit
    {
        public override string EditorTypeName { get { return "ImageEdit"; } }

        public new RepositoryItemImageEdit Properties { get { return (RepositoryItemImageEdit)base.Properties; } }

        /// <summary>The picture of the edit value (an Image or the bytes of one).</summary>
        public Image Image
        {
            get { return ImageData.ToImage(EditValue); }
            set { EditValue = ImageData.FromImage(value, Properties.PictureStoreMode); }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            Properties.RaiseImageChanged(EventArgs.Empty);
        }

        protected override PopupBaseForm CreatePopupForm() { return new PopupImageEditForm(this); }
    }

    /// <summary>Converts between picture edit values (Image or byte[]) and images.</summary>
    internal static class ImageData
    {
        public static Image ToImage(object value)
        {
            var image = value as Image;
            if (image != null) return image;
            var bytes = value as byte[];
            if (bytes == null || bytes.Length == 0) return null;
            try
            {
                using (var ms = new MemoryStream(bytes))
                using (var img = Image.FromStream(ms))
                    return new Bitmap(img);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        public static object FromImage(Image image, PictureStoreMode mode)
        {
            if (image == null) return null;
            if (mode != PictureStoreMode.ByteArray) return image;
            using (var ms = new MemoryStream())
            {
                image.Save(ms, image.RawFormat != null && image.RawFormat.Guid != ImageFormat.MemoryBmp.Guid ? image.RawFormat : ImageFormat.Png);
                return ms.ToArray();
            }
        }
    }
}
