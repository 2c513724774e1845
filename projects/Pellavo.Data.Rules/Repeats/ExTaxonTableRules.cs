/*
 * Validates and normalizes rows of the ExTaxon table before they are stored. Table validation
 * raises SyncTable once and then runs the row overload on each row. The row overload clears old
 * errors, commits edits, raises SyncRow, and stops early for deleted, detached or unchanged rows.
 * For the remaining rows it fills defaults, resolves each code/ID pair against lists scoped to the
 * user's collection, checks partial dates and completes the checked-by pair, then ends with the
 * base class PostValidate. Problems are recorded as column errors rather than thrown, so one row
 * can carry several.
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
	/// Each instance keeps its own event subscribers and ID generator, so a handler added to one
	/// instance is not raised by another.
	/// </summary>
	public class ExTaxonTableRules : DataTableRules
	{
        public ExTaxonTableRules()
        {
        }

        #region SyncTable event

        /// <summary>
        /// Backing delegate for SyncTable, hidden from debugger variable windows. It stays null
        /// while no handler is subscribed, which is why Validate tests it before raising.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        TableRulesSyncTableEventHandler mSyncTableEvent;

        /// <summary>
        /// Notifies that <see cref="SyncTable"/> is about to take place. This method is
        /// called from <see cref="Validate(Aster.Data.Access.DbSettings,DataTable,ILookupDataSet)"/>.
        /// </summary>
        public override event TableRulesSyncTableEventHandler SyncTable
        {
            // Lock-free subscribe. The new handler is combined onto a snapshot, and the result is
            // published only if the field still holds that snapshot. If another thread changed the
            // field meanwhile, CompareExchange returns the newer list and the loop retries, so no
            // concurrent subscription is lost.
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
            // Same retry loop using Delegate.Remove. Removing a handler that is not in the list
            // leaves the list as it was, and removing the last handler sets the field back to
            // null.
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
        /// Backing delegate for SyncRow, null until a handler subscribes; its accessors use the
        /// same compare-and-swap retry loop as SyncTable.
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
        /// Source of new ExItemID values for every row this instance validates.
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
        	// Any other table type throws InvalidCastException here, before the event is raised.
        	var table = (ExTaxonTable)dtBase;

            if (mSyncTableEvent != null)
            {
                // Raised once, with the table as sender, before any row is checked, so handlers
                // can adjust the table first.
                mSyncTableEvent(dtBase, new EventArgs());
            }

            // Count is read on each pass, so rows a SyncRow handler adds are visited too; a row
            // it removes is not counted, so the row moving into its index is not skipped.
            for (var rowNum = 0; rowNum < table.Count; rowNum++ )
            {
                DataRow row = table[rowNum];
                // The row overload may raise SyncRow, and a handler can take the row out of the
                // table.
                Validate(dbSettings, row, lookupDataSet);
                if (row.RowState == DataRowState.Detached)
                {
                    rowNum--;
                }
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
            // The cast requires an ExTaxonTableRow; any other row type throws here.
            var row = (ExTaxonTableRow)rwBase;

            // Errors from an earlier pass are dropped, so every error on the row afterwards comes
            // from this pass.
            if (row.HasErrors)
            {
                row.ClearErrors();
            }

            // Pending edits are committed first so that RowState reflects them when the state
            // checks below run.
            row.EndEdit();

            // Deleted rows are left alone, and SyncRow is not raised for them.
            if (row.RowState == DataRowState.Deleted)
            {
                return;
            }

            if (mSyncRowEvent != null)
            {
                // The handler receives the row as sender and may edit, delete or detach it, which
                // is why the state is checked again below.
                mSyncRowEvent(row, new EventArgs());
            }

            if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
            {
                return;
            }

            // Unchanged rows get no defaults and no lookups; only rows in the other states
            // continue past this point.
            if (row.RowState == DataRowState.Unchanged)
            {
                return;
            }


            // Both lookup data sets are fetched by name and cast. collID scopes every code list
            // lookup below to the current user's collection.
            var dsUserCred = (UserCredDataSet)lookupDataSet.GetDataSet("userCredDataSet");
            var dsCode = (CodeDataSet)lookupDataSet.GetDataSet("codeDataSet");
            var collID = UserCredDataSetRules.CollID(dsUserCred);


			// ExItemID
			if (Convert.IsDBNull(row.ValExItemID) || Convert.ToInt32(row.ValExItemID) < 0)
			{
				// Assign new ID
				row.ValExItemID = mIdGen.NextId(dbSettings, row.Table);
			}


			// ExItemStatusType
			if (Convert.IsDBNull(row.ValExItemStatus))
			{
				// A missing status defaults to None; a status that is already set is kept.
				row.ValExItemStatus = ExItemStatusType.None;
			}

			
			// ExUpdKind
            if (Convert.IsDBNull(row.ValExUpdKind))
            {
                row.ValExUpdKind = ExUpdKindType.None;
            }

			// Validity is judged together with TaxonID. A failure only marks the column, and
			// checking continues.
			if ( ! ExJobTableRules.IsUpdateKindValid(row.ValExUpdKind, row.ValTaxonID))
			{
				row.SetColumnError(row.Table.ColExUpdKind, DataTableRules.ValueInvalidText());
			}

			// Update kind = none => skip all
			if (((object)row.ValExUpdKind).Equals(0))
			{
				// An update kind equal to zero ends validation here. Such a row gets no empty-mark
				// clearing, no lookups, no date checks and no PostValidate.
				return;
			}


            // Each code column is passed with its paired ID column. All eight pairs run before
            // ClearAllEmptyMarks handles the whole row, and before the lookups below read these
            // fields.
            EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColLifeFormCode, row.Table.ColLifeFormID);
            EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColHardinessCode, row.Table.ColHardinessID);
            EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColRedListGlobCode, row.Table.ColRedListGlobID);
            EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColRedListRegCode, row.Table.ColRedListRegID);
            EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColRedListNatCode, row.Table.ColRedListNatID);
            EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColBlackListRegCode, row.Table.ColBlackListRegID);
            EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColCitesCatCode, row.Table.ColCitesCatID);
            EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColRestrictCode, row.Table.ColRestrictID);



			EmptyField.ClearAllEmptyMarks(row);



			// LifeFormCode
			if (Field.HasValue(row.ValLifeFormCode) || Field.HasValue(row.ValLifeFormID))
			{
				// The code wins over the ID. When both are present, the lookup uses the code, and
				// the matched row then overwrites both fields. For example, a valid code with a
				// stale ID ends with the code list's ID. The same pattern repeats for each list
				// below, each with its own CodeListType.
				CodeListTableRow matchingRow = null;

				if (Field.HasValue(row.ValLifeFormCode))
				{
					matchingRow = CodeListLookup.FindByCodeValue(dsCode, collID, row.ValLifeFormCode, CodeListType.LifeFormType);
				}
				else
				{
					matchingRow = CodeListLookup.FindByCodeId(dsCode, collID, row.ValLifeFormID, CodeListType.LifeFormType);
				}

				if (matchingRow != null)
				{
					row.ValLifeFormID = matchingRow.ValCodeID;
					row.ValLifeFormCode = matchingRow.ValCodeValue;
				}
				else
				{
                    // The error is put on the code column even when the lookup went by ID, and the
                    // unmatched values stay in the row.
                    row.SetColumnError(row.Table.ColLifeFormCode, DataTableRules.ValueInvalidText());
				}
            }

			// HardinessCode
			if (Field.HasValue(row.ValHardinessCode) || Field.HasValue(row.ValHardinessID))
			{
				CodeListTableRow matchingRow = null;

				if (Field.HasValue(row.ValHardinessCode))
				{
					matchingRow = CodeListLookup.FindByCodeValue(dsCode, collID, row.ValHardinessCode, CodeListType.HardinessType);
				}
				else
				{
					matchingRow = CodeListLookup.FindByCodeId(dsCode, collID, row.ValHardinessID, CodeListType.HardinessType);
				}

				if (matchingRow != null)
				{
					row.ValHardinessID = matchingRow.ValCodeID;
					row.ValHardinessCode = matchingRow.ValCodeValue;
				}
				else
				{
                    // As above, a failed hardiness lookup marks only the code column, and
                    // validation goes on to the next list.
                    row.SetColumnError(row.Table.ColHardinessCode, DataTableRules.ValueInvalidText());
				}
            }

			// RedListGlobCode
			if (Field.HasValue(row.ValRedListGlobCode) || Field.HasValue(row.ValRedListGlobID))
			{
				CodeListTableRow matchingRow = null;

				if (Field.HasValue(row.ValRedListGlobCode))
				{
					matchingRow = CodeListLookup.FindByCodeValue(dsCode, collID, row.ValRedListGlobCode, CodeListType.RedListGlobType);
				}
				else
				{
					matchingRow = CodeListLookup.FindByCodeId(dsCode, collID, row.ValRedListGlobID, CodeListType.RedListGlobType);
				}

				if (matchingRow != null)
				{
					row.ValRedListGlobID = matchingRow.ValCodeID;
					row.ValRedListGlobCode = matchingRow.ValCodeValue;
				}
				else
				{
                    row.SetColumnError(row.Table.ColRedListGlobCode, DataTableRules.ValueInvalidText());
				}
            }

			// RedListRegCode
			if (Field.HasValue(row.ValRedListRegCode) || Field.HasValue(row.ValRedListRegID))
			{
				CodeListTableRow matchingRow = null;

				if (Field.HasValue(row.ValRedListRegCode))
				{
					matchingRow = CodeListLookup.FindByCodeValue(dsCode, collID, row.ValRedListRegCode, CodeListType.RedListRegType);
				}
				else
				{
					matchingRow = CodeListLookup.FindByCodeId(dsCode, collID, row.ValRedListRegID, CodeListType.RedListRegType);
				}

				if (matchingRow != null)
				{
					row.ValRedListRegID = matchingRow.ValCodeID;
					row.ValRedListRegCode = matchingRow.ValCodeValue;
				}
				else
				{
                    row.SetColumnError(row.Table.ColRedListRegCode, DataTableRules.ValueInvalidText());
				}
            }

			// RedListNatCode
			if (Field.HasValue(row.ValRedListNatCode) || Field.HasValue(row.ValRedListNatID))
			{
				CodeListTableRow matchingRow = null;

				if (Field.HasValue(row.ValRedListNatCode))
				{
					matchingRow = CodeListLookup.FindByCodeValue(dsCode, collID, row.ValRedListNatCode, CodeListType.RedListNatType);
				}
				else
				{
					matchingRow = CodeListLookup.FindByCodeId(dsCode, collID, row.ValRedListNatID, CodeListType.RedListNatType);
				}

				if (matchingRow != null)
				{
					// Writing back the matched code replaces the entered code with the value
					// stored in the code list.
					row.ValRedListNatID = matchingRow.ValCodeID;
					row.ValRedListNatCode = matchingRow.ValCodeValue;
				}
				else
				{
                    row.SetColumnError(row.Table.ColRedListNatCode, DataTableRules.ValueInvalidText());
				}
            }

			// BlackListRegCode
			if (Field.HasValue(row.ValBlackListRegCode) || Field.HasValue(row.ValBlackListRegID))
			{
				CodeListTableRow matchingRow = null;

				if (Field.HasValue(row.ValBlackListRegCode))
				{
					matchingRow = CodeListLookup.FindByCodeValue(dsCode, collID, row.ValBlackListRegCode, CodeListType.BlackListRegType);
				}
				else
				{
					matchingRow = CodeListLookup.FindByCodeId(dsCode, collID, row.ValBlackListRegID, CodeListType.BlackListRegType);
				}

				if (matchingRow != null)
				{
					row.ValBlackListRegID = matchingRow.ValCodeID;
					row.ValBlackListRegCode = matchingRow.ValCodeValue;
				}
				else
				{
                    row.SetColumnError(row.Table.ColBlackListRegCode, DataTableRules.ValueInvalidText());
				}
            }

            // CitesCatCode
            if (Field.HasValue(row.ValCitesCatCode) || Field.HasValue(row.ValCitesCatID))
            {
                CodeListTableRow matchingRow = null;

                if (Field.HasValue(row.ValCitesCatCode))
                {
                    matchingRow = CodeListLookup.FindByCodeValue(dsCode, collID, row.ValCitesCatCode, CodeListType.CitesCatType);
                }
                else
                {
                    matchingRow = CodeListLookup.FindByCodeId(dsCode, collID, row.ValCitesCatID, CodeListType.CitesCatType);
                }

                if (matchingRow != null)
                {
                    row.ValCitesCatID = matchingRow.ValCodeID;
                    row.ValCitesCatCode = matchingRow.ValCodeValue;
                }
                else
                {
                    // A failed CITES lookup does not stop the CitesDate check that follows.
                    row.SetColumnError(row.Table.ColCitesCatCode, DataTableRules.ValueInvalidText());
                }
            }

            // CitesDate
            if (!DatePartial.IsValid(row.ValCitesDate))
            {
                // This check does not depend on the CITES category block above; it runs for every
                // row that reaches this point.
                row.SetColumnError(row.Table.ColCitesDate, DataTableRules.ValueInvalidText());
            }

			// RestrictCode
			if (Field.HasValue(row.ValRestrictCode) || Field.HasValue(row.ValRestrictID))
			{
				// Restrictions are not looked up through CodeListLookup. Codes are matched in the
				// data set's RestrictionTable, by field text for a code and by integer key for an
				// ID, and no collection filter is passed.
				var tbRestriction = dsCode.RestrictionTable;

				RestrictionTableRow matchingRow = null;

				if (Field.HasValue(row.ValRestrictCode))
				{
					matchingRow = DataTableRules.FindRowByField(tbRestriction, tbRestriction.ColRestrictCode, Field.ToString(row.ValRestrictCode)) as RestrictionTableRow;
				}
				else
				{
					// Convert.ToInt32 throws if the stored ID cannot be converted to an integer.
					matchingRow = tbRestriction.FindByRestrictID(Convert.ToInt32(row.ValRestrictID));
				}

				if (matchingRow != null)
				{
					row.ValRestrictID = matchingRow.ValRestrictID;
					row.ValRestrictCode = matchingRow.ValRestrictCode;
				}
				else
				{
                    row.SetColumnError(row.Table.ColRestrictCode, DataTableRules.ValueInvalidText());
				}
            }


            // Provisional
            if (Convert.IsDBNull(row.ValProvisional))
			{
				// A missing Provisional value defaults to false.
				row.ValProvisional = false;
            }



            var isCheckedInit = Field.HasValue(row.ValCheckedInit);
            var isCheckedDate = Field.HasValue(row.ValCheckedDate);

            // The checked fields are filled only as a pair. When either is set, the missing one is
            // completed; when both are empty, neither is added. For example, initials with no date
            // get today's date in yyyyMMdd form.
            var addMetaInfo = (isCheckedInit || isCheckedDate);
            if (addMetaInfo)	{
            	if (! isCheckedInit) {
            		// The initials come from the user credentials data set.
            		row.ValCheckedInit = UserCredDataSetRules.UserInit(dsUserCred);
            	}
            }

            if (addMetaInfo)	{
            	if (! isCheckedDate) {
            		// Uses the local clock, formatted as eight digits: year, month, day.
            		row.ValCheckedDate = DateTime.Now.ToString("yyyyMMdd");
            	}
            }

            // This runs even when both checked fields are empty; DatePartial.IsValid decides
            // whether an empty value passes.
            if (!DatePartial.IsValid(row.ValCheckedDate))
            {
                row.SetColumnError(row.Table.ColCheckedDate, DataTableRules.ValueInvalidText());
            }


			//
			// Check more in base class.
			//
			PostValidate (row);
        }



	}
}
