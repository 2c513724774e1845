/*
 * Command-line options for a query run: a connection string, SQL text and output file path are
 * required, and the optional zip flag defaults to false; everything else is inherited from
 * LoggingSubOptions.
 */
using CommandLine;

namespace Pellavo.Data.Rules {
    public class QueryDataSubOptions : LoggingSubOptions {

        [Option("connection", Required = true, MetaValue = "STRING", HelpText = "Connection to external database.")]
        public string Connection { get; set; }
        
        [Option("query", Required = true, MetaValue = "STRING", HelpText = "SQL command(s).")]
        public string Query { get; set; }

        [Option("outfile", Required = true, MetaValue = "FILE", HelpText = "Result file (path\\filename).")]
        public string OutFile { get; set; }

        [Option("zip", Required = false, DefaultValue = false, HelpText = "Save result in zip file.")]
        public bool CreateZip { get; set; }
    }
}
