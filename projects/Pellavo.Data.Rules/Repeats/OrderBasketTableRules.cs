using System;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Common;

#pragma warning disable 1591

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Save-time rules for basket rows: each added or modified row gets a basket ID before
    /// PostValidate, and deleted or unchanged rows are left untouched.
    /// </summary>
    public class OrderBasketTableRules : DataTableRules
    {
        /// <summary>
        /// One generator per rules instance. Each NextId call takes a fresh value from the database
        /// through dbSettings.
        /// </summary>
        IdGen _idGen = new IdGen();

        public OrderBasketTableRules()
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
            // table other than OrderBasketTable.
            OrderBasketTable dt = (OrderBasketTable)dtBase;

            if (this.SyncTable != null)
            {
                // SyncTable runs once for the whole table, before any row is validated, so
                // handlers see every row in its unvalidated state.
                this.SyncTable(dtBase, new EventArgs());
            }

            for (int i = 0; i < dt.Count; i++)
            {
                // An empty table makes no row calls. Only SyncTable handlers run.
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
            OrderBasketTableRow rw = (OrderBasketTableRow)rwBase;

            // - HasErrors == True probably caused by an OnAdapterUpdated() event that caused OK rows to have (temporary) errors. Clear errors.
            if (rw.HasErrors)
            {
                rw.ClearErrors();
            }

            // EndEdit commits any pending edit first, so the RowState checks below see the
            // proposed values rather than a half-finished edit.
            rw.EndEdit();

            if (rw.RowState == DataRowState.Deleted)
            {
                // - Do nothing
                return;
            }

            if (this.SyncRow != null)
            {
                // A SyncRow handler may delete or detach the row, so RowState is checked again
                // straight after it.
                this.SyncRow(rw, new EventArgs());
            }

            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
            {
                return;
            }

            // - Skip unchanged rows
            if (rw.RowState == DataRowState.Unchanged)
            {
                // Unchanged rows keep their stored ID and get no PostValidate, so validation costs
                // nothing for rows the client did not touch.
                return;
            }

            // - Auto-generate primary key
            if (Convert.IsDBNull(rw.ValBasketID) || Convert.ToInt32(rw.ValBasketID) < 0)
            {
                // Null or negative IDs count as unassigned, so client-side placeholder keys such
                // as -1 are replaced by a real ID, while zero and positive IDs are kept.
                rw.ValBasketID = _idGen.NextId(dbSettings, rw.Table);
            }

            this.PostValidate(rw);
        }
    }
}
