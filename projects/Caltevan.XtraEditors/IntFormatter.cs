using System.Globalization;


namespace Caltevan.XtraEditors
{
    /// <summary>
    /// Just integer formatter.
    /// </summary>
    public class IntFormatter : NumberFormatter
    {
        /// <summary>
        /// Sets chars to 0-9,+,-, and uses number group seperator and format: "#,##0".
        /// </summary>
        public IntFormatter()
        {
            // Read when the formatter is created; a later culture change does not update these
            // defaults.
            NumberFormatInfo provider = CultureInfo.CurrentCulture.NumberFormat;
            // The group separator is allowed so formatted text such as "1,234" can be typed back.
            FilterCharsDefault = "0123456789+-" + provider.NumberGroupSeparator;
            FormatExprDefault = "#,##0";
        }
    }


    /// <summary>
    /// Just double formatter.
    /// </summary>
    public class RealFormatter : NumberFormatter
    {
        /// <summary>
        /// Sets chars to 0-9,+,-,decimal and thousand, and uses format "#,##0." with the culture's number of decimal digits.
        /// </summary>
        public RealFormatter()
        {
            NumberFormatInfo provider = CultureInfo.CurrentCulture.NumberFormat;
            FilterCharsDefault = "0123456789+-" + provider.NumberGroupSeparator + provider.NumberDecimalSeparator;
            // With 2 culture decimal digits this gives "#,##0.00", showing 1234.5 as "1,234.50".
            FormatExprDefault = "#,##0." + new string('0', provider.NumberDecimalDigits);
        }
    }
}
