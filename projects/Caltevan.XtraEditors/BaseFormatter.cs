using System;
using System.Data;
using System.Text.RegularExpressions;


namespace Caltevan.XtraEditors
{
    public class BaseFormatter : IInputEditFormatter
    {
        private int m_FixLength;
        private string m_Filter = string.Empty;
        private string m_FilterDefault = string.Empty;
        private string m_Format = string.Empty;
        private string m_FormatDefault = string.Empty;

        /// <summary>
        /// Default
        /// </summary>
        public BaseFormatter() { }

        /// <summary>
        /// String representation of input data type
        /// </summary>
        public virtual string FormatOutput(object o)
        {
            // Both null and DBNull display as an empty string, so subclasses only see text with
            // content.
            if (null == o) return string.Empty;
            if (Convert.IsDBNull(o)) return string.Empty;
            return o.ToString().Trim();
        }

        /// <summary>
        /// Native data type formatted by input string.
        /// </summary>
        public virtual object FormatInput(string s)
        {
            if (null == s) return DBNull.Value;
            // Whitespace-only input is stored as DBNull, not as an empty string.
            if (s.Trim().Length == 0) return DBNull.Value;
            return s.Trim();
        }

        /// <summary>
        /// Check if input character is valid.
        /// </summary>
        public virtual bool IsCharValid(char c)
        {
            // An empty filter accepts every character.
            if (FilterChars.Length == 0) return true;
            if (FilterChars.IndexOf(c) >= 0) return true;

            return false;
        }

        /// <summary>
        /// Gets and sets valid input character
        /// </summary>
        public virtual string FilterChars
        {
            get { return m_Filter; }
            set { m_Filter = value; }
        }

        /// <summary>
        /// Gets and sets default input character filter
        /// </summary>
        public string FilterCharsDefault
        {
            get { return m_FilterDefault; }
            // Setting the default also resets the current value, so constructors set both in one
            // assignment.
            set { m_FilterDefault = value; m_Filter = value; }
        }

        /// <summary>
        /// Gets and sets custom format of user input
        /// </summary>
        public virtual string FormatExpr
        {
            get { return m_Format; }
            set { m_Format = value; }
        }

        /// <summary>
        /// Gets and sets default custom format of user input
        /// </summary>
        public string FormatExprDefault
        {
            get { return m_FormatDefault; }
            // As with the filter, setting the default overwrites any custom format.
            set { m_FormatDefault = value; m_Format = value; }
        }

        /// <summary>
        /// Gets and sets fixed length of input string. Input chars are filled into this length (left to right).
        /// </summary>
        public int FixLength
        {
            get { return m_FixLength; }
            set { m_FixLength = value; }
        }

        /// <summary>
        /// Gets reg expressions which will be used when validating input.
        /// </summary>
        public virtual Regex RegExpr { get { return new Regex(".*", RegexOptions.None); } }

        /// <summary>
        /// Compiles regex expressions for performance and returns a compiled object.
        /// </summary>
        protected virtual Regex CompileRegex(string expr)
        {
            // IgnorePatternWhitespace drops literal spaces from patterns; the date patterns use \s
            // instead.
            return new Regex(expr, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.IgnorePatternWhitespace);
        }
    }
}
