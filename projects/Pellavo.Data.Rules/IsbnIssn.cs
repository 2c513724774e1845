using System;
using gl = Pellavo.Global.Literals;
namespace Pellavo.Data.Rules
{
    /// <summary>International Standard Book Number</summary>
    public static class IsbnIssn
    {
        /// <summary>Validate an ISBN</summary>
        /// <param name="isbn">ISBN string</param>
        public static Boolean IsValidISBN(String isbn)
        {
            if (String.IsNullOrEmpty(isbn)) return false;

            // Separators are stripped and the text is upper-cased first, so a lower-case 'x' check
            // character matches 'X' and the length counts only what is left.
            isbn = IsbnIssn.FormatIsbn(isbn);
            switch (isbn.Length)
            {
                case 10: return IsbnIssn.CheckISBN10(isbn, isbn.Length);
                case 13: return IsbnIssn.CheckISBN13(isbn, isbn.Length);
                default: return false;
            }
        }

        public static Boolean IsValidISSN(String issn)
        {
            if (String.IsNullOrEmpty(issn)) return false;
            issn = IsbnIssn.FormatIsbn(issn);
            // ISSNs reuse the mod-11 routine with weights 8 down to 2, for example 0317-8471 gives
            // 0*8+3*7+1*6+7*5+8*4+4*3+7*2 = 120, 120 % 11 = 10, 11-10 = 1, matching the last
            // digit.
            return issn.Length == 8 && IsbnIssn.CheckISBN10(issn, issn.Length);
        }

        #region ---
        /// <summary>Validate an ISBN with 10 chars length (before Jan-2007)</summary>
        /// <param name="isbn">Edited IS/SSB</param>
        /// <param name="isbnLength">IS/SBN length</param>
        static Boolean CheckISBN10(String isbn, Int32 isbnLength)
        {
            // Only the positions before the check character must be digits; the check character
            // itself may be 'X'.
            Int32 checkDigitIndex = isbnLength - 1;

            //
            // Previous to process validation in its entirety
            // verify that only numbers are present. Failure yields immediately to discard
            //
            for (Int32 n = 0; n < checkDigitIndex; ++n)
            {
                Char chr = isbn[n];
                Int32 num;
                if (!Int32.TryParse(chr.ToString(), out num)) return false;
            }

            //
            // Main validation loop
            //
            Int32 sum = 0;
            // Weights start at the length and go down, 10 to 2 for an ISBN-10. For example
            // 0306406152 sums to 130, 130 % 11 = 9, 11-9 = 2, matching the last digit.
            for (Int32 i = 0, factor = isbnLength; i < checkDigitIndex; ++i, --factor)
                sum += (factor * Int32.Parse(isbn[i].ToString()));
            Int32 remainder = sum % 11;
            // A remainder of 0 means the check value is 11, which is written as '0'.
            if (remainder == 0) return isbn[checkDigitIndex] == '0';

            Int32 checkDigitTemp = (11 - remainder);
            // A check value of 10 is written as 'X'.
            if (checkDigitTemp == 10) return isbn[checkDigitIndex] == 'X';
            return isbn.Substring(checkDigitIndex, 1) == checkDigitTemp.ToString();
        }

        /// <summary>Validate an ISBN with 13 chars length (after Jan-2007)</summary>
        /// <param name="isbn">Edited IS/SSB</param>
        /// <param name="isbnLength">IS/SBN length</param>
        static Boolean CheckISBN13(String isbn, Int32 isbnLength)
        {
            Int32 checkDigitIndex = isbnLength - 1;

            //
            // Previous to process validation in its entirety
            // verify that only numbers are present. Failure yields immediately to discard
            //
            for (Int32 n = 0; n < checkDigitIndex; ++n)
            {
                Char chr = isbn[n];
                Int32 num;
                if (!Int32.TryParse(chr.ToString(), out num)) return false;
            }

            //
            // Main validation loop
            //
            Int32 sum = 0;
            // The weights alternate 1,3,1,3,... from the first digit. For example 978030640615
            // gives 93, 93 % 10 = 3, 10-3 = 7, so 9780306406157 is valid.
            for (Int32 x = 0, cfr = 1; x < checkDigitIndex; ++x)
            {
                Int32 n = Int32.Parse(isbn.Substring(x, 1));
                if (cfr == 1)
                {
                    sum += (n * cfr);
                    cfr = 3;
                    continue;
                }
                if (cfr == 3)
                {
                    sum += (n * cfr);
                    cfr = 1;
                    continue;
                }
            }
            Int32 remainder = (sum % 10);
            Int32 checkDigitTemp = (10 - remainder);
            // A remainder of 0 would give 10, which stands for check digit 0.
            if (checkDigitTemp == 10) checkDigitTemp = 0;
            return isbn.Substring(checkDigitIndex, 1) == checkDigitTemp.ToString();
        }

        static String FormatIsbn(String isbn)
        {
            return isbn.Replace(gl.btf(611171125), String.Empty).Replace(gl.btf(611157328), String.Empty).ToUpper();
        }
        #endregion
    }
}
