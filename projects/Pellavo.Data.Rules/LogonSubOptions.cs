using CommandLine;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Adds database source and logon options to the logging options; user and password are
    /// required for every derived task.
    /// </summary>
    public abstract class LogonSubOptions : LoggingSubOptions
    {
        /// <summary>
        /// [Database Source Attribute]:
        /// User-defined Database number for geographical and non-geographical data objects dealings.
        /// </summary>
        [CommandLine.OptionAttribute('d', "database", MetaValue = "INT", HelpText = "Database number.")]
        public int? Database { get; set; }
        
        /// <summary>
        /// [Database Source Attribute]:
        /// User-defined Collection number for managing* geographical objects.
        /// </summary>
        [CommandLine.OptionAttribute('c', "collection", MetaValue = "INT", HelpText = "Collection number (ID).")]
        public int? Collection { get; set; }

        /// <summary>
        /// [Authentication Attribute]:
        /// User-defined Username for geographical and non-geographical data objects access rights.
        /// </summary>
        [CommandLine.OptionAttribute('u', "user", MetaValue = "STRING", Required = true, HelpText = "User logon initials.")]
        public string UserInit { get; set; }

        /// <summary>
        /// [Authentication Attribute]:
        /// User-defined Password for geographical and non-geographical data objects access rights.
        /// </summary>
        [CommandLine.OptionAttribute('p', "password", MetaValue = "STRING", Required = true, HelpText = "User logon password.")]
        public string Password { get; set; }
    }
}
