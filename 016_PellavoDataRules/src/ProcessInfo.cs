using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Loads the native libraries that the program ships.
	/// </summary>
	public static class ProcessInfo
	{
		[DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern IntPtr LoadLibrary(string fileName);

		/// <summary>
		/// Loads the library from the program folder and returns its handle, or IntPtr.Zero when it
		/// cannot be loaded (not there, or not a Windows system).
		/// </summary>
		public static IntPtr LoadUnmanagedDll(string fileName)
		{
			string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
			if (!File.Exists(path))
			{
				return IntPtr.Zero;
			}
			try
			{
				return LoadLibrary(path);
			}
			catch (DllNotFoundException)
			{
				return IntPtr.Zero;
			}
			catch (EntryPointNotFoundException)
			{
				return IntPtr.Zero;
			}
		}
	}
}
