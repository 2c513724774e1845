/*
 * Validates rows of the stock material table. The table-level Validate raises SyncTable and then
 * validates each row. The row-level Validate commits pending edits, raises SyncRow, and skips
 * deleted, detached and unchanged rows. It gives a row without a usable material type ID the next
 * generated ID, then calls the base PostValidate.
 */
using System;
using System.Data;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	public class StockMaterialTableRules : DataTableRules
	{
		#region Constructor

		public StockMaterialTableRules()
		{
		}

		#endregion

		#region Syncronize

		// SyncTable
		
		public override event TableRulesSyncTableEventHandler SyncTable;

		private IdGen _IdGen = new IdGen();

		// SyncRow
		
		public override event TableRulesSyncRowEventHandler SyncRow;

		#endregion

		#region FormatSeek and Validate

		public override void FormatSeek(DataRow rwBase)
		{

		}

		/// <summary>
		/// Validate a table
		/// </summary>
		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			StockMaterialTable tb = (StockMaterialTable) dtBase;

			// synchronize
			if (SyncTable != null) SyncTable(dtBase, new EventArgs());

			// validate each row
			for (int i=0; i<tb.Count; i++) 
				this.Validate(dbSettings, tb[i], lookupDataSet);
		}

		/// <summary>
		/// Validate a row
		/// </summary>
		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			StockMaterialTableRow rw = (StockMaterialTableRow) rwBase;

			// start validation
			if (rw.HasErrors)
				rw.ClearErrors();
			// EndEdit commits pending edits so the RowState checks below reflect them.
			rw.EndEdit();

			// ignore deleted
			if (rw.RowState == DataRowState.Deleted) return;

			// synchronize
			if (SyncRow != null) SyncRow(rw, new EventArgs());

			// ignore deleted
			if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached) return;

			// following edits are only performed on modified data
			if (rw.RowState == DataRowState.Unchanged) return;

			#region generate ID
			
			// A DBNull or negative ID is replaced from the generator; zero and positive IDs are
			// kept.
			if (Convert.IsDBNull(rw.ValMatTypeID) || Convert.ToInt32(rw.ValMatTypeID) < 0)
				rw.ValMatTypeID = this._IdGen.NextId(dbSettings, rw.Table);

			#endregion
			
			// base post validation
			this.PostValidate(rw);
		}

		#endregion

	}
}
