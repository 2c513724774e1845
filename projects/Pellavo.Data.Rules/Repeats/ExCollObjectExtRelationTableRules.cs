/*
 * Validates the rows of an ExCollObjectExtRelationTable, using the same flow as the other table
 * rules. The table-level Validate raises SyncTable and then validates each row. Rows that are
 * still added or modified get an item ID and default status and update kind. If their update kind
 * is not 0, they also get a linked contact resolved from the code lookup data set, Publish
 * defaulted to 1, and the relation type checked against ExtRelationType.
 */
using System;
using System.Data;
using System.Diagnostics;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules {

  public class ExCollObjectExtRelationTableRules : DataTableRules {

    /// <summary>
    /// Shared by every row this instance validates; called only for rows with a null or negative
    /// item ID.
    /// </summary>
    private IdGen _idGen = new IdGen();

    public ExCollObjectExtRelationTableRules() {}

    /// <summary>
    /// Backing delegates for the overridden events, invoked directly in Validate.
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
      // Throws InvalidCastException for any other table type.
      ExCollObjectExtRelationTable dt = (ExCollObjectExtRelationTable)dtBase;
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
      ExCollObjectExtRelationTableRow rw = (ExCollObjectExtRelationTableRow)rwBase;
      if(rw.HasErrors) {
        rw.ClearErrors();
      }
      rw.EndEdit();
      if(rw.RowState == DataRowState.Deleted) {
        return;
      }
      if(eventSyncRow != null) {
        eventSyncRow(rw, new System.EventArgs());
      }
      if(rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached) {
        return;
      }
      if(rw.RowState == DataRowState.Unchanged) {
        return;
      }
      // The code lookup is fetched for every added or modified row, even though only contact
      // resolution uses it; the cast throws if the lookup returns another data set type.
      CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet(Constants.LookupCode);
      if(Convert.IsDBNull(rw.ValExItemID) || Convert.ToInt32(rw.ValExItemID) < 0) {
        rw.ValExItemID = _idGen.NextId(dbSettings, rw.Table);
      }
      if(Convert.IsDBNull(rw.ValExItemStatus)) {
        rw.ValExItemStatus = ExItemStatusType.None;
      }
      if(Convert.IsDBNull(rw.ValExUpdKind)) {
        rw.ValExUpdKind = ExUpdKindType.None;
      }
      if(!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValCollObjectExtRelationID)) {
        rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());
      }
      // Update kind 0 ends validation here, so the contact and relation checks and PostValidate
      // are skipped.
      if(rw.ValExUpdKind.Equals(0)) {
        return;
      }
      // Empty handling for the contact code and ID pair runs before the HasValue tests that decide
      // whether a contact is resolved.
      EmptyField.Remove(rw, rw.Table.ColContactCode, rw.Table.ColContactID);
      EmptyField.Remove(rw);
      // When both a code and an ID are present, the code wins; for example, code plus ID 7 is
      // looked up by code, and ID 7 is then overwritten with the ID of the matching contact.
      if(Field.HasValue(rw.ValContactCode) || Field.HasValue(rw.ValContactID)) {
        ExtContactTable extContactTable = dsCode.ExtContactTable;
        ExtContactTableRow extContactRow = null;
        if(Field.HasValue(rw.ValContactCode)) {
          extContactRow =
            DataTableRules.FindRowByField(
            extContactTable,
            extContactTable.ColContactCode,
            Field.ToString(rw.ValContactCode)
          ) as ExtContactTableRow;
        } else {
          extContactRow = extContactTable.FindByContactID(Convert.ToInt32(rw.ValContactID));
        }
        // Copying both fields from the found contact keeps the code and ID consistent; a contact
        // without a relation template is still linked but is flagged on the code column.
        if(extContactRow != null) {
          rw.ValContactID = extContactRow.ValContactID;
          rw.ValContactCode = extContactRow.ValContactCode;
          if(!Field.HasValue(extContactRow.ValRelationTemplate)) {
            rw.SetColumnError(rw.Table.ColContactCode, Resources.TEMPLATE_MISSING);
          }
        } else {
          // A failed lookup is always reported on the code column, even when the search was by ID.
          rw.SetColumnError(rw.Table.ColContactCode, ValueInvalidText());
        }
      }
      if(!Field.HasValue(rw.ValPublish)) {
        rw.ValPublish = 1;
      }
      // A null relation type is allowed; otherwise the value must be defined in ExtRelationType,
      // and Enum.IsDefined accepts the enum, its underlying integer type or a name string.
      if(!Convert.IsDBNull(rw.ValRelationType) && !Enum.IsDefined(typeof(ExtRelationType), rw.ValRelationType)) {
        rw.SetColumnError(
          rw.Table.ColRelationType, ValueInvalidText()
        );
      }
      PostValidate(rw);
    }

  }

}
