/*
 * Converts between stored time text and display text in FormatExpr, which defaults to the
 * culture's short time pattern. FormatOutput puts today's date before the stored value so that a
 * bare time can be parsed. FormatInput takes a lone time separator for now, compact input matched
 * by RegExpr, or anything DateTime.Parse reads. It returns formatted text rather than a DateTime.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;


namespace Caltevan.XtraEditors
{
    public class TimeFormatter : BaseFormatter
    {
        /// <summary>
        /// Default format for time
        /// </summary>
        public TimeFormatter()
        {
            DateTimeFormatInfo f = CultureInfo.CurrentCulture.DateTimeFormat;
            FilterCharsDefault = "0123456789" + f.TimeSeparator;
            FormatExprDefault = f.ShortTimePattern;
        }

        /// <summary>
        /// Static and built on first access, so it is shared by every instance; it is separate from
        /// DateTimeFormatter's cache.
        /// </summary>
        private static Regex m_Regex;
        /// <summary>
        /// An hour 0-23 is required. Minutes and seconds are optional, split by a colon, by spaces
        /// or by nothing, so "930" reads 9:30 and "1430" reads 14:30.
        /// </summary>
        private static string m_regExpr = @"^(?<hh>[0-9]|[0-1][0-9]|[2][0-3])(\s*\:\s*|\s*)?(?<nn>[0-5][0-9])?(\s*\:\s*|\s*)?(?<ss>[0-5][0-9])?$";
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
        /// Formats a datetime into string rep.
        /// </summary>
        public override string FormatOutput(object o)
        {
            string s = base.FormatOutput(o);
            if (s.Length == 0) return s;

            try
            {
                DateTimeFormatInfo f = CultureInfo.CurrentCulture.DateTimeFormat;

                DateTime dt = DateTime.Parse(DateTime.Now.ToShortDateString() + " " + s);
                s = dt.ToString(FormatExpr, f);
            }
            catch
            {
                throw;
            }

            return s;
        }

        /// <summary>
        /// Formats string into its DBNull.Value or native data type.
        /// </summary>
        public override object FormatInput(string s)
        {
            object o = base.FormatInput(s);
            if (o == DBNull.Value) return o;

            try
            {
                DateTimeFormatInfo f = CultureInfo.CurrentCulture.DateTimeFormat;

                DateTime dt;
                s = o.ToString();
                if (s == f.TimeSeparator)
                {
                    dt = DateTime.Now;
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
                        // The hour group is required, so the current-hour default never survives a
                        // match. Minutes and seconds default to 0, and the date is today.
                        int hour = now.Hour;
                        int min = 0;
                        int sec = 0;

                        string g;
                        if ((g = m.Groups["hh"].Value).Length > 0) hour = int.Parse(g);
                        if ((g = m.Groups["nn"].Value).Length > 0) min = int.Parse(g);
                        if ((g = m.Groups["ss"].Value).Length > 0) sec = int.Parse(g);

                        dt = new DateTime(year, month, day, hour, min, sec);
                    }
                    else
                    {
                        // Input the regex rejects, such as text with AM or PM, goes to the
                        // current-culture parser; a failure is rethrown.
                        dt = DateTime.Parse(s);
                    }
                }
                // With a time-only FormatExpr, the date taken from today does not appear in the
                // result.
                o = dt.ToString(FormatExpr, f);
            }
            catch
            {
               throw;
            }

            return o;
        }
    }
}
