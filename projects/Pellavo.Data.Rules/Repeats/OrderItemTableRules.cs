using System;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Common;

#pragma warning disable 1591

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Save-time rules for order item rows: each added or modified row gets an item ID before
    /// PostValidate.
    /// </summary>
    public class OrderItemTableRules : DataTableRules
    {
        IdGen _idGen = new IdGen();

        public OrderItemTableRules()
        {
        }

        /// <summary>
        /// Called before a Table is to be Synced
        /// </summary>
        public override event TableRulesSyncTableEventHandler SyncTable;

        /// <summary>
        /// Called before a row in a Table is to be Synced
        /// </summary>
        public override event TableRulesSyncRowEventHandler SyncRow;

        /// <summary>
        /// Called to format rwBase.KeyId[] values before a Seek (Read)
        /// - Any PK.IdGen fields are stored in rwBase.IdGen[] values
        /// - Validate() may need normalization after a Seek
        /// </summary>
        /// <param name="rwBase">
        /// - Called before Database Seek operation
        /// </param>
        public override void FormatSeek(DataRow rwBase)
        {
        }

        /// <summary>
        /// Validate a row before and after changes arrive from a remote client. 
        /// </summary>
        /// <param name="dbSettings">
        /// - Not null (guaranteed)
        /// - Provide DbAccess access if/when needed
        /// </param>
        /// <param name="dtBase">
        /// - Not null (guaranteed)
        /// - Must contain a unique non-null primary key (PK)
        /// - Must contain all and only the columns defined in the database schema
        /// - Validate the new (proposed) values in each row
        /// - Mutate each row. For example: call ValidationResult.UpdateRowTimestamps()
        /// </param>
        /// <param name="lookupDataSet">
        /// - Not null (guaranteed)
        /// - Use lookupDataSet.GetDataSet() to get a LookupDataSet from the server
        /// </param>
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            // The cast fails with InvalidCastException if this rules class is attached to any
            // table other than OrderItemTable.
            OrderItemTable dt = (OrderItemTable)dtBase;

            if (this.SyncTable != null)
            {
                this.SyncTable(dtBase, new EventArgs());
            }

            for (int i = 0; i < dt.Count; i++)
            {
                // Rows are validated in index order, so IDs are handed out in that order.
                this.Validate(dbSettings, dt[i], lookupDataSet);
            }
        }

        /// <summary>
        /// Validate a row before and after changes arrive from a remote client.
        /// </summary>
        /// <param name="dbSettings">
        /// - Not null (guaranteed)
        /// - Provide DbAccess access if/when needed
        /// </param>
        /// <param name="rwBase">
        /// - Not null (guaranteed)
        /// - Can't be Detached (guaranteed)
        /// - Row.RowState is guaranteed to be one of the following three conditions: 
        ///   - Unchanged - existing row already unchanged or has just been accepted
        ///   - Added - existing row has been added, or added and then modified
        ///   - Deleted - existing row has been deleted, or added or modified and then deleted
        /// - Primary key (PK) may or may not be defined
        /// - Must contain all and only the columns defined in the database schema
        /// - Validate the new (proposed) values
        /// - Mutate the row. For example: call ValidationResult.UpdateRowTimestamps()
        /// </param>
        /// <param name="lookupDataSet">
        /// - Not null (guaranteed)
        /// - Use lookupDataSet.GetDataSet() to get a LookupDataSet from the server
        /// </param>
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            OrderItemTableRow rw = (OrderItemTableRow)rwBase;

            // - HasErrors == True probably caused by an OnAdapterUpdated() event that caused OK rows to have (temporary) errors. Clear errors.
            if (rw.HasErrors)
            {
                rw.ClearErrors();
            }

            // EndEdit commits any pending edit first, so the RowState checks see the proposed
            // values.
            rw.EndEdit();

            if (rw.RowState == DataRowState.Deleted)
            {
                // - Do nothing
                return;
            }

            if (this.SyncRow != null)
            {
                // A SyncRow handler may delete or detach the row, so RowState is checked again
                // after it.
                this.SyncRow(rw, new EventArgs());
            }

            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
            {
                return;
            }

            // - Skip unchanged rows
            if (rw.RowState == DataRowState.Unchanged)
            {
                // Unchanged rows keep their stored values and get no PostValidate.
                return;
            }

            // - Auto-generate primary key
            if (Convert.IsDBNull(rw.ValOrderItemID) || Convert.ToInt32(rw.ValOrderItemID) < 0)
            {
                // Null or negative IDs are replaced, so a -1 placeholder gets a real ID, while
                // zero or positive IDs are kept.
                rw.ValOrderItemID = _idGen.NextId(dbSettings, rw.Table);
            }

            this.PostValidate(rw);
        }
    }
}
