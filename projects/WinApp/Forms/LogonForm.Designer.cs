using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Caltevan.Windows.Forms;

namespace WinApp.Forms
{
	partial class LogonForm
	{
		private IContainer components = null;
		private HeaderPanel headerPanel;
		private Label headerLabel;
		private Label lblUser;
		private TextBox txtUser;
		private Label lblPassword;
		private TextBox txtPassword;
		private CheckBox chkChangePassword;
		private Label lblNewPassword;
		private TextBox txtNewPassword;
		private Label lblConfirmPassword;
		private TextBox txtConfirmPassword;
		private Label lblStrength;
		private Button btnOk;
		private Button btnCancel;
		private StatusStrip statusStrip;
		private ToolStripStatusLabel msgLabel;
		private ToolStripStatusLabel infoLabel;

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
			this.headerPanel = new HeaderPanel();
			this.headerLabel = new Label();
			this.lblUser = new Label();
			this.txtUser = new TextBox();
			this.lblPassword = new Label();
			this.txtPassword = new TextBox();
			this.chkChangePassword = new CheckBox();
			this.lblNewPassword = new Label();
			this.txtNewPassword = new TextBox();
			this.lblConfirmPassword = new Label();
			this.txtConfirmPassword = new TextBox();
			this.lblStrength = new Label();
			this.btnOk = new Button();
			this.btnCancel = new Button();
			this.statusStrip = new StatusStrip();
			this.msgLabel = new ToolStripStatusLabel();
			this.infoLabel = new ToolStripStatusLabel();
			this.headerPanel.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = Color.White;
			this.headerPanel.BackColor2 = Color.LightSteelBlue;
			this.headerPanel.BorderStyle = Border3DStyle.Etched;
			this.headerPanel.BorderSide = Border3DSide.Bottom;
			this.headerPanel.Controls.Add(this.headerLabel);
			this.headerPanel.Dock = DockStyle.Top;
			this.headerPanel.GradientDirection = 0;
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new Size(340, 40);
			// 
			// headerLabel
			// 
			this.headerLabel.BackColor = Color.Transparent;
			this.headerLabel.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
			this.headerLabel.Location = new Point(12, 10);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new Size(316, 20);
			this.headerLabel.Text = "Logon";
			// 
			// lblUser
			// 
			this.lblUser.Location = new Point(12, 55);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new Size(120, 20);
			this.lblUser.Text = "User";
			// 
			// txtUser
			// 
			this.txtUser.Location = new Point(140, 52);
			this.txtUser.MaxLength = 50;
			this.txtUser.Name = "txtUser";
			this.txtUser.Size = new Size(188, 21);
			this.txtUser.TabIndex = 0;
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new Point(12, 82);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new Size(120, 20);
			this.lblPassword.Text = "Password";
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new Point(140, 79);
			this.txtPassword.MaxLength = 32;
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Size = new Size(188, 21);
			this.txtPassword.TabIndex = 1;
			this.txtPassword.UseSystemPasswordChar = true;
			// 
			// chkChangePassword
			// 
			this.chkChangePassword.Location = new Point(140, 106);
			this.chkChangePassword.Name = "chkChangePassword";
			this.chkChangePassword.Size = new Size(188, 20);
			this.chkChangePassword.TabIndex = 2;
			this.chkChangePassword.Text = Strings.AUTCHANGEPWD;
			// 
			// lblNewPassword
			// 
			this.lblNewPassword.Location = new Point(12, 135);
			this.lblNewPassword.Name = "lblNewPassword";
			this.lblNewPassword.Size = new Size(120, 20);
			this.lblNewPassword.Text = "New password";
			// 
			// txtNewPassword
			// 
			this.txtNewPassword.Location = new Point(140, 132);
			this.txtNewPassword.MaxLength = 32;
			this.txtNewPassword.Name = "txtNewPassword";
			this.txtNewPassword.Size = new Size(188, 21);
			this.txtNewPassword.TabIndex = 3;
			this.txtNewPassword.UseSystemPasswordChar = true;
			// 
			// lblConfirmPassword
			// 
			this.lblConfirmPassword.Location = new Point(12, 162);
			this.lblConfirmPassword.Name = "lblConfirmPassword";
			this.lblConfirmPassword.Size = new Size(120, 20);
			this.lblConfirmPassword.Text = "Confirm password";
			// 
			// txtConfirmPassword
			// 
			this.txtConfirmPassword.Location = new Point(140, 159);
			this.txtConfirmPassword.MaxLength = 32;
			this.txtConfirmPassword.Name = "txtConfirmPassword";
			this.txtConfirmPassword.Size = new Size(188, 21);
			this.txtConfirmPassword.TabIndex = 4;
			this.txtConfirmPassword.UseSystemPasswordChar = true;
			// 
			// lblStrength
			// 
			this.lblStrength.Location = new Point(140, 184);
			this.lblStrength.Name = "lblStrength";
			this.lblStrength.Size = new Size(188, 16);
			// 
			// btnOk
			// 
			this.btnOk.Location = new Point(172, 208);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(75, 23);
			this.btnOk.TabIndex = 5;
			this.btnOk.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(253, 208);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new ToolStripItem[] { this.msgLabel, this.infoLabel });
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.SizingGrip = false;
			// 
			// msgLabel
			// 
			this.msgLabel.Name = "msgLabel";
			this.msgLabel.Spring = true;
			this.msgLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// infoLabel
			// 
			this.infoLabel.Name = "infoLabel";
			// 
			// LogonForm
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(340, 264);
			this.Controls.Add(this.lblUser);
			this.Controls.Add(this.txtUser);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.chkChangePassword);
			this.Controls.Add(this.lblNewPassword);
			this.Controls.Add(this.txtNewPassword);
			this.Controls.Add(this.lblConfirmPassword);
			this.Controls.Add(this.txtConfirmPassword);
			this.Controls.Add(this.lblStrength);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.headerPanel);
			this.Controls.Add(this.statusStrip);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LogonForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Logon";
			this.headerPanel.ResumeLayout(false);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
