/*
 * Validates stratigraphy rows without assigning IDs: table validation raises SyncTable once and
 * then validates each row in index order. Row validation clears previous errors, ends the pending
 * edit and raises SyncRow for rows that are not deleted. It calls PostValidate only when the row
 * is still added or modified after the handlers run. SyncTable and SyncRow store their subscribers
 * in private delegate fields changed through compare-and-swap loops, so concurrent add and remove
 * calls do not lose handlers.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Data.Rules
{
	public class StratigraphyTableRules : DataTableRules
	{
		#region Sync Event

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private TableRulesSyncTableEventHandler _syncTable = null;
		/// <summary>
		/// Each attempt builds a new combined delegate from the last value seen and stores it only
		/// if the field still equals that value; otherwise it retries with the value that was
		/// found.
		/// </summary>
		public override event TableRulesSyncTableEventHandler SyncTable
		{
			add 
			{
				TableRulesSyncTableEventHandler handler = _syncTable;
				TableRulesSyncTableEventHandler _prevHandler;
				do
				{
					_prevHandler = handler;
					TableRulesSyncTableEventHandler _newHandler = 
						(TableRulesSyncTableEventHandler)System.Delegate.Combine(_prevHandler, value);
					handler = System.Threading.Interlocked.CompareExchange(ref _syncTable, _newHandler, _prevHandler);
				} while (handler != _prevHandler);
			}
			remove 
			{
				TableRulesSyncTableEventHandler handler = _syncTable;
				TableRulesSyncTableEventHandler _prevHandler;
				do
				{
					_prevHandler = handler;
					TableRulesSyncTableEventHandler _newHandler = 
						(TableRulesSyncTableEventHandler)System.Delegate.Remove(_prevHandler, value);
					handler = System.Threading.Interlocked.CompareExchange(ref _syncTable, _newHandler, _prevHandler);
				} while (handler != _prevHandler);
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private TableRulesSyncRowEventHandler _syncRow = null;
		public override event TableRulesSyncRowEventHandler SyncRow
		{
			add 
			{
				TableRulesSyncRowEventHandler handler = _syncRow;
				TableRulesSyncRowEventHandler _prevHandler;
				do
				{
					_prevHandler = handler;
					TableRulesSyncRowEventHandler _newHandler = 
						(TableRulesSyncRowEventHandler)System.Delegate.Combine(_prevHandler, value);
					handler = System.Threading.Interlocked.CompareExchange(ref _syncRow, _newHandler, _prevHandler);
				} while (handler != _prevHandler);
			}
			remove 
			{
				TableRulesSyncRowEventHandler handler = _syncRow;
				TableRulesSyncRowEventHandler _prevHandler;
				do
				{
					_prevHandler = handler;
					TableRulesSyncRowEventHandler _newHandler = 
						(TableRulesSyncRowEventHandler)System.Delegate.Remove(_prevHandler, value);
					handler = System.Threading.Interlocked.CompareExchange(ref _syncRow, _newHandler, _prevHandler);
				} while (handler != _prevHandler);
			}
		}
		#endregion


		public override void FormatSeek(System.Data.DataRow rwBase)
		{
		}

		public override void Validate(Caltevan.Data.Access.DbSettings dbSettings, 
			System.Data.DataTable dtBase, Caltevan.Data.Rules.ILookupDataSet lookupDataSet)
		{
			StratigraphyTable _dtStrati = (StratigraphyTable)dtBase;
			// The table event fires before any row is validated, even when the table is empty.
			if (_syncTable != null) _syncTable.Invoke(dtBase, new System.EventArgs());
			for (int iRow = 0; iRow < _dtStrati.Count; iRow++)
			{
				Validate(dbSettings, _dtStrati[iRow], lookupDataSet);
			}
		}

		public override void Validate(Caltevan.Data.Access.DbSettings dbSettings, 
			System.Data.DataRow rwBase, Caltevan.Data.Rules.ILookupDataSet lookupDataSet)
		{
			StratigraphyTableRow _rwStrati = (StratigraphyTableRow)rwBase;
			if (_rwStrati.HasErrors) _rwStrati.ClearErrors();
			_rwStrati.EndEdit();
			// Deleted rows stop here, before any SyncRow handler sees them.
			if (_rwStrati.RowState == DataRowState.Deleted) return;

			if (_syncRow != null) _syncRow.Invoke(_rwStrati, new System.EventArgs());
			// Checked again because a handler may have deleted, detached or left the row
			// unchanged; an unchanged row skips PostValidate.
			if (_rwStrati.RowState == System.Data.DataRowState.Deleted || _rwStrati.RowState == System.Data.DataRowState.Detached) return;
			if (_rwStrati.RowState == System.Data.DataRowState.Unchanged) return;

			PostValidate(_rwStrati);
		}
	}
};
