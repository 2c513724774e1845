/*
 * Applies validation rules to role-authorisation rows: validating the table raises SyncTable once
 * and then runs row validation for each row in index order. Row validation clears old errors,
 * commits pending edits and raises SyncRow so subscribers can adjust the row. For rows still added
 * or modified afterwards, it gives a missing or negative RoleAuthID a fresh value from IdGen and
 * then calls PostValidate. Both events keep their handlers in private delegate fields that are
 * updated without locks.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Data.Rules
{
	public class RoleAuthTableRules : DataTableRules
	{
		#region Sync Event

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private TableRulesSyncTableEventHandler _syncTable = null;
		/// <summary>
		/// Adding retries a compare-and-swap: it combines the handler into the last list it saw and
		/// stores the result only if the field still holds that list, so concurrent subscribers do
		/// not overwrite each other.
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
		/// <summary>
		/// Uses the same compare-and-swap loop as SyncTable; Delegate.Remove leaves the list as it
		/// is when the handler is not in it.
		/// </summary>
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
			RoleAuthTable _dtRoleAuth = (RoleAuthTable)dtBase;
			if (_syncTable != null) _syncTable.Invoke(dtBase, new System.EventArgs());
			for (int iRow = 0; iRow < _dtRoleAuth.Count; iRow++)
			{
				Validate(dbSettings, _dtRoleAuth[iRow], lookupDataSet);
			}
		}

		public override void Validate(Caltevan.Data.Access.DbSettings dbSettings, 
			System.Data.DataRow rwBase, Caltevan.Data.Rules.ILookupDataSet lookupDataSet)
		{
			RoleAuthTableRow _rwRoleAuth = (RoleAuthTableRow)rwBase;
			if (_rwRoleAuth.HasErrors) _rwRoleAuth.ClearErrors();
			_rwRoleAuth.EndEdit();
			// Deleted rows are left alone and never raise SyncRow.
			if (_rwRoleAuth.RowState == DataRowState.Deleted) return;

			if (_syncRow != null) _syncRow.Invoke(_rwRoleAuth, new System.EventArgs());
			// The state is read again because a SyncRow handler may delete the row, detach it or
			// leave it unchanged; none of those rows get an ID or PostValidate.
			if (_rwRoleAuth.RowState == System.Data.DataRowState.Deleted || _rwRoleAuth.RowState == System.Data.DataRowState.Detached) return;
			if (_rwRoleAuth.RowState == System.Data.DataRowState.Unchanged) return;

			// An ID that is DBNull or below zero counts as unassigned: -1 is replaced by NextId
			// for this row's table, while 0 or 15 is kept.
			if (System.Convert.IsDBNull(_rwRoleAuth.ValRoleAuthID) || System.Convert.ToInt32(_rwRoleAuth.ValRoleAuthID) < 0)
				_rwRoleAuth.ValRoleAuthID = _IdGen.NextId(dbSettings, _rwRoleAuth.Table);

			PostValidate(_rwRoleAuth);
		}
	}
};
