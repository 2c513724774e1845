/*
 * Lists the Windows Task Scheduler tasks in the folder named after the system code whose actions
 * run the console program, and edits one of them at a time. wsTaskTable1 feeds the list grid, and
 * wsTaskTable2 holds the single row in the vertical editor grid, mirrored by m_Task (null for a
 * new task) and m_Definition. GetData copies a list row into the editor and expands a CSV-backed
 * console action into one action per line. StoreData folds several console actions back into one
 * CSV entry action, writes options into the arguments, registers the task and reloads the list.
 * Tasks are identified by the ticks of their last registration time, not by name.
 */
using System;
using System.IO;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Pellavo.Data.Rules;
using Pellavo.Data.Common;

using Microsoft.Win32.TaskScheduler;

namespace WinApp.Forms
{
    public class TaskSchedulerForm : BaseGridSplitForm
    {
        /// <summary>
        /// Service connection used for every folder lookup, new definition and registration in this
        /// form; it is disposed in Dispose(bool), not in OnClosed.
        /// </summary>
        private TaskService ts = new TaskService();
        /// <summary>
        /// The registered task behind the editor row; it stays null while a new task is being
        /// composed, which sends StoreData down its create path and makes DeleteData and
        /// AllowDelete refuse.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Task m_Task;
        /// <summary>
        /// The definition the dialogs and StoreData edit in place: ts.NewTask() for a new task, or
        /// m_Task.Definition for a loaded one.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private TaskDefinition m_Definition;
        // タスク実行ファイル名、アクションの判定に使う
        private string taskExecExeName = string.Format(Strings.PROGRAM_CONS, SysConfig.Value.SystemCode);
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository1;
        private Caltevan.XtraEditors.RepositoryItemInputEdit repositoryItemInputEdit1;
        private System.Windows.Forms.BindingSource sCMN4999TaskTableBindingSource1;
        /// <summary>
        /// List table bound to gridControl; LoadTask refills it.
        /// </summary>
        private Pellavo.Data.Common.WindowTaskTable wsTaskTable1;
        /// <summary>
        /// Editor table bound to vertGrid; ClearData and GetData leave exactly one row in it, and
        /// most methods read wsTaskTable2[0].
        /// </summary>
        private Pellavo.Data.Common.WindowTaskTable wsTaskTable2;
        private DevExpress.XtraGrid.Columns.GridColumn TaskIDCol;
        private DevExpress.XtraGrid.Columns.GridColumn TaskNameCol;
        private DevExpress.XtraGrid.Columns.GridColumn TaskPathCol;
        private DevExpress.XtraGrid.Columns.GridColumn TaskActionTextCol;
        private DevExpress.XtraGrid.Columns.GridColumn TaskTriggerTextCol;
        private DevExpress.XtraGrid.Columns.GridColumn TaskFolderCol;
        private DevExpress.XtraGrid.Columns.GridColumn TaskLastRunCol;
        private DevExpress.XtraGrid.Columns.GridColumn TaskNextRunCol;
        private DevExpress.XtraGrid.Columns.GridColumn TaskLastResultCol;
        private DevExpress.XtraGrid.Columns.GridColumn TaskEnabledCol;
        private DevExpress.XtraGrid.Columns.GridColumn TaskStateCol;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private Caltevan.XtraEditors.RepositoryItemButtonInputEdit repositoryItemButtonInputEdit1;
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repositoryItemImageComboBoxEx2;
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repositoryItemImageComboBoxEx1;
        private DevExpress.Utils.ImageCollection images;
        private Caltevan.XtraEditors.RepositoryItemButtonInputEdit repositoryItemButtonInputEdit1_Copy;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow TaskIDRow;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow TaskNameRow;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow TaskPathRow;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow TaskActionTextRow;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow TaskTriggerTextRow;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow TaskFolderRow;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow TaskDescrRow;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow TaskLastRunRow;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow TaskNextRunRow;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow TaskLastResultRow;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow TaskEnabledRow;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow TaskStateRow;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraEditors.SimpleButton btnTaskRefresh;
        private Caltevan.Windows.Forms.ActionList actionList1;
        private Caltevan.Windows.Forms.Action actTaskRefresh;
        private Caltevan.XtraEditors.RepositoryItemInputEdit repositoryItemInputEdit1_Copy;
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repositoryItemImageComboBoxEx1_Copy;
        private Caltevan.XtraEditors.RepositoryItemInputEdit repositoryItemInputEdit1_Copy_Copy;
        private DevExpress.XtraEditors.SimpleButton btnTaskScheduler;
        private Caltevan.Windows.Forms.Action actTaskScheduler;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow TaskDomainUserRow;
        private Caltevan.XtraEditors.RepositoryItemInputEdit repositoryItemInputEdit2;
        private Caltevan.Windows.Forms.Action actTaskExecute;
        private DevExpress.XtraEditors.SimpleButton btnTaskExecute;
        private System.Windows.Forms.BindingSource scmn9004FKCode2AutoBindingSource1;
        private Caltevan.XtraEditors.RepositoryItemButtonInputEdit repositoryItemButtonInputEdit2_Copy;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit repositoryItemButtonInputEdit3;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow TaskLogFileRow;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow TaskEMailCodeRow;

        public TaskSchedulerForm()
        {
            InitializeComponent();

            vertGrid.RowHeaderWidth = 50;

            // エディターボタンのスケーリング
            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, this.components);

            // The action and trigger rows open modal dialogs from their editor buttons instead of
            // accepting typed text.
            this.repositoryItemButtonInputEdit1.ButtonClick += new ButtonPressedEventHandler(AddNewTask);
            this.repositoryItemButtonInputEdit1_Copy.ButtonClick += new ButtonPressedEventHandler(AddNewTriggers);
            // The log file row gets a save-file picker.
            this.repositoryItemButtonInputEdit2_Copy.ButtonPressed += new ButtonPressedEventHandler(repositoryItemButtonInputEdit2_Copy_ButtonPressed);
            vertGrid.GotFocus += new EventHandler(vertGrid_GotFocus);
            // For the task-name row only: once the edited row has a task ID (a registered task),
            // the read-only editor and Info colour are used; a new task gets the editable
            // repositoryItemInputEdit2 on a Window background.
            vertGrid.CustomRecordCellEdit += (e, s) =>
                {
                    if (wsTaskTable2.Count == 0)
                        return;
                    if (s.Row.Properties.FieldName == wsTaskTable2.ColTaskName.ColumnName)
                    {
                        if (Field.HasValue(wsTaskTable2[0].ValTaskID))
                        {
                            s.RepositoryItem = this.repositoryItemInputEdit1_Copy_Copy;
                            s.Row.Appearance.BackColor = SystemColors.Info;
                        }
                        else
                        {
                            s.RepositoryItem = this.repositoryItemInputEdit2;
                            s.Row.Appearance.BackColor = SystemColors.Window;
                        }
                    }
                };
        }

        protected override void OnLoad(EventArgs e)
        {
            // Detail rules are set before base.OnLoad runs.
            this.SetDetailRules(this.codeRules);
            this.SplitProportion = 0.6f;

            base.OnLoad(e);

            // dsCode is replaced with the shared static data set, so the designer binding sources
            // must be rebound to it on the next line.
            dsCode = StaticDataSet.Code;

            DataBinding.RebindBindingSource(this.components, this.dsCode);

            Utility.FillEnumComboBox<TaskState>(this.repositoryItemImageComboBoxEx2, true);

            this.EnableActions = true;

            // メールテンプレートコードフィルター設定
            string loginUser = UserCredDataSetRules.UserInit(StaticDataSet.UserCred).Replace("@", "@@");
            // Shows e-mail templates that belong to the login user or have template type 0. Each
            // "@" in the user name is doubled before the name is placed inside single quotes.
            this.scmn9004FKCode2AutoBindingSource1.Filter = dsCode.EMailTemplateTable.ColUserName.ColumnName + "='" + loginUser + "' or " + dsCode.EMailTemplateTable.ColTemplateType + "=" + 0;

            this.ShowMaxSearch = false;
            actSeekAll.Visible = false;

            // Repeat (RepeatData) is offered; seek-all and undo are hidden.
            actRepeat.Visible = true;
            actUndo.Visible = false;

            // Starts the editor on a blank new task before the list is loaded; Refresh(false)
            // loads without an info message.
            ClearData();

            Refresh(false);
        }

        protected override void OnClosed(EventArgs e)
        {
            // Releases the scheduler objects of the task still open in the editor.
            Dispose(ref m_Task, ref m_Definition);
            base.OnClosed(e);
        }

        /// <summary>指定したタスクの一覧を再表示</summary>
        private void LoadTask(long findId)
        {
            // 現在フォーカス行を保持しておく
            int handle = ((this.gridView.FocusedRowHandle) >= 0)
                                ? this.gridView.FocusedRowHandle
                                : 0;

            // The list is rebuilt from scratch each time; the focus handle was saved above so it
            // can be restored afterwards.
            wsTaskTable1.Clear();

            // 全タスクを対象
            foreach (Task t in FindFolder(ts).Tasks)
            {
                // Only the first ExecAction whose path contains the console program name
                // (case-insensitive) produces a row; the break at the end keeps one row per task
                // even when it has several console actions, and tasks without one are skipped.
                foreach (Microsoft.Win32.TaskScheduler.Action a in t.Definition.Actions)
                {
                    // Task Consoleのみ対象
                    ExecAction exec = a as ExecAction;
                    if (exec == null
                        || exec.Path.IndexOf(taskExecExeName, StringComparison.OrdinalIgnoreCase) < 0)
                        continue;

                    WindowTaskTableRow row = wsTaskTable1.NewRow();
                    // Registration-time ticks serve as the row key; FindTask and FindRowByTaskId
                    // match on this value after every reload.
                    row.ValTaskID = t.GetLastRegistrationTime().Ticks;
                    row.ValTaskName = t.Name;
                    row.ValTaskPath = exec.Path;
                    // Summarises every action of the task, not only the console action that
                    // qualified it.
                    row.ValTaskActionText = ConvertToTaskActionText(t.Definition.Actions);
                    row.ValTaskDescr = t.Definition.RegistrationInfo.Description;
                    row.ValTaskTriggerText = ConvertToTaskTriggerText(t.Definition.Triggers);
                    // ログファイル情報も取っておく
                    CalviTix.LoggingSubOptions option = ConvertToLogConfig(t.Definition.Actions);
                    // Log file and e-mail code stay empty when no console action parses to logging
                    // sub-options; a parse failure throws out of LoadTask to the caller's catch.
                    if (option != null)
                    {
                        row.ValTaskLogFile = option.Logfile;
                        row.ValTaskEMailCode = option.EMailCode;
                    }

                    row.ValTaskFolder = t.Folder.Path;
                    row.ValTaskDomainUser = t.Definition.Principal.UserId;
                    // Scheduler times equal to DateTime.MinValue are stored as DBNull, so a task
                    // that never ran shows an empty cell.
                    row.ValLastRunTime = Nullable(t.LastRunTime);
                    row.ValNextRunTime = Nullable(t.NextRunTime);
                    // Collapses the raw result into the small set of codes the result combo shows.
                    row.ValTaskLastResult = ConvertLastResult(t.LastTaskResult, t.State, t.LastRunTime);
                    row.ValTaskEnabled = t.Enabled;
                    row.ValTaskState = t.State;

                    wsTaskTable1.AddRow(row);

                    break;
                }
            }

            (this.gridView as DevExpress.XtraGrid.Views.Base.BaseView).RefreshData();
            this.gridView.BestFitColumns();

            // 登録処理の前にタスクリストを表示した場合、
            // 最終登録したデータの行ではなく、最上行が選択された状態となってしまうので
            // これを防いであげる。
            // ついでに、行番号が存在しない場合の処理も行っておく。
            int row2 = (findId > 0L)
                        ? FindRowByTaskId(findId)
                        : handle;
            // findId 0 restores the previously focused handle; an ID that is not found gives -1,
            // which falls back to the top row, as does an empty list.
            if (row2 < 0)
                row2 = 0;
            this.gridView.FocusedRowHandle = row2;
        }
        /// <summary>タスク一覧の再表示</summary>
        private void Refresh(bool findGrid)
        {
            // The list is reloaded inside try so a scheduler or parse failure becomes an error
            // message; findGrid only decides whether a success message is shown.
            try
            {
                ShowMessage();

                Cursor.Current = Cursors.WaitCursor;

                // タスクの一覧を取得し、データを設定する
                LoadTask(0L);

                if (findGrid == true)
                    ShowMessage(PanelMessageType.Info, Strings.TASKLISTREFRESHED);
            }
            catch (Exception ex)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.GETERROR, ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Linear scan of the system-code folder by registration ticks; returns null when nothing
        /// matches. GetData and Execute dereference the result directly, so a vanished task ends in
        /// their catch blocks.
        /// </summary>
        private Task FindTask(long TaskId)
        {
            foreach (Task t in FindFolder(ts).Tasks)
            {
                if (TaskId == t.GetLastRegistrationTime().Ticks)
                    return t;
            }
            return null;
        }
        /// <summary>
        /// Returns the grid row handle, from 0 to RowCount-1, whose task ID equals taskId, or -1 if
        /// none does.
        /// </summary>
        private int FindRowByTaskId(long taskId)
        {
            int find = -1;
            for (int i = 0; i < this.gridView.RowCount; i++)
            {
                WindowTaskTableRow row = this.gridView.GetDataRow(i) as WindowTaskTableRow;
                if (row != null && (row.ValTaskID).Equals(taskId))
                {
                    find = i;
                    break;
                }
            }
            return find;
        }

        /// <summary>
        /// Builds a ";"-terminated list: for console actions the first word of the arguments, for
        /// other exec actions the program file name without extension. Example: console "Export -a
        /// b" and "C:\tools\backup.exe" give "Export;backup;". Non-exec actions add nothing, and an
        /// empty collection gives "".
        /// </summary>
        private string ConvertToTaskActionText(Microsoft.Win32.TaskScheduler.ActionCollection col)
        {
            string ret = string.Empty;
            foreach (Microsoft.Win32.TaskScheduler.Action a in col)
            {
                ExecAction exec = a as ExecAction;
                if (exec != null)
                {
                    if (exec.Path.IndexOf(taskExecExeName, StringComparison.OrdinalIgnoreCase) >= 0)
                        ret += exec.Arguments.FirstWord() + ";";
                    else
                        ret += System.IO.Path.GetFileNameWithoutExtension(exec.Path) + ";";
                }
            }
            return ret;
        }
        /// <summary>
        /// One enum name per trigger, each followed by ";". Example: a daily and a logon trigger
        /// give "Daily;Logon;".
        /// </summary>
        private string ConvertToTaskTriggerText(Microsoft.Win32.TaskScheduler.TriggerCollection col)
        {
            string ret = string.Empty;
            foreach (Trigger trg in col)
            {
                ret += Enum.GetName(typeof(TaskTriggerType), trg.TriggerType) + ";";
            }
            return ret;
        }
        /// <summary>
        /// Parses each console action's arguments as a verb with sub-options and returns the first
        /// sub-option object that is LoggingSubOptions, or null if there is none. The failure
        /// callback throws ArgumentException, so one unparsable console action aborts the whole
        /// caller.
        /// </summary>
        private CalviTix.LoggingSubOptions ConvertToLogConfig(Microsoft.Win32.TaskScheduler.ActionCollection col)
        {
            CalviTix.LoggingSubOptions option = null;
            foreach (Microsoft.Win32.TaskScheduler.Action a in col)
            {
                ExecAction exec = a as ExecAction;
                if (exec != null
                    && exec.Path.IndexOf(taskExecExeName, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    CalviTix.VerbOptions consoleOptions = new CalviTix.VerbOptions();
                    // Parsing ignores case and writes help text to standard error.
                    CommandLine.Parser parser = new CommandLine.Parser((ps =>
                    {
                        ps.HelpWriter = Console.Error;
                        ps.CaseSensitive = false;
                    }));
                    object parseParam = null;
                    // The verb callback only captures the parsed sub-option object; the type test
                    // below decides whether it counts.
                    parser.ParseArgumentsStrict(exec.Arguments.SplitArguments(), consoleOptions,
                                                (verb, subOption) => { parseParam = subOption; },
                                                () => { throw new ArgumentException(Strings.TASKCONSOPTERROR, exec.Arguments); });
                    option = parseParam as CalviTix.LoggingSubOptions;
                    if (option != null)
                        break;
                }
            }
            return option;
        }
        /// <summary>
        /// Disabled gives 4 and running gives 3 whatever the raw result is. Otherwise: raw 1 with
        /// no last run gives 2, raw below -3 gives -3, any other non-zero gives 1, and 0 stays 0.
        /// Examples: Ready with -5 gives -3; Ready with -2 gives 1, because -1 to -3 are not below
        /// -3.
        /// </summary>
        private int ConvertLastResult(int lastResult, Microsoft.Win32.TaskScheduler.TaskState state, DateTime lastRun)
        {
            // 無効・実行中の場合は優先的にセットする
            if (state == TaskState.Disabled)
                lastResult = 4;
            else if (state == TaskState.Running)
                lastResult = 3;
            // 実行履歴がない場合は履歴なしをセットする
            else if (lastResult == 1 && lastRun == DateTime.MinValue)
                lastResult = 2;
            // スケジューラサービスに登録されていない、等、マイナス値が返却されてきた場合
            else if (lastResult < -3)
                lastResult = -3;
            // その他のエラー
            else if (lastResult != 0)
                lastResult = 1;
            return lastResult;
        }
        /// <summary>
        /// Maps the scheduler's "never" value, DateTime.MinValue, to DBNull; any other time is
        /// returned boxed.
        /// </summary>
        private object Nullable(DateTime field)
        {
            if (field == DateTime.MinValue)
                return DBNull.Value;
            return field;
        }

        /// <summary>
        /// Resets the editor to a new, unregistered task: one row with the current domain user and
        /// enabled = true. AcceptChanges marks that row unchanged, so the defaults do not count as
        /// an edit.
        /// </summary>
        protected override void ClearData()
        {
            ShowMessage();

            wsTaskTable2.Clear();
            WindowTaskTableRow row = wsTaskTable2.NewRow();
            row.ValTaskDomainUser = this.CreateDomainUser();
            row.ValTaskEnabled = true;
            wsTaskTable2.AddRow(row);
            row.AcceptChanges();

            // Disposing nulls m_Task, which keeps the create path of StoreData selected until a
            // task is loaded.
            Dispose(ref m_Task, ref m_Definition);

            this.m_Definition = ts.NewTask();
            EditControl();
        }

        /// <summary>
        /// The dt argument is not used. A registered task is reloaded from its list row, and a new
        /// task is reset to defaults. If the list no longer has the row, the editor is left as it
        /// is.
        /// </summary>
        public override void RejectChanges(DataTable dt)
        {
            if (wsTaskTable2.Count == 0)
                return;

            WindowTaskTableRow row = wsTaskTable2[0];
            if (Field.HasValue(row.ValTaskID))
            {
                int selectRow = FindRowByTaskId(System.Convert.ToInt64(row.ValTaskID));
                if (selectRow < 0)
                    return;
                DataRow metaData = this.gridView.GetDataRow(selectRow);
                if (metaData == null)
                    return;
                GetData(metaData);
            }
            else
            {
                ClearData();
            }

        }

        /// <summary>
        /// Order matters: the scheduler objects are replaced only after the row copy, and
        /// ParseToTriggerCondition runs before the action text is rebuilt, so the editor shows the
        /// expanded per-line actions while the list still shows the single entry action.
        /// </summary>
        protected override void GetData(DataRow rw)
        {
            try
            {
                ShowMessage();

                wsTaskTable2.Clear();

                WindowTaskTableRow row = wsTaskTable2.NewRow();
                // Both tables are WindowTaskTable, so the item array copies column for column.
                row.ItemArray = rw.ItemArray;
                wsTaskTable2.AddRow(row);
                wsTaskTable2.AcceptChanges();

                Dispose(ref m_Task, ref m_Definition);

                this.m_Task = FindTask(System.Convert.ToInt64(row.ValTaskID));
                this.m_Definition = m_Task.Definition;

                ParseToTriggerCondition(m_Definition.Actions);
                row.ValTaskActionText = ConvertToTaskActionText(m_Definition.Actions);

                // Focusing the grid triggers vertGrid_GotFocus, which moves off the name row of a
                // registered task.
                this.vertGrid.Focus();

                EditControl();
            }
            catch (Exception ex)
            {
                // On failure both scheduler fields are disposed and nulled, leaving no partly
                // loaded task.
                Dispose(ref m_Task, ref m_Definition);
                this.ShowMessage(PanelMessageType.Error, Strings.GETERROR, ex.ToString());
            }
        }

        /// <summary>
        /// Returns true only after the task is registered and the list reloaded. Validation runs
        /// first and leaves column errors on the row.
        /// </summary>
        protected override bool StoreData()
        {
            ShowMessage();

            if (Validation() == false)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.DATAERROR);
                return false;
            }

            if (wsTaskTable2.Count == 0)
                return false;

            try
            {
                ShowMessage(PanelMessageType.Info, Strings.STOREWAIT);
                Cursor.Current = Cursors.WaitCursor;

                WindowTaskTableRow row = wsTaskTable2[0];
                // Leading and trailing backslashes and dots are removed from the name before it is
                // stored or used as a file name.
                row.ValTaskName = RemoveFolderMark(Field.ToString(row.ValTaskName));
                m_Definition.RegistrationInfo.Description = Field.ToString(row.ValTaskDescr);
                m_Definition.Settings.Enabled = System.Convert.ToBoolean(row.ValTaskEnabled);
                // 複数のTask Consoleアクションは1つにまとめる
                MixLogParam(Field.ToString(row.ValTaskName), m_Definition.Actions);

                // Task Consoleの引数を設定
                foreach (Microsoft.Win32.TaskScheduler.Action a in m_Definition.Actions)
                {
                    ExecAction exec = a as ExecAction;
                    AdjustToTaskConsole(exec, row);
                }

                // The definition is checked before anything is written to the scheduler; its
                // InvalidOperationException is reported as a data error below.
                m_Definition.Validate(true);

                // Update
                if (m_Task != null)
                {
                    // An existing task is re-registered under its own name and folder.
                    m_Task.RegisterChanges();
                }
                // Create
                else
                {
                    // New tasks run with limited rights, under the interactive token of the
                    // current Windows user.
                    m_Definition.Principal.RunLevel = TaskRunLevel.LUA;
                    m_Definition.Principal.LogonType = TaskLogonType.InteractiveToken;
                    m_Definition.Principal.UserId = this.CreateDomainUser();

                    // Registered in the system-code folder; the returned task's definition
                    // replaces the edited one so later edits apply to the registered copy.
                    m_Task = FindFolder(ts).RegisterTaskDefinition(Field.ToString(row.ValTaskName), m_Definition);
                    m_Definition = m_Task.Definition;
                }

                // 指行番号を探索できるのは、所属ファルダがシステムコードで固定されているから
                // 将来、異なるフォルダで運用となったら、変更後の行番号を探す方法を変更する必要あり
                row.ValTaskID = m_Task.GetLastRegistrationTime().Ticks;
                // Run times, result, enabled flag and state are refreshed from the registered task
                // before the list reload.
                row.ValLastRunTime = Nullable(m_Task.LastRunTime);
                row.ValNextRunTime = Nullable(m_Task.NextRunTime);
                row.ValTaskLastResult = ConvertLastResult(m_Task.LastTaskResult, m_Task.State, m_Task.LastRunTime);
                row.ValTaskEnabled = m_Task.Enabled;
                row.ValTaskState = m_Task.State;

                row.AcceptChanges();

                // Reloading with the new registration ticks puts the focus on the task just
                // stored.
                LoadTask(System.Convert.ToInt64(row.ValTaskID));

                ShowMessage(PanelMessageType.Info, Strings.STOREOK);

                return true;
            }
            catch (InvalidOperationException x)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.DATAERROR, x.ToString());
                return false;
            }
            catch (UnauthorizedAccessException x)
            {
                // Access denied gets its own message, formatted with the system code.
                this.ShowMessage(PanelMessageType.Error, Strings.TASKCONSSTOREERRORFormat(SysConfig.Value.SystemCode), x.ToString());
                return false;
            }
            catch (Exception ex)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.STOREERROR, ex.ToString());
                return false;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Only a registered task can be deleted, and only after confirmation. The editor is then
        /// reset and the list reloaded with focus on the top row.
        /// </summary>
        protected override bool DeleteData()
        {
            if (m_Task == null)
                return false;

            ShowMessage();
            if (ConfirmDelete() == false)
                return false;

            try
            {
                ShowMessage(PanelMessageType.Info, Strings.DELETEWAIT);
                Cursor.Current = Cursors.WaitCursor;

                // The false argument means a task that is already gone raises no error.
                m_Task.Folder.DeleteTask(m_Task.Name, false);

                ClearData();
                LoadTask(0L);

                ShowMessage(PanelMessageType.Info, Strings.DELETEOK);

                return true;
            }
            catch (UnauthorizedAccessException)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.TASKCONSDELETEERRORFormat(SysConfig.Value.SystemCode));
                return false;
            }
            catch (Exception ex)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.DELETEERROR, ex.ToString());
                return false;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        protected override bool AllowDelete()
        {
            // Needs both the delete role for this form and a loaded task.
            return UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.Delete) && m_Task != null;
        }

        /// <summary>入力チェック</summary>
        private bool Validation()
        {
            if (wsTaskTable2.Count == 0)
                return false;

            WindowTaskTableRow row = wsTaskTable2[0];
            // Errors from an earlier attempt are cleared first, so only current problems are
            // flagged.
            row.ClearErrors();

            // Name, action text, trigger text and user are required; each missing one gets the
            // standard missing-value text on its column.
            if (!Field.HasValue(row.ValTaskName))
                row.SetColumnError(row.Table.ColTaskName, DataTableRules.ValueMissingText());

            if (!Field.HasValue(row.ValTaskActionText))
                row.SetColumnError(row.Table.ColTaskActionText, DataTableRules.ValueMissingText());

            if (!Field.HasValue(row.ValTaskTriggerText))
                row.SetColumnError(row.Table.ColTaskTriggerText, DataTableRules.ValueMissingText());

            if (!Field.HasValue(row.ValTaskDomainUser))
                row.SetColumnError(row.Table.ColTaskDomainUser, DataTableRules.ValueMissingText());

            // A missing enabled flag is defaulted to true instead of being reported.
            if (!Field.HasValue(row.ValTaskEnabled))
                row.ValTaskEnabled = true;

            return !row.HasErrors;
        }
        /// <summary>
        /// Finds the first console action whose verb is the logging verb, reads the CSV named after
        /// the file-name option, and replaces that action, in its place, with one console action per
        /// CSV line; other actions are kept. If no such action exists, nothing changes.
        /// </summary>
        private void ParseToTriggerCondition(Microsoft.Win32.TaskScheduler.ActionCollection col)
        {
            string file = null;
            ExecAction entry = null;
            foreach (Microsoft.Win32.TaskScheduler.Action a in col)
            {
                ExecAction exec = a as ExecAction;
                if (exec != null
                    && exec.Path.IndexOf(taskExecExeName, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    if (exec.Arguments.FirstWord() == CalviTix.LoggingSubOptions.VerbName)
                    {
                        file = exec.Arguments;
                        entry = exec;
                        break;
                    }
                }
            }
            if (file == null)
                return;

            string triggerFileName = null;
            {
                List<string> param = file.SplitArguments().ToList();
                // The file name is the token right after the option key. Example: tokens [verb,
                // key, "D:\data\Job.csv"] give index 1 and the file name at index 2.
                int detect = param.FindIndex(s => s == CalviTix.CSVOptions.FileName);
                if (detect >= 0)
                    triggerFileName = param[detect + 1];
            }
            if (triggerFileName == null)
                return;

            // Each line of the file becomes the full argument string of one new console action; an
            // empty file removes the entry action and adds nothing.
            string[] lines = System.IO.File.ReadAllLines(triggerFileName);
            // The entry action is removed only after the file has been read, so a read failure
            // leaves the actions as they were.
            int at = col.IndexOf(entry);
            col.RemoveAt(at);
            foreach (string line in lines)
            {
                ExecAction exec = new ExecAction();
                exec.Path = taskExecExeName;
                exec.Arguments = line;
                exec.WorkingDirectory = System.IO.Path.GetDirectoryName( System.Windows.Forms.Application.ExecutablePath );
                // Incrementing the index keeps the new actions in file order at the entry's old
                // position. Example: [A, entry, B] with two lines becomes [A, L1, L2, B].
                col.Insert(at++, exec);
            }
        }

        // Task Consoleのアクションが複数ある場合は、引数をCSVファイルに書き出し、
        // そのファイルを読み込む1つのアクションに置き換える
        private void MixLogParam(string taskName, Microsoft.Win32.TaskScheduler.ActionCollection col)
        {
            List<ExecAction> log = new List<ExecAction>();
            foreach (Microsoft.Win32.TaskScheduler.Action a in col)
            {
                ExecAction exec = a as ExecAction;
                if (exec != null
                    && exec.Path.IndexOf(taskExecExeName, StringComparison.OrdinalIgnoreCase) >= 0)
                    log.Add(exec);
            }
            // With zero or one console action, the arguments stay inline and no file is written.
            if (log.Count <= 1)
                return;

            string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // The file goes under the common application data folder, then company code, then
            // system code.
            path = System.IO.Path.Combine(path, SysConfig.Value.CompanyCode);
            path = System.IO.Path.Combine(path, SysConfig.Value.SystemCode);
            if (!System.IO.Directory.Exists(path))
                System.IO.Directory.CreateDirectory(path);

            // Characters that are invalid in a file name become "_". Example: task "Job:1" writes
            // "Job_1.csv".
            string file = taskName + ".csv";
            foreach (char ch in System.IO.Path.GetInvalidFileNameChars())
                file = file.Replace(ch, '_');  
            string fullPath = System.IO.Path.Combine(path, file);

            // The file is overwritten, one argument string per line, in action order.
            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(fullPath, false))
            {
                foreach (ExecAction exec in log)
                    writer.Write(exec.Arguments + Environment.NewLine);
            }

            // Only the console actions are replaced; the entry action takes the place of the first
            // one, so the other actions are kept in their order.
            int at = col.IndexOf(log[0]);
            foreach (ExecAction exec in log)
                col.Remove(exec);
            ExecAction entryRoot = new ExecAction();
            entryRoot.Path = taskExecExeName;
            // The entry action runs the file as a TaskFile verb; ParseToTriggerCondition reads the
            // file name back after its option key.
            entryRoot.Arguments = new[] { CalviTix.LoggingSubOptions.VerbName, CalviTix.CSVOptions.FileName, fullPath }.JoinArguments();
            entryRoot.WorkingDirectory = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            col.Insert(at, entryRoot);
        }

        /// <summary>
        /// Only an action whose path contains the console program name is touched; null and other
        /// actions pass through. The task name, log file and e-mail code are written as option
        /// values, and empty values leave the existing tokens alone.
        /// </summary>
        private void AdjustToTaskConsole(ExecAction row, WindowTaskTableRow sec)
        {
            if (row != null && row.Path.IndexOf(taskExecExeName, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                List<string> edited = row.Arguments.SplitArguments().ToList();
                ResetParam(edited, CalviTix.LoggingSubOptions.FileName, Field.ToString(sec.ValTaskName));
                ResetParam(edited, CalviTix.SecretOptions.FileName, Field.ToString(sec.ValTaskLogFile));
                ResetParam(edited, CalviTix.DefaultRewardTypeOptions.FileName, Field.ToString(sec.ValTaskEMailCode));
                string[] param = edited.ToArray();

                // 対応したタスクコンソールに変更
                row.Arguments = param.JoinArguments();
            }
        }
        // パラメータセット用
        private void ResetParam(List<string> edited, string key, string text)
        {
            if (string.IsNullOrEmpty(text))
                return;

            int detect = edited.FindIndex(s => s == key);
            if (detect >= 0)
            {
                edited[detect + 1] = text;
            }
            else
            {
                edited.Add(key);
                edited.Add(text);
            }
        }
        // 引数からタスク名の指定を削除する
        private void RemoveParam(ExecAction row, string taskName)
        {
            if (row != null && row.Path.IndexOf(taskExecExeName, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                row.Arguments = row.Arguments.Replace(" " + taskName + " --separative", string.Empty);
            }
        }

        /// <summary>入力内容を複写して新規登録の状態にする</summary>
        protected override void RepeatData()
        {
            if (wsTaskTable2.Count == 0)
                return;

            this.vertGrid.CloseEditor();

            try
            {
                object[] metaData = wsTaskTable2[0].ItemArray;

                Microsoft.Win32.TaskScheduler.Action[] act = (m_Definition.Actions.Count > 0) ? m_Definition.Actions.ToArray() : null;
                Trigger[] trg = (m_Definition.Triggers.Count > 0) ? m_Definition.Triggers.ToArray() : null;

                ClearData();

                wsTaskTable2[0].ItemArray = metaData;
                WindowTaskTableRow row = wsTaskTable2[0];

                // The name is read before it is cleared, because RemoveParam needs it.
                string editTaskName = RemoveFolderMark(Field.ToString(row.ValTaskName));

                // ID, name and runtime fields are cleared, so the name editor becomes editable
                // again and Validation requires a new name; description, user, log and e-mail
                // values are kept.
                row.ValTaskID = System.Convert.DBNull;
                row.ValTaskName = System.Convert.DBNull;
                row.ValLastRunTime = System.Convert.DBNull;
                row.ValNextRunTime = System.Convert.DBNull;
                row.ValTaskLastResult = System.Convert.DBNull;
                row.ValTaskState = System.Convert.DBNull;

                if (act != null)
                {
                    foreach (Microsoft.Win32.TaskScheduler.Action a in act)
                    {
                        ExecAction exec = a as ExecAction;
                        RemoveParam(exec, editTaskName);

                        m_Definition.Actions.Add(a);
                    }
                }

                if (trg != null)
                {
                    foreach (Trigger t in trg)
                    {
                        m_Definition.Triggers.Add(t);
                    }
                }

                EditControl();

                ShowMessage(PanelMessageType.Info, Strings.REPEATOK);
            }
            catch (Exception ex)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.REPEATERROR, ex.ToString());
            }
        }

        #region Operate Task

        /// <summary>
        /// Runs the task on the focused list row, then reloads the list with focus kept on it. The
        /// early returns still pass through finally, so the cursor is reset.
        /// </summary>
        private void Execute()
        {
            try
            {
                ShowMessage();

                Cursor.Current = Cursors.WaitCursor;

                int row = this.gridView.FocusedRowHandle;
                if (row < 0)
                    return;

                WindowTaskTableRow metaData = this.gridView.GetDataRow(row) as WindowTaskTableRow;
                if (metaData == null)
                    return;

                this.FindTask(System.Convert.ToInt64(metaData.ValTaskID)).Run();

                LoadTask(System.Convert.ToInt64(metaData.ValTaskID));

                ShowMessage(PanelMessageType.Info, Strings.TASKREFRESH);
            }
            catch (Exception ex)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.TASKERROR, ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region MicrosoftTaskSchedulerPatch
        /// <summary>
        /// Disposes and nulls the caller's fields through ref, so a second call does nothing; it is
        /// called before every replacement of m_Task and m_Definition.
        /// </summary>
        private void Dispose(ref Task t, ref TaskDefinition d)
        {
            if (t != null)
            {
                t.Dispose();
                t = null;
            }
            if (d != null)
            {
                d.Dispose();
                d = null;
            }
        }
        #endregion

        /// <summary>指定したタスク格納ファルダを取得する</summary>
        /// <returns>タスク格納ファルダ</returns>
        private TaskFolder FindFolder(TaskService s)
        {
            // Looks for a root subfolder named after the system code and creates it when missing;
            // every listing, lookup and registration goes through here.
            TaskFolder f = s.RootFolder.SubFolders.FirstOrDefault(p => p.Name == SysConfig.Value.SystemCode);
            return (f != null)
                        ? f
                        : s.RootFolder.CreateFolder(SysConfig.Value.SystemCode, null, false);
        }

        #region プロパティ項目の制御

        /// <summary>
        /// Builds the summary text from the name, then the action and trigger lists as bullet lines
        /// without the final ";". Example: "Job", "Export;" and "Daily;" give "Job", "• Export", "•
        /// Daily" on three lines. An empty trigger list leaves a trailing line break, because only
        /// the final bullet and spaces are trimmed.
        /// </summary>
        private void EditControl()
        {
            // タスクの概要テキストを表示します。
            WindowTaskTableRow row = wsTaskTable2[0];

            if (row == null)
            {
                return;
            }
            try
            {
                string mixed = string.Format("{0}" + Environment.NewLine + "• {1}" + Environment.NewLine + "• {2}",
                                        Field.ToString(row.ValTaskName),
                                        Field.ToString(row.ValTaskActionText).TrimEnd(';'),
                                        Field.ToString(row.ValTaskTriggerText).TrimEnd(';')).TrimEnd('•', ' ');
                editFullText.EditValue = mixed;
            }
            catch
            {
                // Any formatting failure leaves the summary empty.
                editFullText.EditValue = null;
            }
        }

        private string RemoveFolderMark(string input)
        {
            // Example: "\\Backup.Job." becomes "Backup.Job"; separators inside the name are kept.
            return input.Trim('\\', '.');
        }

        private string CreateDomainUser()
        {
            // Returns the "<domain>\<user>" form of the current Windows user, used as the default
            // user and as the principal of new tasks.
            return Environment.UserDomainName + "\\" + Environment.UserName;
        }

        #endregion Updating Items

        #region ActionListHandler

        /// <summary>
        /// 実行ボタンのActionListハンドラー
        /// </summary>
        private void Execute_Click(object sender, EventArgs e)
        {
            Execute();
        }


        #endregion

        #region Locate Events
        private void vertGrid_GotFocus(object sender, EventArgs e)
        {
            // For a registered task, focus that lands on the name row is moved to the next row,
            // because the name cannot be edited.
            if (wsTaskTable2.Count == 0)
                return;

            // 登録済みタスクの場合、タスク名の行をスキップする
            if (this.vertGrid.FocusedRow != null
                    && this.vertGrid.FocusedRow == this.TaskNameRow
                    && Field.HasValue(wsTaskTable2[0].ValTaskID))
                this.vertGrid.FocusNext();
        }
        #endregion
        
        // 実行処理の編集
        private void AddNewTask(object sender, EventArgs e)
        {
            // The dialog edits m_Definition.Actions in place, so a copy is taken first. Any result
            // other than Yes restores it, but a copy exists only when there were actions before.
            if (wsTaskTable2.Count == 0)
                return;

            // 実行処理のアクションを編集
            Microsoft.Win32.TaskScheduler.Action[] storeAction = null;
            if (m_Definition.Actions.Count > 0)
                storeAction = m_Definition.Actions.ToArray();

            using (ActionListForm dialog = new ActionListForm())
            {
                dialog.Actions = m_Definition.Actions;
                if (dialog.ShowDialog(this) == DialogResult.Yes)
                {
                    // Only on Yes is the action text recomputed and the grid and summary
                    // refreshed.
                    wsTaskTable2[0].ValTaskActionText = ConvertToTaskActionText(m_Definition.Actions);

                    this.vertGrid.CloseEditor();
                    vertGrid.RefreshDataSource();
                    EditControl();
                }
                // キャンセル時は編集前のアクションに戻す
                else
                {
                    if (storeAction != null)
                    {
                        m_Definition.Actions.Clear();
                        foreach (Microsoft.Win32.TaskScheduler.Action a in storeAction)
                            m_Definition.Actions.Add(a);
                    }
                }
            }
        }
        // トリガ条件の編集
        private void AddNewTriggers(object sender, EventArgs e)
        {
            // Same pattern as AddNewTask for the trigger collection: edit in place, and restore
            // the copy unless the result is Yes.
            if (wsTaskTable2.Count == 0)
                return;

            // 実行処理のトリガーを編集
            Trigger[] storeTriger = null;
            if (m_Definition.Triggers.Count > 0)
                storeTriger = m_Definition.Triggers.ToArray();

            using (TriggerListForm dialog = new TriggerListForm())
            {
                dialog.Triggers = m_Definition.Triggers;
                if (dialog.ShowDialog(this) == DialogResult.Yes)
                {
                    wsTaskTable2[0].ValTaskTriggerText = ConvertToTaskTriggerText(m_Definition.Triggers);

                    this.vertGrid.CloseEditor();
                    vertGrid.RefreshDataSource();
                    EditControl();
                }
                else
                {
                    if (storeTriger != null)
                    {
                        m_Definition.Triggers.Clear();
                        foreach (Trigger t in storeTriger)
                            m_Definition.Triggers.Add(t);
                    }
                }
            }
        }

        /// <summary>
        /// Lets the user pick a .csv path for the log file row. The dialog only chooses a name, and
        /// OverwritePrompt is off, so an existing file gives no prompt. Cancel leaves the value
        /// unchanged.
        /// </summary>
        private void repositoryItemButtonInputEdit2_Copy_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            Caltevan.XtraEditors.ButtonInputEdit edt = sender as Caltevan.XtraEditors.ButtonInputEdit;
            if (edt == null)
                return;

            using (SaveFileDialog f = new SaveFileDialog())
            {
                f.Title = "作業設定ファイルの保存ファイル名を編集します。";
                f.FileName = Field.ToString(edt.EditValue);
                f.AddExtension = true;
                f.DefaultExt = ".csv";
                f.Filter = "クライアント情報設定ファイル(.csv)|*.csv";

                f.CheckPathExists = true;
                f.RestoreDirectory = true;
                f.OverwritePrompt = false;
                if (f.ShowDialog(this) != DialogResult.OK)
                    return;

                edt.EditValue = f.FileName;
            }
        }
        // 更新
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            Refresh(true);
        }

        private void btnExplorer_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the Windows Task Scheduler console; a failure to start is shown as an info
                // message.
                Process.Start("taskschd.msc");
            }
            catch (Exception ex)
            {
                this.ShowMessage(PanelMessageType.Info, Strings.PROCESSERROR, ex.ToString());
            }

        }

        /// <summary>
        /// The execute action is enabled only while a list row has focus.
        /// </summary>
        private void actExec_ActionUpdate(object sender, EventArgs e)
        {
            Caltevan.Windows.Forms.Action a = (Caltevan.Windows.Forms.Action)sender;
            bool selected = this.gridView.FocusedRowHandle >= 0;
            a.Enabled = selected;
        }

        /// <summary>
        /// Also disposes the TaskService and nulls it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            if (disposing && ts != null)
            {
                ts.Dispose();
                ts = null;
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Binds the list grid to wsTaskTable1 and the editor grid to wsTaskTable2, keeps the list
        /// read-only with sorting, grouping and filtering off, and wires the refresh, scheduler
        /// console and execute actions to their buttons and handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskSchedulerForm));
            this.TaskLastResultCol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBoxEx1 = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.images = new DevExpress.Utils.ImageCollection(this.components);
            this.sCMN4999TaskTableBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.wsTaskTable1 = new Pellavo.Data.Common.WindowTaskTable();
            this.wsTaskTable2 = new Pellavo.Data.Common.WindowTaskTable();
            this.repositoryItemButtonInputEdit1 = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
            this.repositoryItemButtonInputEdit1_Copy = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
            this.repositoryItemInputEdit1 = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemImageComboBoxEx2 = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.TaskIDCol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TaskNameCol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TaskPathCol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TaskActionTextCol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TaskTriggerTextCol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TaskFolderCol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TaskLastRunCol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TaskNextRunCol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TaskEnabledCol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TaskStateCol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.persistentRepository1 = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.repositoryItemInputEdit1_Copy = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.repositoryItemImageComboBoxEx1_Copy = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.repositoryItemInputEdit1_Copy_Copy = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.repositoryItemInputEdit2 = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.repositoryItemButtonInputEdit2_Copy = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
            this.repositoryItemButtonInputEdit3 = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.scmn9004FKCode2AutoBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.TaskIDRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.TaskNameRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.TaskPathRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.TaskActionTextRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.TaskTriggerTextRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.TaskFolderRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.TaskDescrRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.TaskLastRunRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.TaskNextRunRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.TaskLastResultRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.TaskEnabledRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.TaskStateRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.btnTaskRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.actionList1 = new Caltevan.Windows.Forms.ActionList(this.components);
            this.actTaskRefresh = new Caltevan.Windows.Forms.Action(this.components);
            this.actTaskScheduler = new Caltevan.Windows.Forms.Action(this.components);
            this.actTaskExecute = new Caltevan.Windows.Forms.Action(this.components);
            this.btnTaskScheduler = new DevExpress.XtraEditors.SimpleButton();
            this.btnTaskExecute = new DevExpress.XtraEditors.SimpleButton();
            this.TaskDomainUserRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.TaskLogFileRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.TaskEMailCodeRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vertGrid)).BeginInit();
            this.pnlRightTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editFullText.Properties)).BeginInit();
            this.pnlRight.SuspendLayout();
            this.pnlDetail.SuspendLayout();
            this.headerPanel1.SuspendLayout();
            this.pnlTopRightL.SuspendLayout();
            this.headerPanel2.SuspendLayout();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxEx1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.images)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sCMN4999TaskTableBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wsTaskTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wsTaskTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonInputEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonInputEdit1_Copy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInputEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxEx2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInputEdit1_Copy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxEx1_Copy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInputEdit1_Copy_Copy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInputEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonInputEdit2_Copy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonInputEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scmn9004FKCode2AutoBindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSubHeading
            // 
            resources.ApplyResources(this.lblSubHeading, "lblSubHeading");
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.wsTaskTable1;
            this.gridControl.ExternalRepository = this.persistentRepository1;
            // 
            // gridView
            // 
            this.gridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.Empty.BackColor")));
            this.gridView.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.Empty.BackColor2")));
            this.gridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView.Appearance.Empty.GradientMode")));
            this.gridView.Appearance.Empty.Options.UseBackColor = true;
            this.gridView.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.GroupRow.BackColor")));
            this.gridView.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.GroupRow.BackColor2")));
            this.gridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView.Appearance.GroupRow.GradientMode")));
            this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.TaskIDCol,
            this.TaskNameCol,
            this.TaskPathCol,
            this.TaskActionTextCol,
            this.TaskTriggerTextCol,
            this.TaskFolderCol,
            this.TaskLastRunCol,
            this.TaskNextRunCol,
            this.TaskLastResultCol,
            this.TaskEnabledCol,
            this.TaskStateCol});
            this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsBehavior.ReadOnly = true;
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsCustomization.AllowSort = false;
            this.gridView.OptionsDetail.EnableMasterViewMode = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView.OptionsNavigation.UseTabKey = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupPanel = false;
            // 
            // vertGrid
            // 
            this.vertGrid.Appearance.BandBorder.Options.UseBackColor = true;
            this.vertGrid.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("vertGrid.Appearance.Empty.BackColor")));
            this.vertGrid.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("vertGrid.Appearance.Empty.BackColor2")));
            this.vertGrid.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("vertGrid.Appearance.Empty.GradientMode")));
            this.vertGrid.Appearance.Empty.Options.UseBackColor = true;
            this.vertGrid.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("vertGrid.Appearance.FocusedRow.BackColor")));
            this.vertGrid.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("vertGrid.Appearance.FocusedRow.ForeColor")));
            this.vertGrid.Appearance.FocusedRow.Options.UseBackColor = true;
            this.vertGrid.Appearance.FocusedRow.Options.UseForeColor = true;
            this.vertGrid.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("vertGrid.Appearance.HideSelectionRow.BackColor")));
            this.vertGrid.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("vertGrid.Appearance.HideSelectionRow.ForeColor")));
            this.vertGrid.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.vertGrid.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.vertGrid.Appearance.ReadOnlyRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("vertGrid.Appearance.ReadOnlyRow.ForeColor")));
            this.vertGrid.Appearance.ReadOnlyRow.Options.UseForeColor = true;
            this.vertGrid.Appearance.RowHeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("vertGrid.Appearance.RowHeaderPanel.BackColor")));
            this.vertGrid.Appearance.RowHeaderPanel.Options.UseBackColor = true;
            this.vertGrid.DataSource = this.wsTaskTable2;
            this.vertGrid.ExternalRepository = this.persistentRepository1;
            this.vertGrid.OptionsView.AutoScaleBands = true;
            this.vertGrid.OptionsView.FixRowHeaderPanelWidth = true;
            resources.ApplyResources(this.vertGrid, "vertGrid");
            this.vertGrid.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.TaskIDRow,
            this.TaskNameRow,
            this.TaskPathRow,
            this.TaskActionTextRow,
            this.TaskTriggerTextRow,
            this.TaskLogFileRow,
            this.TaskEMailCodeRow,
            this.TaskFolderRow,
            this.TaskDescrRow,
            this.TaskEnabledRow,
            this.TaskDomainUserRow,
            this.TaskLastRunRow,
            this.TaskNextRunRow,
            this.TaskLastResultRow,
            this.TaskStateRow});
            // 
            // editFullText
            // 
            this.editFullText.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("editFullText.Properties.Appearance.BackColor")));
            this.editFullText.Properties.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("editFullText.Properties.Appearance.BorderColor")));
            this.editFullText.Properties.Appearance.Options.UseBackColor = true;
            this.editFullText.Properties.Appearance.Options.UseBorderColor = true;
            // 
            // headerPanel1
            // 
            this.headerPanel1.Controls.Add(this.btnTaskExecute);
            this.headerPanel1.Controls.Add(this.btnTaskRefresh);
            this.headerPanel1.Controls.Add(this.btnTaskScheduler);
            resources.ApplyResources(this.headerPanel1, "headerPanel1");
            this.headerPanel1.Controls.SetChildIndex(this.label12, 0);
            this.headerPanel1.Controls.SetChildIndex(this.btnTaskScheduler, 0);
            this.headerPanel1.Controls.SetChildIndex(this.btnTaskRefresh, 0);
            this.headerPanel1.Controls.SetChildIndex(this.btnTaskExecute, 0);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            // 
            // TaskLastResultCol
            // 
            this.TaskLastResultCol.AppearanceCell.Options.UseTextOptions = true;
            this.TaskLastResultCol.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.TaskLastResultCol, "TaskLastResultCol");
            this.TaskLastResultCol.ColumnEdit = this.repositoryItemImageComboBoxEx1;
            this.TaskLastResultCol.FieldName = this.wsTaskTable1.ColTaskLastResult.ColumnName;
            this.TaskLastResultCol.Name = "TaskLastResultCol";
            // 
            // repositoryItemImageComboBoxEx1
            // 
            resources.ApplyResources(this.repositoryItemImageComboBoxEx1, "repositoryItemImageComboBoxEx1");
            this.repositoryItemImageComboBoxEx1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxEx1.Items"), resources.GetObject("repositoryItemImageComboBoxEx1.Items1"), ((int)(resources.GetObject("repositoryItemImageComboBoxEx1.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxEx1.Items3"), resources.GetObject("repositoryItemImageComboBoxEx1.Items4"), ((int)(resources.GetObject("repositoryItemImageComboBoxEx1.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxEx1.Items6"), resources.GetObject("repositoryItemImageComboBoxEx1.Items7"), ((int)(resources.GetObject("repositoryItemImageComboBoxEx1.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxEx1.Items9"), resources.GetObject("repositoryItemImageComboBoxEx1.Items10"), ((int)(resources.GetObject("repositoryItemImageComboBoxEx1.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxEx1.Items12"), resources.GetObject("repositoryItemImageComboBoxEx1.Items13"), ((int)(resources.GetObject("repositoryItemImageComboBoxEx1.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxEx1.Items15"), resources.GetObject("repositoryItemImageComboBoxEx1.Items16"), ((int)(resources.GetObject("repositoryItemImageComboBoxEx1.Items17")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxEx1.Items18"), resources.GetObject("repositoryItemImageComboBoxEx1.Items19"), ((int)(resources.GetObject("repositoryItemImageComboBoxEx1.Items20")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxEx1.Items21"), resources.GetObject("repositoryItemImageComboBoxEx1.Items22"), ((int)(resources.GetObject("repositoryItemImageComboBoxEx1.Items23"))))});
            this.repositoryItemImageComboBoxEx1.Name = "repositoryItemImageComboBoxEx1";
            this.repositoryItemImageComboBoxEx1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.repositoryItemImageComboBoxEx1.SmallImages = this.images;
            // 
            // images
            // 
            resources.ApplyResources(this.images, "images");
            this.images.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("images.ImageStream")));
            // 
            // sCMN4999TaskTableBindingSource1
            // 
            this.sCMN4999TaskTableBindingSource1.DataMember = "SCMN4999TaskTable";
            this.sCMN4999TaskTableBindingSource1.DataSource = this.dsCode;
            // 
            // wsTaskTable1
            // 
            this.wsTaskTable1.Locale = new System.Globalization.CultureInfo("ja-JP");
            this.wsTaskTable1.PrimaryKey = new System.Data.DataColumn[0];
            this.wsTaskTable1.TableName = "WindowTaskTable";
            // 
            // wsTaskTable2
            // 
            this.wsTaskTable2.Locale = new System.Globalization.CultureInfo("ja-JP");
            this.wsTaskTable2.PrimaryKey = new System.Data.DataColumn[0];
            this.wsTaskTable2.TableName = "WindowTaskTable";
            // 
            // repositoryItemButtonInputEdit1
            // 
            resources.ApplyResources(this.repositoryItemButtonInputEdit1, "repositoryItemButtonInputEdit1");
            this.repositoryItemButtonInputEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonInputEdit1.Name = "repositoryItemButtonInputEdit1";
            this.repositoryItemButtonInputEdit1.ReadOnly = true;
            this.repositoryItemButtonInputEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemButtonInputEdit1_Copy
            // 
            resources.ApplyResources(this.repositoryItemButtonInputEdit1_Copy, "repositoryItemButtonInputEdit1_Copy");
            this.repositoryItemButtonInputEdit1_Copy.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonInputEdit1_Copy.Name = "repositoryItemButtonInputEdit1_Copy";
            this.repositoryItemButtonInputEdit1_Copy.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemInputEdit1
            // 
            resources.ApplyResources(this.repositoryItemInputEdit1, "repositoryItemInputEdit1");
            this.repositoryItemInputEdit1.InputData = Caltevan.XtraEditors.InputData.DateTime;
            this.repositoryItemInputEdit1.Name = "repositoryItemInputEdit1";
            this.repositoryItemInputEdit1.ReadOnly = true;
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // repositoryItemImageComboBoxEx2
            // 
            resources.ApplyResources(this.repositoryItemImageComboBoxEx2, "repositoryItemImageComboBoxEx2");
            this.repositoryItemImageComboBoxEx2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBoxEx2.Buttons"))))});
            this.repositoryItemImageComboBoxEx2.Name = "repositoryItemImageComboBoxEx2";
            this.repositoryItemImageComboBoxEx2.ReadOnly = true;
            this.repositoryItemImageComboBoxEx2.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            // 
            // TaskIDCol
            // 
            this.TaskIDCol.FieldName = this.wsTaskTable1.ColTaskID.ColumnName;
            this.TaskIDCol.Name = "TaskIDCol";
            // 
            // TaskNameCol
            // 
            resources.ApplyResources(this.TaskNameCol, "TaskNameCol");
            this.TaskNameCol.FieldName = this.wsTaskTable1.ColTaskName.ColumnName;
            this.TaskNameCol.Name = "TaskNameCol";
            // 
            // TaskPathCol
            // 
            this.TaskPathCol.FieldName = this.wsTaskTable1.ColTaskPath.ColumnName;
            this.TaskPathCol.Name = "TaskPathCol";
            // 
            // TaskActionTextCol
            // 
            this.TaskActionTextCol.FieldName = this.wsTaskTable1.ColTaskActionText.ColumnName;
            this.TaskActionTextCol.Name = "TaskActionTextCol";
            // 
            // TaskTriggerTextCol
            // 
            resources.ApplyResources(this.TaskTriggerTextCol, "TaskTriggerTextCol");
            this.TaskTriggerTextCol.FieldName = this.wsTaskTable1.ColTaskTriggerText.ColumnName;
            this.TaskTriggerTextCol.Name = "TaskTriggerTextCol";
            // 
            // TaskFolderCol
            // 
            this.TaskFolderCol.FieldName = this.wsTaskTable1.ColTaskFolder.ColumnName;
            this.TaskFolderCol.Name = "TaskFolderCol";
            // 
            // TaskLastRunCol
            // 
            resources.ApplyResources(this.TaskLastRunCol, "TaskLastRunCol");
            this.TaskLastRunCol.ColumnEdit = this.repositoryItemInputEdit1;
            this.TaskLastRunCol.FieldName = this.wsTaskTable1.ColLastRunTime.ColumnName;
            this.TaskLastRunCol.Name = "TaskLastRunCol";
            // 
            // TaskNextRunCol
            // 
            resources.ApplyResources(this.TaskNextRunCol, "TaskNextRunCol");
            this.TaskNextRunCol.ColumnEdit = this.repositoryItemInputEdit1;
            this.TaskNextRunCol.FieldName = this.wsTaskTable1.ColNextRunTime.ColumnName;
            this.TaskNextRunCol.Name = "TaskNextRunCol";
            // 
            // TaskEnabledCol
            // 
            resources.ApplyResources(this.TaskEnabledCol, "TaskEnabledCol");
            this.TaskEnabledCol.ColumnEdit = this.repositoryItemCheckEdit1;
            this.TaskEnabledCol.FieldName = this.wsTaskTable1.ColTaskEnabled.ColumnName;
            this.TaskEnabledCol.Name = "TaskEnabledCol";
            // 
            // TaskStateCol
            // 
            resources.ApplyResources(this.TaskStateCol, "TaskStateCol");
            this.TaskStateCol.ColumnEdit = this.repositoryItemImageComboBoxEx2;
            this.TaskStateCol.FieldName = this.wsTaskTable1.ColTaskState.ColumnName;
            this.TaskStateCol.Name = "TaskStateCol";
            this.TaskStateCol.OptionsColumn.FixedWidth = true;
            // 
            // persistentRepository1
            // 
            this.persistentRepository1.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemInputEdit1,
            this.repositoryItemCheckEdit1,
            this.repositoryItemButtonInputEdit1,
            this.repositoryItemImageComboBoxEx2,
            this.repositoryItemImageComboBoxEx1,
            this.repositoryItemButtonInputEdit1_Copy,
            this.repositoryItemMemoEdit1,
            this.repositoryItemInputEdit1_Copy,
            this.repositoryItemImageComboBoxEx1_Copy,
            this.repositoryItemInputEdit1_Copy_Copy,
            this.repositoryItemInputEdit2,
            this.repositoryItemButtonInputEdit2_Copy,
            this.repositoryItemButtonInputEdit3});
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemMemoEdit1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // repositoryItemInputEdit1_Copy
            // 
            this.repositoryItemInputEdit1_Copy.AllowFocused = false;
            this.repositoryItemInputEdit1_Copy.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemInputEdit1_Copy.Appearance.BackColor")));
            this.repositoryItemInputEdit1_Copy.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.repositoryItemInputEdit1_Copy, "repositoryItemInputEdit1_Copy");
            this.repositoryItemInputEdit1_Copy.InputData = Caltevan.XtraEditors.InputData.DateTime;
            this.repositoryItemInputEdit1_Copy.Name = "repositoryItemInputEdit1_Copy";
            this.repositoryItemInputEdit1_Copy.ReadOnly = true;
            // 
            // repositoryItemImageComboBoxEx1_Copy
            // 
            this.repositoryItemImageComboBoxEx1_Copy.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemImageComboBoxEx1_Copy.Appearance.BackColor")));
            this.repositoryItemImageComboBoxEx1_Copy.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.repositoryItemImageComboBoxEx1_Copy, "repositoryItemImageComboBoxEx1_Copy");
            this.repositoryItemImageComboBoxEx1_Copy.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxEx1_Copy.Items"), resources.GetObject("repositoryItemImageComboBoxEx1_Copy.Items1"), ((int)(resources.GetObject("repositoryItemImageComboBoxEx1_Copy.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxEx1_Copy.Items3"), resources.GetObject("repositoryItemImageComboBoxEx1_Copy.Items4"), ((int)(resources.GetObject("repositoryItemImageComboBoxEx1_Copy.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxEx1_Copy.Items6"), resources.GetObject("repositoryItemImageComboBoxEx1_Copy.Items7"), ((int)(resources.GetObject("repositoryItemImageComboBoxEx1_Copy.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxEx1_Copy.Items9"), resources.GetObject("repositoryItemImageComboBoxEx1_Copy.Items10"), ((int)(resources.GetObject("repositoryItemImageComboBoxEx1_Copy.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxEx1_Copy.Items12"), resources.GetObject("repositoryItemImageComboBoxEx1_Copy.Items13"), ((int)(resources.GetObject("repositoryItemImageComboBoxEx1_Copy.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxEx1_Copy.Items15"), resources.GetObject("repositoryItemImageComboBoxEx1_Copy.Items16"), ((int)(resources.GetObject("repositoryItemImageComboBoxEx1_Copy.Items17")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxEx1_Copy.Items18"), resources.GetObject("repositoryItemImageComboBoxEx1_Copy.Items19"), ((int)(resources.GetObject("repositoryItemImageComboBoxEx1_Copy.Items20")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxEx1_Copy.Items21"), resources.GetObject("repositoryItemImageComboBoxEx1_Copy.Items22"), ((int)(resources.GetObject("repositoryItemImageComboBoxEx1_Copy.Items23"))))});
            this.repositoryItemImageComboBoxEx1_Copy.Name = "repositoryItemImageComboBoxEx1_Copy";
            this.repositoryItemImageComboBoxEx1_Copy.ReadOnly = true;
            this.repositoryItemImageComboBoxEx1_Copy.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.repositoryItemImageComboBoxEx1_Copy.SmallImages = this.images;
            // 
            // repositoryItemInputEdit1_Copy_Copy
            // 
            this.repositoryItemInputEdit1_Copy_Copy.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemInputEdit1_Copy_Copy.Appearance.BackColor")));
            this.repositoryItemInputEdit1_Copy_Copy.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.repositoryItemInputEdit1_Copy_Copy, "repositoryItemInputEdit1_Copy_Copy");
            this.repositoryItemInputEdit1_Copy_Copy.Name = "repositoryItemInputEdit1_Copy_Copy";
            this.repositoryItemInputEdit1_Copy_Copy.ReadOnly = true;
            // 
            // repositoryItemInputEdit2
            // 
            resources.ApplyResources(this.repositoryItemInputEdit2, "repositoryItemInputEdit2");
            this.repositoryItemInputEdit2.Name = "repositoryItemInputEdit2";
            // 
            // repositoryItemButtonInputEdit2_Copy
            // 
            resources.ApplyResources(this.repositoryItemButtonInputEdit2_Copy, "repositoryItemButtonInputEdit2_Copy");
            this.repositoryItemButtonInputEdit2_Copy.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonInputEdit2_Copy.Name = "repositoryItemButtonInputEdit2_Copy";
            // 
            // repositoryItemButtonInputEdit3
            // 
            resources.ApplyResources(this.repositoryItemButtonInputEdit3, "repositoryItemButtonInputEdit3");
            this.repositoryItemButtonInputEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonInputEdit3.Buttons"))))});
            this.repositoryItemButtonInputEdit3.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemButtonInputEdit3.Columns"), resources.GetString("repositoryItemButtonInputEdit3.Columns1"), ((int)(resources.GetObject("repositoryItemButtonInputEdit3.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemButtonInputEdit3.Columns3"))), resources.GetString("repositoryItemButtonInputEdit3.Columns4"), ((bool)(resources.GetObject("repositoryItemButtonInputEdit3.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemButtonInputEdit3.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemButtonInputEdit3.Columns7")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemButtonInputEdit3.Columns8"), resources.GetString("repositoryItemButtonInputEdit3.Columns9"), ((int)(resources.GetObject("repositoryItemButtonInputEdit3.Columns10"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemButtonInputEdit3.Columns11"))), resources.GetString("repositoryItemButtonInputEdit3.Columns12"), ((bool)(resources.GetObject("repositoryItemButtonInputEdit3.Columns13"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemButtonInputEdit3.Columns14")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemButtonInputEdit3.Columns15"), resources.GetString("repositoryItemButtonInputEdit3.Columns16"), ((int)(resources.GetObject("repositoryItemButtonInputEdit3.Columns17"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemButtonInputEdit3.Columns18"))), resources.GetString("repositoryItemButtonInputEdit3.Columns19"), ((bool)(resources.GetObject("repositoryItemButtonInputEdit3.Columns20"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemButtonInputEdit3.Columns21"))))});
            this.repositoryItemButtonInputEdit3.DataSource = this.scmn9004FKCode2AutoBindingSource1;
            this.repositoryItemButtonInputEdit3.DisplayMember = "EMailCode";
            this.repositoryItemButtonInputEdit3.DropDownRows = 5;
            this.repositoryItemButtonInputEdit3.Name = "repositoryItemButtonInputEdit3";
            this.repositoryItemButtonInputEdit3.PopupFormMinSize = new System.Drawing.Size(700, 100);
            this.repositoryItemButtonInputEdit3.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repositoryItemButtonInputEdit3.ValueMember = "EMailCode";
            // 
            // scmn9004FKCode2AutoBindingSource1
            // 
            this.scmn9004FKCode2AutoBindingSource1.DataMember = "EMailTemplate";
            this.scmn9004FKCode2AutoBindingSource1.DataSource = this.dsCode;
            // 
            // TaskIDRow
            // 
            resources.ApplyResources(this.TaskIDRow, "TaskIDRow");
            this.TaskIDRow.Properties.Caption = resources.GetString("TaskIDRow.Properties.Caption");
            this.TaskIDRow.Properties.FieldName = this.wsTaskTable1.ColTaskID.ColumnName;
            // 
            // TaskNameRow
            // 
            this.TaskNameRow.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("TaskNameRow.Appearance.ForeColor")));
            this.TaskNameRow.Appearance.Options.HighPriority = true;
            this.TaskNameRow.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.TaskNameRow, "TaskNameRow");
            this.TaskNameRow.Properties.Caption = resources.GetString("TaskNameRow.Properties.Caption");
            this.TaskNameRow.Properties.FieldName = this.wsTaskTable1.ColTaskName.ColumnName;
            this.TaskNameRow.Properties.RowEdit = this.repositoryItemInputEdit2;
            // 
            // TaskPathRow
            // 
            resources.ApplyResources(this.TaskPathRow, "TaskPathRow");
            this.TaskPathRow.Properties.Caption = resources.GetString("TaskPathRow.Properties.Caption");
            this.TaskPathRow.Properties.FieldName = this.wsTaskTable1.ColTaskPath.ColumnName;
            // 
            // TaskActionTextRow
            // 
            resources.ApplyResources(this.TaskActionTextRow, "TaskActionTextRow");
            this.TaskActionTextRow.Properties.Caption = resources.GetString("TaskActionTextRow.Properties.Caption");
            this.TaskActionTextRow.Properties.FieldName = this.wsTaskTable1.ColTaskActionText.ColumnName;
            this.TaskActionTextRow.Properties.RowEdit = this.repositoryItemButtonInputEdit1;
            // 
            // TaskTriggerTextRow
            // 
            resources.ApplyResources(this.TaskTriggerTextRow, "TaskTriggerTextRow");
            this.TaskTriggerTextRow.Properties.Caption = resources.GetString("TaskTriggerTextRow.Properties.Caption");
            this.TaskTriggerTextRow.Properties.FieldName = this.wsTaskTable1.ColTaskTriggerText.ColumnName;
            this.TaskTriggerTextRow.Properties.RowEdit = this.repositoryItemButtonInputEdit1_Copy;
            // 
            // TaskFolderRow
            // 
            resources.ApplyResources(this.TaskFolderRow, "TaskFolderRow");
            this.TaskFolderRow.Properties.Caption = resources.GetString("TaskFolderRow.Properties.Caption");
            this.TaskFolderRow.Properties.FieldName = this.wsTaskTable1.ColTaskFolder.ColumnName;
            // 
            // TaskDescrRow
            // 
            this.TaskDescrRow.Appearance.Options.UseTextOptions = true;
            this.TaskDescrRow.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            resources.ApplyResources(this.TaskDescrRow, "TaskDescrRow");
            this.TaskDescrRow.Properties.Caption = resources.GetString("TaskDescrRow.Properties.Caption");
            this.TaskDescrRow.Properties.FieldName = this.wsTaskTable1.ColTaskDescr.ColumnName;
            this.TaskDescrRow.Properties.RowEdit = this.repositoryItemMemoEdit1;
            // 
            // TaskLastRunRow
            // 
            this.TaskLastRunRow.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("TaskLastRunRow.Appearance.BackColor")));
            this.TaskLastRunRow.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("TaskLastRunRow.Appearance.ForeColor")));
            this.TaskLastRunRow.Appearance.Options.UseBackColor = true;
            this.TaskLastRunRow.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.TaskLastRunRow, "TaskLastRunRow");
            this.TaskLastRunRow.Properties.Caption = resources.GetString("TaskLastRunRow.Properties.Caption");
            this.TaskLastRunRow.Properties.FieldName = this.wsTaskTable1.ColLastRunTime.ColumnName;
            this.TaskLastRunRow.Properties.RowEdit = this.repositoryItemInputEdit1_Copy;
            // 
            // TaskNextRunRow
            // 
            this.TaskNextRunRow.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("TaskNextRunRow.Appearance.BackColor")));
            this.TaskNextRunRow.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("TaskNextRunRow.Appearance.ForeColor")));
            this.TaskNextRunRow.Appearance.Options.UseBackColor = true;
            this.TaskNextRunRow.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.TaskNextRunRow, "TaskNextRunRow");
            this.TaskNextRunRow.Properties.Caption = resources.GetString("TaskNextRunRow.Properties.Caption");
            this.TaskNextRunRow.Properties.FieldName = this.wsTaskTable1.ColNextRunTime.ColumnName;
            this.TaskNextRunRow.Properties.RowEdit = this.repositoryItemInputEdit1_Copy;
            // 
            // TaskLastResultRow
            // 
            this.TaskLastResultRow.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("TaskLastResultRow.Appearance.BackColor")));
            this.TaskLastResultRow.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("TaskLastResultRow.Appearance.ForeColor")));
            this.TaskLastResultRow.Appearance.Options.UseBackColor = true;
            this.TaskLastResultRow.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.TaskLastResultRow, "TaskLastResultRow");
            this.TaskLastResultRow.Properties.Caption = resources.GetString("TaskLastResultRow.Properties.Caption");
            this.TaskLastResultRow.Properties.FieldName = this.wsTaskTable1.ColTaskLastResult.ColumnName;
            this.TaskLastResultRow.Properties.RowEdit = this.repositoryItemImageComboBoxEx1_Copy;
            // 
            // TaskEnabledRow
            // 
            resources.ApplyResources(this.TaskEnabledRow, "TaskEnabledRow");
            this.TaskEnabledRow.Properties.Caption = resources.GetString("TaskEnabledRow.Properties.Caption");
            this.TaskEnabledRow.Properties.FieldName = this.wsTaskTable1.ColTaskEnabled.ColumnName;
            this.TaskEnabledRow.Properties.RowEdit = this.repositoryItemCheckEdit1;
            // 
            // TaskStateRow
            // 
            resources.ApplyResources(this.TaskStateRow, "TaskStateRow");
            this.TaskStateRow.Properties.Caption = resources.GetString("TaskStateRow.Properties.Caption");
            this.TaskStateRow.Properties.FieldName = this.wsTaskTable1.ColTaskState.ColumnName;
            this.TaskStateRow.Properties.RowEdit = this.repositoryItemImageComboBoxEx2;
            // 
            // btnTaskRefresh
            // 
            this.actionList1.SetAction(this.btnTaskRefresh, this.actTaskRefresh);
            resources.ApplyResources(this.btnTaskRefresh, "btnTaskRefresh");
            this.btnTaskRefresh.Image = ImageResources.GetRefreshImage();
            this.btnTaskRefresh.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnTaskRefresh.Name = "btnTaskRefresh";
            this.btnTaskRefresh.TabStop = false;
            // 
            // actionList1
            // 
            this.actionList1.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            this.actTaskRefresh,
            this.actTaskScheduler,
            this.actTaskExecute});
            this.actionList1.ImageList = null;
            this.actionList1.ShowTextOnToolBar = false;
            this.actionList1.Tag = null;
            // 
            // actTaskRefresh
            // 
            this.actTaskRefresh.Checked = false;
            this.actTaskRefresh.Enabled = true;
            resources.ApplyResources(this.actTaskRefresh, "actTaskRefresh");
            this.actTaskRefresh.Image = ImageResources.GetRefreshImage();
            this.actTaskRefresh.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actTaskRefresh.Visible = true;
            this.actTaskRefresh.Execute += new System.EventHandler(this.btnRefresh_Click);
            // 
            // actTaskScheduler
            // 
            this.actTaskScheduler.Checked = false;
            this.actTaskScheduler.Enabled = true;
            resources.ApplyResources(this.actTaskScheduler, "actTaskScheduler");
            this.actTaskScheduler.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actTaskScheduler.Visible = true;
            this.actTaskScheduler.Execute += new System.EventHandler(this.btnExplorer_Click);
            // 
            // actTaskExecute
            // 
            this.actTaskExecute.Checked = false;
            this.actTaskExecute.Enabled = true;
            resources.ApplyResources(this.actTaskExecute, "actTaskExecute");
            this.actTaskExecute.Image = ImageResources.GetRunImage();
            this.actTaskExecute.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actTaskExecute.Visible = true;
            this.actTaskExecute.Execute += new System.EventHandler(this.Execute_Click);
            this.actTaskExecute.Update += new System.EventHandler(this.actExec_ActionUpdate);
            // 
            // btnTaskScheduler
            // 
            this.actionList1.SetAction(this.btnTaskScheduler, this.actTaskScheduler);
            resources.ApplyResources(this.btnTaskScheduler, "btnTaskScheduler");
            this.btnTaskScheduler.Image = ((System.Drawing.Image)(resources.GetObject("btnTaskScheduler.Image")));
            this.btnTaskScheduler.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnTaskScheduler.Name = "btnTaskScheduler";
            this.btnTaskScheduler.TabStop = false;
            // 
            // btnTaskExecute
            // 
            this.actionList1.SetAction(this.btnTaskExecute, this.actTaskExecute);
            resources.ApplyResources(this.btnTaskExecute, "btnTaskExecute");
            this.btnTaskExecute.Image = ImageResources.GetRunImage();
            this.btnTaskExecute.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnTaskExecute.Name = "btnTaskExecute";
            this.btnTaskExecute.TabStop = false;
            // 
            // TaskDomainUserRow
            // 
            this.TaskDomainUserRow.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("TaskDomainUserRow.Appearance.BackColor")));
            this.TaskDomainUserRow.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.TaskDomainUserRow, "TaskDomainUserRow");
            this.TaskDomainUserRow.Properties.Caption = resources.GetString("TaskDomainUserRow.Properties.Caption");
            this.TaskDomainUserRow.Properties.FieldName = this.wsTaskTable1.ColTaskDomainUser.ColumnName;
            this.TaskDomainUserRow.Properties.RowEdit = this.repositoryItemInputEdit1_Copy_Copy;
            // 
            // TaskLogFileRow
            // 
            resources.ApplyResources(this.TaskLogFileRow, "TaskLogFileRow");
            this.TaskLogFileRow.Properties.Caption = resources.GetString("TaskLogFileRow.Properties.Caption");
            this.TaskLogFileRow.Properties.FieldName = this.wsTaskTable1.ColTaskLogFile.ColumnName;
            this.TaskLogFileRow.Properties.RowEdit = this.repositoryItemButtonInputEdit2_Copy;
            // 
            // TaskEMailCodeRow
            // 
            resources.ApplyResources(this.TaskEMailCodeRow, "TaskEMailCodeRow");
            this.TaskEMailCodeRow.Properties.Caption = resources.GetString("TaskEMailCodeRow.Properties.Caption");
            this.TaskEMailCodeRow.Properties.FieldName = this.wsTaskTable1.ColTaskEMailCode.ColumnName;
            this.TaskEMailCodeRow.Properties.RowEdit = this.repositoryItemButtonInputEdit3;
            // 
            // TaskSchedulerForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TaskSchedulerForm";
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vertGrid)).EndInit();
            this.pnlRightTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.editFullText.Properties)).EndInit();
            this.pnlRight.ResumeLayout(false);
            this.pnlDetail.ResumeLayout(false);
            this.headerPanel1.ResumeLayout(false);
            this.headerPanel1.PerformLayout();
            this.pnlTopRightL.ResumeLayout(false);
            this.headerPanel2.ResumeLayout(false);
            this.headerPanel2.PerformLayout();
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxEx1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.images)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sCMN4999TaskTableBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wsTaskTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wsTaskTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonInputEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonInputEdit1_Copy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInputEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxEx2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInputEdit1_Copy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxEx1_Copy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInputEdit1_Copy_Copy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInputEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonInputEdit2_Copy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonInputEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scmn9004FKCode2AutoBindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
