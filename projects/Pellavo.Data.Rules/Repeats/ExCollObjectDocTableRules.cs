/*
 * Validates rows of an ExCollObjectDocTable using the shared ExColl sequence: SyncTable, then each
 * row. Each row has its errors cleared and its edit committed, and is skipped if deleted, detached
 * or unchanged. Otherwise it gets default ID, status and update kind values and an update kind
 * check. For rows with a nonzero update kind, it requires an ObjectID and requires content
 * whenever a filename is given, then calls PostValidate.
 */
using System;
using System.Data;

using Pellavo.Data.Common;
using Pellavo.Data.Access;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;

namespace Pellavo.Data.Rules {
	public class ExCollObjectDocTableRules : DataTableRules {

		#region Events

		/// <summary>
		/// Backing delegates behind the SyncTable and SyncRow events; each added handler is kept.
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
		/// Gives a new ExItemID to rows whose ID is null or negative.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private IdGen idgen = new IdGen();

		#region Functions

		public override void FormatSeek(System.Data.DataRow rwBase) {
		}

		/// <summary>
		/// SyncTable is raised before the per-row loop; passing another table type throws at the
		/// cast.
		/// </summary>
		public override void Validate(DbSettings dbSettings, System.Data.DataTable dtBase, ILookupDataSet lookupDataSet) {
			ExCollObjectDocTable tb = (ExCollObjectDocTable)dtBase;

			if (SyncTableEvent != null)
				SyncTableEvent(dtBase, new EventArgs());

			for (int i = 0; i < tb.Count; i++)
				Validate(dbSettings, tb[i], lookupDataSet);
		}
		
		public override void Validate(DbSettings dbSettings, System.Data.DataRow rwBase, ILookupDataSet lookupDataSet) {

			ExCollObjectDocTableRow dr = (ExCollObjectDocTableRow)rwBase;
			if (dr.HasErrors)
				dr.ClearErrors();

			// The edit is committed so RowState reflects it before the state checks.
			dr.EndEdit();

			if (dr.RowState == DataRowState.Deleted)
				return;

			if (SyncRowEvent != null)
				SyncRowEvent(dr, new EventArgs());

			// Checked again since SyncRow handlers may delete or detach the row.
			if (dr.RowState == DataRowState.Deleted || dr.RowState == DataRowState.Detached)
				return;

			if (dr.RowState == DataRowState.Unchanged)
				return;

			// A null or negative ExItemID, such as -1, is replaced by a generated one.
			if (Convert.IsDBNull(dr.ValExItemID) || Convert.ToInt32(dr.ValExItemID) < 0)
				dr.ValExItemID = idgen.NextId(dbSettings, dr.Table);
			if (Convert.IsDBNull(dr.ValExItemStatus))
				dr.ValExItemStatus = ExItemStatusType.None;
			if (Convert.IsDBNull(dr.ValExUpdKind))
				dr.ValExUpdKind = ExUpdKindType.None;

			if (!ExJobTableRules.IsUpdateKindValid(dr.ValExUpdKind, dr.ValCollObjectDocID))
				dr.SetColumnError(dr.Table.ColExUpdKind, DataTableRules.ValueInvalidText());

			// An update kind equal to integer 0 ends validation, so the document checks and
			// PostValidate do not run.
			if (dr.ValExUpdKind.Equals(0))
				return;

			EmptyField.ClearEmptyMarkWithColumns(dr, dr.Table.ColDocFilename, new DataColumn[] { dr.Table.ColDocContent, dr.Table.ColDocType });

			EmptyField.ClearAllEmptyMarks(dr);
			
			// Every row that reaches here must name its object.
			if (!Field.HasValue(dr.ValObjectID))
				dr.SetColumnError(dr.Table.ColObjectID, DataTableRules.ValueMissingText());

			// A filename without content is rejected on the filename column; content without a
			// filename passes this check.
			if (Field.HasValue(dr.ValDocFilename) && ! Field.HasValue(dr.ValDocContent))
				dr.SetColumnError(dr.Table.ColDocFilename, DataTableRules.ValueInvalidText());

			// Set some common values
			this.PostValidate(dr);
		}

		#endregion

	}
}
