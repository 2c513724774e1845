/*
 * Command-line options for a data export run. Through LogonSubOptions it takes the logon options,
 * and it adds a required SQL command file, a required export file and an optional zip switch. The
 * CommandLine library fills these from the attributes.
 */
using CommandLine;

namespace Pellavo.Data.Rules
{
    public class ExportDataSubOptions : LogonSubOptions
    {
        public ExportDataSubOptions()
            : base()
        {
        }

        #region Properties

        [Option("cmdfile", HelpText = "SQL command file (path\\filename).", MetaValue = "FILE", Required = true)]
        public string CmdFile { get; set; }

        [Option("expfile", HelpText = "Export file (path\\filename).", MetaValue = "FILE", Required = true)]
        public string ExportFile { get; set; }

        /// <summary>
        /// The switch is false when it is not given.
        /// </summary>
        [Option("zip", DefaultValue = false, HelpText = "Save export in zip file.", Required = false)]
        public bool CreateZip { get; set; }
        #endregion
    }
}
