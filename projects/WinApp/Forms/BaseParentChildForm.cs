/*
 * Provides a base window for editing one parent record in a vertical grid along with its child
 * rows in a grid. A set of data rules fetches, stores and deletes these records. A seek runs
 * through SeekData into a hidden list window. One hit loads at once through GetData; several open
 * the list so the user can pick one, and Prev/Next then step through that list. Any edit to either
 * table clears the cancelled flag, so CanDeactivate asks before data is replaced or a dialog
 * closes. Actions are enabled by their Update handlers according to user role and row state, and
 * child rows can be renumbered by dragging once a sort field is set.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;

using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;

using Action = Caltevan.Windows.Forms.Action;
using Panel = Caltevan.Windows.Forms.Panel;

namespace WinApp.Forms
{
	/// <summary>
	/// Subclasses supply the bound tables and detail rules; this class drives seek, load, store,
	/// delete, print and row reordering around them.
	/// </summary>
	public class BaseParentChildForm : ChildForm
	{
		/// <summary>
		/// Full type name used as the key for every role check; InheritParentAuth can replace it so
		/// a form shares another form's permissions.
		/// </summary>
		protected string thisClass;
    /// <summary>
    /// Rules that prepare, fetch, store and delete the parent dataset; must be set through
    /// SetDetailRules before the form loads, because OnLoad calls PrepareData on it.
    /// </summary>
    private DataSetRules detailrules;
    /// <summary>
    /// Keys passed to ShowAsPopup, kept for FocusDataKeyRow: either one primary key value or
    /// alternating column name/value pairs.
    /// </summary>
    private object[] datakeyvalues;
    /// <summary>
    /// True after a seek or load, so CanDeactivate skips the unsaved-changes prompt; any column
    /// change on the parent or child table sets it back to false.
    /// </summary>
    private bool cancelled;
    /// <summary>
    /// Row hit captured on a plain left mouse press in the child grid; it is the payload for the
    /// drag started in gridView_MouseMove.
    /// </summary>
    private GridHitInfo _gvHitInfo;
    /// <summary>
    /// Integer column holding the child rows' display order; when null or empty, dragging and
    /// MoveRow do nothing.
    /// </summary>
    private string _gridsortfield;
    private IContainer components;
    private MenuStrip mnuMenu;
    protected ToolStripMenuItem fileToolStripMenuItem;
    private ToolStripMenuItem fileCancel;
    protected ToolStripMenuItem menuData;
    private ToolStripMenuItem menuDataSeek;
    private ToolStripSeparator menuDataListSeek2;
    private ToolStripMenuItem menuDataClear;
    private ToolStripMenuItem menuDataUndo;
    private ToolStripMenuItem menuDataRepeat;
    private ToolStripSeparator menuListSeparator2;
    private ToolStripMenuItem menudataPrint;
    protected ToolStripMenuItem helpToolStripMenuItem;
    private ToolStripMenuItem menuHelpContent;
    private ToolStripMenuItem menuHelpAbout;
    private HeaderPanel pnlHeading;
    protected Label lblSubHeading;
    private Label lblTypeCargo;
    private StatusStrip pnlStatus;
    private ToolStripStatusLabel statusText;
    private ToolStripStatusLabel modUser;
    private ToolStripStatusLabel recordSeq;
    private ToolStripStatusLabel modDate;
    private ToolStripButton tbSeek;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripButton tbClear;
    private ToolStripButton tbRedoLast;
    private ToolStripButton tbRedo;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton tbPrint;
    private ActionList actMain;
    protected Label lblHeading;
    protected CodeDataSet dsCode;
    protected Action actClear;
    protected Action actSeekAll;
    protected Action actUndo;
    protected Action actRepeat;
    protected Action actPrintList;
    protected Action actStore;
    protected DevExpress.XtraGrid.GridControl grdChild;
    protected DevExpress.XtraGrid.Views.Grid.GridView gvChild;
    protected Panel pnlMain;
    private ToolStripMenuItem fileOK;
    private ToolStripSeparator toolStripSeparator6;
    private ToolStripButton tbOK;
    private ToolStripButton tbCancel;
    private Action actOK;
    private Action actCancel;
    protected DevExpress.XtraVerticalGrid.VGridControl grdParent;
    protected Panel pnlTopRight;
    protected Action actDelete;
    private ToolStripSeparator toolStripSeparator3;
    protected Label lblChildren;
    protected Label lblParent;
    private ToolStripButton tbFirst;
    private ToolStripButton tbPrev;
    private ToolStripButton tbNext;
    private ToolStripSeparator toolStripSeparator5;
    private ToolStripSeparator menuDataSeparator1;
    private ToolStripMenuItem menuDataFirst;
    private ToolStripMenuItem menuDataPrev;
    private ToolStripMenuItem menuDataNext;
    private Action actFirst;
    private Action actPrev;
    private Action actNext;
    protected PanelWindow listWindow;
    protected DevExpress.XtraGrid.GridControl gcSeekList;
    protected DevExpress.XtraGrid.Views.Grid.GridView gvSeekList;
    private Action actNoLookup;
    private DevExpress.XtraEditors.SimpleButton lookupRef;
    private Action actPrint;
    private ToolStripMenuItem filePrint;
    private ToolStripSeparator toolStripSeparator2;
    protected HeaderPanel headerPanel1;
    protected InputEdit editTemp;
    private ToolStripPanel pnlToolBar;
    private ToolStrip tbBar;
    protected Panel pnlTopLeft;
    protected HeaderPanel headerPanel2;
    protected Button cmdSave;
    protected Button cmdDelete;
    private Panel pnlData;
    private Panel pnlPanel1;
    private Action actWiz;
    private ToolStripButton tbWiz;
    private ToolStripMenuItem menuDataWizard;
    private Action actHelp;
    private Action actAbout;

    /// <summary>
    /// Code rules for the configured database over the shared lookup data; RetrieveData uses them
    /// to read the mapping type of the parent table.
    /// </summary>
    protected CodeDataSetRules codeRules = new CodeDataSetRules(DbConfig.DbSettings,
																								Pellavo.Data.Rules.StaticDataSet.LookupData);
    /// <summary>
    /// Subclasses can clear these to keep the store or delete actions disabled, even for users with
    /// enough rights.
    /// </summary>
    protected bool EnableStore = true;
    protected bool EnableDelete = true;

    /// <summary>
    /// Hooks grid events after the designer has built the controls, so every handler is attached to
    /// the final control instances.
    /// </summary>
    public BaseParentChildForm()
		{
      InitializeComponent();
      thisClass = this.GetType().FullName;
      // Gridcontrols
      this.grdParent.ShownEditor += new EventHandler(XtraVerticalGrid.SetGridEditorMaxlength);
      this.grdParent.GotFocus += new EventHandler(GridControl_GotFocus);
      this.gvSeekList.DoubleClick += new EventHandler(ListView_DoubleClick);
      this.gcSeekList.ProcessGridKey += new KeyEventHandler(ListView_ProcessGridKey);
      this.gvSeekList.FocusedRowChanged += ShowSeekListInfo;
      this.gvChild.ShownEditor += new EventHandler(XtraGrid.SetGridEditorMaxlength);
      this.gvChild.GotFocus += new EventHandler(GridControl_GotFocus);
      this.gvChild.CustomSummaryCalculate += new CustomSummaryEventHandler(GridView_CustomSummaryCalculate);
      this.gvChild.FocusedRowChanged += new FocusedRowChangedEventHandler(gvChild_FocusedRowChanged);
      // DragDrop
      this.grdChild.DragOver += new DragEventHandler(gridControl_DragOver);
      this.grdChild.DragDrop += new DragEventHandler(gridControl_DragDrop);
      this.gvChild.MouseMove += new MouseEventHandler(gridView_MouseMove);
      // Records a drag start only for an unmodified left press on a real data row; the new-item
      // row and Ctrl/Shift/Alt clicks reset the hit to null.
      this.gvChild.MouseDown += new MouseEventHandler((sender, e) => {
				GridView view = sender as GridView;
				if (view == null)
					return;
				_gvHitInfo = null;
				GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
				// The hit is cleared before this check, so a modified click also cancels any
				// earlier pending drag.
				if (Control.ModifierKeys != Keys.None)
					return;
				if (e.Button == MouseButtons.Left && hitInfo.InRow
					&& hitInfo.RowHandle != DevExpress.XtraGrid.GridControl.NewItemRowHandle)
					_gvHitInfo = hitInfo;
			});
    }

		#region Overrides
		/// <summary>
		/// Loading order matters here: grids are force-initialized and the top panel is sized
		/// before the tables are read, PrepareData creates the working rows, and only then are the
		/// dirty-flag handlers and status bindings attached.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (!this.DesignMode)
			{
        // The shared code dataset replaces the designer instance, so lookups see the
        // application-wide data.
        dsCode = StaticDataSet.Code;
        listWindow.Parent = this;
        // Set window heading
        lblHeading.Text = this.Text;
        // The sub-heading resource acts as a format string, and the form caption in lower case
        // fills its placeholder.
        lblSubHeading.Text = String.Format(lblSubHeading.Text, this.Text.ToLower());
        // Set gridview rowheight
        int rowheight = Utility.CalcGridRowHeight();
        Utility.SetGridRowHeightAll(this, rowheight);
        // Forceinitialize
        grdChild.ForceInitialize();
        gcSeekList.ForceInitialize();
        // Resize toppanel
        SetTopPanelHeight(2);
        // Get tables
        DataTable dtParent = DataBinding.CurrentDataTable(grdParent.DataSource);
        DataTable dtChild = DataBinding.CurrentDataTable(grdChild.DataSource);
				// Create Inforamtion tables
        detailrules.PrepareData(dtParent.DataSet, false);
        // Attach dirty flag event for current tables
        dtParent.ColumnChanged += new DataColumnChangeEventHandler(AnyDataTable_ColumnChanged);
        dtChild.ColumnChanged += new DataColumnChangeEventHandler(AnyDataTable_ColumnChanged);
        // Ready
        BindModFields();
        // Scale statusbar
				this.recordSeq.Width = Utility.ScaleFieldWidth(this.recordSeq.Width, this);
				this.modDate.Width = Utility.ScaleFieldWidth(this.modDate.Width, this);
			}
		}

		/// <summary>
		/// Only modal dialogs ask about unsaved changes here; returning false from CanDeactivate
		/// cancels the close.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			if (Modal)
			{ // Dialog
				e.Cancel = !CanDeactivate();
			}
			base.OnClosing(e);
		}

		/// <summary>
		/// Sizes the top panel from the visible parent rows split over the given number of columns.
		/// With 7 rows, 2 columns and rows 19 pixels high, this gives (3 + 1) * 20 + 6 = 86, plus
		/// the panel's top and bottom padding and header height. MinimumTopHeight can raise the
		/// result. Nothing changes when columns is zero or less, or when the grid has no rows.
		/// </summary>
		private void SetTopPanelHeight(int columns)
		{
			if (columns <= 0 || grdParent.Rows.Count == 0)
				return;
			int viscols = grdParent.VisibleRows.Count;
			int topheight = ((viscols / columns) + (viscols % columns)) * (grdParent.Rows[0].Height + 1) + 6;
			topheight = topheight + pnlPanel1.Padding.Top + pnlPanel1.Padding.Bottom + headerPanel2.Height;
			if (MinimumTopHeight() > topheight)
				topheight = MinimumTopHeight();
			pnlPanel1.Height = topheight;
		}

    /// <summary>
    /// Lower bound for the top panel height; subclasses override it when their parent fields need
    /// more room than the computed height.
    /// </summary>
    public virtual int MinimumTopHeight()
    {
      return 0;
    }

    /// <summary>
    /// Each time the form becomes visible, the list window is laid over both the top panel and the
    /// main panel so that a seek list covers the whole data area. Focus then goes to the first
    /// parent cell.
    /// </summary>
    protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible && Enabled && !this.DesignMode)
			{
				listWindow.Padding = pnlPanel1.Padding;
				listWindow.Location = pnlPanel1.Location;
				listWindow.Size = new Size(pnlPanel1.Width, pnlPanel1.Height + pnlMain.Height);
				listWindow.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
				grdParent.FocusedRecordCellIndex = 0;
				grdParent.Focus();
			}
		}

		/// <summary>
		/// Shows the form as a modal picker, or returns null at once when the user lacks read
		/// access. On OK it returns the current parent row.
		/// </summary>
		public override DataRow ShowAsPopup(IWin32Window owner, object datakey, bool returndata)
		{
			if (!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.ReadOnly))
				return null;
			ShowasPopup(returndata);
			// Wrapped in a one-element array, a single key is handled by FocusDataKeyRow as a
			// primary-key lookup.
			datakeyvalues = new object[] { datakey };
			if (ShowDialog(owner) == DialogResult.OK)
				return CurrentRow();
			else
				return null;
		}

    public override DataRow ShowAsPopup(IWin32Window owner, object datakey)
    {
      return ShowAsPopup(owner, datakey, true);
    }

		/// <summary>
		/// Overload taking several keys, read by FocusDataKeyRow as column name/value pairs for a
		/// seek.
		/// </summary>
		public override DataRow ShowAsPopup(IWin32Window owner, object[] datakeys, bool returndata)
		{
			if (!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.ReadOnly))
				return null;
			ShowasPopup(returndata);
			datakeyvalues = datakeys;
			if (ShowDialog(owner) == DialogResult.OK)
				return CurrentRow();
			else
				return null;
		}

    public override DataRow ShowAsPopup(IWin32Window owner, object[] datakeys)
    {
      return ShowAsPopup(owner, datakeys, true);
    }

		/// <summary>
		/// Turns the embedded child window into a sizable dialog centred on its owner. Its heading
		/// shrinks to one pixel, and the OK action shows only when a row should be returned.
		/// </summary>
		private void ShowasPopup(bool returndata)
		{
			this.FormBorderStyle = FormBorderStyle.Sizable;
			this.ShowIcon = false;
			this.ControlBox = true;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ShowInTaskbar = false;
			this.BringToFront();
			Utility.SetToolbarHeight(pnlToolBar, AppConfig.GlobalOptions.LargeToolbar);
			actOK.Visible = returndata;
			actCancel.Visible = true;
			pnlHeading.Height = 1;
			ShowMessage();
		}

		/// <summary>
		/// Applies the popup keys. With no keys it does nothing, and an empty first key clears the
		/// form. One key loads that record directly. Several keys are written as name/value pairs
		/// into the parent criteria row and then seeked. For example, {"Code", 12, "Name", "A"}
		/// sets two criteria fields. A name matching the resource string selects the sort instead,
		/// and with an odd count the last item is ignored.
		/// </summary>
		protected void FocusDataKeyRow()
		{
			if (datakeyvalues == null)
				return;
			else if (datakeyvalues.Length > 0 && !Field.HasValue(datakeyvalues[0]))
				ClearData();
			else
			{
				int i;
				// Clear data
				DataTable dt = DataBinding.CurrentDataTable(gcSeekList.MainView.DataSource);
				dt.Clear();
				// Create temp datarow
				if (datakeyvalues.Length == 1)
				{
					// The temporary row is never added to the table; it only carries the key value
					// into GetData.
					DataRow rwseek = dt.NewRow();
					rwseek[dt.PrimaryKey[0].ColumnName] = datakeyvalues[0];
					GetData(rwseek);
				}
				else
				{
					ClearData();
					DataTable dtParent = DataBinding.CurrentDataTable(grdParent.DataSource);
					if (dtParent.Rows.Count == 0)
						return;
					DataRow rwParent = dtParent.Rows[0];
					string sort = null;
					for (i = 0; i < datakeyvalues.Length - 1; i += 2)
					{
						if (Field.ToString(datakeyvalues[i]) == ResourceStrings.GetString(948526975))
							sort = Field.ToString(datakeyvalues[i + 1]);
						else
							rwParent[Field.ToString(datakeyvalues[i])] = datakeyvalues[i + 1];
					}
					SeekData(sort);
				}
			}
		}

		public void InheritParentAuth(string classname)
		{
			thisClass = classname;
		}

    #endregion Overrides

    #region Code

		/// <summary>
		/// Returns the parent row at the binding's current position, or null when the grid is not
		/// bound through a BindingSource or has no position.
		/// </summary>
		protected DataRow CurrentRow()
		{
			BindingSource binding = grdParent.DataSource as BindingSource;
			if (binding == null || binding.Position < 0)
				return null;
			DataRowView drview = binding.Current as DataRowView;
			if (drview == null)
				return null;
			return drview.Row;
		}

    /// <summary>
    /// Returns the child row at a binding index, or null when the index is out of range or the grid
    /// is not bound through a BindingSource.
    /// </summary>
    protected DataRow ChildRow(int index)
    {
      BindingSource binding = grdChild.DataSource as BindingSource;
      if (binding == null || binding.Count <= index || index < 0)
        return null;
      DataRowView drview = binding[index] as DataRowView;
      if (drview == null)
        return null;
      return drview.Row;
    }

    /// <summary>
    /// Switches the whole action list at once; the designer starts it disabled.
    /// </summary>
    protected bool EnableActions
    {
      get
      {
        return actMain.Enabled;
      }
      set
      {
        actMain.Enabled = value;
      }
    }

    protected void SetDetailRules(DataSetRules rules)
    {
      detailrules = rules;
    }

    /// <summary>
    /// Decides whether the current record may be left. It returns true at once when confirmation is
    /// off, the user cannot write, or the last seek or load left the data untouched. Otherwise it
    /// ends pending edits and compares the tables. Only a No answer to the prompt discards the
    /// changes and re-prepares empty data; any other answer keeps the record and returns false.
    /// </summary>
    public override bool CanDeactivate()
    {
      // Skip the check altogether if confirmation is turned off
      if (!AppConfig.GlobalOptions.ConfirmUnsaved)
        return true;
			// No confirm if not in role
			if (!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.ReadWrite))
				return true;
      // No reason to ask if no change has been made or form is cancelled in turn
      if (cancelled)
        return true;
      // Get tables
      DataTable dtParent = DataBinding.CurrentDataTable(grdParent.DataSource);
      DataTable dtChild = DataBinding.CurrentDataTable(grdChild.DataSource);
      // End current transactions
      Utility.EndCurrentEdits(this, components, dtParent.DataSet);
      // No use asking if nothing has been changed
      if (!HasDataChanges(dtParent, dtChild))
        return true;
      // if asking and user wants to end/keep changes
      MsgForm msgForm = new MsgForm();
      try
      {
        msgForm.ShowIcon = MessageBoxIcon.Question;
        msgForm.ShowMsg = Strings.NOTSAVED;
        msgForm.ShowDesc = Strings.NOTSAVEDMSG;
        msgForm.ShowDescBackColor = SystemColors.Info;
        msgForm.ShowButtons = MessageBoxButtons.OKCancel;
        if (msgForm.ShowDialog(this) != DialogResult.No)
          return false;
        Application.DoEvents();
      }
      finally
      {
        msgForm.Dispose();
        msgForm = null;
      }
      // Undo pending changes
      try
      {
        // Errors while rejecting are swallowed so the form can still reset itself.
        dtParent.RejectChanges();
        dtChild.RejectChanges();
      }
      catch
      {
      }
      Application.DoEvents();
      // Clear current tables
      detailrules.PrepareData(dtParent.DataSet, false);
      ListWindowSet(true);
      // Return to 'ready' state
      ShowMessage();
      return true;
    }

		/// <summary>
		/// Override to widen or narrow what counts as an unsaved change; the base checks both
		/// tables.
		/// </summary>
		public virtual bool HasDataChanges(DataTable dtParent, DataTable dtChild)
		{
			return DataSetRules.HasChanges(dtParent, true) || DataSetRules.HasChanges(dtChild, true);
		}

    /// <summary>
    /// Empties the form by preparing the dataset with clearing on, then hides the list and resets
    /// the status text.
    /// </summary>
    protected virtual void ClearData()
    {
			DataTable dt = DataBinding.CurrentDataTable(grdParent.DataSource);
			detailrules.PrepareData(dt.DataSet, true);
      ListWindowSet(true);
      ShowMessage();
    }

		/// <summary>
		/// Hides the seek list window; callers in this class close the list through here.
		/// </summary>
		private void ListWindowSet(bool b)
		{
			listWindow.Visible = false;
		}

		/// <summary>
		/// Loads the focused seek-list row. Group rows return null and are ignored, and an index
		/// error clears the form instead.
		/// </summary>
		private void ListView_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				DataRow rwSeekResult = gvSeekList.GetDataRow(gvSeekList.FocusedRowHandle);
				if (rwSeekResult == null)
					return;
				GetData(rwSeekResult);
				ListWindowSet(false);
				Application.DoEvents();
			}
			catch (IndexOutOfRangeException)
			{
				ClearData();
			}
		}

		/// <summary>
		/// Space loads the focused row, like a double-click. Left or minus collapses the group that
		/// owns the focused row and moves focus onto it, but only when that row has a parent group.
		/// </summary>
		private void ListView_ProcessGridKey(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space)
			{
        ListView_DoubleClick(sender, null);
				e.Handled = true;
			}
			else if (e.KeyData == Keys.Left || e.KeyData == Keys.Subtract)
			{
				int p = gvSeekList.GetParentRowHandle(gvSeekList.FocusedRowHandle);
				if (p != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
				{
					gvSeekList.CollapseGroupRow(p);
					gvSeekList.ClearSelection();
					gvSeekList.SelectRow(p);
					gvSeekList.FocusedRowHandle = p;
					e.Handled = true;
				}
			}
		}

    /// <summary>
    /// Fills the seek list from the criteria typed into the current parent row and first child row.
    /// Editors are closed first so their values reach the criteria. One hit is loaded directly.
    /// Several show the list for the user to choose from. No hit only shows a message. In both
    /// found cases cancelled is set, so the criteria left in the working row do not trigger the
    /// unsaved prompt.
    /// </summary>
    protected virtual void SeekData(string param)
    {
			try
			{
				ShowMessage(PanelMessageType.Info, Strings.SEEKWAIT);
				Cursor.Current = Cursors.WaitCursor;
				DataTable dt = DataBinding.CurrentDataTable(gvSeekList.DataSource);
				dt.Clear();
				grdParent.CloseEditor();
				gvChild.CloseEditor();
				// Clears the table properties before building the criteria row from the freshly
				// emptied seek table.
				DataTableRules.ClearTableProps(dt);
				DataRow rwSeekCriteria = dt.NewRow();
        DataRow rwParent = CurrentRow();
        DataRow rwChild = ChildRow(0);
				string sort = PrepSearchFieldsAndSort(rwSeekCriteria, rwParent, rwChild);
        DataSetRules.SeekDataDirect(DbConfig.DbSettings, dt, rwSeekCriteria, sort);
        if (gvSeekList.DataRowCount == 1)
        {
          cancelled = true;
          DataRow rwSeek = gvSeekList.GetDataRow(0);
					gvSeekList.ClearSelection();
					gvSeekList.SelectRow(0);
          gvSeekList.FocusedRowHandle = 0;
					gvSeekList.RefreshData();
          gvSeekList.BestFitColumns();
          GetData(rwSeek);
					listWindow.Visible = false;
					Application.DoEvents();
        }
        else if (gvSeekList.DataRowCount > 1)
        {
					gvSeekList.BestFitColumns();
					gvSeekList.RefreshData();
					listWindow.Visible = true;
					Application.DoEvents();
          listWindow.Focus();
          cancelled = true;
          ShowMessage();
        }
				else
				{
					listWindow.Visible = false;
					ShowMessage(PanelMessageType.Info, Strings.SEEKNOTFOUND);
				}
			}
			catch (Exception err)
			{
				Caltevan.Common.Logger.LogError(err);
				ShowMessage(PanelMessageType.Error, Strings.SEEKERROR, err.ToString());
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
    }

    /// <summary>
    /// Hook for subclasses: copy the wanted criteria into rwSeek and return a sort expression. The
    /// base copies nothing and returns null.
    /// </summary>
    protected virtual string PrepSearchFieldsAndSort(DataRow rwSeek, DataRow rwParent, DataRow rwChild)
    { // Override if different search fields from printed fields and/or specific sort order is otherwise required
      return null;
    }

		/// <summary>
		/// Shows and focuses the seek list when it is hidden; otherwise hides it and pumps messages
		/// so the data area repaints.
		/// </summary>
		private void ToggleList()
		{
			if (!listWindow.Visible)
			{
				listWindow.Visible = true;
				listWindow.Focus();
			}
			else
			{
				listWindow.Visible = false;
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Moves the child grid to the row with the given primary key and scrolls it to the top.
		/// Returns the binding position, or -1 when the key is not found or the grid is not bound
		/// through a BindingSource.
		/// </summary>
		protected int FocusChildRow(object primaryKey)
		{
			int rowpos = -1;
			BindingSource bs = gvChild.DataSource as BindingSource;
			if (bs == null)
				return rowpos;
			try
			{
				DataTable dt = DataBinding.CurrentDataTable(gvChild.DataSource);
				rowpos = bs.Find(dt.PrimaryKey[0].ColumnName, primaryKey);
				if (rowpos >= 0)
				{
					bs.Position = rowpos;
					int row = gvChild.GetRowHandle(rowpos);
					gvChild.FocusedRowHandle = row;
					int index = gvChild.GetVisibleIndex(row);
					gvChild.TopRowIndex = index;
				}
			}
			catch
			{
			}
			return rowpos;
		}

    /// <summary>
    /// Prints the seek list while it is visible. Otherwise it filters the list down to the current
    /// stored parent row and prints that row with the child grid, then removes the filter. New rows
    /// without an original version are not printed.
    /// </summary>
    protected virtual void PrintList()
    {
			if (gcSeekList.Visible) // Seeklist
			{
				XtraPrinting.PrintComponent(gcSeekList, SysConfig.Value.SystemName,
						lblHeading.Text, this, true);
			}
			else // Current parent/child
			{
				DataRow rwLine = CurrentRow();
				if (rwLine == null || !rwLine.HasVersion(DataRowVersion.Original))
					return;
				// Filter/Sort the list
				string filter = rwLine.Table.PrimaryKey[0].ColumnName + "=" + rwLine[rwLine.Table.PrimaryKey[0]]?.ToString();
				gvSeekList.ActiveFilter.NonColumnFilter = filter;
				// Print as preview
				XtraPrinting.PrintComponent(new IPrintable[] { gcSeekList, grdChild }, SysConfig.Value.SystemName,
						lblHeading.Text, this, true);
				// Clear filter
				gvSeekList.ActiveFilter.Clear();
			}
    }

    /// <summary>
    /// Rejects pending edits on both tables, then re-prepares the dataset and refreshes the grids.
    /// If the child table cannot be resolved, only the parent edits are undone.
    /// </summary>
    protected virtual void ResetUnsavedData()
    {
      try
      {
        DataTable dtParent = DataBinding.CurrentDataTable(grdParent.DataSource);
        if (dtParent == null)
          return;
        grdParent.CloseEditor();
        dtParent.RejectChanges();
        DataTable dtChild = DataBinding.CurrentDataTable(grdChild.DataSource);
        if (dtChild == null)
          return;
        gvChild.CloseEditor();
        dtChild.RejectChanges();
        // Clear current tables
        detailrules.PrepareData(dtParent.DataSet, false);
        grdParent.Refresh();
        gvChild.RefreshData();
        ShowMessage();
      }
      catch (Exception err)
      {
        Caltevan.Common.Logger.LogError(err);
        ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, err.ToString());
      }
    }

    /// <summary>
    /// Hook for the repeat action; the base does nothing.
    /// </summary>
    protected virtual void RepeatData()
    {
    }

    /// <summary>
    /// Steps the seek-list focus by the given offset (-1 or +1 from the actions) and loads that
    /// row. At either end of the list only a message is shown.
    /// </summary>
    private void ListRowScroll(int rowscroll)
    {
      try
      {
        int rowhandle = gvSeekList.FocusedRowHandle;
        rowhandle += rowscroll;
        DataRow rwChild = gvSeekList.GetDataRow(rowhandle);
        if (rwChild == null)
        {
          ShowMessage(PanelMessageType.Info, Strings.SCROLLNOTFOUND);
          return;
        }
        gvSeekList.FocusedRowHandle = rowhandle;
        ListWindowSet(false);
        Application.DoEvents();
        GetData(rwChild);
      }
      catch (IndexOutOfRangeException)
      {
        if (gvSeekList.IsFirstRow || gvSeekList.IsLastRow)
          ShowMessage(PanelMessageType.Info, Strings.SCROLLNOTFOUND);
        else
          ClearData();
      }
    }

    /// <summary>
    /// Loads a full record for the given row. The pending-changes check runs first, and a refusal
    /// aborts the load. A key row is built from the parent primary key columns found in the source
    /// row, so a seek-list row or a temporary key row both work. Columns missing from the source
    /// leave their key slot empty.
    /// </summary>
    protected virtual void GetData(DataRow rw)
    {
      try
      {
        // Confirm save if changes
        if (!CanDeactivate())
          return;
        ShowMessage(PanelMessageType.Info, Strings.GETWAIT);
        Cursor.Current = Cursors.WaitCursor;
        DataTable dtParent = DataBinding.CurrentDataTable(grdParent.DataSource);
				DataRow rwKey = dtParent.NewRow();
				foreach (DataColumn dc in rwKey.Table.PrimaryKey)
				{
					DataColumn dcSeek;
					if ((dcSeek = rw.Table.Columns[dc.ColumnName]) != null)
					{
						rwKey[dc] = rw[dcSeek];
					}
				}
				// Grid painting is suspended while the rules fill the dataset; EndUpdate runs in
				// finally so the grid never stays frozen after an error.
				grdParent.BeginUpdate();
				try
				{
					detailrules.GetData(dtParent.DataSet, rwKey);
				}
				finally
				{
					grdParent.EndUpdate();
				}
        grdParent.Refresh();
        if (dtParent.Rows.Count == 0)
          ShowMessage(PanelMessageType.Info, Strings.SEEKNOTFOUND);
        else
          ShowMessage();
        grdParent.Focus();
      }
      catch (Exception err)
      {
        Caltevan.Common.Logger.LogError(err);
        ShowMessage(PanelMessageType.Error, Strings.GETERROR, err.ToString());
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// Commits edits and stores through the rules. On success the saved record is re-read into the
    /// seek list. A failure shows a data error message when the dataset holds row errors, and a
    /// generic store error otherwise.
    /// </summary>
    protected virtual bool StoreData()
    {
      bool result = false;
      try
      {
        ShowMessage(PanelMessageType.Info, Strings.STOREWAIT);
        Cursor.Current = Cursors.WaitCursor;
        DataTable dtParent = DataBinding.CurrentDataTable(grdParent.DataSource);
        Utility.EndCurrentEdits(this, components, dtParent.DataSet);
        if (detailrules.StoreData(dtParent.DataSet, dtParent))
        {
					SyncGridList(CreateGridListKey(), true);
          ShowMessage(PanelMessageType.Info, Strings.STOREOK);
          result = true;
        }
        else
        {
          if (dtParent.DataSet.HasErrors)
            ShowMessage(PanelMessageType.Error, Strings.DATAERROR);
          else
            ShowMessage(PanelMessageType.Error, Strings.STOREERROR);
        }
        return result;
      }
			catch (Exception err)
			{
        Caltevan.Common.Logger.LogError(err);
        ShowMessage(PanelMessageType.Error, Strings.STOREERROR, err.ToString());
        return result;
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// Deletes the current record after confirmation and drops it from the seek list. The list keys
    /// are read before the delete, because the rows no longer hold them afterwards.
    /// </summary>
    protected virtual bool DeleteData()
    {
      bool result = false;
      DataTable dtParent = DataBinding.CurrentDataTable(grdParent.DataSource);
      grdParent.CloseEditor();
      gvChild.CloseEditor();
      ShowMessage();
      if (!ConfirmDelete())
        return result;
      try
      {
        ShowMessage(PanelMessageType.Info, Strings.DELETEWAIT);
        Cursor.Current = Cursors.WaitCursor;
				// Get keys before delete
				object[] keys = CreateGridListKey();
				// Delete
        if (detailrules.DeleteData(dtParent.DataSet, dtParent))
        {
					SyncGridList(keys, false);
          ShowMessage(PanelMessageType.Info, Strings.DELETEOK);
          result = true;
        }
        else
        {
          if (dtParent.DataSet.HasErrors)
            ShowMessage(PanelMessageType.Error, Strings.DATAERROR);
          else
            ShowMessage(PanelMessageType.Error, Strings.DELETEERROR);
        }
        return result;
      }
			catch (Exception err)
      {
        Caltevan.Common.Logger.LogError(err);
        ShowMessage(PanelMessageType.Error, Strings.DELETEERROR, err.ToString());
        return result;
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// Returns true only when the warning dialog answers Yes.
    /// </summary>
    protected virtual bool ConfirmDelete()
    {
      MsgForm msgForm = new MsgForm();
      try
      {
				msgForm.ShowIcon = MessageBoxIcon.Warning;
				msgForm.ShowMsg = Strings.CONFIRMDELETE;
				msgForm.ShowDesc = Strings.DELETE;
        msgForm.ShowDescBackColor = SystemColors.Info;
        msgForm.ShowButtons = MessageBoxButtons.OKCancel;
        if (msgForm.ShowDialog(this) != DialogResult.Yes)
          return false;
      }
      finally
      {
        msgForm.Dispose();
        msgForm = null;
      }
      return true;
    }

    /// <summary>
    /// Keeps the seek list in step after a store or delete. For a store, it seeks the record again
    /// by the key values that have a value. For a delete, it removes the matching rows. Errors are
    /// ignored, because the list is only a view.
    /// </summary>
    protected virtual void SyncGridList(object[] keys, bool updatedata)
		{
			try
			{
				DataTable dt = DataBinding.CurrentDataTable(gvSeekList.DataSource);
				if (updatedata)
				{
					DataRow rwSeek = dt.NewRow();
					int ix = 0;
					foreach (DataColumn dc in dt.PrimaryKey)
					{
						if (Field.HasValue(keys[ix]))
							rwSeek[dc] = keys[ix];
						ix++;
					}
					DataSetRules.SeekDataDirect(DbConfig.DbSettings, dt, rwSeek, null);
				}
				else
				{
					RemoveGridListRows(keys);
				}
        gvSeekList.RefreshData();
      }
      catch
      {
      }
		}

		/// <summary>
		/// Copies the current parent row's values for the seek table's key columns, in key order. A
		/// key column the parent lacks is skipped, so later values move forward and trailing slots
		/// stay null.
		/// </summary>
		protected virtual object[] CreateGridListKey()
		{
			int i;
			DataRow rwParent = CurrentRow();
			DataTable dtSeek = DataBinding.CurrentDataTable(gvSeekList.DataSource);
			object[] keys = new object[dtSeek.PrimaryKey.Length];
			i = 0;
			DataColumn dcRws = null;
			foreach (DataColumn dc in dtSeek.PrimaryKey)
			{
				if ((dcRws = rwParent.Table.Columns[dc.ColumnName]) != null)
				{
					keys[i] = rwParent[dcRws];
					i++;
				}
			}
			return keys;
		}

		/// <summary>
		/// Finds the rows to remove by the leading non-empty keys. With keys {5, null} the view
		/// sorts on the first key column and searches for {5}. After the first empty key, no
		/// further columns are used, because the index stops advancing.
		/// </summary>
		private void RemoveGridListRows(object[] keys)
		{
			try
			{
				DataTable dt = DataBinding.CurrentDataTable(gvSeekList.DataSource);
				string sort = string.Empty;
				ArrayList al = new ArrayList();
				int i = 0;
				foreach (DataColumn dc in dt.PrimaryKey)
				{
					if (Field.HasValue(keys[i]))
					{
						if (i > 0)
							sort += ",";
						sort += dc.ColumnName;
						al.Add(keys[i]);
						i++;
					}
				}
				DataView dv = new DataView(dt);
				dv.Sort = sort;
				DataRowView[] rws = dv.FindRows(al.ToArray());
				foreach (DataRowView drv in rws)
					dt.Rows.Remove(drv.Row);
			}
			catch (Exception err)
			{
				err.ToString();
			}
		}

		/// <summary>
		/// Deletes the selected child rows. A confirmation is asked once, when the first selected
		/// row that is not newly added is met. Rows added in this session are deleted without
		/// asking. Deleting runs from the last selected handle to the first, so earlier handles
		/// stay valid while rows drop out.
		/// </summary>
		private void DeleteRows(ColumnView view)
		{
      MsgForm msgForm;
			DataRow rwX;
			int rowhandle;

			int[] rh = view.GetSelectedRows();
			rwX = null;
			bool confirm = false;
			foreach (int row in rh)
			{
				rwX = view.GetDataRow(row);
				if (rwX != null)
				{
					confirm = (rwX.RowState != DataRowState.Added);
					if (confirm)
					{
						msgForm = new MsgForm();
						try
						{
							msgForm.ShowIcon = System.Windows.Forms.MessageBoxIcon.Warning;
							msgForm.ShowMsg = Strings.CONFIRMDELETE;
							msgForm.ShowDesc = Strings.DELLINE;
							msgForm.ShowDescBackColor = System.Drawing.SystemColors.Info;
							msgForm.ShowButtons = System.Windows.Forms.MessageBoxButtons.OKCancel;
							if (msgForm.ShowDialog(this) != System.Windows.Forms.DialogResult.Yes)
								return;
						}
						finally
						{
							msgForm.Dispose();
							msgForm = null;
            }
            break;
					}
				}
			}

      try
      {
				for (rowhandle = rh.Length - 1; rowhandle >= 0; rowhandle--)
				{
					int row = rh[rowhandle];
					rwX = view.GetDataRow(row);
					if (rwX != null)
					{
						rwX.Delete();
					}
				}
				if (confirm)
					ShowMessage(PanelMessageType.Info, Strings.DELDATA);
      }
      catch (Exception err)
      {
        ShowMessage(PanelMessageType.Error, Strings.SETERROR, err.ToString());
      }
    }

    /// <summary>
    /// Rebinds the status-bar fields to whichever grid gained focus.
    /// </summary>
    private void GridControl_GotFocus(object sender, EventArgs e)
    {
      BindModFields();
    }

    private void AnyDataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
    {
      cancelled = false;
    }

    protected bool AccessReadOnly()
    {
      return !UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.ReadWrite);
    }

		/// <summary>
		/// Recomputes the footer summary so its position text follows the focused child row.
		/// </summary>
		private void gvChild_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			gvChild.UpdateSummary();
		}

		/// <summary>
		/// Sets the custom summary at the start of the pass: focused handle 2 of 10 rows gives
		/// "3/10". Without a focused data row it shows just the row count.
		/// </summary>
		private void GridView_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
		{
			if (e.SummaryProcess == CustomSummaryProcess.Start)
			{
				if (gvChild.FocusedRowHandle >= 0 && gvChild.RowCount > 0)
					e.TotalValue = (gvChild.FocusedRowHandle + 1).ToString() + "/" + gvChild.RowCount.ToString();
				else
				e.TotalValue = gvChild.RowCount;
				e.TotalValueReady = true;
			}
		}

		/// <summary>
		/// Binds the form's Text and Input properties to the focused grid's data source. The Text
		/// binding goes to the modification expression, so the current row drives them. Existing
		/// bindings are removed first, because adding a second binding to the same property fails.
		/// The modification display is blanked before rebinding.
		/// </summary>
		protected virtual void BindModFields()
    {
      string OBJTXT = "Text";
      string OBJINP = "Input";
      string UPDTXT = "Utility.GetUpdateText(UsrMod, DatMod)";
      string DATMOD = "Input";
      // Unbind existing bindings
      try
      {
        if (this.DataBindings[OBJTXT] != null)
          this.DataBindings.Remove(this.DataBindings[OBJTXT]);
        if (this.DataBindings[OBJINP] != null)
          this.DataBindings.Remove(this.DataBindings[OBJINP]);
      }
      catch
      {
      }
      ShowModified(string.Empty, string.Empty);
      // Get current data source and table
      object bindobj = null;
      string bindmbr = string.Empty;
      if (grdChild.IsFocused)
      {
        bindobj = grdChild.DataSource;
        // A non-empty DataMember becomes a prefix such as "Orders." on the bound member path.
        bindmbr = string.IsNullOrEmpty(grdChild.DataMember) ? string.Empty : grdChild.DataMember + ".";
      }
      else
      {
        bindobj = grdParent.DataSource;
        bindmbr = string.IsNullOrEmpty(grdParent.DataMember) ? string.Empty : grdParent.DataMember + ".";
      }
      if (bindobj == null)
        return;
      // Create new binding
      try
      {
        // Bind statusbar infomation label
        this.DataBindings.Add(OBJTXT, bindobj, bindmbr + UPDTXT);
        // Hold inputfield info
        this.DataBindings.Add(OBJINP, bindobj, bindmbr + DATMOD);
      }
      catch (Exception err)
      {
        err.ToString();
      }
    }

    /// <summary>
    /// Answers a single key for the host. For the key matching the resource string, it reads the
    /// parent table's mapping type for the user's collection: 2 gives true, 1 gives false, anything
    /// else null. Any other key returns null.
    /// </summary>
    public override object RetrieveData(string key)
    {
      if (key == null)
        return null;

      if (key.Equals(ResourceStrings.GetString(948524940)))
      {
        int collid = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
        DataTable dt = DataBinding.CurrentDataTable(grdParent.DataSource);
        int maptype = codeRules.GetMappingType(dsCode, dt.TableName, collid);
        if (maptype == 2)
        {
          return true;
        }
        else if (maptype == 1)
        {
          return false;
        }
        else
        {
          return null;
        }
      }
      else
        return null;
    }

		/// <summary>
		/// Hooks for the wizard action; its buttons stay hidden unless WizardEnable returns true.
		/// </summary>
		public virtual void WizardRun()
		{
		}

    public virtual bool WizardEnable()
    {
			return false;
		}
		#endregion Code

		#region Keyboardhandling
    /// <summary>
    /// F9 clicks the save button. Escape in a modal dialog sets the Cancel result, which closes the
    /// dialog through OnClosing's unsaved check. Every other key falls through to the base
    /// handling.
    /// </summary>
    [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
    protected override bool ProcessCmdKey(ref Message msg, System.Windows.Forms.Keys keyData)
    {
      if (keyData == Keys.F9)
      {
        this.cmdSave.PerformClick();
      }
			else if (keyData == Keys.Escape && Modal)
			{
				DialogResult = DialogResult.Cancel;
			}
      else
      {
        return base.ProcessCmdKey(ref msg, keyData);
      }
      return true;
    }

    /// <summary>
    /// Moves this form's toolbar into the host panel while shown, and takes it out again when
    /// hidden.
    /// </summary>
    public override void ParentToolStrip(ToolStripPanel panel, bool visible)
    {
      if (visible)
        panel.Join(tbBar);
      else
        panel.Controls.Remove(tbBar);
    }

    /// <summary>
    /// Merges the form's menu into the host menu, or reverts the merge; the form's own menu stays
    /// hidden either way.
    /// </summary>
    public override void ParentMenuStrip(MenuStrip strip, bool visible)
    {
      if (visible)
        ToolStripManager.Merge(this.mnuMenu, strip);
      else
        ToolStripManager.RevertMerge(strip, this.mnuMenu);
      this.mnuMenu.Visible = false;
    }

    /// <summary>
    /// Clears the host status strip before merging, so only this form's status labels show.
    /// </summary>
    public override void ParentStatusStrip(StatusStrip strip, bool visible)
    {
      if (visible)
      {
        strip.Items.Clear();
        ToolStripManager.Merge(this.pnlStatus, strip);
      }
      else
        ToolStripManager.RevertMerge(strip, this.pnlStatus);
      this.pnlStatus.Visible = false;
    }

    /// <summary>
    /// Shows the modifier and date as "user - date".
    /// </summary>
    public override void ShowModified(string moduser, string moddate)
    {
      modDate.Text = moduser.Trim() + " - " + moddate.Trim();
    }

		/// <summary>
		/// Shows the seek-list position, for example "3/10" for handle 2 of 10 rows. It shows only
		/// the count when no data row is focused, and blank for an empty list.
		/// </summary>
		public void ShowSeekListInfo(object sender, FocusedRowChangedEventArgs e)
    {
			BaseView view = sender as BaseView;
			if (view == null || view.DataRowCount == 0)
			{
				recordSeq.Text = string.Empty;
				return;
			}
			try
			{
				if (e.FocusedRowHandle < 0)
					recordSeq.Text = view.DataRowCount.ToString();
				else
					recordSeq.Text =  String.Format("{0}/{1}", (e.FocusedRowHandle + 1).ToString(), view.DataRowCount.ToString());
			}
			catch
			{
				recordSeq.Text = string.Empty;
			}
    }

    /// <summary>
    /// Routes every message to this form's status text and user labels.
    /// </summary>
    public override void ShowMessage(PanelMessageType type, string text, string info)
    {
			base.ShowMessage(this.statusText, this.modUser, type, text, info, Strings.SYSTEMERROR);
    }
		#endregion Keyboardhandling

		#region Actions
		/// <summary>
		/// Clearing asks about unsaved changes first and stops if the user keeps them.
		/// </summary>
		private void actFile_Execute(object sender, EventArgs e)
    {
			if (!CanDeactivate())
				return;
			ClearData();
    }

    /// <summary>
    /// A null sort lets PrepSearchFieldsAndSort choose the order.
    /// </summary>
    private void actSeekAll_Execute(object sender, EventArgs e)
    {
      SeekData(null);
    }

    private void actPrev_Execute(object sender, EventArgs e)
    {
      ListRowScroll(-1);
    }

    private void actNext_Execute(object sender, EventArgs e)
    {
      ListRowScroll(1);
    }

		private void toggleList_Execute(object sender, EventArgs e)
		{
			ToggleList();
		}

    /// <summary>
    /// Enables the action whenever it is visible.
    /// </summary>
    private void actFile_Update(object sender, EventArgs e)
		{
			Action act = (Action)sender;
			act.UpdateEx(act.Visible, act.Visible, false);
		}

    /// <summary>
    /// The list toggle is usable only when the seek list has rows, and it shows as checked while
    /// the list is open.
    /// </summary>
    private void toggleList_Update(object sender, EventArgs e)
    {
      Action act = (Action)sender;
      act.Enabled = gvSeekList.DataRowCount > 0;
      act.Checked = listWindow.Visible;
    }

    /// <summary>
    /// Shared by Prev and Next: stepping needs at least two list rows and a closed list.
    /// </summary>
    private void actPrev_Update(object sender, EventArgs e)
    {
      Action act = (Action)sender;
      act.Enabled = gvSeekList.DataRowCount > 1 && !listWindow.Visible;
    }

		private void actUndo_Update(object sender, EventArgs e)
		{
			Action act = (Action)sender;
			act.UpdateEx(act.Visible && !listWindow.Visible, act.Visible, false);
		}

		private void actRepeat_Execute(object sender, EventArgs e)
    {
      RepeatData();
    }

    /// <summary>
    /// Repeat needs a stored parent row, one with an original version, and a closed list.
    /// </summary>
    private void actRepeat_Update(object sender, EventArgs e)
		{
			Action act = (Action)sender;
			DataRow rw = CurrentRow();
			bool hasrow = rw != null && rw.HasVersion(DataRowVersion.Original);
			act.UpdateEx(act.Visible && !listWindow.Visible && hasrow, act.Visible, false);
		}

		/// <summary>
		/// Printing is enabled for an open, non-empty seek list or a stored parent row, matching
		/// the two branches of PrintList.
		/// </summary>
		private void actPrintList_Update(object sender, EventArgs e)
    {
			bool hasrow = false;
			if (listWindow.Visible && gvSeekList.DataRowCount > 0)
				hasrow = true;
			else
			{
				DataRow rw = CurrentRow();
				hasrow = (rw != null && rw.HasVersion(DataRowVersion.Original));
			}
    	((Action)sender).Enabled = hasrow;
    }

    private void actStore_Execute(object sender, EventArgs e)
    {
      StoreData();
    }

    /// <summary>
    /// Storing needs read/write rights and EnableStore.
    /// </summary>
    private void actStore_Update(object sender, EventArgs e)
    {
			bool usr = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.ReadWrite);
			((Action)sender).Enabled = usr && EnableStore;
    }

    private void actDelete_Execute(object sender, EventArgs e)
    {
      DeleteData();
    }

    /// <summary>
    /// Deleting needs administration rights, a stored parent row and EnableDelete.
    /// </summary>
    private void actDelete_Update(object sender, EventArgs e)
    {
			bool usr = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.Administration);
			DataRow rw = CurrentRow();
			bool hasrow = rw != null && rw.HasVersion(DataRowVersion.Original);
			((Action)sender).Enabled = hasrow & usr && EnableDelete;
    }

		private void actWiz_Update(object sender, EventArgs e)
		{
			bool ena = WizardEnable();
			((Action)sender).UpdateEx(ena, ena, false);
		}

    /// <summary>
    /// OK and Cancel both pass the unsaved-changes check before setting the dialog result.
    /// </summary>
    private void actOK_Execute(object sender, EventArgs e)
    {
      if (!CanDeactivate())
        return;
      DialogResult = DialogResult.OK;
    }

    private void actCancel_Execute(object sender, EventArgs e)
    {
      if (!CanDeactivate())
        return;
      DialogResult = DialogResult.Cancel;
    }

    private void actCancel_Update(object sender, EventArgs e)
    {
			((Action)sender).Enabled = true;
    }

    private void actNoLookup_Execute(object sender, EventArgs e)
    {
      DeleteRows(gvChild);
    }

    /// <summary>
    /// Row deletion needs a focused data row in an editable child grid.
    /// </summary>
    private void actNoLookup_Update(object sender, EventArgs e)
    {
			((Action)sender).Enabled = (gvChild.FocusedRowHandle >= 0) &&
				gvChild.OptionsBehavior.Editable;
    }

		/// <summary>
		/// Pumps pending messages and waits one second before printing the form under the action's
		/// caption.
		/// </summary>
		private void actPrint_Execute(object sender, EventArgs e)
		{
			try
			{
				Application.DoEvents();
				Thread.Sleep(1000);
				new PrintForm().Print(actPrint.Text, true, this);
			}
			catch (Exception err)
			{
				Caltevan.Common.Logger.LogError(err);
				ShowMessage(PanelMessageType.Error, Strings.PRINTERROR, err.ToString());
			}
		}

		/// <summary>
		/// Help and About are shown by the host window; nothing happens when there is none.
		/// </summary>
		private void actHelp_Execute(object sender, EventArgs e)
    {
      Caltevan.Windows.Forms.ParentForm frmMain = Utility.GetParentForm(this);
      if (frmMain != null)
      {
        frmMain.DisplayData(ResourceStrings.GetString(948524637), this);
      }
    }

    private void actAbout_Execute(object sender, EventArgs e)
    {
      Caltevan.Windows.Forms.ParentForm frmMain = Utility.GetParentForm(this);
      if (frmMain != null)
      {
        frmMain.DisplayData(ResourceStrings.GetString(948524614), this);
      }
    }
		#endregion Actions

		#region Split column edit
		/// <summary>
		/// Sets the column used to order child rows; dropping onto the child grid is allowed only
		/// while one is set.
		/// </summary>
		protected void EnableGridSort(string sortfield)
		{
			_gridsortfield = sortfield;
			this.grdChild.AllowDrop = !string.IsNullOrEmpty(_gridsortfield);
		}
		
		/// <summary>
		/// Starts the drag once the pointer leaves the system drag rectangle centred on the press
		/// point, so small jitters on a click do not start one.
		/// </summary>
		private void gridView_MouseMove(object sender, MouseEventArgs e)
		{
			GridView view = sender as GridView;
			if (view == null)
				return;
			if (e.Button == MouseButtons.Left && _gvHitInfo != null)
			{
				Size dragSize = SystemInformation.DragSize;
				Rectangle rect = new Rectangle(new Point(
					_gvHitInfo.HitPoint.X - dragSize.Width / 2, _gvHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);
				if (!rect.Contains(new Point(e.X, e.Y)))
				{
					view.GridControl.DoDragDrop(_gvHitInfo, DragDropEffects.All);
					_gvHitInfo = null;
				}
			}
		}
		
		/// <summary>
		/// Allows a move only over a different real row; the new-item row and the drag's own row
		/// are refused.
		/// </summary>
		private void gridControl_DragOver(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(GridHitInfo)))
			{ // Data is the exact hitinfo instance we initially created, so it must not be null
				GridHitInfo downHitInfo = e.Data.GetData(typeof(GridHitInfo)) as GridHitInfo;
				if (downHitInfo == null)
					return;
        GridControl grid = sender as GridControl;
				GridHitInfo hitInfo = ((GridView)grid.MainView).CalcHitInfo(grid.PointToClient(new Point(e.X, e.Y)));
				if (hitInfo.InRow && hitInfo.RowHandle != downHitInfo.RowHandle 
					&& hitInfo.RowHandle != DevExpress.XtraGrid.GridControl.NewItemRowHandle)
					e.Effect = DragDropEffects.Move;
				else
					e.Effect = DragDropEffects.None;
			}
		}
		
		/// <summary>
		/// Swaps by the pressed row and the row under the drop point, using the view's row handles.
		/// </summary>
		private void gridControl_DragDrop(object sender, DragEventArgs e)
		{
      GridControl grid = sender as GridControl;
      GridView view = grid.MainView as GridView;
			GridHitInfo downHitInfo = e.Data.GetData(typeof(GridHitInfo)) as GridHitInfo;
			GridHitInfo hitInfo = view.CalcHitInfo(grid.PointToClient(new Point(e.X, e.Y)));
			
			if (downHitInfo == null || hitInfo == null)
				return;

			int sourcerow = downHitInfo.RowHandle;
			int targetrow = hitInfo.RowHandle;
			
			swapRows(view, sourcerow, targetrow);
		}

    /// <summary>
    /// Moves the source row to just after the target. Dropping on the same row, or on the row
    /// directly above it, changes nothing. Rows are first numbered 1..n in view order. Rows after
    /// the target are pushed to cx + 2 to open a gap, and the source takes the target value + 1. A
    /// final pass renumbers every row 1..n in the view's order, which sorts ascending on the field.
    /// </summary>
    private void swapRows(GridView view, int sourcerow, int targetrow)
    {
			if (view == null || _gridsortfield == null || sourcerow == targetrow || sourcerow == targetrow + 1)
				return;

			try
			{
				SortRows(view);
				int cx;
				// Sort column
				foreach (GridColumn cs in view.SortedColumns)
				{
					if (cs.FieldName != _gridsortfield)
						cs.SortOrder = DevExpress.Data.ColumnSortOrder.None;
				}
				view.Columns[_gridsortfield].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
				// Remember the source row
				int rwFocusedSource = view.GetDataSourceRowIndex(sourcerow);
				// The current rows
				DataRow rwSource = view.GetDataRow(sourcerow);
				DataRow rwTarget = view.GetDataRow(targetrow);
				DataRow rwTargetN = view.GetDataRow(targetrow + 1);
				if (rwSource == null || rwTarget == null)
					return;
				// Exchange datavalues
				int newtarget = Convert.ToInt32(rwTarget[_gridsortfield]);
				if (rwTargetN != null)
				{ // Down
					for (cx = targetrow + 1; cx < view.RowCount; cx++)
					{
						view.GetDataRow(cx)[_gridsortfield] = cx + 2;
					}
				}
				rwSource[_gridsortfield] = newtarget + 1;
				// Resequence
				for (cx = 0; cx < view.RowCount; cx++)
				{
					var rw = view.GetDataRow(cx);
					if (!rw[_gridsortfield].Equals(cx + 1))
						rw[_gridsortfield] = cx + 1;
				}
				// Focus ex-target (now source)
				view.FocusedRowHandle = view.GetRowHandle(rwFocusedSource);
			}
			catch (Exception err)
			{
				Caltevan.Common.Logger.LogError(err);
			}
		}
		
		/// <summary>
		/// Swaps the sort values of a row and its neighbour at sourceRow + direction (-1 up, +1
		/// down), then renumbers 1..n in view order. Focus goes back to the moved data row, looked
		/// up by its data-source index. Nothing happens when there is no neighbour.
		/// </summary>
		protected void MoveRow(GridView view, int sourceRow, int direction)
		{
			int cx;
			DataRow rwX;
			if (view == null || string.IsNullOrEmpty(_gridsortfield) || sourceRow < 0 || direction == 0)
				return;

			try
			{
				SortRows(view);
				// Sort column
				foreach (GridColumn cs in view.SortedColumns)
				{
					if (cs.FieldName != _gridsortfield)
						cs.SortOrder = DevExpress.Data.ColumnSortOrder.None;
				}
				view.Columns[_gridsortfield].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
				// Remember the source row
				int rwFocusedSource = view.GetDataSourceRowIndex(sourceRow);
				// The current rows
				DataRow rwSource = view.GetDataRow(sourceRow);
				DataRow rwTarget = view.GetDataRow(sourceRow + direction);
				if (rwSource == null || rwTarget == null)
					return;
				// Exchange datavalues
				int rowsourceval = Convert.ToInt32(rwSource[_gridsortfield]);
				int rowtargetval = Convert.ToInt32(rwTarget[_gridsortfield]);
				rwSource[_gridsortfield] = rowtargetval;
				rwTarget[_gridsortfield] = rowsourceval;
				// Resequence
				for (cx = 0; cx < view.RowCount; cx++)
				{
					rwX = view.GetDataRow(cx);
					if (!rwX[_gridsortfield].Equals(cx + 1))
						rwX[_gridsortfield] = cx + 1;
				}
				// Focus ex-target (now source)
				view.FocusedRowHandle = view.GetRowHandle(rwFocusedSource);
			}
			catch (Exception err)
			{
				Caltevan.Common.Logger.LogError(err);
			}
		}
		
		/// <summary>
		/// Numbers the rows 1..n in current view order, as short values, before any move, so gaps
		/// or duplicates in the sort column cannot skew a swap.
		/// </summary>
		protected void SortRows(GridView view)
		{
			if (string.IsNullOrEmpty(_gridsortfield))
				return;
			for (int cx = view.RowCount - 1; cx >= 0 ; cx--)
			{
				var rw = view.GetDataRow(cx);
				if (!rw[_gridsortfield].Equals((short)(cx + 1)))
					rw[_gridsortfield] = (short)(cx + 1);
			}
		}
		#endregion Split column edit

		/// <summary>
		/// Disposes the designer container, which owns the action list and actions.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the toolbar, menu, status strip, panels and grids, and binds each tool and menu
		/// item to its action. The action list starts disabled, so EnableActions must switch it on.
		/// </summary>
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseParentChildForm));
      this.pnlToolBar = new System.Windows.Forms.ToolStripPanel();
      this.tbBar = new System.Windows.Forms.ToolStrip();
      this.tbOK = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.tbCancel = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.tbSeek = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.tbFirst = new System.Windows.Forms.ToolStripButton();
      this.tbPrev = new System.Windows.Forms.ToolStripButton();
      this.tbNext = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.tbClear = new System.Windows.Forms.ToolStripButton();
      this.tbRedoLast = new System.Windows.Forms.ToolStripButton();
      this.tbRedo = new System.Windows.Forms.ToolStripButton();
      this.tbWiz = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.tbPrint = new System.Windows.Forms.ToolStripButton();
      this.mnuMenu = new System.Windows.Forms.MenuStrip();
      this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.filePrint = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.fileOK = new System.Windows.Forms.ToolStripMenuItem();
      this.fileCancel = new System.Windows.Forms.ToolStripMenuItem();
      this.menuData = new System.Windows.Forms.ToolStripMenuItem();
      this.menuDataSeek = new System.Windows.Forms.ToolStripMenuItem();
      this.menuDataSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.menuDataFirst = new System.Windows.Forms.ToolStripMenuItem();
      this.menuDataPrev = new System.Windows.Forms.ToolStripMenuItem();
      this.menuDataNext = new System.Windows.Forms.ToolStripMenuItem();
      this.menuDataListSeek2 = new System.Windows.Forms.ToolStripSeparator();
      this.menuDataClear = new System.Windows.Forms.ToolStripMenuItem();
      this.menuDataUndo = new System.Windows.Forms.ToolStripMenuItem();
      this.menuDataRepeat = new System.Windows.Forms.ToolStripMenuItem();
      this.menuDataWizard = new System.Windows.Forms.ToolStripMenuItem();
      this.menuListSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.menudataPrint = new System.Windows.Forms.ToolStripMenuItem();
      this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.menuHelpContent = new System.Windows.Forms.ToolStripMenuItem();
      this.menuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
      this.pnlHeading = new Caltevan.Windows.Forms.HeaderPanel();
      this.lblSubHeading = new System.Windows.Forms.Label();
      this.lblHeading = new System.Windows.Forms.Label();
      this.lblTypeCargo = new System.Windows.Forms.Label();
      this.pnlStatus = new System.Windows.Forms.StatusStrip();
      this.statusText = new System.Windows.Forms.ToolStripStatusLabel();
      this.modUser = new System.Windows.Forms.ToolStripStatusLabel();
      this.recordSeq = new System.Windows.Forms.ToolStripStatusLabel();
      this.modDate = new System.Windows.Forms.ToolStripStatusLabel();
      this.actMain = new Caltevan.Windows.Forms.ActionList(this.components);
      this.actOK = new Caltevan.Windows.Forms.Action(this.components);
      this.actCancel = new Caltevan.Windows.Forms.Action(this.components);
      this.actSeekAll = new Caltevan.Windows.Forms.Action(this.components);
      this.actFirst = new Caltevan.Windows.Forms.Action(this.components);
      this.actPrev = new Caltevan.Windows.Forms.Action(this.components);
      this.actNext = new Caltevan.Windows.Forms.Action(this.components);
      this.actClear = new Caltevan.Windows.Forms.Action(this.components);
      this.actUndo = new Caltevan.Windows.Forms.Action(this.components);
      this.actRepeat = new Caltevan.Windows.Forms.Action(this.components);
      this.actWiz = new Caltevan.Windows.Forms.Action(this.components);
      this.actPrintList = new Caltevan.Windows.Forms.Action(this.components);
      this.actPrint = new Caltevan.Windows.Forms.Action(this.components);
      this.actHelp = new Caltevan.Windows.Forms.Action(this.components);
      this.actAbout = new Caltevan.Windows.Forms.Action(this.components);
      this.actStore = new Caltevan.Windows.Forms.Action(this.components);
      this.actDelete = new Caltevan.Windows.Forms.Action(this.components);
      this.actNoLookup = new Caltevan.Windows.Forms.Action(this.components);
      this.cmdSave = new System.Windows.Forms.Button();
      this.cmdDelete = new System.Windows.Forms.Button();
      this.lookupRef = new DevExpress.XtraEditors.SimpleButton();
      this.pnlTopRight = new Caltevan.Windows.Forms.Panel();
      this.headerPanel1 = new Caltevan.Windows.Forms.HeaderPanel();
      this.lblChildren = new System.Windows.Forms.Label();
      this.pnlMain = new Caltevan.Windows.Forms.Panel();
      this.pnlData = new Caltevan.Windows.Forms.Panel();
      this.listWindow = new WinApp.Forms.PanelWindow();
      this.gcSeekList = new DevExpress.XtraGrid.GridControl();
      this.gvSeekList = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.grdChild = new DevExpress.XtraGrid.GridControl();
      this.gvChild = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.dsCode = new Pellavo.Data.Common.CodeDataSet();
      this.pnlPanel1 = new Caltevan.Windows.Forms.Panel();
      this.pnlTopLeft = new Caltevan.Windows.Forms.Panel();
      this.grdParent = new DevExpress.XtraVerticalGrid.VGridControl();
      this.headerPanel2 = new Caltevan.Windows.Forms.HeaderPanel();
      this.lblParent = new System.Windows.Forms.Label();
      this.editTemp = new Caltevan.XtraEditors.InputEdit();
      this.pnlToolBar.SuspendLayout();
      this.tbBar.SuspendLayout();
      this.mnuMenu.SuspendLayout();
      this.pnlHeading.SuspendLayout();
      this.pnlStatus.SuspendLayout();
      this.pnlTopRight.SuspendLayout();
      this.headerPanel1.SuspendLayout();
      this.pnlMain.SuspendLayout();
      this.pnlData.SuspendLayout();
      this.listWindow.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gcSeekList)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gvSeekList)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grdChild)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gvChild)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
      this.pnlPanel1.SuspendLayout();
      this.pnlTopLeft.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.grdParent)).BeginInit();
      this.headerPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // pnlToolBar
      // 
      this.pnlToolBar.Controls.Add(this.tbBar);
      resources.ApplyResources(this.pnlToolBar, "pnlToolBar");
      this.pnlToolBar.Name = "pnlToolBar";
      this.pnlToolBar.Orientation = System.Windows.Forms.Orientation.Horizontal;
      this.pnlToolBar.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
      // 
      // tbBar
      // 
      resources.ApplyResources(this.tbBar, "tbBar");
      this.tbBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbOK,
            this.toolStripSeparator6,
            this.tbCancel,
            this.toolStripSeparator3,
            this.tbSeek,
            this.toolStripSeparator4,
            this.tbFirst,
            this.tbPrev,
            this.tbNext,
            this.toolStripSeparator5,
            this.tbClear,
            this.tbRedoLast,
            this.tbRedo,
            this.tbWiz,
            this.toolStripSeparator1,
            this.tbPrint});
      this.tbBar.Name = "tbBar";
      // 
      // tbOK
      // 
      this.actMain.SetAction(this.tbOK, this.actOK);
      this.tbOK.BackColor = System.Drawing.SystemColors.Menu;
      resources.ApplyResources(this.tbOK, "tbOK");
      this.tbOK.Image = ImageResources.Ok();
      this.tbOK.Name = "tbOK";
      // 
      // toolStripSeparator6
      // 
      this.actMain.SetAction(this.toolStripSeparator6, this.actOK);
      this.toolStripSeparator6.Name = "toolStripSeparator6";
      resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
      // 
      // tbCancel
      // 
      this.actMain.SetAction(this.tbCancel, this.actCancel);
      this.tbCancel.BackColor = System.Drawing.SystemColors.Menu;
      resources.ApplyResources(this.tbCancel, "tbCancel");
      this.tbCancel.Image = ImageResources.Cancel();
      this.tbCancel.Name = "tbCancel";
      // 
      // toolStripSeparator3
      // 
      this.actMain.SetAction(this.toolStripSeparator3, this.actCancel);
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
      // 
      // tbSeek
      // 
      this.actMain.SetAction(this.tbSeek, this.actSeekAll);
      this.tbSeek.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbSeek.Image = ImageResources.Seek();
      resources.ApplyResources(this.tbSeek, "tbSeek");
      this.tbSeek.MergeAction = System.Windows.Forms.MergeAction.Insert;
      this.tbSeek.MergeIndex = 0;
      this.tbSeek.Name = "tbSeek";
      // 
      // toolStripSeparator4
      // 
      this.actMain.SetAction(this.toolStripSeparator4, this.actSeekAll);
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
      // 
      // tbFirst
      // 
      this.actMain.SetAction(this.tbFirst, this.actFirst);
      this.tbFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbFirst.Image = ImageResources.MoveFirst();
      resources.ApplyResources(this.tbFirst, "tbFirst");
      this.tbFirst.Name = "tbFirst";
      // 
      // tbPrev
      // 
      this.actMain.SetAction(this.tbPrev, this.actPrev);
      this.tbPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbPrev.Image = ImageResources.MovePrev();
      resources.ApplyResources(this.tbPrev, "tbPrev");
      this.tbPrev.Name = "tbPrev";
      // 
      // tbNext
      // 
      this.actMain.SetAction(this.tbNext, this.actNext);
      this.tbNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbNext.Image = ImageResources.MoveNext();
      resources.ApplyResources(this.tbNext, "tbNext");
      this.tbNext.Name = "tbNext";
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
      // 
      // tbClear
      // 
      this.actMain.SetAction(this.tbClear, this.actClear);
      this.tbClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbClear.Image = ImageResources.Clear();
      resources.ApplyResources(this.tbClear, "tbClear");
      this.tbClear.Name = "tbClear";
      // 
      // tbRedoLast
      // 
      this.actMain.SetAction(this.tbRedoLast, this.actUndo);
      this.tbRedoLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbRedoLast.Image = ImageResources.Undo();
      resources.ApplyResources(this.tbRedoLast, "tbRedoLast");
      this.tbRedoLast.Name = "tbRedoLast";
      // 
      // tbRedo
      // 
      this.actMain.SetAction(this.tbRedo, this.actRepeat);
      this.tbRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbRedo.Image = ImageResources.Repeat();
      resources.ApplyResources(this.tbRedo, "tbRedo");
      this.tbRedo.Name = "tbRedo";
      // 
      // tbWiz
      // 
      this.actMain.SetAction(this.tbWiz, this.actWiz);
      this.tbWiz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbWiz.Image = ImageResources.UserForm16();
      resources.ApplyResources(this.tbWiz, "tbWiz");
      this.tbWiz.Name = "tbWiz";
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
      // 
      // tbPrint
      // 
      this.actMain.SetAction(this.tbPrint, this.actPrintList);
      this.tbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbPrint.Image = ImageResources.PrintList();
      resources.ApplyResources(this.tbPrint, "tbPrint");
      this.tbPrint.Name = "tbPrint";
      // 
      // mnuMenu
      // 
      this.mnuMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.menuData,
            this.helpToolStripMenuItem});
      resources.ApplyResources(this.mnuMenu, "mnuMenu");
      this.mnuMenu.Name = "mnuMenu";
      // 
      // fileToolStripMenuItem
      // 
      this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filePrint,
            this.toolStripSeparator2,
            this.fileOK,
            this.fileCancel});
      this.fileToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
      this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
      resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
      // 
      // filePrint
      // 
      this.actMain.SetAction(this.filePrint, this.actPrint);
      this.filePrint.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
      this.filePrint.Name = "filePrint";
      resources.ApplyResources(this.filePrint, "filePrint");
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
      // 
      // fileOK
      // 
      this.actMain.SetAction(this.fileOK, this.actOK);
      resources.ApplyResources(this.fileOK, "fileOK");
      this.fileOK.Image = ImageResources.Ok();
      this.fileOK.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
      this.fileOK.Name = "fileOK";
      // 
      // fileCancel
      // 
      this.actMain.SetAction(this.fileCancel, this.actCancel);
      resources.ApplyResources(this.fileCancel, "fileCancel");
      this.fileCancel.Image = ImageResources.Cancel();
      this.fileCancel.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
      this.fileCancel.Name = "fileCancel";
      // 
      // menuData
      // 
      this.menuData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDataSeek,
            this.menuDataSeparator1,
            this.menuDataFirst,
            this.menuDataPrev,
            this.menuDataNext,
            this.menuDataListSeek2,
            this.menuDataClear,
            this.menuDataUndo,
            this.menuDataRepeat,
            this.menuDataWizard,
            this.menuListSeparator2,
            this.menudataPrint});
      this.menuData.MergeAction = System.Windows.Forms.MergeAction.Insert;
      this.menuData.MergeIndex = 1;
      this.menuData.Name = "menuData";
      resources.ApplyResources(this.menuData, "menuData");
      // 
      // menuDataSeek
      // 
      this.actMain.SetAction(this.menuDataSeek, this.actSeekAll);
      this.menuDataSeek.Image = ImageResources.Seek();
      this.menuDataSeek.Name = "menuDataSeek";
      resources.ApplyResources(this.menuDataSeek, "menuDataSeek");
      // 
      // menuDataSeparator1
      // 
      this.menuDataSeparator1.Name = "menuDataSeparator1";
      resources.ApplyResources(this.menuDataSeparator1, "menuDataSeparator1");
      // 
      // menuDataFirst
      // 
      this.actMain.SetAction(this.menuDataFirst, this.actFirst);
      this.menuDataFirst.Image = ImageResources.MoveFirst();
      this.menuDataFirst.Name = "menuDataFirst";
      resources.ApplyResources(this.menuDataFirst, "menuDataFirst");
      // 
      // menuDataPrev
      // 
      this.actMain.SetAction(this.menuDataPrev, this.actPrev);
      this.menuDataPrev.Image = ImageResources.MovePrev();
      this.menuDataPrev.Name = "menuDataPrev";
      resources.ApplyResources(this.menuDataPrev, "menuDataPrev");
      // 
      // menuDataNext
      // 
      this.actMain.SetAction(this.menuDataNext, this.actNext);
      this.menuDataNext.Image = ImageResources.MoveNext();
      this.menuDataNext.Name = "menuDataNext";
      resources.ApplyResources(this.menuDataNext, "menuDataNext");
      // 
      // menuDataListSeek2
      // 
      this.actMain.SetAction(this.menuDataListSeek2, this.actSeekAll);
      this.menuDataListSeek2.Name = "menuDataListSeek2";
      resources.ApplyResources(this.menuDataListSeek2, "menuDataListSeek2");
      // 
      // menuDataClear
      // 
      this.actMain.SetAction(this.menuDataClear, this.actClear);
      this.menuDataClear.Image = ImageResources.Clear();
      this.menuDataClear.Name = "menuDataClear";
      resources.ApplyResources(this.menuDataClear, "menuDataClear");
      // 
      // menuDataUndo
      // 
      this.actMain.SetAction(this.menuDataUndo, this.actUndo);
      this.menuDataUndo.Image = ImageResources.Undo();
      this.menuDataUndo.Name = "menuDataUndo";
      resources.ApplyResources(this.menuDataUndo, "menuDataUndo");
      // 
      // menuDataRepeat
      // 
      this.actMain.SetAction(this.menuDataRepeat, this.actRepeat);
      this.menuDataRepeat.Image = ImageResources.Repeat();
      this.menuDataRepeat.Name = "menuDataRepeat";
      resources.ApplyResources(this.menuDataRepeat, "menuDataRepeat");
      // 
      // menuDataWizard
      // 
      this.actMain.SetAction(this.menuDataWizard, this.actWiz);
      this.menuDataWizard.Image = ImageResources.UserForm16();
      this.menuDataWizard.Name = "menuDataWizard";
      resources.ApplyResources(this.menuDataWizard, "menuDataWizard");
      // 
      // menuListSeparator2
      // 
      this.menuListSeparator2.Name = "menuListSeparator2";
      resources.ApplyResources(this.menuListSeparator2, "menuListSeparator2");
      // 
      // menudataPrint
      // 
      this.actMain.SetAction(this.menudataPrint, this.actPrintList);
      this.menudataPrint.Image = ImageResources.PrintList();
      this.menudataPrint.Name = "menudataPrint";
      resources.ApplyResources(this.menudataPrint, "menudataPrint");
      // 
      // helpToolStripMenuItem
      // 
      this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHelpContent,
            this.menuHelpAbout});
      this.helpToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
      this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
      resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
      // 
      // menuHelpContent
      // 
      this.actMain.SetAction(this.menuHelpContent, this.actHelp);
      this.menuHelpContent.Image = ImageResources.Help();
      this.menuHelpContent.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
      this.menuHelpContent.Name = "menuHelpContent";
      resources.ApplyResources(this.menuHelpContent, "menuHelpContent");
      // 
      // menuHelpAbout
      // 
      this.actMain.SetAction(this.menuHelpAbout, this.actAbout);
      this.menuHelpAbout.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
      this.menuHelpAbout.Name = "menuHelpAbout";
      resources.ApplyResources(this.menuHelpAbout, "menuHelpAbout");
      // 
      // pnlHeading
      // 
      this.pnlHeading.BackColor = System.Drawing.SystemColors.Window;
      this.pnlHeading.BackColor2 = System.Drawing.SystemColors.Window;
      this.pnlHeading.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
      this.pnlHeading.Controls.Add(this.lblSubHeading);
      this.pnlHeading.Controls.Add(this.lblHeading);
      this.pnlHeading.Controls.Add(this.lblTypeCargo);
      resources.ApplyResources(this.pnlHeading, "pnlHeading");
      this.pnlHeading.Name = "pnlHeading";
      // 
      // lblSubHeading
      // 
      resources.ApplyResources(this.lblSubHeading, "lblSubHeading");
      this.lblSubHeading.BackColor = System.Drawing.Color.Transparent;
      this.lblSubHeading.Name = "lblSubHeading";
      // 
      // lblHeading
      // 
      resources.ApplyResources(this.lblHeading, "lblHeading");
      this.lblHeading.BackColor = System.Drawing.Color.Transparent;
      this.lblHeading.Name = "lblHeading";
      // 
      // lblTypeCargo
      // 
      resources.ApplyResources(this.lblTypeCargo, "lblTypeCargo");
      this.lblTypeCargo.BackColor = System.Drawing.Color.Transparent;
      this.lblTypeCargo.Name = "lblTypeCargo";
      // 
      // pnlStatus
      // 
      this.pnlStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusText,
            this.modUser,
            this.recordSeq,
            this.modDate});
      resources.ApplyResources(this.pnlStatus, "pnlStatus");
      this.pnlStatus.Name = "pnlStatus";
      // 
      // statusText
      // 
      this.statusText.Name = "statusText";
      resources.ApplyResources(this.statusText, "statusText");
      this.statusText.Spring = true;
      // 
      // modUser
      // 
      resources.ApplyResources(this.modUser, "modUser");
      this.modUser.BackColor = System.Drawing.SystemColors.Control;
      this.modUser.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
      this.modUser.Name = "modUser";
      // 
      // recordSeq
      // 
      resources.ApplyResources(this.recordSeq, "recordSeq");
      this.recordSeq.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
      this.recordSeq.Name = "recordSeq";
      // 
      // modDate
      // 
      resources.ApplyResources(this.modDate, "modDate");
      this.modDate.Name = "modDate";
      // 
      // actMain
      // 
      this.actMain.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            this.actSeekAll,
            this.actFirst,
            this.actPrev,
            this.actNext,
            this.actClear,
            this.actUndo,
            this.actRepeat,
            this.actPrintList,
            this.actStore,
            this.actOK,
            this.actCancel,
            this.actDelete,
            this.actNoLookup,
            this.actPrint,
            this.actWiz,
            this.actHelp,
            this.actAbout});
      this.actMain.Enabled = false;
      this.actMain.ImageList = null;
      this.actMain.ShowTextOnToolBar = false;
      this.actMain.Tag = null;
      // 
      // actOK
      // 
      this.actOK.Checked = false;
      this.actOK.Enabled = false;
      this.actOK.Hint = null;
      this.actOK.Image = ImageResources.Ok();
      this.actOK.Shortcut = System.Windows.Forms.Shortcut.None;
      resources.ApplyResources(this.actOK, "actOK");
      this.actOK.Visible = false;
      this.actOK.Execute += new System.EventHandler(this.actOK_Execute);
      this.actOK.Update += new System.EventHandler((sender, e) => {
				Action paction = (Action)sender;
				DataRow rw = CurrentRow();
				bool haschanges = rw != null && rw.HasVersion(DataRowVersion.Original);
				paction.Enabled = haschanges;
			});
      // 
      // actCancel
      // 
      this.actCancel.Checked = false;
      this.actCancel.Enabled = false;
      this.actCancel.Hint = null;
      this.actCancel.Image = ImageResources.Cancel();
      this.actCancel.Shortcut = System.Windows.Forms.Shortcut.AltF4;
      resources.ApplyResources(this.actCancel, "actCancel");
      this.actCancel.Visible = false;
      this.actCancel.Execute += new System.EventHandler(this.actCancel_Execute);
      this.actCancel.Update += new System.EventHandler(this.actCancel_Update);
      // 
      // actSeekAll
      // 
      this.actSeekAll.Checked = false;
      this.actSeekAll.Enabled = true;
      resources.ApplyResources(this.actSeekAll, "actSeekAll");
      this.actSeekAll.Image = ImageResources.Seek();
      this.actSeekAll.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
      this.actSeekAll.Visible = true;
      this.actSeekAll.Execute += new System.EventHandler(this.actSeekAll_Execute);
      this.actSeekAll.Update += new System.EventHandler((sender, e) => {
				Action act = (Action)sender;
				DataRow rw = CurrentRow();
				bool hasrow = rw != null && !rw.HasVersion(DataRowVersion.Original) && !listWindow.Visible;
				act.UpdateEx(act.Visible && hasrow, act.Visible, false);
			});
      // 
      // actFirst
      // 
      this.actFirst.Checked = false;
      this.actFirst.EllipsesInMenu = true;
      this.actFirst.Enabled = true;
      resources.ApplyResources(this.actFirst, "actFirst");
      this.actFirst.Image = ImageResources.MoveFirst();
      this.actFirst.Shortcut = System.Windows.Forms.Shortcut.CtrlL;
      this.actFirst.Visible = true;
      this.actFirst.Execute += new System.EventHandler(this.toggleList_Execute);
      this.actFirst.Update += new System.EventHandler(this.toggleList_Update);
      // 
      // actPrev
      // 
      this.actPrev.Checked = false;
      this.actPrev.Enabled = true;
      resources.ApplyResources(this.actPrev, "actPrev");
      this.actPrev.Image = ImageResources.MovePrev();
      this.actPrev.Shortcut = System.Windows.Forms.Shortcut.CtrlB;
      this.actPrev.Visible = true;
      this.actPrev.Execute += new System.EventHandler(this.actPrev_Execute);
      this.actPrev.Update += new System.EventHandler(this.actPrev_Update);
      // 
      // actNext
      // 
      this.actNext.Checked = false;
      this.actNext.Enabled = true;
      resources.ApplyResources(this.actNext, "actNext");
      this.actNext.Image = ImageResources.MoveNext();
      this.actNext.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
      this.actNext.Visible = true;
      this.actNext.Execute += new System.EventHandler(this.actNext_Execute);
      this.actNext.Update += new System.EventHandler(this.actPrev_Update);
      // 
      // actClear
      // 
      this.actClear.Checked = false;
      this.actClear.Enabled = true;
      resources.ApplyResources(this.actClear, "actClear");
      this.actClear.Image = ImageResources.Clear();
      this.actClear.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
      this.actClear.Visible = true;
      this.actClear.Execute += new System.EventHandler(this.actFile_Execute);
      this.actClear.Update += new System.EventHandler(this.actFile_Update);
      // 
      // actUndo
      // 
      this.actUndo.Checked = false;
      this.actUndo.Enabled = true;
      resources.ApplyResources(this.actUndo, "actUndo");
      this.actUndo.Image = ImageResources.Undo();
      this.actUndo.Shortcut = System.Windows.Forms.Shortcut.None;
      this.actUndo.Visible = true;
      this.actUndo.Execute += new System.EventHandler((sender, e) => {
				ResetUnsavedData();
			});
      this.actUndo.Update += new System.EventHandler(this.actUndo_Update);
      // 
      // actRepeat
      // 
      this.actRepeat.Checked = false;
      this.actRepeat.Enabled = true;
      resources.ApplyResources(this.actRepeat, "actRepeat");
      this.actRepeat.Image = ImageResources.Repeat();
      this.actRepeat.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
      this.actRepeat.Visible = true;
      this.actRepeat.Execute += new System.EventHandler(this.actRepeat_Execute);
      this.actRepeat.Update += new System.EventHandler(this.actRepeat_Update);
      // 
      // actWiz
      // 
      this.actWiz.Checked = false;
      this.actWiz.EllipsesInMenu = true;
      this.actWiz.Enabled = true;
      resources.ApplyResources(this.actWiz, "actWiz");
      this.actWiz.Image = ImageResources.UserForm16();
      this.actWiz.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
      this.actWiz.Visible = true;
      this.actWiz.Execute += new System.EventHandler((sender, e) => { WizardRun();});
      this.actWiz.Update += new System.EventHandler(this.actWiz_Update);
      // 
      // actPrintList
      // 
      this.actPrintList.Checked = false;
      this.actPrintList.Enabled = true;
      resources.ApplyResources(this.actPrintList, "actPrintList");
      this.actPrintList.Image = ImageResources.PrintList();
      this.actPrintList.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
      this.actPrintList.Visible = true;
      this.actPrintList.Execute += new System.EventHandler((sender, e) => { PrintList();});
      this.actPrintList.Update += new System.EventHandler(this.actPrintList_Update);
      // 
      // actPrint
      // 
      this.actPrint.Checked = false;
      this.actPrint.EllipsesInMenu = true;
      this.actPrint.Enabled = true;
      this.actPrint.Hint = null;
      this.actPrint.Shortcut = System.Windows.Forms.Shortcut.None;
      resources.ApplyResources(this.actPrint, "actPrint");
      this.actPrint.Visible = true;
      this.actPrint.Execute += new System.EventHandler(this.actPrint_Execute);
      // 
      // actHelp
      // 
      this.actHelp.Checked = false;
      this.actHelp.EllipsesInMenu = true;
      this.actHelp.Enabled = true;
      this.actHelp.Hint = null;
      this.actHelp.Image = ImageResources.Help();
      this.actHelp.Shortcut = System.Windows.Forms.Shortcut.F1;
      resources.ApplyResources(this.actHelp, "actHelp");
      this.actHelp.Visible = true;
      this.actHelp.Execute += new System.EventHandler(this.actHelp_Execute);
      // 
      // actAbout
      // 
      this.actAbout.Checked = false;
      this.actAbout.EllipsesInMenu = true;
      this.actAbout.Enabled = true;
      this.actAbout.Hint = null;
      this.actAbout.Shortcut = System.Windows.Forms.Shortcut.None;
      resources.ApplyResources(this.actAbout, "actAbout");
      this.actAbout.Visible = true;
      this.actAbout.Execute += new System.EventHandler(this.actAbout_Execute);
      // 
      // actStore
      // 
      this.actStore.Checked = false;
      this.actStore.Enabled = true;
      this.actStore.Hint = null;
      this.actStore.Shortcut = System.Windows.Forms.Shortcut.None;
      resources.ApplyResources(this.actStore, "actStore");
      this.actStore.Visible = true;
      this.actStore.Execute += new System.EventHandler(this.actStore_Execute);
      this.actStore.Update += new System.EventHandler(this.actStore_Update);
      // 
      // actDelete
      // 
      this.actDelete.Checked = false;
      this.actDelete.Enabled = true;
      this.actDelete.Hint = null;
      this.actDelete.Shortcut = System.Windows.Forms.Shortcut.None;
      resources.ApplyResources(this.actDelete, "actDelete");
      this.actDelete.Visible = true;
      this.actDelete.Execute += new System.EventHandler(this.actDelete_Execute);
      this.actDelete.Update += new System.EventHandler(this.actDelete_Update);
      // 
      // actNoLookup
      // 
      this.actNoLookup.Checked = false;
      this.actNoLookup.Enabled = false;
      resources.ApplyResources(this.actNoLookup, "actNoLookup");
      this.actNoLookup.Image = ImageResources.Lookup();
      this.actNoLookup.Shortcut = System.Windows.Forms.Shortcut.None;
      this.actNoLookup.Visible = true;
      this.actNoLookup.Execute += new System.EventHandler(this.actNoLookup_Execute);
      this.actNoLookup.Update += new System.EventHandler(this.actNoLookup_Update);
      // 
      // cmdSave
      // 
      this.actMain.SetAction(this.cmdSave, this.actStore);
      resources.ApplyResources(this.cmdSave, "cmdSave");
      this.cmdSave.Name = "cmdSave";
      // 
      // cmdDelete
      // 
      this.actMain.SetAction(this.cmdDelete, this.actDelete);
      resources.ApplyResources(this.cmdDelete, "cmdDelete");
      this.cmdDelete.Name = "cmdDelete";
      this.cmdDelete.UseVisualStyleBackColor = true;
      // 
      // lookupRef
      // 
      this.actMain.SetAction(this.lookupRef, this.actNoLookup);
      this.lookupRef.Image = ImageResources.Lookup();
      this.lookupRef.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
      resources.ApplyResources(this.lookupRef, "lookupRef");
      this.lookupRef.Name = "lookupRef";
      this.lookupRef.TabStop = false;
      // 
      // pnlTopRight
      // 
      this.pnlTopRight.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
      this.pnlTopRight.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
      this.pnlTopRight.Controls.Add(this.cmdDelete);
      this.pnlTopRight.Controls.Add(this.cmdSave);
      resources.ApplyResources(this.pnlTopRight, "pnlTopRight");
      this.pnlTopRight.Name = "pnlTopRight";
      // 
      // headerPanel1
      // 
      this.headerPanel1.BackColor = System.Drawing.SystemColors.Window;
      this.headerPanel1.BackColor2 = System.Drawing.SystemColors.Control;
      this.headerPanel1.BackColorLight2 = false;
      this.headerPanel1.BorderStyle = System.Windows.Forms.Border3DStyle.Flat;
      this.headerPanel1.Controls.Add(this.lookupRef);
      this.headerPanel1.Controls.Add(this.lblChildren);
      resources.ApplyResources(this.headerPanel1, "headerPanel1");
      this.headerPanel1.GradientDirection = 90;
      this.headerPanel1.Name = "headerPanel1";
      // 
      // lblChildren
      // 
      resources.ApplyResources(this.lblChildren, "lblChildren");
      this.lblChildren.BackColor = System.Drawing.Color.Transparent;
      this.lblChildren.Name = "lblChildren";
      // 
      // pnlMain
      // 
      this.pnlMain.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
      this.pnlMain.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
      this.pnlMain.Controls.Add(this.pnlData);
      resources.ApplyResources(this.pnlMain, "pnlMain");
      this.pnlMain.Name = "pnlMain";
      // 
      // pnlData
      // 
      this.pnlData.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
      this.pnlData.Controls.Add(this.listWindow);
      this.pnlData.Controls.Add(this.grdChild);
      this.pnlData.Controls.Add(this.headerPanel1);
      resources.ApplyResources(this.pnlData, "pnlData");
      this.pnlData.Name = "pnlData";
      // 
      // listWindow
      // 
      this.listWindow.BackColor = System.Drawing.SystemColors.Control;
      this.listWindow.Controls.Add(this.gcSeekList);
      resources.ApplyResources(this.listWindow, "listWindow");
      this.listWindow.Name = "listWindow";
      this.listWindow.Title = "Editera efter value i listan och tryck Retur";
      this.listWindow.TitleLeftPos = 4;
      // 
      // gcSeekList
      // 
      resources.ApplyResources(this.gcSeekList, "gcSeekList");
      this.gcSeekList.MainView = this.gvSeekList;
      this.gcSeekList.Name = "gcSeekList";
      this.gcSeekList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSeekList});
      // 
      // gvSeekList
      // 
      this.gvSeekList.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("gvSeekList.Appearance.Empty.BackColor")));
      this.gvSeekList.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gvSeekList.Appearance.Empty.BackColor2")));
      this.gvSeekList.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gvSeekList.Appearance.Empty.GradientMode")));
      this.gvSeekList.Appearance.Empty.Options.UseBackColor = true;
      this.gvSeekList.BestFitMaxRowCount = 30;
      this.gvSeekList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
      this.gvSeekList.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
      this.gvSeekList.GridControl = this.gcSeekList;
      this.gvSeekList.Name = "gvSeekList";
      this.gvSeekList.OptionsBehavior.AllowIncrementalSearch = true;
      this.gvSeekList.OptionsBehavior.Editable = false;
      this.gvSeekList.OptionsCustomization.AllowFilter = false;
      this.gvSeekList.OptionsCustomization.AllowGroup = false;
      this.gvSeekList.OptionsMenu.EnableColumnMenu = false;
      this.gvSeekList.OptionsNavigation.AutoFocusNewRow = true;
      this.gvSeekList.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.gvSeekList.OptionsView.ShowFooter = true;
      this.gvSeekList.OptionsView.ShowGroupPanel = false;
      // 
      // grdChild
      // 
      resources.ApplyResources(this.grdChild, "grdChild");
      this.grdChild.MainView = this.gvChild;
      this.grdChild.Name = "grdChild";
      this.grdChild.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvChild});
      // 
      // gvChild
      // 
      this.gvChild.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("gvChild.Appearance.Empty.BackColor")));
      this.gvChild.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gvChild.Appearance.Empty.BackColor2")));
      this.gvChild.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gvChild.Appearance.Empty.GradientMode")));
      this.gvChild.Appearance.Empty.Options.UseBackColor = true;
      this.gvChild.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvChild.Appearance.GroupRow.BackColor")));
      this.gvChild.Appearance.GroupRow.Options.UseBackColor = true;
      this.gvChild.BestFitMaxRowCount = 30;
      this.gvChild.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.gvChild.GridControl = this.grdChild;
      this.gvChild.Name = "gvChild";
      this.gvChild.OptionsBehavior.AllowIncrementalSearch = true;
      this.gvChild.OptionsCustomization.AllowFilter = false;
      this.gvChild.OptionsCustomization.AllowGroup = false;
      this.gvChild.OptionsDetail.EnableMasterViewMode = false;
      this.gvChild.OptionsMenu.EnableColumnMenu = false;
      this.gvChild.OptionsMenu.EnableFooterMenu = false;
      this.gvChild.OptionsMenu.EnableGroupPanelMenu = false;
      this.gvChild.OptionsNavigation.AutoFocusNewRow = true;
      this.gvChild.OptionsSelection.EnableAppearanceFocusedRow = false;
      this.gvChild.OptionsSelection.EnableAppearanceHideSelection = false;
      this.gvChild.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
      this.gvChild.OptionsView.ShowGroupPanel = false;
      this.gvChild.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
      // 
      // dsCode
      // 
      this.dsCode.DataSetName = "CodeDataSet";
      this.dsCode.EnforceConstraints = false;
      this.dsCode.Locale = new System.Globalization.CultureInfo("sv-SE");
      this.dsCode.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // pnlPanel1
      // 
      this.pnlPanel1.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
      this.pnlPanel1.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
      this.pnlPanel1.Controls.Add(this.pnlTopLeft);
      this.pnlPanel1.Controls.Add(this.editTemp);
      this.pnlPanel1.Controls.Add(this.pnlTopRight);
      resources.ApplyResources(this.pnlPanel1, "pnlPanel1");
      this.pnlPanel1.Name = "pnlPanel1";
      // 
      // pnlTopLeft
      // 
      this.pnlTopLeft.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
      this.pnlTopLeft.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
      this.pnlTopLeft.Controls.Add(this.grdParent);
      this.pnlTopLeft.Controls.Add(this.headerPanel2);
      resources.ApplyResources(this.pnlTopLeft, "pnlTopLeft");
      this.pnlTopLeft.Name = "pnlTopLeft";
      // 
      // grdParent
      // 
      this.grdParent.Appearance.BandBorder.Options.UseBackColor = true;
      this.grdParent.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("grdParent.Appearance.Empty.BackColor")));
      this.grdParent.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("grdParent.Appearance.Empty.BackColor2")));
      this.grdParent.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdParent.Appearance.Empty.GradientMode")));
      this.grdParent.Appearance.Empty.Options.UseBackColor = true;
      this.grdParent.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdParent.Appearance.FocusedRow.BackColor")));
      this.grdParent.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdParent.Appearance.FocusedRow.ForeColor")));
      this.grdParent.Appearance.FocusedRow.Options.UseBackColor = true;
      this.grdParent.Appearance.FocusedRow.Options.UseForeColor = true;
      this.grdParent.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdParent.Appearance.HideSelectionRow.BackColor")));
      this.grdParent.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdParent.Appearance.HideSelectionRow.ForeColor")));
      this.grdParent.Appearance.HideSelectionRow.Options.UseBackColor = true;
      this.grdParent.Appearance.HideSelectionRow.Options.UseForeColor = true;
      this.grdParent.Appearance.ReadOnlyRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdParent.Appearance.ReadOnlyRow.ForeColor")));
      this.grdParent.Appearance.ReadOnlyRow.Options.UseForeColor = true;
      this.grdParent.Appearance.RowHeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("grdParent.Appearance.RowHeaderPanel.BackColor")));
      this.grdParent.Appearance.RowHeaderPanel.Options.UseBackColor = true;
      resources.ApplyResources(this.grdParent, "grdParent");
      this.grdParent.DataMember = null;
      this.grdParent.MinimumSize = new System.Drawing.Size(10, 10);
      this.grdParent.Name = "grdParent";
      this.grdParent.OptionsView.AutoScaleBands = true;
      this.grdParent.OptionsView.FixRowHeaderPanelWidth = true;
      // 
      // headerPanel2
      // 
      this.headerPanel2.BackColor = System.Drawing.SystemColors.Window;
      this.headerPanel2.BackColor2 = System.Drawing.SystemColors.Control;
      this.headerPanel2.BackColorLight2 = false;
      this.headerPanel2.BorderSide = ((System.Windows.Forms.Border3DSide)(((System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top) 
            | System.Windows.Forms.Border3DSide.Right)));
      this.headerPanel2.BorderStyle = System.Windows.Forms.Border3DStyle.Flat;
      this.headerPanel2.Controls.Add(this.lblParent);
      resources.ApplyResources(this.headerPanel2, "headerPanel2");
      this.headerPanel2.GradientDirection = 90;
      this.headerPanel2.Name = "headerPanel2";
      // 
      // lblParent
      // 
      resources.ApplyResources(this.lblParent, "lblParent");
      this.lblParent.BackColor = System.Drawing.Color.Transparent;
      this.lblParent.Name = "lblParent";
      // 
      // editTemp
      // 
      resources.ApplyResources(this.editTemp, "editTemp");
      this.editTemp.Name = "editTemp";
      // 
      // BaseParentChildForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pnlMain);
      this.Controls.Add(this.pnlPanel1);
      this.Controls.Add(this.pnlStatus);
      this.Controls.Add(this.pnlHeading);
      this.Controls.Add(this.pnlToolBar);
      this.Controls.Add(this.mnuMenu);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.MainMenuStrip = this.mnuMenu;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "BaseParentChildForm";
      this.pnlToolBar.ResumeLayout(false);
      this.pnlToolBar.PerformLayout();
      this.tbBar.ResumeLayout(false);
      this.tbBar.PerformLayout();
      this.mnuMenu.ResumeLayout(false);
      this.mnuMenu.PerformLayout();
      this.pnlHeading.ResumeLayout(false);
      this.pnlHeading.PerformLayout();
      this.pnlStatus.ResumeLayout(false);
      this.pnlStatus.PerformLayout();
      this.pnlTopRight.ResumeLayout(false);
      this.headerPanel1.ResumeLayout(false);
      this.headerPanel1.PerformLayout();
      this.pnlMain.ResumeLayout(false);
      this.pnlData.ResumeLayout(false);
      this.listWindow.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gcSeekList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gvSeekList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grdChild)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gvChild)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
      this.pnlPanel1.ResumeLayout(false);
      this.pnlTopLeft.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.grdParent)).EndInit();
      this.headerPanel2.ResumeLayout(false);
      this.headerPanel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
