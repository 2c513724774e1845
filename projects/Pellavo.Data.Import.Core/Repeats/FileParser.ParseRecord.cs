/*
 * Reads one CSV or XLSX file into an ExJobDataSet as a single import job plus staging rows for
 * many tables. For each file row, ImportRow clears the per-row instance fields and fills one
 * working row per target table, routing every column by the HeaderCap of its mapping. Parse then
 * runs a fixed chain of import, resolve, process and save steps on those same fields and copies
 * the results into the dataset. The collection object, its parentage, items and their attributes
 * are copied once per repeat count that ImportRow returns. Once rows are read, every staging row
 * is stamped with the job's temporary ID, and one status text is built from the header, parse, row
 * and warning logs.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using Caltevan.Data.Rules;
using Pellavo.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Import.Core
{
    public partial class FileParser : IDisposable
    {
        /// <summary>
        /// Clears and refills the dataset passed in and returns that same instance. A failure while
        /// reading or importing rows is caught and turned into a Failed job status rather than
        /// thrown. Only an exception from opening the file leaves the method, and by then the job
        /// row is already in the dataset.
        /// </summary>
        public ExJobDataSet Parse(string filename, ExJobDataSet ds, bool isTask)
        {
            // ensure lookup tables are filled
            if (codeDataSet.InstitutionTable.Count == 0)
            {
                // The lookup tables are filled only while empty, so later parses on the same
                // instance reuse what was loaded the first time.
                new CodeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData).FillData(codeDataSet);
            }
            if (storeCodeDataSet.StoreConfigTable.Count == 0)
            {
                // Same fill-once rule as the code tables above, applied to the store configuration
                // table.
                new StoreCodeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData).FillData(storeCodeDataSet);
            }

            // get using acc_year
            int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            // The collection settings are found from the current user's collection ID.
            CollectionTableRow collData = CollectionTableRules.GetCollData(codeDataSet.CollectionTable, collID);
            // Both flags are stored on the instance before any row is read, so they are set by the
            // time the per-row steps run.
            isDisposing = CollectionTableRules.UseAccYear(collData);
            isLoaded = CollectionTableRules.UseAlphaItemNo(collData);

            // reset dataset
            ds.Clear();

            // create job (not yet saved)
            ExJobTableRow job = ds.ExJobTable.NewRow();
            // The same temporary ID is later written into the job ID column of every row in every
            // other table, which ties the staging rows to this job.
            job.ValJobID = tempIdSeed;
            job.ValExJobKind = ExJobKindType.Import;
            // The extension is compared without regard to case, so "data.XLSX" is read as XLSX.
            // Anything else, including "data.txt" or a name with no extension, goes to the CSV
            // reader.
            ExJobSourceType sourceType = string.Compare(Path.GetExtension(filename), ".xlsx", StringComparison.OrdinalIgnoreCase) == 0 ?
                ExJobSourceType.XlsxFile :
                ExJobSourceType.CsvFile;
            job.ValSourceType = sourceType;
            job.ValSourceName = Path.GetFileName(filename);
            // The job row is added before the file is opened, so the returned dataset always holds
            // a job row, even when the import fails.
            ds.ExJobTable.AddRow(job);

            // file format errors messages
            errorLog = new StringBuilder();
            // New logs on each call keep messages from an earlier parse out of this job's status
            // text.
            warningLog = new StringBuilder();
            logText = new StringBuilder();

            
            // open file
            string errorStr = string.Empty;
            // These locals are declared outside the try block because the status section after the
            // catch reads them. They keep their starting values if reading stops early.
            string headerErrors = string.Empty;
            // The repeat count defaults to 1, meaning one copy of the collection object per file
            // row.
            int headerIndex = 1;
            int fieldCount = 0;
            int msgCounter = 0;
            // This stays null unless the reader reports a header map file. Only then is a note
            // about the map added to the status text.
            string headerMapFile = null;
            int totalRowCount = 0;
            int errorRowCount = 0;
            IImportFile importFile;
            if (sourceType == ExJobSourceType.XlsxFile)
            {
                importFile = new XlsXImportFile();
            }
            else
            {
                importFile = new CsvImportFile();
            }
            // Open runs outside the try block, so an error here reaches the caller without a
            // status text being built.
            importFile.Open(filename);
            try
            {
                // The using block disposes the reader when the loop ends, breaks or throws. The
                // catch below runs after disposal.
                using (importFile)
                {
                    // main loop
                    
                    string[] headers = importFile.GetHeaders();

                    // remap any headers to known headers
                    headerMapFile = importFile.GetHeaderMapFile();
                    if (headerMapFile != null)
                    {
                        // Headers are renamed through the map file before they are checked, so
                        // mapped names are what FindUnmappedHeaders and ImportRow see.
                        headers = ColumnHeader.ChangeHeaders(headerMapFile, filename, headers);
                    }

                    // Unknown headers are only reported here. ImportRow skips those columns and
                    // still imports the rest of the row.
                    headerErrors = FindUnmappedHeaders(headers);

                    // A count of zero or less adds a zero-columns note to the status text but does
                    // not mark the job Failed.
                    fieldCount = importFile.FieldCount();
                    string[] values = null;
                    // The reader returns null at the end of the data, which ends the loop.
                    while ((values = importFile.GetNextRow()) != null)
                    {
                        totalRowCount++;

                        // totalRowCount is 1-based here, so the first data row is reported as row
                        // 1. headerIndex comes back as the repeat count read from the row, or 1.
                        string rowError = ImportRow(totalRowCount, headers, values, ds, out headerIndex);
                        if (rowError.Length > 0)
                        {
                            // The row-errors heading is written once, before the first failing
                            // row's messages.
                            if (errorRowCount == 0)
                            {
                                errorLog.Append(Resources.RowErrors + Environment.NewLine);
                            }
                            errorLog.Append(rowError);
                            errorRowCount++;
                        }
                        else
                        {
                            // Once any row has failed, later clean rows are skipped without being
                            // imported, but reading goes on so that further bad rows are still
                            // logged. The first clean row met after more than 40 failing rows adds
                            // the "more rows" note and stops reading. For example, 41 bad rows
                            // followed by a good one stop the loop there. If every remaining row
                            // is bad, the loop reads to the end.
                            if (errorRowCount > 0)
                            {
                                if (errorRowCount > 40)
                                {
                                    errorLog.Append(Resources.MoreRows);
                                    break;
                                }
                                else
                                    continue;
                            }
                            // The flag is cleared before the step chain and read after it, so it
                            // reflects only errors raised by this row's steps.
                            hasErrors = false;
                            // The steps run in this fixed order on the row fields that ImportRow
                            // just filled. Each step receives the 1-based row number.
                            ImportTaxGroup(totalRowCount);
                            ImportTaxonName(totalRowCount);
                            ImportTaxon(totalRowCount);
                            ImportCommonName(totalRowCount);
                            ImportParentage(totalRowCount);
                            ResolveTaxonTheme(totalRowCount);
                            ResolveTaxonDocument(totalRowCount);
                            ResolveTaxonWebLink(totalRowCount);
                            ResolveLocality(totalRowCount);
                            ResolvePlot(totalRowCount);
                            ResolveCollLocation(totalRowCount);
                            ResolveCollObject(totalRowCount);
                            ResolveCollItems(totalRowCount);
                            ProcessCollItemAttrs(totalRowCount);
                            ProcessDetHistory(totalRowCount);
                            ProcessImage(totalRowCount);
                            ProcessObjectParentage(totalRowCount);
                            ProcessCollObjectAttrs(totalRowCount);
                            ProcessTaxonAttrs(totalRowCount);
                            ProcessPermit(totalRowCount);
                            ProcessCollObjectPermit(totalRowCount);
                            SavePublication(totalRowCount);
                            SaveTaxon(totalRowCount);
                            SaveCollObject(totalRowCount);
                            SaveCollObjectDoc(totalRowCount);
                            SaveCollObjectExtRelation(totalRowCount);
                            SaveCollObjectWebLink(totalRowCount);
                            SaveCollEvent(totalRowCount);
                            SaveCollEventEntry(totalRowCount);
                            SaveCollInsp(totalRowCount);
                            SaveCollObs(totalRowCount);
                            ResolveContact(totalRowCount);
                            ResolveIndividual(totalRowCount);
                            ResolveTeam(totalRowCount);
                            ResolveStockLocality(totalRowCount);
                            ResolveStockItem(totalRowCount);

                            // A row whose steps raised errors counts as a failing row, so later
                            // clean rows are skipped. This row's own data is still copied into the
                            // dataset below.
                            if (hasErrors)
                            {
                                errorRowCount++;
                            }

                            // The collection object and its dependents are copied headerIndex
                            // times. With a repeat count of 3, the loop runs for add = 0, 1 and 2.
                            bool softErrorAdded = false;
                            for (int add = 0; add < headerIndex; add++)
                            {
                                // The first copy keeps its IDs and each later copy shifts them by
                                // one more step. Because the same working rows are changed in
                                // place, the shifts add up. An object ID of -5 yields copies -5,
                                // -6 and -7. An item ID of -2 yields -2, -102 and -202.
                                int additionalPopSpecNo = add == 0 ? 0 : 1;
                                if (collObjectRow != null)
                                {
                                    collObjectRow.ValObjectID = Convert.ToInt32(collObjectRow.ValObjectID) - additionalPopSpecNo;

                                    // if pop yes and no spec -> add collected specimens
                                    if (softErrorAdded == false)
                                    {
                                        // This is checked on the first copy and then stays set. It
                                        // has to stay set because the line below fills PopSpecNo,
                                        // which would make the check false on later copies.
                                        softErrorAdded = Field.HasValue(collObjectRow.ValPopNo) && !Field.HasValue(collObjectRow.ValPopSpecNo);
                                    }
                                    if (headerIndex > 1)
                                    {
                                        if (softErrorAdded)
                                        {
                                            // Only when the row repeats and has PopNo without
                                            // PopSpecNo are the copies numbered 1, 2, 3 and so on
                                            // in PopSpecNo.
                                            collObjectRow.ValPopSpecNo = add + 1;
                                        }
                                    }

                                    ExCollObjectTableRow newObjRow = ds.ExCollObjectTable.NewRow();
                                    // Only the values are copied into a new row. The working row
                                    // stays outside the table so it can be changed and copied
                                    // again on the next pass.
                                    newObjRow.ItemArray = collObjectRow.ItemArray;
                                    ds.ExCollObjectTable.AddRow(newObjRow);
                                }

                                if (collObjectParentageRow != null)
                                {
                                    if (collObjectRow != null)
                                        collObjectParentageRow.ValObjectID = collObjectRow.ValObjectID;
                                    ExCollObjectParentageTableRow newObjParRow = ds.ExCollObjectParentageTable.NewRow();
                                    newObjParRow.ItemArray = collObjectParentageRow.ItemArray;
                                    ds.ExCollObjectParentageTable.AddRow(newObjParRow);
                                }

                                foreach (int key in pendingRows.Keys)
                                {
                                    ExCollItemTableRow itemRow = pendingRows[key] as ExCollItemTableRow;
                                    // Only rows whose ID is zero or negative are copied.
                                    // Subtracting keeps such IDs at zero or below, so a row that
                                    // passes on the first copy also passes on later ones.
                                    if (Convert.ToInt32(itemRow.ValItemID) <= 0)
                                    {
                                        if (collObjectRow != null)
                                            itemRow.ValObjectID = collObjectRow.ValObjectID;
                                        itemRow.ValItemID = Convert.ToInt32(itemRow.ValItemID) - 100 * additionalPopSpecNo; // itemID 100 step to make unique keys
                                        ExCollItemTableRow newItemRow = ds.ExCollItemTable.NewRow();
                                        newItemRow.ItemArray = itemRow.ItemArray;
                                        ds.ExCollItemTable.AddRow(newItemRow);
                                    }
                                }

                                foreach (int key in sourceRows.Keys)
                                {
                                    ExCollObjectAttrTableRow attrRow = sourceRows[key] as ExCollObjectAttrTableRow;
                                    if (Convert.ToInt32(attrRow.ValAttrID) <= 0)
                                    {
                                        if (collObjectRow != null)
                                            attrRow.ValObjectID = collObjectRow.ValObjectID;
                                        attrRow.ValAttrID = Convert.ToInt32(attrRow.ValAttrID) - 100 * additionalPopSpecNo; // attrID 100 step to make unique keys
                                        ExCollObjectAttrTableRow newAttrRow = ds.ExCollObjectAttrTable.NewRow();
                                        newAttrRow.ItemArray = attrRow.ItemArray;
                                        ds.ExCollObjectAttrTable.AddRow(newAttrRow);
                                    }
                                }

                                foreach (int key in mappedRows.Keys)
                                {
                                    // Item attributes get the same 100-step ID shift but no change
                                    // to their object link.
                                    ExCollItemAttrTableRow attrRow = mappedRows[key] as ExCollItemAttrTableRow;
                                    if (Convert.ToInt32(attrRow.ValAttrID) <= 0)
                                    {
                                        attrRow.ValAttrID = Convert.ToInt32(attrRow.ValAttrID) - 100 * additionalPopSpecNo; // attrID 100 step to make unique keys
                                        ExCollItemAttrTableRow newAttrRow = ds.ExCollItemAttrTable.NewRow();
                                        newAttrRow.ItemArray = attrRow.ItemArray;
                                        ds.ExCollItemAttrTable.AddRow(newAttrRow);
                                    }
                                }
                            }

                            // Taxon attributes are outside the repeat loop, so they are copied
                            // once per file row whatever the repeat count.
                            foreach (int key in resolvedRows.Keys)
                            {
                                ExTaxonAttrTableRow attrRow = resolvedRows[key] as ExTaxonAttrTableRow;
                                if (Convert.ToInt32(attrRow.ValAttrID) <= 0)
                                {
                                    if (taxonNameRow != null)
                                        attrRow.ValTaxonID = taxonNameRow.ValTaxonID;
                                    ExTaxonAttrTableRow newAttrRow = ds.ExTaxonAttrTable.NewRow();
                                    newAttrRow.ItemArray = attrRow.ItemArray;
                                    ds.ExTaxonAttrTable.AddRow(newAttrRow);
                                }
                            }

                            // The single-table rows below are added as they are, not copied, and
                            // only once per file row. A table whose columns were absent from the
                            // row gets nothing.
                            if (localityRow != null)
                            {
                                ds.ExLocalityTable.AddRow(localityRow);
                            }

                            if (plotRow != null)
                            {
                                ds.ExPlotTable.AddRow(plotRow);
                            }
                            if (collLocationRow != null)
                            {
                                ds.ExCollLocationTable.AddRow(collLocationRow);
                            }
                            if (taxonNameRow != null)
                            {
                                ds.ExTaxonNameTable.AddRow(taxonNameRow);
                            }
                            if (taxonRow != null)
                            {
                                ds.ExTaxonTable.AddRow(taxonRow);
                            }
                            if (commonNameRow != null)
                            {
                                ds.ExTaxonCommonNameTable.AddRow(commonNameRow);
                            }
                            if (parentageRow != null)
                            {
                                ds.ExTaxonParentageTable.AddRow(parentageRow);
                            }
                            if (taxonThemeRow != null)
                            {
                                ds.ExTaxonThemeTable.AddRow(taxonThemeRow);
                            }
                            if (docRow != null)
                            {
                                ds.ExTaxonDocTable.AddRow(docRow);
                            }
                            if (taxonWebLinkRow != null)
                            {
                                ds.ExTaxonWebLinkTable.AddRow(taxonWebLinkRow);
                            }
                            if (taxGroupRow != null)
                            {
                                ds.ExTaxGroupTable.AddRow(taxGroupRow);
                            }
                            if (imageRow != null)
                            {
                                ds.ExImageTable.AddRow(imageRow);
                            }

                            if (permitRow != null)
                            {
                                ds.ExPermitTable.AddRow(permitRow);
                            }

                            if (collObjectPermitRow != null)
                            {
                                ds.ExCollObjectPermitTable.AddRow(collObjectPermitRow);
                            }

                            if (publicationRow != null)
                            {
                                ds.ExPublicationTable.AddRow(publicationRow);
                            }

                            if (taxonPublRow != null)
                            {
                                ds.ExTaxonPublTable.AddRow(taxonPublRow);
                            }

                            if (collObjectPublRow != null)
                            {
                                ds.ExCollObjectPublTable.AddRow(collObjectPublRow);
                            }   
                                 
                            if (collObjectDocRow != null)
                            {
                                ds.ExCollObjectDocTable.AddRow(collObjectDocRow);
                            }

                            if (collObjectExtRelationRow != null)
                            {
                                ds.ExCollObjectExtRelationTable.AddRow(collObjectExtRelationRow);
                            }

                            if (collObjectWebLinkRow != null)
                            {
                                ds.ExCollObjectWebLinkTable.AddRow(collObjectWebLinkRow);
                            }

                            if (collEventRow != null)
                            {
                                ds.ExCollEventTable.AddRow(collEventRow);
                            }
                            if (collEventEntryRow != null)
                            {
                                ds.ExCollEventEntryTable.AddRow(collEventEntryRow);
                            }
                            if (collInspRow != null)
                            {
                                ds.ExCollInspTable.AddRow(collInspRow);
                            }
                            if (collObsRow != null)
                            {
                                ds.ExCollObsTable.AddRow(collObsRow);
                            }
                            if (detHistoryRow != null)
                            {
                                ds.ExDetHistoryTable.AddRow(detHistoryRow);
                            }
                            if (extContactRow != null)
                            {
                                ds.ExExtContactTable.AddRow(extContactRow);
                            }
                            if (individualRow != null)
                            {
                                ds.ExIndividualTable.AddRow(individualRow);
                            }
                            if (teamRow != null)
                            {
                                ds.ExTeamTable.AddRow(teamRow);
                            }
                            if (stockItemRow != null)
                            {
                                ds.ExStockItemTable.AddRow(stockItemRow);
                            }
                            if (stockLocalityRow != null)
                            {
                                ds.ExStockLocalityTable.AddRow(stockLocalityRow);
                            }
                            
                            // Progress is raised every 10 imported rows. The counter goes back to
                            // 0 after reaching 100, so the count passed cycles 10, 20, …, 100,
                            // then 10 again.
                            msgCounter++;
                            if (msgCounter % 10 == 0)
                            {
                                RaiseParsed(totalRowCount, msgCounter);
                                if (msgCounter >= 100) msgCounter = 0;
                            }
                        }
                    }

                    // The reader's own messages are collected after the loop, including after the
                    // "more rows" break. They are skipped when an exception jumps to the catch.
                    string[] fileParserMessages = importFile.GetErrors();
                    if (fileParserMessages != null)
                    {
                        foreach (string fileParserMessage in fileParserMessages)
                        {
                            if (fileParserMessage != null)
                            {
                                logText.Append(fileParserMessage + Environment.NewLine);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // The row number is the last row read when the exception happened. A non-empty
                // errorStr later marks the job Failed.
                errorStr = Resources.ImptRow + totalRowCount.ToString() + Resources.ColN + exception.Message;
            }

            // set jobID on all tables
            foreach (DataTable table in ds.Tables)
            {
                // The job table is excluded and every other table's rows get the job's temporary
                // ID. This stamping also runs after a failed import.
                if (table != ds.ExJobTable)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        // The column name comes from the job row type, so every stamped table must
                        // have a column of that name.
                        row[ExJobTableRow.ManJobIDValJobID] = this.tempIdSeed;
                    }
                }
            }

            string statusInfo = string.Empty;
            // Created is the default. Only an exception or invalid row data changes the status to
            // Failed. The header map note, zero columns, unknown headers, parser messages and
            // warnings add text but leave the status as it is.
            job.ValExJobStatus = ExJobStatusType.Created;

            if (headerMapFile != null)
            {
                // Sections after the first are set apart by a blank line.
                if (statusInfo.Length > 0) statusInfo += Environment.NewLine;
                statusInfo +=
                    Resources.HeaderMapFile +
                    headerMapFile + Environment.NewLine;
            }

            if (fieldCount <= 0)
            {
                if (statusInfo.Length > 0) statusInfo += Environment.NewLine;
                statusInfo +=
                    Resources.ImpFileZeroColumns + Environment.NewLine;
            }
            if (headerErrors.Length > 0)
            {
                if (statusInfo.Length > 0) statusInfo += Environment.NewLine;
                statusInfo +=
                    Resources.UnknownFileHeaders + Environment.NewLine +
                    headerErrors + Environment.NewLine;
            }
            // The failure message goes after the header notes and before the parser and row logs,
            // in the fixed order of these blocks.
            if (errorStr.Length > 0)
            {
                if (statusInfo.Length > 0) statusInfo += Environment.NewLine;
                statusInfo +=
                    Resources.ImportFailed + Environment.NewLine +
                    errorStr + Environment.NewLine;
                job.ValExJobStatus = ExJobStatusType.Failed;
            }
            if (logText.Length > 0)
            {
                if (statusInfo.Length > 0) statusInfo += Environment.NewLine;
                statusInfo +=
                    Resources.ErrorsInFile + Environment.NewLine +
                    logText.ToString() + Environment.NewLine;
            }
            // Row error text found at any point marks the job Failed, even if only a single column
            // of one row was bad.
            if (errorLog.Length > 0)
            {
                if (statusInfo.Length > 0) statusInfo += Environment.NewLine;
                statusInfo +=
                    Resources.InvalidRowData + Environment.NewLine +
                    errorLog.ToString() + Environment.NewLine;
                job.ValExJobStatus = ExJobStatusType.Failed;
            }
            if (warningLog.Length > 0)
            {
                if (statusInfo.Length > 0) statusInfo += Environment.NewLine;
                statusInfo +=
                    Resources.FileWarnings + Environment.NewLine +
                    warningLog.ToString() + Environment.NewLine;
            }
            if (statusInfo.Length > 0)
            {
                // Any status text at all gets the "import was not performed" heading. That
                // includes a job left as Created whose only text is the header map note or
                // warnings.
                statusInfo = Resources.ImportWasNotPerformed + Environment.NewLine + Environment.NewLine + statusInfo;
            }
            job.ValStatusInfo = statusInfo;

            // This is the same dataset object that was passed in, now holding the job row and all
            // staging rows.
            return ds;
        }

        /// <summary>
        /// Returns the concatenation of every header that the parse state cannot map, each followed
        /// by the not-found text. The result is empty when all headers are known, and a header that
        /// appears twice is reported twice.
        /// </summary>
        private string FindUnmappedHeaders(string[] headers)
        {
            ColumnMapping colHeader;
            string headerError = string.Empty;
            for (int s = 0; s < headers.Length; s++)
            {
                if (!parseState.HeaderExists(headers[s], out colHeader))
                {
                    headerError += headers[s] + Resources.NotFound;
                }
            }
            return headerError;
        }

        /// <summary>
        /// Fills the per-row working fields from one file row and returns its column errors as
        /// text, which is empty when the row is clean. The repeat count is passed back through
        /// headerIndex. Every field is reset first so that nothing from the previous row is copied
        /// again by Parse.
        /// </summary>
        private string ImportRow(int rowIdx, string[] headers, string[] values, ExJobDataSet ds, out int headerIndex)
        {
            collObjectRow = null;
            pendingRows.Clear();
            sourceRows.Clear();
            mappedRows.Clear();
            resolvedRows.Clear();

            collObjectParentageRow = null;

            localityRow = null;
            plotRow = null;
            collLocationRow = null;
            taxonNameRow = null;
            taxonRow = null;
            commonNameRow = null;
            parentageRow = null;
            taxonThemeRow = null;
            docRow = null;
            taxonWebLinkRow = null;
            taxGroupRow = null;
            imageRow = null;

            permitRow = null;
            collObjectPermitRow = null;
            publicationRow = null;
            taxonPublRow = null;
            collObjectPublRow = null;
            collObjectDocRow = null;
            collObjectExtRelationRow = null;
            collObjectWebLinkRow = null;

            collEventRow = null;
            collEventEntryRow = null;
            collInspRow = null;
            collObsRow = null;
            detHistoryRow = null;

            extContactRow = null;
            individualRow = null;
            teamRow = null;
            stockItemRow = null;
            stockLocalityRow = null;

            // Without a TaxSystemCountRepeat column the row is copied once, and without a
            // TaxSystemCode column no options are set.
            headerIndex = 1;
            importOptions = string.Empty;

            ColumnMapping colHeader;
            int count = headers.Length;
            string rowError = string.Empty;
            // Every error line for this row starts with the same row prefix.
            string prefixError = Resources.ImptRow + rowIdx.ToString() + Resources.ColN;
            string colError = null;

            for (int i = 0; i < count; i++)
            {
                // Unmapped columns are skipped silently here because FindUnmappedHeaders already
                // reported them.
                if (!parseState.HeaderExists(headers[i], out colHeader))
                {
                    continue;
                }

                try
                {
                    // Cleared for each column so that an earlier column's error is not reported
                    // again.
                    colError = null;
                    // Each column is routed by the table its mapping names. FillRow gets the
                    // current working row, which is null for the first column of that table, and
                    // its result replaces the field. All columns of one table therefore build up
                    // one row.
                    if (colHeader.HeaderCap == "ExCollObject")
                    {
                        collObjectRow = FillRow(ds, collObjectRow, colHeader, values[i], out colError) as ExCollObjectTableRow;
                    }
                    else
                        if (colHeader.HeaderCap == "ExCollItem")
                        {
                            // Item columns go into the keyed collection through FillKeyedRow
                            // instead of a single row field.
                            FillKeyedRow(ds, pendingRows, colHeader, values[i], out colError);
                        }
                        else
                            if (colHeader.HeaderCap == "ExLocality")
                            {
                                localityRow = FillRow(ds, localityRow, colHeader, values[i], out colError) as ExLocalityTableRow;
                            }
                            else
                                if (colHeader.HeaderCap == "ExPlot")
                                {
                                    plotRow = FillRow(ds, plotRow, colHeader, values[i], out colError) as ExPlotTableRow;
                                }
                                else
                                    if (colHeader.HeaderCap == "ExCollLocation")
                                    {
                                        collLocationRow = FillRow(ds, collLocationRow, colHeader, values[i], out colError) as ExCollLocationTableRow;
                                    }
                                    else
                                        if (colHeader.HeaderCap == "ExTaxonName" &&
                                            !colHeader.Header.Equals("TaxSystemCode", StringComparison.OrdinalIgnoreCase) &&
                                            !colHeader.Header.Equals("TaxSystemCountRepeat", StringComparison.OrdinalIgnoreCase))
                                        {
                                            // TaxSystemCode and TaxSystemCountRepeat share the
                                            // ExTaxonName mapping but are left out here. They are
                                            // read as row options at the end of this chain and
                                            // never fill the taxon name row.
                                            taxonNameRow = FillRow(ds, taxonNameRow, colHeader, values[i], out colError) as ExTaxonNameTableRow;
                                        }
                                        else
                                            if (colHeader.HeaderCap == "ExTaxon")
                                            {
                                                taxonRow = FillRow(ds, taxonRow, colHeader, values[i], out colError) as ExTaxonTableRow;
                                            }
                                            else
                                                if (colHeader.HeaderCap == "ExTaxonCommonName")
                                                {
                                                    commonNameRow = FillRow(ds, commonNameRow, colHeader, values[i], out colError) as ExTaxonCommonNameTableRow;
                                                }
                                                else
                                                    if (colHeader.HeaderCap == "ExTaxonParentage")
                                                    {
                                                        parentageRow = FillRow(ds, parentageRow, colHeader, values[i], out colError) as ExTaxonParentageTableRow;
                                                    }
                                                    else
                                                        if (colHeader.HeaderCap == "ExTaxonTheme")
                                                        {
                                                            taxonThemeRow = FillRow(ds, taxonThemeRow, colHeader, values[i], out colError) as ExTaxonThemeTableRow;
                                                        }
                                                        else
                                                            if (colHeader.HeaderCap == "ExTaxonDoc")
                                                            {
                                                                docRow = FillRow(ds, docRow, colHeader, values[i], out colError) as ExTaxonDocTableRow;
                                                            }
                                                            else
                                                                if (colHeader.HeaderCap == "ExTaxonWebLink")
                                                                {
                                                                    taxonWebLinkRow = FillRow(ds, taxonWebLinkRow, colHeader, values[i], out colError) as ExTaxonWebLinkTableRow;
                                                                }
                                                                else
                                                                    if (colHeader.HeaderCap == "ExTaxGroup")
                                                                    {
                                                                        taxGroupRow = FillRow(ds, taxGroupRow, colHeader, values[i], out colError) as ExTaxGroupTableRow;
                                                                    }
                                                                    else
                                                                        if (colHeader.HeaderCap == "ExImage")
                                                                        {
                                                                            imageRow = FillRow(ds, imageRow, colHeader, values[i], out colError) as ExImageTableRow;
                                                                        }
                                                                        else
                                                                            if (colHeader.HeaderCap == "ExCollObjectParentage")
                                                                            {
                                                                                collObjectParentageRow = FillRow(ds, collObjectParentageRow, colHeader, values[i], out colError) as ExCollObjectParentageTableRow;
                                                                            }
                                                                            else if (colHeader.HeaderCap == "ExCollObjectAttr")
                                                                            {
                                                                                // Collection object, taxon and item attribute
                                                                                // columns are added to their own indexed
                                                                                // collections, which Parse later copies row by row.
                                                                                AddIndexedRow(ds, sourceRows, colHeader, values[i], out colError);
                                                                            }
                                                                            else if (colHeader.HeaderCap == "ExTaxonAttr")
                                                                            {
                                                                                AddIndexedRow(ds, resolvedRows, colHeader, values[i], out colError);
                                                                            }
                                                                            else
                                                                                if (colHeader.HeaderCap == "ExPermit")
                                                                                {
                                                                                    permitRow = FillRow(ds, permitRow, colHeader, values[i], out colError) as ExPermitTableRow;
                                                                                }
                                                                                else
                                                                                    if (colHeader.HeaderCap == "ExCollObjectPermit")
                                                                                    {
                                                                                        collObjectPermitRow = FillRow(ds, collObjectPermitRow, colHeader, values[i], out colError) as ExCollObjectPermitTableRow;
                                                                                    }
                                                                                    else
                                                                                        if (colHeader.HeaderCap == "ExPublication")
                                                                                        {
                                                                                            publicationRow = FillRow(ds, publicationRow, colHeader, values[i], out colError) as ExPublicationTableRow;
                                                                                        }
                                                                                        else
                                                                                            if (colHeader.HeaderCap == "ExTaxonPubl")
                                                                                            {
                                                                                                taxonPublRow = FillRow(ds, taxonPublRow, colHeader, values[i], out colError) as ExTaxonPublTableRow;
                                                                                            }
                                                                                            else if (colHeader.HeaderCap == "ExCollItemAttr")
                                                                                            {
                                                                                                AddIndexedRow(ds, mappedRows, colHeader, values[i], out colError);
                                                                                            }
                                                                                            else
                                                                                                if (colHeader.HeaderCap == "ExCollObjectPubl")
                                                                                                {
                                                                                                    collObjectPublRow = FillRow(ds, collObjectPublRow, colHeader, values[i], out colError) as ExCollObjectPublTableRow;
                                                                                                }
                                                                                                else
                                                                                                    if (colHeader.HeaderCap == "ExCollObjectDoc")
                                                                                                    {
                                                                                                        collObjectDocRow = FillRow(ds, collObjectDocRow, colHeader, values[i], out colError) as ExCollObjectDocTableRow;
                                                                                                    }
                                                                                                    else
                                                                                                        if (colHeader.HeaderCap == "ExCollObjectExtRelation")
                                                                                                        {
                                                                                                            collObjectExtRelationRow = FillRow(ds, collObjectExtRelationRow, colHeader, values[i], out colError) as ExCollObjectExtRelationTableRow;
                                                                                                        }
                                                                                                        else
                                                                                                            if (colHeader.HeaderCap == "ExCollObjectWebLink")
                                                                                                            {
                                                                                                                collObjectWebLinkRow = FillRow(ds, collObjectWebLinkRow, colHeader, values[i], out colError) as ExCollObjectWebLinkTableRow;
                                                                                                            }
                                                                                                            else if (colHeader.HeaderCap == "ExDetHistory")
                                                                                                            {
                                                                                                                detHistoryRow = FillRow(ds, detHistoryRow, colHeader, values[i], out colError) as ExDetHistoryTableRow;
                                                                                                            }
                                                                                                            else
                                                                                                                if (colHeader.HeaderCap == "ExCollEvent")
                                                                                                                {
                                                                                                                    collEventRow = FillRow(ds, collEventRow, colHeader, values[i], out colError) as ExCollEventTableRow;
                                                                                                                }
                                                                                                                else
                                                                                                                    if (colHeader.HeaderCap == "ExCollEventEntry")
                                                                                                                    {
                                                                                                                        collEventEntryRow = FillRow(ds, collEventEntryRow, colHeader, values[i], out colError) as ExCollEventEntryTableRow;
                                                                                                                    }
                                                                                                                    else
                                                                                                                        if (colHeader.HeaderCap == "ExCollInsp")
                                                                                                                        {
                                                                                                                            collInspRow = FillRow(ds, collInspRow, colHeader, values[i], out colError) as ExCollInspTableRow;
                                                                                                                        }
                                                                                                                        else
                                                                                                                            if (colHeader.HeaderCap == "ExCollObs")
                                                                                                                            {
                                                                                                                                collObsRow = FillRow(ds, collObsRow, colHeader, values[i], out colError) as ExCollObsTableRow;
                                                                                                                            }
                                                                                                                            else
                                                                                                                                if (colHeader.HeaderCap == "ExExtContact")
                                                                                                                                {
                                                                                                                                    extContactRow = FillRow(ds, extContactRow, colHeader, values[i], out colError) as ExExtContactTableRow;
                                                                                                                                }
                                                                                                                                else
                                                                                                                                    if (colHeader.HeaderCap == "ExIndividual")
                                                                                                                                    {
                                                                                                                                        individualRow = FillRow(ds, individualRow, colHeader, values[i], out colError) as ExIndividualTableRow;
                                                                                                                                    }
                                                                                                                                    else
                                                                                                                                        if (colHeader.HeaderCap == "ExTeam")
                                                                                                                                        {
                                                                                                                                            teamRow = FillRow(ds, teamRow, colHeader, values[i], out colError) as ExTeamTableRow;
                                                                                                                                        }
                                                                                                                                        else
                                                                                                                                            if (colHeader.HeaderCap == "ExStockItem")
                                                                                                                                            {
                                                                                                                                                stockItemRow = FillRow(ds, stockItemRow, colHeader, values[i], out colError) as ExStockItemTableRow;
                                                                                                                                            }
                                                                                                                                            else
                                                                                                                                                if (colHeader.HeaderCap == "ExStockLocality")
                                                                                                                                                {
                                                                                                                                                    stockLocalityRow = FillRow(ds, stockLocalityRow, colHeader, values[i], out colError) as ExStockLocalityTableRow;
                                                                                                                                                }
   
                                   
                                                                                                                                                else 
                                                                                                                                                            if (colHeader.HeaderCap == "ExTaxonName" &&
                                                                                                                                                            colHeader.Header.Equals("TaxSystemCode", StringComparison.OrdinalIgnoreCase))
                                                                                                                                                            {
                                                                                                                                                                    // The value is trimmed and upper-cased, so " abc "
                                                                                                                                                                    // becomes "ABC". A blank cell gives an empty string.
                                                                                                                                                                    importOptions = values[i].Trim().Length == 0 ? string.Empty : values[i].Trim().ToUpperInvariant();
                                                                                                                                                            }
                                                                                                                                                            else
                                                                                                                                                                if (colHeader.HeaderCap == "ExTaxonName" &&
                                                                                                                                                                    colHeader.Header.Equals("TaxSystemCountRepeat", StringComparison.OrdinalIgnoreCase))
                                                                                                                                                                {
                                                                                                                                                                    // A blank cell means 1. Any other text is converted
                                                                                                                                                                    // to a number, and text that is not a number throws
                                                                                                                                                                    // into the catch below, so it becomes a row error
                                                                                                                                                                    // while headerIndex keeps its earlier value.
                                                                                                                                                                    headerIndex = values[i].Trim().Length == 0 ? 1 : Convert.ToInt32(values[i]);
                                                                                                                                                                }
                    // Column errors are recorded and the loop goes on, so one row can report
                    // several bad columns.
                    if (colError != null)
                        rowError += prefixError + colError + Environment.NewLine;
                }
                catch (Exception e)
                {
                    // An exception in one column, including a row with fewer values than headers,
                    // becomes an error line for that column. The remaining columns are still read.
                    rowError += prefixError + e.Message + Environment.NewLine;
                }
            }

            // koll v.s. task check
            if (collObjectRow == null)
            {
                // When a row has item, object parentage, object attribute or object web link data
                // but no collection object columns, an object is built from the CatalogueNo
                // mapping with the auto-generate value. That gives the dependent rows an object to
                // point at.
                if (pendingRows.Count > 0 || collObjectParentageRow != null || sourceRows.Count > 0 || collObjectWebLinkRow != null)
                {
                    // The lookup's return value is ignored, so FillRow receives whatever mapping
                    // it sets for CatalogueNo.
                    parseState.HeaderExists("CatalogueNo", out colHeader);
                    collObjectRow = FillRow(ds, collObjectRow, colHeader, Resources.AutoGen, out colError) as ExCollObjectTableRow;
                }
            }
            if (taxonRow == null)
            {
                // In the same way, a taxon row is created from the TaxonCode mapping when taxon
                // name, common name, parentage, theme or web link data exists without taxon
                // columns.
                if (taxonNameRow != null || commonNameRow != null || parentageRow != null || taxonThemeRow != null || taxonWebLinkRow != null)
                {
                    parseState.HeaderExists("TaxonCode", out colHeader);
                    taxonRow = FillRow(ds, taxonRow, colHeader, Resources.AutoGen, out colError) as ExTaxonTableRow;
                }
            }
            // Valid repeat counts are 1 to 99. A value such as 0 or 150 is reset to 1 and logged
            // as a row error, which makes the whole row fail.
            if (headerIndex < 1 || headerIndex > 99)
            {
                headerIndex = 1;
                rowError += prefixError + Resources.CountNotValid + Environment.NewLine;
            }
            return rowError;
        }

    }
}
