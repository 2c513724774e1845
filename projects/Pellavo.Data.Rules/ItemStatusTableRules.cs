/*
 * Validates item status rows and fills in their defaults before they are saved. The table-level
 * Validate raises SyncTable once, then passes each row by index to the row-level Validate. That
 * method settles pending edits and skips deleted, detached and unchanged rows. For the remaining
 * added or modified rows it assigns a status ID from the sequence generator when none is set,
 * defaults IsDefault to false, and finishes with PostValidate.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public class ItemStatusTableRules : DataTableRules
    {
        /// <summary>
        /// One generator per rules instance, used for every row this instance validates.
        /// </summary>
        private IdGen seqIdGen = new IdGen();
        public override event TableRulesSyncTableEventHandler SyncTable;
        public override event TableRulesSyncRowEventHandler SyncRow;
        public override void FormatSeek(DataRow rwBase)
        {
        }
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            ItemStatusTable dt = (ItemStatusTable)dtBase;

            if (null != SyncTable)
                SyncTable(dtBase, new EventArgs());

            for (int i = 0; i < dt.Count; i++)
            {
                Validate(dbSettings, dt[i], lookupDataSet);
            }
        }
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            ItemStatusTableRow rw = (ItemStatusTableRow)rwBase;
            // Errors from an earlier pass are cleared so only this pass's findings remain, and
            // EndEdit commits any pending edit so that RowState reflects it.
            if (rw.HasErrors) rw.ClearErrors();
            rw.EndEdit();
            if (DataRowState.Deleted == rw.RowState) return;

            if (null != SyncRow)
                SyncRow(rw, new EventArgs());

            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
                return;

            // Unchanged rows keep their values as they are: they get no ID or default and never
            // reach PostValidate.
            if (rw.RowState == DataRowState.Unchanged)
                return;

            {
                if (Convert.IsDBNull(rw.ValStatusID))
                {
                    rw.ValStatusID = seqIdGen.NextId(dbSettings, rw.Table);
                }
            }

            // Only a value that Field.ToValue reports as null is replaced, so an explicit true or
            // false is kept.
            if (Caltevan.Data.Rules.Field.ToValue(rw.ValIsDefault) == null)
                rw.ValIsDefault = false;

            PostValidate(rw);
        }
    }
}
