/*
 * Displays numbers through FormatExpr and reads typed text back as a double. An empty FormatExpr,
 * the default here, makes both directions only trim, so subclasses set a pattern.
 */
using System;
using System.Globalization;


namespace Caltevan.XtraEditors
{
    /// <summary>
    /// Formatter of numeric types (int and doubles).
    /// </summary>
    public class NumberFormatter : BaseFormatter
    {
        /// <summary>
        /// Defaults to 0,1,2,3,4,5,6,7,8,9
        /// </summary>
        public NumberFormatter() 
        {
            FilterCharsDefault = "0123456789";
            FormatExprDefault = string.Empty;
        }

        /// <summary>
        /// Formats the value type to a string.
        /// </summary>
        public override string FormatOutput(object o)
        {
            string s = base.FormatOutput(o);
            if (s.Length == 0 || FormatExpr.Length == 0) return s;

            try
            {
                double d = 0;
                // AllowThousands is off in this first attempt. So where '.' groups digits, a
                // stored "1234.5" is not read as 12345; it fails here and is read by the invariant
                // attempt as 1234.5.
                bool parseOK = double.TryParse(s, NumberStyles.Number & ~NumberStyles.AllowThousands, CultureInfo.CurrentCulture.NumberFormat, out d);
                if (!parseOK) parseOK = double.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture.NumberFormat, out d);
                // The last attempt uses the current culture with group separators allowed, for
                // display text that carries them.
                if (!parseOK) parseOK = double.TryParse(s, NumberStyles.Number, CultureInfo.CurrentCulture.NumberFormat, out d);
                if (!parseOK) return s;

                s = d.ToString(FormatExpr, CultureInfo.CurrentCulture.NumberFormat);
            }
            catch
            {
                throw;
            }
            return s;
        }

        /// <summary>
        /// Formats input string to its native data type.
        /// </summary>
        public override object FormatInput(string s)
        {
            object o = base.FormatInput(s);
            if (o == DBNull.Value || FormatExpr.Length == 0) return o; 

            try
            {
                // No provider is passed, so the current culture is used; a parse failure is
                // rethrown.
                o = double.Parse(o.ToString(), NumberStyles.Number);
            }
            catch
            {
                throw;
            }
            return o;
        }
    }
}
