using System;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Static class with rules for Hybrid calculations
    /// </summary>
    public static class Hybrid
    {
        /// <summary>
        /// The hybrid mark as written after a name.
        /// </summary>
        public const string Mark = " x";

        /// <summary>
        /// Check if the supplied name is a hybrid
        /// </summary>
        /// <param name="objName">o</param>
        /// <returns></returns>
        public static bool IsHybrid(object objName)
        {
            if (objName == null || objName == DBNull.Value)
            {
                return false;
            }

            string s = objName.ToString().Trim().ToLowerInvariant();
            // Each check works on the trimmed, lower-cased text, so "X ", "x-" and "N " are
            // matched without regard to case and leading spaces never hide a prefix.
            if (s.IndexOf("x ") == 0) // Starts With
            {
                return true;   // The traditional X at the beginning
            }
            if (s.IndexOf("x-") == 0)
            {
                return true;  // The americanized X at the beginning
            }
            // A lone "x" counts as a hybrid, but an "x" that starts a longer word does not, so a
            // genus spelled with a leading x is not caught here.
            if (s.IndexOf("x") == 0 && s.Length == 1)
            {
                return true; // An X alone for unknown species
            }
            if (s.IndexOf("n ") == 0)
            {
                return true; // The new symbol for hybrids
            }
            // Greater than zero means the infix must follow at least one character; a leading " x
            // " cannot occur because the text is trimmed.
            if (s.IndexOf(" x ") > 0)
            {
                return true; // Some consider a mid-name X as being hybrids.
            }
            if (s.IndexOf(" × ") > 0)
            {
                return true; // Times signum - U+00D7
            }
            // This catches a times sign anywhere after the first character, even with no spaces,
            // so the spaced check above only matters for readability. A leading times sign is not
            // matched by any check.
            if (s.IndexOf("×") > 0)
            {
                return true; // Times signum - U+00D7
            }
            if (s.EndsWith(" x")) // this is how it should be written
            {
                return true;
            }
            if (s.EndsWith(" ×")) // this is how it should be written
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get the symbol from a hybrid
        /// </summary>
        /// <param name="objName"></param>
        /// <param name="prefixonly"></param>
        /// <returns></returns>
        public static string GetHybridSymbol(object objName, bool prefixonly)
        {
            // If null return empty
            if (objName == null || objName == DBNull.Value)
            {
                return string.Empty;
            }

            // If hybrid, return the symbol or X
            string s = objName.ToString().Trim().ToLowerInvariant();
            // The order of these checks sets the result. "n " is tested first, and prefixes come
            // before infixes or suffixes, so "x Abc x def" returns the prefix form.
            if (s.IndexOf("n ") == 0)
            {
                return "n "; // New symbol
            }
            if (s.IndexOf("x ") == 0)
            {
                // Symbol as X and prefix
                return "x ";
            }
            if (s.IndexOf("x") == 0 && s.Length == 1)
            {
                return "x"; // An X alone
            }
            // Unlike "x ", the hyphen form returns "x" with no trailing space.
            if (s.IndexOf("x-") == 0)
            {
                return "x"; // X-hyphen at the front
            }

            // When prefixonly is true, a name carrying only an infix or suffix symbol returns an
            // empty string even though IsHybrid reports it as a hybrid.
            if (!prefixonly)
            {
                if (s.IndexOf(" x ") > 0)
                {
                    return "x "; // Symbol as X and infix
                }
                if (s.IndexOf(" × ") > 0)
                {
                    return "x"; // Symbol as X and infix - Times signum - U+00D7
                }
                if (s.EndsWith(" x"))  // Symbol as X and suffix
                {
                    return "x ";
                }

                if (s.EndsWith(" ×"))  // Symbol as X and suffix
                {
                    return "x";
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Translate name from different X-forms into a common format (n-, x-, x etc)
        /// </summary>
        /// <param name="objName">The original name</param>
        /// <returns>The translated name </returns>
        public static object TranslateName(object objName)
        {
            if (objName == null || objName == DBNull.Value)
            {
                return objName;
            }

            // Runs of whitespace collapse to one space first, so "x   Abc" becomes "x Abc" and the
            // prefix tests below see a single space.
            string sreturn = System.Text.RegularExpressions.Regex.Replace(objName.ToString(), @"\s+", " ").Trim();
            // Only one branch applies. A prefix rewrite wins over the suffix rewrite, and the
            // infix times sign is replaced afterwards in every case. For example, "x-Abc" becomes
            // "n- Abc" and "Abc ×" becomes "Abc x".
            if (sreturn.StartsWith("x-", StringComparison.OrdinalIgnoreCase))
                sreturn = sreturn.Remove(0, 2).Insert(0, "n- ");
            else if (sreturn.StartsWith("x ", StringComparison.OrdinalIgnoreCase) && (sreturn.Length > 1) && (sreturn.Substring(1, 1) != " "))
                sreturn = sreturn.Remove(0, 1).Insert(0, "n- ");
            else if (sreturn.EndsWith(" ×", StringComparison.OrdinalIgnoreCase))
                sreturn = sreturn.Substring(0, sreturn.Length - 2) + " x";
            else if (sreturn.Equals("x", StringComparison.OrdinalIgnoreCase))
                sreturn = "x ";

            // Only a times sign with a space on each side is replaced; an unspaced "A×B" is
            // returned as it is.
            return System.Text.RegularExpressions.Regex.Replace(sreturn, " × ", " x ", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Get the name without its hybrid symbol
        /// </summary>
        /// <param name="objName">The original name</param>
        /// <returns>The name without the hybrid symbol</returns>
        public static object BaseName(object objName)
        {
            if (objName == null || objName == DBNull.Value)
            {
                return objName;
            }

            // The lower-cased copy is used only for matching, so the stripped name keeps its
            // original case, e.g. "X Abc" becomes "Abc". An infix symbol is left in place.
            string sreturn = System.Text.RegularExpressions.Regex.Replace(objName.ToString(), @"\s+", " ").Trim();
            string lsname = sreturn.ToLowerInvariant();
            if (lsname.StartsWith("n "))
                sreturn = sreturn.Remove(0, 1).TrimStart();
            else if (lsname.StartsWith("x-"))
                sreturn = sreturn.Remove(0, 2).TrimStart();
            else if (lsname.StartsWith("x "))
                sreturn = sreturn.Remove(0, 1).TrimStart();
            else if (lsname.EndsWith(" ×") || lsname.EndsWith(" x"))
                sreturn = sreturn.Substring(0, sreturn.Length - 2).TrimEnd();
            else if (lsname.Equals("x"))
                sreturn = string.Empty;
            return sreturn;
        }

    }
}
