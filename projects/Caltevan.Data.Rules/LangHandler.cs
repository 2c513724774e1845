using System;
using System.Collections.Generic;

namespace Caltevan.Data.Rules
{
    /// <summary>
    /// This utility class provides functionality for for language handling of string-fields stored in database.
    /// A multi-language field will also hold the "preferred language" of the text.
    /// Handling of multi-lingustic fields is performed by translating the fields to and from a text-editor string.
    /// </summary>
    public sealed class LangHandler
    {
        //
        // Constructors and initializers
        //

        /// <summary>
        /// Prevent compiler from generating default constructor 
        /// </summary>
        private LangHandler()
        {
        }

        //
        // Public methods
        //

        /// <summary>
        /// Converts the data storage EditValue to a list where each item is a language in multilingual strings.
        /// Need items for all configured languages.
        /// </summary>
        public static List<LangItem> EditValueToList(object value)
        {
            string[] elements, item;
            List<LangItem> items;
            // Null and DBNull are read as an empty string, which gives a list of empty items.
            string v = (!LangIsNull(value)) ? (value.ToString()) : (string.Empty);
            items = new List<LangItem>();
            // One item is created for each configured language, in configuration order, so item 0
            // is always the default language. This throws if Languages was never set.
            foreach (string strLang in LangConfig.Languages.Split(new char[] { '|' }))
            {
                items.Add(new LangItem(strLang, string.Empty));
            }
            // Empty segments are dropped, so a leading separator does not yield an empty first
            // item.
            string[] arrEdit = v.Split(new string[] { LangConfig.LangItemSep }, StringSplitOptions.RemoveEmptyEntries);
            int index = 0;
            foreach (string itemEdit in arrEdit)
            {
                item = itemEdit.Split(new string[] { LangConfig.LangPropSep }, StringSplitOptions.None);
                // Only the first segment may be untagged, and it is stored under the default
                // language. A later untagged segment is matched as a language code and is normally
                // ignored.
                if ((item.Length == 1) && ( index == 0 )) // non-tagged string
                {
                    LangItem l0 = GetLangItem(LangConfig.DefaultLanguage, items);
                    if (l0 != null)
                    {
                        l0.Value = item[0];
                    }
                }
                else if (item.Length >= 1)
                {
                    // Tags for languages that are not configured find no item and are dropped.
                    LangItem l1 = GetLangItem(item[0], items);
                    if ((l1 != null) && (item.Length > 1))
                    {
                        l1.Value = item[1];
                    }
                }
                index++;
            }
            return items;
        }

        /// <summary>
        /// Converts the multilingual strings to data storage EditValue.
        /// </summary>
        public static string ListToEditValue(List<LangItem> langItems)
        {
            // The default language is written first and untagged, so it has to come first in the
            // list to keep the stored value readable.
            string v = LangConfig.DefaultLanguage;
            string strOut = string.Empty;
            foreach (LangItem li in langItems)
            {
                if (!LangIsNull(li.Value))
                {
                    // Values are trimmed in place, so the caller's list is changed as well.
                    li.Value = li.Value.Trim();
                    // Empty texts are left out entirely, so no tag is stored for a language
                    // without text.
                    if (li.Value.Length == 0)
                    {
                        continue;
                    }
                    if (li.Code == v) // default language, not tagged
                    {
                        strOut += li.Value;
                    }
                    else
                    {
                        // Each other language is written as separator, code, property separator,
                        // text; for example "Hei" + RS + "en" + US + "Hi".
                        strOut += LangConfig.LangItemSep + li.Code + LangConfig.LangPropSep + li.Value;
                    }
                }
            }
            // Returns null rather than an empty string when every language is empty, so the field
            // is stored as a database null.
            if (strOut.Length <= 0)
            {
                return null;
            }
            return strOut;
        }

        /// <summary>
        /// Merge an "empty string" from new value text edit with non-default language storage value.
        /// Needed when reading value from EditValue in a BaseString column, but edit text is empty.
        /// OldValue, when not empty, must be an "old" multi-lingual string (may be non-tagged entry for default language).
        /// Parameters may be null or must be implicitly convertable to string.
        /// </summary>
        /// <param name="newValue">EditValue reading from text edit; may be null or empty string</param>
        /// <param name="oldValue">Old string in storage format</param>
        /// <returns>Formatted string for a single language case, storage format for multi-lingual strings</returns>
        public static object MergeEditValues(object newValue, object oldValue)
        {
            if (!LangConfig.UseMultiLanguage || LangIsNull(oldValue))
            {
                return newValue;
            }
            // An old value with no item separator holds one language only, so the new text just
            // replaces it.
            if (!(oldValue.ToString()).Contains(LangConfig.LangItemSep))
            {
                return newValue;
            }
            string v = (LangIsNull(newValue)) ? (string.Empty) : (newValue.ToString());
            // A new value that already carries separators is a full multi-language string and is
            // kept as is.
            if (v.Contains(LangConfig.LangItemSep))
            {
                return v;
            }
            // A single space stands in for empty text. ListToEditValue trims it away and drops the
            // default language, while the other languages remain.
            if (string.IsNullOrEmpty(v))
            {
                v = " ";
            }
            List<LangItem> l = EditValueToList(oldValue);
            // Item 0 is the default language, because the list follows the configured order.
            l[0].Value = v;
            return ListToEditValue(l);
        }

        /// <summary>
        /// Get the text to be displayed from multilingual EditValue.
        /// Includes simple checks to verify consistency in the multilingual EditValue.
        /// Returns null if value is not multilingual, or there are to few arguments to fetch text from.
        /// If inclCount is set and more than one language item is available, the number of items is added at the end of string.
        /// </summary>
        public static string GetDisplayText(object value, bool inclCount)
        {
            if (!LangConfig.UseMultiLanguage || !LangContainsMultiple(value))
            {
                return null;
            }
            string strOut = null;
            if (!LangIsNull(value))
            {
                string[] item, langItems;
                string v = value.ToString();
                string defLang;
                int ubound;
                if (v.Length > 0)
                {
                    defLang = LangConfig.DefaultLanguage;
                    langItems = v.Split(new string[] { LangConfig.LangItemSep }, 
                        StringSplitOptions.RemoveEmptyEntries);
                    // The number of language segments, used for the "(n)" count suffix.
                    ubound = langItems.Length;
                    strOut = string.Empty;
                    if (langItems.Length > 0)
                    {
                        // Empty parts are dropped here, so an item with a code but no text splits
                        // into one part and is shown as if it were the text.
                        item = langItems[0].Split(new string[] { LangConfig.LangPropSep }, 
                            StringSplitOptions.RemoveEmptyEntries);
                        if (item.Length == 1)
                        {
                            strOut = item[0];
                        }
                        else if ((item.Length == 2) && (item[0] == defLang))
                        {
                            strOut = item[1];
                        }
                    }
                    // When the first segment is tagged with a language other than the default, the
                    // result is the empty string, not null.
                    if (strOut.Length > 0)
                    {
                        if (inclCount && ubound > 1)
                        {
                            // For example, "Hei" with three languages stored becomes "Hei(3)".
                            strOut = string.Format("{0}({1})", strOut, ubound);
                        }
                    }
                }
            }
            return strOut;
        }

        /// <summary>
        /// Gets the text to be displayed from multilingual EditValue.
        /// Includes simple checks to verify consistency in the multilingual EditValue.
        /// Returns null if value is not multilingual, or there are to few arguments to fetch text from.
        /// </summary>
        public static string GetDisplayText(object value)
        {
            return GetDisplayText(value, false);
        }

        /// <summary>
        /// If value is multi-lingual it returns the default text. If value is not multilingual it returns value unchanged.
        /// Value must be storage format for multilingual strings.
        /// </summary>
        public static object GetDefaultText(object value)
        {
            if (!LangConfig.UseMultiLanguage || !LangContainsMultiple(value))
            {
                return value;
            }

            string tmp = GetDisplayText(value);
            if (tmp != null)
            {
                return tmp;
            }
            return value;
        }

        /// <summary>
        /// If value is multi-lingual it returns the given language. If value is not multilingual it returns value unchanged.
        /// If the language is not found, return the default language.
        /// </summary>
        /// <param name="langCodePreferred">Language.</param>
        /// <param name="value">string containing one language or
        /// multi-lingual string.</param>
        /// <returns></returns>
        public static object GetDefaultText(object value, string langCodePreferred)
        {
            if (!LangConfig.UseMultiLanguage || !LangContainsMultiple(value))
            {
                return value;
            }

            string tmp = GetLanguageText(langCodePreferred, value);
            // An empty result means the language was not found, so the default-language text is
            // used instead.
            if (tmp != null && tmp.Length == 0)
            {
                tmp = GetDisplayText(value);
            }

            if (tmp != null)
            {
                return tmp;
            }
            return value;
        }

        /// <summary>
        /// If value is multi-lingual it returns the given language. Parameters must be implicitly convertable to string.
        /// </summary>
        /// <param name="langCode">Configured languages version 2 ISO or country code.</param>
        /// <param name="value">Multi-lingual string in EditValue format.</param>
        /// <returns>String of the language, which may be empty string if the language is not found in value.
        /// Returns null if value is a single-lingual string.</returns>
        public static string GetLanguageText(string langCode, object value)
        {
            if (!LangConfig.UseMultiLanguage || !LangContainsMultiple(value))
            {
                return null;
            }
            string[] item, langItems;
            string v = value.ToString();
            string defLang;
            string strOut;
            if (v.Length == 0)
            {
                return null;
            }
            defLang = LangConfig.DefaultLanguage;
            langItems = v.Split(new string[] { LangConfig.LangItemSep }, 
                StringSplitOptions.RemoveEmptyEntries);
            strOut = string.Empty;
            if (langItems.Length == 0)
            {
                return strOut;
            }
            foreach (string ls in langItems)
            {
                item = ls.Split(new string[] { LangConfig.LangPropSep }, 
                     StringSplitOptions.RemoveEmptyEntries);
                // The untagged segment belongs to the default language, so it is returned only
                // when that language is asked for.
                if ((item.Length == 1) && (langCode == defLang))
                {
                    strOut = item[0];
                    break;
                }
                else if ((item.Length == 2) && (item[0] == langCode))
                {
                    strOut = item[1];
                    break;
                }
            }
            // Returns the empty string when the language is absent.
            return strOut;
        }

        /// <summary>
        /// Get the LangItem with language code of langCode from the List type.
        /// </summary>
        /// <param name="langCode">Language code to find in the list.</param>
        /// <param name="langItems">List of language items.</param>
        /// <returns>Returns null if item is not found.</returns>
        public static LangItem GetLangItem(string langCode, List<LangItem> langItems)
        {
            return langItems.Find(delegate(LangItem li)
            {
                // Codes are compared exactly and case-sensitively; the first match wins.
                if (li.Code == langCode)
                {
                    return true;
                }
                return false;
            });
        }

        /// <summary>
        /// Checks if an object is null, either by C# delcaration or by DBNull.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool LangIsNull(object value)
        {
            if (value == null || Convert.IsDBNull(value))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks if an object is a string and contains <see cref="LangConfig.LangItemSep"/> and is longer than 0 chars and is not DBNull.
        /// Parameter may be null and does not need to implicit conversion of string.
        /// </summary>
        public static bool LangContainsMultiple(object value)
        {
            if (value == null || Convert.IsDBNull(value))
            {
                return false;
            }
            // Only real strings count; any other type is treated as single-language even when its
            // text contains the separator.
            if (value is string)
            {
                string s = value.ToString();
                return s.Length > 0 && s.Contains(LangConfig.LangItemSep);
            }
            return false;
        }
    }

    /// <summary>
    /// A single language code and text.
    /// </summary>
    public class LangItem
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _code;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _value;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="code"></param>
        /// <param name="value"></param>
        public LangItem(string code, string value)
        {
            Code = code;
            Value = value;
        }

        /// <summary>
        /// string must be in format "code<see cref="LangConfig.LangPropSep"/>text" or "text"
        /// in the default language.
        /// </summary>
        /// <param name="itemValue">"code<see cref="LangConfig.LangPropSep"/>text"</param>
        public LangItem(string itemValue)
        {
            // Any parts after the second are ignored; a single part is stored under the default
            // language.
            string[] items = itemValue.Split(new string[] { LangConfig.LangPropSep }, StringSplitOptions.None);
            Code = (items.Length > 1) ? items[0] : LangConfig.DefaultLanguage;
            Value = (items.Length > 1) ? items[1] : items[0];
        }

        /// <summary>
        /// Get/set the language code.
        /// </summary>
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// Get/set text.
        /// </summary>
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
