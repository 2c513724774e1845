/*
 * Validates and normalizes the rows of an imported place table before they are stored. The table
 * pass raises SyncTable once and then runs the row pass on each row. The row pass clears old
 * errors, raises SyncRow and skips rows that are deleted, detached or unchanged. It then fills in
 * a missing key and defaults, and stops early when the update kind is None. For the remaining rows
 * it resolves the parent place, item type and place type against the "Code" lookup dataset,
 * rebuilds the code-tree path and checks the place type against the category, recording problems
 * as column errors before PostValidate runs.
 */
using System;
using System.Data;
using Caltevan.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules {

  public class ExCollLocationTableRules : DataTableRules {

    /// <summary>
    /// Supplies new ExItemID values for every row this instance validates; it is called only when a
    /// row's ID is DBNull or negative.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    IdGen idGen = new IdGen();

    #region Event :: SyncTable
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private TableRulesSyncTableEventHandler SyncTableEvent;
    /// <summary>
    /// Add and remove lock on this instance through MethodImplOptions.Synchronized, so concurrent
    /// subscriptions do not lose handlers; the table-level Validate raises this event once before
    /// any row is checked.
    /// </summary>
    public override event TableRulesSyncTableEventHandler SyncTable
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        SyncTableEvent = (TableRulesSyncTableEventHandler)Delegate.Combine(SyncTableEvent, value);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        SyncTableEvent = (TableRulesSyncTableEventHandler)Delegate.Remove(SyncTableEvent, value);
      }
    }
    #endregion

    #region Event :: SyncRow
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private TableRulesSyncRowEventHandler SyncRowEvent;
    /// <summary>
    /// Raised by the row-level Validate for each row that is not deleted, before the state checks
    /// that decide whether the row is validated further.
    /// </summary>
    public override event TableRulesSyncRowEventHandler SyncRow
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        SyncRowEvent = (TableRulesSyncRowEventHandler)Delegate.Combine(SyncRowEvent, value);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        SyncRowEvent = (TableRulesSyncRowEventHandler)Delegate.Remove(SyncRowEvent, value);
      }
    }
    #endregion

    #region FormatSeek
    /// <summary>
    /// Does nothing for this table.
    /// </summary>
    public override void FormatSeek(DataRow rwBase) {
    }
    #endregion


    #region Validate :: Table
    public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet) {
      ExCollLocationTable dt = (ExCollLocationTable)dtBase;

      if (this.SyncTableEvent != null) {
        SyncTableEvent(dtBase, new EventArgs());
      }

      // Visits every row by index, including deleted ones; the row pass returns early for those.
      for (int r = 0; r < dt.Count; r++) {
        this.Validate(dbSettings, dt[r], lookupDataSet);
      }
    }
    #endregion

    #region Validate :: Row
    /// <summary>
    /// 샘플링장소(0)
    /// </summary>
    public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet) {
      // Errors left by an earlier pass are cleared first, so the row ends up holding only this
      // pass's findings; EndEdit commits any pending edit so RowState reflects it.
      ExCollLocationTableRow rw = (ExCollLocationTableRow)rwBase;

      if (rw.HasErrors) {
        rw.ClearErrors();
      }
      rw.EndEdit();

      if (rw.RowState == DataRowState.Deleted) {
        return;
      }

      if (this.SyncRowEvent != null) {
        SyncRowEvent(rw, new EventArgs());
      }

      // RowState is checked again because a SyncRow handler can delete, detach or otherwise change
      // the row; unchanged rows need no further validation.
      if (rw.RowState == DataRowState.Deleted ||
          rw.RowState == DataRowState.Detached) {
        return;
      }
      if (rw.RowState == DataRowState.Unchanged) {
        return;
      }

      UserCredDataSet dsUserCred = (UserCredDataSet)lookupDataSet.GetDataSet("UserCred");
      CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet("Code");

      // The current user's collection, used to scope parent lookups in the Code dataset.
      object collID = UserCredDataSetRules.CollID(dsUserCred);

      // A DBNull or negative ExItemID counts as unassigned; for example, -1 is replaced by the
      // next value idGen returns for this table.
      if (Convert.IsDBNull(rw.ValExItemID) ||
          Convert.ToInt32(rw.ValExItemID) < 0) {
        rw.ValExItemID = this.idGen.NextId(dbSettings, rw.Table);
      }
      if (Convert.IsDBNull(rw.ValExItemStatus)) {
        rw.ValExItemStatus = ExItemStatusType.None;
      }

      if (Convert.IsDBNull(rw.ValExUpdKind)) {
        rw.ValExUpdKind = ExUpdKindType.None;
      }
      // The update kind is checked against PlaceID; an invalid kind is recorded as an error, but
      // validation still continues.
      if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValPlaceID)) {
        rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());
      }
      // Rows whose update kind is None receive only the key and default fixes above; their CollID,
      // tree fields and lookups are left untouched.
      if (rw.ValExUpdKind.Equals((int)ExUpdKindType.None)) {
        return;
      }

      // Empty marks are cleared for each code column together with its ID or image columns, and
      // then for all remaining columns of the row.
      EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColPlaceCodeTreeParent, rw.Table.ColPlaceIDParent);
      EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColItemTypeCode, rw.Table.ColItemTypeID);
      EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColPlaceTypeCode, rw.Table.ColPlaceTypeID);
      EmptyField.ClearEmptyMarkWithColumns(rw, rw.Table.ColImageFile, new DataColumn[] { rw.Table.ColImageFull, rw.Table.ColImageThumb });

      EmptyField.ClearAllEmptyMarks(rw);

      //collID
      rw.ValCollID = UserCredDataSetRules.CollID(dsUserCred);

      //--------------------------
      // required
      //--------------------------
      // placeCode
      if (rw.ValExUpdKind.Equals((int)ExUpdKindType.Add) &&
          !Field.HasValue(rw.ValPlaceCode)) {
        // PlaceCode is required only for Add; for other kinds a missing code only affects the tree
        // text built below.
        rw.SetColumnError(rw.Table.ColPlaceCode, ValueMissingText());
      }

      //placeIDParent, PlaceCodeTreeParent
      //배포용(작업계획)은 부모코드, 부모계통코드가 null 일수 있음

      //--------------------------
      // row
      //--------------------------
      if (Field.HasValue(rw.ValPlaceIDParent) ||
          Field.HasValue(rw.ValPlaceCodeTreeParent)) {

        // A parent ID takes precedence over a parent code tree when both are set; the parent that
        // is found then overwrites both, so the two always agree.
        CollLocationTableRow rwHasOne = null;
        if (Field.HasValue(rw.ValPlaceIDParent)) {
          rwHasOne = GetCollObjectTableRow(rw.ValPlaceIDParent, rw.Table, collID, dsCode);
        } else {
          rwHasOne = GetCollObjectTableRowByCodeTree(rw.ValPlaceCodeTreeParent, rw.Table, collID, dsCode);
        }

        if (rwHasOne != null) {
          rw.ValPlaceIDParent = rwHasOne.ValPlaceID;
          rw.ValPlaceCodeTreeParent = rwHasOne.ValPlaceCodeTree;
          // The tree is the parent's tree, then this code, then a bar; for example, a parent tree
          // of "A|" and a code of "B" give "A|B|".
          rw.ValPlaceCodeTree = Field.ToString(rw.ValPlaceCodeTreeParent) + Field.ToString(rw.ValPlaceCode) + "|";
        } else {
          // When the parent cannot be found, the tree fields are left as given and the error goes
          // on PlaceCodeTreeParent.
          rw.SetColumnError(rw.Table.ColPlaceCodeTreeParent, ValueInvalidText());
        }
      } else {
        // With no parent, the row becomes its own root: its parent ID is its own PlaceID, and both
        // trees are the code plus a bar, so code "A" gives "A|".
        rw.ValPlaceIDParent = rw.ValPlaceID;
        rw.ValPlaceCodeTree = Field.ToString(rw.ValPlaceCode) + "|";
        rw.ValPlaceCodeTreeParent = rw.ValPlaceCodeTree;
      }


      if (Field.HasValue(rw.ValItemTypeCode) ||
        Field.HasValue(rw.ValItemTypeID)) {
        ItemTypeTableRow rwItemType = null;
        // The item type code takes precedence over the ID, and the matching row rewrites both so
        // they stay consistent.
        if (Field.HasValue(rw.ValItemTypeCode)) {
          rwItemType = GetItemTypeTableRowByCode(rw.ValItemTypeCode, dsCode);
        } else {
          rwItemType = GetItemTypeTableRowByID(rw.ValItemTypeID, dsCode);
        }
        if (rwItemType != null) {
          rw.ValItemTypeID = rwItemType.ValItemTypeID;
          rw.ValItemTypeCode = rwItemType.ValItemTypeCode;
        } else {
          rw.SetColumnError(rw.Table.ColItemTypeCode, ValueInvalidText());
        }
      }


      CollLocationTableRules.SetCoord(rw, dsCode);

      // An empty Active value defaults to true.
      if (Field.ToValue(rw.ValActive) == null) {
        rw.ValActive = true;
      }
      // Place type resolution runs before the category check because that check reads PlaceTypeID,
      // so a type given only by its code already has its ID at that point.
      if (Field.HasValue(rw.ValPlaceTypeCode) ||
        Field.HasValue(rw.ValPlaceTypeID)) {
        CollLocationTypeTableRow rwType = null;
        if (Field.HasValue(rw.ValPlaceTypeCode)) {
          rwType = GetCollLocationTypeTableRowByCode(rw.ValPlaceTypeCode, dsCode);
        } else {
          rwType = GetCollLocationTypeTableRowByID(rw.ValPlaceTypeID, dsCode);
        }
        if (rwType != null) {
          rw.ValPlaceTypeID = rwType.ValPlaceTypeID;
          rw.ValPlaceTypeCode = rwType.ValPlaceTypeCode;
        } else {
          rw.SetColumnError(rw.Table.ColPlaceTypeCode, ValueInvalidText());
        }
      }

      // Category 0 with a place type accepts only kinds 0 and 1; a type with no kind counts as -1
      // and fails. Category 0 with no place type passes.
      if (!Field.HasValue(rw.ValCategory)) {
        rw.SetColumnError(rw.Table.ColCategory, ValueMissingText());
      } else if (rw.ValCategory.Equals(0)) {
        //0 : 샘플링장소
        if (Field.HasValue(rw.ValPlaceTypeID)) {
          CollLocationTypeTableRow rwType = GetCollLocationTypeTableRowByID(rw.ValPlaceTypeID, dsCode);
          if (rwType != null) {
            int placeKindType = Field.HasValue(rwType.ValPlaceKindType) ? Convert.ToInt32(rwType.ValPlaceKindType) : -1;
            if (!placeKindType.Equals(0) &&   //0 : 견본재배포지
                !placeKindType.Equals(1)) {   //1 : 견본재배포장소
              rw.SetColumnError(rw.Table.ColPlaceTypeCode, ValueInvalidText());
            }
          } else {
            rw.SetColumnError(rw.Table.ColPlaceTypeCode, ValueInvalidText());
          }
        }
      } else if (rw.ValCategory.Equals(1)) {
        //1 : 재배지
        if (Field.HasValue(rw.ValPlaceTypeID)) {
          // Category 1 requires a place type and rejects kinds 0, 1 and 4; a type with no kind
          // (-1) passes. Category values other than 0 and 1 get no type check.
          CollLocationTypeTableRow rwType = GetCollLocationTypeTableRowByID(rw.ValPlaceTypeID, dsCode);
          if (rwType != null) {
            int placeKindType = Field.HasValue(rwType.ValPlaceKindType) ? Convert.ToInt32(rwType.ValPlaceKindType) : -1;
            if (placeKindType.Equals(0) || //0 : 견본재배포지
              placeKindType.Equals(1) ||   //1 : 견본재배포장소
              placeKindType.Equals(4)) {  //4 : 시험점 시설
              //피커에서 선택하는 방식이 아니라, 사용자가 작성한 코드로 입력값을 받기 때문
              rw.SetColumnError(rw.Table.ColPlaceTypeCode, ValueInvalidText());
            }
          } else {
            rw.SetColumnError(rw.Table.ColPlaceTypeCode, ValueInvalidText());
          }
        } else {
          rw.SetColumnError(rw.Table.ColPlaceTypeCode, ValueMissingText());
        }
      }

      //pass-through, gis(coord), thumb
      this.PostValidate(rw);
    }
    #endregion

    #region GetCollObjectTableRow
    /// <summary>
    /// Finds the parent place in two steps: first in the Code dataset's place table by PlaceID and
    /// the user's CollID, then among the rows being validated by PlaceID alone, so a parent in the
    /// same import can be referenced. Returns null for null or DBNull input, or when neither step
    /// finds a match.
    /// </summary>
    internal static CollLocationTableRow GetCollObjectTableRow(object placeIDParent, ExCollLocationTable exObj, object collID, CodeDataSet dsCode) {
      if (placeIDParent == null || Convert.IsDBNull(placeIDParent)) {
        return null;
      }

      CollLocationTable tbObj = dsCode.CollLocationTable;

      CollLocationTableRow rw = DataTableRules.FindRowByField(
              tbObj, new DataColumn[] { tbObj.ColPlaceID, tbObj.ColCollID }, new string[] { Field.ToString(placeIDParent), Field.ToString(collID) })
            as CollLocationTableRow;

      if (rw == null) {
        ExCollLocationTableRow rwEx = DataTableRules.FindRowByField(exObj, exObj.ColPlaceID, Field.ToString(placeIDParent)) as ExCollLocationTableRow;
        if (rwEx != null) {
          // A match from the import table is copied into a new row created by tbObj.NewRow; this
          // code does not add that row to tbObj.
          rw = tbObj.NewRow();
          ExJobDataSetRules.CopyRowValues(rwEx, rw);
        }
      }

      return rw;
    }
    #endregion
    #region GetCollObjectTableRowByCodeTree
    /// <summary>
    /// Same two-step search as GetCollObjectTableRow, but keyed on the parent's code tree string
    /// instead of its ID.
    /// </summary>
    internal static CollLocationTableRow GetCollObjectTableRowByCodeTree(object placeCodeTreeParent, ExCollLocationTable exObj, object collID, CodeDataSet dsCode) {
      if (placeCodeTreeParent == null || Convert.IsDBNull(placeCodeTreeParent)) {
        return null;
      }

      CollLocationTable tbObj = dsCode.CollLocationTable;

      CollLocationTableRow rw = DataTableRules.FindRowByField(
              tbObj, new DataColumn[] { tbObj.ColPlaceCodeTree, tbObj.ColCollID }, new string[] { Field.ToString(placeCodeTreeParent), Field.ToString(collID) })
            as CollLocationTableRow;

      if (rw == null) {
        ExCollLocationTableRow rwEx = DataTableRules.FindRowByField(exObj, exObj.ColPlaceCodeTree, Field.ToString(placeCodeTreeParent)) as ExCollLocationTableRow;
        if (rwEx != null) {
          rw = tbObj.NewRow();
          ExJobDataSetRules.CopyRowValues(rwEx, rw);
        }
      }

      return rw;
    }
    #endregion
    #region GetItemTypeTableRowByID
    /// <summary>
    /// Matches the string form of the ID against ItemTypeID; returns null when no row matches.
    /// </summary>
    internal static ItemTypeTableRow GetItemTypeTableRowByID(object itemTypeID, CodeDataSet dsCode) {
      ItemTypeTable tb = dsCode.ItemTypeTable;

      ItemTypeTableRow rw = DataTableRules.FindRowByField(
              tb, tb.ColItemTypeID, Field.ToString(itemTypeID))
            as ItemTypeTableRow;

      return rw;
    }
    #endregion
    #region GetItemTypeTableRowByCode
    /// <summary>
    /// Matches the string form of the code against ItemTypeCode; returns null when no row matches.
    /// </summary>
    internal static ItemTypeTableRow GetItemTypeTableRowByCode(object itemTypeCode, CodeDataSet dsCode) {
      ItemTypeTable tb = dsCode.ItemTypeTable;

      ItemTypeTableRow rw = DataTableRules.FindRowByField(
              tb, tb.ColItemTypeCode, Field.ToString(itemTypeCode))
            as ItemTypeTableRow;

      return rw;
    }
    #endregion
    #region GetCollLocationTypeTableRowByID
    /// <summary>
    /// Matches the string form of the ID against PlaceTypeID; returns null when no row matches.
    /// </summary>
    internal static CollLocationTypeTableRow GetCollLocationTypeTableRowByID(object placeTypeID, CodeDataSet dsCode) {
      CollLocationTypeTable tb = dsCode.CollLocationTypeTable;

      CollLocationTypeTableRow rw = DataTableRules.FindRowByField(
              tb, tb.ColPlaceTypeID, Field.ToString(placeTypeID))
            as CollLocationTypeTableRow;

      return rw;
    }
    #endregion
    #region GetCollLocationTypeTableRowByCode
    /// <summary>
    /// Matches the string form of the code against PlaceTypeCode; returns null when no row matches.
    /// </summary>
    internal static CollLocationTypeTableRow GetCollLocationTypeTableRowByCode(object placeTypeCode, CodeDataSet dsCode) {
      CollLocationTypeTable tb = dsCode.CollLocationTypeTable;

      CollLocationTypeTableRow rw = DataTableRules.FindRowByField(
              tb, tb.ColPlaceTypeCode, Field.ToString(placeTypeCode))
            as CollLocationTypeTableRow;

      return rw;
    }
    #endregion
  }
}
