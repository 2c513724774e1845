/*
 * Converts latitude/longitude text to a decimal-degree pair and back. LatLon2DecDeg runs each
 * string through ParseCoordVal, which tries a degree-symbol pattern first and then a looser
 * space-separated one, and reports DD, DM or DMS depending on which parts were present. The parsed
 * pair is then passed to GeoDatum.ConvertToWGS84. DecDeg2LatLon goes the other way:
 * GeoDatum.ConvertFromWGS84 first, then FormatLatLonDMS, FormatLatLonDM or plain rounding,
 * depending on the requested format.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Conversion class for Latitude and Longitude
    /// </summary>
    public sealed class LatLonConvert
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        private LatLonConvert()
        {
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Convert from LatLon to double array { Lat, Lon }
        /// </summary>
        public static double[] LatLon2DecDeg(string lat, string lon, GeoDatumType datum, out CoordFormatType coordformat)
        {
            // Starts as {0, 0} with format Unknown, which is what callers get back for empty or
            // unparseable input.
            double[] latlon = new double[2];
            coordformat = CoordFormatType.Unknown;

            if (string.IsNullOrEmpty(lat) || string.IsNullOrEmpty(lon)) { return latlon; }

            try
            {
                // Latitude
                CoordFormatType coordformatlat = CoordFormatType.Unknown;
                // ParseCoordVal throws on a string neither regex matches; the catch below turns
                // that into a zero pair.
                latlon[0] = ParseCoordVal(lat, out coordformatlat);

                // Longitude
                CoordFormatType coordformatlon = CoordFormatType.Unknown;
                latlon[1] = ParseCoordVal(lon, out coordformatlon);

                // Return result
                if ((latlon[0] != 0f || coordformatlat != CoordFormatType.Unknown) &&
                     (latlon[1] != 0f || coordformatlon != CoordFormatType.Unknown))
                {
                    // Takes whichever of the two formats has the lower numeric enum value, so one
                    // result describes both sides.
                    coordformat = (CoordFormatType)Math.Min((int)coordformatlat, (int)coordformatlon);

                    // Convert to WGS84
                    latlon = GeoDatum.ConvertToWGS84(datum, latlon);
                }
                else
                { // Return zero
                    latlon[0] = latlon[1] = 0f;
                }
            }
            catch
            { // Return zero
                latlon[0] = latlon[1] = 0f;
                coordformat = CoordFormatType.Unknown;
            }

            return latlon;
        }

        /// <summary>
        /// Convert from double array { Lat, Lon } to LatLon
        /// </summary>
        public static string[] DecDeg2LatLon(double[] latlon, GeoDatumType datum, CoordFormatType coordformat)
        {
            string[] result = new string[2] { string.Empty, string.Empty };

            try
            {
                // Converts from WGS84 into the target datum before formatting, mirroring
                // LatLon2DecDeg.
                latlon = GeoDatum.ConvertFromWGS84(datum, latlon);

                switch (coordformat)
                {
                    case CoordFormatType.DMS:
                        // The formatters work on absolute values, so the sign is carried only by
                        // the hemisphere letter chosen here.
                        result[0] = FormatLatLonDMS(latlon[0], (latlon[0] >= 0) ? "N" : "S");
                        result[1] = FormatLatLonDMS(latlon[1], (latlon[1] >= 0) ? "E" : "W");
                        break;
                    case CoordFormatType.DM:
                        result[0] = FormatLatLonDM(latlon[0], (latlon[0] >= 0) ? "N" : "S");
                        result[1] = FormatLatLonDM(latlon[1], (latlon[1] >= 0) ? "E" : "W");
                        break;
                    default:
                        // Uses the current culture's ToString, unlike the DMS/DM formatters, which
                        // use invariant formatting for their fractional parts.
                        result[0] = Math.Round(latlon[0], 7).ToString();
                        result[1] = Math.Round(latlon[1], 7).ToString();
                        break;
                }
            }
            catch
            {
                throw;
            }

            return result;
        }
        #endregion

        #region Coordinate calc methods
        /// <summary>
        /// Coordinate position
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly Regex RxDegMinSec = new Regex(@"(?<DEG>(?:\+|\-)?\s*\d{1,3}(?:[\.\,]\d{1,12})?)\s*(?:°)\s*(?<MIN>\d{1,2}(?:[\.\,]\d{1,12})?)?\s*(?:')?\s*(?<SEC>\d{1,2}(?:[\.\,]\d{1,12})?)?\s*(?:\"")?\s*(?:(?<PM>[NSWE])\s*)?");
        /// <summary>
        /// Unlike RxDegMinSec, this pattern makes the degree sign optional and accepts a space as
        /// the separator, so input such as 59 30.6 N still matches. Neither pattern is anchored, so
        /// the match may come from anywhere in the string.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly Regex RxHdmDegMin = new Regex(@"(?<DEG>(?:\+|\-)?\s*\d{1,3}(?:[\.\,]\d{1,12})?)\s*(?:°)?\s*(?:'|\s)?\s*(?<MIN>\d{1,2}(?:[\.\,]\d{1,12})?)?\s*(?:'|\s)?\s*(?:(?<PM>[N|S|W|E]))?");

        /// <summary>
        /// Parse coord value
        /// </summary>
        private static double ParseCoordVal(string s, out CoordFormatType coordformat)
        {
            // Strips CSV-style surrounding quotes and collapses doubled quotes. For example "59°
            // 30' 36"" N" becomes 59° 30' 36" N.
            if (s.StartsWith("\"") && s.EndsWith("\"")) { s = s.Substring(1, s.Length - 2).Replace("\"\"", "\""); }

            // Match DEG°MIN'SEC"
            Match m = RxDegMinSec.Match(s.Trim());
            if (!m.Success)
            {
                // Match HDM DDD MM H
                m = RxHdmDegMin.Match(s.Trim());
            }

            if (!m.Success)
            {
                throw new ArgumentException(string.Format("Coordinate string is in the wrong format.({0})", s));
            }

            if (!m.Groups["DEG"].Success)
            {
                coordformat = CoordFormatType.Unknown;
                return 0f;
            }

            // Whitespace between a sign and the digits is removed, and a comma decimal separator
            // becomes a dot before invariant parsing.
            double deg = double.Parse(Regex.Replace(m.Groups["DEG"].Value, @"\s", string.Empty).Replace(',', '.').TrimEnd('-'), NumberFormatInfo.InvariantInfo);
            coordformat = CoordFormatType.DD;

            double min = 0f;
            double sec = 0f;

            if (m.Groups["MIN"].Success)
            {
                min = double.Parse(m.Groups["MIN"].Value.Replace(',', '.').TrimEnd('-'), NumberFormatInfo.InvariantInfo);
                coordformat = CoordFormatType.DM;
            }

            if (m.Groups["SEC"].Success)
            {
                sec = double.Parse(m.Groups["SEC"].Value.Replace(',', '.').TrimEnd('-'), NumberFormatInfo.InvariantInfo);
                coordformat = CoordFormatType.DMS;
            }

            // The sign comes from the degree text, and the magnitude sums the parts. For 59° 30'
            // 36" this is 59 + 30/60 + 36/3600 = 59.51.
            int sign = m.Groups["DEG"].Value.StartsWith("-") ? -1 : 1;

            double val = (Math.Abs(deg) + (min / 60f) + (sec / 3600f)) * sign;

            if (m.Groups["PM"].Success)
            {
                // Only S and W negate the value; N and E leave it unchanged.
                switch (m.Groups["PM"].Length > 0 ? m.Groups["PM"].Value[0] : ' ')
                {
                    case 'S':
                    case 'W':
                        val = val * -1;
                        break;
                }
            }

            return Math.Round(val, 7);
        }

        /// <summary>
        /// Format in LatLon string
        /// </summary>
        private static string FormatLatLonDMS(double val, string sign)
        {
            val = Math.Abs(val);
            double deg = GetLatLonInt(val);
            double min = GetLatLonInt((val - deg) * 60f);
            // For 59.51: deg 59, min = trunc(0.51 × 60) = 30, sec = (59.51 − 59 − 0.5) × 3600 =
            // 36, giving 59° 30' 36" N.
            double sec = ((val - deg - (min / 60f)) * 3600f);

            // Seconds within 0.01 of a whole number print without decimals, which hides
            // floating-point residue such as 35.9999.
            string formats = (Math.Abs(sec - Math.Round(sec, 0)) <= 0.01) ? "00" : "00.##";
            return deg.ToString("00") + "° "
                    + min.ToString("00") + "' "
                    + sec.ToString(formats, NumberFormatInfo.InvariantInfo) + "\" "
                    + sign;
        }

        /// <summary>
        /// Format in LatLon string
        /// </summary>
        private static string FormatLatLonDM(double val, string sign)
        {
            val = Math.Abs(val);
            double deg = GetLatLonInt(val);
            // Minutes keep their fraction here. For 59.51 this gives 30.6, printed as 59° 30.6' N.
            double min = (val - deg) * 60f;

            // Minutes within 0.001 of a whole number print as an integer; otherwise up to three
            // decimals are shown.
            string formats = (Math.Abs(min - Math.Round(min, 0)) <= 0.001) ? "00" : "00.###";
            return deg.ToString("00") + "° "
                    + min.ToString(formats, NumberFormatInfo.InvariantInfo) + "' "
                    + sign;
        }

        /// <summary>
        /// Get intager part of double
        /// </summary>
        private static double GetLatLonInt(double val)
        {
            // Truncates toward zero. Callers pass absolute values, so this equals the floor.
            return Math.Truncate(val);
        }
        #endregion
    }
}
