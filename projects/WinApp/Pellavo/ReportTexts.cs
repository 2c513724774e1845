namespace Pellavo
{
    /// <summary>
    /// Fixed texts of the catalogue reports and the start-up screen.
    /// </summary>
    public static class Language
    {
        /// <summary>Language code whose text the catalogue reports use.</summary>
        public const string LanguageNameSystemNameEnglish = "en";
        public const string TextConstantAttachmentReport = "Catalogue report";
        public const string TextNewEntriesIn = " - new entries in ";
        /// <summary>Name of the notes attribute of the catalogue XML.</summary>
        public const string TextNotes = "notes";
        public const string TextAddInfo = "-";
        public const string TextCloth = "-";
        public const string Text_Collection = "Collection";
        public const string Text_Locality = "Locality";
        public const string Text_EventDescription = "Event description";
        public const string AnimalsystemMainLevel = "Main level";
        public const string AnimalsystemMiddleLevel = "Middle level";
        /// <summary>Format of the date shown on the start-up screen.</summary>
        public const string 日期显示格式 = "yyyy-MM-dd HH:mm";
        /// <summary>Start-up screen line after a successful log-on; {0} is the date.</summary>
        public const string 电脑登陆成功显示信息 = "Logged on {0}";
    }

    /// <summary>
    /// Values written by the catalogue report.
    /// </summary>
    internal static class IcallValue
    {
        internal static class BooleanText
        {
            public const string False = "false";
        }

        internal static class ChangeMarkType
        {
            /// <summary>Additional-info value of an entry new this year.</summary>
            public const string NewYear = "New";
        }
    }

    internal static class IcallTaxonNameAttributes
    {
        /// <summary>Ends every part of the catalogue notes.</summary>
        public const string ScientificNameTerm = ".";
    }
}

namespace Pellavo.Data.Common
{
    /// <summary>
    /// Marks in taxon names and field lists of the catalogue reports.
    /// </summary>
    internal static class LiteralName
    {
        /// <summary>Start and end of the italic part of a tagged name.</summary>
        public const string Repl_ItalicStart = "<_";
        public const string Repl_ItalicStop = "_>";
        /// <summary>Field list entries that add the taxon and object attribute columns.</summary>
        public const string PivotHeadTaxonAttr = "TaxonAttr";
        public const string PivotHeadCollObjAttr = "CollObjAttr";
    }

    /// <summary>
    /// Separators of the catalogue texts.
    /// </summary>
    internal static class LiteralXml
    {
        /// <summary>Separator of key lists (SQL IN lists).</summary>
        public const string Tag = ",";
        public const string Suffix = " ";
        public const string SeparatorFinal = ": ";
    }

    internal static class LiteralUuid
    {
        public const string Separator = " ";
        public const string Append = "; ";
        /// <summary>Two characters long: the last one is cut off with Substring(0, Length - 2).</summary>
        public const string SeparatorShort = ", ";
    }

    internal static class SqlConvert
    {
        /// <summary>Date format of dates written from the database.</summary>
        public const string DateFormDb = "yyyy-MM-dd";
    }
}

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Language ids of the publishing texts (Darwin Core export).
    /// </summary>
    internal enum LanguageType
    {
        English = 1,
    }
}
