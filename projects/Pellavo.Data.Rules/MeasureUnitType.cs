/*
 * Length units numbered 1 to 3, with no name for zero, shown through a localized converter.
 */
using System.ComponentModel;

namespace Pellavo.Data.Rules
{
	[TypeConverter(typeof(LocalizedEnumConverter))]
	public enum MeasureUnitType
	{
		Meter=1,
		Foot_decimal=2,
		Foot_inch=3
	}
}
