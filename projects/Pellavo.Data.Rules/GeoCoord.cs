/*
 * Converts coordinate text to decimal degrees and back, dispatching on a coordinate format to
 * lat/lon, UTM or MGRS converters. Convert2DecDeg also detects the format when given Unknown and
 * reports the result back through its ref parameter.
 */
using System;

namespace Pellavo.Data.Rules
{
	public sealed class GeoCoord
	{
		private GeoCoord()
		{
		}

		public static double[] Convert2DecDeg(string x, string y, GeoDatumType datum, ref CoordFormatType coordformat)
		{
			double[] latlon = new double[2];
			if (coordformat == CoordFormatType.DD || coordformat == CoordFormatType.DM || coordformat == CoordFormatType.DMS || coordformat == CoordFormatType.Unknown)
			{
				// The converter overwrites coordformat; if it reports Unknown, the UTM and MGRS
				// attempts below run as well.
				latlon = LatLonConvert.LatLon2DecDeg(x, y, datum, out coordformat);
				if (coordformat != CoordFormatType.Unknown)
					return latlon;
			}

			if (coordformat == CoordFormatType.UTM || coordformat == CoordFormatType.Unknown)
			{
				latlon = UTMConvert.UTM2DecDeg(x + " " + y, datum);
				// A result of exactly (0, 0) is taken as a failed parse for UTM and MGRS.
				if (latlon[0] != 0 || latlon[1] != 0)
				{
					coordformat = CoordFormatType.UTM;
					return latlon;
				}
			}
		
			if (coordformat == CoordFormatType.MGRS || coordformat == CoordFormatType.Unknown)
			{
				// MGRS gets both parts joined with no separator, unlike UTM.
				latlon = MGRSConvert.MGRS2DecDeg(x + y, datum);
				if (latlon[0] != 0 || latlon[1] != 0)
				{
					coordformat = CoordFormatType.MGRS;
					return latlon;
				}
			}

			coordformat = CoordFormatType.Unknown;
			return latlon;
		}

		public static string[] Convert2Coord(Double[] latlon, GeoDatumType datum, CoordFormatType coordformat)
		{
			string[] coord = new String[4] {string.Empty, string.Empty, string.Empty, string.Empty};

			// Rounds the caller's array in place to 7 decimals before formatting.
			latlon[0] = Math.Round(latlon[0], 7);
			latlon[1] = Math.Round(latlon[1], 7);

			if (coordformat == CoordFormatType.DD || coordformat == CoordFormatType.DM || coordformat == CoordFormatType.DMS || coordformat == CoordFormatType.Unknown)
			{
				coord = LatLonConvert.DecDeg2LatLon(latlon, datum, coordformat);
				return coord;
			}

			if (coordformat == CoordFormatType.UTM)
			{
				coord = UTMConvert.DecDeg2UTM(latlon, datum);
				return coord;
			}
			
			if (coordformat == CoordFormatType.MGRS)
			{
				coord = MGRSConvert.DecDeg2MGRS(latlon, datum);	
				return coord;
			}
			
			// A format with no branch yields the four empty strings.
			return coord;
		}

		public static string InputFormat(CoordFormatType coordformat)
		{
			if (coordformat == CoordFormatType.UTM)
				return "(Eastings Northings LatZone LonZone)" ;

			if (coordformat == CoordFormatType.MGRS)
				return "(Grid ref)";

			if (coordformat == CoordFormatType.DD)
				return "(Latitude Longitude)";

			return string.Empty;
		}
	}
}
