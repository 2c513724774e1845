using System.Collections.ObjectModel;

namespace Pellavo.Report.Core
{
    /// <summary>
    /// Names shared by the callers of the report classes.
    /// </summary>
    public static class ReportCommon
    {
        /// <summary>
        /// Namespace of the report classes; a report's class name (ReportList01View.ReportClass)
        /// is looked up with this prefix in the assembly holding DbReportBase.
        /// </summary>
        public const string ReportClassSpace = "Pellavo.Report.Core.";
    }

    /// <summary>
    /// File extensions of report templates and data files (lower case, with the dot).
    /// </summary>
    public static class ConsFileExt
    {
        /// <summary>Word mail-merge template.</summary>
        public const string MSWord = ".dot";

        /// <summary>Excel template.</summary>
        public const string MSExcel = ".xlt";

        /// <summary>Data file a Word merge reads (tab-separated text).</summary>
        public const string DataMSOffice = ".txt";

        /// <summary>Templates that can be merged straight to the printer.</summary>
        public static readonly ReadOnlyCollection<string> MSMergePrintFiles =
            new ReadOnlyCollection<string>(new string[] { MSWord, ".doc", MSExcel });
    }

    /// <summary>
    /// Parts of the xml-stylesheet processing instruction written at the top of XML reports.
    /// </summary>
    public static class Stylesheets
    {
        public const string Xsl = "xml-stylesheet";
        public const string XslHrefStart = "type=\"text/xsl\" href=\"";
        public const string XslHrefEnd = "\"";
    }
}
