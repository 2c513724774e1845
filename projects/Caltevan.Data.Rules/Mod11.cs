using System;
using System.Text.RegularExpressions;

namespace Caltevan.Data.Rules
{
    /// <summary>
    /// KID validation and check sum utility.
    /// </summary>
    public sealed class Mod11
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
        private Mod11()
        {
        }


        //
        // Public methods
        //

        /// <summary>
        /// Add modulus 11 check sum to a storage formatted KID. Only digits are accepted in KID string.
        /// </summary>
        /// <param name="strMod11">Storage formatatted KID string</param>
        /// <returns>Storage formatted KID with check sum.</returns>
        public static string Create(string strMod11)
        {
            try
            {
                string sKid = StorageFormat(strMod11);
                if (sKid.Length == 0)
                {
                    return sKid;
                }
                // The check digit is appended; it can be "-", so the result is not always all
                // digits.
                return sKid + ComputeCheckDigit(sKid, sKid.Length);
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Check validity of a KID using Modulus 11 method (digits only).
        /// </summary>
        /// <param name="strMod11">Storage formatatted KID string</param>
        /// <returns>True if analogue is valid, false otherwise.</returns>
        public static bool IsValid(string strMod11)
        {
            try
            {
                string sKid = StorageFormat(strMod11);
                if (sKid.Length == 0)
                {
                    return true;
                }
                // The formatting strips non-digits, so a trailing "-" check character is put back.
                if (strMod11.TrimEnd().EndsWith("-", StringComparison.Ordinal))
                {
                    sKid += "-";
                }
                return sKid.EndsWith(ComputeCheckDigit(sKid, sKid.Length - 1));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Check validity of a KID using Modulus 11 method.
        /// </summary>
        /// <param name="oMod11">Storage formatatted KID as object</param>
        /// <returns>True if analogue is valid, false otherwise.</returns>
        public static bool IsValid(object oMod11)
        {
            if (Convert.IsDBNull(oMod11))
            {
                // A database null counts as valid.
                return true;
            }
            try
            {
                return IsValid(oMod11.ToString());
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Remove non-digit elements from a Mod11 string. Should be used before call to Create.
        /// </summary>
        /// <param name="strMod11">String with Modulus 11 control digit.</param>
        /// <returns>Storage formatted Mod11 string.</returns>
        public static string StorageFormat(string strMod11)
        {
            try
            {
                string s = _nonDigits.Replace(strMod11, string.Empty); // remove anything but digits.
                return s;
            }
            catch
            {
                return strMod11;
            }
        }

        /// <summary>
        /// Remove non-digit elements from a Modulus 11 string. Should be used before call to Create.
        /// Overloaded for object use.
        /// </summary>
        /// <param name="oMod11">Object with Modulus 11 control digit.</param>
        /// <returns>Storage formatted Mod11 object.</returns>
        public static object StorageFormat(object oMod11)
        {
            if (Convert.IsDBNull(oMod11))
            {
                return oMod11;
            }
            try
            {
                return StorageFormat(oMod11.ToString());
            }
            catch
            {
                return oMod11;
            }
        }


        //
        // "Internal" methods
        //
        internal static string ComputeCheckDigit(
              string sDigits
            , int nNumberOfCharacters)
        {
            int nWeight = 2;
            string sMod11;

            int nSum = 0;
            // Weights run 2..7 from the rightmost included digit and start again at 2 after 7.
            for (int i = nNumberOfCharacters - 1; i >= 0; i--)
            {
                sMod11 = sDigits.Substring(i, 1);
                nSum += int.Parse(sMod11) * nWeight;
                nWeight++;
                if (nWeight > 7)
                {
                    nWeight = 2;
                }
            }
            // For example, a sum of 25 gives 25 % 11 = 3, and 11 - 3 = 8. A remainder of 0 gives
            // check digit 0.
            int nResult = 11 - (nSum % 11);
            if (nResult == 11)
            {
                nResult = 0;
            }

            // A result of 10 cannot be written as one digit, so "-" is returned and such numbers
            // fail every digit-only check.
            if (nResult == 10)
            {
                sMod11 = string.Empty + '-';
            }
            else
            {
                sMod11 = nResult.ToString();
            }
            return sMod11;
        }
    }
}
