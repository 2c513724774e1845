/*
 * Validates stock item type rows before saving. The table pass raises the table sync event, then
 * runs the row pass on each row by index. The row pass clears old errors and ends any edit, then
 * lets subscribers sync the row. It skips deleted, detached or unchanged rows, and gives a row a
 * generated ID when its key is null or negative, before base validation runs.
 */
using System;
using System.Data;
using Pellavo.Data.Common;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Class for StockItemType table business rules.
    /// </summary>
    public class StockItemTypeTableRules : DataTableRules
    {
        /// <summary>
        /// ID generator shared by every row this instance validates; it is used only when a row
        /// lacks a valid key.
        /// </summary>
        IdGen m_IdGen = new IdGen();

        /// <summary>
        /// Sync event.
        /// </summary>
        public override event TableRulesSyncTableEventHandler SyncTable;


        /// <summary>
        /// Sync event.
        /// </summary>
        public override event TableRulesSyncRowEventHandler SyncRow;


        /// <summary>
        /// Format seek row.
        /// </summary>
        /// <param name="rwBase">Base table.</param>
        public override void FormatSeek(DataRow rwBase)
        {
        }


        /// <summary>
        /// Rules validation.
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            StockItemTypeTable tblBase = (StockItemTypeTable)dtBase;

            // Sync
            if (SyncTable != null)
            {
                SyncTable(dtBase, new EventArgs());
            }

            for (int i = 0; i < tblBase.Count; ++i)
            {
                Validate(dbSettings, tblBase[i], lookupDataSet);
            }

            return;
        }


        /// <summary>
        /// Rules validation per row.
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            StockItemTypeTableRow r = (StockItemTypeTableRow)rwBase;

            if (r.HasErrors)
            {
                r.ClearErrors();
            }
            // Committing any pending edit first makes RowState reflect the proposed values, so the
            // state checks below see the row as it will be saved.
            r.EndEdit();
            if (r.RowState == DataRowState.Deleted)
            {
                return;
            }
            if (SyncRow != null)
            {
                SyncRow(r, new EventArgs());
            }
            // Checked again because a SyncRow handler may have deleted the row or removed it from
            // its table.
            if (r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Detached)
            {
                return;
            }
            if (r.RowState == DataRowState.Unchanged)
            {
                return;
            }

            // ID
            if (Convert.IsDBNull(r.ValStockTypeID) || Convert.ToInt32(r.ValStockTypeID) < 0)
            {
                // A null or negative key, for example -1, means the row has no stored ID yet, so a
                // new one is drawn from the generator for this table.
                r.ValStockTypeID = m_IdGen.NextId(dbSettings, r.Table);
            }
      
            // Base validation
            PostValidate(r);

            return;
        }



    } // Class


} // Namespace
