using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using Caltevan.Common;
using Caltevan.Data.Rules;
using CommandLine;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using QueryBuilder.Common;
using Xunit;

namespace Pellavo.Tests
{
    /// <summary>
    /// The command-line runner (CalviTix): its verbs behind the hidden connection set-up, the
    /// caller check and the licence check, run through the runner's own classes as Program and
    /// CalviTix.Task drive them after those checks (the verb classes are internal to WinApp, so they
    /// are reached by name), on a database made from db/ with the seeded user logged on.
    /// </summary>
    public class RunnerTests : IDisposable
    {
        private static readonly Assembly Runner = typeof(CalviTix.Task).Assembly;
        private readonly ProgramSession session = new ProgramSession();
        private readonly TraceSource source = Logger.TraceSource;
        private readonly StringWriter log = new StringWriter();

        public RunnerTests()
        {
            Environment.ExitCode = 0;
            Logger.TraceSource = new TraceSource("RunnerTests", SourceLevels.All);
            Logger.TraceSource.Listeners.Clear();
            Logger.TraceSource.Listeners.Add(new TextWriterTraceListener(log));
        }

        public void Dispose()
        {
            Logger.TraceSource.Close();
            Logger.TraceSource = source;
            Environment.ExitCode = 0;
            session.Dispose();
        }

        // The program starts with the hidden connection set-up, which stops every verb: the
        // runner logs the failure and ends with -1.
        [Fact]
        public void Start_StopsAtTheHiddenConnectionSetUp()
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + DbTests.RepoFile("projects/CalviTix/bin/Debug/CalviTix.exe") + "\" help")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(255, process.ExitCode);
                Assert.Contains("System.NotSupportedException", output);
                Assert.Contains("Error termination", output);
            }
        }

        [Fact]
        public void Help_ListsEveryVerb()
        {
            string help = new CalviTix.VerbOptions().GetUsage(null);

            foreach (string verb in new[] { "TaskFile", "UploadWebExpl", "ImportData", "ExportData", "QueryData", "Report", "Encrypt" })
                Assert.Contains(verb, help);
        }

        // A file with a bad row is parsed into the inbox but ends in error: the rows' messages go
        // to <file>.xerr and --impcommit accepts nothing; a good file is accepted.
        [Fact]
        public void ImportData_CsvWithABadRow_ErrorFile_GoodFileCommitted()
        {
            ImportData(session.DataFile("permits.csv", "PermitNumber,PermitIssuer,PermitID\nP-1,County Board,\nP-2,County Board,x\n"));

            Assert.Equal(-2, Environment.ExitCode);
            Assert.Contains("Row 2 : PermitID", File.ReadAllText(Path.Combine(session.Dir, "permits.xerr")));
            Assert.Equal(0, Rows(new PermitTable()));

            Environment.ExitCode = 0;
            ImportData(session.DataFile("permits2.csv", "PermitNumber,PermitIssuer\nP-1,County Board\nP-3,County Board\n"));

            Assert.Equal(0, Environment.ExitCode);
            Assert.Equal(2, Rows(new PermitTable()));
        }

        // A permit of two types is stored with both: the type ids are joined as the accept splits
        // them.
        [Fact]
        public void ImportData_PermitOfTwoTypes_StoredWithBoth()
        {
            session.Sql("INSERT INTO CodeList (CodeID, CodeListTypeID, CodeValue, CollID) VALUES (901, 30, 'CITES', 1), (902, 30, 'ABS', 1);");
            new CodeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData).ChangeCollection(StaticDataSet.Code, 1);

            ImportData(session.DataFile("permits.csv", "PermitNumber,PermitIssuer,PermitTypes\nP-1,County Board,CITES|ABS\n"));

            Assert.True(0 == Environment.ExitCode, log.ToString());
            PermitTypeTable types = new PermitTypeTable();
            Rows(types);
            Assert.Equal(new[] { 901, 902 }, types.Cast<PermitTypeTableRow>().Select(t => Convert.ToInt32(t.ValPermitCodeID)).OrderBy(i => i));
        }

        // Each import is a job with an id of the id generator, and its staged rows point at it.
        [Fact]
        public void ImportData_TwoImports_JobIdsFromTheGenerator_RowsKeepTheirJob()
        {
            ImportData(session.DataFile("a.csv", "PermitNumber,PermitIssuer\nP-1,County Board\n"));
            ImportData(session.DataFile("b.csv", "PermitNumber,PermitIssuer\nP-2,County Board\n"));

            ExJobTable jobs = new ExJobTable();
            ExPermitTable staged = new ExPermitTable();
            Assert.Equal(2, Rows(jobs));
            Assert.Equal(2, Rows(staged));
            Assert.All(jobs.Cast<ExJobTableRow>(), j => Assert.True(Convert.ToInt32(j.ValJobID) > 0));
            Assert.Equal(new object[] { "a.csv", "b.csv" }, staged.Cast<ExPermitTableRow>().OrderBy(p => p.ValPermitNumber)
                .Select(p => jobs.FindByJobID(Convert.ToInt32(p.ValJobID)).ValSourceName));
        }

        // Each SELECT of the file becomes a file of its own, named after its table, zipped.
        [Fact]
        public void ExportData_SelectFile_ZipOfOneCsvPerTable()
        {
            string select = session.DataFile("coll.sql", "Coll:SELECT CollCode, CollName FROM Collection WHERE CollID = #COLLID#;\nUsers:SELECT PersInit FROM UserAuth");

            string output = Export(select, Path.Combine(session.Dir, "out.csv"), true);

            Assert.Equal(0, Environment.ExitCode);
            Assert.Equal(Path.Combine(session.Dir, "out.zip"), output);
            Assert.False(File.Exists(Path.Combine(session.Dir, "out_Coll.csv")));
            using (ZipArchive zip = ZipFile.OpenRead(output))
            {
                Assert.Equal(new[] { "out_Coll.csv", "out_Users.csv" }, zip.Entries.Select(e => e.FullName).OrderBy(n => n));
                using (StreamReader reader = new StreamReader(zip.GetEntry("out_Coll.csv").Open()))
                    Assert.Equal(new[] { "CollCode,CollName", "COLL,Collection" }, reader.ReadToEnd().Trim().Split('\n').Select(l => l.TrimEnd('\r')));
            }
        }

        // The lines run in order until one ends with a non-zero code: the second line's SELECT
        // file holds a DELETE, which the export refuses, and the third line never runs.
        [Fact]
        public void TaskFile_StopsAtTheFirstFailingLine()
        {
            string dir = Path.Combine(session.Dir, "task files");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "good.sql"), "SELECT CollCode FROM Collection");
            File.WriteAllText(Path.Combine(dir, "bad.sql"), "SELECT CollCode FROM Collection; DELETE FROM Collection");
            string taskFile = Path.Combine(dir, "nightly.txt");
            File.WriteAllLines(taskFile, new[] {
                "ExportData -u ADM -p pellavo --cmdfile \"" + Path.Combine(dir, "good.sql") + "\" --expfile \"" + Path.Combine(dir, "one.csv") + "\"",
                "ExportData -u ADM -p pellavo --cmdfile \"" + Path.Combine(dir, "bad.sql") + "\" --expfile \"" + Path.Combine(dir, "two.csv") + "\"",
                "ExportData -u ADM -p pellavo --cmdfile \"" + Path.Combine(dir, "good.sql") + "\" --expfile \"" + Path.Combine(dir, "three.csv") + "\"" });

            int run = 0;
            foreach (string line in File.ReadAllLines(Parse<CalviTix.TaskFileSubOptions>("TaskFile -f \"" + taskFile + "\"").TaskFile))
            {
                CalviTix.ExportDataSubOptions options = Parse<CalviTix.ExportDataSubOptions>(line);
                Export(options.CmdFile, options.ExportFile, options.CreateZip);
                run++;
                if (Environment.ExitCode != 0)
                    break;
            }

            Assert.Equal(2, run);
            Assert.Equal(-1, Environment.ExitCode);
            Assert.True(File.Exists(Path.Combine(dir, "one.csv")));
            Assert.False(File.Exists(Path.Combine(dir, "two.csv")));
            Assert.Contains("SELECT String.empty", log.ToString());
            Assert.Equal(1, Rows(new CollectionTable()));
        }

        // A saved filter runs through the class of its report type's report (ReportList01): the
        // filter's condition narrows the rows of the collection, and --zip leaves only the zip.
        [Fact]
        public void Report_SavedFilter_ZipOfTheReportClassesDataFile()
        {
            session.Sql(
                "CREATE TABLE DATAORDER (DATAORDERNID INT, COLLECTIONNID INT, CUSTOMER TEXT, ORDERED DATETIME, AMOUNT DECIMAL);" +
                "INSERT INTO DATAORDER VALUES (1, 1, 'Berg', NULL, NULL), (2, 1, 'Lind', NULL, NULL), (3, 2, 'Lind', NULL, NULL);" +
                "INSERT INTO DataCond (CondID, CondCode) VALUES (4, 'ORDER');" +
                "INSERT INTO Report (ReportID, ReportCode, ReportName, ReportKind, ReportClass, CondID) VALUES (2, 'EXP003', 'Orders', 1, 'ExpOrderStat003', 4);" +
                "INSERT INTO ReportType (ReportTypeID, ReportID, ReportGroupID, ReportCode, ReportName, InclTitle, Active) VALUES (3, 2, 0, 'EXP003', 'Orders', 0, 1);");
            QbConditions chosen = new QbConditions
            {
                new QbCondition
                {
                    Id = "DATAORDER.CUSTOMER", TableName = "DATAORDER", FieldName = "CUSTOMER", TableNamePrefix = true,
                    FieldType = DataType.String, Operator = OperatorType.Equal, Value = "Lind", IsSelected = true,
                },
            };
            CodeDataSet ds = new CodeDataSet();
            ReportFilterTableRow filter = ds.ReportFilterTable.NewRow();
            filter.ValFilterID = 1;
            filter.ValFilterCode = "LIND";
            filter.ValReportTypeID = 3;
            filter.ValReportKind = (int)ReportKindType.Report;
            filter.ValConditions = QbSavedCondition.SerializeToXML(chosen.ExtractSavedConditions());
            ds.ReportFilterTable.AddRow(filter);
            DataSetRules.StoreDataDirect(DbConfig.DbSettings, ds, ds.ReportFilterTable);
            CalviTix.ReportSubOptions options = Parse<CalviTix.ReportSubOptions>(
                "Report -u ADM -p pellavo --filter LIND --outfile \"" + Path.Combine(session.Dir, "orders.csv") + "\" --zip");

            object report = Verb("ReportExporter2");
            Call(report, "ExportReport", StaticDataSet.LookupData, "Nightly", options.FilterCode, options.OutFile, options.CreateZip,
                (int?)UserCredDataSetRules.CollID(StaticDataSet.UserCred), options.UserInit, options.ReportEMailCode);

            Assert.True(0 == Environment.ExitCode, log.ToString());
            Assert.Equal(Path.Combine(session.Dir, "orders.zip"), Call(report, "GetOutputFile"));
            Assert.False(File.Exists(options.OutFile));
            using (ZipArchive zip = ZipFile.OpenRead(Path.Combine(session.Dir, "orders.zip")))
            using (StreamReader reader = new StreamReader(zip.Entries.Single(e => e.FullName == "orders.csv").Open()))
                Assert.Equal(new[] { "\"DATAORDERNID\",\"COLLECTIONNID\",\"CUSTOMER\",\"ORDERED\",\"AMOUNT\"", "\"2\",\"1\",\"Lind\",\"\",\"\"" },
                    reader.ReadToEnd().Trim().Split('\n').Select(l => l.TrimEnd('\r')));
        }

        // The encrypted form that the verb logs is taken as the password of later task lines.
        [Fact]
        public void Encrypt_RoundTrip_LogsOnWithTheEncryptedPassword()
        {
            string encrypted = CalviTix.TaskCrypt.Encrypt("pellavo");

            Assert.StartsWith(CalviTix.Const.ENCSTRPREFIX, encrypted);
            Assert.DoesNotContain("pellavo", encrypted);
            Assert.Equal("pellavo", CalviTix.TaskCrypt.Decrypt(encrypted));
            Assert.True(TaskLogon("ADM", encrypted));
            Assert.False(TaskLogon("ADM", CalviTix.TaskCrypt.Encrypt("Pellavo")));
            Assert.Equal(-3, Environment.ExitCode);
        }

        // With -e the log of the run is mailed at its end through the e-mail task template, here
        // to the SMTP stand-in that the template's account names.
        [Fact]
        public void TaskMail_LogOfTheRun_ReceivedBySmtpServer()
        {
            using (Stubs.SmtpServer smtp = new Stubs.SmtpServer(Path.Combine(session.Dir, "mail"), 0))
            {
                MailTemplate("TASKMAIL", smtp.Port, "<TASKNAME> done", "<TASKRESULT>\r\n<TASKLOG>");
                CalviTix.ExportDataSubOptions options = Parse<CalviTix.ExportDataSubOptions>(
                    "ExportData -u ADM -p pellavo --cmdfile a.sql --expfile b.csv -n Nightly -e TASKMAIL");
                Type program = Assembly.Load("CalviTix").GetType("Program");
                MethodInfo[] setText = program.GetMethods(BindingFlags.Static | BindingFlags.NonPublic).Where(m => m.Name == "SetTextSubOptions").ToArray();
                object stream = program.GetField("_stream", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);

                setText.Single(m => m.GetParameters().Length == 3).Invoke(null, new object[] { options, stream, DateTime.Now });
                Logger.LogInfo("Rows per table: Coll: 1");
                setText.Single(m => m.GetParameters().Length == 2).Invoke(null, new object[] { options, stream });

                string mail = File.ReadAllText(Directory.GetFiles(smtp.Folder, "*.eml").Single());
                Assert.Contains("X-Envelope-To: ops@example.org", mail);
                Assert.Contains("Subject: Nightly done", mail);
                Assert.Contains("Normal End", Body(mail));
                Assert.Contains("Rows per table: Coll: 1", Body(mail));
            }
        }

        private static T Parse<T>(string line) where T : class
        {
            object options = null;
            Parser parser = new Parser(settings => settings.CaseSensitive = false);
            // A strict parse that fails ends the process unless onFail throws first.
            Assert.True(parser.ParseArgumentsStrict(line.SplitArguments(), new CalviTix.VerbOptions(), (verb, o) => options = o,
                () => { throw new ArgumentException(line); }));
            return Assert.IsType<T>(options);
        }

        private static bool TaskLogon(string user, string password)
        {
            return (bool)typeof(CalviTix.Task).GetMethod("Logon", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { user, password });
        }

        private static object Verb(string name)
        {
            return Activator.CreateInstance(Runner.GetType(name), true);
        }

        private static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        private static void ImportData(string file)
        {
            Call(Verb("ExJobImporter"), "ImportFile", file, true);
        }

        private static string Export(string selectFile, string exportFile, bool zip)
        {
            object exporter = Verb("ReportExporter");
            Call(exporter, "ExportAndZip", selectFile, exportFile, zip, (int?)UserCredDataSetRules.CollID(StaticDataSet.UserCred));
            return (string)Call(exporter, "GetOutputPath");
        }

        private static int Rows(System.Data.DataTable table)
        {
            DataSetRules.SeekDataDirect(DbConfig.DbSettings, table, string.Empty);
            return table.Rows.Count;
        }

        // An e-mail account on the SMTP server at 127.0.0.1 and the given port, and a template of
        // the seeded user that mails through it.
        private static void MailTemplate(string code, int port, string subject, string message)
        {
            CodeDataSet ds = new CodeDataSet();
            EMailAccountTableRow account = ds.EMailAccountTable.NewRow();
            account.ValAccountID = 1;
            account.ValUserName = "ADM";
            account.ValSMTPServer = "127.0.0.1";
            account.ValSMTPPort = port.ToString();
            account.ValUseSSL = false;
            account.ValLoginName = string.Empty;
            account.ValLoginPassword = string.Empty;
            account.ValSenderEMail = "runner@example.org";
            account.ValSenderName = "Runner";
            account.ValModInit = "ADM";
            account.ValModDate = DateTime.Now;
            ds.EMailAccountTable.AddRow(account);
            EMailTemplateTableRow template = ds.EMailTemplateTable.NewRow();
            template.ValTemplateID = 1;
            template.ValTemplateCode = code;
            template.ValTemplateFullName = code;
            template.ValUserName = "ADM";
            template.ValAccountID = 1;
            template.ValSendTo = "ops@example.org";
            template.ValMailSubject = subject;
            template.ValMailMessage = message;
            template.ValModInit = "ADM";
            template.ValModDate = DateTime.Now;
            template.ValTemplateType = 0;
            ds.EMailTemplateTable.AddRow(template);
            DataSetRules.StoreDataDirect(DbConfig.DbSettings, ds, ds.EMailAccountTable);
            DataSetRules.StoreDataDirect(DbConfig.DbSettings, ds, ds.EMailTemplateTable);
        }

        // The text of a single-part message, decoded when it was sent in base64.
        private static string Body(string mail)
        {
            int start = mail.IndexOf("\r\n\r\n", StringComparison.Ordinal) + 4;
            string body = mail.Substring(start).Trim();
            return mail.Substring(0, start).Contains("Content-Transfer-Encoding: base64") ? Encoding.UTF8.GetString(Convert.FromBase64String(body)) : body;
        }
    }
}
