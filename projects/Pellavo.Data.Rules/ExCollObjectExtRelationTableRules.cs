/*
 * Validates the rows of an ExCollObjectExtRelationTable before they are used. The table overload
 * raises SyncTable once and then runs the row overload on each row. The row overload clears old
 * errors and commits the pending edit. It skips rows that are deleted, detached or unchanged,
 * fills default values and checks the update kind. When the update kind is not None, it resolves
 * the contact against the ExtContactTable in the lookup CodeDataSet, defaults Publish, checks
 * RelationType and calls PostValidate.
 */
using System;
using System.Data;

using Pellavo.Data.Common;
using Pellavo.Data.Access;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;

namespace Pellavo.Data.Rules {
	public class ExCollObjectExtRelationTableRules : DataTableRules {

		#region Events

		/// <summary>
		/// Backing delegates for the overridden events, combined and removed by hand so that each
		/// subscriber added to SyncTable or SyncRow is kept and called in turn.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private TableRulesSyncTableEventHandler SyncTableEvent;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private TableRulesSyncRowEventHandler SyncRowEvent;

		public override event TableRulesSyncTableEventHandler SyncTable {
			add { SyncTableEvent = (TableRulesSyncTableEventHandler)Delegate.Combine(SyncTableEvent, value); }
			remove { SyncTableEvent = (TableRulesSyncTableEventHandler)Delegate.Remove(SyncTableEvent, value); }
		}

		public override event TableRulesSyncRowEventHandler SyncRow {
			add { SyncRowEvent = (TableRulesSyncRowEventHandler)Delegate.Combine(SyncRowEvent, value); }
			remove { SyncRowEvent = (TableRulesSyncRowEventHandler)Delegate.Remove(SyncRowEvent, value); }
		}

		#endregion

		/// <summary>
		/// Supplies a new ExItemID from the database settings and the row's table when a row has
		/// none.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private IdGen idgen = new IdGen();

		#region Functions

		public override void FormatSeek(System.Data.DataRow rwBase) {
		}

		/// <summary>
		/// SyncTable fires once, before any row is checked, so its handlers see the table before
		/// per-row defaults are filled in; the cast throws if a different table type is passed.
		/// </summary>
		public override void Validate(DbSettings dbSettings, System.Data.DataTable dtBase, ILookupDataSet lookupDataSet) {
			ExCollObjectExtRelationTable tb = (ExCollObjectExtRelationTable)dtBase;

			if (SyncTableEvent != null)
				SyncTableEvent(dtBase, new EventArgs());

			for (int i = 0; i < tb.Count; i++)
				Validate(dbSettings, tb[i], lookupDataSet);
		}
		
		public override void Validate(DbSettings dbSettings, System.Data.DataRow rwBase, ILookupDataSet lookupDataSet) {

			ExCollObjectExtRelationTableRow dr = (ExCollObjectExtRelationTableRow)rwBase;
			if (dr.HasErrors)
				dr.ClearErrors();

			// Committing the edit first makes RowState reflect the pending changes that the state
			// checks below rely on.
			dr.EndEdit();

			// Deleted rows are left alone and SyncRow is not raised for them.
			if (dr.RowState == DataRowState.Deleted)
				return;

			if (SyncRowEvent != null)
				SyncRowEvent(dr, new EventArgs());

			// Checked again because SyncRow handlers run in between and may delete or detach the
			// row.
			if (dr.RowState == DataRowState.Deleted || dr.RowState == DataRowState.Detached)
				return;

			// An unchanged row gets no defaults and no checks.
			if (dr.RowState == DataRowState.Unchanged)
				return;

			// The contact table comes from the set registered as "CodeDataSet", cast to
			// CodeDataSet.
			CodeDataSet codeDs = (CodeDataSet)lookupDataSet.GetDataSet("CodeDataSet");

			// A null or negative ID is treated as unassigned, so a row carrying -3 gets a fresh ID
			// from idgen.
			if (Convert.IsDBNull(dr.ValExItemID) || Convert.ToInt32(dr.ValExItemID) < 0)
				dr.ValExItemID = idgen.NextId(dbSettings, dr.Table);
			if (Convert.IsDBNull(dr.ValExItemStatus))
				dr.ValExItemStatus = ExItemStatusType.None;
			if (Convert.IsDBNull(dr.ValExUpdKind))
				dr.ValExUpdKind = ExUpdKindType.None;

			// An invalid update kind only marks the column; validation continues.
			if (!ExJobTableRules.IsUpdateKindValid(dr.ValExUpdKind, dr.ValCollObjectExtRelationID))
				dr.SetColumnError(dr.Table.ColExUpdKind, DataTableRules.ValueInvalidText());

			// When the update kind is None, the contact, Publish and RelationType checks are
			// skipped, but any update kind error set above stays on the row.
			if (dr.ValExUpdKind.Equals((int)ExUpdKindType.None))
				return;

			EmptyField.ClearEmptyMarkWithColumn(dr, dr.Table.ColContactCode, dr.Table.ColContactID);

			EmptyField.ClearAllEmptyMarks(dr);

			// Validate ContactTable
			if (Field.HasValue(dr.ValContactCode) || Field.HasValue(dr.ValContactID)) {
				ExtContactTable contactTable = codeDs.ExtContactTable;
				ExtContactTableRow contactRow = null;

				if (Field.HasValue(dr.ValContactCode))
					contactRow = DataTableRules.FindRowByField(
						contactTable, contactTable.ColContactCode, Field.ToString(dr.ValContactCode)) as ExtContactTableRow;
				else
					contactRow = contactTable.FindByContactID(Convert.ToInt32(dr.ValContactID));

				// Copying both values back keeps the code and the ID consistent with the same
				// contact row.
				if (contactRow != null) {
					dr.ValContactID = contactRow.ValContactID;
					dr.ValContactCode = contactRow.ValContactCode;

					// A contact that exists but has no relation template is still rejected, with
					// its own message on the contact code column.
					if (!Field.HasValue(contactRow.ValRelationTemplate))
						dr.SetColumnError(dr.Table.ColContactCode, Resources.TEMPLATE_MISSING);
				}
				else
					dr.SetColumnError(dr.Table.ColContactCode, DataTableRules.ValueInvalidText());
			}

			// Publish defaults to 1 only when it has no value; an explicit 0 is kept.
			if(!Field.HasValue(dr.ValPublish))
				dr.ValPublish = 1;

			// A null RelationType is allowed; a value that is not defined in ExtRelationType is
			// flagged.
			if (!Convert.IsDBNull(dr.ValRelationType) && !Enum.IsDefined(typeof(ExtRelationType), dr.ValRelationType))
				dr.SetColumnError(dr.Table.ColRelationType, DataTableRules.ValueInvalidText());

			// Set some common values
			this.PostValidate(dr);
		}

		#endregion

	}
}
