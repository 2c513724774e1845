/*
 * Validates item type rows the same way as the other table rules. SyncTable is raised once, then
 * each row is validated in index order. Rows that are still added or modified after the SyncRow
 * handler runs get a sequence-generated type ID when theirs is DBNull. Their type code is then
 * upper-cased before PostValidate runs.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public class ItemTypeTableRules : DataTableRules
    {
        private IdGen seqIdGen = new IdGen();
        public override event TableRulesSyncTableEventHandler SyncTable;
        public override event TableRulesSyncRowEventHandler SyncRow;
        public override void FormatSeek(DataRow rwBase)
        {
        }
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            ItemTypeTable dt = (ItemTypeTable)dtBase;

            if (null != SyncTable)
                SyncTable(dtBase, new EventArgs());

            for (int i = 0; i < dt.Count; i++)
            {
                Validate(dbSettings, dt[i], lookupDataSet);
            }
        }
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            ItemTypeTableRow rw = (ItemTypeTableRow)rwBase;
            if (rw.HasErrors) rw.ClearErrors();
            rw.EndEdit();
            if (DataRowState.Deleted == rw.RowState) return;

            if (null != SyncRow)
                SyncRow(rw, new EventArgs());

            // State is checked again here because the SyncRow handler runs after the first check
            // and may have deleted or detached the row.
            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
                return;

            if (rw.RowState == DataRowState.Unchanged)
                return;

            {
                if (Convert.IsDBNull(rw.ValItemTypeID))
                {
                    // The ID is requested only when the column is DBNull, so revalidating a row
                    // never replaces an existing ID.
                    rw.ValItemTypeID = seqIdGen.NextId(dbSettings, rw.Table);
                }
            }
            // The code is normalised to upper case on every save, so "abc" is stored as "ABC".
            // ToUpper follows the current culture's casing rules.
            rw.ValItemTypeCode = Caltevan.Data.Rules.Field.ToString(rw.ValItemTypeCode).ToUpper();
            PostValidate(rw);
        }
    }
}
