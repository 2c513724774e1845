/*
 * Finds a marker bitmap by taking the MarkerType member name, lowering its first letter and
 * looking that name up through the MapMarkers resource manager.
 */
namespace Pellavo.Data.Rules
{
    using System;
    using System.Drawing;

    /// <summary>
    /// Provides the images for marker types
    /// </summary>
    public static class MarkerImage
    {
        public static Bitmap GetMarker(MarkerType markertype)
        {
            string s = Enum.GetName(typeof(MarkerType), markertype);
            if (s == null)
            {
                // Values that match no MarkerType member return null.
                return null;
            }

            // first letter to lower case
            s = s.Substring(0, 1).ToLowerInvariant() + s.Substring(1);
            return (Bitmap)MapMarkers.ResourceManager.GetObject(s);
        }

        public static Bitmap GetMarker(int markertype)
        {
            return MarkerImage.GetMarker((MarkerType)markertype);
        }
    }
}
