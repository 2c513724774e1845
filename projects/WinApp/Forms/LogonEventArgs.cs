/*
 * Carries a logon attempt's user id and password, fixed when it is created, to event handlers.
 * Success starts false; handlers set it to report the result back to the raiser.
 */
using System;
using System.Diagnostics;

namespace WinApp.Forms
{
	public class LogonEventArgs : EventArgs
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string userId;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string password;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool success;

		public LogonEventArgs(string userid, string pwd)
		{
			UserId = userid;
			Password = pwd;
			Success = false;
		}

		public string UserId
		{
			get
			{
				return userId;
			}
			private set
			{
				userId = value;
			}
		}

		public string Password
		{
			get
			{
				return password;
			}
			private set
			{
				password = value;
			}
		}

		public bool Success
		{
			get
			{
				return success;
			}
			set
			{
				this.success = value;
			}
		}
	}
}
