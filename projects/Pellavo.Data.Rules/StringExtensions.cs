using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace Pellavo.Data.Rules
{
    public static class StringExtensions
    {
        public static string Replace(this string originalString, string oldValue, string newValue, StringComparison comparisonType)
        {
            if (String.IsNullOrEmpty(originalString) || String.IsNullOrEmpty(oldValue) || newValue == null)
                return originalString;

            string result = originalString;
            int index = 0;

            while (true)
            {
                index = result.IndexOf(oldValue, index, comparisonType);
                if (index == -1)
                    break;

                result = result.Substring(0, index) + newValue + result.Substring(index + oldValue.Length);
                index += newValue.Length;
            }

            return result;
        }

        public static bool Contains(this string source, string value, StringComparison comparisonType)
        {
            if (source == null || value == null)
                return false;

            return (source.IndexOf(value, comparisonType) < 0) ? false : true;
        }

        /// <summary>
        /// Splits the given string into an array of arguments. Also takes into
        /// account escaped text by quotes.
        /// </summary>
        /// <param name="text">Text to split.</param>
        /// <returns>Text as array of components.</returns>
        public static string[] SplitArguments(this string text)
        {
            char[] chars = text.ToCharArray();
            Boolean singleQuote = false, doubleQuote = false;
            
            for(int i = 0; i < chars.Length; i++)
            {
                if(chars[i] == '"' && !singleQuote)
                {
                    doubleQuote = !doubleQuote;
                    chars[i] = '\n';
                }
                if(chars[i] == '\'' && !doubleQuote)
                {
                    singleQuote = !singleQuote;
                    chars[i] = '\n';
                }
                if (!singleQuote && !doubleQuote && chars[i] == ' ')
                    chars[i] = '\n';
            }
            return (new string(chars)).Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Joins an array of strings into a parseable single argument string.
        /// Takes care of escape characters by encapsulating in quotes when necessary.
        /// </summary>
        /// <param name="arguments">Array to join.</param>
        /// <returns>Joined string that can be parsed into an argument array.</returns>
        public static string JoinArguments(this string[] arguments)
        {
            string result = String.Empty;
            for(int i = 0; i < arguments.Length; i++)
            {
                if (arguments[i].Contains(' '))
                    arguments[i] = "\"" + arguments[i] + "\"";
                result += " " + arguments[i] ;
            }
            return result.TrimStart();
        }

        /// <summary>
        /// Checks if a string given is a base-64 representation.
        /// Should be a fairly robust check as we're using a full regex pattern.
        /// </summary>
        /// <param name="s">String to check.</param>
        /// <returns>Boolean result.</returns>
        public static bool IsBase64String(this string s)
        {
            s = s.Trim();
            if (String.IsNullOrEmpty(s) || s.Length % 4 != 0)
                return false;
            return Regex.IsMatch(s, @"^[a-zA-Z0-9\+/]*={0,3}$", RegexOptions.None);
        }

        /// <summary>
        /// If the given string contains spaces, this returns the first 'word' or character up to the first space.
        /// </summary>
        /// <param name="s">String to get first word for.</param>
        /// <returns>First word.</returns>
        public static string FirstWord(this string s)
        {
            if (s.Length == 0)
                return s;
            int space = s.IndexOf(" ");
            return ((space > 0) ? s.Substring(0, space) : s);
        }

        /// <summary>
        /// Checks if a string contains another string as a word.
        /// Will check the word is boundsed by either the start/end of the string, or by a non alpha-numeric character.
        /// Not case-sensitive.
        /// </summary>
        /// <param name="s">String to check.</param>
        /// <param name="word">Word to check for.</param>
        /// <returns>Boolean value.</returns>
        public static bool ContainsWord(this string s, string word)
        {
            int index = 0;
            while (index < s.Length && (index = s.IndexOf(word, index, StringComparison.OrdinalIgnoreCase)) >= 0)
            {
                if((index == 0 || !Char.IsLetterOrDigit(s, index - 1)))
                    if((index + word.Length == s.Length || !Char.IsLetterOrDigit(s, index + word.Length)))
                        return true;
                ++index;
            }
            return false;
        }

        /// <summary>
        /// Properisizes a string. Makes the first letter of each word captial and the rest lowercase.
        /// </summary>
        /// <param name="s">String to convert.</param>
        /// <returns>Proper string.</returns>
        public static string ToProper(this string s)
        {
            return Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(s.ToLower());
        }
    }
}
