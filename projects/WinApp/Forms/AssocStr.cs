namespace WinApp.Forms
{
	/// <summary>The string a file association query (AssocQueryString) returns, as the shell numbers them.</summary>
	public enum AssocStr
	{
		Command = 1,
		Executable,
		FriendlyDocName,
		FriendlyAppName,
		NoOpen,
		ShellNewValue,
		DDECommand,
		DDEIfExec,
		DDEApplication,
		DDETopic
	}
}
