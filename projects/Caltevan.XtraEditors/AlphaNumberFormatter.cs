/*
 * Converts between positive integers and letter numerals in bijective base 26 (A = 1, Z = 26, AA =
 * 27). FormatOutput reads the trimmed stored value as an int and writes it as letters. FormatInput
 * reads trimmed letters back into an int, and blank input stays DBNull.
 */
using System;
using System.Text;


namespace Caltevan.XtraEditors
{
    public class AlphaNumberFormatter : BaseFormatter
    {
        public AlphaNumberFormatter() 
        {
            FilterCharsDefault = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
            FormatExprDefault = string.Empty;
        }

        public override string FormatOutput(object o)
        {
            string s = base.FormatOutput(o);
            if (s.Length == 0) return s;
            
            try
            {
                int i = 0;
                // Tries the current culture first and then the invariant one. Text that parses in
                // neither, such as text already in letters, is shown unchanged.
                bool parseOK = int.TryParse(s, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture.NumberFormat, out i);
                if (!parseOK) parseOK = int.TryParse(s, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture.NumberFormat, out i);
                if (!parseOK) return s;

                s = ToHexavigesimal(i);
            }
            catch
            {
                throw;
            }
            return s;
        }

        public override object FormatInput(string s)
        {
            object o = base.FormatInput(s);
            if (o == DBNull.Value) return o;

            try
            {
                // Converts s without surrounding spaces, so only the letters are counted as digits.
                o = FromHexavigesimal(s.Trim());
            }
            catch
            {
                throw;
            }
            return o;
        }

        #region Hexavigesimal (alphanumeral system like A=1, Z=26, AA=27 etc. )
        private static int FromHexavigesimal(string s)
        {
            int i = 0;
            // Reversing makes each index n the power of 26 for its letter: "AB" becomes "BA",
            // giving 1*26 + 2 = 28.
            s = Reverse(s);
            for (int n = (s.Length - 1); n >= 0; n--)
            {
                char c = s[n];
                i += toInt(c) * (int)Math.Pow(26, n);
            }
            return i;
        }

        private static string ToHexavigesimal(int i)
        {
            // Zero and negative numbers have no letter form, so they display as an empty string.
            if (i <= 0) return string.Empty;

            StringBuilder s = new StringBuilder();

            // Each pass emits the lowest letter. A remainder of 0 means Z, so 26 is taken off
            // before dividing. For 52 that gives Z, then (52 - 26) / 26 = 1 gives A, so the result
            // is "AZ".
            for (; i > 26; i /= 26)
            {
                int x = i % 26;
                if (x == 0)
                {
                    i -= 26;
                    s.Insert(0, 'Z');
                }
                else
                {
                    s.Insert(0, toChar(x));
                }
            }

            return s.Insert(0, toChar(i)).ToString();
        }


        /// <summary>
        /// Reverses
        /// </summary>
        private static string Reverse(string s)
        {
            if (s == null || s.Length <= 1) return s;
            char[] ch = s.ToCharArray();
            Array.Reverse(ch);
            return new string(ch);
        }

        private static char toChar(int i) { return (char)(i + 64); }
        /// <summary>
        /// Upper-casing lets lower-case input count the same as upper case. 'A' maps to 1 through
        /// the character-code offset of 64.
        /// </summary>
        private static int toInt(char c) { return char.ToUpperInvariant(c) - 64; }
        #endregion
    }
}
