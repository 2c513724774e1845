/*
 * Declares the command-line options for a data import: a required import file path and an optional
 * auto-commit flag that defaults to false, plus the inherited logon and logging options.
 */
using CommandLine;

namespace Pellavo.Data.Rules
{
    public class ImportDataSubOptions : LogonSubOptions
    {
		[CommandLine.OptionAttribute("impfile", MetaValue = "FILE", Required = true, HelpText = "Data import file (path\\filename).")]
		public string ImportFile { get; set; }

		[CommandLine.OptionAttribute("impcommit", Required = false, DefaultValue = false, HelpText = "Auto commit import data to database.")]
		public bool Autocommit { get; set; }
    }
}
