using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Rules of the TaxGroupPublTable: the publications of a taxon group.
    /// </summary>
    public class TaxGroupPublTableRules : DataTableRules
    {
        private IdGen _idGen = new IdGen();

        public override event TableRulesSyncTableEventHandler SyncTable;
        public override event TableRulesSyncRowEventHandler SyncRow;

        public override void FormatSeek(DataRow rwBase) { }

        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            TaxGroupPublTable tbl = (TaxGroupPublTable)dtBase;
            if (SyncTable != null)
            {
                SyncTable(dtBase, new EventArgs());
            }

            for (int i = 0; i < tbl.Count; i++)
            {
                Validate(dbSettings, tbl[i], lookupDataSet);
            }
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            TaxGroupPublTableRow rw = (TaxGroupPublTableRow)rwBase;
            if (rw.HasErrors)
            {
                rw.ClearErrors();
            }

            rw.EndEdit();

            if (rw.RowState == DataRowState.Deleted)
            {
                return;
            }

            if (SyncRow != null)
            {
                SyncRow(rw, new EventArgs());
            }

            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached || rw.RowState == DataRowState.Unchanged)
            {
                return;
            }

            if (Convert.IsDBNull(rw.ValGroupPublID) || Convert.ToInt32(rw.ValGroupPublID) < 0)
            {
                rw.ValGroupPublID = _idGen.NextId(dbSettings, rw.Table);
            }

            if (!Field.HasValue(rw.ValPublID))
            {
                rw.SetColumnError(rw.Table.ColPublID, ValueMissingText());
            }

            PostValidate(rw);
        }
    }
}
