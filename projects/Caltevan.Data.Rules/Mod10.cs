using System;
using System.Text.RegularExpressions;

namespace Caltevan.Data.Rules
{
    /// <summary>
    /// KID validation and check sum utility.
    /// </summary>
    public sealed class Mod10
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
        private Mod10()
        {
        }


        //
        // Public methods
        //

        /// <summary>
        /// Add modulus 10 check sum to a storage formatted KID. Only digits are accepted in KID string.
        /// </summary>
        /// <param name="strMod10">Storage formatatted KID string</param>
        /// <returns>Storage formatted KID with check sum.</returns>
        public static string Create(string strMod10)
        {
            try
            {
                string sKid = StorageFormat(strMod10);
                if (sKid.Length == 0)
                {
                    return sKid;
                }
                // The check digit is computed over the whole string and appended to it.
                return sKid + ComputeCheckDigit(sKid, sKid.Length);
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Check validity of a KID using Modulus 10 method (digits only).
        /// </summary>
        /// <param name="strMod10">Storage formatatted KID string</param>
        /// <returns>True if analogue is valid, false otherwise.</returns>
        public static bool IsValid(string strMod10)
        {
            try
            {
                string sKid = StorageFormat(strMod10);
                if (sKid.Length == 0)
                {
                    return true;
                }
                // The last digit is compared with the check digit computed over all the digits
                // before it.
                return sKid.EndsWith(ComputeCheckDigit(sKid, sKid.Length - 1));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Check validity of a KID using Modulus 10 method.
        /// </summary>
        /// <param name="oMod10">Storage formatatted KID as object</param>
        /// <returns>True if analogue is valid, false otherwise.</returns>
        public static bool IsValid(object oMod10)
        {
            if (Convert.IsDBNull(oMod10))
            {
                // A database null counts as valid.
                return true;
            }
            try
            {
                return IsValid(oMod10.ToString());
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Remove non-digit elements from a Mod10 string. Should be used before call to Create.
        /// </summary>
        /// <param name="strMod10">String with Modulus 10 control digit.</param>
        /// <returns>Storage formatted Mod10 string.</returns>
        public static string StorageFormat(string strMod10)
        {
            try
            {
                string s = _nonDigits.Replace(strMod10, string.Empty); // remove anything but digits.
                return s;
            }
            catch
            {
                return strMod10;
            }
        }

        /// <summary>
        /// Remove non-digit elements from a Modulus 10 string. Should be used before call to Create.
        /// Overloaded for object use.
        /// </summary>
        /// <param name="oMod10">Object with Modulus 10 control digit.</param>
        /// <returns>Storage formatted Mod10 object.</returns>
        public static object StorageFormat(object oMod10)
        {
            if (Convert.IsDBNull(oMod10))
            {
                return oMod10;
            }
            try
            {
                return StorageFormat(oMod10.ToString());
            }
            catch
            {
                return oMod10;
            }
        }


        //
        // "Internal" static methods
        //
        internal static string ComputeCheckDigit(
               string sDigits
             , int nNumberOfCharacters)
        {
            string sMod10;
            int nWeight;
            int nPos;
            int nSum;
            int i;

            nWeight = 2;
            nSum = 0;
            // Digits are weighted 2, 1, 2, 1, ... starting from the rightmost digit included.
            for (i = nNumberOfCharacters - 1; i >= 0; i--)
            {
                sMod10 = sDigits.Substring(i, 1);
                sMod10 = (int.Parse(sMod10) * nWeight).ToString();

                // The two digits of a product are added separately; for example 7*2 = 14 adds 1 +
                // 4 = 5. A product never exceeds 18, so two digits are enough.
                for (nPos = 0; nPos < sMod10.Length && nPos < 2; nPos++)
                    nSum += int.Parse(sMod10.Substring(nPos, 1));

                nWeight = nWeight == 2 ? 1 : 2;
            }

            sMod10 = nSum.ToString();
            // The check digit is 10 minus the last digit of the sum, with 10 mapped to 0. For
            // example, a sum of 23 gives 10 - 3 = 7.
            nWeight = int.Parse(sMod10.Substring(sMod10.Length - 1, 1));
            nWeight = 10 - nWeight;
            if (nWeight == 10)
            {
                nWeight = 0;
            }
            return nWeight.ToString();
        }
    }
}
