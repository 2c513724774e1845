/*
 * Validates stock item type rows: SyncTable is raised once, then each row is committed, synced
 * through SyncRow and, if it is still added or modified, given a generated ID when its ID is
 * missing or negative.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public class StockItemTypeTableRules : DataTableRules
    {
        #region constructors

        public StockItemTypeTableRules()
        {
        }

        #endregion

        #region public methods

        public override void FormatSeek(DataRow rwBase)
        {
        }

        #endregion

        #region protected methods

        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            StockItemTypeTable tb = (StockItemTypeTable)dtBase;

            if (SyncTable != null)
                SyncTable(dtBase, new EventArgs());

            // Rows are reached by index through the typed table's Count and indexer, with no
            // snapshot and no check for detached rows.
            for (int i = 0; i < tb.Count; i++)
                Validate(dbSettings, tb[i], lookupDataSet);
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            StockItemTypeTableRow rw = (StockItemTypeTableRow)rwBase;

            if (rw.HasErrors)
                rw.ClearErrors();

            rw.EndEdit();

            if (rw.RowState == DataRowState.Deleted)
                return;

            if (SyncRow != null)
                SyncRow(rw, new EventArgs());

            // SyncRow handlers may have deleted or detached the row, so state is checked again.
            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
                return;

            if (rw.RowState == DataRowState.Unchanged)
                return;

            // A null or negative type ID, for example -1 on a new row, gets the next ID from this
            // instance's generator.
            if (Convert.IsDBNull(rw.ValStockTypeID) || Convert.ToInt32(rw.ValStockTypeID) < 0)
                rw.ValStockTypeID = coIdGen.NextId(dbSettings, rw.Table);

            PostValidate(rw);
        }

        #endregion

        #region private members

        IdGen coIdGen = new IdGen();

        #endregion
        /* events */

        public override event TableRulesSyncTableEventHandler SyncTable;
        public override event TableRulesSyncRowEventHandler SyncRow;
    }
}
