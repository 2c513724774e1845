/*
 * Finds the executable associated with a file type through Shlwapi's AssocQueryString, calling it
 * twice: once for the buffer size and once to fill the buffer.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace WinApp.Forms
{
	public sealed class FileAssociation
	{
		private FileAssociation()
		{
		}

		public static string Get(string doctype)
		{
			uint i = 0;
			// The null buffer makes this call only set i to the needed length in characters,
			// including the terminating null.
			AssocQueryString(AssocF.Verify, AssocStr.Executable, doctype, null, null, ref i);
			StringBuilder s = new StringBuilder((int)i);
			AssocQueryString(AssocF.Verify, AssocStr.Executable, doctype, null, s, ref i);
			return s.ToString();
		}

		[DllImport("Shlwapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern uint AssocQueryString(AssocF flags, AssocStr str,
			string pszAssoc, string pszExtra, [Out] StringBuilder pszOut,
			[In, Out] ref uint pcchOut);
	}
}
