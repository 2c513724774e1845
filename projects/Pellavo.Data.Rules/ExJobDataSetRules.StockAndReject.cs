/*
 * Writes imported stock localities and stock items from the exchange tables into the stock tables,
 * marks pending import rows as rejected, and reports per-row errors. Each save method first copies
 * eligible import rows into a fresh target table (new rows for Add, looked-up rows for Update) and
 * returns false if any import row carries an error. Otherwise it stores the table and writes an
 * Accepted, None or Error status back onto each processed import row. The IdMappings object is
 * shared state: SaveStockLocalities records locality ids that SaveStockItems then uses to rewrite
 * item foreign keys, so localities must be saved first. A non-null item row limits a save or
 * reject to rows with that row's ExItemID, while null means the whole table. Errors collect in a
 * NameValueCollection keyed by the padded source row number.
 */
namespace Pellavo.Data.Rules
{
	using System;
	using System.Collections.Specialized;
	using System.Data;
	using System.Data.SqlClient;

	using Pellavo.Data.Common;
	using Pellavo.Data.Rules;
	using Caltevan.Data.Rules;

	/// <remarks>												
	/// Methods to handle import of exchange data				
	///	</remarks>

	public partial class ExJobDataSetRules : DataSetRules
	{
		// *********************************************************************************
		//
		// Private methods
		//
		// *********************************************************************************

		// Bulk update of locality
		internal bool SaveStockLocalities(ExJobDataSet data, ExStockLocalityTableRow itemRow, IdMappings state, NameValueCollection errors)
		{
			// The target table starts empty, so it only ever holds rows queued by the loop below,
			// and stb.Count > 0 later means there is something to store.
			StockLocalityTable stb = new StoreLocalityDataSet().StockLocalityTable;
			StoreLocalityDataSetRules ssr = new StoreLocalityDataSetRules(base.DbSettings, base.LookupDataSet);
			StockLocalityTableRow srow, destrow;
			ExStockLocalityTableRow sorow;
			bool just1item;

			// A non-null itemRow switches to single-item mode. Rows are then filtered by its
			// ExItemID, and ShouldProcessRow also accepts rows that were marked Rejected earlier.
			just1item = (itemRow != null);

            // Go through ExStockLocalityTable for preliminary setting of errors and transferring rows to relevant table
			foreach (ExStockLocalityTableRow iRow in data.ExStockLocalityTable)
			{
				// Check only specific row or rows with relevant StatusFl - in case of single items import skip other rows
				if (ShouldProcessRow(iRow.ValExItemStatus, iRow.ValExUpdKind, just1item))
				{
					// If itemRow <> null check only rows related to main customer
					// If itemRow = null check all rows in file
					if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
					{
						// Add rows become new StockLocalityTable rows filled by CopyRowValues,
						// which copies each column whose name exists in both tables. Update rows
						// must match an existing locality. Any other kind is flagged with
						// Ex_KINDERR through MarkRowError, which also sets the row error that
						// HasErrors sees after the loop.
						if (iRow.ValExUpdKind.Equals((int)ExUpdKindType.Add))	// New row
						{
							destrow = stb.NewRow();
							CopyRowValues(iRow, destrow);
							stb.AddRow(destrow);
						}
						else if (iRow.ValExUpdKind.Equals((int)ExUpdKindType.Update))	// Update
						{
							// srow is only a scratch row handed to LookupData. On success the row
							// is taken from stb by its LocID primary key and overwritten with the
							// import values. On failure the import row is flagged with
							// Ex_LOCALITYINV.
							srow = stb.NewRow();
							if (DataTableRules.LookupData(base.DbSettings, stb, iRow.ValLocID, srow))
							{
								// There is already a row with specified Id
								srow = (StockLocalityTableRow)stb.Rows.Find(iRow.ValLocID);
								// Add the external fields from the object
								CopyRowValues(iRow, srow);
							}
							else
							{
								// Invalid update - no existing object to update
								iRow.ValExItemStatus = MarkRowError(iRow, data.ExStockLocalityTable.ColLocID, Field.ToString(iRow.ValExSourceRow), Resources.Ex_LOCALITYINV, errors);
							}
						}
						else	// Invalid Kind
						{
							// Invalid update - Kind not specified
							iRow.ValExItemStatus = MarkRowError(iRow, data.ExStockLocalityTable.ColExUpdKind, Field.ToString(iRow.ValExSourceRow), Resources.Ex_KINDERR, errors);
						}
					}
				}
			}

			// Check if there are errors
			if (data.ExStockLocalityTable.HasErrors)
				return false;

            // Update database if there's something to update
			if (stb.Count > 0)
			{
				// The LocID values are captured before storing, and FillColumnValues updates them
				// after StoreData. Later lookups index this mapping by the import row's LocID and
				// use the result as stb's key. It is replaced only when there is something to
				// store, so with an empty stb the previous value stays.
				state.StockLocalityIds = IdMappings.BuildColumnDictionary(stb, stb.ColLocID);
				// Stays false if StoreData throws, but the catch rethrows, so the value is only
				// read after a completed store.
				bool result = false;
				try
				{
                    // StoreData receives the owning DataSet and the table. Its boolean decides
                    // whether ResolveItemStatus returns Accepted outright or inspects each stored
                    // row for errors.
                    result = ssr.StoreData(stb.DataSet, stb);
                    // Must run after StoreData and before the status loop, because
                    // ResolveItemStatus finds rows in stb through the mapped key.
                    IdMappings.FillColumnValues(state.StockLocalityIds, stb, stb.ColLocID);
					// This second pass uses the same filter as the first, so it revisits the rows
					// that were queued. Rows that failed validation never reach it, because the
					// HasErrors check has already returned false.
					foreach (ExStockLocalityTableRow iRow in data.ExStockLocalityTable)
					{
						if (ShouldProcessRow(iRow.ValExItemStatus, iRow.ValExUpdKind, just1item))
						{
							// If itemRow is supplied - check only specified customer
							// If itemRow is null - take the whole table
							if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
							{
								// Example: StoreData returns false and the mapped key finds a stb
								// row with no errors, so the status becomes None and the row stays
								// pending for RejectStockLocalities. If that row has errors, they
								// go into errors and the status is Error.
								iRow.ValExItemStatus = ResolveItemStatus(result, state.StockLocalityIds[iRow.ValLocID], stb, Field.ToString(iRow.ValExSourceRow), errors);
							}
						}
					}
                }
                catch
                {
                    // In single-item mode the item's import row is marked Error before the
                    // exception propagates. Error is never accepted by ShouldProcessRow, so later
                    // passes skip that row.
                    if (just1item)
                    {
                        // FindByExItemID takes an Int32, hence the Convert of the boxed id. A null
                        // result leaves nothing to mark.
                        sorow = data.ExStockLocalityTable.FindByExItemID(Convert.ToInt32(itemRow.ValExItemID));
                        if (sorow != null)
                        {
                            sorow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    // throw; rethrows the original exception with its stack trace, so the caller
                    // sees the storage failure rather than a false return.
                    throw;
                }

                // A store that returned false has already set per-row statuses above. The false
                // tells the caller the batch was not accepted.
                if (!result)
					return result;
            }
            // Also true when nothing was eligible, because an empty stb skips storing entirely.
            return true;
        }

		// Bulk update of stock
		internal bool SaveStockItems(ExJobDataSet data, ExStockItemTableRow itemRow, IdMappings state, NameValueCollection errors)
		{
			// Follows the same two-pass scheme as SaveStockLocalities, for stock items keyed by
			// StockID. The difference is that TaxonID and LocID foreign keys are rewritten through
			// the id mappings before storing.
			StockItemTable stb = new StoreStockDataSet().StockItemTable;
			StoreStockDataSetRules ssr = new StoreStockDataSetRules(base.DbSettings, base.LookupDataSet);
			StockItemTableRow srow, destrow;
			ExStockItemTableRow sorow;
			bool just1item;

			// As for localities, a non-null itemRow restricts work to that ExItemID and lets
			// previously Rejected rows be processed again.
			just1item = (itemRow != null);

            // Go through ExStockItemTable for preliminary setting of errors and transferring rows to relevant table
			foreach (ExStockItemTableRow iRow in data.ExStockItemTable)
			{
				// Check only specific row or rows with correct StatusFl - in case of single items import skip other rows
				if (ShouldProcessRow(iRow.ValExItemStatus, iRow.ValExUpdKind, just1item))
				{
					// If itemRow <> null check only rows related to main customer
					// If itemRow = null check all rows in file
					if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
					{
						// Same Add/Update/other split as for localities. A failed Update lookup is
						// flagged with Ex_STOCKITEMINV against the StockID column.
						if (iRow.ValExUpdKind.Equals((int)ExUpdKindType.Add))	// New row
						{
							destrow = stb.NewRow();
							CopyRowValues(iRow, destrow);
							stb.AddRow(destrow);
						}
						else if (iRow.ValExUpdKind.Equals((int)ExUpdKindType.Update))	// Update
						{
							// On a successful lookup the existing item is found in stb by StockID
							// and overwritten column by column from the import row.
							srow = stb.NewRow();
							if (DataTableRules.LookupData(base.DbSettings, stb, iRow.ValStockID, srow))
							{
								// There is already a row with specified Id
								srow = (StockItemTableRow)stb.Rows.Find(iRow.ValStockID);
								// Add the external fields from the object
								CopyRowValues(iRow, srow);
							}
							else
							{
								// Invalid update - no existing object to update
								iRow.ValExItemStatus = MarkRowError(iRow, data.ExStockItemTable.ColStockID, Field.ToString(iRow.ValExSourceRow), Resources.Ex_STOCKITEMINV, errors);
							}
						}
						else	// Invalid Kind
						{
							// Invalid update - Kind not specified
							iRow.ValExItemStatus = MarkRowError(iRow, data.ExStockItemTable.ColExUpdKind, Field.ToString(iRow.ValExSourceRow), Resources.Ex_KINDERR, errors);
						}
					}
				}
			}

			// Check if there are errors
			if (data.ExStockItemTable.HasErrors)
				return false;

			// Modify FK if new keys are assigned to referred objects
			if (state.TaxonIds != null)
			{
				// Example: a queued item with TaxonID 5, where TaxonIds maps 5 to 1042, is stored
				// with TaxonID 1042. Ids absent from the mapping are kept as they are. The mapping
				// is read from state as set before this call.
				foreach (StockItemTableRow irow in stb)
				{
					// Reading a column of a Deleted row with the default version throws
					// DeletedRowInaccessibleException, so such rows, and Detached ones, are
					// skipped.
					if ((irow.RowState != DataRowState.Deleted) && (irow.RowState != DataRowState.Detached))
					{
						if (state.TaxonIds.Contains(irow.ValTaxonID))
							irow.ValTaxonID = state.TaxonIds[irow.ValTaxonID];
					}
				}
			}
			// Same remap for LocID. It relies on StockLocalityIds from SaveStockLocalities, so
			// stock items must be saved after stock localities. If that snapshot is null, the ids
			// are stored unchanged.
			if (state.StockLocalityIds != null)
			{
				// Runs after the taxon rewrite. The two loops change different columns, so neither
				// depends on the other's result.
				foreach (StockItemTableRow irow in stb)
				{
					if ((irow.RowState != DataRowState.Deleted) && (irow.RowState != DataRowState.Detached))
					{
						if (state.StockLocalityIds.Contains(irow.ValLocID))
							irow.ValLocID = state.StockLocalityIds[irow.ValLocID];
					}
				}
			}

            // Update database if there's something to update
			if (stb.Count > 0)
			{
				// Built after the foreign-key rewrite and keyed on StockID only. FillColumnValues
				// then brings it up to the post-store values that the status loop uses as stb
				// keys.
				state.StockItemIds = IdMappings.BuildColumnDictionary(stb, stb.ColStockID);

				bool result = false;
                try
                {
                    // The same result rule as for localities: true makes every processed row
                    // Accepted, while false sends each row through its own error check.
                    result = ssr.StoreData(stb.DataSet, stb);
                    IdMappings.FillColumnValues(state.StockItemIds, stb, stb.ColStockID);
					foreach (ExStockItemTableRow iRow in data.ExStockItemTable)
					{
						if (ShouldProcessRow(iRow.ValExItemStatus, iRow.ValExUpdKind, just1item))
						{
							// If itemRow is supplied - check only specified customer
							// If itemRow is null - take the whole table
							if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
							{
								// Status is resolved as for localities. StockNo is then copied
								// back from the stored row so that error reports show the stored
								// number; a missing row yields DBNull.Value.
								iRow.ValExItemStatus = ResolveItemStatus(result, state.StockItemIds[iRow.ValStockID], stb, Field.ToString(iRow.ValExSourceRow), errors);
								// Update key field used in error reporting
								iRow.ValStockNo = LookupColumnValue(state.StockItemIds[iRow.ValStockID], stb, stb.ColStockNo.ColumnName);
							}
						}
					}
				}
				catch
				{
					// Only single-item mode marks a row on failure. In batch mode the exception
					// propagates and the statuses stay as they were.
					if (just1item)
					{
						sorow = data.ExStockItemTable.FindByExItemID(Convert.ToInt32(itemRow.ValExItemID));
						if (sorow != null)
						{
							sorow.ValExItemStatus = ExItemStatusType.Error;
						}
					}
					// Rethrown unchanged, so no false return is produced for a storage exception.
					throw;
				}

				// false here comes from a completed store whose rows already carry None or Error
				// statuses.
				if (!result)
					return result;
			}
			// True when storing succeeded or when no row was queued.
			return true;
        }

        // *********************************************************************************
        //
        // Rejection of pending rows
        // If itemRow <> null only rows related to main customer are rejected
        // If itemRow = null all pending rows in the table are rejected
        //
        // *********************************************************************************

        internal void RejectTaxGroups(ExJobDataSet data, ExTaxGroupTableRow itemRow)
        {
            // A null itemRow rejects every pending row in the table. Otherwise only rows whose
            // ExItemID equals the customer's are rejected.
            bool just1item = (itemRow != null);
            // Two filters in turn: IsPendingRejection keeps rows whose kind is not None and whose
            // status is None, and the ExItemID test then narrows them to the given item.
            foreach (ExTaxGroupTableRow iRow in data.ExTaxGroupTable)
            {
                // Accepted, Error and already Rejected rows keep their status, so calling this a
                // second time changes nothing.
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        /// <summary>
        /// Example: with itemRow's ExItemID 7, a row (7, None, Add) becomes Rejected. A row (8,
        /// None, Add) is left alone because its id differs, and (7, Accepted, Update) is left alone
        /// because it is not pending.
        /// </summary>
        internal void RejectTaxons(ExJobDataSet data, ExTaxonTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExTaxonTableRow iRow in data.ExTaxonTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        /// <summary>
        /// With itemRow null, every row whose status is None and whose kind is not None becomes
        /// Rejected, whatever its ExItemID.
        /// </summary>
        internal void RejectTaxonNames(ExJobDataSet data, ExTaxonNameTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExTaxonNameTableRow iRow in data.ExTaxonNameTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        /// <summary>
        /// A Rejected row is skipped by ShouldProcessRow in batch mode but taken again in
        /// single-item mode. Rejecting therefore leaves a row available for a later single-item
        /// import.
        /// </summary>
        internal void RejectTaxonCommonNames(ExJobDataSet data, ExTaxonCommonNameTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExTaxonCommonNameTableRow iRow in data.ExTaxonCommonNameTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        /// <summary>
        /// Only ExItemStatus is written; the row's values and any row or column errors are left
        /// untouched.
        /// </summary>
        internal void RejectTaxonParentages(ExJobDataSet data, ExTaxonParentageTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExTaxonParentageTableRow iRow in data.ExTaxonParentageTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        /// <summary>
        /// Rows with kind None are never rejected and keep status None.
        /// </summary>
        internal void RejectTaxonThemes(ExJobDataSet data, ExTaxonThemeTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExTaxonThemeTableRow iRow in data.ExTaxonThemeTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        /// <summary>
        /// Each row is decided on its own status, kind and ExItemID, so row order has no effect on
        /// the result.
        /// </summary>
        internal void RejectTaxonDocs(ExJobDataSet data, ExTaxonDocTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExTaxonDocTableRow iRow in data.ExTaxonDocTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        internal void RejectTaxonWebLinks(ExJobDataSet data, ExTaxonWebLinkTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExTaxonWebLinkTableRow iRow in data.ExTaxonWebLinkTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        /// <summary>
        /// Rows already marked Error by a save keep Error, because IsPendingRejection accepts only
        /// None.
        /// </summary>
        internal void RejectLocalities(ExJobDataSet data, ExLocalityTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExLocalityTableRow iRow in data.ExLocalityTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        internal void RejectPlots(ExJobDataSet data, ExPlotTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExPlotTableRow iRow in data.ExPlotTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        internal void RejectCollObjects(ExJobDataSet data, ExCollObjectTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExCollObjectTableRow iRow in data.ExCollObjectTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        internal void RejectCollItems(ExJobDataSet data, ExCollItemTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExCollItemTableRow iRow in data.ExCollItemTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        internal void RejectCollLocations(ExJobDataSet data, ExCollLocationTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExCollLocationTableRow iRow in data.ExCollLocationTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        /// <summary>
        /// Same filter as the other Reject methods; only the table iterated differs.
        /// </summary>
        internal void RejectImages(ExJobDataSet data, ExImageTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExImageTableRow iRow in data.ExImageTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        internal void RejectCollObjectParentages(ExJobDataSet data, ExCollObjectParentageTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExCollObjectParentageTableRow iRow in data.ExCollObjectParentageTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        internal void RejectCollObjectAttrs(ExJobDataSet data, ExCollObjectAttrTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExCollObjectAttrTableRow iRow in data.ExCollObjectAttrTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        internal void RejectCollItemAttrs(ExJobDataSet data, ExCollItemAttrTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExCollItemAttrTableRow iRow in data.ExCollItemAttrTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        internal void RejectTaxonAttrs(ExJobDataSet data, ExTaxonAttrTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExTaxonAttrTableRow iRow in data.ExTaxonAttrTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        internal void RejectCollEvents(ExJobDataSet data, ExCollEventTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExCollEventTableRow iRow in data.ExCollEventTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        internal void RejectCollEventEntries(ExJobDataSet data, ExCollEventEntryTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExCollEventEntryTableRow iRow in data.ExCollEventEntryTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        internal void RejectCollInsps(ExJobDataSet data, ExCollInspTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExCollInspTableRow iRow in data.ExCollInspTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        internal void RejectCollObs(ExJobDataSet data, ExCollObsTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExCollObsTableRow iRow in data.ExCollObsTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        internal void RejectPermits(ExJobDataSet data, ExPermitTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExPermitTableRow iRow in data.ExPermitTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        internal void RejectCollObjectPermits(ExJobDataSet data, ExCollObjectPermitTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExCollObjectPermitTableRow iRow in data.ExCollObjectPermitTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        internal void RejectPublications(ExJobDataSet data, ExPublicationTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExPublicationTableRow iRow in data.ExPublicationTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        internal void RejectTaxonPublications(ExJobDataSet data, ExTaxonPublTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExTaxonPublTableRow iRow in data.ExTaxonPublTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        internal void RejectCollObjectPublications(ExJobDataSet data, ExCollObjectPublTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExCollObjectPublTableRow iRow in data.ExCollObjectPublTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        internal void RejectCollObjectDocs(ExJobDataSet data, ExCollObjectDocTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExCollObjectDocTableRow iRow in data.ExCollObjectDocTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        internal void RejectCollObjectWebLinks(ExJobDataSet data, ExCollObjectWebLinkTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExCollObjectWebLinkTableRow iRow in data.ExCollObjectWebLinkTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        internal void RejectCollObjectExtRelations(ExJobDataSet data, ExCollObjectExtRelationTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExCollObjectExtRelationTableRow iRow in data.ExCollObjectExtRelationTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        internal void RejectDetHistories(ExJobDataSet data, ExDetHistoryTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExDetHistoryTableRow iRow in data.ExDetHistoryTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        internal void RejectExtContacts(ExJobDataSet data, ExExtContactTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExExtContactTableRow iRow in data.ExExtContactTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        /// <summary>
        /// Pending rows here include those ResolveItemStatus set back to None after a StoreData in
        /// SaveStockLocalities returned false.
        /// </summary>
        internal void RejectStockLocalities(ExJobDataSet data, ExStockLocalityTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExStockLocalityTableRow iRow in data.ExStockLocalityTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        /// <summary>
        /// Pending rows here include those ResolveItemStatus set back to None after a StoreData in
        /// SaveStockItems returned false.
        /// </summary>
        internal void RejectStockItems(ExJobDataSet data, ExStockItemTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExStockItemTableRow iRow in data.ExStockItemTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        internal void RejectIndividuals(ExJobDataSet data, ExIndividualTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExIndividualTableRow iRow in data.ExIndividualTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        /// <summary>
        /// Same pending-and-item filter applied to ExTeamTable rows.
        /// </summary>
        internal void RejectTeams(ExJobDataSet data, ExTeamTableRow itemRow)
        {
            bool just1item = (itemRow != null);
            foreach (ExTeamTableRow iRow in data.ExTeamTable)
            {
                if (IsPendingRejection(iRow.ValExItemStatus, iRow.ValExUpdKind))
                {
                    if (!just1item || iRow.ValExItemID.Equals(itemRow.ValExItemID))
                        iRow.ValExItemStatus = ExItemStatusType.Rejected;
                }
            }
        }

        // *********************************************************************************
        //
        // Private support methods
        // 
        // *********************************************************************************

        // Perform status check on an item
        private bool ShouldProcessRow(object item_status, object upd_kind, bool just1item)
        {
            // Check update kind - rows with invalid kind are not updated
            if (((int)upd_kind) == (int)ExUpdKindType.None)
            {
                // upd_kind and item_status are unboxed to int, so each must hold an int (or an
                // int-based enum); a DBNull value would throw InvalidCastException. Kind None
                // means no change was requested, so such rows are never processed in either mode.
                return false;
            }

            // Check update status - rows with these statuses are not updated
            // If it's an import to a single customer - only status NONE can be updated
            // The main reason for this is that if there are several files in the import directory
            // the import batch may fail with an error, and then it's better to stop alla files as the
            // import really failed with a programming error.
            ExItemStatusType itemstatus = (ExItemStatusType)((int)item_status);
            // Example: status Rejected with kind Update returns true in single-item mode and false
            // in batch mode. Accepted or Error returns false in both modes.
            if (just1item)
            {
                if ((itemstatus == ExItemStatusType.None) || (itemstatus == ExItemStatusType.Rejected))
                {
                    return true;
                }
            }
            // It is not an import to a single customer, status Rejected is not check either.
            // The reason for this is the batchfases
            else if (itemstatus == ExItemStatusType.None)
            {
                return true;
            }
            // Every status not accepted above falls through to false.
            return false;
        }

        // Perform Status check on an item
        private bool IsPendingRejection(object item_status, object upd_kind)
        {
            // Check update kind - rows with invalid kind are not updated
            if (((int)upd_kind) == (int)ExUpdKindType.None)
            {
                // Same kind rule as ShouldProcessRow: rows with kind None are never rejected.
                return false;
            }

            // Check specific rows
            // Only status none is ok for rejection
            if ((int)item_status == (int)ExItemStatusType.None)
            {
                // Only None qualifies, and there is no mode flag, so rows marked Rejected or Error
                // are never rejected again.
                return true;
            }

            return false;
        }

        // Check update results and add back status to row	
        private ExItemStatusType ResolveItemStatus(bool update_result, object key_value, DataTable update_table, string source_row, NameValueCollection messages)
        {
            // Validate update results
            // Attention! Update_table_value must be a column with unique contents

            ExItemStatusType pSubAcceptResult = ExItemStatusType.Error;
            // The default is Error. A successful store gives Accepted whatever the row's state,
            // and only a failed store looks at the row itself.
            if (!update_result)
            {
                // Rows.Find matches key_value against update_table's primary key and throws
                // MissingPrimaryKeyException if the table has none.
                DataRow errRow = update_table.Rows.Find(key_value);
                // A key that is not found leaves Error without adding any message.
                if (errRow != null)
                {
                    if (errRow.HasErrors)
                    {
                        // The row's column errors are added to messages and the status stays
                        // Error.
                        AddRowErrors(errRow, source_row, messages);
                    }
                    else
                    {
                        // A clean row in a failed store returns to None. It then counts as pending
                        // again for the Reject methods and for later save passes.
                        pSubAcceptResult = ExItemStatusType.None;
                    }
                }
            }
            else
            {
                pSubAcceptResult = ExItemStatusType.Accepted;
            }
            return pSubAcceptResult;
        }

        // Check update results and add back status to row
        private ExItemStatusType MarkRowError(DataRow rejectedRow, DataColumn errorColumn, string source_row, string message, NameValueCollection error_mess)
        {
            // Setting RowError makes the row's HasErrors, and so its table's HasErrors, true. The
            // save methods return false on that after their first pass.
            rejectedRow.RowError = message;
            // With a null column only RowError is set. AddRowErrors reports column by column, so
            // in that case it adds no message.
            if (errorColumn != null)
            {
                rejectedRow.SetColumnError(errorColumn, message);
            }
            AddRowErrors(rejectedRow, source_row, error_mess);
            // Always returns Error, so callers can assign the result straight to the row's
            // ExItemStatus.
            return ExItemStatusType.Error;
        }

        // Get value from an updated row
        private static object LookupColumnValue(object key_value, DataTable update_table, string return_col)
        {
            // Used after storing to read a column from the stored row through its primary key.
            DataRow pRow = update_table.Rows.Find(key_value);
            if (pRow != null)
            {
                return pRow[return_col];
            }
            // DBNull.Value rather than null, so the result can be assigned to a DataRow column as
            // an empty value.
            return DBNull.Value;
        }

        // Add error message
        private static void AddRowErrors(DataRow aRow, string errString, NameValueCollection messages)
        {
            // RowError alone produces no output; only the columns returned by GetColumnsInError
            // are reported.
            if (aRow.HasErrors)
            {
                DataColumn[] errorCols = aRow.GetColumnsInError();
                foreach (DataColumn errorCol in errorCols)
                {
                    // Adds one entry per erroneous column under the same key.
                    // NameValueCollection.Add appends rather than replaces, so GetValues on that
                    // key lists every message. PadLeft(5) right-aligns the key, so "12" becomes "
                    // 12", while longer keys are unchanged.
                    messages.Add(errString.PadLeft(5), Resources.Ex_UPDITEM + errorCol.ColumnName + Resources.Ex_UPDITEM2 + Field.ToString(aRow[errorCol]) + Resources.Ex_UPDITEM3 + aRow.GetColumnError(errorCol) + Resources.Ex_UPDITEM4);
                }
            }
        }

        // Copy data to a new row 
        internal static void CopyRowValues(DataRow source_row, DataRow new_row)
        {
            // A null on either side makes the copy a no-op, for example when a Rows.Find result is
            // passed in.
            if ((source_row == null) || (new_row == null))
                return;

            // BeginEdit and EndEdit group the column writes into one edit, holding back the row's
            // change events and constraint checks until EndEdit.
            new_row.BeginEdit();

            // Iterates the target's columns and matches them by name. Example: a source with
            // LocID, Name and ExItemStatus and a target with LocID, Name and Note copy LocID and
            // Name, while Note keeps its value.
            foreach (DataColumn col in new_row.Table.Columns)
            {
                if (source_row.Table.Columns.Contains(col.ColumnName))
                {
                    // Values are copied as they are, including DBNull, so an empty import field
                    // clears an existing value on Update.
                    new_row[col] = source_row[col.ColumnName];
                }
            }

            new_row.EndEdit();
        }

	}
}
