/*
 * Validates DwCParamTable rows: the table pass raises SyncTable and then validates each row. The
 * row pass clears old errors and ends editing, then skips rows that are deleted, detached or
 * unchanged once SyncRow has run. Otherwise it gives a row with no ParamID a generated one before
 * PostValidate.
 */
using System;
using System.Data;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public class DwCParamTableRules : DataTableRules 
    {
        private IdGen idGen = new IdGen();

        public DwCParamTableRules()
		{
		}
      
		public override event TableRulesSyncTableEventHandler SyncTable;
		public override event TableRulesSyncRowEventHandler SyncRow;
      
		public override void FormatSeek(DataRow rwBase)
		{
		}

        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            DwCParamTable dt = (DwCParamTable)dtBase;

            if (SyncTable != null)
                SyncTable(dtBase, new EventArgs());

            for (int i = 0; i < dt.Count; i++)
            {
                Validate(dbSettings, dt[i], lookupDataSet);
            }
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            DwCParamTableRow row = (DwCParamTableRow)rwBase;

            if (row.HasErrors) row.ClearErrors();

            row.EndEdit();

            if (row.RowState == DataRowState.Deleted)
                return;

            if (SyncRow != null)
                SyncRow(row, new EventArgs());

            // SyncRow handlers may delete or detach the row, so its state is checked again.
            if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
                return;

            if (row.RowState == DataRowState.Unchanged)
                return;

            // Only a DBNull ID is replaced; a negative ID is kept as it is.
            if (Convert.IsDBNull(row.ValParamID))
                row.ValParamID = this.idGen.NextId(dbSettings, row.Table);


            this.PostValidate(row);
        }
    }
}
