/*
 * Stores partial dates as eight-digit yyyyMMdd text where month or day may be 00, such as 19921200
 * for December 1992. It shows them in the culture's short date order with missing parts left out.
 * The constructor turns ShortDatePattern into a template with {0} for year, {1} for month and {2}
 * for day. FormatOutput fills that template, and FormatInput uses it to tell which typed part is
 * which.
 */
using System;
using System.Globalization;


namespace Caltevan.XtraEditors
{
    public class DatePartialFormatter : BaseFormatter
    {
        private string m_dateFormat;
        private bool m_stripMM;
        private bool m_stripDD;

        /// <summary>
        /// Stored value format yyyyMMdd, where month and day may be 00 (19921200)
        /// </summary>
        public DatePartialFormatter()
        {
            DateTimeFormatInfo f = CultureInfo.CurrentCulture.DateTimeFormat;
            FilterCharsDefault = "0123456789" + f.DateSeparator;
            FixLength = 8;

            // Longer tokens are replaced first so that "dd" becomes one {2} rather than two:
            // "dd.MM.yyyy" gives "{2}.{1}.{0}".
            m_dateFormat = f.ShortDatePattern.Replace("yyyy", "{0}").Replace("yy", "{0}").Replace("MM", "{1}").Replace("M", "{1}").Replace("dd", "{2}").Replace("d", "{2}");
            // A pattern with a single M or d shows the month or day without a leading zero.
            m_stripMM = (f.ShortDatePattern.Contains("MM") == false);
            m_stripDD = (f.ShortDatePattern.Contains("dd") == false);
        }

        /// <summary>
        /// Formats a string into its partial date string representation
        /// </summary>
        public override string FormatOutput(object o)
        {
            string output = base.FormatOutput(o);
            string dateSeparator = CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator;

            // Only an 8-character value without separators is taken as the stored form. Anything
            // else, such as already formatted text, is shown as is.
            if (output.Length != FixLength || output.IndexOf(dateSeparator) >= 0) return output;
 
            try
            {
            	string year = output.Substring(0, 4);
            	string month = output.Substring(4, 2);
            	string day = output.Substring(6, 2);
                string format = m_dateFormat;

                // Parts stored as 00 are dropped, and the doubled or edge separator left behind is
                // removed. With "{2}.{1}.{0}", 19921200 becomes "{1}.{0}", shown as "12.1992".
                // 19920000 becomes just "1992".
                if (day == "00") format = format.Replace("{2}", string.Empty);
                if (month == "00") format = format.Replace("{1}", string.Empty);
                format = format.Replace(dateSeparator + dateSeparator, dateSeparator);  
                format = format.Trim(dateSeparator.ToCharArray());
                // The trim also strips a separator that ends the culture pattern, so it is put
                // back here.
                if (m_dateFormat.EndsWith(dateSeparator)) format += dateSeparator;
                // Quote marks around literal text in the pattern are removed so that string.Format
                // writes the text itself.
                format = format.Replace("'", string.Empty);

                if (m_stripMM) month = month.TrimStart("0".ToCharArray());
                if (m_stripDD) day = day.TrimStart("0".ToCharArray());

                output = string.Format(format, year, month, day);
            }
            catch { throw; }
                                
            return output;
        }

        public override object FormatInput(string s)
        {
            object o = base.FormatInput(s);
            if (o == DBNull.Value) return o;
            
            try
            {
                DateTimeFormatInfo f = CultureInfo.CurrentCulture.DateTimeFormat;
                string dateSeparator = f.DateSeparator;
                s = o.ToString();
                bool isPartial = s.Contains(dateSeparator);
                // A dash past index 2 marks year-first input. So "1992-12" goes to the dash
                // branch, while "12-1992" is read in culture order.
                if (isPartial && dateSeparator == "-" && s.IndexOf(dateSeparator) > 2) isPartial = false; //Year-first input such as 1992-12 is handled below
                
                if (s == f.DateSeparator)
                {
                    // user entered only the date separator
                    o = DateTime.Now.ToString("yyyyMMdd");
                }
                else if (isPartial)
                {
                    // For partialdates where user input contains separator (usually - or /)

                    string[] inputs = s.Split(dateSeparator.ToCharArray());
                    string format = m_dateFormat;
                    // With fewer parts, the trailing placeholders are dropped. Two parts against
                    // "{2}.{1}.{0}" leave month and year, so "12.1992" reads month 12 and year
                    // 1992.
                    if (inputs.Length < 3) format = format.Replace("{2}", string.Empty);
                    if (inputs.Length < 2) format = format.Replace("{1}", string.Empty);

                    string[] dateFormat = format.Split((dateSeparator + " ").ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);

                    // The year starts at -1 so that a result is built only when a year part was
                    // read; otherwise the trimmed input is returned. Month and day default to 0
                    // and become 00.
                    int intYear = -1;
                    int intMonth = 0;
                    int intDay = 0;

                    // At most three parts are read. An empty part, as after a trailing separator,
                    // stops the reading.
                    for (int i = 0; i < inputs.Length && i < 3; i++)
                    {
			            if (inputs[i].Length == 0)
                        {
			                break;
			            }

                        if (dateFormat[i] == "{0}")  //Year
                        {
                            intYear = int.Parse(inputs[i]);
                        }
                        else if (dateFormat[i] == "{1}")  //month
                        {
                            intMonth = int.Parse(inputs[i]);
                        }
                        else if (dateFormat[i] == "{2}")  //day
                        {
                            intDay = int.Parse(inputs[i]);
                        }
                    }

                    if (intYear >= 0)
                    {
                        // Two-digit years are expanded through the calendar's TwoDigitYearMax;
                        // "12.1992" ends as "19921200".
                        intYear = CultureInfo.CurrentCulture.Calendar.ToFourDigitYear(intYear);
                        o = intYear.ToString() + intMonth.ToString().PadLeft(2, '0') + intDay.ToString().PadLeft(2, '0');
                    }
                }
                else if (s.Contains("-"))  //If input contains a "-".
                {
                    int intYear = 0;
                    int intMonth = 0;
                    int intDay = 0;
                    string[] inputs = s.Split(new char[] { '-' });

                    // Missing or empty parts stay 0, so "1992-12" gives "19921200". The year is
                    // not expanded in this branch.
                    if(inputs.Length >= 1 && inputs[0].Length > 0)intYear = int.Parse(inputs[0]);
                    if(inputs.Length >= 2 && inputs[1].Length > 0)intMonth = int.Parse(inputs[1]);
                    if(inputs.Length >= 3 && inputs[2].Length > 0)intDay = int.Parse(inputs[2]);

                    if (intYear > 0)
                    {
                        o = intYear.ToString() + intMonth.ToString().PadLeft(2, '0') + intDay.ToString().PadLeft(2, '0');
                    }
                }
                else if (int.Parse(s) >= 0) // No separator
                {
                    // Fewer than four digits are taken as a year alone, expanded through the
                    // calendar. Shorter results are then padded with zeros, so a year of 1992
                    // becomes "19920000" and "199212" becomes "19921200". Input longer than 8
                    // digits is kept as typed.
                    if(s.Length < 4) 
                    {
                        // Expand short year to four digits
                        int intYear = int.Parse(s);
                        s = CultureInfo.CurrentCulture.Calendar.ToFourDigitYear(intYear).ToString();
                    }
                    if (s.Length < 8)
                    {
                        // pad end with 0 if no values is supplied for month and day
                        s = s.PadRight(8, '0');
                    }
                    o = s;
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
