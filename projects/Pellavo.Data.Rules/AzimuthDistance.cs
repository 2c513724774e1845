/*
 * Computes a destination point on a sphere from a start point, an azimuth and a distance. It also
 * splits and builds coordinate text made of a marker, a reference place ID, an azimuth, a distance
 * and a unit type. The text path runs ParseCoordText, which also converts the distance into the
 * collection's unit. It then looks up the reference place's latitude and longitude in
 * CollLocationTable and feeds them to the spherical formula. Empty or malformed text, or an
 * unknown place, gives null or a zero pair.
 */
using System;
using System.Globalization;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules {
    public sealed class AzimuthDistance {
        /// <summary>
        /// Only static members are used; the private constructor keeps instances from being
        /// created.
        /// </summary>
        private AzimuthDistance() {
        }

        private static double ToRadians( double a ) { return ( a / 180 * Math.PI ); }
        private static double ToDegrees( double a ) { return ( a / Math.PI * 180 ); }

        /// <summary>
        /// Spherical direct formula with a radius of 6378137 m: angular distance d = distance /
        /// radius, new latitude asin(sin b1 cos d + cos b1 sin d cos azi), and longitude shifted by
        /// an atan2 term. Inputs and outputs are in degrees, with index 0 latitude and index 1
        /// longitude. Example: start 0,0, azimuth 0 and 111319.49 m give d ≈ 0.017453 rad, so
        /// latitude ≈ 1° and longitude 0.
        /// </summary>
        public static double[] GetDestCoord( double[] startlatlon, double distancemeter, double azimuth ) {
            double[] returnvalue = new double[ 2 ];

            double radiusearth = 6378137;
            double d = distancemeter / radiusearth;
            double sind = Math.Sin( d );
            double cosd = Math.Cos( d );
            double b1 = ToRadians( startlatlon[ 0 ] );
            double L1 = ToRadians( startlatlon[ 1 ] );
            double azi = ToRadians( azimuth );
            double cosb1 = Math.Cos( b1 );
            double sinb1 = Math.Sin( b1 );
            double b2 = Math.Asin( sinb1 * cosd + cosb1 * sind * Math.Cos( azi ) );
            // The longitude is not wrapped, so it can leave the range -180 to 180.
            double L2 = L1 + Math.Atan2( Math.Sin( azi ) * sind * cosb1, cosd - sinb1 * Math.Sin( b2 ) );
            returnvalue[ 0 ] = ToDegrees( b2 );
            returnvalue[ 1 ] = ToDegrees( L2 );

            return returnvalue;
        }

        public static double[] GetDestCoord( int refpointid, double azimuth, double distance, AzimuthDistanceType type, CodeDataSet dsCode, int collID ) {
            double[] returnvalue = new double[ 2 ];
            Pellavo.Data.Rules.CollMapTableRules.GetCollMapData( dsCode, collID );
            CollLocationTableRow rwColl = dsCode.CollLocationTable.FindByPlaceID( Convert.ToInt32(refpointid ));
            // An unknown place ID returns the default pair 0, 0.
            if ( rwColl == null ) {
                return returnvalue;
            }

            double[] startlatlon = new double[] {Convert.ToDouble(rwColl.ValCoordLatDD),Convert.ToDouble(rwColl.ValCoordLongDD)};
            // Feet are turned into meters for the formula, so 100 ft becomes 30.48 m; any other
            // type is passed through as meters.
            if ( type == AzimuthDistanceType.InFeet ) {
                distance *= 0.3048;
            }
            return GetDestCoord( startlatlon, distance, azimuth );
        }

        public static double[] GetDestCoord( string text, CodeDataSet dsCode, int collID ) {
            double[] returnvalue = new double[ 2 ];
            string[] values = ParseCoordText( text, dsCode, collID );
            if ( values == null ) {
                return returnvalue;
            }
            // values[1] to values[4] hold the place ID, azimuth, distance and type, read with
            // invariant culture; ParseCoordText has already put the distance into the collection's
            // unit.
            return GetDestCoord( Convert.ToInt32( values[ 1 ], NumberFormatInfo.InvariantInfo ), Convert.ToDouble( values[ 2 ], NumberFormatInfo.InvariantInfo ), Convert.ToDouble( values[ 3 ], NumberFormatInfo.InvariantInfo ), ( AzimuthDistanceType )Convert.ToInt32( values[ 4 ], NumberFormatInfo.InvariantInfo ), dsCode, collID );
        }

        public static string[] ParseCoordText( string text, CodeDataSet dsCode, int collID ) {
            if ( string.IsNullOrEmpty( text ) ) {
                return null;
            }
            string[] values;
            try {
                // The text is split on each character of the separator string with empty pieces
                // dropped, so repeated separators count once. Only five pieces whose first equals
                // the expected marker are accepted.
                values = text.Split( gl.btf( 611156249 ).ToCharArray(), StringSplitOptions.RemoveEmptyEntries );
                if ( values.Length != 5 ) {
                    return null;
                } else if ( !values[ 0 ].Equals( gl.btf( 611157073 ) ) ) {
                    return null;
                }

                CollMapTableRow rwCollMap = CollMapTableRules.GetCollMapData( dsCode, collID );
                AzimuthDistanceType specits = ( AzimuthDistanceType )Convert.ToInt32( values[ 4 ] );
                // Without a collection map row, the target unit is feet.
                AzimuthDistanceType compareTo = ( AzimuthDistanceType )( rwCollMap != null ? Convert.ToInt32( rwCollMap.ValUseAzimDist ) : ( int )AzimuthDistanceType.InFeet );

                // When the stored unit differs from the collection's, the distance and type are
                // rewritten. For example, 30.48 in meters becomes 100 in feet; any non-meter type
                // is treated as feet and multiplied by 0.3048.
                if ( !specits.Equals( compareTo ) ) {
                    double d = Convert.ToDouble( values[ 3 ], NumberFormatInfo.InvariantInfo );
                    if ( specits == AzimuthDistanceType.InMeters ) {
                        d /= 0.3048;
                    }
                    else {
                        d *= 0.3048;
                    }
                    values[ 3 ] = d.ToString( NumberFormatInfo.InvariantInfo );
                    values[ 4 ] = ( ( int )compareTo ).ToString( NumberFormatInfo.InvariantInfo );
                }

            } catch {
                return null;
            }

            return values;
        }

        /// <summary>
        /// Numbers are written with invariant culture, matching the invariant parsing in
        /// ParseCoordText; a formatting exception yields null.
        /// </summary>
        public static string CreateCoordText( int refpointid, double azimuth, double distance, AzimuthDistanceType type ) {
            try {
            string coordtext = String.Format(gl.btf(611157092),
                refpointid.ToString( NumberFormatInfo.InvariantInfo ),
                azimuth.ToString( NumberFormatInfo.InvariantInfo ),
                distance.ToString( NumberFormatInfo.InvariantInfo ),
                ( ( int )type ).ToString( NumberFormatInfo.InvariantInfo ) );
            return coordtext;
            } catch {}
            return null;
        }
    }
}
