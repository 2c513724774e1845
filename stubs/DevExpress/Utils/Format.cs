// Stand-in for DevExpress formatting and small shared types (DevExpress.Utils).
using System;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }

    public enum DefaultBoolean { True, False, Default }

    /// <summary>How a value is turned into display text: a .NET format string and/or a provider.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = string.Empty;
        public IFormatProvider Format { get; set; }

        public bool IsEmpty { get { return FormatType == FormatType.None && string.IsNullOrEmpty(FormatString) && Format == null; } }

        public void Assign(FormatInfo source)
        {
            if (source == null) return;
            FormatType = source.FormatType;
            FormatString = source.FormatString;
            Format = source.Format;
        }

        /// <summary>Formats the value; null and DBNull give an empty string.</summary>
        public virtual string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return string.Empty;
            if (FormatType != FormatType.None && (!string.IsNullOrEmpty(FormatString) || Format != null))
            {
                try
                {
                    string fmt = string.IsNullOrEmpty(FormatString) ? "{0}" : (FormatString.Contains("{0") ? FormatString : "{0:" + FormatString + "}");
                    return string.Format(Format, fmt, value);
                }
                catch (FormatException) { }
            }
            return value.ToString();
        }
    }

    /// <summary>A shortcut key of an editor button.</summary>
    public class KeyShortcut
    {
        public static readonly KeyShortcut Empty = new KeyShortcut(Keys.None);

        public KeyShortcut(Keys key) { Key = key; }

        public Keys Key { get; private set; }

        public bool IsExist { get { return Key != Keys.None; } }
    }
}
