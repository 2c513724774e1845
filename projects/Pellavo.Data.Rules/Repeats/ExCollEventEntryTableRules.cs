/*
 * Validates the rows of an ExCollEventEntryTable and records problems as column errors instead of
 * throwing. The table overload raises SyncTable and then validates each row in order. Each row has
 * its old errors cleared and its pending edit ended, and it is skipped when deleted, detached or
 * unchanged. It then gets an ID and default statuses and has its update kind checked. Empty marks
 * are cleared, and the entry kind and value are validated through a temporary CollEventEntryTable
 * row. The place type is checked against the parent event and the location type table before the
 * base PostValidate runs.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Properties;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Caltevan.Data.Rules.Range;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// DataTableRules class for ExCollEventEntryTable.
	/// </summary>
	public class ExCollEventEntryTableRules : Caltevan.Data.Rules.DataTableRules
	{
		// Fields...
		private IdGen _idGen = new IdGen();

		// Events...
		public override event TableRulesSyncTableEventHandler SyncTable;
		public override event TableRulesSyncRowEventHandler SyncRow;

		//Methods...
		public override void FormatSeek(DataRow rwBase)
		{
		}

		public override void Validate(DbSettings dbSettings,  DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			// The cast throws if the table is not an ExCollEventEntryTable.
			ExCollEventEntryTable tblBase = (ExCollEventEntryTable)dtBase;

			// Sync table...
			if (this.SyncTable != null) { this.SyncTable(dtBase, new EventArgs()); }

			for (int intRow = 0; intRow < tblBase.Count; intRow++)
			{
				Validate(dbSettings, tblBase[intRow], lookupDataSet);
			}
		}

		public override void Validate(DbSettings dbSettings,  DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			ExCollEventEntryTableRow rwEx = (ExCollEventEntryTableRow)rwBase;

			// Errors from an earlier pass are removed first. EndEdit commits any pending edit so
			// that RowState reflects it.
			if (rwEx.HasErrors) { rwEx.ClearErrors(); }
			rwEx.EndEdit();
			// Deleted rows return before SyncRow, because their values can no longer be read.
			if (rwEx.RowState == DataRowState.Deleted) { return; }

			// Sync row...
			if (this.SyncRow != null)
			{
				// A SyncRow handler may delete or detach the row, which is why the state is
				// checked again below.
				this.SyncRow(rwEx, new EventArgs());
			}

			// Exit when deleted - or deleted by Rule-Set = detached
			if (rwEx.RowState == DataRowState.Deleted || rwEx.RowState == DataRowState.Detached ) { return; }

			// Row must not be validated (and exportet via OLE) if unchanged.
			if (rwEx.RowState == DataRowState.Unchanged) return;


			// Zero and blank cells will be replaced by the new transaction id (if grid is used) ...
			// Prepare the row
			if (Convert.IsDBNull(rwEx.ValExItemID) || Convert.ToInt32(rwEx.ValExItemID)<0)
			{
				// Only DBNull or negative IDs get a new one from _idGen; for example, -1 is
				// replaced, while 0 and positive IDs are kept.
				rwEx.ValExItemID = _idGen.NextId(dbSettings, rwEx.Table);
			}

			UserCredDataSet ds = (UserCredDataSet)lookupDataSet.GetDataSet(DataSetCatalog.USER_CRED);
			CodeDataSet dataSetCode = (CodeDataSet)lookupDataSet.GetDataSet(DataSetCatalog.COL_CODE);

			// Defaults make the later Equals comparisons and the update kind check work on a
			// value, not on DBNull.
			if (Convert.IsDBNull(rwEx.ValExItemStatus)) rwEx.ValExItemStatus = ExItemStatusType.None;
			if (Convert.IsDBNull(rwEx.ValExUpdKind)) rwEx.ValExUpdKind = ExUpdKindType.None;

			// Validate UpdateKind
			if (!ExJobTableRules.IsUpdateKindValid(rwEx.ValExUpdKind, rwEx.ValEventEntryID))
			{
				// An invalid update kind is flagged but does not stop the remaining checks.
				rwEx.SetColumnError(rwEx.Table.ColExUpdKind, DataTableRules.ValueInvalidText());
			}

			// Rows marked for deletion skip every content check after the update kind.
			if (rwEx.ValExUpdKind.Equals((int)ExUpdKindType.Delete)) return;


			// Clear if value is invalid
			EmptyField.ClearEmptyMarkWithColumn(rwEx, rwEx.Table.ColPlaceTypeCode, rwEx.Table.ColPlaceTypeID);

			// Clear if value is invalid
			EmptyField.ClearAllEmptyMarks(rwEx);


			// Passes the collection ID taken from the user credentials data set, along with the
			// code set's collection table.
			ValidateEntryKindAndValue(dbSettings, rwEx, UserCredDataSetRules.CollID(ds), dataSetCode.CollectionTable);

			// An empty entry status defaults to 1.
			if (Field.ToValue(rwEx.ValEntryStatus) == null) rwEx.ValEntryStatus = 1;

			if (!DatePartial.IsValid(rwEx.ValEntryStatusDate))
			{
				rwEx.SetColumnError(rwEx.Table.ColEntryStatusDate, DataTableRules.ValueInvalidText());
			}

			// Determine whether Code or ID is set (Valid or Invalid)
			if (Field.HasValue(rwEx.ValPlaceTypeCode) || Field.HasValue(rwEx.ValPlaceTypeID))
			{
				// The place type is checked only when the row belongs to an ExJobDataSet with at
				// least one collect event. Otherwise a set code or ID passes unchecked.
				ExJobDataSet ds1 = ((DataTable)rwEx.Table).DataSet as ExJobDataSet;

				if (ds1 !=null && ds1.ExCollEventTable.Count>0)
				{
					ExCollEventTable tblExColEvent = ds1.ExCollEventTable;
					// Finds the parent event by the row's EventID.
					ExCollEventTableRow rowExColEvent = DataTableRules.FindRowByField(tblExColEvent, tblExColEvent.ColEventID, Field.ToString(rwEx.ValEventID)) as ExCollEventTableRow;

					// If LOCSURV then take over the FWEDV from the loc type table
					if (rowExColEvent != null && rowExColEvent.ValEventKind.Equals((int) CollectEventType.LocSurv) &&
						rwEx.ValEntryKind.Equals((int) CollectEntryType.Text))
					{
						CollLocationTypeTable tblLocationType = dataSetCode.CollLocationTypeTable;

						CollLocationTypeTableRow rowLocType = null;
						// When both are set, the code wins over the ID for the lookup.
						if (Field.HasValue(rwEx.ValPlaceTypeCode))
						{
							rowLocType = DataTableRules.FindRowByField(tblLocationType, tblLocationType.ColPlaceTypeCode, Field.ToString(rwEx.ValPlaceTypeCode)) as CollLocationTypeTableRow;
						}
						else
						{
							rowLocType = tblLocationType.FindByPlaceTypeID(Convert.ToInt32(rwEx.ValPlaceTypeID));
						}

						if (rowLocType!=null && rowLocType.ValPlaceKindType.Equals((int) CollLocationTypePlaceType.BLST)) // Only FWEDV
						{
							// Copying both columns from the location type row keeps the code and
							// ID consistent. For example, a row with only a code also receives the
							// matching ID.
							rwEx.ValPlaceTypeID = rowLocType.ValPlaceTypeID;
							rwEx.ValPlaceTypeCode = rowLocType.ValPlaceTypeCode;
						}
						else
						{
							// Reached when no location type is found or its place kind is not
							// BLST.
							rwEx.SetColumnError(rwEx.Table.ColPlaceTypeCode, DataTableRules.ValueInvalidText());
						}
					}
					else
					{
						// A place type is allowed only for text entries of a LocSurv event. For
						// any other event or entry kind, a set place type is an error.
						rwEx.SetColumnError(rwEx.Table.ColPlaceTypeCode, DataTableRules.ValueInvalidText());
					}
				}
			}

			// Do Metaschema rules
			base.PostValidate(rwEx);
		}


		public static void ValidateEntryKindAndValue(DbSettings dbSettings, ExCollEventEntryTableRow rwEx,object collID,CollectionTable tblColl)
		{
			// Create a CollEventEntry
			CollEventEntryTable tblF = new CollEventEntryTable();
			// Copies the values and column errors of all same-named columns into the new row.
			CollEventEntryTableRow rowF = IntegrateRow(rwEx, tblF.NewRow() as CollEventEntryTableRow);

			// Do ValEntryValue (ID) - same thing
			CollEventEntryTableRules.ValidateEntryValue(dbSettings, rowF, rowF.ValEntryName, collID, tblColl);
			// Do kind (text and category)
			CollEventEntryTableRules.ValidateEntryKind(rowF);

			// Return back the results
			rwEx = IntegrateRow(rowF, rwEx);
		}

        private static CollEventEntryTableRow IntegrateRow(ExCollEventEntryTableRow row, CollEventEntryTableRow rowTarget)
        {
            // Copy columns
            foreach (DataColumn column in row.Table.Columns)
            {
                // Columns that exist only in the source are ignored. Target-only columns keep
                // their values.
                if (rowTarget.Table.Columns.Contains(column.ColumnName))
                {
                    DataColumn colTarget = rowTarget.Table.Columns[column.ColumnName];
                    rowTarget[colTarget] = row[column];
                    // Copying the error along with the value carries existing errors across. An
                    // empty error clears the target column's error.
                    rowTarget.SetColumnError(colTarget, row.GetColumnError(column));
                }
            }

            return rowTarget;
        }

        /// <summary>
        /// Mirror of the copy above, from the CollEventEntryTable row back to the
        /// ExCollEventEntryTable row, with the same column-name matching.
        /// </summary>
        private static ExCollEventEntryTableRow IntegrateRow(CollEventEntryTableRow row, ExCollEventEntryTableRow rowTarget)
        {
            // Copy columns
            foreach (DataColumn column in row.Table.Columns)
            {
                if (rowTarget.Table.Columns.Contains(column.ColumnName))
                {
                    DataColumn colTarget = rowTarget.Table.Columns[column.ColumnName];
                    rowTarget[colTarget] = row[column];
                    rowTarget.SetColumnError(colTarget, row.GetColumnError(column));
                }
            }

            return rowTarget;
        }

	}
}
