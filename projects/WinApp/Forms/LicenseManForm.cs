/*
 * Dialog in which the user picks a .lic file that is checked at once through LicenseMan. OK is
 * enabled only after a file passes, and OK closes with Yes. Cancel or Escape close with No. Before
 * ShowDialog the caller can preset messages with InfoMessage and StatusMessage, and after a Yes it
 * reads the file contents from LicenseData.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Security.Permissions;
using Caltevan.Windows.Forms;
using Caltevan.Common;
using Pellavo.Data.Rules;

namespace WinApp.Forms
{
    public partial class LicenseManForm : BaseForm
    {
        /// <summary>
        /// These fields hold the result of the most recent file check. strData keeps the file text
        /// even when that check failed.
        /// </summary>
        private bool isValid;
        private string strData = string.Empty;
        private string fn = string.Empty;
        private string msg = string.Empty;
        private string info = string.Empty;

        public LicenseManForm()
        {
            InitializeComponent();
            Utility.ScaleEditorButton(this);

            fileEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(fileEditButtonClick);
            okButton.Click += new EventHandler(okButtonClick);
            cancelButton.Click += new EventHandler(cancelButtonClick);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // OK starts disabled so the dialog cannot return Yes before a file has passed the
            // check.
            okButton.Enabled = false;
        }

        private void fileEditButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            Open();
        }

        #region Methods

        /// <summary>
        /// If the file dialog is cancelled, nothing changes. Otherwise OK is disabled before the
        /// new check, so a valid earlier file cannot be confirmed while a different one is shown.
        /// </summary>
        private void Open()
        {
            ShowMessage();
            using (OpenFileDialog fileDlg = new OpenFileDialog())
            {
                fileDlg.Filter = "Lisans Dosyaları|*.lic";
                fileDlg.RestoreDirectory = true;
                if (fileDlg.ShowDialog(this) != DialogResult.OK)
                    return;

                fn = fileDlg.FileName;
                fileEdit.EditValue = fn;
                // DoEvents lets the editor repaint with the chosen path before the blocking read
                // and check.
                Application.DoEvents();
            }
            Cursor.Current = Cursors.WaitCursor;
            licInfoMemoEdit.Text = string.Empty;
            okButton.Enabled = false;

            ProgLicense license = new ProgLicense();
            // Only the exact Environment.NewLine sequence is removed, so the data is compared and
            // stored as a single line.
            strData = File.ReadAllText(fn, System.Text.Encoding.UTF8).Replace(Environment.NewLine, string.Empty);
            DateTime licenseDate = LicenseMan.GetLicenseDate(DbSysConfig.GetLicenseContent(DbConfig.DbSettings), strData);
            // A fresh ProgLicense is loaded here so InfoEx can list the file's details below even
            // when the check fails.
            isValid = LicenseMan.IsValid(license, strData, licenseDate, Application.ProductName, Application.ProductVersion, out msg, out info);
            if (isValid)
            {
                okButton.Enabled = true;
                ShowMessage(PanelMessageType.Info, Strings.LICOK);
            }
            else
            {
                ShowMessage(PanelMessageType.Warning, msg);
            }
            licInfoMemoEdit.Text = LicenseMan.InfoEx(license, licenseDate);
            Cursor.Current = Cursors.Default;
        }

        public string LicenseData { get { return strData; } }

        public void StatusMessage(string message)
        {
            if (message.Length > 0)
                ShowMessage(PanelMessageType.Warning, message);
        }

        /// <summary>
        /// Replaces the memo text; a later Open overwrites it with the file's details.
        /// </summary>
        public void InfoMessage(string message)
        {
            if (message.Length > 0)
                licInfoMemoEdit.Text = message;
        }

        private void okButtonClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
        }

		private void cancelButtonClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.No;
		}

        /// <summary>
        /// Escape closes with No and returns true to mark the key handled; other keys go to the
        /// base handling.
        /// </summary>
        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
                DialogResult = DialogResult.No;
            else
                return base.ProcessCmdKey(ref msg, keyData);
            return true;
        }

        /// <summary>
        /// Sends every message to this form's status strip labels.
        /// </summary>
        public override void ShowMessage(PanelMessageType type, string text, string info)
        {
            base.ShowMessage(msgLabel, progressBorder, type, text, info, Strings.SYSTEMERROR);
        }
        #endregion
	}
}
