/*
 * Lets the user pick a script file, then either run it against the database or save an encrypted
 * copy. OpenScriptFile reads the file, parses it as XML into scriptDocument and keeps the text in
 * scriptText. A .dat file is decrypted first, its sprocMain body is shown and OK is enabled. A
 * .sql file is shown as is, and Save is offered only when it has a sprocMain body. RunScript
 * passes scriptDocument with DbConfig.DbSettings to DbUpgrade.DatabaseScript, and
 * SaveEncryptedScript writes the encrypted text beside the source as .dat. Results and errors go
 * to the status strip through the ShowMessage override.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Caltevan.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Pellavo.Data.Rules;
using Rules = Pellavo.Data.Rules;

namespace WinApp.Forms
{
	public class DbScriptForm : BaseForm
	{
		/// <summary>
		/// Parsed script from the last successful open. It is null before and after any failed or
		/// cancelled open, which makes RunScript and SaveEncryptedScript return early.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XmlDocument scriptDocument;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IContainer components;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private StatusStrip statusStrip;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ToolStripStatusLabel statusSystemLabel;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ToolStripStatusLabel statusMessageLabel;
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
		private ButtonEdit fileButtonEdit;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Label fileLabel;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private MemoEdit scriptMemoEdit;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Button saveButton;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string filePath = string.Empty;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string fileExtension = string.Empty;
		/// <summary>
		/// Raw text of the last file read, already decrypted for .dat files.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string scriptText = string.Empty;

		public DbScriptForm()
		{
			InitializeComponent();
			Utility.ScaleEditorButton(this);
			fileButtonEdit.ButtonClick += new ButtonPressedEventHandler(this.OnFileButtonClick);
			okButton.Click += new System.EventHandler(this.OnOkClick);
			saveButton.Click += new System.EventHandler(this.OnSaveClick);
			cancelButton.Click += new System.EventHandler(this.OnCancelClick);
		}

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			// Only an opened .dat file enables OK, and only a .sql file with a body shows Save.
			okButton.Enabled = false;
			saveButton.Visible = false;
		}

		private void OpenScriptFile()
		{
			base.ShowMessage();
			// Resets the form before the dialog and disables Cancel while opening; the early
			// return and the later finally both enable Cancel again.
			scriptMemoEdit.Text = string.Empty;
			okButton.Enabled = false;
			saveButton.Visible = false;
			saveButton.Enabled = false;
			cancelButton.Enabled = false;
			scriptDocument = null;

			OpenFileDialog openFileDialog = new OpenFileDialog();
			try
			{
				openFileDialog.Filter = "SQL Script (*.dat;*.sql)|*.dat;*.sql";
				openFileDialog.RestoreDirectory = true;
				if (openFileDialog.ShowDialog(this) != DialogResult.OK)
				{
					cancelButton.Enabled = true;
					return;
				}
				filePath = openFileDialog.FileName;
				fileButtonEdit.EditValue = filePath;
				FileInfo fileInfo = new FileInfo(filePath);
				// For "C:\s\proc.SQL" this gives "SQL", which the checks below compare
				// case-insensitively.
				fileExtension = fileInfo.Extension.TrimStart('.');
				Application.DoEvents();
			}
			finally
			{
				openFileDialog.Dispose();
			}

			Cursor.Current = Cursors.WaitCursor;
			try
			{
				if (fileExtension.Equals("dat", StringComparison.OrdinalIgnoreCase))
				{
					scriptText = ReadScriptFile(filePath, true);
					scriptDocument = LoadXmlDocument(scriptText);
					string strBody = DbUpgrade.GetXmlSetting(scriptDocument, "sprocMain", "body");
					// Replace is case-sensitive and acts anywhere in the body: "CREATE PROCEDURE
					// dbo.p" becomes " ALTER dbo.p".
					strBody = strBody.Replace("CREATE", string.Empty);
					strBody = strBody.Replace("ALTER", string.Empty);
					strBody = strBody.Replace("PROCEDURE", "ALTER");
					scriptMemoEdit.Text = strBody;
					okButton.Enabled = true;
				}
				else if (fileExtension.Equals("sql", StringComparison.OrdinalIgnoreCase))
				{
					scriptText = ReadScriptFile(filePath, false);
					scriptDocument = LoadXmlDocument(scriptText);
					// A .sql file must still parse as XML and have a non-empty sprocMain body
					// before Save appears; otherwise its text is shown with an error.
					if (DbUpgrade.GetXmlSetting(scriptDocument, "sprocMain", "body").Length > 0)
					{
						saveButton.Visible = true;
						saveButton.Enabled = true;
					}
					else
					{
						base.ShowMessage(PanelMessageType.Error, Strings.FILEINVALID);
					}
					scriptMemoEdit.Text = scriptText;
				}
				else
				{
					// Reached when the chosen file has neither extension; the path is cleared and
					// nothing is loaded.
					filePath = string.Empty;
					fileExtension = string.Empty;
					base.ShowMessage(PanelMessageType.Error, Strings.FILEINVALID);
				}
				return;
			}
			catch (Exception ex)
			{
				// A read, decrypt or XML error leaves scriptDocument null, and the exception text
				// is passed as message detail.
				scriptDocument = null;
				ShowMessage(PanelMessageType.Error, Strings.FILEINVALID, ex.ToString());
				return;
			}
			finally
			{
				cancelButton.Enabled = true;
				Cursor.Current = Cursors.Default;
			}
		}

		private void RunScript()
		{
			try
			{
				if (scriptDocument == null || scriptText.Length == 0)
				{
					return;
				}

				// OK stays disabled after a run, whether it succeeds or fails; only Cancel is
				// enabled again in finally, so the script needs a new open to run again.
				okButton.Enabled = false;
				cancelButton.Enabled = false;
				Application.DoEvents();
				base.ShowMessage(PanelMessageType.Warning, Strings.UPDATEWAIT);
				Cursor.Current = Cursors.WaitCursor;
				// Runs on the UI thread, so the form does not respond until this returns.
				DbUpgrade.DatabaseScript(DbConfig.DbSettings, scriptDocument);
				base.ShowMessage(PanelMessageType.Info, Strings.SCRIPTOK);
				return;
			}
			catch (Exception ex)
			{
				ShowMessage(PanelMessageType.Error, Strings.SCRIPTERROR, ex.ToString());
				return;
			}
			finally
			{
				cancelButton.Enabled = true;
				Cursor.Current = Cursors.Default;
			}
		}

		private void SaveEncryptedScript()
		{
			try
			{
				if (scriptDocument == null || scriptText.Length == 0)
				{
					return;
				}
				// Encrypts the plain text; Save is only offered after a .sql open.
				string str = ScriptCrypt.Encrypt(scriptText);
				// "C:\s\proc.sql" is written to "C:\s\proc.dat", overwriting any existing file of
				// that name.
				File.WriteAllText(Path.ChangeExtension(filePath, "dat"), str);
				saveButton.Enabled = false;
				base.ShowMessage(PanelMessageType.Info, Strings.FILESAVED);
			}
			catch (Exception ex)
			{
				ShowMessage(PanelMessageType.Error, Strings.FILEINVALID, ex.ToString());
			}
		}

		private static string ReadScriptFile(string path, bool encrypted)
		{
			string strFile = string.Empty;
			// StreamReader picks the encoding from a byte-order mark, defaulting to UTF-8.
			using (StreamReader sr = new StreamReader(path))
			{
				strFile = sr.ReadToEnd();
			}
			if (encrypted)
			{
				strFile = ScriptCrypt.Decrypt(strFile);
			}
			return strFile;
		}

		private static XmlDocument LoadXmlDocument(string xmlString)
		{
			XmlDocument document = new XmlDocument();
			// A null resolver keeps the parser from fetching external DTDs or entities named in
			// the script.
			document.XmlResolver = null;
			document.LoadXml(xmlString);
			return document;
		}

		private void OnFileButtonClick(object sender, ButtonPressedEventArgs e)
		{
			OpenScriptFile();
		}

		private void OnOkClick(object sender, System.EventArgs e)
		{
			RunScript();
		}

		private void OnSaveClick(object sender, System.EventArgs e)
		{
			SaveEncryptedScript();
		}

		private void OnCancelClick(object sender, System.EventArgs e)
		{
			base.DialogResult = DialogResult.No;
		}

		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			// Only Escape is caught here; Enter goes on to normal processing.
			if (keyData == Keys.Escape)
			{
				base.DialogResult = DialogResult.No;
			}
			else
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}
			return true;
		}

		public override void ShowMessage(PanelMessageType type, string text, string info)
		{
			// Routes three-argument messages to the two status strip labels.
			base.ShowMessage(statusSystemLabel, statusMessageLabel, type, text, info, Strings.SYSTEMERROR);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WinApp.Forms.DbScriptForm));
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.statusSystemLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusMessageLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.headerTitlePanel = new Caltevan.Windows.Forms.HeaderPanel();
			this.titleLabel = new System.Windows.Forms.Label();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.detailPanel = new Caltevan.Windows.Forms.Panel();
			this.fileButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
			this.fileLabel = new System.Windows.Forms.Label();
			this.scriptMemoEdit = new DevExpress.XtraEditors.MemoEdit();
			this.saveButton = new System.Windows.Forms.Button();
			this.statusStrip.SuspendLayout();
			this.headerTitlePanel.SuspendLayout();
			this.detailPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.fileButtonEdit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.scriptMemoEdit.Properties).BeginInit();
			this.SuspendLayout();
			// stbStatusBar
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusSystemLabel,
            this.statusMessageLabel});
			resources.ApplyResources(this.statusStrip, "aau");
			this.statusStrip.Name = "aau";
			this.statusStrip.SizingGrip = false;
			// lblSteme
			this.statusSystemLabel.Name = "aav";
			resources.ApplyResources(this.statusSystemLabel, "aav");
			this.statusSystemLabel.Spring = true;
			// lblMessage
			resources.ApplyResources(this.statusMessageLabel, "aaw");
			this.statusMessageLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.statusMessageLabel.Name = "aaw";
			// headerTitlePanel
			this.headerTitlePanel.BackColor = System.Drawing.SystemColors.Window;
			this.headerTitlePanel.BackColor2 = System.Drawing.SystemColors.Window;
			this.headerTitlePanel.BorderStyle = Border3DStyle.Adjust;
			this.headerTitlePanel.Controls.Add(this.titleLabel);
			resources.ApplyResources(this.headerTitlePanel, "aax");
			this.headerTitlePanel.Name = "aax";
			// ldlTitle
			this.titleLabel.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.titleLabel, "aay");
			this.titleLabel.Name = "aay";
			// btnCancel
			resources.ApplyResources(this.cancelButton, "aaz");
			this.cancelButton.Name = "aaz";
			// btnOk
			resources.ApplyResources(this.okButton, "aba");
			this.okButton.Name = "aba";
			// panelDetail
			this.detailPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.detailPanel.BorderSide = Border3DSide.Bottom;
			this.detailPanel.BorderStyle = Border3DStyle.Adjust;
			this.detailPanel.Controls.Add(this.fileButtonEdit);
			this.detailPanel.Controls.Add(this.fileLabel);
			resources.ApplyResources(this.detailPanel, "abb");
			this.detailPanel.Name = "abb";
			// pcwFile
			resources.ApplyResources(this.fileButtonEdit, "abc");
			this.fileButtonEdit.Name = "abc";
			this.fileButtonEdit.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("abc.Properties.Appearance.BackColor")));
			this.fileButtonEdit.Properties.Appearance.Options.UseBackColor = true;
			this.fileButtonEdit.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("abc.Properties.AppearanceDisabled.BackColor")));
			this.fileButtonEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.fileButtonEdit.Properties.AppearanceFocused.BackColor = ((System.Drawing.Color)(resources.GetObject("abc.Properties.AppearanceFocused.BackColor")));
			this.fileButtonEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
			this.fileButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.fileButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// ldlFile
			resources.ApplyResources(this.fileLabel, "abd");
			this.fileLabel.Name = "abd";
			// rteScript
			this.scriptMemoEdit.AllowDrop = true;
			resources.ApplyResources(this.scriptMemoEdit, "abe");
			this.scriptMemoEdit.Name = "abe";
			this.scriptMemoEdit.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("abe.Properties.Appearance.BackColor")));
			this.scriptMemoEdit.Properties.Appearance.Options.UseBackColor = true;
			this.scriptMemoEdit.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("abe.Properties.AppearanceDisabled.BackColor")));
			this.scriptMemoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.scriptMemoEdit.Properties.AppearanceFocused.BackColor = ((System.Drawing.Color)(resources.GetObject("abe.Properties.AppearanceFocused.BackColor")));
			this.scriptMemoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
			this.scriptMemoEdit.Properties.ReadOnly = true;
			// btnSave
			resources.ApplyResources(this.saveButton, "abf");
			this.saveButton.Name = "abf";
			// DbScriptForm
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.scriptMemoEdit);
			this.Controls.Add(this.detailPanel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.headerTitlePanel);
			this.Controls.Add(this.statusStrip);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "aaz";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.headerTitlePanel.ResumeLayout(false);
			this.detailPanel.ResumeLayout(false);
			this.detailPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.fileButtonEdit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.scriptMemoEdit.Properties).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
