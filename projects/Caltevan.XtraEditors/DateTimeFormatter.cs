/*
 * Converts between stored date-time text and display text in FormatExpr, which defaults to the
 * culture's short date plus short time pattern. FormatOutput parses the stored value and reformats
 * it, showing DateTime.MaxValue as "*". FormatInput accepts a lone separator for now and "*" for
 * MaxValue. It also takes compact input matched by RegExpr, filling missing parts from the current
 * date and hour, or anything DateTime.Parse reads. It returns formatted text, not a DateTime.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;


namespace Caltevan.XtraEditors
{
    public class DateTimeFormatter : BaseFormatter
    {
        /// <summary>
        /// Default format for date and time.
        /// </summary>
        public DateTimeFormatter()
        {
            DateTimeFormatInfo f = CultureInfo.CurrentCulture.DateTimeFormat;
            FilterCharsDefault = "0123456789* " + f.DateSeparator + f.TimeSeparator;
            FormatExprDefault = f.ShortDatePattern + " " + f.ShortTimePattern;
        }

        /// <summary>
        /// Static, so it is built once on first access and shared by every instance of this class;
        /// DateFormatter keeps its own cache.
        /// </summary>
        private static Regex m_Regex;
        /// <summary>
        /// The date part is as in DateFormatter, followed by an optional hour 0-23, minutes and
        /// seconds split by a colon or spaces. "5.3.24 14:30" reads day 5, month 3, year 24, hour
        /// 14, minute 30.
        /// </summary>
        private static string m_regExpr = @"^(?<dd>\d{1,2})\.?(?<mm>\d{1,2}|\d{0})?\.?(?<yy>\d{4}|\d{2}|\d{0})?\s*(?<hh>[0-9]|[0-1][0-9]|[2][0-3])?(\s*\:\s*|\s*)?(?<nn>[0-5][0-9])?(\s*\:\s*|\s*)?(?<ss>[0-5][0-9])?$";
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

        /// <summary>
        /// Formats a date to string representation.
        /// </summary>
        public override string FormatOutput(object o)
        {
            string s = base.FormatOutput(o);
            if (s.Length == 0) return s;
            
            try 
            {
                DateTimeFormatInfo f = CultureInfo.CurrentCulture.DateTimeFormat;

                DateTime dt = DateTime.Parse(s);
                string output = dt.ToString(FormatExpr, f);
                // The comparison is made after formatting, so any value equal to MaxValue at the
                // display precision shows as "*".
                if (output == DateTime.MaxValue.ToString(FormatExpr, f)) s = "*";
                else s = dt.ToString(FormatExpr, f);
            }
            catch
            {
                throw;
            }

            return s;
        }

        /// <summary>
        /// Formats a date string to its DBNull.Value if invalid or native data.
        /// </summary>
        public override object FormatInput(string s)
        {
            object o = base.FormatInput(s);
            if (o == DBNull.Value) return o;

            try
            {
                DateTimeFormatInfo f = CultureInfo.CurrentCulture.DateTimeFormat;

                s = o.ToString();
                if (s == f.DateSeparator || s == f.TimeSeparator)
                {
                    o = DateTime.Now.ToString(FormatExpr, f);
                }
                else if (s == "*")
                {
                    // FormatOutput turns this value back into "*".
                    o = DateTime.MaxValue.ToString(FormatExpr, f);
                }
                else
                {
                    Match m = RegExpr.Match(s);
                    if (m.Success)
                    {
                        // default in case some param misses
                        DateTime now = DateTime.Now;
                        int year = now.Year;
                        int month = now.Month;
                        int day = now.Day;
                        int hour = now.Hour;
                        // Minutes and seconds default to 0, not to the current ones. So "5" alone
                        // gives day 5 of the current month and year at the current hour, minute 0.
                        int min = 0;
                        int sec = 0;

                        // fill out any missing parts (like user input) with current datetime values
                        string g;
                        if ((g = m.Groups["yy"].Value).Length > 0) year = int.Parse(g);
                        if ((g = m.Groups["mm"].Value).Length > 0) month = int.Parse(g);
                        if ((g = m.Groups["dd"].Value).Length > 0) day = int.Parse(g);
                        
                        if ((g = m.Groups["hh"].Value).Length > 0) hour = int.Parse(g);
                        if ((g = m.Groups["nn"].Value).Length > 0) min = int.Parse(g);
                        if ((g = m.Groups["ss"].Value).Length > 0) sec = int.Parse(g);

                        year = CultureInfo.CurrentCulture.Calendar.ToFourDigitYear(year);
                        // Impossible dates, such as day 31 of a 30-day month, make the constructor
                        // throw, and the exception is rethrown.
                        o = new DateTime(year, month, day, hour, min, sec).ToString(FormatExpr, f);
                    }
                    else
                    {
                        // use datetime parser
                        o = DateTime.Parse(s).ToString(FormatExpr, f);
                    }
                }
            }
            catch
            {
                throw;
            }

            return o;
        }
    }
}
