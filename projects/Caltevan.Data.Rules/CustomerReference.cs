using System;
using System.Text.RegularExpressions;

namespace Caltevan.Data.Rules
{
    /// <summary>
    /// This utility class provides functions to handle either modulus 11 or modulus 10 check sums using KIDs.
    /// </summary>
    public sealed class CustomerReference
    {
        //
        // Private data
        //

        [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
        private static Regex _nonDigits =
            new Regex(@"[^\d]");


        //
        // Constructors and initializers
        //

        /// <summary>
        /// Prevent compiler from generating default constructor 
        /// </summary>
        private CustomerReference()
        {
        }
        

        //
        // Public methods
        //

        /// <summary>
        /// Add modulus 11 check sum to a storage formatted KID. Only digits are accepted in KID string.
        /// If KID is zero length it is accepted as is (no check sum is added).
        /// </summary>
        /// <param name="strKID">Storage formatatted KID string</param>
        /// <returns>Storage formatted KID with check sum if successful. In case of error returns <see cref="string.Empty"/>.</returns>
        public static string Create(string strKID)
        {
            try
            {
                // Non-digits are removed first, so the check digit is computed over the digits
                // only.
                string sKid = StorageFormat(strKID);
                if (sKid.Length == 0)
                {
                    return sKid;
                }
                // A modulus 11 remainder of 10 gives "-" as the check character, so the returned
                // KID can end in a dash.
                return sKid + Mod11.ComputeCheckDigit(sKid, sKid.Length);
            }
            catch
            {
                // Any failure returns an empty string, which looks the same as an empty input.
                return string.Empty;
            }
        }

        /// <summary>
        /// Check validity of a KID (accepts Modulus 11 or Modulus 10 KIDs).
        /// </summary>
        /// <param name="strKID">Storage formatatted KID string</param>
        /// <returns>True if analogue is valid, false otherwise.</returns>
        public static bool IsValid(string strKID)
        {
            try
            {
                string sKid = StorageFormat(strKID);
                if (sKid.Length == 0)
                {
                    return true;
                }
                // The formatting strips non-digits, so a trailing "-" check character is put back.
                if (strKID.TrimEnd().EndsWith("-", StringComparison.Ordinal))
                {
                    sKid += "-";
                }
                // Accepts a number when its last character matches either the modulus 11 or the
                // modulus 10 digit over everything before it.
                return ((sKid.EndsWith(Mod11.ComputeCheckDigit(sKid, sKid.Length - 1)))
                            || (sKid.EndsWith(Mod10.ComputeCheckDigit(sKid, sKid.Length - 1))));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Check validity of a KID (accepts Modulus 11 or Modulus 10 KIDs)
        /// </summary>
        /// <param name="oKID">Storage formatatted KID as object</param>
        /// <returns>True if analogue is valid, false otherwise.</returns>
        public static bool IsValid(object oKID)
        {
            if (Convert.IsDBNull(oKID))
            {
                // A database null counts as a valid, empty KID.
                return true;
            }
            try
            {
                return IsValid(oKID.ToString());
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Remove non-digit elements of strKID if any. Should be used before call to Create.
        /// </summary>
        /// <param name="strKID">KID as string</param>
        /// <returns>Storage formatted strKID</returns>
        public static string StorageFormat(string strKID)
        {
            try
            {
                // Keeps only the digits; a null input makes the call throw and is returned
                // unchanged by the catch.
                string s = _nonDigits.Replace(strKID, string.Empty); // remove anything but digits.
                return s;
            }
            catch
            {
                return strKID;
            }
        }

        /// <summary>
        /// Remove non-digit elements of strKID if any. Should be used before call to Create. Overloaded for object use.
        /// </summary>
        /// <param name="oKID">KID as string</param>
        /// <returns>Storage formatted oKID</returns>
        public static object StorageFormat(object oKID)
        {
            if (Convert.IsDBNull(oKID))
            {
                return oKID;
            }
            try
            {
                return StorageFormat(oKID.ToString());
            }
            catch
            {
                return oKID;
            }
        }
    }
}
