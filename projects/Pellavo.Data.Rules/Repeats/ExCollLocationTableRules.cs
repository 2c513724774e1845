/*
 * Validates and completes the rows of an ExCollLocationTable, a staging table of places to be
 * imported into a collection. The table-level Validate raises SyncTable once and then runs the
 * row-level Validate on each row in index order. Each row that is not deleted, detached or
 * unchanged gets an ExItemID, a default status and a default update kind. Unless its update kind
 * is None, the row then has its parent place, item type and place type resolved against the
 * CodeDataSet lookups, its code tree rebuilt and its category checked. Problems are recorded as
 * column errors on the row rather than thrown, and PostValidate runs last.
 */
using System;

namespace Pellavo.Data.Rules {
  using System.Data;
  using System.Data.SqlClient;
  using System.Diagnostics;
  using Caltevan.Data.Access;
  using Caltevan.Data.Rules;
  using Pellavo.Data;
  using Pellavo.Data.Common;

  public class ExCollLocationTableRules : DataTableRules {
    /// <summary>
    /// Per-instance generator for ExItemID values given to rows that have none or a negative one;
    /// NextId receives the settings and the row's table.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IdGen sequence = new IdGen();

    public ExCollLocationTableRules() {
    }

    /// <summary>
    /// Raised once per table-level Validate, before any row is checked, with the whole table as
    /// sender.
    /// </summary>
    [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public override event TableRulesSyncTableEventHandler SyncTable;
    /// <summary>
    /// Raised for each row after EndEdit and the deleted check; a handler may change the row, which
    /// is why the row state is read again afterwards.
    /// </summary>
    [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public override event TableRulesSyncRowEventHandler SyncRow;
    //
    // overriden methods
    //

    public override void FormatSeek(DataRow rwBase) {
    }

    /// <summary>
    /// The cast requires an ExCollLocationTable, and any other DataTable throws
    /// InvalidCastException. Rows are visited by index in order.
    /// </summary>
    public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet) {
      ExCollLocationTable tabBase = (ExCollLocationTable)dtBase;

      if (this.SyncTable != null) {
        this.SyncTable(dtBase, new EventArgs());
      }

      // loop the rows and validate them
      for (int i = 0; (i < tabBase.Count); i = (i + 1)) {
        Validate(dbSettings, tabBase[i], lookupDataSet);
      }
    }

    /// <summary>
    /// Works in a fixed order: reset errors and commit edits, skip rows with nothing to do, fill
    /// defaults, stop for update kind None, then resolve lookups and check the category, ending in
    /// PostValidate. Faults are set as column errors with ValueInvalidText or ValueMissingText.
    /// </summary>
    public override void Validate(DbSettings dbSettings,
      DataRow rwBase, ILookupDataSet lookupDataSet) {
      // Get the typed row
      ExCollLocationTableRow rw = ((ExCollLocationTableRow)(rwBase));

      // Clear previous errors
      if (rw.HasErrors) {
        // Errors from an earlier pass are removed so that only this pass's findings remain on the
        // row.
        rw.ClearErrors();
      }

      // Committing a pending edit first makes RowState reflect that edit, so a row still in edit
      // is judged by its new state.
      rw.EndEdit();

      // A deleted row's current values cannot be read, so it must leave before any field is
      // accessed.
      if (rw.RowState == DataRowState.Deleted) {
        return;
      }

      if (this.SyncRow != null) {
        this.SyncRow(rw, new EventArgs());
      }

      // Checked again because a SyncRow handler may have deleted or detached the row.
      if ((rw.RowState == DataRowState.Deleted) ||
        (rw.RowState == DataRowState.Detached)) {
        return;
      }

      // Rows with no pending changes are left as they are: no defaults are filled and no errors
      // are set.
      if (rw.RowState == DataRowState.Unchanged) {
        return;
      }

      UserCredDataSet dsUserCred = ((UserCredDataSet)(lookupDataSet.GetDataSet("UserCred")));
      CodeDataSet dsCode = ((CodeDataSet)(lookupDataSet.GetDataSet("Code")));
      // The current collection ID from the user credentials scopes the parent place lookups below.
      object objCollID = UserCredDataSetRules.CollID(dsUserCred);

      // Checks
      if (Convert.IsDBNull(rw.ValExItemID) || (Convert.ToInt32(rw.ValExItemID) < 0)) {
        // Null or negative IDs count as unassigned, so a row holding -1 receives the next sequence
        // value.
        rw.ValExItemID = this.sequence.NextId(dbSettings, rw.Table);
      }

      if (Convert.IsDBNull(rw.ValExItemStatus)) {
        rw.ValExItemStatus = ExItemStatusType.None;
      }

      if (Convert.IsDBNull(rw.ValExUpdKind)) {
        rw.ValExUpdKind = ExUpdKindType.None;
      }

      // Checked after the defaults, so a null update kind is tested as None together with the
      // PlaceID.
      if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValPlaceID)) {
        rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());
      }

      // Rows of kind None keep only the ID and defaults set above, and PostValidate is not run for
      // them.
      if (rw.ValExUpdKind.Equals(((int)(ExUpdKindType.None)))) {
        return;
      }

      // Empty marks are cleared pair by pair first: each code with its ID, and the image file with
      // the full and thumbnail images. The general clear follows.
      EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColPlaceCodeTreeParent, rw.Table.ColPlaceIDParent);
      EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColItemTypeCode, rw.Table.ColItemTypeID);
      EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColPlaceTypeCode, rw.Table.ColPlaceTypeID);
      EmptyField.ClearEmptyMarkWithColumns(rw, rw.Table.ColImageFile, new DataColumn[] { rw.Table.ColImageFull, rw.Table.ColImageThumb });
      EmptyField.ClearAllEmptyMarks(rw);

      // Already present, not editable by user
      rw.ValCollID = UserCredDataSetRules.CollID(dsUserCred);

      // A place code is required only for inserts; other update kinds may leave it empty.
      if (rw.ValExUpdKind.Equals(((int)(ExUpdKindType.Insert))) && (!Field.HasValue(rw.ValPlaceCode))) {
        rw.SetColumnError(rw.Table.ColPlaceCode, ValueMissingText());
      }

      // The parent is looked up by ID when one is given, otherwise by its code tree. When found,
      // both parent fields are overwritten from the found row, and the row's tree becomes the
      // parent's tree plus its own code and a dot, e.g. parent tree "A.B." and code "C" give
      // "A.B.C.".
      if (Field.HasValue(rw.ValPlaceIDParent) || Field.HasValue(rw.ValPlaceCodeTreeParent)) {
        CollLocationTableRow rowPlaceParent = null;
        if (Field.HasValue(rw.ValPlaceIDParent)) {
          rowPlaceParent = FindCollLocationByPlaceId(rw.ValPlaceIDParent, rw.Table, objCollID, dsCode);
        } else {
          rowPlaceParent = FindCollLocationByPlaceCodeTree(rw.ValPlaceCodeTreeParent, rw.Table, objCollID, dsCode);
        }
        if (rowPlaceParent != null) {
          rw.ValPlaceIDParent = rowPlaceParent.ValPlaceID;
          rw.ValPlaceCodeTreeParent = rowPlaceParent.ValPlaceCodeTree;
          rw.ValPlaceCodeTree = ((Field.ToString(rw.ValPlaceCodeTreeParent) + Field.ToString(rw.ValPlaceCode)) + ".");
        } else {
          // When a parent is given but not found, the parent and tree fields keep their entered
          // values.
          rw.SetColumnError(rw.Table.ColPlaceCodeTreeParent, ValueInvalidText());
        }
      } else {
        // Without a parent the place is its own root: its parent ID is its own PlaceID and, for
        // code "C", both its tree and its parent tree become "C.".
        rw.ValPlaceIDParent = rw.ValPlaceID;
        rw.ValPlaceCodeTree = (Field.ToString(rw.ValPlaceCode) + ".");
        rw.ValPlaceCodeTreeParent = rw.ValPlaceCodeTree;
      }

      // The code wins over the ID when both are given. On a match both fields are rewritten from
      // that one item type row, so a mismatched pair is corrected to the code's row.
      if (Field.HasValue(rw.ValItemTypeCode) || Field.HasValue(rw.ValItemTypeID)) {
        ItemTypeTableRow rowItemType = null;
        if (Field.HasValue(rw.ValItemTypeCode)) {
          rowItemType = FindItemTypeByCode(rw.ValItemTypeCode, dsCode);
        } else {
          rowItemType = FindItemTypeById(rw.ValItemTypeID, dsCode);
        }
        if (rowItemType != null) {
          rw.ValItemTypeID = rowItemType.ValItemTypeID;
          rw.ValItemTypeCode = rowItemType.ValItemTypeCode;
        } else {
          rw.SetColumnError(rw.Table.ColItemTypeCode, ValueInvalidText());
        }
      }

      // A null Active defaults to true only after SetCoord has run on the row.
      CollLocationTableRules.SetCoord(rw, dsCode);
      if (Field.ToValue(rw.ValActive) == null) {
        rw.ValActive = true;
      }

      // Place type is resolved like the item type: code first, then ID, with both fields rewritten
      // from the match.
      if (Field.HasValue(rw.ValPlaceTypeCode) || Field.HasValue(rw.ValPlaceTypeID)) {
        CollLocationTypeTableRow rowPlaceType = null;
        if (Field.HasValue(rw.ValPlaceTypeCode)) {
          rowPlaceType = FindPlaceTypeByCode(rw.ValPlaceTypeCode, dsCode);
        } else {
          rowPlaceType = FindPlaceTypeById(rw.ValPlaceTypeID, dsCode);
        }
        if (rowPlaceType != null) {
          rw.ValPlaceTypeID = rowPlaceType.ValPlaceTypeID;
          rw.ValPlaceTypeCode = rowPlaceType.ValPlaceTypeCode;
        } else {
          rw.SetColumnError(rw.Table.ColPlaceTypeCode, ValueInvalidText());
        }
      }

      // Category is required. Categories 0 and 1 constrain the place type through its
      // PlaceKindType, and any other category is accepted without a type check.
      if (!Field.HasValue(rw.ValCategory)) {
        rw.SetColumnError(rw.Table.ColCategory, ValueMissingText());
      } else {
        // Category 0 accepts no place type at all, or one whose kind is 0 or 1; a type with no
        // kind becomes -1 and is rejected.
        if (rw.ValCategory.Equals(0)) {
          // it should contain a real place
          if (Field.HasValue(rw.ValPlaceTypeID)) {
            CollLocationTypeTableRow rowPlaceType = FindPlaceTypeById(rw.ValPlaceTypeID, dsCode);
            if (rowPlaceType != null) {
              int placeKindType = (Field.HasValue(rowPlaceType.ValPlaceKindType) ? Convert.ToInt32(rowPlaceType.ValPlaceKindType) : -1);
              if ((!placeKindType.Equals(0)) && !placeKindType.Equals(1)) {
                rw.SetColumnError(rw.Table.ColPlaceTypeCode, ValueInvalidText());
              }
            } else {
              rw.SetColumnError(rw.Table.ColPlaceTypeCode, ValueInvalidText());
            }
          }
        } else if (rw.ValCategory.Equals(1)) {
          // Category 1 requires a place type whose kind is anything but 0, 1 or 4; a type with no
          // kind becomes -1 and passes.
          if (Field.HasValue(rw.ValPlaceTypeID)) {
            CollLocationTypeTableRow rowPlaceType = FindPlaceTypeById(rw.ValPlaceTypeID, dsCode);
            if (rowPlaceType != null) {
              int placeKindType = (Field.HasValue(rowPlaceType.ValPlaceKindType) ? Convert.ToInt32(rowPlaceType.ValPlaceKindType) : -1);
              if (placeKindType.Equals(0)
                || placeKindType.Equals(1)
                || placeKindType.Equals(4)) {
                rw.SetColumnError(rw.Table.ColPlaceTypeCode, ValueInvalidText());
              }
            } else {
              rw.SetColumnError(rw.Table.ColPlaceTypeCode, ValueInvalidText());
            }
          } else {
            rw.SetColumnError(rw.Table.ColPlaceTypeCode, ValueMissingText());
          }
        }
      }

      // Only rows that reached this point get PostValidate; every early return above skips it.
      PostValidate(rw);
    }

#region helper methods
    // FindCollLocationByPlaceId
    //
    static internal CollLocationTableRow FindCollLocationByPlaceId(object searchText, ExCollLocationTable rwLookup, object collID, CodeDataSet dsCode) {
      // Null or DBNull search text finds nothing. Otherwise the code table is searched on PlaceID
      // together with the collection ID, both compared as strings, and on a miss the import table
      // is searched on PlaceID alone.
      if ((searchText == null) || Convert.IsDBNull(searchText)) {
        return null;
      }

      CollLocationTable tablePlace = dsCode.CollLocationTable;
      // Try to find the value in the existing
      CollLocationTableRow row = ((CollLocationTableRow)(DataTableRules.FindRowByField(tablePlace, new DataColumn[] {
                        tablePlace.ColPlaceID,
                        tablePlace.ColCollID}, new String[] {
                        Field.ToString(searchText),
                        Field.ToString(collID)})));
      if (row == null) {
        // Try to find the value in the table being imported
        ExCollLocationTableRow newRow = ((ExCollLocationTableRow)(DataTableRules.FindRowByField(rwLookup, rwLookup.ColPlaceID, Field.ToString(searchText))));
        // A match from the import table is copied into a new code-table row. NewRow does not add
        // that row to the table, so the result is a detached copy used only for its values.
        if (newRow != null) {
          row = tablePlace.NewRow();
          ExJobDataSetRules.CopyRowValues(newRow, row);
        }
      }
      return row;
    }

    // FindCollLocationByPlaceCodeTree
    //
    static internal CollLocationTableRow FindCollLocationByPlaceCodeTree(object searchText, ExCollLocationTable rwLookup, object collID, CodeDataSet dsCode) {
      // Same two-step search as by PlaceID, matching on the code tree instead; an import-table
      // match carries whatever tree that row holds when the lookup runs.
      if ((searchText == null) || Convert.IsDBNull(searchText)) {
        return null;
      }

      CollLocationTable tablePlace = dsCode.CollLocationTable;

      // Try to find the value in the existing
      CollLocationTableRow row = ((CollLocationTableRow)(DataTableRules.FindRowByField(tablePlace, new DataColumn[] {
                        tablePlace.ColPlaceCodeTree,
                        tablePlace.ColCollID}, new String[] {
                        Field.ToString(searchText),
                        Field.ToString(collID)})));
      if (row == null) {
        // Try to find the value in the table being imported
        ExCollLocationTableRow newRow = ((ExCollLocationTableRow)(DataTableRules.FindRowByField(rwLookup, rwLookup.ColPlaceCodeTree, Field.ToString(searchText))));
        if (newRow != null) {
          row = tablePlace.NewRow();
          ExJobDataSetRules.CopyRowValues(newRow, row);
        }
      }
      return row;
    }

    // FindItemTypeById
    //
    static internal ItemTypeTableRow FindItemTypeById(object lookupProjectID, CodeDataSet dsCode) {
      // Matches the ItemTypeID column against the string form of the given value, with no
      // collection filter; callers treat a null result as no match.
      ItemTypeTable tabItemType = dsCode.ItemTypeTable;
      ItemTypeTableRow row = ((ItemTypeTableRow)(DataTableRules.FindRowByField(tabItemType, tabItemType.ColItemTypeID, Field.ToString(lookupProjectID))));
      return row;
    }

    // FindItemTypeByCode
    //
    static internal ItemTypeTableRow FindItemTypeByCode(object lookupText, CodeDataSet dsCode) {
      // Same lookup, on the item type code column.
      ItemTypeTable tabItemType = dsCode.ItemTypeTable;

      ItemTypeTableRow row = ((ItemTypeTableRow)(DataTableRules.FindRowByField(tabItemType, tabItemType.ColItemTypeCode, Field.ToString(lookupText))));
      return row;
    }

    // FindPlaceTypeById
    //
    static internal CollLocationTypeTableRow FindPlaceTypeById(object lookupProjectID, CodeDataSet dsCode) {
      // Place types are matched on their ID as a string, with no collection filter.
      CollLocationTypeTable tabPlaceTypeType = dsCode.CollLocationTypeTable;
      CollLocationTypeTableRow row =
        ((CollLocationTypeTableRow)(
          DataTableRules.FindRowByField(
            tabPlaceTypeType,
            tabPlaceTypeType.ColPlaceTypeID,
            Field.ToString(lookupProjectID))));
      return row;
    }

    // FindPlaceTypeByCode
    //
    static internal CollLocationTypeTableRow FindPlaceTypeByCode(object lookupText, CodeDataSet dsCode) {
      // Same lookup, on the place type code column.
      CollLocationTypeTable tabPlaceTypeType = dsCode.CollLocationTypeTable;
      CollLocationTypeTableRow row =
        ((CollLocationTypeTableRow)(
          DataTableRules.FindRowByField(
            tabPlaceTypeType,
            tabPlaceTypeType.ColPlaceTypeCode,
            Field.ToString(lookupText))));
      return row;
    }

#endregion
  }
}
