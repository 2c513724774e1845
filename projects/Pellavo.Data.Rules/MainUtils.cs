using System;
using System.Collections.Generic;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Values kept for the running program, by context.
	/// </summary>
	public static class MainUtils
	{
		public enum ContextId
		{
			Application,
			User
		}

		private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		/// <summary>
		/// The value kept under the name in the context, or defaultValue when none is kept.
		/// </summary>
		public static object ContextInfo(ContextId context, string name, object defaultValue)
		{
			object value;
			lock (values)
			{
				return values.TryGetValue(context + "." + name, out value) ? value : defaultValue;
			}
		}

		/// <summary>
		/// Keeps the value under the name in the context.
		/// </summary>
		public static void SetContextInfo(ContextId context, string name, object value)
		{
			lock (values)
			{
				values[context + "." + name] = value;
			}
		}
	}
}
