using System;

namespace WinApp.Forms
{
	/// <summary>Flags of the shell's file association query (AssocQueryString), as the shell defines them.</summary>
	[Flags]
	public enum AssocF : uint
	{
		None = 0,
		Init_NoRemapCLSID = 0x1,
		Init_ByExeName = 0x2,
		Open_ByExeName = 0x2,
		Init_DefaultToStar = 0x4,
		Init_DefaultToFolder = 0x8,
		NoUserSettings = 0x10,
		NoTruncate = 0x20,
		Verify = 0x40,
		RemapRunDll = 0x80,
		NoFixUps = 0x100,
		IgnoreBaseClass = 0x200
	}
}
