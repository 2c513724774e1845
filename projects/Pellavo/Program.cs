using System;
using System.Windows.Forms;

using WinApp.Forms;

internal static class Program
{
	/// <summary>
	/// Connects to the database (its set-up editor opens when that fails, and a choice is offered
	/// when several connections are active), shows the splash screen and runs the main window,
	/// whose load checks the licence and logs the user on.
	/// </summary>
	[STAThread]
	static void Main()
	{
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);

		if (! DbConn.InitDbConn() || DbConn.SelectDbConn() == null)
		{
			return;
		}

		SplashScreen.ShowSplash();
		Application.Run(new MainForm());
	}
}
