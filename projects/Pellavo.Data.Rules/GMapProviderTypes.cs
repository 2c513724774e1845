/*
 * Maps rows of the map provider table to GMap.NET provider objects and keeps two static caches of
 * them. DbIdToProvider picks built-in providers by database id, while rows of provider type 0
 * become WMS or WMTS providers built from the Guid in each row. The custom list feeds the combined
 * list from LoadAllProviders, which DbIdToProvider searches for ids of 1000 and up, and
 * LoadProviders then configures those custom objects from row columns before returning the usable
 * set. RefreshCustomProviders rebuilds both caches after the table changes, and ProvidersChanged
 * reaches listeners when RaiseProvidersChanged is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GMap.NET.MapProviders;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public static class GMapProviderTypes
    {
        /// <summary>
        /// Combined cache of custom, global and local providers. It stays null until AllProviders,
        /// DbIdToProvider or RefreshCustomProviders first builds it.
        /// </summary>
        [NonSerialized]
        private static List<GMapProvider> _allProviderList;

        /// <summary>
        /// Cache of the WMS and WMTS providers made from table rows. It is only cleared and
        /// refilled, never replaced, so the list that CustomProviders hands out stays the same
        /// object.
        /// </summary>
        [NonSerialized]
        private static List<GMapProvider> _customProviderList = new List<GMapProvider>();

        /// <summary>
        /// Returns the providers to offer, in the order of the table's default view. Each row is
        /// resolved by its database id. A type 0 row is a custom service: its cached object is
        /// first configured from the row's columns and is kept only if it then reports itself
        /// valid. Every other row that resolves is returned as it is. With includeAll false, rows
        /// whose active flag equals false are skipped.
        /// </summary>
        [CLSCompliant(false)]
        public static List<GMapProvider> LoadProviders(MapProviderTable tblMapProvider, bool includeAll)
        {
            MapProviderTableRow mapProviderRow;
            List<GMapProvider> result = new List<GMapProvider>();

            // Iterating DefaultView honours whatever sort and filter the view currently has.
            foreach (DataRowView viewRow in tblMapProvider.DefaultView)
            {
                mapProviderRow = viewRow.Row as MapProviderTableRow;
                if (mapProviderRow != null)
                {
                    // Any active value other than false, including a missing one, counts as
                    // active.
                    if (!mapProviderRow.ValActive.Equals(false) || includeAll)
                    {
                        int dbId = Convert.ToInt32(mapProviderRow.ValDbID);
                        // For type 0 rows this returns the shared instance from the combined
                        // cache, so the Init calls below reconfigure that cached object for every
                        // later caller.
                        GMapProvider provider = DbIdToProvider(tblMapProvider, dbId);
                        if (provider != null)
                        {
                            if (mapProviderRow.ValProviderType.Equals(0))
                            {
                                if (!Caltevan.Data.Rules.Field.HasValue(mapProviderRow.ValProviderKind) || 
                                    mapProviderRow.ValProviderKind.Equals((int)MapProviderKind.WMS))
                                {
                                    WMSProviderBase wmsProvider = provider as WMSProviderBase;
                                    if (wmsProvider != null)
                                    {
                                        // The base providers come from the comma-separated ids in
                                        // the row's base column. GetBaseProviders passes null when
                                        // that column is empty.
                                        wmsProvider.Init(Caltevan.Data.Rules.Field.ToString(mapProviderRow.ValProviderName),
                                            Caltevan.Data.Rules.Field.ToString(mapProviderRow.ValServiceUrl),
                                            Caltevan.Data.Rules.Field.ToString(mapProviderRow.ValLayer),
                                            Caltevan.Data.Rules.Field.ToString(mapProviderRow.ValZoom),
                                            Caltevan.Data.Rules.Field.ToString(mapProviderRow.ValBounds),
                                            Caltevan.Data.Rules.Field.ToString(mapProviderRow.ValWkt),
                                            Caltevan.Data.Rules.Field.ToString(mapProviderRow.ValTileFormat),
                                            GetBaseProviders(tblMapProvider, Caltevan.Data.Rules.Field.ToString(mapProviderRow.ValBaseDbID)));

                                        // An object that fails its validity check after Init is
                                        // left out of the result, but it stays in the caches.
                                        if (wmsProvider.IsValid)
                                        {
                                            result.Add(wmsProvider);
                                        }
                                    }
                                }
                                else if (mapProviderRow.ValProviderKind.Equals((int)MapProviderKind.WMTS))
                                {
                                    // Same setup as the WMS branch, for a WMTS row. A type 0 row
                                    // of any other kind adds nothing. A row with no kind at all
                                    // goes to the WMS branch.
                                    WMTSProviderBase wmtsProvider = provider as WMTSProviderBase;
                                    if (wmtsProvider != null)
                                    {
                                        wmtsProvider.Init(Caltevan.Data.Rules.Field.ToString(mapProviderRow.ValProviderName),
                                            Caltevan.Data.Rules.Field.ToString(mapProviderRow.ValServiceUrl),
                                            Caltevan.Data.Rules.Field.ToString(mapProviderRow.ValLayer),
                                            Caltevan.Data.Rules.Field.ToString(mapProviderRow.ValZoom),
                                            Caltevan.Data.Rules.Field.ToString(mapProviderRow.ValBounds),
                                            Caltevan.Data.Rules.Field.ToString(mapProviderRow.ValWkt),
                                            Caltevan.Data.Rules.Field.ToString(mapProviderRow.ValTileFormat),
                                            GetBaseProviders(tblMapProvider, Caltevan.Data.Rules.Field.ToString(mapProviderRow.ValBaseDbID)));

                                        if (wmtsProvider.IsValid)
                                        {
                                            result.Add(wmtsProvider);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Non-custom rows need no setup and are added whenever their id
                                // resolves.
                                result.Add(provider);
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Turns a comma-separated list of database ids into provider objects. The split drops
        /// empty entries. A key that is not an integer stays 0 after TryParse, and DbIdToProvider
        /// rejects 0. For example "32,,abc" gives the keys "32" and "abc": 32 resolves to
        /// GMapProviders.OpenStreetMap and "abc" becomes 0, so the result holds one provider. Null
        /// or empty input, or input of only commas, yields null rather than an empty list.
        /// </summary>
        private static List<GMapProvider> GetBaseProviders(MapProviderTable tblMapProvider, 
            string baseProviderKeys)
        {
            if (String.IsNullOrEmpty(baseProviderKeys))
            {
                return null;
            }

            string[] keys = baseProviderKeys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (keys.Length == 0)
            {
                return null;
            }
            List<GMapProvider> result = new List<GMapProvider>(keys.Length);
            foreach (string key in keys)
            {
                int ikey = 0;
                int.TryParse(key, out ikey);
                GMapProvider provider = DbIdToProvider(tblMapProvider, ikey);
                if (provider != null)
                {
                    result.Add(provider);
                }
            }
            return result;
        }

        /// <summary>
        /// Lists id and name pairs for the active rows whose id resolves. Unlike LoadProviders, it
        /// does not configure or validate custom providers.
        /// </summary>
        public static List<KeyValuePair<int, string>> GetActiveProviders(MapProviderTable tblMapProvider)
        {
            MapProviderTableRow mapProviderRow;
            List<KeyValuePair<int, string>> result = new List<KeyValuePair<int, string>>();
            foreach (DataRowView viewRow in tblMapProvider.DefaultView)
            {
                mapProviderRow = viewRow.Row as MapProviderTableRow;
                if (mapProviderRow != null && !mapProviderRow.ValActive.Equals(false))
                {
                    int dbId = Convert.ToInt32(mapProviderRow.ValDbID);
                    GMapProvider provider = DbIdToProvider(tblMapProvider, dbId);
                    if (provider != null)
                    {
                        result.Add(new KeyValuePair<int, string>(dbId, Caltevan.Data.Rules.Field.ToString(mapProviderRow.ValProviderName)));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Lists id and name pairs like GetActiveProviders, but also keeps inactive rows. The only
        /// rows skipped are those that are both type 0 and marked inactive.
        /// </summary>
        public static List<KeyValuePair<int, string>> GetAllProviders(MapProviderTable tblMapProvider)
        {
            MapProviderTableRow mapProviderRow;
            List<KeyValuePair<int, string>> result = new List<KeyValuePair<int, string>>();
            foreach (DataRowView viewRow in tblMapProvider.DefaultView)
            {
                mapProviderRow = viewRow.Row as MapProviderTableRow;
                if (mapProviderRow != null)
                {
                    if (!mapProviderRow.ValProviderType.Equals(0) || !mapProviderRow.ValActive.Equals(false))
                    {
                        int dbId = Convert.ToInt32(mapProviderRow.ValDbID);
                        GMapProvider provider = DbIdToProvider(tblMapProvider, dbId);
                        if (provider != null)
                        {
                            result.Add(new KeyValuePair<int, string>(dbId, Caltevan.Data.Rules.Field.ToString(mapProviderRow.ValProviderName)));
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the combined cache and builds it on first use. The table is read only on that
        /// first call. Later calls ignore the argument until RefreshCustomProviders rebuilds the
        /// list.
        /// </summary>
        [CLSCompliant(false)]
        public static List<GMapProvider> AllProviders(MapProviderTable tblMapProvider)
        {
            if (_allProviderList == null)
            {
                _allProviderList = LoadAllProviders(tblMapProvider);
            }
            return _allProviderList;
        }

        /// <summary>
        /// Builds a new list with the custom providers first, then the global ones, then the local
        /// ones. DbIdToProvider takes the first match by DbId, so this order decides which entry is
        /// returned when ids repeat.
        /// </summary>
        private static List<GMapProvider> LoadAllProviders(MapProviderTable tblMapProvider)
        {
            List<GMapProvider> result = new List<GMapProvider>();
            result.AddRange(CustomProviders(tblMapProvider));
            result.AddRange(GlobalProviders());
            result.AddRange(LocalProviders());
            return result;
        }

        /// <summary>
        /// Returns a new list on each call. The objects in it are the shared static instances from
        /// GMapProviders.
        /// </summary>
        [CLSCompliant(false)]
        public static List<GMapProvider> GlobalProviders()
        {
            List<GMapProvider> result = new List<GMapProvider>();
            result.Add(GMapProviders.GoogleMap);
            result.Add(GMapProviders.GoogleSatelliteMap);
            result.Add(GMapProviders.GoogleHybridMap);
            result.Add(GMapProviders.GoogleTerrainMap);
            result.Add(GMapProviders.BingMap);
            result.Add(GMapProviders.BingSatelliteMap);
            result.Add(GMapProviders.BingHybridMap);

            // This sets a property on the shared OpenStreetMap instance, so every user of
            // GMapProviders.OpenStreetMap sees the system code from SysConfig as its client name.
            GMapProviders.OpenStreetMap.YoursClientName = SysConfig.Value.SystemCode;

            result.Add(GMapProviders.OpenStreetMap);
            result.Add(GMapProviders.OpenCycleLandscapeMap);

            result.Add(GMapProviders.ArcGIS_World_Topo_Map);
            result.Add(GMapProviders.ArcGIS_World_Street_Map);

            return result;
        }

        /// <summary>
        /// Returns a new list of fixed regional providers from GMapProviders on each call.
        /// </summary>
        [CLSCompliant(false)]
        public static List<GMapProvider> LocalProviders()
        {
            List<GMapProvider> result = new List<GMapProvider>();
            result.Add(GMapProviders.CzechMap);
            result.Add(GMapProviders.CzechHybridMap);
            result.Add(GMapProviders.CzechSatelliteMap);
            result.Add(GMapProviders.LatviaMap);
            result.Add(GMapProviders.LithuaniaMap);
            result.Add(GMapProviders.SpainMap);
            result.Add(GMapProviders.TurkeyMap);
            return result;
        }

        /// <summary>
        /// Creates one WMS or WMTS provider for each row of provider type 0 that has a parsable,
        /// non-empty Guid, then returns the shared cache itself. A row with no kind, or with the
        /// WMS kind, gives a WMS provider. The objects are only constructed here; LoadProviders
        /// configures them later.
        /// </summary>
        [CLSCompliant(false)]
        public static List<GMapProvider> CustomProviders(MapProviderTable tblMapProvider)
        {
            // A non-empty cache is returned without reading the table, so new rows appear only
            // after RefreshCustomProviders. If no row qualifies, the cache stays empty and the
            // next call scans the table again.
            if (_customProviderList.Count > 0)
            {
                return _customProviderList;
            }

            MapProviderTableRow mapProviderRow;
            Guid guid;
            foreach (DataRowView viewRow in tblMapProvider.DefaultView)
            {
                mapProviderRow = viewRow.Row as MapProviderTableRow;
                if (mapProviderRow != null)
                {
                    if (mapProviderRow.ValProviderType.Equals(0))
                    {
                        // Any failure to read or parse the Guid, including a null value, is
                        // swallowed and leaves Guid.Empty, which skips the row.
                        guid = Guid.Empty;
                        try
                        {
                            guid = new Guid(mapProviderRow.ValGuid.ToString());
                        }
                        catch
                        {
                        }

                        if (guid != Guid.Empty)
                        {
                            if (!Caltevan.Data.Rules.Field.HasValue(mapProviderRow.ValProviderKind) || mapProviderRow.ValProviderKind.Equals((int)MapProviderKind.WMS))
                            {
                                WMSProvider wmsProvider = new WMSProvider(guid);
                                _customProviderList.Add(wmsProvider);
                            }
                            else if (mapProviderRow.ValProviderKind.Equals((int)MapProviderKind.WMTS))
                            {
                                WMTSProvider wmtsProvider = new WMTSProvider(guid);
                                _customProviderList.Add(wmtsProvider);
                            }
                        }
                    }
                }
            }

            return _customProviderList;
        }

        /// <summary>
        /// Rebuilds the custom cache from the current table, then rebuilds the combined cache. A
        /// row whose id still resolves in the old combined cache keeps its existing provider
        /// object. Only rows that do not resolve get a new object built from their Guid. The
        /// replacement list is finished before the shared cache is cleared, so an exception during
        /// the scan leaves the custom cache as it was.
        /// </summary>
        [CLSCompliant(false)]
        public static void RefreshCustomProviders(MapProviderTable tblMapProvider)
        {
            MapProviderTableRow mapProviderRow;
            List<GMapProvider> tempProviders = new List<GMapProvider>();
            Guid guid;
            foreach (DataRowView viewRow in tblMapProvider.DefaultView)
            {
                mapProviderRow = viewRow.Row as MapProviderTableRow;
                if (mapProviderRow != null)
                {
                    if (mapProviderRow.ValProviderType.Equals(0))
                    {
                        int dbId = Convert.ToInt32(mapProviderRow.ValDbID);
                        GMapProvider provider = DbIdToProvider(tblMapProvider, dbId);
                        if (provider != null)
                        {
                            tempProviders.Add(provider);
                        }
                        else
                        {
                            guid = Guid.Empty;
                            try
                            {
                                guid = new Guid(mapProviderRow.ValGuid.ToString());
                            }
                            catch
                            {
                            }

                            if (guid != Guid.Empty)
                            {
                                // Errors from the provider constructors are swallowed, so a row
                                // that cannot be built is left out.
                                try
                                {
                                    if (!Caltevan.Data.Rules.Field.HasValue(mapProviderRow.ValProviderKind) || mapProviderRow.ValProviderKind.Equals((int)MapProviderKind.WMS))
                                    {
                                        WMSProvider wmsProvider = new WMSProvider(guid);
                                        tempProviders.Add(wmsProvider);
                                    }
                                    else if (mapProviderRow.ValProviderKind.Equals((int)MapProviderKind.WMTS))
                                    {
                                        WMTSProvider wmtsProvider = new WMTSProvider(guid);
                                        tempProviders.Add(wmtsProvider);
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }

            // Clearing and refilling in place keeps the list object that CustomProviders may
            // already have returned.
            _customProviderList.Clear();
            _customProviderList.AddRange(tempProviders);
            // The combined list is rebuilt as a new object. Callers that still hold the list from
            // an earlier AllProviders call keep the old one.
            _allProviderList = LoadAllProviders(tblMapProvider);
        }

        /// <summary>
        /// Resolves a database id to a provider. Ids from 1 to 999 come from a fixed table of
        /// built-in providers, and ids of 0 or less give null. Ids of 1000 and up are searched by
        /// DbId in the combined cache, and give null when nothing matches. For example, 32 returns
        /// GMapProviders.OpenStreetMap, while 1005 returns the cached provider whose DbId is 1005.
        /// </summary>
        [CLSCompliant(false)]
        public static GMapProvider DbIdToProvider(MapProviderTable tblMapProvider, int dbid)
        {
            if (dbid < 1000)
            {
                if (dbid <= 0)
                {
                    return null;
                }

                switch (dbid)
                {
                    case 1:
                        return GMapProviders.GoogleMap;

                    case 4:
                        return GMapProviders.GoogleSatelliteMap;

                    case 16:
                        return GMapProviders.GoogleTerrainMap;

                    case 20:
                        return GMapProviders.GoogleHybridMap;

                    case 32:
                        return GMapProviders.OpenStreetMap;

                    case 444:
                        return GMapProviders.BingMap;

                    case 555:
                        return GMapProviders.BingSatelliteMap;

                    case 666:
                        return GMapProviders.BingHybridMap;

                    case 777:
                        return GMapProviders.ArcGIS_World_Physical_Map;
                        
                    case 788:
                        return GMapProviders.ArcGIS_World_Topo_Map;

                    case 799:
                        return GMapProviders.ArcGIS_World_Shaded_Relief_Map;

                    case 811:
                        return GMapProviders.ArcGIS_World_Terrain_Base_Map;

                    // Unlisted ids below 1000, such as 2, fall back to GMapProviders.GoogleMap
                    // instead of null.
                    default:
                        return GMapProviders.GoogleMap;
                }
            }
            else
            {
                // This builds the combined cache lazily, as AllProviders does, so the first lookup
                // of a high id reads the table passed here.
                if (_allProviderList == null)
                {
                    _allProviderList = LoadAllProviders(tblMapProvider);
                }

                // Find returns the first match, so with duplicate DbId values the entry that comes
                // first in the custom, global, local order wins.
                GMapProvider provider = _allProviderList.Find(delegate (GMapProvider gmap)
                    {
                        if (gmap.DbId == dbid)
                        {
                            return true;
                        }
                        return false;
                    });

                return provider;
            }
        }

        /// <summary>
        /// Within this class, only RaiseProvidersChanged invokes this static event.
        /// </summary>
        public static event EventHandler<EventArgs> ProvidersChanged;

        /// <summary>
        /// Raises ProvidersChanged with a null sender and new empty event args. With no subscribers
        /// it does nothing.
        /// </summary>
        public static void RaiseProvidersChanged()
        {
            if (ProvidersChanged != null)
            {
                ProvidersChanged(null, new EventArgs());
            }
        }
    }
}
