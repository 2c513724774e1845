/*
 * Validates rows of the object-publication export table before they are saved. Table-level
 * Validate raises SyncTable once and then validates each row. Row-level Validate raises SyncRow,
 * assigns the export id and the default status and update kind, and returns early for update kind
 * None. For other rows it resolves the object by accession number or object id within the user's
 * collection, and the current item by item number or id. Found values are copied back and misses
 * are recorded as column errors before PostValidate runs.
 */
using System.Diagnostics;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using System.Data;
using System;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public class ExCollObjectPublTableRules : DataTableRules
    {
        /// <summary>
        /// Gives a fresh export item id to rows whose id is missing or negative.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IdGen idgen = new IdGen();

        #region --- Events -------------------------------------------------------------------------
        /// <summary>
        /// Backing delegate for SyncTable, changed only through the compare-and-swap loops below.
        /// </summary>
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private event DataTableRules.TableRulesSyncTableEventHandler onSyncTable;

        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private event DataTableRules.TableRulesSyncRowEventHandler onSyncRow;
        
        /// <summary>
        /// Handlers are added and removed without a lock: each attempt works on a snapshot and
        /// publishes the result only if the field has not changed in the meantime.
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
                    // A different reference means another thread changed the field first, so the
                    // exchange was skipped and the loop retries from the newer delegate.
                    if ((object)onSyncTable_current == (object)onSyncTable_save)
                        break;
                }
            }
            remove
            {
                for (;;)
                {
                    DataTableRules.TableRulesSyncTableEventHandler onSyncTable_save = onSyncTable;
                    DataTableRules.TableRulesSyncTableEventHandler onSyncTable_new = (DataTableRules.TableRulesSyncTableEventHandler)System.Delegate.Remove(onSyncTable_save, value);
                    DataTableRules.TableRulesSyncTableEventHandler onSyncTable_current = System.Threading.Interlocked.CompareExchange(
                        ref onSyncTable, onSyncTable_new, onSyncTable_save);
                    if ((object)onSyncTable_current == (object)onSyncTable_save)
                        break;
                }
            }
        }
        
        /// <summary>
        /// Per-row event that uses the same lock-free add and remove as SyncTable.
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
        /// Does nothing; no seek formatting is needed here.
        /// </summary>
        public override void FormatSeek(DataRow rwBase)
        {
        }

        /// <summary>
        /// SyncTable fires once before the rows are validated in index order.
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            ExCollObjectPublTable dt = (ExCollObjectPublTable)dtBase;
            if (onSyncTable != null) onSyncTable(dtBase, new EventArgs());

            for (int i = 0; i < dt.Count; i++)
                Validate(dbSettings, dt[i], lookupDataSet);
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            ExCollObjectPublTableRow rw = (ExCollObjectPublTableRow)rwBase;
            // Stale errors are dropped so that the row shows only what this pass finds.
            if (rw.HasErrors) rw.ClearErrors();
            // Ends any pending edit so that the row state checked below reflects it.
            rw.EndEdit();
            if (rw.RowState == DataRowState.Deleted) return;

            if (onSyncRow != null)
                onSyncRow(rw, new EventArgs());

            // Checked again because SyncRow handlers have run since the first check; rows with no
            // changes are skipped.
            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached || rw.RowState == DataRowState.Unchanged)
                return;


            UserCredDataSet ds = (UserCredDataSet)lookupDataSet.GetDataSet(DataSetName.UserCredDataSet);
            CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet(DataSetName.CodeDataSet);

            // For example, a row with ExItemID -5 or DBNull gets the next id from idgen for this
            // table.
            if (System.Convert.IsDBNull(rw.ValExItemID) || System.Convert.ToInt32(rw.ValExItemID) < 0) rw.ValExItemID = idgen.NextId(dbSettings, rw.Table);
            if (System.Convert.IsDBNull(rw.ValExItemStatus)) rw.ValExItemStatus = ExItemStatusType.None;
            if (System.Convert.IsDBNull(rw.ValExUpdKind)) rw.ValExUpdKind = ExUpdKindType.None;

            // Whether the update kind fits depends on whether the row already has a publication
            // id; a misfit is flagged and checking continues.
            if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValCollObjectPublID)) rw.SetColumnError(rw.Table.ColExUpdKind, DataTableRules.ValueInvalidText());
            // Update kind None ends validation here, before PostValidate.
            if (rw.ValExUpdKind.Equals(ExUpdKindType.None)) return;


            EmptyField.ClearAllEmptyMarks(rw);


            // Lookup CollObjectID, AccYear...
            if (Field.HasValue(rw.ValAccNo) || Field.HasValue(rw.ValObjectID))
            {
				// A new, empty view on each call keeps earlier results out of the count.
				CollObject02View tblObject = new CollectionDataSet().CollObject02View;
                OptimizeTableSearch(tblObject, true, false, tblObject.ColObjectID, tblObject.ColAccYear, tblObject.ColAccNo);

				CollObject02ViewRow tblrwobject = null;
				CollObject02ViewRow fltrow = tblObject.NewRow();

					// Matches are restricted to the collection from the user credentials.
					fltrow.ValCollID = UserCredDataSetRules.CollID(ds);

					// The accession number is used in preference to the object id; the year is
					// added to the filter only when it was entered.
					if (Field.HasValue(rw.ValAccNo))
					{
							fltrow.ValAccNo = rw.ValAccNo;
							if (Field.HasValue(rw.ValAccYear)) fltrow.ValAccYear = rw.ValAccYear;
					}
					else
					{
							fltrow.ValObjectID = rw.ValObjectID;
					}

					// Sorting by year, then number, decides which of several matches is taken: the
					// first one.
					DataSetRules.SeekDataDirect(dbSettings, tblObject, fltrow, tblObject.ColAccYear.ColumnName + ", " + tblObject.ColAccNo.ColumnName);
					if (tblObject.Count > 0) tblrwobject = tblObject[0];

                if (tblrwobject != null)
                {
                    // Copies the found object id, year and number over what was entered.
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

            // Covers both a failed lookup and a row that gave neither a number nor an id.
            if (!Field.HasValue(rw.ValObjectID))
            {
                rw.SetColumnError(rw.Table.ColAccYear, DataTableRules.ValueInvalidText());
                rw.SetColumnError(rw.Table.ColAccNo, DataTableRules.ValueInvalidText());
            }

            // Lookup CollItemID, ItemNo...
            if (Field.HasValue(rw.ValObjectID))
                if (Field.HasValue(rw.ValItemNo) || Field.HasValue(rw.ValItemID))
                {
                    // Runs only once an object id is known and an item number or id was entered.
                    // Only the object's current item matches, and the number is preferred over the
                    // id.
                    CollItemTable tblItem = new CollectionDataSet().CollItemTable;
                    CollItemTableRow fltrow = tblItem.NewRow();

                    fltrow.ValObjectID = rw.ValObjectID;
                    fltrow.ValIsCurrent = true;

                    if (Field.HasValue(rw.ValItemNo)) fltrow.ValItemNo = rw.ValItemNo; else fltrow.ValItemID = rw.ValItemID;
                    
					DataSetRules.SeekDataDirect(dbSettings, tblItem, fltrow, null);
                    if (tblItem.Count > 0)
                    {
                        // The first found item supplies both the id and the number, so whichever
                        // value was entered is completed by the other.
                        fltrow = tblItem[0];
                        rw.ValItemID = fltrow.ValItemID;
                        rw.ValItemNo = fltrow.ValItemNo;
                    }
                    else
                        rw.SetColumnError(rw.Table.ColItemNo, DataTableRules.ValueInvalidText());
                }


            // Only rows whose update kind is not None reach PostValidate.
            base.PostValidate(rw);
        }
    }
}
