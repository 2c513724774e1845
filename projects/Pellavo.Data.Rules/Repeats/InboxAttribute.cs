using System;
using Caltevan.Common.ExtensionMethods;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Aids in determining <see cref="Map"/> specific information on a <see cref="InboxRow"/> field
    /// </summary>
	[AttributeUsage(System.AttributeTargets.Field)]
	public sealed class InboxAttribute : Attribute
	{
		/// <summary>
		/// Marker attribute with no data; only its presence on a field matters.
		/// </summary>
		public InboxAttribute() : base() { }
	}
}
