/*
 * Validates the rows of an ExCollObjectParentageTable. The table-level Validate raises SyncTable
 * and then validates each row. Rows that are still added or modified get an item ID and default
 * status and update kind. When the update kind is not 0, each of the two parent references is
 * resolved by a direct database seek limited to the user's collection, and each parent's numeric
 * and text sex fields are derived from one another. Failed lookups or conversions become column
 * errors, and the row then goes to PostValidate.
 */
using System;
using System.Data;
using System.Diagnostics;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules {

  public class ExCollObjectParentageTableRules : DataTableRules {

    /// <summary>
    /// Shared by every row this instance validates; called only for rows with a null or negative
    /// item ID.
    /// </summary>
    private IdGen _idGen = new IdGen();

    public ExCollObjectParentageTableRules() {}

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
      ExCollObjectParentageTable dt = (ExCollObjectParentageTable)dtBase;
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
      ExCollObjectParentageTableRow rw = (ExCollObjectParentageTableRow)rwBase;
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
      // Checked again because a SyncRow handler may have deleted or detached the row.
      if(rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached) {
        return;
      }
      if(rw.RowState == DataRowState.Unchanged) {
        return;
      }
      // The security lookup supplies the collection ID that limits both parent seeks below.
      UserCredDataSet dsUserCred = (UserCredDataSet)lookupDataSet.GetDataSet(Constants.LookupSecurity);
      if(Convert.IsDBNull(rw.ValExItemID) || Convert.ToInt32(rw.ValExItemID) < 0) {
        rw.ValExItemID = _idGen.NextId(dbSettings, rw.Table);
      }
      if(Convert.IsDBNull(rw.ValExItemStatus)) {
        rw.ValExItemStatus = ExItemStatusType.None;
      }
      if(Convert.IsDBNull(rw.ValExUpdKind)) {
        rw.ValExUpdKind = ExUpdKindType.None;
      }
      if(!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValObjectID, true)) {
        rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());
      }
      // Update kind 0 ends validation here, so no seeks run and PostValidate is skipped.
      if(rw.ValExUpdKind.Equals(0)) {
        return;
      }
      // Each sex pair is passed to EmptyField.Remove before the HasValue tests further down read
      // those columns.
      EmptyField.Remove(rw, rw.Table.ColSexType1, rw.Table.ColSex1);
      EmptyField.Remove(rw, rw.Table.ColSexType2, rw.Table.ColSex2);
      EmptyField.Remove(rw);
      // Parent 1 is sought when either an accession number or an object ID is given; a new seek
      // data set means no rows from an earlier seek can be picked up.
      if(Field.HasValue(rw.ValAccNo1) || Field.HasValue(rw.ValObjectID1)) {
        CollectionSeekDataSet dsCollectionSeek = new CollectionSeekDataSet();
        CollObject02View seekParent1 = dsCollectionSeek.CollObject02View;
        DataTableRules.OptimizeTableSearch(seekParent1, true, false, seekParent1.ColObjectID, seekParent1.ColAccYear, seekParent1.ColAccNo);
        seekParent1.Clear();
        CollObject02ViewRow findParent1 = null;
        CollObject02ViewRow rwSeek = seekParent1.NewRow();
        rwSeek.ValCollID = UserCredDataSetRules.CollID(dsUserCred);
        // The accession number takes priority over the object ID, and the year is added only when
        // it is given, so a number alone can match objects from several years.
        if(Field.HasValue(rw.ValAccNo1)) {
          rwSeek.ValAccNo = rw.ValAccNo1;
          if(Field.HasValue(rw.ValAccYear1)) {
            rwSeek.ValAccYear = rw.ValAccYear1;
          }
        } else {
          rwSeek.ValObjectID = rw.ValObjectID1;
        }
        // The column list passed names year, then number; when several objects match, the first
        // row returned is used.
        DataSetRules.SeekDataDirect(dbSettings, seekParent1, rwSeek, seekParent1.ColAccYear.ColumnName + ", " + seekParent1.ColAccNo.ColumnName);
        if(seekParent1.Count > 0) {
        findParent1 = seekParent1[0];
        }
        // On a match, all three parent fields are overwritten with the found object's values; with
        // no match, both year and number are flagged, even when the seek was by object ID.
        if(findParent1 != null) {
          rw.ValObjectID1 = findParent1.ValObjectID;
          rw.ValAccYear1 = findParent1.ValAccYear;
          rw.ValAccNo1 = findParent1.ValAccNo;
        } else {
          rw.SetColumnError(rw.Table.ColAccYear1, ValueInvalidText());
          rw.SetColumnError(rw.Table.ColAccNo1, ValueInvalidText());
        }
      }
      // Same resolution as parent 1, applied to the second parent's fields.
      if(Field.HasValue(rw.ValAccNo2) || Field.HasValue(rw.ValObjectID2)) {
        CollectionSeekDataSet dsCollectionSeek = new CollectionSeekDataSet();
        CollObject02View seekParent2 = dsCollectionSeek.CollObject02View;
        DataTableRules.OptimizeTableSearch(seekParent2, true, false, seekParent2.ColObjectID, seekParent2.ColAccYear, seekParent2.ColAccNo);
        seekParent2.Clear();
        CollObject02ViewRow findParent2 = null;
        CollObject02ViewRow rwSeek = seekParent2.NewRow();
        rwSeek.ValCollID = UserCredDataSetRules.CollID(dsUserCred);
        if(Field.HasValue(rw.ValAccNo2)) {
          rwSeek.ValAccNo = rw.ValAccNo2;
          if(Field.HasValue(rw.ValAccYear2)) {
            rwSeek.ValAccYear = rw.ValAccYear2;
          }
        } else {
          rwSeek.ValObjectID = rw.ValObjectID2;
        }
        DataSetRules.SeekDataDirect(dbSettings, seekParent2, rwSeek, seekParent2.ColAccYear.ColumnName + ", " + seekParent2.ColAccNo.ColumnName);
        if(seekParent2.Count > 0) {
        findParent2 = seekParent2[0];
        }
        if(findParent2 != null) {
          rw.ValObjectID2 = findParent2.ValObjectID;
          rw.ValAccYear2 = findParent2.ValAccYear;
          rw.ValAccNo2 = findParent2.ValAccNo;
        } else {
          rw.SetColumnError(rw.Table.ColAccYear2, ValueInvalidText());
          rw.SetColumnError(rw.Table.ColAccNo2, ValueInvalidText());
        }
      }
      // When both are present, the text form wins and the numeric value is rebuilt from it.
      if(Field.HasValue(rw.ValSex1) || Field.HasValue(rw.ValSexType1)) {
        if(Field.HasValue(rw.ValSexType1)) {
          try {
            // Enum.Parse ignores case and also accepts a numeric string such as "2"; an unknown
            // name throws, which sets the numeric column to null and leads to the error below.
            rw.ValSex1 = Enum.Parse(typeof(ParentSexType), Field.ToString(rw.ValSexType1), true);
          } catch {
            rw.ValSex1 = DBNull.Value;
          }
          if(!Field.HasValue(rw.ValSex1)) {
            rw.SetColumnError(rw.Table.ColSexType1, ValueInvalidText());
          }
        } else {
          // Converting an int to the enum never throws, so the catch handles only a numeric value
          // that Convert.ToInt32 cannot convert.
          try {
            rw.ValSexType1 = ((ParentSexType)Convert.ToInt32(rw.ValSex1)).ToString();
          } catch {
            rw.SetColumnError(rw.Table.ColSexType1, ValueInvalidText());
          }
        }
      }
      // Same derivation as for parent 1, using the second parent's sex columns.
      if(Field.HasValue(rw.ValSex2) || Field.HasValue(rw.ValSexType2)) {
        if(Field.HasValue(rw.ValSexType2)) {
          try {
            rw.ValSex2 = Enum.Parse(typeof(ParentSexType), Field.ToString(rw.ValSexType2), true);
          } catch {
            rw.ValSex2 = DBNull.Value;
          }
          if(!Field.HasValue(rw.ValSex2)) {
            rw.SetColumnError(rw.Table.ColSexType2, ValueInvalidText());
          }
        } else {
          try {
            rw.ValSexType2 = ((ParentSexType)Convert.ToInt32(rw.ValSex2)).ToString();
          } catch {
            rw.SetColumnError(rw.Table.ColSexType2, ValueInvalidText());
          }
        }
      }
      // Reached only when the update kind is not 0, after both parents and both sex pairs have
      // been handled.
      PostValidate(rw);
    }

  }

}
