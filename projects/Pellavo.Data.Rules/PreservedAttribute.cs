using System;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Specifies that fields with this attribute apply to preserved collections (the counterpart of
	/// LivingAttribute).
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class PreservedAttribute : Attribute
	{
	}
}
