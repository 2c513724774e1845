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

			// Records that are not DataRows carry no column errors and are left with their normal
			// style.
			DataRow row = gv.GetRecordObject(e.RecordIndex) as DataRow;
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
