/*
 * Shows a Task Scheduler action collection in a read-only grid and lets the user add, edit, delete
 * and reorder its executable actions, writing each change straight into the collection set through
 * Actions. After each change ShowActions rebuilds the grid table from the collection and refocuses
 * a row. focusedRow, kept current by the grid's focus event, is the index each command uses into
 * the collection. Actions must be set before the form loads, because OnLoad fills the grid from
 * it. OK closes with DialogResult.Yes and Escape with No.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinApp.Forms
{
	public partial class ActionListForm : Caltevan.Windows.Forms.BaseForm
	{
		/// <summary>
		/// Focused grid row index, used as the position in Actions for edit, delete and the moves;
		/// reset to 0 on load and after a delete.
		/// </summary>
		private int focusedRow = 0;
		private Microsoft.Win32.TaskScheduler.ActionCollection actions;

		public ActionListForm()
		{
			InitializeComponent();
            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, components);
			// Hooked here so every focus change, by mouse, keyboard or ShowActions, updates
			// focusedRow.
			this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			int rowHeight = Utility.CalcGridRowHeight();
			Utility.SetGridRowHeightAll(this, rowHeight);

			// Initializes the grid now, before ShowActions sets FocusedRowHandle on it.
			gridControl.ForceInitialize();

			focusedRow = 0;
			ShowActions(focusedRow);
		}

        [CLSCompliant(false)]
		public Microsoft.Win32.TaskScheduler.ActionCollection Actions
		{
			get { return actions; }
			set { actions = value; }
		}

		/// <summary>
		/// Rebuilds the whole table from Actions on each call, so the grid only reflects the
		/// collection. On any exception the table is left empty and the error goes to the status
		/// bar.
		/// </summary>
		private void ShowActions(int rowHandle)
		{
			try
			{
				this.windowTaskActionTable.Clear();

				foreach (var action in this.Actions)
				{
					var exec = action as Microsoft.Win32.TaskScheduler.ExecAction;
					// Non-exec actions get no row, so the grid can hold fewer rows than the
					// collection has actions.
					if (exec == null)
					{
						continue;
					}

					Pellavo.Data.Common.WindowTaskActionTableRow row = this.windowTaskActionTable.NewRow();
					row.ValActionType = Enum.GetName(typeof(Microsoft.Win32.TaskScheduler.TaskActionType), exec.ActionType);
					row.ValProgram = exec.Path;
					row.ValArgument = exec.Arguments;
					row.ValWorkingDir = exec.WorkingDirectory;

					this.windowTaskActionTable.AddRow(row);
				}

				// Set only after all rows are added, so the handle points at an existing row.
				gridView.FocusedRowHandle = rowHandle;
			}
			catch (Exception ex)
			{
				this.windowTaskActionTable.Clear();
				this.ShowMessage(Caltevan.Windows.Forms.PanelMessageType.Error, Strings.SEEKERROR, ex.ToString());
			}
		}

		private void gridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			try
			{
				int focusedRowHandle = e.FocusedRowHandle;
				if (focusedRow != focusedRowHandle)
				{
					focusedRow = focusedRowHandle;
				}
			}
			// catch exception
			catch (IndexOutOfRangeException) { }
		}

		private void formCloseAction_Execute(object sender, EventArgs e)
		{
            this.DialogResult = DialogResult.No;
		}

		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape closes the dialog with No instead of passing the key on; returning true marks
			// it handled.
			if (keyData == Keys.Escape)
			{
                this.DialogResult = DialogResult.No;
			}
			else
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}
			return true;
		}

		private void AddActionItem()
		{
			try
			{
				// The new action is added only when the editor returns Yes; focus then moves to
				// the new last index, e.g. with 3 actions it becomes 3.
				using (TaskEditorForm taskEditorForm = new TaskEditorForm())
				{
					Microsoft.Win32.TaskScheduler.ExecAction action = new Microsoft.Win32.TaskScheduler.ExecAction();
					taskEditorForm.Action = action;
					if (taskEditorForm.ShowDialog(this) == DialogResult.Yes)
					{
						this.Actions.Add(taskEditorForm.Action);
						focusedRow = this.Actions.Count - 1;
						ShowActions(focusedRow);
					}
				}
			}
			catch (Exception ex)
			{
				this.ShowMessage(Caltevan.Windows.Forms.PanelMessageType.Error, Strings.SETERROR, ex.ToString());
			}
		}

		private void EditActionItem()
		{
			try
			{
				Microsoft.Win32.TaskScheduler.ExecAction action = this.Actions[focusedRow] as Microsoft.Win32.TaskScheduler.ExecAction;
				if (action == null)
				{
					return;
				}

				// The editor is given the live action, so its fields are copied here and restored
				// on any result other than Yes.
				Microsoft.Win32.TaskScheduler.ExecAction backup = new Microsoft.Win32.TaskScheduler.ExecAction(action.Path, action.Arguments, action.WorkingDirectory);
				using (TaskEditorForm taskEditorForm = new TaskEditorForm())
				{
					taskEditorForm.Action = action;

					if (taskEditorForm.ShowDialog(this) == DialogResult.Yes)
					{
						action.Path = taskEditorForm.Action.Path;
						action.Arguments = taskEditorForm.Action.Arguments;
						action.WorkingDirectory = taskEditorForm.Action.WorkingDirectory;
						ShowActions(this.focusedRow);
					}
					else
					{
						action.Path = backup.Path;
						action.Arguments = backup.Arguments;
						action.WorkingDirectory = backup.WorkingDirectory;
					}
				}
			}
			catch (ArgumentException ex)
			{
				// Argument errors are shown as a one-line warning: newlines in the message become
				// Utility.SPACE.
				base.ShowMessage(Caltevan.Windows.Forms.PanelMessageType.Warning, ex.Message.Replace(Environment.NewLine, Utility.SPACE));
			}
			catch (Exception ex)
			{
				this.ShowMessage(Caltevan.Windows.Forms.PanelMessageType.Error, Strings.SETERROR, ex.ToString());
			}
		}

		private void DeleteActionItems()
		{
			using (Caltevan.Windows.Forms.MsgForm form = new Caltevan.Windows.Forms.MsgForm())
			{
				form.ShowIcon = MessageBoxIcon.Exclamation;
				form.ShowMsg = Strings.CONFIRMDELETE;
				form.ShowDesc = Strings.DELETE;
				form.ShowDescBackColor = SystemColors.Info;
				form.ShowButtons = MessageBoxButtons.OKCancel;
				// The dialog offers OK and Cancel, but only a Yes result goes on to the delete.
				if (form.ShowDialog(this) != DialogResult.Yes)
				{
					return;
				}
			}

			try
			{
				// Removes by focusedRow, then refocuses the first row whatever was deleted.
				this.Actions.RemoveAt(focusedRow);
				focusedRow = 0;

				ShowActions(focusedRow);
			}
			catch (Exception ex)
			{
				ShowMessage(Caltevan.Windows.Forms.PanelMessageType.Error, Strings.DELETEERROR, ex.ToString());
			}
		}

		private void actionListAdd_Execute(object sender, EventArgs e)
		{
			AddActionItem();
		}

		private void actionListEdit_Execute(object sender, EventArgs e)
		{
			EditActionItem();
		}

		private void actionListEdit_Update(object sender, EventArgs e)
		{
			((Caltevan.Windows.Forms.Action)sender).Enabled = gridView.FocusedRowHandle >= 0 && gridView.FocusedRowHandle < gridView.RowCount;
		}

		private void actionListDelete_Execute(object sender, EventArgs e)
		{
			DeleteActionItems();
		}

		private void actionListOK_Execute(object sender, EventArgs e)
		{
            this.DialogResult = DialogResult.Yes;
		}

		/// <summary>
		/// Wired in the designer as the OK action's Update handler: OK is enabled only while the
		/// grid has at least one row.
		/// </summary>
		private void actionListDelete_Update(object sender, EventArgs e)
		{
			((Caltevan.Windows.Forms.Action)sender).Enabled = gridView.RowCount > 0;
		}

		private void actionListOneUp_Execute(object sender, EventArgs e)
		{
			int selectRowIndex = focusedRow;
			if (selectRowIndex <= 0)
			{
				return;
			}

			// A clone is inserted one slot earlier; e.g. focus 2 removes index 2, inserts at 1,
			// and focus follows to 1.
			Microsoft.Win32.TaskScheduler.Action work = this.Actions[focusedRow].Clone() as Microsoft.Win32.TaskScheduler.Action;
			this.Actions.RemoveAt(selectRowIndex);
			this.Actions.Insert(selectRowIndex - 1, work);
			focusedRow = selectRowIndex - 1;
			ShowActions(focusedRow);
		}

		/// <summary>
		/// Enabled only off the first row and with two or more rows.
		/// </summary>
		private void actionListOneUp_Update(object sender, EventArgs e)
		{
			((Caltevan.Windows.Forms.Action)sender).Enabled = gridView.FocusedRowHandle > 0 && gridView.RowCount > 1;
		}

		private void actionListOneDown_Execute(object sender, EventArgs e)
		{
			int selectRowIndex = focusedRow;
			// Only rows 0 to Count-2 can move down; with 3 rows, focus on row 2 returns at once.
			if (selectRowIndex <= -1 || selectRowIndex >= windowTaskActionTable.Count - 1)
			{
				return;
			}

			Microsoft.Win32.TaskScheduler.Action work = this.Actions[focusedRow].Clone() as Microsoft.Win32.TaskScheduler.Action;
			this.Actions.RemoveAt(selectRowIndex);
			this.Actions.Insert(selectRowIndex + 1, work);
			focusedRow = selectRowIndex + 1;
			ShowActions(focusedRow);
		}

		/// <summary>
		/// Enabled only above the last row and with two or more rows.
		/// </summary>
		private void actionListOneDown_Update(object sender, EventArgs e)
		{
			((Caltevan.Windows.Forms.Action)sender).Enabled = gridView.FocusedRowHandle < gridView.RowCount - 1 && gridView.RowCount > 1;
		}

		/// <summary>
		/// Sends every message to the status strip's two labels, with Strings.SYSTEMERROR passed as
		/// the last argument.
		/// </summary>
		public override void ShowMessage(Caltevan.Windows.Forms.PanelMessageType type, string text, string info)
		{
			base.ShowMessage(toolStripStatusLabel, typeStatus, type, text, info, Strings.SYSTEMERROR);
		}
	}
}
