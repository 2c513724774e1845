// Stand-in for DevExpress image lists (DevExpress.Utils): a component holding images by index,
// filled from a designer stream or in code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>The images a designer stored for an ImageCollection.</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
        public List<Image> Images { get; } = new List<Image>();
    }

    public class Images : IEnumerable
    {
        readonly List<Image> list = new List<Image>();

        public Image this[int index] { get { return index >= 0 && index < list.Count ? list[index] : null; } }

        public int Add(Image image) { list.Add(image); return list.Count - 1; }

        /// <summary>Names the image at the index; nothing here looks images up by name, so the name is not kept.</summary>
        public void SetKeyName(int index, string name) { }

        public void Clear() { list.Clear(); }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }

        public ImageCollection(IContainer container) : this() { container?.Add(this); }

        public Images Images { get; } = new Images();

        public Size ImageSize { get; set; } = new Size(16, 16);

        /// <summary>Set by designer code: takes the stored images.</summary>
        public ImageCollectionStreamer ImageStream
        {
            set
            {
                Images.Clear();
                if (value != null)
                    foreach (Image img in value.Images) Images.Add(img);
            }
        }

        public void AddImage(Image image) { Images.Add(image); }

        /// <summary>Image at the index from an ImageCollection or a WinForms ImageList, or null.</summary>
        internal static Image GetImage(object images, int index)
        {
            if (index < 0) return null;
            var ic = images as ImageCollection;
            if (ic != null) return ic.Images[index];
            var il = images as System.Windows.Forms.ImageList;
            if (il != null && index < il.Images.Count) return il.Images[index];
            return null;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
