/*
 * Validates role-type rows: table validation raises SyncTable once, then validates each row by
 * index. Each row has its errors cleared and pending edits ended, and rows that are not deleted
 * raise SyncRow. If the row is still added or modified afterwards, a RoleID that is DBNull or
 * negative is replaced from IdGen before PostValidate runs. Event handlers are held in private
 * delegate fields that subscribe and unsubscribe through lock-free compare-and-swap loops.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Data.Rules
{
	public class RoleTypeTableRules : DataTableRules
	{
		#region Sync Event

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private TableRulesSyncTableEventHandler _syncTable = null;
		/// <summary>
		/// The loop rereads the field whenever another thread changed it between the read and the
		/// swap, then combines the handler into that newer list.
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
			// Removal uses the same retry; removing a handler that was never added leaves the list
			// unchanged.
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

		#region ID string generator

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private IdGen _IdGen = new IdGen();

		#endregion

		public override void FormatSeek(System.Data.DataRow rwBase)
		{
		}

		public override void Validate(Caltevan.Data.Access.DbSettings dbSettings, 
			System.Data.DataTable dtBase, Caltevan.Data.Rules.ILookupDataSet lookupDataSet)
		{
			RoleTypeTable _dtRoleType = (RoleTypeTable)dtBase;
			if (_syncTable != null) _syncTable.Invoke(dtBase, new System.EventArgs());
			// Count is read on each pass of the loop, so rows appended while validating are also
			// visited.
			for (int iRow = 0; iRow < _dtRoleType.Count; iRow++)
			{
				Validate(dbSettings, _dtRoleType[iRow], lookupDataSet);
			}
		}

		public override void Validate(Caltevan.Data.Access.DbSettings dbSettings, 
			System.Data.DataRow rwBase, Caltevan.Data.Rules.ILookupDataSet lookupDataSet)
		{
			RoleTypeTableRow _rwRoleType = (RoleTypeTableRow)rwBase;
			if (_rwRoleType.HasErrors) _rwRoleType.ClearErrors();
			// EndEdit commits any pending edit so the RowState checks below see the row's final
			// state.
			_rwRoleType.EndEdit();
			if (_rwRoleType.RowState == DataRowState.Deleted) return;

			if (_syncRow != null) _syncRow.Invoke(_rwRoleType, new System.EventArgs());
			// SyncRow handlers may delete or detach the row, or leave it unchanged; any of those
			// ends validation without an ID or PostValidate.
			if (_rwRoleType.RowState == System.Data.DataRowState.Deleted || _rwRoleType.RowState == System.Data.DataRowState.Detached) return;
			if (_rwRoleType.RowState == System.Data.DataRowState.Unchanged) return;

			// For example, a new row with RoleID -1 receives NextId for its own table, while a row
			// already holding 3 keeps it.
			if (System.Convert.IsDBNull(_rwRoleType.ValRoleID) || System.Convert.ToInt32(_rwRoleType.ValRoleID) < 0)
				_rwRoleType.ValRoleID = _IdGen.NextId(dbSettings, _rwRoleType.Table);

			PostValidate(_rwRoleType);
		}
	}
};
