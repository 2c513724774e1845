/*
 * Holds the validation rules for observation rows that belong to a collection event. Table-level
 * Validate raises SyncTable, then copies the status and date of the data set's first event row
 * onto the observations, then validates each row. Row-level Validate assigns IDs, checks item
 * entries, fills the type and abundance, and derives year, day, week and month fields from a
 * partial date. The public Refresh looks up item entries again through ValidateEntryValue and
 * LookupItem. LookupItem searches one static CollObject03View that all instances and calls share,
 * and writes its results through SetEntryValues. GetImage loads the full image column only when it
 * is asked for.
 */
using System;
using Caltevan.Data.Access;
using Pellavo.Data.Common;
using Caltevan.Data.Rules;
using System.Globalization;
using System.Data;
using System.Diagnostics;

namespace Pellavo.Data.Rules
{
    public class CollObsTableRules : DataTableRules
    {        
        /// <summary>
        /// Source of new observation IDs, used when a row has no usable ID.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IdGen _idObject = new IdGen();

        /// <summary>
        /// One search table shared by every instance and call. LookupItem clears it and fills it
        /// again on each call, so each lookup overwrites the results of the one before.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static CollObject03View _collObject = new CollObject03View();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TableRulesSyncTableEventHandler SyncTableEvent;
        
        public override event TableRulesSyncTableEventHandler SyncTable
        {
            add
            {
                // Lock-free add: the compare-and-exchange loop retries until the combined delegate
                // is stored without a concurrent change being overwritten.
                TableRulesSyncTableEventHandler handler = SyncTableEvent;
                TableRulesSyncTableEventHandler handler1;
                do
                {
                    handler1 = handler;
                    TableRulesSyncTableEventHandler value1 = (TableRulesSyncTableEventHandler)Delegate.Combine(handler1, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref SyncTableEvent, value1, handler1);
                } while (handler != handler1);
            }

            remove
            {
                // Lock-free remove, using the same retry loop as add.
                TableRulesSyncTableEventHandler handler = SyncTableEvent;
                TableRulesSyncTableEventHandler handler1;
                do
                {
                    handler1 = handler;
                    TableRulesSyncTableEventHandler value1 = (TableRulesSyncTableEventHandler)Delegate.Remove(handler1, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref SyncTableEvent, value1, handler1);
                } while (handler != handler1);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TableRulesSyncRowEventHandler SyncRowEvent;
        
        public override event TableRulesSyncRowEventHandler SyncRow
        {
            add
            {
                // The SyncRow event uses the same compare-and-exchange add and remove pattern as
                // SyncTable.
                TableRulesSyncRowEventHandler handler = SyncRowEvent;
                TableRulesSyncRowEventHandler handler1;
                do
                {
                    handler1 = handler;
                    TableRulesSyncRowEventHandler value1 = (TableRulesSyncRowEventHandler)Delegate.Combine(handler1, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref SyncRowEvent, value1, handler1);
                } while (handler != handler1);
            }

            remove
            {
                TableRulesSyncRowEventHandler handler = SyncRowEvent;
                TableRulesSyncRowEventHandler handler1;
                do
                {
                    handler1 = handler;
                    TableRulesSyncRowEventHandler value1 = (TableRulesSyncRowEventHandler)Delegate.Remove(handler1, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref SyncRowEvent, value1, handler1);
                } while (handler != handler1);
            }
        }

        /// <summary>
        /// The override is empty because this table needs no seek formatting.
        /// </summary>
        public override void FormatSeek(DataRow rwBase)
        {
        }

        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            // Entry
            CollObsTable dt = (CollObsTable)dtBase;
            
            // Events
            if (SyncTableEvent != null)
            {
                // Refresh then runs before the row pass. It throws when a non-empty table has no
                // event row, so validation stops before any row is checked.
                SyncTableEvent(dtBase, new EventArgs());
            }
            
            // Refresh values that may depend on other entries
            Refresh(dt);

            // Rows
            for (int i = 0; (i < dt.Count); i++)
            {
                this.Validate(dbSettings, dt[i], lookupDataSet);
            }
        }
                
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            // Entry
            CollObsTableRow rw = (CollObsTableRow)rwBase;
            
            // Clear old error and end edit
            if (rw.HasErrors)
            {
                rw.ClearErrors();
            }
            // EndEdit commits pending values so that RowState is current. Deleted rows return
            // before the row event fires.
            rw.EndEdit();
            if (rw.RowState == DataRowState.Deleted)
            {
                return;
            }
            
            // Events
            if (SyncRowEvent != null)
            {
                // Handlers may delete or detach the row, so the state is checked again after this
                // call.
                SyncRowEvent(rw, new EventArgs());
            }
            
            // Skip unused rows
            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
            {
                return;
            }
            // Skip unchanged rows
            if (rw.RowState == DataRowState.Unchanged)
            {
                // Unchanged rows skip normalization, lookups and PostValidate.
                return;
            }
 
            // Get base data
            UserCredDataSet udsCred = (UserCredDataSet)lookupDataSet.GetDataSet(typeof(UserCredDataSet).Name);
            // Both lookup data sets are fetched by their type name; the casts throw if another
            // type is registered under that name.
            CodeDataSet csCodes = (CodeDataSet)lookupDataSet.GetDataSet(typeof(CodeDataSet).Name);
 
            // Normalize values
            int collID = UserCredDataSetRules.CollID(udsCred);
            if (Convert.IsDBNull(rw.ValObsID) || Convert.ToInt32(rw.ValObsID) < 0)
            {
                // A DBNull or negative ID, such as -1 on a new row, is replaced by the next ID for
                // this table.
                rw.ValObsID = _idObject.NextId(dbSettings, rw.Table);
            }
            // Entry type
            ValidateEntryKind(rw);
            // Type
            if (Convert.IsDBNull(rw.ValObsTypeID))
            {
                // A missing type gets the collection's default ObsType code; collID comes from the
                // user credentials data set.
                rw.ValObsTypeID = CodeDataSetRules.GetDefaultID(csCodes, CodeListType.ObsType, collID);
            }
            // Abundance
            if (Field.HasValue(rw.ValAbundance))
            {
                int iVal = Convert.ToInt32(rw.ValAbundance);
                // The valid range is 0 to 100 inclusive. A value such as 150 is kept but flagged,
                // while a missing value becomes 100 below.
                if (iVal < 0 || iVal > 100)
                {
                    rw.SetColumnError(rw.Table.ColAbundance, DataTableRules.ValueInvalidText());
                }
            }
            else
            {
                rw.ValAbundance = 100;
            }
            
            // Dates
            if (DatePartial.IsValid(rw.ValObsDate))
            {
                // The date's string form holds a four-digit year, then two-digit month and day,
                // and a zero part means that part is unknown.
                string dateVal = rw.ValObsDate.ToString();
                int iYear = Convert.ToInt32(dateVal.Substring(0, 4));
                int iMonth = Convert.ToInt32(dateVal.Substring(4, 2));
                int iDay = Convert.ToInt32(dateVal.Substring(6, 2));
                // All derived fields are reset first, so values left from a more precise earlier
                // date do not remain when precision drops.
                rw.ValObsYear = 0;
                rw.ValObsDayOfYear = 0;
                rw.ValObsWeekOfYear = 0;
                rw.ValObsMonthOfYear = 0;
                if (iDay > 0)
                {
                    DateTime dt = new DateTime(iYear, iMonth, iDay);
                    rw.ValObsYear = dt.Year;
                    rw.ValObsDayOfYear = dt.DayOfYear;
                    rw.ValObsWeekOfYear = GetIso8601WeekOfYear(dt);
                    rw.ValObsMonthOfYear = dt.Month;
                }
                else if (iMonth > 0)
                {
                    // With a month but no day, the week is taken from the first of the month, and
                    // day-of-year stays 0.
                    DateTime dt = new DateTime(iYear, iMonth, 1);
                    rw.ValObsYear = dt.Year;
                    rw.ValObsWeekOfYear = GetIso8601WeekOfYear(dt);
                    rw.ValObsMonthOfYear = dt.Month;
                }
                else if (iYear > 0)
                {
                    // With a year only, month, week and day-of-year all stay 0.
                    rw.ValObsYear = Convert.ToInt32(iYear);
                }
            }
            else
            {
                // An invalid date is flagged, and the derived fields keep whatever values they had
                // before.
                rw.SetColumnError(rw.Table.ColObsDate, "Invalid Date: " + rw.ValObsDate.ToString());
            }

            // Post validation
            this.PostValidate(rw);
        }

        /// <summary>
        /// Applies defaults taken from the first event row of the owning ObservationDataSet to
        /// every row that is not deleted or detached.
        /// </summary>
        private static void Refresh(CollObsTable dt)
        {
            if (dt.Count == 0)
            {
                return;
            }

            // Get "global" data
            ObservationDataSet csEx = dt.DataSet as ObservationDataSet;
            CollEventTable tblEvent = null;
            if (csEx != null)
            {
                tblEvent = csEx.CollEventTable;
            }
            if (tblEvent == null || tblEvent.Count == 0)
            {
                // This throws when the table's data set is not an ObservationDataSet or holds no
                // event rows.
                throw new MissingFieldException("No Event Found (Check Security)");
            }

            // Get relevant event data
            CollEventTableRow rwEvent = tblEvent[0];
            EventStatus evtStatus = (EventStatus)Convert.ToInt32(rwEvent.ValEventStatus);
            Int32 evtKind = Convert.ToInt32(rwEvent.ValEventKind);
            string evtDate = Field.ToString(rwEvent.ValEventStatusDate);

            // Set new-entry defaults
            foreach (CollObsTableRow rw in dt)
            {
                if (rw.RowState != DataRowState.Deleted && rw.RowState != DataRowState.Detached)
                {
                    if (Field.ToValue(rw.ValObsStatus) == null)
                    {
                        // A row with no status starts as Registered.
                        rw.ValObsStatus = (int)ObjectStatus.Registered;
                    }
                    // While the event is open, any status other than Observed or Selected,
                    // including the Registered just set, becomes Selected.
                    if (evtStatus == EventStatus.Open && (!rw.ValObsStatus.Equals((int)ObjectStatus.Observed) && !rw.ValObsStatus.Equals((int)ObjectStatus.Selected)))
                    {
                        rw.ValObsStatus = (int)ObjectStatus.Selected;
                    }
                    if (!evtDate.Equals(rw.ValObsDate) || !Field.HasValue(rw.ValObsDate))
                    {
                        // Every row's observation date is overwritten by the event status date, so
                        // row-level Validate derives its date fields from the event.
                        rw.ValObsDate = evtDate;
                    }
                }
            }
        }
        
        public static void Refresh(DbSettings dbSettings, CollObsTable dt, object collID, CollectionTable tblColl)
        {
            // Re-resolves item entries against the given collection, for example after the
            // collection changes. Rows that are not items are left as they are.
            foreach(CollObsTableRow rw in dt) 
            {
                if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
                    continue;
                // Update values to match current collection
                object name = rw.ValObsName;
                int iAns = ValidateEntryValue(dbSettings, rw, name, collID, tblColl);
                // A failed lookup keeps the typed name and flags it, since LookupItem clears the
                // row's values when nothing is found; a row of a kind that is not looked up (-1)
                // stays as it is.
                if (iAns > 0)
                {
                    rw.ValObsName = name;
                    rw.SetColumnError(dt.ColObsName, DataTableRules.ValueInvalidText());
                }
            }
        }

        /// <summary>
        /// Fetches only the full image column for this row through a DataSetAccess, which is
        /// disposed even when the fetch throws. The value is read from the row that GetFieldData
        /// returns.
        /// </summary>
        public static object GetImage(DbSettings dbSettings, CollObsTableRow rw)
        {
            DataSetAccess dsaLoad = new DataSetAccess(dbSettings);
            try
            {
                rw = (CollObsTableRow)dsaLoad.GetFieldData(rw, new DataColumn[] { rw.Table.ColImageFull });
            }
            finally
            {
                dsaLoad.Dispose();
            }
            return rw.ValImageFull;
        }

        /// <summary>
        /// The two info values are written to the taxon name and the place name. The method always
        /// returns true.
        /// </summary>
        public static bool SetEntryValues(CollObsTableRow rw, object objectid, object itemid, object taxonid, object placeid, object name, object info1, object info2)
        {
            rw.ValObjectID = objectid;
            rw.ValItemID = itemid;
            rw.ValTaxonID = taxonid;
            rw.ValPlaceID = placeid;
            rw.ValObsName = name;
            rw.ValTaxonName = info1;
            rw.ValPlaceName = info2;
            return true;
        }

        /// <summary>
        /// A missing entry kind maps to -1, so the row counts as a non-item and the method returns
        /// false. For items, the name column is flagged when the name, object ID or item ID is
        /// missing, and cleared with an empty string otherwise.
        /// </summary>
        public static bool ValidateEntryKind(CollObsTableRow rw)
        {
            bool fResult = true;
            EventEntryKind kind = (EventEntryKind)(Field.HasValue(rw.ValEntryKind) ? Convert.ToInt32(rw.ValEntryKind) : -1);
            // Rows that are not item entries return false without touching column errors.
            if (kind != EventEntryKind.Item)
            {
                return false;
            }
            if (!Field.HasValue(rw.ValObsName))
            {
                fResult = false;
            }
            if (!Field.HasValue(rw.ValObjectID) || !Field.HasValue(rw.ValItemID))
            {
                fResult = false;
            }
            rw.SetColumnError(rw.Table.ColObsName, fResult ? string.Empty : DataTableRules.ValueInvalidText());
            return fResult;
        }

        /// <summary>
        /// For item rows, the method returns LookupItem's result: 0 when the item was found, 2
        /// otherwise.
        /// </summary>
        public static int ValidateEntryValue(DbSettings dbSettings, CollObsTableRow rw, object value, object collID, CollectionTable tblColl)
        {
            // Returns -1 for rows that are not item entries, which Refresh leaves as they are.
            int iResult = -1;
            EventEntryKind kind = (EventEntryKind)(Field.HasValue(rw.ValEntryKind) ? Convert.ToInt32(rw.ValEntryKind) : -1);
            if (kind == EventEntryKind.Item)
            {
                iResult = LookupItem(dbSettings, rw, value, collID, tblColl);
            }
            return iResult;
        }

        /// <summary>
        /// Returns 2 unless a match with an item ID is found, in which case it returns 0. When the
        /// search finds nothing, every entry value is set to DBNull. When a match has no item ID,
        /// the row is left unchanged but 2 is still returned.
        /// </summary>
        public static int LookupItem(DbSettings dbSettings, CollObsTableRow rw, object value, object collID, CollectionTable tblColl)
        {
            object objectID;
            object itemID;
            object taxonID;
            object placeID;
            string itemName;
            string obsName;
            string taxonName;
            int iResult = 2;

            // Get source values from collection
            CollectionTableRow rwColl = CollectionTableRules.GetCollData(tblColl, collID);

            // Get shared search table
            CollObject03View co = _collObject;
            DataTableRules.OptimizeTableSearch(co, true, false, new DataColumn[] { co.ColObjectID, co.ColItemID, co.ColTaxonID, co.ColPlaceID, co.ColAccNo, co.ColItemNo, co.ColAccNoFull, co.ColItemAccNoFull, co.ColTaxonName, co.ColPlaceCodeTree });
            // Removes the previous lookup's results from the shared table, so co.Count reflects
            // only this search.
            co.Clear();

            // Check by value
            if (Field.HasValue(value))
            {
                // A detached row that serves only as the search criteria; ParseAccNoItem splits
                // the text into an accession number and an item number.
                CollObject03ViewRow coW = co.NewRow();
                coW.ValCollID = collID;
                CollObjectTableRules.ParseAccNoItem(Field.ToString(value), coW, rwColl);
                if (Field.HasValue(coW.ValAccNo) && Field.HasValue(coW.ValItemNo))
                {
                    // The seek runs only when both numbers were parsed, and it matches on the
                    // accession and item number columns. Otherwise the table stays empty and the
                    // not-found branch clears the entry.
                    DataSetRules.SeekDataDirect(dbSettings, co, coW, coW.Table.ColAccNo.ColumnName + ", " + coW.Table.ColItemNo.ColumnName);
                }
            }

            // Update entry
            if (co.Count > 0)
            {
                // Only the first match is used. The full item accession becomes the observation
                // name, and the place code tree goes into the place name.
                objectID = co[0].ValObjectID;
                itemName = Field.ToString(co[0].ValItemAccNoFull);
                itemID = co[0].ValItemID;
                taxonID = co[0].ValTaxonID;
                placeID = co[0].ValPlaceID;
                taxonName = Field.ToString(co[0].ValTaxonName);
                obsName = Field.ToString(co[0].ValPlaceCodeTree);
                if (Field.ToValue(itemID) != null)
                {
                    SetEntryValues(rw, objectID, itemID, taxonID, placeID, itemName, taxonName, obsName);
                    iResult = 0;
                }
            }
            else
            {
                // Not found, clear out old values
                SetEntryValues(rw, System.DBNull.Value, System.DBNull.Value, System.DBNull.Value, System.DBNull.Value, System.DBNull.Value, System.DBNull.Value, System.DBNull.Value);
            }
            // Return findings
            return iResult;
        }

        /// <summary>
        /// Returns the ISO 8601 week number. GetWeekOfYear with FirstFourDayWeek only disagrees
        /// with ISO for Monday to Wednesday near a year boundary, so those days are moved three
        /// days later within the same week. For example, a late-December Monday whose Thursday
        /// falls in January then gives week 1 instead of 53.
        /// </summary>
        public static int GetIso8601WeekOfYear(DateTime time)
        {
            DayOfWeek day = CultureInfo.InvariantCulture.Calendar.GetDayOfWeek(time);
            if ((int)day >= (int)DayOfWeek.Monday && (int)day <= (int)DayOfWeek.Wednesday)
            {
                time = time.AddDays(3);
            }
            
            return CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(time, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
        }
    }
}
