/*
 * Validates lab protocol rows without filling in any values. The table pass raises SyncTable and
 * then validates each row by index. The row pass clears old errors, commits pending edits and
 * raises SyncRow. It sends only added or modified rows on to PostValidate. Unlike the sibling
 * rules classes, it keeps no ID generator and sets no defaults.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public class LabProtocolTableRules : DataTableRules
    {
        public override event TableRulesSyncTableEventHandler SyncTable;
        public override event TableRulesSyncRowEventHandler SyncRow;
        public override void FormatSeek(DataRow rwBase)
        {
        }
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            LabProtocolTable dt = (LabProtocolTable)dtBase;

            if (null != SyncTable)
                SyncTable(dtBase, new EventArgs());

            for (int i = 0; i < dt.Count; i++)
            {
                Validate(dbSettings, dt[i], lookupDataSet);
            }
        }
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            LabProtocolTableRow rw = (LabProtocolTableRow)rwBase;
            if (rw.HasErrors) rw.ClearErrors();
            rw.EndEdit();
            if (DataRowState.Deleted == rw.RowState) return;

            if (null != SyncRow)
                SyncRow(rw, new EventArgs());

            // Checked again after SyncRow because the handler may have deleted or detached the
            // row.
            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
                return;

            // Unchanged rows return early, so only added or modified rows reach PostValidate.
            if (rw.RowState == DataRowState.Unchanged)
                return;

            PostValidate(rw);
        }
    }
}
