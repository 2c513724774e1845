using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace Caltevan.XtraEditors
{
	#region XtraVerticalGrid

	/// <summary>
	/// Static helpers for vertical grids; each record is a column of cells rather than a row.
	/// </summary>
	public sealed class XtraVerticalGrid
	{
		private XtraVerticalGrid()
		{
		}

		public static void UpdateGridRow(VGridControl gv)
		{
			if (gv != null)
			{
				gv.CloseEditor();
				gv.UpdateFocusedRecord();
			}
		}

		public static void RecordCellStyle(object sender, DevExpress.XtraVerticalGrid.Events.GetCustomRowCellStyleEventArgs e)
		{
			VGridControl gv = sender as VGridControl;
			if (gv == null)
				return;

			if (gv.DataSource == null)
				return;

			// -1 stands for no record or no cell, so there is no column error to look up.
			if (e.RecordIndex == -1 || e.CellIndex == -1)
				return;

			// Records that are neither DataRows nor DataRowViews carry no column errors and are
			// left with their normal style.
			object record = gv.GetRecordObject(e.RecordIndex);
			DataRow row = record is DataRowView ? ((DataRowView)record).Row : record as DataRow;
			if (row == null)
				return;

			// The cell index is used as the DataTable column index, so it only finds the right
			// error when rows follow the table's column order.
			if (row.GetColumnError(e.CellIndex).Length > 0)
			{
				e.Appearance.ForeColor = Color.White;
				e.Appearance.BackColor = Color.Red;
				e.Appearance.Options.UseForeColor = true;
				e.Appearance.Options.UseBackColor = true;
				e.Appearance.Options.UseImage = false;
			}
		}

		/// <summary>
		/// ShownEditor handler that caps a text editor's length at the MaxLength of the column the
		/// focused row (or the focused cell of a multi-editor row) is bound to; partial dates are
		/// capped at 10 and OrgNum input at 11 whatever the column allows, as in the grid version.
		/// </summary>
		public static void SetGridEditorMaxlength(object sender, System.EventArgs e)
		{
			VGridControl gv = sender as VGridControl;
			if (gv == null || gv.DataSource == null || gv.ActiveEditor == null || gv.FocusedRow == null)
				return;

			RepositoryItemTextEdit textItem = gv.ActiveEditor.Properties as RepositoryItemTextEdit;
			if (textItem == null)
				return;

			RowProperties props = gv.FocusedRow.Properties;
			MultiEditorRow multiRow = gv.FocusedRow as MultiEditorRow;
			if (multiRow != null && multiRow.PropertiesCollection[gv.FocusedRecordCellIndex] != null)
				props = multiRow.PropertiesCollection[gv.FocusedRecordCellIndex];
			if (props == null || string.IsNullOrEmpty(props.FieldName))
				return;

			int maxLength = 0;
			DataTable dt = Common.CurrentDataTable(gv.DataSource);
			if (dt != null && dt.Columns.Contains(props.FieldName))
			{
				// A column with no set size reports -1 and leaves the editor as it is.
				maxLength = dt.Columns[props.FieldName].MaxLength;
			}
			RepositoryItemInputEdit inp = textItem as RepositoryItemInputEdit;
			if (inp != null && inp.InputData.Equals(InputData.DatePartial))
				maxLength = 10;
			if (inp != null && inp.InputData.Equals(InputData.OrgNum))
				maxLength = 11;
			if (maxLength >= 0)
				textItem.MaxLength = maxLength;
		}

		/// <summary>
		/// As in the grid version, the colour is set on the shared RowEdit item and the default
		/// error message is suppressed.
		/// </summary>
		public static void InvalidValueException(object sender, InvalidValueExceptionEventArgs e)
		{
			BaseRow row = ((VGridControl)sender).FocusedRow;
			if (row != null)
			{
				if (row.Properties.RowEdit != null)
				{
					row.Properties.RowEdit.Appearance.ForeColor = Color.White;
					row.Properties.RowEdit.Appearance.BackColor = Color.Red;
					row.Properties.RowEdit.Appearance.Options.UseForeColor = true;
					row.Properties.RowEdit.Appearance.Options.UseBackColor = true;
					row.Properties.RowEdit.Appearance.Options.UseImage = false;
				}
			}
			((ExceptionEventArgs)e).ExceptionMode = ExceptionMode.NoAction;
		}
	}

	#endregion
}
