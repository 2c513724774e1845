/*
 * TreeList counterparts of the grid helpers, for trees bound to DataTables. A cell-style handler
 * paints cells red where the node's DataRow has a column error, and an invalid-value handler
 * reddens the focused column's editor. A ShownEditor handler caps text length, a walker rebinds
 * trees to a new DataSet, and one call returns the focused node's DataRow.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace Caltevan.XtraEditors
{
	#region XtraTreeList

	public sealed class XtraTreeList
	{
		private XtraTreeList()
		{
		}

		public static void GetCustomNodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
		{
			TreeList tl = sender as TreeList;
			if (tl == null)
				return;

			if (tl.DataSource == null)
				return;

			// Column errors are looked up by field name, so columns with no FieldName are skipped
			// first.
			if (e.Node == null || e.Column == null || e.Column.FieldName == null || e.Column.FieldName.Length == 0)
				return;

			DataRowView row = (DataRowView)tl.GetDataRecordByNode(e.Node);
			if (row == null)
				return;

			if (row.Row.GetColumnError(e.Column.FieldName).Length > 0)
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
			DevExpress.XtraTreeList.Columns.TreeListColumn col = ((DevExpress.XtraTreeList.TreeList)sender).FocusedColumn;
			if (col != null)
			{
				if (col.ColumnEdit != null)
				{
					// As in the grid, the colours go on the shared repository item, and NoAction
					// then suppresses the tree's default response.
					col.ColumnEdit.Appearance.ForeColor = Color.White;
					col.ColumnEdit.Appearance.BackColor = Color.Red;
					col.ColumnEdit.Appearance.Options.UseForeColor = true;
					col.ColumnEdit.Appearance.Options.UseBackColor = true;
					col.ColumnEdit.Appearance.Options.UseImage = false;
				}
			}
			((ExceptionEventArgs)e).ExceptionMode = ExceptionMode.NoAction;
		}

		/// <summary>
		/// Follows the grid's rules: the editor gets the bound DataColumn's MaxLength, overridden
		/// by 10 for DatePartial and 11 for OrgNum. A column with no set size reports -1, which is
		/// not applied.
		/// </summary>
		public static void SetEditorMaxlength(object sender, EventArgs e)
		{
			DevExpress.XtraTreeList.TreeList tl = sender as DevExpress.XtraTreeList.TreeList;
			if (tl != null)
			{
				if (tl.DataSource == null || tl.ActiveEditor == null)
					return;

				if (!(tl.ActiveEditor.Properties is RepositoryItemTextEdit))
					return;

				DevExpress.XtraTreeList.Columns.TreeListColumn col = null;
				int maxLength = 0;
				col = tl.FocusedColumn;
				if (col != null)
				{
					if (col.FieldName.Length > 0)
					{
						DataTable dt = Common.CurrentDataTable(tl.DataSource);
						if (dt != null && dt.Columns.Contains(col.FieldName))
						{
							maxLength = dt.Columns[col.FieldName].MaxLength;
						}
						RepositoryItemInputEdit inp = tl.ActiveEditor.Properties as RepositoryItemInputEdit;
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
					((RepositoryItemTextEdit)(tl.ActiveEditor.Properties)).MaxLength = maxLength;
			}
		}

		/// <summary>
		/// Recurses into every nested control through the finally block; a tree whose DataSource is
		/// null or of another type keeps its source.
		/// </summary>
		public static void RebindTreeControl(Control parent, DataSet ds)
		{
			foreach (Control ctl in parent.Controls)
			{
				try
				{
					if (ctl is DevExpress.XtraTreeList.TreeList)
					{
						DevExpress.XtraTreeList.TreeList tl = (DevExpress.XtraTreeList.TreeList)ctl;
						if (tl.DataSource.GetType() == ds.GetType())
							tl.DataSource = ds;
					}
				}
				catch { }
				finally
				{
					RebindTreeControl(ctl, ds);
				}
			}
		}

		public static DataRow GetFocusedTreeRow(DevExpress.XtraTreeList.TreeList gc)
		{
			// Unwraps the focused node's DataRowView to reach the DataRow behind it.
			return ((DataRowView)gc.GetDataRecordByNode(gc.FocusedNode)).Row;
		}



	}

	#endregion
}
