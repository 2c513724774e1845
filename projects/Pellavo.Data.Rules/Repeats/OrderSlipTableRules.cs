/*
 * Validates rows of the order slip table before they are saved. Table-level Validate raises the
 * SyncTable handlers once, then passes each row by index to row-level Validate. That method clears
 * old errors, ends any pending edit and raises SyncRow, but only added or modified rows go on.
 * Those rows get an id, a store id and a catalog edition taken from a lookup row, a generated or
 * restored order number, defaults for empty fields, and four checked money columns, and then
 * PostValidate runs. The IdGen field is shared by every row this instance validates.
 */
using System;
using System.Data;
using System.Threading;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;

namespace Pellavo.Data.Rules {
	/// <summary>
	/// Summary description for OrderSlipTableRules.
	/// </summary>
	public class OrderSlipTableRules : DataTableRules {
		public OrderSlipTableRules() {
		}

		/// <summary>
		/// Used for both the row id (Rule 1) and the order number (Rule 3).
		/// </summary>
		private IdGen identity = new IdGen();

		private event TableRulesSyncTableEventHandler syncTable = null;
		public override event TableRulesSyncTableEventHandler SyncTable {
			// Adds a handler without a lock: the combined delegate is stored only if the field
			// still holds the value read, otherwise another thread changed it and the loop
			// retries. SyncRow below uses the same pattern.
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
		/// SyncTable handlers run before any row is checked, so rows they change are checked in
		/// their changed form.
		/// </summary>
		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet) {
			Common.OrderSlipTable tblBase = (Common.OrderSlipTable) dtBase;

			// sync table.
			if (syncTable != null)
				syncTable(dtBase, new EventArgs());

			// validate each row.
			for(int i=0; i<tblBase.Count; i++)
				this.Validate(dbSettings, tblBase[i], lookupDataSet);
		}

		/// <summary>
		/// Order matters: EndEdit must run before RowState is read, and RowState is checked again
		/// after SyncRow because its handlers may delete or detach the row.
		/// </summary>
		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet) {
			Common.OrderSlipTableRow rw = (Common.OrderSlipTableRow) rwBase;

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

			// The cast throws InvalidCastException if the dataset under this key is of another
			// type.
			Common.StoreCodeDataSet lkpStoreCodeDataSet = (Common.StoreCodeDataSet) lookupDataSet.GetDataSet("dtl_catalogedition");
			// --- Rule 1 ---
			if (Convert.IsDBNull(rw.ValOrderID) || Convert.ToInt32(rw.ValOrderID)<0) {
				// A DBNull or negative id, for example -3, is replaced by the next id for this
				// table.
				rw.ValOrderID = identity.NextId(dbSettings, rw.Table);
			}
			// --- Rule 2 ---
			Common.CatalogEditionTable tblStore = lkpStoreCodeDataSet.CatalogEditionTable;
			// NewRow only creates a buffer that LookupData fills from the entry matching ValCatID.
			// The store id and the catalog edition text are read from this buffer.
			Common.CatalogEditionTableRow rwStore = tblStore.NewRow();
			LookupData(dbSettings, tblStore, rw.ValCatID, rwStore);

			rw.ValStoreID = rwStore.ValStoreID;
			// --- Rule 3 ---
					if (Field.ToValue(rw.ValCatID) != null && (!rw.HasVersion(DataRowVersion.Original) || !Field.HasValue(rw[rw.Table.ColOrderNo, DataRowVersion.Original]))) {
							// A new order number is made only when a category is set and the row
							// has no original order number. A positive current value is used as
							// the seed: 57 gives 57, while 0, a negative value or an empty value
							// gives null.
							object ValOrderNoSeed = (Field.ToValue(rw.ValOrderNo) == null || Convert.ToInt32(rw.ValOrderNo) <= 0) ? null : rw.ValOrderNo;

							Caltevan.Data.Access.IdGenField filOrderNo = new Caltevan.Data.Access.IdGenField(rw.Table.ColOrderNo.ColumnName, ValOrderNoSeed);
							// The category is passed with both its current and its original value.
							Caltevan.Data.Access.IdGenField filCatID = new Caltevan.Data.Access.IdGenField(rw.Table.ColCatID.ColumnName, rw.ValCatID, Field.OriginalValue(rw, rw.Table.ColCatID));
							// The generated number is written back as an int.
							Int32 res = (int) identity.NextSubId(dbSettings, rw.Table, filOrderNo, new Caltevan.Data.Access.IdGenField[] {filCatID}); rw.ValOrderNo = res;
					}
					// Restore original Order#.
					else if (Field.HasChanged(rw, rw.Table.ColOrderNo) && rw.HasVersion(DataRowVersion.Original)) {
						// An order number that already has an original value cannot be edited
						// here, so a changed value is set back to the original.
						rw.ValOrderNo = rw[rw.Table.ColOrderNo, DataRowVersion.Original];
					}
			// Joins the order number and the edition text with a space, for example 57 and "B"
			// give "57 B".
			rw.ValOrderNoFull = Field.ToString(rw.ValOrderNo) + " " + Field.ToString(rwStore.ValCatEditionFull);
			// Restore original BasketID.
			if (Field.HasChanged(rw, rw.Table.ColBasketID) && rw.HasVersion(DataRowVersion.Original)) {
				// A basket id that already has an original value is kept.
				rw.ValBasketID = rw[rw.Table.ColBasketID, DataRowVersion.Original];
			}
			// The order type is 1 when a basket id is present and 0 when it is not.
			if (Field.HasValue(rw.ValBasketID)) {
				rw.ValOrderType = (int) 1;
			}
			else {
				rw.ValOrderType = (int) 0;
			}
			if (Field.ToValue(rw.ValOrderDate) == null) {
				// Uses local time, formatted with the invariant culture so the string does not
				// depend on the thread's culture.
				rw.ValOrderDate = DateTime.Now.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The status gets the default 1 only when it is DBNull.
			if (Convert.IsDBNull(rw.ValOrderStatus)) {
				rw.ValOrderStatus = (int) 1;
			}
			if (Field.ToValue(rw.ValOrderStatusDate) == null) {
				rw.ValOrderStatusDate = DateTime.Now.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
			}
			// res1 is reused by all four checks. Each success writes the value to its column
			// before the next check overwrites res1, and a failure only sets a column error and
			// leaves the column unchanged.
			Object res1 = null;
			if (!Misc.FormatDecimal(rw.ValOrderSum, 10, 2, ref res1)) {
				rw.SetColumnError(rw.Table.ColOrderSum, DataTableRules.ValueInvalidText());
			}
			else {
				rw.ValOrderSum = res1;
			}
			if (!Misc.FormatDecimal(rw.ValOrderDiscount, 10, 2, ref res1)) {
				rw.SetColumnError(rw.Table.ColOrderDiscount, DataTableRules.ValueInvalidText());
			}
			else {
				rw.ValOrderDiscount = res1;
			}
			if (!Misc.FormatDecimal(rw.ValOrderVAT, 10, 2, ref res1)) {
				rw.SetColumnError(rw.Table.ColOrderVAT, DataTableRules.ValueInvalidText());
			}
			else {
				rw.ValOrderVAT = res1;
			}
			if (!Misc.FormatDecimal(rw.ValOrderTotal, 10, 2, ref res1)) {
				rw.SetColumnError(rw.Table.ColOrderTotal, DataTableRules.ValueInvalidText());
			}
			else {
				rw.ValOrderTotal = res1;
			}

			// vaidate the row using validation rules defined with attributes. 
			PostValidate(rw);
		}
	}
}
