/*
 * Reads a delimited text file or an .xlsx workbook row by row and turns each data row into staging
 * rows of an ExJobDataSet for one import job. Parse loads the shared lookup code data when it is
 * empty, creates the job row and checks the header names against the field map, which may first be
 * renamed through a map file. For each data row it calls ParseRecord and then the Prep methods,
 * and copies the per-record row fields and dictionaries into the dataset. These members share
 * rowError, the error and info builders and the row counters. After the loop every staging row is
 * stamped with the job ID, and the job row gets a status and a summary message.
 */
using System;
using System.Data;
using System.Text;
using System.IO;
using System.Collections.Generic;

using ClosedXML.Excel;

using Caltevan.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Data.Import.Core
{
    public partial class FileParser : IDisposable
    {
        // Public event
        public event EventHandler<ParseEventArgs> ParseEvent;

        /// <summary>
        /// Returns rowNo from the last Parse call, which counts every data row read (starting at 1)
        /// until the loop ended, including rows that failed parsing or were skipped after an error.
        /// </summary>
        public int TotalRows()
        {
            return rowNo;
        }
        /// <summary>
        /// Returns parseErrRows: rows whose ParseRecord result was non-empty plus rows flagged by
        /// rowError. Because the loop breaks on the 41st parse-error row, the value is at most 41.
        /// </summary>
        public int ErrorRows()
        {
            return parseErrRows;
        }

        /// <summary>
        /// Random.Next(1000, 10000) yields 1000 to 9999, so jobID is a negative number from -9999
        /// to -1000. Parse writes it into the job row and, after the loop, into every staging row.
        /// </summary>
        public FileParser()
        {
            Random rnd = new Random();
            jobID = rnd.Next(1000, 10000) * -1;
        }

        public int? MaxImageRes
        {
            // An unset or null value reads as 3, so assigning null restores the default.
            get { return maxImageRes ?? 3; }
            set { maxImageRes = value; }
        }

        public int? ImageRank
        {
            // An unset or null value reads as 2, so assigning null restores the default.
            get { return imageRank ?? 2; }
            set { imageRank = value; }
        }
        // Tables for all incoming data
        readonly TaxGroupTable tblTaxGroup = new TaxGroupTable();
        readonly TaxonNameTable tblTaxonName = new TaxonNameTable();
        readonly TaxonTable tblTaxon = new TaxonTable();
        readonly TaxonCommonNameTable tblTaxonCommonName = new TaxonCommonNameTable();
        readonly TaxonParentageTable tblTaxonParentage = new TaxonParentageTable();
        readonly TaxonThemeTable tblTaxonTheme = new TaxonThemeTable();
        readonly TaxonDocTable tblTaxonDoc = new TaxonDocTable();
        readonly TaxonWebLinkTable tblTaxonWebLink = new TaxonWebLinkTable();
        readonly TaxonAttrTable tblTaxonAttr = new TaxonAttrTable();
        readonly LocalityTable tblLocality = new LocalityTable();
        readonly PlotTable tblPlot = new PlotTable();
        readonly CollLocationTable tblCollLocation = new CollLocationTable();
        readonly CollObjectTable tblCollObject = new CollObjectTable();
        readonly CollObjectParentageTable tblCollObjectParentage = new CollObjectParentageTable();
        readonly CollItemTable tblCollItem = new CollItemTable();
        readonly CollItemAttrTable tblCollItemAttr = new CollItemAttrTable();
        readonly DetHistoryTable tblDetHistory = new DetHistoryTable();
        readonly ImageTable tblImage = new ImageTable();
        readonly PermitTable tblPermit = new PermitTable();
        readonly PublicationTable tblPublication = new PublicationTable();
        readonly CollEventTable tblCollEvent = new CollEventTable();
        readonly CollEventEntryTable tblCollEventEntry = new CollEventEntryTable();
        readonly CollInspTable tblCollInsp = new CollInspTable();
        readonly CollObsTable tblCollObs = new CollObsTable();
        readonly CollObjectExtRelationTable tblCollObjectExtRelation = new CollObjectExtRelationTable();
        readonly CollObjectWebLinkTable tblCollObjectWebLink = new CollObjectWebLinkTable();
        readonly CollObjectDocTable tblCollObjectDoc = new CollObjectDocTable();
        readonly CollObjectAttrTable tblCollObjectAttr = new CollObjectAttrTable();
        readonly ExtContactTable tblExtContact = new ExtContactTable();
        readonly IndividualTable tblIndividual = new IndividualTable();
        readonly TeamTable tblTeam = new TeamTable();
        readonly StockItemTable tblStockItem = new StockItemTable();
        readonly StockLocalityTable tblStockLocality = new StockLocalityTable();

        // Code lookup
        readonly CodeDataSet dsCode = StaticDataSet.LookupData.GetDataSet("CodeDataSet") as CodeDataSet;
        /// <summary>
        /// Shared lookup data sets. Parse fills each one only when its checked table is empty, so
        /// later parses reuse what was loaded.
        /// </summary>
        readonly StoreCodeDataSet dsStoreCode = StaticDataSet.LookupData.GetDataSet("StoreCodeDataSet") as StoreCodeDataSet;

        // Rows prepared for the current record
        ExCollObjectTableRow rwExObj;
        /// <summary>
        /// Parse reads these after the Prep calls. A null field means no row for that table in the
        /// current record. Object and object-parentage rows are copied once per specimen into the
        /// dataset. The rest are added as the row objects themselves, once per record.
        /// </summary>
        ExCollObjectParentageTableRow rwExObjParentage;
        ExLocalityTableRow rwExLoc;
        ExPlotTableRow rwExPlot;
        ExCollLocationTableRow rwExCollLoc;
        ExTaxonNameTableRow rwExTaxonName;
        ExTaxonTableRow rwExTaxon;
        ExTaxonCommonNameTableRow rwExTaxonCommonName;
        ExTaxonParentageTableRow rwExTaxonParentage;
        ExTaxonThemeTableRow rwExTaxonTheme;
        ExTaxonDocTableRow rwExTaxonDoc;
        ExTaxonWebLinkTableRow rwExTaxonWebLink;
        ExTaxGroupTableRow rwExTaxGroup;
        ExImageTableRow rwExImage;
        ExPermitTableRow rwExPermit;
        ExCollObjectPermitTableRow rwExObjPermit;
        ExPublicationTableRow rwExPubl;
        ExTaxonPublTableRow rwExTaxonPubl;
        ExCollObjectPublTableRow rwExObjPubl;
        ExCollObjectExtRelationTableRow rwExObjExtRelation;
        ExDetHistoryTableRow rwExDetHistory;
        ExCollEventTableRow rwExCollEvent;
        ExCollEventEntryTableRow rwExCollEventEntry;
        ExCollInspTableRow rwExCollInsp;
        ExCollObsTableRow rwExCollObs;
        ExCollObjectWebLinkTableRow rwExCollObjectWebLink;
        ExCollObjectDocTableRow rwExObjDoc;
        ExExtContactTableRow rwExExtContact;
        ExIndividualTableRow rwExIndividual;
        ExTeamTableRow rwExTeam;
        ExStockItemTableRow rwExStockItem;
        ExStockLocalityTableRow rwExStockLocality;

        /// <summary>
        /// Per-record item and attribute rows keyed by an int. Parse copies only entries whose ID
        /// is zero or negative, and shifts those IDs by 100 for each extra specimen copy.
        /// </summary>
        readonly Dictionary<int, DataRow> rwExItems = new Dictionary<int, DataRow>();
        readonly Dictionary<int, DataRow> rwExObjAttr = new Dictionary<int, DataRow>();
        readonly Dictionary<int, DataRow> rwExItemAttr = new Dictionary<int, DataRow>();
        readonly Dictionary<int, DataRow> rwExTaxonAttr = new Dictionary<int, DataRow>();

        // Field map between csv header & table column
        readonly FieldMap fm = new FieldMap();

        // Control struct
        string rowAction = string.Empty;

        // Variables
        int jobID = -1;
        /// <summary>
        /// These are static, so every FileParser instance shares them. Each Parse call sets them
        /// again from the current user's collection settings.
        /// </summary>
        static bool useAlphaItemNo;
        static bool useAccYear;

        /// <summary>
        /// Rebuilt at the start of each Parse and summed into the job's status message at the end.
        /// Of the three, only parseError changes the job status.
        /// </summary>
        StringBuilder parseError;
        StringBuilder parseInfo;
        StringBuilder readError;

        int rowNo;
        int parseErrRows;
        /// <summary>
        /// Cleared before the Prep calls for each output row. When set, the row still goes to the
        /// dataset but counts as an error row.
        /// </summary>
        bool rowError;
        int? maxImageRes;
        int? imageRank;

        /// <summary>
        /// Read once when the parser is constructed.
        /// </summary>
        DataProviderType dpType = DbConfig.DbSettings.ConnType;

        #region Parse
        /// <summary>
        /// Clears and refills the dataset passed in and returns that same instance. Failures do not
        /// throw: a caught exception, parse errors or read errors are reported through the job
        /// row's status and status text instead.
        /// </summary>
        public ExJobDataSet Parse(string filename, ExJobDataSet ds, bool isTask)
        {
            // The lookup tables come from shared static data, so they are filled from the database
            // only on the first parse that finds them empty.
            if (dsCode.InstitutionTable.Count == 0)
            {
                CodeDataSetRules codeRules = new CodeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
                codeRules.FillData(dsCode);
            }
            if (dsStoreCode.StoreConfigTable.Count == 0)
            {
                StoreCodeDataSetRules storeCodeRules = new StoreCodeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
                storeCodeRules.FillData(dsStoreCode);
            }

            // Get file extension
            string ext = Path.GetExtension(filename);

            // Get source type
            ExJobSourceType sourceType = string.Compare(ext, ".xlsx", StringComparison.OrdinalIgnoreCase) == 0 ?
                ExJobSourceType.XlsxFile : ExJobSourceType.TextFile;

            // Are alpha-type item numbers allowed?
            int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            // The collection comes from the current user's credentials. Its settings decide
            // useAccYear and useAlphaItemNo for this whole parse.
            CollectionTableRow collData = CollectionTableRules.GetCollData(dsCode.CollectionTable, collID);
            useAccYear = CollectionTableRules.UseAccYear(collData);
            useAlphaItemNo = CollectionTableRules.UseAlphaItemNo(collData);

            // Clear ds
            ds.Clear();

            // New row in exJob
            ExJobTableRow rwExJob = ds.ExJobTable.NewRow();
            // Only the job row gets jobID here. Every other table is stamped after the loop,
            // because rows are created during parsing.
            rwExJob.ValJobID = jobID;
            rwExJob.ValExJobKind = ExJobKindType.Import;
            rwExJob.ValSourceType = sourceType;
            rwExJob.ValSourceName = Path.GetFileName(filename);
            ds.ExJobTable.AddRow(rwExJob);

            // Parsing support variables
            parseError = new StringBuilder();
            parseInfo = new StringBuilder();
            readError = new StringBuilder();
            string totalErr = string.Empty;
            string unmatched = string.Empty;
            // fieldCount stays 0 if an exception happens before it is read, which also adds the
            // "No fields could be recognized" message.
            int fieldCount = 0;
            // Counts rows that reached the output step, used only to pace progress events.
            int nLuck = 0;
            // Number of specimen copies for the current record. ParseRecord overwrites it through
            // its out parameter on every row.
            int acc = 1;
            string alias = null;
            rowNo = 0;
            parseErrRows = 0;

            // Get csv reader to blend nto with excel
            IImportFile csv;
            // Only a case-insensitive ".xlsx" extension selects the workbook reader. Any other
            // extension, including none, is read as text.
            if (sourceType == ExJobSourceType.XlsxFile)
            {
                csv = new XlsXImportFile();
            }
            else
            {
                csv = new CsvImportFile();
            }

            // The file is opened before the try block, so the finally that disposes the reader
            // covers only reading and parsing.
            csv.Open(filename);

            try
            {
                string[] hdrs = csv.GetHeaders();  // hdrs[0] could be "sep=;"

                // Is there a mapfile
                alias = csv.GetHeaderMapFile();

                // Replace field names if use given field map file
                if (alias != null)
                    hdrs = ColumnHeader.ChangeHeaders(alias, filename, hdrs);

                // Parse headers (fields)
                unmatched = ParseHeader(hdrs);

                // Count fields
                fieldCount = csv.FieldCount();

                // Parse csv content
                string[] csvValues = null;
                // GetNextRow returns null at the end of the data, which ends the loop normally.
                while ((csvValues = csv.GetNextRow()) != null)
                {
                    // Incremented before ParseRecord, so the first data row is row 1 in messages
                    // and in the Prep calls.
                    rowNo++;

                    // Parse incoming row
                    string rslt = ParseRecord(rowNo, hdrs, csvValues, ds, out acc);

                    // Handle parsing error
                    if (rslt.Length > 0)
                    {
                        // The explanatory heading goes into parseError only once, before the first
                        // error text.
                        if (parseErrRows == 0)
                        {
                            parseError.Append("Invalid data formats - Errors must " +
                                "be corrected in the data source and all data re-imported:" + Environment.NewLine);
                        }

                        parseError.Append(rslt);
                        parseErrRows++;
                        // On the 41st failing row, parseErrRows becomes 41, the stop notice is
                        // appended and reading ends. Only the first 41 error texts are kept.
                        if (parseErrRows > 40)
                        {
                            parseError.Append("Stopping after 40 rows...");
                            break;
                        }
                        // A row that fails parsing produces no staging rows.
                        continue;
                    }

                    // If parse errors stop here
                    if (parseErrRows > 0)
                    {
                        // Once any row has failed, either in ParseRecord or through rowError,
                        // later valid rows are still read and counted in rowNo. They produce no
                        // staging rows.
                        if (parseErrRows <= 40)
                        {
                            continue;
                        }
                        parseError.Append("Stopping after 40 rows...");
                        break;
                    }

                    // Reset internal error flag
                    rowError = false;

                    // Generate rows to copy to DB
                    PrepTaxGroup(rowNo);
                    PrepTaxonName(rowNo);
                    PrepTaxon(rowNo);
                    PrepTaxonCommonName(rowNo);
                    PrepTaxonParentage(rowNo);
                    PrepTaxonTheme(rowNo);
                    PrepTaxonDoc(rowNo);
                    PrepTaxonWebLink(rowNo);
                    PrepLocality(rowNo);
                    PrepPlot(rowNo);
                    PrepCollLocation(rowNo);
                    PrepCollObject(rowNo);
                    PrepCollItem(rowNo);
                    PrepCollItemAttr(rowNo);
                    PrepDetHistory(rowNo);
                    PrepImage(rowNo);
                    PrepCollObjectParentage(rowNo);
                    PrepCollObjectAttr(rowNo);
                    PrepTaxonAttr(rowNo);
                    PrepPermit(rowNo);
                    PrepCollObjectPermit(rowNo);
                    PrepPublication(rowNo);
                    PrepTaxonPubl(rowNo);
                    PrepCollObjectPubl(rowNo);
                    PrepCollObjectDoc(rowNo);
                    PrepCollObjectExtRelation(rowNo);
                    PrepCollObjectWebLink(rowNo);
                    PrepCollEvent(rowNo);
                    PrepCollEventEntry(rowNo);
                    PrepCollInsp(rowNo);
                    PrepCollObs(rowNo);
                    PrepExtContact(rowNo);
                    PrepIndividual(rowNo);
                    PrepTeam(rowNo);
                    PrepStockLocality(rowNo);
                    PrepStockItem(rowNo);

                    // A row flagged during the Prep calls is still written below. It makes every
                    // later row skip output through the check above.
                    if (rowError)
                    {
                        parseErrRows++;
                    }

                    // hasPopNo is tested only until it becomes true, because after the first copy
                    // sets ValPopSpecNo the test would fail. Example with acc = 3, ObjectID -5,
                    // ItemID -1, PopNo set and PopSpecNo empty: copies get ObjectID -5, -6, -7,
                    // ItemID -1, -101, -201 and PopSpecNo 1, 2, 3.
                    bool hasPopNo = false;
                    for (int i = 0; i < acc; ++i)
                    {
                        // The first copy keeps the prepared IDs. Each later copy shifts the
                        // already-shifted values in place by one more step.
                        int inc = i == 0 ? 0 : 1;

                        if (rwExObj != null)
                        {
                            // itemIDs are negative. Change sign and dec by 1 and then if that source has more 
                            // than one object loop back to negative itemID and copy the row (inc i by one). 
                            // That will create copies of records for more than 1 object successively. When 
                            // Objects are transferred add a new ID.
                            rwExObj.ValObjectID = Convert.ToInt32(rwExObj.ValObjectID) - inc;
                            if (!hasPopNo)
                            {
                                hasPopNo = Field.HasValue(rwExObj.ValPopNo) && !Field.HasValue(rwExObj.ValPopSpecNo);
                            }
                            // With a single copy, PopSpecNo is left as prepared, even when a PopNo
                            // is present.
                            if (acc > 1) // specimens
                            {
                                if (hasPopNo)
                                {
                                    rwExObj.ValPopSpecNo = i + 1;
                                }
                            }

                            ExCollObjectTableRow rwExObjCopy = ds.ExCollObjectTable.NewRow();
                            // ItemArray yields a new array of the current values, so the dataset
                            // row keeps this copy's IDs while rwExObj is changed again on the next
                            // iteration.
                            rwExObjCopy.ItemArray = rwExObj.ItemArray;
                            ds.ExCollObjectTable.AddRow(rwExObjCopy);
                        }

                        if (rwExObjParentage != null)
                        {
                            if (rwExObj != null)
                            {
                                // Each parentage copy points at the object ID of the copy made in
                                // the same iteration.
                                rwExObjParentage.ValObjectID = rwExObj.ValObjectID;
                            }

                            ExCollObjectParentageTableRow rwExObjParentageCopy = ds.ExCollObjectParentageTable.NewRow();
                            rwExObjParentageCopy.ItemArray = rwExObjParentage.ItemArray;
                            ds.ExCollObjectParentageTable.AddRow(rwExObjParentageCopy);
                        }

                        foreach (int k in rwExItems.Keys)
                        {
                            ExCollItemTableRow rwExItemsOrig = rwExItems[k] as ExCollItemTableRow;
                            // Entries with a positive ItemID are neither relinked nor copied.
                            if (Convert.ToInt32(rwExItemsOrig.ValItemID) <= 0)
                            {
                                if (rwExObj != null)
                                {
                                    // Items are linked to the object copy of this iteration before
                                    // their own ID is shifted.
                                    rwExItemsOrig.ValObjectID = rwExObj.ValObjectID;
                                }

                                // Resolve pos item id and decrement
                                rwExItemsOrig.ValItemID = Convert.ToInt32(rwExItemsOrig.ValItemID) - (100 * inc);

                                ExCollItemTableRow rwExItemsCopy = ds.ExCollItemTable.NewRow();
                                rwExItemsCopy.ItemArray = rwExItemsOrig.ItemArray;
                                ds.ExCollItemTable.AddRow(rwExItemsCopy);
                            }
                        }

                        foreach (int k in rwExObjAttr.Keys)
                        {
                            ExCollObjectAttrTableRow rwExObjAttrOrig = rwExObjAttr[k] as ExCollObjectAttrTableRow;
                            if (Convert.ToInt32(rwExObjAttrOrig.ValAttrID) <= 0)
                            {
                                if (rwExObj != null)
                                {
                                    rwExObjAttrOrig.ValObjectID = rwExObj.ValObjectID;
                                }

                                // Resolve pos attr id and decrement
                                rwExObjAttrOrig.ValAttrID = Convert.ToInt32(rwExObjAttrOrig.ValAttrID) - (100 * inc);

                                // Copy row
                                ExCollObjectAttrTableRow rwExObjAttrCopy = ds.ExCollObjectAttrTable.NewRow();
                                rwExObjAttrCopy.ItemArray = rwExObjAttrOrig.ItemArray;

                                ds.ExCollObjectAttrTable.AddRow(rwExObjAttrCopy);
                            }
                        }

                        // Item attributes only have their AttrID shifted here. No object or item
                        // ID is reassigned to them in this loop.
                        foreach (int k in rwExItemAttr.Keys)
                        {
                            ExCollItemAttrTableRow rwExItemAttrOrig = rwExItemAttr[k] as ExCollItemAttrTableRow;
                            if (Convert.ToInt32(rwExItemAttrOrig.ValAttrID) <= 0)
                            {
                                // Resolve pos attr id and decrement
                                rwExItemAttrOrig.ValAttrID = Convert.ToInt32(rwExItemAttrOrig.ValAttrID) - (100 * inc);

                                // Copy row
                                ExCollItemAttrTableRow rwExItemAttrCopy = ds.ExCollItemAttrTable.NewRow();
                                rwExItemAttrCopy.ItemArray = rwExItemAttrOrig.ItemArray;

                                ds.ExCollItemAttrTable.AddRow(rwExItemAttrCopy);
                            }
                        }
                    }

                    // Taxon attributes are outside the specimen loop, so they are copied once per
                    // record whatever acc is, and linked to the taxon ID of the record's taxon
                    // name row when there is one.
                    foreach (int id in rwExTaxonAttr.Keys)
                    {
                        ExTaxonAttrTableRow rwExTaxonAttrOrig = rwExTaxonAttr[id] as ExTaxonAttrTableRow;
                        if (Convert.ToInt32(rwExTaxonAttrOrig.ValAttrID) <= 0)
                        {
                            if (rwExTaxonName != null)
                            {
                                rwExTaxonAttrOrig.ValTaxonID = rwExTaxonName.ValTaxonID;
                            }
                            // Copy row
                            ExTaxonAttrTableRow rwExTaxonAttrCopy = ds.ExTaxonAttrTable.NewRow();
                            rwExTaxonAttrCopy.ItemArray = rwExTaxonAttrOrig.ItemArray;

                            ds.ExTaxonAttrTable.AddRow(rwExTaxonAttrCopy);
                        }
                    }

                    // The remaining row types are added once per record, as the row objects held
                    // in the fields rather than as copies.
                    if (rwExLoc != null)
                    {
                        ds.ExLocalityTable.AddRow(rwExLoc);
                    }

                    if (rwExPlot != null)
                    {
                        ds.ExPlotTable.AddRow(rwExPlot);
                    }

                    if (rwExCollLoc != null)
                    {
                        ds.ExCollLocationTable.AddRow(rwExCollLoc);
                    }

                    if (rwExTaxonName != null)
                    {
                        ds.ExTaxonNameTable.AddRow(rwExTaxonName);
                    }

                    if (rwExTaxon != null)
                    {
                        ds.ExTaxonTable.AddRow(rwExTaxon);
                    }
                    if (rwExTaxonCommonName != null)
                    {
                        ds.ExTaxonCommonNameTable.AddRow(rwExTaxonCommonName);
                    }

                    if (rwExTaxonParentage != null)
                    {
                        ds.ExTaxonParentageTable.AddRow(rwExTaxonParentage);
                    }
                    if (rwExTaxonTheme != null)
                    {
                        ds.ExTaxonThemeTable.AddRow(rwExTaxonTheme);
                    }
                    if (rwExTaxonDoc != null)
                    {
                        ds.ExTaxonDocTable.AddRow(rwExTaxonDoc);
                    }
                    if (rwExTaxonWebLink != null)
                    {
                        ds.ExTaxonWebLinkTable.AddRow(rwExTaxonWebLink);
                    }
                    if (rwExTaxGroup != null)
                    {
                        ds.ExTaxGroupTable.AddRow(rwExTaxGroup);
                    }

                    if (rwExImage != null)
                    {
                        ds.ExImageTable.AddRow(rwExImage);
                    }

                    if (rwExPermit != null)
                    {
                        ds.ExPermitTable.AddRow(rwExPermit);
                    }
                    if (rwExObjPermit != null)
                    {
                        ds.ExCollObjectPermitTable.AddRow(rwExObjPermit);
                    }

                    if (rwExPubl != null)
                    {
                        ds.ExPublicationTable.AddRow(rwExPubl);
                    }
                    if (rwExTaxonPubl != null)
                    {
                        ds.ExTaxonPublTable.AddRow(rwExTaxonPubl);
                    }
                    if (rwExObjPubl != null)
                    {
                        ds.ExCollObjectPublTable.AddRow(rwExObjPubl);
                    }
                    if (rwExObjDoc != null)
                    {
                        ds.ExCollObjectDocTable.AddRow(rwExObjDoc);
                    }
                    if (rwExObjExtRelation != null)
                    {
                        ds.ExCollObjectExtRelationTable.AddRow(rwExObjExtRelation);
                    }
                    if (rwExCollObjectWebLink != null)
                    {
                        ds.ExCollObjectWebLinkTable.AddRow(rwExCollObjectWebLink);
                    }
                    if (rwExCollEvent != null)
                    {
                        ds.ExCollEventTable.AddRow(rwExCollEvent);
                    }
                    if (rwExCollEventEntry != null)
                    {
                        ds.ExCollEventEntryTable.AddRow(rwExCollEventEntry);
                    }
                    if (rwExCollInsp != null)
                    {
                        ds.ExCollInspTable.AddRow(rwExCollInsp);
                    }
                    if (rwExCollObs != null)
                    {
                        ds.ExCollObsTable.AddRow(rwExCollObs);
                    }
                    if (rwExDetHistory != null)
                    {
                        ds.ExDetHistoryTable.AddRow(rwExDetHistory);
                    }
                    if (rwExExtContact != null)
                    {
                        ds.ExExtContactTable.AddRow(rwExExtContact);
                    }
                    if (rwExIndividual != null)
                    {
                        ds.ExIndividualTable.AddRow(rwExIndividual);
                    }
                    if (rwExTeam != null)
                    {
                        ds.ExTeamTable.AddRow(rwExTeam);
                    }

                    if (rwExStockItem != null)
                    {
                        ds.ExStockItemTable.AddRow(rwExStockItem);
                    }
                    if (rwExStockLocality != null)
                    {
                        ds.ExStockLocalityTable.AddRow(rwExStockLocality);
                    }

                    // Report progress to screen
                    nLuck++;
                    // A progress event fires every 10 rows that reach output. nLuck resets after
                    // 100, so the second argument cycles 10, 20, ..., 100. Rows skipped after an
                    // error never advance it.
                    if (nLuck % 10 == 0)
                    {
                        OnParse(rowNo, nLuck);
                        if (nLuck >= 100)
                        {
                            nLuck = 0;
                        }
                    }
                }  // End row loop

                // Reader-level errors are collected after a completed loop and reported as
                // ignored. They do not set the job status to Error.
                string[] fileErrors = csv.GetErrors();
                if (fileErrors != null)
                {
                    foreach (string fileErr in fileErrors)
                    {
                        if (fileErr != null)
                            this.readError.Append(fileErr + Environment.NewLine);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exception
                totalErr = "Row " + rowNo + " : " + ex.Message;
            }
            finally
            {
                // Always close
                csv.Dispose();
                // The finally disposes the reader whether the loop ended, broke off or threw. Rows
                // added before an exception stay in the dataset.
                csv = null;
            }

            // Update all rows with correct jobID
            foreach (DataTable dt in ds.Tables)
            {
                // Every table other than the job table is indexed by a "JobID" column name, so
                // each of them needs that column or the DataRow indexer throws ArgumentException.
                if (dt != ds.ExJobTable)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        dr["JobID"] = jobID;
                    }
                }
            }

            // Mount status message
            string statusMsg = string.Empty;

            // Update ExJobTable row
            rwExJob.ValExJobStatus = ExJobStatusType.Ready;

            // Sections are appended in a fixed order, separated by a blank line. Example: only
            // unmatched headers "Foo | Bar | " give status Ready with text "Check messages", a
            // blank line, "Unmatched fields:", then "Foo | Bar | ".
            if (alias != null)
            {
                if (statusMsg.Length > 0)
                    statusMsg += Environment.NewLine;
                statusMsg += "Using field rename file: " + alias + Environment.NewLine;
            }

            if (fieldCount <= 0)
            {
                if (statusMsg.Length > 0)
                    statusMsg += Environment.NewLine;
                statusMsg += "No fields could be recognized" + Environment.NewLine;
            }

            if (unmatched.Length > 0)
            {
                if (statusMsg.Length > 0)
                    statusMsg += Environment.NewLine;
                statusMsg += "Unmatched fields: " + Environment.NewLine + unmatched + Environment.NewLine;
            }

            // An exception caught during reading marks the whole job as Error, even if some rows
            // were parsed.
            if (totalErr.Length > 0)
            {
                if (statusMsg.Length > 0)
                    statusMsg += Environment.NewLine;
                statusMsg += "General error: " + Environment.NewLine + totalErr + Environment.NewLine;
                rwExJob.ValExJobStatus = ExJobStatusType.Error;
            }

            if (readError.Length > 0)
            {
                if (statusMsg.Length > 0)
                    statusMsg += Environment.NewLine;
                statusMsg += "Read errors ignored: " + Environment.NewLine + readError.ToString() + Environment.NewLine;
            }

            // Parse errors also mark the job as Error. Unmatched fields, read errors and info
            // messages leave it Ready.
            if (parseError.Length > 0)
            {
                if (statusMsg.Length > 0)
                    statusMsg += Environment.NewLine;
                statusMsg += "Parse errors: " + Environment.NewLine + parseError.ToString() + Environment.NewLine;
                rwExJob.ValExJobStatus = ExJobStatusType.Error;
            }

            if (parseInfo.Length > 0)
            {
                if (statusMsg.Length > 0)
                    statusMsg += Environment.NewLine;
                statusMsg += "Info: " + Environment.NewLine + parseInfo.ToString() + Environment.NewLine;
            }

            // The heading is added only when there is something to report. Otherwise the status
            // text is empty.
            if (statusMsg.Length > 0)
            {
                statusMsg = "Check messages" + Environment.NewLine + Environment.NewLine + statusMsg;
            }

            rwExJob.ValStatusInfo = statusMsg;

            return ds;
        }
        #endregion
        /**************************************************************************
         *  Support
         */

        #region ParseHeader
        private string ParseHeader(string[] headers)
        {
            // Returns each header that the field map does not know, followed by " | ", in header
            // order, or an empty string when every header matches. Duplicate unknown headers
            // appear once per occurrence. Example: headers ["Genus", "Xyz", "Xyz"] with Xyz
            // unknown give "Xyz | Xyz | ".
            FieldInfo f;
            string sRes = string.Empty;
            for (int i = 0; i < headers.Length; i++)
            {
                // Only the match result is used here. The FieldInfo returned through f is
                // discarded.
                bool bRes = fm.GetValue(headers[i], out f);
                if (!bRes)
                {
                    sRes += headers[i] + " | ";
                }
            }
            return sRes;
        }
        #endregion

    }
}
