using Caltevan.Data.Access;
using System;
using System.Data;
using Caltevan.Data.Rules;
namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Provides rules for OrderBasketItemTable
    /// </summary>
    public class OrderBasketItemTableRules : DataTableRules
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OrderBasketItemTableRules"/> class.
        /// </summary>
        public OrderBasketItemTableRules()
        {
        }

        /// <summary>
        /// Occurs when the DataTable is about to be validated
        /// </summary>
        public override event TableRulesSyncTableEventHandler SyncTable;

        /// <summary>
        /// Occurs when a DataRow is about to be validated
        /// </summary>
        public override event TableRulesSyncRowEventHandler SyncRow;

        /// <summary>
        /// Formats a seek row to prepare fot Find... and Seek... methods
        /// </summary>
        /// <param name="rwBase">The reference to a DataRow override in the derived class.</param>
        public override void FormatSeek(DataRow rwBase)
        {
        }

        /// <summary>
        /// Validates the specified DataTable and modifies the columns so the DataTable is valid
        /// </summary>
        /// <param name="dbSettings">Metadata about data layer configuration and credentials</param>
        /// <param name="dtBase">The reference to a typed DataTable in the derived class.</param>
        /// <param name="lookupDataSet">An interface to the lookup DataSet</param>
        public override void Validate(DbSettings dbSettings, System.Data.DataTable dtBase, Caltevan.Data.Rules.ILookupDataSet lookupDataSet)
        {
            Pellavo.Data.Common.OrderBasketItemTable dt = (Pellavo.Data.Common.OrderBasketItemTable)dtBase;
            if (SyncTable != null)
            {
                // Subscribers may adjust the whole table before any row is checked.
                SyncTable(dtBase, new EventArgs());
            }

            // Count is read again on every pass, so rows added or removed during validation change
            // how many are visited.
            for (int i = 0; i < dt.Count; i++)
            {
                this.Validate(dbSettings, dt[i], lookupDataSet);
            }
        }

        /// <summary>
        /// Validates the specified row and modifies the columns so the row is valid
        /// </summary>
        /// <param name="dbSettings">Metadata about data layer configuration and credentials</param>
        /// <param name="rwBase">The reference to a typed DataRow in the derived class.</param>
        /// <param name="lookupDataSet">An interface to the lookup DataSet</param>
        public override void Validate(DbSettings dbSettings, System.Data.DataRow rwBase, Caltevan.Data.Rules.ILookupDataSet lookupDataSet)
        {
            Pellavo.Data.Common.OrderBasketItemTableRow row = (Pellavo.Data.Common.OrderBasketItemTableRow)rwBase;

            if (row.HasErrors)
            {
                // Errors from an earlier run are dropped first, so only this run's errors remain.
                row.ClearErrors();
            }
            // Commits any pending edit so that RowState is current.
            row.EndEdit();

            if (row.RowState == DataRowState.Deleted)
            {
                // A deleted row cannot have its values read, so it is skipped before the sync
                // event.
                return;
            }

            if (SyncRow != null)
            {
                SyncRow(row, new EventArgs());
            }

            // The sync handler may have deleted or detached the row, so the state is checked
            // again.
            if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
            {
                return;
            }
            if (row.RowState == DataRowState.Unchanged)
            {
                // Unchanged rows need no checks.
                return;
            }
            // This table has no column rules of its own; only the shared post-validation runs.
            this.PostValidate(row);
        }
    }
}
