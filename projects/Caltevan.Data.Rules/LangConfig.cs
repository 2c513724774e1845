using System;

namespace Caltevan.Data.Rules
{
    /// <summary>
    /// This utility class provides functionality for for language handling of string-fields stored in database.
    /// A multi-language field will also hold the "preferred language" of the text.
    /// Handling of multi-lingustic fields is performed by translating the fields to and from a text-editor string.
    /// </summary>
    public sealed class LangConfig
    {
        //
        // Private static variables belonging to LangConfig
        //

        [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
        private static string _languages; // All the languages available
        /// <summary>
        /// True only when at least two languages were given; every multi-language path checks this
        /// first.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
        private static bool _useMultiple; // Flag that the editing and fileds of multi-languages are active
        [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
        private static string _defaultLanguage; // The default language to be used for this application
        /// <summary>
        /// The language list wrapped in "|" at both ends, so that HasLanguage can match whole codes
        /// with a plain Contains.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
        private static string _langStrNoSep; // The pure string of the default language with enhenced performance

        //
        // Constructors and initializers
        //
        /// <summary>
        /// Prevent compiler from generating default constructor 
        /// </summary>
        private LangConfig()
        {
        }

        //
        // Public methods
        //

        /// <summary>
        /// All the available languages used in this application in the order specified, separated by "|".
        /// The first language is also the default language.
        /// All languages are specified according to RFC-3066: http://tools.ietf.org/html/rfc3066
        /// Captilization of code is not important.
        /// "language-extensions" refers to the http://www.unicode.org/repos/cldr/charts/latest/supplemental/languages_and_scripts.html and
        /// http://www.unicode.org/repos/cldr/charts/latest/supplemental/languages_and_territories.html for specifics.
        /// </summary>
        /// <example>
        /// Using
        /// ja - Japanese
        /// zh-hans - Chinese written in the simplified script
        /// zh-hant - Chinese written in the traditional script
        /// no-nynorsk - Norwegian in Nynorsk written style (Norwegian written style is Bokmaal)
        /// nn-NO - Norweigen in Nynorsk written style specified in country Norway
        /// zh-Hans-CN - Chinese Simplified written in country China
        /// </example>
        public static string Languages
        {
            get { return LangConfig._languages; }
            set
            {
                // All state is cleared first, so an input with fewer than two languages leaves
                // multi-language handling switched off.
                _languages = null;
                _useMultiple = false;
                _defaultLanguage = null;
                _langStrNoSep = null;
                // A null value throws here after the state has already been cleared.
                string tmp = value.ToLower().Trim();
                if (!string.IsNullOrEmpty(tmp))
                {
                    // Empty entries are dropped, so "en|" gives a single language and stays
                    // single-language.
                    string[] ss = tmp.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < ss.Length; i++)
                    {
                        // Spaces around codes are removed after the split; a code made only of
                        // spaces becomes empty and is dropped from the list.
                        ss[i] = ss[i].Trim();
                    }
                    ss = Array.FindAll(ss, s => s.Length > 0);
                    // Two or more languages are needed; the first code becomes the default
                    // language.
                    if ((ss.Length > 1) && (ss[0].Length > 0))
                    {
                        _languages = string.Join("|", ss);
                        _useMultiple = true;
                        _defaultLanguage = ss[0];
                        _langStrNoSep = "|" + _languages + "|";
                    }
                }
            }
        }

        /// <summary>
        /// Check if true.
        /// This variable is true if one has specified more than 1 language in <see cref="Languages"/> at initialization.
        /// </summary>
        /// <example>
        /// No languages specified first time, UseMultiLanguage will be false.
        /// Sets "Languages" to "|", UseMultiLanguage will be false
        /// Sets "Languages" to "en", UseMultiLanguage will be false
        /// Sets "Languages" to "en|", UseMultiLanguage will be false
        /// Sets "Languages" to "en|no", UseMultiLanguage will be true
        /// </example>
        public static bool UseMultiLanguage
        {
            get { return LangConfig._useMultiple; }
        }

        /// <summary>
        /// The default language if multiple languages are set, else null.
        /// First language specified in "Languages".
        /// Any string without language tags will be stored in this language.
        /// </summary>
        /// <example>
        /// Sets "Languages" to "en|no",
        /// DefaultLanguage is "en".
        /// Sets "Languages" to "no|en",
        /// DefaultLanguage is "no".
        /// </example>
        public static string DefaultLanguage
        {
            get { return LangConfig._defaultLanguage; }
        }

        /// <summary>
        /// Check if a language has been configured.
        /// </summary>
        /// <param name="language">Lower-case language to check.</param>
        /// <returns>True if language exists.</returns>
        public static bool HasLanguage(string language)
        {
            // The code must match in lower case exactly, since the stored list was lower-cased.
            return _useMultiple && _langStrNoSep.Contains("|" + language + "|");
        }

        /// <summary>
        /// Item Separator Character for multiple languages, edit mode, default is ASCII 30 RS (record separator),
        /// cannot be keyboard typed.. Used in <see cref="LangHandler.EditValueToList"/>
        /// and <see cref="LangHandler.ListToEditValue"/>. Both functions are called in
        /// <see cref="LangHandler.MergeEditValues"/>.
        /// </summary>
        public static string LangItemSep
        {
            get { return LangConfig._langItemSep; }
            // Changing the separator after data has been stored makes the existing values
            // unreadable through this class.
            set { LangConfig._langItemSep = value; }
        }
        /// <summary>
        /// Control character 30 is used because it cannot be typed from the keyboard and so cannot
        /// occur in normal text.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static string _langItemSep = ((char)30).ToString( );

        /// <summary>
        /// Property Separator Character for multiple languages, edit mode, default is ASCII 31 US (unit separator),
        /// cannot be keyboard typed. Used in <see cref="LangHandler.EditValueToList"/>
        /// and <see cref="LangHandler.ListToEditValue"/>. Both functions are called in
        /// <see cref="LangHandler.MergeEditValues"/>.
        /// </summary>
        public static string LangPropSep
        {
            get { return LangConfig._langPropSep; }
            set { LangConfig._langPropSep = value; }
        }
        /// <summary>
        /// Control character 31 divides a language code from its text inside one item.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static string _langPropSep = ((char)31).ToString();
    }
}
