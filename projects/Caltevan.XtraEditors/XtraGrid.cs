/*
 * Static helpers for DataTable-backed DevExpress grid views, used as event handlers or called
 * directly by forms. Cell-style and invalid-value handlers paint cells red where the underlying
 * DataRow reports a column error. Row helpers insert, delete, null or fetch the focused DataRow
 * and scroll a new row into view. A ShownEditor handler caps text editors at the bound column's
 * MaxLength, a key handler lets Tab leave the grid, and a size routine shrinks short grids by
 * reading the view's non-public ViewInfo through reflection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.Utils;
using System.Reflection;

namespace Caltevan.XtraEditors
{
	#region XtraGrid

	public sealed class XtraGrid
	{
		private XtraGrid()
		{
		}

		public static void UpdateGridRow(BaseView gv)
		{
			if (gv != null)
			{
				gv.CloseEditor();
				gv.UpdateCurrentRow();
			}
		}

		/// <summary>
		/// Scrolls to and focuses the row that is already focused. In a GridView, its parent group
		/// is expanded when the parent handle is non-negative and the row is moved to the top; in a
		/// CardView, the handle becomes the top-left card index.
		/// </summary>
		public static void FocusNewGridRow(ColumnView cv)
		{
			try
			{
				if (cv.IsLastRow)
					cv.MoveLast();
				if (cv is GridView)
				{
					int parent = ((GridView)cv).GetParentRowHandle(cv.FocusedRowHandle);
					if (parent >= 0)
						((GridView)cv).ExpandGroupRow(parent);
					((GridView)cv).MakeRowVisible(cv.FocusedRowHandle, false);
					((GridView)cv).TopRowIndex = ((GridView)cv).GetVisibleIndex(cv.FocusedRowHandle);
				}
				else if (cv is CardView)
					((CardView)cv).TopLeftCardIndex = cv.FocusedRowHandle;
				cv.GridControl.Focus();
			}
			catch { }
		}

		[Obsolete("Replace with RowCellStyle()")]
		public static void CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			HandleCellError((ColumnView)sender, e);
		}

		[Obsolete("Replace with RowCellStyle()")]
		public static void HandleCellError(ColumnView gv, RowCellCustomDrawEventArgs e)
		{
			try
			{
				if (gv.DataSource == null)
					return;

				// A missing DataRow makes this line throw, and the catch leaves the cell drawn as
				// normal.
				if (gv.GetDataRow(e.RowHandle).GetColumnError(e.Column.ColumnHandle).Length > 0)
				{
					e.Appearance.ForeColor = Color.White;
					e.Appearance.BackColor = Color.Red;
					e.Handled = true;
				}
			}
			catch { }
		}

		public static void RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
		{
			ColumnView gv = sender as ColumnView;
			if (gv == null)
				return;

			if (gv.DataSource == null)
				return;

			// Handles of -1 are skipped before the grid column's handle is used below as the
			// DataRow's column index.
			if (e.RowHandle == -1 || e.Column == null || e.Column.ColumnHandle == -1)
				return;

			if (gv.GetDataRow(e.RowHandle) == null)
				return;

			if (gv.GetDataRow(e.RowHandle).GetColumnError(e.Column.ColumnHandle).Length > 0)
			{
				e.Appearance.ForeColor = Color.White;
				e.Appearance.BackColor = Color.Red;
				e.Appearance.Options.UseForeColor = true;
				e.Appearance.Options.UseBackColor = true;
				e.Appearance.Options.UseImage = false;
			}
		}

		public static void InvalidValueException(object sender, InvalidValueExceptionEventArgs e)
		{
			// The colours go on the column's shared repository item, so every cell edited with it
			// turns red, and nothing here resets them; NoAction then suppresses the grid's default
			// response.
			GridColumn col = ((ColumnView)sender).FocusedColumn;
			if (col != null)
			{
				if (col.ColumnEdit != null)
				{
					col.ColumnEdit.Appearance.ForeColor = Color.White;
					col.ColumnEdit.Appearance.BackColor = Color.Red;
					col.ColumnEdit.Appearance.Options.UseForeColor = true;
					col.ColumnEdit.Appearance.Options.UseBackColor = true;
					col.ColumnEdit.Appearance.Options.UseImage = false; 
				}
			}
			((ExceptionEventArgs)e).ExceptionMode = ExceptionMode.NoAction;
		}

		public static void InsertGridRow(GridControl gc)
		{
			InsertGridRow((ColumnView)(gc.DefaultView));
		}

		public static void InsertGridRow(ColumnView cv)
		{
			InsertGridRow(cv, true);
		}

		/// <summary>
		/// Commits the focused row and adds a new DataRow to the table behind the view. In a
		/// grouped view, the new row copies the grouping values of the previously focused row so
		/// that it lands in the same group.
		/// </summary>
		public static void InsertGridRow(ColumnView cv, bool setfocus)
		{
			DataRowView currentRow = null;
			if (cv.FocusedRowHandle >= 0)
			{
				currentRow = (DataRowView)(cv.GetRow(cv.FocusedRowHandle));
				currentRow.EndEdit();
				Application.DoEvents();
			}
			// Begin/EndDataUpdate hold back view refreshes during the add, and the finally makes
			// the view resume even if Rows.Add throws.
			cv.BeginDataUpdate();
			DataTable dt = Common.CurrentDataTable(cv.DataSource);
			DataRow newRow = dt.NewRow();
			if (cv.GroupCount > 0 && currentRow != null)
			{
				foreach (GridColumn gc in cv.GroupedColumns)
				{
					// A column whose value cannot be copied is skipped by the catch rather than
					// stopping the insert.
					try { newRow[gc.FieldName] = currentRow.Row[gc.FieldName]; }
					catch { }
				}
			}
			try
			{
				dt.Rows.Add(newRow);
			}
			finally
			{
				cv.EndDataUpdate();
			}
			if (setfocus)
			{
				// The new row is looked up among the view's data rows, since its table position
				// need not match its grid position.
				cv.FocusedRowHandle = cv.FindRowHandleByDataRow(newRow);
				FocusNewGridRow(cv);
			}
		}

		/// <summary>
		/// For example, a column bound to a DataColumn with MaxLength 50 gives the editor MaxLength
		/// 50, while DatePartial input forces 10 and OrgNum input forces 11. A DataColumn with no
		/// set size reports -1, which the final test skips; a column absent from the table leaves
		/// maxLength at 0, which is assigned.
		/// </summary>
		public static void SetGridEditorMaxlength(object sender, EventArgs e)
		{
			BaseView bv = sender as BaseView;
			if (bv != null)
			{
				if (bv.DataSource == null || bv.ActiveEditor == null)
					return;

				if (!(bv.ActiveEditor.Properties is RepositoryItemTextEdit))
					return;

				GridColumn col = null;
				int maxLength = 0;
				col = ((ColumnView)bv).FocusedColumn;
				if (col != null)
				{
					if (col.FieldName.Length > 0)
					{
						DataTable dt = Common.CurrentDataTable(bv.DataSource);
						if (dt != null && dt.Columns.Contains(col.FieldName))
						{
							maxLength = dt.Columns[col.FieldName].MaxLength;
						}
						RepositoryItemInputEdit inp = bv.ActiveEditor.Properties as RepositoryItemInputEdit;
						if (inp != null)
						{
							if (inp.InputData.Equals(InputData.DatePartial))
								maxLength = 10;
						}
						if (inp != null)
						{
							if (inp.InputData.Equals(InputData.OrgNum))
								maxLength = 11;
						}

					}
				}
				if (maxLength >= 0)
					((RepositoryItemTextEdit)(bv.ActiveEditor.Properties)).MaxLength = maxLength;
			}
		}

		/// <summary>Call after binding control and before binding data.</summary>
		/// <param name="gc">Grid.</param>
		public static void AttachMaxLengthHandler(GridControl gc)
		{
			// Only views present in gc.Views at call time get the handler, and each call adds
			// another subscription.
			foreach (BaseView baseview in gc.Views)
			{
				if (baseview is ColumnView)
				{
					((ColumnView)baseview).ShownEditor += new EventHandler(XtraGrid.SetGridEditorMaxlength);
				}
			}
		}

		public static void DeleteGridRow(GridControl gc)
		{
			DeleteGridRow((ColumnView)(gc.DefaultView));
		}

		public static void DeleteGridRow(ColumnView cv)
		{
			DataRow currentRow = cv.GetDataRow(cv.FocusedRowHandle);
			if (currentRow != null)
				currentRow.Delete();
		}

		public static DataRow GetFocusedGridRow(GridControl gc)
		{
			return GetFocusedGridRow((ColumnView)(gc.DefaultView));
		}

		public static DataRow GetFocusedGridRow(ColumnView cv)
		{
			return cv.GetDataRow(cv.FocusedRowHandle);
		}

		public static void SetActiveCellToNull(ColumnView cv)
		{
			try
			{
				cv.GetDataRow(cv.FocusedRowHandle)[cv.FocusedColumn.ColumnHandle] = Convert.DBNull;
			}
			catch { }
		}

		/// <summary>
		/// A grid is repointed only when its DataSource has the same runtime type as ds. A null
		/// DataSource throws into the empty catch, and the finally still recurses into every child.
		/// </summary>
		public static void RebindGridControl(Control parent, DataSet ds)
		{
			foreach (Control ctl in parent.Controls)
			{
				try
				{
					if (ctl is GridControl)
					{
						GridControl gc = (GridControl)ctl;
						if (gc.DataSource.GetType() == ds.GetType())
							gc.DataSource = ds;
					}
				}
				catch { }
				finally
				{
					RebindGridControl(ctl, ds);
				}
			}
		}

		public static void HandleTabs(object sender, KeyEventArgs e)
		{
			// Tab leaves an empty view. Tab on the last visible column resets focus to the first
			// column and moves forward, and Shift+Tab on the first column moves backward. Other
			// Tab presses fall through to the grid's own cell navigation.
			if (e.KeyCode == Keys.Tab)
			{
				try
				{
					ColumnView cv = (ColumnView)sender;
					if (cv.IsEmpty)
					{
						((Control)cv.GridControl).TopLevelControl.SelectNextControl(cv.GridControl, true, true, true, true);
						e.Handled = true;
						return;
					}
					if (!e.Shift && cv.FocusedColumn.VisibleIndex == cv.VisibleColumns.Count - 1)
					{
						cv.FocusedColumn = cv.GetVisibleColumn(0);
						((Control)cv.GridControl).TopLevelControl.SelectNextControl(cv.GridControl, true, true, true, true);
						e.Handled = true;
						return;
					}
					if (e.Shift && cv.FocusedColumn.VisibleIndex == 0)
					{
						((Control)cv.GridControl).TopLevelControl.SelectNextControl(cv.GridControl, false, true, true, true);
						e.Handled = true;
						return;
					}
				}
				catch { }
			}
		}

		/// <summary>
		/// Linear scan over data row handles from 0 to DataRowCount-1, comparing rows by reference.
		/// </summary>
		public static int FindRowHandleByDataRow(DevExpress.XtraGrid.Views.Grid.GridView view, DataRow row)
		{
			for (int i = 0; i < view.DataRowCount; i++)
			{
				if (view.GetDataRow(i) == row)
					return i;
			}
			return GridControl.InvalidRowHandle;
		}

		public static void AdjustGridSize(DevExpress.XtraGrid.Views.Grid.GridView view)
		{
			AdjustGridMinHeight(view);
		}

		public static int GetRowHeight(DevExpress.XtraGrid.Views.Grid.GridView view, int rowHandle)
		{
			using (Graphics g = view.GridControl.CreateGraphics())
			{
				return GetViewInfo(view).CalcRowHeight(
					g,
					rowHandle, 0);
			}
		}

		private static void AdjustGridMinHeight(DevExpress.XtraGrid.Views.Grid.GridView view)
		{
			// For example, three rows, one partly hidden with a height of 20, and an empty-row
			// area of 40 change the grid's height by +20-40 = -20. Grids with five or more rows
			// are left as they are.
			if (view.RowCount < 5)
			{
				Control grid = view.GridControl;

				// Add height for invisible rows
				grid.Height += GetInvisibleRowsHeight(view);
				// Adjust for row's empty space
				grid.Height -= GetEmptyHeight(view);
			}
		}

		private static GridViewInfo GetViewInfo(GridView view)
		{
			// DeclaredOnly limits the lookup to properties declared on the view's exact runtime
			// type.
			return view.GetType().GetProperty(
				"ViewInfo", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).GetValue(
					view, null) as GridViewInfo;
		}

		private static int GetInvisibleRowsHeight(GridView view)
		{
			int height = 0;
			for (int i = 0; i < view.RowCount; i++)
			{
				// Maps each visible index to a row handle; any row whose state is other than
				// Visible adds its full calculated height.
				int handle = view.GetVisibleRowHandle(i);
				if (view.IsRowVisible(handle) != DevExpress.XtraGrid.Views.Grid.RowVisibleState.Visible)
				{
					height += GetRowHeight(view, handle);
				}
			}

			return height;
		}

		private static int GetEmptyHeight(GridView view)
		{
			return GetViewInfo(view).ViewRects.EmptyRows.Height;
		}
	}

	#endregion
}
