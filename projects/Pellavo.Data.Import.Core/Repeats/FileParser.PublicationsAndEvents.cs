/*
 * Merges the records parsed from one import line into the import working tables: publications and
 * their taxon and collection-object links, external relations, documents, web links, events, event
 * entries, inspections and observations. Each Save method starts from a pending row kept in a
 * shared field and returns at once when that field is null. Most of them then look for an existing
 * record through FindOrLoadRow, by ID or by content. A match takes over the line: it records the
 * source line, merges and reports differences only under the force-replace option, and clears the
 * pending field. Without a match the pending row becomes a NEW record whose negative ID comes from
 * the line number. SavePublication and SaveCollEvent write their resolved IDs into dependent
 * pending rows, so those rows must still be set when these two methods run.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using Aster.Csom.Data.Rules;
using Caltevan.Data.Rules;
using LumenWorks.Framework.IO.Csv;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Data.Import.Core
{
    public partial class FileParser
    {
        #region merge Publication

        /// <summary>
        /// Resolves the pending publication row against existing records and writes the resulting
        /// ID into the pending taxon and collection-object link rows. lineNum is used for messages,
        /// for source tracking and to build new IDs.
        /// </summary>
        private void SavePublication(Int32 lineNum)
        {
#region merge Publication

            // Nothing was parsed for a publication on this line, so the link rows keep whatever
            // publication ID they already have.
            if (publicationRow == null) return;

            ExPublicationTable t = publicationRow.Table;

            #region load document

            // A document is loaded only when the filename still has a value after
            // EmptyField.ToString. Otherwise a field carrying EmptyField's mark clears the stored
            // document below, and any other empty field leaves it untouched.
            if (Field.HasValue(EmptyField.ToString(publicationRow.ValDocFilename)))
            {
                try
                {
                    // The file is read in one piece. Any exception from opening, reading or the
                    // size check below lands in the catch block.
                    FileInfo fInfo = new FileInfo(Field.ToString(publicationRow.ValDocFilename));
                    Byte[] content = null;
                    using (FileStream fStream = fInfo.OpenRead())
                    {
                        // A byte array sized by an Int32 cannot take more than Int32.MaxValue
                        // bytes, so larger files are rejected with a FileLoadException before the
                        // cast on the next lines.
                        if (fStream.Length > Int32.MaxValue)
                        {
                            throw new FileLoadException(String.Format(AppRes.Err565, fInfo.Name));
                        }
                        Int32 length = (Int32)fStream.Length;
                        content = new Byte[length];
                        fStream.Read(content, 0, length);
                    }
                    // After a successful read the path is cut down to the bare file name and the
                    // extension becomes the type. For example, scans/a.pdf is stored as a.pdf with
                    // type .pdf.
                    publicationRow.ValDocFilename = fInfo.Name;
                    publicationRow.ValDocContent = content;
                    publicationRow.ValDocType = fInfo.Extension;
                }
                catch (Exception err)
                {
                    // On failure no partial content is kept: content and type are cleared before
                    // deciding whether the row survives.
                    publicationRow.ValDocContent = DBNull.Value;
                    publicationRow.ValDocType = DBNull.Value;
                    String errMess = AppResCore.RowNum + lineNum.ToString() + AppRes.RowWarn + err.GetType().Name + AppRes.RowMess + err.Message + Environment.NewLine;
                    // With KeyUseIDsFirstWhenErr the publication is dropped and only a warning is
                    // logged; returning here also skips setting the publication ID on the link
                    // rows. Without that option the error is logged, hasErrors is set and the row
                    // goes on to the lookup with empty content.
                    if (importOptions.Contains(DbConfig.KeyUseIDsFirstWhenErr))
                    {
                        publicationRow = null;
                        warningLog.Append(errMess);
                        return;
                    }
                    else
                    {
                        hasErrors = true;
                        errorLog.Append(errMess);
                    }
                }
            }
            else if (EmptyField.HasMark(publicationRow.ValDocFilename))
            {
                // The empty mark asks for the document to be cleared, so content and type become
                // DBNull instead of being left as they are.
                publicationRow.ValDocContent = Convert.DBNull;
                publicationRow.ValDocType = Convert.DBNull;
            }
            #endregion


            #region try find original record
            ExPublicationTableRow recOrig = null;
            // A given publication ID is the only key. The same filter is passed as both filters of
            // FindOrLoadRow.
            if (Field.HasValue(publicationRow.ValPublID))
            {
                string filter = BuildEqualityFilter(t.ColPublID, publicationRow.ValPublID);
                recOrig = FindOrLoadRow(t, publicationTable, filter, filter) as ExPublicationTableRow;
            }
            else
            {
                // Without an ID the publication is identified by year, author, title, journal
                // abbreviation, volume and book title together, so a match needs all six.
                string filter1 = BuildEqualityFilter(t.ColPublYear, publicationRow.ValPublYear) + FilterAndText
                    + BuildColumnFilter(t.ColAuthor, publicationRow.ValAuthor) + FilterAndText
                    + BuildColumnFilter(t.ColTitle, publicationRow.ValTitle) + FilterAndText
                    + BuildColumnFilter(t.ColJournalAbbr, publicationRow.ValJournalAbbr) + FilterAndText
                    + BuildColumnFilter(t.ColVolume, publicationRow.ValVolume) + FilterAndText
                    + BuildColumnFilter(t.ColBookTitle, publicationRow.ValBookTitle);

                // The second filter matches on journal ID, not abbreviation, so the abbreviation
                // is resolved through the journal code table. An unknown abbreviation gives
                // DBNull.
                JournalTable tJournal = codeDataSet.JournalTable;
                JournalTableRow rowJournal = DataTableRules.FindRowByField(tJournal, tJournal.ColJournalAbbr, Field.ToString(publicationRow.ValJournalAbbr)) as JournalTableRow;
                object journalID = rowJournal != null ? (object)rowJournal.ValJournalID : DBNull.Value;

                // The second filter is built with dbConnType, unlike the first, and uses the
                // resolved journal ID in place of the abbreviation column.
                string filter2 = BuildEqualityFilter(t.ColPublYear, publicationRow.ValPublYear, dbConnType) + FilterAndText
                    + BuildColumnFilter(t.ColAuthor, publicationRow.ValAuthor, dbConnType) + FilterAndText
                    + BuildColumnFilter(t.ColTitle, publicationRow.ValTitle, dbConnType) + FilterAndText
                    + BuildColumnFilter(t.ColJournalID, journalID) + FilterAndText
                    + BuildColumnFilter(t.ColVolume, publicationRow.ValVolume, dbConnType) + FilterAndText
                    + BuildColumnFilter(t.ColBookTitle, publicationRow.ValBookTitle, dbConnType);
                // FindOrLoadRow gets the abbreviation-based filter first and the journal-ID filter
                // second.
                recOrig = FindOrLoadRow(t, publicationTable, filter1, filter2) as ExPublicationTableRow;
            }

            #endregion


            // A match means this line describes an existing publication. The found record is
            // completed and updated, and the parsed row is discarded.
            if (recOrig != null)
            {
                // set JournalID and PublTypeID
                if (Field.HasValue(recOrig.ValJournalID) && !Field.HasValue(recOrig.ValJournalAbbr))
                {
                    // A found record that has a journal ID but no abbreviation gets the
                    // abbreviation from the journal code table, so both columns are filled before
                    // the comparison below.
                    JournalTable tJ = codeDataSet.JournalTable;
                    JournalTableRow rowJ = DataTableRules.FindRowByField(tJ, tJ.ColJournalID, Field.ToString(recOrig.ValJournalID)) as JournalTableRow;
                    if (rowJ != null)
                    {
                        recOrig.ValJournalAbbr = rowJ.ValJournalAbbr;
                    }
                }
                if (Field.HasValue(recOrig.ValPublTypeID) && !Field.HasValue(recOrig.ValPublTypeCode))
                {
                    CodeListTable tC = codeDataSet.CodeListTable;
                    // The code row must match both the type ID and the Publ_Type list type. If
                    // none is found, the type code stays empty.
                    CodeListTableRow rowC = DataTableRules.FindRowByField(tC, new DataColumn[] { tC.ColCodeID, tC.ColCodeListTypeID },
                        new String[] { Field.ToString(recOrig.ValPublTypeID), ((Int32)CodeListType.Publ_Type).ToString() }) as CodeListTableRow;
                    if (rowC != null)
                    {
                        recOrig.ValPublTypeCode = rowC.ValCodeValue;
                    }
                }

                //check on differences
                string diff = null;
                // Because of the short-circuit, MergeChangedColumns runs only under
                // KeyForceReplace. Without that option diff stays null, and differences between
                // the file and the stored record are neither merged nor reported. A true result
                // marks the record FORCEREPLACE.
                if (importOptions.Contains(DbConfig.KeyForceReplace) && MergeChangedColumns(publicationRow, recOrig, out diff))
                {
                    recOrig.ValExUpdKind = ExUpdKindType.FORCEREPLACE;
                }
                // Any reported difference counts as an error, whether or not the merge also
                // returned true.
                if (diff != null)
                {
                    hasErrors = true;
                    errorLog.Append(AppResCore.RowNum + lineNum.ToString() + AppRes.RowDiff + diff + Environment.NewLine);
                }

                //set SourceRow
                if (!Field.HasValue(recOrig.ValExSourceRow))
                {
                    // The source row is filled only when empty, so a record that already carries a
                    // line number keeps it.
                    recOrig.ValExSourceRow = lineNum;
                }
                // Clearing the field discards the parsed row; a second call for the same line then
                // returns at once.
                publicationRow = null;
            }
            else
            {
                Int32 newID = lineNum * -1; //never use 0
                publicationRow.ValPublID = newID;
                publicationRow.ValExUpdKind = ExUpdKindType.NEW;
                publicationRow.ValExSourceRow = lineNum;
                // From here recOrig is the record whose ID the link rows take, whether it was
                // matched or is new.
                recOrig = publicationRow;
            }

            //set refs
            if (taxonPublRow != null)
            {
                // The taxon link row gets the resolved publication ID, which in the new case is
                // the negative temporary ID.
                taxonPublRow.ValPublID = recOrig.ValPublID;
            }
            if (collObjectPublRow != null)
            {
                collObjectPublRow.ValPublID = recOrig.ValPublID;
            }
#endregion
        }
#endregion

        #region merge TaxonPubl

        private void SaveTaxon(Int32 lineNum)
        {
            if (taxonPublRow == null) return;

            Int32 newID = lineNum * -1; //never use 0
            taxonPublRow.ValTaxonPublID = newID;
            taxonPublRow.ValExUpdKind = ExUpdKindType.NEW;
            taxonPublRow.ValExSourceRow = lineNum;
        }
        #endregion

        #region merge CollObjectPubl

        /// <summary>
        /// Handles the collection-object publication link the same way as SaveTaxon: it is always
        /// NEW, with no search for an existing row, and its publication ID comes from
        /// SavePublication.
        /// </summary>
        private void SaveCollObject(Int32 lineNum)
        {
            if (collObjectPublRow == null) return;

            Int32 newID = lineNum * -1; //never use 0
            collObjectPublRow.ValCollObjectPublID = newID;
            collObjectPublRow.ValExUpdKind = ExUpdKindType.NEW;
            collObjectPublRow.ValExSourceRow = lineNum;
        }
        #endregion

        #region merge ExCollObjectExtRelation

        /// <summary>
        /// Matches the pending external relation only by its own ID. A row without an ID is always
        /// added as new.
        /// </summary>
        private void SaveCollObjectExtRelation(Int32 lineNum)
        {
            if (collObjectExtRelationRow == null) return;

            ExCollObjectExtRelationTable t = collObjectExtRelationRow.Table;

            //find original record
            ExCollObjectExtRelationTableRow recOrig = null;
            if (Field.HasValue(collObjectExtRelationRow.ValCollObjectExtRelationID))
            {
                // The same ID filter is passed as both filters of FindOrLoadRow.
                string filter = BuildEqualityFilter(t.ColCollObjectExtRelationID, collObjectExtRelationRow.ValCollObjectExtRelationID);
                recOrig = FindOrLoadRow(t, collObjectExtRelationTable, filter, filter) as ExCollObjectExtRelationTableRow;
            }

            if (recOrig != null)
            {
                //check on differences
                string diff = null;
                // Differences are merged and reported only under KeyForceReplace; otherwise diff
                // stays null and nothing is logged.
                if (importOptions.Contains(DbConfig.KeyForceReplace) && MergeChangedColumns(collObjectExtRelationRow, recOrig, out diff))
                {
                    recOrig.ValExUpdKind = ExUpdKindType.FORCEREPLACE;
                }
                if (diff != null)
                {
                    hasErrors = true;
                    errorLog.Append(AppResCore.RowNum + lineNum.ToString() + AppRes.RowDiff + diff + Environment.NewLine);
                }

                //set SourceRow
                if (!Field.HasValue(recOrig.ValExSourceRow))
                {
                    recOrig.ValExSourceRow = lineNum;
                }
                // Once matched, the parsed relation row is discarded by clearing the field.
                collObjectExtRelationRow = null;
            }
            else
            {
                Int32 newID = lineNum * -1; //never use 0
                collObjectExtRelationRow.ValCollObjectExtRelationID = newID;
                collObjectExtRelationRow.ValExUpdKind = ExUpdKindType.NEW;
                collObjectExtRelationRow.ValExSourceRow = lineNum;
                recOrig = collObjectExtRelationRow;
            }
        }
        #endregion

        #region merge ExCollObjectDoc

        /// <summary>
        /// Loads the document file named on the pending row, then matches the row by ID or adds it
        /// as new. Unlike SavePublication, there is no filename-present test and no empty-mark
        /// branch, so every pending row goes through the file read.
        /// </summary>
        private void SaveCollObjectDoc(Int32 lineNum)
        {
#region load document
            if (collObjectDocRow == null) return;

            ExCollObjectDocTable t = collObjectDocRow.Table;

            try
            {
                // Any exception from building the path, opening or reading goes to the catch block
                // below.
                FileInfo fInfo = new FileInfo(Field.ToString(collObjectDocRow.ValDocFilename));
                Byte[] content = null;
                using (FileStream fStream = fInfo.OpenRead())
                {
                    // Files longer than Int32.MaxValue bytes cannot be sized into one array here
                    // and are rejected through the same catch path.
                    if (fStream.Length > Int32.MaxValue)
                    {
                        throw new FileLoadException(String.Format(AppRes.Err565, fInfo.Name));
                    }
                    Int32 length = (Int32)fStream.Length;
                    content = new Byte[length];
                    fStream.Read(content, 0, length);
                }
                // Only the bare file name is kept, and its extension, dot included, becomes the
                // document type.
                collObjectDocRow.ValDocFilename = fInfo.Name;
                collObjectDocRow.ValDocContent = content;
                collObjectDocRow.ValDocType = fInfo.Extension;
            }
            catch (Exception err)
            {
                // Content and type are cleared so that a failed read leaves no stale document
                // data.
                collObjectDocRow.ValDocContent = DBNull.Value;
                collObjectDocRow.ValDocType = DBNull.Value;
                String errMess = AppResCore.RowNum + lineNum.ToString() + AppRes.RowWarn + err.GetType().Name + AppRes.RowMess + err.Message + Environment.NewLine;
                // Under KeyUseIDsFirstWhenErr the row is dropped with a warning; otherwise an
                // error is logged and the row stays pending.
                if (importOptions.Contains(DbConfig.KeyUseIDsFirstWhenErr))
                {
                    collObjectDocRow = null;
                    warningLog.Append(errMess);
                }
                else
                {
                    hasErrors = true;
                    errorLog.Append(errMess);
                }
                // Unlike the publication and image loaders, every failure ends the method here, so
                // a failed document is never matched and never given an ID.
                return;
            }
#endregion

            #region try find original record
            ExCollObjectDocTableRow recOrig = null;
            // Documents are matched only by their own ID, with the same filter used for both
            // lookups.
            if (Field.HasValue(collObjectDocRow.ValCollObjectDocID))
            {
                string filter = BuildEqualityFilter(t.ColCollObjectDocID, collObjectDocRow.ValCollObjectDocID);
                recOrig = FindOrLoadRow(t, collObjectDocTable, filter, filter) as ExCollObjectDocTableRow;
            }
            #endregion

            if (recOrig != null)
            {
                // Differences are reported and merged only under KeyForceReplace, as in the other
                // Save methods.
                string diff = null;
                if (importOptions.Contains(DbConfig.KeyForceReplace) && MergeChangedColumns(collObjectDocRow, recOrig, out diff))
                {
                    recOrig.ValExUpdKind = ExUpdKindType.FORCEREPLACE;
                }
                if (diff != null)
                {
                    hasErrors = true;
                    errorLog.Append(AppResCore.RowNum + lineNum.ToString() + AppRes.RowDiff + diff + Environment.NewLine);
                }

                //set SourceRow
                if (!Field.HasValue(recOrig.ValExSourceRow))
                {
                    recOrig.ValExSourceRow = lineNum;
                }
                // The matched record takes over, and the parsed document row is discarded.
                collObjectDocRow = null;
            }
            else
            {
                // A new document gets the negative line number as its ID, along with the NEW kind
                // and the source line.
                Int32 newID = lineNum * -1; //never use 0
                collObjectDocRow.ValCollObjectDocID = newID;
                collObjectDocRow.ValExUpdKind = ExUpdKindType.NEW;
                collObjectDocRow.ValExSourceRow = lineNum;
                recOrig = collObjectDocRow;
            }
        }
        #endregion

        #region merge ExCollObjectWebLink

        /// <summary>
        /// Uses the same ID-only match-or-add logic as SaveCollObjectExtRelation, for the pending
        /// web link row keyed by its link ID.
        /// </summary>
        private void SaveCollObjectWebLink(Int32 lineNum)
        {
            if (collObjectWebLinkRow == null) return;

            ExCollObjectWebLinkTable t = collObjectWebLinkRow.Table;

            //find original record
            ExCollObjectWebLinkTableRow recOrig = null;
            if (Field.HasValue(collObjectWebLinkRow.ValCollObjectLinkID))
            {
                string filter = BuildEqualityFilter(t.ColCollObjectLinkID, collObjectWebLinkRow.ValCollObjectLinkID);
                recOrig = FindOrLoadRow(t, collObjectWebLinkTable, filter, filter) as ExCollObjectWebLinkTableRow;
            }

            if (recOrig != null)
            {
                //check on differences
                string diff = null;
                // Without KeyForceReplace, diff stays null and differences are neither merged nor
                // logged.
                if (importOptions.Contains(DbConfig.KeyForceReplace) && MergeChangedColumns(collObjectWebLinkRow, recOrig, out diff))
                {
                    recOrig.ValExUpdKind = ExUpdKindType.FORCEREPLACE;
                }
                if (diff != null)
                {
                    hasErrors = true;
                    errorLog.Append(AppResCore.RowNum + lineNum.ToString() + AppRes.RowDiff + diff + Environment.NewLine);
                }

                //set SourceRow
                if (!Field.HasValue(recOrig.ValExSourceRow))
                {
                    recOrig.ValExSourceRow = lineNum;
                }
                // Clearing the field drops the parsed link once an existing record has absorbed
                // it.
                collObjectWebLinkRow = null;
            }
            else
            {
                // An unmatched link becomes NEW with an ID of minus the line number.
                Int32 newID = lineNum * -1; //never use 0
                collObjectWebLinkRow.ValCollObjectLinkID = newID;
                collObjectWebLinkRow.ValExUpdKind = ExUpdKindType.NEW;
                collObjectWebLinkRow.ValExSourceRow = lineNum;
                recOrig = collObjectWebLinkRow;
            }
        }
        #endregion

        #region merge ExEvent

        /// <summary>
        /// Resolves the pending event, then passes its ID, entry kind and status on to the pending
        /// entry, inspection and observation rows. It logs an error when the event kind does not
        /// suit the row that refers to it.
        /// </summary>
        private void SaveCollEvent(Int32 lineNum)
        {
            if (collEventRow == null) return;

            ExCollEventTable t = collEventRow.Table;

            //find original record
            ExCollEventTableRow recOrig = null;

            // The current user's collection ID scopes the lookup by kind and number, and it is
            // stamped on new events.
            Int32 collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            if (collObsRow != null)
            { //store Obs
                // A pending observation makes this a collecting event for collection objects, set
                // before the lookup so that the kind filter below searches for collecting events.
                collEventRow.ValEventKind = EventKind.COLLECTING;
                collEventRow.ValEventEntryKind = EventEntryKind.COLLOBJECT;
            }

            // An event ID, when given, is the only key.
            if (Field.HasValue(collEventRow.ValEventID))
            {
                string filter = BuildEqualityFilter(t.ColEventID, collEventRow.ValEventID);
                recOrig = FindOrLoadRow(t, collEventTable, filter, filter) as ExCollEventTableRow;
            }
            else
            {
                // Without an ID an event is found by kind, number and collection together, for
                // example a collecting event numbered 17 in the user's collection.
                string filter = BuildEqualityFilter(t.ColEventKind, collEventRow.ValEventKind) + FilterAndText
                    + BuildColumnFilter(t.ColEventNo, collEventRow.ValEventNo) + FilterAndText
                    + BuildEqualityFilter(t.ColCollID, collID);

                // A missing kind is logged as an error and skips the search, so the event falls
                // through to the new-record branch below.
                if (!Field.HasValue(collEventRow.ValEventKind))
                {
                    hasErrors = true;
                    errorLog.Append(AppResCore.RowNum + lineNum.ToString() + AppRes.Err633 + Environment.NewLine);
                }
                else
                    recOrig = FindOrLoadRow(t, collEventTable, filter, filter) as ExCollEventTableRow;
            }

            if (recOrig != null)
            {
                //check on differences
                string diff = null;
                // Differences are merged and reported only under KeyForceReplace.
                if (importOptions.Contains(DbConfig.KeyForceReplace) && MergeChangedColumns(collEventRow, recOrig, out diff))
                {
                    recOrig.ValExUpdKind = ExUpdKindType.FORCEREPLACE;
                }
                if (diff != null)
                {
                    hasErrors = true;
                    errorLog.Append(AppResCore.RowNum + lineNum.ToString() + AppRes.RowDiff + diff + Environment.NewLine);
                }

                //set SourceRow
                if (!Field.HasValue(recOrig.ValExSourceRow))
                {
                    recOrig.ValExSourceRow = lineNum;
                }
                // The matched event takes over, and the parsed event row is discarded.
                collEventRow = null;
            }
            else
            {
                // A new event gets the negative line ID and the user's collection ID, in addition
                // to the NEW kind and source line.
                Int32 newID = lineNum * -1; //never use 0
                collEventRow.ValEventID = newID;
                collEventRow.ValCollID = collID;
                collEventRow.ValExUpdKind = ExUpdKindType.NEW;
                collEventRow.ValExSourceRow = lineNum;
                recOrig = collEventRow;
            }

            // eventKind stays 0 when the resolved event has no kind, and the checks below compare
            // against that value.
            EventKind eventKind = 0;
            if (Field.HasValue(recOrig.ValEventKind))
            {   //kind alredy specified
                // When a kind is present, the entry kind is derived from kind and type, using
                // EventType.None for an empty type. A None result leaves the stored entry kind as
                // it is.
                eventKind = (EventKind)Convert.ToInt32(recOrig.ValEventKind);
                EventType eventType = Field.HasValue(recOrig.ValEventType) ? (EventType)Convert.ToInt32(recOrig.ValEventType) : EventType.None;
                EventEntryKind eventEntryKind = CollEventTableRules.GetEntryKind(eventKind, eventType);
                if (eventEntryKind != EventEntryKind.None)
                {
                    recOrig.ValEventEntryKind = eventEntryKind;
                }
            }

            //store references
            if (collEventEntryRow != null)
            {
                // An event entry under a processing or a collecting event is logged as an error,
                // but it is still linked below.
                if (eventKind == EventKind.PROCESSING)
                {
                    hasErrors = true;
                    errorLog.Append(AppResCore.RowNum + lineNum.ToString() + AppRes.Warn341 + Environment.NewLine);
                }
                if (eventKind == EventKind.COLLECTING)
                {
                    hasErrors = true;
                    errorLog.Append(AppResCore.RowNum + lineNum.ToString() + AppRes.Warn342 + Environment.NewLine);
                }

                // The entry is linked to the resolved event ID, which is negative when the event
                // is new.
                collEventEntryRow.ValEventID = recOrig.ValEventID;
                if (Field.HasValue(recOrig.ValEventEntryKind))
                {
                    EventEntryKind k = (EventEntryKind)Convert.ToInt32(recOrig.ValEventEntryKind);
                    // The event's entry kind is copied unless it is PROTOCOL or None; in those
                    // cases the entry row keeps its own value.
                    if (k != EventEntryKind.PROTOCOL && k != EventEntryKind.None)
                        collEventEntryRow.ValEntryKind = (Int32)k;
                }
            }
            if (collInspRow != null)
            {
                // An inspection under an event whose kind is not PROCESSING is logged as an error
                // and is still linked.
                if (eventKind != EventKind.PROCESSING)
                {
                    hasErrors = true;
                    errorLog.Append(AppResCore.RowNum + lineNum.ToString() + AppRes.Warn343 + Environment.NewLine);
                }

                collInspRow.ValEventID = recOrig.ValEventID;
                if (Field.HasValue(recOrig.ValEventEntryKind))
                {
                    EventEntryKind k = (EventEntryKind)Convert.ToInt32(recOrig.ValEventEntryKind);
                    // Same copy rule as for entries: PROTOCOL and None leave the inspection's own
                    // entry kind unchanged.
                    if (k != EventEntryKind.PROTOCOL && k != EventEntryKind.None)
                        collInspRow.ValEntryKind = (Int32)k;
                }
            }
            if (collObsRow != null)
            {
                // When an observation is present, the pending collection-object row is cleared,
                // and the observation takes the event's ID, status and status date.
                collObjectRow = null;

                collObsRow.ValEventID = recOrig.ValEventID;
                collObsRow.ValObsStatus = recOrig.ValEventStatus;
                collObsRow.ValObsDate = recOrig.ValEventStatusDate;
            }
        }
        #endregion

        #region merge ExEventEntry

        /// <summary>
        /// Loads an optional image for the pending event entry, then matches the entry by event and
        /// name or adds it as new. Matching needs an event ID, which SaveCollEvent writes into this
        /// row.
        /// </summary>
        private void SaveCollEventEntry(Int32 lineNum)
        {
            if (collEventEntryRow == null) return;

            ExCollEventEntryTable t = collEventEntryRow.Table;

            #region load image
            Image image = null;
            String imageType;

            // An image is loaded only when the file field still has a value after
            // EmptyField.ToString. A field with only EmptyField's mark clears the stored images
            // instead.
            if (Field.HasValue(EmptyField.ToString(collEventEntryRow.ValImageFile)))
            {
                try
                {
                    // The loaded image is disposed in the finally block on every path, including
                    // the early return from the catch.
                    image = Image.FromFile(Field.ToString(collEventEntryRow.ValImageFile));
                    float maxSize = 3.0f;
                    // Size in megapixels: 4000 x 3000 gives 12 MP and goes to ResizeImage with the
                    // 3 MP limit, while 1920 x 1080 gives about 2.07 MP and is kept as it is.
                    float sizeMP = image.Width * image.Height / 1000000f;
                    imageType = ImageHandler.GetImageType(image.RawFormat);
                    if (sizeMP > maxSize)
                    {
                        // The resized copy is disposed here; the image loaded from the file is
                        // disposed in the finally block.
                        using (Image image1 = ImageHandler.ResizeImage(image, maxSize, imageType))
                        {
                            // EXIF rotation is applied before encoding, so the stored full image
                            // and the thumbnail made from it share the corrected orientation.
                            ImageHandler.ExifRotate(image1);
                            collEventEntryRow.ValImageFull = ImageHandler.ImageToByteArray(image1, imageType);
                            using (Image thumb = ImageHandler.CreateThumbnail(image1))
                            {
                                // Thumbnails are always encoded as png, whatever the source type.
                                collEventEntryRow.ValImageThumb = ImageHandler.ImageToByteArray(thumb, "png");
                            }
                        }
                    }
                    else
                    {
                        ImageHandler.ExifRotate(image);
                        collEventEntryRow.ValImageFull = ImageHandler.ImageToByteArray(image, imageType);
                        using (Image thumb = ImageHandler.CreateThumbnail(image))
                        {
                            collEventEntryRow.ValImageThumb = ImageHandler.ImageToByteArray(thumb, "png");
                        }
                    }
                }
                catch (Exception err)
                {
                    // Under KeyUseIDsFirstWhenErr an image failure drops the entry with a warning.
                    // Otherwise an error is logged and the entry goes on to the lookup.
                    String errMess = AppResCore.RowNum + lineNum.ToString() + AppRes.Err335 + err.GetType().Name + AppRes.RowMess + err.Message + Environment.NewLine;
                    if (importOptions.Contains(DbConfig.KeyUseIDsFirstWhenErr))
                    {
                        collEventEntryRow = null;
                        warningLog.Append(errMess);
                        return;
                    }
                    else
                    {
                        hasErrors = true;
                        errorLog.Append(errMess);
                    }
                }
                finally
                {
                    if (image != null) image.Dispose();
                }
            }
            else if (EmptyField.HasMark(collEventEntryRow.ValImageFile))
            {
                // The empty mark clears both the full image and the thumbnail.
                collEventEntryRow.ValImageFull = Convert.DBNull;
                collEventEntryRow.ValImageThumb = Convert.DBNull;
            }
            #endregion

            #region try find original record

            ExCollEventEntryTableRow recOrig = null;

            // Lookup needs both an event ID and an entry name; without either, the entry is always
            // new.
            if (Field.HasValue(collEventEntryRow.ValEventID) && Field.HasValue(collEventEntryRow.ValEntryName))
            {
                Int32 collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                // ValidateEntryKindAndValue runs with the user's collection ID and the collection
                // code table before the filters are built.
                ExCollEventEntryTableRules.ValidateEntryKindAndValue(DbConfig.DbSettings, collEventEntryRow, collID, codeDataSet.CollectionTable);

                // The first filter also requires the job ID to equal tempIdSeed. The second, built
                // with dbConnType, matches only on event and name.
                string filter = BuildEqualityFilter(t.ColEventID, collEventEntryRow.ValEventID) + FilterAndText
                    + BuildEqualityFilter(t.ColJobID, tempIdSeed) + FilterAndText
                    + BuildColumnFilter(t.ColEntryName, collEventEntryRow.ValEntryName);

                string filter2 = BuildEqualityFilter(t.ColEventID, collEventEntryRow.ValEventID) + FilterAndText
                    + BuildColumnFilter(t.ColEntryName, collEventEntryRow.ValEntryName, dbConnType);

                recOrig = FindOrLoadRow(t, collEventEntries, filter, filter2) as ExCollEventEntryTableRow;
            }

            #endregion

            if (recOrig != null)
            {
                string diff = null;
                if (importOptions.Contains(DbConfig.KeyForceReplace) && MergeChangedColumns(collEventEntryRow, recOrig, out diff))
                {
                    recOrig.ValExUpdKind = ExUpdKindType.FORCEREPLACE;
                }
                if (diff != null)
                {
                    hasErrors = true;
                    errorLog.Append(AppResCore.RowNum + lineNum.ToString() + AppRes.RowDiff + diff + Environment.NewLine);
                }

                //set SourceRow
                if (!Field.HasValue(recOrig.ValExSourceRow))
                {
                    recOrig.ValExSourceRow = lineNum;
                }
                collEventEntryRow = null;
            }
            else
            {
                // An unmatched entry becomes NEW with an ID of minus the line number.
                Int32 newID = lineNum * -1; //never use 0
                collEventEntryRow.ValEventEntryID = newID;
                collEventEntryRow.ValExUpdKind = ExUpdKindType.NEW;
                collEventEntryRow.ValExSourceRow = lineNum;
                recOrig = collEventEntryRow;
            }
        }
        #endregion

        #region merge ExEventInsp

        /// <summary>
        /// Handles the pending inspection row like SaveCollEventEntry: an optional image load with
        /// the 3 MP limit and a png thumbnail, then a match on event ID and entry name, or a new
        /// negative ID.
        /// </summary>
        private void SaveCollInsp(Int32 lineNum)
        {
            if (collInspRow == null) return;

            ExCollInspTable t = collInspRow.Table;


            #region load image
            Image image = null;
            String imageType;

            if (Field.HasValue(EmptyField.ToString(collInspRow.ValImageFile)))
            {
                try
                {
                    image = Image.FromFile(Field.ToString(collInspRow.ValImageFile));
                    float maxSize = 3.0f;
                    float sizeMP = image.Width * image.Height / 1000000f;
                    imageType = ImageHandler.GetImageType(image.RawFormat);
                    // Above 3 MP, the resized copy is the one that gets rotated, stored and
                    // thumbnailed; the original is only disposed.
                    if (sizeMP > maxSize)
                    {
                        using (Image image1 = ImageHandler.ResizeImage(image, maxSize, imageType))
                        {
                            ImageHandler.ExifRotate(image1);
                            collInspRow.ValImageFull = ImageHandler.ImageToByteArray(image1, imageType);
                            using (Image thumb = ImageHandler.CreateThumbnail(image1))
                                collInspRow.ValImageThumb = ImageHandler.ImageToByteArray(thumb, "png");
                        }
                    }
                    else
                    {
                        ImageHandler.ExifRotate(image);
                        collInspRow.ValImageFull = ImageHandler.ImageToByteArray(image, imageType);
                        using (Image thumb = ImageHandler.CreateThumbnail(image))
                            collInspRow.ValImageThumb = ImageHandler.ImageToByteArray(thumb, "png");
                    }
                }
                catch (Exception err)
                {
                    // Under KeyUseIDsFirstWhenErr a failed image drops the inspection with a
                    // warning; otherwise an error is logged and processing goes on.
                    String errMess = AppResCore.RowNum + lineNum.ToString() + AppRes.Err335 + err.GetType().Name + AppRes.RowMess + err.Message + Environment.NewLine;
                    if (importOptions.Contains(DbConfig.KeyUseIDsFirstWhenErr))
                    {
                        collInspRow = null;
                        warningLog.Append(errMess);
                        return;
                    }
                    else
                    {
                        hasErrors = true;
                        errorLog.Append(errMess);
                    }
                }
                finally
                {
                    if (image != null) image.Dispose();
                }
            }
            else if (EmptyField.HasMark(collInspRow.ValImageFile))
            {
                collInspRow.ValImageFull = Convert.DBNull;
                collInspRow.ValImageThumb = Convert.DBNull;
            }
#endregion

            #region try find original record
            ExCollInspTableRow recOrig = null;

            // Both the event ID, normally written by SaveCollEvent, and the entry name are needed
            // for a lookup.
            if (Field.HasValue(collInspRow.ValEventID) && Field.HasValue(collInspRow.ValEntryName))
            {
                Int32 collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                // The entry kind and value are validated against the user's collection before the
                // search.
                ExCollInspTableRules.ValidateEntryKindAndValue(DbConfig.DbSettings, collInspRow, collID, codeDataSet.CollectionTable);

                // The first filter adds the tempIdSeed job ID, while the second, built with
                // dbConnType, uses only event and name.
                string filter = BuildEqualityFilter(t.ColEventID, collInspRow.ValEventID) + FilterAndText
                    + BuildEqualityFilter(t.ColJobID, tempIdSeed) + FilterAndText
                    + BuildColumnFilter(t.ColEntryName, collInspRow.ValEntryName);

                string filter2 = BuildEqualityFilter(t.ColEventID, collInspRow.ValEventID) + FilterAndText
                    + BuildColumnFilter(t.ColEntryName, collInspRow.ValEntryName, dbConnType);

                recOrig = FindOrLoadRow(t, collInspTable, filter, filter2) as ExCollInspTableRow;
            }
#endregion

            if (recOrig != null)
            {
                string diff = null;
                if (importOptions.Contains(DbConfig.KeyForceReplace) && MergeChangedColumns(collInspRow, recOrig, out diff))
                {
                    recOrig.ValExUpdKind = ExUpdKindType.FORCEREPLACE;
                }
                if (diff != null)
                {
                    hasErrors = true;
                    errorLog.Append(AppResCore.RowNum + lineNum.ToString() + AppRes.RowDiff + diff + Environment.NewLine);
                }

                //set SourceRow
                if (!Field.HasValue(recOrig.ValExSourceRow))
                {
                    recOrig.ValExSourceRow = lineNum;
                }
                collInspRow = null;
            }
            else
            {
                // An unmatched inspection gets minus the line number as its ID, along with the NEW
                // kind and source line.
                Int32 newID = lineNum * -1; //never use 0
                collInspRow.ValInspID = newID;
                collInspRow.ValExUpdKind = ExUpdKindType.NEW;
                collInspRow.ValExSourceRow = lineNum;
                recOrig = collInspRow;
            }
        }
        #endregion

        #region merge ExObsEvent

        /// <summary>
        /// Loads an optional image for the pending observation, then matches it by observation ID
        /// or adds it as new. SaveCollEvent writes its event ID, status and date into this row.
        /// </summary>
        private void SaveCollObs(Int32 lineNum)
        {
#region load image
            if (collObsRow == null) return;

            Image image = null;
            String imageType;

            if (Field.HasValue(EmptyField.ToString(collObsRow.ValImageFile)))
            {
                try
                {
                    image = Image.FromFile(Field.ToString(collObsRow.ValImageFile));
                    float maxSize = 3.0f;
                    float sizeMP = image.Width * image.Height / 1000000f;
                    imageType = ImageHandler.GetImageType(image.RawFormat);
                    // Images above 3 MP are resized first, and the resized copy is rotated, stored
                    // and thumbnailed.
                    if (sizeMP > maxSize)
                    {
                        using (Image image1 = ImageHandler.ResizeImage(image, maxSize, imageType))
                        {
                            ImageHandler.ExifRotate(image1);
                            collObsRow.ValImageFull = ImageHandler.ImageToByteArray(image1, imageType);
                            using (Image thumb = ImageHandler.CreateThumbnail(image1))
                                collObsRow.ValImageThumb = ImageHandler.ImageToByteArray(thumb, "png");
                        }
                    }
                    else
                    {
                        ImageHandler.ExifRotate(image);
                        collObsRow.ValImageFull = ImageHandler.ImageToByteArray(image, imageType);
                        using (Image thumb = ImageHandler.CreateThumbnail(image))
                            collObsRow.ValImageThumb = ImageHandler.ImageToByteArray(thumb, "png");
                    }
                }
                catch (Exception err)
                {
                    String errMess = AppResCore.RowNum + lineNum.ToString() + AppRes.Err335 + err.GetType().Name + AppRes.RowMess + err.Message + Environment.NewLine;
                    // Under KeyUseIDsFirstWhenErr a failed image drops the observation with a
                    // warning; otherwise an error is logged and processing goes on.
                    if (importOptions.Contains(DbConfig.KeyUseIDsFirstWhenErr))
                    {
                        collObsRow = null;
                        warningLog.Append(errMess);
                        return;
                    }
                    else
                    {
                        hasErrors = true;
                        errorLog.Append(errMess);
                    }
                }
                finally
                {
                    if (image != null) image.Dispose();
                }
            }
            else if (EmptyField.HasMark(collObsRow.ValImageFile))
            {
                collObsRow.ValImageFull = Convert.DBNull;
                collObsRow.ValImageThumb = Convert.DBNull;
            }
#endregion

            ExCollObsTable t = collObsRow.Table;

            #region try find original record
            ExCollObsTableRow recOrig = null;
            // Observations are matched only by ID. The first filter also requires job ID
            // tempIdSeed, and the second uses the ID alone.
            if (Field.HasValue(collObsRow.ValObsID))
            {
                string filter = BuildEqualityFilter(t.ColObsID, collObsRow.ValObsID) + FilterAndText
                    + BuildEqualityFilter(t.ColJobID, tempIdSeed);

                string filter2 = BuildEqualityFilter(t.ColObsID, collObsRow.ValObsID);

                recOrig = FindOrLoadRow(t, collObsTable, filter, filter2) as ExCollObsTableRow;
            }
            #endregion

            if (recOrig != null)
            {
                string diff = null;
                if (importOptions.Contains(DbConfig.KeyForceReplace) && MergeChangedColumns(collObsRow, recOrig, out diff))
                {
                    recOrig.ValExUpdKind = ExUpdKindType.FORCEREPLACE;
                }

                if (diff != null)
                {
                    hasErrors = true;
                    errorLog.Append(AppResCore.RowNum + lineNum.ToString() + AppRes.RowDiff + diff + Environment.NewLine);
                }

                //set SourceRow
                if (!Field.HasValue(recOrig.ValExSourceRow))
                {
                    recOrig.ValExSourceRow = lineNum;
                }
                collObsRow = null;
            }
            else
            {
                // An unmatched observation gets minus the line number as its ID, along with the
                // NEW kind and source line.
                Int32 newID = lineNum * -1; //never use 0
                collObsRow.ValObsID = newID;
                collObsRow.ValExUpdKind = ExUpdKindType.NEW;
                collObsRow.ValExSourceRow = lineNum;
                recOrig = collObsRow;
            }
        }
#endregion
    }
}
