using System;
using System.Globalization;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Rules for IPEN numbers.
    /// </summary>
    public static class IPENnumber
    {
        // IPEN XX N YY ZZ
        // XX: 2-3 chars, if country unknonwn = -- as in ISO (2-character code), "--"(Unknown country)
        // N:  Restriction Status Indicator
        // Y:  1-2 chars Code for the holding institution
        // Z:  6 chars Id number (Y and Z together form HONO  (HERBARIUM ACCESSION NUMBER)

        /// <summary>
        /// Check that the ipen number has the right format. This is not a guarantee that 
        /// the ipen number exists, only that it has the correct format.
        /// </summary>
        /// <param name="dsCode"></param>
        /// <param name="ipen"></param>
        /// <returns></returns>
        public static bool IsValid(CodeDataSet dsCode, string ipen)
        {
            // Format: country, restriction, institution code and id number, separated by single
            // spaces, e.g. "SE N GB 001234".
            if (string.IsNullOrEmpty(ipen))
            {
                return false;
            }

            // Splitting on single spaces means a double space yields an empty part, which then
            // fails the length checks below. Parts beyond the fourth are accepted here.
            string[] ipenBit = ipen.Split(" ".ToCharArray());
            if (ipenBit.Length < 4)
            {
                return false;
            }

            if (ValidateCountry(dsCode, ipenBit[0]) == null)
            {
                return false;
            }

            // The restriction must be an uppercase N or R; lowercase fails.
            if (!ipenBit[1].Equals("N") && !ipenBit[1].Equals("R"))
            {
                return false;
            }

            if (ipenBit[2].Length == 0)
            {
                return false;
            }

            if (ipenBit[3].Length == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Create IPEN number from parts
        /// </summary>
        /// <param name="dsCode">The code data set.</param>
        /// <param name="country">The two letter country code.</param>
        /// <param name="restriction">The restriction N or R.</param>
        /// <param name="instcode">The instcode for this institution.</param>
        /// <param name="idnumber">The IPEN number for this record.</param>
        /// <returns></returns>
        public static string Create(
            CodeDataSet dsCode, string country, string restriction, string instcode, string idnumber)
        {
            string ipen = string.Empty;

            // An unknown or invalid country becomes "--" instead of failing, and a three-letter
            // code is replaced by its two-letter form.
            country = ValidateCountry(dsCode, country);
            if (country == null)
            {
                country = "--";
            }

            if (string.IsNullOrEmpty(idnumber))
            {
                // "?" marks an id not yet assigned; Update later replaces only this placeholder.
                idnumber = "?";
            }

            ipen = string.Format(null, "{0} {1} {2} {3}", country, restriction, instcode, idnumber);

            // Null is returned when the assembled number is invalid, for example when restriction
            // is not N or R, or when instcode is empty.
            if (!IPENnumber.IsValid(dsCode, ipen))
            {
                return null;
            }

            return ipen;
        }

        /// <summary>
        /// Updates the ipen number with the id number.
        /// </summary>
        /// <param name="ipen">The ipen.</param>
        /// <param name="idnumber">The idnumber.</param>
        /// <returns></returns>
        public static string Update(string ipen, string idnumber)
        {
            // A null ipen would throw here. Numbers without exactly four parts come back
            // unchanged.
            string[] ipenBit = ipen.Split(" ".ToCharArray());
            if (ipenBit.Length != 4)
            {
                return ipen;
            }

            // An id number that is already set is never overwritten.
            if (ipenBit[3].Equals("?"))
            {
                ipenBit[3] = idnumber;
                ipen = string.Format(null, "{0} {1} {2} {3}", ipenBit[0], ipenBit[1], ipenBit[2], ipenBit[3]);
            }

            return ipen;
        }

        /// <summary>
        /// Validates the country.
        /// </summary>
        /// <param name="dsCode">The dscode.</param>
        /// <param name="country">The country.</param>
        /// <returns>2 letter country code if a valid code</returns>
        private static string ValidateCountry(CodeDataSet dsCode, string country)
        {
            if (string.IsNullOrEmpty(country))
            {
                return null;
            }

            // Only codes of two or three characters, or "--", can pass.
            if (country.Length == 1)
            {
                return null;
            }

            if (country.Length > 3)
            {
                return null;
            }

            country = country.ToUpper(CultureInfo.InvariantCulture);

            if (country.Equals("--"))
            {
                return country;
            }

            CountryTable ct = dsCode.CountryTable;
            string c = null;
            // Three-letter codes are looked up by key and mapped to their two-letter code.
            // Two-letter codes must exist in the country table. Anything else returns null.
            if (country.Length == 3)
            {
                CountryTableRow c3 = ct.FindByCountryCode(country);
                if (c3 != null)
                {
                    c = Field.ToString(c3.ValCountryCode2).ToUpper(CultureInfo.InvariantCulture);
                }
            }
            else if ((country.Length == 2) && (DataTableRules.FindRowByField(ct, ct.ColCountryCode2, country) != null))
            {
                c = country;
            }

            return c;
        }
    }
}
