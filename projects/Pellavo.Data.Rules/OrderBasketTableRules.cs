/*
 * Validates order-basket rows. The table overload raises SyncTable once and then validates each
 * row in index order. The row overload clears errors, commits edits and raises SyncRow for rows
 * not already deleted. For rows still attached and not Unchanged, it fills a missing ValBasketID
 * from _idGen before calling PostValidate.
 */
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	public class OrderBasketTableRules : DataTableRules
	{
		#region declarations

		event TableRulesSyncTableEventHandler _SyncTable;
		event TableRulesSyncRowEventHandler _SyncRow;
		/// <summary>
		/// Supplies new ValBasketID values for rows whose ID is null or negative.
		/// </summary>
		IdGen _idGen = new IdGen();
		#endregion

		public OrderBasketTableRules()
		{
		}

		#region public methods

		public override event Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler SyncRow
		{
			add
			{
				_SyncRow += value;
			}

			remove
			{
				_SyncRow -= value;
			}
		}

		public override event Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler SyncTable
		{
			add
			{
				_SyncTable += value;
			}

			remove
			{
				_SyncTable -= value;
			}
		}

		public override void FormatSeek(DataRow rwBase)
		{
		}

		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			OrderBasketTable tbl = (OrderBasketTable)dtBase;
			if (_SyncTable != null)
				_SyncTable(dtBase, new System.EventArgs());
			for (int i = 0; i < tbl.Count; i++)
				this.Validate(dbSettings, tbl[i], lookupDataSet);
		}

		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			OrderBasketTableRow rw = (OrderBasketTableRow)rwBase;

			if (rw.HasErrors)
				rw.ClearErrors();

			rw.EndEdit();

			if (rw.RowState == System.Data.DataRowState.Deleted)
				return;

			if (_SyncRow != null)
				_SyncRow(rw, new System.EventArgs());

			// Read again because a SyncRow handler may have deleted or detached the row.
			if ((rw.RowState == DataRowState.Deleted) || (rw.RowState == DataRowState.Detached))
				return;

			if (rw.RowState == DataRowState.Unchanged)
				return;

			// Null or negative IDs, e.g. -1, are replaced; zero and positive IDs are kept.
			if ((System.Convert.IsDBNull(rw.ValBasketID)) || (System.Convert.ToInt32(rw.ValBasketID) < 0))
				rw.ValBasketID = _idGen.NextId(dbSettings, rw.Table);

			PostValidate(rw);
		}
		#endregion
	}
}
