/*
 * Validates typed document rows: the table pass raises SyncTable once and then validates each row,
 * and the row pass settles edits, lets SyncRow handlers adjust the row, fills a missing ID, loads
 * absent document content and fixes the rank. GetDocument reads one row's content column through a
 * DataSetAccess that it creates and disposes.
 */
namespace Pellavo.Data.Rules
{
	using System;
	using System.Data;
	using System.Diagnostics;
	using Caltevan.Data.Access;
	using Caltevan.Data.Rules;
	using Pellavo.Data.Common;

	public class TaxonDocTableRules : DataTableRules
	{
		#region Public Events

		[field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public override event DataTableRules.TableRulesSyncTableEventHandler SyncTable;

		[field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public override event DataTableRules.TableRulesSyncRowEventHandler SyncRow;

		#endregion
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IdGen IdGen = new IdGen();
		
		public TaxonDocTableRules()
			: base()
		{
		}

		public override void FormatSeek(DataRow rwBase)
		{
		}

		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			TaxonDocTable dt = (TaxonDocTable)dtBase;

			if (this.SyncTable != null)
				this.SyncTable(dtBase, new EventArgs());

			for (int i = 0; i < dt.Count; i++)
				this.Validate(dbSettings, dt[i], lookupDataSet);
		}

		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			TaxonDocTableRow rw = (TaxonDocTableRow)rwBase;

			if (rw.HasErrors)
				rw.ClearErrors();

			// EndEdit commits any pending edit first, so RowState reflects it; a deleted row is
			// left alone.
			rw.EndEdit();
			if (rw.RowState == DataRowState.Deleted)
				return;

			if (this.SyncRow != null)
				this.SyncRow(rw, new EventArgs());

			// SyncRow handlers may delete or detach the row, so its state is checked again;
			// unchanged rows need no defaults.
			if (rw.RowState == DataRowState.Deleted
				|| rw.RowState == DataRowState.Detached)
				return;

			if (rw.RowState == DataRowState.Unchanged)
				return;

			// A null or negative ID, such as -1 on a new row, is replaced by the next value IdGen
			// yields for this table.
			if ((Convert.IsDBNull(rw.ValTaxonDocID) || Convert.ToInt32(rw.ValTaxonDocID) < 0))
				rw.ValTaxonDocID = this.IdGen.NextId(dbSettings, rw.Table);

			if (Convert.IsDBNull(rw.ValDocContent) && rw.RowState != DataRowState.Added)
			{
        if(GetColUpdate(rw.Table.ColDocContent))
          rw.ValDocContent = GetDocument(dbSettings, rw);

        rw.Table.ColDocContent.AllowDBNull = true;
      }
			else if (!OtherRowHasNull(rw, rw.Table.ColDocContent))
			{
				// AllowDBNull is column-wide, and setting it to false throws while any row holds
				// null, hence the check of the other rows first.
				rw.Table.ColDocContent.AllowDBNull = false;
			}

      // A missing or non-positive rank becomes 1, so 0 and -3 both store 1.
      if(!Field.HasValue(rw.ValDocRank) || Convert.ToInt32(rw.ValDocRank) < 1)
        rw.ValDocRank = 1;

      PostValidate(rw);
		}

    public static object GetDocument(DbSettings dbSettings, TaxonDocTableRow rw)
    {
      DataSetAccess dsa = new DataSetAccess(dbSettings);
      try
      {
        rw = (TaxonDocTableRow)dsa.GetFieldData(rw, new DataColumn[] { rw.Table.ColDocContent });
      }
      finally
      {
        dsa.Dispose();
      }

      return rw.ValDocContent;
    }
	}
}
