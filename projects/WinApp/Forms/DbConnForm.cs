/*
 * A dialog that lists databases in a combo box and reports which one the user picked.
 * SetAvailableDb fills the list and selects the entry whose name appears in the current connection
 * text. If no entry matches, it inserts the current database at the top. currentDbIndex remembers
 * that starting entry, and GetSelectedDb returns a value only when the user moved off it. OK,
 * Enter, Cancel and Escape set DialogResult to Yes or No.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using Rules = Pellavo.Data.Rules;

namespace WinApp.Forms
{
	public class DbConnForm : BaseForm
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private HeaderPanel headerTitlePanel;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Label titleLabel;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Button cancelButton;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Button okButton;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Caltevan.Windows.Forms.Panel detailPanel;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Label databaseListLabel;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ImageComboBoxEditEx databaseListComboBox;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Label messageLabel;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Caltevan.Windows.Forms.Panel otherPanel;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DefaultLookAndFeel defaultLookAndFeel;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IContainer components;
		/// <summary>
		/// Index of the entry standing for the current database. It stays -1 until SetAvailableDb
		/// finds or inserts one, and GetSelectedDb treats this index as "no change".
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int currentDbIndex = -1;

		public DbConnForm()
		{
			InitializeComponent();
			// Called after InitializeComponent, once the controls exist.
			Utility.ScaleEditorButton(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WinApp.Forms.DbConnForm));
			this.headerTitlePanel = new Caltevan.Windows.Forms.HeaderPanel();
			this.titleLabel = new System.Windows.Forms.Label();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.detailPanel = new Caltevan.Windows.Forms.Panel();
			this.databaseListComboBox = new Caltevan.XtraEditors.ImageComboBoxEditEx();
			this.databaseListLabel = new System.Windows.Forms.Label();
			this.messageLabel = new System.Windows.Forms.Label();
			this.otherPanel = new Caltevan.Windows.Forms.Panel();
			this.defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			this.headerTitlePanel.SuspendLayout();
			this.detailPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.databaseListComboBox.Properties).BeginInit();
			this.otherPanel.SuspendLayout();
			this.SuspendLayout();
			// headerTitlePanel
			this.headerTitlePanel.BackColor = System.Drawing.SystemColors.Window;
			this.headerTitlePanel.BackColor2 = System.Drawing.SystemColors.Window;
			this.headerTitlePanel.BorderStyle = Border3DStyle.Adjust;
			this.headerTitlePanel.Controls.Add(this.titleLabel);
			resources.ApplyResources(this.headerTitlePanel, "aab");
			this.headerTitlePanel.Name = "aab";
			// ldlTitle
			this.titleLabel.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.titleLabel, "aac");
			this.titleLabel.Name = "aac";
			// btnCancel
			resources.ApplyResources(this.cancelButton, "aad");
			this.cancelButton.Name = "aad";
			this.cancelButton.Click += new System.EventHandler(this.OnCancelClick);
			// btnOk
			resources.ApplyResources(this.okButton, "aae");
			this.okButton.Name = "aae";
			this.okButton.Click += new System.EventHandler(this.OnOkClick);
			// panelDetail
			this.detailPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.detailPanel.BorderStyle = Border3DStyle.Adjust;
			this.detailPanel.Controls.Add(this.databaseListComboBox);
			this.detailPanel.Controls.Add(this.databaseListLabel);
			resources.ApplyResources(this.detailPanel, "aaf");
			this.detailPanel.Name = "aaf";
			// cbeDatabaseList
			resources.ApplyResources(this.databaseListComboBox, "aah");
			this.databaseListComboBox.Name = "aah";
			this.databaseListComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("aah.Properties.Buttons"))))});
			// ldlDatabaseList
			resources.ApplyResources(this.databaseListLabel, "aag");
			this.databaseListLabel.Name = "aag";
			// panelMessage
			resources.ApplyResources(this.messageLabel, "aai");
			this.messageLabel.Name = "aai";
			// panelOther
			this.otherPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.otherPanel.BorderStyle = Border3DStyle.Adjust;
			this.otherPanel.Controls.Add(this.detailPanel);
			resources.ApplyResources(this.otherPanel, "aaj");
			this.otherPanel.Name = "aaj";
			// defaultLookAndFeel1
			this.defaultLookAndFeel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.defaultLookAndFeel.LookAndFeel.UseWindowsXPTheme = true;
			// DbConnForm
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.otherPanel);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.headerTitlePanel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "aah";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.TopMost = true;
			this.headerTitlePanel.ResumeLayout(false);
			this.detailPanel.ResumeLayout(false);
			this.detailPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.databaseListComboBox.Properties).EndInit();
			this.otherPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Runs after the resource caption is applied, so it prefixes it; for example "Payroll"
			// and "Select" give "Payroll - Select".
			this.Text = Rules.SysConfig.Value.SystemName + " - " + this.Text;
			this.Icon = Rules.SysConfig.Value.SystemIcon;
		}

		/// <summary>
		/// Each availableDb element is a string[]: [0] is the name that is shown and matched, and
		/// [1] is the item value. Display titles are numbered from 1, so the second element shows
		/// as "2. " plus its name.
		/// </summary>
		public void SetAvailableDb(string currentDb, System.Collections.ArrayList availableDb)
		{
			this.databaseListComboBox.Properties.Items.Clear();
			int index;
			for (index = 0; index < availableDb.Count; index++)
			{
				// The "as" cast gives null for any element that isn't a string[], and the next
				// line then throws.
				string[] info = availableDb[index] as string[];
				string databaseTitle = (index + 1).ToString() + ". " + info[0];
				int newIndex = this.databaseListComboBox.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(databaseTitle, info[1]));
				// A match needs "Database=name;" anywhere inside currentDb, including at the very
				// start; only the first match is kept.
				if (currentDb.IndexOf("Database=" + info[0] + ";") >= 0 && currentDbIndex == -1)
				{
					currentDbIndex = newIndex;
				}
			}

			// Reached when no listed name matched, so the current database is added as item 0,
			// with the whole currentDb as its value.
			if (currentDbIndex == -1)
			{
				int startPos = currentDb.IndexOf("Database=");
				// Both the search start and the later += 9 skip "Database=" (9 characters), so the
				// extracted title begins at the database name.
				int endPos = (startPos >= 0) ? currentDb.IndexOf(";", startPos + 9) : -1;
				startPos += 9;

				// Also false when "Database=" is missing: startPos becomes 8 and endPos stays -1,
				// and then nothing is inserted and the selection stays -1.
				if (startPos < endPos)
				{
					// For "Server=x;Database=Acct;User=y", "Database=" is found at 9 and the
					// search for ';' starts at 18, finding it at 22. startPos becomes 18, so the
					// title is "Acct".
					string databaseTitle = currentDb.Substring(startPos, endPos - startPos);
					// Inserting at 0 shifts the listed items down by one. That is harmless,
					// because currentDbIndex is only set here when nothing matched.
					this.databaseListComboBox.Properties.Items.Insert(0, new DevExpress.XtraEditors.Controls.ImageComboBoxItem(databaseTitle, currentDb));
					currentDbIndex = 0;
				}
			}

			// A value of -1 leaves the combo box with no selection.
			this.databaseListComboBox.SelectedIndex = currentDbIndex;
		}

		/// <summary>
		/// Returns null when nothing is selected or the current database is still selected;
		/// otherwise it returns the selected item's value as text.
		/// </summary>
		public string GetSelectedDb()
		{
			if (this.databaseListComboBox.SelectedIndex == -1)
			{
				return null;
			}
			if (this.databaseListComboBox.SelectedIndex == currentDbIndex)
			{
				return null;
			}
			return this.databaseListComboBox.Properties.Items[this.databaseListComboBox.SelectedIndex].Value.ToString();
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Yes;
		}

		private void OnCancelClick(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.No;
		}

		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			// Enter and Escape are caught before the focused control sees them, so they answer the
			// dialog even from the combo box. Returning true marks the key as handled.
			if (keyData == Keys.Return)
			{
				base.DialogResult = DialogResult.Yes;
			}
			else if (keyData == Keys.Escape)
			{
				base.DialogResult = DialogResult.No;
			}
			else
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}
			return true;
		}
	}
}
