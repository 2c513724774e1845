// Stand-in for FreeImage.NET (FreeImageAPI, not served): the members ImageHandler calls, over
// System.Drawing. A FreeImageBitmap holds a Bitmap, the format it was loaded from and its own
// list of EXIF property items, which it keeps across rescaling. JPEG_EXIFROTATE turns the image
// upright by its EXIF orientation when loading from a file.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace FreeImageAPI
{
    public enum FREE_IMAGE_FORMAT
    {
        FIF_BMP,
        FIF_ICO,
        FIF_JPEG,
        FIF_PNG,
        FIF_TIFF,
        FIF_GIF
    }

    [Flags]
    public enum FREE_IMAGE_LOAD_FLAGS
    {
        DEFAULT = 0,
        JPEG_EXIFROTATE = 1
    }

    public enum FREE_IMAGE_FILTER
    {
        FILTER_BICUBIC
    }

    public class FreeImageBitmap : IDisposable
    {
        const int OrientationId = 0x0112;

        Bitmap bitmap;
        readonly List<PropertyItem> properties = new List<PropertyItem>();

        public FreeImageBitmap(Image image)
        {
            Load(image);
        }

        public FreeImageBitmap(Stream stream)
        {
            using (Image image = Image.FromStream(stream))
            {
                Load(image);
            }
        }

        public FreeImageBitmap(Stream stream, FREE_IMAGE_LOAD_FLAGS flags)
            : this(stream)
        {
            if ((flags & FREE_IMAGE_LOAD_FLAGS.JPEG_EXIFROTATE) != 0 && ImageFormat == FREE_IMAGE_FORMAT.FIF_JPEG)
                RotateByOrientation();
        }

        public FreeImageBitmap(string filename, FREE_IMAGE_LOAD_FLAGS flags)
        {
            using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(filename)))
            using (Image image = Image.FromStream(ms))
            {
                Load(image);
            }
            if ((flags & FREE_IMAGE_LOAD_FLAGS.JPEG_EXIFROTATE) != 0 && ImageFormat == FREE_IMAGE_FORMAT.FIF_JPEG)
                RotateByOrientation();
        }

        public FreeImageBitmap(Image image, int width, int height)
        {
            Load(image);
            Rescale(width, height, FREE_IMAGE_FILTER.FILTER_BICUBIC);
        }

        public FreeImageBitmap(FreeImageBitmap original, int width, int height)
        {
            bitmap = Scaled(original.Bitmap, width, height);
            ImageFormat = original.ImageFormat;
            properties.AddRange(original.properties);
        }

        public FREE_IMAGE_FORMAT ImageFormat { get; private set; }

        public int Width { get { return Bitmap.Width; } }

        public int Height { get { return Bitmap.Height; } }

        public float HorizontalResolution { get { return Bitmap.HorizontalResolution; } }

        public float VerticalResolution { get { return Bitmap.VerticalResolution; } }

        public object Tag { get; set; }

        public int[] PropertyIdList
        {
            get { return properties.ConvertAll(p => p.Id).ToArray(); }
        }

        public PropertyItem[] PropertyItems
        {
            get { return properties.ToArray(); }
        }

        public void RemovePropertyItem(int propid)
        {
            if (properties.RemoveAll(p => p.Id == propid) == 0)
                throw new ArgumentException("The image has no property " + propid + ".", "propid");
        }

        public void SetResolution(float xDpi, float yDpi)
        {
            Bitmap.SetResolution(xDpi, yDpi);
        }

        public bool Rescale(int width, int height, FREE_IMAGE_FILTER filter)
        {
            if (width <= 0 || height <= 0) return false;
            Bitmap scaled = Scaled(Bitmap, width, height);
            bitmap.Dispose();
            bitmap = scaled;
            return true;
        }

        // A copy of the pixels at the bitmap's resolution, without the property items.
        public Bitmap ToBitmap()
        {
            Bitmap copy = new Bitmap(Bitmap);
            CopyResolution(Bitmap, copy);
            return copy;
        }

        public void Dispose()
        {
            if (bitmap != null)
            {
                bitmap.Dispose();
                bitmap = null;
            }
        }

        Bitmap Bitmap
        {
            get
            {
                if (bitmap == null) throw new ObjectDisposedException(GetType().Name);
                return bitmap;
            }
        }

        void Load(Image image)
        {
            ImageFormat = FormatOf(image.RawFormat);
            properties.AddRange(image.PropertyItems);
            bitmap = new Bitmap(image);
            CopyResolution(image, bitmap);
        }

        void RotateByOrientation()
        {
            PropertyItem orientation = properties.Find(p => p.Id == OrientationId);
            if (orientation == null || orientation.Value == null || orientation.Value.Length < 2) return;
            RotateFlipType turn;
            switch (BitConverter.ToUInt16(orientation.Value, 0))
            {
                case 2: turn = RotateFlipType.RotateNoneFlipX; break;
                case 3: turn = RotateFlipType.Rotate180FlipNone; break;
                case 4: turn = RotateFlipType.RotateNoneFlipY; break;
                case 5: turn = RotateFlipType.Rotate90FlipX; break;
                case 6: turn = RotateFlipType.Rotate90FlipNone; break;
                case 7: turn = RotateFlipType.Rotate270FlipX; break;
                case 8: turn = RotateFlipType.Rotate270FlipNone; break;
                default: return;
            }
            bitmap.RotateFlip(turn);
        }

        static Bitmap Scaled(Bitmap source, int width, int height)
        {
            Bitmap scaled = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            CopyResolution(source, scaled);
            using (Graphics g = Graphics.FromImage(scaled))
            using (ImageAttributes edges = new ImageAttributes())
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                edges.SetWrapMode(WrapMode.TileFlipXY);
                g.DrawImage(source, new Rectangle(0, 0, width, height), 0, 0, source.Width, source.Height, GraphicsUnit.Pixel, edges);
            }
            return scaled;
        }

        // An image without a resolution of its own keeps the default.
        static void CopyResolution(Image source, Bitmap target)
        {
            if (source.HorizontalResolution > 0 && source.VerticalResolution > 0)
                target.SetResolution(source.HorizontalResolution, source.VerticalResolution);
        }

        static FREE_IMAGE_FORMAT FormatOf(ImageFormat format)
        {
            if (format.Equals(System.Drawing.Imaging.ImageFormat.Jpeg)) return FREE_IMAGE_FORMAT.FIF_JPEG;
            if (format.Equals(System.Drawing.Imaging.ImageFormat.Png)) return FREE_IMAGE_FORMAT.FIF_PNG;
            if (format.Equals(System.Drawing.Imaging.ImageFormat.Gif)) return FREE_IMAGE_FORMAT.FIF_GIF;
            if (format.Equals(System.Drawing.Imaging.ImageFormat.Tiff)) return FREE_IMAGE_FORMAT.FIF_TIFF;
            if (format.Equals(System.Drawing.Imaging.ImageFormat.Icon)) return FREE_IMAGE_FORMAT.FIF_ICO;
            // Bitmaps and images made in memory count as BMP.
            return FREE_IMAGE_FORMAT.FIF_BMP;
        }
    }
}
