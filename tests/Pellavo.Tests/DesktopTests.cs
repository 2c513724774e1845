using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Caltevan.Data.Access;
using Caltevan.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using WinApp.Forms;
using Xunit;

namespace Pellavo.Tests
{
    /// <summary>
    /// The desktop program's main window (J9 behind its checks, J10 navigation) on a database made
    /// from db/, under Xvfb. The test begins where the program's start leaves off: the connection
    /// the hidden DbConfig.InitDbConn sets up (DbSettings and the data-access configuration), the
    /// seeded user logged on in collection 1 (ProgramSession), the modules a licence names
    /// (SysConfig.ParseLicenseContent, as MainForm.OnLoad after the licence check), and MainForm
    /// created as Program creates it and shown with its Load, which holds the start-up checks
    /// (licence, logon, upgrade, version, collection), taken as done. From there the main window
    /// runs its own code: the idle-time actions build the navigation from the menu rows, and menu
    /// clicks open the screens.
    /// </summary>
    public class DesktopTests
    {
        // Screens that do not open yet (or open framed), with the reason; every other screen must open.
        private static readonly Dictionary<string, string> KnownFailures = Known(
            // README, "What cannot work": a designer sets a culture (a DataSet's Locale) from a
            // hidden string, and new CultureInfo(<placeholder>) throws CultureNotFoundException;
            // for the grid screens it is their base form's designer (BaseGridForm, BaseGridSplitForm).
            "hidden culture name", "GroupForm LocalityForm PlotForm PublicationForm PermitForm ProjectForm ContactForm "
                + "IndividualForm TeamForm UserAccountForm PersonnelForm ReportTypeForm LabelTypeForm TourForm "
                + "FundingForm CollObsForm CollInspForm SysTaskForm TaskSchedulerForm EMailAccountForm "
                + "EMailTemplateForm MapProviderForm LoanForm StockItemForm StockLocalityForm OrderForm "
                + "CodeListTypeForm CodeListForm ItemCodeListForm ItemStatusForm ItemTypeForm DataColumnForm "
                + "RestrictionForm WebLinkForm InstitutionForm CountryForm StockItemTypeForm StockMaterialForm "
                + "CollectionForm StoreConfigForm",
            // README, "What cannot work": column, filter and property names from hidden strings.
            "hidden column, filter or binding name", "ReportForm MapReportForm LabelForm ItemManageForm CatalogItemForm",
            // The database holds no assembly signature (SYSSTATUS), so
            // DbSysConfig.IsValidAssembly refuses, DbConfig.ConnActiveList is null and OnLoad throws.
            "no assembly signature", "ConfigForm",
            // README, "What cannot work": ImportForm's designer half is lost; it keeps its window frame.
            "no designer half", "ImportForm");

        private static Dictionary<string, string> Known(params string[] reasonsAndScreens)
        {
            Dictionary<string, string> known = new Dictionary<string, string>();
            for (int i = 0; i < reasonsAndScreens.Length; i += 2)
                foreach (string screen in reasonsAndScreens[i + 1].Split(' '))
                    known.Add("WinApp.Forms." + screen, reasonsAndScreens[i]);
            return known;
        }

        // Every menu row becomes a Navigation menu item and a NavBar link in its group; clicking
        // each one opens its screen in the client area. Each screen is opened in a main window of
        // its own, so that a screen that fails cannot disturb the next one.
        [Fact]
        public void MainForm_BuildsTheNavigationFromTheMenuRows_AndOpensEveryScreen()
        {
            using (ProgramSession session = new ProgramSession())
            {
                MenuItem01View rows = StaticDataSet.Code.MenuItem01View;
                using (Desktop desktop = new Desktop(session))
                {
                    ToolStripMenuItem[] groups = desktop.MenuGroups();
                    NavBarControl navBar = ProgramSession.Part<NavBarControl>(desktop.Main, "MainNavBar");

                    Assert.NotEmpty(groups);
                    Assert.Equal(StaticDataSet.Code.MenuGroupTable.Count, groups.Length);
                    Assert.Equal(groups.Length, navBar.Groups.Count);
                    Assert.Equal(rows.Count, navBar.Items.Count);
                    Assert.Equal(rows.Cast<MenuItem01ViewRow>().OrderBy(r => r.ValItemID).Select(r => r.ValGroupID + " " + r.ValItemText + "..."),
                        groups.SelectMany(g => g.DropDownItems.Cast<ToolStripItem>().Select(i => g.Name + " " + i.Text)));
                }

                List<string> failed = new List<string>();
                foreach (MenuItem01ViewRow row in rows)
                {
                    string className = (string)row.ValClass;
                    using (Desktop desktop = new Desktop(session))
                    {
                        string error = desktop.Open(desktop.MenuGroups().SelectMany(g => g.DropDownItems.Cast<ToolStripMenuItem>())
                            .Single(l => l.Text == row.ValItemText + "..."), className);
                        if (error != null && !KnownFailures.ContainsKey(className))
                            failed.Add(className + ": " + error);
                    }
                }
                Assert.True(failed.Count == 0, string.Join(Environment.NewLine + Environment.NewLine, failed));
            }
        }

        // Previous and Next walk the screens in the order they were opened; the recent list offers
        // the screens before the current one, the last used first. (Under Mono a click in the
        // recent list opens nothing: see the README.)
        [Fact]
        public void MainForm_BackForwardAndRecentList_ReturnToEarlierScreens()
        {
            using (ProgramSession session = new ProgramSession())
            using (Desktop desktop = new Desktop(session))
            {
                ToolStripMenuItem[] links = desktop.MenuGroups().SelectMany(g => g.DropDownItems.Cast<ToolStripMenuItem>()).ToArray();
                string[] screens = { "WinApp.Forms.TaxRankForm", "WinApp.Forms.CollTaskForm", "WinApp.Forms.InboxForm" };
                foreach (string screen in screens)
                {
                    string error = desktop.Open(links.Single(l => desktop.ClassOf(l) == screen), screen);
                    Assert.True(error == null, error);
                }

                desktop.Click("toolStripButtonPrevForm");
                Assert.Equal(screens[1], desktop.Active());
                desktop.Click("toolStripButtonPrevForm");
                Assert.Equal(screens[0], desktop.Active());
                Assert.False(ProgramSession.Part<ToolStripItem>(desktop.Main, "toolStripButtonPrevForm").Enabled);
                desktop.Click("toolStripButtonNextForm");
                Assert.Equal(screens[1], desktop.Active());

                ToolStripDropDownButton recent = ProgramSession.Part<ToolStripDropDownButton>(desktop.Main, "toolStripButtonMru");
                recent.ShowDropDown();
                Assert.Equal(new[] { "&1 Taxonomic ranks", "&2 Import inbox" }, recent.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                // Closed here: the main window's disposal leaves an open recent list painting (Mono).
                recent.HideDropDown();
            }
        }

        // With a second collection of the user and no screen open, the collection switch lists the
        // user's collections by code and name and changes to the one chosen (MainForm.ConnectColl,
        // CollSelForm).
        [Fact]
        public void MainForm_CollectionSwitch_ChangesToTheChosenCollection()
        {
            using (ProgramSession session = new ProgramSession("INSERT INTO Collection (CollID, CollCode, CollName, CollType, AccNoType, "
                + "ModInit, ModDate) VALUES (2, 'HERB', 'Herbarium', 0, 2, 'ADM', '2000-01-01'); INSERT INTO UserRole (UserRoleID, PersInit, "
                + "CollID, RoleID, ValidFrom, ModInit, ModDate) VALUES (2, 'ADM', 2, 1, '2000-01-01', 'ADM', '2000-01-01');"))
            using (Desktop desktop = new Desktop(session))
            {
                int listed = 0;
                object code = null;
                EventHandler choose = null;
                choose = (sender, e) =>
                {
                    CollSelForm dialog = Application.OpenForms.OfType<CollSelForm>().FirstOrDefault(f => f.Modal);
                    if (dialog == null) return;
                    Application.Idle -= choose;
                    GridView view = ProgramSession.Part<GridView>(dialog, "grvColl");
                    listed = view.RowCount;
                    view.FocusedRowHandle = Enumerable.Range(0, listed).Single(i => "Herbarium".Equals(view.GetRowCellValue(i, view.Columns["ValCollName"])));
                    code = view.GetRowCellValue(view.FocusedRowHandle, view.Columns["ValCollCode"]);
                    ProgramSession.Part<Button>(dialog, "btnOK").PerformClick();
                };
                Application.Idle += choose;
                desktop.Click("tsbSelColl");
                Assert.Equal(2, listed);
                Assert.Equal("HERB", code);
                Assert.Equal(2, UserCredDataSetRules.CollID(StaticDataSet.UserCred));
            }
        }

        // The task scheduler screen's save and open (StoreData's MixLogParam, GetData's
        // ParseToTriggerCondition; the screen cannot open, see above): two runner actions are
        // saved as one entry action in the first one's place, another program is kept, and the
        // task opens again with its actions as they were.
        [Fact]
        public void TaskScheduler_TwoRunnerActionsAndAnotherProgram_AreSavedAndOpenedAgainAsTheyWere()
        {
            using (new ProgramSession())
            {
                TaskSchedulerForm form = (TaskSchedulerForm)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(TaskSchedulerForm));
                typeof(TaskSchedulerForm).GetField("taskExecExeName", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, "CalviTix.exe");
                Microsoft.Win32.TaskScheduler.ExecAction[] entered = { new Microsoft.Win32.TaskScheduler.ExecAction("CalviTix.exe", "ExportData -a 1", null),
                    new Microsoft.Win32.TaskScheduler.ExecAction("CalviTix.exe", "ImportData -b 2", null), new Microsoft.Win32.TaskScheduler.ExecAction("backup.exe", "/all", null) };
                Microsoft.Win32.TaskScheduler.ActionCollection actions = new Microsoft.Win32.TaskScheduler.ActionCollection();
                foreach (Microsoft.Win32.TaskScheduler.ExecAction a in entered) actions.Add(a);
                Func<string[]> shown = () => actions.Cast<Microsoft.Win32.TaskScheduler.ExecAction>().Select(a => a.Path + " " + a.Arguments.Split(' ')[0]).ToArray();
                try
                {
                    typeof(TaskSchedulerForm).GetMethod("MixLogParam", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { "Nightly", actions });
                    Assert.Equal(new[] { "CalviTix.exe TaskFile", "backup.exe /all" }, shown());
                    typeof(TaskSchedulerForm).GetMethod("ParseToTriggerCondition", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { actions });
                    Assert.Equal(new[] { "CalviTix.exe ExportData", "CalviTix.exe ImportData", "backup.exe /all" }, shown());
                }
                finally
                {
                    File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), SysConfig.Value.CompanyCode, SysConfig.Value.SystemCode, "Nightly.csv"));
                }
            }
        }

        private sealed class BehindTheChecks : Exception
        {
        }

        /// <summary>MainForm as Program creates it, shown behind the start-up checks.</summary>
        private sealed class Desktop : IDisposable
        {
            private readonly FieldInfo configXml = typeof(DbConfig).GetField("configXml", BindingFlags.NonPublic | BindingFlags.Static);
            private readonly FieldInfo formLoaded = typeof(MainForm).GetField("FormLoaded", BindingFlags.NonPublic | BindingFlags.Static);
            private readonly SysMod modules = SysConfig.Value.Modules;
            private readonly ProgramSession session;
            private readonly List<Exception> uiErrors = new List<Exception>();
            private readonly System.Windows.Forms.Timer watchdog = new System.Windows.Forms.Timer { Interval = 3000 };
            private readonly string configFile;

            public readonly MainForm Main;

            public Desktop(ProgramSession session)
            {
                this.session = session;
                // The data-access configuration that the hidden InitDbConn reads: one connection.
                configFile = Path.Combine(session.Dir, "dataaccess.xml");
                File.WriteAllText(configFile, "<configuration><DbConn providerid=\"" + (int)DataProviderType.SQLite
                    + "\" name=\"Pellavo\" connstring=\"" + DbConfig.DbSettings.ConnString + "\" /></configuration>");
                configXml.SetValue(null, new ConfigXml(configFile, null));
                SysConfig.ParseLicenseContent("Modules=" + string.Join(",", Enum.GetNames(typeof(SysMod))));
                Application.ThreadException += OnThreadException;

                // The Load event is raised by MainForm.OnLoad's first line (base.OnLoad); stopping
                // there leaves out the start-up checks that follow, and the end of OnLoad
                // (FormLoaded) is then set as a load that passed them sets it.
                Main = new MainForm();
                Main.Load += StopBeforeTheChecks;
                try
                {
                    Main.Show();
                }
                catch (BehindTheChecks)
                {
                }
                Main.Load -= StopBeforeTheChecks;
                formLoaded.SetValue(null, true);
                watchdog.Tick += CloseDialogs;
                watchdog.Start();
                Idle();
            }

            /// <summary>The groups of the Navigation menu, as RefreshMenu made them.</summary>
            public ToolStripMenuItem[] MenuGroups()
            {
                return ProgramSession.Part<ToolStripMenuItem>(Main, "MenuNav").DropDownItems.OfType<ToolStripMenuItem>()
                    .Where(item => item.DropDownItems.Count > 0).ToArray();
            }

            public string ClassOf(ToolStripMenuItem link)
            {
                return ((string[])ProgramSession.Part<ActionList>(Main, "FormActionList").Actions
                    .Cast<Caltevan.Windows.Forms.Action>().Single(a => link.Text == a.Text + "...").Tag)[1];
            }

            public string Active()
            {
                ChildForm form = Main.ActiveChildForm();
                return form == null ? null : form.GetType().FullName;
            }

            /// <summary>Clicks a tool button of the main window.</summary>
            public void Click(string name)
            {
                ToolStripItem item = ProgramSession.Part<ToolStripItem>(Main, name);
                Idle();
                Assert.True(item.Enabled, name + " is disabled");
                item.PerformClick();
                Idle();
            }

            /// <summary>Clicks a menu link; null when its screen is open and shown without a frame, else what went wrong.</summary>
            public string Open(ToolStripMenuItem link, string className)
            {
                int logged = session.Log.Length;
                uiErrors.Clear();
                Idle();
                if (!link.Enabled) return "the menu item is disabled";
                link.PerformClick();
                Idle();

                ChildForm form = Main.ActiveChildForm();
                if (uiErrors.Count > 0) return uiErrors[0].ToString();
                if (form == null || form.GetType().FullName != className || !form.Visible) return session.Log.Substring(logged);
                return form.FormBorderStyle == FormBorderStyle.None ? null : "a window frame inside the main window";
            }

            // What the message loop does between messages: the actions' idle-time updates, whose
            // exceptions it hands to Application.ThreadException.
            private void Idle()
            {
                for (int i = 0; i < 3; i++)
                {
                    Application.DoEvents();
                    try
                    {
                        Application.RaiseIdle(EventArgs.Empty);
                    }
                    catch (Exception e)
                    {
                        uiErrors.Add(e);
                    }
                }
            }

            // A dialog that a screen opens on its own is closed and counted as its failure, so that
            // no test waits on it.
            private void CloseDialogs(object sender, EventArgs e)
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    uiErrors.Add(new InvalidOperationException("Dialog " + form.GetType().FullName + ": " + form.Text));
                    form.Close();
                }
            }

            private static void StopBeforeTheChecks(object sender, EventArgs e)
            {
                throw new BehindTheChecks();
            }

            // Mono hands an exception of a form's Load to Application.ThreadException.
            private void OnThreadException(object sender, ThreadExceptionEventArgs e)
            {
                if (!(e.Exception is BehindTheChecks)) uiErrors.Add(e.Exception);
            }

            public void Dispose()
            {
                watchdog.Dispose();
                Main.Dispose();
                Application.ThreadException -= OnThreadException;
                formLoaded.SetValue(null, false);
                configXml.SetValue(null, null);
                SysConfig.Value.Modules = modules;
            }
        }
    }
}
