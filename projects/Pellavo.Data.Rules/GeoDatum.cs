/*
 * Moves lat/lon pairs between WGS84 and other datums using ProjNet, building the non-WGS84 system
 * from WKT stored in resources under the datum's enum name. The two static factories are shared by
 * every call.
 */
using System;
using System.Resources;
using ICoordinateSystem = ProjNet.CoordinateSystems.CoordinateSystem;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;

namespace Pellavo.Data.Rules
{
	public sealed class GeoDatum
	{
		private GeoDatum()
		{
		}

		static CoordinateSystemFactory csFac = new CoordinateSystemFactory();
		static CoordinateTransformationFactory ctFac = new CoordinateTransformationFactory();

		public static double[] ConvertToWGS84(GeoDatumType datum, double[] latlon)
		{
			// These three datums are returned untouched, as the same array instance.
			if (datum == GeoDatumType.WGS84 || datum == GeoDatumType.ETRS89 || datum == GeoDatumType.NAD83)
				return latlon;

			string csWKT = GetDatumWKT(datum);
			
			ICoordinateSystem csSrc = csFac.CreateFromWkt(csWKT);
			ICoordinateSystem csDest = GeographicCoordinateSystem.WGS84;
	
			ICoordinateTransformation ctLatLon = ctFac.CreateFromCoordinateSystems(csSrc, csDest);
			// The transformed values are rounded to 7 decimals and written back into the input
			// array, which is also returned.
			double[] latlonTo = ctLatLon.MathTransform.Transform(latlon);
			latlon[0] = Math.Round(latlonTo[0], 7);
			latlon[1] = Math.Round(latlonTo[1], 7);
			
			return latlon;
		}

		public static double[] ConvertFromWGS84(GeoDatumType datum, double[] latlon)
		{
			if (datum == GeoDatumType.WGS84 || datum == GeoDatumType.ETRS89 || datum == GeoDatumType.NAD83)
				return latlon;

			string csWKT = GetDatumWKT(datum);

			ICoordinateSystem csSrc = GeographicCoordinateSystem.WGS84;
			ICoordinateSystem csDest = csFac.CreateFromWkt(csWKT);

			ICoordinateTransformation ctLatLon = ctFac.CreateFromCoordinateSystems(csSrc, csDest);
			double[] latlonTo = ctLatLon.MathTransform.Transform(latlon);
			latlon[0] = Math.Round(latlonTo[0], 7);
			latlon[1] = Math.Round(latlonTo[1], 7);

			return latlon;
		}

		public static double[] ConvertFromWGS84(string wkt, double[] latlon)
		{
			return ConvertFromWGS84(csFac.CreateFromWkt(wkt), latlon);
		}

		public static double[] ConvertFromWGS84(ICoordinateSystem csDest, double[] latlon)
		{
			ICoordinateTransformation ctLatLon = ctFac.CreateFromCoordinateSystems(GeographicCoordinateSystem.WGS84, (ICoordinateSystem)csDest);
			double[] latlonTo = ctLatLon.MathTransform.Transform(latlon);
			// This overload rounds to 6 decimals, not 7, and has no shortcut for WGS84-like
			// targets.
			latlon[0] = Math.Round(latlonTo[0], 6);
			latlon[1] = Math.Round(latlonTo[1], 6);
			return latlon;
		}

		public static string GetDatumWKT(GeoDatumType datum)
		{
			// Looks up the resource named like the enum member; GetObject returns null for a
			// missing name, so ToString then throws.
			return GeoDatumResources.ResourceManager.GetObject(Enum.GetName(typeof(GeoDatumType), datum)).ToString();
		}
	}
}
