/*
 * Declares the command-line option sets, one class per task type, which the CommandLine library
 * fills through the Option attributes. LoggingSubOptions carries the task name, log file and
 * e-mail code shared by every set. LogonSubOptions adds database, collection, user and password,
 * and only sets derived from it go through the logon checks in Task.Run. Run picks the task by the
 * concrete type. QueryDataSubOptions and TaskFileSubOptions derive only from LoggingSubOptions.
 * The small static classes publish option keys as strings that must match the short names on the
 * attributes.
 */
using System.Windows.Forms;
using System.IO;

using CommandLine;
using CommandLine.Text;

using Caltevan.Data.Rules;
using Caltevan.Common;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace CalviTix
{
    /// <summary>
    /// Abstract, so only the concrete task classes below can be parsed. Its three options are
    /// accepted by every task type.
    /// </summary>
    public abstract class LoggingSubOptions
    {
        private string fTaskName;
        private string fLogFile;
        private string fEMailCode;

        /// <summary>
        /// The verb of a file of task lines (TaskFileSubOptions), as the scheduler writes it.
        /// </summary>
        public const string VerbName = "TaskFile";
        /// <summary>
        /// The option key of the task name.
        /// </summary>
        public const string FileName = "-n";

        protected LoggingSubOptions()
        {}

        /// <summary>
        /// DefaultValue "" makes an omitted -n an empty string, not null.
        /// </summary>
        [Option('n', "name", MetaValue = "STRING", DefaultValue = "", HelpText = "Task name.")]
        public string TaskName
        {
            get { return fTaskName; }
            set { fTaskName = value; }
        }

        [Option('l', "logfile", MetaValue = "FILE", HelpText = "Log file (path\\filename).")]
        public string Logfile
        {
            get { return fLogFile; }
            set { fLogFile = value; }
        }


        /// <summary>
        /// The task-level e-mail code, distinct from the report-specific ReportEMailCode.
        /// </summary>
        [Option('e', "email", MetaValue = "STRING", HelpText = "E-mail task template code.")]
        public string EMailCode
        {
            get { return fEMailCode; }
            set { fEMailCode = value; }
        }
    }

    public class TaskFileSubOptions : LoggingSubOptions
    {
        private string fTaskFile;

        public TaskFileSubOptions() : base() { }

        /// <summary>
        /// Required, so a task file verb without -f fails parsing.
        /// </summary>
        [Option('f', "file", MetaValue = "FILE", Required=true, HelpText = "File with task definitions.")]
        public string TaskFile
        {
            get { return fTaskFile; }
            set { fTaskFile = value; }
        }

   }

    /// <summary>
    /// Deriving from this class is what makes Task.Run check database, license, version, logon and
    /// collection before the task runs.
    /// </summary>
    public abstract class LogonSubOptions : LoggingSubOptions
    {
        private int? fDatabase;
        private int? fCollection;
        private string fUserInit;
        private string fPassword;
 
        protected LogonSubOptions() : base() { }

        /// <summary>
        /// Null keeps the default connection. A value is a 1-based position in the active
        /// connection list, used only when more than one connection exists.
        /// </summary>
        [Option('d', "database",MetaValue = "INT", HelpText = "Database number.")]
        public int? Database
        {
            get { return fDatabase; }
            set { fDatabase = value; }
        }
 
        /// <summary>
        /// Null lets OpenCollection pick collection 1 when the user has any authorised collection.
        /// </summary>
        [Option('c', "collection", MetaValue = "INT", HelpText = "Collection number (ID).")]
        public int? Collection
        {
            get { return fCollection; }
            set { fCollection = value; }
        }

        [Option('u', "user", MetaValue = "STRING", Required = true, HelpText = "User logon initials.")]
        public string UserInit
        {
            get { return fUserInit; }
            set { fUserInit = value; }
        }

        /// <summary>
        /// May be plain or wrapped in the encryption markers; Logon decrypts it before checking.
        /// </summary>
        [Option('p', "password", MetaValue = "STRING", Required = true, HelpText = "User logon password.")]
        public string Password
        {
            get { return fPassword; }
            set { fPassword = value; }
        }
    }

    /// <summary>
    /// Adds no options of its own. Run logs on with the given credentials and then logs the
    /// encrypted form of the password.
    /// </summary>
    public class EncryptSubOptions : LogonSubOptions
    {
        public EncryptSubOptions() : base() { }
    }

    public class ExportDataSubOptions : LogonSubOptions
    {
        private string fCmdFile;
        private string fExportFile;
        private bool fCreateZip;

        public ExportDataSubOptions() : base() { }

        /// <summary>
        /// Passed to ReportExporter.ExportAndZip as the command source.
        /// </summary>
        [Option("cmdfile", MetaValue = "FILE", Required=true, HelpText = "SQL command file (path\\filename).")]
        public string CmdFile
        {
            get { return fCmdFile; }
            set { fCmdFile = value; }
        }

        /// <summary>
        /// Parameters in this path are expanded by Run, which then overwrites it with the
        /// exporter's final output path when one is reported.
        /// </summary>
        [Option("expfile", MetaValue = "FILE", Required = true, HelpText = "Export file (path\\filename).")]
        public string ExportFile
        {
            get { return fExportFile; }
            set { fExportFile = value; }
        }

        [Option("zip", DefaultValue = false, Required=false, HelpText = "Save export in zip file.")]
        public bool CreateZip
        {
            get { return fCreateZip; }
            set { fCreateZip = value; }
        }

    }

    public class ImportDataSubOptions : LogonSubOptions
    {
        /// <summary>
        /// Backs ImportFile despite its name.
        /// </summary>
        private string fExportFile;
        private bool fAutocommit;

        public ImportDataSubOptions() : base() { }

        [Option("impfile", MetaValue = "FILE", Required = true, HelpText = "Data import file (path\\filename).")]
        public string ImportFile
        {
            get { return fExportFile; }
            set { fExportFile = value; }
        }

        /// <summary>
        /// False unless --impcommit is given; passed straight to the importer.
        /// </summary>
        [Option("impcommit", DefaultValue = false, Required = false, HelpText = "Auto commit import data to database.")]
        public bool Autocommit
        {
            get { return fAutocommit; }
            set { fAutocommit = value; }
        }
    }

    /// <summary>
    /// Needs no logon: the external connection is given directly and may be in the encrypted,
    /// marker-wrapped form.
    /// </summary>
    public class QueryDataSubOptions : LoggingSubOptions
    {
        private string fConnection;
        private string fQuery;
        private string fOutFile;
        private bool fCreateZip;

        public QueryDataSubOptions() : base() { }

        [Option("connection", MetaValue = "STRING", Required = true, HelpText = "Connection to external database.")]
        public string Connection
        {
            get { return fConnection; }
            set { fConnection = value; }
        }

        [Option("query", MetaValue = "STRING", Required = true, HelpText = "SQL command(s).")]
        public string Query
        {
            get { return fQuery; }
            set { fQuery = value; }
        }

        /// <summary>
        /// With several result tables, one file per table is written, named from this path plus the
        /// table name.
        /// </summary>
        [Option("outfile", MetaValue = "FILE", Required = true, HelpText = "Result file (path\\filename).")]
        public string OutFile
        {
            get { return fOutFile; }
            set { fOutFile = value; }
        }

        [Option("zip", DefaultValue = false, Required = false, HelpText = "Save result in zip file.")]
        public bool CreateZip
        {
            get { return fCreateZip; }
            set { fCreateZip = value; }
        }

    }

    public class ReportSubOptions : LogonSubOptions
    {
        private string fFilterCode;
        private string fOutFile;
        private bool fCreateZip;
        private string fEMailCode;

        public ReportSubOptions() :base () {}

        [Option("filter", MetaValue = "STRING", Required = true, HelpText = "Report filter code.")]
        public string FilterCode
        {
            get { return fFilterCode; }
            set { fFilterCode = value; }
        }

        [Option("outfile", MetaValue = "FILE", Required = true, HelpText = "Report file (path\\filename).")]
        public string OutFile
        {
            get { return fOutFile; }
            set { fOutFile = value; }
        }

        [Option("zip", DefaultValue = false, Required = false, HelpText = "Save report in zip file.")]
        public bool CreateZip
        {
            get { return fCreateZip; }
            set { fCreateZip = value; }
        }

        /// <summary>
        /// Report-specific e-mail template code, passed to the report exporter.
        /// </summary>
        [Option("email", MetaValue = "STRING", HelpText = "E-mail report template code.")]
        public string ReportEMailCode
        {
            get { return fEMailCode; }
            set { fEMailCode = value; }
        }
    }

    /// <summary>
    /// The option key of the file of task lines (TaskFileSubOptions.TaskFile).
    /// </summary>
    public static class CSVOptions
    {
        /// <summary>
        /// Must stay equal to the short name 'f' on TaskFileSubOptions.TaskFile.
        /// </summary>
        public const string FileName = "-f";
    }

    /// <summary>
    /// The option key of the log file (LoggingSubOptions.Logfile).
    /// </summary>
    public static class SecretOptions
    {
        /// <summary>
        /// Must stay equal to the short name 'l' on LoggingSubOptions.Logfile.
        /// </summary>
        public const string FileName = "-l";
    }

    /// <summary>
    /// The option key of the e-mail task template code (LoggingSubOptions.EMailCode).
    /// </summary>
    public static class DefaultRewardTypeOptions
    {
        /// <summary>
        /// Must stay equal to the short name 'e' on LoggingSubOptions.EMailCode.
        /// </summary>
        public const string FileName = "-e";
    }
}
