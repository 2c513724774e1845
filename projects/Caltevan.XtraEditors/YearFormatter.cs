/*
 * Handles a year as text. Display reformats the stored year with FormatExpr, default "yyyy", and
 * input becomes a four-digit year string. "0000" passes through unchanged in both directions.
 */
using System;
using System.Globalization;


namespace Caltevan.XtraEditors
{
    public class YearFormatter : BaseFormatter
    {
        /// <summary>
        /// Default format for year.
        /// </summary>
        public YearFormatter()
        {
            DateTimeFormatInfo f = CultureInfo.CurrentCulture.DateTimeFormat;
            FilterCharsDefault = "0123456789" + f.DateSeparator;
            FormatExprDefault = "yyyy"; 
        }

        public override string FormatOutput(object o)
        {
            string s = base.FormatOutput(o);
            if (s.Length == 0 || s == "0000") return s;

            try
            {
                DateTimeFormatInfo f = CultureInfo.CurrentCulture.DateTimeFormat;
                // The "1/1/" prefix reads as January 1 whether the culture puts day or month
                // first.
                s = DateTime.Parse("1/1/" + s).ToString(FormatExpr, f);
            }
            catch
            {
                throw;
            }

            return s;
        }

        public override object FormatInput(string s)
        {
            object o = base.FormatInput(s);
            if (o == DBNull.Value || o.ToString() == "0000") return o;

            try
            {
                DateTimeFormatInfo f = CultureInfo.CurrentCulture.DateTimeFormat;

                DateTime dt;
                // A lone date separator stands for the current year.
                if (o.ToString() == f.DateSeparator)
                {
                    dt = DateTime.Now;
                }
                else
                {
                    // A two-digit year is expanded by the parser under the culture's two-digit
                    // year rule.
                    dt = DateTime.Parse("1/1/" + s);
                }
                // Always written as four digits, whatever FormatExpr holds.
                o = dt.ToString("yyyy", f);
            }
            catch
            {
                throw;
            }

            return o;
        }
    }

}
