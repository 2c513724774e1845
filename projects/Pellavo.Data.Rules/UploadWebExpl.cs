/*
 * Uploads one collection's data to a remote web service on a BackgroundWorker thread. The worker
 * reads the collection's settings and sends a dataset of summary views in a single call. It then
 * sends localities, events, event entries, taxa, themes, taxon groups and items in ID-keyed pages,
 * and after that taxon documents and images one by one. Progress goes out through ReportProgress,
 * with negative percentages as signal codes. RunTask starts the run and StopTask asks for
 * cancellation. When a run completes with a result, the completion handler stores the export time
 * as the collection's last-modified date, and the next run uses that date to choose which
 * documents to resend.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net;


using Caltevan.Common;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Access;
using Pellavo.Data.Common;
using Pellavo.Data.Rules.WebExpl;

using QueryBuilder.Common;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Implements the system-task contract around one owned BackgroundWorker; Init should be called
    /// before RunTask, otherwise the client version sent to the server stays an empty string.
    /// </summary>
    public class UploadWebExpl :
        SystemTaskBase, ISystemTask, IDisposable
    {
        /// <summary>
        /// These negative values are passed to ReportProgress in place of a percentage, so the
        /// handler can tell a notice from real progress: -1 goes with a message text, -101 with an
        /// empty string before messages are cleared, and -102 before a new process is shown.
        /// </summary>
        private const int ProgressMessage = -1;
        private const int ProgressClear = -101;
        private const int ProgressNewProcess = -102;

        /// <summary>
        /// Created with the task and released in Dispose, which also sets it to null;
        /// GetWorkerThread hands it to outside code, which is how the progress reports raised here
        /// reach a listener.
        /// </summary>
        private BackgroundWorker _worker = new BackgroundWorker();

        public UploadWebExpl(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
        {
            //Setup BackgroundWorker
            _worker.WorkerReportsProgress = true;
            // Both flags are required by the calls made later: ReportProgress throws
            // InvalidOperationException unless WorkerReportsProgress is true, and CancelAsync
            // throws unless WorkerSupportsCancellation is true.
            _worker.WorkerSupportsCancellation = true;
            // DoWork runs on a thread-pool thread, so everything in the upload method runs off the
            // caller's thread; RunWorkerCompleted receives its result, its cancellation flag or
            // its exception.
            _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
        }

        /// <summary>
        /// Written only by Init and sent to the server in the summary view as ValClientVersion.
        /// </summary>
        private string _productVersion = string.Empty;

        /// <summary>
        /// Stores the version text as given, with no check, so a null value is kept as null.
        /// </summary>
        public void Init(string productVersion)
        {
            _productVersion = productVersion;
        }

        /// <summary>
        /// A call made while a run is in progress is ignored without any notice, because
        /// RunWorkerAsync would throw on a busy worker; a null conditions object is allowed, since
        /// DoWork then uses an empty set.
        /// </summary>
        public void RunTask(QbConditions conditions)
        {
            //Check if the worker thread is currently executing
            if (_worker.IsBusy)
            {
                return;
            }

            //Run the BackgroundWorker asynchronously
            // First parameter is argument, second parameter RunWorkerCompletedEventArgs.Result
            _worker.RunWorkerAsync(conditions);
        }

        /// <summary>
        /// Only sets CancellationPending. DoWork checks that flag after counting the rows and then
        /// every packageSizeImages documents or images, so a request made during the paged data
        /// uploads takes effect only once the file steps begin.
        /// </summary>
        public void StopTask()
        {
            if (_worker.IsBusy)
            {
                _worker.CancelAsync();
            }
        }

        /// <summary>
        /// Runs the full upload in a fixed order: settings checks, the load-date row, the summary
        /// dataset, the paged tables, EndLoadData, then documents, images, EndLoadImages and QR
        /// codes. Any exception leaves the method and becomes e.Error, which makes the completion
        /// handler skip storing the date.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            CodeDataSet codeDataSet;

            WebExplDataSet upldataSet;
            WebExplDataSet localDataSet;
            WebExplDataSet collGroupDataSet;

            // progress and total drive every percentage report; total starts as a row count and
            // grows as the pages of tables it did not include are found.
            int progress = 0;
            int total = 0;
            // Reused for two things: the row count of the current page, and once the running sum
            // of the summary tables' rows.
            int progressItems = 0;
            // Counts documents or images since the last progress report, and is reset to zero at
            // each report.
            int packageCount = 0;

            // Each packageSize value caps the rows one seek returns for its table. A page that
            // comes back exactly full is treated as possibly followed by more rows, which changes
            // the last argument sent with LoadDataNamed.
            int packageSizeItems = 500;
            // Used only as the interval for progress reports, cancellation checks and memory
            // release in the document and image steps, not as a row cap.
            int packageSizeImages = 10;
            int packageSizeLocality = 10;
            int packageSizeEvents = 10;

            int packageSizeTaxons = 500;
            int packageSizeThemes = 100;

            // Passed to every ResizeImage call in this method.
            float imageScaleFactor = 2F;
            // Compared with each image's ValImageSizePix; an image above this value is resized
            // even when it is already in the target type.
            int imageMaxSize = 2000000;

            Pellavo.Data.Rules.WebExpl.WebExplWS service;

            string msgFormat;

            CodeDataSetRules codeDataSetRules;
            DataSetAccess dataSetAccess;

            TaxonDocTableRow taxonDocRow;
            ImageTableRow imageRow;

            object modDate;
            DateTime lastExport;

            UserCredDataSet userCredDataSet;
            Int32 collID;
            CollectionTableRow collectionRow;
            CollExplTableRow collTableRow;

            EventDataSet eventDataSetLoad;

            string sMsg;
            
            string docTypes;

            QbCondition condition;

            // Both lookup datasets come from the shared LookupDataSet and are cast without a
            // check, so a different stored type would throw InvalidCastException here.
            userCredDataSet = (UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);

            // Holds the allowed document types as one string. Membership is tested with a
            // case-insensitive Contains, so a type is accepted if it appears anywhere inside this
            // text.
            docTypes = Resources.WBEXPL_DOCTYPES;

            
            // The collection, project, rank and group lookup tables used throughout the run are
            // read from this cached dataset, not reloaded from the database.
            codeDataSet = (CodeDataSet)LookupDataSet.GetDataSet(CodeDataSet.BaseDataSetName);

            //Read parameters
            collID = UserCredDataSetRules.CollID(userCredDataSet);

            //Publish contact info?
            bool publishContactInfo = CollectionTableRules.PublishPersonInfo(codeDataSet.CollectionTable, collID);

            //Clear process messages
            _worker.ReportProgress(ProgressClear, string.Empty);

            //Set initial progression
            _worker.ReportProgress(0, string.Empty);

            //Reset variables
            taxonDocRow = null;
            // The media rows are set to null before the try block and are only created in the file
            // steps.
            imageRow = null;
            collTableRow = null;
            modDate = null;
            eventDataSetLoad = null;

            // A null argument, or an argument of any other type, gives an empty set, so both flags
            // stay false and a normal incremental upload runs.
            QbConditions conditions = e.Argument as QbConditions;

            if (conditions == null)
                conditions = new QbConditions();

            // The only two options read from the conditions: a full reload resends all taxon
            // documents, and no-upload only rebuilds the QR codes.
            bool conditionFullReload = false;
            bool conditionNoUpload = false;

            // Conditions whose UseConditionData is false are ignored. When a field appears more
            // than once, the last matching condition wins, and Convert.ToBoolean throws
            // FormatException on a value that is not a boolean text.
            foreach (QbCondition item in conditions)
            {
                condition = item;

                if (condition.UseConditionData())
                {
                    if (condition.FieldName == Resources.WBEXPL_FULLRELOAD)
                        conditionFullReload = Convert.ToBoolean(condition.Value);
                    else if (condition.FieldName == Resources.WBEXPL_NOUPLOAD)
                        conditionNoUpload = Convert.ToBoolean(condition.Value);
                }
            }

            //Use Tls12 security protocol, if Windows is up-to-date
            ServicePointManager.SecurityProtocol =
                SecurityProtocolType.Tls |
                SecurityProtocolType.Tls12;

            // The SecurityProtocol assignment just above changes ServicePointManager for the whole
            // process, not only this proxy; the proxy's Url, Proxy and Timeout are set only after
            // the settings checks pass.
            service = new Pellavo.Data.Rules.WebExpl.WebExplWS();

            codeDataSetRules = new CodeDataSetRules(DbSettings, LookupDataSet);

            // eventDataSetLoad is used only to look up event and entry names when an event-entry
            // image fails to convert.
            eventDataSetLoad = new EventDataSet();

            // upldataSet carries the summary tables sent in one request; localDataSet is cleared
            // and reused for each paged table; collGroupDataSet collects the taxon groups the
            // taxon pages refer to.
            upldataSet = new WebExplDataSet();
            localDataSet = new WebExplDataSet();
            collGroupDataSet = new WebExplDataSet();

            // Fetches document and image content column by column in the file steps, so the large
            // binary fields are read one row at a time.
            dataSetAccess = new DataSetAccess(DbSettings, false);

            try
            {
                //Read collection settings
                collectionRow = codeDataSet.CollectionTable.FindByCollID(collID);
                // Both the general collection row and the web-explorer settings row must exist,
                // and the settings row must carry a service URL; otherwise the run stops with
                // SYSTASK_NOCONFIG before anything is sent.
                collTableRow = codeDataSet.CollExplTable.FindByCollID(collID);

                if (collectionRow == null || collTableRow == null || !Field.HasValue(collTableRow.ValWSUrl))
                        throw new SystemTaskException(Resources.SYSTASK_NOCONFIG);

                // The stored service password must pass Password.IsValid before any network call
                // is made.
                if (!Password.IsValid(Field.ToString(collTableRow.ValWSPassword)))
                    throw new SystemTaskException(Resources.SYSTASK_INVPWD);

                // In no-upload mode the QR codes are rebuilt and the method returns. The finally
                // block still disposes the datasets and the service, and e.Result stays null, so
                // the completion handler stores no date.
                if (conditionNoUpload)
                {
                    //Create the qr-codes and return without doing anything else
                    QrCode(DbSettings, Field.ToString(collTableRow.ValWSUrl));
                    return;
                }

                //Perform a full reload?
                if (conditionFullReload)
                {
                    // Clearing the date on the cached settings row makes the document step use
                    // DateTime.MinValue, so every taxon document is resent. The row keeps this
                    // cleared value until the completion handler writes the new date.
                    collTableRow.ValLastModDate = DBNull.Value;
                }

                service.Url = Field.ToString(collTableRow.ValWSUrl); //Read from config/db
                // Uses the system's configured proxy with the current Windows credentials; when no
                // proxy is returned, the service connects directly.
                service.Proxy = WebRequest.GetSystemWebProxy();

                if (service.Proxy != null)
                {
                    service.Proxy.Credentials = CredentialCache.DefaultCredentials;
                }

                //Time in milliseconds
                service.Timeout = 1200000; //20 minutes

                // Receives the date text read back from the load table; it replaces the
                // last-modified value in the summary view.
                object forceUpdate;

                //Read dates for the update
                lastExport = DateTime.Now;

                // The fill and delete leave the load table empty, and one row is then added with
                // the collection ID and lastExport as text. lastExport is taken just before this
                // and is also returned as e.Result, so the stored date marks the start of this
                // export.
                DataSetRules.FillDataDirect(DbSettings, upldataSet, upldataSet.WebExplLoadTable, null);
                DataSetRules.DeleteDataDirect(DbSettings, upldataSet, upldataSet.WebExplLoadTable);

                // The date is stored as text in the current culture's format, so reading it back
                // depends on that same format.
                WebExplLoadTableRow upldataRow = upldataSet.WebExplLoadTable.NewRow();

                upldataRow.ValCollID = collID;
                upldataRow.ValModDate = lastExport.ToString();

                upldataSet.WebExplLoadTable.AddRow(upldataRow);

                DataSetRules.StoreDataDirect(DbSettings, upldataSet, upldataSet.WebExplLoadTable);

                // Row 0 is read again after the store instead of reusing the local row, so
                // forceUpdate holds whatever the stored row contains.
                upldataRow = upldataSet.WebExplLoadTable[0];

                forceUpdate = upldataRow.ValModDate;

                // Up to this point only the local database has changed; nothing has been sent to
                // the service yet.
                _worker.ReportProgress(ProgressMessage, Resources.SYSTASK_PREP);

                //By-pass fill
                DataTableRules.SetTableFill(upldataSet.CodeListExplView, false);
                DataTableRules.SetTableFill(upldataSet.CollItemExplView, false);
                DataTableRules.SetTableFill(upldataSet.TaxonExplView, false);
                DataTableRules.SetTableFill(upldataSet.TaxonDocExplView, false);
                DataTableRules.SetTableFill(upldataSet.TaxonThemeExplView, false);
                DataTableRules.SetTableFill(upldataSet.ImageExplView, false);
                DataTableRules.SetTableFill(upldataSet.TaxGroupExplView, false);
                DataTableRules.SetTableFill(upldataSet.WebExplGroupTable, false);
                DataTableRules.SetTableFill(upldataSet.CollFeatureExplView, false);
                DataTableRules.SetTableFill(upldataSet.CollEventExplView, false);
                DataTableRules.SetTableFill(upldataSet.CollEventEntryExplView, false);

                // With the eleven tables switched off just above, this fill loads only the
                // remaining summary tables of upldataSet. The switched-off tables are later sought
                // page by page in localDataSet or filled on their own, and their fill is switched
                // back on right after.
                DataSetRules.FillDataDirect(DbSettings, upldataSet);

                DataTableRules.SetTableFill(upldataSet.CodeListExplView, true);
                DataTableRules.SetTableFill(upldataSet.CollItemExplView, true);
                DataTableRules.SetTableFill(upldataSet.TaxonExplView, true);
                DataTableRules.SetTableFill(upldataSet.TaxonDocExplView, true);
                DataTableRules.SetTableFill(upldataSet.TaxonThemeExplView, true);
                DataTableRules.SetTableFill(upldataSet.ImageExplView, true);
                DataTableRules.SetTableFill(upldataSet.TaxGroupExplView, true);
                DataTableRules.SetTableFill(upldataSet.WebExplGroupTable, true);
                DataTableRules.SetTableFill(upldataSet.CollFeatureExplView, true);
                DataTableRules.SetTableFill(upldataSet.CollEventExplView, true);
                DataTableRules.SetTableFill(upldataSet.CollEventEntryExplView, true);

                // Assumes the fill returned at least one summary row; an empty view throws here.
                WebExplViewRow upldataView = upldataSet.WebExplView[0];

                upldataView.ValLastModDate = forceUpdate;
                // Normalizes the collection GUID field through UuidConvert before it is sent.
                upldataView.ValCollGuid = UuidConvert.ToUuidKey(Field.ToString(upldataView.ValCollGuid));

                string logoFieldName = Resources.WBEXPL_LOGO;

                DateTime dummyDate = DateTime.Now;

                string logoMonthField;

                // The column name is WBEXPL_LOGO plus the current month as two digits; in March
                // the suffix is "03". A value in that column replaces the collection image for
                // this upload.
                logoMonthField = logoFieldName + dummyDate.Month.ToString("00");

                if (Field.HasValue(collTableRow[logoMonthField]))
                    upldataView.ValCollImage = collTableRow[logoMonthField];

                string imageType;
                Image modImage;

                // JPEG is the target type for every resized image in this run.
                imageType = ImageHandler.GetImageType(ImageFormat.Jpeg);

                // The collection image is cast to a byte array, so it is resized only when it has
                // a value, from the profile or from the monthly logo.
                if (Field.HasValue(upldataView.ValCollImage))
                {
                    // ResizeImage gets the raw bytes, the scale factor and JPEG as the target; the
                    // new Image is disposed in the finally block once its bytes and size are
                    // copied.
                    modImage = ImageHandler.ResizeImage((Byte[])upldataView.ValCollImage, imageScaleFactor, imageType, false);

                    try
                    {
                        upldataView.ValCollImage = ImageHandler.ImageToByteArray(modImage, imageType);
                        upldataView.ValCollImageWidth = modImage.Width;
                        upldataView.ValCollImageHeight = modImage.Height;
                    }
                    finally
                    {
                        if (modImage != null)
                            modImage.Dispose();
                    }
                }

                // The logo file name contains the export date as yyyyMMdd, so an upload on another
                // day gives the logo a different name.
                upldataView.ValCollImageFile = Resources.WBEXPL_COLLLOGO + lastExport.ToString("yyyyMMdd") + Resources.WBEXPL_LOGOEXT + imageType;

                // Sends the configured language list and the client version with the summary row.
                upldataView.ValMultiLanguages = LangConfig.Languages;

                upldataView.ValClientVersion = _productVersion;
                
                // Fill then delete empties the stored group table. ValidateGroups rebuilds it in
                // memory during the taxon pages, and it is stored again before the group step.
                DataSetRules.FillDataDirect(DbSettings, collGroupDataSet, collGroupDataSet.WebExplGroupTable, null);
                DataSetRules.DeleteDataDirect(DbSettings, collGroupDataSet, collGroupDataSet.WebExplGroupTable);

                // This reference is passed to ValidateGroups for every taxon row, so all groups
                // are gathered in collGroupDataSet.
                WebExplGroupTable groupTable = collGroupDataSet.WebExplGroupTable;

                // Loads only the RegionType code-list rows of this collection into the summary
                // dataset; collID is an integer, so only its digits enter the WHERE text.
                DataSetRules.SeekDataDirect(DbSettings, upldataSet.CodeListExplView, "WHERE " + upldataSet.CodeListExplView.ColCollID.ColumnName + "=" + collID.ToString() + " and " + upldataSet.CodeListExplView.ColCodeList.ColumnName + "='RegionType'");


                // Each of these seven views gets one extra row of zero, empty-string or DBNull
                // values, loaded without accepting changes. The value arrays follow the column
                // order, so their lengths must match each view's columns.
                upldataSet.CountryExplView.LoadDataRow(new Object[] { string.Empty, string.Empty }, false);
                upldataSet.OceanExplView.LoadDataRow(new Object[] { 0, 0, string.Empty, string.Empty }, false);
                upldataSet.ProjectExplView.LoadDataRow(new Object[] { 0, string.Empty }, false);
                upldataSet.CodeListExplView.LoadDataRow(new Object[] { 0, 0, string.Empty, string.Empty, 0, 0 }, false);
                upldataSet.CollLocationExplView.LoadDataRow(new Object[] { 0, string.Empty, string.Empty }, false);
                upldataSet.CollItemTypeExplView.LoadDataRow(new Object[] { 0, string.Empty, 0 }, false);
                upldataSet.CollLocationTypeExplView.LoadDataRow(new Object[] { 0, string.Empty, string.Empty, 0, DBNull.Value, DBNull.Value, DBNull.Value, 0 }, false);

                // The common-name table is searched with Rows.Find by taxon ID in both the
                // event-entry and taxon steps, so it needs a primary key on the taxon ID.
                DataTable commonNameLookupTable = TaxonDataSetRules.TaxonCommonNames(DbSettings, null);

                Bitmap marker;

                // Every location type with a marker number gets its marker bitmap stored as GIF
                // bytes; when GetMarker returns null, ValImageFull stays unchanged.
                foreach (CollLocationTypeExplViewRow collLocationTypeRow in upldataSet.CollLocationTypeExplView)
                {
                    if (Field.HasValue(collLocationTypeRow.ValPlaceMarkerType))
                    {
                        marker = MarkerImage.GetMarker(Convert.ToInt32(collLocationTypeRow.ValPlaceMarkerType));

                        if (marker != null)
                        {
                            collLocationTypeRow.ValImageFull = ImageHandler.ImageToByteArray(marker, "gif");
                            marker.Dispose();
                        }
                    }
                }

                #region Media

                // All rows are loaded; documents are filtered by date and images by the server
                // list in the file steps.
                string filterString = null;

                // All image and document rows are loaded. Documents are later filtered by
                // modification date, and images by the server's list of names.
                DataSetRules.FillDataDirect(DbSettings, upldataSet, upldataSet.ImageExplView, filterString);

                filterString = null;

                DataSetRules.FillDataDirect(DbSettings, upldataSet, upldataSet.TaxonDocExplView, filterString);

                foreach (TaxonDocExplViewRow docRow in upldataSet.TaxonDocExplView)
                {
                    // Builds each document's file name from WBEXPL_TAXONDOC, the document ID and
                    // the document type, in that order.
                    docRow.ValDocFilename = Resources.WBEXPL_TAXONDOC + Field.ToString(docRow.ValTaxonDocID) + Field.ToString(docRow.ValDocType);
                }

                #endregion

                #region Count items
                
                // The total is all rows in upldataSet plus the item and taxon counts. For example,
                // 300 summary rows, 5000 items and 800 taxa give 6100. Localities, events,
                // entries, themes and groups are not in this sum, so their steps add to total as
                // their pages arrive.
                total = 0;
                progress = 0;

                foreach (DataTable table in upldataSet.Tables)
                {
                    total = total + table.Rows.Count;
                }

                total = total + (upldataSet.CollItemCountExplView.Count > 0 ? Convert.ToInt32(upldataSet.CollItemCountExplView[0].ValItemCount) : 0);
                total = total + (upldataSet.TaxonCountExplView.Count > 0 ? Convert.ToInt32(upldataSet.TaxonCountExplView[0].ValTaxonCount) : 0);

                // Nothing to send stops the run with SYSTASK_NODATA, which also guarantees a
                // non-zero divisor in every percentage below.
                if (total == 0)
                    throw new SystemTaskException(Resources.SYSTASK_NODATA);

                // First cancellation point, reached before any call to the service.
                if (_worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                #endregion

                //Send a message to set progressbar to a new process
                _worker.ReportProgress(ProgressNewProcess, string.Empty);

                // The session key comes from the collection's own UUID, not from the GUID in the
                // summary view, and the same key is used in every service call below.
                string guid = UuidConvert.ToUuidKey(Field.ToString(collectionRow.ValCollUuid));
                
                bool extendLoads = false;
                bool queryStorePassword = false;
                try
                {
                    // Asks the server which features it supports. Any failure, including a network
                    // error, is swallowed and leaves both flags false, so the run falls back to
                    // XML encoding and the plain password.
                    string abilities = service.QueryInfo(guid, Resources.WBEXPL_INFO_TAXON_CAN_BATCH);
                    extendLoads = abilities.Contains(Resources.WBEXPL_INFO_TAXON_ABILITY_CAN_BATCH);
                    queryStorePassword = abilities.Contains(Resources.WBEXPL_INFO_TAXON_ABILITY_STORE_ENC_PWD);
                }
                catch
                {
                    //Query anyway...
                }

                _worker.ReportProgress(ProgressMessage, Resources.SYSTASK_START);

                string password = Field.ToString(collTableRow.ValWSPassword);
                if (queryStorePassword)
                {
                    // The password is sent as a SHA-2 hash only when the server reports that it
                    // stores encrypted passwords.
                    password = Encryption64.CreateSHA2Hash(password);
                }

                // Opens the data session. Every LoadDataAll and LoadDataNamed call must follow it,
                // and EndLoadData closes it before the file uploads begin.
                service.BeginLoadData(guid, password);

                foreach (DataTable table in upldataSet.Tables)
                {
                    progressItems = progressItems + table.Rows.Count;
                }

                // Counts the summary rows as done, except images and documents, which are counted
                // one by one when their files are sent. With 300 rows, 40 images and 10 documents,
                // progress becomes 250.
                progress += (progressItems - (upldataSet.ImageExplView.Count + upldataSet.TaxonDocExplView.Count));

                // Sends the whole summary dataset in one request, as JSON when the server supports
                // batching and as XML otherwise.
                service.LoadDataAll(guid, EncodeRequest(upldataSet, extendLoads));

                // Integer percentage: with progress 250 and total 6100, 25000 / 6100 gives 4.
                _worker.ReportProgress( (progress * 100) / total, 
                                        progress.ToString() + Resources.SYSTASK_OUTOF + total.ToString());


                // Hit and location items

                _worker.ReportProgress(ProgressMessage, Resources.SYSTASK_HITS);

                //By-pass fill
                localDataSet.Clear();

                // Pages localities by ascending place ID, at most packageSizeLocality rows per
                // seek.
                DataTableRules.SetSelectMaxRows(localDataSet.CollFeatureExplView, packageSizeLocality);

                DataTableRules.SetColRel(localDataSet.CollFeatureExplView.ColPlaceID, "relation");

                // Starting from Int32.MinValue lets the first seek reach every place ID, including
                // zero and negative ones. The start value sent is loadID + 1, which does not
                // overflow.
                Int32 loadID = Int32.MinValue;
                Int32 lastID = 0;

                while (true)
                {
                    CollFeatureExplViewRow loadRow = localDataSet.CollFeatureExplView.NewRow();
                    loadRow.ValPlaceID = loadID;

                    // Seeks from the ID in loadRow. The loop relies on each seek returning the
                    // rows after loadID, with the last row holding the highest ID, because that ID
                    // becomes the next start.
                    DataSetRules.SeekDataDirect(DbSettings, localDataSet.CollFeatureExplView, loadRow, localDataSet.CollFeatureExplView.ColPlaceID.ColumnName);

                    progressItems = localDataSet.CollFeatureExplView.Count;
                    // An empty page ends the step; this is the only way out of the loop.
                    if (progressItems == 0)
                        break;

                    loadRow = localDataSet.CollFeatureExplView[progressItems - 1];
                    lastID = Convert.ToInt32(loadRow.ValPlaceID);

                    bool imageExists = false;
                    // imageType is reset to JPEG for each page.
                    imageType = ImageHandler.GetImageType(ImageFormat.Jpeg);

                    foreach (CollFeatureExplViewRow dataRow in localDataSet.CollFeatureExplView)
                    {
                        // A failed conversion clears the image and reports the place code and
                        // name, but the row is still sent without its image.
                        if (Field.HasValue(dataRow.ValImageFull))
                        {
                            imageExists = true;

                            try
                            {
                                Image image = ImageHandler.ResizeImage((byte[])dataRow.ValImageFull, imageScaleFactor, imageType, false);

                                try
                                {
                                    dataRow.ValImageFull = ImageHandler.ImageToByteArray(image, imageType);
                                    dataRow.ValImageWidth = image.Width;
                                    dataRow.ValImageHeight = image.Height;
                                }
                                finally
                                {
                                    if (image != null)
                                        image.Dispose();
                                }

                                dataRow.ValImageFile = Resources.WBEXPL_COLLFEATURE + Field.ToString(dataRow.ValPlaceID) + Resources.WBEXPL_LOGOEXT + imageType;
                            }
                            catch (System.Exception ex)
                            {
                                dataRow.ValImageFull = DBNull.Value;
                                sMsg = string.Format(Resources.WBEXPL_INVALDIMAGE, Field.ToString(dataRow.ValPlaceCode), Field.ToString(dataRow.ValPlaceName), ex.Message);

                                _worker.ReportProgress(ProgressMessage, sMsg);
                            }
                        }

                        // A document is kept only when its type is in the allowed list; otherwise
                        // its content, file name and type are cleared so no document travels with
                        // the row.
                        if (Field.HasValue(dataRow.ValDocContent))
                        {
                            if (docTypes.Contains(Field.ToString(dataRow.ValDocType), System.StringComparison.InvariantCultureIgnoreCase))
                            {
                                dataRow.ValDocFileName = Resources.WBEXPL_COLLFEATDOC + Field.ToString(dataRow.ValPlaceID) + Field.ToString(dataRow.ValDocType);
                            }
                            else
                            {
                                dataRow.ValDocContent = DBNull.Value;
                                dataRow.ValDocFileName = DBNull.Value;
                                dataRow.ValDocType = DBNull.Value;
                            }
                        }
                    }

                    // Image memory is released once per page, and only when that page contained an
                    // image.
                    if (imageExists)
                        ImageHandler.FreeImageMemory();

                    // Sends the page with its start ID (loadID + 1) and, when the page is full,
                    // its last ID, otherwise 0. With a cap of 10, ten rows ending at ID 40 send
                    // 40, while a final page of three rows sends 0. When the row count is an exact
                    // multiple of the cap, the last call still sends an ID, and the following
                    // empty seek ends the loop without a call.
                    service.LoadDataNamed(guid, localDataSet.CollFeatureExplView.TableName, EncodeRequest(localDataSet,extendLoads), loadID + 1, progressItems == packageSizeLocality ? lastID : 0);

                    // Localities are not in the initial total, so both counters grow by the page
                    // size, which keeps the percentage at or below 100.
                    progress += progressItems;
                    total += progressItems;

                    _worker.ReportProgress( (progress * 100) / total,
                                            progress.ToString() + Resources.SYSTASK_OUTOF + total.ToString());

                    loadID = lastID;

                    // The page is cleared before the next seek, so Count covers only the new rows.
                    localDataSet.CollFeatureExplView.Clear();
                }

                // Events

                _worker.ReportProgress(ProgressMessage, Resources.SYSTASK_EVENTS);

                //By-pass fill
                localDataSet.Clear();

                // Events follow the same paging as localities, with packageSizeEvents rows per
                // seek and a start from Int32.MinValue.
                DataTableRules.SetSelectMaxRows(localDataSet.CollEventExplView, packageSizeEvents);

                DataTableRules.SetColRel(localDataSet.CollEventExplView.ColEventID, "relation");

                loadID = Int32.MinValue;
                lastID = 0;

                while (true)
                {
                    CollEventExplViewRow loadRow = localDataSet.CollEventExplView.NewRow();
                    loadRow.ValEventID = loadID;

                    DataSetRules.SeekDataDirect(DbSettings, localDataSet.CollEventExplView, loadRow, localDataSet.CollEventExplView.ColEventID.ColumnName);

                    progressItems = localDataSet.CollEventExplView.Count;
                    if (progressItems == 0)
                        break;

                    loadRow = localDataSet.CollEventExplView[progressItems - 1];
                    lastID = Convert.ToInt32(loadRow.ValEventID);

                    bool imageExists = false;
                    imageType = ImageHandler.GetImageType(ImageFormat.Jpeg);

                    foreach (CollEventExplViewRow dataRow in localDataSet.CollEventExplView)
                    {
                        if (Field.HasValue(dataRow.ValImageFull))
                        {
                            imageExists = true;

                            try
                            {
                                Image image = ImageHandler.ResizeImage((byte[])dataRow.ValImageFull, imageScaleFactor, imageType, false);
                                
                                try
                                {
                                    dataRow.ValImageFull = ImageHandler.ImageToByteArray(image, imageType);
                                    dataRow.ValImageWidth = image.Width;
                                    dataRow.ValImageHeight = image.Height;
                                }
                                finally
                                {
                                    if (image != null)
                                        image.Dispose();
                                }

                                dataRow.ValImageFile = Resources.WBEXPL_COLLEVENT + Field.ToString(dataRow.ValEventID) + Resources.WBEXPL_LOGOEXT + imageType;
                            }
                            catch (System.Exception ex)
                            {
                                dataRow.ValImageFull = DBNull.Value;
                                // The message names the event by its number and name, both taken
                                // from the row itself.
                                sMsg = string.Format(Resources.WBEXPL_INVALDIMAGEEVENT, Field.ToString(dataRow.ValEventNo), Field.ToString(dataRow.ValEventName), ex.Message);

                                _worker.ReportProgress(ProgressMessage, sMsg);
                            }
                        }

                        if (Field.HasValue(dataRow.ValDocContent))
                        {
                            if (docTypes.Contains(Field.ToString(dataRow.ValDocType), System.StringComparison.InvariantCultureIgnoreCase))
                            {
                                dataRow.ValDocFileName = Resources.WBEXPL_COLLEVENTDOC + Field.ToString(dataRow.ValEventID) + Field.ToString(dataRow.ValDocType);
                            }
                            else
                            {
                                dataRow.ValDocContent = DBNull.Value;
                                dataRow.ValDocFileName = DBNull.Value;
                                dataRow.ValDocType = DBNull.Value;
                            }
                        }
                    }
                    
                    if (imageExists)
                        ImageHandler.FreeImageMemory();
                    
                    // Same page contract as for localities: start ID, then the last ID only when
                    // the page is full.
                    service.LoadDataNamed(guid, localDataSet.CollEventExplView.TableName, EncodeRequest(localDataSet,extendLoads), loadID + 1, progressItems == packageSizeEvents ? lastID : 0);

                    progress += progressItems;
                    total += progressItems;

                    _worker.ReportProgress( (progress * 100) / total,
                                            progress.ToString() + Resources.SYSTASK_OUTOF + total.ToString());

                    loadID = lastID;

                    localDataSet.CollEventExplView.Clear();
                }


                // Event entries use packageSizeEvents as their page size as well.
                localDataSet.Clear();

                DataTableRules.SetSelectMaxRows(localDataSet.CollEventEntryExplView, packageSizeEvents);

                DataTableRules.SetColRel(localDataSet.CollEventEntryExplView.ColEventEntryID, "relation");

                loadID = Int32.MinValue;
                lastID = 0;

                while (true)
                {
                    CollEventEntryExplViewRow loadRow = localDataSet.CollEventEntryExplView.NewRow();
                    loadRow.ValEventEntryID = loadID;

                    DataSetRules.SeekDataDirect(DbSettings, localDataSet.CollEventEntryExplView, loadRow, localDataSet.CollEventEntryExplView.ColEventEntryID.ColumnName);

                    progressItems = localDataSet.CollEventEntryExplView.Count;
                    if (progressItems == 0)
                        break;

                    loadRow = localDataSet.CollEventEntryExplView[progressItems - 1];
                    lastID = Convert.ToInt32(loadRow.ValEventEntryID);

                    bool imageExists = false;
                    imageType = ImageHandler.GetImageType(ImageFormat.Jpeg);

                    foreach (CollEventEntryExplViewRow dataRow in localDataSet.CollEventEntryExplView)
                    {
                        // Entries with a taxon get its common name and name language from the
                        // shared lookup; entries without one keep their own values.
                        if (Field.HasValue(dataRow.ValTaxonID))
                        {
                            dataRow.ValCommonName = GetCommonName(commonNameLookupTable, dataRow.ValTaxonID);
                            dataRow.ValCommonNameLang = GetCommonNameLang(commonNameLookupTable, dataRow.ValTaxonID);
                        }

                        if (Field.HasValue(dataRow.ValImageFull))
                        {
                            imageExists = true;

                            try
                            {
                                Image image = ImageHandler.ResizeImage((byte[])dataRow.ValImageFull, imageScaleFactor, imageType, false);

                                try
                                {
                                    dataRow.ValImageFull = ImageHandler.ImageToByteArray(image, imageType);
                                    dataRow.ValImageWidth = image.Width;
                                    dataRow.ValImageHeight = image.Height;
                                }
                                finally
                                {
                                    if (image != null)
                                        image.Dispose();
                                }

                                dataRow.ValImageFile = Resources.WBEXPL_COLLEVENTENTRY + Field.ToString(dataRow.ValEventEntryID) + Resources.WBEXPL_LOGOEXT + imageType;
                            }
                            catch (System.Exception ex)
                            {
                                dataRow.ValImageFull = DBNull.Value;

                                // When an image fails, the event and entry are read from the
                                // database only to build the message with the event number and
                                // entry name.
                                CollEventTableRow collEventRow = eventDataSetLoad.CollEventTable.NewRow();
                                DataTableRules.LookupData(DbSettings, eventDataSetLoad.CollEventTable, dataRow.ValEventID, collEventRow);

                                CollEventEntryTableRow collEventEntryRow = eventDataSetLoad.CollEventEntryTable.NewRow();
                                DataTableRules.LookupData(DbSettings, eventDataSetLoad.CollEventEntryTable, dataRow.ValEventEntryID, collEventEntryRow);


                                sMsg = string.Format(Resources.WBEXPL_INVALDIMAGEEVENTENTRY, Field.ToString(collEventRow.ValEventNo), Field.ToString(collEventEntryRow.ValEntryName), ex.Message);

                                _worker.ReportProgress(ProgressMessage, sMsg);
                            }
                        }

                        if (Field.HasValue(dataRow.ValDocContent))
                        {
                            if (docTypes.Contains(Field.ToString(dataRow.ValDocType), System.StringComparison.InvariantCultureIgnoreCase))
                            {
                                dataRow.ValDocFileName = Resources.WBEXPL_COLLEVENTENTRYDOC + Field.ToString(dataRow.ValEventEntryID) + Field.ToString(dataRow.ValDocType);
                            }
                            else
                            {
                                dataRow.ValDocContent = DBNull.Value;
                                dataRow.ValDocFileName = DBNull.Value;
                                dataRow.ValDocType = DBNull.Value;
                            }
                        }
                    }

                    if (imageExists)
                        ImageHandler.FreeImageMemory();

                    // Entries are not in the initial total, so total grows with each page, as for
                    // localities and events.
                    service.LoadDataNamed(guid, localDataSet.CollEventEntryExplView.TableName, EncodeRequest(localDataSet,extendLoads), loadID + 1, progressItems == packageSizeEvents ? lastID : 0);

                    progress += progressItems;
                    total += progressItems;

                    _worker.ReportProgress( (progress * 100) / total,
                                            progress.ToString() + Resources.SYSTASK_OUTOF + total.ToString());

                    loadID = lastID;

                    localDataSet.CollEventEntryExplView.Clear();
                }
                
                #region Species

                _worker.ReportProgress(ProgressMessage, Resources.SYSTASK_TAXON);

                //By-pass fill
                localDataSet.Clear();

                // Both lookups are read once and searched per taxon with Rows.Find by taxon ID, so
                // each needs a primary key on that ID.
                DataTable weburlTable = TaxonDataSetRules.TaxonWebLinks(DbSettings);

                DataTable themeTable = TaxonDataSetRules.TaxonThemes(DbSettings);

                // The same empty group table is passed to every GetParentGroup call in this step.
                TaxGroupTable groupLookupTable = new TaxGroupTable();

                DataTableRules.SetSelectMaxRows(localDataSet.TaxonExplView, packageSizeTaxons);

                DataTableRules.SetColRel(localDataSet.TaxonExplView.ColNameID, "relation");

                // Taxa, themes and items start at 0 instead of Int32.MinValue.
                loadID = 0;
                lastID = 0;

                while (true) 
                {
                    TaxonExplViewRow loadRow = localDataSet.TaxonExplView.NewRow();
                    loadRow.ValNameID = loadID;

                    DataSetRules.SeekDataDirect(DbSettings, localDataSet.TaxonExplView, loadRow, localDataSet.TaxonExplView.ColNameID.ColumnName);

                    progressItems = localDataSet.TaxonExplView.Count;
                    if (progressItems == 0)
                        break;

                    loadRow = localDataSet.TaxonExplView[progressItems - 1];
                    lastID = Convert.ToInt32(loadRow.ValNameID);

                    foreach (TaxonExplViewRow dataRow in localDataSet.TaxonExplView)
                    {
                        // A taxon missing from a lookup gets DBNull in that field.
                        dataRow.ValCommonName = GetCommonName(commonNameLookupTable, dataRow.ValTaxonID);
                        dataRow.ValCommonNameLang = GetCommonNameLang(commonNameLookupTable, dataRow.ValTaxonID);
                        dataRow.ValCommonNameSearch = GetCommonNameSearch(commonNameLookupTable, dataRow.ValTaxonID);

                        dataRow.ValWebLink = GetWebLink(weburlTable, dataRow.ValTaxonID);
                        dataRow.ValThemeTypes = GetThemeTypes(themeTable, dataRow.ValTaxonID);

                        //Check parent that is below order, e.g. under the name genus or family
                        TaxGroupTableRow parentRow = TaxGroupTableRules.GetParentGroup(DbSettings, groupLookupTable, dataRow.ValGroupIDParent, TaxRankType.Order, codeDataSet.TaxRankTable);

                        if (parentRow != null)
                        {
                            dataRow.ValGroupIDOrder = parentRow.ValGroupID;
                            dataRow.ValGroupNameOrder = parentRow.ValGroupName;
                        }

                        // Runs after the order fields are set, so the order group is also added to
                        // the group table sent later.
                        ValidateGroups(DbSettings, groupTable, dataRow, codeDataSet.TaxGroup02View);
                    }

                    service.LoadDataNamed(guid, localDataSet.TaxonExplView.TableName, EncodeRequest(localDataSet, extendLoads), loadID + 1, progressItems == packageSizeTaxons ? lastID : 0);

                    // Taxa were counted in total through TaxonCountExplView, so only progress
                    // grows here.
                    progress += progressItems;

                    _worker.ReportProgress( (progress * 100) / total,
                                            progress.ToString() + Resources.SYSTASK_OUTOF + total.ToString());

                    loadID = lastID;

                    localDataSet.TaxonExplView.Clear();
                }

                _worker.ReportProgress(ProgressMessage, Resources.SYSTASK_TAXONTHEME);

                //By-pass fill
                localDataSet.Clear();

                // Themes page by theme ID, packageSizeThemes rows per seek.
                DataTableRules.SetSelectMaxRows(localDataSet.TaxonThemeExplView, packageSizeThemes);

                DataTableRules.SetColRel(localDataSet.TaxonThemeExplView.ColThemeID, "relation");

                loadID = 0;
                lastID = 0;

                while (true)
                {
                    TaxonThemeExplViewRow loadRow = localDataSet.TaxonThemeExplView.NewRow();
                    loadRow.ValThemeID = loadID;

                    DataSetRules.SeekDataDirect(DbSettings, localDataSet.TaxonThemeExplView, loadRow, localDataSet.TaxonThemeExplView.ColThemeID.ColumnName);

                    progressItems = localDataSet.TaxonThemeExplView.Count;
                    if (progressItems == 0)
                        break;

                    loadRow = localDataSet.TaxonThemeExplView[progressItems - 1];
                    lastID = Convert.ToInt32(loadRow.ValThemeID);

                    service.LoadDataNamed(guid, localDataSet.TaxonThemeExplView.TableName, EncodeRequest(localDataSet,extendLoads), loadID + 1, progressItems == packageSizeThemes ? lastID : 0);

                    progress += progressItems;
                    // Themes are not in the initial total, so total grows with each page.
                    total += progressItems;

                    _worker.ReportProgress( (progress * 100) / total,
                                            progress.ToString() + Resources.SYSTASK_OUTOF + total.ToString());

                    loadID = lastID;

                    localDataSet.TaxonThemeExplView.Clear();
                }

                _worker.ReportProgress(ProgressMessage, Resources.SYSTASK_TAXONGROUP);

                    //By-pass fill
                    DataSetRules.StoreDataDirect(DbSettings, collGroupDataSet, collGroupDataSet.WebExplGroupTable);

                    // The group table gathered by ValidateGroups is stored just above; that is why
                    // it must come after the taxon step. TaxGroupExplView is then filled in full.
                    DataSetRules.FillDataDirect(DbSettings, collGroupDataSet, collGroupDataSet.TaxGroupExplView, null);

                    // Adds one placeholder group row whose values follow the view's column order.
                    collGroupDataSet.TaxGroupExplView.LoadDataRow(new Object[] { 0, DBNull.Value, string.Empty, string.Empty, string.Empty, 0 }, false);

                    // Groups without a common name use their scientific group name, so every group
                    // sent has a common name.
                    foreach (TaxGroupExplViewRow groupRow in collGroupDataSet.TaxGroupExplView)
                    {
                        if (!Field.HasValue(groupRow.ValCommonName))
                        {
                            groupRow.ValCommonName = groupRow.ValGroupName;
                        }
                    }

                    total += collGroupDataSet.TaxGroupExplView.Count;
                    progress += collGroupDataSet.TaxGroupExplView.Count;

                    // Sends all groups in one request, together with the stored group table in the
                    // same dataset.
                    service.LoadDataAll(guid, EncodeRequest(collGroupDataSet,extendLoads));

                    _worker.ReportProgress((progress * 100) / total,
                                            progress.ToString() + Resources.SYSTASK_OUTOF + total.ToString());

                _worker.ReportProgress(ProgressMessage, Resources.SYSTASK_ITEM);

                //By-pass fill
                localDataSet.Clear();

                // Items page by item ID, packageSizeItems rows per seek.
                DataTableRules.SetSelectMaxRows(localDataSet.CollItemExplView, packageSizeItems);

                DataTableRules.SetColRel(localDataSet.CollItemExplView.ColItemID, "relation");

                loadID = 0;
                lastID = 0;

                while (true)
                {
                    CollItemExplViewRow loadRow = localDataSet.CollItemExplView.NewRow();
                    loadRow.ValItemID = loadID;

                    DataSetRules.SeekDataDirect(DbSettings, localDataSet.CollItemExplView, loadRow, localDataSet.CollItemExplView.ColItemID.ColumnName);

                    progressItems = localDataSet.CollItemExplView.Count;
                    if (progressItems == 0)
                        break;

                    loadRow = localDataSet.CollItemExplView[progressItems - 1];
                    lastID = Convert.ToInt32(loadRow.ValItemID);

                    foreach (CollItemExplViewRow dataRow in localDataSet.CollItemExplView)
                    {
                        // A missing publish level counts as 0, public.
                        if (System.Convert.IsDBNull(dataRow.ValTaxPublish))
                            dataRow.ValTaxPublish = 0; //public
                        if (System.Convert.IsDBNull(dataRow.ValAccPublish))
                            dataRow.ValAccPublish = 0; //public
                        if (System.Convert.IsDBNull(dataRow.ValPublish))
                            dataRow.ValPublish = 0; //public

                        // The item gets the most restrictive of its own, its accession's and its
                        // taxon's levels. With Publish 0, AccPublish 2 and TaxPublish 1, Publish
                        // becomes 2.
                        if (Convert.ToInt32(dataRow.ValAccPublish) > Convert.ToInt32(dataRow.ValPublish)) //Most declined is used
                            dataRow.ValPublish = dataRow.ValAccPublish;

                        if (Convert.ToInt32(dataRow.ValTaxPublish) > Convert.ToInt32(dataRow.ValPublish)) //Most declined is used
                            dataRow.ValPublish = dataRow.ValTaxPublish;

                        // When the collection does not publish person info, collector and
                        // determiner are removed before the row leaves the client.
                        if (!publishContactInfo)
                        {
                            dataRow.ValCollector = DBNull.Value;
                            dataRow.ValDetPerson = DBNull.Value;
                        }

                        dataRow.ValLocalitySearch = GetLocalitySearch(dataRow);

                        // Turns the comma-separated project IDs into project codes from the cached
                        // project table.
                        dataRow.ValProjectName = GetProjectCode(codeDataSet.ProjectTable, Field.ToString(dataRow.ValProjectID));
                    }

                    service.LoadDataNamed(guid, localDataSet.CollItemExplView.TableName, EncodeRequest(localDataSet, extendLoads), loadID + 1, progressItems == packageSizeItems ? lastID : 0);

                    // Items were counted in total through CollItemCountExplView, so only progress
                    // grows here.
                    progress += progressItems;

                    _worker.ReportProgress( (progress * 100) / total,
                                            progress.ToString() + Resources.SYSTASK_OUTOF + total.ToString());
                    
                    loadID = lastID;

                    localDataSet.CollItemExplView.Clear();
                }

                _worker.ReportProgress(ProgressMessage, Resources.SYSTASK_ENDOFJOB);

                // Closes the data session; documents and images are sent afterwards under the same
                // key.
                service.EndLoadData(guid);

                #endregion

                #region Files

               _worker.ReportProgress(ProgressMessage, Resources.SYSTASK_TAXONDOC);

                taxonDocRow = new TaxonDocTable().NewRow();

                // With no last date, all documents are sent. Otherwise documents changed since one
                // day before the last export are sent: a last export on the 10th sends those
                // changed on the 9th or later.
                if (!Field.HasValue(collTableRow.ValLastModDate))
                {
                    modDate = DateTime.MinValue;
                }
                else
                {
                    DateTime df = Convert.ToDateTime(collTableRow.ValLastModDate);
                    modDate = df.AddDays(-1); //Allow for one day overlap
                }

                // modDate always holds a DateTime by this point, so the cast unboxes it.
                DateTime modDateTime = (DateTime)(modDate ?? DateTime.MinValue);

                _worker.ReportProgress(ProgressClear, string.Empty);
                packageCount = 0;

                // Every document row counts toward progress, but only those changed on or after
                // the cut-off are fetched and sent. Each one's content is read from the database
                // into one reused row.
                foreach (TaxonDocExplViewRow loadRow in upldataSet.TaxonDocExplView)
                {
                    if (Convert.ToDateTime(loadRow.ValModDate) >= modDateTime)
                    {
                        taxonDocRow.ValTaxonDocID = loadRow.ValTaxonDocID;

                        taxonDocRow.ValDocContent = DBNull.Value;
                        dataSetAccess.GetFieldData(taxonDocRow, new DataColumn[] { taxonDocRow.Table.ColDocContent });

                        taxonDocRow.ValDocFilename = loadRow.ValDocFilename;

                        try
                        {
                            service.LoadMedia(guid, Field.ToString(taxonDocRow.ValDocFilename), (Byte[])taxonDocRow.ValDocContent);
                        }
                        catch (System.Exception ex)
                        {
                            // On the first failed send, a message naming the file is shown and the
                            // loop stops. The remaining documents are skipped, but the run
                            // continues with images.
                            msgFormat = string.Format(Resources.WBEXPL_NEWAPPVERSIONREQUIRED, Field.ToString(taxonDocRow.ValDocFilename), ex.Message);

                            _worker.ReportProgress(ProgressMessage, msgFormat);
                            break;
                        }
                    }

                    packageCount += 1;
                    progress += 1;

                    // Every packageSizeImages rows, sent or skipped, the progress is reported and
                    // cancellation is checked.
                    if (packageCount >= packageSizeImages)
                    {
                        _worker.ReportProgress((progress * 100) / total,
                                                progress.ToString() + Resources.SYSTASK_OUTOF + total.ToString());

                        packageCount = 0; //Reset counter
                                    
                        if (_worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }

                _worker.ReportProgress(ProgressMessage, Resources.SYSTASK_IMAGE);

                // One image row is reused for every image, and its content is replaced on each
                // fetch.
                imageRow = new ImageTable().NewRow();

                _worker.ReportProgress(ProgressClear, string.Empty);
                packageCount = 0;

                bool resized = false;

                // Use JPEG as a static image type
                imageType = ImageHandler.GetImageType(ImageFormat.Jpeg);

                // Images the server already lists as "ID.type" are skipped. With image ID 57, the
                // name checked is "57." followed by the JPEG type text.
                List<string> desiredImages = new List<string>(service.GetImageList());

                foreach (ImageExplViewRow imageExplRow in upldataSet.ImageExplView)
                {
                    string desiredName = Field.ToString(imageExplRow.ValImageID) + "." + imageType;
                    if (!desiredImages.Contains(desiredName))
                    {
                        imageRow.ValImageID = imageExplRow.ValImageID;

                        imageRow.ValImageFull = DBNull.Value;
                        // Reads only the image content and stored type for this ID.
                        dataSetAccess.GetFieldData(imageRow, new DataColumn[] { imageRow.Table.ColImageFull, imageRow.Table.ColImageType });

                        imageRow.ValTaxonID = imageExplRow.ValTaxonID;

                        // The type is lowercased before it is compared with the JPEG type text.
                        imageRow.ValImageType = Field.ToString(imageRow.ValImageType).ToLowerInvariant();

                        //Regardless of original image type, always upload a static image
                        if (Convert.ToInt32(imageExplRow.ValImageSizePix) > imageMaxSize
                                || !imageRow.ValImageType.Equals(imageType))
                        {
                            // An image is converted when its size value is over imageMaxSize or
                            // its type differs from JPEG. Setting the flag makes the next report
                            // interval release image memory.
                            resized = true;

                            try
                            {
                                // The resized image replaces the content, encoded as JPEG. If the
                                // conversion fails, the original bytes stay in ValImageFull and
                                // are uploaded as they are.
                                Image image = ImageHandler.ResizeImage((byte[])imageRow.ValImageFull, imageScaleFactor, imageType, false);

                                try
                                {
                                    imageRow.ValImageFull = ImageHandler.ImageToByteArray(image, imageType);
                                }
                                finally
                                {
                                    if (image != null)
                                        image.Dispose();
                                }
                            }
                            catch (System.Exception ex)
                            {
                                // Looks up the taxon name only to put it in the failure message.
                                string taxonName = TaxonDataSetRules.GetTaxonName(DbSettings, imageRow.ValTaxonID);

                                string msg = string.Format(Resources.WBEXPL_INVALDIMAGE, imageRow.ValImageID, taxonName, ex.Message);

                                _worker.ReportProgress(ProgressMessage, msg);
                            }
                        }

                        // Each image is sent under its ID with the JPEG type, whatever its stored
                        // type was.
                        service.LoadImage(  guid, 
                                            Field.ToString(imageRow.ValImageID), 
                                            imageType,
                                            (Byte[])imageRow.ValImageFull);
                    }

                    // Skipped images count too, so progress matches the image rows included in
                    // total.
                    packageCount += 1;
                    progress += 1;

                    if (packageCount >= packageSizeImages)
                    {
                        _worker.ReportProgress( (progress * 100) / total,
                                                progress.ToString() + Resources.SYSTASK_OUTOF + total.ToString());

                        packageCount = 0; //Reset counter

                        // Memory is released only when an image in this interval was converted,
                        // and the flag then starts over.
                        if (resized)
                            ImageHandler.FreeImageMemory();

                        resized = false;

                        if (_worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }

                // Releases memory for a last interval shorter than packageSizeImages.
                if (resized)
                    ImageHandler.FreeImageMemory();

                #endregion
                 
                _worker.ReportProgress(ProgressNewProcess, string.Empty);

                //Finished
                _worker.ReportProgress(ProgressMessage, Resources.SYSTASK_SERVRESPONSE);

                // Reports 100 percent; total is above zero here because of the earlier check.
                _worker.ReportProgress( (total * 100) / total,
                                            total.ToString() + Resources.SYSTASK_OUTOF + total.ToString());


                // Closes the image session after all images are sent.
                service.EndLoadImages(guid);

                // This point is reached only with conditionNoUpload false, because the true case
                // returned before any upload, so the QR codes are rebuilt after every completed
                // upload.
                if (!conditionNoUpload)
                {
                    _worker.ReportProgress(ProgressMessage, Resources.SYSTASK_QRSTART);

                    //Create the qr-codes
                    QrCode(DbSettings, Field.ToString(collTableRow.ValWSUrl));
                }



                _worker.ReportProgress(ProgressMessage, Resources.SYSTASK_ENDOFJOB);

                // The export start time, as text in the current culture, becomes the result the
                // completion handler stores; the next run parses it back with Convert.ToDateTime.
                e.Result = lastExport.ToString();
            }
            catch (System.Exception)
            {
                // Rethrows with the original stack, so the worker passes the exception to the
                // completion handler as e.Error.
                throw;
            }
            finally
            {
                // Also runs on the no-upload and cancel returns, so these four objects are
                // disposed on every path out of the try block.
                upldataSet.Dispose();
                localDataSet.Dispose();
                dataSetAccess.Dispose();
                service.Dispose();
            }
        }

        /// <summary>
        /// Code to run when thread has completed
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Stores no date for a cancelled run, a failed run or a no-upload run, so the next
            // incremental upload keeps the earlier cut-off.
            if (e.Cancelled || e.Error != null || e.Result == null)
                return;

            CodeDataSetRules codeDataSetRules;
            UserCredDataSet userCredDataSet;
            CodeDataSet codeDataSet;
            CollExplTableRow collTableRow;
            codeDataSetRules = new CodeDataSetRules(DbSettings, LookupDataSet);

            //Save changes in dates
            userCredDataSet = (UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);
            // Reads the same cached datasets again and looks up the collection of the user logged
            // in when the run completes.
            codeDataSet = (CodeDataSet)LookupDataSet.GetDataSet(CodeDataSet.BaseDataSetName);

            //Read collection settings
            collTableRow = codeDataSet.CollExplTable.FindByCollID(UserCredDataSetRules.CollID(userCredDataSet));
            
            if (collTableRow != null)
            {
                // Saves the export start time as the new last-modified date, which the next run
                // uses for its document cut-off.
                collTableRow.ValLastModDate = e.Result;

                codeDataSetRules.StoreData(codeDataSet, codeDataSet.CollExplTable);
            }
        }

        /// <summary>
        /// Each of these lookups finds the row by taxon ID with Rows.Find, which needs a primary
        /// key on the table, and returns DBNull when no row is found.
        /// </summary>
        private static object GetCommonName(DataTable lookup, object taxonID)
        {
            DataRow row;

            row = lookup.Rows.Find(taxonID);

            if (row == null)
                return DBNull.Value;

            // Returns the stored common-name column value, which may itself be DBNull.
            return row["org_names_sv"];
        }

        private static object GetCommonNameLang(DataTable lookup, object taxonID)
        {
            DataRow row;

            row = lookup.Rows.Find(taxonID);

            if (row == null)
                return DBNull.Value;

            // Same lookup as GetCommonName, returning the column that holds the language of the
            // common name.
            return row["org_names_sv_lang"];
        }

        private static object GetCommonNameSearch(DataTable lookup, object taxonID)
        {
            DataRow row;

            row = lookup.Rows.Find(taxonID);

            if (row == null)
                return DBNull.Value;

            // Same lookup, returning the search form of the common name used for taxon searches.
            return row["org_names_sv_search"];
        }

        private static object GetWebLink(DataTable lookup, object taxonID)
        {
            DataRow row;

            row = lookup.Rows.Find(taxonID);

            if (row == null)
                return DBNull.Value;

            // Same lookup on the web-link table, returning its url column.
            return row["url"];
        }

        private static object GetThemeTypes(DataTable lookup, object taxonID)
        {
            DataRow row;

            row = lookup.Rows.Find(taxonID);

            if (row == null)
                return DBNull.Value;

            // Same lookup on the theme table, returning its themetypes column.
            return row["themetypes"];
        }

        /// <summary>
        /// Builds a comma-separated search text from first division, second division and locality,
        /// skipping those without a value; returns DBNull when all three are empty.
        /// </summary>
        private static object GetLocalitySearch(CollItemExplViewRow row)
        {
            string search = string.Empty;

            //Add div1
            if (Field.HasValue(row.ValDiv1Name))
                search = search + ", " + Field.ToString(row.ValDiv1Name);
            //Add div2
            if (Field.HasValue(row.ValDiv2Name))
                search = search + ", " + Field.ToString(row.ValDiv2Name);
            //Add locality
            if (Field.HasValue(row.ValLocality))
                search = search + ", " + Field.ToString(row.ValLocality);

            if (search.Length > 0)
            {
                // Each part was added with a leading ", ", so the first two characters are
                // removed. With Div1 "A", no Div2 and locality "B,1 km", the text becomes "A, B, 1
                // km", because the replacement acts on every ",1" in the text.
                search = search.Remove(0, 2).Replace(",1", ", 1"); //Start from position 2 and add space after first comma

                //Make sure data is not too long when transported
                int maxLength = row.Table.ColLocalitySearch.MaxLength;

                if (search.Length > maxLength)
                    search = search.Substring(0, maxLength);

                return search;
            }

            return DBNull.Value;
        }

        /// <summary>
        /// Adds the taxon's group, parent group and order group to the upload group table, each
        /// once, checked through FindByGroupID. Rows are added with only their first column set.
        /// </summary>
        private static void ValidateGroups(DbSettings dbSettings, WebExplGroupTable loadTable, TaxonExplViewRow taxonRow, TaxGroup02View rankInfo)
        {
            if (Field.HasValue(taxonRow.ValGroupID) && loadTable.FindByGroupID(Convert.ToInt32(taxonRow.ValGroupID)) == null)
                loadTable.Rows.Add(new object[] { taxonRow.ValGroupID });

            if (Field.HasValue(taxonRow.ValGroupIDParent) && loadTable.FindByGroupID(Convert.ToInt32(taxonRow.ValGroupIDParent)) == null)
            {
                // When the parent group has species rank, ancestors from the group tree are also
                // added, so the chain up to the genus is present for the server.
                loadTable.Rows.Add(new object[] { taxonRow.ValGroupIDParent });

                //If the parent is species/subspecies, add the entire parent structure to it as well
                TaxGroup02ViewRow rankRow = rankInfo.NewRow();
                if (DataTableRules.LookupData(dbSettings, rankInfo, taxonRow.ValGroupIDParent, rankRow))
                {
                    TaxRankType rankGroup = (TaxRankType)Convert.ToInt32(rankRow.ValRankLevel);
                    if (rankGroup == TaxRankType.Species)
                    {
                        int i;
                        int level;

                        // The group tree is a list of group IDs separated by '¤'. The walk starts
                        // at the third entry from the end and moves toward the root. With five
                        // entries, it visits indexes 2, 1 and 0.
                        string[] items = Field.ToString(taxonRow.ValGroupTree).Split(new char[] { '¤' }, StringSplitOptions.RemoveEmptyEntries);

                        for (i = items.Length - 3; i >= 0; i--)
                        {
                            // Each entry must be numeric, since Convert.ToInt32 throws on any
                            // other text.
                            level = Convert.ToInt32(items[i]);

                            if (DataTableRules.LookupData(dbSettings, rankInfo, level, rankRow))
                            {
                                rankGroup = (TaxRankType)Convert.ToInt32(rankRow.ValRankLevel);
                                // The walk stops at the first ancestor that is neither species nor
                                // genus rank; entries whose lookup fails are skipped and the walk
                                // goes on.
                                if ((rankGroup != TaxRankType.Species) && (rankGroup != TaxRankType.Genus))
                                    break;

                                if (loadTable.FindByGroupID(level) == null)
                                    loadTable.Rows.Add(new object[] { level });
                            }
                        }

                    }
                }
            }

            if (Field.HasValue(taxonRow.ValGroupIDOrder) && loadTable.FindByGroupID(Convert.ToInt32(taxonRow.ValGroupIDOrder)) == null)
                loadTable.Rows.Add(new object[] { taxonRow.ValGroupIDOrder });
        }

        /// <summary>
        /// Rebuilds the QR codes through WebExplAccess. The access object is disposed even when
        /// UpdateQRCodes throws, and the exception still propagates to the caller.
        /// </summary>
        private static void QrCode(DbSettings dbSettings, string url)
        {
            Pellavo.Data.Access.WebExplAccess webExplAccess = new Pellavo.Data.Access.WebExplAccess(dbSettings);

            try
            {
                webExplAccess.UpdateQRCodes();
            }
            finally
            {
                webExplAccess.Dispose();
            }
        }

        /// <summary>
        /// Turns a comma-separated list of project IDs into their codes, joined by SYMBOL_LISTSEP.
        /// IDs not found are skipped; with "3,7" and only 3 known, only project 3's code is
        /// returned.
        /// </summary>
        private static string GetProjectCode(ProjectTable lookupTable, string projectID)
        {
            if (string.IsNullOrEmpty(projectID))
                return null;

            ProjectTableRow row = null;

            string[] projectIDs = projectID.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            string projectCode = string.Empty;

            foreach (string str in projectIDs)
            {
                // Each part is parsed with Convert.ToInt32, so a non-numeric part throws
                // FormatException.
                row = lookupTable.FindByProjectID(Convert.ToInt32(str));

                if (row != null)
                {
                    if (projectCode.Length > 0)
                        projectCode += Resources.SYMBOL_LISTSEP;

                    projectCode += Field.ToString(row.ValProjectCode);
                }
            }

            // Returns null rather than an empty string when no ID matched, and also for null or
            // empty input.
            return projectCode.Length > 0 ? projectCode : null;
        }

        /// <summary>
        /// Compress the DataSet to a byte array, as JSON or as XML
        /// </summary>
        private static Byte[] EncodeRequest(DataSet dataSet, bool useJSON)
        {
            // useJSON carries the server's batching ability, so the encoding always follows what
            // QueryInfo reported, with XML as the fallback.
            if (useJSON)
                return DataSetRules.CompressJSON(dataSet);
            return DataSetRules.CompressXML(dataSet);
        }

        public BackgroundWorker GetWorkerThread()
        {
            // Returns the live worker, so callers can attach progress and completion handlers;
            // after Dispose it returns null.
            return _worker;
        }

        #region IDisposable Members

        /// <summary>
        /// The IDisposable interface method used to
        /// Finalizes object.
        /// </summary>
        public void Dispose()
        {
            // Disposes the worker and suppresses finalization; the class declares no finalizer, so
            // the false path of Dispose(bool) is not reached from this file.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Finalizes object.
        /// </summary>
        /// <param name="disposing">Called by Dispose.</param>
        private void Dispose(bool disposing)
        {
            //Dispose only called by user
            if (!disposing)
                return;

            //Free managed resources:
            if (_worker != null)
            {
                // Setting the field to null makes a second Dispose call do nothing.
                _worker.Dispose();
                _worker = null;
            }
        }

        #endregion
    }
}
