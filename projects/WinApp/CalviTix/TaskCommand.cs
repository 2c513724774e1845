using System.Collections.Generic;

namespace CalviTix
{
    /// <summary>
    /// The verbs a scheduled task action runs (VerbOptions), and the option codes of an action
    /// that runs another program.
    /// </summary>
    public static class TaskCommand
    {
        public const string UploadWebExpl = "UploadWebExpl";
        public const string Report = "Report";
        public const string ImportData = "ImportData";
        public const string ExportData = "ExportData";
        public const string QueryData = "QueryData";

        /// <summary>
        /// Not a verb: the action runs another program.
        /// </summary>
        public const string ExternalProgram = "ExternalProgram";

        // The program, its arguments and its working folder.
        public const string UploadWebFolder = "Program";
        public const string UploadArguments = "Arguments";
        public const string UploadCmpMailTempl = "WorkingDirectory";
    }

    /// <summary>
    /// The options of the verbs as the task editor lists them: the keys written on the command
    /// line, the kind of each value and the editor that edits it.
    /// </summary>
    public static class ConsoleOption
    {
        public const string DBNO = "-d";
        public const string COLLID = "-c";
        public const string USERINIT = "-u";
        public const string PASSWORD = "-p";
        public const string LOGFILE = "-l";
        public const string EMAILCODE = "-e";
        public const string IMPORTFILE = "--impfile";
        public const string IMPAUTOCOMMIT = "--impcommit";
        public const string EXPORTCMDFILE = "--cmdfile";
        public const string EXPORTFILE = "--expfile";
        public const string ZIP = "--zip";
        public const string FILTERCODE = "--filter";
        public const string OUTFILE = "--outfile";
        public const string REPORTMAIL = "--email";
        public const string CONNOTION = "--connection";
        public const string QUERY = "--query";

        /// <summary>
        /// Between the verb, the option keys and their values.
        /// </summary>
        public const string SEPARATOR = " ";

        /// <summary>
        /// An unchecked flag.
        /// </summary>
        public const string BOOL_9 = "9";

        /// <summary>
        /// The verbs that log on, and so take a database, a collection, a user and a password.
        /// </summary>
        public static readonly ICollection<string> CommandsContainingCollId = new[] { TaskCommand.UploadWebExpl, TaskCommand.Report, TaskCommand.ImportData, TaskCommand.ExportData };
        public static readonly ICollection<string> ImportCommands = new[] { TaskCommand.ImportData };
        public static readonly ICollection<string> ExportCommands = new[] { TaskCommand.ExportData };
        public static readonly ICollection<string> ReportCommands = new[] { TaskCommand.Report };

        public static class DataType
        {
            public const string Text = "Text";
            public const string Path = "Path";
            public const string Bool = "Bool";
            public const string Int = "Int";
        }

        public static class Editor
        {
            public const string LookDyn = "LookDyn";
            public const string CheckEdit = "CheckEdit";
            public const string Password = "Password";
            public const string ErrMailTemplate = "ErrMailTemplate";
            public const string EMailTemplate = "EMailTemplate";
            public const string QueryFilter = "QueryFilter";
            public const string OutFile = "OutFile";
            public const string ImportFile = "ImportFile";
            public const string QueryFile = "QueryFile";
            public const string ExportFile = "ExportFile";
            public const string ReportOutFile = "ReportOutFile";
            public const string WebFolder = "WebFolder";
            public const string ConnectionDef = "ConnectionDef";
            public const string Memo = "Memo";
        }
    }

    /// <summary>
    /// Encloses an option value that may hold blanks (StringExtensions.SplitArguments).
    /// </summary>
    public static class CustomCommandLineParser
    {
        public const string QUOTATION = "\"";
    }
}
