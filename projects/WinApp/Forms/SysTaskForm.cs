/*
 * Lists system tasks in a grouped grid, loads the chosen task by reflection and runs it with query
 * conditions taken from qbPanel. LoadCollection builds the task table. A grid click or
 * Return/Space passes the row's fields to LoadTask, which creates the ISystemTask and enables only
 * the conditions of that row's table. StartExecuteTask copies the active conditions, disables the
 * grid and panel and subscribes to the task's worker events. ProgressChanged and EndExecuteTask
 * then drive the status strip, the log memo and the taskIsRunning/taskIsPaused flags that the
 * Start and Stop actions poll. Ctrl+Alt shortcuts run four static file-conversion utilities.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Caltevan.Windows.Forms;
using QueryBuilder.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace WinApp.Forms
{
	/// <summary>
	/// State shared by all handlers lives in task, accessLevel and the two run flags; the action
	/// Update handlers read these to enable or disable Start and Stop.
	/// </summary>
	public class SysTaskForm : ChildForm
	{
		#region Init & Load stuff

		/// <summary>
		/// The handler attached in the constructor goes on the static TableMappingsChanged event,
		/// not on this instance, so Dispose must detach it or the static event keeps a reference to
		/// the form.
		/// </summary>
		private Pellavo.Data.Rules.CodeDataSetRules codeRules = new Pellavo.Data.Rules.CodeDataSetRules(Pellavo.Data.Rules.DbConfig.DbSettings, Pellavo.Data.Rules.StaticDataSet.LookupData);

		/// <summary>
		/// Key under which the Start and Stop Update handlers check the user's roles; set to the
		/// form type's full name.
		/// </summary>
		private string formKey;
		/// <summary>
		/// The currently loaded task; LoadTask disposes and replaces it, sets it to null when
		/// loading fails, and Dispose leaves it alone while a run is active.
		/// </summary>
		private Pellavo.Data.Rules.ISystemTask task;
		/// <summary>
		/// Holds the single task-list table bound to the grid; LoadCollection disposes it and
		/// builds a new one on every call.
		/// </summary>
		private DataSet dataSet;
		/// <summary>
		/// True from StartExecuteTask until EndExecuteTask or a failed start resets it; Start is
		/// disabled while it is set.
		/// </summary>
		private bool taskIsRunning;
		/// <summary>
		/// Changed during a run only by the -101/-102 signals in ProgressChanged, and reset to
		/// false whenever a run starts or ends.
		/// </summary>
		private bool taskIsPaused;
		/// <summary>
		/// Second role level required for the loaded task, cast from the row's int column; NoAccess
		/// after a failed load.
		/// </summary>
		private Pellavo.Data.Rules.AccessLevel accessLevel;
 
		public SysTaskForm()
		{
			// Must run first, because the scaling calls and the event wiring below use controls it
			// creates.
			InitializeComponent();

			// Rescale form
			Utility.ScaleEditorButton(this);
			// When controls are created in InitializeComponent()
			Utility.ScaleEditorButton(this, components);

			// form key
			formKey = this.GetType().FullName;

			// grid events
			gridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(Caltevan.XtraEditors.XtraGrid.RowCellStyle);
			// The shared cell-style and tab handlers are attached here in code, in addition to the
			// KeyDown and Click handlers attached in InitializeComponent.
			gridView.KeyDown += new KeyEventHandler(Caltevan.XtraEditors.XtraGrid.HandleTabs);

			// log
			memoLog.GotFocus += new EventHandler(MemoLogGotFocus);

			// config
			Pellavo.Data.Rules.CodeDataSetRules.TableMappingsChanged += new Pellavo.Data.Rules.CodeDataSetRules.TableMappingsChangedEventHandler(codeRules_TableMappingsChanged);
		}

		#endregion

		#region Form events

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Set row height according to Theme
			int rowHeight = Utility.CalcGridRowHeight();
			Utility.SetGridRowHeightAll(this, rowHeight);

			// set lookup tables to filter conditions
			codeDataSet = Pellavo.Data.Rules.StaticDataSet.Code;
			// Runs after codeDataSet is replaced by the shared static code set, since
			// LoadCollection reads its CollectionTable to decide whether to list the Living-only
			// task.
			ConfigColl();
			foreach (QbCondition cnd in qbPanel.Conditions)
			{
				// Every condition starts excluded; SelectTable later enables only those belonging
				// to the selected task's table.
				cnd.Status = ConditionStatus.Excluded;

				if (!string.IsNullOrEmpty(cnd.LookupDataName))
				{
					// One lookup name gets a DataView sorted by the enum value column; any other
					// name binds to the code table of the same name, and the Tables indexer yields
					// null when no such table exists.
					if (cnd.LookupDataName.Equals(StringResources.GetString(116686891)))
					{
						DataView dv = new DataView(codeDataSet.EnumMegaPixTypeTable);
						dv.Sort = codeDataSet.EnumMegaPixTypeTable.ColEnumValue.ColumnName;
						cnd.LookupData = dv;
					}
					else
					{
						cnd.LookupData = codeDataSet.Tables[cnd.LookupDataName];
					}
				}
			}

			// query panel
			qbPanel.ShowSortColumns = false;
			// Draws the conditions with their Excluded status before any task is chosen.
			qbPanel.DisplayList();
			qbPanel.FocusFirstNode();

			// status strip
			statusProgressLabel.Width = Utility.ScaleFieldWidth(statusProgressLabel.Width, this);
			// Both status items are widened by the same scale factor as the other fields of the
			// form.
			statusProgressBar.Width = Utility.ScaleFieldWidth(statusProgressBar.Width, this);
		}

		/// <summary>
		/// Configure stuff in collection
		/// </summary>
		protected void ConfigColl()
		{
			// Rebuilds the task list; it is also called from codeRules_TableMappingsChanged, so
			// the grid is refreshed when the table mappings change.
			LoadCollection();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);

			// The grid gets focus only when the form is both visible and enabled.
			if((Visible) && (Enabled))
			{
				this.gridControl.Focus();
			}
		}

		#endregion

		#region Controls stuff

		/// <summary>
		/// Clear selected text in memoLog control
		/// </summary>
		private void MemoLogGotFocus(object sender, EventArgs e)
		{
			memoLog.SelectedText = String.Empty;
		}

		#endregion

		#region Toolbar actions stuff

		// Toolbar Actions

		private void ActStartExecute(object sender, EventArgs e)
		{
			((Caltevan.Windows.Forms.Action) sender).Enabled = false;
			// The action is disabled before starting, so a second click cannot call
			// StartExecuteTask again before ActStartUpdate sees taskIsRunning.
			StartExecuteTask();
		}

		/// <summary>
		/// Polled by the action list. Start is enabled only if the user holds both Read and the
		/// task's own level for formKey, a task is loaded and none is running. For example, after a
		/// failed LoadTask, task is null and accessLevel is NoAccess, so Start stays disabled.
		/// </summary>
		private void ActStartUpdate(object sender, EventArgs e)
		{
			bool access =
				Pellavo.Data.Rules.UserCredDataSetRules.IsUserInRole(Pellavo.Data.Rules.StaticDataSet.UserCred, formKey, Pellavo.Data.Rules.AccessLevel.Read) &&
				Pellavo.Data.Rules.UserCredDataSetRules.IsUserInRole(Pellavo.Data.Rules.StaticDataSet.UserCred, formKey, accessLevel);
			((Caltevan.Windows.Forms.Action) sender).Enabled = access && (task != null) && (!taskIsRunning);
		}

		/// <summary>
		/// Disabled first for the same reason as Start; the action is enabled again by
		/// ActStopUpdate.
		/// </summary>
		private void ActStopExecute(object sender, EventArgs e)
		{
			((Caltevan.Windows.Forms.Action) sender).Enabled = false;
			StopExecuteTask();
		}

		/// <summary>
		/// Same role checks as Start, but Stop also needs a running task that has sent the -101
		/// pause signal; while taskIsPaused is false it stays disabled.
		/// </summary>
		private void ActStopUpdate(object sender, EventArgs e)
		{
			bool access =
				Pellavo.Data.Rules.UserCredDataSetRules.IsUserInRole(Pellavo.Data.Rules.StaticDataSet.UserCred, formKey, Pellavo.Data.Rules.AccessLevel.Read) &&
				Pellavo.Data.Rules.UserCredDataSetRules.IsUserInRole(Pellavo.Data.Rules.StaticDataSet.UserCred, formKey, accessLevel);
			((Caltevan.Windows.Forms.Action) sender).Enabled = access && (task != null) && (taskIsRunning) && (taskIsPaused);
		}

		#endregion

		#region Load and Execute task stuff

		/// <summary>
		/// Load grid with available tasks
		/// </summary>
		private void LoadCollection()
		{
			// update collection
			if (dataSet != null)
			{
				// The previous table set is disposed before the rebuild so repeated calls from
				// TableMappingsChanged do not keep old sets alive.
				dataSet.Dispose();
			}
			dataSet = new DataSet();
			dataSet.Locale = new CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);

			// create collection columns
			DataTable collection = new DataTable(StringResources.GetString(116686897));
			collection.Locale = new CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			// Column order is positional for every Rows.Add below and for the readers in the grid
			// handlers: class name, title, description, condition table name, access level (int),
			// group, show-log flag (bool).
			collection.Columns.Add(StringResources.GetString(116686922), typeof(string));
			collection.Columns.Add(StringResources.GetString(116672007), typeof(string));
			collection.Columns.Add(StringResources.GetString(116686938), typeof(string));
			collection.Columns.Add(StringResources.GetString(116686954), typeof(string));
			collection.Columns.Add(StringResources.GetString(116686970), typeof(int));
			collection.Columns.Add(StringResources.GetString(116664957), typeof(string));
			collection.Columns.Add(StringResources.GetString(116686987), typeof(bool));
			dataSet.Tables.Add(collection);

			// create tasks
			string[] s;
			// Each TaskText string must hold a title and a description separated by '|'; s[0] and
			// s[1] fill the title and description columns.
			s = TaskCatalog.TaskText01().Split('|');
			// Every row uses access value 3, which LoadTask casts to AccessLevel; the last value
			// decides whether the log memo is shown for the task.
			collection.Rows.Add(new object[] { StringResources.GetString(116687000), s[0], s[1], StringResources.GetString(116687012), 3, TaskCatalog.GroupText1(), true });

			s = TaskCatalog.TaskText02().Split('|');
			collection.Rows.Add(new object[] { StringResources.GetString(116687034), s[0], s[1], StringResources.GetString(116687040), 3, TaskCatalog.GroupText2(), false });

			s = TaskCatalog.TaskText03().Split('|');
			collection.Rows.Add(new object[] { StringResources.GetString(116687057), s[0], s[1], StringResources.GetString(116687074), 3, TaskCatalog.GroupText2(), false });

			s = TaskCatalog.TaskText04().Split('|');
			collection.Rows.Add(new object[] { StringResources.GetString(116687094), s[0], s[1], StringResources.GetString(116708287), 3, TaskCatalog.GroupText2(), false });

			s = TaskCatalog.TaskText05().Split('|');
			collection.Rows.Add(new object[] { StringResources.GetString(116687644), s[0], s[1], StringResources.GetString(116707860), 3, TaskCatalog.GroupText2(), false });

			s = TaskCatalog.TaskText06().Split('|');
			collection.Rows.Add(new object[] { StringResources.GetString(116687652), s[0], s[1], StringResources.GetString(116707860), 3, TaskCatalog.GroupText2(), false });

			s = TaskCatalog.TaskText07().Split('|');
			collection.Rows.Add(new object[] { StringResources.GetString(116687666), s[0], s[1], string.Empty, 3, TaskCatalog.GroupText2(), false });

			s = TaskCatalog.TaskText08().Split('|');
			collection.Rows.Add(new object[] { StringResources.GetString(116687704), s[0], s[1], string.Empty, 3, TaskCatalog.GroupText2(), false });

			s = TaskCatalog.TaskText09().Split('|');
			collection.Rows.Add(new object[] { StringResources.GetString(116687712), s[0], s[1], string.Empty, 3, TaskCatalog.GroupText2(), false });

			s = TaskCatalog.TaskText10().Split('|');
			collection.Rows.Add(new object[] { StringResources.GetString(116687759), s[0], s[1], string.Empty, 3, TaskCatalog.GroupText2(), false });

			s = TaskCatalog.TaskText11().Split('|');
			collection.Rows.Add(new object[] { StringResources.GetString(116687771), s[0], s[1], string.Empty, 3, TaskCatalog.GroupText2(), false });

			// optional module
			if (((int)Pellavo.Data.Rules.SysConfig.Value.Modules & 64) == 64)
			{
				s = TaskCatalog.TaskText12().Split('|');
				collection.Rows.Add(new object[] { StringResources.GetString(116687781), s[0], s[1], string.Empty, 3, TaskCatalog.GroupText2(), false });
			}

			s = TaskCatalog.TaskText13().Split('|');
			collection.Rows.Add(new object[] { StringResources.GetString(116687798), s[0], s[1], StringResources.GetString(116687811), 3, TaskCatalog.GroupText2(), false });

			s = TaskCatalog.TaskText14().Split('|');
			collection.Rows.Add(new object[] { StringResources.GetString(116687831), s[0], s[1], string.Empty, 3, TaskCatalog.GroupText2(), false });

			// The user's collection id selects the collection row whose type decides whether the
			// next task is listed.
			int collId = Pellavo.Data.Rules.UserCredDataSetRules.CollID(Pellavo.Data.Rules.StaticDataSet.UserCred);

			// This task is listed only for collections of type Living.
			if (Pellavo.Data.Rules.CollectionTableRules.GetCollType(
				Pellavo.Data.Rules.CollectionTableRules.GetCollData(codeDataSet.CollectionTable, collId)) == Pellavo.Data.Rules.CollType.Living)
			{
					s = TaskCatalog.TaskText15().Split('|');
					collection.Rows.Add(new object[] { StringResources.GetString(116687869), s[0], s[1], string.Empty, 3, TaskCatalog.GroupText2(), false });
			}

			s = TaskCatalog.TaskText16().Split('|');
			// This row's table column is the TableName of condTableGValue and condTableGFlag, so
			// selecting it enables just those two conditions.
			collection.Rows.Add(new object[] { StringResources.GetString(116687365), s[0], s[1], StringResources.GetString(116687377), 3, TaskCatalog.GroupText2(), true });

			s = TaskCatalog.TaskText17().Split('|');
			collection.Rows.Add(new object[] { StringResources.GetString(116687393), s[0], s[1], string.Empty, 3, TaskCatalog.GroupText2(), true });

			s = TaskCatalog.TaskText18().Split('|');
			collection.Rows.Add(new object[] { StringResources.GetString(116687437), s[0], s[1], string.Empty, 3, TaskCatalog.GroupText3(), true });

			// Set datasource
			gridControl.DataSource = dataSet;
			// DataMember names the task table, so the grid shows its rows rather than the
			// DataSet's table list.
			gridControl.DataMember = collection.TableName;
		}


		/// <summary>
		/// Prepare execution of the selected task
		/// </summary>
		private void LoadTask(string taskClass, string taskTitle, string taskDesc, string taskTs, int access, bool showLog)
		{
			// Clear controls
			statusProgressBar.Value = 0;
			statusProgressLabel.Text = String.Empty;
			// Progress and log output from an earlier run are cleared even when the new load
			// fails.
			memoLog.Text = String.Empty;

			try
			{
				// Show form's text
				ShowMessage();

				// Clear form
				selTitleLabel.Text = String.Empty;
				selDescLabel.Text = String.Empty;
				selDescLabel.Text = String.Empty;
				// The wait cursor is restored in the finally block, on success and on failure
				// alike.
				Cursor.Current = Cursors.WaitCursor;

				// Load selected task
				if (task != null)
				{
					// The previous task is disposed before the new one replaces it, so only one
					// task instance is held at a time.
					task.Dispose();
				}
				// The type name is a fixed namespace prefix plus the row's class column, looked up
				// in the assembly that defines ISystemTask; an unknown name makes GetType return
				// null and CreateInstance throw ArgumentNullException, which the catch reports.
				Type taskType = System.Reflection.Assembly.GetAssembly(typeof(Pellavo.Data.Rules.ISystemTask)).GetType(StringResources.GetString(116687448) + taskClass);
				// The task type needs a constructor that takes the database settings and the
				// lookup data, in that order.
				task = (Pellavo.Data.Rules.ISystemTask)Activator.CreateInstance(taskType, Pellavo.Data.Rules.DbConfig.DbSettings, Pellavo.Data.Rules.StaticDataSet.LookupData);

				// Init task
				task.Init(Application.ProductVersion);

				// Update form's text
				selTitleLabel.Text = taskTitle;
				selDescLabel.Text = taskDesc;

				// accessLevel
				accessLevel = (Pellavo.Data.Rules.AccessLevel)access;

				// condition collection
				SelectTable(taskTs);

				// Redraws the panel after SelectTable has changed the condition statuses.
				qbPanel.RefreshList();

				// Show memoLog control
				memoLog.Visible = showLog;
			}
			catch (Exception ex)
			{
				// something happen!
				task = null;
				selTitleLabel.Text = String.Empty;
				selDescLabel.Text = String.Empty;
				selDescLabel.Text = String.Empty;
				// On failure the form falls back to no task and NoAccess, so both the Start and
				// Stop actions become disabled.
				accessLevel = Pellavo.Data.Rules.AccessLevel.NoAccess;
				memoLog.Visible = false;
				Caltevan.Common.Logger.LogError(ex);
				ShowMessage(PanelMessageType.Error, Strings.TASKLOAD, ex.ToString());
			}
			finally
			{
				// Runs after both the try and the catch, so the wait cursor never stays on.
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Transfer query to the task to be executed
		/// </summary>
		private void StartExecuteTask()
		{
			// Start can reach here only with a task loaded, but the check also covers a direct
			// call.
			if (task == null)
			{
				return;
			}

			try
			{
				// update form
				taskIsRunning = true;
				taskIsPaused = false;
				ShowMessage(PanelMessageType.Info, Strings.TASKWAIT);
				memoLog.Text = String.Empty;
				// clone conditions
				QbConditions conditions = new QbConditions();
				// Only conditions without the Excluded bit are passed on, each as a new
				// QbCondition built from the panel's one; the test is bitwise, so any status that
				// includes Excluded is skipped.
				foreach (QbCondition qbCond in qbPanel.Conditions)
				{
					if ((qbCond.Status & ConditionStatus.Excluded) != ConditionStatus.Excluded)
					{
						conditions.Add(new QbCondition(qbCond));
					}
				}

				// disable controls
				gridControl.Enabled = false;
				qbPanel.Enabled = false;

				// assign worker thread events
				task.GetWorkerThread().ProgressChanged += new ProgressChangedEventHandler(ProgressChanged);
				task.GetWorkerThread().RunWorkerCompleted += new RunWorkerCompletedEventHandler(EndExecuteTask);

				// run task
				task.RunTask(conditions);
			}
			catch (Exception ex)
			{
				// something happen!
				Caltevan.Common.Logger.LogError(ex);
				// A start failure restores the idle state that EndExecuteTask would otherwise
				// restore.
				ShowMessage(PanelMessageType.Error, Strings.TASKERROR, ex.ToString());
				taskIsRunning = false;
				taskIsPaused = false;
				gridControl.Enabled = true;
				qbPanel.Enabled = true;
				statusProgressBar.Value = 0;
			}
		}

		/// <summary>
		/// After task run, return results
		/// </summary>
		private void EndExecuteTask(Object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// unassign worker thread events
			task.GetWorkerThread().ProgressChanged -= new ProgressChangedEventHandler(ProgressChanged);
			// Removing new delegate instances works because delegate removal matches them by
			// target and method, so the handlers added in StartExecuteTask are the ones removed.
			task.GetWorkerThread().RunWorkerCompleted -= new RunWorkerCompletedEventHandler(EndExecuteTask);

			// update controls
			if (e.Error != null)
			{
				// A SystemTaskException shows only its message and is not logged; any other error
				// shows the full text and is logged.
				if (e.Error is Pellavo.Data.Rules.SystemTaskException)
				{
					ShowMessage(PanelMessageType.Error, e.Error.Message);
				}
				else
				{
					ShowMessage(PanelMessageType.Error, Strings.TASKERROR, e.Error.ToString());
					Caltevan.Common.Logger.LogError(e.Error);
				}
			}
			else if (e.Cancelled)
			{
				// Reported when the worker completes with Cancelled set and no error.
				ShowMessage(PanelMessageType.Info, Strings.TASKCANCEL);
			}
			else
			{
				ShowMessage(PanelMessageType.Info, Strings.TASKOK);
			}

			// update controls
			taskIsRunning = false;
			taskIsPaused = false;
			gridControl.Enabled = true;
			qbPanel.Enabled = true;
			// Runs for error, cancel and success alike, returning the form to its idle state.
			statusProgressBar.Value = 0;
		}

		/// <summary>
		/// Progress event
		/// </summary>
		private void ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// progress control
			if (e.ProgressPercentage < -100)
			{
				// The percentage carries three kinds of report. Values below -100 are control
				// signals: -101 marks the task paused, -102 resumes it, and any other such value
				// is ignored.
				if (e.ProgressPercentage == -101)
				{
					taskIsPaused = true;
				}
				else if (e.ProgressPercentage == -102)
				{
					taskIsPaused = false;
				}
			}
			else if (e.ProgressPercentage >= 0)
			{
				// update progress bar
				statusProgressBar.Value = e.ProgressPercentage < 100 ? e.ProgressPercentage : 100;
				// Values of 0 and above are progress: the bar value is capped at 100 (so 130 shows
				// as 100) and UserState becomes the label text, so it must not be null.
				statusProgressLabel.Text = e.UserState.ToString();
			}
			else
			{
				// update log window
				memoLog.Text += e.UserState.ToString() + Environment.NewLine;
				// Values from -1 to -100 append UserState as a log line; moving the caret to the
				// end and scrolling keeps the newest line in view.
				memoLog.SelectionStart = memoLog.Text.Length;
				memoLog.ScrollToCaret();
			}
		}

		/// <summary>
		/// Stop the running task
		/// </summary>
		private void StopExecuteTask()
		{
			// check task object
			if (task == null)
			{
				return;
			}

			// No flag or control is changed here; they are reset when the worker completes and
			// EndExecuteTask runs.
			task.StopTask();
		}
		#endregion

		#region Helper stuff

		/// <summary>
		/// Grid's Click event handler
		/// </summary>
		private void GridViewFocusedRowChanged(object sender, EventArgs e)
		{
			int rowHandle = gridView.FocusedRowHandle;
			// Negative handles stand for group rows or no focused row, which hold no task data.
			if (rowHandle < 0)
			{
				return;
			}

			DataRow row = gridView.GetDataRow(rowHandle);
			if (row == null)
			{
				return;
			}

			// Arguments follow LoadTask's parameter order; the casts rely on the int and bool
			// column types created in LoadCollection.
			LoadTask(row[StringResources.GetString(116686922)].ToString(), 
							row[StringResources.GetString(116672007)].ToString(), 
							row[StringResources.GetString(116686938)].ToString(), 
							row[StringResources.GetString(116686954)].ToString(), 
							(int) row[StringResources.GetString(116686970)], 
							(bool) row[StringResources.GetString(116686987)]);
		}

		/// <summary>
		/// Grid's KeyDown event handler
		/// </summary>
		private void SysTaskFormKeyDown(object sender, KeyEventArgs e)
		{
			// The key is marked handled first and only the default branch clears it, so Return and
			// Space are always consumed, even when no data row is focused.
			e.Handled = true;
			int rowHandle = gridView.FocusedRowHandle;

			switch (e.KeyCode)
			{
				case Keys.Return:
				case Keys.Space:
					if (rowHandle < 0)
					{
						return;
					}

					DataRow row = gridView.GetDataRow(rowHandle);
					if (row == null)
					{
						return;
					}

					LoadTask(row[StringResources.GetString(116686922)].ToString(), 
						row[StringResources.GetString(116672007)].ToString(), 
						row[StringResources.GetString(116686938)].ToString(), 
						row[StringResources.GetString(116686954)].ToString(), 
						(int) row[StringResources.GetString(116686970)], 
						(bool) row[StringResources.GetString(116686987)]);
					break;

				default:
					e.Handled = false;
					break;
			}
		}

		/// <summary>
		/// Set active condition to 'Selected', and make rest 'Not in Query'
		/// </summary>
		private void SelectTable(string timeStampCol)
		{
			// reset query and conditions
			qbPanel.Conditions.ClearValues();
			// Values are cleared first, then only the conditions whose TableName equals the row's
			// table column become VisibleEnabled; the rest are Excluded.
			foreach (QbCondition cond in qbPanel.Conditions)
			{
				if (cond.TableName == timeStampCol)
				{
					cond.Status = ConditionStatus.VisibleEnabled;
				}
				else
				{
					cond.Status = ConditionStatus.Excluded;
				}
			}
		}

		/// <summary>
		/// Answer data requests from the parent form
		/// </summary>
		public override object RetrieveData(string key)
		{
			if (key == null)
			{
				return null;
			}

			// One key answers false; a null key or any other key answers null.
			if (key.Equals(StringResources.GetString(116683867)))
			{
				return false;
			}
			
			return null;
		}

		public override void ParentStatusStrip(StatusStrip strip, bool visible)
		{
			if (visible)
			{
				// The parent's strip is emptied before this form's items are merged in; when the
				// form is hidden the merge is reverted.
				strip.Items.Clear();
				ToolStripManager.Merge(this.statusStrip, strip);
			}
			else
			{
				ToolStripManager.RevertMerge(strip, this.statusStrip);
			}

			// The form's own strip stays hidden in both cases, because its items are shown on the
			// parent's strip.
			this.statusStrip.Visible = false;
		}

		public override void ShowMessage(PanelMessageType type, string text, string info)
		{
			// Routes every message to the form's two status labels, with SYSTEMERROR as the extra
			// text argument for the base method.
			base.ShowMessage(statusMessageLabel, statusTypeLabel, type, text, info, Strings.SYSTEMERROR);
		}

		/// <summary>
		/// Config Collection
		/// </summary>
		protected void codeRules_TableMappingsChanged(object sender, EventArgs e)
		{
			// Rebuilds the task list when the shared table mappings change.
			ConfigColl();
		}

		/// <summary>
		/// Keyboard shortcuts for the utility functions
		/// </summary>
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
		{
			// Each Ctrl+Alt combination runs one file utility and returns true so the key goes no
			// further; any other key goes to the base handling.
			if (keyData == (Keys.T | Keys.Control | Keys.Alt))
			{
				_UtilityAddPrefix();
			}
			else if (keyData == (Keys.S | Keys.Control | Keys.Alt))
			{
				_UtilityClean();
			}
			else if (keyData == (Keys.A | Keys.Control | Keys.Alt))
			{
				_UtilityWordde();
			}
			else if (keyData == (Keys.N | Keys.Control | Keys.Alt))
			{
				_UtilityQuery();
			}
			else
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}
			return true;
		}
		#endregion



		#region Taxon Utility1 Functions

		/// <summary>
		/// Generate a new file where every line of the source file
		/// gets a key as prefix and the parsed taxon name as suffix.
		/// A line in the form 'key|name' keeps its key, otherwise
		/// a running number is used.
		/// </summary>
		private static void _UtilityAddPrefix()
		{
			string style = StringResources.GetString(116687459);
			// Separates an optional key from the name in each input line.
			const string InnerTab = "|";
			string linesrd;

			try
			{
				string[] ar;

				// The output file is overwritten, not appended, and written as UTF-8.
				using (StreamWriter swtr = new StreamWriter(StringResources.GetString(116687483), false, UTF8Encoding.UTF8))
				{
					string preKeyPr;
					int i = 0;

					// The header line is written before the input is opened, so it appears even
					// when reading fails.
					swtr.WriteLine(StringResources.GetString(116670116) + style
													+ StringResources.GetString(116673148) + style
													+ Pellavo.Data.Rules.TaxonNameParser.Headers(style)
						);

					using (StreamReader srdr = new StreamReader(StringResources.GetString(116687513)))
					{
						// The loop ends only when an empty or null line is read at end of stream;
						// ReadLine returns null there, and empty lines in the middle are skipped
						// by the inner test.
						for (linesrd = srdr.ReadLine(); !((string.IsNullOrEmpty(linesrd)) && (srdr.EndOfStream)); linesrd = srdr.ReadLine())
						{
							if (!string.IsNullOrEmpty(linesrd))
							{
								// For example, 'A12|Abies alba' keeps key A12 and name 'Abies
								// alba'; a bare 'Abies alba' gets key 1 and the next bare line
								// gets 2; a line with two or more '|' also takes the running key
								// and keeps only its first part.
								ar = linesrd.Split(InnerTab.ToCharArray());

								if (ar.Length == 2)
								{
									preKeyPr = ar[0];
									linesrd = ar[1];
								}
								else
								{
									preKeyPr = (++i).ToString();
									linesrd = ar[0];
								}

								// The parsed columns use the same separator as the key and name,
								// so they line up with the header from Headers(style).
								string taxonParsed = Pellavo.Data.Rules.TaxonNameParser.Parse(linesrd, style);
								swtr.WriteLine(preKeyPr + style
															+ linesrd + style
															+ taxonParsed
								);
							}
						}
					}
				}

				MessageBox.Show(StringResources.GetString(116687548));
			}
			catch (Exception ex)
			{
				// Any I/O or parse error is shown in a message box instead of being passed on; the
				// using blocks have already closed both files.
				MessageBox.Show(ex.ToString());
			}
		}


		/// <summary>
		/// Generate a new file where every line of the source file
		/// is followed by its split parts, each preceded by the
		/// column separator. The first written line is a header.
		/// </summary>
		private static void _UtilityClean()
		{
			string style = StringResources.GetString(116687459);
			string innerTab = StringResources.GetString(116687564);

			try
			{
				using (StreamWriter swtr = new StreamWriter(StringResources.GetString(116687556), false, UTF8Encoding.UTF8))
				{
					using (StreamReader srdr = new StreamReader(StringResources.GetString(116687589)))
					{
						int i = 0;
						for (string linesrd = srdr.ReadLine(); !((string.IsNullOrEmpty(linesrd)) && (srdr.EndOfStream)); linesrd = srdr.ReadLine())
						{
							if (!string.IsNullOrEmpty(linesrd))
							{
								// Every character of innerTab acts as a separator, and empty parts
								// are kept, so two adjacent separators give an empty column.
								string[] ar = linesrd.Split(innerTab.ToCharArray(), StringSplitOptions.None);

								if (ar.Length > 0)
								{
									string linesw = string.Empty;
									// The header is built only from the first non-empty line, one
									// numbered column per part; for example, a first line that
									// splits into three parts gives column numbers 0, 1 and 2.
									if (i == 0)
									{
										for (int j = 0; j < ar.Length; j++)
										{
											linesw = linesw + style + StringResources.GetString(116688139) + j.ToString();
										}
										swtr.WriteLine(StringResources.GetString(116688159) + linesw);
									}

									linesw = string.Empty;
									for (int j = 0; j < ar.Length; j++)
									{
										linesw = linesw + style + ar[j];
									}
									// The original line is kept and followed by each part, each
									// part preceded by the style separator.
									swtr.WriteLine(linesrd + linesw);
								}
								i++;
							}
						}
					}
				}

				MessageBox.Show(StringResources.GetString(116687548));
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Generate a new file where every line of the source file
		/// is followed by its parts, split at the first letter and
		/// at the first following digit, '-' or 'x'.
		/// </summary>
		private static void _UtilityWordde()
		{
			string style = StringResources.GetString(116687459);
			char q;

			try
			{
				using (StreamWriter swtr = new StreamWriter(StringResources.GetString(116688175), false, UTF8Encoding.UTF8))
				{
					using (StreamReader srdr = new StreamReader(StringResources.GetString(116688178)))
					{
						for (string linesrd = srdr.ReadLine(); !((string.IsNullOrEmpty(linesrd)) && (srdr.EndOfStream)); linesrd = srdr.ReadLine())
						{
							if (!string.IsNullOrEmpty(linesrd))
							{
								// z tracks the scan: 0 before any letter, 1 after the first
								// letter, 2 after the first digit, '-' or 'x' that follows it.
								// Each change flushes the characters gathered in e as a new
								// column, and the current character then starts the next part.
								int z = 0;
								string e = String.Empty;
								string linesw = linesrd;

								for (int j = 0; j < linesrd.Length;j++)
								{
									q = linesrd[j];

									// For example, '12Abc3d' flushes '12' at 'A' and 'Abc' at '3',
									// and the last test adds '3d'. A line starting with a letter
									// flushes an empty first part.
									if ((char.IsDigit(q) || q == '-' || q == 'X' || q == 'x'))
									{
										if (z == 1)
										{
											z = 2;
											linesw = linesw + style + e;
											e = String.Empty;
										}
									}
									else if (char.IsLetter(q) && (z == 0))
									{
										z = 1;
										linesw = linesw + style + e;
										e = String.Empty;
									}

									e = e + q;
								}
								
								// Adds whatever follows the last split point, which is the whole
								// line when z never left 0.
								if (e.Length > 0)
								{linesw = linesw + style + e;}

								swtr.WriteLine(linesw);
							}
						}
					}
				}

				MessageBox.Show(StringResources.GetString(116687548));
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Generate a new file with the first two columns of every
		/// line of the source file and a running number that restarts
		/// whenever the second column changes.
		/// </summary>
		private static void _UtilityQuery()
		{
			// The output uses the same separator as the one used for splitting the input.
			string InnerTab = StringResources.GetString(116687459);

			try
			{
				using (StreamWriter swtr = new StreamWriter(StringResources.GetString(116688214), false, UTF8Encoding.UTF8))
				{
					using (StreamReader srdr = new StreamReader(StringResources.GetString(116688247)))
					{
						int z = 0;
						int j = 0;
						string linesrdPrev = String.Empty;

						for (string linesrd = srdr.ReadLine(); !((string.IsNullOrEmpty(linesrd)) && (srdr.EndOfStream)); linesrd = srdr.ReadLine())
						{
							string lineq = String.Empty;

							// z counts every line read, empty ones included, so the header is
							// written exactly once, on the first pass.
							if (z == 0)
							{
								lineq = StringResources.GetString(116670116) + InnerTab +
															StringResources.GetString(116688277) + InnerTab + 
															StringResources.GetString(116688299);
								
								swtr.WriteLine(lineq);
								lineq = String.Empty;
							}

							if (!string.IsNullOrEmpty(linesrd))
							{
								// Empty parts are dropped, so repeated separators do not shift the
								// columns; lines with fewer than two parts write nothing.
								string[] ar = linesrd.Split(InnerTab.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

								if (ar.Length >= 2)
								{
									string fr = ar[0];
									string sr = ar[1];

									// The counter restarts whenever the second column differs from
									// the previous written line; for example the values X, X, Y, X
									// get the numbers 1, 2, 1, 1.
									if (!sr.Equals(linesrdPrev))
									{
										linesrdPrev = sr;
										j = 0;
									}

									j++;
									lineq = fr + InnerTab +
													 sr + InnerTab +
													 j.ToString();

									swtr.WriteLine(lineq);
								}
							}

							z += 1;
						}
					}
				}

				MessageBox.Show(StringResources.GetString(116687548));
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		#endregion

		#region Dispose stuff

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Detached here because the static event would otherwise keep the form reachable
				// after it is disposed.
				Pellavo.Data.Rules.CodeDataSetRules.TableMappingsChanged -= new Pellavo.Data.Rules.CodeDataSetRules.TableMappingsChangedEventHandler(codeRules_TableMappingsChanged);
				// The task is disposed only when no run is active; while taskIsRunning it is left
				// as it is.
				if (task != null && !taskIsRunning)
				{
					task.Dispose();
					task = null;
				}
				if (components != null)
				{
					// Releases the designer components, which include the qbPanel and the actions
					// created with this container.
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        #endregion

        #region Windows Forms Designer generated code

        private System.ComponentModel.IContainer components;
        private Caltevan.Windows.Forms.HeaderPanel titlePanel;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Label descLabel;
        private System.Windows.Forms.Panel gridPanel;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn gridGroups;
        private DevExpress.XtraGrid.Columns.GridColumn gridClass;
        private DevExpress.XtraGrid.Columns.GridColumn gridTitle;
        private DevExpress.XtraGrid.Columns.GridColumn gridDescrip;
        private System.Windows.Forms.Splitter splitter;
        private Caltevan.Windows.Forms.Panel toolbarPanel;
        private Caltevan.Windows.Forms.Panel selPanel;
        private System.Windows.Forms.Label selDescLabel;
        private System.Windows.Forms.Label selTitleLabel;
        private Caltevan.Windows.Forms.Panel toolActionsPanel;
        private System.Windows.Forms.Button stopButton;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Panel pageControl;
        private Caltevan.Windows.Forms.Panel bottomPanel;
        private DevExpress.XtraEditors.MemoEdit memoLog;
        private Caltevan.Windows.Forms.Panel progressPanel;
        private Caltevan.Windows.Forms.Panel progressPaddingPanel;
        private QueryBuilder.Windows.QbPanel qbPanel;
        private QueryBuilder.Common.QbCondition condTableALookup;
        private QueryBuilder.Common.QbCondition condTableAGuid;
        private QueryBuilder.Common.QbCondition condTableAPath;
        private QueryBuilder.Common.QbCondition condTableAText;
        private QueryBuilder.Common.QbCondition condTableBGuid;
        private QueryBuilder.Common.QbCondition condTableBPath;
        private QueryBuilder.Common.QbCondition condTableBKey;
        private QueryBuilder.Common.QbCondition condTableBName;
        private QueryBuilder.Common.QbCondition condTableBText;
        private QueryBuilder.Common.QbCondition condTableBFlag;
        private QueryBuilder.Common.QbCondition condTableCGuid;
        private QueryBuilder.Common.QbCondition condTableCPath;
        private QueryBuilder.Common.QbCondition condTableCKey;
        private QueryBuilder.Common.QbCondition condTableCName;
        private QueryBuilder.Common.QbCondition condTableCText;
        private QueryBuilder.Common.QbCondition condTableCFlag;
        private QueryBuilder.Common.QbCondition condTableDLookup;
        private QueryBuilder.Common.QbCondition condTableDNumber;
        private QueryBuilder.Common.QbCondition condTableDValue;
        private QueryBuilder.Common.QbCondition condTableDGuid;
        private QueryBuilder.Common.QbCondition condTableDPath;
        private QueryBuilder.Common.QbCondition condTableDKey;
        private QueryBuilder.Common.QbCondition condTableDName;
        private QueryBuilder.Common.QbCondition condTableDText;
        private QueryBuilder.Common.QbCondition condTableEType;
        private QueryBuilder.Common.QbCondition condTableEFlag;
        private QueryBuilder.Common.QbCondition condTableFFlag1;
        private QueryBuilder.Common.QbCondition condTableFFlag2;
        private QueryBuilder.Common.QbCondition condTableGValue;
        private QueryBuilder.Common.QbCondition condTableGFlag;
        private System.Windows.Forms.Label labelWhere;
        private Caltevan.Windows.Forms.ActionList ActionList;
        private Caltevan.Windows.Forms.Action ActStop;
        private Caltevan.Windows.Forms.Action ActStart;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusMessageLabel;
        private System.Windows.Forms.ToolStripStatusLabel statusTypeLabel;
        private System.Windows.Forms.ToolStripStatusLabel statusProgressLabel;
        private System.Windows.Forms.ToolStripProgressBar statusProgressBar;
        /// <summary>
        /// The designer-created instance is replaced in OnLoad by the shared static code set.
        /// </summary>
        private Pellavo.Data.Common.CodeDataSet codeDataSet;
        private QueryBuilder.Common.QbCondition qbCondition1;

        /// <summary>
        /// Builds the layout and wires gridControl's Click and KeyDown to the row handlers and the
        /// Start and Stop actions' Execute and Update events to the handlers above. Each
        /// condition's TableName is the value SelectTable matches against a task row's table
        /// column.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SysTaskForm));
            this.titlePanel = new Caltevan.Windows.Forms.HeaderPanel();
            this.titleLabel = new System.Windows.Forms.Label();
            this.descLabel = new System.Windows.Forms.Label();
            this.gridPanel = new System.Windows.Forms.Panel();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridGroups = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridClass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridDescrip = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitter = new System.Windows.Forms.Splitter();
            this.toolbarPanel = new Caltevan.Windows.Forms.Panel();
            this.selPanel = new Caltevan.Windows.Forms.Panel();
            this.selDescLabel = new System.Windows.Forms.Label();
            this.selTitleLabel = new System.Windows.Forms.Label();
            this.toolActionsPanel = new Caltevan.Windows.Forms.Panel();
            this.stopButton = new System.Windows.Forms.Button();
            this.startButton = new System.Windows.Forms.Button();
            this.pageControl = new System.Windows.Forms.Panel();
            this.bottomPanel = new Caltevan.Windows.Forms.Panel();
            this.memoLog = new DevExpress.XtraEditors.MemoEdit();
            this.progressPanel = new Caltevan.Windows.Forms.Panel();
            this.progressPaddingPanel = new Caltevan.Windows.Forms.Panel();
            this.qbPanel = new QueryBuilder.Windows.QbPanel(this.components);
            this.condTableALookup = new QueryBuilder.Common.QbCondition();
            this.condTableAGuid = new QueryBuilder.Common.QbCondition();
            this.condTableAPath = new QueryBuilder.Common.QbCondition();
            this.condTableAText = new QueryBuilder.Common.QbCondition();
            this.condTableBGuid = new QueryBuilder.Common.QbCondition();
            this.condTableBPath = new QueryBuilder.Common.QbCondition();
            this.condTableBKey = new QueryBuilder.Common.QbCondition();
            this.condTableBName = new QueryBuilder.Common.QbCondition();
            this.condTableBText = new QueryBuilder.Common.QbCondition();
            this.condTableBFlag = new QueryBuilder.Common.QbCondition();
            this.condTableCGuid = new QueryBuilder.Common.QbCondition();
            this.condTableCPath = new QueryBuilder.Common.QbCondition();
            this.condTableCKey = new QueryBuilder.Common.QbCondition();
            this.condTableCName = new QueryBuilder.Common.QbCondition();
            this.condTableCText = new QueryBuilder.Common.QbCondition();
            this.condTableCFlag = new QueryBuilder.Common.QbCondition();
            this.condTableDLookup = new QueryBuilder.Common.QbCondition();
            this.condTableDNumber = new QueryBuilder.Common.QbCondition();
            this.condTableDValue = new QueryBuilder.Common.QbCondition();
            this.condTableDGuid = new QueryBuilder.Common.QbCondition();
            this.condTableDPath = new QueryBuilder.Common.QbCondition();
            this.condTableDKey = new QueryBuilder.Common.QbCondition();
            this.condTableDName = new QueryBuilder.Common.QbCondition();
            this.condTableDText = new QueryBuilder.Common.QbCondition();
            this.condTableEType = new QueryBuilder.Common.QbCondition();
            this.condTableEFlag = new QueryBuilder.Common.QbCondition();
            this.condTableFFlag1 = new QueryBuilder.Common.QbCondition();
            this.condTableFFlag2 = new QueryBuilder.Common.QbCondition();
            this.condTableGValue = new QueryBuilder.Common.QbCondition();
            this.condTableGFlag = new QueryBuilder.Common.QbCondition();
            this.labelWhere = new System.Windows.Forms.Label();
            this.ActionList = new Caltevan.Windows.Forms.ActionList(this.components);
            this.ActStop = new Caltevan.Windows.Forms.Action(this.components);
            this.ActStart = new Caltevan.Windows.Forms.Action(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusMessageLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusTypeLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusProgressLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.codeDataSet = new Pellavo.Data.Common.CodeDataSet();
            this.qbCondition1 = new QueryBuilder.Common.QbCondition();
            this.titlePanel.SuspendLayout();
            this.gridPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.toolbarPanel.SuspendLayout();
            this.selPanel.SuspendLayout();
            this.toolActionsPanel.SuspendLayout();
            this.pageControl.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoLog.Properties)).BeginInit();
            this.progressPaddingPanel.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.codeDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // titlePanel
            // 
            this.titlePanel.BackColor = System.Drawing.SystemColors.Window;
            this.titlePanel.BackColor2 = System.Drawing.SystemColors.Window;
            this.titlePanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.titlePanel.Controls.Add(this.titleLabel);
            this.titlePanel.Controls.Add(this.descLabel);
            resources.ApplyResources(this.titlePanel, StringResources.GetString(116688319));
            this.titlePanel.Name = StringResources.GetString(116688319);
            // 
            // titleLabel
            // 
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.titleLabel, StringResources.GetString(116666821));
            this.titleLabel.Name = StringResources.GetString(116666821);
            // 
            // descLabel
            // 
            this.descLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.descLabel, StringResources.GetString(116680697));
            this.descLabel.Name = StringResources.GetString(116680697);
            // 
            // gridPanel
            // 
            this.gridPanel.Controls.Add(this.gridControl);
            resources.ApplyResources(this.gridPanel, StringResources.GetString(116688334));
            this.gridPanel.Name = StringResources.GetString(116688334);
            // 
            // gridControl
            // 
            resources.ApplyResources(this.gridControl, StringResources.GetString(116688348));
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = StringResources.GetString(116688348);
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            this.gridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SysTaskFormKeyDown);
            this.gridControl.Click += new System.EventHandler(this.GridViewFocusedRowChanged);
            // 
            // gridView
            // 
            this.gridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116688338))));
            this.gridView.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116687877))));
            this.gridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringResources.GetString(116687935))));
            this.gridView.Appearance.Empty.Options.UseBackColor = true;
            this.gridView.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116687955))));
            this.gridView.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116688007))));
            this.gridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringResources.GetString(116688058))));
            this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView.BestFitMaxRowCount = 5;
            this.gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridGroups,
            this.gridClass,
            this.gridTitle,
            this.gridDescrip});
            this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView.GridControl = this.gridControl;
            this.gridView.GroupCount = 1;
            resources.ApplyResources(this.gridView, StringResources.GetString(116688107));
            this.gridView.Name = StringResources.GetString(116688107);
            this.gridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowSort = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridGroups, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridGroups
            // 
            resources.ApplyResources(this.gridGroups, StringResources.GetString(116664973));
            this.gridGroups.FieldName = StringResources.GetString(116664957);
            this.gridGroups.Name = StringResources.GetString(116664973);
            // 
            // gridClass
            // 
            resources.ApplyResources(this.gridClass, StringResources.GetString(116688121));
            this.gridClass.FieldName = StringResources.GetString(116686922);
            this.gridClass.Name = StringResources.GetString(116688121);
            // 
            // gridTitle
            // 
            resources.ApplyResources(this.gridTitle, StringResources.GetString(116672501));
            this.gridTitle.FieldName = StringResources.GetString(116672007);
            this.gridTitle.Name = StringResources.GetString(116672501);
            // 
            // gridDescrip
            // 
            resources.ApplyResources(this.gridDescrip, StringResources.GetString(116688650));
            this.gridDescrip.FieldName = StringResources.GetString(116686938);
            this.gridDescrip.Name = StringResources.GetString(116688650);
            this.gridDescrip.OptionsColumn.AllowEdit = false;
            this.gridDescrip.OptionsColumn.ReadOnly = true;
            // 
            // splitter
            // 
            resources.ApplyResources(this.splitter, StringResources.GetString(116676299));
            this.splitter.Name = StringResources.GetString(116676299);
            this.splitter.TabStop = false;
            // 
            // toolbarPanel
            // 
            this.toolbarPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.toolbarPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.toolbarPanel.Controls.Add(this.selPanel);
            this.toolbarPanel.Controls.Add(this.toolActionsPanel);
            resources.ApplyResources(this.toolbarPanel, StringResources.GetString(116658691));
            this.toolbarPanel.Name = StringResources.GetString(116658691);
            // 
            // selPanel
            // 
            this.selPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.selPanel.BorderSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right;
            this.selPanel.Controls.Add(this.selDescLabel);
            this.selPanel.Controls.Add(this.selTitleLabel);
            resources.ApplyResources(this.selPanel, StringResources.GetString(116688663));
            this.selPanel.Name = StringResources.GetString(116688663);
            // 
            // selDescLabel
            // 
            resources.ApplyResources(this.selDescLabel, StringResources.GetString(116688678));
            this.selDescLabel.Name = StringResources.GetString(116688678);
            // 
            // selTitleLabel
            // 
            resources.ApplyResources(this.selTitleLabel, StringResources.GetString(116688691));
            this.selTitleLabel.Name = StringResources.GetString(116688691);
            // 
            // toolActionsPanel
            // 
            this.toolActionsPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.toolActionsPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.toolActionsPanel.Controls.Add(this.stopButton);
            this.toolActionsPanel.Controls.Add(this.startButton);
            resources.ApplyResources(this.toolActionsPanel, StringResources.GetString(116688733));
            this.toolActionsPanel.Name = StringResources.GetString(116688733);
            // 
            // stopButton
            // 
            this.ActionList.SetAction(this.stopButton, this.ActStop);
            resources.ApplyResources(this.stopButton, StringResources.GetString(116688751));
            this.stopButton.Name = StringResources.GetString(116688751);
            this.stopButton.UseVisualStyleBackColor = true;
            // 
            // startButton
            // 
            this.ActionList.SetAction(this.startButton, this.ActStart);
            resources.ApplyResources(this.startButton, StringResources.GetString(116688767));
            this.startButton.Name = StringResources.GetString(116688767);
            this.startButton.UseVisualStyleBackColor = true;
            // 
            // pageControl
            // 
            this.pageControl.Controls.Add(this.bottomPanel);
            resources.ApplyResources(this.pageControl, StringResources.GetString(116686773));
            this.pageControl.Name = StringResources.GetString(116686773);
            // 
            // bottomPanel
            // 
            this.bottomPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.bottomPanel.Controls.Add(this.memoLog);
            this.bottomPanel.Controls.Add(this.progressPanel);
            this.bottomPanel.Controls.Add(this.progressPaddingPanel);
            this.bottomPanel.Controls.Add(this.labelWhere);
            resources.ApplyResources(this.bottomPanel, StringResources.GetString(116688754));
            this.bottomPanel.Name = StringResources.GetString(116688754);
            // 
            // memoLog
            // 
            resources.ApplyResources(this.memoLog, StringResources.GetString(116688769));
            this.memoLog.Name = StringResources.GetString(116688769);
            this.memoLog.Properties.AcceptsTab = true;
            this.memoLog.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116688791))));
            this.memoLog.Properties.Appearance.Options.UseBackColor = true;
            this.memoLog.Properties.ReadOnly = true;
            this.memoLog.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            // 
            // progressPanel
            // 
            this.progressPanel.BackColor = System.Drawing.SystemColors.Control;
            this.progressPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.progressPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            resources.ApplyResources(this.progressPanel, StringResources.GetString(116672912));
            this.progressPanel.Name = StringResources.GetString(116672912);
            // 
            // progressPaddingPanel
            // 
            this.progressPaddingPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.progressPaddingPanel.BorderSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom;
            this.progressPaddingPanel.Controls.Add(this.qbPanel);
            resources.ApplyResources(this.progressPaddingPanel, StringResources.GetString(116688837));
            this.progressPaddingPanel.Name = StringResources.GetString(116688837);
            // 
            // qbPanel
            // 
            this.qbPanel.Conditions.AddRange(new QueryBuilder.Common.QbCondition[] {
            this.condTableALookup,
            this.condTableAGuid,
            this.condTableAPath,
            this.condTableAText,
            this.condTableBGuid,
            this.condTableBPath,
            this.condTableBKey,
            this.condTableBName,
            this.condTableBText,
            this.condTableBFlag,
            this.condTableCGuid,
            this.condTableCPath,
            this.condTableCKey,
            this.condTableCName,
            this.condTableCText,
            this.condTableCFlag,
            this.condTableDLookup,
            this.condTableDNumber,
            this.condTableDValue,
            this.condTableDGuid,
            this.condTableDPath,
            this.condTableDKey,
            this.condTableDName,
            this.condTableDText,
            this.condTableEType,
            this.condTableEFlag,
            this.condTableFFlag1,
            this.condTableFFlag2,
            this.condTableGValue,
            this.condTableGFlag});
            resources.ApplyResources(this.qbPanel, StringResources.GetString(116688859));
            this.qbPanel.Name = StringResources.GetString(116688859);
            this.qbPanel.ShowSortColumns = false;
            // 
            // condTableALookup
            // 
            this.condTableALookup.Caption = StringResources.GetString(116670599);
            this.condTableALookup.FieldName = StringResources.GetString(116670581);
            this.condTableALookup.Id = StringResources.GetString(116688873);
            this.condTableALookup.IdParent = StringResources.GetString(116688873);
            this.condTableALookup.InputFormat = null;
            this.condTableALookup.LookupDataDisplayField = StringResources.GetString(116670552);
            this.condTableALookup.LookupDataKeyField = StringResources.GetString(116670581);
            this.condTableALookup.LookupDataName = StringResources.GetString(116670599);
            this.condTableALookup.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals});
            this.condTableALookup.TableName = StringResources.GetString(116708287);
            this.condTableALookup.TableNamePrefix = false;
            // 
            // condTableAGuid
            // 
            this.condTableAGuid.Caption = StringResources.GetString(116703154);
            this.condTableAGuid.FieldName = StringResources.GetString(116682623);
            this.condTableAGuid.Id = StringResources.GetString(116688881);
            this.condTableAGuid.IdParent = StringResources.GetString(116688881);
            this.condTableAGuid.InputFormat = null;
            this.condTableAGuid.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals,
            OperatorType.IsNull});
            this.condTableAGuid.TableName = StringResources.GetString(116708287);
            this.condTableAGuid.TableNamePrefix = false;
            // 
            // condTableAPath
            // 
            this.condTableAPath.Caption = StringResources.GetString(116688413);
            this.condTableAPath.FieldName = StringResources.GetString(116682652);
            this.condTableAPath.FieldType = QueryBuilder.Common.DataType.Text512;
            this.condTableAPath.Id = StringResources.GetString(116688429);
            this.condTableAPath.IdParent = StringResources.GetString(116688429);
            this.condTableAPath.InputFormat = null;
            this.condTableAPath.InputType = QueryBuilder.Common.InputType.TextEdit512;
            this.condTableAPath.OperatorDefault = QueryBuilder.Common.OperatorType.Like;
            this.condTableAPath.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals,
            OperatorType.Like,
            OperatorType.NotEqual,
            OperatorType.NotNull});
            this.condTableAPath.TableName = StringResources.GetString(116708287);
            this.condTableAPath.TableNamePrefix = false;
            // 
            // condTableAText
            // 
            this.condTableAText.Caption = StringResources.GetString(116702561);
            this.condTableAText.FieldName = StringResources.GetString(116708267);
            this.condTableAText.FieldType = QueryBuilder.Common.DataType.Text128;
            this.condTableAText.Id = StringResources.GetString(116688441);
            this.condTableAText.IdParent = StringResources.GetString(116688441);
            this.condTableAText.InputFormat = null;
            this.condTableAText.InputType = QueryBuilder.Common.InputType.TextEdit128;
            this.condTableAText.OperatorDefault = QueryBuilder.Common.OperatorType.Like;
            this.condTableAText.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals,
            OperatorType.Like,
            OperatorType.NotEqual,
            OperatorType.NotNull});
            this.condTableAText.TableName = StringResources.GetString(116708287);
            this.condTableAText.TableNamePrefix = false;
            // 
            // condTableBGuid
            // 
            this.condTableBGuid.Caption = StringResources.GetString(116703154);
            this.condTableBGuid.FieldName = StringResources.GetString(116682623);
            this.condTableBGuid.Id = StringResources.GetString(116688462);
            this.condTableBGuid.IdParent = StringResources.GetString(116688462);
            this.condTableBGuid.InputFormat = null;
            this.condTableBGuid.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals,
            OperatorType.IsNull});
            this.condTableBGuid.TableName = StringResources.GetString(116687040);
            this.condTableBGuid.TableNamePrefix = false;
            // 
            // condTableBPath
            // 
            this.condTableBPath.Caption = StringResources.GetString(116688413);
            this.condTableBPath.FieldName = StringResources.GetString(116682652);
            this.condTableBPath.FieldType = QueryBuilder.Common.DataType.Text512;
            this.condTableBPath.Id = StringResources.GetString(116688468);
            this.condTableBPath.IdParent = StringResources.GetString(116688468);
            this.condTableBPath.InputFormat = null;
            this.condTableBPath.InputType = QueryBuilder.Common.InputType.TextEdit512;
            this.condTableBPath.OperatorDefault = QueryBuilder.Common.OperatorType.Like;
            this.condTableBPath.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals,
            OperatorType.Like,
            OperatorType.NotEqual,
            OperatorType.NotNull});
            this.condTableBPath.TableName = StringResources.GetString(116687040);
            this.condTableBPath.TableNamePrefix = false;
            // 
            // condTableBKey
            // 
            this.condTableBKey.Caption = StringResources.GetString(116688482);
            this.condTableBKey.FieldName = StringResources.GetString(116682677);
            this.condTableBKey.Id = StringResources.GetString(116688525);
            this.condTableBKey.IdParent = StringResources.GetString(116688525);
            this.condTableBKey.InputFormat = null;
            this.condTableBKey.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals,
            OperatorType.IsNull});
            this.condTableBKey.TableName = StringResources.GetString(116687040);
            this.condTableBKey.TableNamePrefix = false;
            // 
            // condTableBName
            // 
            this.condTableBName.Caption = StringResources.GetString(116688539);
            this.condTableBName.FieldName = StringResources.GetString(116682714);
            this.condTableBName.FieldType = QueryBuilder.Common.DataType.Text512;
            this.condTableBName.Id = StringResources.GetString(116688555);
            this.condTableBName.IdParent = StringResources.GetString(116688555);
            this.condTableBName.InputFormat = null;
            this.condTableBName.InputType = QueryBuilder.Common.InputType.TextEdit512;
            this.condTableBName.OperatorDefault = QueryBuilder.Common.OperatorType.Like;
            this.condTableBName.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals,
            OperatorType.Like,
            OperatorType.NotEqual,
            OperatorType.NotNull});
            this.condTableBName.TableName = StringResources.GetString(116687040);
            this.condTableBName.TableNamePrefix = false;
            // 
            // condTableBText
            // 
            this.condTableBText.Caption = StringResources.GetString(116702561);
            this.condTableBText.FieldName = StringResources.GetString(116665161);
            this.condTableBText.FieldType = QueryBuilder.Common.DataType.Text128;
            this.condTableBText.Id = StringResources.GetString(116688561);
            this.condTableBText.IdParent = StringResources.GetString(116688561);
            this.condTableBText.InputFormat = null;
            this.condTableBText.InputType = QueryBuilder.Common.InputType.TextEdit128;
            this.condTableBText.OperatorDefault = QueryBuilder.Common.OperatorType.Like;
            this.condTableBText.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals,
            OperatorType.Like,
            OperatorType.NotEqual,
            OperatorType.NotNull});
            this.condTableBText.TableName = StringResources.GetString(116687040);
            this.condTableBText.TableNamePrefix = false;
            // 
            // condTableBFlag
            // 
            this.condTableBFlag.Caption = StringResources.GetString(116688576);
            this.condTableBFlag.FieldName = StringResources.GetString(116684828);
            this.condTableBFlag.FieldType = QueryBuilder.Common.DataType.Bool;
            this.condTableBFlag.Id = StringResources.GetString(116688612);
            this.condTableBFlag.IdParent = StringResources.GetString(116688612);
            this.condTableBFlag.InputFormat = null;
            this.condTableBFlag.InputType = QueryBuilder.Common.InputType.CheckEdit;
            this.condTableBFlag.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals});
            this.condTableBFlag.TableName = StringResources.GetString(116687040);
            this.condTableBFlag.TableNamePrefix = false;
            this.condTableBFlag.ValueDefault = false;
            // 
            // condTableCGuid
            // 
            this.condTableCGuid.Caption = StringResources.GetString(116703154);
            this.condTableCGuid.FieldName = StringResources.GetString(116682623);
            this.condTableCGuid.Id = StringResources.GetString(116688627);
            this.condTableCGuid.IdParent = StringResources.GetString(116688627);
            this.condTableCGuid.InputFormat = null;
            this.condTableCGuid.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals,
            OperatorType.IsNull});
            this.condTableCGuid.TableName = StringResources.GetString(116687074);
            this.condTableCGuid.TableNamePrefix = false;
            // 
            // condTableCPath
            // 
            this.condTableCPath.Caption = StringResources.GetString(116688413);
            this.condTableCPath.FieldName = StringResources.GetString(116682652);
            this.condTableCPath.FieldType = QueryBuilder.Common.DataType.Text512;
            this.condTableCPath.Id = StringResources.GetString(116750623);
            this.condTableCPath.IdParent = StringResources.GetString(116750623);
            this.condTableCPath.InputFormat = null;
            this.condTableCPath.InputType = QueryBuilder.Common.InputType.TextEdit512;
            this.condTableCPath.OperatorDefault = QueryBuilder.Common.OperatorType.Like;
            this.condTableCPath.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals,
            OperatorType.Like,
            OperatorType.NotEqual,
            OperatorType.NotNull});
            this.condTableCPath.TableName = StringResources.GetString(116687074);
            this.condTableCPath.TableNamePrefix = false;
            // 
            // condTableCKey
            // 
            this.condTableCKey.Caption = StringResources.GetString(116688482);
            this.condTableCKey.FieldName = StringResources.GetString(116682677);
            this.condTableCKey.Id = StringResources.GetString(116750635);
            this.condTableCKey.IdParent = StringResources.GetString(116750635);
            this.condTableCKey.InputFormat = null;
            this.condTableCKey.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals,
            OperatorType.IsNull});
            this.condTableCKey.TableName = StringResources.GetString(116687074);
            this.condTableCKey.TableNamePrefix = false;
            // 
            // condTableCName
            // 
            this.condTableCName.Caption = StringResources.GetString(116688539);
            this.condTableCName.FieldName = StringResources.GetString(116682714);
            this.condTableCName.FieldType = QueryBuilder.Common.DataType.Text512;
            this.condTableCName.Id = StringResources.GetString(116750647);
            this.condTableCName.IdParent = StringResources.GetString(116750647);
            this.condTableCName.InputFormat = null;
            this.condTableCName.InputType = QueryBuilder.Common.InputType.TextEdit512;
            this.condTableCName.OperatorDefault = QueryBuilder.Common.OperatorType.Like;
            this.condTableCName.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals,
            OperatorType.Like,
            OperatorType.NotEqual,
            OperatorType.NotNull});
            this.condTableCName.TableName = StringResources.GetString(116687074);
            this.condTableCName.TableNamePrefix = false;
            // 
            // condTableCText
            // 
            this.condTableCText.Caption = StringResources.GetString(116702561);
            this.condTableCText.FieldName = StringResources.GetString(116672712);
            this.condTableCText.FieldType = QueryBuilder.Common.DataType.Text128;
            this.condTableCText.Id = StringResources.GetString(116750659);
            this.condTableCText.IdParent = StringResources.GetString(116750659);
            this.condTableCText.InputFormat = null;
            this.condTableCText.InputType = QueryBuilder.Common.InputType.TextEdit128;
            this.condTableCText.OperatorDefault = QueryBuilder.Common.OperatorType.Like;
            this.condTableCText.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals,
            OperatorType.Like,
            OperatorType.NotEqual,
            OperatorType.NotNull});
            this.condTableCText.TableName = StringResources.GetString(116687074);
            this.condTableCText.TableNamePrefix = false;
            // 
            // condTableCFlag
            // 
            this.condTableCFlag.Caption = StringResources.GetString(116688576);
            this.condTableCFlag.FieldName = StringResources.GetString(116684828);
            this.condTableCFlag.FieldType = QueryBuilder.Common.DataType.Bool;
            this.condTableCFlag.Id = StringResources.GetString(116750672);
            this.condTableCFlag.IdParent = StringResources.GetString(116750672);
            this.condTableCFlag.InputFormat = null;
            this.condTableCFlag.InputType = QueryBuilder.Common.InputType.CheckEdit;
            this.condTableCFlag.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals});
            this.condTableCFlag.TableName = StringResources.GetString(116687074);
            this.condTableCFlag.TableNamePrefix = false;
            this.condTableCFlag.ValueDefault = false;
            // 
            // condTableDLookup
            // 
            this.condTableDLookup.Caption = StringResources.GetString(116678452);
            this.condTableDLookup.FieldName = StringResources.GetString(116677998);
            this.condTableDLookup.FieldType = QueryBuilder.Common.DataType.Text128;
            this.condTableDLookup.Id = StringResources.GetString(116750717);
            this.condTableDLookup.IdParent = StringResources.GetString(116750717);
            this.condTableDLookup.InputFormat = null;
            this.condTableDLookup.InputType = QueryBuilder.Common.InputType.TextEdit128;
            this.condTableDLookup.LookupDataDisplayField = StringResources.GetString(116678442);
            this.condTableDLookup.LookupDataKeyField = StringResources.GetString(116677998);
            this.condTableDLookup.LookupDataName = StringResources.GetString(116678452);
            this.condTableDLookup.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals});
            this.condTableDLookup.TableName = StringResources.GetString(116707860);
            this.condTableDLookup.TableNamePrefix = false;
            // 
            // condTableDNumber
            // 
            this.condTableDNumber.Caption = StringResources.GetString(116750729);
            this.condTableDNumber.FieldName = StringResources.GetString(116688277);
            this.condTableDNumber.Id = StringResources.GetString(116750745);
            this.condTableDNumber.IdParent = StringResources.GetString(116750745);
            this.condTableDNumber.InputFormat = null;
            this.condTableDNumber.InputType = QueryBuilder.Common.InputType.SpinEdit;
            this.condTableDNumber.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals,
            OperatorType.NotEqual,
            OperatorType.IsNull});
            this.condTableDNumber.TableName = StringResources.GetString(116707860);
            this.condTableDNumber.TableNamePrefix = false;
            // 
            // condTableDValue
            // 
            this.condTableDValue.Caption = StringResources.GetString(116750757);
            this.condTableDValue.FieldName = StringResources.GetString(116688299);
            this.condTableDValue.FieldType = QueryBuilder.Common.DataType.Text128;
            this.condTableDValue.Id = StringResources.GetString(116750778);
            this.condTableDValue.IdParent = StringResources.GetString(116750778);
            this.condTableDValue.InputFormat = null;
            this.condTableDValue.InputType = QueryBuilder.Common.InputType.TextEdit128;
            this.condTableDValue.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals,
            OperatorType.NotEqual,
            OperatorType.Like,
            OperatorType.NotNull});
            this.condTableDValue.TableName = StringResources.GetString(116707860);
            this.condTableDValue.TableNamePrefix = false;
            // 
            // condTableDGuid
            // 
            this.condTableDGuid.Caption = StringResources.GetString(116703154);
            this.condTableDGuid.FieldName = StringResources.GetString(116682623);
            this.condTableDGuid.Id = StringResources.GetString(116750788);
            this.condTableDGuid.IdParent = StringResources.GetString(116750788);
            this.condTableDGuid.InputFormat = null;
            this.condTableDGuid.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals,
            OperatorType.IsNull});
            this.condTableDGuid.TableName = StringResources.GetString(116707860);
            this.condTableDGuid.TableNamePrefix = false;
            // 
            // condTableDPath
            // 
            this.condTableDPath.Caption = StringResources.GetString(116688413);
            this.condTableDPath.FieldName = StringResources.GetString(116682652);
            this.condTableDPath.FieldType = QueryBuilder.Common.DataType.Text512;
            this.condTableDPath.Id = StringResources.GetString(116750800);
            this.condTableDPath.IdParent = StringResources.GetString(116750800);
            this.condTableDPath.InputFormat = null;
            this.condTableDPath.InputType = QueryBuilder.Common.InputType.TextEdit512;
            this.condTableDPath.OperatorDefault = QueryBuilder.Common.OperatorType.Like;
            this.condTableDPath.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals,
            OperatorType.Like,
            OperatorType.NotEqual,
            OperatorType.NotNull});
            this.condTableDPath.TableName = StringResources.GetString(116707860);
            this.condTableDPath.TableNamePrefix = false;
            // 
            // condTableDKey
            // 
            this.condTableDKey.Caption = StringResources.GetString(116688482);
            this.condTableDKey.FieldName = StringResources.GetString(116682677);
            this.condTableDKey.Id = StringResources.GetString(116750844);
            this.condTableDKey.IdParent = StringResources.GetString(116750844);
            this.condTableDKey.InputFormat = null;
            this.condTableDKey.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals,
            OperatorType.IsNull});
            this.condTableDKey.TableName = StringResources.GetString(116707860);
            this.condTableDKey.TableNamePrefix = false;
            // 
            // condTableDName
            // 
            this.condTableDName.Caption = StringResources.GetString(116688539);
            this.condTableDName.FieldName = StringResources.GetString(116682714);
            this.condTableDName.FieldType = QueryBuilder.Common.DataType.Text512;
            this.condTableDName.Id = StringResources.GetString(116750344);
            this.condTableDName.IdParent = StringResources.GetString(116750344);
            this.condTableDName.InputFormat = null;
            this.condTableDName.InputType = QueryBuilder.Common.InputType.TextEdit512;
            this.condTableDName.OperatorDefault = QueryBuilder.Common.OperatorType.Like;
            this.condTableDName.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals,
            OperatorType.Like,
            OperatorType.NotEqual,
            OperatorType.NotNull});
            this.condTableDName.TableName = StringResources.GetString(116707860);
            this.condTableDName.TableNamePrefix = false;
            // 
            // condTableDText
            // 
            this.condTableDText.Caption = StringResources.GetString(116702561);
            this.condTableDText.FieldName = StringResources.GetString(116672650);
            this.condTableDText.FieldType = QueryBuilder.Common.DataType.Text128;
            this.condTableDText.Id = StringResources.GetString(116750356);
            this.condTableDText.IdParent = StringResources.GetString(116750356);
            this.condTableDText.InputFormat = null;
            this.condTableDText.InputType = QueryBuilder.Common.InputType.TextEdit128;
            this.condTableDText.OperatorDefault = QueryBuilder.Common.OperatorType.Like;
            this.condTableDText.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals,
            OperatorType.Like,
            OperatorType.NotEqual,
            OperatorType.NotNull});
            this.condTableDText.TableName = StringResources.GetString(116707860);
            this.condTableDText.TableNamePrefix = false;
            // 
            // condTableEType
            // 
            this.condTableEType.Caption = StringResources.GetString(116750373);
            this.condTableEType.FieldName = StringResources.GetString(116750387);
            this.condTableEType.FieldType = QueryBuilder.Common.DataType.Text128;
            this.condTableEType.Id = StringResources.GetString(116750406);
            this.condTableEType.IdParent = StringResources.GetString(116750406);
            this.condTableEType.InputFormat = null;
            this.condTableEType.InputType = QueryBuilder.Common.InputType.TextEdit128;
            this.condTableEType.IsSelected = true;
            this.condTableEType.LookupDataDisplayField = StringResources.GetString(116750416);
            this.condTableEType.LookupDataKeyField = StringResources.GetString(116750433);
            this.condTableEType.LookupDataName = StringResources.GetString(116686891);
            this.condTableEType.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals});
            this.condTableEType.TableName = StringResources.GetString(116687811);
            this.condTableEType.TableNamePrefix = false;
            this.condTableEType.ValueDefault = 0;
            // 
            // condTableEFlag
            // 
            this.condTableEFlag.Caption = StringResources.GetString(116750449);
            this.condTableEFlag.FieldName = StringResources.GetString(116750488);
            this.condTableEFlag.FieldType = QueryBuilder.Common.DataType.Bool;
            this.condTableEFlag.Id = StringResources.GetString(116750506);
            this.condTableEFlag.IdParent = StringResources.GetString(116750506);
            this.condTableEFlag.InputFormat = null;
            this.condTableEFlag.InputType = QueryBuilder.Common.InputType.CheckEdit;
            this.condTableEFlag.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals});
            this.condTableEFlag.TableName = StringResources.GetString(116687811);
            this.condTableEFlag.TableNamePrefix = false;
            this.condTableEFlag.ValueDefault = false;
            // 
            // condTableFFlag1
            // 
            this.condTableFFlag1.Caption = StringResources.GetString(116750513);
            this.condTableFFlag1.FieldName = StringResources.GetString(116750553);
            this.condTableFFlag1.FieldType = QueryBuilder.Common.DataType.Bool;
            this.condTableFFlag1.Id = StringResources.GetString(116750572);
            this.condTableFFlag1.IdParent = StringResources.GetString(116750572);
            this.condTableFFlag1.InputFormat = null;
            this.condTableFFlag1.InputType = QueryBuilder.Common.InputType.CheckEdit;
            this.condTableFFlag1.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals});
            this.condTableFFlag1.TableName = StringResources.GetString(116687012);
            this.condTableFFlag1.TableNamePrefix = false;
            this.condTableFFlag1.ValueDefault = false;
            // 
            // condTableFFlag2
            // 
            this.condTableFFlag2.Caption = StringResources.GetString(116750585);
            this.condTableFFlag2.FieldName = StringResources.GetString(116751133);
            this.condTableFFlag2.FieldType = QueryBuilder.Common.DataType.Bool;
            this.condTableFFlag2.Id = StringResources.GetString(116751120);
            this.condTableFFlag2.IdParent = StringResources.GetString(116751120);
            this.condTableFFlag2.InputFormat = null;
            this.condTableFFlag2.InputType = QueryBuilder.Common.InputType.CheckEdit;
            this.condTableFFlag2.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals});
            this.condTableFFlag2.TableName = StringResources.GetString(116687012);
            this.condTableFFlag2.TableNamePrefix = false;
            this.condTableFFlag2.ValueDefault = false;
            // 
            // condTableGValue
            // 
            this.condTableGValue.Caption = StringResources.GetString(116751164);
            this.condTableGValue.FieldName = StringResources.GetString(116673903);
            this.condTableGValue.Id = StringResources.GetString(116751177);
            this.condTableGValue.IdParent = StringResources.GetString(116751177);
            this.condTableGValue.InputFormat = null;
            this.condTableGValue.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals});
            this.condTableGValue.TableName = StringResources.GetString(116687377);
            this.condTableGValue.TableNamePrefix = false;
            // 
            // condTableGFlag
            // 
            this.condTableGFlag.Caption = StringResources.GetString(116751191);
            this.condTableGFlag.FieldName = StringResources.GetString(116712784);
            this.condTableGFlag.FieldType = QueryBuilder.Common.DataType.Bool;
            this.condTableGFlag.Id = StringResources.GetString(116751228);
            this.condTableGFlag.IdParent = StringResources.GetString(116751228);
            this.condTableGFlag.InputFormat = null;
            this.condTableGFlag.InputType = QueryBuilder.Common.InputType.CheckEdit;
            this.condTableGFlag.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals});
            this.condTableGFlag.TableName = StringResources.GetString(116687377);
            this.condTableGFlag.TableNamePrefix = false;
            this.condTableGFlag.ValueDefault = false;
            // 
            // labelWhere
            // 
            resources.ApplyResources(this.labelWhere, StringResources.GetString(116666465));
            this.labelWhere.Name = StringResources.GetString(116666465);
            // 
            // ActionList
            // 
            this.ActionList.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            this.ActStart,
            this.ActStop});
            this.ActionList.ImageList = null;
            this.ActionList.ShowTextOnToolBar = false;
            this.ActionList.Tag = null;
            // 
            // ActStop
            // 
            this.ActStop.Checked = false;
            this.ActStop.Enabled = true;
            this.ActStop.Hint = null;
            this.ActStop.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.ActStop, StringResources.GetString(116714911));
            this.ActStop.Visible = true;
            this.ActStop.Execute += new System.EventHandler(this.ActStopExecute);
            this.ActStop.Update += new System.EventHandler(this.ActStopUpdate);
            // 
            // ActStart
            // 
            this.ActStart.Checked = false;
            this.ActStart.Enabled = true;
            this.ActStart.Hint = null;
            this.ActStart.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.ActStart, StringResources.GetString(116751242));
            this.ActStart.Visible = true;
            this.ActStart.Execute += new System.EventHandler(this.ActStartExecute);
            this.ActStart.Update += new System.EventHandler(this.ActStartUpdate);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusMessageLabel,
            this.statusTypeLabel,
            this.statusProgressLabel,
            this.statusProgressBar});
            resources.ApplyResources(this.statusStrip, StringResources.GetString(116666835));
            this.statusStrip.Name = StringResources.GetString(116666835);
            // 
            // statusMessageLabel
            // 
            this.statusMessageLabel.Name = StringResources.GetString(116666877);
            resources.ApplyResources(this.statusMessageLabel, StringResources.GetString(116666877));
            this.statusMessageLabel.Spring = true;
            // 
            // statusTypeLabel
            // 
            resources.ApplyResources(this.statusTypeLabel, StringResources.GetString(116666381));
            this.statusTypeLabel.BackColor = System.Drawing.SystemColors.Control;
            this.statusTypeLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.statusTypeLabel.Name = StringResources.GetString(116666381);
            // 
            // statusProgressLabel
            // 
            resources.ApplyResources(this.statusProgressLabel, StringResources.GetString(116659655));
            this.statusProgressLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.statusProgressLabel.Name = StringResources.GetString(116659655);
            // 
            // statusProgressBar
            // 
            this.statusProgressBar.Name = StringResources.GetString(116751257);
            resources.ApplyResources(this.statusProgressBar, StringResources.GetString(116751257));
            this.statusProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // codeDataSet
            // 
            this.codeDataSet.DataSetName = StringResources.GetString(116682964);
            this.codeDataSet.EnforceConstraints = false;
            this.codeDataSet.Locale = new System.Globalization.CultureInfo(StringResources.GetString(116682982));
            this.codeDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // qbCondition1
            // 
            this.qbCondition1.Caption = "";
            this.qbCondition1.Id = null;
            this.qbCondition1.IdParent = null;
            this.qbCondition1.InputFormat = null;
            this.qbCondition1.Operators.AddRange(new QueryBuilder.Common.OperatorType[] {
            OperatorType.Equals});
            // 
            // SysTaskForm
            // 
            resources.ApplyResources(this, StringResources.GetString(116685006));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.pageControl);
            this.Controls.Add(this.toolbarPanel);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.gridPanel);
            this.Controls.Add(this.titlePanel);
            this.Controls.Add(this.statusStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringResources.GetString(116751268);
            this.ShowInTaskbar = false;
            this.titlePanel.ResumeLayout(false);
            this.gridPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.toolbarPanel.ResumeLayout(false);
            this.selPanel.ResumeLayout(false);
            this.toolActionsPanel.ResumeLayout(false);
            this.pageControl.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.bottomPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoLog.Properties)).EndInit();
            this.progressPaddingPanel.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.codeDataSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
        #endregion
	}
}
