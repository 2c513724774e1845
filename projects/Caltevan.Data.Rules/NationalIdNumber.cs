using System;
using System.Text.RegularExpressions;

namespace Caltevan.Data.Rules
{
    /// <summary>
    /// This utility class provides functions to handle national identification numbers with modulus 11 check sums.
    /// All dates and ages in this interface uses the Gregorian calendar.
    /// </summary>
    public sealed class NationalIdNumber
    {
        //
        // Private data
        //

        [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
        private static Regex _nonDigits =
            new Regex(@"[^\d]");


        //
        // Public constants
        //

        /// <summary>Age returns AGE_INVALID if the age is invalid</summary>
        public const int AGE_INVALID = -1;


        //
        // Constructors and initializers
        //

        /// <summary>
        /// Prevent compiler from generating default constructor 
        /// </summary>
        private NationalIdNumber()
        {
        }


        //
        // Public methods
        //

        /// <summary>
        /// Validates a Norwegian Fødselsnummer (national identification number) using modulo 11 check. This rules object will using the
        /// following algorithm: 1) evaluate output from <see cref="StorageFormat"/>; 2) Check that length of output is 0 or 11; 3) Check control
        /// digits; 4) Checks Mod11 on result.
        /// </summary>
        /// <param name="strFnr">String containing Fnr characters. Underscore is replaced, as well as all other non-digit characters.</param>
        /// <returns>True if Fnr is valid (includes length zero), false otherwise.</returns>
        public static bool IsValid(string strFnr)
        {
            // Holds each parsed digit and then the computed first control digit; reused so the
            // loop and the check share one variable.
            int val;
            string sFnr;
            try
            {
                // Every non-digit is stripped first, so "010101 12345" and "010101-12345" validate
                // the same; a null input makes the regex throw and the catch returns false.
                sFnr = StorageFormat(strFnr);
                // An input with no digits at all counts as valid, so callers that need a value
                // present must test for emptiness themselves.
                if (sFnr.Length == 0) // zero length is always valid
                {
                    return true;
                }
                // Only exactly eleven digits can be checked: nine data digits, the first control
                // digit at index 9 and the last at index 10.
                if (sFnr.Length != 11) // Format must be done correctly before this method is used
                {
                    return false;
                }
                int i, sum;
                // Weights for the first nine digits, one for each character read.
                string w = "376189452";
                sum = 0;
                for (i = 0; i < 9; i++)
                {
                    val = int.Parse(sFnr.Substring(i, 1));
                    sum += (val * int.Parse(w.Substring(i, 1)));
                }
                // The first control digit is 11 minus the weighted sum mod 11, with 11 mapped to
                // 0. For example, a sum of 121 gives 121 % 11 = 0, then 11, stored as 0.
                val = sum % 11;
                val = 11 - val;
                if (val == 11)
                {
                    val = 0;
                }
                // A computed value of 10 turns into the two-character string "10", which can never
                // equal one digit, so such numbers always fail here.
                if (val.ToString() != sFnr.Substring(9, 1))
                {
                    return false;
                }
                // The second control digit is checked over all ten leading digits by the general
                // modulus 11 routine, which uses weights 2..7 repeating from the right.
                return Mod11.IsValid(sFnr);
            }
            catch
            {
                // Any parse or substring failure is reported as invalid rather than thrown.
                return false;
            }
        }

        /// <summary>
        /// Validates a Norwegian Fødselsnummer (national identification number) using modulo 11 check. This rules object will using the
        /// following algorithm: 1) evaluate output from <see cref="StorageFormat"/>; 2) Check that length of output is 0 or 11; 3) Check control
        /// digits; 4) Checks Mod11 on result.
        /// </summary>
        /// <param name="oFnr">String containing Fnr characters. Underscore is replaced, as well as all other non-digit characters.</param>
        /// <returns>True if Fnr is valid (includes length zero), false otherwise.</returns>
        public static bool IsValid(object oFnr)
        {
            try
            {
                // Field.ToString converts the object to a string; any exception it raises becomes
                // false.
                return IsValid(Field.ToString(oFnr));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Calculates age of person from national identification number, Fnr. Uses <see cref="StorageFormat"/> first.
        /// </summary>
        /// <param name="strFnr">String containing Fnr characters. <see cref="StorageFormat"/> is evaluated first.</param>
        /// <param name="dateCompare">From what date is the age to be calculated?</param>
        /// <param name="thisYear">The person will have the age this year even if the person is not reaching it before year end? True, age is number of years where the person has reached the age; false, age is number of year passed to reach age.</param>
        /// <returns>Person's age, or -1 if invalid</returns>
        public static int Age(string strFnr, DateTime dateCompare, bool thisYear)
        {
            // Formatting is applied before the validity test, so masked input is accepted here as
            // well.
            string sFnr = StorageFormat(strFnr);
            if (sFnr == null || sFnr.Length == 0)
            {
                return AGE_INVALID;
            }
            if (!IsValid(sFnr))
            {
                return AGE_INVALID;
            }
            int millenium;
            // Digits 6-8 are the individual number; their range decides the century together with
            // the two-digit year.
            int cent = int.Parse(sFnr.Substring(6, 3));
            int year1 = int.Parse(sFnr.Substring(4, 2));
            // Individual numbers 000-499 give the 1900s, 900-999 give the 1900s when the year is
            // 40 or above, the rest of 750-999 give the 2000s, and 500-749 give the 1800s when the
            // year is 54 or above and the 2000s otherwise. For example, individual
            // number 612 with year 60 gives 1860.
            if (cent < 500)
            {
                millenium = 1900;
            }
            else
            {
                if (cent >= 750)
                {
                    millenium = (cent >= 900 && year1 >= 40) ? 1900 : 2000;
                }
                else
                {
                    if (year1 >= 54)
                    {
                        millenium = 1800;
                    }
                    else
                    {
                        millenium = 2000;
                    }
                }
            }
            int year = millenium + year1;
            int month, day;
            month = int.Parse(sFnr.Substring(2, 2));
            day = int.Parse(sFnr.Substring(0, 2));
            // A day or month out of range, for example a day part above 31, gives no age.
            DateTime birthDay;
            try
            {
                birthDay = new DateTime(year, month, day);
            }
            catch (ArgumentOutOfRangeException)
            {
                return AGE_INVALID;
            }
            DateTime compareDay = dateCompare.Date;
            // DateTime.MaxValue passed as the compare date means "use today".
            if (DateTime.Compare(compareDay, DateTime.MaxValue.Date) == 0)
            {
                dateCompare = DateTime.Today;
            }
            // The birthday moved into the compare year; if that date is still ahead, the birthday
            // has not come yet this year.
            DateTime birthDay2 = birthDay.AddYears(dateCompare.Year - birthDay.Year);
            // A birth date after the compare date gives no age.
            if (birthDay > dateCompare)
            {
                return AGE_INVALID;
            }
            int age = dateCompare.Year - birthDay.Year;
            // With thisYear true the age counts as reached for the whole calendar year. For
            // example, born 2000-12-31 and compared on 2020-06-01, it is 20 with thisYear and 19
            // without.
            if ((birthDay2 > dateCompare) && (!thisYear))
            {
                age--;
            }
            return age;
        }

        /// <summary>
        /// Calculates age of person from national identification number, Fnr, using <see cref="StorageFormat"/>. Uses today as compare date.
        /// </summary>
        /// <param name="strFnr">String containing Fnr characters. <see cref="StorageFormat"/> is evaluated first.</param>
        /// <param name="thisYear">The person will have the age this year even if the person is not reaching it before year end? True, age is number of years where the person has reached the age; false, age is number of year passed to reach age.</param>
        /// <returns>Person's age, or -1 if invalid</returns>
        public static int Age(string strFnr, bool thisYear)
        {
            return Age(strFnr, DateTime.Today, thisYear);
        }

        /// <summary>
        /// Calculates age of person from national identification number, Fnr, using <see cref="StorageFormat"/>
        /// </summary>
        /// <param name="oFnr">Object containing Fnr characters. <see cref="StorageFormat"/> is evaluated first.</param>
        /// <param name="dateCompare">From what date is the age to be calculated?</param>
        /// <param name="thisYear">The person will have the age this year even if the person is not reaching it before year end? True, age is number of years where the person has reached the age; false, age is number of year passed to reach age.</param>
        /// <returns>Person's age, or -1 if invalid</returns>
        public static int Age(object oFnr, object dateCompare, bool thisYear)
        {
            try
            {
                // Any compare value that is not a DateTime, including DBNull and null, falls back
                // to today.
                DateTime dateComp =
                    (dateCompare is DateTime) ? (DateTime)dateCompare : DateTime.Today;
                return Age( Field.ToString( oFnr ), dateComp, thisYear );
            }
            catch
            {
                return AGE_INVALID;
            }
        }

        /// <summary>
        /// Calculates age of person from national identification number, Fnr, using <see cref="StorageFormat"/>. Uses today as compare date.
        /// </summary>
        /// <param name="oFnr">String containing Fnr characters. <see cref="StorageFormat"/> is evaluated first.</param>
        /// <param name="thisYear">The person will have the age this year even if the person is not reaching it before year end? True, age is number of years where the person has reached the age; false, age is number of year passed to reach age.</param>
        /// <returns>Person's age, or -1 if invalid</returns>
        public static int Age(object oFnr, bool thisYear)
        {
            return Age(oFnr, DateTime.Today, thisYear);
        }

        /// <summary>
        /// Checks person's gender according to his Fnr. Does Modulo 11 validation.
        /// <see cref="StorageFormat"/> first.
        /// </summary>
        /// <param name="strFnr">String containing Fnr characters. <see cref="StorageFormat"/> is evaluated first.</param>
        /// <returns><see cref="FnrSex.Female"/> or <see cref="FnrSex.Male"/>,
        /// <see cref="FnrSex.Undefined"/> if invalid format or Modulo 11 fails.</returns>
        public static FnrSex Sex(string strFnr)
        {
            string sFnr = StorageFormat(strFnr);
            if (sFnr.Length == 0)
            {
                return FnrSex.Undefined;
            }
            if (!IsValid(sFnr))
            {
                return FnrSex.Undefined;
            }
            // Digit 8, the last digit of the individual number, gives the sex: even means female,
            // odd means male.
            if (int.Parse(sFnr.Substring(8, 1)) % 2 == 0)
            {
                return FnrSex.Female;
            }
            return FnrSex.Male;
        }

        /// <summary>
        /// Checks person's gender according to his Fnr. Does Modulo 11 validation.
        /// <see cref="StorageFormat"/> first.
        /// </summary>
        /// <param name="oFnr">Object containing Fnr characters. <see cref="StorageFormat"/> is evaluated first.</param>
        /// <returns><see cref="FnrSex.Female"/> or <see cref="FnrSex.Male"/>,
        /// <see cref="FnrSex.Undefined"/> if invalid format or Modulo 11 fails.</returns>
        public static FnrSex Sex(object oFnr)
        {
            try
            {
                return Sex(Field.ToString(oFnr));
            }
            catch
            {
                return FnrSex.Undefined;
            }
        }

        /// <summary>
        /// This method exists as a convenience for converting a string to its storage format - that is, removing display masks
        /// (such as underscores, slashes, space) and leaving just digits.
        /// </summary>
        /// <param name="strFnr">Fnr as string</param>
        /// <returns>Storage formatted string</returns>
        public static string StorageFormat(string strFnr)
        {
            try
            {
                // A null input makes Replace throw, and the catch then returns the null unchanged,
                // so callers must expect null back.
                string s = _nonDigits.Replace(strFnr, string.Empty); // remove everything but digits.
                return s;
            }
            catch
            {
                return strFnr;
            }
        }

        /// <summary>
        /// This method exists as a convenience for converting a string to its storage format - that is, removing display masks
        /// (such as underscores, slashes, space) and leaving just digits.
        /// </summary>
        /// <param name="oFnr">Fnr as object</param>
        /// <returns>Storage formatted object</returns>
        public static object StorageFormat(object oFnr)
        {
            // DBNull is passed through untouched so that database nulls survive the round trip.
            if (Convert.IsDBNull(oFnr))
            {
                return oFnr;
            }
            try
            {
                return StorageFormat(oFnr.ToString());
            }
            catch
            {
                return oFnr;
            }
        }


        //
        // Public type declarations
        // 

        /// <summary>
        /// Return value of Sex() method. It signals that biological gender according to Fnr is unknown.
        /// HR may have other methods of discovering sex of subject.
        /// </summary>
        public enum FnrSex
        {
            /// <summary>Gender not identified.</summary>
            Undefined = -1,
            /// <summary>Female</summary>
            Female = 0,
            /// <summary>Male</summary>
            Male = 1
        }
    }
}
