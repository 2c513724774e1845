using System;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Threading;
using System.Security;

namespace Caltevan.Windows.Forms
{
	/// <summary>
	/// This class to handle Single instance of an application.
	/// </summary>
#pragma warning disable 612
	[SecuritySafeCritical]
#pragma warning restore 612
	public sealed class SingletonApplication
	{
		#region Members

		private const int SW_RESTORE = 9;

		private static string addWindowTitle = string.Empty;
		private static Mutex mutex;
		#endregion Members


		#region Constructor   

        /// <summary>
        /// This class to handle Single instance of an application.
        /// </summary>
        private SingletonApplication()
        {
        }

        #endregion

        #region Native Methods

		[DllImport("user32.dll")]
		static extern Int32 ShowWindow(IntPtr hWnd, int nCmdShow);

		[DllImport("user32.dll")]
		static extern Int32 SetForegroundWindow(IntPtr hWnd);

		[DllImport("user32.dll")]
		static extern IntPtr GetForegroundWindow();

		[DllImport("user32.dll")]
		static extern UInt32 GetWindowThreadProcessId(IntPtr hWnd, IntPtr lpdwProcessId);

		[DllImport("user32.dll")]
		static extern Int32 IsIconic(IntPtr hWnd);

		[DllImport("user32.dll")]
		static extern bool AttachThreadInput(UInt32 idAttach, UInt32 idAttachTo, Boolean fAttach);

		[DllImport("kernel32.dll")]
		static extern UInt32 GetCurrentThreadId();
        #endregion

        #region Static Properties
        /// <summary>
        /// Gets or sets the text to concat with mainwindow title when searching.
        /// </summary>
        public static string AddWindowTitle
		{
			get {return addWindowTitle;}
			set {addWindowTitle = value;}
		}
        #endregion

        #region Public Methods
        /// <summary>
        /// Runs application instance if it does not yet exists else 
		///	switch the user to  instance that is already running.
        /// </summary>
        /// <param name="name">Instance name.</param>
        /// <param name="form">Form to run.</param>
        /// <param name="global">if <see langword="true"/> use the specified instance name agains all users.</param>
        /// <returns><see langword="true"/> if the form was run, <see langword="false"/> if another instance is running.</returns>
        public static bool Run(string name,Form form,bool global)
		{
			if ( InternalIsRunning(name,global) )
			{
				SwitchToCurrentInstance();
				return false;
			}
			Application.Run( form );
			return true;
		}

		/// <summary>
		/// Runs application instance if it does not yet exists else 
		///	switch the user to  instance that is already running.
		/// </summary>
		/// <param name="name">Instance name.</param>
		/// <param name="form">Form to run.</param>
		/// <returns><see langword="true"/> if the form was run, <see langword="false"/> if another instance is running.</returns>
		public static bool Run(string name, Form form)
        {
            return Run(name, form, false);
        }

		/// <summary>
		/// Runs application if an instance does not yet exists else 
		///	switch the application instance that is already running.
		/// </summary>
		/// <param name="form">The startup form.</param>
		/// <param name="global">if <see langword="true"/> use the specified instance name agains all users.</param>
		/// <returns><see langword="true"/> if the form was run, <see langword="false"/> if another instance is running.</returns>
		public static bool Run(Form form, bool global)
		{
			return Run(GetApplicationName(), form, global);
		}

		/// <summary>
		/// Runs application if an instance does not yet exists else 
		///	switch the application instance that is already running.
		/// </summary>
		/// <param name="form">The startup form.</param>
		/// <returns><see langword="true"/> if the form was run, <see langword="false"/> if another instance is running.</returns>
		public static bool Run(Form form)
        {
            return Run(GetApplicationName(), form, false);
        }

		/// <summary>
		/// Returns <see langword="true"/> if application instance does not yet exists.
		/// </summary>
		/// <param name="name">Instance name.</param>
		/// <param name="global">Specify to use the global file as key.</param>
		/// <returns><see langword="true"/> if the instance does not yet exists.</returns>
		public static bool Run(string name, bool global)
		{
			return (!InternalIsRunning(name, global));
		}

		/// <summary>
		/// Returns <see langword="true"/> if application instance doesnot yet exists.
		/// </summary>
		/// <param name="name">Instance name.</param>
		/// <returns><see langword="true"/> if the instance does not yet exists.</returns>
		public static bool Run(string name)
		{
			return Run(name, false);
		}

		/// <summary>
		/// Returns <see langword="true"/> if application instance doesnot yet exists.
		/// </summary>
		/// <param name="global">Specify to name using the global file as key.</param>
		/// <returns><see langword="true"/> if the instance does not yet exists.</returns>
		public static bool Run(bool global)
		{          
			return Run(GetApplicationName(), global);
		}

		/// <summary>
		/// Returns <see langword="true"/> if application instance doesnot yet exists.
		/// </summary>
		/// <returns><see langword="true"/> if the instance does not yet exists.</returns>
		public static bool Run()
		{        
		    return Run(GetApplicationName(), false);
		}

        /// <summary>
        /// Determines if the instance is running.
        /// </summary>
        /// <param name="name">Instance name</param>
        /// <param name="global">Specify to use the global file as key.</param>
        /// <returns>return <see langword="true"/> if the instance is running, otherwise <see langword="false"/></returns>
        public static bool IsRunning(string name, bool global)
		{
			bool createdNew;
			// Taking and releasing the mutex at once only probes it; this never holds the
			// single-instance lock.
			Mutex m = new Mutex(true, GetMutexName(name, global), out createdNew);

			if ( createdNew)
				m.ReleaseMutex();
			m.Close();

			return !createdNew;
		}

		/// <summary>
		/// Determines if the instance is running.
		/// </summary>
		/// <param name="name">Instance name</param>
		/// <returns>return <see langword="true"/> if the instance is running, otherwise <see langword="false"/></returns>
		public static bool IsRunning(string name)
		{
			return IsRunning(name, false);
		}

		/// <summary>
		/// Determines if the instance is running
		/// </summary>
		/// <param name="global">if <see langword="true"/> search agains all users.</param>
		/// <returns>return <see langword="true"/> if the instance is running, otherwise <see langword="false"/></returns>
		public static bool IsRunning(bool global)
		{
			return IsRunning(GetApplicationName(), global);
		}

		/// <summary>
		/// Determines if the instance is running
		/// </summary>
		/// <returns>return <see langword="true"/> if the instance is running, otherwise <see langword="false"/></returns>
		public static bool IsRunning()
		{
			return IsRunning(GetApplicationName(), false);
		}

        /// <summary>
        /// Return the Application name
        /// </summary>
        /// <returns>The current instance name.</returns>
        public static string GetApplicationName()
        {
            //
            // Take a fixed guid plus the entry assembly full name
            //
            return string.Format("a37e5577-a9c5-4837-ad17-288b9eb7b682, {0}, {1}" , Assembly.GetEntryAssembly().GetName().FullName , addWindowTitle);
        }

		/// <summary>
		/// Switches the current user to instance that is already running.
		/// </summary>
		public static void SwitchToCurrentInstance()
		{
			IntPtr hWnd = GetCurrentInstanceWindowHandle();
			if (hWnd != IntPtr.Zero)
			{
				// check if foreground window already belongs to process 
				IntPtr fHwnd = GetForegroundWindow();
				// Both branches make the same call, so the thread comparison changes nothing.
				if( hWnd != fHwnd )
				{
					uint fPid = GetWindowThreadProcessId(hWnd, IntPtr.Zero);
					if (GetCurrentThreadId() == fPid)
					{
						// the window belongs to the same thread 
						SetForegroundWindow(hWnd);
					}
					else
					{
						// the window belongs to a different thread 
                        SetForegroundWindow(hWnd);
					}
				}

				// A minimised window is restored so it is visible once in front.
				if ( IsIconic(hWnd)!=0 )
					ShowWindow(hWnd, SW_RESTORE);
			}
		}
	#endregion


		#region Private Methods
		/// <summary>
		/// The first call creates the mutex and keeps it in a static field, so the lock lasts for
		/// the life of the process.
		/// </summary>
		private static bool InternalIsRunning(string name, bool global)
		{
			if (mutex == null)
			{
				mutex = new Mutex(true, GetMutexName(name, global));
                GC.KeepAlive(mutex);
            }

			// A zero timeout tries without waiting; true means another process owns the mutex.
			return !mutex.WaitOne(0,false);
		}

		private static string GetMutexName(string name, bool global)
		{
			// Global names are seen across sessions, Local only within this session; backslashes
			// are replaced as they are reserved in mutex names.
			return string.Format("{0}\\{1}",(global?"Global":"Local"),name.Replace(@"\","_"));
		}

		private static IntPtr GetCurrentInstanceWindowHandle()
		{
			IntPtr hWnd = IntPtr.Zero;

			Process tMyProc = Process.GetCurrentProcess();
			
			Process [] tProcs = 	Process.GetProcessesByName(tMyProc.ProcessName);

			foreach (Process tProc in tProcs)
			{
				if ( tProc.Id != tMyProc.Id )
				{
					hWnd = tProc.MainWindowHandle;
					if( hWnd != IntPtr.Zero)
					{
						// the second instance of the app.. dont want any "3rd party" 
						// processes or users getting in the way.
						try
						{
							// Reading another process's module list can throw; that error is
							// ignored only when the process has exited.
							if ( tProc.MainModule.FileName == tMyProc.MainModule.FileName)
							{
								// With a title suffix set, only a window whose title contains it
								// is chosen.
								if (addWindowTitle.Length > 0)
								{
									if (tProc.MainWindowTitle.Contains(addWindowTitle))
									{
										return hWnd;
									}
								}
								else
								{
									return hWnd;
								}
							}
						}
						catch (InvalidOperationException)
						{
							if ( !tProc.HasExited )
								throw;
						}
					}

				}
			}
			
			return IntPtr.Zero;
		}
		#endregion
	}
}
