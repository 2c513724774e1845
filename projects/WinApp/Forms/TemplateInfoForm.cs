using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Pellavo.Report;

namespace WinApp.Forms
{
	/// <summary>
	/// Shows where the template file of a report or label layout is found: one line per place
	/// (database, template folder, program folder) with whether that copy is used.
	/// </summary>
	public class TemplateInfoForm : Form
	{
		private ListView listView;
		private Button closeButton;

		public TemplateInfoForm()
		{
			this.listView = new ListView();
			this.closeButton = new Button();
			this.SuspendLayout();

			this.listView.Dock = DockStyle.Fill;
			this.listView.View = View.Details;
			this.listView.FullRowSelect = true;
			this.listView.GridLines = true;
			this.listView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.listView.Columns.Add(nameof(TemplateInfo.Use), 50);
			this.listView.Columns.Add(nameof(TemplateInfo.Location), 140);
			this.listView.Columns.Add(nameof(TemplateInfo.FileName), 400);

			this.closeButton.Dock = DockStyle.Bottom;
			this.closeButton.DialogResult = DialogResult.OK;
			this.closeButton.Text = "OK";

			this.AcceptButton = this.closeButton;
			this.CancelButton = this.closeButton;
			this.ClientSize = new Size(600, 160);
			this.Controls.Add(this.listView);
			this.Controls.Add(this.closeButton);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Lists the places; a Use of 1 marks the copy that is used, -1 a place without one.
		/// </summary>
		public void FillList(List<TemplateInfo> templates)
		{
			this.listView.BeginUpdate();
			this.listView.Items.Clear();
			foreach (TemplateInfo info in templates)
			{
				ListViewItem item = new ListViewItem(info.Use.ToString());
				item.SubItems.Add(info.Location);
				item.SubItems.Add(info.FileName);
				if (info.Use == 1) item.Font = new Font(this.listView.Font, FontStyle.Bold);
				else if (info.Use < 0) item.ForeColor = SystemColors.GrayText;
				this.listView.Items.Add(item);
			}
			this.listView.EndUpdate();
		}
	}
}
