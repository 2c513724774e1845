/*
 * Defines a memberless marker attribute that can only be placed on fields.
 */
namespace Pellavo.Data.Rules
{
	using System;

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class CommonCode : Attribute
	{
		public CommonCode()
		{
		}
	}
}
