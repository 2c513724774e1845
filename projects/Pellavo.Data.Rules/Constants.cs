#region

using System;

#endregion

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Fixed strings and numbers shared across layers. Values that are stored or matched as text
    /// must not change without migrating existing data.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Specific (non-standard) config extensions.
        /// </summary>
        public const string CONFIGEX_NUR = "NUR";
        public const string CONFIGEX_GREX = "GREX";
        public const string CONFIGEX_GROUPAFTER = "GROUPAFTER";
        public const string CONFIGEX_ITEMCONS = "ITEMCONS";
        public const string CONFIGEX_IPEN = "IPEN";
        public const string CONFIGEX_IPEN_NO = "IPEN-NO";
        public const string CONFIGEX_INFRA3 = "INFRA3";

        // Options
        // -------
        public const float WEBEXPL_MAXMEGAPIX = 2.0f;
        /// <summary>
        /// The exact international foot, so 10 ft is 3.048 m.
        /// </summary>
        public const double FEET_TO_METER = 0.3048;

        // Attribute prefixes
        // ------------------
        public const string ATR_ACC = "AtrA";
        public const string ATR_TAX = "AtrT";
        public const string ATR_ITEM = "AtrI";

        // Taxon prefixes
        // --------------
        public const string GRP_TAX = "GrpTax";
        public const string CON_TAG = "ConTag";

        // Theme types
        // -----------
        public const string TAX_THEME = "Theme";

        // Image Ranks (hard to change, but needed since used in the code)
        public const int IMAGE_RANK_DEFAULT = 2;

        // Image type of stored full images and thumbnails
        public const string ImageType = "jpg";

        // Media file extensions (for detecting different extensions)
        public const string MEDIA_DOCTYPE = "'.wav','.mp3','.mp4','.webm','.ogg'";

        // Synonym code to append instead of overwrite when import is executed
        public const string IMPORT_APPEND = ">+";

        // Authentication values
        public const string LDAP_DOMAIN = "Domain|workgroup";
        public const string LDAP_SSO = "SingleSignOn";

        // Location data string separator
        public const string CODESEP_LOCATION = "•";
        public const string CODESEP_OCEAN = "•";
        public const string CODESEP_TAXGROUP = "¤";

        // Password
        public const string AUT_DEFPWD = "changeme";
        public const int AUT_MINPWD = 7;
        public const int AUT_MAXPWD = 32;

        // Text pieces of messages and of filter expressions
        // -------------------------------------------------
        public const string DOT = ".";
        public const string SPACE = " ";
        public const string OPEN_PARAN = "(";
        public const string CLOSE_PARAN = ")";
        public const string EQ = "=";
        public const string PLACEHOLDER = "{0}";
        public const string SINGLE_QUOTE = "'";
        /// <summary>
        /// A quote inside a quoted SQL value is written twice: Replace(SINGLE_QUOTE_CHAR, DOUBLE_QUOTE_CHAR).
        /// </summary>
        public const string SINGLE_QUOTE_CHAR = "'";
        public const string DOUBLE_QUOTE_CHAR = "''";
    }
}
