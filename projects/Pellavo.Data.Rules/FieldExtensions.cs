using System;
using Caltevan.Data.Rules;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// The Field tests written as extension methods on a column value (value.HasValue(),
	/// value.ToValue()); they hand on to Caltevan.Data.Rules.Field.
	/// </summary>
	public static class FieldExtensions
	{
		public static bool HasValue(this object o)
		{
			return Field.HasValue(o);
		}

		public static object ToValue(this object o)
		{
			return Field.ToValue(o);
		}
	}
}
