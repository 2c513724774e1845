/*
 * Moves staged import rows for events, event entries, inspections, observations, permits and
 * object permits into fresh datasets and stores them. Each Apply method walks its staging table.
 * It copies Add rows into a new table, loads and overwrites the stored record for Update rows, and
 * marks every other kind as an error on the staging row. If the staging table then has any error,
 * nothing is stored; otherwise the rule class for that dataset stores the table, and the key
 * mapping kept in the shared IdMappings state sets each staging row's status. Child rows read the
 * event and permit mappings left in that state, so the event and permit methods must run before
 * the methods for their children.
 */
using System;
using System.Data;

using Caltevan.Data.Rules;

using Pellavo.Data.Common;

namespace Pellavo.Data.Rules {
  /// <summary>
  /// en: Generic Data Package Handling
  /// sv: Generic datapaketshantering
  /// </summary>
  public partial class ExJobDataSetRules : DataSetRules {
    /// <summary>
    /// Insert, update, or delete event data found in staging tables
    /// </summary>
    /// <param name="ds">Staging data</param>
    /// <param name="itemRow">
    /// If not null, process this row only
    /// </param>
    /// <param name="state">
    /// Used row handle generators
    /// </param>
    /// <param name="errors">
    /// File context (Optional)
    /// </param>
    /// <returns>
    /// true if ok
    /// </returns>
    internal bool ApplyCollEventUpdates(
      ExJobDataSet ds,
      ExCollEventTableRow itemRow,
      IdMappings state,
      System.Collections.Specialized.NameValueCollection errors
    ) {
      // The rule class that stores the built table; it is given this instance's DbSettings and
      // LookupDataSet.
      var rules = new EventDataSetRules(
        DbSettings,
        LookupDataSet
      );
      var linked = false;

      // A new, empty dataset on every call, so only rows that this call adds or loads ever reach
      // StoreData.
      var ads =
        new Common.EventDataSet();

      var at = ads.CollEventTable;
      // When itemRow is given, only the staging row with the same ExItemID is handled; all other
      // staging rows keep their status.
      var single = itemRow != null;

      foreach (ExCollEventTableRow row in ds.ExCollEventTable) {
        if (ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, single)) {
          if (!single || row.ValExItemID.Equals(itemRow.ValExItemID)) {
            // Add: the staged values are copied into a new row, which is appended to the table as
            // an insert.
            if (row.ValExUpdKind.Equals((int)ExUpdKindType.Add)) {
              var rowNew = at.NewRow();
              CopyRowValues(row, rowNew);
              at.AddRow(rowNew);
            }
            else if (row.ValExUpdKind.Equals((int)ExUpdKindType.Update)) {
              var rowNew = at.NewRow();
              // Update: LookupData loads the stored event for the staged key. On success, the row
              // the table holds for that key is fetched back with Find and overwritten, so it is
              // stored as a change to an existing record rather than as a new one.
              if (DataTableRules.LookupData(DbSettings, at, row.ValEventID, rowNew)) {
                rowNew = (
                  CollEventTableRow
                )at.Rows.Find(row.ValEventID);
                CopyRowValues(row, rowNew);
              }
              else {
                // No stored event has that key. The error is placed on the EventID column, and the
                // returned status replaces the row's status.
                row.ValExItemStatus = MarkRowError(row,
                  ds.ExCollEventTable.ColEventID,
                  Field.ToString(row.ValExSourceRow),
                  Resources.Ex_EVENTINV,
                  errors
                );
              }
            }
            else {
              // Any update kind other than Add or Update is rejected as a kind error.
              row.ValExItemStatus = MarkRowError(row,
                ds.ExCollEventTable.ColExUpdKind,
                Field.ToString(row.ValExSourceRow),
                Resources.Ex_KINDERR,
                errors
              );
            }
          }
        }
      }

      // HasErrors covers every row of the staging table, not only the rows handled in this call.
      // One bad row therefore stops the whole batch before anything is stored.
      if (((DataTable)ds.ExCollEventTable).HasErrors) {
        return false;
      }
      // With nothing staged, StoreData is not called, the mapping in state is left unchanged, and
      // the call returns true.
      if (at.Count > 0) {
        // The dictionary is built from the staged event keys before storing. Kept in state, it
        // lets the entry, inspection and observation calls translate their event keys later.
        state.CollEventIds = IdMappings.BuildColumnDictionary(
          at,
          at.ColEventID
        );
        linked = false;
        try {
          linked = rules.StoreData(
            at.DataSet,
            at
          );

          // After StoreData, the dictionary is filled from the same key column; the loop below
          // indexes it by each staging row's own ValEventID.
          IdMappings.FillColumnValues(state.CollEventIds, at, at.ColEventID);

          foreach (ExCollEventTableRow row in ds.ExCollEventTable) {
            if (ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, single)) {
              if (!single || row.ValExItemID.Equals(itemRow.ValExItemID)) {
                // Each handled staging row gets its status from the store result and its mapped
                // key, and the stored row's event number and full name are copied back onto it.
                row.ValExItemStatus = ResolveItemStatus(linked, state.CollEventIds[row.ValEventID], at, Field.ToString(row.ValExSourceRow), errors);
                row.ValEventNo = LookupColumnValue(state.CollEventIds[row.ValEventID], at, at.ColEventNo.ColumnName);
                row.ValEventNameFull = LookupColumnValue(state.CollEventIds[row.ValEventID], at, at.ColEventNameFull.ColumnName);
              }
            }
          }
        }
        catch {
          // If an exception occurs in single-row mode, the staging row for itemRow is found again
          // by ExItemID and set to Error before the rethrow. In batch mode no row is marked, and
          // the exception passes up unchanged.
          if (single) {
            var currow = ds.ExCollEventTable.FindByExItemID(
              Convert.ToInt32(itemRow.ValExItemID)
            );
            if (currow != null) {
              currow.ValExItemStatus =
                ExItemStatusType.Error;
            }
          }
          throw;
        }
        // A failed store returns false, but only after the statuses above have been written to the
        // staging rows.
        if (!linked) {
          return linked;
        }
      }
      return true;
    }
    #region Import PellavoData : Event

    /// <summary>
    /// Insert, update, or delete event entry data found
    /// in staging tables
    /// </summary>
    /// <param name="ds">Staging data</param>
    /// <param name="itemRow">
    /// If not null, process this row only</param>
    /// <param name="state">
    /// Used row handle generators
    /// </param>
    /// <param name="errors">
    /// File context (Optional)
    /// </param>
    /// <returns>true if ok</returns>
    internal bool ApplyCollEventEntryUpdates(
      ExJobDataSet ds,
      ExCollEventEntryTableRow itemRow,
      IdMappings state,
      System.Collections.Specialized.NameValueCollection errors
    ) {
      // Entries are stored through the event rules, in the same dataset type as their parent
      // events.
      var rules = new EventDataSetRules(
        DbSettings,
        LookupDataSet
      );
      var linked = false;
      object key;

      var ads = new Common.EventDataSet();
      // parentTable is used only to check that each entry's event exists.
      var parentTable = ads.CollEventTable;
      var at = ads.CollEventEntryTable;
      var single = itemRow != null;

      foreach (ExCollEventEntryTableRow row in ds.ExCollEventEntryTable) {
        if (ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, single)) {
          if (!single || row.ValExItemID.Equals(itemRow.ValExItemID)) {
            // An event that an earlier entry in this loop already loaded is found here, so each
            // event is fetched at most once per call.
            var parentRow = (
              CollEventTableRow
            )parentTable.Rows.Find(row.ValEventID);
            if (parentRow == null) {
              parentRow = parentTable.NewRow();
              // If the event was stored earlier in the job, state.CollEventIds holds its staged
              // key, and the mapped key is used for the lookup instead. For example, staged key k
              // mapped to m is looked up as m; an unmapped key is used as staged.
              key = row.ValEventID;
              if (state.CollEventIds != null && state.CollEventIds.Contains(key)) {
                key = state.CollEventIds[key];
              }
              if (!DataTableRules.LookupData(DbSettings, parentTable, key, parentRow)) {
                // The missing event is marked on the EventID column of the staging row. The update
                // kind is still examined below.
                row.ValExItemStatus = MarkRowError(row,
                  ds.ExCollEventEntryTable.ColEventID,
                  Field.ToString(row.ValExSourceRow),
                  Resources.Ex_EVENTINV,
                  errors
                );
              }
            }

            if (row.ValExUpdKind.Equals((int)ExUpdKindType.Add)) {
              var rowNew = at.NewRow();
              CopyRowValues(row, rowNew);
              at.AddRow(rowNew);
            }
            else if (row.ValExUpdKind.Equals((int)ExUpdKindType.Update)) {
              var rowNew = at.NewRow();
              // As for events: the stored entry is loaded, fetched back by key and overwritten
              // with the staged values.
              if (DataTableRules.LookupData(DbSettings, at, row.ValEventEntryID, rowNew)) {
                rowNew = (
                  CollEventEntryTableRow
                )at.Rows.Find(row.ValEventEntryID);
                CopyRowValues(row, rowNew);
              }
              else {
                row.ValExItemStatus = MarkRowError(row,
                  ds.ExCollEventEntryTable.ColEventEntryID,
                  Field.ToString(row.ValExSourceRow),
                  Resources.Ex_ENTRYINV,
                  errors
                );
              }
            }
            else {
              row.ValExItemStatus = MarkRowError(row,
                ds.ExCollEventEntryTable.ColExUpdKind,
                Field.ToString(row.ValExSourceRow),
                Resources.Ex_KINDERR,
                errors
              );
            }
          }
        }
      }

      // Any error anywhere in the staging entry table stops the call before the remapping and
      // storing steps.
      if (((DataTable)ds.ExCollEventEntryTable).HasErrors) {
        return false;
      }

      // Parent key is identity key of inserted parent record...

      if (state.CollEventIds != null) {
        // Entries that carry an event key remapped by the event call get the mapped key, so they
        // point at the stored event. Deleted rows are skipped because their current values can't
        // be read, and Detached rows because they are not live rows of the table.
        foreach (CollEventEntryTableRow row in at) {
          if (row.RowState != DataRowState.Deleted &&
              row.RowState != DataRowState.Detached &&
              state.CollEventIds.Contains(row.ValEventID)) {
            row.ValEventID = state.CollEventIds[row.ValEventID];
          }
        }
      }

      if (at.Count > 0) {
        // The entry key dictionary is built only after the event keys were remapped, so it
        // reflects the entry rows exactly as they are about to be stored.
        state.CollEventEntryIds = IdMappings.BuildColumnDictionary(
          at,
          at.ColEventEntryID
        );
        linked = false;
        try {
          linked = rules.StoreData(
            at.DataSet,
            at
          );

          // The mapping is filled from ColEventEntryID, the column it was built from, so it maps
          // each staged entry key to the stored one.
          IdMappings.FillColumnValues(state.CollEventEntryIds, at, at.ColEventEntryID);

          foreach (ExCollEventEntryTableRow row in ds.ExCollEventEntryTable) {
            if (ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, single)) {
              if (!single || row.ValExItemID.Equals(itemRow.ValExItemID)) {
                // Status comes from the store result and the stored key mapped from the staging
                // row's ValEventEntryID.
                row.ValExItemStatus = ResolveItemStatus(linked, state.CollEventEntryIds[row.ValEventEntryID], at, Field.ToString(row.ValExSourceRow), errors);
              }
            }
          }
        }
        catch {
          // Only the single staging row named by itemRow is marked Error; the exception is then
          // rethrown to the caller.
          if (single) {
            var currow = ds.ExCollEventEntryTable.FindByExItemID(
              Convert.ToInt32(itemRow.ValExItemID)
            );
            if (currow != null) {
              currow.ValExItemStatus =
                ExItemStatusType.Error;
            }
          }
          throw;
        }
        // A failed store ends the call with false once the entry statuses are set.
        if (!linked) {
          return linked;
        }
      }
      return true;
    }
    #endregion (PellavoData : Event)
    #region Import PellavoData : Inspection

    /// <summary>
    /// Insert, update, or delete inspection data found
    /// in staging tables
    /// </summary>
    /// <param name="ds">Staging data</param>
    /// <param name="itemRow">
    /// If not null, process this row only</param>
    /// <param name="state">
    /// Used row handle generators
    /// </param>
    /// <param name="errors">
    /// File context (Optional)
    /// </param>
    /// <returns>true if ok</returns>
    internal bool ApplyCollInspUpdates(
      ExJobDataSet ds,
      ExCollInspTableRow itemRow,
      IdMappings state,
      System.Collections.Specialized.NameValueCollection errors
    ) {
      // Inspections use their own rule class and dataset, which also holds a CollEventTable for
      // the parent check.
      var rules = new InspectionDataSetRules(
        DbSettings,
        LookupDataSet
      );
      var linked = false;
      object key;

      var ads = new Common.InspectionDataSet();
      var parentTable = ads.CollEventTable;
      var at = ads.CollInspTable;
      var single = itemRow != null;

      foreach (ExCollInspTableRow row in ds.ExCollInspTable) {
        if (ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, single)) {
          if (!single || row.ValExItemID.Equals(itemRow.ValExItemID)) {
            // The parent check works as for entries: an event already in parentTable is reused,
            // otherwise it is looked up, translated through state.CollEventIds when a mapping
            // exists.
            var parentRow = (
              CollEventTableRow
            )parentTable.Rows.Find(row.ValEventID);
            if (parentRow == null) {
              parentRow = parentTable.NewRow();
              key = row.ValEventID;
              if (state.CollEventIds != null && state.CollEventIds.Contains(key)) {
                key = state.CollEventIds[key];
              }
              if (!DataTableRules.LookupData(DbSettings, parentTable, key, parentRow)) {
                row.ValExItemStatus = MarkRowError(row,
                  ds.ExCollInspTable.ColEventID,
                  Field.ToString(row.ValExSourceRow),
                  Resources.Ex_EVENTINV,
                  errors
                );
              }
            }

            if (row.ValExUpdKind.Equals((int)ExUpdKindType.Add)) {
              var rowNew = at.NewRow();
              CopyRowValues(row, rowNew);
              at.AddRow(rowNew);
            }
            else if (row.ValExUpdKind.Equals((int)ExUpdKindType.Update)) {
              var rowNew = at.NewRow();
              // Update loads the stored inspection by ValInspID; a failed lookup is reported
              // against the InspID column.
              if (DataTableRules.LookupData(DbSettings, at, row.ValInspID, rowNew)) {
                rowNew = (
                  CollInspTableRow
                )at.Rows.Find(row.ValInspID);
                CopyRowValues(row, rowNew);
              }
              else {
                row.ValExItemStatus = MarkRowError(row,
                  ds.ExCollInspTable.ColInspID,
                  Field.ToString(row.ValExSourceRow),
                  Resources.Ex_INSPINV,
                  errors
                );
              }
            }
            else {
              row.ValExItemStatus = MarkRowError(row,
                ds.ExCollInspTable.ColExUpdKind,
                Field.ToString(row.ValExSourceRow),
                Resources.Ex_KINDERR,
                errors
              );
            }
          }
        }
      }

      // Errors on any staging inspection row, including rows outside a single-row filter, stop the
      // call before storing.
      if (((DataTable)ds.ExCollInspTable).HasErrors) {
        return false;
      }

      // Event keys remapped by ApplyCollEventUpdates are carried onto the inspections, so that
      // call must run first for inspections of newly added events.
      if (state.CollEventIds != null) {
        foreach (CollInspTableRow row in at) {
          if (row.RowState != DataRowState.Deleted &&
              row.RowState != DataRowState.Detached &&
              state.CollEventIds.Contains(row.ValEventID)) {
            row.ValEventID = state.CollEventIds[row.ValEventID];
          }
        }
      }

      if (at.Count > 0) {
        // The inspection key dictionary, built before storing and filled afterwards, is kept in
        // state as CollInspIds.
        state.CollInspIds = IdMappings.BuildColumnDictionary(
          at,
          at.ColInspID
        );
        linked = false;
        try {
          linked = rules.StoreData(
            at.DataSet,
            at
          );

          IdMappings.FillColumnValues(state.CollInspIds, at, at.ColInspID);

          foreach (ExCollInspTableRow row in ds.ExCollInspTable) {
            if (ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, single)) {
              if (!single || row.ValExItemID.Equals(itemRow.ValExItemID)) {
                // Each handled staging inspection gets its status from the store result and its
                // mapped ValInspID.
                row.ValExItemStatus = ResolveItemStatus(linked, state.CollInspIds[row.ValInspID], at, Field.ToString(row.ValExSourceRow), errors);
              }
            }
          }
        }
        catch {
          // In single-row mode, the staging inspection for itemRow is marked Error before the
          // exception is rethrown.
          if (single) {
            var currow = ds.ExCollInspTable.FindByExItemID(
              Convert.ToInt32(itemRow.ValExItemID)
            );
            if (currow != null) {
              currow.ValExItemStatus =
                ExItemStatusType.Error;
            }
          }
          throw;
        }
        if (!linked) {
          return linked;
        }
      }
      return true;
    }
    #endregion (PellavoData : Inspection)
    #region Import PellavoData : Observation

    /// <summary>
    /// Insert, update, or delete observation data found
    /// in staging tables
    /// </summary>
    /// <param name="ds">Staging data</param>
    /// <param name="itemRow">
    /// If not null, process this row only</param>
    /// <param name="state">
    /// Used row handle generators
    /// </param>
    /// <param name="errors">
    /// File context (Optional)
    /// </param>
    /// <returns>true if ok</returns>
    internal bool ApplyCollObsUpdates(
      ExJobDataSet ds,
      ExCollObsTableRow itemRow,
      IdMappings state,
      System.Collections.Specialized.NameValueCollection errors
    ) {
      // Observations follow the same steps as inspections, with the observation rules and dataset.
      var rules = new ObservationDataSetRules(
        DbSettings,
        LookupDataSet
      );
      var linked = false;
      object key;

      var ads = new Common.ObservationDataSet();
      var parentTable = ads.CollEventTable;
      var at = ads.CollObsTable;
      var single = itemRow != null;

      foreach (ExCollObsTableRow row in ds.ExCollObsTable) {
        if (ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, single)) {
          if (!single || row.ValExItemID.Equals(itemRow.ValExItemID)) {
            // The parent event is reused when it is already loaded in parentTable; otherwise it is
            // looked up under its mapped key if state.CollEventIds has one.
            var parentRow = (
              CollEventTableRow
            )parentTable.Rows.Find(row.ValEventID);
            if (parentRow == null) {
              parentRow = parentTable.NewRow();
              key = row.ValEventID;
              if (state.CollEventIds != null && state.CollEventIds.Contains(key)) {
                key = state.CollEventIds[key];
              }
              if (!DataTableRules.LookupData(DbSettings, parentTable, key, parentRow)) {
                row.ValExItemStatus = MarkRowError(row,
                  ds.ExCollObsTable.ColEventID,
                  Field.ToString(row.ValExSourceRow),
                  Resources.Ex_EVENTINV,
                  errors
                );
              }
            }

            if (row.ValExUpdKind.Equals((int)ExUpdKindType.Add)) {
              var rowNew = at.NewRow();
              CopyRowValues(row, rowNew);
              at.AddRow(rowNew);
            }
            else if (row.ValExUpdKind.Equals((int)ExUpdKindType.Update)) {
              var rowNew = at.NewRow();
              // Update requires a stored observation with the staged ValObsID; if there is none,
              // the ObsID column carries the error.
              if (DataTableRules.LookupData(DbSettings, at, row.ValObsID, rowNew)) {
                rowNew = (
                  CollObsTableRow
                )at.Rows.Find(row.ValObsID);
                CopyRowValues(row, rowNew);
              }
              else {
                row.ValExItemStatus = MarkRowError(row,
                  ds.ExCollObsTable.ColObsID,
                  Field.ToString(row.ValExSourceRow),
                  Resources.Ex_OBSINV,
                  errors
                );
              }
            }
            else {
              row.ValExItemStatus = MarkRowError(row,
                ds.ExCollObsTable.ColExUpdKind,
                Field.ToString(row.ValExSourceRow),
                Resources.Ex_KINDERR,
                errors
              );
            }
          }
        }
      }

      // Any error in the staging observation table returns false before anything is remapped or
      // stored.
      if (((DataTable)ds.ExCollObsTable).HasErrors) {
        return false;
      }

      // Observation rows that point at a remapped event are moved to the stored event key.
      if (state.CollEventIds != null) {
        foreach (CollObsTableRow row in at) {
          if (row.RowState != DataRowState.Deleted &&
              row.RowState != DataRowState.Detached &&
              state.CollEventIds.Contains(row.ValEventID)) {
            row.ValEventID = state.CollEventIds[row.ValEventID];
          }
        }
      }

      if (at.Count > 0) {
        // The observation key dictionary is saved in state as CollObsIds for use after this call.
        state.CollObsIds = IdMappings.BuildColumnDictionary(
          at,
          at.ColObsID
        );
        linked = false;
        try {
          linked = rules.StoreData(
            at.DataSet,
            at
          );

          IdMappings.FillColumnValues(state.CollObsIds, at, at.ColObsID);

          foreach (ExCollObsTableRow row in ds.ExCollObsTable) {
            if (ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, single)) {
              if (!single || row.ValExItemID.Equals(itemRow.ValExItemID)) {
                // The status is resolved from the store result and the mapped ValObsID.
                row.ValExItemStatus = ResolveItemStatus(linked, state.CollObsIds[row.ValObsID], at, Field.ToString(row.ValExSourceRow), errors);
              }
            }
          }
        }
        catch {
          // In single-row mode, the itemRow's staging observation is set to Error; the exception
          // is always rethrown.
          if (single) {
            var currow = ds.ExCollObsTable.FindByExItemID(
              Convert.ToInt32(itemRow.ValExItemID)
            );
            if (currow != null) {
              currow.ValExItemStatus =
                ExItemStatusType.Error;
            }
          }
          throw;
        }
        if (!linked) {
          return linked;
        }
      }
      return true;
    }
    #endregion (PellavoData : Observation)
    #region Import PellavoData : Permit

    /// <summary>
    /// Insert, update, or delete permit data found
    /// in staging tables
    /// </summary>
    /// <param name="ds">Staging data</param>
    /// <param name="itemRow">
    /// If not null, process this row only</param>
    /// <returns>true if ok</returns>
    internal bool ApplyPermitUpdates(
      ExJobDataSet ds,
      ExPermitTableRow itemRow,
      IdMappings state,
      System.Collections.Specialized.NameValueCollection errors
    ) {
      // Permits have no parent check; their permit types are built in the same dataset, next to
      // the permit rows.
      var rules = new PermitDataSetRules(
        DbSettings,
        LookupDataSet
      );
      var linked = false;

      var ads = new Common.PermitDataSet();
      var at = ads.PermitTable;
      // Permit type rows are built per permit from a pipe-separated list on the staging row.
      var permitType = ads.PermitTypeTable;
      var single = itemRow != null;

      foreach (ExPermitTableRow row in ds.ExPermitTable) {
        if (ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, single)) {
          if (!single || row.ValExItemID.Equals(itemRow.ValExItemID)) {
            if (row.ValExUpdKind.Equals((int)ExUpdKindType.Add)) {
              var rowNew = at.NewRow();
              CopyRowValues(row, rowNew);
              at.AddRow(rowNew);

              // ValPermitTypeIDs is split on '|' with empty parts dropped. For example, "A|B||C"
              // gives three type rows, A, B and C, each linked to the PermitID that the new permit
              // row holds after its values were copied.
              foreach (string item in Field.ToString(
                  row.ValPermitTypeIDs
                ).Split(
                  new char[] { '|' },
                  StringSplitOptions.RemoveEmptyEntries
                )
              ) {
                var permitTypeNew = permitType.NewRow();
                permitTypeNew.ValPermitID = rowNew.ValPermitID;
                permitTypeNew.ValPermitCodeID = item;
                permitType.AddRow(permitTypeNew);
              }
            }
            else if (row.ValExUpdKind.Equals((int)ExUpdKindType.Update)) {
              var rowNew = at.NewRow();
              // Update loads the stored permit, fetches it back by key and overwrites it before
              // the permit types are rebuilt.
              if (DataTableRules.LookupData(DbSettings, at, row.ValPermitID, rowNew)) {
                rowNew = (
                  PermitTableRow
                )at.Rows.Find(row.ValPermitID);
                CopyRowValues(row, rowNew);

                // A type row holding only the staged PermitID is passed to SeekDataDirect as the
                // search row for permitType.
                var permitTypeCmp = permitType.NewRow();
                permitTypeCmp.ValPermitID = row.ValPermitID;
                DataSetRules.SeekDataDirect(
                  DbSettings,
                  permitType,
                  permitTypeCmp,
                  null
                );
                // Each live type row of this permit is first accepted, so that Delete marks it
                // Deleted; Delete on a row still in the Added state would simply remove it. The
                // staged list is then added afresh, so the stored set of types is replaced rather
                // than merged.
                foreach (PermitTypeTableRow pt in permitType) {
                  if (((DataRow)pt).RowState != DataRowState.Deleted &&
                      ((DataRow)pt).RowState != DataRowState.Detached &&
                      pt.ValPermitID.Equals(row.ValPermitID)) {
                    ((DataRow)pt).AcceptChanges();
                    ((DataRow)pt).Delete();
                  }
                }

                foreach (string item in Field.ToString(
                    row.ValPermitTypeIDs
                  ).Split(
                    new char[] { '|' },
                    StringSplitOptions.RemoveEmptyEntries
                  )
                ) {
                  var permitTypeNew = permitType.NewRow();
                  permitTypeNew.ValPermitID = row.ValPermitID;
                  permitTypeNew.ValPermitCodeID = item;
                  permitType.AddRow(permitTypeNew);
                }
              }
              else {
                // No stored permit has the staged key, so no permit types are touched for this
                // row.
                row.ValExItemStatus = MarkRowError(row,
                  ds.ExPermitTable.ColPermitID,
                  Field.ToString(row.ValExSourceRow),
                  Resources.Ex_PERMITINV,
                  errors
                );
              }
            }
            else {
              row.ValExItemStatus = MarkRowError(row,
                ds.ExPermitTable.ColExUpdKind,
                Field.ToString(row.ValExSourceRow),
                Resources.Ex_KINDERR,
                errors
              );
            }
          }
        }
      }

      // Any staging permit error stops the call before storing, so no permit or type rows are
      // saved.
      if (((DataTable)ds.ExPermitTable).HasErrors) {
        return false;
      }

      if (at.Count > 0) {
        // PermitIds is kept in state; ApplyCollObjectPermitUpdates reads it to relink object
        // permits to stored permits.
        state.PermitIds = IdMappings.BuildColumnDictionary(
          at,
          at.ColPermitID
        );
        linked = false;
        try {
          // The permit table's dataset, which also holds the permit type rows, is passed to
          // StoreData along with the permit table.
          linked = rules.StoreData(
            at.DataSet,
            at
          );

          IdMappings.FillColumnValues(state.PermitIds, at, at.ColPermitID);

          foreach (ExPermitTableRow row in ds.ExPermitTable) {
            if (ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, single)) {
              if (!single || row.ValExItemID.Equals(itemRow.ValExItemID)) {
                // The permit status is resolved from the store result and the mapped ValPermitID.
                row.ValExItemStatus = ResolveItemStatus(linked, state.PermitIds[row.ValPermitID], at, Field.ToString(row.ValExSourceRow), errors);
              }
            }
          }
        }
        catch {
          // In single-row mode, the staging permit for itemRow is marked Error before the
          // exception is rethrown.
          if (single) {
            var currow = ds.ExPermitTable.FindByExItemID(
              Convert.ToInt32(itemRow.ValExItemID)
            );
            if (currow != null) {
              currow.ValExItemStatus =
                ExItemStatusType.Error;
            }
          }
          throw;
        }
        if (!linked) {
          return linked;
        }
      }
      return true;
    }
    #endregion (PellavoData : Permit)
    #region Import PellavoCollection : Object Permit

    /// <summary>
    /// Insert, update, or delete object's publication permit data found
    /// in staging tables
    /// </summary>
    /// <param name="ds">Staging data</param>
    /// <param name="itemRow">
    /// If not null, process this row only</param>
    /// <param name="state">
    /// Used row handle generators
    /// </param>
    /// <param name="errors">
    /// File context (Optional)
    /// </param>
    /// <returns>true if ok</returns>
    internal bool ApplyCollObjectPermitUpdates(
      ExJobDataSet ds,
      ExCollObjectPermitTableRow itemRow,
      IdMappings state,
      System.Collections.Specialized.NameValueCollection errors
    ) {
      // Object permits are stored through the collection rules, with the object table from the
      // same dataset used for the parent check.
      var rules = new CollectionDataSetRules(
        DbSettings,
        LookupDataSet
      );
      var linked = false;

      var ads = new Common.CollectionDataSet();
      var parentTable = ads.CollObjectTable;
      var at = ads.CollObjectPermitTable;
      var single = itemRow != null;

      foreach (ExCollObjectPermitTableRow row in ds.ExCollObjectPermitTable) {
        if (ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, single)) {
          if (!single || row.ValExItemID.Equals(itemRow.ValExItemID)) {
            // An object already loaded by an earlier row is reused from parentTable.
            var parentRow = (
              CollObjectTableRow
            )parentTable.Rows.Find(row.ValObjectID);
            if (parentRow == null) {
              parentRow = parentTable.NewRow();
              // The object key is looked up as staged; no mapping from state is applied to it.
              object key = row.ValObjectID;
              if (!DataTableRules.LookupData(DbSettings, parentTable, key, parentRow)) {
                row.ValExItemStatus = MarkRowError(row,
                  ds.ExCollObjectPermitTable.ColObjectID,
                  Field.ToString(row.ValExSourceRow),
                  Resources.Ex_OBJINV,
                  errors
                );
              }
            }

            if (row.ValExUpdKind.Equals((int)ExUpdKindType.Add)) {
              var rowNew = at.NewRow();
              CopyRowValues(row, rowNew);
              at.AddRow(rowNew);
            }
            else if (row.ValExUpdKind.Equals((int)ExUpdKindType.Update)) {
              var rowNew = at.NewRow();
              // Update looks up the stored object permit by ValCollObjectPermitID; a miss is
              // reported on that column.
              if (DataTableRules.LookupData(DbSettings, at, row.ValCollObjectPermitID, rowNew)) {
                rowNew = (
                  CollObjectPermitTableRow
                )at.Rows.Find(row.ValCollObjectPermitID);
                CopyRowValues(row, rowNew);
              }
              else {
                row.ValExItemStatus = MarkRowError(row,
                  ds.ExCollObjectPermitTable.ColCollObjectPermitID,
                  Field.ToString(row.ValExSourceRow),
                  Resources.Ex_PUBLINV,
                  errors
                );
              }
            }
            else {
              row.ValExItemStatus = MarkRowError(row,
                ds.ExCollObjectPermitTable.ColExUpdKind,
                Field.ToString(row.ValExSourceRow),
                Resources.Ex_KINDERR,
                errors
              );
            }
          }
        }
      }

      // Any error in the staging object permit table returns false before permit keys are
      // remapped.
      if (((DataTable)ds.ExCollObjectPermitTable).HasErrors) {
        return false;
      }

      // Permit keys remapped by ApplyPermitUpdates are applied, so object permits of permits added
      // in the same job point at the stored permits; Deleted and Detached rows are skipped.
      if (state.PermitIds != null) {
        foreach (CollObjectPermitTableRow row in at) {
          if (row.RowState != DataRowState.Deleted &&
              row.RowState != DataRowState.Detached &&
              state.PermitIds.Contains(row.ValPermitID)) {
            row.ValPermitID = state.PermitIds[row.ValPermitID];
          }
        }
      }

      if (at.Count > 0) {
        // The object permit key dictionary is built after the permit remapping and kept in state.
        state.CollObjectPermitIds = IdMappings.BuildColumnDictionary(
          at,
          at.ColCollObjectPermitID
        );
        linked = false;
        try {
          // Here the whole dataset, including the loaded object rows, is passed to StoreData
          // rather than a table and its dataset.
          linked = rules.StoreData(
            ads
          );

          IdMappings.FillColumnValues(state.CollObjectPermitIds, at, at.ColCollObjectPermitID);

          foreach (ExCollObjectPermitTableRow row in ds.ExCollObjectPermitTable) {
            if (ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, single)) {
              if (!single || row.ValExItemID.Equals(itemRow.ValExItemID)) {
                // The status is resolved from the store result and the mapped
                // ValCollObjectPermitID.
                row.ValExItemStatus = ResolveItemStatus(linked, state.CollObjectPermitIds[row.ValCollObjectPermitID], at, Field.ToString(row.ValExSourceRow), errors);
              }
            }
          }
        }
        catch {
          // In single-row mode, the staging object permit for itemRow is set to Error; the
          // exception is then rethrown.
          if (single) {
            var currow = ds.ExCollObjectPermitTable.FindByExItemID(
              Convert.ToInt32(itemRow.ValExItemID)
            );
            if (currow != null) {
              currow.ValExItemStatus =
                ExItemStatusType.Error;
            }
          }
          throw;
        }
        // A failed store returns false after the statuses are written; otherwise the call returns
        // true.
        if (!linked) {
          return linked;
        }
      }
      return true;
    }
    #endregion (PellavoCollection : ObjectPermit)
  }
}
