namespace Pellavo.Data.Rules
{
    using System;
    using System.Drawing;

    /// <summary>
    /// Access to the marker images.
    /// </summary>
    public static class MarkerImage
    {
        /// <summary>
        /// Search image for <see cref="MarkerType"/> value.
        /// </summary>
        /// <param name="markertype"></param>
        public static Bitmap GetMarker(MarkerType markertype)
        {
            string sNm = Enum.GetName(typeof(MarkerType), markertype);

            // Values outside the enum have no name and return null instead of throwing.
            if (sNm == null)
                return null;
            else
                sNm = sNm.Substring(0, 1).ToLowerInvariant() + sNm.Substring(1);

            return (Bitmap)MapMarkers.ResourceManager.GetObject(sNm);
        }

        /// <summary>
        /// Search image for <see cref="MarkerType"/> index value.
        /// </summary>
        /// <param name="markertype"></param>
        public static Bitmap GetMarker(int markertype)
        {
            // Any int is accepted; values without an enum member end in a null result.
            return GetMarker((MarkerType)markertype);
        }
    }

    /// <summary>
    /// Set attribute to mark a marker as included in MarkerType enum
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class PublicMarkerAttribute : Attribute
    {
        public PublicMarkerAttribute() { }
    }
}
