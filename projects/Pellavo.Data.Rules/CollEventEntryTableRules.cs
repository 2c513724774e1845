/*
 * Validates and normalizes the rows of an event-entry table, and resolves typed entry values into
 * links to collection objects, items, taxa or places. Table validation raises SyncTable, aligns
 * each entry's status with the first event row's status and kind, then validates every row. Row
 * validation raises SyncRow, skips deleted, detached and unchanged rows, assigns an ID, checks
 * kind-specific links, the status date, images and place type, loads document content and finally
 * calls PostValidate. Refresh re-resolves entry names through ValidateEntryValue, which picks a
 * Lookup method by entry kind. Each Lookup method queries one of four static views shared by every
 * instance, copies a match into the row through SetEntryValues or blanks the row, and returns 0 on
 * a match and 2 otherwise.
 */
#region Using directives

using Caltevan.Data;
using Pellavo.Data;

using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;

using Caltevan.Data.Rules;
using Caltevan.Data.Access;

using Pellavo.Data.Common;

#endregion 

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Rules for CollEventEntryTable. Instances differ only in their IdGen and event subscribers;
    /// the lookup helpers are static.
    /// </summary>
    public class CollEventEntryTableRules : DataTableRules
    {
        /// <summary>
        /// Supplies new entry IDs in row validation when ValEventEntryID is missing or not
        /// positive.
        /// </summary>
        IdGen idGen1 = new IdGen();

        /// <summary>
        /// Static result buffers shared by all instances. Each lookup clears its view before
        /// searching, so results last only until the next lookup on the same view; LookupLocation
        /// and LookupFeature both use vwLoc03.
        /// </summary>
        static CollObject02View vwObj02 = new CollObject02View();
        static CollObject03View vwObj03 = new CollObject03View();
        static TaxonName01View vwTax01 = new TaxonName01View();
        static CollLocation03View vwLoc03 = new CollLocation03View();

        public CollEventEntryTableRules()
        {
        }

        #region Table Event Handling

        /// <summary>
        /// Raised before table and row validation so subscribers can bring the table or row up to
        /// date first.
        /// </summary>
        public override event TableRulesSyncTableEventHandler SyncTable;
        public override event TableRulesSyncRowEventHandler SyncRow;

        #endregion

        #region Data Set Rules

        #region Format Rules

        public override void FormatSeek(DataRow rwBase)
        {
        }

        #endregion

        #region Validate Rules

        /// <summary>
        /// The order matters: ValidateTableData may stamp ValEntryStatusDate, and the row pass then
        /// checks that date, so statuses must be settled before rows are validated.
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            // Throws InvalidCastException if dtBase is not a CollEventEntryTable.
            CollEventEntryTable dt = (CollEventEntryTable) dtBase;

            if (this.SyncTable != null)
                this.SyncTable(dtBase, new EventArgs());

            ValidateTableData(dt);

            // Validate Rows
            for (int idx = 0; idx < dt.Count; idx++)
                this.Validate(dbSettings, dt[idx], lookupDataSet);
        }

        /// <summary>
        /// Errors are recorded as column errors on the row, not thrown; PostValidate runs after
        /// every check on rows that reach it.
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            CollEventEntryTableRow rw = (CollEventEntryTableRow) rwBase;

            // Old errors are removed so that only this pass's errors remain, and EndEdit commits
            // pending edits so RowState reflects them.
            if (rw.HasErrors)
                rw.ClearErrors();
            rw.EndEdit();

            if (rw.RowState == DataRowState.Deleted)
                return;

            // The handler receives the live row, so the state is checked again after it returns.
            if (this.SyncRow != null)
                this.SyncRow(rw, new EventArgs());

            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
                return;

            // Only Added and Modified rows get past here; untouched rows are not revalidated.
            if (rw.RowState == DataRowState.Unchanged)
                return;

            // Fill Lookup Data
            CodeDataSet dsCode = (CodeDataSet) lookupDataSet.GetDataSet("Code");

            // Validate Id 
            if (rw.ValEventEntryID == DBNull.Value || System.Convert.ToInt32(rw.ValEventEntryID) <= 0)
                rw.ValEventEntryID = idGen1.NextId(dbSettings, rw.Table);

            // The boolean result is ignored; failures show as column errors. The call also clears
            // link columns that do not belong to the entry's kind.
            ValidateEntryKind(rw);

            // Runs after ValidateTableData, which may have just filled this date for a row whose
            // status changed.
            if (!DatePartial.IsValid(rw.ValEntryStatusDate))
                rw.SetColumnError(rw.Table.ColEntryStatusDate, ValueInvalidText());

            // Validate Thumb and Full Image
            if (Field.HasValue(rw.ValImageThumb))
            {
                // With a thumbnail, a missing full image is fetched from the database; without a
                // thumbnail the full image is cleared, so a full image is kept only alongside a
                // thumbnail.
                if (!Field.HasValue(rw.ValImageFull))
                    rw.ValImageFull = GetImage(dbSettings, rw);
            }
            else
                rw.ValImageFull = DBNull.Value;

            // Check Valid Place Type
            if (Field.HasValue(rw.ValPlaceTypeID))
            {
                // The check needs the parent event. When the row's data set is not an EventDataSet
                // or has no event rows, the place type is not checked and no error is set.
                EventDataSet ds = rw.Table.DataSet as EventDataSet;
                if (ds != null && ds.CollEventTable.Count > 0)
                {
                    // NewRow only creates a detached row; LookupData fills it with the event whose
                    // ID is ValEventID, and the row is never added to the table.
                    CollEventTableRow rwEvent = ds.CollEventTable.NewRow();
                    LookupData(dbSettings, ds.CollEventTable, rw.ValEventID, rwEvent);

                    // A place type is accepted only on a Location entry of an event whose kind is
                    // Tour, and only when the place type's kind is SurveyPoint. Any other combination
                    // with a place type set is an error.
                    if (rwEvent.ValEventKind.Equals((int) EventKind.Tour) && rw.ValEntryKind.Equals((int) EventEntryKind.Location))
                    {
                        // The code table comes from the "Code" lookup data set. An ID with no row
                        // in it counts as invalid, the same as a place type whose kind is not
                        // SurveyPoint.
                        CollLocationTypeTable tbl = dsCode.CollLocationTypeTable;
                        CollLocationTypeTableRow rwPlaceType = null;
                        rwPlaceType = tbl.FindByPlaceTypeID(System.Convert.ToInt32(rw.ValPlaceTypeID));
                        if (rwPlaceType == null || !rwPlaceType.ValPlaceKindType.Equals((int) LocationKindType.SurveyPoint))
                            rw.SetColumnError(rw.Table.ColPlaceTypeID, ValueInvalidText());
                    }
                    else
                        rw.SetColumnError(rw.Table.ColPlaceTypeID, ValueInvalidText());
                }
            }

            // Load Document Content
            if (!Field.HasValue(rw.ValDocContent) && Field.HasValue(rw.ValDocFileName))
                GetDocument(dbSettings, rw);

            // Runs last, after all column errors for this pass have been set.
            PostValidate(rw);
        }

        /// <summary>
        /// Normalizes ValEntryStatus and ValEntryStatusDate on every live row. Only the first event
        /// row supplies the status and kind.
        /// </summary>
        static void ValidateTableData(CollEventEntryTable dt)
        {
            if (dt.Count == 0)
                return;

            // Get Status
            CollEventTable dtMaster = null;
            if (dt.DataSet is EventDataSet)
                dtMaster = ((EventDataSet) dt.DataSet).CollEventTable;

            // Without an event row there is nothing to align against, and the rows keep their
            // statuses.
            if (dtMaster == null || dtMaster.Count == 0)
                return;
            CollEventTableRow rwMaster = dtMaster[0];

            // Expects the event's status and kind to be set; Convert.ToInt32 throws on DBNull.
            EventStatus eventStatus = (EventStatus) System.Convert.ToInt32(rwMaster.ValEventStatus);
            EventKind eventKind = (EventKind) System.Convert.ToInt32(rwMaster.ValEventKind);

            // Validate and Clean
            foreach (CollEventEntryTableRow rw in dt)
            {
                if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
                    continue;

                // A missing entry status defaults to Open before the event rules below are
                // applied.
                if (Field.ToValue(rw.ValEntryStatus) == null)
                    rw.ValEntryStatus = (int) EventEntryStatus.Open;

                // Open event: Exchange entries are forced to Open and other kinds keep their
                // status. Completed event: an entry that is Open becomes Completed, while Excluded
                // and Completed stay. Any other event status leaves entries as they are.
                if (eventStatus == EventStatus.Open)
                {
                    if (eventKind == EventKind.Exchange && !rw.ValEntryStatus.Equals((int) EventEntryStatus.Open))
                        rw.ValEntryStatus = (int) EventEntryStatus.Open;
                }
                else if (eventStatus == EventStatus.Completed && !rw.ValEntryStatus.Equals((int) EventEntryStatus.Excluded) &&
                    !rw.ValEntryStatus.Equals((int) EventEntryStatus.Completed))
                    rw.ValEntryStatus = (int) EventEntryStatus.Completed;

                // When the status changed, the date is set to the current date as two-digit year,
                // month and day, unless the user also changed the date. An empty date is always
                // stamped.
                if (Field.HasChanged(rw, rw.Table.ColEntryStatus))
                {
                    if (Field.ToValue(rw.ValEntryStatusDate) == null || !Field.HasChanged(rw, rw.Table.ColEntryStatusDate))
                        rw.ValEntryStatusDate = DateTime.Now.ToString("yyMMdd");
                }
            }
            return;
        }

        #endregion

        #endregion

        #region Table Specific Rules

        /// <summary>
        /// Re-resolves each live row's entry name against the database, for example after the
        /// collection changes. Rows whose name no longer resolves keep their text and get an error.
        /// </summary>
        public static void Refresh(DbSettings dbSettings, CollEventEntryTable dt, object collID, CollectionTable tblColl)
        {
            foreach (CollEventEntryTableRow rw in dt)
            {
                if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
                    continue;
                // Kept because a failed lookup blanks every entry column through SetEntryValues;
                // restoring it leaves the user's text visible next to the error.
                object entryName = rw.ValEntryName;
                // Nonzero covers both 2 (no match) and -1 (kind undefined or unhandled).
                if (ValidateEntryValue(dbSettings, rw, entryName, collID, tblColl) != 0)
                {
                    rw.ValEntryName = entryName;
                    rw.SetColumnError(dt.ColEntryName, ValueInvalidText());
                }
            }
        }
        
        /// <summary>
        /// Overwrites all seven entry columns together so no link from an earlier lookup is left
        /// behind. Always returns true.
        /// </summary>
        public static bool SetEntryValues(CollEventEntryTableRow rw, object objectid, object itemid, object taxonid, object placeid, 
            object name, object info1, object info2)
        {
            rw.ValObjectID = objectid;
            rw.ValItemID = itemid;
            rw.ValTaxonID = taxonid;
            rw.ValPlaceID = placeid;
            rw.ValEntryName = name;
            rw.ValEntryInfo1 = info1;
            rw.ValEntryInfo2 = info2;
            return true;
        }

        /// <summary>
        /// Checks that the entry name and the links its kind requires are present, and clears the
        /// links that kind does not use. Returns false without touching any link column when the
        /// kind is missing.
        /// </summary>
        public static bool ValidateEntryKind(CollEventEntryTableRow rw)
        {
            bool isValid = true;
            // A missing kind is treated as Undefined.
            EventEntryKind kind = (EventEntryKind) (Field.HasValue(rw.ValEntryKind) ? System.Convert.ToInt32(rw.ValEntryKind) : (int) EventEntryKind.Undefined);
            if (kind == EventEntryKind.Undefined)
            {
                rw.SetColumnError(rw.Table.ColEntryKind, ValueInvalidText());
                return false;
            }

            // Validate name
            if (!Field.HasValue(rw.ValEntryName))
                isValid = false;

            // An Accession entry needs an object and must not name an item; an Item entry needs
            // both. Clearing the other links means that changing the kind drops stale links.
            if (kind == EventEntryKind.Accession)           // Accession
            {
                if (!Field.HasValue(rw.ValObjectID) || Field.HasValue(rw.ValItemID))
                    isValid = false;
                rw.ValTaxonID = DBNull.Value;
                rw.ValPlaceID = DBNull.Value;
            }
            else if (kind == EventEntryKind.Item)           // Item
            {
                if (!Field.HasValue(rw.ValObjectID) || !Field.HasValue(rw.ValItemID))
                    isValid = false;
                rw.ValTaxonID = DBNull.Value;
                rw.ValPlaceID = DBNull.Value;
            }
            else if (kind == EventEntryKind.Taxon)          // Taxon
            {
                // Taxon entries need only a taxon. Location and Feature entries need only a place.
                if (!Field.HasValue(rw.ValTaxonID))
                    isValid = false;
                rw.ValObjectID = DBNull.Value;
                rw.ValItemID = DBNull.Value;
                rw.ValPlaceID = DBNull.Value;
            }
            else if (kind == EventEntryKind.Location ||     // Location / Feature
                kind == EventEntryKind.Feature)             
            {
                if (!Field.HasValue(rw.ValPlaceID))
                    isValid = false;
                rw.ValObjectID = DBNull.Value;
                rw.ValItemID = DBNull.Value;
                rw.ValTaxonID = DBNull.Value;
            }
            else if (kind == EventEntryKind.Note)          // Note
            {
                // A Note entry requires no link, but the name check above still applies. Kinds not
                // listed here are checked only for a name and have nothing cleared.
                rw.ValObjectID = DBNull.Value;
                rw.ValItemID = DBNull.Value;
                rw.ValTaxonID = DBNull.Value;
                rw.ValPlaceID = DBNull.Value;
            }

            // Passing an empty string clears an earlier error on the name column when the entry is
            // now valid.
            if (isValid)
                rw.SetColumnError(rw.Table.ColEntryName, string.Empty);
            else
                rw.SetColumnError(rw.Table.ColEntryName, ValueInvalidText());

            return isValid;
        }

        /// <summary>
        /// Dispatches to the lookup for the row's kind. Returns -1 and leaves the row unchanged
        /// when the kind is undefined or not handled.
        /// </summary>
        public static int ValidateEntryValue(DbSettings dbSettings, CollEventEntryTableRow rw, object value, object collID, 
            CollectionTable tblColl)
        {
            int ret = -1;

            EventEntryKind kind = (EventEntryKind) (Field.HasValue(rw.ValEntryKind) ? System.Convert.ToInt32(rw.ValEntryKind) : (int) EventEntryKind.Undefined);
            if (kind == EventEntryKind.Accession)
                ret = LookupAccession(dbSettings, rw, value, collID, tblColl);
            else if (kind == EventEntryKind.Item)
                ret = LookupItem(dbSettings, rw, value, collID, tblColl);
            else if (kind == EventEntryKind.Taxon)
                ret = LookupTaxon(dbSettings, rw, value, collID, tblColl);
            else if (kind == EventEntryKind.Location)
                ret = LookupLocation(dbSettings, rw, value, collID);
            else if (kind == EventEntryKind.Feature)
                ret = LookupFeature(dbSettings, rw, value, collID);
            else if (kind == EventEntryKind.Note)
                ret = LookupNote(rw, value);
            return ret;
        }

        public static int LookupAccession(DbSettings dbSettings, CollEventEntryTableRow rw, object value, object collID, CollectionTable tblColl)
        {
            // 2 is the failure code, returned unless exactly one object matches.
            int ret = 2;

            // Parse
            CollectionTableRow rwCollData = CollectionTableRules.GetCollData(tblColl, collID);

            // Uses the shared static view; Clear drops the previous lookup's results.
            CollObject02View tbl = vwObj02;
            OptimizeTableSearch(tbl, true, false, new DataColumn[] { tbl.ColObjectID, tbl.ColAccYear, tbl.ColAccNo, tbl.ColAccNoFull, tbl.ColTaxonName });
            tbl.Clear();

            // Lookup Accno
            if (Field.HasValue(value))
            {
                // The new row is only a carrier for search values (collection ID and full
                // accession number) and is not added to the view.
                CollObject02ViewRow rwLook = tbl.NewRow();
                rwLook.ValCollID = collID;
                rwLook.ValAccNoFull = value;
                DataSetRules.SeekDataDirect(dbSettings, tbl, rwLook, null);

                // When the exact full number finds nothing, the text is split into its parts by
                // ParseAccNoObject using the collection's settings, and the search is repeated.
                if (tbl.Count == 0)
                {
                    rwLook.ValAccNoFull = DBNull.Value;
                    CollObjectTableRules.ParseAccNoObject(Field.ToString(value), rwLook, rwCollData);
                    DataSetRules.SeekDataDirect(dbSettings, tbl, rwLook, null);
                }
            }

            // Set row
            if (tbl.Count == 1)
            {
                // Only a single match counts. Zero or several matches blank the row and return 2.
                // On success the name becomes the full accession number and Info1 the taxon name.
                CollObject02ViewRow rwLook = tbl[0];
                SetEntryValues(rw, rwLook.ValObjectID, DBNull.Value, DBNull.Value, DBNull.Value, rwLook.ValAccNoFull, rwLook.ValTaxonName, DBNull.Value);
                ret = 0;
            }
            else
                SetEntryValues(rw, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value);

            return ret;
        }

        public static int LookupItem(DbSettings dbSettings, CollEventEntryTableRow rw, object value, object collID, CollectionTable tblColl)
        {
            // Same pattern as LookupAccession, but it resolves an item of an object.
            int ret = 2;

            // Parse
            CollectionTableRow rwCollData = CollectionTableRules.GetCollData(tblColl, collID);

            CollObject03View tbl = vwObj03;
            OptimizeTableSearch(tbl, true, false, new DataColumn[] { tbl.ColObjectID, tbl.ColItemID, tbl.ColAccNo, tbl.ColItemNo, tbl.ColAccNoFull, tbl.ColItemAccNoFull, 
                tbl.ColTaxonName, tbl.ColPlaceCodeTree });
            tbl.Clear();

            // Lookup ItemAccno
            if (Field.HasValue(value))
            {
                CollObject03ViewRow rwLook = tbl.NewRow();
                rwLook.ValCollID = collID;
                rwLook.ValItemAccNoFull = value;
                DataSetRules.SeekDataDirect(dbSettings, tbl, rwLook, null);

                if (tbl.Count == 0)
                {
                    rwLook.ValItemAccNoFull = DBNull.Value;
                    CollObjectTableRules.ParseAccNoItem(Field.ToString(value), rwLook, rwCollData);
                    // The second search runs only when parsing produced both an accession number
                    // and an item number.
                    if (Field.HasValue(rwLook.ValAccNo) && Field.HasValue(rwLook.ValItemNo))
                        DataSetRules.SeekDataDirect(dbSettings, tbl, rwLook, null);
                }
            }

            // Set row
            if (tbl.Count == 1)
            {
                // A single match with no item ID leaves the row as it was and returns 2, because
                // the blanking branch below is not taken. On success Info2 holds the place code
                // tree.
                CollObject03ViewRow rwLook = tbl[0];
                if (Field.ToValue(rwLook.ValItemID) != null)
                {
                    SetEntryValues(rw, rwLook.ValObjectID, rwLook.ValItemID, DBNull.Value, DBNull.Value, rwLook.ValItemAccNoFull, rwLook.ValTaxonName,
                            rwLook.ValPlaceCodeTree);
                    ret = 0;
                }
            }
            else
                SetEntryValues(rw, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value);

            return ret;
        }

        /// <summary>
        /// Taxon search does not filter by collection; it relies on the collection's taxonomy group
        /// being set on the view during the search.
        /// </summary>
        public static int LookupTaxon(DbSettings dbSettings, CollEventEntryTableRow rw, object value, object collID, CollectionTable tblColl)
        {
            int ret = 2;
            TaxonName01View tbl = vwTax01;
            OptimizeTableSearch(tbl, true, false, new DataColumn[] { tbl.ColNameID, tbl.ColTaxonID, tbl.ColTaxonName, tbl.ColTaxonNameNew });
            tbl.Clear();

            // Lookup Taxon
            if (Field.HasValue(value))
            {
                // The typed name is converted by Misc.ToTaxonNameSearch and Field.LikeValue before
                // it is used as the search value.
                TaxonName01ViewRow rwLook = tbl.NewRow();
                rwLook.ValTaxonName = Field.LikeValue(Misc.ToTaxonNameSearch(value));
                SetTableAuth(tbl, CollectionTableRules.GetTaxGroup(dbSettings, tblColl, collID));
                try
                {
                    DataSetRules.SeekDataDirect(dbSettings, tbl, rwLook, rwLook.Table.ColTaxonName.ColumnName);
                }
                finally
                {
                    // Runs in finally so the taxonomy group is reset even if the search throws.
                    SetTableAuth(tbl, string.Empty);
                }
            }

            // Set row
            if (tbl.Count > 0)
            {
                // Any number of matches is accepted. A case-insensitive exact match of the typed
                // text is preferred; otherwise the first row wins. For example, typing "Rosa
                // canina" with results "Rosa canina var. alba" and "Rosa canina" picks the second.
                TaxonName01ViewRow rwLook = null;
                string strName = Field.ToString(value);
                foreach (TaxonName01ViewRow rw01 in tbl)
                {
                    if (Field.ToString(rw01.ValTaxonName).Equals(strName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        rwLook = rw01;
                        break;
                    }
                }
                if (rwLook == null)
                    rwLook = tbl[0];

                // ValTaxonNameNew is used as the entry name when it has a value, otherwise the
                // matched name; the taxon ID always comes from the matched row.
                object name = Field.ToValue(rwLook.ValTaxonNameNew) != null ? rwLook.ValTaxonNameNew : rwLook.ValTaxonName;
                SetEntryValues(rw, DBNull.Value, DBNull.Value, rwLook.ValTaxonID, DBNull.Value, name, DBNull.Value, DBNull.Value);
                ret = 0;
            }
            else
                SetEntryValues(rw, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value);

            return ret;
        }

        /// <summary>
        /// Looks up places of category Location in the collection by place code. If none match, the
        /// value is tried as a place code tree.
        /// </summary>
        public static int LookupLocation(DbSettings dbSettings, CollEventEntryTableRow rw, object value, object collID)
        {
            int ret = 2;
            CollLocation03View tbl = vwLoc03;
            OptimizeTableSearch(tbl, true, false, new DataColumn[] { tbl.ColPlaceID, tbl.ColPlaceCode, tbl.ColPlaceCodeTree, tbl.ColPlaceName });
            tbl.Clear();

            // Lookup Location
            if (Field.HasValue(value))
            {
                CollLocation03ViewRow rwLook = tbl.NewRow();
                rwLook.ValCollID = collID;
                rwLook.ValPlaceCode = value;
                rwLook.ValCategory = (int) LocationCategory.Location;
                DataSetRules.SeekDataDirect(dbSettings, tbl, rwLook, rwLook.Table.ColPlaceCode.ColumnName + ", " + rwLook.Table.ColPlaceID.ColumnName);
                if (tbl.Count == 0)
                {
                    rwLook.ValPlaceCode = DBNull.Value;
                    rwLook.ValPlaceCodeTree = value;
                    DataSetRules.SeekDataDirect(dbSettings, tbl, rwLook, rwLook.Table.ColPlaceCode.ColumnName + ", " + rwLook.Table.ColPlaceID.ColumnName);
                }
            }

            // Set row
            if (tbl.Count > 0)
            {
                // When several places match, the first row is used. The name becomes the code tree
                // and Info1 the place name's default-language text from LangHandler.
                CollLocation03ViewRow rwLook = tbl[0];
                SetEntryValues(rw, DBNull.Value, DBNull.Value, DBNull.Value, rwLook.ValPlaceID, rwLook.ValPlaceCodeTree, LangHandler.GetDefaultText(rwLook.ValPlaceName), 
                    DBNull.Value);
                ret = 0;
            }
            else
                SetEntryValues(rw, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value);
            return ret;
        }

        /// <summary>
        /// Identical to LookupLocation except that it searches places of category Feature. It
        /// shares vwLoc03, so results from either lookup replace the other's.
        /// </summary>
        public static int LookupFeature(DbSettings dbSettings, CollEventEntryTableRow rw, object value, object collID)
        {
            int ret = 2;
            CollLocation03View tbl = vwLoc03;
            OptimizeTableSearch(tbl, true, false, new DataColumn[] { tbl.ColPlaceID, tbl.ColPlaceCode, tbl.ColPlaceCodeTree, tbl.ColPlaceName });
            tbl.Clear();

            // Lookup Location
            if (Field.HasValue(value))
            {
                CollLocation03ViewRow rwLook = tbl.NewRow();
                rwLook.ValCollID = collID;
                rwLook.ValPlaceCode = value;
                rwLook.ValCategory = (int) LocationCategory.Feature;
                DataSetRules.SeekDataDirect(dbSettings, tbl, rwLook, rwLook.Table.ColPlaceCode.ColumnName + ", " + rwLook.Table.ColPlaceID.ColumnName);
                if (tbl.Count == 0)
                {
                    rwLook.ValPlaceCode = DBNull.Value;
                    rwLook.ValPlaceCodeTree = value;
                    DataSetRules.SeekDataDirect(dbSettings, tbl, rwLook, rwLook.Table.ColPlaceCode.ColumnName + ", " + rwLook.Table.ColPlaceID.ColumnName);
                }
            }

            // Set row
            if (tbl.Count > 0)
            {
                CollLocation03ViewRow rwLook = tbl[0];
                SetEntryValues(rw, DBNull.Value, DBNull.Value, DBNull.Value, rwLook.ValPlaceID, rwLook.ValPlaceCodeTree, LangHandler.GetDefaultText(rwLook.ValPlaceName), 
                    DBNull.Value);
                ret = 0;
            }
            else
                SetEntryValues(rw, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value);
            return ret;
        }

        /// <summary>
        /// Needs no database lookup: the typed value becomes the name, all links are cleared, and
        /// the result is always 0.
        /// </summary>
        public static int LookupNote(CollEventEntryTableRow rw, object value)
        {
            SetEntryValues(rw, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, value, DBNull.Value, DBNull.Value);
            return 0;
        }

        /// <summary>
        /// Loads only the full-image column for the row through a DataSetAccess that is disposed
        /// when the call ends, and returns that column's value.
        /// </summary>
        public static object GetImage(DbSettings dbSettings, CollEventEntryTableRow rw)
        {
            using (DataSetAccess da = new DataSetAccess(dbSettings))
                rw = (CollEventEntryTableRow) da.GetFieldData(rw, new DataColumn[] { rw.Table.ColImageFull });
            return rw.ValImageFull;
        }

        /// <summary>
        /// Loads only the document content column for the row; Validate calls it when there is a
        /// file name but no content yet.
        /// </summary>
        public static void GetDocument(DbSettings dbSettings, CollEventEntryTableRow rw)
        {
            using (DataSetAccess da = new DataSetAccess(dbSettings))
                rw = (CollEventEntryTableRow) da.GetFieldData(rw, new DataColumn[] { rw.Table.ColDocContent });
        }

        #endregion
    }
}
