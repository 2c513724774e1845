/*
 * Holds the per-row import handlers of FileParser for determination history, images, object
 * parentage, object, item and taxon attributes, permits and object permits. Each handler takes the
 * source row number and a pending row kept in a field (detHistoryRow, imageRow, permitRow and
 * others) or in a dictionary (sourceRows, mappedRows, resolvedRows). It asks FindOrLoadRow for an
 * existing match. A matched row gets changed columns merged in when importOptions contains
 * CCompare.ChBox0 and is marked Update; otherwise the pending row is marked Publish, usually with
 * a negative id taken from the row number. Problems are appended to errorLog with hasErrors set,
 * or to warningLog when FailOnNoFile turns a file-read failure into a dropped row.
 */
using System;
using System.Windows.Forms;
using Caltevan.Data;
using Pellavo.Data;
using Pellavo.Data.Rules;
using Pellavo.Data.State;
using Pellavo.Data.Common;
using Pellavo.Data.StoreClients;
using System.IO;
using Caltevan.Data.Rules;
using Pellavo.ImageWin;
using LumenWorks.Framework.IO.Csv;
using System.Data;
using ClosedXML.Excel;
namespace Pellavo.Data.Import.Core {
    public partial class FileParser : IDisposable {

        /// <summary>
        /// Ties the pending history row to a collection object found by accession number, plus
        /// accession year when given, within the current user's collection. On a match the row
        /// takes the object's id and year and is marked for publishing; otherwise a message is
        /// logged and the pending row is dropped.
        /// </summary>
        private void ProcessDetHistory(int rownr) {
            if (detHistoryRow == null) {
                return;
            }
            ExCollObjectTableRow? rowCollObject = null;
            ExDetHistoryTableRow? rowDetHistory = null;
            // Without an accession number no lookup happens, rowDetHistory stays null and the
            // final block is skipped, so the pending row is left as read.
            if (Field.HasValue(detHistoryRow.ValAccNo)) {
                string? strAccYear = EmptyField.ToString(detHistoryRow.ValAccYear);
                // The collection id from the user credentials is added to both filters, so an
                // accession number is only matched inside the current collection.
                Int32 collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                ExCollObjectTable tblCollObject = ((ExJobDataSet)detHistoryRow.Table.DataSet).ExCollObjectTable;
                // Two filter strings are built with the same clauses: sqlFltAccNo and
                // sqlQueryAccNo. They differ only in that the year clause of the second passes
                // dbConnType to BuildColumnFilter, and FindOrLoadRow receives them as its two
                // filter arguments. With a year there are three AND-joined clauses; without one
                // there are two.
                string sqlFltAccNo = BuildEqualityFilter(tblCollObject.ColAccNo, detHistoryRow.ValAccNo);
                if (Field.HasValue(strAccYear)) { sqlFltAccNo += " AND " + BuildColumnFilter(tblCollObject.ColAccYear, strAccYear); }
                sqlFltAccNo += " AND " + BuildEqualityFilter(tblCollObject.ColCollID, collID);
                string sqlQueryAccNo = BuildEqualityFilter(tblCollObject.ColAccNo, detHistoryRow.ValAccNo);
                if (Field.HasValue(strAccYear)) { sqlQueryAccNo += " AND " + BuildColumnFilter(tblCollObject.ColAccYear, strAccYear, dbConnType); }
                sqlQueryAccNo += " AND " + BuildEqualityFilter(tblCollObject.ColCollID, collID);
                // A missing year is rejected only when isDisposing is set; otherwise the lookup
                // runs on accession number and collection alone.
                if (!Field.HasValue(strAccYear) && isDisposing) {
                    hasErrors = true;
                    errorLog.Append("Objekt Nr " + rownr.ToString() + " Accessionsnumret " + Field.ToString(detHistoryRow.ValAccNo) + " saknar årtal(se Nr " + rownr.ToString() + ")" + Environment.NewLine);
                    detHistoryRow = null;
                }
                else
                {
                    // FindOrLoadRow gets the job table, the collObjectTable field and both
                    // filters; a null result means no matching collection object.
                    rowCollObject = FindOrLoadRow(tblCollObject, collObjectTable, sqlFltAccNo, sqlQueryAccNo) as ExCollObjectTableRow;

                    if (rowCollObject != null)
                    {

                        // Only the first source row that reached this object is recorded, so later
                        // rows that refer to it do not overwrite the value.
                        if (!Field.HasValue(rowCollObject.ValExSourceRow))
                        {
                            rowCollObject.ValExSourceRow = rownr;
                        }

                        // The year is copied from the object, so a history row read without a year
                        // still ends up with the object's year.
                        detHistoryRow.ValObjectID = rowCollObject.ValObjectID;
                        detHistoryRow.ValAccYear = rowCollObject.ValAccYear;
                        rowDetHistory = detHistoryRow;
                    }
                    else
                    {
                        // This branch appends to errorLog but does not set hasErrors, unlike the
                        // missing-year branch above.
                        errorLog.Append("Objekt Nr " + rownr.ToString() + " Accessionsnumret " + Field.ToString(detHistoryRow.ValAccNo) + " finns inte i Excel-filen(se Nr " + rownr.ToString() + ")" + Environment.NewLine);
                        detHistoryRow = null;

                    }
                }
            }
            if (rowDetHistory != null) {
                // The id is the negated row number, e.g. row 12 gives DetID -12.
                int rowNumber = rownr * -1;
                rowDetHistory.ValDetID = rowNumber;
                rowDetHistory.ValExUpdKind = ExUpdKindType.Publish;
                rowDetHistory.ValExSourceRow = rownr;
            }
        }

        /// <summary>
        /// Finds an existing image row or prepares the pending one as new, then, for rows flagged
        /// for publishing or update, loads the picture from a library URL, a direct URL or a local
        /// file. Load failures are logged, or turned into a warning that drops the row when
        /// FailOnNoFile is set.
        /// </summary>
        private void ProcessImage(int rownr) {
            if (imageRow == null) {
                return;
            }
            ExImageTableRow? rowImageFile = null;
            ExImageTable tblImageFile = imageRow.Table;
            // Match order: an explicit ImageID wins. Otherwise the library id together with the
            // taxon id is used, narrowed by the object and item columns. If neither is present,
            // rowImageFile stays null and the row is treated as new.
            if (Field.HasValue(imageRow.ValImageID)) {
                string sqlImageID = BuildEqualityFilter(tblImageFile.ColImageID, imageRow.ValImageID);
                rowImageFile = FindOrLoadRow(tblImageFile, imageTable, sqlImageID, sqlImageID) as ExImageTableRow;
            }
            else if(Field.HasValue(EmptyField.ToString(imageRow.ValImageLibId)) && Field.HasValue(imageRow.ValTaxonID)) {
                // The same string is passed as both filters here, so no dbConnType variant is
                // built for image lookups.
                string sqlQueryImageLibId = BuildEqualityFilter(tblImageFile.ColImageLibId, imageRow.ValImageLibId) + " AND " + BuildEqualityFilter(tblImageFile.ColTaxonID, imageRow.ValTaxonID) +
                       " AND " + BuildColumnFilter(tblImageFile.ColObjectID, imageRow.ValObjectID) + " AND " + BuildColumnFilter(tblImageFile.ColItemID, imageRow.ValItemID);
                rowImageFile = FindOrLoadRow(tblImageFile, imageTable, sqlQueryImageLibId, sqlQueryImageLibId) as ExImageTableRow;
            }
            if (rowImageFile != null) {
                string? sLog = null;
                // Merging happens only when ChBox0 is in importOptions. Otherwise a matched row
                // keeps its existing ExUpdKind, and that value alone decides below whether image
                // data is reloaded.
                if (importOptions.Contains(CCompare.ChBox0)) {
                    // A library id forces Update even when no column changed, so the picture is
                    // fetched again further down.
                    if (Field.HasValue(imageRow.ValImageLibId)) {
                        rowImageFile.ValExUpdKind = ExUpdKindType.Update;
                    }
                    if (MergeChangedColumns(imageRow, rowImageFile, out sLog)) {
                        rowImageFile.ValExUpdKind = ExUpdKindType.Update;
                    }
                }
                // sLog can only be non-null here when the merge ran and reported something.
                if (sLog != null) {
                    hasErrors = true;
                    errorLog.Append("Objekt Nr " + rownr.ToString() + ": " + sLog + Environment.NewLine);
                }
                if (!Field.HasValue(rowImageFile.ValExSourceRow)) rowImageFile.ValExSourceRow = rownr;
                // On a match the pending row is discarded; all further work, including the image
                // load, uses the matched row.
                imageRow = null;
            }
            else {
                //new
                if (!Field.HasValue(imageRow.ValStatusType)) {
                    // New rows without a status get ImageRank as their default.
                    imageRow.ValStatusType = ImageRank;
                }
                // The new row's id is the negated row number, e.g. row 5 gives ImageID -5.
                int rowNumber = rownr * -1;
                imageRow.ValImageID = rowNumber;
                imageRow.ValExUpdKind = ExUpdKindType.Publish;
                imageRow.ValExSourceRow = rownr;
                rowImageFile = imageRow;
            }
            // New rows always pass this test because they were just set to Publish; matched rows
            // pass only when ExUpdKind was set and is not 0.
            if(Field.HasValue(rowImageFile.ValExUpdKind) && !rowImageFile.ValExUpdKind.Equals(0)) {
                try {
                    string imagedate = Field.ToString(rowImageFile.ValImageDate);
                    // MaxImageRes.Value is passed on as the megapixel limit for every load path
                    // below.
                    int mp = MaxImageRes.Value;
                    string iurl = string.Empty;
                    // Source priority: the library id through the collection's URL template, then
                    // ValImageURL, then the local path in ValImageFile.
                    if(Field.HasValue(EmptyField.ToString(rowImageFile.ValImageLibId))) {
                        int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                        string liurl = CollectionTableRules.GetImageLibURL(codeDataSet.CollectionTable, collID);
                        if(liurl.Length > 0) {
                            // The template is filled with the library id as {0} and 0 as {1}.
                            iurl = string.Format(liurl, rowImageFile.ValImageLibId, 0);
                        }
                        else {
                            hasErrors = true;
                            // With no template iurl stays empty, so the local-file branch below is
                            // still tried if ValImageFile is set.
                            errorLog.Append("Objekt Nr " + rownr.ToString() + ", misslyckades med att läsa filen från. Det finns ingen URL för webb-Bilder för den valda institutionen, kontrollera bilagans inmatade information med aktuell fil." + Environment.NewLine);
                        }
                    }
                    else if(Field.HasValue(EmptyField.ToString(rowImageFile.ValImageURL))) {
                        iurl = Field.ToString(rowImageFile.ValImageURL);
                    }
                    if(iurl.Length > 0) {
                        // The response stream is disposed by the using block, and the response is
                        // closed after the picture has been prepared from it.
                        System.Net.HttpWebResponse response = WebUtility.WebResponseGet(iurl);
                        using (Stream stm = response.GetResponseStream()) {
                            // imagedate holds the date read before loading. Writing it back
                            // afterwards replaces whatever date the copy back from the image row
                            // put there, but only when the row had a date to begin with.
                            OpenAndPrepImageData(rowImageFile, stm, mp, imagedate);
                            if(Field.HasValue(imagedate)) {
                                rowImageFile.ValImageDate = imagedate;
                            }
                        }
                        response.Close();
                    }
                    else if(Field.HasValue(EmptyField.ToString(rowImageFile.ValImageFile))) {
                        string filename = Field.ToString(rowImageFile.ValImageFile);
                        // Same preparation as the URL path, but reading from the file name.
                        OpenAndPrepImageData(rowImageFile, filename, mp, imagedate);
                        if (Field.HasValue(imagedate)) {
                            rowImageFile.ValImageDate = imagedate;
                        }
                    }
                    // When no original filename is set, it is taken from the file-name part of
                    // ValImageFile.
                    if (!Field.HasValue(rowImageFile.ValOrigFilename)) {
                        rowImageFile.ValOrigFilename = Path.GetFileName(Field.ToString(rowImageFile.ValImageFile));
                    }
                }
                catch (Exception ex) {
                    // Any exception from fetching, reading or preparing the picture lands here,
                    // with the exception type name and message in the log line.
                    string log = "Objekt Nr " + rownr.ToString() + " misslyckades med att läsa filen med " + ex.GetType().Name + ": " + ex.Message +
                        Environment.NewLine;
                    // With FailOnNoFile the failure becomes a warning and the pending imageRow is
                    // dropped. For a matched row imageRow is already null, so the matched row
                    // stays. Without the flag the row is kept and an error is recorded.
                    if (FailOnNoFile) {
                        imageRow = null;
                        warningLog.Append(log);
                        return;
                    }
                    hasErrors = true;
                    errorLog.Append(log);
                }
            }
        }

#region OpenAndPrepImageData
        /// <summary>
        /// Copies the job row into a fresh ImageTableRow of a throwaway ImageTable, lets
        /// ImageHandler prepare the picture read from the file, then copies the result back into
        /// the job row. The image row is only created with NewRow and is never added to its table.
        /// </summary>
        public static void OpenAndPrepImageData(ExImageTableRow rw, string filename, int megapix, string imagedate) {
            ImageTable iTable = new ImageTable();
            ImageTableRow iRow = iTable.NewRow();
            ExImageTableRules.ToImageRow(rw, iRow);
            ImageHandler.OpenAndPrepImageData(iRow, filename, megapix, imagedate);
            ExImageTableRules.ToExImageRow(iRow, rw);
        }
        /// <summary>
        /// Same round trip as the file overload, reading from a stream that the caller opens and
        /// disposes.
        /// </summary>
        public static void OpenAndPrepImageData(ExImageTableRow rw, Stream stream, int megapix, string imagedate)  {
            ImageTable iTable = new ImageTable();
            ImageTableRow iRow = iTable.NewRow();
            ExImageTableRules.ToImageRow(rw, iRow);
            ImageHandler.OpenAndPrepImageData(iRow, stream, megapix, imagedate);
            ExImageTableRules.ToExImageRow(iRow, rw);
        }
        /// <summary>
        /// Same round trip, starting from an image already in memory.
        /// </summary>
        public static void OpenAndPrepImageData(ExImageTableRow rw, System.Drawing.Image img, int megapix, string imagedate) {
            ImageTable iTable = new ImageTable();
            ImageTableRow iRow = iTable.NewRow();
            ExImageTableRules.ToImageRow(rw, iRow);
            ImageHandler.OpenAndPrepImageData(iRow, img, megapix, imagedate);
            ExImageTableRules.ToExImageRow(iRow, rw);
        }
#endregion

        /// <summary>
        /// Matches the pending parentage row by ObjectID alone. A match is merged and the pending
        /// row dropped; with no match, the pending row is marked for publishing.
        /// </summary>
        private void ProcessObjectParentage(int rownr) {
            if (collObjectParentageRow == null) {
                return;
            }
            ExCollObjectParentageTable tbl = collObjectParentageRow.Table;
            ExCollObjectParentageTableRow? rowCollObjectParentage = null;
            // Without an ObjectID no lookup happens and the row is handled as new.
            if (Field.HasValue(collObjectParentageRow.ValObjectID)) {
                string sql = BuildEqualityFilter(tbl.ColObjectID, collObjectParentageRow.ValObjectID);
                rowCollObjectParentage = FindOrLoadRow(tbl, collObjectParentageTable, sql, sql) as ExCollObjectParentageTableRow;
            }
            if (rowCollObjectParentage != null) {
                //Compare, UpdateMetadata...
                string? sLog = null;
                if (importOptions.Contains(CCompare.ChBox0)) {
                    if (MergeChangedColumns(collObjectParentageRow, rowCollObjectParentage, out sLog)) {
                        rowCollObjectParentage.ValExUpdKind = ExUpdKindType.Update;
                    }
                }
                if (sLog != null) {
                    hasErrors = true;
                    errorLog.Append("Objekt Nr " + rownr.ToString() + ": " + sLog + Environment.NewLine);
                }
                if (!Field.HasValue(rowCollObjectParentage.ValExSourceRow)) {
                    rowCollObjectParentage.ValExSourceRow = rownr;
                }
                collObjectParentageRow = null; //Ska inte sparas
            }
            else {
                // Unlike the other handlers, no negative id is assigned here; the row keeps the
                // values it was read with.
                collObjectParentageRow.ValExUpdKind = ExUpdKindType.Publish;
                collObjectParentageRow.ValExSourceRow = rownr;
                rowCollObjectParentage = collObjectParentageRow;
            }
        }
        //Save more object attributes
        private void ProcessCollObjectAttrs(int rownr) {
            // Processes every pending object attribute row in sourceRows for this source row. An
            // empty dictionary returns at once.
            if (sourceRows.Count <= 0) {
                return;
            }
            foreach (int index in sourceRows.Keys) {
                // Each entry is cast with as and then used directly, so every value in sourceRows
                // is expected to be an ExCollObjectAttrTableRow.
                ExCollObjectAttrTableRow rowCollObjectAttr = sourceRows[index] as ExCollObjectAttrTableRow;
                ExCollObjectAttrTable tbl = rowCollObjectAttr.Table;
                ExCollObjectAttrTableRow? rowFoundCOA = null;
                // A field name is resolved to a column id through the code DataColumnTable. An
                // unknown name is logged and the column id is left as it was read.
                if (Field.HasValue(rowCollObjectAttr.ValFieldName)) {
                    DataColumnTable tblDC = codeDataSet.DataColumnTable;
                    DataColumnTableRow? rowDC = DataTableRules.FindRowByField(tblDC, tblDC.ColFieldName,
                        Field.ToString(rowCollObjectAttr.ValFieldName)) as DataColumnTableRow;
                    if (rowDC != null) {
                        rowCollObjectAttr.ValColumnID = rowDC.ValColumnID;
                    }
                    else {
                        hasErrors = true;
                        errorLog.Append("Objekt Nr " + rownr.ToString() + ": " + String.Format(DataMessage.MsgErrorUnknownDataColumn, Field.ToString(rowCollObjectAttr.ValFieldName)) + Environment.NewLine);
                    }
                }
                string? displayColValue = null;
                if (Field.HasValue(rowCollObjectAttr.ValColumnValue)) {
                    // The value is split at '|': the first part becomes the stored value and a
                    // second part, if present, is kept for the lookup. E.g. "12 | Red" stores "12"
                    // and looks up with "Red". Empty entries are removed, so "|Red" yields the
                    // single part "Red", which is stored, and no lookup value is set.
                    string[] parts = Field.ToString(rowCollObjectAttr.ValColumnValue).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length > 1) {
                        displayColValue = parts[1].Trim();
                    }
                    rowCollObjectAttr.ValColumnValue = parts[0].Trim();
                }
                // A lookup happens only when object id, column id and a second '|' part are all
                // present; a value without '|' is always treated as new.
                if (Field.HasValue(rowCollObjectAttr.ValObjectID) && Field.HasValue(rowCollObjectAttr.ValColumnID) && displayColValue != null) {
                    int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                    // A scratch row is created with NewRow and not added to the table.
                    // ConvertColumnValue receives the second part in it, and the resulting
                    // ValColumnValue is what both filters match on.
                    ExCollObjectAttrTableRow rowNew = tbl.NewRow();
                    rowNew.ValColumnID = rowCollObjectAttr.ValColumnID;
                    rowNew.ValColumnValue = displayColValue;
                    ExCollObjectAttrTableRules.ConvertColumnValue(DbConfig.DbSettings, rowNew, codeDataSet, collID);
                    // Both filters use object id, column id and converted value; only the value
                    // clause of sqlQuery passes dbConnType.
                    string sqlFilter =
                        BuildEqualityFilter(tbl.ColObjectID, rowCollObjectAttr.ValObjectID) + " AND " +
                        BuildEqualityFilter(tbl.ColColumnID, rowCollObjectAttr.ValColumnID) + " AND " +
                        BuildEqualityFilter(tbl.ColColumnValue, rowNew.ValColumnValue);
                    string sqlQuery =
                        BuildEqualityFilter(tbl.ColObjectID, rowCollObjectAttr.ValObjectID) + " AND " +
                        BuildEqualityFilter(tbl.ColColumnID, rowCollObjectAttr.ValColumnID) + " AND " +
                        BuildEqualityFilter(tbl.ColColumnValue, rowNew.ValColumnValue, dbConnType);
                    rowFoundCOA = FindOrLoadRow(tbl, collObjectAttrTable, sqlFilter, sqlQuery) as ExCollObjectAttrTableRow;
                }
                if (rowFoundCOA != null) {
                    string? sLog = null;
                    //Compare, UpdateMetadata...
                    if (importOptions.Contains(CCompare.ChBox0)) {
                        if (MergeChangedColumns(rowCollObjectAttr, rowFoundCOA, out sLog)) {
                            rowFoundCOA.ValExUpdKind = ExUpdKindType.Update;
                        }
                    }
                    if (sLog != null) {
                        hasErrors = true;
                        errorLog.Append("Objekt Nr " + rownr.ToString() + ": " + sLog + Environment.NewLine);
                    }
                    if (!Field.HasValue(rowFoundCOA.ValExSourceRow)) {
                        rowFoundCOA.ValExSourceRow = rownr;
                    }
                    //Byt ut raden mot den funna (som kommer att uppdateras)
                    rowCollObjectAttr.ItemArray = rowFoundCOA.ItemArray;
                }
                else {
                    // The id combines row and dictionary index, e.g. row 3, index 2 gives -30002;
                    // ids stay distinct across rows as long as index stays below 10000.
                    rowCollObjectAttr.ValAttrID = rownr * -10000 - index;
                    rowCollObjectAttr.ValExUpdKind = ExUpdKindType.Publish;
                    rowCollObjectAttr.ValExSourceRow = rownr;
                }
            }
        }
        /// <summary>
        /// Handles mappedRows the same way as the object attributes, keyed on ItemID instead of
        /// ObjectID. When an attribute is matched, it also loads the owning item row and records
        /// the first source row on it.
        /// </summary>
        private void ProcessCollItemAttrs(int rownr) {
            if (mappedRows.Count <= 0) {
                return;
            }
            foreach (int index in mappedRows.Keys) {
                // Every value in mappedRows is expected to be an ExCollItemAttrTableRow, since the
                // cast result is used without a null check.
                ExCollItemAttrTableRow rowCollItemAttr = mappedRows[index] as ExCollItemAttrTableRow;
                ExCollItemAttrTable tbl = rowCollItemAttr.Table;
                ExCollItemAttrTableRow? rowFoundCOA = null;
                if (Field.HasValue(rowCollItemAttr.ValFieldName)) {
                    DataColumnTable tblDC = codeDataSet.DataColumnTable;
                    DataColumnTableRow? rowDC = DataTableRules.FindRowByField(tblDC, tblDC.ColFieldName,
                        Field.ToString(rowCollItemAttr.ValFieldName)) as DataColumnTableRow;
                    if (rowDC != null) {
                        rowCollItemAttr.ValColumnID = rowDC.ValColumnID;
                    }
                    else {
                        hasErrors = true;
                        errorLog.Append("Objekt Nr " + rownr.ToString() + ": " + String.Format(DataMessage.MsgErrorUnknownDataColumn, Field.ToString(rowCollItemAttr.ValFieldName)) + Environment.NewLine);
                    }
                }
                string? displayColValue = null;
                if (Field.HasValue(rowCollItemAttr.ValColumnValue)) {
                    // Same '|' split as for object attributes: the first part is stored, the
                    // second part drives the lookup.
                    string[] parts = Field.ToString(rowCollItemAttr.ValColumnValue).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length > 1) {
                        displayColValue = parts[1].Trim();
                    }
                    rowCollItemAttr.ValColumnValue = parts[0].Trim();
                }
                // A lookup happens only with item id, column id and a second '|' part present.
                if (Field.HasValue(rowCollItemAttr.ValItemID) && Field.HasValue(rowCollItemAttr.ValColumnID) && displayColValue != null) {
                    int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                    ExCollItemAttrTableRow rowNew = tbl.NewRow();
                    rowNew.ValColumnID = rowCollItemAttr.ValColumnID;
                    rowNew.ValColumnValue = displayColValue;
                    ExCollItemAttrTableRules.ConvertColumnValue(DbConfig.DbSettings, rowNew, codeDataSet, collID);
                    string sqlFilter =
                        BuildEqualityFilter(tbl.ColItemID, rowCollItemAttr.ValItemID) + " AND " +
                        BuildEqualityFilter(tbl.ColColumnID, rowCollItemAttr.ValColumnID) + " AND " +
                        BuildEqualityFilter(tbl.ColColumnValue, rowNew.ValColumnValue);
                    string sqlQuery =
                        BuildEqualityFilter(tbl.ColItemID, rowCollItemAttr.ValItemID) + " AND " +
                        BuildEqualityFilter(tbl.ColColumnID, rowCollItemAttr.ValColumnID) + " AND " +
                        BuildEqualityFilter(tbl.ColColumnValue, rowNew.ValColumnValue, dbConnType);
                    rowFoundCOA = FindOrLoadRow(tbl, collItemAttrTable, sqlFilter, sqlQuery) as ExCollItemAttrTableRow;
                }
                if (rowFoundCOA != null) {
                    // The owning item is located with the found attribute's ItemID, so it gets a
                    // source row even when the item itself came from no earlier step of this row.
                    if (Field.HasValue(rowFoundCOA.ValItemID)) {
                        ExCollItemTable tblItem = ((ExJobDataSet)rowCollItemAttr.Table.DataSet).ExCollItemTable;
                        string filter = BuildEqualityFilter(tblItem.ColItemID, rowFoundCOA.ValItemID);
                        ExCollItemTableRow? rowItem =
                            FindOrLoadRow(tblItem, collItemTable, filter, filter) as ExCollItemTableRow;
                        if (rowItem != null) {
                            if (!Field.HasValue(rowItem.ValExSourceRow)) {
                                rowItem.ValExSourceRow = rownr;
                            }
                        }
                    }
                    string? sLog = null;
                    //Compare, UpdateMetadata...
                    if (importOptions.Contains(CCompare.ChBox0)) {
                        if (MergeChangedColumns(rowCollItemAttr, rowFoundCOA, out sLog)) {
                            rowFoundCOA.ValExUpdKind = ExUpdKindType.Update;
                        }
                    }
                    if (sLog != null) {
                        hasErrors = true;
                        errorLog.Append("Objekt Nr " + rownr.ToString() + ": " + sLog + Environment.NewLine);
                    }
                    if (!Field.HasValue(rowFoundCOA.ValExSourceRow)) {
                        rowFoundCOA.ValExSourceRow = rownr;
                    }
                    //Byt ut raden mot den funna (som kommer att uppdateras)
                    rowCollItemAttr.ItemArray = rowFoundCOA.ItemArray;
                }
                else {
                    // Same id scheme as object attributes, e.g. row 3, index 1 gives -30001.
                    rowCollItemAttr.ValAttrID = rownr * -10000 - index;
                    rowCollItemAttr.ValExUpdKind = ExUpdKindType.Publish;
                    rowCollItemAttr.ValExSourceRow = rownr;
                }
            }
        }

        //Save more Taxon Attributes
        private void ProcessTaxonAttrs(int rownr) {
            if (resolvedRows.Count <= 0) {
                return;
            }
            foreach (int index in resolvedRows.Keys) {
                // Every value in resolvedRows is expected to be an ExTaxonAttrTableRow, since the
                // cast result is used without a null check.
                ExTaxonAttrTableRow rowTaxonAttr = resolvedRows[index] as ExTaxonAttrTableRow;
                ExTaxonAttrTable tbl = rowTaxonAttr.Table;
                ExTaxonAttrTableRow? rowFoundTA = null;
                if (Field.HasValue(rowTaxonAttr.ValFieldName)) {
                    DataColumnTable tblDC = codeDataSet.DataColumnTable;
                    DataColumnTableRow? rowDC = DataTableRules.FindRowByField(tblDC, tblDC.ColFieldName,
                        Field.ToString(rowTaxonAttr.ValFieldName)) as DataColumnTableRow;
                    if (rowDC != null) {
                        rowTaxonAttr.ValColumnID = rowDC.ValColumnID;
                    }
                    else {
                        hasErrors = true;
                        errorLog.Append("Objekt Nr " + rownr.ToString() + ": " + String.Format(DataMessage.MsgErrorUnknownDataColumn, Field.ToString(rowTaxonAttr.ValFieldName)) + Environment.NewLine);
                    }
                }
                string? displayColValue = null;
                if (Field.HasValue(rowTaxonAttr.ValColumnValue)) {
                    // Same '|' split: the first part is stored, the second part is converted and
                    // used for matching.
                    string[] parts = Field.ToString(rowTaxonAttr.ValColumnValue).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length > 1) {
                        displayColValue = parts[1].Trim();
                    }
                    rowTaxonAttr.ValColumnValue = parts[0].Trim();
                }
                // A lookup happens only with taxon id, column id and a second '|' part present.
                if (Field.HasValue(rowTaxonAttr.ValTaxonID) && Field.HasValue(rowTaxonAttr.ValColumnID) && displayColValue != null) {
                    int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                    ExTaxonAttrTableRow rowNew = tbl.NewRow();
                    rowNew.ValColumnID = rowTaxonAttr.ValColumnID;
                    rowNew.ValColumnValue = displayColValue;
                    ExTaxonAttrTableRules.ConvertColumnValue(DbConfig.DbSettings, rowNew, codeDataSet, collID);
                    string sqlFilter =
                        BuildEqualityFilter(tbl.ColTaxonID, rowTaxonAttr.ValTaxonID) + " AND " +
                        BuildEqualityFilter(tbl.ColColumnID, rowTaxonAttr.ValColumnID) + " AND " +
                        BuildEqualityFilter(tbl.ColColumnValue, rowNew.ValColumnValue);
                    string sqlQuery =
                        BuildEqualityFilter(tbl.ColTaxonID, rowTaxonAttr.ValTaxonID) + " AND " +
                        BuildEqualityFilter(tbl.ColColumnID, rowTaxonAttr.ValColumnID) + " AND " +
                        BuildEqualityFilter(tbl.ColColumnValue, rowNew.ValColumnValue, dbConnType);
                    rowFoundTA = FindOrLoadRow(tbl, taxonAttrTable, sqlFilter, sqlQuery) as ExTaxonAttrTableRow;
                }
                if (rowFoundTA != null) {
                    string? sLog = null;
                    //Compare, UpdateMetadata...
                    if (importOptions.Contains(CCompare.ChBox0)) {
                        if (MergeChangedColumns(rowTaxonAttr, rowFoundTA, out sLog)) {
                            rowFoundTA.ValExUpdKind = ExUpdKindType.Update;
                        }
                    }
                    if (sLog != null) {
                        hasErrors = true;
                        errorLog.Append("Objekt Nr " + rownr.ToString() + ": " + sLog + Environment.NewLine);
                    }
                    if (!Field.HasValue(rowFoundTA.ValExSourceRow)) {
                        rowFoundTA.ValExSourceRow = rownr;
                    }
                    //Byt ut raden mot den funna (som kommer att uppdateras)
                    rowTaxonAttr.ItemArray = rowFoundTA.ItemArray;
                }
                else {
                    // Same id scheme, e.g. row 7, index 0 gives -70000.
                    rowTaxonAttr.ValAttrID = rownr * -10000 - index;
                    rowTaxonAttr.ValExUpdKind = ExUpdKindType.Publish;
                    rowTaxonAttr.ValExSourceRow = rownr;
                }
            }
        }
        /// <summary>
        /// Optionally loads a permit document from disk, then matches the permit by id or by
        /// issuer, number, country and date. A match is merged and the pending row dropped;
        /// otherwise the pending row is published under a negative id. The resulting PermitID is
        /// then written into any pending object-permit row.
        /// </summary>
        private void ProcessPermit(int rownr) {
            if (permitRow == null) {
                return;
            }
            //a path to a file can be given to upload the file
            if (Field.HasValue(EmptyField.ToString(permitRow.ValDocFilename))) {
                try {
                    FileInfo fi = new FileInfo(Field.ToString(permitRow.ValDocFilename));
                    byte[] docFile = null;
                    using (FileStream stream = fi.OpenRead()) {
                        // The buffer is sized with an int, so a file longer than Int32.MaxValue
                        // bytes is rejected before allocation.
                        if (stream.Length > Int32.MaxValue) {
                            throw new FileLoadException(String.Format(DataMessage.MsgErrFileSizeTooLarge, fi.Name));
                        }
                        int count = (int)stream.Length;
                        docFile = new byte[count];
                        stream.Read(docFile, 0, count);
                    }
                    permitRow.ValDocFilename = fi.Name;
                    permitRow.ValDocContent = docFile;
                    permitRow.ValDocType = fi.Extension;
                }
                catch (Exception ex) {
                    // On any failure the document content and type are cleared, so no partial data
                    // is kept.
                    permitRow.ValDocContent = DBNull.Value;
                    permitRow.ValDocType = DBNull.Value;
                    string log = "Objekt Nr " + rownr.ToString() + " misslyckades med att läsa tillståndsfilen med " + ex.GetType().Name + ": " + ex.Message + Environment.NewLine;
                    // With FailOnNoFile the permit row is dropped with a warning. The early return
                    // also skips linking collObjectPermitRow to a permit id.
                    if (FailOnNoFile) {
                        permitRow = null;
                        warningLog.Append(log);
                        return;
                    }
                    hasErrors = true;
                    errorLog.Append(log);
                }
            }
            else if (EmptyField.HasMark(permitRow.ValDocFilename)) {
                permitRow.ValDocContent = Convert.DBNull;
                permitRow.ValDocType = Convert.DBNull;
            }
            ExPermitTable tbl = permitRow.Table;
            ExPermitTableRow? rowPermit = null;
            // An explicit PermitID is matched directly; otherwise a composite lookup is built
            // below.
            if (Field.HasValue(permitRow.ValPermitID)) {
                string permitFilter = BuildEqualityFilter(tbl.ColPermitID, permitRow.ValPermitID);
                rowPermit = FindOrLoadRow(tbl, permitTable, permitFilter, permitFilter) as ExPermitTableRow;
            }
            else {
                // The country value is tried first as a name, then as a code. A hit sets both code
                // and name, e.g. a code given in the name column is replaced by the full name.
                if (Field.HasValue(permitRow.ValCountryName)) {
                    var tblC = codeDataSet.CountryTable;
                    var rwC = DataTableRules.FindRowByField(tblC, tblC.ColCountryName,
                        Field.ToString(permitRow.ValCountryName)) as CountryTableRow;
                    if (rwC == null) {
                        rwC = DataTableRules.FindRowByField(tblC, tblC.ColCountryCode,
                            Field.ToString(permitRow.ValCountryName)) as CountryTableRow;
                    }
                    if (rwC != null) {
                        permitRow.ValCountryCode = rwC.ValCountryCode;
                        permitRow.ValCountryName = rwC.ValCountryName;
                    }
                }
                // The local filter compares CountryName; the query compares CountryCode and passes
                // dbConnType to every clause.
                string sqlFilter =
                    BuildEqualityFilter(tbl.ColPermitIssuer, permitRow.ValPermitIssuer) + " AND " +
                    BuildColumnFilter(tbl.ColPermitNumber, permitRow.ValPermitNumber) + " AND " +
                    BuildColumnFilter(tbl.ColCountryName, permitRow.ValCountryName) + " AND " +
                    BuildColumnFilter(tbl.ColPermitDate, permitRow.ValPermitDate);
                string sqlQuery =
                    BuildEqualityFilter(tbl.ColPermitIssuer, permitRow.ValPermitIssuer, dbConnType) + " AND " +
                    BuildColumnFilter(tbl.ColPermitNumber, permitRow.ValPermitNumber, dbConnType) + " AND " +
                    BuildColumnFilter(tbl.ColCountryCode, permitRow.ValCountryCode, dbConnType) + " AND " +
                    BuildColumnFilter(tbl.ColPermitDate, permitRow.ValPermitDate, dbConnType);
                rowPermit = FindOrLoadRow(tbl, permitTable, sqlFilter, sqlQuery) as ExPermitTableRow;
            }
            if (rowPermit != null) {
                // A matched permit with a code but no name gets the name from the country table
                // before merging, so the merge compares names on both sides.
                if (Field.HasValue(rowPermit.ValCountryCode) && !Field.HasValue(rowPermit.ValCountryName)) {
                    CountryTable tblC = codeDataSet.CountryTable;
                    CountryTableRow? rwC = DataTableRules.FindRowByField(tblC, new DataColumn[] { tblC.ColCountryCode },
                        new string[] { Field.ToString(rowPermit.ValCountryCode) }) as CountryTableRow;
                    if (rwC != null) {
                        rowPermit.ValCountryName = rwC.ValCountryName;
                    }
                }
                string? sLog = null;
                //Compare, UpdateMetadata...
                if (importOptions.Contains(CCompare.ChBox0)) {
                    if (MergeChangedColumns(permitRow, rowPermit, out sLog)) {
                        rowPermit.ValExUpdKind = ExUpdKindType.Update;
                    }
                }
                if (sLog != null) {
                    hasErrors = true;
                    errorLog.Append("Objekt Nr " + rownr.ToString() + ": " + sLog + Environment.NewLine);
                }
                if (!Field.HasValue(rowPermit.ValExSourceRow)) {
                    rowPermit.ValExSourceRow = rownr;
                }
                permitRow = null; //Ska inte sparas
            }
            else {
                // The new permit id is the negated row number, e.g. row 9 gives PermitID -9.
                int permitId = rownr * -1;
                permitRow.ValPermitID = permitId;
                permitRow.ValExUpdKind = ExUpdKindType.Publish;
                permitRow.ValExSourceRow = rownr;
                rowPermit = permitRow;
            }
            // Links the pending object-permit row to the existing permit's id or to the new
            // negative id set above.
            if (collObjectPermitRow != null) {
                collObjectPermitRow.ValPermitID = rowPermit.ValPermitID;
            }
        }
        /// <summary>
        /// Marks the pending object-permit row as new without any lookup; its PermitID is set in
        /// ProcessPermit, not here.
        /// </summary>
        private void ProcessCollObjectPermit(int rownr) {
            if (collObjectPermitRow == null) {
                return;
            }
            // The id is the negated row number, e.g. row 4 gives -4.
            int rowNumber = rownr * -1;
            collObjectPermitRow.ValCollObjectPermitID = rowNumber;
            collObjectPermitRow.ValExUpdKind = ExUpdKindType.Publish;
            collObjectPermitRow.ValExSourceRow = rownr;
        }
    }

}
