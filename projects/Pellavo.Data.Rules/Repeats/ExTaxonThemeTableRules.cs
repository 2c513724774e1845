/*
 * Validates and normalizes ExTaxonTheme rows, which carry a TaxonID, a theme type and a rank.
 * Table validation raises SyncTable once and then runs the row overload on each row. The row
 * overload clears errors, commits edits and raises SyncRow, then stops early for deleted, detached
 * or unchanged rows or for update kind zero. Remaining rows get a new ExItemID when needed,
 * defaults for status and update kind, a required TaxonID, a required theme type resolved in the
 * collection's code list, and a rank of at least 1, before PostValidate. LookupCode exposes the
 * same code value lookup to other callers.
 */
using System;
using System.Data;
using System.Diagnostics;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Each instance keeps its own event subscribers and ID generator.
	/// </summary>
	public class ExTaxonThemeTableRules : DataTableRules
	{
        public ExTaxonThemeTableRules()
        {
        }

        #region SyncTable event

        /// <summary>
        /// Backing delegate for SyncTable, null until a handler subscribes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        TableRulesSyncTableEventHandler mSyncTableEvent;

        /// <summary>
        /// Notifies that <see cref="SyncTable"/> is about to take place. This method is
        /// called from <see cref="Validate(Aster.Data.Access.DbSettings,DataTable,ILookupDataSet)"/>.
        /// </summary>
        public override event TableRulesSyncTableEventHandler SyncTable
        {
            // Compare-and-swap retry loop: a concurrent change makes CompareExchange return the
            // newer list, and the combine is redone on it.
            add
            {
                TableRulesSyncTableEventHandler eventHandler = mSyncTableEvent;
                TableRulesSyncTableEventHandler eventHandler2;

                do
                {
                    eventHandler2 = eventHandler;
                    var value2 = (TableRulesSyncTableEventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref mSyncTableEvent, value2, eventHandler2);
                } while (eventHandler != eventHandler2);
            }
            // Removal with the same retry loop; removing an absent handler changes nothing.
            remove
            {
                TableRulesSyncTableEventHandler eventHandler = mSyncTableEvent;
                TableRulesSyncTableEventHandler eventHandler2;

                do
                {
                    eventHandler2 = eventHandler;
                    var value2 = (TableRulesSyncTableEventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref mSyncTableEvent, value2, eventHandler2);
                } while (eventHandler != eventHandler2);
            }
        }
		#endregion
 
		#region SyncRow event

        /// <summary>
        /// Backing delegate for SyncRow, tested for null before it is raised.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        TableRulesSyncRowEventHandler mSyncRowEvent;

        /// <summary>
        /// Notifies that <see cref="SyncRow"/> is about to take place. This method is
        /// called from <see cref="Validate(Aster.Data.Access.DbSettings,DataRow,ILookupDataSet)"/>.
        /// </summary>
        public override event TableRulesSyncRowEventHandler SyncRow
        {
            add
            {
                TableRulesSyncRowEventHandler eventHandler = mSyncRowEvent;
                TableRulesSyncRowEventHandler eventHandler2;

                do
                {
                    eventHandler2 = eventHandler;
                    var value2 = (TableRulesSyncRowEventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref mSyncRowEvent, value2, eventHandler2);
                } while (eventHandler != eventHandler2);
            }
            remove
            {
                TableRulesSyncRowEventHandler eventHandler = mSyncRowEvent;
                TableRulesSyncRowEventHandler eventHandler2;

                do
                {
                    eventHandler2 = eventHandler;
                    var value2 = (TableRulesSyncRowEventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref mSyncRowEvent, value2, eventHandler2);
                } while (eventHandler != eventHandler2);
            }
        }
		#endregion 

        /// <summary>
        /// Source of new ExItemID values for rows validated by this instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        IdGen mIdGen = new IdGen();


        /// <summary>
        /// Formats table row according primary key constraint. 
        /// </summary>
        /// <param name="rwBase">Source.</param>
        public override void FormatSeek(System.Data.DataRow rwBase)
        {
        }

        /// <summary>
        /// Validates full table.
        /// </summary>
        /// <param name="dbSettings">Database settings.</param>
        /// <param name="dtBase">Table to validate.</param>
        /// <param name="lookupDataSet">Catalogue data set.</param>
        public override void Validate(DbSettings dbSettings, System.Data.DataTable dtBase, ILookupDataSet lookupDataSet)
        {
        	// Any other table type throws InvalidCastException here.
        	var table = (ExTaxonThemeTable)dtBase;

            if (mSyncTableEvent != null)
            {
                mSyncTableEvent(dtBase, new EventArgs());
            }

            // Rows are visited in index order, and Count is read again on each pass.
            for (var rowNum = 0; rowNum < table.Count; rowNum++ )
            {
                Validate(dbSettings, table[rowNum], lookupDataSet);
            }
        }

        /// <summary>
        /// Validates table row.
        /// </summary>
        /// <param name="dbSettings">Database settings.</param>
        /// <param name="rwBase">Row to validate.</param>
        /// <param name="lookupDataSet">Catalogue data set.</param>
        public override void Validate(DbSettings dbSettings, System.Data.DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            var row = (ExTaxonThemeTableRow)rwBase;

            // Errors from earlier passes are dropped first, so only this pass's errors remain.
            if (row.HasErrors)
            {
                row.ClearErrors();
            }

            // Committing pending edits makes RowState reflect them before the checks below.
            row.EndEdit();

            if (row.RowState == DataRowState.Deleted)
            {
                return;
            }

            if (mSyncRowEvent != null)
            {
                // The handler may change, delete or detach the row, so the state is checked again
                // after it runs.
                mSyncRowEvent(row, new EventArgs());
            }

            if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
            {
                return;
            }

            // Only rows in the other states go on to get defaults and lookups.
            if (row.RowState == DataRowState.Unchanged)
            {
                return;
            }


            var dsUserCred = (UserCredDataSet)lookupDataSet.GetDataSet("userCredDataSet");
            var dsCode = (CodeDataSet)lookupDataSet.GetDataSet("codeDataSet");
            var collID = UserCredDataSetRules.CollID(dsUserCred);


            // ExItemID
            if (Convert.IsDBNull(row.ValExItemID) || Convert.ToInt32(row.ValExItemID) < 0) {
                // Assign new ID
                row.ValExItemID = mIdGen.NextId(dbSettings, row.Table);
            }


            // ExItemStatusType
            if (Convert.IsDBNull(row.ValExItemStatus))
            {
                row.ValExItemStatus = ExItemStatusType.None;
            }

            
            // ExUpdKind
            if (Convert.IsDBNull(row.ValExUpdKind))
            {
                row.ValExUpdKind = ExUpdKindType.None;
            }

            // Validity is judged against ThemeID here, and a failure only marks the column.
            if ( ! ExJobTableRules.IsUpdateKindValid(row.ValExUpdKind, row.ValThemeID))
            {
                row.SetColumnError(row.Table.ColExUpdKind, DataTableRules.ValueInvalidText());
            }

            // Update kind = none => skip all
            if (((object)row.ValExUpdKind).Equals(0))
            {
                // Update kind zero stops here, so the required-field checks below and PostValidate
                // do not run.
                return;
            }

            EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColThemeTypeCode, row.Table.ColThemeTypeID);
			// The theme type pair is passed first, then the whole row, before any field is read
			// below.
			EmptyField.ClearAllEmptyMarks(row);


            // TaxonID
            if ( ! Field.HasValue(row.ValTaxonID))
            {
				// TaxonID is required. A missing value gets an error, but no value is filled in.
				row.SetColumnError(row.Table.ColTaxonID, DataTableRules.ValueMissingText());
			}


			// ThemeTypeCode
			if (Field.HasValue(row.ValThemeTypeCode) || Field.HasValue(row.ValThemeTypeID))
			{
				// The code wins over the ID here as well; a match rewrites both fields from the
				// code list row.
				CodeListTableRow matchingRow = null;

				if (Field.HasValue(row.ValThemeTypeCode))
				{
					matchingRow = CodeListLookup.FindByCodeValue(dsCode, collID, row.ValThemeTypeCode, CodeListType.ThemeTypeType);
				}
				else
				{
					matchingRow = CodeListLookup.FindByCodeId(dsCode, collID, row.ValThemeTypeID, CodeListType.ThemeTypeType);
				}

				if (matchingRow != null)
				{
					row.ValThemeTypeID = matchingRow.ValCodeID;
					row.ValThemeTypeCode = matchingRow.ValCodeValue;
				}
				else
				{
                    row.SetColumnError(row.Table.ColThemeTypeCode, DataTableRules.ValueInvalidText());
				}
			}
			else
			{
                // Unlike the optional code lists in the taxon rules, the theme type is required.
                // With neither a code nor an ID set, a missing-value error goes on the code
                // column.
                row.SetColumnError(row.Table.ColThemeTypeCode, DataTableRules.ValueMissingText());
			}


            // Convert.ToInt32 runs only when a value exists. For example, empty, 0 or -2 become 1,
            // while 3 stays 3.
            if ( ! Field.HasValue(row.ValThemeRank) || Convert.ToInt32(row.ValThemeRank) < 1)
            {
				row.ValThemeRank = 1;
            }



			//
			// Check more in base class.
			//
			PostValidate (row);
        }

        /// <summary>
        /// Finds the ThemeType code list row with a matching code value in the given collection.
        /// Validate treats a null result from this lookup as no match.
        /// </summary>
        public static CodeListTableRow LookupCode(object themeTypeCode, CodeDataSet dsCode, object collID)
        {
        	return CodeListLookup.FindByCodeValue(dsCode, collID, themeTypeCode, CodeListType.ThemeTypeType);
        }

	}
}
