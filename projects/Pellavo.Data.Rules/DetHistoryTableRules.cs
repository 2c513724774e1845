/*
 * Validates DetHistoryTable rows before saving. The table pass raises SyncTable, validates each
 * row, then moves the registration and modification times of changed rows forward by the row's
 * index. Each row pass ends editing, fills a missing ID, the taxon name and the DetLevel ID, flags
 * an invalid date and calls PostValidate.
 */
using System;
using System.Data;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	public class DetHistoryTableRules : DataTableRules
	{
		private IdGen idGen = new IdGen();
		/// <summary>
		/// Weak keys let an entry disappear along with its row; the value is the registration date
		/// this class last wrote.
		/// </summary>
		private System.Runtime.CompilerServices.ConditionalWeakTable<DataRow, object> movedDates = new System.Runtime.CompilerServices.ConditionalWeakTable<DataRow, object>();
		public DetHistoryTableRules()
		{
		}
      
		public override event TableRulesSyncTableEventHandler SyncTable;
		public override event TableRulesSyncRowEventHandler SyncRow;
      
		public override void FormatSeek(DataRow rwBase)
		{
		}

		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			DetHistoryTable dt = (DetHistoryTable)dtBase;
            
			if(SyncTable!=null)
				SyncTable(dtBase, new EventArgs());
         
			for(int i = 0 ; i < dt.Count ; i++)
			{
				Validate(dbSettings, dt[i],lookupDataSet);
                // The row check above may delete or detach the row, so skip it before touching its
                // dates; unchanged rows are not saved, so their dates are left alone too.
                if (dt[i].RowState == DataRowState.Deleted || dt[i].RowState == DataRowState.Detached || dt[i].RowState == DataRowState.Unchanged)
                    continue;
                // A date this rule set already moved is not moved again by a later pass.
                object moved;
                if (movedDates.TryGetValue(dt[i], out moved) && moved.Equals(dt[i].ValRegDate))
                    continue;
                // Example: row 3 gets both dates moved forward 3 seconds, so rows saved together
                // get distinct times. Both dates must hold values Convert.ToDateTime accepts.
                DateTime dtReg = Convert.ToDateTime(dt[i].ValRegDate).AddSeconds(i);
                dt[i].ValRegDate = dtReg;
                DateTime dtMod = Convert.ToDateTime(dt[i].ValModDate).AddSeconds(i);
                dt[i].ValModDate = dtMod;
                // ConditionalWeakTable.Add throws on an existing key, so the old entry is removed
                // first.
                movedDates.Remove(dt[i]);
                movedDates.Add(dt[i], dtReg);
			}
		}
      
		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			DetHistoryTableRow row = (DetHistoryTableRow)rwBase;

            if (row.HasErrors) row.ClearErrors();
			
			row.EndEdit();
			
			if(row.RowState == DataRowState.Deleted)
				return;
			
			if(SyncRow!=null)
				SyncRow(row, new EventArgs());
						
			if(row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
				return;

			if(row.RowState == DataRowState.Unchanged)
                return;

            UserCredDataSet ucds = (UserCredDataSet)lookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);
            CodeDataSet cds = (CodeDataSet)lookupDataSet.GetDataSet(CodeDataSet.BaseDataSetName);
            int userCollId = UserCredDataSetRules.CollID(ucds);

            // A DBNull or negative ID is replaced by a newly generated one.
            if (Convert.IsDBNull(row.ValDetID) || Convert.ToInt32(row.ValDetID) < 0)
                row.ValDetID = this.idGen.NextId(dbSettings, row.Table);

            // ValTaxonName som texten i ValTaxonNameFull
            row.ValTaxonName = row.ValTaxonNameFull;
            if (!DatePartial.IsValid(row.ValDetDate))
                row.SetColumnError(row.Table.ColDetDate, DataTableRules.ValueInvalidText());
            // A missing level gets the DetLevel code list's default for the user's collection ID.
            if (Convert.IsDBNull(row.ValDetLevelID))
                row.ValDetLevelID = CodeDataSetRules.GetDefaultID(cds, CodeListType.DetLevel, userCollId);

			this.PostValidate(row);
		}
	}
}
