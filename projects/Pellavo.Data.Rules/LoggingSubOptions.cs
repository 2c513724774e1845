using CommandLine;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Abstract base for options of tasks that write logs; each option here is optional.
    /// </summary>
    public abstract class LoggingSubOptions
    {
        /// <summary>
        /// [Automated Log Generation Attribute]:
        /// User-defined Task name for automatic log generation purposes.
        /// </summary>
        [CommandLine.OptionAttribute('n', "name", MetaValue = "STRING", DefaultValue = "", HelpText = "Task name.")]
        public string TaskName { get; set; }

        /// <summary>
        /// [Automated Log Generation Attribute]:
        /// User-defined Log file location inflected by passed value(s).
        /// </summary>
        [CommandLine.OptionAttribute('l', "logfile", MetaValue = "FILE", HelpText = "Log file (path\\filename).")]
        public string Logfile { get; set; }

        /// <summary>
        /// [Automated Log Generation Attribute]:
        /// User-defined E-mail (configuration) code.
        /// </summary>
        [CommandLine.OptionAttribute('e', "email", MetaValue = "STRING", HelpText = "E-mail task template code.")]
        public string EMailCode { get; set; }
    }
}
