using System;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Common;

#pragma warning disable 1591

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Save-time rules for the OrderItem01View rows. They mirror the order item table rules but
    /// draw IDs from a named generator key.
    /// </summary>
    public class OrderItem01ViewRules : DataTableRules
    {
        IdGen _idGen = new IdGen();

        public OrderItem01ViewRules()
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
            // table other than OrderItem01View.
            OrderItem01View dt = (OrderItem01View)dtBase;

            if (this.SyncTable != null)
            {
                this.SyncTable(dtBase, new EventArgs());
            }

            for (int i = 0; i < dt.Count; i++)
            {
                // Every row goes through the single-row Validate, so all per-row rules live in one
                // place.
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
            OrderItem01ViewRow rw = (OrderItem01ViewRow)rwBase;

            // - HasErrors == True probably caused by an OnAdapterUpdated() event that caused OK rows to have (temporary) errors. Clear errors.
            if (rw.HasErrors)
            {
                rw.ClearErrors();
            }

            // EndEdit commits any pending edit first, so the RowState checks below see the
            // proposed values.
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
                // Unchanged rows skip ID generation and PostValidate.
                return;
            }

            // - Auto-generate primary key
            if (Convert.IsDBNull(rw.ValOrderItemID) || Convert.ToInt64(rw.ValOrderItemID) < 0)
            {
                // Null or negative placeholder IDs trigger generation here. The fixed key makes
                // these IDs come from the same sequence the order item table uses.
                rw.ValOrderItemID = _idGen.NextId(dbSettings, "CatalogEditionOrderTable.OrderItem");
            }

            this.PostValidate(rw);
        }
    }
}
