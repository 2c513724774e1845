/*
 * Adds to the partial ImportForm a private delegate type for void methods that take a count of
 * failed checks and an error-list string.
 */
using System.Windows.Forms;

using Caltevan.Windows.Forms;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid;

using Caltevan.Data;
using Pellavo.Data;
using Pellavo.Report;

namespace WinApp.Forms
{
	public partial class ImportForm : ChildForm
	{
		/// <summary>
		/// Private and nested, so only code inside ImportForm can name this type.
		/// </summary>
		private delegate void ProgressHandler(int numCheckFails, string errorList);
	}
}
