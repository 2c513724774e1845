/*
 * Provides a base child form that shows one DataTable in a DevExpress grid for listing and
 * editing, either inside a host window or as a modal pick-list. The constructor wires grid events
 * and a static mapping-changed event, which is detached again on Dispose. OnLoad points the
 * bindings at the shared code dataset, picks the master view and the rules used to save, and hides
 * the sub-item and grouping controls that the grid layout does not need. Each action's Update
 * handler enables it from role checks on thisClass, the row limit and the focus state. Each
 * Execute handler calls a virtual step such as InsertRow, DeleteRow, StoreData or
 * ResetUnsavedData, which subclasses can override. CanDeactivate guards unsaved edits by prompting
 * and then rejecting them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Permissions;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using Caltevan.Common;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data.Rules;
using Pellavo.Data.Common;
using Action = Caltevan.Windows.Forms.Action;

namespace WinApp.Forms
{
	/// <summary>
	/// Subclasses supply the columns and data. If no rules have been set through SetDetailRules by
	/// the time OnLoad runs, saving goes through codeRules.
	/// </summary>
	public class BaseGridForm : ChildForm
	{
		/// <summary>
		/// Full type name used as the key for every IsUserInRole check. InheritParentAuth can
		/// replace it so that this form is checked against another class's rights.
		/// </summary>
		protected string thisClass;
		/// <summary>
		/// Rules whose StoreData saves the master table. It stays null until SetDetailRules is
		/// called or OnLoad defaults it to codeRules, so StoreData must not run before load.
		/// </summary>
		private DataSetRules detailRules = null;
		/// <summary>
		/// Main view cast to ColumnView, set in OnLoad. The Update handlers that read it test for
		/// null because they can fire before load.
		/// </summary>
		private ColumnView cvMaster = null;
		/// <summary>
		/// Primary key value passed to ShowAsPopup. While it holds a value, becoming visible
		/// focuses that row instead of the first one.
		/// </summary>
		private object dataKey = null;
		/// <summary>
		/// Zero means no limit. Otherwise insert is disabled once the master table's Rows.Count
		/// reaches the limit, and that count includes rows marked Deleted but not yet accepted.
		/// Example: limit 5 with 5 rows gives 5 &gt; 5, which is false, so insert is disabled.
		/// </summary>
		private int rowLimit = 0;
		/// <summary>
		/// When false, insert is enabled only while gridView.GetRowExpanded reports the focused row
		/// as expanded.
		/// </summary>
		private bool allowNewGroup = true;

		/// <summary>
		/// Built from the database settings and the lookup data. It supplies GetMappingType for
		/// RetrieveData and the default rules used by StoreData.
		/// </summary>
		protected Pellavo.Data.Rules.CodeDataSetRules codeRules = new Pellavo.Data.Rules.CodeDataSetRules(Pellavo.Data.Rules.DbConfig.DbSettings, Pellavo.Data.Rules.StaticDataSet.LookupData);

		public BaseGridForm()
		{
			InitializeComponent();
			thisClass = this.GetType().FullName;
			gridControl.FocusedViewChanged += new ViewFocusEventHandler(gridControl_FocusedViewChanged);
			// Every focus move refreshes the position text in the status bar through
			// ShowSeekListInfo.
			gridView.FocusedRowChanged += new FocusedRowChangedEventHandler(ShowSeekListInfo);
			gridView.ShownEditor += new EventHandler(XtraGrid.SetGridEditorMaxlength);
			// The event is static, so it keeps a reference to this form. The Disposed handler on
			// the next line removes it so that closed forms stop refreshing and can be collected.
			CodeDataSetRules.TableMappingsChanged += new CodeDataSetRules.TableMappingsChangedEventHandler(codeRules_TableMappingsChanged);
			Disposed += delegate { CodeDataSetRules.TableMappingsChanged -= codeRules_TableMappingsChanged; };
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Read after base.OnLoad so that it reflects whichever view is the grid's MainView at
			// load time.
			cvMaster = gridControl.MainView as ColumnView;
			cvMaster.ShownEditor += new EventHandler(XtraGrid.SetGridEditorMaxlength);
			// Skipped in the designer so the form opens without static data or a database.
			if (!DesignMode)
			{
				if (detailRules == null)
				{
					detailRules = codeRules;
				}
				// The designer-created dataset is replaced by the shared StaticDataSet.Code, and
				// the binding sources in components are re-pointed at it.
				dsCode = StaticDataSet.Code;
				DataBinding.RebindBindingSource(components, (DataSet)dsCode);
				lblHeading.Text = this.Text;
				// The designer text of lblSubHeading acts as a format string. Example: a title of
				// "Countries" fills {0} with "countries".
				lblSubHeading.Text = string.Format(lblSubHeading.Text, this.Text.ToLower());
				int gridHeight = Utility.CalcGridRowHeight();
				Utility.SetGridRowHeightAll(this, gridHeight);
				// Forces grid initialization so that LevelTree and GroupCount are settled before
				// the two setup checks below read them.
				gridControl.ForceInitialize();
				CheckMasterDetailSetup();
				CheckGroupSetup();
				BindModFields();
				this.lblModified.Width = Utility.ScaleFieldWidth(this.lblModified.Width, this);
				this.lblModifier.Width = Utility.ScaleFieldWidth(this.lblModifier.Width, this);
			}
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible && Enabled)
			{
				// With no key, an ungrouped grid focuses data row 0. A grouped grid focuses handle
				// -1, which is the first group row, because group row handles are negative.
				if (!Field.HasValue(dataKey))
				{
					if (cvMaster.GroupCount == 0)
					{
						cvMaster.FocusedRowHandle = 0;
					}
					else
					{
						cvMaster.FocusedRowHandle = -1;
					}
				}
				else
				{
					FocusDataKeyRow();
				}
				gridControl.Focus();
			}
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			// Only modal closes run the unsaved-changes check. A false result from CanDeactivate
			// cancels the close.
			if (Modal)
			{
				e.Cancel = !CanDeactivate();
			}
			base.OnClosing(e);
		}

		public override DataRow ShowAsPopup(IWin32Window owner, object datakey, bool returndata)
		{
			// Without View rights, the method returns null and never shows the form.
			if (!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.View))
			{
				return null;
			}
			// Turns the borderless child layout into a sizable dialog. Select is shown only when
			// the caller wants a row back, and the heading panel shrinks to one pixel.
			FormBorderStyle = FormBorderStyle.Sizable;
			ShowIcon = false;
			ControlBox = true;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			BringToFront();
			Utility.SetToolbarHeight(this.fStandardToolbarPanel, AppConfig.GlobalOptions.LargeToolbar);
			actSelect.Visible = returndata;
			actClose.Visible = true;
			this.headerPanel.Height = 1;
			this.dataKey = datakey;
			ShowMessage();
			// OK is set only by actSelect_Execute. A row is returned only when the focused handle
			// is a data row; group rows have negative handles and yield null.
			if (ShowDialog(owner) == DialogResult.OK)
			{
				int handle = cvMaster.FocusedRowHandle;
				if (handle >= 0)
				{
					return cvMaster.GetDataRow(handle);
				}
				else
				{
					return null;
				}
			}
			return null;
		}

		public override DataRow ShowAsPopup(IWin32Window owner, object datakey) 
		{
			// Defaults returndata to true, so the Select action is visible.
			return this.ShowAsPopup(owner, datakey, true);
		}

		protected virtual void FocusDataKeyRow()
		{
			if (!Field.HasValue(dataKey))
			{
				return;
			}
			BindingSource bs = gridControl.MainView.DataSource as BindingSource;
			if (bs != null)
			{
				DataTable dtMaster = DataBinding.CurrentDataTable(gridControl.MainView.DataSource);
				// Searches on the first primary key column only. If the key is not found, pos is
				// -1 and the binding position stays where it was.
				int pos = bs.Find(dtMaster.PrimaryKey[0].ColumnName, dataKey);
				if (pos >= 0)
				{
					bs.Position = pos;
				}
				// The list position is mapped to a grid row handle, because grouping and sorting
				// make the two differ, and the row is scrolled into view.
				if (cvMaster.Equals(this.gridView))
				{
					gridView.FocusedRowHandle = this.gridView.GetRowHandle(bs.Position);
					gridView.MakeRowVisible(gridView.FocusedRowHandle, false);
				}
				else
				{
					gridControl.Focus();
				}
			}
		}

		public void InheritParentAuth(string classname)
		{
			// All later role checks, including those made by the action Update handlers, use
			// classname.
			thisClass = classname;
		}

		protected DataRow CurrentRow()
		{
			BindingSource bs = gridControl.MainView.DataSource as BindingSource;
			// Returns null when there is no BindingSource or the position is -1 (an empty list),
			// and also when the current item is not a DataRowView.
			if (bs == null || bs.Position < 0)
			{
				return null;
			}
			DataRowView drv = bs.Current as DataRowView;
			if (drv == null)
			{
				return null;
			}
			return drv.Row;
		}

		/// <summary>
		/// Wraps actionList.Enabled, which InitializeComponent sets to false.
		/// </summary>
		protected bool EnableActions
		{
			get
			{
				return actionList.Enabled;
			}
			set
			{
				actionList.Enabled = value;
			}
		}

		protected void SetDetailRules(DataSetRules rules)
		{
			detailRules = rules;
		}

		public override bool CanDeactivate()
		{
			// A true result means the form may be left. Users who lack StoreData rights, or who
			// have switched the confirm option off, are never prompted.
			if (!AppConfig.GlobalOptions.ConfirmUnsaved)
			{
				return true;
			}
			if (!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.StoreData))
			{
				return true;
			}
			DataTable dtMaster = DataBinding.CurrentDataTable(gridControl.MainView.DataSource);
			// Closing the editor and committing the current row makes a cell that is still being
			// typed count in HasChanges.
			gridControl.MainView.CloseEditor();
			gridControl.MainView.UpdateCurrentRow();
			if (!DataSetRules.HasChanges(dtMaster, true))
			{
				return true;
			}
			using (MsgForm mf = new MsgForm())
			{
				mf.ShowIcon = MessageBoxIcon.Question;
				mf.ShowMsg = Strings.NOTSAVED;
				mf.ShowDesc = Strings.NOTSAVEDMSG;
				mf.ShowDescBackColor = SystemColors.Info;
				mf.ShowButtons = MessageBoxButtons.OKCancel;
				// Only a No result goes on to discard the changes. Any other result returns false
				// and keeps the edits.
				if (mf.ShowDialog(this) != DialogResult.No)
				{
					return false;
				}
				Application.DoEvents();
			}
			// Binding is suspended while the changes are rejected and the first row is refocused,
			// then resumed.
			BindingSource bs = gridControl.MainView.DataSource as BindingSource;
			if (bs != null)
			{
				bs.SuspendBinding();
			}
			try
			{
				dtMaster.RejectChanges();
			}
			catch
			{
			}
			FocusFirstRow();
			if (bs != null)
			{
				bs.ResumeBinding();
			}
			return true;
		}

		/// <summary>
		/// DataTable.Clear removes the rows outright rather than marking them Deleted, so clearing
		/// leaves no pending deletes to save. actClear calls this only after CanDeactivate allows
		/// it.
		/// </summary>
		protected virtual void ClearData()
		{
			DataTable dtMaster = DataBinding.CurrentDataTable(gridControl.MainView.DataSource);
			if (dtMaster == null)
			{
				return;
			}
			dtMaster.Clear();
			ShowMessage();
		}

		protected bool AllowNewGroup
		{
			get
			{
				return this.allowNewGroup;
			}
			set
			{
				this.allowNewGroup = value;
			}
		}
		
		protected int RowLimit
		{
			get
			{
				return this.rowLimit;
			}
			set
			{
				this.rowLimit = value;
			}
		}

		protected virtual void SeekData(string param)
		{
		}

		protected virtual void PrintList()
		{
			// Prints the grid with the system name and the current heading text.
			XtraPrinting.PrintComponent(this.gridControl, SysConfig.Value.SystemName, lblHeading.Text, this);
		}

		/// <summary>
		/// Reverts every unsaved change without a prompt or role check, unlike CanDeactivate.
		/// Failures are logged and shown in the status bar.
		/// </summary>
		protected virtual void ResetUnsavedData()
		{
			try
			{
				DataTable dtMaster = DataBinding.CurrentDataTable(gridControl.MainView.DataSource);
				if (dtMaster == null)
				{
					return;
				}
				// The open editor's value is posted first, so it is part of what RejectChanges
				// reverts.
				gridControl.MainView.CloseEditor();
				BindingSource bs = gridControl.MainView.DataSource as BindingSource;
				if (bs != null)
				{
					bs.SuspendBinding();
				}
				dtMaster.RejectChanges();
				FocusFirstRow();
				if (bs != null)
				{
					bs.ResumeBinding();
				}
				gridControl.MainView.RefreshData();
				ShowMessage();
			}
			catch (Exception ex)
			{
				Logger.LogError(ex);
				ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString());
			}
		}

		protected virtual void RepeatData()
		{
		}

		/// <summary>
		/// Returns true only when detailRules.StoreData succeeds. A false result with row errors
		/// shows DATAERROR, and a false result without them shows STOREERROR. Exceptions are logged
		/// and return false, and the cursor is reset in every case.
		/// </summary>
		protected virtual bool StoreData()
		{
			bool success = false;
			try
			{
				ShowMessage(PanelMessageType.Info, Strings.STOREWAIT);
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				DataTable dtMaster = DataBinding.CurrentDataTable(gridControl.MainView.DataSource);
				// Pending edits on the form's controls are ended first so that they reach the
				// dataset before it is saved.
				Utility.EndCurrentEdits(this, components, dtMaster.DataSet);
				if (detailRules.StoreData(dtMaster.DataSet, dtMaster))
				{
					ShowMessage(PanelMessageType.Info, Strings.STOREOK);
					success = true;
				}
				else if (dtMaster.HasErrors)
				{
					ShowMessage(PanelMessageType.Error, Strings.DATAERROR);
				}
				else
				{
					ShowMessage(PanelMessageType.Error, Strings.STOREERROR);
				}
				return success;
			}
			catch (Exception ex)
			{
				Logger.LogError(ex);
				ShowMessage(PanelMessageType.Error, Strings.STOREERROR, ex.ToString());
				return success;
			}
			finally
			{
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}

		protected virtual bool CanInsertRow(ColumnView cv)
		{
			return true;
		}

		protected virtual void InsertRow(ColumnView cv)
		{
			// With no child levels, a plain row is added to the focused view. Otherwise the
			// master-detail path inserts into the view's own table.
			if (cv.GridControl.LevelTree.Nodes.OwnerNode.Nodes.Count == 0)
			{
				GridView gv = cv as GridView;
				int rh = cv.FocusedRowHandle;
				// An expanded group row has no cell data, so its first data row serves as the
				// source for the grouped values.
				if (gv != null && gv.GetRowExpanded(rh))
				{
					rh = gv.GetDataRowHandleByGroupRowHandle(rh);
				}
				cv.AddNewRow();
				// Each grouped column is copied so the new row falls into the same group. Example:
				// with the grid grouped by Region and the focus on "North", the new row gets
				// Region "North".
				foreach (GridColumn col in cv.GroupedColumns)
				{
					object val = cv.GetRowCellValue(rh, col);
					cv.SetRowCellValue(cv.FocusedRowHandle, col, val);
				}
				if (gv != null)
				{
					gv.MakeRowVisible(cv.FocusedRowHandle, true);
				}
				cv.UpdateCurrentRow();
				if (gv != null)
				{
					// Int32.MinValue means the new row has no parent group row. Otherwise the
					// group header is scrolled to the top of the grid.
					int src_parent = gv.GetParentRowHandle(cv.FocusedRowHandle);
					if (src_parent != Int32.MinValue)
					{
						gv.TopRowIndex = gv.GetVisibleIndex(src_parent);
					}
				}
				cv.ShowEditor();
			}
			else
			{
				InsertMasterDetailGridRow(cv, false);
			}
		}

		/// <summary>
		/// When insDetail is true, a child row is added under the focused master row through a data
		/// relation. Otherwise a row is added to cv's own table.
		/// </summary>
		protected virtual void InsertMasterDetailGridRow(ColumnView cv, bool insDetail)
		{
			int detail_ri = -1;
			DataRowView master_row = null;
			if (cv.FocusedRowHandle >= 0)
			{
				// Ending the edit commits the master row before child key values are read from it.
				master_row = (DataRowView)cv.GetRow(cv.FocusedRowHandle);
				master_row.EndEdit();
				Application.DoEvents();
			}
			DataTable detail_table = null;
			if (insDetail && !cv.IsDetailView && cv.GridControl.LevelTree.Nodes.OwnerNode.Nodes.Count > 0)
			{
				// A child needs a focused data row as its master; a group row has none.
				if (master_row == null)
				{
					return;
				}
				GridView bgv = cv as GridView;
				if (bgv != null)
				{
					// The index of the detail tab shown for the focused row. It falls back to the
					// first relation when none is visible.
					detail_ri = bgv.GetVisibleDetailRelationIndex(bgv.FocusedRowHandle);
				}
				else
				{
					BandedGridView bgbgv = cv as BandedGridView;
					if (bgbgv != null)
					{
						detail_ri = bgbgv.GetVisibleDetailRelationIndex(bgbgv.FocusedRowHandle);
					}
				}
				if (detail_ri < 0)
				{
					detail_ri = 0;
				}
				GridLevelNode node = cv.GridControl.LevelTree.Nodes.OwnerNode.Nodes[detail_ri];
				// The level node's relation name selects the child table within the master row's
				// dataset.
				detail_table = master_row.DataView.Table.DataSet.Relations[node.RelationName].ChildTable;
			}
			if (detail_table == null)
			{
				detail_table = DataBinding.CurrentDataTable(cv.DataSource);
			}
			DataRow new_detail_row = detail_table.NewRow();
			ColumnView parentView = null;
			// The parent is cv's ParentView when cv is a detail view, and cv itself when a child
			// is being added under it.
			if (cv.IsDetailView)
			{
				parentView = (ColumnView)cv.ParentView;
			}
			else if (detail_ri >= 0)
			{
				parentView = cv;
			}
			if (parentView != null)
			{
				DataRow parent_row = parentView.GetDataRow(parentView.FocusedRowHandle);
				// Parent key columns are copied by name. Columns that the child table lacks throw,
				// and those throws are ignored.
				foreach (DataColumn dc in parent_row.Table.PrimaryKey)
				{
					try
					{
						new_detail_row[dc.ColumnName] = parent_row[dc.ColumnName];
					}
					catch
					{
					}
				}
				bool pkey = false;
				// If no key column of the new row received a value, nothing is added.
				foreach (DataColumn dc in new_detail_row.Table.PrimaryKey)
				{
					if (!Convert.IsDBNull(new_detail_row[dc]))
					{
						pkey = true;
					}
				}
				if (!pkey)
				{
					return;
				}
			}
			// A top-level row with an empty Int32 or Int16 key gets a temporary negative key below
			// the smallest key in use. Example: keys 5, -1 and -3 give -4, and keys that are all
			// positive give -1. Deleted and detached rows are skipped because their current values
			// cannot be read.
			if (parentView == null && new_detail_row[new_detail_row.Table.PrimaryKey[0]] == Convert.DBNull)
			{
				Type pktype = new_detail_row.Table.PrimaryKey[0].DataType;
				if (pktype.Equals(typeof(Int32)) || pktype.Equals(typeof(Int16)))
				{
					object pnr = Convert.DBNull;
					int minrecnr = 0;
					foreach (DataRow dr in detail_table.Rows)
					{
						if (dr.RowState != DataRowState.Deleted && dr.RowState != DataRowState.Detached)
						{
							int ri = Convert.ToInt32(dr[dr.Table.PrimaryKey[0]]);
							if (ri < minrecnr)
							{
								minrecnr = ri;
							}
						}
					}
					minrecnr--;
					pnr = minrecnr;
					new_detail_row[new_detail_row.Table.PrimaryKey[0]] = pnr;
				}
			}
			if (cv.GroupCount > 0 && master_row != null)
			{
				foreach (GridColumn col in cv.GroupedColumns)
				{
					try
					{
						new_detail_row[col.FieldName] = master_row.Row[col.FieldName];
					}
					catch
					{
					}
				}
			}
			detail_table.Rows.Add(new_detail_row);
			// Expands the master row to show the relation and switches cv to the detail view, so
			// the new child row can be focused there.
			if (parentView != null && detail_ri >= 0)
			{
				int pri = parentView.FocusedRowHandle;
				GridView bgv = parentView as GridView;
				if (bgv != null)
				{
					bgv.ExpandMasterRow(pri, detail_ri);
					cv = bgv.GetDetailView(pri, detail_ri) as ColumnView;
				}
				else
				{
					BandedGridView bgbgv = parentView as BandedGridView;
					if (bgbgv != null)
					{
						bgbgv.ExpandMasterRow(pri, detail_ri);
						cv = bgbgv.GetDetailView(pri, detail_ri) as ColumnView;
					}
				}
			}
			if (cv == null)
			{
				return;
			}
			// Focuses the last row of cv and hands it to FocusNewGridRow.
			cv.FocusedRowHandle = cv.GetRowHandle(cv.RowCount - 1);
			XtraGrid.FocusNewGridRow(cv);
		}

		protected virtual bool CanDeleteRow(ColumnView cv)
		{
			// Negative handles, meaning group rows or no focus, cannot be deleted.
			if (cv.FocusedRowHandle < 0)
			{
				return false;
			}
			return true;
		}

		protected virtual void DeleteRow(ColumnView cv)
		{
			if (cv.FocusedRowHandle < 0)
			{
				return;
			}
			DataRow selRow = XtraGrid.GetFocusedGridRow(cv);
			cv.GridControl.Focus();
			if (selRow == null)
			{
				return;
			}
			// Rows added since the last accept are deleted without a confirmation or a message.
			// Any other row needs a Yes from the dialog.
			bool showConfirm = selRow.RowState != DataRowState.Added;
			if (showConfirm)
			{
				using (MsgForm mf = new MsgForm())
				{
					mf.ShowIcon = MessageBoxIcon.Warning;
					mf.ShowMsg = Strings.CONFIRMDELETE;
					mf.ShowDesc = Strings.DELLINE;
					mf.ShowDescBackColor = SystemColors.Info;
					mf.ShowButtons = MessageBoxButtons.OKCancel;
					if (mf.ShowDialog(this) != DialogResult.Yes)
					{
						return;
					}
				}
			}
			try {
				cv.DeleteRow(cv.FocusedRowHandle);
				if (showConfirm)
				{
					ShowMessage(PanelMessageType.Info, Strings.DELDATA);
				}
			}
			catch (Exception ex)
			{
				ShowMessage(PanelMessageType.Error, Strings.SETERROR, ex.ToString());
			}
		}

		private void gridControl_FocusedViewChanged(object sender, ViewFocusEventArgs e)
		{
			// The modification labels are rebound whenever the focused view changes.
			BindModFields();
		}

		/// <summary>
		/// Binds form properties named RecModUser and RecModDate to those columns of the grid's
		/// DataSource, prefixed with DataMember when one is set. Example: a DataMember of "Codes"
		/// gives "Codes.RecModUser". Old bindings are removed first so that repeated calls do not
		/// stack, and a failed binding leaves the label empty.
		/// </summary>
		protected virtual void BindModFields()
		{
			string piModUser = "RecModUser";
			string piModDate = "RecModDate";
			try
			{
				if (this.DataBindings[piModUser] != null)
				{
					this.DataBindings.Remove(this.DataBindings[piModUser]);
				}
				if (this.DataBindings[piModDate] != null)
				{
					this.DataBindings.Remove(this.DataBindings[piModDate]);
				}
			}
			catch
			{
			}
			this.ShowModified(string.Empty, string.Empty);
			object dataSource = gridControl.DataSource;
			String dataMember = String.IsNullOrEmpty(gridControl.DataMember) ? string.Empty : gridControl.DataMember + ".";
			if (dataSource == null)
			{
				return;
			}
			try
			{
				this.DataBindings.Add(piModUser, dataSource, dataMember + piModUser);
				this.DataBindings.Add(piModDate, dataSource, dataMember + piModDate);
			}
			catch(Exception x)
			{
				x.ToString();
			}
		}

		private void CheckMasterDetailSetup()
		{
			// With no child levels, every sub-item control is hidden and the delete button moves
			// into the sub-item button's slot.
			if (!gridControl.LevelTree.HasChildren)
			{
				lnkInsSubitem.Visible = false;
				lnkDelItem.Left = lnkInsSubitem.Left;
				actInsSubitem.Visible = false;
				gridMenuInsSubitem.Visible = false;
			}
		}

		private void CheckGroupSetup()
		{
			actExpand.Visible = false;
			actCollapse.Visible = false;
			// Expand and collapse appear only for a flat grid that is grouped at load. The expand
			// button is placed 3 pixels right of the delete button, with the collapse button right
			// after it.
			if (gridControl.LevelTree.HasChildren)
			{
				return;
			}
			if (gridView.GroupCount > 0)
			{
				btnExpand.Left = lnkDelItem.Right + 3;
				btnCollapse.Left = btnExpand.Right;
				actExpand.Visible = true;
				actCollapse.Visible = true;
			}
		}

		/// <summary>
		/// Any key other than the one resource string returns null, as does a null key. For that
		/// key, codeRules reports the mapping type of the master table for the user's CollID: 2
		/// returns true, 1 returns false, and any other value returns null.
		/// </summary>
		public override object RetrieveData(string key)
		{
			if (key == null) return null;
			if (key.Equals(ResourceStrings.GetString(948524940)))
			{
				int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
				DataTable dtMaster = DataBinding.CurrentDataTable(gridControl.MainView.DataSource);
				int mappingType = this.codeRules.GetMappingType(dsCode, dtMaster.TableName, collId);
				if (mappingType == 2)
				{
					return true;
				}
				else if (mappingType == 1)
				{
					return false;
				}
				else
				{
					return null;
				}
			}
			else
			{
				return null;
			}
		}

		public void FocusFirstRow()
		{
			// Uses the same rule as OnVisibleChanged, applied to gridView: the first group row
			// when grouped, otherwise data row 0.
			if (gridView.GroupCount > 0)
			{
				gridView.FocusedRowHandle = -1;
			}
			else
			{
				gridView.FocusedRowHandle = 0;
			}
		}

		#region Event Processing

		protected virtual void codeRules_TableMappingsChanged(object sender, EventArgs e)
		{
			// Redraws the grid whenever any code-rule table mappings change.
			gridView.RefreshData();
		}

		#endregion

		#region Local Event Handlers

		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// F9 clicks the store button, so the action's Enabled state applies. Escape in a modal
			// sets Cancel, which closes the dialog. Returning true marks the key as handled, and
			// any other key goes to the base form.
			if (keyData == Keys.F9)
			{
				lnkStoreData.PerformClick();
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

		public override void ParentToolStrip(ToolStripPanel panel, bool visible)
		{
			if (visible)
			{
				// Joins or detaches this form's toolbar in the host panel.
				panel.Join(fStandardToolStrip);
			}
			else
			{
				panel.Controls.Remove(fStandardToolStrip);
			}
		}

		public override void ParentMenuStrip(MenuStrip strip, bool visible)
		{
			if (visible)
			{
				// File and Help use MatchOnly, so their items merge into the host's entries with
				// the same text. Data is inserted at index 1. The form's own menu strip is hidden
				// in both cases.
				ToolStripManager.Merge(fStandardMenuStrip, strip);
			}
			else
			{
				ToolStripManager.RevertMerge(strip, fStandardMenuStrip);
			}
			fStandardMenuStrip.Visible = false;
		}

		public override void ParentStatusStrip(StatusStrip strip, bool visible)
		{
			if (visible)
			{
				// The host's status items are cleared first, so only this form's labels show after
				// the merge.
				strip.Items.Clear();
				ToolStripManager.Merge(fStandardStatusStrip, strip);
			}
			else
			{
				ToolStripManager.RevertMerge(strip, fStandardStatusStrip);
			}
			fStandardStatusStrip.Visible = false;
		}

		public override void ShowModified(string moduser, string moddate)
		{
			// Joins user and date with two spaces. BindModFields passes empty strings to clear the
			// label.
			lblModified.Text = moduser.Trim() + "  " + moddate.Trim();
		}

		/// <summary>
		/// Shows the position as "(row av count)", using one-based rows. Example: handle 4 with 10
		/// data rows gives "(5 av 10)". A group row shows the bare count, and an empty view shows
		/// nothing.
		/// </summary>
		public void ShowSeekListInfo(object sender, FocusedRowChangedEventArgs e)
		{
			BaseView v = sender as BaseView;
			if (v == null || v.DataRowCount == 0)
			{
				lblModifier.Text = string.Empty;
				return;
			}
			try
			{
				if (e.FocusedRowHandle < 0)
				{
					lblModifier.Text = v.DataRowCount.ToString();
				}
				else
				{
					lblModifier.Text = string.Format("({0} av {1})", (e.FocusedRowHandle + 1).ToString(), v.DataRowCount.ToString());
				}
			}
			catch
			{
				lblModifier.Text = string.Empty;
			}
		}

		public override void ShowMessage(PanelMessageType type, string text, string info)
		{
			// Routes messages to the two status labels, with Strings.SYSTEMERROR as the last
			// argument.
			ShowMessage(lblMessage, lblMessageInfo, type, text, info, Strings.SYSTEMERROR);
		}
		#endregion

		#region Actions

		void actSelect_Execute(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		void actSelect_Update(object sender, EventArgs e)
		{
			Action action = (Action)sender;
			// Enabled only after load and while a data row, not a group row, has focus.
			action.Enabled = cvMaster != null && !(cvMaster.FocusedRowHandle < 0);
		}

		void actClose_Execute(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		void actSeekAll_Execute(object Sender, EventArgs e)
		{
		}

		void actSeekAll_Update(object Sender, EventArgs e)
		{
			Action action = (Action)Sender;
			action.UpdateEx(false, action.Visible, false);
		}

		void actSeekActive_Execute(object Sender, EventArgs e)
		{
		}

		void actSeekActive_Update(object Sender, EventArgs e)
		{
			Action action = (Action)Sender;
			action.UpdateEx(false, action.Visible, false);
		}

		void actSeekPassive_Execute(object Sender, EventArgs e)
		{
		}

		void actSeekPassive_Update(object Sender, EventArgs e)
		{
			Action action = (Action)Sender;
			action.UpdateEx(false, action.Visible, false);
		}

		void actClear_Execute(object sender, EventArgs e)
		{
			// Clearing happens only after CanDeactivate allows it, which may first prompt and
			// discard changes.
			if (!CanDeactivate())
			{
				return;
			}
			ClearData();
		}

		void actClear_Update(object sender, EventArgs e)
		{
			Action action = (Action)sender;
			action.UpdateEx(action.Visible, action.Visible, false);
		}

		void actUndo_Execute(object Sender, EventArgs e)
		{
			ResetUnsavedData();
		}

		void actUndo_Update(object Sender, EventArgs e)
		{
			Action action = (Action)Sender;
			action.UpdateEx(action.Visible, action.Visible, false);
		}

		void actRepeat_Execute(object Sender, EventArgs e)
		{
			RepeatData();
		}

		void actRepeat_Update(object Sender, EventArgs e)
		{
			Action action = (Action)Sender;
			action.UpdateEx(action.Visible, action.Visible, false);
		}

		void actPrintList_Execute(object Sender, EventArgs e)
		{
			PrintList();
		}

		void actPrintList_Update(object Sender, EventArgs e)
		{
			Action action = (Action)Sender;
			// Printing the list needs the action to be visible and at least one row in the master
			// view.
			action.UpdateEx(action.Visible && cvMaster != null && cvMaster.RowCount > 0, action.Visible, false);
		}

		void actInsRow_Execute(object Sender, EventArgs e)
		{
			InsertRow(gridControl.FocusedView as ColumnView);
		}

		void actInsItem_Update(object Sender, EventArgs e)
		{
			DataTable dtMaster = DataBinding.CurrentDataTable(gridControl.MainView.DataSource);
			// All four tests must pass. Example: a limit of 0, StoreData rights, CanInsertRow
			// returning true and allowNewGroup set to true enable insert.
			bool belowLimit = rowLimit == 0 || (dtMaster != null && rowLimit > dtMaster.Rows.Count);
			bool humaneditable = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.StoreData);
			bool insertable = CanInsertRow(gridControl.FocusedView as ColumnView);
			bool groupAllowed = true;
			if (!allowNewGroup && gridView != null)
			{
				int rh = gridView.FocusedRowHandle;
				if (!gridView.GetRowExpanded(rh))
				{
					groupAllowed = false;
				}
			}
			Action action = (Action)Sender;
			action.Enabled = humaneditable && belowLimit && insertable && groupAllowed;
		}

		void actInsSubitem_Execute(object Sender, EventArgs e)
		{
			InsertMasterDetailGridRow(gridControl.FocusedView as ColumnView, true);
		}

		/// <summary>
		/// Hooked to actInsSubitem's Update. It needs StoreData rights, a visible action and a
		/// focused view that is not a detail view.
		/// </summary>
		void actInsRow_Update(object Sender, EventArgs e)
		{
			bool humaneditable = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.StoreData);
			Action action = (Action)Sender;
			action.Enabled = humaneditable && action.Visible && gridControl.FocusedView != null && !gridControl.FocusedView.IsDetailView;
		}

		void actDelRow_Execute(object Sender, EventArgs e)
		{
			DeleteRow(gridControl.FocusedView as ColumnView);
		}

		void actDelRow_Update(object Sender, EventArgs e)
		{
			// Deleting needs Delete rights rather than StoreData rights, and a focused view that
			// has data rows.
			bool humaneditable = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.Delete);
			bool deletable = CanDeleteRow(gridControl.FocusedView as ColumnView);
			Action action = (Action)Sender;
			action.Enabled = humaneditable && deletable && gridControl.FocusedView != null && gridControl.FocusedView.DataRowCount > 0;
		}

		void actStore_Execute(object sender, EventArgs e)
		{
			StoreData();
		}

		void actStore_Update(object sender, EventArgs e)
		{
			bool humaneditable = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.StoreData);
			Action action = (Action)sender;
			action.Enabled = humaneditable && !(gridControl.FocusedView.RowCount < 0);
		}

		void actInitData_Update(object Sender, EventArgs e)
		{
			// Serves as actClose's Update handler and always enables it.
			Action action = (Action)Sender;
			action.Enabled = true;
		}

		void actExpand_Execute(object sender, EventArgs e)
		{
			try
			{
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				// The wait cursor and refocus are restored in the finally block even if expanding
				// throws.
				gridView.ExpandAllGroups();
				ShowMessage();
			}
			finally
			{
				System.Windows.Forms.Cursor.Current = Cursors.Default;
				gridView.Focus();
			}
		}

		void actExpand_Update(object sender, EventArgs e)
		{
			Action action = (Action)sender;
			action.Enabled = gridView.RowCount > 0;
		}

		void actCollapse_Execute(object sender, EventArgs e)
		{
			try
			{
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				gridView.CollapseAllGroups();
				ShowMessage();
			}
			finally
			{
				System.Windows.Forms.Cursor.Current = Cursors.Default;
				gridView.Focus();
			}
		}

		void actCollapse_Update(object sender, EventArgs e)
		{
			Action action = (Action)sender;
			action.Enabled = (gridView.RowCount > 0);
		}

		/// <summary>
		/// Hooked to actPrint. It pumps pending messages and waits one second before opening
		/// PrintForm. Errors are logged and shown.
		/// </summary>
		void actExecute_Execute(object sender, EventArgs e)
		{
			try
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(1000);
				PrintForm frm = new PrintForm();
				frm.Print(this.actPrint.Text, true, this);
			}
			catch (Exception ex)
			{
				Logger.LogError(ex);
				ShowMessage(PanelMessageType.Error, Strings.PRINTERROR, ex.ToString());
			}
		}

		void actHelp_Execute(object sender, EventArgs e)
		{
			// Does nothing unless the form is hosted in a ParentForm, which receives the resource
			// key and this form.
			ParentForm parent = Utility.GetParentForm(this);
			if (parent == null)
			{
				return;
			}
			parent.DisplayData(ResourceStrings.GetString(948524637), this);
		}

		void actAbout_Execute(object sender, EventArgs e)
		{
			ParentForm parent = Utility.GetParentForm(this);
			if (parent == null)
			{
				return;
			}
			parent.DisplayData(ResourceStrings.GetString(948524614), this);
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Owns the actions, the action list, the binding source and the grid menu, and is disposed
		/// with the form.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ToolStripPanel fStandardToolbarPanel;
		private System.Windows.Forms.MenuStrip fStandardMenuStrip;
		protected System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuClose;
		protected System.Windows.Forms.ToolStripMenuItem menuData;
		private System.Windows.Forms.ToolStripMenuItem menuSeekAll;
		private System.Windows.Forms.ToolStripMenuItem menuSeekActive;
		private System.Windows.Forms.ToolStripMenuItem menuSeekPassive;
		private System.Windows.Forms.ToolStripSeparator menuDataSeparator1;
		private System.Windows.Forms.ToolStripMenuItem menuClear;
		private System.Windows.Forms.ToolStripMenuItem menuUndo;
		private System.Windows.Forms.ToolStripMenuItem menuRepeat;
		private System.Windows.Forms.ToolStripSeparator menuDataSeparator2;
		private System.Windows.Forms.ToolStripMenuItem menuPrintList;
		protected System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuHelp;
		private System.Windows.Forms.ToolStripMenuItem menuAbout;
		private HeaderPanel headerPanel;
		protected System.Windows.Forms.Label lblSubHeading;
		private System.Windows.Forms.Label lblHeaderNote;
		private System.Windows.Forms.StatusStrip fStandardStatusStrip;
		private System.Windows.Forms.ToolStripStatusLabel lblMessage;
		private System.Windows.Forms.ToolStripStatusLabel lblMessageInfo;
		private System.Windows.Forms.ToolStripStatusLabel lblModifier;
		private System.Windows.Forms.ToolStripStatusLabel lblModified;
		private System.Windows.Forms.ToolStrip fStandardToolStrip;
		private System.Windows.Forms.ToolStripButton tbSeekActive;
		private System.Windows.Forms.ToolStripSeparator tbSeparatorSeek;
		private System.Windows.Forms.ToolStripButton tbClear;
		private System.Windows.Forms.ToolStripButton tbUndo;
		private System.Windows.Forms.ToolStripButton tbRepeat;
		private System.Windows.Forms.ToolStripSeparator tbSeparatorPrint;
		private System.Windows.Forms.ToolStripButton tbPrintList;
		private ActionList actionList;
		private Caltevan.Windows.Forms.Panel pnlCommands;
		private System.Windows.Forms.Button lnkStoreData;
		private DevExpress.XtraEditors.SimpleButton lnkDelItem;
		private DevExpress.XtraEditors.SimpleButton lnkInsItem;
		private Caltevan.Windows.Forms.Panel pnlStore;
		protected System.Windows.Forms.Label lblHeading;
		private DevExpress.XtraEditors.SimpleButton lnkInsSubitem;
		/// <summary>
		/// Designer instance that OnLoad replaces with the shared StaticDataSet.Code.
		/// </summary>
		protected Pellavo.Data.Common.CodeDataSet dsCode;
		protected Action actClear;
		protected Action actSeekAll;
		protected Action actSeekActive;
		protected Action actSeekPassive;
		protected Action actUndo;
		protected Action actRepeat;
		protected Action actPrintList;
		protected Action actInsItem;
		protected Action actDelItem;
		protected Action actInsSubitem;
		protected Action actStore;
		protected DevExpress.XtraGrid.GridControl gridControl;
		protected DevExpress.XtraGrid.Views.Grid.GridView gridView;
		protected System.Windows.Forms.BindingSource bsCode;
		protected Caltevan.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.ToolStripMenuItem menuSelect;
		private System.Windows.Forms.ToolStripSeparator tbSeparatorSelect;
		private System.Windows.Forms.ToolStripButton tbSelect;
		private System.Windows.Forms.ToolStripButton tbClose;
		private Action actSelect;
		private Action actClose;
		private System.Windows.Forms.ToolStripSeparator tbSeparatorClose;
		private Action actPrint;
		private System.Windows.Forms.ToolStripMenuItem menuPrint;
		private System.Windows.Forms.ToolStripSeparator menuFileSeparator;
		protected HeaderPanel headerPanel1;
		protected System.Windows.Forms.ContextMenuStrip gridMenu;
		protected System.Windows.Forms.ToolStripMenuItem gridMenuInsItem;
		protected System.Windows.Forms.ToolStripMenuItem gridMenuInsSubitem;
		protected System.Windows.Forms.ToolStripMenuItem gridMenuDelItem;
		protected Caltevan.Windows.Forms.Panel pnlMain2;
		protected DevExpress.XtraEditors.SimpleButton btnCollapse;
		protected DevExpress.XtraEditors.SimpleButton btnExpand;
		protected Action actExpand;
		protected Action actCollapse;
		private Action actHelp;
		private Action actAbout;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Links buttons and menu items to actions through actionList.SetAction. actClose reuses
		/// actInitData_Update, actInsSubitem reuses actInsRow_Update, and actPrint has no Update
		/// handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseGridForm));
			this.fStandardToolbarPanel = new System.Windows.Forms.ToolStripPanel();
			this.fStandardToolStrip = new System.Windows.Forms.ToolStrip();
			this.tbSelect = new System.Windows.Forms.ToolStripButton();
			this.tbSeparatorSelect = new System.Windows.Forms.ToolStripSeparator();
			this.tbClose = new System.Windows.Forms.ToolStripButton();
			this.tbSeparatorClose = new System.Windows.Forms.ToolStripSeparator();
			this.tbSeekActive = new System.Windows.Forms.ToolStripButton();
			this.tbSeparatorSeek = new System.Windows.Forms.ToolStripSeparator();
			this.tbClear = new System.Windows.Forms.ToolStripButton();
			this.tbUndo = new System.Windows.Forms.ToolStripButton();
			this.tbRepeat = new System.Windows.Forms.ToolStripButton();
			this.tbSeparatorPrint = new System.Windows.Forms.ToolStripSeparator();
			this.tbPrintList = new System.Windows.Forms.ToolStripButton();
			this.fStandardMenuStrip = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFileSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.menuSelect = new System.Windows.Forms.ToolStripMenuItem();
			this.menuClose = new System.Windows.Forms.ToolStripMenuItem();
			this.menuData = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSeekAll = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSeekActive = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSeekPassive = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDataSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuClear = new System.Windows.Forms.ToolStripMenuItem();
			this.menuUndo = new System.Windows.Forms.ToolStripMenuItem();
			this.menuRepeat = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDataSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuPrintList = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.menuAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.headerPanel = new Caltevan.Windows.Forms.HeaderPanel();
			this.lblSubHeading = new System.Windows.Forms.Label();
			this.lblHeading = new System.Windows.Forms.Label();
			this.lblHeaderNote = new System.Windows.Forms.Label();
			this.fStandardStatusStrip = new System.Windows.Forms.StatusStrip();
			this.lblMessage = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblMessageInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblModifier = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblModified = new System.Windows.Forms.ToolStripStatusLabel();
			this.actionList = new Caltevan.Windows.Forms.ActionList(this.components);
			this.actSelect = new Caltevan.Windows.Forms.Action(this.components);
			this.actClose = new Caltevan.Windows.Forms.Action(this.components);
			this.actSeekActive = new Caltevan.Windows.Forms.Action(this.components);
			this.actSeekAll = new Caltevan.Windows.Forms.Action(this.components);
			this.actClear = new Caltevan.Windows.Forms.Action(this.components);
			this.actUndo = new Caltevan.Windows.Forms.Action(this.components);
			this.actRepeat = new Caltevan.Windows.Forms.Action(this.components);
			this.actPrintList = new Caltevan.Windows.Forms.Action(this.components);
			this.actPrint = new Caltevan.Windows.Forms.Action(this.components);
			this.actSeekPassive = new Caltevan.Windows.Forms.Action(this.components);
			this.actHelp = new Caltevan.Windows.Forms.Action(this.components);
			this.actAbout = new Caltevan.Windows.Forms.Action(this.components);
			this.actInsItem = new Caltevan.Windows.Forms.Action(this.components);
			this.actDelItem = new Caltevan.Windows.Forms.Action(this.components);
			this.actInsSubitem = new Caltevan.Windows.Forms.Action(this.components);
			this.actStore = new Caltevan.Windows.Forms.Action(this.components);
			this.actExpand = new Caltevan.Windows.Forms.Action(this.components);
			this.actCollapse = new Caltevan.Windows.Forms.Action(this.components);
			this.lnkInsSubitem = new DevExpress.XtraEditors.SimpleButton();
			this.lnkDelItem = new DevExpress.XtraEditors.SimpleButton();
			this.lnkStoreData = new System.Windows.Forms.Button();
			this.gridMenuInsItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gridMenuDelItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gridMenuInsSubitem = new System.Windows.Forms.ToolStripMenuItem();
			this.btnCollapse = new DevExpress.XtraEditors.SimpleButton();
			this.btnExpand = new DevExpress.XtraEditors.SimpleButton();
			this.lnkInsItem = new DevExpress.XtraEditors.SimpleButton();
			this.pnlCommands = new Caltevan.Windows.Forms.Panel();
			this.headerPanel1 = new Caltevan.Windows.Forms.HeaderPanel();
			this.pnlStore = new Caltevan.Windows.Forms.Panel();
			this.pnlMain = new Caltevan.Windows.Forms.Panel();
			this.pnlMain2 = new Caltevan.Windows.Forms.Panel();
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.gridMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.dsCode = new Pellavo.Data.Common.CodeDataSet();
			this.bsCode = new System.Windows.Forms.BindingSource(this.components);
			this.fStandardToolbarPanel.SuspendLayout();
			this.fStandardToolStrip.SuspendLayout();
			this.fStandardMenuStrip.SuspendLayout();
			this.headerPanel.SuspendLayout();
			this.fStandardStatusStrip.SuspendLayout();
			this.pnlCommands.SuspendLayout();
			this.headerPanel1.SuspendLayout();
			this.pnlStore.SuspendLayout();
			this.pnlMain.SuspendLayout();
			this.pnlMain2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			this.gridMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
			this.SuspendLayout();
			// 
			// fStandardToolbarPanel
			// 
			this.fStandardToolbarPanel.Controls.Add(this.fStandardToolStrip);
			resources.ApplyResources(this.fStandardToolbarPanel, "fStandardToolbarPanel");
			this.fStandardToolbarPanel.Name = "fStandardToolbarPanel";
			this.fStandardToolbarPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.fStandardToolbarPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			// 
			// fStandardToolStrip
			// 
			resources.ApplyResources(this.fStandardToolStrip, "fStandardToolStrip");
			this.fStandardToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tbSelect,
				this.tbSeparatorSelect,
				this.tbClose,
				this.tbSeparatorClose,
				this.tbSeekActive,
				this.tbSeparatorSeek,
				this.tbClear,
				this.tbUndo,
				this.tbRepeat,
				this.tbSeparatorPrint,
				this.tbPrintList});
			this.fStandardToolStrip.Name = "fStandardToolStrip";
			// 
			// tbSelect
			// 
			this.actionList.SetAction(this.tbSelect, this.actSelect);
			this.tbSelect.BackColor = System.Drawing.SystemColors.Menu;
			resources.ApplyResources(this.tbSelect, "tbSelect");
			this.tbSelect.Image = ImageResources.Select();
			this.tbSelect.Name = "tbSelect";
			// 
			// tbSeparatorSelect
			// 
			this.actionList.SetAction(this.tbSeparatorSelect, this.actSelect);
			this.tbSeparatorSelect.Name = "tbSeparatorSelect";
			resources.ApplyResources(this.tbSeparatorSelect, "tbSeparatorSelect");
			// 
			// tbClose
			// 
			this.actionList.SetAction(this.tbClose, this.actClose);
			this.tbClose.BackColor = System.Drawing.SystemColors.Menu;
			resources.ApplyResources(this.tbClose, "tbClose");
			this.tbClose.Image = ImageResources.Close();
			this.tbClose.Name = "tbClose";
			// 
			// tbSeparatorClose
			// 
			this.actionList.SetAction(this.tbSeparatorClose, this.actClose);
			this.tbSeparatorClose.Name = "tbSeparatorClose";
			resources.ApplyResources(this.tbSeparatorClose, "tbSeparatorClose");
			// 
			// tbSeekActive
			// 
			this.actionList.SetAction(this.tbSeekActive, this.actSeekActive);
			this.tbSeekActive.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tbSeekActive, "tbSeekActive");
			this.tbSeekActive.Image = ImageResources.SeekActive();
			this.tbSeekActive.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.tbSeekActive.MergeIndex = 0;
			this.tbSeekActive.Name = "tbSeekActive";
			// 
			// tbSeparatorSeek
			// 
			this.actionList.SetAction(this.tbSeparatorSeek, this.actSeekAll);
			this.tbSeparatorSeek.Name = "tbSeparatorSeek";
			resources.ApplyResources(this.tbSeparatorSeek, "tbSeparatorSeek");
			// 
			// tbClear
			// 
			this.actionList.SetAction(this.tbClear, this.actClear);
			this.tbClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tbClear, "tbClear");
			this.tbClear.Image = ImageResources.Clear();
			this.tbClear.Name = "tbClear";
			// 
			// tbUndo
			// 
			this.actionList.SetAction(this.tbUndo, this.actUndo);
			this.tbUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbUndo.Image = ImageResources.Undo();
			resources.ApplyResources(this.tbUndo, "tbUndo");
			this.tbUndo.Name = "tbUndo";
			// 
			// tbRepeat
			// 
			this.actionList.SetAction(this.tbRepeat, this.actRepeat);
			this.tbRepeat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tbRepeat, "tbRepeat");
			this.tbRepeat.Image = ImageResources.Repeat();
			this.tbRepeat.Name = "tbRepeat";
			// 
			// tbSeparatorPrint
			// 
			this.tbSeparatorPrint.Name = "tbSeparatorPrint";
			resources.ApplyResources(this.tbSeparatorPrint, "tbSeparatorPrint");
			// 
			// tbPrintList
			// 
			this.actionList.SetAction(this.tbPrintList, this.actPrintList);
			this.tbPrintList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbPrintList.Image = ImageResources.PrintList();
			resources.ApplyResources(this.tbPrintList, "tbPrintList");
			this.tbPrintList.Name = "tbPrintList";
			// 
			// fStandardMenuStrip
			// 
			this.fStandardMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.fileToolStripMenuItem,
				this.menuData,
				this.helpToolStripMenuItem});
			resources.ApplyResources(this.fStandardMenuStrip, "fStandardMenuStrip");
			this.fStandardMenuStrip.Name = "fStandardMenuStrip";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuPrint,
				this.menuFileSeparator,
				this.menuSelect,
				this.menuClose});
			this.fileToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
			// 
			// menuPrint
			// 
			this.actionList.SetAction(this.menuPrint, this.actPrint);
			this.menuPrint.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
			this.menuPrint.Name = "menuPrint";
			resources.ApplyResources(this.menuPrint, "menuPrint");
			// 
			// menuFileSeparator
			// 
			this.menuFileSeparator.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
			this.menuFileSeparator.Name = "menuFileSeparator";
			resources.ApplyResources(this.menuFileSeparator, "menuFileSeparator");
			// 
			// menuSelect
			// 
			this.actionList.SetAction(this.menuSelect, this.actSelect);
			resources.ApplyResources(this.menuSelect, "menuSelect");
			this.menuSelect.Image = ImageResources.Select();
			this.menuSelect.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
			this.menuSelect.Name = "menuSelect";
			// 
			// menuClose
			// 
			this.actionList.SetAction(this.menuClose, this.actClose);
			resources.ApplyResources(this.menuClose, "menuClose");
			this.menuClose.Image = ImageResources.Close();
			this.menuClose.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
			this.menuClose.Name = "menuClose";
			// 
			// menuData
			// 
			this.menuData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuSeekAll,
				this.menuSeekActive,
				this.menuSeekPassive,
				this.menuDataSeparator1,
				this.menuClear,
				this.menuUndo,
				this.menuRepeat,
				this.menuDataSeparator2,
				this.menuPrintList});
			this.menuData.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.menuData.MergeIndex = 1;
			this.menuData.Name = "menuData";
			resources.ApplyResources(this.menuData, "menuData");
			// 
			// menuSeekAll
			// 
			this.actionList.SetAction(this.menuSeekAll, this.actSeekAll);
			resources.ApplyResources(this.menuSeekAll, "menuSeekAll");
			this.menuSeekAll.Name = "menuSeekAll";
			// 
			// menuSeekActive
			// 
			this.actionList.SetAction(this.menuSeekActive, this.actSeekActive);
			resources.ApplyResources(this.menuSeekActive, "menuSeekActive");
			this.menuSeekActive.Image = ImageResources.SeekActive();
			this.menuSeekActive.Name = "menuSeekActive";
			// 
			// menuSeekPassive
			// 
			this.actionList.SetAction(this.menuSeekPassive, this.actSeekPassive);
			resources.ApplyResources(this.menuSeekPassive, "menuSeekPassive");
			this.menuSeekPassive.Name = "menuSeekPassive";
			// 
			// menuDataSeparator1
			// 
			this.actionList.SetAction(this.menuDataSeparator1, this.actSeekAll);
			this.menuDataSeparator1.Name = "menuDataSeparator1";
			resources.ApplyResources(this.menuDataSeparator1, "menuDataSeparator1");
			// 
			// menuClear
			// 
			this.actionList.SetAction(this.menuClear, this.actClear);
			resources.ApplyResources(this.menuClear, "menuClear");
			this.menuClear.Image = ImageResources.Clear();
			this.menuClear.Name = "menuClear";
			// 
			// menuUndo
			// 
			this.actionList.SetAction(this.menuUndo, this.actUndo);
			this.menuUndo.Image = ImageResources.Undo();
			this.menuUndo.Name = "menuUndo";
			resources.ApplyResources(this.menuUndo, "menuUndo");
			// 
			// menuRepeat
			// 
			this.actionList.SetAction(this.menuRepeat, this.actRepeat);
			resources.ApplyResources(this.menuRepeat, "menuRepeat");
			this.menuRepeat.Image = ImageResources.Repeat();
			this.menuRepeat.Name = "menuRepeat";
			// 
			// menuDataSeparator2
			// 
			this.menuDataSeparator2.Name = "menuDataSeparator2";
			resources.ApplyResources(this.menuDataSeparator2, "menuDataSeparator2");
			// 
			// menuPrintList
			// 
			this.actionList.SetAction(this.menuPrintList, this.actPrintList);
			this.menuPrintList.Image = ImageResources.PrintList();
			this.menuPrintList.Name = "menuPrintList";
			resources.ApplyResources(this.menuPrintList, "menuPrintList");
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuHelp,
				this.menuAbout});
			this.helpToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
			// 
			// menuHelp
			// 
			this.actionList.SetAction(this.menuHelp, this.actHelp);
			this.menuHelp.Image = ImageResources.Help();
			this.menuHelp.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
			this.menuHelp.Name = "menuHelp";
			resources.ApplyResources(this.menuHelp, "menuHelp");
			// 
			// menuAbout
			// 
			this.actionList.SetAction(this.menuAbout, this.actAbout);
			this.menuAbout.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
			this.menuAbout.Name = "menuAbout";
			resources.ApplyResources(this.menuAbout, "menuAbout");
			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
			this.headerPanel.BackColor2 = System.Drawing.SystemColors.Window;
			this.headerPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.headerPanel.Controls.Add(this.lblSubHeading);
			this.headerPanel.Controls.Add(this.lblHeading);
			this.headerPanel.Controls.Add(this.lblHeaderNote);
			resources.ApplyResources(this.headerPanel, "headerPanel");
			this.headerPanel.Name = "headerPanel";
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
			// lblHeaderNote
			// 
			resources.ApplyResources(this.lblHeaderNote, "lblHeaderNote");
			this.lblHeaderNote.BackColor = System.Drawing.Color.Transparent;
			this.lblHeaderNote.Name = "lblHeaderNote";
			// 
			// fStandardStatusStrip
			// 
			this.fStandardStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.lblMessage,
				this.lblMessageInfo,
				this.lblModifier,
				this.lblModified});
			resources.ApplyResources(this.fStandardStatusStrip, "fStandardStatusStrip");
			this.fStandardStatusStrip.Name = "fStandardStatusStrip";
			// 
			// lblMessage
			// 
			this.lblMessage.Name = "lblMessage";
			resources.ApplyResources(this.lblMessage, "lblMessage");
			this.lblMessage.Spring = true;
			// 
			// lblMessageInfo
			// 
			resources.ApplyResources(this.lblMessageInfo, "lblMessageInfo");
			this.lblMessageInfo.BackColor = System.Drawing.SystemColors.Control;
			this.lblMessageInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.lblMessageInfo.Name = "lblMessageInfo";
			// 
			// lblModifier
			// 
			resources.ApplyResources(this.lblModifier, "lblModifier");
			this.lblModifier.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.lblModifier.Name = "lblModifier";
			// 
			// lblModified
			// 
			resources.ApplyResources(this.lblModified, "lblModified");
			this.lblModified.Name = "lblModified";
			// 
			// actionList
			// 
			this.actionList.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
				this.actSeekAll,
				this.actSeekActive,
				this.actSeekPassive,
				this.actClear,
				this.actUndo,
				this.actRepeat,
				this.actPrintList,
				this.actInsItem,
				this.actDelItem,
				this.actInsSubitem,
				this.actStore,
				this.actSelect,
				this.actClose,
				this.actPrint,
				this.actExpand,
				this.actCollapse,
				this.actHelp,
				this.actAbout});
			this.actionList.Enabled = false;
			this.actionList.ImageList = null;
			this.actionList.ShowTextOnToolBar = false;
			this.actionList.Tag = null;
			// 
			// actSelect
			// 
			this.actSelect.Checked = false;
			this.actSelect.Enabled = false;
			this.actSelect.Hint = null;
			this.actSelect.Image = ImageResources.Select();
			this.actSelect.Shortcut = System.Windows.Forms.Shortcut.None;
			resources.ApplyResources(this.actSelect, "actSelect");
			this.actSelect.Visible = false;
			this.actSelect.Execute += new System.EventHandler(this.actSelect_Execute);
			this.actSelect.Update += new System.EventHandler(this.actSelect_Update);
			// 
			// actClose
			// 
			this.actClose.Checked = false;
			this.actClose.Enabled = false;
			this.actClose.Hint = null;
			this.actClose.Image = ImageResources.Close();
			this.actClose.Shortcut = System.Windows.Forms.Shortcut.AltF4;
			resources.ApplyResources(this.actClose, "actClose");
			this.actClose.Visible = false;
			this.actClose.Execute += new System.EventHandler(this.actClose_Execute);
			this.actClose.Update += new System.EventHandler(this.actInitData_Update);
			// 
			// actSeekActive
			// 
			this.actSeekActive.Checked = false;
			this.actSeekActive.Enabled = false;
			this.actSeekActive.Hint = null;
			this.actSeekActive.Image = ImageResources.SeekActive();
			this.actSeekActive.Shortcut = System.Windows.Forms.Shortcut.None;
			resources.ApplyResources(this.actSeekActive, "actSeekActive");
			this.actSeekActive.Visible = false;
			this.actSeekActive.Execute += new System.EventHandler(this.actSeekActive_Execute);
			this.actSeekActive.Update += new System.EventHandler(this.actSeekActive_Update);
			// 
			// actSeekAll
			// 
			this.actSeekAll.Checked = false;
			this.actSeekAll.Enabled = false;
			this.actSeekAll.Hint = null;
			this.actSeekAll.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
			resources.ApplyResources(this.actSeekAll, "actSeekAll");
			this.actSeekAll.Visible = false;
			this.actSeekAll.Execute += new System.EventHandler(this.actSeekAll_Execute);
			this.actSeekAll.Update += new System.EventHandler(this.actSeekAll_Update);
			// 
			// actClear
			// 
			this.actClear.Checked = false;
			this.actClear.Enabled = false;
			this.actClear.Hint = null;
			this.actClear.Image = ImageResources.Clear();
			this.actClear.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
			resources.ApplyResources(this.actClear, "actClear");
			this.actClear.Visible = false;
			this.actClear.Execute += new System.EventHandler(this.actClear_Execute);
			this.actClear.Update += new System.EventHandler(this.actClear_Update);
			// 
			// actUndo
			// 
			this.actUndo.Checked = false;
			this.actUndo.Enabled = true;
			resources.ApplyResources(this.actUndo, "actUndo");
			this.actUndo.Image = ImageResources.Undo();
			this.actUndo.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actUndo.Visible = true;
			this.actUndo.Execute += new System.EventHandler(this.actUndo_Execute);
			this.actUndo.Update += new System.EventHandler(this.actUndo_Update);
			// 
			// actRepeat
			// 
			this.actRepeat.Checked = false;
			this.actRepeat.Enabled = false;
			this.actRepeat.Hint = null;
			this.actRepeat.Image = ImageResources.Repeat();
			this.actRepeat.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
			resources.ApplyResources(this.actRepeat, "actRepeat");
			this.actRepeat.Visible = false;
			this.actRepeat.Execute += new System.EventHandler(this.actRepeat_Execute);
			this.actRepeat.Update += new System.EventHandler(this.actRepeat_Update);
			// 
			// actPrintList
			// 
			this.actPrintList.Checked = false;
			this.actPrintList.Enabled = true;
			resources.ApplyResources(this.actPrintList, "actPrintList");
			this.actPrintList.Image = ImageResources.PrintList();
			this.actPrintList.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.actPrintList.Visible = true;
			this.actPrintList.Execute += new System.EventHandler(this.actPrintList_Execute);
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
			this.actPrint.Execute += new System.EventHandler(this.actExecute_Execute);
			// 
			// actSeekPassive
			// 
			this.actSeekPassive.Checked = false;
			this.actSeekPassive.Enabled = false;
			this.actSeekPassive.Hint = null;
			this.actSeekPassive.Shortcut = System.Windows.Forms.Shortcut.None;
			resources.ApplyResources(this.actSeekPassive, "actSeekPassive");
			this.actSeekPassive.Visible = false;
			this.actSeekPassive.Execute += new System.EventHandler(this.actSeekPassive_Execute);
			this.actSeekPassive.Update += new System.EventHandler(this.actSeekPassive_Update);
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
			// actInsItem
			// 
			this.actInsItem.Checked = false;
			this.actInsItem.Enabled = true;
			resources.ApplyResources(this.actInsItem, "actInsItem");
			this.actInsItem.Image = ImageResources.InsertItem();
			this.actInsItem.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actInsItem.Visible = true;
			this.actInsItem.Execute += new System.EventHandler(this.actInsRow_Execute);
			this.actInsItem.Update += new System.EventHandler(this.actInsItem_Update);
			// 
			// actDelItem
			// 
			this.actDelItem.Checked = false;
			this.actDelItem.Enabled = true;
			resources.ApplyResources(this.actDelItem, "actDelItem");
			this.actDelItem.Image = ImageResources.DeleteItem();
			this.actDelItem.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actDelItem.Visible = true;
			this.actDelItem.Execute += new System.EventHandler(this.actDelRow_Execute);
			this.actDelItem.Update += new System.EventHandler(this.actDelRow_Update);
			// 
			// actInsSubitem
			// 
			this.actInsSubitem.Checked = false;
			this.actInsSubitem.Enabled = true;
			resources.ApplyResources(this.actInsSubitem, "actInsSubitem");
			this.actInsSubitem.Image = ImageResources.InsertSubitem();
			this.actInsSubitem.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actInsSubitem.Visible = true;
			this.actInsSubitem.Execute += new System.EventHandler(this.actInsSubitem_Execute);
			this.actInsSubitem.Update += new System.EventHandler(this.actInsRow_Update);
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
			// actExpand
			// 
			this.actExpand.Checked = false;
			this.actExpand.Enabled = true;
			resources.ApplyResources(this.actExpand, "actExpand");
			this.actExpand.Image = ImageResources.Expand();
			this.actExpand.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actExpand.Visible = true;
			this.actExpand.Execute += new System.EventHandler(this.actExpand_Execute);
			this.actExpand.Update += new System.EventHandler(this.actExpand_Update);
			// 
			// actCollapse
			// 
			this.actCollapse.Checked = false;
			this.actCollapse.Enabled = true;
			resources.ApplyResources(this.actCollapse, "actCollapse");
			this.actCollapse.Image = ImageResources.Collapse();
			this.actCollapse.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actCollapse.Visible = true;
			this.actCollapse.Execute += new System.EventHandler(this.actCollapse_Execute);
			this.actCollapse.Update += new System.EventHandler(this.actCollapse_Update);
			// 
			// lnkInsSubitem
			// 
			this.actionList.SetAction(this.lnkInsSubitem, this.actInsSubitem);
			this.lnkInsSubitem.Image = ImageResources.InsertSubitem();
			this.lnkInsSubitem.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
			resources.ApplyResources(this.lnkInsSubitem, "lnkInsSubitem");
			this.lnkInsSubitem.Name = "lnkInsSubitem";
			this.lnkInsSubitem.TabStop = false;
			// 
			// lnkDelItem
			// 
			this.actionList.SetAction(this.lnkDelItem, this.actDelItem);
			this.lnkDelItem.Image = ImageResources.DeleteItem();
			this.lnkDelItem.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
			resources.ApplyResources(this.lnkDelItem, "lnkDelItem");
			this.lnkDelItem.Name = "lnkDelItem";
			this.lnkDelItem.TabStop = false;
			// 
			// lnkStoreData
			// 
			this.actionList.SetAction(this.lnkStoreData, this.actStore);
			resources.ApplyResources(this.lnkStoreData, "lnkStoreData");
			this.lnkStoreData.Name = "lnkStoreData";
			// 
			// gridMenuInsItem
			// 
			this.actionList.SetAction(this.gridMenuInsItem, this.actInsItem);
			this.gridMenuInsItem.Image = ImageResources.InsertItem();
			this.gridMenuInsItem.Name = "gridMenuInsItem";
			resources.ApplyResources(this.gridMenuInsItem, "gridMenuInsItem");
			// 
			// gridMenuDelItem
			// 
			this.actionList.SetAction(this.gridMenuDelItem, this.actDelItem);
			this.gridMenuDelItem.Image = ImageResources.DeleteItem();
			this.gridMenuDelItem.Name = "gridMenuDelItem";
			resources.ApplyResources(this.gridMenuDelItem, "gridMenuDelItem");
			// 
			// gridMenuInsSubitem
			// 
			this.actionList.SetAction(this.gridMenuInsSubitem, this.actInsSubitem);
			this.gridMenuInsSubitem.Image = ImageResources.InsertSubitem();
			this.gridMenuInsSubitem.Name = "gridMenuInsSubitem";
			resources.ApplyResources(this.gridMenuInsSubitem, "gridMenuInsSubitem");
			// 
			// btnCollapse
			// 
			this.actionList.SetAction(this.btnCollapse, this.actCollapse);
			this.btnCollapse.Image = ImageResources.Collapse();
			this.btnCollapse.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
			resources.ApplyResources(this.btnCollapse, "btnCollapse");
			this.btnCollapse.Name = "btnCollapse";
			this.btnCollapse.TabStop = false;
			// 
			// btnExpand
			// 
			this.actionList.SetAction(this.btnExpand, this.actExpand);
			this.btnExpand.Image = ImageResources.Expand();
			this.btnExpand.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
			resources.ApplyResources(this.btnExpand, "btnExpand");
			this.btnExpand.Name = "btnExpand";
			this.btnExpand.TabStop = false;
			// 
			// lnkInsItem
			// 
			this.actionList.SetAction(this.lnkInsItem, this.actInsItem);
			resources.ApplyResources(this.lnkInsItem, "lnkInsItem");
			this.lnkInsItem.Image = ImageResources.InsertItem();
			this.lnkInsItem.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
			this.lnkInsItem.Name = "lnkInsItem";
			this.lnkInsItem.TabStop = false;
			// 
			// pnlCommands
			// 
			this.pnlCommands.BackColor = System.Drawing.SystemColors.Control;
			this.pnlCommands.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.pnlCommands.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.pnlCommands.Controls.Add(this.headerPanel1);
			this.pnlCommands.Controls.Add(this.pnlStore);
			resources.ApplyResources(this.pnlCommands, "pnlCommands");
			this.pnlCommands.Name = "pnlCommands";
			// 
			// headerPanel1
			// 
			this.headerPanel1.BackColor = System.Drawing.SystemColors.Window;
			this.headerPanel1.BackColor2 = System.Drawing.SystemColors.Control;
			this.headerPanel1.BackColorLight2 = false;
			this.headerPanel1.BorderSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom;
			this.headerPanel1.BorderStyle = System.Windows.Forms.Border3DStyle.Flat;
			this.headerPanel1.Controls.Add(this.btnCollapse);
			this.headerPanel1.Controls.Add(this.btnExpand);
			this.headerPanel1.Controls.Add(this.lnkInsSubitem);
			this.headerPanel1.Controls.Add(this.lnkDelItem);
			this.headerPanel1.Controls.Add(this.lnkInsItem);
			resources.ApplyResources(this.headerPanel1, "headerPanel1");
			this.headerPanel1.GradientDirection = 90;
			this.headerPanel1.Name = "headerPanel1";
			// 
			// pnlStore
			// 
			this.pnlStore.BackColor = System.Drawing.SystemColors.Control;
			this.pnlStore.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.pnlStore.BorderSide = System.Windows.Forms.Border3DSide.Bottom;
			this.pnlStore.Controls.Add(this.lnkStoreData);
			resources.ApplyResources(this.pnlStore, "pnlStore");
			this.pnlStore.Name = "pnlStore";
			// 
			// pnlMain
			// 
			this.pnlMain.BackColor = System.Drawing.SystemColors.Control;
			this.pnlMain.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.pnlMain.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.pnlMain.Controls.Add(this.pnlMain2);
			resources.ApplyResources(this.pnlMain, "pnlMain");
			this.pnlMain.Name = "pnlMain";
			// 
			// pnlMain2
			// 
			this.pnlMain2.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.pnlMain2.BorderSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom;
			this.pnlMain2.Controls.Add(this.gridControl);
			resources.ApplyResources(this.pnlMain2, "pnlMain2");
			this.pnlMain2.Name = "pnlMain2";
			// 
			// gridControl
			// 
			this.gridControl.ContextMenuStrip = this.gridMenu;
			resources.ApplyResources(this.gridControl, "gridControl");
			this.gridControl.MainView = this.gridView;
			this.gridControl.Name = "gridControl";
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.gridView});
			// 
			// gridMenu
			// 
			this.gridMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.gridMenuInsItem,
				this.gridMenuInsSubitem,
				this.gridMenuDelItem});
			this.gridMenu.Name = "gridMenu";
			this.gridMenu.ShowItemToolTips = false;
			resources.ApplyResources(this.gridMenu, "gridMenu");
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
			this.gridView.BestFitMaxRowCount = 30;
			this.gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.gridView.GridControl = this.gridControl;
			this.gridView.Name = "gridView";
			this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridView.OptionsCustomization.AllowFilter = false;
			this.gridView.OptionsCustomization.AllowGroup = false;
			this.gridView.OptionsDetail.EnableMasterViewMode = false;
			this.gridView.OptionsMenu.EnableColumnMenu = false;
			this.gridView.OptionsMenu.EnableFooterMenu = false;
			this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridView.OptionsNavigation.AutoFocusNewRow = true;
			this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
			// 
			// dsCode
			// 
			this.dsCode.DataSetName = "CodeDataSet";
			this.dsCode.EnforceConstraints = false;
			this.dsCode.Locale = new System.Globalization.CultureInfo(ResourceStrings.GetString(948523170));
			this.dsCode.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// BaseGridForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.pnlCommands);
			this.Controls.Add(this.fStandardStatusStrip);
			this.Controls.Add(this.headerPanel);
			this.Controls.Add(this.fStandardToolbarPanel);
			this.Controls.Add(this.fStandardMenuStrip);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MainMenuStrip = this.fStandardMenuStrip;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BaseGridForm";
			this.fStandardToolbarPanel.ResumeLayout(false);
			this.fStandardToolbarPanel.PerformLayout();
			this.fStandardToolStrip.ResumeLayout(false);
			this.fStandardToolStrip.PerformLayout();
			this.fStandardMenuStrip.ResumeLayout(false);
			this.fStandardMenuStrip.PerformLayout();
			this.headerPanel.ResumeLayout(false);
			this.headerPanel.PerformLayout();
			this.fStandardStatusStrip.ResumeLayout(false);
			this.fStandardStatusStrip.PerformLayout();
			this.pnlCommands.ResumeLayout(false);
			this.headerPanel1.ResumeLayout(false);
			this.pnlStore.ResumeLayout(false);
			this.pnlMain.ResumeLayout(false);
			this.pnlMain2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			this.gridMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
