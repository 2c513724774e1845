/*
 * Converts between stored and displayed forms of dates, coordinates, quotes, letter numbers and
 * decimals, and stamps and normalizes DataRow values. Date display uses a mask and two flags built
 * once from the current culture's short date pattern in the static constructor. The converters,
 * however, read the culture's date separator at every call. The date helpers act only on an
 * eight-character year-month-day string without that separator and return any other input
 * unchanged. Most overloads fill in defaults and delegate to their fullest form.
 */
using System;
using System.Globalization;
using System.Text;
using System.Data;
using System.Linq;
using System.Reflection;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;


namespace Pellavo.Data.Rules
{
    public static class Misc
    {
        /// <summary>
        /// The culture short date pattern with its long day, month and year tokens cut to two
        /// letters. ToDisplayDate later turns these tokens into format slots.
        /// </summary>
        private static string dateFormatMask;
        /// <summary>
        /// When set, ToDisplayDate drops leading zeros from the month. It is true when the culture
        /// pattern lacks the MMMM token.
        /// </summary>
        private static bool monthOptional;
        /// <summary>
        /// When set, ToDisplayDate drops leading zeros from the day. The constructor sets it from
        /// the absence of the yyyy token.
        /// </summary>
        private static bool dayOptional;


        
        // date format related
        static Misc()
        {
            // The culture is read once at type initialisation. A later change of CurrentCulture
            // therefore keeps the old mask, while the methods pick up the new separator.
            DateTimeFormatInfo dtfi = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
            // Longer tokens are replaced before shorter ones, so a four-letter token is cut whole
            // rather than leaving a stray letter behind the three-letter rule.
            Misc.dateFormatMask = dtfi.ShortDatePattern.
                Replace(gl.btf("dddd"), gl.btf("dd")).
                Replace(gl.btf("ddd"), gl.btf("dd")).
                Replace(gl.btf("MMMM"), gl.btf("MM")).
                Replace(gl.btf("MMM"), gl.btf("MM")).
                Replace(gl.btf("yyyy"), gl.btf("yy")).
                Replace(gl.btf("yy"), gl.btf("yy"));
            Misc.monthOptional = !dtfi.ShortDatePattern.Contains(gl.btf("MMMM"));
            Misc.dayOptional = !dtfi.ShortDatePattern.Contains(gl.btf("yyyy"));
        }

        // db date <=> displayed date

        public static string ToISODate(string date, bool keepmissing, bool keepZeroYear )
        {
            DateTimeFormatInfo dtfi = CultureInfo.CurrentCulture.DateTimeFormat;
            // Only eight characters with no culture separator are treated as stored form:
            // characters 0-3 are the year, 4-5 the month and 6-7 the day. Null or any other text
            // is returned as given.
            if (date != null && date.Length == 8 && date.IndexOf(dtfi.DateSeparator) < 0)
            {
                string year = date.Substring(0, 4);
                string month = date.Substring(4, 2);
                string day = date.Substring(6, 2);
                date = year + gl.btf(@"-") + month + gl.btf(@"-") + day;
                // Unless keepmissing is set, the :mm:dd text is removed from the joined result.
                if (!keepmissing)
                    date = date.Replace(gl.btf(":mm:dd"), string.Empty);
                // Unless keepZeroYear is set, a result equal to the 00-00-00 text becomes empty.
                if (!keepZeroYear && date == gl.btf("00-00-00"))
                    date = string.Empty;
            }
            return date;
        }

        public static string ToISODate(string date)
        {
            // Drops the :mm:dd text but keeps a zero-year result.
            return ToISODate(date, false, true);
        }

        public static string ToDisplayDate(string date)
        {
            // The length test uses the length of the yyyyMMdd text rather than a literal count.
            if (date != null && date.Length == gl.btf("yyyyMMdd").Length && date.IndexOf(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator) < 0)
            {
                string year = date.Substring(0, 4);
                string month = date.Substring(4, 2);
                string day = date.Substring(6, 2);

                // Starts from the culture mask and removes the day or month token when that part
                // is the 00 text, so a partial date shows only its known parts.
                string mask = Misc.dateFormatMask;
                if (day == gl.btf("00"))
                    mask = mask.Replace(gl.btf("dd"), string.Empty);
                if (month == gl.btf("00"))
                    mask = mask.Replace(gl.btf("MM"), string.Empty);

                // Removing a token leaves two separators side by side. This single pass collapses
                // each such pair into one.
                mask = mask.Replace(string.Concat(
                    System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator,
                    System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator),
                    System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator);

                // Separators left at either end are trimmed. One trailing separator is put back
                // only when the culture mask itself ends with one.
                mask = mask.Trim(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator.ToCharArray());
                if (Misc.dateFormatMask.EndsWith(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator))
                    mask += System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator;

                // The tokens become slots 0, 1 and 2 for year, month and day in string.Format
                // below. The full four-character year fills the yy slot.
                mask = mask.Replace(gl.btf("yy"), "{0}").Replace(gl.btf("MM"), "{1}").Replace(gl.btf("dd"), "{2}");

                // Leading zeros are trimmed according to the flags set in the static constructor.
                if (Misc.monthOptional)
                    month = month.TrimStart(gl.btf("0").ToCharArray());
                if (Misc.dayOptional)
                    day = day.TrimStart(gl.btf("0").ToCharArray());

                date = string.Format(mask, year, month, day);
            }
            return date;
        }

        public static string ToSearchDate(string date)
        {
            DateTimeFormatInfo dtfi = CultureInfo.CurrentCulture.DateTimeFormat;
            if (date != null && date.Length == 8 && date.IndexOf(dtfi.DateSeparator) < 0)
            {
                string year = date.Substring(0, 4);
                string month = date.Substring(4, 2);
                string day = date.Substring(6, 2);
                // A 00 month or day is dropped, leaving a shorter string of only the known parts.
                if (month == gl.btf("00"))
                    month = string.Empty;
                if (day == gl.btf("00"))
                    day = string.Empty;
                date = year + month + day;
            }
            return date;
        }

        public static string ToSearchDateEnd(string date)
        {
            DateTimeFormatInfo dtfi = CultureInfo.CurrentCulture.DateTimeFormat;
            if (date != null && date.Length == 8 && date.IndexOf(dtfi.DateSeparator) < 0)
            {
                string year = date.Substring(0, 4);
                string month = date.Substring(4, 2);
                string day = date.Substring(6, 2);
                // A 00 month or day is filled with the 12 and 31 texts, completing a partial date
                // with the highest month and day.
                if (month == gl.btf("00"))
                    month = gl.btf("12");
                if (day == gl.btf("00"))
                    day = gl.btf("31");
                date = year + month + day;
            }
            return date;
        }

        // coord display

        public static string ToDisplayCoord(string coordX, string coordY, CoordFormatType type, string degreesep)
        {
            string res = string.Empty;
            // Each coordinate goes through ToDisplayDegreeCoord, which turns its commas into
            // points before joining. The default comma separator added afterwards therefore
            // survives.
            if (type == CoordFormatType.DD || type == CoordFormatType.DM || type == CoordFormatType.DMS)
            {
                if (string.IsNullOrEmpty(degreesep))
                    degreesep = gl.btf(@",");
                res = ToDisplayDegreeCoord(coordX) + degreesep + ToDisplayDegreeCoord(coordY);
                res = res.Trim();
            }
            else if (type == CoordFormatType.UTM)
            {
                // The UTM and MGRS branches add their prefix only when something remains after
                // trimming, so two empty parts give an empty string.
                res = coordX + gl.btf(@" ") + coordY;
                res = res.Trim();
                if (res.Length > 0)
                    res = gl.btf(@"utm ") + res;
            }
            else if (type == CoordFormatType.MGRS)
            {
                res = coordX + gl.btf(@" ") + coordY;
                res = res.Trim();
                if (res.Length > 0)
                    res = gl.btf(@"mgrs ") + res;
            }
            else
            {
                // Any other format type gives the plain space-joined pair.
                res = coordX + gl.btf(@" ") + coordY;
                res = res.Trim();
            }
            return res;
        }

        public static string ToDisplayCoord(string coordX, string coordY, CoordFormatType type)
        {
            // Passes a null separator, which the main overload replaces with its default.
            return ToDisplayCoord(coordX, coordY, type, null);
        }

        public static string ToDisplayDegreeCoord(string coord)
        {
            // Null gives an empty string. Blank text skips parsing but still goes through the
            // final comma-to-point replace.
            if( coord == null )
                return String.Empty;
            if (coord.Trim().Length > 0)
            {
                // remove unnecessary spaces
                coord = coord.Replace(gl.btf("~n"), gl.btf("n")).
                    Replace(gl.btf("~s"), gl.btf("s")).
                    Replace(gl.btf("~e"), gl.btf("e")).
                    Replace(gl.btf("~w"), gl.btf("w"));
                // Tokens are split on single spaces with empty entries removed. The last token
                // counts as a direction when it is found, ignoring case, within the n, s, e, w
                // list text.
                string[] parsed = coord.Trim().Split(new char[] { ' ' }, 
                    StringSplitOptions.RemoveEmptyEntries );
                int extraFormatIndex = (gl.btf("n, s, e, w, N, S, E, W").
                    IndexOf(parsed[parsed.Length - 1], 
                        StringComparison.OrdinalIgnoreCase) >= 0) ? 
                        parsed.Length - 1 : 0;
                // numberIndex is the index of the last numeric token, one before the end when
                // there is a direction. Example: three numbers plus a direction give numberIndex
                // 2. Degrees, minutes and seconds then each lose their old marks and get the
                // degree, minute and second marks, and the direction follows after a space.
                // Numeric tokens after the third are not used.
                int numberIndex = (extraFormatIndex > 0) ? 
                    parsed.Length - 2 : parsed.Length - 1;
                if (numberIndex >= 0)
                    coord = parsed[0].Replace(gl.btf("°"), string.Empty) + gl.btf("°");
                if (numberIndex >= 1)
                    coord += 
                        parsed[1].Replace(gl.btf("'"), string.Empty).
                        Replace(gl.btf("′"), string.Empty).
                        Replace(gl.btf("#"), string.Empty) + 
                        gl.btf("'");
                if (numberIndex >= 2)
                    coord +=
                        parsed[2].Replace(gl.btf("\""), string.Empty).
                        Replace(gl.btf("″"), string.Empty).
                        Replace(gl.btf("&quot;"), string.Empty).
                        Replace(gl.btf("''"), string.Empty) + 
                        gl.btf("\"");
                if( extraFormatIndex > 0 )
                    coord += gl.btf(@" ") + parsed[extraFormatIndex];
            }
            // Comma decimal separators become points across the whole result.
            return coord.Replace(',', '.');
        }


        public static string ReplaceIncompQuotes(string s)
        {
            // Curly single and double quotes become their straight ASCII forms. Null or empty
            // input is returned as is.
            if (!string.IsNullOrEmpty(s))
                return s.Replace('‘', '\'').Replace(
                    '’', '\'').Replace('“', '"').Replace('”', '"');
            return s;
        }



        // schemabrowser related

        public static string DateQuote(DbSettings dbSettings)
        {
            // ODBC connections get the double-quote text as the date delimiter; all other provider
            // types get the single-quote text.
            return (dbSettings.ConnType == DataProviderType.ODBC) ? gl.btf("\"") :  gl.btf("'");
        }


        // task related

        /// <summary>
        /// Given a TaxonName object, translate it to a taxon search string
        /// </summary>
        public static string ToTaxonNameSearch(object taxName)
        {
            // The ? marker is tested on the original value. It is then written back over the first
            // character of the translated name.
            bool altSearch = Field.ToString(taxName).StartsWith(gl.btf("?"), StringComparison.CurrentCulture);
            string name = Field.ToString(Hybrid.TranslateName(taxName));
            if (name.Length > 0)
            {
                // Trailing dots are dropped and each space is replaced by the % text.
                name = name.TrimEnd(new char[] { '.' }).Replace(gl.btf(" "), gl.btf("%"));
                if (altSearch)
                    name = gl.btf("?") + name.Substring(1);
            }
            return name;
        }

        public static void SetModified(DataRow rw, string userInit)
        {
            SetModified(rw, userInit, System.DateTime.Now, false);
        }

        public static void SetModified(DataRow rw, string userInit, bool lockModified)
        {
            SetModified(rw, userInit, System.DateTime.Now, lockModified);
        }

        public static void SetModified(DataRow rw, string userInit, DateTime dt)
        {
            SetModified(rw, userInit, dt, false);
        }
      

        /// <summary>
        /// Every overload ends here; the shorter ones supply the current local time and an unlocked
        /// state.
        /// </summary>
        public static void SetModified(DataRow rw, string userInit, DateTime dt, bool lockModified)
        {
            // A null row is ignored.
            if (rw == null)
                return;

            // Added rows always get the LastSavedBy and LastSavedDateTime stamps; Modified rows
            // get them unless lockModified is set. Each column is written only if the table has
            // it.
            if (rw.RowState == DataRowState.Added ||
                (rw.RowState == DataRowState.Modified && !lockModified)
                )
            {
                if (rw.Table.Columns.Contains(gl.btf(@"LastSavedBy")))
                    rw[gl.btf(@"LastSavedBy")] = userInit;
                if (rw.Table.Columns.Contains(gl.btf(@"LastSavedDateTime")))
                    rw[gl.btf(@"LastSavedDateTime")] = dt;
            }

            if (rw.RowState == DataRowState.Added ||
                (rw.RowState == DataRowState.Modified))
            {
                // The creation stamps are filled only while they hold no value, so the first stamp
                // is kept. Unchanged, Deleted and Detached rows are left alone.
                if (rw.Table.Columns.Contains(gl.btf(@"ObsCreatedBy")) && !Field.HasValue(rw[gl.btf(@"ObsCreatedBy")]))
                    rw[gl.btf(@"ObsCreatedBy")] = userInit;
                if (rw.Table.Columns.Contains(gl.btf(@"ObsCreatedDateTime")) && !Field.HasValue(rw[gl.btf(@"ObsCreatedDateTime")]))
                    rw[gl.btf(@"ObsCreatedDateTime")] = dt;
            }
        }


        public static string EncodeQueryString(string url)
        {
            if (string.IsNullOrEmpty(url))
                return url;
            if (!url.Contains(gl.btf(@"://"))) url = "http://" + url;
            Uri uri = new Uri(url);
            string query = uri.Query;
            if (query.Length > 0)
            {
                // Uri.Query starts with ?. The query is cut from the text and re-added after a ?
                // through Uri.EscapeDataString, which also escapes & and =. The whole query
                // therefore goes out as one escaped value.
                url = url.Replace(query, string.Empty);
                url = url + gl.btf(@"?") + Uri.EscapeDataString(query.Substring(1));
            }
            return url;
        }

        public static bool IsInt(string value)
        {
            int n;
            // Uses the current culture. Null, empty, non-numeric or out-of-range text gives false.
            return int.TryParse(value, out n);
        }

        public static string GetColorName(System.Drawing.Color color)
        {
            // Compares ARGB values against every public static Color property. When several named
            // colors share a value, the one reflection lists first wins; no match gives an empty
            // string.
            var name = typeof(System.Drawing.Color).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
                                .Where(prop => ((System.Drawing.Color)prop.GetValue(null, null)).ToArgb() == color.ToArgb())
                                .Select(prop => (System.Drawing.Color)prop.GetValue(null, null));
            return name.Any() ? name.First().Name : string.Empty;
        }

        public static int FromHexavigesimal(string s)
        {
            // Reversing puts the least significant letter at index 0, so each letter is weighted
            // by 26 to the power of its index. Example: AB reverses to BA; A at index 1 gives 26
            // and B at index 0 gives 2, for a total of 28.
            int n = 0;
            s = Reverse(s.ToUpperInvariant());
            for (int i = s.Length - 1; i >= 0; i--)
            {
                char a = s[i];
                n += CharToValueMapping(a) * (int)Math.Pow(26, i);
            }
            return n;
        }

        private static char ValueToCharMapping(int i)
        {
            // 1 maps to A and 26 to Z; this scheme has no digit for zero.
            return (char)(i + 'A' - 1);
        }

        private static int CharToValueMapping(char a)
        {
            // The inverse of ValueToCharMapping: A is 1 and Z is 26. Other characters give values
            // outside that range.
            return a - 'A' + 1;
        }

        public static string ToHexavigesimal(int i)
        {
            // Zero and negative numbers have no letters in this scheme and give an empty string.
            if (i <= 0)
                return string.Empty;
            StringBuilder letters = new StringBuilder();
            while (i > 26)
            {
                // A remainder of 0 stands for Z, so 26 is subtracted before dividing. For 52 this
                // inserts Z and leaves 1, giving AZ. For 28 the remainder 2 gives B and the
                // quotient 1 gives A, so AB.
                int remainder = i % 26;
                if (remainder == 0)
                {
                    i -= 26;
                    letters.Insert(0, 'Z');
                }
                else
                    letters.Insert(0, ValueToCharMapping(remainder));
                i = i / 26;
            }
            // The final quotient, from 1 to 26, becomes the leading letter.
            letters.Insert(0, ValueToCharMapping(i));
            return letters.ToString();
        }


        public static string Reverse(string s)
        {
            // Null and one-character strings are returned unchanged.
            if (s == null || s.Length <= 1) return s;
            char[] c = s.ToCharArray();
            Array.Reverse(c);
            return new string(c);
        }

        public static bool FormatDecimal(decimal dec, int precision, int scale, out decimal res)
        {
            // res stays zero on every false return.
            res = default(decimal);

            // bad scale provided
            if (scale < 0 || scale > precision)
                return false;

            // maxDigits is the largest integer part that fits. With precision 5 and scale 2 it is
            // 999, so 1234.5 fails while 12.345 rounds to 12.35, since halves round away from
            // zero.
            decimal maxDigits = (decimal)Math.Pow(10, precision - scale) - 1;

            // decimal can't fit...
            if (decimal.Truncate(dec) > maxDigits)
                return false;

            res = decimal.Round(dec, scale, MidpointRounding.AwayFromZero);
            return true;
        }
        public static bool FormatDecimal(object val, int precision, int scale, out object res)
        {
            // res keeps the original value when Field.HasValue reports none or the value does not
            // fit. Only a successful check replaces it with the rounded decimal.
            res = val;
            if (!Field.HasValue(val))
                return true;
            decimal dec = Convert.ToDecimal(val);
            bool ok = Misc.FormatDecimal(dec, precision, scale, out dec);
            if (ok)
                res = dec;
            return ok;
        }

        public static void NormalizeStrings(DataRow rw)
        {
            // Only string-typed columns with a non-null, non-DBNull value are handled, and values
            // that are blank after trimming are skipped.
            foreach (DataColumn dc in rw.Table.Columns)
                if (dc.DataType == typeof(string))
                {
                    object dataValue = rw[dc];
                    if (dataValue != null && !Convert.IsDBNull(dataValue))
                    {
                        string s = dataValue.ToString().Trim();
                        if (s.Length > 0)
                        {
                            // The replace chain turns every carriage return into a line feed,
                            // rewrites the line-break texts given to gl.btf, and makes NUL
                            // characters spaces.
                            string ss = s.Replace(gl.btf(@"\n"), gl.btf(@"
")).Replace('\r', '\n').Replace(gl.btf(@"
"), gl.btf(@"\n")).Replace('\0', ' ');
                            // The comparison is against the trimmed text, so a value that would
                            // only change by trimming is not written back. Unchanged values cause
                            // no write either.
                            if (!s.Equals(ss))
                                rw[dc] = ss;
                        }
                    }
                }
        }

        public static string ReplaceParam(this string s, string collCode, System.DateTime dateTime)
        {
            // A null template becomes empty. A null collCode removes each #, as string.Replace
            // does with a null new value.
            if (s == null)
                s = string.Empty;

            // The "#Date#" and "#Time#" tokens go before the bare "#", which would take their "#".
            s = s.Replace(gl.btf("#Date#"), dateTime.ToString(gl.btf("yyyy-MM-dd")));
            s = s.Replace(gl.btf("#Time#"), dateTime.ToString(gl.btf("HH:mm:ss")));
            s = s.Replace(gl.btf("#"), collCode);

            return s;
        }

        public static string ReplaceParam(string s, string collCode)
        {
            // Stamps with the current local time.
            return ReplaceParam(s, collCode, System.DateTime.Now);
        }

        public static string GetDataSetErrorText(DataSet ds, string keyText)
        {
            // The text opens with keyText, then lists each table that has errors. Within it, each
            // erroring row is given by position, followed by each column error with its value and
            // message.
            string errText = keyText + System.Environment.NewLine;

            foreach (DataTable dt in ds.Tables)
                if (dt.HasErrors)
                {
                    errText += gl.btf(@"TABLE: ") + dt.TableName + System.Environment.NewLine;
                    int rowNum = 0;
                    foreach (DataRow rw in dt.Rows)
                    {
                        // rowNum counts every row, not only those with errors, so it is the
                        // 1-based position in Rows.
                        rowNum++;
                        if (rw.HasErrors)
                        {
                            errText += gl.btf(@"ROW: ") + rowNum.ToString() + System.Environment.NewLine;
                            foreach (DataColumn field in rw.GetColumnsInError())
                                errText += 
                                    field.ColumnName + gl.btf(@": ") + Caltevan.Data.Rules.Field.ToString(rw[field]) + gl.btf(@" '") + rw.GetColumnError(field) + gl.btf(@"'.") + 
                                    System.Environment.NewLine;
                        }
                    }
                }
            return errText;
        }


        public static string CommandInStringValues(DataProviderType providerType, string tableFieldName, string valueData)
        {
            var dbWildcard = SqlBuilder.DbWildcardString(providerType);
            // OLEDB concatenates with + and other providers with ||. SQL Server gets the N prefix
            // for Unicode literals.
            var concatSymbol = (providerType == DataProviderType.OLEDB) ? "+" : "||";
            var prefixSymbol = (providerType == DataProviderType.SQL) ? "N" : string.Empty;
            string headerEnd = string.Empty;
            int index = 0;
            var cond = "{0} LIKE {1}";
            var separator = " OR ";
            // prefix frames the column in commas, so a stored list a,b,c is tested as ,a,b,c,. A
            // value then matches only as a whole comma-bounded item. Example: input x,y yields two
            // LIKE tests, one for ,x, and one for ,y, each inside wildcards.
            var prefix = string.Format("',' {1} {0} {1} ','", tableFieldName, concatSymbol);

            // Each comma-separated value becomes its own LIKE test of the column's list framed in
            // commas, with quotes doubled and commas and wildcards added around it, and the tests
            // are joined with OR. Empty input returns an empty string.
            foreach (string param in valueData.Split(new char[] { ',' },StringSplitOptions.RemoveEmptyEntries))
            {
                // index only decides whether an OR goes before the next test.
                if (index > 0) headerEnd += separator;
                var val = string.Format("{1}'{2},{0},{2}'", param.Trim().Replace("'", "''"), prefixSymbol, dbWildcard);
                headerEnd += string.Format(cond, prefix, val);
                index++;
            }
            if (headerEnd.Length > 0)
                headerEnd = " (" + headerEnd + ")";
            return headerEnd;
        }

    }
}
