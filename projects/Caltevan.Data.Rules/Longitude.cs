using System;
using System.Text.RegularExpressions;
using System.Globalization;

namespace Caltevan.Data.Rules
{
    /// <summary>
    /// Longitude storage formatd vaidation and formatting class.
    /// </summary>
    public sealed partial class Longitude
    {
        //
        // Constructors and initializers
        //
        /// <summary>
        /// Prevent compiler from generating default constructor 
        /// </summary>
        private Longitude()
        {
        }

        //
        // Private data
        //

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Regex _rgxPattern = new Regex(_strPattern);

        //
        // Public methods
        //

        /// <summary>
        /// Verifies that a longitude is properly Storage formatted. Will return true if already formatted.
        /// </summary>
        /// <param name="strCoord">"ddd", "dddmm", "ddd°mm', dddmm ss.s", "ddd° mm' ss.s'", strings with degree, minute,
        /// second, decimal separator are allowed. Must have a longitude field with no fraction values. Valid values are
        /// 0 through 180. Minute and second fields are optional, valid values are 0 through 59. Currently, the validation
        /// doesn't verify the number of digits. Any string in the data storage format will return true.</param>
        /// <returns>True if valid, false otherwise.</returns>
        public static bool IsValid(string strCoord)
        {
            int i;
            try
            {
                // Input that formats to an empty string counts as valid; a null input throws, and
                // the catch gives false.
                if (StorageFormat(strCoord).Length == 0)
                {
                    return true; // zero length is valid coordinate, ignore processing
                }
                Match mat = _rgxPattern.Match(strCoord);
                if (mat.Success)
                {
                    string s;
                    string lat = string.Empty;
                    string min = string.Empty;
                    string sec = string.Empty;
                    if ((s = mat.Groups[_capNameDegree].Value).Length > 0)
                    {
                        lat = s;
                    }
                    if ((s = mat.Groups[_capNameMinute].Value).Length > 0)
                    {
                        min = s;
                    }
                    if ((s = mat.Groups[_capNameSecond].Value).Length > 0)
                    {
                        sec = s;
                    }
                    // With no minute group the second group is read as minutes, the same rule the
                    // formatting uses.
                    if (min.Length == 0)
                    {
                        min = sec;
                        sec = string.Empty;
                    }
                    if (lat.Length > 0)
                    {
                        // Degrees must be 0..180 for longitude; unparsable text throws and the
                        // catch gives false.
                        i = System.Convert.ToInt32(lat);
                        if (i < 0 || i > 180)
                        {
                            return false;
                        }
                    }
                    if (min.Length > 0)
                    {
                        i = System.Convert.ToInt32(min);
                        if (i < 0 || i > 59)
                        {
                            return false;
                        }
                    }
                    if (sec.Length > 0)
                    {
                        i = System.Convert.ToInt32(sec);
                        // Only the whole seconds are range-checked; any decimal part is not.
                        if (i < 0 || i > 59)
                        {
                            return false;
                        }
                    }
                    return true;
                }
                return false; // no match, not a valid coordinate
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Verifies that a longitude is properly Storage formatted. Will return true if already formatted.
        /// </summary>
        /// <param name="oCoord">Object of Type string. "ddd", "dddmm", "ddd°mm', dddmm ss.s", "ddd° mm' ss.s'", strings
        /// with degree, minute, second, decimal separator are allowed. Must have a longitude field with no fraction
        /// values. Valid values are 0 through 180. Minute and second fields are optional, valid values are 0 through
        /// 59. Currently, the validation doesn't verify the number of digits. Any string in the data storage format
        /// will return true.</param>
        /// <returns>True if valid, false otherwise.</returns>
        public static bool IsValid(object oCoord)
        {
            if (Convert.IsDBNull(oCoord))
            {
                return true;
            }
            try
            {
                return IsValid(oCoord.ToString());
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Formats longitude to the storage format.
        /// </summary>
        /// <param name="strCoord">
        /// "ddd", "dddmm", "ddd°mm', dddmm ss.s", "ddd° mm' ss.s'", strings
        /// with degree, minute, second, decimal separator are allowed. Must have a longitude field with no fraction
        /// values. Valid values are 0 through 180. Minute and second fields are optional, valid values are 0 through
        /// 59. Currently, the validation doesn't verify the number of digits. Any string in the data storage format
        /// will return true.
        /// </param>
        /// <returns>
        /// Storage formatted longitude in format ±ddd°mm'ss.s"d where "±" is sign, "ddd" is degree, "mm" is mininutes,
        /// "ss.s" is seconds and "d" is cardinal value. Min and sec is optional, if min is missing sec is ignored.
        /// </returns>
        public static string StorageFormat(string strCoord)
        {
            try
            {
                Match oMatch = _rgxPattern.Match(strCoord);
                if (oMatch.Success)
                {
                    string t, s;
                    string lat = string.Empty;
                    string min = string.Empty;
                    string sec = string.Empty;
                    string dir = string.Empty;
                    if ((t = oMatch.Groups[_capNameDegree].Value).Length > 0)
                    {
                        // Degrees are padded to two digits only, so 5 becomes "05", not "005".
                        lat = t.PadLeft(2, '0');
                    }
                    if ((t = oMatch.Groups[_capNameMinute].Value).Length > 0)
                    {
                        min = t.PadLeft(2, '0');
                    }
                    if ((t = oMatch.Groups[_capNameSecond].Value).Length > 0)
                    {
                        sec = t.PadLeft(2, '0');
                    }
                    // With no minute group the seconds move up to minutes and any decimal part is
                    // dropped.
                    if (min.Length == 0)
                    {
                        min = sec;
                        sec = string.Empty;
                    }
                    if ((t = oMatch.Groups[_capNameDecimal].Value).Length > 0 && sec.Length > 0)
                    {
                        sec = sec + "." + t;
                    }
                    if ((t = oMatch.Groups[_capNameCardinal].Value).Length > 0)
                    {
                        // The cardinal letter is upper-cased with the invariant culture,
                        // independent of locale.
                        dir = t.ToUpper(CultureInfo.InvariantCulture);
                    }
                    if (lat.Length > 0)
                    {
                        lat = lat + _strDegree;
                    }
                    if (min.Length > 0)
                    {
                        min = min + _strMinute;
                    }
                    if (sec.Length > 0)
                    {
                        sec = sec + _strSecond;
                    }
                    // The parts are joined as degrees, minutes, seconds, then the cardinal letter;
                    // empty parts add nothing.
                    strCoord = lat + min + sec + dir;
                }
                // Input the pattern does not match is returned as it was given.
                return strCoord;
            }
            catch
            {
                return strCoord;
            }
        }

        /// <summary>
        /// Formats longitude to the storage format.
        /// </summary>
        /// <param name="oCoord">
        /// Object of Type string. "ddd", "dddmm", "ddd°mm', dddmm ss.s", "ddd° mm' ss.s'", strings
        /// with degree, minute, second, decimal separator are allowed. Must have a longitude field with no fraction
        /// values. Valid values are 0 through 180. Minute and second fields are optional, valid values are 0 through
        /// 59. Currently, the validation doesn't verify the number of digits. Any string in the data storage format
        /// will return true.
        /// </param>
        /// <returns>
        /// Storage formatted longitude in format ±ddd°mm'ss.s"d where "±" is sign, "ddd" is degree, "mm" is mininutes,
        /// "ss.s" is seconds and "d" is cardinal value. Min and sec is optional, if min is missing sec is ignored.
        /// </returns>
        public static object StorageFormat(object oCoord)
        {
            if (Convert.IsDBNull(oCoord))
            {
                // DBNull is returned as is.
                return oCoord;
            }
            try
            {
                return StorageFormat(oCoord.ToString());
            }
            catch
            {
                return oCoord;
            }
        }
    }
}
