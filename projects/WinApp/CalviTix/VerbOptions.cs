/*
 * Declares the top-level verbs for the command-line parser. Each VerbOption property holds the
 * options object for one verb. The parser fills the property of the verb named on the command
 * line, and GetUsage builds the help text. LastParserState receives the parser's state, such as
 * parse errors, for use when the help is built.
 */
using System.Linq;

using System.Data.SqlClient;

using System.Windows.Forms;

using CommandLine;
using CommandLine.Text;

namespace CalviTix
{
    public class VerbOptions
    {
        private TaskFileSubOptions tfVerb;
        private UploadWebExplSubOptions upVerb;
        private ImportDataSubOptions impVerb;
        private ExportDataSubOptions expVerb;
        private QueryDataSubOptions qryVerb;
        private ReportSubOptions repVerb;
        private EncryptSubOptions encVerb;

        private IParserState lastParserState;

        public VerbOptions()
        {
        }

        /// <summary>
        /// The attribute string is the verb typed on the command line. The parser assigns only the
        /// chosen verb's property, so the other properties keep their default null.
        /// </summary>
        [VerbOption("TaskFile", HelpText = "Use file with task commands.")]
        public TaskFileSubOptions TaskFileVerb
        {
            get { return tfVerb; }
            set { tfVerb = value; }
        }
        [VerbOption("UploadWebExpl", HelpText = "Upload data to Web Explorer.")]
        public UploadWebExplSubOptions UploadWebExplVerb
        {
            get { return upVerb; }
            set { upVerb = value; }
        }
        [VerbOption("ImportData", HelpText = "Import data from file (xlsx, csv, tsv).")]
        public ImportDataSubOptions ImportDataVerb
        {
            get { return impVerb; }
            set { impVerb = value; }
        }
        [VerbOption("ExportData", HelpText = "Export data to file (xlsx, csv, tsv, zip).")]
        public ExportDataSubOptions ExportDataVerb
        {
            get { return expVerb; }
            set { expVerb = value; }
        }
        [VerbOption("QueryData", HelpText = "Query external database to file (xlsx, csv, tsv, zip).")]
        public QueryDataSubOptions QueryDataVerb
        {
            get { return qryVerb; }
            set { qryVerb = value; }
        }
        [VerbOption("Report", HelpText = "Export report data.")]
        public ReportSubOptions ReportVerb
        {
            get { return repVerb; }
            set { repVerb = value; }
        }
        [VerbOption("Encrypt", HelpText = "Save encrypted password in log-file.")]
        public EncryptSubOptions EncryptVerb
        {
            get { return encVerb; }
            set { encVerb = value; }
        }
        [ParserState]
        public IParserState LastParserState
        {
            get { return lastParserState; }
            set { lastParserState = value; }
        }
        [HelpVerbOption]
        public string GetUsage(string verb)
        {
            HelpText ht = HelpText.AutoBuild(this, verb);
            ht.Copyright = "Copyright (c) 2013 Vasily Shibaev! Pellavo Technologies";
            return ht;
        }
    }
}
