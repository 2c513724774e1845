/*
 * Date-only variant of DateTimeFormatter that reuses its parsing and display. It defaults to the
 * culture's short date pattern and uses a regex without time groups, so parsed input keeps the
 * current hour.
 */
using System.Globalization;
using System.Text.RegularExpressions;


namespace Caltevan.XtraEditors
{
    public class DateFormatter : DateTimeFormatter
    {
        /// <summary>
        /// Default format for date.
        /// </summary>
        public DateFormatter()
        {
            DateTimeFormatInfo f = CultureInfo.CurrentCulture.DateTimeFormat;
            FilterCharsDefault = "0123456789*" + f.DateSeparator;
            FormatExprDefault = f.ShortDatePattern;
        }

        private static Regex m_Regex;
        /// <summary>
        /// Day first, then an optional month and a two- or four-digit year, split only by dots:
        /// "5.3.24" reads 5, 3, 24.
        /// </summary>
        private static string m_regExpr = @"^(?<dd>\d{1,2})\.?(?<mm>\d{1,2}|\d{0})?\.?(?<yy>\d{4}|\d{2}|\d{0})?$";
        /// <summary>
        /// Gets a regexpr associated with this formatter.
        /// </summary>
        public override Regex RegExpr
        {
            get
            {
                if (m_Regex == null) m_Regex = this.CompileRegex(m_regExpr);
                return m_Regex;
            }
        }
    }
}
