using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using QueryBuilder.Common;

namespace WinApp.Forms
{
	/// <summary>
	/// The pieces the control halves of CollForm and ItemManageForm build their layout from: search
	/// conditions on a column of the result list, grid columns, and tool bar buttons and menu items
	/// bound to an action.
	/// </summary>
	internal static class FormLayout
	{
		/// <summary>Sets a search condition on a column of the list, captioned by its name.</summary>
		public static void InitCondition(QbCondition condition, string tableName, DataColumn column, ConditionStatus status)
		{
			condition.TableName = tableName;
			condition.FieldName = column.ColumnName;
			condition.Caption = column.ColumnName;
			condition.Status = status;
		}

		/// <summary>A visible grid column of the field, captioned by its name.</summary>
		public static GridColumn NewColumn(string fieldName)
		{
			GridColumn column = new GridColumn();
			column.FieldName = fieldName;
			column.Caption = fieldName;
			column.Visible = true;
			return column;
		}

		/// <summary>Adds a visible column for each column of the table the view does not show yet.</summary>
		public static void AddColumns(DevExpress.XtraGrid.Views.Base.ColumnView view, DataTable table)
		{
			if (table == null) return;
			foreach (DataColumn dataColumn in table.Columns)
			{
				if (view.Columns[dataColumn.ColumnName] != null) continue;
				view.Columns.AddRange(new GridColumn[] { NewColumn(dataColumn.ColumnName) });
			}
			foreach (GridColumn column in view.Columns)
			{
				if (string.IsNullOrEmpty(column.Caption)) column.Caption = column.FieldName;
				column.Visible = true;
			}
		}

		/// <summary>A tool bar button that runs the action.</summary>
		public static ToolStripButton NewButton(Caltevan.Windows.Forms.ActionList actionList, Caltevan.Windows.Forms.Action action)
		{
			ToolStripButton button = new ToolStripButton();
			actionList.SetAction(button, action);
			return button;
		}

		/// <summary>A menu item that runs the action.</summary>
		public static ToolStripMenuItem NewItem(Caltevan.Windows.Forms.ActionList actionList, Caltevan.Windows.Forms.Action action)
		{
			ToolStripMenuItem item = new ToolStripMenuItem();
			actionList.SetAction(item, action);
			return item;
		}
	}
}
