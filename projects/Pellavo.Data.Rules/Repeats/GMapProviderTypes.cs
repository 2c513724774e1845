/*
 * Turns the rows of a MapProviderTable into GMap.NET map providers and caches them in two static
 * lists that every method shares. Rows with ValProviderType 0 are custom WMS or WMTS sources
 * identified by a Guid, and LoadProviders fills them from the row's own settings; other rows
 * resolve to built-in providers by id. DbIdToProvider maps ids below 1000 through a fixed switch
 * and searches _allproviders for the rest, building that list on first use. CustomProviders caches
 * its first non-empty result, so a table that changes later takes effect only after
 * RefreshCustomProviders rebuilds both lists.
 */
using Caltevan.Data.Rules;
using GMap.NET.MapProviders;
using System;
using System.Collections.Generic;
using Pellavo.Data.Common;
using Pellavo.Data.Resources;
using System.Data;

namespace Pellavo.Data.Rules
{
    public static class GMapProviderTypes
    {
        /// <summary>
        /// CustomProviders fills this list, and while it is non-empty CustomProviders returns it
        /// unchanged. RefreshCustomProviders replaces its contents in place, so callers that hold
        /// this same object see the new set.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static List<GMapProvider> _customproviders = new List<GMapProvider>();
        /// <summary>
        /// Stays null until AllProviders, a DbIdToProvider call with an id of 1000 or more, or
        /// RefreshCustomProviders builds it. Once built, it ignores whatever table later callers
        /// pass in.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static List<GMapProvider> _allproviders;

        /// <summary>
        /// Walks the table's DefaultView, so the view's sort and filter decide the order and which
        /// rows are seen. Each row's DbID goes through DbIdToProvider, and a row that resolves to
        /// null is dropped. A custom row's resolved provider is initialised from that row and kept
        /// only if IsValid. Other rows are added exactly as resolved.
        /// </summary>
        [CLSCompliant(false)]
        public static List<GMapProvider> LoadProviders(MapProviderTable tblMapProvider,bool includeAll)
        {
            List<GMapProvider> availableproviders = new List<GMapProvider>();
            foreach (DataRowView drv in ((DataTable)tblMapProvider).DefaultView)
            {
                if (drv.Row is MapProviderTableRow providerrow)
                {
                    // Only a value equal to false skips the row; with includeAll set, inactive
                    // rows are processed as well.
                    if ((providerrow.ValActive).Equals(false) && !includeAll) continue;
                    int dbid = (int)providerrow.ValDbID;
                    GMapProvider prov =DbIdToProvider(tblMapProvider,dbid);
                    if (prov != null)
                    {
                        // Type 0 marks a custom row. Its resolved provider must match the row's
                        // kind, or the row is silently left out.
                        if (providerrow.ValProviderType.Equals(0))
                        {
                            // A missing kind or kind 0 means WMS. The resolved object must also be
                            // a WMSProviderBase for this branch to run.
                            if ((Field.HasValue(providerrow.ValProviderKind) == false || providerrow.ValProviderKind.Equals(0)) && prov is WMSProviderBase wmsbase)
                            {
                                // Every field is passed as a string through Field.ToString. The
                                // last argument is the list of base providers parsed from the
                                // comma-separated ValBaseDbID, which is null when that field is
                                // empty.
                                wmsbase.Init(Field.ToString(providerrow.ValProviderName), Field.ToString(providerrow.ValServiceUrl), Field.ToString(providerrow.ValLayer),
                                    Field.ToString(providerrow.ValZoom), Field.ToString(providerrow.ValBounds), Field.ToString(providerrow.ValWkt),
                                    Field.ToString(providerrow.ValTileFormat),

                                    List(tblMapProvider, Field.ToString(providerrow.ValBaseDbID))
                                    );
                                // Init sets the state of the shared cached instance, and an
                                // instance that ends up invalid is simply not returned.
                                if (wmsbase.IsValid)
                                    availableproviders.Add(wmsbase);
                            }
                            else if (providerrow.ValProviderKind.Equals(1) && prov is WMTSProviderBase wmtsbase)
                            {
                                // Kind 1 means WMTS and takes the same arguments, in the same
                                // order, as the WMS branch.
                                wmtsbase.Init(Field.ToString(providerrow.ValProviderName), Field.ToString(providerrow.ValServiceUrl), Field.ToString(providerrow.ValLayer),
                                    Field.ToString(providerrow.ValZoom), Field.ToString(providerrow.ValBounds), Field.ToString(providerrow.ValWkt),
                                    Field.ToString(providerrow.ValTileFormat),

                                    List(tblMapProvider, Field.ToString(providerrow.ValBaseDbID))
                                    );
                                if (wmtsbase.IsValid)
                                    availableproviders.Add(wmtsbase);
                            }
                        }
                        else
                        {
                            // Non-custom rows need no setup, because DbIdToProvider already
                            // returned the finished built-in instance.
                            availableproviders.Add(prov);
                        }
                    }
                }
            }
            return availableproviders;
        }
        /// <summary>
        /// Parses a comma list of ids. For "5,1001,x": 5 hits the switch default and gives
        /// GoogleMap, 1001 is looked up in _allproviders and skipped if absent, and "x" parses to
        /// 0, which resolves to null and is skipped. A null, empty or commas-only string such as
        /// ",," returns null rather than an empty list.
        /// </summary>
        private static List<GMapProvider> List(MapProviderTable tblMapProvider, string baseIds)
        {
            if (string.IsNullOrEmpty(baseIds)) return null;
            string[] strBaseIds = baseIds.Split(new char[] { ',' },StringSplitOptions.RemoveEmptyEntries);
            if (strBaseIds.Length == 0) return null;

            List<GMapProvider> providerList = new List<GMapProvider>(strBaseIds.Length);
            foreach (string strItem in strBaseIds)
            {
                int dbid = 0;
                // When parsing fails, dbid stays 0, and DbIdToProvider returns null for 0.
                int.TryParse(strItem, out dbid);
                GMapProvider prov = DbIdToProvider(tblMapProvider, dbid);
                if (prov != null)
                    providerList.Add(prov);
            }
            return providerList;
        }
        /// <summary>
        /// Returns id and name pairs, in DefaultView order, for every active row whose id resolves
        /// to a provider.
        /// </summary>
        public static List<KeyValuePair<int, string>> GetActiveProviders(MapProviderTable tblMapProvider)
        {
            List<KeyValuePair<int, string>> activeproviders = new List<KeyValuePair<int, string>>();
            foreach (DataRowView drv in ((DataTable)tblMapProvider).DefaultView)
            {
                if (drv.Row is MapProviderTableRow providerrow)
                {
                    if ((providerrow.ValActive).Equals(false)) continue;
                    int dbid = (int)providerrow.ValDbID;
                    if (DbIdToProvider(tblMapProvider, dbid) != null)
                        activeproviders.Add(new KeyValuePair<int, string>(dbid, Field.ToString(providerrow.ValProviderName)));
                }
            }
            return activeproviders;
        }

        /// <summary>
        /// Unlike GetActiveProviders, this skips inactive rows only when they are custom (type 0).
        /// Inactive built-in rows are still listed.
        /// </summary>
        public static List<KeyValuePair<int, string>> GetAllProviders(MapProviderTable tblMapProvider)
        {
            List<KeyValuePair<int, string>> allproviders = new List<KeyValuePair<int, string>>();
            foreach (DataRowView drv in ((DataTable)tblMapProvider).DefaultView)
            {
                if (drv.Row is MapProviderTableRow providerrow)
                {
                    // This inactive filter applies only when both conditions hold: the row is type
                    // 0 and its ValActive equals false.
                    if (providerrow.ValProviderType.Equals(0) && (providerrow.ValActive).Equals(false)) continue;
                    
                    int dbid = (int)providerrow.ValDbID;
                    if (DbIdToProvider(tblMapProvider, dbid) != null)
                        allproviders.Add(new KeyValuePair<int, string>(dbid, Field.ToString(providerrow.ValProviderName)));
                }
            }
            return allproviders;
        }

        /// <summary>
        /// Builds the list lazily on the first call, and later calls return that same list whatever
        /// table they pass.
        /// </summary>
        [CLSCompliant(false)]
        public static List<GMapProvider> AllProviders(MapProviderTable tblMapProvider)
        {
            if(_allproviders == null)
            {
                _allproviders = BuildAllProviders(tblMapProvider);
            }
            return _allproviders;
            
        }

        /// <summary>
        /// Puts custom providers first, then global, then local. DbIdToProvider's Find returns the
        /// first match, so a custom provider wins over a later entry that has the same DbId.
        /// </summary>
        private static List<GMapProvider> BuildAllProviders(MapProviderTable tblMapProvider)
        {
            List<GMapProvider> gmp = new List<GMapProvider>();
            gmp.AddRange(CustomProviders(tblMapProvider));
            gmp.AddRange(GlobalProviders());
            gmp.AddRange(LocalProviders());
            return gmp;
        }
        
        /// <summary>
        /// Returns a new list on each call, but its entries are the library's singleton instances.
        /// Each call also sets YoursClientName on the shared OpenStreetMap singleton from
        /// SysConfig.
        /// </summary>
        [CLSCompliant(false)]
        public static List<GMapProvider> GlobalProviders()
        {
            // finding them on http://gmap.net/wiki/GMap.NET_Control_%28v2.3.x%29
            // overal supported providers by the gmap .net
            var prov = new List<GMapProvider>
                {
                  GoogleMapProvider.Instance,
                  GoogleSatelliteMapProvider.Instance,
                  GoogleHybridMapProvider.Instance,
                  GoogleTerrainMapProvider.Instance,

                  BingMapProvider.Instance,
                  BingSatelliteMapProvider.Instance,
                  BingHybridMapProvider.Instance              // bing maps requires your own key
             };
            // configure with your Yours client name before accessing, all about it 
            // here http://www.openstreetmap.org/?lat=54.96372&lon=23.90975&zoom=15&layers=M 

            OpenStreetMapProvider.Instance.YoursClientName = SysConfig.Value.SystemCode;
            // The singleton is added only after its client name has been set, so the list never
            // holds an unconfigured instance.
            prov.Add(OpenStreetMapProvider.Instance);
            prov.Add(OpenCycleLandscapeMapProvider.Instance);
            prov.Add(ArcGIS_World_Topo_MapProvider.Instance);
            prov.Add(ArcGIS_World_Street_MapProvider.Instance);
            return prov;
        }
        
        /// <summary>
        /// A fixed set of regional providers taken from the GMapProviders static members.
        /// </summary>
        [CLSCompliant(false)]
        public static List<GMapProvider> LocalProviders()
        {
            return new List<GMapProvider>
                {
                   GMapProviders.CzechMap,
                   GMapProviders.CzechHybridMap,
                   GMapProviders.CzechSatelliteMap,
                   GMapProviders.LatviaMap,
                   GMapProviders.LithuaniaMap,
                   GMapProviders.SpainMap,
                   GMapProviders.TurkeyMap
                 };
        }

       

        /// <summary>
        /// Creates providers only from the Guid and does not call Init, which LoadProviders does
        /// later. A table with no usable custom rows leaves the cache empty, so every later call
        /// scans the table again. Rows whose kind is neither missing, 0 nor 1 are ignored.
        /// </summary>
        [CLSCompliant(false)]
        public static List<GMapProvider> CustomProviders(MapProviderTable tblMapProvider)
        {
            if(_customproviders.Count>0)
            {
                return _customproviders;
            }
            foreach (DataRowView drv in ((DataTable)tblMapProvider).DefaultView)
            {
                if (drv.Row is MapProviderTableRow providerrow)
                {
                    if (!providerrow.ValProviderType.Equals(0)) continue;
                    Guid guid = Guid.Empty;
                    try
                    {
                        // Any exception from reading or parsing the Guid is swallowed, so Guid
                        // stays Empty and the row is skipped.
                        guid = new Guid(providerrow.ValGuid.ToString());
                    }
                    catch
                    {
                    }
                    if (guid != Guid.Empty)
                    {
                        if (Field.HasValue(providerrow.ValProviderKind) == false || providerrow.ValProviderKind.Equals(0))
                        {
                            WMSProvider prov = new WMSProvider(guid);
                            _customproviders.Add(prov);
                        }
                        else if (providerrow.ValProviderKind.Equals(1))
                        {
                            WMTSProvider prov1 = new WMTSProvider(guid);
                            _customproviders.Add(prov1);
                        }
                    }
                }
            }
            return _customproviders;
        }
        /// <summary>
        /// Rebuilds the custom set from the table without raising ProvidersChanged; callers use
        /// RaiseProvidersChanged for that.
        /// </summary>
        [CLSCompliant(false)]
        public static void RefreshCustomProviders(MapProviderTable tblMapProvider)
        {
            List<GMapProvider> customproviders = new List<GMapProvider>();
            foreach (DataRowView drv in ((DataTable)tblMapProvider).DefaultView)
            {
                if (drv.Row is MapProviderTableRow providerrow)
                {
                    if (!providerrow.ValProviderType.Equals(0)) continue;

                    GMapProvider prov;
                    int dbid = (int)providerrow.ValDbID;
                    // Looks the id up first so that an existing instance, along with any state set
                    // by Init, is reused. This call can itself build _allproviders from the cache
                    // as it stood before this refresh.
                    prov = DbIdToProvider(tblMapProvider, dbid);
                    if (prov != null)
                    {
                        customproviders.Add(prov);
                    }
                    else
                    {


                        Guid guid = Guid.Empty;
                        try
                        {
                            guid = new Guid(providerrow.ValGuid.ToString());
                        }
                        catch
                        {
                        }
                        if (guid != Guid.Empty)
                        {
                            // A WMS or WMTS constructor that throws drops only its own row; the
                            // rest of the refresh continues.
                            try
                            {
                                if (Field.HasValue(providerrow.ValProviderKind) == false || providerrow.ValProviderKind.Equals(0))
                                {
                                    WMSProvider prov1 = new WMSProvider(guid);
                                    customproviders.Add(prov1);
                                }
                                else if (providerrow.ValProviderKind.Equals(1))
                                {
                                    WMTSProvider prov1 = new WMTSProvider(guid);
                                    customproviders.Add(prov1);
                                }
                            }
                            catch
                            {

                            }
                        }
                    }
                }
            }
            // Clear followed by AddRange keeps the same list object that CustomProviders hands
            // out.
            _customproviders.Clear();
            _customproviders.AddRange(customproviders);
            // Rebuilding the combined list here means DbIdToProvider's search sees the new custom
            // set right away.
            _allproviders = BuildAllProviders(tblMapProvider);
        }
        /// <summary>
        /// An id of 0 or below gives null. Ids from 1 to 999 use the switch, where unlisted values
        /// such as 2 fall back to GoogleMap. Ids of 1000 or more are searched by DbId in
        /// _allproviders. For example, 20 gives GoogleHybridMap and 1000 gives the first cached
        /// provider whose DbId is 1000, or null if there is none.
        /// </summary>
        [CLSCompliant(false)]
        public static GMapProvider DbIdToProvider(MapProviderTable tblMapProvider, int dbid)
        {
            int did = dbid;
            // embedded
            if (did < 1000)
            {
                if (did <= 0)
                    return null;
                switch (did)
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
                    default:
                        return GMapProviders.GoogleMap;
                }
            }
            // The table is used only if this call is the one that builds the shared list.
            if (_allproviders == null)
            {
                _allproviders = BuildAllProviders(tblMapProvider);
            }
            // List.Find returns the first match in the custom, global, local order, or null when
            // nothing matches.
            return _allproviders.Find(delegate(GMapProvider a)
            {
                if (a.DbId == did)
                    return true;
                return false;
            });
        }

        #region ProvidersChanged

        /// <summary>
        /// called if providers changed
        /// </summary>
        public static event EventHandler<EventArgs> ProvidersChanged;

        /// <summary>
        /// Raises the event with a null sender, since the class is static, and fresh EventArgs;
        /// nothing happens when no handler is attached.
        /// </summary>
        public static void RaiseProvidersChanged()
        {
            if(ProvidersChanged != null)
            {
                ProvidersChanged(null, new EventArgs());
            }
        }
        #endregion
    }
}
