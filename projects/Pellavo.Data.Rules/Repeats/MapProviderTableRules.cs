namespace Pellavo.Data.Rules
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using GMap.NET;
    using GMap.NET.MapProviders;
    using ProjNet.IO.CoordinateSystems;
    using ProjNet.CoordinateSystems;
    using Caltevan.Data.Access;
    using Caltevan.Data.Rules;
    using Pellavo.Data.Common;

    public class MapProviderTableRules : DataTableRules
    {
        public override event TableRulesSyncTableEventHandler SyncTable;
        public override event TableRulesSyncRowEventHandler SyncRow;

        /// <summary>
        /// Format seek values in row.
        /// </summary>
        /// <param name="rw"></param>
        public override void FormatSeek(System.Data.DataRow rw)
        {
        }

        /// <summary>
        /// Validate table.
        /// </summary>
        /// <param name="dbSettings"></param>
        /// <param name="dtBase"></param>
        /// <param name="lookupDataSet"></param>
        public override void Validate(DbSettings dbSettings, System.Data.DataTable dtBase
          , ILookupDataSet lookupDataSet)
        {
            int i;
            MapProviderTable dt = (MapProviderTable)dtBase;

            // Preprocess event
            if (this.SyncTable != null)
                this.SyncTable(dtBase, new EventArgs());

            for (i = 0; i < dt.Count; i++)
                this.Validate(dbSettings, dt[i], lookupDataSet);
        }

        /// <summary>
        /// Validate row.
        /// </summary>
        /// <param name="dbSettings"></param>
        /// <param name="rwBase"></param>
        /// <param name="lookupDataSet"></param>
        public override void Validate(DbSettings dbSettings, System.Data.DataRow rwBase
          , ILookupDataSet lookupDataSet)
        {
            MapProviderTableRow rw = (MapProviderTableRow)rwBase;

            if (rw.HasErrors)
                rw.ClearErrors();

            // Ends any pending edit so that RowState shows the real change before the checks
            // below.
            rw.EndEdit();

            // deleted : nothing to do
            if (rw.RowState == DataRowState.Deleted)
                return;

            // Preprocess event
            if (this.SyncRow != null)
                this.SyncRow(rw, new EventArgs());

            // sync-row may have detached/deleted the row
            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
                return;

            // unchanged : nothing to validate
            if (rw.RowState == DataRowState.Unchanged)
                return;

            // set custom provider id
            if ((int)rw.ValProviderType == (int)MapProviderGroup.CustomMap)
                if (Convert.IsDBNull(rw.ValDbID)
                  || Convert.ToInt32(rw.ValDbID) < 0)
                {
                    Guid g = Guid.NewGuid();

                    rw.ValGuid = g.ToString();
                    rw.ValDbID = GMapProvider.CreateDbId(g);
                }

            // if missing, set active to false        
            if (!Field.HasValue(rw.ValActive))
                rw.ValActive = false;

            // active providers must have name, service url, ...
            if ((int)rw.ValProviderType == (int)MapProviderGroup.CustomMap && (bool)rw.ValActive)
            {
                if (!Field.HasValue(rw.ValProviderKind))
                    rw.ValProviderKind = (int)MapProviderType.RasterGmapProvider;

                if (!Field.HasValue(rw.ValServiceUrl))
                    rw.SetColumnError(rw.Table.ColServiceUrl, ValueMissingText());

                if (!Field.HasValue(rw.ValLayer))
                    rw.SetColumnError(rw.Table.ColLayer, ValueMissingText());

                int iZoomMin;
                int iZoomMax;
                Boolean fOk;

                // An empty zoom value must still parse for the row to pass; when a value is given
                // it is rewritten in normalized "min-max" form, e.g. "2-18".
                fOk = WMSProviderBase.ParseZoom(Field.ToString(rw.ValZoom), out iZoomMin, out iZoomMax);

                if (!fOk)
                    rw.SetColumnError(rw.Table.ColZoom, ValueInvalidText());
                else if (fOk && Field.HasValue(rw.ValZoom))
                    rw.ValZoom = string.Format("{0}-{1}", iZoomMin.ToString(), iZoomMax.ToString());

                float fX1;
                float fY1;
                float fX2;
                float fY2;

                // Bounds are only checked for being parseable; the four values are not kept.
                if (!WMSProviderBase.ParseBounds(Field.ToString(rw.ValBounds), out fX1, out fY1, out fX2, out fY2))
                    rw.SetColumnError(rw.Table.ColBounds, ValueInvalidText());

                // WKT is optional, but if present it must parse to a coordinate system.
                if (Field.HasValue(rw.ValWkt))
                {
                    object info = null;
                    try { info = CoordinateSystemWktReader.Parse(Field.ToString(rw.ValWkt)); }
                    catch { }
                    if (info == null)
                        rw.SetColumnError(rw.Table.ColWkt, ValueInvalidText());
                }

                // A provider cannot name itself as its own base provider.
                if (rw.ValDbID.Equals(rw.ValBaseDbID))
                    rw.SetColumnError(rw.Table.ColBaseDbID, ValueInvalidText());
            }

            // Runs after all column errors are set, so it sees the full error state of the row.
            this.PostValidate(rw);
        }

        /// <summary>
        /// Actualizes all available providers in a table.
        /// </summary>
        /// <param name="tblMapProvider"></param>
        /// <returns></returns>
        public static int FillData(MapProviderTable tblMapProvider)
        {
            int i = 0;
            List<GMapProvider> list;

            list = GMapProviderTypes.AllProviders(tblMapProvider);

            i = RemoveInvalidProviders(tblMapProvider, list);

            // When every provider already has a row, nothing can be missing, so the add passes are
            // skipped.
            if (list.TrueForAll(p => tblMapProvider.FindByDbID(p.DbId) != null))
                return i;

            i += AddProvidersOfType(tblMapProvider, GMapProviderTypes.CustomProviders(tblMapProvider), false
              , MapProviderGroup.CustomMap);

            // Only global providers start out active; custom and local entries are added inactive.
            i += AddProvidersOfType(tblMapProvider, GMapProviderTypes.GlobalProviders(), true
              , MapProviderGroup.GlobalMap);

            i += AddProvidersOfType(tblMapProvider, GMapProviderTypes.LocalProviders(), false
              , MapProviderGroup.LocalMap);

            return i;
        }

        /// <summary>
        /// Adds all providers, which are not already in the table and sets group type.
        /// </summary>
        /// <param name="tblMapProvider"></param>
        /// <param name="list"></param>
        /// <param name="fActive">Set active flag for new entires.</param>
        /// <param name="eMapProviderGroup">Type of new entries.</param>
        /// <returns></returns>
        private static int AddProvidersOfType(MapProviderTable tblMapProvider, List<GMapProvider> list
          , bool fActive, MapProviderGroup eMapProviderGroup)
        {
            MapProviderTableRow rw;
            int i;
            int iMaxSeq;

            i = 0;

            // determine current max sort seq.
            iMaxSeq = 0;

            // The highest sort sequence is taken only within the same group, so each group keeps
            // its own numbering; new rows follow on from it, e.g. max 4 gives 5, 6, ....
            foreach (MapProviderTableRow rw2 in tblMapProvider)
                if (rw2.RowState != DataRowState.Deleted && rw2.RowState != DataRowState.Detached
                  && rw2.ValProviderType.Equals((int)eMapProviderGroup) && Field.HasValue(rw2.ValSortSeq))
                {
                    int j;
                    j = Convert.ToInt32(rw2.ValSortSeq);

                    if (j > iMaxSeq)
                        iMaxSeq = j;
                }

            foreach (GMapProvider p in list)
            {
                // Matching is by DbID only, so a provider already in the table under any group is
                // not added again.
                if (tblMapProvider.FindByDbID(p.DbId) == null)
                {
                    rw = tblMapProvider.NewRow();
                    rw.ValDbID = p.DbId;
                    rw.ValGuid = p.Id;
                    rw.ValProviderName = p.Name;
                    rw.ValActive = fActive;
                    rw.ValProviderType = (int)eMapProviderGroup;
                    rw.ValSortSeq = ++iMaxSeq;
                    tblMapProvider.AddRow(rw);

                    ++i;
                }
            }

            return i;
        }

        /// <summary>
        /// Remove all rows which have no equivalent in the GMapProviderTypes.AllProviders.
        /// </summary>
        /// <param name="tblMapProvider"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private static int RemoveInvalidProviders(MapProviderTable tblMapProvider, List<GMapProvider> list)
        {
            GMapProvider m;
            int i;

            i = 0;

            // remove any rows which do not have matching entry in providers list
            // also update provider guids which might have changed            
            for (int j = tblMapProvider.Count - 1; j >= 0; j--)
            {
                MapProviderTableRow rw = tblMapProvider[j];

                // Added rows are new and have no stored DbID to check, so they are left alone.
                if ((rw.RowState != DataRowState.Deleted)
                  && (rw.RowState != DataRowState.Detached)
                  && (rw.RowState != DataRowState.Added))
                {
                    m = GMapProviderTypes.DbIdToProvider(tblMapProvider, Convert.ToInt32(rw.ValDbID));

                    if (m == null)
                    {
                        tblMapProvider.RemoveRow(rw);
                        ++i;
                    }
                    else if (!rw.ValGuid.Equals(m.Id.ToString()))
                    {
                        rw.ValGuid = m.Id;
                        ++i;
                    }
                }
            }

            return i;
        }

        public static int FixData(DbSettings dbSettings, MapProviderTable dt, CollMapTable dtCollMap)
        {
            int i;
            int k;
            int iErrCount = 0;

            k = 0;

            List<KeyValuePair<int, int>> lst = new List<KeyValuePair<int, int>>();

            // fix wrong provider guids            
            for (i = 0; i < dt.Count; i++)
            {
                MapProviderTableRow rw = dt[i];

                // Added rows are skipped, so replacement rows added during this loop are never
                // handled a second time.
                if (!(rw.RowState == DataRowState.Deleted) && !(rw.RowState == DataRowState.Detached) && !(rw.RowState == DataRowState.Added))
                {
                    // set custom provider id
                    if ((int)rw.ValProviderType == (int)MapProviderGroup.CustomMap)
                    {
                        if (!Field.HasValue(rw.ValServiceUrl))
                        {
                            // A custom provider without a service url cannot be used, so the row
                            // is deleted and counted as an error rather than repaired.
                            rw.Delete();
                            iErrCount++;
                        }
                        else if (Field.ToString(rw.ValGuid).Length < 30)
                        {
                            Guid g = Guid.NewGuid();

                            MapProviderTableRow rwNew = dt.NewRow();
                            // Copies every column first, then overwrites guid and DbID, so the
                            // replacement keeps name, url, zoom and the other settings of the old
                            // row.
                            rwNew.ItemArray = rw.ItemArray;
                            rwNew.ValGuid = g.ToString();
                            rwNew.ValDbID = GMapProvider.CreateDbId(g);

                            dt.AddRow(rwNew);

                            // Each pair maps the old DbID to the new one, so saved map references
                            // can be moved to the replacement row after the loop.
                            lst.Add(new KeyValuePair<int, int>(Convert.ToInt32(rw.ValDbID), Convert.ToInt32(rwNew.ValDbID)));
                            rw.Delete();

                            k++;
                        }
                    }
                }
            }

            if (k > 0)
            {
                try
                {
                    // adjust ref in collmap
                    foreach (CollMapTableRow rwColl in dtCollMap)
                    {
                        if (rwColl.RowState == DataRowState.Deleted) continue;
                        int m = Convert.ToInt32(rwColl.ValMapType);

                        foreach (KeyValuePair<int, int> pr in lst)
                        {
                            if (pr.Key == m)
                                rwColl.ValMapType = pr.Value;
                        }
                    }

                    // Saves the map references at once, because the changed values would not
                    // otherwise reach the database; any failure here is passed on to the caller.
                    DataSetRules.StoreDataDirect(dbSettings, dtCollMap.DataSet, dtCollMap);
                }
                catch
                {
                    throw;
                }
            }

            // Returns deleted rows plus replaced rows; reference updates are not counted.
            return iErrCount + k;
        }
    }
}
