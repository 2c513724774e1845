using System;
using Caltevan.Data.Rules;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Specifies that fields with this attribute are subject to localmap.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class LocalMapAttribute : Attribute
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public LocalMapAttribute()
		{
		}
	}
}
