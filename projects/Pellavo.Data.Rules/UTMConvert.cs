/*
 * Converts between UTM text coordinates and decimal-degree latitude/longitude through ProjNet
 * transformations. Both directions build a WGS84 UTM projection for the zone and hemisphere. A
 * non-WGS84 datum swaps the projection's geographic system for one read as WKT from resources. The
 * coordinates are then transformed to or from WGS84 geographic coordinates. The two static
 * factories are shared by all calls, and GetHemisphere and GetUTMLetter map between latitude bands
 * and letters.
 */
using System;
using System.Globalization;

using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;
using IGeographicCoordinateSystem = ProjNet.CoordinateSystems.GeographicCoordinateSystem;

namespace	Pellavo.Data.Rules
{
	public sealed class UTMConvert
	{
		private UTMConvert ()
		{
		}

		private static CoordinateSystemFactory cscsf
			= new CoordinateSystemFactory();

		private static CoordinateTransformationFactory ctCtf
			= new CoordinateTransformationFactory();

		/// <summary>
		/// Parses text such as "32U 500000 5500000" (zone and band letter, easting, northing) and
		/// returns {latitude, longitude} rounded to 7 decimals. A wrong part count, a first part
		/// that is not 3 characters long, a zone outside 0..60 or unparsable numbers return {0, 0};
		/// a non-numeric zone or an unknown letter throws.
		/// </summary>
		public static double[] UTM2DecDeg(string UTM, GeoDatumType datum)
		{
			double[] ret = new double[2];

			double nX = 0;
			double nY = 0;

			try
			{
				//Try to split UTM coordinates
				string[] _UTM = UTM.Trim().ToUpper().Split(' ');

				//Invalid UTM string
				if (_UTM.Length != 3) return ret;

				//Zone and Letter
				if (_UTM[0].Length != 3) return ret;

				int Zone;

				//2 first numbers are Zone
				Zone = int.Parse(_UTM[0].Substring(0, 2));
				//Zone has to be between 0 and 60
				if ((Zone < 0) || (Zone > 60))
				{
					return ret;
				}

				//Letter
				string Letter = _UTM[0].Substring(2, 1);

				try
				{
					//Replace , by . because Double.Parse needs . and not ,
					nX = Double.Parse(_UTM[1].Replace(',', '.'), NumberFormatInfo.InvariantInfo);
					nY = Double.Parse(_UTM[2].Replace(',', '.'), NumberFormatInfo.InvariantInfo);
				}
				catch
				{
					return ret;
				}

				// The band letter only selects the hemisphere: N through X are north, C through M
				// are south.
				String max16string = GetHemisphere(Letter);

				ProjectedCoordinateSystem utmProj
					= ProjectedCoordinateSystem.WGS84_UTM(Zone,
					(max16string.Equals("N")));

				// default(GeoDatumType) is treated as WGS84; any other datum replaces the
				// projection's geographic system with one built from its WKT.
				if (datum == default(GeoDatumType))
				{
					datum = GeoDatumType.WGS84;
				}

				if (datum != GeoDatumType.WGS84)
				{
					string wkt = GetWKT(datum);

					IGeographicCoordinateSystem ics = (IGeographicCoordinateSystem)cscsf.CreateFromWkt(wkt);
						
					// Update UTM projection to new datum - it must still be based on WGS84 datum..
					utmProj.GeographicCoordinateSystem = ics;
				}

				double[] centralMeridian = new double[] { nX, nY };

				// Converting UTM to Latitude-Longitude
				var trans = ctCtf.CreateFromCoordinateSystems(
					utmProj, GeographicCoordinateSystem.WGS84);
				
				// The input is {easting, northing} and the output is {longitude, latitude}, which
				// is swapped into ret so that latitude comes first.
				double[] res = trans.MathTransform.Transform(centralMeridian);

				ret[0] = Math.Round(res[1], 7);
				ret[1] = Math.Round(res[0], 7);
			}
			catch
			{
				throw;
			}

			return ret;
		}

		/// <summary>
		/// Takes {latitude, longitude} and returns four strings: zone and letter with easting and
		/// northing rounded to whole metres, zone and letter alone, and the unrounded easting and
		/// northing formatted with the current culture.
		/// </summary>
		public static string[] DecDeg2UTM(double[] latlon, GeoDatumType datum)
		{
			string[] ret = new string[] { string.Empty, string.Empty, string.Empty, string.Empty };

			try
			{
				double Latitude = latlon[0];
				double Longitude = latlon[1];

				// Uses standard 6-degree zones: longitude 10.5 gives floor(190.5 / 6) + 1 = 32.
				int zone = (int)Math.Floor((Longitude + 180) / 6) + 1;

				// Between 56 and 64 north, longitudes 3..12 use zone 32 and longitudes 0..3 use
				// zone 31.
				if (Latitude >= 56.0 && Latitude < 64.0)
				{
					if (Longitude >= 0.0 && Longitude < 3.0) zone = 31;
					else if (Longitude >= 3.0 && Longitude < 12.0) zone = 32;
				}


				// From 72 to 84 north the even zones are skipped, and zones 31, 33, 35 and 37
				// widen to cover 0..42 east.
				if (Latitude >= 72.0 && Latitude < 84.0)
				{
					if (Longitude >= 0.0 && Longitude < 9.0) zone = 31;
					else if (Longitude >= 9.0 && Longitude < 21.0) zone = 33;
					else if (Longitude >= 21.0 && Longitude < 33.0) zone = 35;
					else if (Longitude >= 33.0 && Longitude < 42.0) zone = 37;
				}

				String UTMLetter = GetUTMLetter(Latitude);

				// A latitude of exactly 0 counts as the northern hemisphere.
				ProjectedCoordinateSystem utmProj = ProjectedCoordinateSystem.WGS84_UTM(zone, (Latitude >= 0) ? true : false);

				if (datum == default(GeoDatumType))
				{
					datum = GeoDatumType.WGS84;
				}

				if (datum != GeoDatumType.WGS84)
				{
					string wkt = GetWKT(datum);
					
					IGeographicCoordinateSystem ics = (IGeographicCoordinateSystem)cscsf.CreateFromWkt(wkt);

		    	          	// Update UTM projection to new datum - it must still be based on WGS84 datum..
					utmProj.GeographicCoordinateSystem = ics;
				}

				// ProjNet expects {longitude, latitude}, hence the swapped order.
				double[] centralMeridian = new double[] { latlon[1], latlon[0] };

				// Convert coordinates
				var trans = ctCtf.CreateFromCoordinateSystems(
					GeographicCoordinateSystem.WGS84, utmProj);
				
				double[] res = trans.MathTransform.Transform(centralMeridian);
				// Math.Floor(x + 0.5) rounds halves up, so 500000.5 becomes 500001.
				ret[0] = zone.ToString("00") + UTMLetter +
					" " + Math.Floor(res[0] + 0.5) + " " +
					Math.Floor(res[1] + 0.5);
				ret[1] = zone.ToString("00") + UTMLetter;
				ret[2] = res[0].ToString();
				ret[3] = res[1].ToString();
			}
			catch
			{
				throw;
			}

			return ret;
		}

		private static string GetWKT(GeoDatumType datum)
		{
			// The name of the enum member is the resource key, and its object is read as WKT text.
			return GeoDatumResources.ResourceManager.GetObject(Enum.GetName(typeof(GeoDatumType), datum)).ToString();
		}

		private static string GetHemisphere(string letter)
		{
			string norte = "NPQRSTUVWX";
			string sur = "CDEFGHJKLM";

			if (norte.IndexOf(letter) > -1) return "N";
			else if (sur.IndexOf(letter) > -1) return "S";
			else throw new ArgumentException("Letter isn't valid: " + letter);
		}
		#region LatLonToUTM

		private static String GetUTMLetter(double Latitude)
		{
			if (84 >= Latitude && Latitude >= 72) return "X";
			else if (72 > Latitude && Latitude >= 64) return "W";
			else if (64 > Latitude && Latitude >= 56) return "V";
			else if (56 > Latitude && Latitude >= 48) return "U";
			else if (48 > Latitude && Latitude >= 40) return "T";
			else if (40 > Latitude && Latitude >= 32) return "S";
			else if (32 > Latitude && Latitude >= 24) return "R";
			else if (24 > Latitude && Latitude >= 16) return "Q";
			else if (16 > Latitude && Latitude >= 8) return "P";
			else if (8 > Latitude && Latitude >= 0) return "N";
			else if (0 > Latitude && Latitude >= -8) return "M";
			else if (-8 > Latitude && Latitude >= -16) return "L";
			else if (-16 > Latitude && Latitude >= -24) return "K";
			else if (-24 > Latitude && Latitude >= -32) return "J";
			else if (-32 > Latitude && Latitude >= -40) return "H";
			else if (-40 > Latitude && Latitude >= -48) return "G";
			else if (-48 > Latitude && Latitude >= -56) return "F";
			else if (-56 > Latitude && Latitude >= -64) return "E";
			else if (-64 > Latitude && Latitude >= -72) return "D";
			else if (-72 > Latitude && Latitude >= -80) return "C";

			// Latitudes above 84 or below -80 get "Z".
			return "Z";
		}
		#endregion
	}
}
