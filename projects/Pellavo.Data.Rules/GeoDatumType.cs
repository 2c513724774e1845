/*
 * Geodetic datums: Unknown is 0 and WGS84 is 1, and the rest are spaced by tens.
 */
namespace Pellavo.Data.Rules
{
	public enum GeoDatumType
	{
		Unknown,
		WGS84,
		ED50 = 10,
		ETRS89 = 20,
		NAD83 = 30,
		OSGB36 = 40
	}
}
