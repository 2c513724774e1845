using System.Globalization;


namespace Caltevan.XtraEditors
{
    /// <summary>
    /// Formatter of currency types (double). Use currency group and decimal seperator and the culture's number of decimal places.
    /// </summary>
    public class MoneyFormatter : NumberFormatter
    {
        /// <summary>
        /// Sets chars to 0-9,+,-,decimal and thousand, and uses currency seperator and format "#,##0." with the culture's currency decimal digits.
        /// </summary>
        public MoneyFormatter()
        {
            // Uses the currency separators and digits, which can differ from the plain number
            // ones.
            NumberFormatInfo provider = CultureInfo.CurrentCulture.NumberFormat;
            FilterCharsDefault = "0123456789+-" + provider.CurrencyGroupSeparator + provider.CurrencyDecimalSeparator;
            // With 2 currency digits the default is "#,##0.00".
            FormatExprDefault = "#,##0." + new string('0', provider.CurrencyDecimalDigits);
        }
    }
}
