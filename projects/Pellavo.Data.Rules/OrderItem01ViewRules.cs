using System;
using System.Data;
using System.Threading;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;

namespace Pellavo.Data.Rules {
	/// <summary>
	/// Summary description for OrderItem01ViewRules.
	/// </summary>
	public class OrderItem01ViewRules : DataTableRules {
		public OrderItem01ViewRules() {
		}

		private IdGen identity = new IdGen();

		private event TableRulesSyncTableEventHandler syncTable = null;
		/// <summary>
		/// Subscribers are combined into a copy and swapped in with compare-exchange. The loop
		/// retries whenever another thread changed the field between the read and the swap, so no
		/// concurrent add or remove is lost.
		/// </summary>
		public override event TableRulesSyncTableEventHandler SyncTable {
			add {
				TableRulesSyncTableEventHandler syncTableOld;
				TableRulesSyncTableEventHandler syncTableNew;

				do {
					syncTableOld = this.syncTable;
					syncTableNew = (TableRulesSyncTableEventHandler)Delegate.Combine(syncTableOld, value);
				}
				while ((object) Interlocked.CompareExchange(ref this.syncTable, syncTableNew, syncTableOld) != (object) syncTableOld);
			}

			remove {
				TableRulesSyncTableEventHandler syncTableOld;
				TableRulesSyncTableEventHandler syncTableNew;

				do {
					syncTableOld = this.syncTable;
					syncTableNew = (TableRulesSyncTableEventHandler)Delegate.Remove(syncTableOld, value);
				}
				while ((object) Interlocked.CompareExchange(ref this.syncTable, syncTableNew, syncTableOld) != (object) syncTableOld);
			}
		}

		private event TableRulesSyncRowEventHandler syncRow = null;
		/// <summary>
		/// Same lock-free swap as SyncTable, for the per-row handlers.
		/// </summary>
		public override event TableRulesSyncRowEventHandler SyncRow {
			add {
				TableRulesSyncRowEventHandler syncRowOld;
				TableRulesSyncRowEventHandler syncRowNew;

				do {
					syncRowOld = this.syncRow;
					syncRowNew = (TableRulesSyncRowEventHandler)Delegate.Combine(syncRowOld, value);
				}
				while ((object) Interlocked.CompareExchange(ref this.syncRow, syncRowNew, syncRowOld) != (object) syncRowOld);
			}

			remove {
				TableRulesSyncRowEventHandler syncRowOld;
				TableRulesSyncRowEventHandler syncRowNew;

				do {
					syncRowOld = this.syncRow;
					syncRowNew = (TableRulesSyncRowEventHandler)Delegate.Remove(syncRowOld, value);
				}
				while ((object) Interlocked.CompareExchange(ref this.syncRow, syncRowNew, syncRowOld) != (object) syncRowOld);
			}
		}

		/// <summary>
		///  Re-structure the DataRow, 
		///  this method should not modify the DataRow.RowState.
		/// </summary>
		/// <param name="rwBase"></param>
		public override void FormatSeek(DataRow rwBase) {
		}

		/// <summary>
		/// Table handlers run once, before any row is validated; rows are then validated in index
		/// order.
		/// </summary>
		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet) {
			Common.OrderItem01View tblBase = (Common.OrderItem01View) dtBase;

			// sync table.
			if (syncTable != null)
				syncTable(dtBase, new EventArgs());

			// validate each row.
			for(int i=0; i<tblBase.Count; i++)
				this.Validate(dbSettings, tblBase[i], lookupDataSet);
		}

		/// <summary>
		/// Errors are cleared and pending edits ended first so RowState is current. Row handlers
		/// may delete or detach the row, hence the second state check. Unchanged rows skip the
		/// rules and PostValidate.
		/// </summary>
		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet) {
			Common.OrderItem01ViewRow rw = (Common.OrderItem01ViewRow) rwBase;

			// clear the error information.
			if (rw.HasErrors)
				rw.ClearErrors();

			// complete pending operations.
			rw.EndEdit();

			// deleted rows are not validated.
			if (rw.RowState == DataRowState.Deleted)
				return;


		// --------------------------------------------------------------------

			// synchronize data in this DataRow without any defined rule.
			if (syncRow != null)
				syncRow(rw, new EventArgs());

			// no need to continue if the DataRow has been deleted or detached.
			if ((rw.RowState == DataRowState.Deleted) || (rw.RowState == DataRowState.Detached))
				return;

			// only validate DataRows that have changed.
			if (rw.RowState == DataRowState.Unchanged) return;

			// --- Rule 1 ---
if (Convert.IsDBNull(rw.ValOrderItemID) || Convert.ToInt32(rw.ValOrderItemID) < 0) {
				// A DBNull or negative placeholder id is replaced here. The id is requested by
				// table name.
				rw.ValOrderItemID = identity.NextId(dbSettings, rw.Table.TableName);
			}

			// vaidate the row using validation rules defined with attributes. 
			PostValidate(rw);
		}
	}
}
