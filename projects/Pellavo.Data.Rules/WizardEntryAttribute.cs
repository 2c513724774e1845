using System;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Specifies that event entry kinds with this attribute are offered by the task wizard.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class WizardEntryAttribute : Attribute
	{
	}
}
