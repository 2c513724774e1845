/*
 * Validates a typed attribute-item table and its rows. Table validation raises SyncTable, removes
 * newly added rows with no value, then validates each remaining row. Row validation clears old
 * errors, commits the edit, lets SyncRow subscribers adjust the row, assigns a generated ID when
 * the ID is missing or negative, and normalizes the value against the CodeDataSet lookup, setting
 * a column error if conversion fails. HasChanges uses the same emptiness rule to ignore blank new
 * rows. Both events use lock-free subscription accessors.
 */
using System.Data;
using Caltevan.Data.Access;
namespace Pellavo.Data.Rules
{

    using System;
    using System.Diagnostics;

    using Caltevan.Data.Rules;
    using Pellavo.Data.Common;
    using System.Collections.Generic;

    public class CollItemAttrTableRules : DataTableRules
    {

        public CollItemAttrTableRules()
            : base()
        {

        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TableRulesSyncTableEventHandler SyncTableEvent;
        /// <summary>
        /// Each accessor reads the field, builds the combined delegate and swaps it in with
        /// Interlocked.CompareExchange. If another thread changed the field in between, the
        /// returned value differs from the one read, so the loop retries with the newer list and no
        /// subscription is lost.
        /// </summary>
        public override event TableRulesSyncTableEventHandler SyncTable
        {
            add
            {
                TableRulesSyncTableEventHandler SyncTable_private = null;
                TableRulesSyncTableEventHandler SyncTable_previous = SyncTableEvent;

                do
                {
                    SyncTable_private = SyncTable_previous;
                    TableRulesSyncTableEventHandler SyncTable_next = (TableRulesSyncTableEventHandler)Delegate.Combine(SyncTable_private, value);
                    SyncTable_previous = System.Threading.Interlocked.CompareExchange(ref SyncTableEvent, SyncTable_next, SyncTable_private);
                }
                while (SyncTable_previous != SyncTable_private);
            }

            // Delegate.Remove returns the list unchanged when the handler was never added, so the
            // swap succeeds with no effect.
            remove
            {
                TableRulesSyncTableEventHandler SyncTable_private = null;
                TableRulesSyncTableEventHandler SyncTable_previous = this.SyncTableEvent;

                do
                {
                    SyncTable_private = SyncTable_previous;
                    TableRulesSyncTableEventHandler SyncTable_next = (TableRulesSyncTableEventHandler)Delegate.Remove(SyncTable_private, value);
                    SyncTable_previous = System.Threading.Interlocked.CompareExchange(ref SyncTableEvent, SyncTable_next, SyncTable_private);
                }
                while (SyncTable_previous != SyncTable_private);
            }
        }

        /// <summary>
        /// A single generator per rules instance supplies new ValAttrID values for rows that lack
        /// one.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IdGen IdGen = new IdGen();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TableRulesSyncRowEventHandler SyncRowEvent;
        public override event TableRulesSyncRowEventHandler SyncRow
        {
            add
            {
                TableRulesSyncRowEventHandler SyncRow_private = null;
                TableRulesSyncRowEventHandler SyncRow_previous = SyncRowEvent;

                do
                {
                    SyncRow_private = SyncRow_previous;
                    TableRulesSyncRowEventHandler SyncRow_next = (TableRulesSyncRowEventHandler)Delegate.Combine(SyncRow_private, value);
                    SyncRow_previous = System.Threading.Interlocked.CompareExchange(ref SyncRowEvent, SyncRow_next, SyncRow_private);
                }
                while (SyncRow_previous != SyncRow_private);
            }

            remove
            {
                TableRulesSyncRowEventHandler SyncRow_private = null;
                TableRulesSyncRowEventHandler SyncRow_previous = this.SyncRowEvent;

                do
                {
                    SyncRow_private = SyncRow_previous;
                    TableRulesSyncRowEventHandler SyncRow_next = (TableRulesSyncRowEventHandler)Delegate.Remove(SyncRow_private, value);
                    SyncRow_previous = System.Threading.Interlocked.CompareExchange(ref SyncRowEvent, SyncRow_next, SyncRow_private);
                }
                while (SyncRow_previous != SyncRow_private);
            }

        }

        /// <summary>
        /// Rows of this table need no seek formatting.
        /// </summary>
        public override void FormatSeek(DataRow rwBase)
        {

        }

        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            CollItemAttrTable dt = (CollItemAttrTable)dtBase;
            // SyncTable is raised before empty rows are removed, so handlers still see every row,
            // including blank new ones.
            if (this.SyncTableEvent != null)
            {
                SyncTableEvent.Invoke(dtBase, new EventArgs());
            }
            // Cleanup any empty rows
            CleanupEmptyRows(dt);
            // Validate each row
            for (int i = 0; i <= dt.Count - 1; i++)
            {
                Validate(dbSettings, dt[i], lookupDataSet);
            }
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            CollItemAttrTableRow rw = (CollItemAttrTableRow)rwBase;
            if (rw.HasErrors)
            {
                // Errors from an earlier pass are cleared so that only this pass's errors remain
                // on the row.
                rw.ClearErrors();
            }
            // EndEdit commits pending proposed values, so RowState and the fields read below
            // reflect the edit.
            rw.EndEdit();
            if (rw.RowState == DataRowState.Deleted)
            {
                return;
            }
            if (SyncRowEvent != null)
            {
                SyncRowEvent.Invoke(rw, new EventArgs());
            }
            // Checked again because a SyncRow handler may have deleted or detached the row.
            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
            {
                return;
            }
            // Unchanged rows were already valid when loaded, so ID assignment and value checks are
            // skipped.
            if (rw.RowState == DataRowState.Unchanged)
            {
                return;
            }
            CodeDataSet colColumn = (CodeDataSet)lookupDataSet.GetDataSet(typeof(CodeDataSet).Name);
            // ValAttr_ID
            if (Convert.IsDBNull(rw.ValAttrID) || Convert.ToInt32(rw.ValAttrID) < 0)
            {
                // For example, a new row whose ValAttrID is DBNull or -1 gets the next ID for this
                // table.
                rw.ValAttrID = this.IdGen.NextId(dbSettings, rw.Table);
            }
            // ValColumnValue
            string Norm = null;
            // On success, the stored value is replaced by the normalized form in Norm. On failure,
            // the entered value is kept and the error is attached to the value column.
            if (!DataColumnTableRules.ValidateConvertValue(dbSettings, rw.ValColumnID, rw.ValColumnValue, colColumn, out Norm))
            {
                rw.SetColumnError(rw.Table.ColColumnValue, ValueInvalidText());
            }
            else
            {
                rw.ValColumnValue = Norm;
            }
            // Runs the base class's post-validation only after the row's own fields have been
            // settled.
            base.PostValidate(rw);
        }

        private static void CleanupEmptyRows(CollItemAttrTable dt)
        {
            // Walks backward so removing row i does not shift the indexes of rows not yet visited.
            for (int i = dt.Count - 1; i >= 0; i += -1)
            {
                CollItemAttrTableRow rw = dt[i];
                if (IsEmpty(rw))
                {
                    dt.RemoveRow(rw);
                }
            }
        }

        /// <summary>
        /// Only rows added in this session can count as empty. A loaded or modified row is never
        /// removed, even if its value is blank.
        /// </summary>
        private static bool IsEmpty(CollItemAttrTableRow rw)
        {
            // Check that the row is an Inserted row
            if (rw.RowState != DataRowState.Added)
            {
                return false;
            }
            // Check that the row contains no user data
            if (Field.HasValue(rw.ValColumnValue))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true as soon as one non-empty row reports changes. Blank added rows are skipped,
        /// so a table holding only such rows, or no rows at all, returns false.
        /// </summary>
        public static bool HasChanges(CollItemAttrTable dt)
        {
            bool HasChangesRet = false;

            foreach (CollItemAttrTableRow rw in dt)
            {
                if (!IsEmpty(rw))
                {
                    HasChangesRet = DataSetRules.HasChanges(rw, true);
                }
                if (HasChangesRet)
                {
                    break;
                }
            }
            return HasChangesRet;
        }



    }
}
