/*
 * Declares the command-line options for producing a report: a required filter code and output
 * file, plus optional zip packing and an e-mail template code, added to the inherited logon
 * options.
 */
using CommandLine;

namespace Pellavo.Data.Rules
{
    public class ReportSubOptions : LogonSubOptions
    {
        [Option("filter", Required = true, MetaValue = "STRING", HelpText = "Report filter code.")]
        public string FilterCode { get; set; }

        [Option("outfile", Required = true, MetaValue = "FILE", HelpText = "Report file (path\\filename).")]
        public string OutFile { get; set; }

        [Option("zip", Required = false, DefaultValue = false, HelpText = "Save report in zip file.")]
        public bool CreateZip { get; set; }

        [Option("email", Required = false, MetaValue = "STRING", HelpText = "E-mail report template code.")]
        public string ReportEMailCode { get; set; }
    }
}
