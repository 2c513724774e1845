// Stand-in for DevExpress image lists (DevExpress.Utils): a component holding images by index and
// key name, filled from a designer stream or in code.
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
        public ImageCollectionStreamer() { }

        public ImageCollectionStreamer(IEnumerable<Image> images) { Images.AddRange(images); }

        public List<Image> Images { get; } = new List<Image>();
    }

    public class Images : IEnumerable
    {
        readonly List<Image> list = new List<Image>();
        readonly Dictionary<int, string> keys = new Dictionary<int, string>();

        public int Count { get { return list.Count; } }

        public Image this[int index] { get { return index >= 0 && index < list.Count ? list[index] : null; } }

        public Image this[string key] { get { int i = IndexOf(key); return i < 0 ? null : list[i]; } }

        public int Add(Image image) { list.Add(image); return list.Count - 1; }

        public int Add(Image image, string key) { int i = Add(image); keys[i] = key; return i; }

        /// <summary>Names the image at the index; the name is kept even before the image arrives.</summary>
        public void SetKeyName(int index, string name) { keys[index] = name; }

        public int IndexOf(string key)
        {
            foreach (var p in keys)
                if (p.Value == key && p.Key < list.Count) return p.Key;
            return -1;
        }

        public void Clear() { list.Clear(); keys.Clear(); }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        ImageCollectionStreamer stream;

        public ImageCollection() { }

        public ImageCollection(IContainer container) : this() { container?.Add(this); }

        public Images Images { get; } = new Images();

        public Size ImageSize { get; set; } = new Size(16, 16);

        public ImageCollectionStreamer ImageStream
        {
            get { return stream ?? new ImageCollectionStreamer(ToList()); }
            set
            {
                stream = value;
                Images.Clear();
                if (value != null)
                    foreach (Image img in value.Images) Images.Add(img);
            }
        }

        public void AddImage(Image image) { Images.Add(image); }

        public void AddImage(Image image, string name) { Images.Add(image, name); }

        List<Image> ToList()
        {
            var l = new List<Image>();
            foreach (Image i in Images) l.Add(i);
            return l;
        }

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
