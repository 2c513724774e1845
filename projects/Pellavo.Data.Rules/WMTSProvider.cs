/*
 * Configures a GMap.NET tile provider for a WMTS source from plain strings and fetches its tiles
 * over HTTP. Init stores the name, base URL, layer and tile format, sets the zoom range and area
 * through ParseZoom and ParseBounds, builds the overlay list and marks the provider valid.
 * GetTileImage then formats a tile URL from those fields and downloads it. Init has to run before
 * any tile is requested, because MakeTileImageUrl reads baseurl outside the try block.
 */
using System;
using System.Collections.Generic;
using GMap.NET;
using GMap.NET.MapProviders;
using System.Globalization;
using GMap.NET.Projections;

namespace Pellavo.Data.Rules
{
    [CLSCompliant(false)]
    public class WMTSProvider : WMTSProviderBase
    {
        public WMTSProvider(Guid id) : base(id) { }
    }

    [CLSCompliant(false)]
    public class WMTSProviderBase : GMapProvider
    {
        string tilerequest = "";
        string name = "Custom WMTS";
        string baseurl;
        string layer;
        string tileformat = "";
        bool isvalid = false;
        /// <summary>
        /// Stays Guid.Empty when the parameterless constructor is used, and Id returns it as is.
        /// </summary>
        Guid id = Guid.Empty;
        /// <summary>
        /// Becomes true only at the end of Init.
        /// </summary>
        public bool IsValid { get { return isvalid; } }

        List<GMapProvider> overlays;

        protected WMTSProviderBase() : base() { }
        protected WMTSProviderBase(Guid id) : base(id) 
        {
            this.id = id;
        }

        public void Init(string name, string url, string layer, string zoom, string bounds, string wkt, string tileformat, List<GMapProvider> overlays)
        {
            this.name = name;
            baseurl = url;
            this.layer = layer;
            if (!string.IsNullOrEmpty(tileformat))
                this.tileformat = tileformat;

            int zmin = -1, zmax = -1;
            // An empty zoom returns true with both values at -1, so the checks below leave MinZoom
            // and MaxZoom unchanged.
            var haszoom = ParseZoom(zoom, out zmin, out zmax);
            if (haszoom && zmin > 0)
                MinZoom = zmin;
            if (haszoom && zmax > 0)
                MaxZoom = zmax;

            // latnorth;longwest|latsouth;longeast
            float latnorth, longwest, latsouth, longeast;
            // For "48.5;16.2|47.9;17.1" the area starts at 48.5, 16.2 with width 17.1 - 16.2 = 0.9
            // and height 48.5 - 47.9 = 0.6.
            if (ParseBounds(bounds, out latnorth, out longwest, out latsouth, out longeast))
                Area = new RectLatLng(latnorth, longwest, longeast - longwest, latnorth - latsouth);

            this.overlays = new List<GMapProvider>(1);
            if (overlays != null)
                this.overlays.AddRange(overlays);
            // The provider itself always goes last, after any overlays passed in.
            this.overlays.Add(this);
            isvalid = true;
        }

        public static bool ParseZoom(string zoom, out int min, out int max)
        {
            min = -1;
            max = -1;
            int maxsupported = 28;
            if (string.IsNullOrEmpty(zoom))
                return true;

            bool hasZoom = false;
            var arr = zoom.Split('|');
            if (arr.Length == 2)
            {
                // A value that fails to parse is set to 0, and 0 fails the positive check below.
                if (arr[0].Length > 0)
                    int.TryParse(arr[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out min);
                if (arr[1].Length > 0)
                    int.TryParse(arr[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out max);

                // The maximum is capped at 28. "3|30" gives min 3 and max 28 and returns true,
                // while "5|5" returns false because min must be less than max.
                if (max > maxsupported)
                    max = maxsupported;
                if (min > 0 && max > 0 && min < max)
                    hasZoom = true;
            }

            return hasZoom;
        }

        public static bool ParseBounds(string bounds, out float latnorth, out float longwest, out float latsouth, out float longeast)
        {
            latnorth = 0;
            longwest = 0;
            latsouth = 0;
            longeast = 0;

            // An empty string returns true with all four values at zero.
            if (string.IsNullOrEmpty(bounds)) return true;

            bool hasBounds = false;
            // Commas are turned into dots before splitting, so decimal commas parse and a comma
            // cannot act as a separator.
            var arr = bounds.Replace(',', '.').Split('|');
            if (arr.Length == 2)
            {
                var northwest = arr[0].Split(';');
                var southeast = arr[1].Split(';');
                if (northwest.Length == 2 && southeast.Length == 2)
                {
                    bool OK = float.TryParse(northwest[0], NumberStyles.Float, CultureInfo.InvariantCulture, out latnorth);
                    if (OK) OK = float.TryParse(northwest[1], NumberStyles.Float, CultureInfo.InvariantCulture, out longwest);
                    if (OK) OK = float.TryParse(southeast[0], NumberStyles.Float, CultureInfo.InvariantCulture, out latsouth);
                    if (OK) OK = float.TryParse(southeast[1], NumberStyles.Float, CultureInfo.InvariantCulture, out longeast);

                    // North must lie above south and east right of west. Otherwise the method
                    // returns false, although the out values keep what was parsed.
                    if (OK && latnorth > latsouth && longeast > longwest)
                        hasBounds = true;
                }
            }

            return hasBounds;
        }


        public override Guid Id
        {
            get
            {
                return id;
            }
        }

        public override string Name
        {
            get
            {
                return name;
            }
        }

        public override GMapProvider[] Overlays
        {
            get
            {
                // Stays null until Init has run.
                if (overlays == null) return null;
                return overlays.ToArray();
            }
        }

        public override PureProjection Projection
        {
            get
            {
                return MercatorProjection.Instance;
            }
        }

        public override PureImage GetTileImage(GPoint pos, int zoom)
        {
            string url = MakeTileImageUrl(pos, zoom, LanguageStr);

            try
            {
                // Any exception during the download gives null instead of an image.
                return GetTileImageUsingHttp(url);
            }
            catch (Exception ex)
            {
                ex.ToString();
                return null;
            }
        }

        private string MakeTileImageUrl(GPoint pos, int zoom, string language)
        {
            // Appends parameters with "&" when the base URL already has a query string.
            var urlx = baseurl.Contains("?") ? "&" : "?";
            // tilerequest receives, in order, the base URL, the separator, the layer, the zoom,
            // the tile row (Y), the tile column (X) and the FORMAT parameter.
            return string.Format(CultureInfo.InvariantCulture, tilerequest, baseurl, urlx, layer, zoom, pos.Y, pos.X, "&FORMAT=" + tileformat);
        }
    }
}
