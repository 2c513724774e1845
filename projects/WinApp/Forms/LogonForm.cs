using System;
using System.Windows.Forms;
using Caltevan.Windows.Forms;
using Pellavo.Data.Rules;

namespace WinApp.Forms
{
	/// <summary>
	/// Logon dialog. The dialog checks nothing itself: the owner logs the user on in its
	/// LogonAction handler (and changes the password in ChangePasswordAction) and reports the
	/// outcome through LogonEventArgs.Success. The dialog closes with Yes once the user is logged
	/// on, and with No after MaxAttempts failed attempts. A user still on the default password
	/// must choose a new one, where a password change is allowed.
	/// </summary>
	public partial class LogonForm : BaseForm
	{
		public delegate void LogonEventHandler(object sender, LogonEventArgs e);

		public delegate void ChangePasswordEventHandler(object sender, LogonEventArgs e);

		public event LogonEventHandler LogonAction;

		public event ChangePasswordEventHandler ChangePasswordAction;

		public const int MaxAttempts = 3;

		private int failedAttempts = 0;
		private bool loggedOn = false;
		private bool allowPasswordChange = true;
		private bool passwordChangeOnly = false;

		public LogonForm()
		{
			InitializeComponent();
			chkChangePassword.CheckedChanged += new EventHandler(OnChangePasswordChecked);
			txtNewPassword.TextChanged += new EventHandler(OnNewPasswordChanged);
			btnOk.Click += new EventHandler(OnOk);
			SetChangeFields(false);
		}

		/// <summary>The user name shown when the dialog opens, and the one that logged on.</summary>
		public string LastUser
		{
			get { return txtUser.Text.Trim(); }
			set { txtUser.Text = value ?? string.Empty; }
		}

		public bool AllowPasswordChange
		{
			get { return allowPasswordChange; }
			set
			{
				allowPasswordChange = value;
				chkChangePassword.Visible = value;
				if (!value) chkChangePassword.Checked = false;
			}
		}

		/// <summary>Only a new password is asked for, for the user who is logged on already.</summary>
		public bool PasswordChangeOnly
		{
			get { return passwordChangeOnly; }
			set
			{
				passwordChangeOnly = value;
				loggedOn = value;
				txtUser.ReadOnly = value;
				lblPassword.Visible = !value;
				txtPassword.Visible = !value;
				chkChangePassword.Checked = value;
				chkChangePassword.Enabled = !value;
			}
		}

		public override void ShowMessage(PanelMessageType type, string text, string info)
		{
			base.ShowMessage(msgLabel, infoLabel, type, text, info, Text);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			if (passwordChangeOnly) txtNewPassword.Focus();
			else if (txtUser.Text.Length > 0) txtPassword.Focus();
			else txtUser.Focus();
		}

		private void OnOk(object sender, EventArgs e)
		{
			ShowMessage();
			if (!loggedOn && !TryLogon()) return;
			if (chkChangePassword.Checked && !TryChangePassword()) return;
			DialogResult = DialogResult.Yes;
		}

		private bool TryLogon()
		{
			LogonEventArgs args = new LogonEventArgs(LastUser, txtPassword.Text);
			LogonEventHandler handler = LogonAction;
			if (handler != null) handler(this, args);
			if (!args.Success)
			{
				failedAttempts++;
				txtPassword.Text = string.Empty;
				txtPassword.Focus();
				if (failedAttempts >= MaxAttempts)
				{
					ShowMessage(PanelMessageType.Error, Strings.AUTATTEMPTMSG);
					DialogResult = DialogResult.No;
				}
				else
				{
					ShowMessage(PanelMessageType.Error, Strings.AUTATTEMPTERROR);
				}
				return false;
			}
			loggedOn = true;
			txtUser.ReadOnly = true;
			txtPassword.ReadOnly = true;
			// The default password has to be replaced before the program can be used.
			if (allowPasswordChange && !chkChangePassword.Checked && txtPassword.Text.ToLower().Contains(Constants.AUT_DEFPWD))
			{
				chkChangePassword.Checked = true;
				chkChangePassword.Enabled = false;
				ShowMessage(PanelMessageType.Warning, Strings.AUTDEFPWDMSG);
				txtNewPassword.Focus();
				return false;
			}
			return true;
		}

		private bool TryChangePassword()
		{
			string password = txtNewPassword.Text;
			if (password.Length < Constants.AUT_MINPWD || password.Length > Constants.AUT_MAXPWD)
			{
				ShowMessage(PanelMessageType.Warning, Strings.AUTPWDLENGTHFormat(Constants.AUT_MINPWD, Constants.AUT_MAXPWD));
				return false;
			}
			if (password != txtConfirmPassword.Text)
			{
				ShowMessage(PanelMessageType.Warning, Strings.AUTNOTPWDCONFIRM);
				return false;
			}
			LogonEventArgs args = new LogonEventArgs(LastUser, password);
			if (Password.IsValid(password))
			{
				ChangePasswordEventHandler handler = ChangePasswordAction;
				if (handler != null) handler(this, args);
			}
			if (!args.Success)
			{
				ShowMessage(PanelMessageType.Warning, Strings.AUTINVNEWPWD);
				return false;
			}
			return true;
		}

		private void OnChangePasswordChecked(object sender, EventArgs e)
		{
			SetChangeFields(chkChangePassword.Checked);
		}

		private void SetChangeFields(bool visible)
		{
			lblNewPassword.Visible = visible;
			txtNewPassword.Visible = visible;
			lblConfirmPassword.Visible = visible;
			txtConfirmPassword.Visible = visible;
			lblStrength.Visible = visible;
		}

		private void OnNewPasswordChanged(object sender, EventArgs e)
		{
			switch (Password.Strength(txtNewPassword.Text))
			{
				case PwdStrength.Strong:
					lblStrength.Text = Strings.AUTMAXSTRENGTH;
					break;
				case PwdStrength.Medium:
					lblStrength.Text = Strings.AUTMEDSTRENGTH;
					break;
				case PwdStrength.Low:
					lblStrength.Text = Strings.AUTMINSTRENGTH;
					break;
				default:
					lblStrength.Text = string.Empty;
					break;
			}
		}
	}
}
