using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Caltevan.Common;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using Xunit;

namespace Pellavo.Tests
{
    /// <summary>
    /// The desktop program behind its start: a fresh database made by db/make-db.sh (and the rows a
    /// test adds) as the program's connection, the seeded user logged on in its collection with the
    /// code data loaded (MainForm's logon and ConnectColl), and screens opened as MainForm opens
    /// them (ParentForm.ActivateChildForm: created from WinApp.dll by class name, docked into the
    /// client area and shown).
    /// </summary>
    internal sealed class ProgramSession : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "pellavo-forms-" + Guid.NewGuid().ToString("N"));
        private readonly List<Form> hosts = new List<Form>();
        // What the forms' own handlers let escape; Mono would otherwise end the application.
        private static readonly List<Exception> escaped = new List<Exception>();
        private static readonly System.Threading.ThreadExceptionEventHandler onEscaped = (s, e) => escaped.Add(e.Exception);
        // What the program logs (Caltevan.Common.Logger), for the messages of failing asserts.
        private readonly StringWriter log = new StringWriter();
        private readonly TextWriterTraceListener logListener;
        private readonly SourceLevels logLevel = Logger.TraceSource.Switch.Level;

        /// <param name="rows">SQL for the rows the test needs beyond those of db/data.sql.</param>
        public ProgramSession(string rows = null)
        {
            escaped.Clear();
            Application.ThreadException += onEscaped;
            logListener = new TextWriterTraceListener(log);
            Logger.TraceSource.Switch.Level = SourceLevels.Error;
            Logger.TraceSource.Listeners.Add(logListener);
            Directory.CreateDirectory(dir);
            DbConfig.DbSettings = MakeDb(Path.Combine(dir, "pellavo.db"));
            if (rows != null) Sql(rows);
            UserCredDataSetRules logon = new UserCredDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
            Assert.True(logon.Logon(StaticDataSet.UserCred, "admin", "pellavo"));
            logon.SetCollID(StaticDataSet.UserCred, 1);
            new CodeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData).ChangeCollection(StaticDataSet.Code, 1);
            ((DataSetRules)new StoreCodeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData)).FillData(StaticDataSet.StoreCode);
        }

        /// <summary>Makes a database file with db/make-db.sh; the settings to reach it.</summary>
        public static DbSettings MakeDb(string file)
        {
            ProcessStartInfo make = new ProcessStartInfo("sh", "\"" + DbTests.RepoFile("db/make-db.sh") + "\" \"" + file + "\"") { UseShellExecute = false };
            using (Process process = Process.Start(make))
            {
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
            return new DbSettings(DataProviderType.SQLite, "Data Source=" + file + ";FailIfMissing=True");
        }

        public string Dir
        {
            get { return dir; }
        }

        /// <summary>Runs SQL on the session's database.</summary>
        public void Sql(string sql)
        {
            DataCommonTests.Sqlite(Path.Combine(dir, "pellavo.db"), sql);
        }

        /// <summary>Writes a file of the given content in the session's folder.</summary>
        public string DataFile(string name, string content)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, content);
            return path;
        }

        /// <summary>The errors the program has logged so far.</summary>
        public string Log
        {
            get { return log.ToString(); }
        }

        /// <summary>Opens a screen of WinApp.Forms in a main window of its own.</summary>
        public T Open<T>() where T : ChildForm
        {
            ParentForm host = new ParentForm();
            hosts.Add(host);
            host.Show();
            T form = (T)host.ActivateChildForm("WinApp.dll", typeof(T).FullName, null);
            ThrowEscaped();
            return form;
        }

        private static void ThrowEscaped()
        {
            if (escaped.Count > 0) throw new AggregateException(escaped.ToArray());
        }

        /// <summary>A control or component of a form's designer code.</summary>
        public static T Part<T>(object form, string name)
        {
            for (Type type = form.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (field != null) return (T)field.GetValue(form);
            }
            throw new MissingFieldException(form.GetType().Name, name);
        }

        /// <summary>
        /// Clicks a menu item, tool button or button of a form, after the idle-time update of its
        /// actions.
        /// </summary>
        public static void Click(object form, string name)
        {
            Application.DoEvents();
            object item = Part<object>(form, name);
            ToolStripItem tool = item as ToolStripItem;
            if (tool != null)
            {
                Assert.True(tool.Enabled, name + " is disabled");
                tool.PerformClick();
            }
            else
            {
                Assert.True(((Control)item).Enabled, name + " is disabled");
                ((IButtonControl)item).PerformClick();
            }
            Application.DoEvents();
            ThrowEscaped();
        }

        public void Dispose()
        {
            foreach (Form host in hosts) host.Dispose();
            // Screens follow a change of collection for as long as the program runs; the next
            // session is another program run.
            typeof(CodeDataSetRules).GetField("TableMappingsChanged", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            Application.ThreadException -= onEscaped;
            escaped.Clear();
            Logger.TraceSource.Listeners.Remove(logListener);
            Logger.TraceSource.Switch.Level = logLevel;
            Directory.Delete(dir, true);
        }
    }
}
