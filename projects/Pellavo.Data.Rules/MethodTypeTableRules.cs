/*
 * Validates a MethodTypeTable by raising the table-level sync event once and then checking each
 * row in turn. Each row has its errors cleared and any pending edit committed. It is then handed
 * to PostValidate only if it is still live and changed after the row sync handler has run.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data;


namespace Pellavo.Data.Rules
{
    public class MethodTypeTableRules : DataTableRules
    {
        /// <summary>
        /// Has no body, so rows are left as they are.
        /// </summary>
        public override void FormatSeek(DataRow rwBase)
        {

        }

        public override event DataTableRules.TableRulesSyncTableEventHandler SyncTable;
        public override event DataTableRules.TableRulesSyncRowEventHandler SyncRow;

        public override  void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            MethodTypeTable dt = (MethodTypeTable)dtBase;

            // SyncTable fires once, before any row is checked, with the table as sender.
            if (SyncTable != null)
                SyncTable(dtBase, new EventArgs());

            for (int index = 0; index < dt.Count; index++)
                this.Validate(dbSettings, dt[index], lookupDataSet);
        }


        public override  void Validate(DbSettings dbSettings, DataRow rwBase,  ILookupDataSet lookupDataSet)
        {
            MethodTypeTableRow rw = (MethodTypeTableRow)rwBase;

            // clear row errors
            if (rw.HasErrors)
                rw.ClearErrors();
            // end edit
            rw.EndEdit();

            // ignore deleted rows
            if (rw.RowState == DataRowState.Deleted)
                return;

            // Raised only for rows that were not already deleted.
            if (SyncRow != null)
                SyncRow(rw, new EventArgs());

            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
                return;

            // EndEdit above has already committed any pending edit, so a row holding proposed
            // values no longer counts as Unchanged here. Only rows still live and changed after
            // SyncRow reach PostValidate.
            if (rw.RowState == DataRowState.Unchanged)
                return;

            this.PostValidate(rw);
        }
    }
}
