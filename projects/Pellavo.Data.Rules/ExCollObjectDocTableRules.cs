/*
 * Validates the rows of an ExCollObjectDocTable. The table-level Validate raises SyncTable once
 * and then runs the row-level Validate on each row in index order. For each row, errors are
 * cleared, pending edits are committed and SyncRow subscribers get a chance to change the row.
 * Only rows that are still added or modified then receive an item ID, default status and update
 * kind, plus column errors for a bad update kind, a missing object ID, or a file name that has no
 * content.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules {

  public class ExCollObjectDocTableRules : DataTableRules {

    /// <summary>
    /// One generator serves every row this instance validates; it is used only for rows whose item
    /// ID is null or negative.
    /// </summary>
    private IdGen _idGen = new IdGen();

    public ExCollObjectDocTableRules() {}

    /// <summary>
    /// Backing delegates for the overridden events; the explicit accessors let Validate invoke them
    /// directly.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private TableRulesSyncTableEventHandler eventSyncTable;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private TableRulesSyncRowEventHandler eventSyncRow;

    public override event TableRulesSyncTableEventHandler SyncTable {
      add {
        eventSyncTable += value;
      }
      remove {
        eventSyncTable -= value;
      }
    }

    public override event TableRulesSyncRowEventHandler SyncRow {
      add {
        eventSyncRow += value;
      }
      remove {
        eventSyncRow -= value;
      }
    }

    public override void FormatSeek(DataRow rwBase) {
    }

    public override void Validate(
      DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet
    ) {
      // Throws InvalidCastException if any other table type is passed in.
      ExCollObjectDocTable dt = (ExCollObjectDocTable)dtBase;
      // SyncTable fires once, before any row is checked.
      if(eventSyncTable != null) {
        eventSyncTable(dtBase, new System.EventArgs());
      }
      for(int i = 0; i < dt.Count; i++) {
        this.Validate(dbSettings, dt[i], lookupDataSet);
      }
    }

    public override void Validate(
      DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet
    ) {
      ExCollObjectDocTableRow rw = (ExCollObjectDocTableRow)rwBase;
      // Clearing first means the row ends up carrying only the errors set in this pass.
      if(rw.HasErrors) {
        rw.ClearErrors();
      }
      // Committing pending edits first makes RowState reflect them, so the Unchanged test below is
      // accurate.
      rw.EndEdit();
      if(rw.RowState == DataRowState.Deleted) {
        return;
      }
      if(eventSyncRow != null) {
        eventSyncRow(rw, new System.EventArgs());
      }
      // Checked again because a SyncRow handler may have deleted or detached the row.
      if(rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached) {
        return;
      }
      if(rw.RowState == DataRowState.Unchanged) {
        return;
      }
      // A null or negative item ID, for example -1, is replaced with a newly generated ID.
      if(Convert.IsDBNull(rw.ValExItemID) || Convert.ToInt32(rw.ValExItemID) < 0) {
        rw.ValExItemID = _idGen.NextId(dbSettings, rw.Table);
      }
      if(Convert.IsDBNull(rw.ValExItemStatus)) {
        rw.ValExItemStatus = ExItemStatusType.None;
      }
      if(Convert.IsDBNull(rw.ValExUpdKind)) {
        rw.ValExUpdKind = ExUpdKindType.None;
      }
      // A bad update kind only records an error; validation carries on.
      if(!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValCollObjectDocID)) {
        rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());
      }
      // When the update kind is None, the row stops here, so the field checks and PostValidate are
      // skipped.
      if(rw.ValExUpdKind.Equals((int)ExUpdKindType.None)) {
        return;
      }
      // Empty marks are handled before the HasValue checks, so those checks see the row after this
      // step.
      EmptyField.ClearEmptyMarkWithColumns(rw, rw.Table.ColDocFilename, new DataColumn[] { rw.Table.ColDocContent, rw.Table.ColDocType });
      EmptyField.ClearAllEmptyMarks(rw);
      if(!Field.HasValue(rw.ValObjectID)) {
        rw.SetColumnError(rw.Table.ColObjectID, ValueMissingText());
      }
      // A file name without content is flagged on the file name column; content without a file
      // name passes.
      if(Field.HasValue(rw.ValDocFilename) && !Field.HasValue(rw.ValDocContent)) {
        rw.SetColumnError(rw.Table.ColDocFilename, ValueInvalidText());
      }
      PostValidate(rw);
    }

  }

}
