/*
 * Validates and normalizes the rows of an ExPublicationTable. It fills in default values, resolves
 * journal and publication-type references against lookup tables, and marks bad columns with
 * errors. The table-level Validate raises SyncTable once, then runs the row-level Validate on each
 * row in turn. The row-level Validate raises SyncRow and returns early for deleted, detached,
 * unchanged or "None" update-kind rows. Rows that go on get id assignment, lookups and format
 * checks, then CheckConsistency and finally base.PostValidate.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Access;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Data.Rules
{
    public class ExPublicationTableRules : DataTableRules
    {
        public ExPublicationTableRules()
        {

        }

        #region Event handler helpers
		
	    /// <summary>
	    /// Shared by every row this instance validates; it supplies a new ExItemID from dbSettings
	    /// and the row's table whenever a row has none or a negative one.
	    /// </summary>
	    private IdGen intGen = new IdGen();
	    public override event DataTableRules.TableRulesSyncTableEventHandler SyncTable;
        public override event DataTableRules.TableRulesSyncRowEventHandler SyncRow;

        #endregion

        /// <summary>
        /// No seek formatting is done for this table.
        /// </summary>
        public override void FormatSeek(DataRow rwBase)
        {
        }

        /// <summary>
        /// Checks if a DataTable contains valid data
        /// and sets database-specific values
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            
            // The cast throws InvalidCastException if dtBase is any other table type.
            ExPublicationTable tableBase = (ExPublicationTable)dtBase;

            // Raised once, before any row is checked, so handlers can act on the whole table
            // first.
            if (SyncTable != null)
            {
                SyncTable(dtBase, new EventArgs());
            }

            int i = 0;

            // Count is read again on each pass, so the bound follows the table's current row
            // count.
            while (i < tableBase.Count)
            {
                Validate(dbSettings, tableBase[i], lookupDataSet);
                ++i;
            }
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {

            ExPublicationTableRow rowBase =
                (ExPublicationTableRow)rwBase;

            // Old errors are removed so the errors left after this call come only from this run.
            if (rowBase.HasErrors)
            {
                rowBase.ClearErrors();
            }

            // Remove proposed edits
            rowBase.EndEdit();

            // A deleted row's current values cannot be read, so it returns before SyncRow is
            // raised.
            if (rowBase.RowState == DataRowState.Deleted)
            {
                // Cannot check deleted row
                return;
            }

            if (SyncRow != null)
            {
                SyncRow(rowBase, new EventArgs());
            }

            // Checked again because a SyncRow handler may have deleted or detached the row.
            if (rowBase.RowState == DataRowState.Deleted
                || rowBase.RowState == DataRowState.Detached)
            {
                // Don't bother since the row is being deleted
                return;
            }

            if (rowBase.RowState == DataRowState.Unchanged)
            {
                // Don't bother since the row is unmodified
                // This helps speed up validation because we will
                // not be validating every row from the master databases
                return;
            }

            UserCredDataSet userCredDataSet =
                (UserCredDataSet)lookupDataSet.GetDataSet(typeof(UserCredDataSet).Name);

            CodeDataSet codeDataSet =
                (CodeDataSet)lookupDataSet.GetDataSet(typeof(CodeDataSet).Name);

            JournalTableRow journalRow;
            CodeListTableRow codeListPublTypeRow;
            // The collection id scopes the publication-type code lookups below.
            object collId =
                UserCredDataSetRules.CollID(userCredDataSet);

            JournalTable journalTable;

            // A DBNull or negative id such as -1 is replaced with a fresh one from intGen; a
            // non-numeric value would make Convert.ToInt32 throw.
            if (Convert.IsDBNull(rowBase.ValExItemID)
                || Convert.ToInt32(rowBase.ValExItemID) < 0)
            {
                rowBase.ValExItemID = intGen.NextId(dbSettings, rowBase.Table);
            }

            if (Convert.IsDBNull(rowBase.ValExItemStatus))
            {
                rowBase.ValExItemStatus = ExItemStatusType.None;
            }
            if (Convert.IsDBNull(rowBase.ValExUpdKind))
            {
                rowBase.ValExUpdKind = ExUpdKindType.None;
            }
            // This check runs before the None test, so an error set here stays on the row even
            // when it is then skipped.
            if (!ExJobTableRules.IsUpdateKindValid(
                rowBase.ValExUpdKind, rowBase.ValPublID))
            {
                rowBase.SetColumnError(rowBase.Table.ColExUpdKind,
                    ValueInvalidText());
            }

            if (rowBase.ValExUpdKind.Equals((int)ExUpdKindType.None))
            {
                // Don't bother since we are skipping the row
                return;
            }

            // The empty-mark clearing runs before any of the value checks below read these
            // columns.
            EmptyField.ClearEmptyMarkWithColumn(
                rowBase,
                rowBase.Table.ColJournalAbbr,
                rowBase.Table.ColJournalID);

            EmptyField.ClearEmptyMarkWithColumn(
                rowBase,
                rowBase.Table.ColPublTypeCode,
                rowBase.Table.ColPublTypeID);

            EmptyField.ClearEmptyMarkWithColumns(
                rowBase,
                rowBase.Table.ColDocFilename,
                new DataColumn[] {
                    rowBase.Table.ColDocContent,
                    rowBase.Table.ColDocType });

            EmptyField.ClearAllEmptyMarks(rowBase);
	
            // The abbreviation is preferred and the ID is used only when the abbreviation is
            // empty. Both fields are then overwritten from the found journal, so an abbreviation
            // paired with a stale ID ends up with the matching ID.
            if (Field.HasValue(rowBase.ValJournalAbbr)
                || Field.HasValue(rowBase.ValJournalID))
            {
                journalTable =
                    codeDataSet.JournalTable;

                journalRow = null;

                if (Field.HasValue(rowBase.ValJournalAbbr))
                {
                    journalRow =
                        DataTableRules.FindRowByField(
                        journalTable,
                        journalTable.ColJournalAbbr,
                        Field.ToString(rowBase.ValJournalAbbr)
                        ) as JournalTableRow;
                }
                else
                {
                    journalRow = 
                        journalTable.FindByJournalID(
                        Convert.ToInt32(rowBase.ValJournalID));
                }

                if (journalRow != null)
                {
                    // Derive the Code Value from the Code_ID
                    rowBase.ValJournalID = journalRow.ValJournalID;
                    rowBase.ValJournalAbbr = journalRow.ValJournalAbbr;
                }
                else
                {
                    // The ID is cleared and the error goes on the abbreviation column even when
                    // the lookup was by ID. The cleared ID then changes how CheckConsistency
                    // classifies the row.
                    rowBase.ValJournalID = DBNull.Value;
                    // Set an error on this column
                    rowBase.SetColumnError(rowBase.Table.ColJournalAbbr,
                        ValueInvalidText());
                }

            }

            // The code is preferred over the ID, and the lookup is limited to PublType codes for
            // the user's collection. On a miss the ID is left unchanged, unlike the journal case.
            if (Field.HasValue(rowBase.ValPublTypeCode)
                || Field.HasValue(rowBase.ValPublTypeID))
            {
                codeListPublTypeRow = null;

                if (Field.HasValue(rowBase.ValPublTypeCode))
                {
                    codeListPublTypeRow =
                        CodeListLookup.FindByCodeValue(
                        codeDataSet,
                        collId, rowBase.ValPublTypeCode,
                        CodeListType.PublType);
                }
                else
                {
                    codeListPublTypeRow =
                        CodeListLookup.FindByCodeId(
                        codeDataSet,
                        collId, rowBase.ValPublTypeID,
                        CodeListType.PublType);
                }
	
	            if (codeListPublTypeRow != null)
	            {
                    // Derive the Code Value from the Code_ID
                    rowBase.ValPublTypeID =
                        codeListPublTypeRow.ValCodeID;
                    rowBase.ValPublTypeCode =
                        codeListPublTypeRow.ValCodeValue;
	            }
	            else
	            {
                    // Set an error on this column
                    rowBase.SetColumnError(
                        rowBase.Table.ColPublTypeCode,
                        ValueInvalidText());
	            }
            }

            if (Field.HasValue(rowBase.ValPublYear))
            {
                // Only checks that the value parses as an integer; no year range is enforced.
                if (!Misc.IsInt(rowBase.ValPublYear.ToString()))
                {
                    // Set an error on this column
                    rowBase.SetColumnError(
                        rowBase.Table.ColPublYear,
                        ValueInvalidText());
                }
            }

            if (Convert.IsDBNull(rowBase.ValUnpubl))
            {
                // Defaulting to false matters because CheckConsistency calls Convert.ToBoolean,
                // which throws on DBNull.
                rowBase.ValUnpubl = false;
            }

            if (Field.HasValue(rowBase.ValISBN))
            {
                if (!IsbnIssn.IsValidISBN(
                    Field.ToString(rowBase.ValISBN)))
                {
                    // Set an error on this column
                    rowBase.SetColumnError(
                        rowBase.Table.ColISBN,
                        ValueInvalidText());
                }
            }

            // A filename without content is an error; content without a filename is not checked
            // here.
            if (Field.HasValue(rowBase.ValDocFilename)
                && !Field.HasValue(rowBase.ValDocContent))
            {
                rowBase.SetColumnError(
                    rowBase.Table.ColDocFilename,
                    ValueInvalidText());
            }

            // Runs after the lookups, so it sees the resolved or cleared journal ID.
            CheckConsistency(rowBase);
            base.PostValidate(rowBase);

        }

        /// <summary>
        /// Enforce various co-dependencies between fields, depending on unpublished
        /// status, publ. type etc.
        /// </summary>
        public static void CheckConsistency(ExPublicationTableRow rw)
        {
            bool isBook = false;
            bool isJournalArticle = false;
            bool isOtherRef = false;

            // A published row gets exactly one kind: journal article if JournalID is set, else
            // book if BookTitle is set, else other reference. An unpublished row gets all three
            // rule sets. For example, an unpublished row with JournalID and Publisher gets an
            // error on JournalID from the book rules and on Publisher from the journal rules, plus
            // one on Title if it is empty.
            if (!(Convert.ToBoolean(rw.ValUnpubl)))
            {
                if (Field.HasValue(rw.ValJournalID))
                    isJournalArticle = true;
                else if (Field.HasValue(rw.ValBookTitle))
                    isBook = true;
                else
                    isOtherRef = true;
            }
            else
            {
                isJournalArticle = true;
                isBook = true;
                isOtherRef = true;
            }

            // Journal articles must leave the book-only fields empty.
            if (isJournalArticle)
            {
                if (Field.HasValue(rw.ValBookTitle))
                    rw.SetColumnError(rw.Table.ColBookTitle, ValueInvalidText());

                if (Field.HasValue(rw.ValPublisher))
                    rw.SetColumnError(rw.Table.ColPublisher, ValueInvalidText());

                if (Field.HasValue(rw.ValPublPlace))
                    rw.SetColumnError(rw.Table.ColPublPlace, ValueInvalidText());

                if (Field.HasValue(rw.ValISBN))
                    rw.SetColumnError(rw.Table.ColISBN, ValueInvalidText());
            }

            if (isBook)
            {

                // A published book has no JournalID by how it was classified, so this error can
                // only arise for unpublished rows.
                if (Field.HasValue(rw.ValJournalID))
                    rw.SetColumnError(rw.Table.ColJournalID, ValueInvalidText());

                if (Field.HasValue(rw.ValVolume))
                    rw.SetColumnError(rw.Table.ColVolume, ValueInvalidText());

                if (Field.HasValue(rw.ValPages))
                    rw.SetColumnError(rw.Table.ColPages, ValueInvalidText());

            }


            // Any other reference must at least have a title.
            if (isOtherRef)
            {
                if (!(Field.HasValue(rw.ValTitle)))
                    rw.SetColumnError(rw.Table.ColTitle, ValueInvalidText());
            }


        }



    }

}
