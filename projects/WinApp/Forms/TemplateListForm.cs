/*
 * Lets the user pick one template name from a read-only single-column grid and reports the outcome
 * only through DialogResult. FillList binds the names as rows with a FileName property, and
 * GetSelectedTemplate reads that property from the focused row. The close button and a grid
 * double-click set OK; comboButton and Escape set Cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Security.Permissions;
using Caltevan.XtraEditors;
using Caltevan.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Scrolling;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace WinApp.Forms
{
	public partial class TemplateListForm : BaseForm
	{
		public TemplateListForm()
		{
			this.InitializeComponent();
			Utility.ScaleEditorButton(this);
			// Both the close button and a grid double-click give OK, so a caller reads the focused
			// row the same way after either one.
			this.closeButton.Click += delegate(object e, EventArgs @as)
			{
				base.DialogResult = DialogResult.OK;
			};
			this.comboButton.Click += this.comButton_Click;
			this.gridView.DoubleClick += delegate(object e, EventArgs @as)
			{
				base.DialogResult = DialogResult.OK;
			};
		}

		public void FillList(List<string> templates)
		{
			// Each template name is wrapped in a row object exposing a FileName property;
			// the column's field name is set after binding.
			this.gridControl.DataSource = templates.Select(t => new { FileName = t }).ToList();
			this.nameColumn.FieldName = "FileName";
		}

		public string GetSelectedTemplate()
		{
			// The as cast yields null when the focused cell holds no string, for example before
			// FillList has bound any rows.
			return this.gridView.GetFocusedRowCellValue("FileName") as string;
		}

		private void comButton_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}

		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			bool result;
			// Returning true marks Escape as handled, so base processing never sees it.
			if (keyData == Keys.Escape)
			{
				base.DialogResult = DialogResult.Cancel;
				result = true;
			}
			else
			{
				result = base.ProcessCmdKey(ref msg, keyData);
			}
			return result;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
