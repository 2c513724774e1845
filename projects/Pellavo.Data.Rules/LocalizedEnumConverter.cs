/*
 * Passes the given type and Resources.ResourceManager to ResourceEnumConverter.
 */
using System;

namespace Pellavo.Data.Rules
{
	public class LocalizedEnumConverter:ResourceEnumConverter
	{
		public LocalizedEnumConverter(Type type) : base(type, Resources.ResourceManager)
		{
		}
	}
}
