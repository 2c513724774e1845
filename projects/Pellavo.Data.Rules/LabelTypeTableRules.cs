/*
 * Validates label type rows. SyncTable is raised once, then every row in the table is validated in
 * index order. Each row that is still added or modified after its SyncRow handler runs gets a
 * sequence-generated label type ID if its ID is DBNull. It also gets Active set to true when that
 * column is DBNull, and then PostValidate runs.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public class LabelTypeTableRules : DataTableRules
    {
        private IdGen seqIdGen = new IdGen();
        public override event TableRulesSyncTableEventHandler SyncTable;
        public override event TableRulesSyncRowEventHandler SyncRow;
        public override void FormatSeek(DataRow rwBase)
        {
        }
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            LabelTypeTable dt = (LabelTypeTable)dtBase;

            if (null != SyncTable)
                SyncTable(dtBase, new EventArgs());

            for (int i = 0; i < dt.Count; i++)
            {
                Validate(dbSettings, dt[i], lookupDataSet);
            }
        }
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            LabelTypeTableRow rw = (LabelTypeTableRow)rwBase;
            if (rw.HasErrors) rw.ClearErrors();
            rw.EndEdit();
            if (DataRowState.Deleted == rw.RowState) return;

            if (null != SyncRow)
                SyncRow(rw, new EventArgs());

            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
                return;

            if (rw.RowState == DataRowState.Unchanged)
                return;

            {
                // Only a DBNull ID is filled, so rows that already carry an ID keep it across
                // repeated validations.
                if (Convert.IsDBNull(rw.ValLabelTypeID))
                {
                    rw.ValLabelTypeID = seqIdGen.NextId(dbSettings, rw.Table);
                }
            }

            // A DBNull Active becomes true, while an explicit false is left alone, so rows are
            // active unless marked otherwise.
            if (Convert.IsDBNull(rw.ValActive))
                rw.ValActive = true;

            PostValidate(rw);
        }
    }
}
