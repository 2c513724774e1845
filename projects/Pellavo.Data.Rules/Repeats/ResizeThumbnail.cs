/*
 * Rebuilds the stored thumbnail of every image as a background task, ignoring the conditions given
 * to RunTask. The worker loads only the image IDs. For each ID it reads the full image into one
 * reused buffer row, creates a thumbnail encoded with the format name jpg, and keeps the full
 * image instead when the thumbnail would be larger. Only the thumbnail column is written back.
 * Progress is reported and cancellation checked every 10 images.
 */
using System;
using System.ComponentModel;
using QueryBuilder.Common;
using Pellavo.Data.Common;
using Caltevan.Data.Access;
using System.Data;
using Caltevan.Data.Rules;
using System.Diagnostics;

namespace Pellavo.Data.Rules
{
    public class ResizeThumbnail : SystemTaskBase, ISystemTask, IDisposable
    {
        #region Form Support
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BackgroundWorker _workerThread = new BackgroundWorker();

        public ResizeThumbnail(DbSettings dbSettings, ILookupDataSet lookupDataSet) : base(dbSettings, lookupDataSet)
        {
            _workerThread.WorkerReportsProgress = true;
            _workerThread.WorkerSupportsCancellation = true;
            // No RunWorkerCompleted handler is attached, so nothing in this class runs after the
            // pass ends.
            _workerThread.DoWork += WorkerThreadWork;
        }

        public void Init(string productVersion)
        {
        }

        public void RunTask(QbConditions conditions)
        {
            if (_workerThread.IsBusy)
            {
                return;
            }
            _workerThread.RunWorkerAsync(conditions);
        }

        public void StopTask()
        {
            if (_workerThread.IsBusy)
            {
                _workerThread.CancelAsync();
            }
        }

        private void WorkerThreadWork(object sender, DoWorkEventArgs e)
        {
            
            // Countdown to the next progress report, reset to 10; example: 25 images report at i =
            // 9, 19 and 24 as 40, 80 and 100 percent.
            var reportProgress = 10;
            _workerThread.ReportProgress(-101, string.Empty);
            _workerThread.ReportProgress(0, string.Empty);

            var dataAccess = new DataSetAccess(DbSettings, false);

            ImageTable dataSelect;
            ImageTable dataWhere;

            dataSelect = new ImageTable();
            dataWhere = new ImageTable();
            // Select Only Required Fields
            foreach (DataColumn column in dataSelect.Columns)
            {
                // Support to Buffer only changed fields!
                column.AllowDBNull = true;
            }
            foreach (DataColumn column in dataWhere.Columns)
            {
                // Support to Buffer only changed fields!
                column.AllowDBNull = true;
                // Every column is excluded from the select here and only ColImageID is turned back
                // on below, so the seek reads IDs and no image data.
                SqlBuilder.SetColSelect(column, false);
            }
            SqlBuilder.SetColSelect(dataWhere.ColImageID, true);
            // whereRow is a single buffer row in dataSelect, reused for every image; adding it
            // with only some fields set works because all its columns accept nulls.
            var whereRow = dataSelect.NewRow();
            dataSelect.AddRow(whereRow);
            // Main
            try
            {
                DataSetRules.SeekDataDirect(DbSettings, dataWhere, string.Empty);
                var countImages = dataWhere.Count;
                for (var i = 0; i < countImages; i++)
                {
                    var imageRow = dataWhere[i];
                    whereRow.ValImageID = imageRow.ValImageID;

                    // reset Full and thumbnail!
                    // Otherwise we get confused when fields are Nulled in queryrow
                    whereRow.ValImageFull = System.Convert.DBNull;
                    whereRow.ValImageThumb = System.Convert.DBNull;

                    // Load Image      
                    dataAccess.GetFieldData(whereRow, whereRow.Table.ColImageFull);

                    // The thumbnail image is disposed as soon as it has been encoded to bytes.
                    using (System.Drawing.Image imgThumb = ImageHandler.CreateThumbnail((byte[]) whereRow.ValImageFull))
                        whereRow.ValImageThumb = ImageHandler.ImageToByteArray(imgThumb, "jpg");

                    // if converted thumbnail is larger than image
                    // give it prevalence!
                    if (((byte[]) whereRow.ValImageThumb).Length > ((byte[]) whereRow.ValImageFull).Length)
                    {
                        // Example: a 20 KB full image whose encoded thumbnail comes out at 25 KB
                        // gets the 20 KB full bytes as its thumbnail.
                        whereRow.ValImageThumb = whereRow.ValImageFull;
                    }

                    // save thumbnails
                    dataAccess.SetFieldData(whereRow, whereRow.Table.ColImageThumb);

                    reportProgress--;
                    if (reportProgress == 0 || i == countImages - 1)
                    {
                        _workerThread.ReportProgress((i + 1) * 100 / countImages, (i + 1) + " / " + countImages);
                        reportProgress = 10;

                        if (_workerThread.CancellationPending)
                        {
                            // Cancellation is noticed only at report points, so up to 10 more
                            // thumbnails may be rewritten after StopTask.
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
            finally
            {
                // Both tables and the data access object are released even when loading,
                // converting or saving an image throws.
                dataWhere.Dispose();
                dataSelect.Dispose();
                dataAccess.Dispose();
            }
        }

        public BackgroundWorker GetWorkerThread()
        {
            return _workerThread;
        }
        #endregion
        #region Dispose
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }
            // dispose managed resources
            if (_workerThread != null)
            {
                _workerThread.Dispose();
                _workerThread = null;
            }
        }
        #endregion
    }
}
