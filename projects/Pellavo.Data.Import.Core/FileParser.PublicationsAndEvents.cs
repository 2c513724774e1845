/*
 * Prepares the staged rows built from one import file row, with one Prep method for each kind of
 * record: publications and their links to taxa and collection objects, collection object
 * documents, external relations and web links, and collection events with their entries and
 * inspections. Each method works on a row held in a shared field and returns at once when that
 * field is null. Otherwise it matches an existing row through FindRow or marks the staged row as
 * an add, keyed by minus the row number. On a match the shared field is set to null, UpdateValue
 * may copy values in when rowAction contains U, and any problem goes to parseError with rowError
 * set. Files and images named in a row are read into byte columns first; when rowAction contains X
 * a read failure is logged to parseInfo and the staged row is dropped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Caltevan.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using LumenWorks.Framework.IO.Csv;

namespace Pellavo.Data.Import.Core
    {
    public partial class FileParser : IDisposable
        {
        /// <summary>
        /// Reads the document file named in the staged publication, then looks for a matching
        /// publication and passes the resulting publication ID on to the taxon and collection
        /// object link rows.
        /// </summary>
        private void PrepPublication(int rowno)
            {
            // Nothing to prepare when no publication row is staged for this file row.
            if (rwExPubl == null) return;

            // DocContent and DocType
            if (Field.HasValue(EmptyField.ToString(rwExPubl.ValDocFilename)))
                {
                // In this branch the filename column holds a path. The whole file is read, then
                // the column is cut to the bare name and the extension is stored as the document
                // type: a path ending in report.pdf stores report.pdf and .pdf.
                try
                    {
                    FileInfo fileInfo = new FileInfo(Field.ToString(rwExPubl.ValDocFilename));

                    byte[] fileContent = null;
                    using (FileStream fStream = fileInfo.OpenRead())
                        {
                        // The length check keeps the conversion to int below in range, because a
                        // single byte array is allocated for the whole file.
                        if (fStream.Length > int.MaxValue)
                            {
                            throw new FileLoadException(string.Format("File {0} is too large", fileInfo.Name));
                            }
                        int bCount = Convert.ToInt32(fStream.Length);
                        fileContent = new byte[bCount];
                        fStream.Read(fileContent, 0, bCount);
                        }

                    // These are assigned only after the stream has been read and closed, so a
                    // failed read leaves the filename column holding the original path.
                    rwExPubl.ValDocFilename = fileInfo.Name;
                    rwExPubl.ValDocContent = fileContent;
                    rwExPubl.ValDocType = fileInfo.Extension;
                    }
                catch (Exception err)
                    {
                    // Content and type are cleared so that no partial or earlier value stays on
                    // the document.
                    rwExPubl.ValDocContent = DBNull.Value;
                    rwExPubl.ValDocType = DBNull.Value;
                    string info = "Row " + rowno + " : File - " + err.GetType().Name + ": " + err.Message + Environment.NewLine;
                    // With X in rowAction a file error is only informational: the publication row
                    // is dropped and the method returns, so no search is made and the link rows
                    // keep whatever publication ID they already had. Without X the error fails the
                    // row, but matching still continues below.
                    if (rowAction.Contains("X"))
                        {
                        rwExPubl = null;
                        parseInfo.Append(info);
                        return;
                        }
                    else
                        {
                        rowError = true;
                        parseError.Append(info);
                        }
                    }
                }
            else if (EmptyField.HasMark(rwExPubl.ValDocFilename))
                {
                // When EmptyField.HasMark finds a mark in the filename column instead of a path,
                // the content and type columns are set to DBNull.
                rwExPubl.ValDocContent = Convert.DBNull;
                rwExPubl.ValDocType = Convert.DBNull;
                }

            // rwTable supplies the column objects used to build the search expressions.
            ExPublicationTable rwTable = rwExPubl.Table;

            #region Search : Exists in database
            ExPublicationTableRow rwPubl = null;
            // A publication ID from the file gives a direct lookup, and FindRow then receives the
            // same expression twice.
            if (Field.HasValue(rwExPubl.ValPublID))
                {
                string publID = SearchExpr(rwTable.ColPublID, rwExPubl.ValPublID);
                rwPubl = FindRow(rwTable, tblPublication, publID, publID) as ExPublicationTableRow;
                }
            else
                {
                // Uppslag med bara PublAr skapar några träffar ibland.                 
                string noJournalID = SearchExpr(rwTable.ColPublYear, rwExPubl.ValPublYear) +
                    "AND " + ValueOrNull(rwTable.ColAuthor, rwExPubl.ValAuthor) +
                    "AND " + ValueOrNull(rwTable.ColTitle, rwExPubl.ValTitle) +
                    "AND " + ValueOrNull(rwTable.ColJournalAbbr, rwExPubl.ValJournalAbbr) +
                    "AND " + ValueOrNull(rwTable.ColVolume, rwExPubl.ValVolume) +
                    "AND " + ValueOrNull(rwTable.ColBookTitle, rwExPubl.ValBookTitle);
                // Find recno for journal.
                JournalTable tblJournal = dsCode.JournalTable;
                // The journal is looked up by abbreviation in dsCode, so that withID can match
                // publications stored with a journal ID.
                JournalTableRow rwJournal = DataTableRules.FindRowByField(
                    tblJournal, tblJournal.ColJournalAbbr, Field.ToString(rwExPubl.ValJournalAbbr)) as JournalTableRow;
                // An abbreviation that is not in the code set gives DBNull here, and withID then
                // compares the journal ID against DBNull through ValueOrNull.
                object journalID = rwJournal == null ? DBNull.Value : rwJournal.ValJournalID;
                // Use JournalID:
                string withID = SearchExpr(rwTable.ColPublYear, rwExPubl.ValPublYear, dpType) +
                    "AND " + ValueOrNull(rwTable.ColAuthor, rwExPubl.ValAuthor, dpType) +
                    "AND " + ValueOrNull(rwTable.ColTitle, rwExPubl.ValTitle, dpType) +
                    "AND " + ValueOrNull(rwTable.ColJournalID, journalID) +
                    "AND " + ValueOrNull(rwTable.ColVolume, rwExPubl.ValVolume, dpType) +
                    "AND " + ValueOrNull(rwTable.ColBookTitle, rwExPubl.ValBookTitle, dpType);

                // Without an ID, FindRow gets two expressions. noJournalID compares the journal
                // abbreviation, and withID compares the journal ID found for it.
                rwPubl = FindRow(rwTable, tblPublication, noJournalID, withID) as ExPublicationTableRow;
                }

            JournalTable tblJournal2;
            JournalTableRow rwJournal2;
            CodeListTable tblCodeList;
            CodeListTableRow rwCodeList;

            // A match means the file row refers to an existing publication. The staged row is
            // discarded at the end of this branch, and the matched row is used for linking
            // instead.
            if (rwPubl != null)
                {
                // The journal abbreviation and the publication type code are filled from the code
                // set when the matched row has the ID but not the readable value. Both are filled
                // before UpdateValue runs on the row.
                if (Field.HasValue(rwPubl.ValJournalID) && !Field.HasValue(rwPubl.ValJournalAbbr))
                    {
                    tblJournal2 = dsCode.JournalTable;
                    rwJournal2 = DataTableRules.FindRowByField(
                        tblJournal2, tblJournal2.ColJournalID, Field.ToString(rwPubl.ValJournalID)) as JournalTableRow;
                    if (rwJournal2 != null) rwPubl.ValJournalAbbr = rwJournal2.ValJournalAbbr;
                    }
                if (Field.HasValue(rwPubl.ValPublTypeID) && !Field.HasValue(rwPubl.ValPublTypeCode))
                    {
                    tblCodeList = dsCode.CodeListTable;
                    // The code list is searched by code ID together with the list type, so only
                    // entries of the publication type list can match.
                    rwCodeList = DataTableRules.FindRowByField(
                        tblCodeList, new DataColumn[] { 
                            tblCodeList.ColCodeID, tblCodeList.ColCodeListTypeID },
                        new string[] { 
                            Field.ToString(rwPubl.ValPublTypeID), ((int)CodeListType.PublType).ToString() }) as CodeListTableRow;
                    if (rwCodeList != null) rwPubl.ValPublTypeCode = rwCodeList.ValCodeValue;
                    }

                string foundRowInfo = null;
                // UpdateValue runs only when rowAction contains U. Otherwise foundRowInfo stays
                // null and no message can be added.
                if (rowAction.Contains("U") && UpdateValue(rwExPubl, rwPubl, out foundRowInfo))
                    {
                    rwPubl.ValExUpdKind = ExUpdKindType.Update;
                    }
                // A message from UpdateValue is reported as a row error whether or not UpdateValue
                // also returned true.
                if (foundRowInfo != null)
                    {
                    rowError = true;
                    parseError.Append("Row " + rowno + " : " + foundRowInfo + Environment.NewLine);
                    }
                // The first file row that matched keeps its number: if rows 5 and 9 both match the
                // same publication, ExSourceRow stays 5.
                if (!Field.HasValue(rwPubl.ValExSourceRow))
                    {
                    rwPubl.ValExSourceRow = rowno;
                    }
                // Clearing the field hands on the matched row in place of the staged one.
                rwExPubl = null;
                }
            else
                {
                // A new row gets a negative temporary key built from its row number: row 12 gives
                // -12, so rows staged from different file rows get different keys in this table.
                int primaryKey = rowno * -1;
                rwExPubl.ValPublID = primaryKey;
                rwExPubl.ValExUpdKind = ExUpdKindType.Add;
                rwExPubl.ValExSourceRow = rowno;
                rwPubl = rwExPubl;
                }

            // Both link rows receive either the ID of the matched publication or the negative key
            // of the new one. This runs after a match as well as after an add.
            if (rwExTaxonPubl != null) rwExTaxonPubl.ValPublID = rwPubl.ValPublID;
            if (rwExObjPubl != null) rwExObjPubl.ValPublID = rwPubl.ValPublID;
            #endregion
            }

        /// <summary>
        /// Link rows between taxa and publications are never searched for. Each one is staged as an
        /// add keyed by minus the row number, and PrepPublication writes its publication ID.
        /// </summary>
        private void PrepTaxonPubl(int rowno)
            {
            if (rwExTaxonPubl == null) return;

            int primaryKey = rowno * -1;
            rwExTaxonPubl.ValTaxonPublID = primaryKey;
            rwExTaxonPubl.ValExUpdKind = ExUpdKindType.Add;
            rwExTaxonPubl.ValExSourceRow = rowno;
            }

        /// <summary>
        /// Works like PrepTaxonPubl, for the link between a collection object and a publication:
        /// always an add, keyed by -rowno.
        /// </summary>
        private void PrepCollObjectPubl(int rowno)
            {
            if (rwExObjPubl == null) return;

            int primaryKey = rowno * -1;
            rwExObjPubl.ValCollObjectPublID = primaryKey;
            rwExObjPubl.ValExUpdKind = ExUpdKindType.Add;
            rwExObjPubl.ValExSourceRow = rowno;
            }

        /// <summary>
        /// Looks up an existing external relation only by its ID from the file. Without an ID the
        /// row is always staged as a new one.
        /// </summary>
        private void PrepCollObjectExtRelation(int rowno)
            {
            if (rwExObjExtRelation == null) return;

            ExCollObjectExtRelationTable rwTable = rwExObjExtRelation.Table;

            #region Search : Exists in database
            ExCollObjectExtRelationTableRow rwCollObjectExtRelation = null;
            if (Field.HasValue(rwExObjExtRelation.ValCollObjectExtRelationID))
                {
                string collObjectExtRelationID = SearchExpr(rwTable.ColCollObjectExtRelationID, rwExObjExtRelation.ValCollObjectExtRelationID);
                rwCollObjectExtRelation = FindRow(rwTable, tblCollObjectExtRelation, collObjectExtRelationID, collObjectExtRelationID) as ExCollObjectExtRelationTableRow;
                }

            // On a match the same update, error and source-row steps as for publications apply,
            // and the staged row is dropped.
            if (rwCollObjectExtRelation != null)
                {
                string foundRowInfo = null;
                if (rowAction.Contains("U") && UpdateValue(rwExObjExtRelation, rwCollObjectExtRelation, out foundRowInfo))
                    {
                    rwCollObjectExtRelation.ValExUpdKind = ExUpdKindType.Update;
                    }
                if (foundRowInfo != null)
                    {
                    rowError = true;
                    parseError.Append("Row " + rowno + " : " + foundRowInfo + Environment.NewLine);
                    }
                if (!Field.HasValue(rwCollObjectExtRelation.ValExSourceRow))
                    {
                    rwCollObjectExtRelation.ValExSourceRow = rowno;
                    }
                rwExObjExtRelation = null;
                }
            else
                {
                // For row 3 the new relation gets the ID -3.
                int primaryKey = rowno * -1;
                rwExObjExtRelation.ValCollObjectExtRelationID = primaryKey;
                rwExObjExtRelation.ValExUpdKind = ExUpdKindType.Add;
                rwExObjExtRelation.ValExSourceRow = rowno;
                rwCollObjectExtRelation = rwExObjExtRelation;
                }
            #endregion
            }

        /// <summary>
        /// Reads the document file for a collection object, then matches it by document ID or
        /// stages an add, in the same steps as for external relations.
        /// </summary>
        private void PrepCollObjectDoc(int rowno)
            {
            if (rwExObjDoc == null) return;

            // DocContent and DocType
            if (Field.HasValue(EmptyField.ToString(rwExObjDoc.ValDocFilename)))
            {
            // As for a publication, the file is read only when a filename is present. Every
            // failure returns, so a row whose file cannot be read is never matched or inserted
            // here.
            try
                {
                    // The file is loaded whole, with the same int.MaxValue size check as for
                    // publications. The filename column is cut to the bare name only after a
                    // successful read.
                    FileInfo fileInfo = new FileInfo(Field.ToString(rwExObjDoc.ValDocFilename));
                    byte[] fileContent = null;
                    using (FileStream fStream = fileInfo.OpenRead())
                        {
                        if (fStream.Length > int.MaxValue)
                            {
                            throw new FileLoadException(string.Format("File {0} is too large", fileInfo.Name));
                            }
                        int bCount = Convert.ToInt32(fStream.Length);
                        fileContent = new byte[bCount];
                        fStream.Read(fileContent, 0, bCount);
                        }

                    rwExObjDoc.ValDocFilename = fileInfo.Name;
                    rwExObjDoc.ValDocContent = fileContent;
                    rwExObjDoc.ValDocType = fileInfo.Extension;
                    }
                catch (Exception err)
                    {
                    // Unlike PrepPublication, this method returns in both outcomes. Without X the
                    // staged row is kept with rowError set, but it gets no key, no ExUpdKind and
                    // no ExSourceRow.
                    rwExObjDoc.ValDocContent = DBNull.Value;
                    rwExObjDoc.ValDocType = DBNull.Value;
                    string info = "Row " + rowno + " : File - " + err.GetType().Name + ": " + err.Message + Environment.NewLine;
                    if (rowAction.Contains("X"))
                        {
                        rwExObjDoc = null;
                        parseInfo.Append(info);
                        }
                    else
                        {
                        rowError = true;
                        parseError.Append(info);
                        }
                    return;
                    }
                }

            ExCollObjectDocTable rwTable = rwExObjDoc.Table;

            #region Search : Exists in database
            ExCollObjectDocTableRow rwCollObjectDoc = null;
            // Only a document ID from the file allows a match; without one FindRow is not called.
            if (Field.HasValue(rwExObjDoc.ValCollObjectDocID))
            {
            string collObjectDocID = SearchExpr(rwTable.ColCollObjectDocID, rwExObjDoc.ValCollObjectDocID);
            rwCollObjectDoc = FindRow(rwTable, tblCollObjectDoc, collObjectDocID, collObjectDocID) as ExCollObjectDocTableRow;
            }

            if (rwCollObjectDoc != null)
            {
            string foundRowInfo = null;
            if (rowAction.Contains("U") && UpdateValue(rwExObjDoc, rwCollObjectDoc, out foundRowInfo))
                {
                rwCollObjectDoc.ValExUpdKind = ExUpdKindType.Update;
                }
            if (foundRowInfo != null)
                {
                rowError = true;
                parseError.Append("Row " + rowno + " : " + foundRowInfo + Environment.NewLine);
                }
            if (!Field.HasValue(rwCollObjectDoc.ValExSourceRow))
                {
                rwCollObjectDoc.ValExSourceRow = rowno;
                }
            rwExObjDoc = null;
            }
            else
            {
            // A new document gets -rowno as its ID; for row 4 that is -4.
            int primaryKey = rowno * -1;
            rwExObjDoc.ValCollObjectDocID = primaryKey;
            rwExObjDoc.ValExUpdKind = ExUpdKindType.Add;
            rwExObjDoc.ValExSourceRow = rowno;
            rwCollObjectDoc = rwExObjDoc;
            }
            #endregion
            }

        /// <summary>
        /// Matches a collection object web link by its link ID, or stages it as an add keyed by
        /// -rowno. No file is read for links.
        /// </summary>
        private void PrepCollObjectWebLink(int rowno)
        {
            if (rwExCollObjectWebLink == null) return;

            ExCollObjectWebLinkTable rwTable = rwExCollObjectWebLink.Table;

            #region Search : Exists in database
            ExCollObjectWebLinkTableRow rwCollObjectWebLink = null;
            if (Field.HasValue(rwExCollObjectWebLink.ValCollObjectLinkID))
            {
            string collObjectLinkID = SearchExpr(rwTable.ColCollObjectLinkID, rwExCollObjectWebLink.ValCollObjectLinkID);
            rwCollObjectWebLink = FindRow(rwTable, tblCollObjectWebLink, collObjectLinkID, collObjectLinkID) as ExCollObjectWebLinkTableRow;
            }


            // A matched link passes through UpdateValue when rowAction contains U, and the staged
            // row is then dropped.
            if (rwCollObjectWebLink != null)
                {
                string foundRowInfo = null;
                if (rowAction.Contains("U") && UpdateValue(rwExCollObjectWebLink, rwCollObjectWebLink, out foundRowInfo))
                    {
                    rwCollObjectWebLink.ValExUpdKind = ExUpdKindType.Update;
                    }
                if (foundRowInfo != null)
                    {
                    rowError = true;
                    parseError.Append("Row " + rowno + " : " + foundRowInfo + Environment.NewLine);
                    }
                if (!Field.HasValue(rwCollObjectWebLink.ValExSourceRow))
                    {
                    rwCollObjectWebLink.ValExSourceRow = rowno;
                    }
                rwExCollObjectWebLink = null;
                }
            else
                {
                int primaryKey = rowno * -1;
                rwExCollObjectWebLink.ValCollObjectLinkID = primaryKey;
                rwExCollObjectWebLink.ValExUpdKind = ExUpdKindType.Add;
                rwExCollObjectWebLink.ValExSourceRow = rowno;
                rwCollObjectWebLink = rwExCollObjectWebLink;
                }
            #endregion
            }


        /// <summary>
        /// Finds or adds the collection event and sets its entry kind from its kind and type. It
        /// then checks that the entry and inspection rows fit that kind and copies the event ID
        /// into the entry, inspection and observation rows.
        /// </summary>
        private void PrepCollEvent(int rowno)
            {
            if (rwExCollEvent == null) return;

            ExCollEventTable rwTable = rwExCollEvent.Table;

            #region Search : Exists in database

            ExCollEventTableRow rwCollEvent = null;

            // Set values that does not come from file.
            int ownColID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            // An observation row forces the event kind to Observation and the entry kind to Item,
            // replacing any value from the file. This happens before the search, so the search
            // uses Observation as the kind.
            if (rwExCollObs != null)
                {
                rwExCollEvent.ValEventKind = EventKind.Observation;
                rwExCollEvent.ValEventEntryKind = EventEntryKind.Item;
                }

            if (Field.HasValue(rwExCollEvent.ValEventID))
                {
                string eventID = SearchExpr(rwTable.ColEventID, rwExCollEvent.ValEventID);
                rwCollEvent = FindRow(rwTable, tblCollEvent, eventID, eventID) as ExCollEventTableRow;
                }
            else
                {
                // Without an event ID, an event is identified by its kind, number and collection
                // together.
                string dynamicKey = SearchExpr(rwTable.ColEventKind, rwExCollEvent.ValEventKind) +
                    "AND " + ValueOrNull(rwTable.ColEventNo, rwExCollEvent.ValEventNo) +
                    "AND " + SearchExpr(rwTable.ColCollID, ownColID);
                // The expression is built first, but FindRow is called only when a kind is
                // present. Without a kind the row is flagged and, having no match, falls into the
                // add branch below.
                if (!Field.HasValue(rwExCollEvent.ValEventKind))
                    {
                    rowError = true;
                    parseError.Append("Row " + rowno + " : Missing Event kind." + Environment.NewLine);
                    }
                else
                    {
                    rwCollEvent = FindRow(rwTable, tblCollEvent, dynamicKey, dynamicKey) as ExCollEventTableRow;
                    }
                }

            if (rwCollEvent != null)
                {
                string foundRowInfo = null;
                if (rowAction.Contains("U") && UpdateValue(rwExCollEvent, rwCollEvent, out foundRowInfo))
                    {
                    rwCollEvent.ValExUpdKind = ExUpdKindType.Update;
                    }
                if (foundRowInfo != null)
                    {
                    rowError = true;
                    parseError.Append("Row " + rowno + " : " + foundRowInfo + Environment.NewLine);
                    }
                if (!Field.HasValue(rwCollEvent.ValExSourceRow))
                    {
                    rwCollEvent.ValExSourceRow = rowno;
                    }
                rwExCollEvent = null;
                }
            else
                {
                // A new event gets -rowno as its key and the user's collection. On a match,
                // ValCollID stays as it is on the matched row.
                int primaryKey = rowno * -1;
                rwExCollEvent.ValEventID = primaryKey;
                rwExCollEvent.ValCollID = ownColID;
                rwExCollEvent.ValExUpdKind = ExUpdKindType.Add;
                rwExCollEvent.ValExSourceRow = rowno;
                rwCollEvent = rwExCollEvent;
                }
            // Translate event type from file to correct event entry kind.
            EventKind referringEventKind;
            // Kind and type are read from rwCollEvent, which after a match is the matched row
            // rather than the file's row. A missing type is passed as -1, and an Undefined result
            // from GetEntryKind leaves the stored entry kind as it was.
            if (Field.HasValue(rwCollEvent.ValEventKind))
                {
                referringEventKind = (EventKind)Convert.ToInt32(rwCollEvent.ValEventKind);
                EventType referringEventType = (EventType)(Field.HasValue(rwCollEvent.ValEventType) ? Convert.ToInt32(rwCollEvent.ValEventType) : -1);
                EventEntryKind eventEntryKind = CollEventTableRules.GetEntryKind(referringEventKind, referringEventType);
                if (eventEntryKind != EventEntryKind.Undefined)
                    {
                    rwCollEvent.ValEventEntryKind = eventEntryKind;
                    }
                }
            else
                {
                // EventKind.None makes the checks below treat the event as neither an inspection
                // nor an observation.
                referringEventKind = EventKind.None;
                }

            // Entry fields are flagged for inspection and observation events, but the entry is
            // still linked to the event. Mixed and Undefined entry kinds are not copied onto the
            // entry.
            if (rwExCollEventEntry != null)
                {
                if (referringEventKind == EventKind.Inspection)
                    {
                    rowError = true;
                    parseError.Append("Row " + rowno + " : Inspection cannot contain EventEntry fields." + Environment.NewLine);
                    }
                if (referringEventKind == EventKind.Observation)
                    {
                    rowError = true;
                    parseError.Append("Row " + rowno + " : Observation cannot contain EventEntry fields." + Environment.NewLine);
                    }

                rwExCollEventEntry.ValEventID = rwCollEvent.ValEventID;
                if (Field.HasValue(rwCollEvent.ValEventEntryKind))
                    {
                    EventEntryKind eventEntryKind = (EventEntryKind)Convert.ToInt32(rwCollEvent.ValEventEntryKind);
                    if (eventEntryKind != EventEntryKind.Mixed && eventEntryKind != EventEntryKind.Undefined)
                        rwExCollEventEntry.ValEntryKind = (int)eventEntryKind;

                    }
                }

            // Inspection fields are accepted only for an Inspection event; they are also flagged
            // when the kind was missing and set to None above.
            if (rwExCollInsp != null)
                {
                if (referringEventKind != EventKind.Inspection)
                    {
                    rowError = true;
                    parseError.Append("Row " + rowno + " : Event cannot contain Inspection fields." + Environment.NewLine);
                    }

                rwExCollInsp.ValEventID = rwCollEvent.ValEventID;
                if (Field.HasValue(rwCollEvent.ValEventEntryKind))
                    {
                    EventEntryKind eventEntryKind = (EventEntryKind)Convert.ToInt32(rwCollEvent.ValEventEntryKind);
                    if (eventEntryKind != EventEntryKind.Mixed && eventEntryKind != EventEntryKind.Undefined)
                        rwExCollInsp.ValEntryKind = (int)eventEntryKind;
                    }
                }

            // With an observation, rwExObj is cleared, so no object row is held for this file row
            // after this point. The observation takes its status and status date from the event.
            if (rwExCollObs != null)
                {
                rwExObj = null;
                rwExCollObs.ValEventID = rwCollEvent.ValEventID;
                rwExCollObs.ValObsStatus = rwCollEvent.ValEventStatus;
                rwExCollObs.ValObsDate = rwCollEvent.ValEventStatusDate;
                }
            #endregion
            }

        /// <summary>
        /// Loads the entry image, then matches an existing entry by event and name or stages a new
        /// one. The search needs ValEventID, which PrepCollEvent fills in from the event row.
        /// </summary>
        private void PrepCollEventEntry(int rowno)
            {
            if (rwExCollEventEntry == null) return;

            ExCollEventEntryTable rwTable = rwExCollEventEntry.Table;

            #region Search : Exists in database

            // IMAGES

            if (Field.HasValue(EmptyField.ToString(rwExCollEventEntry.ValImageFile)))
                {
                try
                    {
                    // Get Image
                    string fileName = Field.ToString(rwExCollEventEntry.ValImageFile);
                    // The image is disposed when this block ends, after the bytes of the full
                    // image and the thumbnail have been stored.
                    using (System.Drawing.Image originalImage = System.Drawing.Image.FromFile(fileName))
                        {

                    // Clalculate Area in Megapixels => resize (if over 3MP) for Web and calculate thumbnail
                    float megaPixelLimit = 3;
                    // Area in megapixels. For example, 4000 by 3000 pixels gives 12 and is
                    // resized, while 2000 by 1500 gives exactly 3 and is kept, because the test is
                    // strictly greater than 3.
                    float originalMegaPixels = originalImage.Width * originalImage.Height / 1000000f;
                    // The detected format is used for the stored full image, while the thumbnail
                    // is always encoded as jpg.
                    string imageType = ImageHandler.GetImageType(originalImage.RawFormat);

                    // If over megapixelLimit => resize
                    if (originalMegaPixels > megaPixelLimit)
                        {
                        using (System.Drawing.Image resultImage = ImageHandler.ResizeImage(originalImage, megaPixelLimit, imageType))
                            {
                            // ExifRotate is applied to the image that is actually stored: here the
                            // resized image, and in the other branch the original.
                            ImageHandler.ExifRotate(resultImage);
                            rwExCollEventEntry.ValImageFull = ImageHandler.ImageToByteArray(resultImage, imageType);
                            using (System.Drawing.Image thumbImage = ImageHandler.CreateThumbnail(resultImage))
                                {
                                rwExCollEventEntry.ValImageThumb = ImageHandler.ImageToByteArray(thumbImage, "jpg");
                                }
                            }
                        }
                    else
                        {
                        ImageHandler.ExifRotate(originalImage);
                        rwExCollEventEntry.ValImageFull = ImageHandler.ImageToByteArray(originalImage, imageType);
                        using (System.Drawing.Image thumbImage = ImageHandler.CreateThumbnail(originalImage))
                            {
                            rwExCollEventEntry.ValImageThumb = ImageHandler.ImageToByteArray(thumbImage, "jpg");
                            }
                        }
                        }
                    }
                catch (Exception err)
                    {
                    string info = "Row " + rowno + " : Image - " + err.GetType().Name + ": " + err.Message + Environment.NewLine;
                    // As with document files, X makes an image error only informational and drops
                    // the entry. Without X the error fails the row, and the lookup below still
                    // runs.
                    if (rowAction.Contains("X"))
                        {
                        rwExCollEventEntry = null;
                        parseInfo.Append(info);
                        return;
                        }
                    else
                        {
                        rowError = true;
                        parseError.Append(info);
                        }
                    }

                }

            else if (EmptyField.HasMark(rwExCollEventEntry.ValImageFile))
                {
                // A mark in the image column clears both the full image and the thumbnail.
                rwExCollEventEntry.ValImageFull = Convert.DBNull;
                rwExCollEventEntry.ValImageThumb = Convert.DBNull;
                }

            ExCollEventEntryTableRow rwCollEventEntry = null;
            // Both the event ID and the entry name are required. Without either one, no search is
            // made and the entry is added.
            if (Field.HasValue(rwExCollEventEntry.ValEventID) &&
                Field.HasValue(rwExCollEventEntry.ValEntryName))
                {
                int ownColID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                // The entry kind and value are validated for the user's collection before the
                // search.
                ExCollEventEntryTableRules.ValidateEntryKindAndValue(DbConfig.DbSettings, rwExCollEventEntry, ownColID, dsCode.CollectionTable);
                // primaryKey also requires the current jobID, while dynamicKey matches on event
                // and name alone.
                string primaryKey = SearchExpr(rwTable.ColEventID, rwExCollEventEntry.ValEventID) +
                    "AND " + SearchExpr(rwTable.ColJobID, jobID) +
                    "AND " + ValueOrNull(rwTable.ColEntryName, rwExCollEventEntry.ValEntryName);
                string dynamicKey = SearchExpr(rwTable.ColEventID, rwExCollEventEntry.ValEventID) +
                    "AND " + ValueOrNull(rwTable.ColEntryName, rwExCollEventEntry.ValEntryName, dpType);
                rwCollEventEntry = FindRow(rwTable, tblCollEventEntry, primaryKey, dynamicKey) as ExCollEventEntryTableRow;
                }

            if (rwCollEventEntry != null)
                {
                string foundRowInfo = null;
                if (rowAction.Contains("U") && UpdateValue(rwExCollEventEntry, rwCollEventEntry, out foundRowInfo))
                    {
                    rwCollEventEntry.ValExUpdKind = ExUpdKindType.Update;
                    }
                if (foundRowInfo != null)
                    {
                    rowError = true;
                    parseError.Append("Row " + rowno + " : " + foundRowInfo + Environment.NewLine);
                    }
                if (!Field.HasValue(rwCollEventEntry.ValExSourceRow))
                    {
                    rwCollEventEntry.ValExSourceRow = rowno;
                    }
                rwExCollEventEntry = null;
                }
            else
                {
                // Here primaryKey is an int: a new entry gets -rowno as its ID.
                int primaryKey = rowno * -1;
                rwExCollEventEntry.ValEventEntryID = primaryKey;
                rwExCollEventEntry.ValExUpdKind = ExUpdKindType.Add;
                rwExCollEventEntry.ValExSourceRow = rowno;
                rwCollEventEntry = rwExCollEventEntry;
                }
            #endregion
            }

        /// <summary>
        /// Handles inspection rows the same way as event entries: the image is loaded, then the row
        /// is validated, then it is searched by event ID, job and entry name or added with the key
        /// -rowno.
        /// </summary>
        private void PrepCollInsp(int rowno)
            {
            if (rwExCollInsp == null) return;

            ExCollInspTable rwTable = rwExCollInsp.Table;

            #region Search : Exists in database

            // IMAGES

            if (Field.HasValue(EmptyField.ToString(rwExCollInsp.ValImageFile)))
                {
                try
                    {
                    // Get Image
                    string fileName = Field.ToString(rwExCollInsp.ValImageFile);
                    // The resizing rule is the same as for event entries: above 3 megapixels the
                    // image is resized before it is stored, and the thumbnail is always jpg.
                    using (System.Drawing.Image originalImage = System.Drawing.Image.FromFile(fileName))
                        {

                    // Clalculate Area in Megapixels => resize (if over 3MP) for Web and calculate thumbnail
                    float megaPixelLimit = 3;
                    float originalMegaPixels = originalImage.Width * originalImage.Height / 1000000f;
                    string imageType = ImageHandler.GetImageType(originalImage.RawFormat);

                    // If over megapixelLimit => resize
                    if (originalMegaPixels > megaPixelLimit)
                        {
                        using (System.Drawing.Image resultImage = ImageHandler.ResizeImage(originalImage, megaPixelLimit, imageType))
                            {
                            ImageHandler.ExifRotate(resultImage);
                            rwExCollInsp.ValImageFull = ImageHandler.ImageToByteArray(resultImage, imageType);
                            using (System.Drawing.Image thumbImage = ImageHandler.CreateThumbnail(resultImage))
                                rwExCollInsp.ValImageThumb = ImageHandler.ImageToByteArray(thumbImage, "jpg");
                            }
                        }
                    else
                        {
                        ImageHandler.ExifRotate(originalImage);
                        rwExCollInsp.ValImageFull = ImageHandler.ImageToByteArray(originalImage, imageType);
                        using (System.Drawing.Image thumbImage = ImageHandler.CreateThumbnail(originalImage))
                            rwExCollInsp.ValImageThumb = ImageHandler.ImageToByteArray(thumbImage, "jpg");
                        }
                        }
                    }
                catch (Exception err)
                    {
                    string info = "Row " + rowno + " : Image - " + err.GetType().Name + ": " + err.Message + Environment.NewLine;
                    // X makes an image error only informational and drops the inspection row.
                    // Without X the row is flagged, and the lookup still runs.
                    if (rowAction.Contains("X"))
                        {
                        rwExCollInsp = null;
                        parseInfo.Append(info);
                        return;
                        }
                    else
                        {
                        rowError = true;
                        parseError.Append(info);
                        }
                    }

                }

            else if (EmptyField.HasMark(rwExCollInsp.ValImageFile))
                {
                // A mark in the image column clears both stored images of the inspection.
                rwExCollInsp.ValImageFull = Convert.DBNull;
                rwExCollInsp.ValImageThumb = Convert.DBNull;
                }

            ExCollInspTableRow rwCollInsp = null;
            // The event ID is written by PrepCollEvent when the inspection is linked to its event;
            // without it, or without an entry name, no search is made.
            if (Field.HasValue(rwExCollInsp.ValEventID) &&
                Field.HasValue(rwExCollInsp.ValEntryName))
                {
                int ownColID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                // The inspection's entry kind and value are validated for the user's collection
                // before it is searched.
                ExCollInspTableRules.ValidateEntryKindAndValue(DbConfig.DbSettings, rwExCollInsp, ownColID, dsCode.CollectionTable);
                string primaryKey = SearchExpr(rwTable.ColEventID, rwExCollInsp.ValEventID) +
                    "AND " + SearchExpr(rwTable.ColJobID, jobID) +
                    "AND " + ValueOrNull(rwTable.ColEntryName, rwExCollInsp.ValEntryName);
                string dynamicKey = SearchExpr(rwTable.ColEventID, rwExCollInsp.ValEventID) +
                    "AND " + ValueOrNull(rwTable.ColEntryName, rwExCollInsp.ValEntryName, dpType);
                rwCollInsp = FindRow(rwTable, tblCollInsp, primaryKey, dynamicKey) as ExCollInspTableRow;
                }

            // A matched inspection keeps its first ExSourceRow and replaces the staged row.
            if (rwCollInsp != null)
                {
                string foundRowInfo = null;
                if (rowAction.Contains("U") && UpdateValue(rwExCollInsp, rwCollInsp, out foundRowInfo))
                    {
                    rwCollInsp.ValExUpdKind = ExUpdKindType.Update;
                    }
                if (foundRowInfo != null)
                    {
                    rowError = true;
                    parseError.Append("Row " + rowno + " : " + foundRowInfo + Environment.NewLine);
                    }
                if (!Field.HasValue(rwCollInsp.ValExSourceRow))
                    {
                    rwCollInsp.ValExSourceRow = rowno;
                    }
                rwExCollInsp = null;
                }
            else
                {
                // Row 20 gives a new inspection the key -20.
                int primaryKey = rowno * -1;
                rwExCollInsp.ValInspID = primaryKey;
                rwExCollInsp.ValExUpdKind = ExUpdKindType.Add;
                rwExCollInsp.ValExSourceRow = rowno;
                rwCollInsp = rwExCollInsp;
                }
            #endregion
            }
        }
    }
