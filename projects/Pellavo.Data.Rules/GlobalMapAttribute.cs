using System;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Is this column the global map column?
	/// </summary>
	[AttributeUsageAttribute(AttributeTargets.Field)]
	public sealed class GlobalMapAttribute : Attribute
	{
		/// <summary>Is this column the global map column?</summary>
		public GlobalMapAttribute()
		{
		}
	}
}
