using System;

namespace WinApp.Forms
{
	/// <summary>
	/// Texts of the system tasks that SysTaskForm lists: for each task its name and description
	/// separated by '|', and the names of the task groups.
	/// </summary>
	public static class TaskCatalog
	{
		public static string GroupText1() { return "Group 1"; }
		public static string GroupText2() { return "Group 2"; }
		public static string GroupText3() { return "Group 3"; }

		public static string TaskText01() { return Task(1); }
		public static string TaskText02() { return Task(2); }
		public static string TaskText03() { return Task(3); }
		public static string TaskText04() { return Task(4); }
		public static string TaskText05() { return Task(5); }
		public static string TaskText06() { return Task(6); }
		public static string TaskText07() { return Task(7); }
		public static string TaskText08() { return Task(8); }
		public static string TaskText09() { return Task(9); }
		public static string TaskText10() { return Task(10); }
		public static string TaskText11() { return Task(11); }
		public static string TaskText12() { return Task(12); }
		public static string TaskText13() { return Task(13); }
		public static string TaskText14() { return Task(14); }
		public static string TaskText15() { return Task(15); }
		public static string TaskText16() { return Task(16); }
		public static string TaskText17() { return Task(17); }
		public static string TaskText18() { return Task(18); }

		private static string Task(int number)
		{
			string name = "Task " + number.ToString("00");
			return name + "|" + name;
		}
	}
}
