using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;


namespace Caltevan.Windows.Forms
{
	/// <summary>
	/// This class to handle Single instance of an application.
	/// </summary>
	[Obsolete("Use SingletonApplication class",true)]
	public sealed class Interaction
	{
		#region Members

		/// <summary>
		/// Only IsAppRunning and AppActivate use these imports; the whole class fails to compile
		/// when referenced.
		/// </summary>
		[DllImport("User32", EntryPoint = "SetForegroundWindow")]
		private static extern int SetForegroundWindow(IntPtr hwnd);

		[DllImport("User32.DLL", EntryPoint = "ShowWindow")]
		private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

		[DllImport("User32.Dll", EntryPoint = "GetWindowText")]
		private static extern void GetWindowText(IntPtr h, StringBuilder s, int nMaxCount);

		//SW_SHOw Const
		private const int SW_SHOW = 5;
		//Restore Const
		private const int SW_RESTORE = 9;

		#endregion Members

		#region Constructor   

        /// <summary>
        /// This class to handle Single instance of an application.
        /// </summary>
        private Interaction()
        {
        }

        #endregion
		
		/// <summary>
		/// Counts processes with the same name, so another program sharing that name also counts as
		/// a running instance; any failure reads as not running.
		/// </summary>
		public static bool IsAppRunning(bool activate)
		{
			try
			{
				//Get a collection of process that are running for that instance
				Process[] allInstance = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
				//check it is 1 instance only running

				if (allInstance.Length > 1)
				{
					//activate ourself.
					if (activate)
					{
						int currentId = Process.GetCurrentProcess().Id;
						foreach (Process other in allInstance)
						{
							if (other.Id != currentId && other.MainWindowHandle != IntPtr.Zero)
							{
								Activate(other.MainWindowHandle);
								break;
							}
						}
					}
					//exit the instance .
					return true;
				
				}
				return false;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// The window is restored first so a minimised one becomes visible before it takes the
		/// foreground.
		/// </summary>
		private static void Activate(IntPtr MainWindowHandle)
		{
			ShowWindow(MainWindowHandle, SW_RESTORE);
			//bring the Main form to the fore
			SetForegroundWindow(MainWindowHandle);
		}

		public static void AppActivate(int ProcessID)
		{
			Process app = Process.GetProcessById(ProcessID);
			if (app != null)
				Activate(	app.MainWindowHandle);
		}

		public static void AppActivate(string title)
		{
			AppActivate(title, false);
		}

		/// <summary>
		/// Matches by substring anywhere in a caption; an empty title matches every window that has
		/// a caption.
		/// </summary>
		public static void AppActivate(string Title, bool AllMatchingWindows)
		{
			IntPtr Handle = IntPtr.Zero;
			foreach (Process p in Process.GetProcesses())
			{
				Handle = p.MainWindowHandle;
				if (Handle != IntPtr.Zero)
				{
					string Caption = string.Empty;
					StringBuilder str = new StringBuilder(256);
					// Captions longer than the 256-character buffer are cut off before the match.
					str.Length = 256;
                    GetWindowText(Handle, str, str.Length);
					Caption = str.ToString();

					if (Caption.Length > 0)
					{
						if (Caption.IndexOf(Title) >= 0)
						{
							Activate(Handle);
							if (!AllMatchingWindows)
								break;
						}
					}

				}
			}//end for
		}//end method
	}
}
