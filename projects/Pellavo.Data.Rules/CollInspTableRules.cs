/*
 * Validates and fills inspection rows before saving, and offers static helpers that other row
 * types share. Table validation raises SyncTable, applies rules from the owning event, then
 * validates each row in turn. Row validation assigns ids, checks the entry kind, dates and
 * measures, derives the risk score and girth or diameter, and loads the full image when needed.
 * Item lookup parses an entry name into accession and item numbers and searches one static view
 * table, which every call clears and reuses.
 */
using System;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public class CollInspTableRules: DataTableRules
    {
        /// <summary>
        /// Each rules instance has its own generator, which supplies ids for new rows.
        /// </summary>
        IdGen v_IdGen = new IdGen();

        /// <summary>
        /// Shared by every lookup on every instance, so each LookupItem call clears its rows and
        /// refills them.
        /// </summary>
        private static CollObject03View v_Tbl03View = new CollObject03View();

        public override event TableRulesSyncTableEventHandler SyncTable;
        public override event TableRulesSyncRowEventHandler SyncRow;

        /// <summary>
        /// Does nothing here; seek rows need no formatting for this table.
        /// </summary>
        public override void FormatSeek(DataRow rwBase)
        {
        }

        /// <summary>
        /// Order matters: table rules set entry status and status dates before any row is checked.
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            CollInspTable tbl = (CollInspTable)dtBase;

            // Lets subscribers bring the table into line before the rules read it.
            if (SyncTable != null) SyncTable(dtBase, new EventArgs());

            // table level rules
            ValidateTable(tbl);

            for (int i = 0; i < tbl.Count; i++)
            {
                // Rows are checked by index, so every row is passed in, deleted ones included; the
                // row overload skips them itself.
                Validate(dbSettings, tbl[i], lookupDataSet);
            }
        }

        /// <summary>
        /// Errors are cleared first so that each pass reports only what it finds now, and unchanged
        /// rows keep their values untouched.
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            CollInspTableRow rw = (CollInspTableRow)rwBase;

            if (rw.HasErrors) { rw.ClearErrors(); }

            // Commits any pending edit so that RowState reflects it before the state checks below.
            rw.EndEdit();

            // Leave deleted records alone!
            if (rw.RowState == DataRowState.Deleted) return;

            // The handler may change, delete or detach the row, so the state is checked again
            // afterwards.
            if (SyncRow != null) SyncRow(rw, new EventArgs());

            // Stop if detached during sync
            if (rw.RowState == DataRowState.Deleted
                || rw.RowState == DataRowState.Detached) return;

            // Stop if not changed.
            if (rw.RowState == DataRowState.Unchanged) return;

            // Apply Counter
            if (Convert.IsDBNull(rw.ValInspID) || Convert.ToInt32(rw.ValInspID) <= 0)
            {
                // A missing id, or one of zero or below, counts as new; for example an id of 0
                // gets the generator's next id for this table.
                rw.ValInspID = v_IdGen.NextId(dbSettings, rw.Table);
            }

            // Its result is not used here; an invalid kind or missing entry data shows only as a
            // column error.
            ValidateEntryKind(rw);

            // Validate Date Values
            if (!DatePartial.IsValid(rw.ValEntryStatusDate)) { rw.SetColumnError(rw.Table.ColEntryStatusDate, ValueInvalidText()); }
            // Dates are only checked and flagged, never rewritten.
            if (!DatePartial.IsValid(rw.ValInspDate)) { rw.SetColumnError(rw.Table.ColInspDate, ValueInvalidText()); }

            bool bRiskScoreError = false;
            // Written on every pass, so a partial set of risk values clears any old score to
            // DBNull and flags the column.
            rw.ValRiskScore = CalcRiskScore(rw,out bRiskScoreError);
            if(bRiskScoreError) rw.SetColumnError(rw.Table.ColRiskScore, Resources.RISKSCORE_ERROR);

            // Validate measurments
            object outval;
            // On failure the bad value stays in place so the user sees it next to the error; on
            // success the formatted value replaces it.
            if (!IsValidMeasure_5_2(rw.ValHeight, out outval)) { rw.SetColumnError(rw.Table.ColHeight, ValueInvalidText()); }
            else{ rw.ValHeight = outval; }

            // Calculate Diam and Girth and check format
            CalcGirthDiam(rw);
            // Girth and diameter are derived first, so the digit check applies to the computed
            // value.
            if (!IsValidMeasure_6_3(rw.ValStemDiam, out outval)) { rw.SetColumnError(rw.Table.ColStemDiam, ValueInvalidText()); }
            else { rw.ValStemDiam = outval; }
            if (!IsValidMeasure_6_3(rw.ValStemGirth, out outval)) { rw.SetColumnError(rw.Table.ColStemGirth, ValueInvalidText()); }
            else { rw.ValStemGirth = outval; }

            if (!IsValidMeasure_5_2(rw.ValStemDiamHeight, out outval)) { rw.SetColumnError(rw.Table.ColStemDiamHeight, ValueInvalidText()); }
            else { rw.ValStemDiamHeight = outval; }

            if (!IsValidMeasure_5_2(rw.ValCrownN, out outval)) { rw.SetColumnError(rw.Table.ColCrownN, ValueInvalidText()); }
            else { rw.ValCrownN = outval; }
            if (!IsValidMeasure_5_2(rw.ValCrownS, out outval)) { rw.SetColumnError(rw.Table.ColCrownS, ValueInvalidText()); }
            else { rw.ValCrownS = outval; }
            if (!IsValidMeasure_5_2(rw.ValCrownE, out outval)) { rw.SetColumnError(rw.Table.ColCrownE, ValueInvalidText()); }
            else { rw.ValCrownE = outval; }
            if (!IsValidMeasure_5_2(rw.ValCrownW, out outval)) { rw.SetColumnError(rw.Table.ColCrownW, ValueInvalidText()); }
            else { rw.ValCrownW = outval; }

            // With a thumbnail, the full image is fetched from the database only when it is not
            // loaded yet; without a thumbnail, the full image is cleared.
            if (rw.ValImageThumb.HasValue())
            {
                if (!rw.ValImageFull.HasValue()) rw.ValImageFull = GetImage(dbSettings, rw);
            }
            else 
            {
                rw.ValImageFull = DBNull.Value;
            }

            // Runs after every field rule, so it sees the final row values.
            PostValidate(rw);
        }

        /// <summary>
        /// Applies rules from the event's first row, and only when the table belongs to an
        /// InspectionDataSet that has an event row.
        /// </summary>
        private static void ValidateTable(CollInspTable tbl)
        {
            if (tbl.Count == 0) { return; }

            CollEventTable tblEvent = null;
            if (tbl.DataSet is InspectionDataSet)
            {
                tblEvent = ((InspectionDataSet)tbl.DataSet).CollEventTable;
                if(tblEvent == null || tblEvent.Count == 0){ return; }

                CollEventTableRow rwEvent = tblEvent[0];

                EventStatus eventStatus = (EventStatus)Convert.ToInt32(rwEvent.ValEventStatus);
                int eventKind = Convert.ToInt32(rwEvent.ValEventKind);

                // event rules
                foreach (CollInspTableRow rw in tbl)
                {
                    if(rw.RowState == DataRowState.Deleted 
                        || rw.RowState == DataRowState.Detached){ continue; }

                    // An empty entry status defaults to Inventory before the event rules read it.
                    if (rw.ValEntryStatus.ToValue() == null) { rw.ValEntryStatus = (int)EntryStatus.Inventory; }

                    if (eventStatus == EventStatus.Completed)
                    {
                        // only new and not seen entries are kept on a closed event
                        if (!rw.ValEntryStatus.Equals((int)EntryStatus.NewEntry) && !rw.ValEntryStatus.Equals((int)EntryStatus.NotSeen))
                        {
                            // For example, an entry with status Inventory on a completed event
                            // becomes NotSeen.
                            rw.ValEntryStatus = (int)EntryStatus.NotSeen;
                        }
                    }

                    // Stamps the current time when the status changed, unless the date was also
                    // changed in the same edit and is not empty; a date the user set keeps
                    // priority.
                    if (Field.HasChanged(rw, rw.Table.ColEntryStatus))
                    {
                        // update enty status date - if entry status is modified
                        if (rw.ValEntryStatusDate.ToValue() == null
                            || Field.HasChanged(rw, rw.Table.ColEntryStatusDate) == false)
                        {
                            rw.ValEntryStatusDate = DateTime.Now.ToString(CollConfig.FormatDateTimeDb);

                        }
                    }
                }
            }

        }

        /// <summary>
        /// Looks up every live row's entry name again, for example after the collection changes.
        /// </summary>
        public static void Refresh(DbSettings dbSettings, CollInspTable dt,
            object collID, CollectionTable tblColl)
        {
            foreach (CollInspTableRow rw in dt)
            {
                if (rw.RowState == DataRowState.Deleted
                    || rw.RowState == DataRowState.Detached) { continue; }

                object entryName = rw.ValEntryName;
                // The name is saved first because the lookup may overwrite or clear it; on any
                // result other than zero the typed name is put back and flagged.
                if(ValidateEntryValue(dbSettings, rw, entryName, collID, tblColl) != 0)
                {
                    rw.ValEntryName = entryName;
                    rw.SetColumnError(dt.ColEntryName, ValueInvalidText());
                }
            }
        }

        /// <summary>
        /// Reads only the full image column from the database for this row; the access object is
        /// disposed in all cases, even when the read fails.
        /// </summary>
        public static object GetImage(DbSettings dbSettings, CollInspTableRow rw)
        {
            DataSetAccess v_Da = new DataSetAccess(dbSettings);
            try
            {
                rw = (CollInspTableRow)v_Da.GetFieldData(rw, new DataColumn[] { rw.Table.ColImageFull });
            }
            finally
            {
                v_Da.Dispose();
            }
            // Reads from the row that GetFieldData returned, which replaces the argument.
            return rw.ValImageFull;
        }



        #region Integrity Rules

        /// <summary>
        /// Copies the looked-up item data into the row's entry columns; the result is always true.
        /// </summary>
        public static bool SetEntryValues(CollInspTableRow rw,
            object objectid, object itemid, object name,
            object info1, object info2)
        {
            rw.ValObjectID = objectid;
            rw.ValItemID = itemid;
            rw.ValEntryName = name;
            rw.ValEntryInfo1 = info1;
            rw.ValEntryInfo2 = info2;

            return true;
        }

        /// <summary>
        /// Only the Item kind is accepted; a missing kind counts as -1 and fails. On a bad kind the
        /// method returns at once and leaves the entry name's error as it was.
        /// </summary>
        public static bool ValidateEntryKind(CollInspTableRow rw)
        {
            bool isValid = true;
            int entryKind = rw.ValEntryKind.HasValue() ? Convert.ToInt32(rw.ValEntryKind) : -1;
            if (entryKind != (int)EventEntryKind.Item)
            {
                rw.SetColumnError(rw.Table.ColEntryKind, DataTableRules.ValueInvalidText());
                return false;
            }

            if (!rw.ValEntryName.HasValue()) { isValid = false; }
            if (!rw.ValObjectID.HasValue() || !rw.ValItemID.HasValue()) { isValid = false; }

            // An empty string clears an older error on the entry name when the entry is complete.
            rw.SetColumnError(rw.Table.ColEntryName, isValid == false ? ValueInvalidText() : string.Empty);
            return isValid;
        }

        /// <summary>
        /// Returns -1 when the kind is not Item, because there is then nothing to look up;
        /// otherwise it returns the status from LookupItem.
        /// </summary>
        public static int ValidateEntryValue(DbSettings dbSettings, CollInspTableRow rw, object value,
            object collID, CollectionTable tblColl)
        {
            int retval = -1; // -1 = nothing to do

            int entryKind = rw.ValEntryKind.HasValue() ? Convert.ToInt32(rw.ValEntryKind) : -1;
            if (entryKind == (int)EventEntryKind.Item)
            {
                retval = LookupItem(dbSettings, rw, value, collID, tblColl);
            }
            
            return retval;
        }

        
        /// <summary>
        /// Outcomes: a match that has an item id fills the entry and returns Success; a match
        /// without an item id returns Fail and leaves the row alone; no match clears all entry
        /// columns and returns Fail.
        /// </summary>
        public static int LookupItem(DbSettings dbSettings, CollInspTableRow rw, object value, 
            object collID, CollectionTable tblColl)
        {
            // Item view preapared for query
            CollObject03View tbl03View;
            CollObject03ViewRow rw03Query, rw03;

            // Check CollectionType
            CollectionTableRow rwColl = CollectionTableRules.GetCollData(tblColl, collID);

            // Build query
            tbl03View = v_Tbl03View;  // local reference to static table
            // Narrows the shared view to the columns that the lookup and SetEntryValues read.
            OptimizeTableSearch(tbl03View, true, false,
                new DataColumn[] { tbl03View.ColObjectID, tbl03View.ColItemID, 
                tbl03View.ColAccNo, tbl03View.ColItemNo, 
                tbl03View.ColAccNoFull, tbl03View.ColItemAccNoFull,
                tbl03View.ColTaxonName, tbl03View.ColPlaceCodeTree });
            // Drops rows left by the previous lookup; an empty value then leaves no rows, so the
            // entry gets cleared.
            tbl03View.Clear();


            if (value.HasValue())
            {
                rw03Query = tbl03View.NewRow();
                // Limits the search to the given collection.
                rw03Query.ValCollID = collID;

                // convert to short object no (accNo & itemNo)
                CollObjectTableRules.ParseAccNoItem(Field.ToString(value), rw03Query, rwColl);

                // new item might have no accno
                if (rw03Query.ValAccNo.HasValue() && rw03Query.ValItemNo.HasValue()
                    || rw03Query.ValItemAccNoFull.HasValue()) 
                {
                    // Runs when both accession and item numbers were parsed, or a full number was
                    // found; && binds before ||. The search uses the AccNo and ItemNo columns.
                    DataSetRules.SeekDataDirect(dbSettings, tbl03View, rw03Query,
                        rw03Query.Table.ColAccNo.ColumnName + "," + rw03Query.Table.ColItemNo.ColumnName);
                }
            }

            int valueStatus = (int)ValidationStatus.Fail;
            if (tbl03View.Count > 0)
            {
                // Only the first match is used when several rows come back.
                rw03 = tbl03View[0];

                if (rw03.ValItemID.ToValue() != null)
                {
                    SetEntryValues(rw,
                        rw03.ValObjectID, rw03.ValItemID,
                        rw03.ValItemAccNoFull, rw03.ValTaxonName, rw03.ValPlaceCodeTree);

                    valueStatus = (int)ValidationStatus.Success;
                }
            }
            else
            {
                SetEntryValues(rw,
                    DBNull.Value, DBNull.Value,
                    DBNull.Value, DBNull.Value, DBNull.Value);
            }

            return valueStatus;
        }

        #endregion

        #region Calculations and Validations

        /// <summary>
        /// An empty value passes unchanged. Otherwise it is converted to decimal and checked with
        /// digit counts 5 and 2; only a value that passes is replaced by the formatted result.
        /// </summary>
        public static bool IsValidMeasure_5_2(object val, out object res)
        {
            res = val;
            if (!val.HasValue()) { return true; }

            decimal vin = Convert.ToDecimal(val);
            decimal vout;
            bool retval = Misc.FormatDecimal(vin, 5, 2, out vout);
            if (retval) { res = vout; }

            return retval;
        }

        /// <summary>
        /// Works like the 5 and 2 check, with digit counts 6 and 3, which the stem diameter and
        /// girth use.
        /// </summary>
        public static bool IsValidMeasure_6_3(object val, out object res)
        {
            res = val;
            if (!val.HasValue()) { return true; }

            decimal vin = Convert.ToDecimal(val);
            decimal vout;
            bool retval = Misc.FormatDecimal(vin, 6, 3, out vout);
            if (retval) { res = vout; }

            return retval;
        }

        /// <summary>
        /// A value that converts to -1 is treated as no value and cleared. Girth wins: when present
        /// it always sets the diameter, and the diameter sets the girth only when girth is empty.
        /// For example, girth 31.4159 gives a diameter of about 10.
        /// </summary>
        public static void CalcGirthDiam(CollInspTableRow rw)
        {
            // Convert.ToInt32 rounds, so for example -1.2 also counts as -1 and is cleared.
            if(rw.ValStemGirth.HasValue() && Convert.ToInt32(rw.ValStemGirth) == -1) { rw.ValStemGirth = DBNull.Value; }
            if(rw.ValStemDiam.HasValue() && Convert.ToInt32(rw.ValStemDiam) == -1) { rw.ValStemDiam = DBNull.Value; }

            if (rw.ValStemGirth.HasValue())
            {
                rw.ValStemDiam = CalcDiamFromGirth(Convert.ToDecimal(rw.ValStemGirth));
            }
            else if (rw.ValStemDiam.HasValue())
            {
                rw.ValStemGirth = CalcGirthFromDiam(Convert.ToDecimal(rw.ValStemDiam));
            }
        }

        /// <summary>
        /// Same rules as the inspection row overload, applied to this row type.
        /// </summary>
        public static void CalcGirthDiam(ExCollInspTableRow rw)
        {
            if (rw.ValStemGirth.HasValue() && Convert.ToInt32(rw.ValStemGirth) == -1) { rw.ValStemGirth = DBNull.Value; }
            if (rw.ValStemDiam.HasValue() && Convert.ToInt32(rw.ValStemDiam) == -1) { rw.ValStemDiam = DBNull.Value; }

            if(rw.ValStemGirth.HasValue())
            {
                rw.ValStemDiam = CalcDiamFromGirth(Convert.ToDecimal(rw.ValStemGirth));
            }
            else if(rw.ValStemDiam.HasValue())
            {
                rw.ValStemGirth = CalcGirthFromDiam(Convert.ToDecimal(rw.ValStemDiam));
            }
        }

        /// <summary>
        /// Same rules as the inspection row overload, applied to item rows.
        /// </summary>
        public static void CalcGirthDiam(CollItemTableRow rw)
        {
            if (rw.ValStemGirth.HasValue() && Convert.ToInt32(rw.ValStemGirth) == -1) { rw.ValStemGirth = DBNull.Value; }
            if (rw.ValStemDiam.HasValue() && Convert.ToInt32(rw.ValStemDiam) == -1) { rw.ValStemDiam = DBNull.Value; }

            if (rw.ValStemGirth.HasValue())
            {
                rw.ValStemDiam = CalcDiamFromGirth(Convert.ToDecimal(rw.ValStemGirth));
            }
            else if (rw.ValStemDiam.HasValue())
            {
                rw.ValStemGirth = CalcGirthFromDiam(Convert.ToDecimal(rw.ValStemDiam));
            }
        }

        /// <summary>
        /// Same rules as the inspection row overload, applied to this row type.
        /// </summary>
        public static void CalcGirthDiam(ExCollItemTableRow rw)
        {
            if (rw.ValStemGirth.HasValue() && Convert.ToInt32(rw.ValStemGirth) == -1) { rw.ValStemGirth = DBNull.Value; }
            if (rw.ValStemDiam.HasValue() && Convert.ToInt32(rw.ValStemDiam) == -1) { rw.ValStemDiam = DBNull.Value; }

            if(rw.ValStemGirth.HasValue())
            {
                rw.ValStemDiam = CalcDiamFromGirth(Convert.ToDecimal(rw.ValStemGirth));
            }
            else if(rw.ValStemDiam.HasValue())
            {
                rw.ValStemGirth = CalcGirthFromDiam(Convert.ToDecimal(rw.ValStemDiam));
            }
        }

        public static decimal CalcDiamFromGirth(decimal girth)
        {
            // The literal is a double, so the decimal keeps only about 15 significant digits of
            // pi; the results are later rounded by the digit checks.
            return girth / (decimal)3.1415926535897932384626433832795;
        }

        /// <summary>
        /// Uses the same truncated pi as CalcDiamFromGirth, so converting a value one way and then
        /// back returns about the same value.
        /// </summary>
        public static decimal CalcGirthFromDiam(decimal diam)
        {
            return diam * (decimal)3.1415926535897932384626433832795;
        }

        /// <summary>
        /// Adds the safety, damage and occupancy risks. A value counts only if it is not DBNull and
        /// is a defined member of its enum. For example, if 2, 1 and 3 are all defined, the score
        /// is 6.
        /// </summary>
        public static object CalcRiskScore(CollInspTableRow rw, out bool error)
        {
            bool containsAllValues = true;
            error = false;
            int? total = null;
            
            if (!Convert.IsDBNull(rw.ValSafetyRisk) && Enum.IsDefined(typeof(InspRiskType), rw.ValSafetyRisk))
            {
                // The null check lets the first valid value start the sum.
                total = (total == null ? Convert.ToInt32(rw.ValSafetyRisk) : (int?)total + Convert.ToInt32(rw.ValSafetyRisk));
            }
            else { containsAllValues = false; }

            if (!Convert.IsDBNull(rw.ValDamageRisk) && Enum.IsDefined(typeof(InspRiskType), rw.ValDamageRisk))
            {
                total = (total == null ? Convert.ToInt32(rw.ValDamageRisk) : (int?)total + Convert.ToInt32(rw.ValDamageRisk));
            }
            else { containsAllValues = false; }

            if (!Convert.IsDBNull(rw.ValOccupancyRisk) && Enum.IsDefined(typeof(InspRiskOccupancyType), rw.ValOccupancyRisk))
            {
                total = (total == null ? Convert.ToInt32(rw.ValOccupancyRisk) : (int?)total + Convert.ToInt32(rw.ValOccupancyRisk));
            }
            else { containsAllValues = false; }

            // A score is returned only when all three values are valid.
            if (total != null)
            {
                if (containsAllValues)
                {
                    return total;
                }
            }

            // Some but not all values valid gives an error and DBNull. No valid values gives
            // DBNull with no error, so an empty risk set is allowed.
            if(total != null && !containsAllValues)
            {
                error = true;
            }
            
            return DBNull.Value;
        }

        /// <summary>
        /// Same scoring rules as the inspection row overload, applied to this row type.
        /// </summary>
        public static object CalcRiskScore(ExCollInspTableRow rw, out bool error)
        {
            bool containsAllValues = true;
            error = false;
            int? total = null;

            if (!Convert.IsDBNull(rw.ValSafetyRisk) && Enum.IsDefined(typeof(InspRiskType), rw.ValSafetyRisk))
            {
                total = (total == null ? Convert.ToInt32(rw.ValSafetyRisk) : (int?)total + Convert.ToInt32(rw.ValSafetyRisk));
            }
            else { containsAllValues = false; }

            if (!Convert.IsDBNull(rw.ValDamageRisk) && Enum.IsDefined(typeof(InspRiskType), rw.ValDamageRisk))
            {
                total = (total == null ? Convert.ToInt32(rw.ValDamageRisk) : (int?)total + Convert.ToInt32(rw.ValDamageRisk));
            }
            else { containsAllValues = false; }

            if (!Convert.IsDBNull(rw.ValOccupancyRisk) && Enum.IsDefined(typeof(InspRiskOccupancyType), rw.ValOccupancyRisk))
            {
                total = (total == null ? Convert.ToInt32(rw.ValOccupancyRisk) : (int?)total + Convert.ToInt32(rw.ValOccupancyRisk));
            }
            else { containsAllValues = false; }


            if (total != null)
            {
                if (containsAllValues)
                {
                    return total;
                }
            }

            // The same partial-set rule applies: an error only when at least one value is valid
            // but not all three are.
            if (total != null && !containsAllValues)
            {
                error = true;
            }

            return DBNull.Value;
        }

        #endregion
    }
}
