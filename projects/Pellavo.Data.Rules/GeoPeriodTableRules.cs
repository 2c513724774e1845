/*
 * Validates geo period rows with only the shared pipeline. The table pass raises SyncTable once
 * and validates each row. The row pass ends the edit, raises SyncRow, skips deleted, detached and
 * unchanged rows, and hands the rest to PostValidate. No field-level rules are applied.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	public class GeoPeriodTableRules : DataTableRules
	{
		public GeoPeriodTableRules() : base()
		{
		}

		public override event DataTableRules.TableRulesSyncTableEventHandler SyncTable;
		public override event DataTableRules.TableRulesSyncRowEventHandler SyncRow;

		public override void FormatSeek(DataRow rwBase)
		{
		}

		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			GeoPeriodTable dt = (GeoPeriodTable) dtBase;

			if (SyncTable != null)
				SyncTable(dt, new EventArgs());

			for (int lp = 0 ; lp < dt.Count ; lp ++)
				Validate(dbSettings, dt[lp], lookupDataSet);
		}

		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			GeoPeriodTableRow rw = (GeoPeriodTableRow)rwBase;

			// Old errors are cleared so each pass reports only what it finds now.
			if (rw.HasErrors)
				rw.ClearErrors();

			// End Edit, otherwise row is not in the updated state
			rw.EndEdit();

			// Ignore deleted row
			if (rw.RowState == DataRowState.Deleted)
				return;

			// Do any extra syncs...
			if (SyncRow != null)
				SyncRow(rw, new EventArgs());

			// Ignore deleted or detached row
			if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
				return;

			// Don't bother validating unchanged row
			if (rw.RowState == DataRowState.Unchanged)
				return;

			// Reached only for added or modified rows.
			PostValidate(rw);
		}
	}
}
