using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Text;

namespace Aster.Exif
{
    /// <summary>
    /// Reads the EXIF tags the image import keeps: artist, copyright, the original and digitized
    /// dates, and the resolution in dots per inch.
    /// </summary>
    public class ExifManager
    {
        private const int TagXResolution = 0x011A;
        private const int TagYResolution = 0x011B;
        private const int TagResolutionUnit = 0x0128;
        private const int TagArtist = 0x013B;
        private const int TagCopyright = 0x8298;
        private const int TagDateTimeOriginal = 0x9003;
        private const int TagDateTimeDigitized = 0x9004;
        /// <summary> EXIF resolution unit for centimetres (2 is inches) </summary>
        private const int UnitCentimetre = 3;
        private const string DateFormat = "yyyy:MM:dd HH:mm:ss";

        private readonly PropertyItem[] items;

        public ExifManager(Bitmap bitmap)
        {
            items = bitmap.PropertyItems;
        }

        /// <summary> Empty when the image has no artist tag </summary>
        public string Artist
        {
            get { return GetString(TagArtist); }
        }

        /// <summary> Empty when the image has no copyright tag </summary>
        public string Copyright
        {
            get { return GetString(TagCopyright); }
        }

        /// <summary> DateTime.MinValue when the tag is missing or unreadable </summary>
        public DateTime DateTimeOriginal
        {
            get { return GetDate(TagDateTimeOriginal); }
        }

        /// <summary> DateTime.MinValue when the tag is missing or unreadable </summary>
        public DateTime DateTimeDigitized
        {
            get { return GetDate(TagDateTimeDigitized); }
        }

        /// <summary> Horizontal resolution in dots per inch, 0 when the image has none </summary>
        public static double GetResolutionX(PropertyItem[] props)
        {
            return GetResolution(props, TagXResolution);
        }

        /// <summary> Vertical resolution in dots per inch, 0 when the image has none </summary>
        public static double GetResolutionY(PropertyItem[] props)
        {
            return GetResolution(props, TagYResolution);
        }

        /// <summary> The tags found, one "name: value" line each </summary>
        public override string ToString()
        {
            StringBuilder text = new StringBuilder();
            AppendLine(text, "Artist", Artist);
            AppendLine(text, "Copyright", Copyright);
            if (DateTimeOriginal != DateTime.MinValue)
                AppendLine(text, "DateTimeOriginal", DateTimeOriginal.ToString(DateFormat, CultureInfo.InvariantCulture));
            if (DateTimeDigitized != DateTime.MinValue)
                AppendLine(text, "DateTimeDigitized", DateTimeDigitized.ToString(DateFormat, CultureInfo.InvariantCulture));
            double x = GetResolutionX(items);
            double y = GetResolutionY(items);
            if (x != 0 && y != 0)
                AppendLine(text, "Resolution", string.Format(CultureInfo.InvariantCulture, "{0} x {1} dpi", x, y));
            return text.ToString().TrimEnd();
        }

        private static void AppendLine(StringBuilder text, string name, string value)
        {
            if (value.Length > 0)
                text.Append(name).Append(": ").Append(value).AppendLine();
        }

        private static PropertyItem Find(PropertyItem[] props, int id)
        {
            if (props == null) return null;
            foreach (PropertyItem prop in props)
            {
                if (prop.Id == id && prop.Value != null) return prop;
            }
            return null;
        }

        private string GetString(int id)
        {
            PropertyItem prop = Find(items, id);
            if (prop == null) return string.Empty;
            return Encoding.UTF8.GetString(prop.Value).TrimEnd('\0', ' ').Trim();
        }

        private DateTime GetDate(int id)
        {
            DateTime date;
            if (DateTime.TryParseExact(GetString(id), DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return date;
            return DateTime.MinValue;
        }

        /// <summary> Reads an unsigned rational (numerator, denominator) and converts centimetres to inches </summary>
        private static double GetResolution(PropertyItem[] props, int id)
        {
            PropertyItem prop = Find(props, id);
            if (prop == null || prop.Value.Length < 8) return 0;
            uint numerator = BitConverter.ToUInt32(prop.Value, 0);
            uint denominator = BitConverter.ToUInt32(prop.Value, 4);
            if (denominator == 0) return 0;
            double resolution = (double)numerator / denominator;
            PropertyItem unit = Find(props, TagResolutionUnit);
            if (unit != null && unit.Value.Length >= 2 && BitConverter.ToUInt16(unit.Value, 0) == UnitCentimetre)
                resolution *= 2.54;
            return resolution;
        }
    }
}
