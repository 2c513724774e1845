/*
 * Validates journal rows. The table pass raises SyncTable and then validates every row. Each row
 * that is still added or modified after its SyncRow handler runs gets a sequence-generated journal
 * ID if it lacks one. If the row has an ISSN that fails IsbnIssn.IsValidISSN, that column is
 * flagged with an error. The row is not rejected, and PostValidate still runs.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public class JournalTableRules : DataTableRules
    {
        private IdGen seqIdGen = new IdGen();
        public override event TableRulesSyncTableEventHandler SyncTable;
        public override event TableRulesSyncRowEventHandler SyncRow;
        public override void FormatSeek(DataRow rwBase)
        {
        }
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            JournalTable dt = (JournalTable)dtBase;

            if (null != SyncTable)
                SyncTable(dtBase, new EventArgs());

            for (int i = 0; i < dt.Count; i++)
            {
                Validate(dbSettings, dt[i], lookupDataSet);
            }
        }
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            JournalTableRow rw = (JournalTableRow)rwBase;
            if (rw.HasErrors) rw.ClearErrors();
            rw.EndEdit();
            // A deleted row has nothing to validate, so it returns before its SyncRow handler is
            // raised.
            if (DataRowState.Deleted == rw.RowState) return;

            if (null != SyncRow)
                SyncRow(rw, new EventArgs());

            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
                return;

            if (rw.RowState == DataRowState.Unchanged)
                return;

            {
                // The ID is filled in before the ISSN check, so an invalid ISSN still leaves the
                // row with an ID.
                if (Convert.IsDBNull(rw.ValJournalID))
                {
                    rw.ValJournalID = seqIdGen.NextId(dbSettings, rw.Table);
                }
            }

            // validate identifiers
            if (Caltevan.Data.Rules.Field.HasValue(rw.ValISSN) && !IsbnIssn.IsValidISSN(Caltevan.Data.Rules.Field.ToString(rw.ValISSN)))
                rw.SetColumnError(rw.Table.ColISSN, DataTableRules.ValueInvalidText());

            // A column error set by the ISSN check above stays on the row when PostValidate runs.
            // An empty ISSN is skipped because HasValue is checked first.
            PostValidate(rw);
        }
    }
}
