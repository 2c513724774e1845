/*
 * Validates rows of the object-permit export table before they are saved. Table-level Validate
 * raises SyncTable once and then runs row-level Validate on each row. Row-level Validate raises
 * SyncRow, fills the row's export id and its default status and update kind, and stops early when
 * the update kind is None. For other rows it resolves the object by accession number or object id
 * within the user's collection, then the current item by item number or id, copying the found
 * values back into the row or setting column errors. Last, it reconciles the permit status text
 * with the status value and hands the row to PostValidate.
 */
using System.Diagnostics;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using System.Data;
using System;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public class ExCollObjectPermitTableRules : DataTableRules
    {
        /// <summary>
        /// Supplies new export item ids for rows whose id is missing or negative.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IdGen idgen = new IdGen();

        #region --- Events -------------------------------------------------------------------------
        /// <summary>
        /// Backing delegate for SyncTable; it is written only through the compare-and-swap loops
        /// below.
        /// </summary>
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private event DataTableRules.TableRulesSyncTableEventHandler onSyncTable;

        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private event DataTableRules.TableRulesSyncRowEventHandler onSyncRow;
        
        /// <summary>
        /// Subscriptions are combined without a lock: each attempt builds a new delegate from a
        /// snapshot and publishes it only if the field still holds that snapshot.
        /// </summary>
        public override event DataTableRules.TableRulesSyncTableEventHandler SyncTable
        {
            add
            {
                for (;;)
                {
                    DataTableRules.TableRulesSyncTableEventHandler onSyncTable_save = onSyncTable;
                    DataTableRules.TableRulesSyncTableEventHandler onSyncTable_new = (DataTableRules.TableRulesSyncTableEventHandler)System.Delegate.Combine(onSyncTable_save, value);
                    DataTableRules.TableRulesSyncTableEventHandler onSyncTable_current = System.Threading.Interlocked.CompareExchange(
                        ref onSyncTable, onSyncTable_new, onSyncTable_save);
                    // This is a reference comparison. If another thread swapped the field after
                    // the snapshot, the exchange did nothing and the loop retries with the fresh
                    // value, so a handler added at the same time is not lost.
                    if ((object)onSyncTable_current == (object)onSyncTable_save)
                        break;
                }
            }
            remove
            {
                for (;;)
                {
                    DataTableRules.TableRulesSyncTableEventHandler onSyncTable_save = onSyncTable;
                    // Delegate.Remove returns null once the last handler is removed, which leaves
                    // the field null so Validate skips raising the event.
                    DataTableRules.TableRulesSyncTableEventHandler onSyncTable_new = (DataTableRules.TableRulesSyncTableEventHandler)System.Delegate.Remove(onSyncTable_save, value);
                    DataTableRules.TableRulesSyncTableEventHandler onSyncTable_current = System.Threading.Interlocked.CompareExchange(
                        ref onSyncTable, onSyncTable_new, onSyncTable_save);
                    if ((object)onSyncTable_current == (object)onSyncTable_save)
                        break;
                }
            }
        }
        
        /// <summary>
        /// Uses the same lock-free add and remove pattern as SyncTable, for the per-row event.
        /// </summary>
        public override event DataTableRules.TableRulesSyncRowEventHandler SyncRow
        {
            add
            {
                for (;;)
                {
                    DataTableRules.TableRulesSyncRowEventHandler onSyncRow_save = onSyncRow;
                    DataTableRules.TableRulesSyncRowEventHandler onSyncRow_new = (DataTableRules.TableRulesSyncRowEventHandler)System.Delegate.Combine(onSyncRow_save, value);
                    DataTableRules.TableRulesSyncRowEventHandler onSyncRow_current = System.Threading.Interlocked.CompareExchange(
                        ref onSyncRow, onSyncRow_new, onSyncRow_save);
                    if ((object)onSyncRow_current == (object)onSyncRow_save)
                        break;
                }
            }
            remove
            {
                for (;;)
                {
                    DataTableRules.TableRulesSyncRowEventHandler onSyncRow_save = onSyncRow;
                    DataTableRules.TableRulesSyncRowEventHandler onSyncRow_new = (DataTableRules.TableRulesSyncRowEventHandler)System.Delegate.Remove(onSyncRow_save, value);
                    DataTableRules.TableRulesSyncRowEventHandler onSyncRow_current = System.Threading.Interlocked.CompareExchange(
                        ref onSyncRow, onSyncRow_new, onSyncRow_save);
                    if ((object)onSyncRow_current == (object)onSyncRow_save)
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Does nothing; this table has no seek formatting.
        /// </summary>
        public override void FormatSeek(DataRow rwBase)
        {
        }

        /// <summary>
        /// Raises SyncTable once before any row is checked, then validates the rows in index order;
        /// the cast throws if the table is not an ExCollObjectPermitTable.
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            ExCollObjectPermitTable dt = (ExCollObjectPermitTable)dtBase;
            if (onSyncTable != null) onSyncTable(dtBase, new EventArgs());

            for (int i = 0; i < dt.Count; i++)
                Validate(dbSettings, dt[i], lookupDataSet);
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            ExCollObjectPermitTableRow rw = (ExCollObjectPermitTableRow)rwBase;
            // Errors from an earlier run are cleared first, so only this pass's column errors
            // remain.
            if (rw.HasErrors) rw.ClearErrors();
            // Commits a pending edit so that RowState reflects the edited values before it is
            // tested.
            rw.EndEdit();
            if (rw.RowState == DataRowState.Deleted) return;

            if (onSyncRow != null)
                onSyncRow(rw, new EventArgs());

            // Checked again after SyncRow because its handlers run in between; unchanged rows have
            // nothing to validate.
            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached || rw.RowState == DataRowState.Unchanged)
                return;


            UserCredDataSet ds = (UserCredDataSet)lookupDataSet.GetDataSet(DataSetName.UserCredDataSet);

            // A negative id marks a row not yet numbered; for example, ExItemID -1 is replaced by
            // the next id from idgen for this table.
            if (System.Convert.IsDBNull(rw.ValExItemID) || System.Convert.ToInt32(rw.ValExItemID) < 0) rw.ValExItemID = idgen.NextId(dbSettings, rw.Table);
            if (System.Convert.IsDBNull(rw.ValExItemStatus)) rw.ValExItemStatus = ExItemStatusType.None;
            if (System.Convert.IsDBNull(rw.ValExUpdKind)) rw.ValExUpdKind = ExUpdKindType.None;

            // The update kind is checked against whether the row already has a permit id; a
            // mismatch is flagged, but validation goes on.
            if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValCollObjectPermitID)) rw.SetColumnError(rw.Table.ColExUpdKind, DataTableRules.ValueInvalidText());
            // Rows with update kind None leave here, so they skip the lookups and PostValidate.
            if (rw.ValExUpdKind.Equals(ExUpdKindType.None)) return;


            EmptyField.ClearAllEmptyMarks(rw);


            // Lookup CollObjectID, AccYear...
            if (Field.HasValue(rw.ValAccNo) || Field.HasValue(rw.ValObjectID))
            {
				// A new, empty view is created on each call, so the count after the seek covers
				// only this lookup.
				CollObject02View tblObject = new CollectionDataSet().CollObject02View;
                OptimizeTableSearch(tblObject, true, false, tblObject.ColObjectID, tblObject.ColAccYear, tblObject.ColAccNo);

				CollObject02ViewRow tblrwobject = null;
				CollObject02ViewRow fltrow = tblObject.NewRow();

					// The search is limited to the collection taken from the user credentials data
					// set.
					fltrow.ValCollID = UserCredDataSetRules.CollID(ds);

					// The accession number wins over the object id. With a number, the year
					// narrows the match only if it is present, and the object id is not used.
					if (Field.HasValue(rw.ValAccNo))
					{
							fltrow.ValAccNo = rw.ValAccNo;
							if (Field.HasValue(rw.ValAccYear)) fltrow.ValAccYear = rw.ValAccYear;
					}
					else
					{
							fltrow.ValObjectID = rw.ValObjectID;
					}

					// Results are sorted by accession year, then number. When there are several
					// matches, such as a number given without a year, the first in that order is
					// taken.
					DataSetRules.SeekDataDirect(dbSettings, tblObject, fltrow, tblObject.ColAccYear.ColumnName + ", " + tblObject.ColAccNo.ColumnName);
					if (tblObject.Count > 0) tblrwobject = tblObject[0];

                // With no match both year and number are flagged.
                if (tblrwobject != null)
                {
                    // The found row's values overwrite the entered ones, so a row keyed only by
                    // object id also gains its year and number.
                    rw.ValObjectID = tblrwobject.ValObjectID;
                    rw.ValAccYear = tblrwobject.ValAccYear;
                    rw.ValAccNo = tblrwobject.ValAccNo;
                }
                else
                {
                    rw.SetColumnError(rw.Table.ColAccYear, DataTableRules.ValueInvalidText());
                    rw.SetColumnError(rw.Table.ColAccNo, DataTableRules.ValueInvalidText());
                }
            }

            // A row still without an object id after the lookup is flagged on both year and
            // number; this includes a row that gave neither a number nor an id.
            if (!Field.HasValue(rw.ValObjectID))
            {
                rw.SetColumnError(rw.Table.ColAccYear, DataTableRules.ValueInvalidText());
                rw.SetColumnError(rw.Table.ColAccNo, DataTableRules.ValueInvalidText());
            }

            // Lookup CollItemID, ItemNo...
            if (Field.HasValue(rw.ValObjectID))
                if (Field.HasValue(rw.ValItemNo) || Field.HasValue(rw.ValItemID))
                {
                    // The item lookup needs the object id resolved above and runs only when an
                    // item number or id was entered.
                    CollItemTable tblItem = new CollectionDataSet().CollItemTable;
                    CollItemTableRow fltrow = tblItem.NewRow();

                    fltrow.ValObjectID = rw.ValObjectID;
                    // Only the object's current item is matched.
                    fltrow.ValIsCurrent = true;

                    // The item number takes precedence over the item id when both are set.
                    if (Field.HasValue(rw.ValItemNo)) fltrow.ValItemNo = rw.ValItemNo; else fltrow.ValItemID = rw.ValItemID;
                    
					DataSetRules.SeekDataDirect(dbSettings, tblItem, fltrow, null);
                    if (tblItem.Count > 0)
                    {
                        fltrow = tblItem[0];
                        rw.ValItemID = fltrow.ValItemID;
                        rw.ValItemNo = fltrow.ValItemNo;
                    }
                    else
                        rw.SetColumnError(rw.Table.ColItemNo, DataTableRules.ValueInvalidText());
                }

            // Any row with a permit id gets the permanently exported status text, replacing any
            // text already entered.
            if (Field.HasValue(rw.ValPermitID))
                rw.ValPermitStatusText = Enum.GetName(typeof(PermitStatusType), PermitStatusType.PermanentlyExported);
            
            if (Field.HasValue(rw.ValPermitStatusText) || Field.HasValue(rw.ValPermitStatus))
            {
                // The text takes precedence over the numeric status when both are present.
                if (Field.HasValue(rw.ValPermitStatusText))
                {
                    // Spaces become underscores and case is ignored, so the text "a b" is parsed
                    // as the member a_b. A parse failure clears the status, and the check below
                    // then flags the text.
                    try { rw.ValPermitStatus = Enum.Parse(typeof(PermitStatusType), Field.ToString(rw.ValPermitStatusText).Replace(' ', '_'), true); }
                    catch { rw.ValPermitStatus = DBNull.Value; }
                    if (!Field.HasValue(rw.ValPermitStatus)) rw.SetColumnError(rw.Table.ColPermitStatusText, DataTableRules.ValueInvalidText());
                }
                else
                {
                    // Without text, the stored status is converted to an int and named; a value
                    // that cannot be converted flags the text column.
                    try { rw.ValPermitStatusText = ((PermitStatusType)System.Convert.ToInt32(rw.ValPermitStatus)).ToString(); }
                    catch { rw.SetColumnError(rw.Table.ColPermitStatusText, DataTableRules.ValueInvalidText()); }
                }
            }

            // The permanently exported status needs a permit id; without one, the status text is
            // flagged.
            if (!Field.HasValue(rw.ValPermitID) && rw.ValPermitStatus.Equals(PermitStatusType.PermanentlyExported))
                rw.SetColumnError(rw.Table.ColPermitStatusText, DataTableRules.ValueInvalidText());
                

            // Reached only by rows whose update kind is not None.
            base.PostValidate(rw);
        }
    }
}
