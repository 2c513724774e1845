/*
 * Validates the exchange-job rows of collection event entries. It fills in defaults, assigns item
 * IDs and records column errors on each row. The table-level Validate raises SyncTable and then
 * runs the row-level Validate on every row by index. The row-level Validate returns early for
 * deleted, detached and unchanged rows, and for rows whose update kind is None. Entry kind and
 * entry value are checked by copying matching columns into a scratch CollEventEntryTableRow,
 * running CollEventEntryTableRules on it, and copying values and errors back. A place type is
 * accepted for a sowing entry under an exchange event, and it must resolve to a
 * correspondence-address location type.
 */
using System;
using System.Data;

using Pellavo.Data.Common;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

namespace Pellavo.Data.Rules
{
	public class ExCollEventEntryTableRules : DataTableRules
	{
        #region Private Members - Fields

        /// <summary>
        /// One generator per rules instance; it supplies ExItemID values for rows that have none
        /// yet.
        /// </summary>
        private IdGen mExItemIdGenerator = new IdGen();

        #endregion

        #region Constructors

        public ExCollEventEntryTableRules() : base()
        {
        }
        #endregion

        #region Public Members - Events

        /// <summary>
        /// Raised once per table, with the table as sender, before any row is validated.
        /// </summary>
        public override event TableRulesSyncTableEventHandler SyncTable;

        /// <summary>
        /// Raised for each live row after EndEdit; a handler may change, delete or remove the row,
        /// so the row state is checked again after it.
        /// </summary>
        public override event TableRulesSyncRowEventHandler SyncRow;

        #endregion
        #region Public Members - Methods

        /// <summary>
        /// Does nothing for this table.
        /// </summary>
        public override void FormatSeek(DataRow rwBase)
		{
		}

		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			// The cast throws if the table is not an ExCollEventEntryTable.
			ExCollEventEntryTable tbl = (ExCollEventEntryTable)dtBase;

			if (this.SyncTable != null)
			{
				this.SyncTable(dtBase, new EventArgs());
			}

			for (int i = 0; i < tbl.Count; ++i)
			{
				this.Validate(dbSettings, tbl[i], lookupDataSet);
			}
		}

		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			ExCollEventEntryTableRow rw = (ExCollEventEntryTableRow)rwBase;
			// Old errors are cleared so that each pass reports only what it finds now.
			if (rw.HasErrors)
			{
				rw.ClearErrors();
			}

			// Committing pending edits first makes RowState reflect them before the checks below.
			rw.EndEdit();
			if (rw.RowState == DataRowState.Deleted)
			{
				return;
			}

			if (this.SyncRow != null)
			{
				this.SyncRow(rw, new EventArgs());
			}

			// A SyncRow handler may have deleted or detached the row, so the state is read again.
			if (rw.RowState == DataRowState.Deleted ||
				rw.RowState == DataRowState.Detached)
			{
				return;
			}

			// A row with no changes has nothing to validate.
			if (rw.RowState == DataRowState.Unchanged)
			{
				return;
			}

            // A missing or negative ID, for example -1 on a new row, is replaced by the next ID
            // for this table.
            if (Convert.IsDBNull(rw.ValExItemID) || Convert.ToInt32(rw.ValExItemID) < 0)
            {
                rw.ValExItemID = this.mExItemIdGenerator.NextId(dbSettings, rw.Table);
            }

            CollLocationTypeTableRow rwCollLocationType;
            ExJobDataSet dsExJob;
            CollLocationTypeTable tblCollLocationType;
            CodeDataSet dsCode;
            // Lookup datasets are fetched by full type name; the casts throw if another type comes
            // back.
            UserCredDataSet dsUserCred = (UserCredDataSet)lookupDataSet.GetDataSet(typeof(UserCredDataSet).FullName);
            dsCode = (CodeDataSet)lookupDataSet.GetDataSet(typeof(CodeDataSet).FullName);
            ExCollEventTable tblExCollEvent;

            if (Convert.IsDBNull(rw.ValExItemStatus))
            {
                rw.ValExItemStatus = ExItemStatusType.None;
            }

            if (Convert.IsDBNull(rw.ValExUpdKind))
            {
                rw.ValExUpdKind = ExUpdKindType.None;
            }

            // An invalid update kind for this EventEntryID is recorded as an error, but validation
            // goes on.
            if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValEventEntryID))
            {
                rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());
            }

            // For rows with update kind None, validation stops after the defaults and the ID, so
            // none of the checks below run.
            if (rw.ValExUpdKind.Equals((int)ExUpdKindType.None))
            {
                return;
            }

            // The place type code and the place type ID are given as a pair. Whatever
            // EmptyField.ClearEmptyMarkWithColumn does with a blank value, it does before the code lookup below.
            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColPlaceTypeCode, rw.Table.ColPlaceTypeID);

			// Any empty marks that remain on other columns are cleared before the value checks.
			EmptyField.ClearAllEmptyMarks(rw);

            // The collection ID comes from the user credentials and is passed on to the entry
            // value check.
            ValidateEntryKindAndValue(dbSettings, rw, UserCredDataSetRules.CollID(dsUserCred), dsCode.CollectionTable);

			// An entry with no status gets Open.
			if (Field.ToValue(rw.ValEntryStatus) == null)
			{
				rw.ValEntryStatus = (int)EventEntryStatus.Open;
			}

			if (!DatePartial.IsValid(rw.ValEntryStatusDate))
			{
				rw.SetColumnError(rw.Table.ColEntryStatusDate, ValueInvalidText());
			}

            if (Field.HasValue(rw.ValPlaceTypeCode) ||
	            Field.HasValue(rw.ValPlaceTypeID))
	        {
                // If the row's dataset is not an ExJobDataSet, or it holds no events, the place
                // type is left unchecked.
                dsExJob = (((DataRow)rw).Table.DataSet as ExJobDataSet);
                if (dsExJob != null && dsExJob.ExCollEventTable.Count > 0)
                {
                    tblExCollEvent = dsExJob.ExCollEventTable;
                    
                    // The parent event is looked up by EventID in the same dataset.
                    ExCollEventTableRow rwExCollEvent = FindRowByField(tblExCollEvent, tblExCollEvent.ColEventID, Field.ToString(rw.ValEventID)) as ExCollEventTableRow;
                    // If the parent event is not found, is not an exchange, or the entry is not a
                    // sowing, the place type is flagged invalid.
                    if (rwExCollEvent != null && rwExCollEvent.ValEventKind.Equals((int)EventKind.Exchange) && rw.ValEntryKind.Equals((int)CollectionEntryKind.Sowing))
                    {
                        tblCollLocationType = dsCode.CollLocationTypeTable;
                        rwCollLocationType = null;

                        // When both are given, the code takes precedence over the ID.
                        if (Field.HasValue(rw.ValPlaceTypeCode))
	                    {
                            rwCollLocationType = FindRowByField(tblCollLocationType, tblCollLocationType.ColPlaceTypeCode, Field.ToString(rw.ValPlaceTypeCode)) as CollLocationTypeTableRow;
	                    }
                        else
	                    {
                            rwCollLocationType = tblCollLocationType.FindByPlaceTypeID(Convert.ToInt32(rw.ValPlaceTypeID));
	                    }

                        // On a match, the ID and the code are both rewritten from the found row so
                        // that the pair always agrees.
                        if (rwCollLocationType != null && rwCollLocationType.ValPlaceKindType.Equals((int)CollLocationKindType.CorrespondenceAddress))
                        {
                            rw.ValPlaceTypeID = rwCollLocationType.ValPlaceTypeID;
                            rw.ValPlaceTypeCode = rwCollLocationType.ValPlaceTypeCode;
                        }
                        else
	                    {
		                    rw.SetColumnError(rw.Table.ColPlaceTypeCode, ValueInvalidText());
	                    }
	                }
	                else
	                {
	                    rw.SetColumnError(rw.Table.ColPlaceTypeCode, ValueInvalidText());
                    }
                }
            }

			// PostValidate runs last, after every column error for this row has been set.
			this.PostValidate(rw);
		}

        #endregion

        #region Public Members - Static Methods

        /// <summary>
        /// Handle a row validation of type EX_COLL_EVENT_ENTRY_TABLE. 
        /// </summary>
        /// <param name="dbSettings">An object representing the <see cref="DbSettings"/> for the database. Needed to create the dbAccess till the bll class.</param>
        /// <param name="rwEx">An object representing the <see cref="ExCollEventEntryTableRow"/> to be handled by the method.</param>
        /// <param name="collID">An object representing the current collection ID.</param>
        /// <param name="tblColl">A <see cref="Common.CollectionTable"/> object needed to get the CollDecYear.</param>
        public static void ValidateEntryKindAndValue(DbSettings dbSettings, ExCollEventEntryTableRow rwEx, object collID, CollectionTable tblColl)
        {
            // The scratch table and row exist only for this call; the row from NewRow is not added
            // to the table.
            CollEventEntryTable tblCollEventEntry = new CollEventEntryTable();
            CollEventEntryTableRow rwCollEventEntry = TransferToCollEventEntryRow(rwEx, tblCollEventEntry.NewRow());

            // The entry name column is passed to the check as the value to validate.
            CollEventEntryTableRules.ValidateEntryValue(dbSettings, rwCollEventEntry, rwCollEventEntry.ValEntryName, collID, tblColl);

            // The entry kind is checked on the same scratch row, so errors from both checks travel
            // back together.
            CollEventEntryTableRules.ValidateEntryKind(rwCollEventEntry);

            // Copying back writes into the caller's row object itself, so the results reach the
            // caller through rwEx.
            rwEx = TransferToExCollEventEntryRow(rwCollEventEntry, rwEx);
        }
        /// <summary>
        /// Copy data (column values and errors) between tables - for columns with matching names.
        /// </summary>
        /// <param name="rwEx">An <see cref="ExCollEventEntryTableRow"/> representing the source row.</param>
        /// <param name="rwCollEventEntry">A <see cref="CollEventEntryTableRow"/> placeholder representing the destination row.</param>
        /// <returns>The updated destination row (A CollEventEntryTableRow object).</returns>
        private static CollEventEntryTableRow TransferToCollEventEntryRow(ExCollEventEntryTableRow rwEx, CollEventEntryTableRow rwCollEventEntry)
        {
            // Columns are matched by name; a source column that has no counterpart in the target
            // is skipped.
            ExCollEventEntryTable tblEx = (ExCollEventEntryTable)rwEx.Table;
            DataColumn rwTargetCol;
            CollEventEntryTable tblCollEventEntry = rwCollEventEntry.Table;

            foreach (DataColumn rwSourceCol in tblEx.Columns)
            {
                if (tblCollEventEntry.Columns.Contains(rwSourceCol.ColumnName))
                {
                    rwTargetCol = tblCollEventEntry.Columns[rwSourceCol.ColumnName];
                    rwCollEventEntry[rwTargetCol] = rwEx[rwSourceCol];
                    // The existing error text is copied along with the value, so errors already on
                    // matching columns survive the round trip.
                    rwCollEventEntry.SetColumnError(rwTargetCol, rwEx.GetColumnError(rwSourceCol));
                }
            }
            return rwCollEventEntry;
        }
        /// <summary>
        /// Copy data (column values and errors) between tables, for columns with matching names.
        /// </summary>
        /// <param name="rwCollEventEntry">A <see cref="CollEventEntryTableRow"/> representing the source row.</param>
        /// <param name="rwEx">A <see cref="ExCollEventEntryTableRow"/> placeholder representing the destination row.</param>
        /// <returns>The updated destination row (a ExCollEventEntryTableRow object).</returns>
        private static ExCollEventEntryTableRow TransferToExCollEventEntryRow(CollEventEntryTableRow rwCollEventEntry, ExCollEventEntryTableRow rwEx)
        {
            ExCollEventEntryTable tblEx = rwEx.Table;
            DataColumn rwTargetCol;
            CollEventEntryTable tblCollEventEntry = rwCollEventEntry.Table;

            foreach (DataColumn rwSourceCol in tblCollEventEntry.Columns)
            {
                // Only columns present in both tables come back; an error on the scratch column
                // replaces the one on the target column.
                if (tblEx.Columns.Contains(rwSourceCol.ColumnName))
                {
                    rwTargetCol = tblEx.Columns[rwSourceCol.ColumnName];
                    rwEx[rwTargetCol] = rwCollEventEntry[rwSourceCol];
                    rwEx.SetColumnError(rwTargetCol, rwCollEventEntry.GetColumnError(rwSourceCol));
                }
            }
            return rwEx;
        }

        #endregion
    }
}
