/*
 * Moves staged rows from an ExJobDataSet into tax group, taxon, taxon name, common name, parentage
 * and theme tables, one method per staging table. Each method filters staged rows by status and,
 * when an itemRow is given, by its item id, then queues adds and updates (and deletes, for
 * parentages) into a fresh typed dataset. It returns false before saving if the staging table has
 * errors, then saves. After the save it records batch-to-stored key mappings in IdMappings and
 * sets each staged row's status. Later methods translate keys through state.TaxGroupIds and
 * state.TaxonIds, so this only takes effect when ImportTaxGroups and ImportTaxa have already run
 * on the same state.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public partial class ExJobDataSetRules : DataSetRules
    {
        #region SubImportMethods
        /// <summary>
        /// Returns false when the staging table has errors or the save reports failure, and true
        /// otherwise. With a null itemRow, every staged row that passes ShouldProcessRow is
        /// handled. With an itemRow, only rows carrying the same ExItemID are handled, so one item
        /// can be imported on its own.
        /// </summary>
        internal bool ImportTaxGroups(ExJobDataSet data, ExTaxGroupTableRow itemRow, IdMappings state, NameValueCollection errors)
        {
            // The rules object and dataset are created on every call. Nothing queued here outlives
            // the call except what StoreData writes and the mapping stored in state.
            TaxGroupDataSetRules TaxGroupRules = new TaxGroupDataSetRules(DbSettings, LookupDataSet);
            TaxGroupDataSet TaxGroupDs = new TaxGroupDataSet();
            // The table starts empty and receives rows only from the add and update branches
            // below, so its Count later decides whether a save happens at all.
            TaxGroupTable TaxGroupTable = TaxGroupDs.TaxGroupTable;

            // importItem drives three things: the item id filter in both loops, the
            // ShouldProcessRow call, and whether the catch block marks a staged row as Error.
            bool importItem = itemRow != null;

            // The loop runs over the whole staging table and does not stop at the first bad row.
            // Every row it rejects is marked before the error check after the loop.
            foreach (ExTaxGroupTableRow exTaxGroupTableRow in data.ExTaxGroupTable)
            {
                // Filter by Status
                if (ShouldProcessRow(exTaxGroupTableRow.ValExItemStatus, exTaxGroupTableRow.ValExUpdKind, importItem))
                {
                    // Filter by Error Id
                    if (!importItem || exTaxGroupTableRow.ValExItemID.Equals(itemRow.ValExItemID))
                    {
                        // ValExUpdKind is compared against the int values of ExUpdKindType, so a
                        // kind other than Add or Update falls to the last branch and is marked
                        // with Ex_KINDERR.
                        if (exTaxGroupTableRow.ValExUpdKind.Equals((int)ExUpdKindType.Add))
                        {
                            // An added row gets all its values from the staged row, including the
                            // batch GroupID that the key mapping is built on after the loop.
                            TaxGroupTableRow NewRow = TaxGroupTable.NewRow();
                            CopyRowValues(exTaxGroupTableRow, NewRow);

                            TaxGroupTable.AddRow(NewRow);
                        }
                        else if (exTaxGroupTableRow.ValExUpdKind.Equals((int)ExUpdKindType.Update))
                        {
                            // NewRow is only the target handed to LookupData. When the lookup
                            // succeeds, the row is fetched back from the table by key and the
                            // staged values are copied onto that row instead.
                            TaxGroupTableRow NewRow = TaxGroupTable.NewRow();

                            // A false result means ValGroupID could not be resolved. Nothing is
                            // queued for the row, and the error is tied to its GroupID column.
                            if (DataTableRules.LookupData(DbSettings, TaxGroupTable, exTaxGroupTableRow.ValGroupID, NewRow))
                            {
                                // Igonre the new row now return the valid row
                                NewRow = (TaxGroupTableRow)TaxGroupTable.Rows.Find(exTaxGroupTableRow.ValGroupID);
                                // Copying onto the row found in the table, not onto NewRow, is
                                // what turns the loaded row into a modified one for the save.
                                CopyRowValues(exTaxGroupTableRow, NewRow);
                            }
                            else
                            {
                                // The status returned by MarkRowError replaces the staged status.
                                // The source row number is passed as text so the message in errors
                                // can point to where the row came from.
                                exTaxGroupTableRow.ValExItemStatus = MarkRowError(exTaxGroupTableRow, data.ExTaxGroupTable.ColGroupID, Field.ToString(exTaxGroupTableRow.ValExSourceRow), Resources.Ex_GENUSINV, errors);
                            }
                        }
                        else
                        {
                            // Unknown operation kind
                            exTaxGroupTableRow.ValExItemStatus = MarkRowError(exTaxGroupTableRow, data.ExTaxGroupTable.ColExUpdKind, Field.ToString(exTaxGroupTableRow.ValExSourceRow), Resources.Ex_KINDERR, errors);
                        }
                    }
                }
            }

            // Return false and stop processing if there are errors
            if (data.ExTaxGroupTable.HasErrors)
            {
                // HasErrors covers every row of the staging table, not only those handled in this
                // call. Nothing is saved when it is set.
                return false;
            }

            // Save
            if (TaxGroupTable.Count > 0)
            {
                // The dictionary is built before the save, so its keys are the GroupID values as
                // queued from the batch. For example, an added group queued as 5 and stored as
                // 1205 ends up as TaxGroupIds[5] = 1205 after FillColumnValues. It is assigned
                // before the try, so state holds it even when the save fails or throws.
                state.TaxGroupIds = IdMappings.BuildColumnDictionary(TaxGroupTable, TaxGroupTable.ColGroupID);

                // Import data
                bool Saved = false;
                // The try covers the save, the mapping fill and the status pass. A failure in any
                // of them reaches the catch, which marks the single item and rethrows.
                try
                {
                    ((TaxGroupTableRules) TaxGroupRules.GetTableRules(TaxGroupTable)).ImportMode = true;
                    // ImportMode is switched on just before this call and reset in the finally
                    // block, so it holds only for this save, even when it throws. The table's own
                    // DataSet is passed together with the table.
                    Saved = TaxGroupRules.StoreData(TaxGroupTable.DataSet, TaxGroupTable);

                    // This must follow StoreData, because it reads back the keys the save left in
                    // the GroupID column and fills them in as values for the batch keys recorded
                    // above.
                    IdMappings.FillColumnValues(state.TaxGroupIds, TaxGroupTable, TaxGroupTable.ColGroupID);

                    // The status pass repeats both filters of the first loop, so each staged row
                    // that was queued receives a result from the save.
                    foreach (ExTaxGroupTableRow ExImportRow in data.ExTaxGroupTable)
                    {
                        // Filter by Status
                        if (ShouldProcessRow(ExImportRow.ValExItemStatus, ExImportRow.ValExUpdKind, importItem))
                        {
                            // Filter by Error Id
                            if (!importItem || ExImportRow.ValExItemID.Equals(itemRow.ValExItemID))
                            {
                                // ResolveItemStatus receives the overall save result and the
                                // stored key found through the row's batch GroupID. Its return
                                // becomes the row's new status.
                                ExImportRow.ValExItemStatus = ResolveItemStatus(Saved, state.TaxGroupIds[ExImportRow.ValGroupID], TaxGroupTable, Field.ToString(ExImportRow.ValExSourceRow), errors);
                            }
                        }
                    }
                }
                catch
                {
                    // In batch mode no staged row is touched here, and the exception just
                    // propagates.
                    if (importItem)
                    {
                        // Fetch the row again by its item id. The retry only guarantees that
                        // itemRow carries the same item id, not that it is the same row object
                        // held in this table.
                        ExTaxGroupTableRow OldExTaxGroupTableRow = data.ExTaxGroupTable.FindByExItemID(Convert.ToInt32(itemRow.ValExItemID));
                        // FindByExItemID can return null, and in that case no status is changed
                        // before rethrowing.
                        if (OldExTaxGroupTableRow != null)
                        {
                            // Marking the staged row as Error records the failure for that item
                            // before the exception leaves the method.
                            OldExTaxGroupTableRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }

                    // The bare throw keeps the original exception and stack. The finally block
                    // still runs first and resets ImportMode.
                    throw;
                }
                finally
                {
                    ((TaxGroupTableRules) TaxGroupRules.GetTableRules(TaxGroupTable)).ImportMode = false;
                }

                // Stop processing if no rows saved
                if (Saved == false)
                {
                    // Statuses have already been set by ResolveItemStatus with Saved false.
                    // Returning here also skips the lookup refresh below.
                    return Saved;
                }

                // Refresh the cached tax group lookup
                CodeDataSetRules CodeRules = new CodeDataSetRules(DbSettings, LookupDataSet);
                // The code lookup dataset is taken from the shared LookupDataSet through a
                // resource key, so the refresh below changes the cached copy that other code
                // reads.
                CodeDataSet CodeLookup = (CodeDataSet)LookupDataSet.GetDataSet(ResourceKeys.GetString(-259410995));
                // The view is cleared before the refill, so it holds only what FillData loads,
                // including the groups just saved.
                CodeLookup.TaxGroup02View.Clear();
                // The refresh runs only after a successful save with rows queued. An empty batch
                // leaves the cached view as it was.
                CodeRules.FillData(CodeLookup, CodeLookup.TaxGroup02View, null);
            }
            // Reached with no rows queued as well. An empty batch counts as success, and
            // TaxGroupIds keeps its earlier value.
            return true;
        }

        /// <summary>
        /// Follows the same steps as ImportTaxGroups, but without ImportMode or a lookup refresh,
        /// and it saves the whole TaxonDs. The state.TaxonIds it sets is what the name, common
        /// name, parentage and theme imports use to translate staged taxon keys.
        /// </summary>
        internal bool ImportTaxa(ExJobDataSet data, ExTaxonTableRow itemRow, IdMappings state, NameValueCollection errors)
        {
            // A fresh TaxonDataSet is used here and in each later taxon method, so the rows queued
            // in one method are not visible to the next.
            TaxonDataSetRules TaxonRules = new TaxonDataSetRules(DbSettings, LookupDataSet);
            TaxonDataSet TaxonDs = new TaxonDataSet();
            TaxonTable TaxonTable = TaxonDs.TaxonTable;

            bool importItem = itemRow != null;

            // Every staged taxon row is checked, and both filters decide whether it is queued.
            foreach (ExTaxonTableRow exTaxonTableRow in data.ExTaxonTable)
            {
                // Filter by Status
                if (ShouldProcessRow(exTaxonTableRow.ValExItemStatus, exTaxonTableRow.ValExUpdKind, importItem))
                {
                    // Filter by Error Id
                    if (!importItem || exTaxonTableRow.ValExItemID.Equals(itemRow.ValExItemID))
                    {
                        // Add copies all staged values, including the batch TaxonID that becomes a
                        // key in state.TaxonIds.
                        if (exTaxonTableRow.ValExUpdKind.Equals((int)ExUpdKindType.Add))
                        {
                            TaxonTableRow NewRow = TaxonTable.NewRow();
                            CopyRowValues(exTaxonTableRow, NewRow);

                            TaxonTable.AddRow(NewRow);
                        }
                        else if (exTaxonTableRow.ValExUpdKind.Equals((int)ExUpdKindType.Update))
                        {
                            // As with tax groups, NewRow is only a lookup target. The staged
                            // values go onto the row found in the table afterwards.
                            TaxonTableRow NewRow = TaxonTable.NewRow();

                            // Update requires the staged TaxonID to resolve through LookupData.
                            // Otherwise the row is marked with Ex_TAXONINV against its TaxonID
                            // column.
                            if (DataTableRules.LookupData(DbSettings, TaxonTable, exTaxonTableRow.ValTaxonID, NewRow))
                            {
                                // Igonre the new row now return the valid row
                                NewRow = (TaxonTableRow)TaxonTable.Rows.Find(exTaxonTableRow.ValTaxonID);
                                // The staged values overwrite the loaded taxon row, so the save
                                // treats it as a change to an existing taxon.
                                CopyRowValues(exTaxonTableRow, NewRow);
                            }
                            else
                            {
                                // A failed lookup queues nothing for this row.
                                exTaxonTableRow.ValExItemStatus = MarkRowError(exTaxonTableRow, data.ExTaxonTable.ColTaxonID, Field.ToString(exTaxonTableRow.ValExSourceRow), Resources.Ex_TAXONINV, errors);
                            }
                        }
                        else
                        {
                            // Unknown operation kind
                            exTaxonTableRow.ValExItemStatus = MarkRowError(exTaxonTableRow, data.ExTaxonTable.ColExUpdKind, Field.ToString(exTaxonTableRow.ValExSourceRow), Resources.Ex_KINDERR, errors);
                        }
                    }
                }
            }

            // Return false and stop processing if there are errors
            if (data.ExTaxonTable.HasErrors)
            {
                // The return happens before any save, so no taxon from this batch is stored when
                // any staged taxon row has errors.
                return false;
            }

            // Save
            if (TaxonTable.Count > 0)
            {
                // Keyed by batch TaxonID before the save. For example, a taxon queued as 7 and
                // stored as 1042 gives TaxonIds[7] = 1042 once FillColumnValues runs.
                state.TaxonIds = IdMappings.BuildColumnDictionary(TaxonTable, TaxonTable.ColTaxonID);

                // Import data
                bool Saved = false;
                try
                {
                    // The whole dataset is passed. Only TaxonTable is filled by this method.
                    Saved = TaxonRules.StoreData(TaxonDs);

                    // This reads the saved TaxonID column into the mapping, so it must run after
                    // StoreData.
                    IdMappings.FillColumnValues(state.TaxonIds, TaxonTable, TaxonTable.ColTaxonID);

                    foreach (ExTaxonTableRow ExImportRow in data.ExTaxonTable)
                    {
                        // Filter by Status
                        if (ShouldProcessRow(ExImportRow.ValExItemStatus, ExImportRow.ValExUpdKind, importItem))
                        {
                            // Filter by Error Id
                            if (!importItem || ExImportRow.ValExItemID.Equals(itemRow.ValExItemID))
                            {
                                // Each staged row's status comes from the save result and the
                                // stored key found through its batch TaxonID.
                                ExImportRow.ValExItemStatus = ResolveItemStatus(Saved, state.TaxonIds[ExImportRow.ValTaxonID], TaxonTable, Field.ToString(ExImportRow.ValExSourceRow), errors);
                            }
                        }
                    }
                }
                catch
                {
                    // As in the other methods, only a single-item run marks its row as Error on
                    // failure.
                    if (importItem)
                    {
                        // The item id is converted to int for FindByExItemID. The row found is the
                        // one with that id in the staging table.
                        ExTaxonTableRow OldExTaxonTableRow = data.ExTaxonTable.FindByExItemID(Convert.ToInt32(itemRow.ValExItemID));
                        if (OldExTaxonTableRow != null)
                        {
                            OldExTaxonTableRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }

                    // The bare throw keeps the original exception for the caller.
                    throw;
                }

                // Stop processing if no rows saved
                if (Saved == false)
                {
                    // Returning Saved here yields false. Statuses were already resolved with that
                    // result.
                    return Saved;
                }
            }
            // An empty batch also reaches this point and counts as success.
            return true;
        }

        /// <summary>
        /// Imports taxon names. Each name row needs its taxon to exist, either already in the local
        /// TaxonTable or through LookupData, after translating a batch taxon key through
        /// state.TaxonIds. Taxon keys and group keys on the queued rows are then rewritten through
        /// state.TaxonIds and state.TaxGroupIds before saving, so ImportTaxa and ImportTaxGroups
        /// should have run first on the same state.
        /// </summary>
        internal bool ImportTaxonNames(ExJobDataSet data, ExTaxonNameTableRow itemRow, IdMappings state, NameValueCollection errors)
        {
            TaxonDataSetRules TaxonRules = new TaxonDataSetRules(DbSettings, LookupDataSet);
            TaxonDataSet TaxonDs = new TaxonDataSet();
            TaxonTable TaxonTable = TaxonDs.TaxonTable;
            // Both tables belong to the same TaxonDs, so the taxon rows loaded as a check travel
            // with the name rows into StoreData.
            TaxonNameTable TaxonNameTable = TaxonDs.TaxonNameTable;

            bool importItem = itemRow != null;

            foreach (ExTaxonNameTableRow exTaxonNameTableRow in data.ExTaxonNameTable)
            {
                // Filter by Status
                if (ShouldProcessRow(exTaxonNameTableRow.ValExItemStatus, exTaxonNameTableRow.ValExUpdKind, importItem))
                {
                    // Filter by Error Id
                    if (!importItem || exTaxonNameTableRow.ValExItemID.Equals(itemRow.ValExItemID))
                    {
                        // The local table is searched with the staged key first. When it finds a
                        // row, the database lookup and the SeekDataDirect call below are skipped
                        // for this name row.
                        TaxonTableRow TaxonTableRow = (TaxonTableRow)TaxonTable.Rows.Find(exTaxonNameTableRow.ValTaxonID);
                        if (TaxonTableRow == null)
                        {
                            TaxonTableRow = TaxonTable.NewRow();
                            // The staged key is kept as an object so it can be swapped for the
                            // stored key of a taxon created earlier in this job. For example, 7
                            // becomes 1042 when TaxonIds maps 7 to 1042.
                            object TaxonID = exTaxonNameTableRow.ValTaxonID;

                            // The null check covers runs where ImportTaxa queued nothing and never
                            // set TaxonIds.
                            if (state.TaxonIds != null && state.TaxonIds.Contains(TaxonID))
                            {
                                TaxonID = state.TaxonIds[TaxonID];
                            }

                            // The lookup uses the translated key, so a taxon created earlier in
                            // the job is found under its stored key.
                            if (DataTableRules.LookupData(DbSettings, TaxonTable, TaxonID, TaxonTableRow))
                            {
                                // The row is fetched again by the translated key, because the row
                                // held in the table is the one read afterwards.
                                TaxonTableRow = (TaxonTableRow)TaxonTable.Rows.Find(TaxonID);

                                // A probe row carrying only the taxon key is passed to
                                // SeekDataDirect for the name table. It is filled from the taxon
                                // row just found.
                                TaxonNameTableRow TaxonNameRowDup = TaxonNameTable.NewRow();
                                TaxonNameRowDup.ValTaxonID = TaxonTableRow.ValTaxonID;
                                SeekDataDirect(DbSettings, TaxonNameTable, TaxonNameRowDup, null);
                            }
                            else
                            {
                                // A failed taxon check does not end this iteration. The name row
                                // is still queued by the add or update branch below, and the
                                // HasErrors check after the loop is what stops the save.
                                exTaxonNameTableRow.ValExItemStatus = MarkRowError(exTaxonNameTableRow, data.ExTaxonNameTable.ColTaxonID, Field.ToString(exTaxonNameTableRow.ValExSourceRow), Resources.Ex_TAXONINV, errors);
                            }
                        }

                        // Add copies the staged values as they are. Taxon and group keys that
                        // still refer to rows created in this batch are rewritten after the loop.
                        if (exTaxonNameTableRow.ValExUpdKind.Equals((int)ExUpdKindType.Add))
                        {
                            TaxonNameTableRow NewRow = TaxonNameTable.NewRow();
                            CopyRowValues(exTaxonNameTableRow, NewRow);

                            TaxonNameTable.AddRow(NewRow);
                        }
                        else if (exTaxonNameTableRow.ValExUpdKind.Equals((int)ExUpdKindType.Update))
                        {
                            // Update loads the existing name by ValNameID and copies the staged
                            // values onto the row found in the table.
                            TaxonNameTableRow NewRow = TaxonNameTable.NewRow();

                            if (DataTableRules.LookupData(DbSettings, TaxonNameTable, exTaxonNameTableRow.ValNameID, NewRow))
                            {
                                // Igonre the new row now return the valid row
                                NewRow = (TaxonNameTableRow)TaxonNameTable.Rows.Find(exTaxonNameTableRow.ValNameID);
                                CopyRowValues(exTaxonNameTableRow, NewRow);
                            }
                            else
                            {
                                // An unknown name key uses the same Ex_TAXONINV message as an
                                // unknown taxon key, but it is tied to the NameID column.
                                exTaxonNameTableRow.ValExItemStatus = MarkRowError(exTaxonNameTableRow, data.ExTaxonNameTable.ColNameID, Field.ToString(exTaxonNameTableRow.ValExSourceRow), Resources.Ex_TAXONINV, errors);
                            }
                        }
                        else
                        {
                            // Unknown operation kind
                            exTaxonNameTableRow.ValExItemStatus = MarkRowError(exTaxonNameTableRow, data.ExTaxonNameTable.ColExUpdKind, Field.ToString(exTaxonNameTableRow.ValExSourceRow), Resources.Ex_KINDERR, errors);
                        }
                    }
                }
            }

            // Return false and stop processing if there are errors
            if (data.ExTaxonNameTable.HasErrors)
            {
                // Any marked staging row, including one with only a bad taxon key, stops the
                // method here before keys are rewritten or anything is saved.
                return false;
            }

            // Replace TaxonIds for any created taxons
            if (state.TaxonIds != null)
            {
                // Queued name rows still hold batch taxon keys. Each key found in TaxonIds is
                // replaced by its stored key before the save, and keys not in the mapping are left
                // as they are.
                foreach (TaxonNameTableRow TaxonNameTableRow in TaxonNameTable)
                {
                    // Deleted rows are skipped because ADO.NET does not allow reading the current
                    // values of a row in the Deleted state.
                    if (TaxonNameTableRow.RowState != DataRowState.Deleted && TaxonNameTableRow.RowState != DataRowState.Detached)
                    {
                        if (state.TaxonIds.Contains(TaxonNameTableRow.ValTaxonID))
                        {
                            // For example, a name row with ValTaxonID 7 is saved with 1042 when
                            // TaxonIds maps 7 to 1042.
                            TaxonNameTableRow.ValTaxonID = state.TaxonIds[TaxonNameTableRow.ValTaxonID];
                        }
                    }
                }
            }

            // The same rewrite is applied to group keys, using the mapping left by
            // ImportTaxGroups. When that method saved nothing in this job, the mapping is null or
            // from an earlier save.
            if (state.TaxGroupIds != null)
            {
                foreach (TaxonNameTableRow TaxonNameTableRow in TaxonNameTable)
                {
                    if (TaxonNameTableRow.RowState != DataRowState.Deleted && TaxonNameTableRow.RowState != DataRowState.Detached)
                    {
                        if (state.TaxGroupIds.Contains(TaxonNameTableRow.ValGroupID))
                        {
                            // Group keys not found in the mapping are kept, so a row can point at
                            // a group that already existed before the job.
                            TaxonNameTableRow.ValGroupID = state.TaxGroupIds[TaxonNameTableRow.ValGroupID];
                        }
                    }
                }
            }

            // Save
            if (TaxonNameTable.Count > 0)
            {
                // TaxonNameIds maps batch name keys to the keys assigned on save.
                state.TaxonNameIds = IdMappings.BuildColumnDictionary(TaxonNameTable, TaxonNameTable.ColNameID);

                // Import data
                bool Saved = false;
                // As in the other methods, the save, the mapping fill and the status pass share
                // one try block.
                try
                {
                    // Only the dataset is passed, so the save works on TaxonDs as a whole,
                    // including the taxon rows loaded during the checks.
                    Saved = TaxonRules.StoreData(TaxonDs);

                    // This fills the stored NameID values into the mapping built just before the
                    // try.
                    IdMappings.FillColumnValues(state.TaxonNameIds, TaxonNameTable, TaxonNameTable.ColNameID);

                    foreach (ExTaxonNameTableRow ExImportRow in data.ExTaxonNameTable)
                    {
                        // Filter by Status
                        if (ShouldProcessRow(ExImportRow.ValExItemStatus, ExImportRow.ValExUpdKind, importItem))
                        {
                            // Filter by Error Id
                            if (!importItem || ExImportRow.ValExItemID.Equals(itemRow.ValExItemID))
                            {
                                // Each staged name row is resolved through its batch NameID, which
                                // is how TaxonNameIds was keyed.
                                ExImportRow.ValExItemStatus = ResolveItemStatus(Saved, state.TaxonNameIds[ExImportRow.ValNameID], TaxonNameTable, Field.ToString(ExImportRow.ValExSourceRow), errors);
                            }
                        }
                    }
                }
                catch
                {
                    // As in the other methods, only a single-item run marks its staged row as
                    // Error.
                    if (importItem)
                    {
                        ExTaxonNameTableRow OldExTaxonNameTableRow = data.ExTaxonNameTable.FindByExItemID(Convert.ToInt32(itemRow.ValExItemID));
                        if (OldExTaxonNameTableRow != null)
                        {
                            OldExTaxonNameTableRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }

                    // The bare throw keeps the original exception.
                    throw;
                }

                // Stop processing if no rows saved
                if (Saved == false)
                {
                    // No name row was stored, and statuses were already set from the false result.
                    return Saved;
                }
            }
            // Reached both after a successful save and when no name rows were queued.
            return true;
        }

        /// <summary>
        /// Imports common names, following the same steps as ImportTaxonNames. Only taxon keys are
        /// rewritten, since there is no group column. On success, TaxonCommonNameIds maps batch
        /// common-name keys to stored keys.
        /// </summary>
        internal bool ImportTaxonCommonNames(ExJobDataSet data, ExTaxonCommonNameTableRow itemRow, IdMappings state, NameValueCollection errors)
        {
            // A fresh TaxonDataSet holds both the checked taxon rows and the common name rows for
            // this call.
            TaxonDataSetRules TaxonRules = new TaxonDataSetRules(DbSettings, LookupDataSet);
            TaxonDataSet TaxonDs = new TaxonDataSet();
            TaxonTable TaxonTable = TaxonDs.TaxonTable;
            TaxonCommonNameTable TaxonCommonNameTable = TaxonDs.TaxonCommonNameTable;

            bool importItem = itemRow != null;

            foreach (ExTaxonCommonNameTableRow exTaxonCommonNameTableRow in data.ExTaxonCommonNameTable)
            {
                // Filter by Status
                if (ShouldProcessRow(exTaxonCommonNameTableRow.ValExItemStatus, exTaxonCommonNameTableRow.ValExUpdKind, importItem))
                {
                    // Filter by Error Id
                    if (!importItem || exTaxonCommonNameTableRow.ValExItemID.Equals(itemRow.ValExItemID))
                    {
                        // A taxon already present in the local table skips the lookup and the
                        // SeekDataDirect call for this row.
                        TaxonTableRow TaxonTableRow = (TaxonTableRow)TaxonTable.Rows.Find(exTaxonCommonNameTableRow.ValTaxonID);
                        if (TaxonTableRow == null)
                        {
                            TaxonTableRow = TaxonTable.NewRow();
                            object TaxonID = exTaxonCommonNameTableRow.ValTaxonID;

                            // The batch taxon key is translated through TaxonIds before the
                            // database lookup. Keys not in the mapping are looked up unchanged.
                            if (state.TaxonIds != null && state.TaxonIds.Contains(TaxonID))
                            {
                                TaxonID = state.TaxonIds[TaxonID];
                            }

                            if (DataTableRules.LookupData(DbSettings, TaxonTable, TaxonID, TaxonTableRow))
                            {
                                TaxonTableRow = (TaxonTableRow)TaxonTable.Rows.Find(TaxonID);

                                // The probe row carries only the found taxon's key and is passed
                                // to SeekDataDirect for the common name table.
                                TaxonCommonNameTableRow TaxonCommonNameRowDup = TaxonCommonNameTable.NewRow();
                                TaxonCommonNameRowDup.ValTaxonID = TaxonTableRow.ValTaxonID;
                                SeekDataDirect(DbSettings, TaxonCommonNameTable, TaxonCommonNameRowDup, null);
                            }
                            else
                            {
                                // The row is marked, but it still continues to the add or update
                                // branch. The HasErrors check after the loop keeps it from being
                                // saved.
                                exTaxonCommonNameTableRow.ValExItemStatus = MarkRowError(exTaxonCommonNameTableRow, data.ExTaxonCommonNameTable.ColTaxonID, Field.ToString(exTaxonCommonNameTableRow.ValExSourceRow), Resources.Ex_TAXONINV, errors);
                            }
                        }

                        if (exTaxonCommonNameTableRow.ValExUpdKind.Equals((int)ExUpdKindType.Add))
                        {
                            TaxonCommonNameTableRow NewRow = TaxonCommonNameTable.NewRow();
                            CopyRowValues(exTaxonCommonNameTableRow, NewRow);

                            TaxonCommonNameTable.AddRow(NewRow);
                        }
                        else if (exTaxonCommonNameTableRow.ValExUpdKind.Equals((int)ExUpdKindType.Update))
                        {
                            TaxonCommonNameTableRow NewRow = TaxonCommonNameTable.NewRow();

                            // Update looks up the existing row by ValCommonNameID and copies the
                            // staged values onto the row found in the table.
                            if (DataTableRules.LookupData(DbSettings, TaxonCommonNameTable, exTaxonCommonNameTableRow.ValCommonNameID, NewRow))
                            {
                                // Igonre the new row now return the valid row
                                NewRow = (TaxonCommonNameTableRow)TaxonCommonNameTable.Rows.Find(exTaxonCommonNameTableRow.ValCommonNameID);
                                CopyRowValues(exTaxonCommonNameTableRow, NewRow);
                            }
                            else
                            {
                                // The error is tied to the CommonNameID column, although the
                                // message is Ex_TAXONINV.
                                exTaxonCommonNameTableRow.ValExItemStatus = MarkRowError(exTaxonCommonNameTableRow, data.ExTaxonCommonNameTable.ColCommonNameID, Field.ToString(exTaxonCommonNameTableRow.ValExSourceRow), Resources.Ex_TAXONINV, errors);
                            }
                        }
                        else
                        {
                            // Unknown operation kind
                            exTaxonCommonNameTableRow.ValExItemStatus = MarkRowError(exTaxonCommonNameTableRow, data.ExTaxonCommonNameTable.ColExUpdKind, Field.ToString(exTaxonCommonNameTableRow.ValExSourceRow), Resources.Ex_KINDERR, errors);
                        }
                    }
                }
            }

            // Return false and stop processing if there are errors
            if (data.ExTaxonCommonNameTable.HasErrors)
            {
                // Nothing is saved when any staged common name row carries an error.
                return false;
            }

            // Replace TaxonIds for any created taxons
            if (state.TaxonIds != null)
            {
                // Taxon keys are rewritten on every queued common name row that is not Deleted.
                // Keys missing from TaxonIds are kept.
                foreach (TaxonCommonNameTableRow TaxonCommonNameTableRow in TaxonCommonNameTable)
                {
                    if (TaxonCommonNameTableRow.RowState != DataRowState.Deleted && TaxonCommonNameTableRow.RowState != DataRowState.Detached)
                    {
                        if (state.TaxonIds.Contains(TaxonCommonNameTableRow.ValTaxonID))
                        {
                            TaxonCommonNameTableRow.ValTaxonID = state.TaxonIds[TaxonCommonNameTableRow.ValTaxonID];
                        }
                    }
                }
            }

            // Save
            if (TaxonCommonNameTable.Count > 0)
            {
                // Keyed by the batch CommonNameID values before the save, so the status pass below
                // can look up each staged row by its own key.
                state.TaxonCommonNameIds = IdMappings.BuildColumnDictionary(TaxonCommonNameTable, TaxonCommonNameTable.ColCommonNameID);

                // Import data
                bool Saved = false;
                try
                {
                    // Unlike ImportTaxonNames, the common name table is passed together with the
                    // dataset.
                    Saved = TaxonRules.StoreData(TaxonDs, TaxonDs.TaxonCommonNameTable);

                    // This must run after StoreData, because it reads the CommonNameID values left
                    // by the save.
                    IdMappings.FillColumnValues(state.TaxonCommonNameIds, TaxonCommonNameTable, TaxonCommonNameTable.ColCommonNameID);

                    foreach (ExTaxonCommonNameTableRow ExImportRow in data.ExTaxonCommonNameTable)
                    {
                        // Filter by Status
                        if (ShouldProcessRow(ExImportRow.ValExItemStatus, ExImportRow.ValExUpdKind, importItem))
                        {
                            // Filter by Error Id
                            if (!importItem || ExImportRow.ValExItemID.Equals(itemRow.ValExItemID))
                            {
                                // Each staged row gets a status from the save result and its
                                // stored common name key.
                                ExImportRow.ValExItemStatus = ResolveItemStatus(Saved, state.TaxonCommonNameIds[ExImportRow.ValCommonNameID], TaxonCommonNameTable, Field.ToString(ExImportRow.ValExSourceRow), errors);
                            }
                        }
                    }
                }
                catch
                {
                    // Only a single-item run marks a staged row as Error before rethrowing.
                    if (importItem)
                    {
                        ExTaxonCommonNameTableRow OldExTaxonCommonNameTableRow = data.ExTaxonCommonNameTable.FindByExItemID(Convert.ToInt32(itemRow.ValExItemID));
                        if (OldExTaxonCommonNameTableRow != null)
                        {
                            OldExTaxonCommonNameTableRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }

                    // The bare throw keeps the original exception.
                    throw;
                }

                // Stop processing if no rows saved
                if (Saved == false)
                {
                    // Statuses were already resolved with the failed result.
                    return Saved;
                }
            }
            // True for a successful save or for an empty batch.
            return true;
        }

        /// <summary>
        /// Imports parentage rows, which are keyed by taxon key. The taxon check only confirms the
        /// taxon exists, with no SeekDataDirect call. Besides add and update, a Delete kind removes
        /// an existing parentage row. Queued keys are rewritten through state.TaxonIds, so
        /// TaxonParentageIds ends up keyed by translated taxon keys, and the status pass translates
        /// the staged key the same way before indexing it.
        /// </summary>
        internal bool ImportTaxonParentages(ExJobDataSet data, ExTaxonParentageTableRow itemRow, IdMappings state, NameValueCollection errors)
        {
            TaxonDataSetRules TaxonRules = new TaxonDataSetRules(DbSettings, LookupDataSet);
            TaxonDataSet TaxonDs = new TaxonDataSet();
            TaxonTable TaxonTable = TaxonDs.TaxonTable;
            TaxonParentageTable TaxonParentageTable = TaxonDs.TaxonParentageTable;

            bool importItem = itemRow != null;

            foreach (ExTaxonParentageTableRow exTaxonParentageTableRow in data.ExTaxonParentageTable)
            {
                // Filter by Status
                if (ShouldProcessRow(exTaxonParentageTableRow.ValExItemStatus, exTaxonParentageTableRow.ValExUpdKind, importItem))
                {
                    // Filter by Error Id
                    if (!importItem || exTaxonParentageTableRow.ValExItemID.Equals(itemRow.ValExItemID))
                    {
                        // The staged taxon key is first searched in the local TaxonTable, so
                        // repeated rows for a taxon found there skip the database check.
                        TaxonTableRow TaxonTableRow = (TaxonTableRow)TaxonTable.Rows.Find(exTaxonParentageTableRow.ValTaxonID);
                        if (TaxonTableRow == null)
                        {
                            TaxonTableRow = TaxonTable.NewRow();
                            object TaxonID = exTaxonParentageTableRow.ValTaxonID;

                            // A key created earlier in the job is replaced by its stored key
                            // before the check. For example, 7 becomes 1042.
                            if (state.TaxonIds != null && state.TaxonIds.Contains(TaxonID))
                            {
                                TaxonID = state.TaxonIds[TaxonID];
                            }

                            // This is only an existence check. The loaded taxon row is not used
                            // further, and a failure marks the row but still lets it reach the
                            // branches below.
                            if (DataTableRules.LookupData(DbSettings, TaxonTable, TaxonID, TaxonTableRow) == false)
                            {
                                exTaxonParentageTableRow.ValExItemStatus = MarkRowError(exTaxonParentageTableRow, data.ExTaxonParentageTable.ColTaxonID, Field.ToString(exTaxonParentageTableRow.ValExSourceRow), Resources.Ex_TAXONINV, errors);
                            }
                        }

                        // Add copies the staged values, and the batch taxon key is rewritten after
                        // the loop.
                        if (exTaxonParentageTableRow.ValExUpdKind.Equals((int)ExUpdKindType.Add))
                        {
                            TaxonParentageTableRow NewRow = TaxonParentageTable.NewRow();
                            CopyRowValues(exTaxonParentageTableRow, NewRow);

                            TaxonParentageTable.AddRow(NewRow);
                        }
                        else if (exTaxonParentageTableRow.ValExUpdKind.Equals((int)ExUpdKindType.Update))
                        {
                            TaxonParentageTableRow NewRow = TaxonParentageTable.NewRow();

                            // Update looks up the existing parentage by the staged ValTaxonID as
                            // given, because the parentage key is the taxon key.
                            if (DataTableRules.LookupData(DbSettings, TaxonParentageTable, exTaxonParentageTableRow.ValTaxonID, NewRow))
                            {
                                // Igonre the new row now return the valid row
                                NewRow = (TaxonParentageTableRow)TaxonParentageTable.Rows.Find(exTaxonParentageTableRow.ValTaxonID);
                                CopyRowValues(exTaxonParentageTableRow, NewRow);
                            }
                            else
                            {
                                // The error is tied to the TaxonID column, which is both the
                                // parentage key and the taxon reference.
                                exTaxonParentageTableRow.ValExItemStatus = MarkRowError(exTaxonParentageTableRow, data.ExTaxonParentageTable.ColTaxonID, Field.ToString(exTaxonParentageTableRow.ValExSourceRow), Resources.Ex_TAXONINV, errors);
                            }
                        }
                        else if (exTaxonParentageTableRow.ValExUpdKind.Equals((int)ExUpdKindType.Delete))
                        {
                            // Delete passes no target row to LookupData. On success, the parentage
                            // row is found in the table by the same key and flagged for removal,
                            // and the save applies the removal.
                            if (DataTableRules.LookupData(DbSettings, TaxonParentageTable, exTaxonParentageTableRow.ValTaxonID, null))
                            {
                                TaxonParentageTable.Rows.Find(exTaxonParentageTableRow.ValTaxonID).Delete();
                            }
                            else
                            {
                                // A delete for a parentage that cannot be found is marked like a
                                // failed update.
                                exTaxonParentageTableRow.ValExItemStatus = MarkRowError(exTaxonParentageTableRow, data.ExTaxonParentageTable.ColTaxonID, Field.ToString(exTaxonParentageTableRow.ValExSourceRow), Resources.Ex_TAXONINV, errors);
                            }
                        }
                        else
                        {
                            // Unknown operation kind
                            exTaxonParentageTableRow.ValExItemStatus = MarkRowError(exTaxonParentageTableRow, data.ExTaxonParentageTable.ColExUpdKind, Field.ToString(exTaxonParentageTableRow.ValExSourceRow), Resources.Ex_KINDERR, errors);
                        }
                    }
                }
            }

            // Return false and stop processing if there are errors
            if (data.ExTaxonParentageTable.HasErrors)
            {
                // Nothing is saved, not even deletes, when any staged parentage row has errors.
                return false;
            }

            // Replace TaxonIds for any created taxons
            if (state.TaxonIds != null)
            {
                // Rows flagged by the Delete branch are in the Deleted state and are skipped, so
                // only live rows get the translated taxon key.
                foreach (TaxonParentageTableRow TaxonParentageTableRow in TaxonParentageTable)
                {
                    if (TaxonParentageTableRow.RowState != DataRowState.Deleted && TaxonParentageTableRow.RowState != DataRowState.Detached)
                    {
                        if (state.TaxonIds.Contains(TaxonParentageTableRow.ValTaxonID))
                        {
                            TaxonParentageTableRow.ValTaxonID = state.TaxonIds[TaxonParentageTableRow.ValTaxonID];
                        }
                    }
                }
            }

            // Save
            if (TaxonParentageTable.Count > 0)
            {
                // The dictionary is built after the rewrite, so its keys are already stored taxon
                // keys where a translation existed, such as 1042 rather than 7.
                state.TaxonParentageIds = IdMappings.BuildColumnDictionary(TaxonParentageTable, TaxonParentageTable.ColTaxonID);

                // Import data
                bool Saved = false;
                try
                {
                    // The parentage table is passed with the dataset, so this save also covers the
                    // rows deleted above.
                    Saved = TaxonRules.StoreData(TaxonDs, TaxonDs.TaxonParentageTable);

                    // This fills in the stored parentage keys for the translated keys recorded
                    // before the save.
                    IdMappings.FillColumnValues(state.TaxonParentageIds, TaxonParentageTable, TaxonParentageTable.ColTaxonID);

                    foreach (ExTaxonParentageTableRow ExImportRow in data.ExTaxonParentageTable)
                    {
                        // Filter by Status
                        if (ShouldProcessRow(ExImportRow.ValExItemStatus, ExImportRow.ValExUpdKind, importItem))
                        {
                            // Filter by Error Id
                            if (!importItem || ExImportRow.ValExItemID.Equals(itemRow.ValExItemID))
                            {
                                // Indexed by the taxon key the link was saved under, so the key of a
                                // taxon created earlier in this job is translated as above.
                                object TaxonID = ExImportRow.ValTaxonID;
                                if (state.TaxonIds != null && state.TaxonIds.Contains(TaxonID))
                                {
                                    TaxonID = state.TaxonIds[TaxonID];
                                }
                                // The translated key matches how TaxonParentageIds was keyed, so
                                // each staged row, including a delete, is looked up under the key
                                // its parentage was saved with.
                                ExImportRow.ValExItemStatus = ResolveItemStatus(Saved, state.TaxonParentageIds[TaxonID], TaxonParentageTable, Field.ToString(ExImportRow.ValExSourceRow), errors);
                            }
                        }
                    }
                }
                catch
                {
                    // Only a single-item run marks its staged row as Error.
                    if (importItem)
                    {
                        ExTaxonParentageTableRow OldExTaxonParentageTableRow = data.ExTaxonParentageTable.FindByExItemID(Convert.ToInt32(itemRow.ValExItemID));
                        if (OldExTaxonParentageTableRow != null)
                        {
                            OldExTaxonParentageTableRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }

                    // The bare throw keeps the original exception.
                    throw;
                }

                // Stop processing if no rows saved
                if (Saved == false)
                {
                    // A failed save returns false after statuses have been set.
                    return Saved;
                }
            }
            // True after a successful save or when nothing was queued.
            return true;
        }

        /// <summary>
        /// Imports taxon themes, following the same steps as ImportTaxonCommonNames. On success,
        /// TaxonThemeIds maps batch theme keys to stored keys.
        /// </summary>
        internal bool ImportTaxonThemes(ExJobDataSet data, ExTaxonThemeTableRow itemRow, IdMappings state, NameValueCollection errors)
        {
            // The rules object and dataset are created for this call only.
            TaxonDataSetRules TaxonRules = new TaxonDataSetRules(DbSettings, LookupDataSet);
            TaxonDataSet TaxonDs = new TaxonDataSet();
            TaxonTable TaxonTable = TaxonDs.TaxonTable;
            TaxonThemeTable TaxonThemeTable = TaxonDs.TaxonThemeTable;

            bool importItem = itemRow != null;

            foreach (ExTaxonThemeTableRow exTaxonThemeTableRow in data.ExTaxonThemeTable)
            {
                // Filter by Status
                if (ShouldProcessRow(exTaxonThemeTableRow.ValExItemStatus, exTaxonThemeTableRow.ValExUpdKind, importItem))
                {
                    // Filter by Error Id
                    if (!importItem || exTaxonThemeTableRow.ValExItemID.Equals(itemRow.ValExItemID))
                    {
                        // A taxon already in the local table skips both the lookup and the
                        // SeekDataDirect call for this theme row.
                        TaxonTableRow TaxonTableRow = (TaxonTableRow)TaxonTable.Rows.Find(exTaxonThemeTableRow.ValTaxonID);
                        if (TaxonTableRow == null)
                        {
                            TaxonTableRow = TaxonTable.NewRow();
                            object TaxonID = exTaxonThemeTableRow.ValTaxonID;

                            // The batch taxon key is replaced by its stored key when TaxonIds has
                            // an entry for it.
                            if (state.TaxonIds != null && state.TaxonIds.Contains(TaxonID))
                            {
                                TaxonID = state.TaxonIds[TaxonID];
                            }

                            if (DataTableRules.LookupData(DbSettings, TaxonTable, TaxonID, TaxonTableRow))
                            {
                                TaxonTableRow = (TaxonTableRow)TaxonTable.Rows.Find(TaxonID);

                                // The probe row carries the found taxon's key into SeekDataDirect
                                // for the theme table.
                                TaxonThemeTableRow TaxonThemeRowDup = TaxonThemeTable.NewRow();
                                TaxonThemeRowDup.ValTaxonID = TaxonTableRow.ValTaxonID;
                                SeekDataDirect(DbSettings, TaxonThemeTable, TaxonThemeRowDup, null);
                            }
                            else
                            {
                                // The theme row is still queued below, and the HasErrors check
                                // after the loop stops the save.
                                exTaxonThemeTableRow.ValExItemStatus = MarkRowError(exTaxonThemeTableRow, data.ExTaxonThemeTable.ColTaxonID, Field.ToString(exTaxonThemeTableRow.ValExSourceRow), Resources.Ex_TAXONINV, errors);
                            }
                        }

                        if (exTaxonThemeTableRow.ValExUpdKind.Equals((int)ExUpdKindType.Add))
                        {
                            TaxonThemeTableRow NewRow = TaxonThemeTable.NewRow();
                            CopyRowValues(exTaxonThemeTableRow, NewRow);

                            TaxonThemeTable.AddRow(NewRow);
                        }
                        else if (exTaxonThemeTableRow.ValExUpdKind.Equals((int)ExUpdKindType.Update))
                        {
                            TaxonThemeTableRow NewRow = TaxonThemeTable.NewRow();

                            // Update resolves the existing theme by ValThemeID and copies the
                            // staged values onto the row found in the table.
                            if (DataTableRules.LookupData(DbSettings, TaxonThemeTable, exTaxonThemeTableRow.ValThemeID, NewRow))
                            {
                                // Igonre the new row now return the valid row
                                NewRow = (TaxonThemeTableRow)TaxonThemeTable.Rows.Find(exTaxonThemeTableRow.ValThemeID);
                                CopyRowValues(exTaxonThemeTableRow, NewRow);
                            }
                            else
                            {
                                // The error is tied to the ThemeID column with the Ex_TAXONINV
                                // message.
                                exTaxonThemeTableRow.ValExItemStatus = MarkRowError(exTaxonThemeTableRow, data.ExTaxonThemeTable.ColThemeID, Field.ToString(exTaxonThemeTableRow.ValExSourceRow), Resources.Ex_TAXONINV, errors);
                            }
                        }
                        else
                        {
                            // Unknown operation kind
                            exTaxonThemeTableRow.ValExItemStatus = MarkRowError(exTaxonThemeTableRow, data.ExTaxonThemeTable.ColExUpdKind, Field.ToString(exTaxonThemeTableRow.ValExSourceRow), Resources.Ex_KINDERR, errors);
                        }
                    }
                }
            }

            // Return false and stop processing if there are errors
            if (data.ExTaxonThemeTable.HasErrors)
            {
                // No theme row is saved when any staged theme row has errors.
                return false;
            }

            // Replace TaxonIds for any created taxons
            if (state.TaxonIds != null)
            {
                // Taxon keys on live queued theme rows are rewritten, and keys without a mapping
                // are kept.
                foreach (TaxonThemeTableRow TaxonThemeTableRow in TaxonThemeTable)
                {
                    if (TaxonThemeTableRow.RowState != DataRowState.Deleted && TaxonThemeTableRow.RowState != DataRowState.Detached)
                    {
                        if (state.TaxonIds.Contains(TaxonThemeTableRow.ValTaxonID))
                        {
                            TaxonThemeTableRow.ValTaxonID = state.TaxonIds[TaxonThemeTableRow.ValTaxonID];
                        }
                    }
                }
            }

            // Save
            if (TaxonThemeTable.Count > 0)
            {
                // Keyed by batch ThemeID values before the save. The status pass indexes it with
                // the same staged key.
                state.TaxonThemeIds = IdMappings.BuildColumnDictionary(TaxonThemeTable, TaxonThemeTable.ColThemeID);

                // Import data
                bool Saved = false;
                try
                {
                    // The theme table is passed with the dataset, as in the common name import.
                    Saved = TaxonRules.StoreData(TaxonDs, TaxonDs.TaxonThemeTable);

                    // This reads the ThemeID values left by the save, so it must come after
                    // StoreData.
                    IdMappings.FillColumnValues(state.TaxonThemeIds, TaxonThemeTable, TaxonThemeTable.ColThemeID);

                    foreach (ExTaxonThemeTableRow ExImportRow in data.ExTaxonThemeTable)
                    {
                        // Filter by Status
                        if (ShouldProcessRow(ExImportRow.ValExItemStatus, ExImportRow.ValExUpdKind, importItem))
                        {
                            // Filter by Error Id
                            if (!importItem || ExImportRow.ValExItemID.Equals(itemRow.ValExItemID))
                            {
                                // Each staged theme row gets a status from the save result and its
                                // stored theme key.
                                ExImportRow.ValExItemStatus = ResolveItemStatus(Saved, state.TaxonThemeIds[ExImportRow.ValThemeID], TaxonThemeTable, Field.ToString(ExImportRow.ValExSourceRow), errors);
                            }
                        }
                    }
                }
                catch
                {
                    // Only a single-item run marks its staged row as Error before rethrowing.
                    if (importItem)
                    {
                        ExTaxonThemeTableRow OldExTaxonThemeTableRow = data.ExTaxonThemeTable.FindByExItemID(Convert.ToInt32(itemRow.ValExItemID));
                        if (OldExTaxonThemeTableRow != null)
                        {
                            OldExTaxonThemeTableRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }

                    // The bare throw keeps the original exception.
                    throw;
                }

                // Stop processing if no rows saved
                if (Saved == false)
                {
                    // Statuses were already set from the failed result.
                    return Saved;
                }
            }
            // True after a successful save or when no theme rows were queued.
            return true;
        }
        #endregion
    }
}
