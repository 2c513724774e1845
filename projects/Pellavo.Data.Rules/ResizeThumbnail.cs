using System;
using System.ComponentModel;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using QueryBuilder.Common;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// System task for resizing thumbnail images.
	/// </summary>
	public class ResizeThumbnail : SystemTaskBase, ISystemTask, IDisposable
	{
        #region Fields

        /// <summary>
        /// Each task owns a single worker, so only one run per instance can be active; RunTask
        /// ignores calls while it is busy.
        /// </summary>
        private BackgroundWorker _workerThread = new BackgroundWorker();

        #endregion

		public ResizeThumbnail(DbSettings dbSettings, ILookupDataSet lookupDataSet)
			: base(dbSettings, lookupDataSet)
		{
			_workerThread.WorkerReportsProgress = true;
			_workerThread.WorkerSupportsCancellation = true;
			// Only DoWork is wired; no completion handler is attached, so nothing is refreshed
			// after this task.
			_workerThread.DoWork += new DoWorkEventHandler(_workerThread_DoWork);
		}

		#region ISystemTask Members

        /// <summary>
        /// Initiate system task.
        /// </summary>
        /// <param name="productVersion">Current application version.</param>
        public void Init(string productVersion)
		{
		}

        /// <summary>
        /// Run system task.
        /// </summary>
        /// <param name="conditions">Selection conditions.</param>
        public void RunTask(QbConditions conditions)
		{
			// Dont start second task before the last one is finished
			if (_workerThread.IsBusy)
				return;

			// Run worker thread
			_workerThread.RunWorkerAsync(conditions);
		}

        /// <summary>
        /// Cancel system task.
        /// </summary>
        public void StopTask()
		{
			if (_workerThread.IsBusy)
			{
				// Stop worker thread async
				_workerThread.CancelAsync();
			}
		}

		#endregion
        
        /// <summary>
		/// Worker thread to do the work.
		/// </summary>
		private void _workerThread_DoWork(object sender, DoWorkEventArgs e)
		{
			// Recreates the thumbnail of every image from its full image, one image at a time,
			// through a single reused edit row.
			ImageTableRow imageEditRecord;
			int records;
			ImageTable ds;
			ImageTable imageEditDataset;
            DataSetAccess accessImage;
			int iProgress = 0;
			// Progress is reported every 10 images rather than every 100.
			int iBlock = 10;

			// Reset progress bar
			_workerThread.ReportProgress(-101, String.Empty);
			_workerThread.ReportProgress(0, String.Empty);

			// Create DataAccess instance
            accessImage = new DataSetAccess(this.DbSettings, false);

			// Create datasets
			imageEditDataset = new ImageTable();
			// imageEditDataset holds the one reused edit row; ds holds the list of image keys.
			ds = new ImageTable();

			// Allow null in fields from source datasets	
			foreach( DataColumn fld in imageEditDataset.Columns)
				fld.AllowDBNull = true;
			// Select only the image key from the source table
			foreach(DataColumn fld in ds.Columns)
			{
				// Null is allowed in every column, because rows here are only partly filled: ds
				// loads only keys, and the edit row gets only a key and image columns.
				fld.AllowDBNull = true;
                SqlBuilder.SetColSelect(fld, false);
			}
			// ImageID is the only column selected, so the image list does not load full images.
			SqlBuilder.SetColSelect(ds.ColImageID, true);

            // Add empty record
            imageEditRecord = (ImageTableRow)imageEditDataset.NewRow();
            // One row is added once and reused for every image instead of creating a row per
            // image.
            imageEditDataset.AddRow(imageEditRecord);

			// Select all data
			try
			{
                // An empty condition selects every image; with zero rows, the loop and all
                // progress reports are skipped.
                DataSetRules.SeekDataDirect(this.DbSettings, ds, string.Empty);
				
				records = ds.Count;
			
				// Loop trough all records
				for(int i = 0; i < records ; i++)
				{
                    ImageTableRow imageRecord = ds[i];
					// Set image key
					imageEditRecord.ValImageID = imageRecord.ValImageID;
					// Both image fields are reset before loading, so data from the previous image
					// never carries over to this one.
					imageEditRecord.ValImageFull = DBNull.Value;
					imageEditRecord.ValImageThumb = DBNull.Value;
					
					// Get full image data
                    accessImage.GetFieldData(imageEditRecord, new DataColumn[]{imageEditRecord.Table.ColImageFull});

					// Convert data
                    using (System.Drawing.Image imgThumb = ImageHandler.CreateThumbnail((byte[])imageEditRecord.ValImageFull))
                        imageEditRecord.ValImageThumb = ImageHandler.ImageToByteArray(imgThumb, StringTable.be(-1339609539));
					// All thumbnails have a max size, a larger image can result , then use the original image as thumbnail. For example .Bmp files.
					if(((byte[])imageEditRecord.ValImageThumb).Length > ((byte[])imageEditRecord.ValImageFull).Length)
						imageEditRecord.ValImageThumb = imageEditRecord.ValImageFull;

					// Save thumbnail to database
                    accessImage.SetFieldData(imageEditRecord, new DataColumn[]{imageEditRecord.Table.ColImageThumb});

					// New thumbnail saved
                    iProgress++;
                    if (iProgress >= iBlock || i == records - 1)
                    {
                        // Update progress bar
                        _workerThread.ReportProgress(((i + 1) * 100 / records), (i + 1) + StringTable.be(-1339609498) + records);
                        // Reset local block counter
                        iProgress = 0;
                        // Check cancels
                        if (_workerThread.CancellationPending)
                        {
                            // Cancellation is checked every iBlock images; thumbnails already
                            // saved stay saved.
                            e.Cancel = true;
                            return;
                        }
                    }
				}
			}
			finally
			{
				// Runs on normal completion, on the cancel return and on an exception.
				ds.Dispose();
                imageEditDataset.Dispose();
                accessImage.Dispose();
			}
		}
        
		/// <summary>
		/// Get background worker thread.
		/// </summary>
		/// <returns>Worker thread.</returns>
		public BackgroundWorker GetWorkerThread()
		{
			return _workerThread;
		}

		#region IDisposable Members

		/// <summary>
		/// Disposing releases the worker; a later RunTask or StopTask would then dereference null.
		/// </summary>
		public void Dispose()
		{
			// Invoke the Dispose method, the true parameter indicates managed and unmanaged objects are disposed
			this.Dispose(true);
			// Tells the garbage collector that the object has been disposed off and OK to garbage collect
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
            // Only disposing, nothing todo on garbage colling
            if (!disposing)
                return;

            // Dispose of worker thread
            if (_workerThread != null)
            {
                _workerThread.Dispose();
                _workerThread = null;
            }
		}

        #endregion
	}
}
