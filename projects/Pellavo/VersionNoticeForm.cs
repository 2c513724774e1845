using System;
using System.Drawing;
using System.Windows.Forms;

using Caltevan.Windows.Forms;

using Pellavo.Data.Rules;

/// <summary>
/// Shown once on the first start of a new program version: the version now installed, as a
/// first installation when no version had been recorded before.
/// </summary>
internal sealed class VersionNoticeForm : BaseForm
{
	private Label noticeLabel;
	private Button okButton;

	public VersionNoticeForm()
	{
		InitializeComponent();

		this.Text = SysConfig.Value.SystemName;
	}

	// firstStart: no program version had been recorded in the options.
	public void SetVersionText(bool firstStart)
	{
		this.noticeLabel.Text = string.Format(firstStart ? "Version {0} is installed." : "The program has been updated to version {0}.",
			Application.ProductVersion);
	}

	private void InitializeComponent()
	{
		this.noticeLabel = new Label();
		this.okButton = new Button();
		this.SuspendLayout();

		this.noticeLabel.Location = new Point(12, 12);
		this.noticeLabel.Size = new Size(336, 40);

		this.okButton.DialogResult = DialogResult.OK;
		this.okButton.Location = new Point(273, 60);
		this.okButton.Size = new Size(75, 23);
		this.okButton.Text = "OK";

		this.AcceptButton = this.okButton;
		this.CancelButton = this.okButton;
		this.ClientSize = new Size(360, 95);
		this.Controls.Add(this.okButton);
		this.Controls.Add(this.noticeLabel);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.ShowInTaskbar = false;
		this.ResumeLayout(false);
	}
}
