using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Rules of the UserRoleTable: the roles a user has in each collection.
    /// </summary>
    public class UserRoleTableRules : DataTableRules
    {
        private IdGen _idGen = new IdGen();

        public override event TableRulesSyncTableEventHandler SyncTable;
        public override event TableRulesSyncRowEventHandler SyncRow;

        public override void FormatSeek(DataRow rwBase) { }

        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            UserRoleTable tbl = (UserRoleTable)dtBase;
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
            UserRoleTableRow rw = (UserRoleTableRow)rwBase;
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

            if (Convert.IsDBNull(rw.ValUserRoleID) || Convert.ToInt32(rw.ValUserRoleID) < 0)
            {
                rw.ValUserRoleID = _idGen.NextId(dbSettings, rw.Table);
            }

            if (!Field.HasValue(rw.ValRoleID))
            {
                rw.SetColumnError(rw.Table.ColRoleID, ValueMissingText());
            }

            PostValidate(rw);
        }
    }
}
