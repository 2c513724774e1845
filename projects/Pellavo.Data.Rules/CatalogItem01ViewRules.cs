/*
 * Validates rows of the catalog-item view. The table overload raises SyncTable once and then
 * validates each row in index order. The row overload clears errors, commits edits and raises
 * SyncRow for rows not already deleted. It calls PostValidate only for rows that are still
 * attached and not Unchanged. No IDs or derived values are set here.
 */
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	public class CatalogItem01ViewRules : DataTableRules
	{
		#region declarations

		event TableRulesSyncTableEventHandler _SyncTable;
		event TableRulesSyncRowEventHandler _SyncRow;
		#endregion

		public CatalogItem01ViewRules()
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
			CatalogItem01View tbl = (CatalogItem01View)dtBase;
			if (_SyncTable != null)
				_SyncTable(dtBase, new System.EventArgs());
			for (int i = 0; i < tbl.Count; i++)
				this.Validate(dbSettings, tbl[i], lookupDataSet);
		}

		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			CatalogItem01ViewRow rw = (CatalogItem01ViewRow)rwBase;

			if (rw.HasErrors)
				rw.ClearErrors();

			// Committing pending edits first makes RowState reflect them for the checks below.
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

			PostValidate(rw);
		}
		#endregion
	}
}
