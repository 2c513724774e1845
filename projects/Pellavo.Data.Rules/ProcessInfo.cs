using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Loads the native libraries that the program ships; the program's folder, width and parent
	/// process.
	/// </summary>
	public static class ProcessInfo
	{
		/// <summary>
		/// The folder the program runs from.
		/// </summary>
		public static string InstallFolder
		{
			get { return AppDomain.CurrentDomain.BaseDirectory; }
		}

		/// <summary>
		/// The width of the running process in bits: 32 or 64.
		/// </summary>
		public static int Bit
		{
			get { return IntPtr.Size * 8; }
		}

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

		/// <summary>
		/// The process that started another one.
		/// </summary>
		public static class ParentProcess
		{
			[StructLayout(LayoutKind.Sequential)]
			private struct ProcessBasicInformation
			{
				public IntPtr ExitStatus;
				public IntPtr PebBaseAddress;
				public IntPtr AffinityMask;
				public IntPtr BasePriority;
				public IntPtr UniqueProcessId;
				public IntPtr InheritedFromUniqueProcessId;
			}

			[DllImport("ntdll.dll")]
			private static extern int NtQueryInformationProcess(IntPtr processHandle, int processInformationClass,
				ref ProcessBasicInformation processInformation, int processInformationLength, out int returnLength);

			/// <summary>
			/// The parent of the process with the given handle, or null when it has ended. On Unix,
			/// where a handle names no process id, the handle must be the current process's and the
			/// parent is read from /proc/self/stat.
			/// </summary>
			public static Process GetParentProcess(IntPtr handle)
			{
				int parentId;
				if (Environment.OSVersion.Platform == PlatformID.Unix)
				{
					// "pid (name) state ppid ...": the name may hold blanks, so count from its end.
					string stat = File.ReadAllText("/proc/self/stat");
					parentId = int.Parse(stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1]);
				}
				else
				{
					ProcessBasicInformation info = new ProcessBasicInformation();
					int length;
					if (NtQueryInformationProcess(handle, 0, ref info, Marshal.SizeOf(info), out length) != 0)
					{
						return null;
					}
					parentId = info.InheritedFromUniqueProcessId.ToInt32();
				}
				try
				{
					return Process.GetProcessById(parentId);
				}
				catch (ArgumentException)
				{
					return null;
				}
			}
		}
	}
}
