/*
 * Azimuth distance unit, or None, shown through a localized type converter.
 */
using System.ComponentModel;

namespace Pellavo.Data.Rules
{
	[TypeConverter( typeof( LocalizedEnumConverter ) )]
	public enum AzimuthDistanceType
	{
		None,
		InMeters,
		InFeet
	}
}
