// Stand-in for GMap.NET Core (not served): points, rectangles, the projection and the map
// providers the code calls. There is no network here, so no map tile is ever fetched: providers
// answer tile requests with null. Built-in providers carry fixed ids made from their names, and
// DbId is a hash of the id that is always 1000 or more (smaller numbers are the code's own fixed
// provider codes).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using GMap.NET.Projections;

namespace GMap.NET
{
    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng)
            : this()
        {
            Lat = lat;
            Lng = lng;
        }

        public double Lat { get; set; }

        public double Lng { get; set; }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{{Lat={0}, Lng={1}}}", Lat, Lng);
        }
    }

    // An area given by its north-west corner, its width in longitude and its height in latitude.
    public struct RectLatLng
    {
        public RectLatLng(double lat, double lng, double widthLng, double heightLat)
            : this()
        {
            Lat = lat;
            Lng = lng;
            WidthLng = widthLng;
            HeightLat = heightLat;
        }

        public double Lat { get; set; }

        public double Lng { get; set; }

        public double WidthLng { get; set; }

        public double HeightLat { get; set; }

        public bool Contains(PointLatLng point)
        {
            return point.Lng >= Lng && point.Lng < Lng + WidthLng
                && point.Lat <= Lat && point.Lat > Lat - HeightLat;
        }
    }

    // A tile position.
    public struct GPoint
    {
        public GPoint(long x, long y)
            : this()
        {
            X = x;
            Y = y;
        }

        public long X { get; set; }

        public long Y { get; set; }
    }

    public abstract class PureProjection
    {
    }

    public abstract class PureImage
    {
    }
}

namespace GMap.NET.Projections
{
    public class MercatorProjection : PureProjection
    {
        public static readonly MercatorProjection Instance = new MercatorProjection();
    }
}

namespace GMap.NET.CacheProviders
{
    public class SQLitePureImageCache
    {
        // No tiles are fetched, so there is no tile cache to wake.
        public static void Ping()
        {
        }
    }
}

namespace GMap.NET.ObjectModel
{
    public class ObservableCollectionThreadSafe<T> : System.Collections.ObjectModel.ObservableCollection<T>
    {
    }
}

namespace GMap.NET.MapProviders
{
    public abstract class GMapProvider
    {
        readonly Guid id;
        int dbId;

        protected GMapProvider()
        {
            MinZoom = 1;
            MaxZoom = 17;
        }

        protected GMapProvider(Guid id)
            : this()
        {
            this.id = id;
        }

        public virtual Guid Id
        {
            get { return id; }
        }

        public abstract string Name { get; }

        public abstract PureProjection Projection { get; }

        public abstract GMapProvider[] Overlays { get; }

        public int DbId
        {
            get
            {
                if (dbId == 0) dbId = CreateDbId(Id);
                return dbId;
            }
        }

        public int MinZoom { get; set; }

        public int MaxZoom { get; set; }

        public RectLatLng? Area { get; set; }

        protected string LanguageStr
        {
            get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName; }
        }

        public abstract PureImage GetTileImage(GPoint pos, int zoom);

        // No network here: the tile at url is not fetched.
        protected PureImage GetTileImageUsingHttp(string url)
        {
            return null;
        }

        public static int CreateDbId(Guid id)
        {
            using (SHA1 sha = SHA1.Create())
            {
                int hash = BitConverter.ToInt32(sha.ComputeHash(id.ToByteArray()), 0) & int.MaxValue;
                return hash < 1000 ? hash + 1000 : hash;
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }

    // A provider of the library's own set, known by its name.
    public class BuiltInMapProvider : GMapProvider
    {
        readonly string name;

        internal BuiltInMapProvider(string name)
            : base(NameId(name))
        {
            this.name = name;
        }

        public override string Name
        {
            get { return name; }
        }

        public override PureProjection Projection
        {
            get { return MercatorProjection.Instance; }
        }

        public override GMapProvider[] Overlays
        {
            get { return new GMapProvider[] { this }; }
        }

        public override PureImage GetTileImage(GPoint pos, int zoom)
        {
            return null;
        }

        static Guid NameId(string name)
        {
            using (MD5 md5 = MD5.Create())
            {
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes("GMap.NET.MapProviders." + name)));
            }
        }
    }

    public class OpenStreetMapProvider : BuiltInMapProvider
    {
        public static readonly OpenStreetMapProvider Instance = new OpenStreetMapProvider();

        OpenStreetMapProvider()
            : base("OpenStreetMap")
        {
        }

        // The client name sent with requests to the routing service.
        public string YoursClientName { get; set; }
    }

    public static class GMapProviders
    {
        public static readonly BuiltInMapProvider GoogleMap = new BuiltInMapProvider("GoogleMap");
        public static readonly BuiltInMapProvider GoogleSatelliteMap = new BuiltInMapProvider("GoogleSatelliteMap");
        public static readonly BuiltInMapProvider GoogleHybridMap = new BuiltInMapProvider("GoogleHybridMap");
        public static readonly BuiltInMapProvider GoogleTerrainMap = new BuiltInMapProvider("GoogleTerrainMap");
        public static readonly BuiltInMapProvider BingMap = new BuiltInMapProvider("BingMap");
        public static readonly BuiltInMapProvider BingSatelliteMap = new BuiltInMapProvider("BingSatelliteMap");
        public static readonly BuiltInMapProvider BingHybridMap = new BuiltInMapProvider("BingHybridMap");
        public static readonly OpenStreetMapProvider OpenStreetMap = OpenStreetMapProvider.Instance;
        public static readonly BuiltInMapProvider OpenCycleLandscapeMap = new BuiltInMapProvider("OpenCycleLandscapeMap");
        public static readonly BuiltInMapProvider ArcGIS_World_Physical_Map = new BuiltInMapProvider("ArcGIS_World_Physical_Map");
        public static readonly BuiltInMapProvider ArcGIS_World_Shaded_Relief_Map = new BuiltInMapProvider("ArcGIS_World_Shaded_Relief_Map");
        public static readonly BuiltInMapProvider ArcGIS_World_Street_Map = new BuiltInMapProvider("ArcGIS_World_Street_Map");
        public static readonly BuiltInMapProvider ArcGIS_World_Terrain_Base_Map = new BuiltInMapProvider("ArcGIS_World_Terrain_Base_Map");
        public static readonly BuiltInMapProvider ArcGIS_World_Topo_Map = new BuiltInMapProvider("ArcGIS_World_Topo_Map");
        public static readonly BuiltInMapProvider CzechMap = new BuiltInMapProvider("CzechMap");
        public static readonly BuiltInMapProvider CzechHybridMap = new BuiltInMapProvider("CzechHybridMap");
        public static readonly BuiltInMapProvider CzechSatelliteMap = new BuiltInMapProvider("CzechSatelliteMap");
        public static readonly BuiltInMapProvider LatviaMap = new BuiltInMapProvider("LatviaMap");
        public static readonly BuiltInMapProvider LithuaniaMap = new BuiltInMapProvider("LithuaniaMap");
        public static readonly BuiltInMapProvider SpainMap = new BuiltInMapProvider("SpainMap");
        public static readonly BuiltInMapProvider TurkeyMap = new BuiltInMapProvider("TurkeyMap");
    }
}
