using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Caltevan.Common;
using CalviTix;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Win32.TaskScheduler;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using WinApp.Forms;
using Xunit;

namespace Pellavo.Tests
{
    /// <summary>
    /// The shared screens of WinApp.Forms on a database made from db/ (ProgramSession), created as
    /// the program creates them and shown under Xvfb: the logon dialog, the task editor and the
    /// template list. The connection editor and the e-mail template screen cannot do their jobs
    /// here (README).
    /// </summary>
    public class FormsBaseTests
    {
        [Fact]
        public void LogonForm_LogsTheSeededUserOnThroughItsOwnersHandler()
        {
            using (new ProgramSession())
            {
                Assert.Equal(DialogResult.Yes, ShowLogon("admin", Type("txtPassword", "pellavo")));
                Assert.Equal("ADM", UserCredDataSetRules.UserInit(StaticDataSet.UserCred));
            }
        }

        // Each refused attempt keeps the dialog open; the third closes it with No.
        [Fact]
        public void LogonForm_WrongPassword_IsRefusedAndEndsAfterThreeAttempts()
        {
            using (new ProgramSession())
            {
                Assert.Equal(DialogResult.No, ShowLogon("admin", Type("txtPassword", "Pellavo"), Type("txtPassword", "pellav0"), Type("txtPassword", "admin")));
                Assert.Equal(string.Empty, UserCredDataSetRules.UserInit(StaticDataSet.UserCred));
            }
        }

        // A user on the default password is logged on but kept in the dialog until a new password
        // is confirmed; MainForm's LogonForm_ChangePassword stores it, and it is the one that
        // logs on from then on.
        [Fact]
        public void LogonForm_DefaultPassword_MustBeReplacedBeforeTheDialogCloses()
        {
            using (ProgramSession session = new ProgramSession())
            {
                session.Sql("INSERT INTO UserAuth (PersInit, UserAuthID, UserInit, LogonName, Password) VALUES ('USR', 2, 'USR', 'user', '" +
                    Encryption64.CreateSHA2Hash("Changeme1") + "');");

                Assert.Equal(DialogResult.Yes, ShowLogon("user", Type("txtPassword", "Changeme1"), Type("txtNewPassword", "Spruce42", "txtConfirmPassword", "Spruce42")));

                UserCredDataSetRules rules = new UserCredDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
                Assert.False(rules.Logon(new UserCredDataSet(), "user", "Changeme1"));
                Assert.True(rules.Logon(new UserCredDataSet(), "user", "Spruce42"));
            }
        }

        // The database choice at start (DbConn.SelectDbConn): a current database that the list
        // lacks is put first under its own name and selected.
        [Fact]
        public void DbConnForm_CurrentDatabaseNotListed_IsShownFirstByItsName()
        {
            using (DbConnForm form = new DbConnForm())
            {
                form.SetAvailableDb("Name='Main';ConnectionString='Server=db1;Database=Main;uid=adm';",
                    new System.Collections.ArrayList { new[] { "Sales", "Name='Sales';ConnectionString='Server=db1;Database=Sales;uid=adm';" } });
                ImageComboBoxEdit list = ProgramSession.Part<ImageComboBoxEdit>(form, "databaseListComboBox");
                Assert.Equal(0, list.SelectedIndex);
                Assert.Equal("Main", list.Properties.Items[0].Description);
            }
        }

        // A system message with an empty link field (MainForm's start): its text is shown and
        // there is no link to open.
        [Fact]
        public void SystemMessage_EmptyLinkField_ShowsItsTextAndNoLink()
        {
            using (frmNewMsg form = new frmNewMsg())
            {
                form.SetSysMessage("News||The catalogue is updated");
                Assert.Equal("The catalogue is updated", ProgramSession.Part<Label>(form, "label4").Text);
                Assert.Equal(string.Empty, ProgramSession.Part<string>(form, "_url"));
            }
        }

        // The image viewer's editor given the picture it already shows keeps it usable.
        [Fact]
        public void PictureEditEx_SameImageSetAgain_StaysUsable()
        {
            using (PictureEditEx editor = new PictureEditEx())
            using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(40, 30))
            {
                editor.Image = image;
                editor.Image = image;
                Assert.Equal(40, editor.Image.Width);
            }
        }

        // The task scheduler screen's way (its action list's add and edit, StoreData and LoadTask;
        // the screen and the action list cannot open, see the README): the task editor builds the
        // runner action of a new task, the task is registered in the system's folder, and listed
        // again from the task folders, its action opens in the editor with the options as they
        // were entered: the password decrypted, the paths whole.
        [Fact]
        public void TaskEditor_SavesARunnerTaskThatIsListedAndOpenedAgain()
        {
            using (ProgramSession session = new ProgramSession())
            {
                TaskService.StoreFolder = Path.Combine(session.Dir, "tasks");
                try
                {
                    Dictionary<string, string> entered = new Dictionary<string, string>
                    {
                        { ConsoleOption.USERINIT, "ADM" },
                        { ConsoleOption.PASSWORD, "pellavo" },
                        { ConsoleOption.EXPORTCMDFILE, Path.Combine(session.Dir, "export data", "items.sql") },
                        { ConsoleOption.EXPORTFILE, Path.Combine(session.Dir, "export data", "items.csv") },
                        { ConsoleOption.ZIP, "1" },
                    };
                    TaskService service = new TaskService();
                    TaskDefinition definition = service.NewTask();
                    ExecAction action = new ExecAction();
                    Assert.Equal(DialogResult.Yes, ShowTaskEditor(action, editor =>
                    {
                        EnterOptions(editor, TaskCommand.ExportData, entered);
                        ProgramSession.Click(editor, "m_CancelBtn");
                    }));
                    definition.Actions.Add(action);
                    service.RootFolder.CreateFolder(SysConfig.Value.SystemCode, null, false).RegisterTaskDefinition("Nightly export", definition);

                    Microsoft.Win32.TaskScheduler.Task task = new TaskService().RootFolder.SubFolders.Single(f => f.Name == SysConfig.Value.SystemCode).Tasks.Single();
                    Dictionary<string, string> shown = null;
                    ShowTaskEditor((ExecAction)task.Definition.Actions.Single(), editor => shown = Options(editor));

                    Assert.Equal("Nightly export", task.Name);
                    entered[ConsoleOption.ZIP] = "true";
                    entered[ConsoleOption.DBNO] = "1";
                    entered[ConsoleOption.COLLID] = "1";
                    Assert.Equal(entered.OrderBy(o => o.Key), shown.OrderBy(o => o.Key));
                }
                finally
                {
                    TaskService.StoreFolder = null;
                }
            }
        }

        // A required option left empty builds no action: the editor stays open with the error on
        // the option, and the action is left as it was.
        [Fact]
        public void TaskEditor_RequiredOptionEmpty_BuildsNoAction()
        {
            using (new ProgramSession())
            {
                ExecAction action = new ExecAction();
                bool open = false;
                string error = null;
                ShowTaskEditor(action, editor =>
                {
                    EnterOptions(editor, TaskCommand.ExportData, new Dictionary<string, string>
                    {
                        { ConsoleOption.USERINIT, "ADM" },
                        { ConsoleOption.EXPORTCMDFILE, "items.sql" },
                        { ConsoleOption.EXPORTFILE, "items.csv" },
                    });
                    ProgramSession.Click(editor, "m_CancelBtn");
                    open = editor.DialogResult == DialogResult.None;
                    TaskOptionTable options = ProgramSession.Part<TaskOptionTable>(editor, "dtOptions");
                    error = options.Cast<TaskOptionTableRow>().Single(row => (string)row.ValOptionCode == ConsoleOption.PASSWORD).GetColumnError(options.ColOptionValue);
                });

                Assert.True(open);
                Assert.NotEmpty(error);
                Assert.True(string.IsNullOrEmpty(action.Path) && string.IsNullOrEmpty(action.Arguments));
            }
        }

        // An action that runs another program opens with its program, arguments and folder, and
        // is saved as edited, without the runner's quoting or encryption.
        [Fact]
        public void TaskEditor_ExternalProgram_KeepsItsOwnProgramArgumentsAndFolder()
        {
            using (new ProgramSession())
            {
                ExecAction action = new ExecAction("/usr/bin/rsync", "-a /data /backup", "/var/tmp");
                Dictionary<string, string> shown = null;
                Assert.Equal(DialogResult.Yes, ShowTaskEditor(action, editor =>
                {
                    shown = Options(editor);
                    EnterOptions(editor, null, new Dictionary<string, string> { { TaskCommand.UploadArguments, "-a \"/data 2\" /backup" } });
                    ProgramSession.Click(editor, "m_CancelBtn");
                }));

                Assert.Equal(new Dictionary<string, string>
                {
                    { TaskCommand.UploadWebFolder, "/usr/bin/rsync" },
                    { TaskCommand.UploadArguments, "-a /data /backup" },
                    { TaskCommand.UploadCmpMailTempl, "/var/tmp" },
                }.OrderBy(o => o.Key), shown.OrderBy(o => o.Key));
                Assert.Equal(new[] { "/usr/bin/rsync", "-a \"/data 2\" /backup", "/var/tmp" }, new[] { action.Path, action.Arguments, action.WorkingDirectory });
            }
        }

        // An option's value is typed into the value cell of its row, through the cell's editor.
        [Fact]
        public void TaskEditor_OptionValue_IsTypedIntoItsCell()
        {
            using (new ProgramSession())
            {
                object typed = null;
                ShowTaskEditor(new ExecAction(), editor =>
                {
                    ProgramSession.Part<ImageComboBoxEdit>(editor, "m_cboCmd").EditValue = TaskCommand.ExportData;
                    GridView view = ProgramSession.Part<GridView>(editor, "gridView");
                    int handle = Enumerable.Range(0, view.DataRowCount)
                        .Single(h => (string)((TaskOptionTableRow)view.GetDataRow(h)).ValOptionCode == ConsoleOption.USERINIT);
                    view.FocusedRowHandle = handle;
                    view.FocusedColumn = ProgramSession.Part<DevExpress.XtraGrid.Columns.GridColumn>(editor, "colOptionValue");
                    view.ShowEditor();
                    if (view.ActiveEditor != null)
                    {
                        view.ActiveEditor.EditValue = "ADM";
                        view.CloseEditor();
                    }
                    typed = ((TaskOptionTableRow)view.GetDataRow(handle)).ValOptionValue;
                });

                Assert.Equal("ADM", typed);
            }
        }

        // The letter template list of the loan screen (LoanForm): the template picked in the list
        // is the one it returns.
        [Fact]
        public void TemplateList_ReturnsThePickedTemplate()
        {
            using (new ProgramSession())
            using (TemplateListForm form = new TemplateListForm())
            {
                form.FillList(new List<string> { "Reminder.xsl", "Receipt.xsl" });
                form.Shown += (sender, e) =>
                {
                    ProgramSession.Part<GridView>(form, "gridView").FocusedRowHandle = 1;
                    ProgramSession.Click(form, "closeButton");
                };

                Assert.Equal(DialogResult.OK, form.ShowDialog());
                Assert.Equal("Receipt.xsl", form.GetSelectedTemplate());
            }
        }

        // The location screen shows the collection's locations (category 0, as it makes them) in
        // its tree.
        [Fact]
        public void CollLocationForm_ShowsTheCollectionsLocations()
        {
            using (ProgramSession session = new ProgramSession(
                "INSERT INTO CollLocation (PlaceID, CollID, PlaceCode, PlaceCodeTree, PlaceName, Category, Active) VALUES " +
                "(1, 1, 'A', 'A', 'Palm house', 0, 1), (2, 1, 'B', 'B', 'Rose garden', 0, 1);"))
            {
                CollLocationForm form = session.Open<CollLocationForm>();
                DevExpress.XtraTreeList.TreeList tree = ProgramSession.Part<DevExpress.XtraTreeList.TreeList>(form, "treeList");

                Assert.True(tree.AllNodesCount == 2, session.Log);
            }
        }

        // A report screen that another screen replaces (ParentForm.ActivateChildForm asks its
        // CanDeactivate) keeps its report whole for when it is shown again: the query is still
        // there to run. The report is released when the screen is disposed.
        [Fact]
        public void ReportForm_SwitchedAwayAndBack_KeepsItsReportUntilDisposed()
        {
            using (new ProgramSession())
            using (Pellavo.Report.Core.DbReportBase report = new Pellavo.Report.Core.DbReportBase(DbConfig.DbSettings, StaticDataSet.LookupData))
            {
                report.SqlQueryMod = Caltevan.Data.Access.SqlBuilder.DbCommand(DbConfig.DbSettings.ConnType);
                BaseReportForm form = new BaseReportForm();
                form.SetReport(report);

                Assert.True(form.CanDeactivate());
                Assert.NotNull(report.SqlQueryMod);
                form.Dispose();
                Assert.Null(report.SqlQueryMod);
            }
        }

        // The task editor as the action list opens it for an action (ActionListForm.AddActionItem
        // and EditActionItem); once shown, onShown works it, and an editor still open is closed.
        private static DialogResult ShowTaskEditor(ExecAction action, Action<TaskEditorForm> onShown)
        {
            using (TaskEditorForm editor = new TaskEditorForm())
            {
                editor.Action = action;
                editor.Shown += (sender, e) =>
                {
                    onShown(editor);
                    if (editor.DialogResult == DialogResult.None)
                        editor.Close();
                };
                return editor.ShowDialog();
            }
        }

        // The option rows the editor shows: code and value.
        private static Dictionary<string, string> Options(TaskEditorForm editor)
        {
            return ProgramSession.Part<TaskOptionTable>(editor, "dtOptions").Cast<TaskOptionTableRow>()
                .ToDictionary(row => (string)row.ValOptionCode, row => Convert.ToString(row.ValOptionValue));
        }

        // The command chosen (null keeps the one shown), then the option values typed into its
        // rows.
        private static void EnterOptions(TaskEditorForm editor, string command, IDictionary<string, string> values)
        {
            if (command != null)
                ProgramSession.Part<ImageComboBoxEdit>(editor, "m_cboCmd").EditValue = command;
            foreach (TaskOptionTableRow row in ProgramSession.Part<TaskOptionTable>(editor, "dtOptions"))
            {
                string value;
                if (values.TryGetValue((string)row.ValOptionCode, out value))
                    row.ValOptionValue = value;
            }
        }

        // The logon dialog wired as MainForm wires it (ConnectUser: LogonForm_Logon and
        // LogonForm_ChangePassword); once shown, each attempt is typed in and OK pressed while the
        // dialog stays open.
        private static DialogResult ShowLogon(string user, params Action<LogonForm>[] attempts)
        {
            UserCredDataSetRules userCredRules = new UserCredDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
            using (LogonForm form = new LogonForm())
            {
                form.LogonAction += (sender, e) => e.Success = userCredRules.Logon(StaticDataSet.UserCred, e.UserId, e.Password);
                form.ChangePasswordAction += (sender, e) => e.Success = userCredRules.ChangePassword(StaticDataSet.UserCred, e.UserId, e.Password);
                form.LastUser = user;
                form.Shown += (sender, e) =>
                {
                    foreach (Action<LogonForm> attempt in attempts)
                    {
                        if (form.DialogResult != DialogResult.None)
                            break;
                        attempt(form);
                        ((Button)form.Controls.Find("btnOk", true)[0]).PerformClick();
                    }
                    if (form.DialogResult == DialogResult.None)
                        form.Close();
                };
                return form.ShowDialog();
            }
        }

        // Texts typed into the dialog's boxes: box name, text, box name, text ...
        private static Action<LogonForm> Type(params string[] boxesAndTexts)
        {
            return form =>
            {
                for (int i = 0; i < boxesAndTexts.Length; i += 2)
                    form.Controls.Find(boxesAndTexts[i], true)[0].Text = boxesAndTexts[i + 1];
            };
        }
    }
}
