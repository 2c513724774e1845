/*
 * Uploads one collection's data to a remote web service as a background task, and records when the
 * upload last succeeded. RunTask starts a BackgroundWorker that runs ExportWork. ExportWork checks
 * the collection's web settings and writes a load marker row. It then sends several tables: first
 * in one bulk batch, then in keyset-paged batches (features, events, event entries, taxa, themes,
 * items), then the taxon groups gathered during the taxon pass. After that it sends changed
 * documents and any images the server lacks one by one. It reports progress through the worker all
 * along. ExportCompleted runs only after a clean finish and stores the start time that ExportWork
 * returned as the collection's last upload date. The static helpers shape single rows or values
 * for these passes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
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
  /// UploadWebExpl
  /// </summary>
  public class UploadWebExpl : SystemTaskBase, ISystemTask, IDisposable
  {
    /// <summary>
    /// Worker that runs ExportWork off the calling thread; it is created with the instance, wired
    /// in the constructor, and set to null by Dispose, so RunTask and StopTask need an undisposed
    /// instance.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private BackgroundWorker mySyncThread = new BackgroundWorker();

    /// <summary>
    /// Client version set by Init and sent with the upload as ValClientVersion; it stays an empty
    /// string if Init is never called before RunTask.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string myProductVersion = String.Empty;


    //==========================================================================
    /// <summary>
    /// UploadWebExpl
    /// </summary>
    /// <param name="dbSettings"></param>
    /// <param name="lookupDataSet"></param>
    public UploadWebExpl(DbSettings dbSettings, ILookupDataSet lookupDataSet)
      : base(dbSettings, lookupDataSet)
    {
      // Progress reporting must be on because ExportWork calls ReportProgress throughout. Without
      // this setting, BackgroundWorker throws InvalidOperationException on the first report.
      this.mySyncThread.WorkerReportsProgress = true;
      // Cancellation support is required for StopTask's CancelAsync. ExportWork checks
      // CancellationPending only before the upload begins and after every tenth document or image.
      this.mySyncThread.WorkerSupportsCancellation = true;
      // ExportWork runs on a thread-pool thread and receives the QbConditions passed to
      // RunWorkerAsync as e.Argument.
      this.mySyncThread.DoWork += this.ExportWork;
      // ExportCompleted persists the result only when the work finished without error or
      // cancellation.
      this.mySyncThread.RunWorkerCompleted += this.ExportCompleted;
    }//New


    //==========================================================================
    /// <summary>
    /// Init
    /// </summary>
    /// <param name="productVersion"></param>
    public void Init(string productVersion)
    {
      // The stored version is read later by ExportWork, so it must be set before RunTask to be
      // included in the upload.
      this.myProductVersion = productVersion;
    }//Init

    //==========================================================================
    /// <summary>
    /// RunTask
    /// </summary>
    /// <param name="conditions"></param>
    public void RunTask(QbConditions conditions)
    {
      // A call made while an upload is already running is silently ignored rather than queued,
      // because RunWorkerAsync would throw on a busy worker.
      if (this.mySyncThread.IsBusy != true)
      {
        // Conditions may be null; ExportWork then falls back to an empty condition set, so both
        // flags stay false.
        this.mySyncThread.RunWorkerAsync(conditions);
      }
    }//RunTask    

    //==========================================================================
    /// <summary>
    /// StopTask
    /// </summary>
    public void StopTask()
    {
      // When no upload is running there is nothing to cancel, and the call does nothing.
      if (this.mySyncThread.IsBusy)
      {
        // This only sets CancellationPending. The upload stops at its next check point, sets
        // e.Cancel and returns without a result, so ExportCompleted stores no date.
        this.mySyncThread.CancelAsync();
      }
    }//StopTask    

    //==========================================================================
    /// <summary>
    /// ExportWork
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ExportWork(object sender, DoWorkEventArgs e)
    {
      // An image is re-encoded when its ValImageSizePix is above this value or its stored type is
      // not the JPEG type; otherwise its bytes are sent as stored.
      const Int32 myMaxImageSize = 2000000;
      // Page sizes for keyset paging. A page that comes back exactly full tells the service an
      // upper key bound; a shorter page is the last one and sends 0 instead.
      const Int32 myMaxSelect_TaxonExplView = 500;
      const Int32 myMaxSelect_CollItemExplView = 500;

      // Event entries use the event page size as well, since no separate constant exists for them.
      const Int32 myMaxSelect_CollFeatureView = 10;
      const Int32 myMaxSelect_CollEventView = 10;
      const Int32 myMaxSelect_TaxonThemeView = 100;
      // Also used as the batch size for the document and image uploads: after every 10 rows,
      // progress is reported, cached image memory may be freed, and cancellation is checked.
      const Int32 myMaxSelect_WebExplDocView = 10;

      // myRowTotal is the estimated number of rows to send and myRowLoaded is the number already
      // sent. Every progress percentage is myRowLoaded * 100 / myRowTotal; for example, 300 of
      // 1200 gives 25.
      Int32 myRowCount = 0;
      Int32 myRowLoaded = 0;
      Int32 myRowTotal = 0;

      WebExplWS myWebExplWS;
      WebExplDataSet myExportDataSet;
      WebExplDataSet myTables;
      WebExplDataSet myWebExplGroupDataSet;

      DataSetAccess myDataAccess;

      UserCredDataSet myUserCred;

      // Document types are accepted when the type string occurs anywhere in this list, compared
      // case-insensitively.
      String myDocFileNames = fn.bhn(1642962612) /* ".htm.html.txt.pdf.xml.json" */;

      ImageTableRow myImageRow;

      Boolean imageFormat = false;

      Boolean mySendPerson = false;

      Boolean myExportOpen = false;

      // Both lookup sets come from the shared lookup data; the collection id from the user's
      // credentials selects every collection-specific row used below.
      myUserCred = (UserCredDataSet)LookupDataSet.GetDataSet(fn.bhn(1642922316) /* "UserCred" */);
      CodeDataSet myCodeDataSet = (CodeDataSet)LookupDataSet.GetDataSet(fn.bhn(1642937982) /* "Code" */);
      Int32 myCollID = UserCredDataSetRules.CollID(myUserCred);

      // When this is false, the collector and determiner fields are cleared on every item row
      // before upload.
      Boolean publishPersonInfo = CollectionTableRules.PublishPersonInfo(myCodeDataSet.CollectionTable, myCollID);

      // Negative progress values are signals rather than percentages. -1 carries a status text,
      // while -101 and -102 are sent with an empty string at phase boundaries.
      this.mySyncThread.ReportProgress(-101, String.Empty);
      this.mySyncThread.ReportProgress(0, String.Empty);

      // A missing or wrongly typed argument gives an empty condition set, so neither flag below is
      // set.
      QbConditions myConditions = e.Argument as QbConditions;
      if (myConditions == null)
      {
        myConditions = new QbConditions();
      }

      // Only conditions that report UseConditionData count. If the same field name appears twice,
      // the later value wins.
      for (Int32 i = 0; i < myConditions.Count; i++)
      {
        QbCondition myCondition = myConditions[i];
        if (myCondition.UseConditionData() == true)
        {
          if (myCondition.FieldName == fn.bhn(1642962510) /* "Query_Open" */)
          {
            // When set, the stored last upload date is cleared further down, which makes the
            // document pass send every document.
            myExportOpen = Convert.ToBoolean(myCondition.Value);
          }
          if (myCondition.FieldName == fn.bhn(1642962557) /* "Query_Test" */)
          {
            // When set, the run only does the opening step through SetWebExplOpen and returns
            // before anything is uploaded.
            mySendPerson = Convert.ToBoolean(myCondition.Value);
          }
        }
      }

      // This is a process-wide setting, so it affects every later ServicePointManager connection
      // in the process, not just this service.
      System.Net.ServicePointManager.SecurityProtocol =
        SecurityProtocolType.Tls |
        SecurityProtocolType.Tls12;

      myWebExplWS = new WebExplWS();

      CodeDataSetRules myDataSetRules = new CodeDataSetRules(this.DbSettings, this.LookupDataSet);

      EventDataSet myEventDataSet = new EventDataSet();

      myExportDataSet = new WebExplDataSet();
      myTables = new WebExplDataSet();
      myWebExplGroupDataSet = new WebExplDataSet();

      myDataAccess = new DataSetAccess(this.DbSettings, false);

      try
      {
        // Both code rows and a service URL are required; any one missing aborts with the
        // no-configuration error before any network or database write.
        CollectionTableRow collRow = myCodeDataSet.CollectionTable.FindByCollID(myCollID);
        CollExplTableRow collExplRow = myCodeDataSet.CollExplTable.FindByCollID(myCollID);
        if (collRow == null || collExplRow == null || (Field.HasValue(collExplRow.ValWSUrl) == false))
        {
          throw new SystemTaskException(Resources.SYSTASK_NOCONFIG);
        }

        // The stored service password must pass Password.IsValid; it is later used as, or hashed
        // into, the account id.
        if (Password.IsValid(Field.ToString(collExplRow.ValWSPassword)) == false)
        {
          throw new SystemTaskException(Resources.SYSTASK_INVPWD);
        }

        if (mySendPerson == true)
        {
          // Tillåt läsning mot webben
          String webExplURL = Field.ToString(collExplRow.ValWSUrl);
          // Nothing is uploaded, no result is set and the finally block still disposes the
          // resources, so ExportCompleted stores no new date.
          SetWebExplOpen(this.DbSettings, webExplURL);
          return;
        }

        if (myExportOpen == true)
        {
          // The change is made only in memory here. ExportCompleted overwrites this field on
          // success, but until then the document pass sees no date and uses DateTime.MinValue.
          collExplRow.ValLastModDate = DBNull.Value;
        }

        myWebExplWS.Url = Field.ToString(collExplRow.ValWSUrl);
        // The system proxy, when there is one, is given the process's default network credentials.
        myWebExplWS.Proxy = WebRequest.GetSystemWebProxy();
        if (myWebExplWS.Proxy != null)
        {
          myWebExplWS.Proxy.Credentials = CredentialCache.DefaultCredentials;
        }
        // 20 * 60 * 1000 = 1,200,000 ms, so a single service call may run for up to 20 minutes
        // before timing out.
        myWebExplWS.Timeout = 20 * 60 * 1000;

        // This start time becomes the load marker, part of the collection image file name and the
        // task result that ExportCompleted stores.
        DateTime startTime = DateTime.Now;

        // Existing load rows are read and then deleted, so after the store below the table holds
        // only this run's single marker row.
        DataSetRules.FillDataDirect(this.DbSettings, myExportDataSet, myExportDataSet.WebExplLoadTable, null);
        DataSetRules.DeleteDataDirect(this.DbSettings, myExportDataSet, myExportDataSet.WebExplLoadTable);

        WebExplLoadTableRow loadRow = myExportDataSet.WebExplLoadTable.NewRow();
        loadRow.ValCollID = myCollID;
        loadRow.ValModDate = startTime.ToString();
        myExportDataSet.WebExplLoadTable.AddRow(loadRow);

        DataSetRules.StoreDataDirect(this.DbSettings, myExportDataSet, myExportDataSet.WebExplLoadTable);

        // The stored row is read back at index 0; this relies on the delete and add above leaving
        // exactly one row.
        loadRow = myExportDataSet.WebExplLoadTable[0];

        object lastModDate = loadRow.ValModDate;

        // These tables are switched off for the bulk fill and back on right after. Each of them is
        // filled on its own later, either by a filtered fill, a seek or keyset paging into a
        // separate dataset.
        this.mySyncThread.ReportProgress(-1, fn.bhn(1642962544) /* "Skapar datamängden..." */);
        DataTableRules.SetTableFill(myExportDataSet.CodeListExplView, false);
        DataTableRules.SetTableFill(myExportDataSet.CollItemExplView, false);
        DataTableRules.SetTableFill(myExportDataSet.TaxonExplView, false);
        DataTableRules.SetTableFill(myExportDataSet.TaxonDocExplView, false);
        DataTableRules.SetTableFill(myExportDataSet.TaxonThemeExplView, false);
        DataTableRules.SetTableFill(myExportDataSet.ImageExplView, false);
        DataTableRules.SetTableFill(myExportDataSet.TaxGroupExplView, false);
        DataTableRules.SetTableFill(myExportDataSet.WebExplGroupTable, false);
        DataTableRules.SetTableFill(myExportDataSet.CollFeatureExplView, false);
        DataTableRules.SetTableFill(myExportDataSet.CollEventExplView, false);
        DataTableRules.SetTableFill(myExportDataSet.CollEventEntryExplView, false);

        DataSetRules.FillDataDirect(this.DbSettings, myExportDataSet);

        DataTableRules.SetTableFill(myExportDataSet.CodeListExplView, true);
        DataTableRules.SetTableFill(myExportDataSet.CollItemExplView, true);
        DataTableRules.SetTableFill(myExportDataSet.TaxonExplView, true);
        DataTableRules.SetTableFill(myExportDataSet.TaxonDocExplView, true);
        DataTableRules.SetTableFill(myExportDataSet.TaxonThemeExplView, true);
        DataTableRules.SetTableFill(myExportDataSet.ImageExplView, true);
        DataTableRules.SetTableFill(myExportDataSet.TaxGroupExplView, true);
        DataTableRules.SetTableFill(myExportDataSet.WebExplGroupTable, true);
        DataTableRules.SetTableFill(myExportDataSet.CollFeatureExplView, true);
        DataTableRules.SetTableFill(myExportDataSet.CollEventExplView, true);
        DataTableRules.SetTableFill(myExportDataSet.CollEventEntryExplView, true);

        // WebExplView must hold at least one row after the fill; otherwise this index throws and
        // the run fails before contacting the service.
        WebExplViewRow myExplRow = myExportDataSet.WebExplView[0];
        myExplRow.ValLastModDate = lastModDate;
        // The collection GUID is normalised with UuidConvert.ToUuidKey before upload, the same
        // conversion used for collUuid below.
        myExplRow.ValCollGuid = UuidConvert.ToUuidKey(Field.ToString(myExplRow.ValCollGuid));

        // The collection image changes by month. The column name is "ValCollImg" plus the
        // two-digit month, so in March the value is read from ValCollImg03 when that column has a
        // value.
        String colCollImgField = fn.bhn(1642934997) /* "ValCollImg" */ + DateTime.Now.Month.ToString(fn.bhn(1642937881)) /* "00" */;
        if (Field.HasValue(collExplRow[colCollImgField]) == true)
        {
          myExplRow.ValCollImage = collExplRow[colCollImgField];
        }

        // The same factor and JPEG type are used for every resize in this method; imageFormatType
        // is reset to JPEG again before each later pass.
        const float myResizeFactor = 2;
        String imageFormatType = ImageHandler.GetImageType(ImageFormat.Jpeg);
        // The collection image, when it has a value, is passed through ResizeImage with factor 2
        // and re-encoded as JPEG. Its width and height are updated to match.
        if (Field.HasValue(myExplRow.ValCollImage))
        {
          Image resizedImage = ImageHandler.ResizeImage((Byte[])myExplRow.ValCollImage, myResizeFactor, imageFormatType, false);
          try
          {
            myExplRow.ValCollImage = ImageHandler.ImageToByteArray(resizedImage, imageFormatType);
            myExplRow.ValCollImageWidth = resizedImage.Width;
            myExplRow.ValCollImageHeight = resizedImage.Height;
          }
          finally
          {
            if (resizedImage != null)
            {
              resizedImage.Dispose();
            }
          }
        }

        // File name under which the collection image is sent: "CI", the formatted start time, a
        // dot and the image type.
        myExplRow.ValCollImageFile = fn.bhn(1642962453) /* "CI" */ + startTime.ToString(fn.bhn(1642962442)) /* "yyyymmddHHnnss" */ + fn.bhn(1642929698) /* "." */ + imageFormatType;
        myExplRow.ValMultiLanguages = LangConfig.Languages;
        myExplRow.ValClientVersion = this.myProductVersion;

        // Hämta grupperna
        DataSetRules.FillDataDirect(this.DbSettings, myWebExplGroupDataSet, myWebExplGroupDataSet.WebExplGroupTable, null);
        // The stored group rows are deleted so that the taxon pass can rebuild them from scratch
        // in myGroupTable before they are stored again.
        DataSetRules.DeleteDataDirect(this.DbSettings, myWebExplGroupDataSet, myWebExplGroupDataSet.WebExplGroupTable);

        WebExplGroupTable myGroupTable = myWebExplGroupDataSet.WebExplGroupTable;

        // The code lists are limited to this collection and ordered by CodeListID, replacing
        // whatever the bulk fill put there.
        DataSetRules.SeekDataDirect(
          this.DbSettings,
          myExportDataSet.CodeListExplView,
          fn.bhn(1642931118) /* "SELECT * FROM [CodeListExplView] WHERE " */ +
          myExportDataSet.CodeListExplView.ColCollID.ColumnName +
          fn.bhn(1642936611) /* " = " */ +
          myCollID +
          fn.bhn(1642930130) /* " ORDER BY [CodeListID]" */);

        // Each of these lookup views gets one extra row of zero or empty values, added without
        // accepting changes; these rows are uploaded and counted like any other.
        myExportDataSet.CountryExplView.LoadDataRow(
          new object[]
            {
              String.Empty, // CountryIso
              String.Empty, // ValCountry
            }, false);

        myExportDataSet.OceanExplView.LoadDataRow(
         new object[]
            {
              0, // OwnerGlobalID
              0, // ParentGlobalID
              String.Empty, // ValOceanName
              String.Empty, // ValOceanNameCross
            }, false);

        myExportDataSet.ProjectExplView.LoadDataRow(
          new object[]
            {
              0, // ProjectID
              String.Empty, // ValProjectName
            }, false);

        myExportDataSet.CodeListExplView.LoadDataRow(
          new object[]
            {
              0, // ProjectID
              0, // OwnerGlobalID
              String.Empty, // ValList
              String.Empty, // ValCode
              0, // ValCodeIndex
              0, // ValCodeIndexOrder
            }, false);

        myExportDataSet.CollLocationExplView.LoadDataRow(
          new object[]
            {
              0, // CollLocationID
              String.Empty, // ValLocationCode
              String.Empty, // ValLocationName
            }, false);

        myExportDataSet.CollItemTypeExplView.LoadDataRow(
          new object[]
            {
              0, // CollItemTypeID
              String.Empty, // ValItemCode
              0, // ValItemCodeIndex
            }, false);

        myExportDataSet.CollLocationTypeExplView.LoadDataRow(
          new object[]
            {
              0, // CollLocationTypeID
              String.Empty, // ValLocationCode
              String.Empty, // ValLocationName
              0, // ValPlaceCodeIndex
              DBNull.Value, // ValPlaceMarkerType
              DBNull.Value, // ValPlaceMarkerImage
              DBNull.Value, // ValImageFull
              0 // ValImageSizePix
            }, false);

        // The common-name table is read once and reused for both event entries and taxa; the Get
        // helpers look rows up in it by primary key.
        DataTable commonNamesView = TaxonDataSetRules.TaxonCommonNames(this.DbSettings, null);

        // For each place type with a marker type, the marker bitmap is encoded into ValImageFull
        // and the bitmap is disposed; types without a marker, or whose marker lookup returns null,
        // keep their existing value.
        foreach (CollLocationTypeExplViewRow myPlaceTypeRow in myExportDataSet.CollLocationTypeExplView)
        {
          if (Field.HasValue(myPlaceTypeRow.ValPlaceMarkerType) == true)
          {
            Int32 myGooglePinType = Convert.ToInt32(myPlaceTypeRow.ValPlaceMarkerType);
            Bitmap markerBitmap = MarkerImage.GetMarker(myGooglePinType);
            if (markerBitmap != null)
            {
              myPlaceTypeRow.ValImageFull = ImageHandler.ImageToByteArray(markerBitmap, fn.bhn(1642943772));
              markerBitmap.Dispose();
            }
          }
        }

        // Exportfilbilder som skall med
        String filterImageFull = myExportDataSet.ImageExplView.ColModDate.ColumnName + fn.bhn(1642927491) /* " > " */ + myExportDataSet.ImageExplView.ColImageID.ColumnName;
        // The filter is built from two column names joined by " > ", so the fill compares the
        // ModDate column against the ImageID column.
        DataSetRules.FillDataDirect(this.DbSettings, myExportDataSet, myExportDataSet.ImageExplView, filterImageFull);

        // Exportfiler som skall med
        String filterTaxonDocFull = myExportDataSet.TaxonDocExplView.ColModDate.ColumnName + fn.bhn(1642927491) /* " > " */ + myExportDataSet.TaxonDocExplView.ColTaxonDocID.ColumnName;
        // The document rows filled here drive two later steps: the document file names just below
        // and the document upload after EndLoadData.
        DataSetRules.FillDataDirect(this.DbSettings, myExportDataSet, myExportDataSet.TaxonDocExplView, filterTaxonDocFull);
        foreach (TaxonDocExplViewRow taxonDocRow in myExportDataSet.TaxonDocExplView)
        {
          // Example: a document with id 15 and type ".pdf" gets the name "D15.pdf". The same name
          // is sent with the document content later.
          taxonDocRow.ValDocFilename = fn.bhn(1642962481) /* "D" */ + Field.ToString(taxonDocRow.ValTaxonDocID) + Field.ToString(taxonDocRow.ValDocType);
        }

        // Räkna antal rader
        myRowTotal = 0;
        // The estimate is every row now in the export dataset plus the item and taxon counts
        // reported by the two count views. Those counts stand in for the item and taxon pages,
        // which therefore add only to myRowLoaded later.
        myRowLoaded = 0;
        foreach (DataTable table in myExportDataSet.Tables)
        {
          myRowTotal += table.Rows.Count;
        }
        myRowTotal += (myExportDataSet.CollItemCountExplView.Count > 0 ? Convert.ToInt32(myExportDataSet.CollItemCountExplView[0].ValItemCount) : 0);
        myRowTotal += (myExportDataSet.TaxonCountExplView.Count > 0 ? Convert.ToInt32(myExportDataSet.TaxonCountExplView[0].ValTaxonCount) : 0);

        // An empty collection aborts here, which also keeps the percentage divisions below from
        // dividing by zero.
        if (myRowTotal == 0)
        {
          throw new SystemTaskException(Resources.SYSTASK_NODATA);
        }

        // This is the last cancellation check before the service session starts; the paging loops
        // do not check again.
        if (this.mySyncThread.CancellationPending == true)
        {
          e.Cancel = true;
          return;
        }

        this.mySyncThread.ReportProgress(-102, String.Empty);

        String collUuid = UuidConvert.ToUuidKey(Field.ToString(collRow.ValCollUuid));

        Boolean compressFormat = false;
        Boolean useRecordKey = false;
        // Any failure in QueryInfo is swallowed, leaving both flags false: data goes as compressed
        // XML and the plain password is used as the account id.
        try
        {
          String webExplInfo = myWebExplWS.QueryInfo(collUuid, fn.bhn(1642962465) /* "Turnkey" */);
          compressFormat = webExplInfo.Contains(fn.bhn(1642962889) /* "DeflateJsonEncoded" */);
          useRecordKey = webExplInfo.Contains(fn.bhn(1642962940) /* "RecordKeyUpload" */);
        }
        catch
        {
          // Ignore
        }

        this.mySyncThread.ReportProgress(-1, fn.bhn(1642962926) /* "Skickar informationsdata..." */);

        // When the service advertises record-key upload, only the SHA-2 hash of the password is
        // sent as the account id.
        String accountID = Field.ToString(collExplRow.ValWSPassword);
        if (useRecordKey == true)
        {
          accountID = Encryption64.CreateSHA2Hash(accountID);
        }

        // BeginLoadData opens the session that EndLoadData closes; every LoadDataAll and
        // LoadDataNamed call for table data sits between the two.
        myWebExplWS.BeginLoadData(collUuid, accountID);

        foreach (DataTable table in myExportDataSet.Tables)
        {
          myRowCount += table.Rows.Count;
        }
        // Image and document rows are not counted as sent here because they are counted one by one
        // during the media and image passes.
        myRowLoaded += myRowCount - myExportDataSet.ImageExplView.Count - myExportDataSet.TaxonDocExplView.Count;
        // The whole export dataset goes in a single call, serialised as JSON or XML depending on
        // what the service advertised.
        myWebExplWS.LoadDataAll(collUuid, GetTransferData(myExportDataSet, compressFormat));

        this.mySyncThread.ReportProgress((myRowLoaded * 100) / myRowTotal, myRowLoaded + fn.bhn(1642937537) /* " av " */ + myRowTotal);

        // Fynd
        this.mySyncThread.ReportProgress(-1, fn.bhn(1642962824) /* "Skapar datapost för fynd..." */);
        // myTables is reused for every paged pass and cleared before each one, so each
        // LoadDataNamed call carries only the current page.
        myTables.Clear();

        DataTableRules.SetSelectMaxRows(myTables.CollFeatureExplView, myMaxSelect_CollFeatureView);
        DataTableRules.SetColRel(myTables.CollFeatureExplView.ColPlaceID, fn.bhn(1642962857) /* "ASC" */);
        // Keyset paging: each seek is seeded with the last key of the previous page, starting from
        // Int32.MinValue. LoadDataNamed gets the start key + 1 and, for a full page, the last key.
        // For example, with 10 rows whose last PlaceID is 40, the call sends MinValue+1 and 40,
        // and the next seek starts from 40.
        Int32 featurePlaceID = Int32.MinValue;
        Int32 lastPlaceID = 0;
        for (;;)
        {
          CollFeatureExplViewRow collFeatureRow = myTables.CollFeatureExplView.NewRow();
          collFeatureRow.ValPlaceID = featurePlaceID;
          DataSetRules.SeekDataDirect(this.DbSettings, myTables.CollFeatureExplView, collFeatureRow, myTables.CollFeatureExplView.ColPlaceID.ColumnName);

          Int32 nRows = myTables.CollFeatureExplView.Count;
          if (nRows == 0)
          {
            // An empty page ends the pass, including when there are no features at all.
            break;
          }
          collFeatureRow = myTables.CollFeatureExplView[nRows - 1];
          lastPlaceID = Convert.ToInt32(collFeatureRow.ValPlaceID);

          imageFormat = false;
          imageFormatType = ImageHandler.GetImageType(ImageFormat.Jpeg);
          foreach (CollFeatureExplViewRow pRow in myTables.CollFeatureExplView)
          {
            // Images are resized and re-encoded as JPEG. If that fails, the image is dropped from
            // the row and a log line goes out through progress -1, but the row is still uploaded.
            if (Field.HasValue(pRow.ValImageFull) == true)
            {
              imageFormat = true;
              try
              {
                Image featureImage = ImageHandler.ResizeImage((Byte[])pRow.ValImageFull, myResizeFactor, imageFormatType, false);
                try
                {
                  pRow.ValImageFull = ImageHandler.ImageToByteArray(featureImage, imageFormatType);
                  pRow.ValImageWidth = featureImage.Width;
                  pRow.ValImageHeight = featureImage.Height;
                }
                finally
                {
                  if (featureImage != null)
                  {
                    featureImage.Dispose();
                  }
                }
                pRow.ValImageFile = fn.bhn(1642962851) /* "PI" */ + Field.ToString(pRow.ValPlaceID) + fn.bhn(1642929698) /* "." */ + imageFormatType;
              }
              catch (Exception ex)
              {
                pRow.ValImageFull = DBNull.Value;
                String logReport = String.Format(fn.bhn(1642962773), Field.ToString(pRow.ValPlaceCode), Field.ToString(pRow.ValPlaceName), ex.Message);
                this.mySyncThread.ReportProgress(-1, logReport);
              }
            }
            // Attached documents whose type is not in the accepted list lose their content, name
            // and type before upload; accepted ones are named "PD", then the place id, then the
            // type.
            if (Field.HasValue(pRow.ValDocContent) == true)
            {
              if (myDocFileNames.Contains(Field.ToString(pRow.ValDocType), StringComparison.InvariantCultureIgnoreCase) == true)
              {
                pRow.ValDocFileName = fn.bhn(1642962706) /* "PD" */ + Field.ToString(pRow.ValPlaceID) + Field.ToString(pRow.ValDocType);
              }
              else
              {
                pRow.ValDocContent = DBNull.Value;
                pRow.ValDocFileName = DBNull.Value;
                pRow.ValDocType = DBNull.Value;
              }
            }
          }
          if (imageFormat == true)
          {
            // Cached image memory is released once per page, and only when that page had at least
            // one image.
            ImageHandler.FreeImageMemory();
          }
          // A page shorter than the page size sends 0 as its upper bound, which marks it as the
          // last page of this table.
          myWebExplWS.LoadDataNamed(collUuid, myTables.CollFeatureExplView.TableName, GetTransferData(myTables, compressFormat), featurePlaceID + 1, (nRows == myMaxSelect_CollFeatureView ? lastPlaceID : 0));

          myRowLoaded += nRows;
          // Feature rows were not in the estimate, so each page raises both the total and the
          // loaded count; the percentage therefore climbs without passing 100.
          myRowTotal += nRows;

          this.mySyncThread.ReportProgress((myRowLoaded * 100) / myRowTotal, myRowLoaded + fn.bhn(1642937537) /* " av " */ + myRowTotal);
          featurePlaceID = lastPlaceID;
          myTables.CollFeatureExplView.Clear();
        }

        // Event
        this.mySyncThread.ReportProgress(-1, fn.bhn(1642962690) /* "Skapar datapost för händelser..." */);
        myTables.Clear();
        DataTableRules.SetSelectMaxRows(myTables.CollEventExplView, myMaxSelect_CollEventView);
        DataTableRules.SetColRel(myTables.CollEventExplView.ColEventID, fn.bhn(1642962857) /* "ASC" */);
        Int32 eventEventID = Int32.MinValue;
        // Despite its name, this holds the last EventID of the current page, and it becomes the
        // seed for the next seek.
        Int32 eventEntryID = 0;
        for (;;)
        {
          CollEventExplViewRow collEventRow = myTables.CollEventExplView.NewRow();
          collEventRow.ValEventID = eventEventID;
          DataSetRules.SeekDataDirect(this.DbSettings, myTables.CollEventExplView, collEventRow, myTables.CollEventExplView.ColEventID.ColumnName);

          Int32 nRows = myTables.CollEventExplView.Count;
          if (nRows == 0)
          {
            break;
          }
          collEventRow = myTables.CollEventExplView[nRows - 1];
          eventEntryID = Convert.ToInt32(collEventRow.ValEventID);

          // Same steps as the feature pass, using "EI" and "ED" name prefixes, and the event
          // number and name in the failure log line.
          imageFormat = false;
          imageFormatType = ImageHandler.GetImageType(ImageFormat.Jpeg);
          foreach (CollEventExplViewRow eRow in myTables.CollEventExplView)
          {
            if (Field.HasValue(eRow.ValImageFull) == true)
            {
              imageFormat = true;
              try
              {
                Image eventImage = ImageHandler.ResizeImage((Byte[])eRow.ValImageFull, myResizeFactor, imageFormatType, false);
                try
                {
                  eRow.ValImageFull = ImageHandler.ImageToByteArray(eventImage, imageFormatType);
                  eRow.ValImageWidth = eventImage.Width;
                  eRow.ValImageHeight = eventImage.Height;
                }
                finally
                {
                  if (eventImage != null)
                  {
                    eventImage.Dispose();
                  }
                }
                eRow.ValImageFile = fn.bhn(1642942848) /* "EI" */ + Field.ToString(eRow.ValEventID) + fn.bhn(1642929698) /* "." */ + imageFormatType;
              }
              catch (Exception ex)
              {
                eRow.ValImageFull = DBNull.Value;
                String logReport = String.Format(fn.bhn(1642962726), Field.ToString(eRow.ValEventNo), Field.ToString(eRow.ValEventName), ex.Message);
                this.mySyncThread.ReportProgress(-1, logReport);
              }
            }
            if (Field.HasValue(eRow.ValDocContent) == true)
            {
              if (myDocFileNames.Contains(Field.ToString(eRow.ValDocType), StringComparison.InvariantCultureIgnoreCase) == true)
              {
                eRow.ValDocFileName = fn.bhn(1642962144) /* "ED" */ + Field.ToString(eRow.ValEventID) + Field.ToString(eRow.ValDocType);
              }
              else
              {
                eRow.ValDocContent = DBNull.Value;
                eRow.ValDocFileName = DBNull.Value;
                eRow.ValDocType = DBNull.Value;
              }
            }
          }
          if (imageFormat == true)
          {
            ImageHandler.FreeImageMemory();
          }
          myWebExplWS.LoadDataNamed(collUuid, myTables.CollEventExplView.TableName, GetTransferData(myTables, compressFormat), eventEventID + 1, (nRows == myMaxSelect_CollEventView ? eventEntryID : 0));

          myRowLoaded += nRows;
          myRowTotal += nRows;

          this.mySyncThread.ReportProgress((myRowLoaded * 100) / myRowTotal, myRowLoaded + fn.bhn(1642937537) /* " av " */ + myRowTotal);
          eventEventID = eventEntryID;
          myTables.CollEventExplView.Clear();
        }

        myTables.Clear();
        // Event entries are paged by EventEntryID with the event page size.
        DataTableRules.SetSelectMaxRows(myTables.CollEventEntryExplView, myMaxSelect_CollEventView);
        DataTableRules.SetColRel(myTables.CollEventEntryExplView.ColEventEntryID, fn.bhn(1642962857) /* "ASC" */);
        Int32 lastEventEntryID = Int32.MinValue;
        Int32 lastEventEntryId = 0;
        for (;;)
        {
          CollEventEntryExplViewRow collEventEntryRow = myTables.CollEventEntryExplView.NewRow();
          collEventEntryRow.ValEventEntryID = lastEventEntryID;
          DataSetRules.SeekDataDirect(this.DbSettings, myTables.CollEventEntryExplView, collEventEntryRow, myTables.CollEventEntryExplView.ColEventEntryID.ColumnName);

          Int32 nRows = myTables.CollEventEntryExplView.Count;
          if (nRows == 0)
          {
            break;
          }
          collEventEntryRow = myTables.CollEventEntryExplView[nRows - 1];
          lastEventEntryId = Convert.ToInt32(collEventEntryRow.ValEventEntryID);

          imageFormat = false;
          imageFormatType = ImageHandler.GetImageType(ImageFormat.Jpeg);
          foreach (CollEventEntryExplViewRow eRow in myTables.CollEventEntryExplView)
          {
            // Entries linked to a taxon take its common name and language from the shared
            // common-name table, or DBNull when the taxon has none.
            if (Field.HasValue(eRow.ValTaxonID) == true)
            {
              eRow.ValCommonName = GetCommonName(commonNamesView, eRow.ValTaxonID);
              eRow.ValCommonNameLang = GetCommonNameLang(commonNamesView, eRow.ValTaxonID);
            }
            if (Field.HasValue(eRow.ValImageFull) == true)
            {
              imageFormat = true;
              try
              {
                Image eventEntryImage = ImageHandler.ResizeImage((Byte[])eRow.ValImageFull, myResizeFactor, imageFormatType, false);
                try
                {
                  eRow.ValImageFull = ImageHandler.ImageToByteArray(eventEntryImage, imageFormatType);
                  eRow.ValImageWidth = eventEntryImage.Width;
                  eRow.ValImageHeight = eventEntryImage.Height;
                }
                finally
                {
                  if (eventEntryImage != null)
                  {
                    eventEntryImage.Dispose();
                  }
                }
                eRow.ValImageFile = fn.bhn(1642962066) /* "EEI" */ + Field.ToString(eRow.ValEventEntryID) + fn.bhn(1642929698) /* "." */ + imageFormatType;
              }
              catch (Exception ex)
              {
                // To log a failed entry image readably, the parent event and the entry are looked
                // up by id for the event number and entry name.
                eRow.ValImageFull = DBNull.Value;
                CollEventTableRow eventRow = myEventDataSet.CollEventTable.NewRow();
                DataTableRules.LookupData(this.DbSettings, myEventDataSet.CollEventTable, eRow.ValEventID, eventRow);
                CollEventEntryTableRow entryRow = myEventDataSet.CollEventEntryTable.NewRow();
                DataTableRules.LookupData(this.DbSettings, myEventDataSet.CollEventEntryTable, eRow.ValEventEntryID, entryRow);
                String logReport = String.Format(fn.bhn(1642962054), Field.ToString(eventRow.ValEventNo), Field.ToString(entryRow.ValEntryName), ex.Message);
                this.mySyncThread.ReportProgress(-1, logReport);
              }
            }
            if (Field.HasValue(eRow.ValDocContent) == true)
            {
              if (myDocFileNames.Contains(Field.ToString(eRow.ValDocType), StringComparison.InvariantCultureIgnoreCase) == true)
              {
                eRow.ValDocFileName = fn.bhn(1642962047) /* "EED" */ + Field.ToString(eRow.ValEventEntryID) + Field.ToString(eRow.ValDocType);
              }
              else
              {
                eRow.ValDocContent = DBNull.Value;
                eRow.ValDocFileName = DBNull.Value;
                eRow.ValDocType = DBNull.Value;
              }
            }
          }
          if (imageFormat == true)
          {
            ImageHandler.FreeImageMemory();
          }
          myWebExplWS.LoadDataNamed(collUuid, myTables.CollEventEntryExplView.TableName, GetTransferData(myTables, compressFormat), lastEventEntryID + 1, (nRows == myMaxSelect_CollEventView ? lastEventEntryId : 0));

          myRowLoaded += nRows;
          myRowTotal += nRows;

          this.mySyncThread.ReportProgress((myRowLoaded * 100) / myRowTotal, myRowLoaded + fn.bhn(1642937537) /* " av " */ + myRowTotal);
          lastEventEntryID = lastEventEntryId;
          myTables.CollEventEntryExplView.Clear();
        }

        // Taxon
        this.mySyncThread.ReportProgress(-1, fn.bhn(1642962025) /* "Skapar datapost för taxon..." */);
        myTables.Clear();

        // The web-link and theme tables are read once; each taxon row looks itself up in them by
        // primary key.
        DataTable webLinkView = TaxonDataSetRules.TaxonWebLinks(this.DbSettings);
        DataTable themeView = TaxonDataSetRules.TaxonThemes(this.DbSettings);

        TaxGroupTable myInfraFamilyTable = new TaxGroupTable();

        DataTableRules.SetSelectMaxRows(myTables.TaxonExplView, myMaxSelect_TaxonExplView);
        DataTableRules.SetColRel(myTables.TaxonExplView.ColNameID, fn.bhn(1642962857) /* "ASC" */);
        // Taxon paging seeds from 0 rather than Int32.MinValue, so the first call reports a start
        // key of 1.
        Int32 minNameID = 0;
        Int32 maxNameID = 0;
        for (;;)
        {
          TaxonExplViewRow taxonRow = myTables.TaxonExplView.NewRow();
          taxonRow.ValNameID = minNameID;
          DataSetRules.SeekDataDirect(this.DbSettings, myTables.TaxonExplView, taxonRow, myTables.TaxonExplView.ColNameID.ColumnName);

          Int32 nRows = myTables.TaxonExplView.Count;
          if (nRows == 0)
          {
            break;
          }

          taxonRow = myTables.TaxonExplView[nRows - 1];
          maxNameID = Convert.ToInt32(taxonRow.ValNameID);

          foreach (TaxonExplViewRow tRow in myTables.TaxonExplView)
          {
            // Namn
            tRow.ValCommonName = GetCommonName(commonNamesView, tRow.ValTaxonID);
            tRow.ValCommonNameLang = GetCommonNameLang(commonNamesView, tRow.ValTaxonID);
            tRow.ValCommonNameSearch = GetCommonNameSearch(commonNamesView, tRow.ValTaxonID);

            tRow.ValWebLink = GetWebLink(webLinkView, tRow.ValTaxonID);

            tRow.ValThemeTypes = GetThemeTypes(themeView, tRow.ValTaxonID);

            // The ancestor at Order rank is looked up from the taxon's parent group. When one is
            // found, its id and name are stored as the taxon's order group; otherwise those fields
            // keep their values.
            TaxGroupTableRow infraFamilyRow = TaxGroupTableRules.GetParentGroup(this.DbSettings, myInfraFamilyTable, tRow.ValGroupIDParent, TaxRankType.Order, myCodeDataSet.TaxRankTable);
            if (infraFamilyRow != null)
            {
              tRow.ValGroupIDOrder = infraFamilyRow.ValGroupID;
              tRow.ValGroupNameOrder = infraFamilyRow.ValGroupName;
            }

            // Every group a taxon touches is gathered into myGroupTable, which is stored after
            // this pass.
            AddWebExplGroups(this.DbSettings, myGroupTable, tRow, myCodeDataSet.TaxGroup02View);
          }
          myWebExplWS.LoadDataNamed(collUuid, myTables.TaxonExplView.TableName, GetTransferData(myTables, compressFormat), minNameID + 1, (nRows == myMaxSelect_TaxonExplView ? maxNameID : 0));

          myRowLoaded += nRows;
          // Only the loaded count rises here, because the taxon count was already part of the
          // estimate.
          this.mySyncThread.ReportProgress((myRowLoaded * 100) / myRowTotal, myRowLoaded + fn.bhn(1642937537) /* " av " */ + myRowTotal);
          minNameID = maxNameID;
          myTables.TaxonExplView.Clear();
        }

        this.mySyncThread.ReportProgress(-1, fn.bhn(1642961938) /* "Skapar datapost för taxontema..." */);
        myTables.Clear();
        DataTableRules.SetSelectMaxRows(myTables.TaxonThemeExplView, myMaxSelect_TaxonThemeView);
        DataTableRules.SetColRel(myTables.TaxonThemeExplView.ColThemeID, fn.bhn(1642962857) /* "ASC" */);

        Int32 minThemeID = 0;
        Int32 maxThemeID = 0;
        for (;;)
        {
          TaxonThemeExplViewRow themeRow = myTables.TaxonThemeExplView.NewRow();
          themeRow.ValThemeID = minThemeID;
          DataSetRules.SeekDataDirect(this.DbSettings, myTables.TaxonThemeExplView, themeRow, myTables.TaxonThemeExplView.ColThemeID.ColumnName);

          Int32 nRows = myTables.TaxonThemeExplView.Count;
          if (nRows == 0)
          {
            break;
          }
          themeRow = myTables.TaxonThemeExplView[nRows - 1];
          maxThemeID = Convert.ToInt32(themeRow.ValThemeID);

          myWebExplWS.LoadDataNamed(collUuid, myTables.TaxonThemeExplView.TableName, GetTransferData(myTables, compressFormat), minThemeID + 1, (nRows == myMaxSelect_TaxonThemeView ? maxThemeID : 0));
          myRowLoaded += nRows;
          // Theme rows were not in the estimate, so both counts rise.
          myRowTotal += nRows;

          this.mySyncThread.ReportProgress((myRowLoaded * 100) / myRowTotal, myRowLoaded + fn.bhn(1642937537) /* " av " */ + myRowTotal);
          minThemeID = maxThemeID;
          myTables.TaxonThemeExplView.Clear();
        }

        this.mySyncThread.ReportProgress(-1, fn.bhn(1642961967) /* "Skapar datapost för grupper..." */);

        // The group table must be stored after the taxon pass, because AddWebExplGroups fills it
        // during that pass; the group view filled next is read back from the database.
        DataSetRules.StoreDataDirect(this.DbSettings, myWebExplGroupDataSet, myWebExplGroupDataSet.WebExplGroupTable);

        DataSetRules.FillDataDirect(this.DbSettings, myWebExplGroupDataSet, myWebExplGroupDataSet.TaxGroupExplView, null);
        TaxGroupExplView taxGroupExplView = myWebExplGroupDataSet.TaxGroupExplView;
        // As with the other lookup views, one zero or empty row is added before upload.
        taxGroupExplView.LoadDataRow(
          new object[]
            {
              0, // GroupID
              DBNull.Value, // GroupIDParent
              String.Empty, //ValGroupName
              String.Empty, // ValCommonName
              String.Empty, // ValGroupTree
              0, // ValRankLevel
            }, false);

        foreach (TaxGroupExplViewRow tgRow in myWebExplGroupDataSet.TaxGroupExplView)
        {
          // Groups without a common name use their scientific group name, so the common-name field
          // is never empty in the upload.
          if (Field.HasValue(tgRow.ValCommonName) == false)
          {
            tgRow.ValCommonName = tgRow.ValGroupName;
          }
        }

        // Group rows are added to both counts at once because they are sent in a single
        // LoadDataAll call.
        myRowTotal += myWebExplGroupDataSet.TaxGroupExplView.Count;
        myRowLoaded += myWebExplGroupDataSet.TaxGroupExplView.Count;

        myWebExplWS.LoadDataAll(collUuid, GetTransferData(myWebExplGroupDataSet, compressFormat));
        this.mySyncThread.ReportProgress((myRowLoaded * 100) / myRowTotal, myRowLoaded + fn.bhn(1642937537) /* " av " */ + myRowTotal);

        // Inventering
        this.mySyncThread.ReportProgress(-1, fn.bhn(1642962377) /* "Skapar datapost för inventering..." */);
        myTables.Clear();

        DataTableRules.SetSelectMaxRows(myTables.CollItemExplView, myMaxSelect_CollItemExplView);
        DataTableRules.SetColRel(myTables.CollItemExplView.ColItemID, fn.bhn(1642962857) /* "ASC" */);
        Int32 minItemID = 0;
        Int32 maxItemID = 0;
        for (;;)
        {
          CollItemExplViewRow collItemExplRow = myTables.CollItemExplView.NewRow();
          collItemExplRow.ValItemID = minItemID;
          DataSetRules.SeekDataDirect(this.DbSettings, myTables.CollItemExplView, collItemExplRow, myTables.CollItemExplView.ColItemID.ColumnName);

          Int32 nRows = myTables.CollItemExplView.Count;
          if (nRows == 0)
          {
            break;
          }
          collItemExplRow = myTables.CollItemExplView[nRows - 1];
          maxItemID = Convert.ToInt32(collItemExplRow.ValItemID);

          foreach (CollItemExplViewRow iRow in myTables.CollItemExplView)
          {
            // Missing publish levels count as 0. ValPublish is then raised to the highest of the
            // three; for example, Publish 1, AccPublish 2 and TaxPublish 3 give 3.
            if (Convert.IsDBNull(iRow.ValTaxPublish) == true)
            {
              iRow.ValTaxPublish = 0;
            }
            if (Convert.IsDBNull(iRow.ValAccPublish) == true)
            {
              iRow.ValAccPublish = 0;
            }
            if (Convert.IsDBNull(iRow.ValPublish) == true)
            {
              iRow.ValPublish = 0;
            }

            if (Convert.ToInt32(iRow.ValAccPublish) > Convert.ToInt32(iRow.ValPublish))
            {
              iRow.ValPublish = iRow.ValAccPublish;
            }

            if (Convert.ToInt32(iRow.ValTaxPublish) > Convert.ToInt32(iRow.ValPublish))
            {
              iRow.ValPublish = iRow.ValTaxPublish;
            }

            if (publishPersonInfo == false)
            {
              iRow.ValCollector = DBNull.Value;
              iRow.ValDetPerson = DBNull.Value;
            }

            iRow.ValLocalitySearch = GetLocalitySearch(iRow);

            // Project ids stored as a comma-separated string are turned into codes joined by "/",
            // or null when none match.
            iRow.ValProjectName = GetProjectCodes(myCodeDataSet.ProjectTable, Field.ToString(iRow.ValProjectID));
          }
          myWebExplWS.LoadDataNamed(collUuid, myTables.CollItemExplView.TableName, GetTransferData(myTables, compressFormat), minItemID + 1, (nRows == myMaxSelect_CollItemExplView ? maxItemID : 0));

          myRowLoaded += nRows;
          // Item rows were estimated from the count view, so only the loaded count rises.
          this.mySyncThread.ReportProgress((myRowLoaded * 100) / myRowTotal, myRowLoaded + fn.bhn(1642937537) /* " av " */ + myRowTotal);
          minItemID = maxItemID;
          myTables.CollItemExplView.Clear();
        }
        this.mySyncThread.ReportProgress(-1, fn.bhn(1642962408) /* "Slutför överföringen..." */);

        // This closes the table session. Documents and images are sent afterwards through their
        // own calls and need no open session.
        myWebExplWS.EndLoadData(collUuid);

        this.mySyncThread.ReportProgress(-1, fn.bhn(1642962311) /* "Skickar taxondokument..." */);
        // Dokument
        TaxonDocTable myTaxonDocTable = new TaxonDocTable();
        TaxonDocTableRow myTaxonDocRow = myTaxonDocTable.NewRow();
        DateTime myDocDateTime;
        // Documents changed within one day before the last successful upload are sent again. With
        // no stored date, for example after Query_Open, every document is sent.
        if (Field.HasValue(collExplRow.ValLastModDate) == false)
        {
          myDocDateTime = DateTime.MinValue;
        }
        else
        {
          myDocDateTime = Convert.ToDateTime(collExplRow.ValLastModDate);
          myDocDateTime = myDocDateTime.AddDays(-1);
        }
        DateTime myModDate;

        this.mySyncThread.ReportProgress(-101, String.Empty);

        myRowCount = 0;
        foreach (TaxonDocExplViewRow docRow in myExportDataSet.TaxonDocExplView)
        {
          myModDate = Convert.ToDateTime(docRow.ValModDate);
          if (myModDate >= myDocDateTime)
          {
            myTaxonDocRow.ValTaxonDocID = docRow.ValTaxonDocID;
            myTaxonDocRow.ValDocContent = DBNull.Value;
            // Only the content column is read from the database for this document id; the single
            // row object is reused for every document.
            myDataAccess.GetFieldData(myTaxonDocRow, new DataColumn[] { myTaxonDocRow.Table.ColDocContent });

            myTaxonDocRow.ValDocFilename = docRow.ValDocFilename;

            try
            {
              // Unlike the image failures, a document upload failure is logged and then rethrown,
              // which ends the whole run.
              myWebExplWS.LoadMedia(collUuid, Field.ToString(myTaxonDocRow.ValDocFilename), (Byte[])myTaxonDocRow.ValDocContent);
            }
            catch (Exception ex)
            {
              String logReport = String.Format(fn.bhn(1642962337) /* "Dokument {0} : {1}" */, myTaxonDocRow.ValDocFilename, ex.Message);
              this.mySyncThread.ReportProgress(-1, logReport);
              // A failed document upload is reported, and the run stops with the error.
              throw;
            }
          }
          // Every document row counts toward progress, whether it was sent or skipped as
          // unchanged.
          myRowCount++;
          myRowLoaded++;
          if (myRowCount >= myMaxSelect_WebExplDocView)
          {
            this.mySyncThread.ReportProgress((myRowLoaded * 100) / myRowTotal, myRowLoaded + fn.bhn(1642937537) /* " av " */ + myRowTotal);
            myRowCount = 0;
            // Cancellation is checked only at these 10-row batch boundaries, so up to 10 further
            // uploads can happen after StopTask.
            if (this.mySyncThread.CancellationPending == true)
            {
              e.Cancel = true;
              return;
            }
          }
        }

        this.mySyncThread.ReportProgress(-1, fn.bhn(1642962287) /* "Skickar bilder..." */);
        // Bilder
        ImageTable myImageTable = new ImageTable();
        myImageRow = myImageTable.NewRow();

        this.mySyncThread.ReportProgress(-101, String.Empty);

        myRowCount = 0;
        imageFormat = false;
        imageFormatType = ImageHandler.GetImageType(ImageFormat.Jpeg);
        // Images already on the server, matched by "<ImageID>.<type>", are skipped, so a rerun
        // sends only missing images.
        String[] webExplImages = myWebExplWS.GetImageList();

        List<String> webExplImageList = new List<String>(webExplImages);

        foreach (ImageExplViewRow imageRow in myExportDataSet.ImageExplView)
        {
          String importFormatFilename = Field.ToString(imageRow.ValImageID) + fn.bhn(1642929698) /* "." */ + imageFormatType;
          if (webExplImageList.Contains(importFormatFilename) == false)
          {
            myImageRow.ValImageID = imageRow.ValImageID;
            myImageRow.ValImageFull = DBNull.Value;
            myDataAccess.GetFieldData(
              myImageRow,
              new DataColumn[]
              {
                myImageRow.Table.ColImageFull,
                myImageRow.Table.ColImageType
              });

            myImageRow.ValTaxonID = imageRow.ValTaxonID;

            // The stored type is lower-cased before it is compared with the JPEG type string.
            myImageRow.ValImageType = Field.ToString(myImageRow.ValImageType).ToLowerInvariant();
            // Images over the size threshold, or stored in another format, are resized and
            // re-encoded. If that fails, the original bytes are still sent, and only a log line
            // reports the problem.
            if ((Convert.ToInt32(imageRow.ValImageSizePix) > myMaxImageSize) || (myImageRow.ValImageType.Equals(imageFormatType) == false))
            {
              imageFormat = true;
              try
              {
                resizedImage = ImageHandler.ResizeImage((Byte[])myImageRow.ValImageFull, myResizeFactor, imageFormatType, false);
                try
                {
                  myImageRow.ValImageFull = ImageHandler.ImageToByteArray(resizedImage, imageFormatType);
                }
                finally
                {
                  if (resizedImage != null)
                  {
                    resizedImage.Dispose();
                  }
                }
              }
              catch (Exception ex)
              {
                String taxonName = TaxonDataSetRules.GetTaxonName(this.DbSettings, myImageRow.ValTaxonID);
                String logReport = String.Format(fn.bhn(1642962185) /* "Bild {0} : {1} : {2}" */, myImageRow.ValImageID, taxonName, ex.Message);
                this.mySyncThread.ReportProgress(-1, logReport);
              }
            }
            // Every image not already on the server is sent, whether or not it was re-encoded.
            myWebExplWS.LoadImage(collUuid,
              Field.ToString(myImageRow.ValImageID),
              imageFormatType,
              (Byte[])myImageRow.ValImageFull
              );
          }
          myRowCount++;
          myRowLoaded++;

          if (myRowCount >= myMaxSelect_WebExplDocView)
          {
            this.mySyncThread.ReportProgress((myRowLoaded * 100) / myRowTotal, myRowLoaded + fn.bhn(1642937537) /* " av " */ + myRowTotal);
            myRowCount = 0;
            // The flag covers one batch of 10, so memory is freed only after batches that actually
            // re-encoded an image.
            if (imageFormat == true)
            {
              ImageHandler.FreeImageMemory();
            }
            imageFormat = false;
            if (this.mySyncThread.CancellationPending == true)
            {
              e.Cancel = true;
              return;
            }
          }
        }
        // The last partial batch may still hold re-encoded image memory.
        if (imageFormat == true)
        {
          ImageHandler.FreeImageMemory();
        }

        this.mySyncThread.ReportProgress(-102, String.Empty);
        this.mySyncThread.ReportProgress(-1, fn.bhn(1642959562) /* "Slutför bilder..." */);
        // Forces the bar to 100% by reporting the total as loaded.
        this.mySyncThread.ReportProgress(myRowTotal * 100 / myRowTotal, myRowTotal + fn.bhn(1642937537) /* " av " */ + myRowTotal);

        myWebExplWS.EndLoadImages(collUuid);

        // The Query_Test case returned earlier, so this always runs on a full upload and calls
        // SetWebExplOpen after the images are finished.
        if (mySendPerson == false)
        {
          // Tillåt läsning mot webben
          this.mySyncThread.ReportProgress(-1, fn.bhn(1642959592) /* "Tillåter läsning av information..." */);
          String webExplURL = Field.ToString(collExplRow.ValWSUrl);
          SetWebExplOpen(this.DbSettings, webExplURL);
        }

        this.mySyncThread.ReportProgress(-1, fn.bhn(1642930309) /* "Uppladdning klar" */);
        // The start time string is the task result that ExportCompleted writes as the collection's
        // last upload date; the cancel paths return before this and leave the result null.
        e.Result = startTime.ToString();
      }
      catch
      {
        // The exception is rethrown unchanged, so BackgroundWorker passes it to ExportCompleted as
        // e.Error and no date is stored.
        throw;
      }
      finally
      {
        myExportDataSet.Dispose();
        myTables.Dispose();
        myDataAccess.Dispose();
        myWebExplWS.Dispose();
      }
    }


    //==========================================================================
    /// <summary>
    /// ExportCompleted
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ExportCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // Only a finished run stores a date: a cancelled run, an exception, or the Query_Test early
      // return (which sets no result) all leave the stored date as it was.
      if ((e.Cancelled == false) && (e.Error == null) && (e.Result != null))
      {
        CodeDataSetRules myRules = new CodeDataSetRules(this.DbSettings, this.LookupDataSet);

        UserCredDataSet myUserCred = (UserCredDataSet)this.LookupDataSet.GetDataSet(fn.bhn(1642922316) /* "UserCred" */);
        CodeDataSet myCodeDataSet = (CodeDataSet)this.LookupDataSet.GetDataSet(fn.bhn(1642937982) /* "Code" */);

        // The collection row is found again from the current credentials; if it is gone, nothing
        // is stored.
        CollExplTableRow collExplRow = myCodeDataSet.CollExplTable.FindByCollID(UserCredDataSetRules.CollID(myUserCred));
        if (collExplRow != null)
        {
          collExplRow.ValLastModDate = e.Result;
          myRules.StoreData(myCodeDataSet, myCodeDataSet.CollExplTable);
        }
      }
    }


    //==========================================================================
    /// <summary>
    /// GetCommonName
    /// </summary>
    /// <param name="namesView"></param>
    /// <param name="nameID"></param>
    /// <returns></returns>
    private static Object GetCommonName(DataTable namesView, Object nameID)
    {
      // Rows.Find needs a primary key on the common-name table; a taxon with no row yields DBNull,
      // which leaves the target field empty.
      DataRow row = namesView.Rows.Find(nameID);
      if (row == null)
      {
        return DBNull.Value;
      }
      return row[fn.bhn(1642950434) /* "ValCommonName" */];
    }


    //==========================================================================
    /// <summary>
    /// GetCommonNameLang
    /// </summary>
    /// <param name="namesView"></param>
    /// <param name="nameID"></param>
    /// <returns></returns>
    private static Object GetCommonNameLang(DataTable namesView, Object nameID)
    {
      // Same lookup as GetCommonName, returning the language column.
      DataRow row = namesView.Rows.Find(nameID);
      if (row == null)
      {
        return DBNull.Value;
      }
      return row[fn.bhn(1642949838) /* "ValCommonNameLang" */];
    }


    //==========================================================================
    /// <summary>
    /// GetCommonNameSearch
    /// </summary>
    /// <param name="namesView"></param>
    /// <param name="nameID"></param>
    /// <returns></returns>
    private static Object GetCommonNameSearch(DataTable namesView, Object nameID)
    {
      // Same lookup, returning the search form of the common name.
      DataRow row = namesView.Rows.Find(nameID);
      if (row == null)
      {
        return DBNull.Value;
      }
      return row[fn.bhn(1642949790) /* "ValCommonNameSearch" */];
    }


    //==========================================================================
    /// <summary>
    /// GetWebLink
    /// </summary>
    /// <param name="webLinkView"></param>
    /// <param name="taxonID"></param>
    /// <returns></returns>
    private static Object GetWebLink(DataTable webLinkView, Object taxonID)
    {
      // Looked up by taxon id; a missing row gives DBNull.
      DataRow row = webLinkView.Rows.Find(taxonID);
      if (row == null)
      {
        return DBNull.Value;
      }
      return row[fn.bhn(1642922334) /* "ValWebLink" */];
    }


    //==========================================================================
    /// <summary>
    /// GetThemeTypes
    /// </summary>
    /// <param name="taxonThemeView"></param>
    /// <param name="taxonID"></param>
    /// <returns></returns>
    private static Object GetThemeTypes(DataTable taxonThemeView, Object taxonID)
    {
      // Looked up by taxon id; a missing row gives DBNull.
      DataRow row = taxonThemeView.Rows.Find(taxonID);
      if (row == null)
      {
        return DBNull.Value;
      }
      return row[fn.bhn(1642949644) /* "ValThemeTypes" */];
    }

    //==========================================================================
    /// <summary>
    /// GetLocalitySearch
    /// </summary>
    /// <param name="iRow"></param>
    /// <returns></returns>
    private static Object GetLocalitySearch(CollItemExplViewRow iRow)
    {
      // The non-empty parts are joined, each with a leading ", ". For example, Div1 "Skåne", no
      // Div2 and locality "Höör" give ", Skåne, Höör", which becomes "Skåne, Hoor" after trimming.
      String myLocalitySearch = String.Empty;
      if (Field.HasValue(iRow.ValDiv1Name) == true)
      {
        myLocalitySearch += fn.bhn(1642929707) /* ", " */ + Field.ToString(iRow.ValDiv1Name);
      }
      if (Field.HasValue(iRow.ValDiv2Name) == true)
      {
        myLocalitySearch += fn.bhn(1642929707) /* ", " */ + Field.ToString(iRow.ValDiv2Name);
      }

      if (Field.HasValue(iRow.ValLocality) == true)
      {
        myLocalitySearch += fn.bhn(1642929707) /* ", " */ + Field.ToString(iRow.ValLocality);
      }
      if (myLocalitySearch.Length > 0)
      {
        // Remove(0, 2) drops the first ", ". Only lowercase "ö" is replaced by "o".
        myLocalitySearch = myLocalitySearch.Remove(0, 2).Replace(fn.bhn(1642931877) /* "ö" */, fn.bhn(1642924922) /* "o" */);

        // The result is cut to the column's MaxLength so it fits the LocalitySearch column.
        Int32 localitySearchLength = iRow.Table.ColLocalitySearch.MaxLength;
        if (myLocalitySearch.Length > localitySearchLength)
        {
          myLocalitySearch = myLocalitySearch.Substring(0, localitySearchLength);
        }
        return myLocalitySearch;
      }
      // With no division names and no locality, the field becomes DBNull rather than an empty
      // string.
      return DBNull.Value;
    }


    //==========================================================================
    /// <summary>
    /// AddWebExplGroups
    /// </summary>
    /// <param name="dataSet"></param>
    /// <param name="webGroupTable"></param>
    /// <param name="taxonRow"></param>
    /// <param name="sourceTable"></param>
    private static void AddWebExplGroups(DbSettings dataSet, WebExplGroupTable webGroupTable, TaxonExplViewRow taxonRow, TaxGroup02View sourceTable)
    {
      // The group id, the parent id and the order id are each added at most once, checked with
      // FindByGroupID; the first parameter, though named dataSet, is the database settings used
      // for lookups.
      if (Field.HasValue(taxonRow.ValGroupID) == true)
      {
        if (webGroupTable.FindByGroupID(Convert.ToInt32(taxonRow.ValGroupID)) == null)
        {
          webGroupTable.Rows.Add(taxonRow.ValGroupID);
        }
      }
      if (Field.HasValue(taxonRow.ValGroupIDParent) == true)
      {
        // The tree walk below runs only when the parent is new to the table, so each parent's
        // ancestors are walked once per upload.
        if (webGroupTable.FindByGroupID(Convert.ToInt32(taxonRow.ValGroupIDParent)) == null)
        {
          webGroupTable.Rows.Add(taxonRow.ValGroupIDParent);

          TaxGroup02ViewRow targetRow = sourceTable.NewRow();
          if (DataTableRules.LookupData(dataSet, sourceTable, taxonRow.ValGroupIDParent, targetRow) == true)
          {
            TaxRankType rankLevel = (TaxRankType)Convert.ToInt32(targetRow.ValRankLevel);

            // For an infra-familial parent, the '¤'-separated group tree is walked from its
            // third-to-last entry toward the root. Ancestors of InfraFamilial or Family rank are
            // added, and the walk stops at the first other rank. For example, "1¤5¤9¤12¤20" checks
            // 9, then 5, then 1.
            if (rankLevel == TaxRankType.InfraFamilial)
            {
              String[] taxonFamilies = Field.ToString(taxonRow.ValGroupTree).Split(new Char[] { '¤' }, StringSplitOptions.RemoveEmptyEntries);
              for (Int32 i = (taxonFamilies.Length - 3); i >= 0; i--)
              {
                Int32 groupID = Convert.ToInt32(taxonFamilies[i]);
                // targetRow is reused for every lookup, so its rank is overwritten each time; ids
                // that fail the lookup are skipped without stopping the walk.
                if (DataTableRules.LookupData(dataSet, sourceTable, groupID, targetRow) == true)
                {
                  rankLevel = (TaxRankType)Convert.ToInt32(targetRow.ValRankLevel);
                  if ((rankLevel != TaxRankType.InfraFamilial) && (rankLevel != TaxRankType.Family))
                  {
                    break;
                  }
                  if (webGroupTable.FindByGroupID(groupID) == null)
                  {
                    webGroupTable.Rows.Add(groupID);
                  }
                }
              }
            }
          }
        }
      }
      // The order group was set during the taxon pass when an Order-rank ancestor was found.
      if (Field.HasValue(taxonRow.ValGroupIDOrder) == true)
      {
        if (webGroupTable.FindByGroupID(Convert.ToInt32(taxonRow.ValGroupIDOrder)) == null)
        {
          webGroupTable.Rows.Add(taxonRow.ValGroupIDOrder);
        }
      }
    }

    //==========================================================================
    /// <summary>
    /// SetWebExplOpen
    /// </summary>
    /// <param name="dbSettings"></param>
    /// <param name="webUrl"></param>
    private static void SetWebExplOpen(DbSettings dbSettings, String webUrl)
    {
      // Opening comes down to calling UpdateQRCodes through a WebExplAccess, which is disposed
      // even when that call throws.
      WebExplAccess myDataAccess = new WebExplAccess(dbSettings);
      try
      {
        myDataAccess.UpdateQRCodes();
      }
      finally
      {
        myDataAccess.Dispose();
      }
    }


    //==========================================================================
    /// <summary>
    /// GetProjectCodes
    /// </summary>
    /// <param name="projectTable"></param>
    /// <param name="projectIdList"></param>
    /// <returns></returns>
    private static String GetProjectCodes(ProjectTable projectTable, String projectIdList)
    {
      // Null or empty input returns null, not an empty string, so the item field is left without a
      // value.
      if (String.IsNullOrEmpty(projectIdList) == true)
      {
        return null;
      }

      String resultList;
      ProjectTableRow projectRow;

      projectRow = null;
      // Example: "3,7" where both ids exist with codes A and B gives "A/B". Ids with no project
      // row are skipped, and a non-numeric id makes Convert.ToInt32 throw a FormatException.
      String[] projectIds = projectIdList.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
      resultList = String.Empty;
      foreach (String projectId in projectIds)
      {
        projectRow = projectTable.FindByProjectID(Convert.ToInt32(projectId));
        if (projectRow != null)
        {
          if (resultList.Length > 0)
          {
            resultList += fn.bhn(1642937860) /* "/" */;
          }
          resultList += Field.ToString(projectRow.ValProjectCode);
        }
      }
      // If no id matched, null is returned, the same as for empty input.
      if (resultList.Length > 0)
      {
        return resultList;
      }
      return null;
    }

    //==========================================================================
    /// <summary>
    /// GetTransferData
    /// </summary>
    /// <param name="dataSet"></param>
    /// <param name="compressFormat"></param>
    /// <returns></returns>
    private static Byte[] GetTransferData(DataSet dataSet, Boolean compressFormat)
    {
      // JSON is used only when the service's QueryInfo reply mentioned DeflateJsonEncoded;
      // otherwise compressed XML is used, including when QueryInfo failed.
      if (compressFormat == true)
      {
        return DataSetRules.CompressJSON(dataSet);
      }
      else
      {
        return DataSetRules.CompressXML(dataSet);
      }
    }


    //==========================================================================
    /// <summary>
    /// GetWorkerThread
    /// </summary>
    /// <returns></returns>
    public BackgroundWorker GetWorkerThread()
    {
      // This class attaches no ProgressChanged handler, so the progress reports reach only
      // handlers a caller attaches through this worker.
      return this.mySyncThread;
    }


    #region IDisposable
    //==========================================================================
    /// <summary>
    /// Dispose
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      // No finalizer is declared here, so suppressing finalization only matters for subclasses
      // that may add one.
      GC.SuppressFinalize(this);
    }


    //==========================================================================
    /// <summary>
    /// Dispose
    /// </summary>
    /// <param name="disposing"></param>
    private void Dispose(Boolean disposing)
    {
      // The worker is a managed object, so there is nothing to release when called without
      // disposing.
      if (disposing == false)
      {
        return;
      }

      if (mySyncThread != null)
      {
        mySyncThread.Dispose();
        // After disposal the field is null, so RunTask, StopTask and GetWorkerThread can no longer
        // be used.
        mySyncThread = null;
      }
    }
    #endregion IDisposable

  }//UploadWebExpl

}//Pellavo.Data.Rules
