using System;
using System.Drawing;
using System.Windows.Forms;

using Caltevan.Windows.Forms;

using Pellavo.Data.Rules;

/// <summary>
/// The program and system information: database server, licence, user limit and the database's
/// system information. The main window keeps one in its client area while no screen is open
/// (mode 0); Help > System information shows another as a dialog with an OK button (mode 1).
/// </summary>
internal sealed class StartupInfoForm : BaseForm
{
	private HeaderPanel headerPanel;
	private Label titleLabel;
	private Label serverCaption;
	private Label serverLabel;
	private Label licenceCaption;
	private Label licenceLabel;
	private Label userLimitCaption;
	private Label userLimitLabel;
	private Label sysInfoCaption;
	private TextBox sysInfoText;
	private Button okButton;

	public StartupInfoForm()
	{
		InitializeComponent();

		this.titleLabel.Text = SysConfig.Value.SystemName;
		this.Text = SysConfig.Value.SystemTitle;
	}

	// Database server
	public void SetServer(string server)
	{
		this.serverLabel.Text = server;
	}

	// Licence information
	public void SetLicence(string licence)
	{
		this.licenceLabel.Text = licence;
	}

	// User limit
	public void SetUserLimit(string userLimit)
	{
		this.userLimitLabel.Text = userLimit;
	}

	// System information of the database
	public void SetSysInfo(string sysInfo)
	{
		this.sysInfoText.Text = sysInfo;
	}

	// Display mode: 0 = inside the main window's client area, 1 = dialog with an OK button.
	public void SetDisplayMode(int mode)
	{
		bool dialog = mode == 1;

		this.okButton.Visible = dialog;
		this.FormBorderStyle = dialog ? FormBorderStyle.FixedDialog : FormBorderStyle.None;
	}

	private void InitializeComponent()
	{
		this.headerPanel = new HeaderPanel();
		this.titleLabel = new Label();
		this.serverCaption = new Label();
		this.serverLabel = new Label();
		this.licenceCaption = new Label();
		this.licenceLabel = new Label();
		this.userLimitCaption = new Label();
		this.userLimitLabel = new Label();
		this.sysInfoCaption = new Label();
		this.sysInfoText = new TextBox();
		this.okButton = new Button();
		this.headerPanel.SuspendLayout();
		this.SuspendLayout();

		this.headerPanel.BackColor = Color.FromArgb(231, 238, 166);
		this.headerPanel.BackColor2 = Color.FromArgb(111, 163, 127);
		this.headerPanel.BackColorLight = false;
		this.headerPanel.BackColorLight2 = false;
		this.headerPanel.GradientDirection = 90;
		this.headerPanel.Controls.Add(this.titleLabel);
		this.headerPanel.Dock = DockStyle.Top;
		this.headerPanel.Height = 48;

		this.titleLabel.BackColor = Color.Transparent;
		this.titleLabel.Dock = DockStyle.Fill;
		this.titleLabel.Font = new Font("Tahoma", 12f, FontStyle.Bold);
		this.titleLabel.Padding = new Padding(12, 0, 0, 0);
		this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;

		SetRow(this.serverCaption, this.serverLabel, "Database server", 64);
		SetRow(this.licenceCaption, this.licenceLabel, "Licence", 88);
		SetRow(this.userLimitCaption, this.userLimitLabel, "Users", 112);

		this.sysInfoCaption.AutoSize = true;
		this.sysInfoCaption.Location = new Point(12, 136);
		this.sysInfoCaption.Text = "System information";

		this.sysInfoText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.sysInfoText.BackColor = SystemColors.Window;
		this.sysInfoText.Location = new Point(150, 136);
		this.sysInfoText.Multiline = true;
		this.sysInfoText.ReadOnly = true;
		this.sysInfoText.ScrollBars = ScrollBars.Vertical;
		this.sysInfoText.Size = new Size(318, 120);

		this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.okButton.DialogResult = DialogResult.OK;
		this.okButton.Location = new Point(393, 266);
		this.okButton.Size = new Size(75, 23);
		this.okButton.Text = "OK";
		this.okButton.Visible = false;

		this.AcceptButton = this.okButton;
		this.CancelButton = this.okButton;
		this.BackColor = SystemColors.Window;
		this.ClientSize = new Size(480, 300);
		this.Controls.Add(this.okButton);
		this.Controls.Add(this.sysInfoText);
		this.Controls.Add(this.sysInfoCaption);
		this.Controls.Add(this.userLimitLabel);
		this.Controls.Add(this.userLimitCaption);
		this.Controls.Add(this.licenceLabel);
		this.Controls.Add(this.licenceCaption);
		this.Controls.Add(this.serverLabel);
		this.Controls.Add(this.serverCaption);
		this.Controls.Add(this.headerPanel);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.ShowInTaskbar = false;
		this.headerPanel.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private static void SetRow(Label caption, Label value, string text, int top)
	{
		caption.AutoSize = true;
		caption.Location = new Point(12, top);
		caption.Text = text;

		value.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		value.AutoEllipsis = true;
		value.Location = new Point(150, top);
		value.Size = new Size(318, 20);
	}
}
