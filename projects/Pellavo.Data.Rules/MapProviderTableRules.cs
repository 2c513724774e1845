/*
 * Validates map provider rows and keeps the table in step with the provider list from
 * GMapProviderTypes. Table validation raises SyncTable, then runs row validation on each row; row
 * validation clears old errors, raises SyncRow, skips deleted, detached and unchanged rows, fills
 * defaults and sets column errors on active provider-type-0 rows, then calls PostValidate.
 * FillData first runs UpdateExisting to drop rows with no matching provider and refresh Guids,
 * then runs AddMissing per group to append rows. FixData deletes provider-type-0 rows without a
 * service URL, reissues those with a short Guid under a new Guid and DbID, and rewrites CollMap
 * MapType values that pointed at the old DbIDs.
 */
using Caltevan.Data.Access;
using Caltevan.Data.Rules;

namespace Pellavo.Data.Rules
{
    using System;
    using System.Data;
    using System.Collections.Generic;

    using ProjNet.IO.CoordinateSystems;

    using Pellavo.Data.Common;

    using Caltevan.Data.Access;
    using Caltevan.Data.Rules;

    using GMap.NET.MapProviders;

    /// <summary>
    /// Provides rules for MapProviderTable
    /// </summary>
    public class MapProviderTableRules : DataTableRules
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MapProviderTableRules"/> class.
        /// </summary>
        public MapProviderTableRules()
        {
        }

        /// <summary>
        /// Occurs when the DataTable is about to be validated
        /// </summary>
        public override event TableRulesSyncTableEventHandler SyncTable;

        /// <summary>
        /// Occurs when a DataRow is about to be validated
        /// </summary>
        public override event TableRulesSyncRowEventHandler SyncRow;

        /// <summary>
        /// Formats a seek row to prepare fot Find... and Seek... methods
        /// </summary>
        /// <param name="rwBase">The reference to a DataRow override in the derived class.</param>
        public override void FormatSeek(System.Data.DataRow rwBase)
        {
        }

        /// <summary>
        /// Validates the specified DataTable and modifies the columns so the DataTable is valid
        /// </summary>
        /// <param name="dbSettings">Metadata about data layer configuration and credentials</param>
        /// <param name="dtBase">The reference to a typed DataTable in the derived class.</param>
        /// <param name="lookupDataSet">An interface to the lookup DataSet</param>
        public override void Validate(DbSettings dbSettings, System.Data.DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            // The cast throws InvalidCastException if dtBase is not a MapProviderTable.
            MapProviderTable dt = (MapProviderTable)dtBase;
            if (SyncTable != null)
            {
                // Handlers see the table before any row is checked, so changes they make are
                // validated by the loop below.
                SyncTable(dtBase, new EventArgs());
            }

            for (int i = 0; i < dt.Count; i++)
            {
                // Problems found by the row overload are recorded as column errors on the row
                // rather than thrown.
                this.Validate(dbSettings, dt[i], lookupDataSet);
            }
        }

        /// <summary>
        /// Validates the specified row and modifies the columns so the row is valid
        /// </summary>
        /// <param name="dbSettings">Metadata about data layer configuration and credentials</param>
        /// <param name="rwBase">The reference to a typed DataRow in the derived class.</param>
        /// <param name="lookupDataSet">An interface to the lookup DataSet</param>
        public override void Validate(DbSettings dbSettings, System.Data.DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            MapProviderTableRow row = (MapProviderTableRow)rwBase;

            if (row.HasErrors)
            {
                // Old errors are cleared first so the row ends up carrying only the problems found
                // in this pass.
                row.ClearErrors();
            }
            // EndEdit commits any pending edit, so RowState and the Val fields reflect the edited
            // values.
            row.EndEdit();

            if (row.RowState == DataRowState.Deleted)
            {
                // A deleted row's current values can't be read, so it is skipped before SyncRow
                // handlers touch it.
                return;
            }

            if (SyncRow != null)
            {
                SyncRow(row, new EventArgs());
            }

            // Checked again because a SyncRow handler may have deleted or detached the row.
            if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
            {
                return;
            }
            // Unchanged rows have no pending changes and are left alone; PostValidate is not
            // called for them.
            if (row.RowState == DataRowState.Unchanged)
            {
                return;
            }
            if ((int)row.ValProviderType == 0)
            {
                // A missing or negative DbID gets a new Guid plus a DbID made from it by
                // GMapProvider.CreateDbId, so the pair stays consistent.
                if (Convert.IsDBNull(row.ValDbID) || Convert.ToInt32(row.ValDbID) < 0)
                {
                    Guid g = Guid.NewGuid();
                    row.ValGuid = g.ToString();
                    row.ValDbID = GMap.NET.MapProviders.GMapProvider.CreateDbId(g);
                }
            }

            // make sure Active has value
            if (!Field.HasValue(row.ValActive))
            {
                // Defaulting to false means the bool cast below cannot fail on DBNull.
                row.ValActive = false;
            }

            // Only active type-0 rows must carry a full service description; inactive ones skip
            // these checks.
            if ((int)row.ValProviderType == 0 && (bool)row.ValActive)
            {
                if (!Field.HasValue(row.ValProviderKind))
                {
                    row.ValProviderKind = (int)MapProviderKind.WMS;
                }

                if (!Field.HasValue(row.ValServiceUrl))
                {
                    row.SetColumnError(row.Table.ColServiceUrl, ValueMissingText());
                }
                if (!Field.HasValue(row.ValLayer))
                {
                    row.SetColumnError(row.Table.ColLayer, ValueMissingText());
                }

                int minX = 0;
                int minY = 0;
                // On success the zoom text is rewritten as "min - max", e.g. minX 3 and minY 18
                // give "3 - 18"; an empty value that parses is left empty.
                if (!WMSProviderBase.ParseZoom(Field.ToString(row.ValZoom), out minX, out minY))
                {
                    row.SetColumnError(row.Table.ColZoom, ValueInvalidText());
                }
                else if (Field.HasValue(row.ValZoom))
                {
                    row.ValZoom = String.Format("{0} - {1}", minX.ToString(), minY.ToString());
                }

                float left = 0;
                float top = 0;
                float right = 0;
                float bottom = 0;
                // The parsed bounds are only used to decide validity; the column text is not
                // rewritten.
                if (!WMSProviderBase.ParseBounds(Field.ToString(row.ValBounds), out left, out top, out right, out bottom))
                {
                    row.SetColumnError(row.Table.ColBounds, ValueInvalidText());
                }
                if (Field.HasValue(row.ValWkt))
                {
                    // A null parse result or an exception from the parser marks the column as
                    // invalid.
                    ProjNet.CoordinateSystems.IInfo info = null;
                    try { info = CoordinateSystemWktReader.Parse(Field.ToString(row.ValWkt)); }
                    catch { }
                    if (info == null)
                    {
                        row.SetColumnError(row.Table.ColWkt, ValueInvalidText());
                    }
                }
                // A row whose DbID equals its BaseDbID names itself as its base, so BaseDbID is
                // flagged.
                if (row.ValDbID.Equals(row.ValBaseDbID))
                {
                    row.SetColumnError(row.Table.ColBaseDbID, ValueInvalidText());
                }
            }
            // PostValidate runs for every added or modified row that reaches here, even if column
            // errors were set.
            this.PostValidate(row);
        }

        /// <summary>
        /// Returns the number of rows removed, Guid-updated and added.
        /// </summary>
        public static int FillData(MapProviderTable tblMapProvider)
        {
            int nCount = 0;

            List<GMapProvider> lstAll = GMapProviderTypes.AllProviders(tblMapProvider);

            // update existing
            nCount = UpdateExisting(tblMapProvider, lstAll);

            // anything to do?
            if (lstAll.TrueForAll(p => tblMapProvider.FindByDbID(p.DbId) != null))
            {
                // Every provider already has a row, so the add step is skipped.
                return nCount;
            }

            // add missing
            nCount += AddMissing(tblMapProvider, GMapProviderTypes.CustomProviders(tblMapProvider), false, MapProviderGroup.CustomMap);
            // Only global providers start active; custom ones are added first, then global, then
            // local.
            nCount += AddMissing(tblMapProvider, GMapProviderTypes.GlobalProviders(), true, MapProviderGroup.GlobalMap);
            nCount += AddMissing(tblMapProvider, GMapProviderTypes.LocalProviders(), false, MapProviderGroup.LocalMap);
            return nCount;
        }

        /// <summary>
        /// maxSeq starts at the highest SortSeq among live rows of the same group, e.g. rows with 2
        /// and 5 make the new rows 6, 7 and so on; with none, numbering starts at 1.
        /// </summary>
        private static int AddMissing(MapProviderTable tblMapProvider, List<GMapProvider> lst, bool defaultActive, MapProviderGroup mapType)
        {
            int nCount = 0;
            int maxSeq = 0;
            foreach (MapProviderTableRow row in tblMapProvider)
            {
                if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                {
                    if (row.ValProviderType.Equals((int)mapType) && Field.HasValue(row.ValSortSeq))
                    {
                        int nSeq = Convert.ToInt32(row.ValSortSeq);
                        if (nSeq > maxSeq)
                        {
                            maxSeq = nSeq;
                        }
                    }
                }
            }

            foreach (GMapProvider provider in lst)
            {
                // A provider is skipped when any row already has its DbId, including rows added by
                // an earlier AddMissing call.
                if (tblMapProvider.FindByDbID(provider.DbId) == null)
                {
                    MapProviderTableRow row = tblMapProvider.NewRow();
                    row.ValDbID = provider.DbId;
                    row.ValGuid = provider.Id;
                    row.ValProviderName = provider.Name;
                    row.ValActive = defaultActive;
                    row.ValProviderType = (int)mapType;
                    row.ValSortSeq = ++maxSeq;
                    tblMapProvider.AddRow(row);
                    nCount++;
                }
            }
            return nCount;
        }

        private static int UpdateExisting(MapProviderTable tblMapProvider, List<GMapProvider> lstAll)
        {
            // delete redundant
            int nCount = 0;
            // Walking backwards keeps the indexes of rows not yet visited valid if RemoveRow takes
            // rows out of the table.
            for (int i = tblMapProvider.Count - 1; i >= 0; i--)
            {
                MapProviderTableRow row = tblMapProvider[i];
                // Added rows are skipped, so rows not yet stored are neither removed nor updated
                // here.
                if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached && row.RowState != DataRowState.Added)
                {
                    // A row whose DbID maps to no provider is removed; a row whose Guid differs
                    // from the provider's Id gets that Id.
                    GMapProvider prov = GMapProviderTypes.DbIdToProvider(tblMapProvider, Convert.ToInt32(row.ValDbID));
                    if (prov == null)
                    {
                        tblMapProvider.RemoveRow(row);
                        nCount++;
                    }
                    else if (!row.ValGuid.Equals(prov.Id.ToString()))
                    {
                        row.ValGuid = prov.Id;
                        nCount++;
                    }
                }
            }
            return nCount;
        }

        /// <summary>
        /// Returns the number of rows deleted plus the number reissued.
        /// </summary>
        public static int FixData(DbSettings dbSettings, MapProviderTable dt, CollMapTable dtCollMap)
        {
            int delCount = 0;
            int insCount = 0;
            List<KeyValuePair<int, int>> renamedIds = new List<KeyValuePair<int, int>>();
            // rename custom providers
            for (int i = 0; i < dt.Count; i++)
            {
                MapProviderTableRow row = dt[i];
                if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached && row.RowState != DataRowState.Added)
                {
                    // Rows appended by this loop are in Added state and fail the state check
                    // above, so they are not processed again.
                    if ((int)row.ValProviderType == 0)
                    {
                        if (!Field.HasValue(row.ValServiceUrl))
                        {
                            row.Delete();
                            delCount++;
                            continue;
                        }

                        // A Guid.ToString value is 36 characters, so any Guid text shorter than 30
                        // causes the row to be reissued.
                        if (Field.ToString(row.ValGuid).Length < 30)
                        {
                            Guid gNew = Guid.NewGuid();
                            MapProviderTableRow row2 = dt.NewRow();
                            // ItemArray copies every column, then Guid and DbID are replaced; the
                            // old-to-new DbID pair is kept for the CollMap update.
                            row2.ItemArray = row.ItemArray;
                            row2.ValGuid = gNew.ToString();
                            row2.ValDbID = GMap.NET.MapProviders.GMapProvider.CreateDbId(gNew);
                            dt.AddRow(row2);
                            renamedIds.Add(new KeyValuePair<int, int>(Convert.ToInt32(row.ValDbID), Convert.ToInt32(row2.ValDbID)));
                            row.Delete();
                            insCount++;
                        }
                    }
                }
            }

            // update CollMap table
            if (insCount > 0)
            {
                try
                {
                    // Each live CollMap row whose MapType equals an old DbID is switched to the
                    // matching new DbID.
                    foreach (CollMapTableRow orow in dtCollMap)
                    {
                        if (orow.RowState == DataRowState.Deleted) continue;
                        int mapType = Convert.ToInt32(orow.ValMapType);
                        foreach (KeyValuePair<int, int> id in renamedIds)
                        {
                            if (id.Key == mapType)
                            {
                                orow.ValMapType = id.Value;
                            }
                        }
                    }
                    // Only CollMap is stored here; the caller must save the provider table itself.
                    // A failure is passed on to the caller.
                    DataSetRules.StoreDataDirect(dbSettings, dtCollMap.DataSet, dtCollMap);
                }
                catch { throw; }
            }
            // The count includes deletions even when no CollMap update was needed.
            return delCount + insCount;
        }
    }
}
