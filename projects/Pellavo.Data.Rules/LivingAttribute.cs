using System;
using Caltevan.Data.Rules;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Specifies that fields with this attribute are subject to living object localmap.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class LivingAttribute : Attribute
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public LivingAttribute()
		{
		}
	}
}
