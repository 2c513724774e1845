/*
 * Validates rows of an ExIndividualTable and corrects missing values. The table-level Validate
 * raises SyncTable once, then runs the row-level Validate on a snapshot of the rows. Each row is
 * committed, passed through SyncRow, given an item ID and defaults, and checked for its update
 * kind. Rows not marked for deletion then have their birth date, death date and e-mail checked
 * before PostValidate. Field problems are recorded as column errors on the row.
 */
using System;
using System.Data;
using Caltevan.Data.Rules;

namespace Pellavo.Data.Rules {
	/// <summary>Table rules for ExIndividualTable.</summary>
	public class ExIndividualTableRules : Caltevan.Data.Rules.DataTableRules {

		/// <summary>
		/// Shared by every row validated through this instance; it supplies a new ExItemID whenever
		/// a row has none or a negative one.
		/// </summary>
		private IdGen _ValIdGen = new IdGen();


		// -----------------------------
		// TABLE LEVEL EVENTS
		// -----------------------------


		/// <summary>Occurs when we are syncronizing a version.</summary>
		public override event TableRulesSyncTableEventHandler SyncTable;


		// -----------------------------
		// ROW LEVEL EVENTS
		// -----------------------------


		/// <summary>Occurs when we are syncronizing a row from one version to another.</summary>
		public override event TableRulesSyncRowEventHandler SyncRow;


		// -----------------------------
		// CONSTRUCTORS
		// -----------------------------
		/// <summary>Default constructor</summary>
		public ExIndividualTableRules() {}


		public override void FormatSeek(DataRow rwBase) { }


		/// <summary>Validates and corrects incorrect input.</summary>
		public override void Validate(Caltevan.Data.Access.DbSettings dbSettings, DataTable dtBase, Caltevan.Data.Rules.ILookupDataSet lookupDataSet) {
			Pellavo.Data.Common.ExIndividualTable dt = (Pellavo.Data.Common.ExIndividualTable)dtBase;
			if (this.SyncTable != null) this.SyncTable(dtBase, new EventArgs());
			// Copying the rows into an array keeps the loop stable if validation or a SyncRow
			// handler removes rows from the table, and rows detached that way are skipped.
			DataRow[] rows = new DataRow[dt.Count];
			dt.Rows.CopyTo(rows, 0);
			for (int i=0; i<rows.Length; i++)
				if (rows[i].RowState != DataRowState.Detached) Validate(dbSettings, rows[i], lookupDataSet);
		}


		/// <summary>Validates a row and syncronises it against the original table.</summary>
		public override void Validate(Caltevan.Data.Access.DbSettings dbSettings, DataRow rwBase, Caltevan.Data.Rules.ILookupDataSet lookupDataSet) {
			Pellavo.Data.Common.ExIndividualTableRow rw = (Pellavo.Data.Common.ExIndividualTableRow)rwBase;
			// Errors from an earlier pass are cleared so only this pass's findings remain, and
			// EndEdit commits any pending edit so RowState reflects it.
			if (rw.HasErrors) rw.ClearErrors();
			rw.EndEdit();
			if (rw.RowState == DataRowState.Deleted) return;
			if (this.SyncRow != null) this.SyncRow (rw, new EventArgs ());
			// A SyncRow handler may delete, detach or accept the row, so the state is checked
			// again; unchanged rows need no correction.
			if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached) return;
			if (rw.RowState == DataRowState.Unchanged) return;

			if (Convert.IsDBNull(rw.ValExItemID) || Convert.ToInt32(rw.ValExItemID) < 0)
				rw.ValExItemID = _ValIdGen.NextId(dbSettings, rw.Table);
			if (Convert.IsDBNull(rw.ValExItemStatus))
				rw.ValExItemStatus = ExItemStatusType.None;

			if (Convert.IsDBNull(rw.ValExUpdKind))
				rw.ValExUpdKind = ExUpdKindType.None;

			if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValIndID)) {
				rw.SetColumnError(rw.Table.ColExUpdKind, DataTableRules.ValueInvalidText());
			}

			// Rows marked for deletion skip the field checks and PostValidate, but an update-kind
			// error set above stays on the row.
			if (rw.ValExUpdKind.Equals((int)ExUpdKindType.Delete))
				return;

			EmptyField.ClearAllEmptyMarks(rw);

			// otherwise validate and correct field values
			if (!DatePartial.IsValid(rw.ValBirthDate)) {
				rw.SetColumnError(rw.Table.ColBirthDate, DataTableRules.ValueInvalidText());
			}
			if (!DatePartial.IsValid(rw.ValDeathDate)) {
				rw.SetColumnError(rw.Table.ColDeathDate, DataTableRules.ValueInvalidText());
			}
			if (!EMailAddress.IsValid(rw.ValEMail)) {
				rw.SetColumnError(rw.Table.ColEMail, DataTableRules.ValueInvalidText());
			}
			PostValidate(rw);
		}

	}

}
