/*
 * Re-processes stored images on a BackgroundWorker. RunTask passes the caller's query conditions
 * to the worker. The DoWork handler removes two special conditions (a required maximum size and an
 * overwrite flag), adds a size condition, and selects the matching image IDs. For each ID it loads
 * the image columns into one scratch row, runs them through ImageHandler.OpenAndPrepImageData and
 * writes the columns back. Progress is reported every ten images and at the last one, and
 * cancellation is checked only at those points.
 */
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using QueryBuilder.Common;
using System;
using System.ComponentModel;
using System.Data;

namespace Pellavo.Data.Rules
{
	public class RefreshImage : SystemTaskBase, ISystemTask, IDisposable
	{
		#region Declarations

		/// <summary>
		/// Owned by this task, handed out through GetWorkerThread and released in Dispose.
		/// </summary>
		private BackgroundWorker refreshThread = new BackgroundWorker();

		#endregion

		#region Public and Private Methods

		public RefreshImage(DbSettings dbSettings,
							ILookupDataSet lookupDataSet)
			: base(dbSettings, lookupDataSet)
		{
			// Both flags must be set before the handler calls ReportProgress and StopTask calls
			// CancelAsync, because BackgroundWorker throws InvalidOperationException otherwise.
			this.refreshThread.WorkerReportsProgress = true;
			this.refreshThread.WorkerSupportsCancellation = true;
			this.refreshThread.DoWork +=
									new DoWorkEventHandler(refrImages_DoWork);
		}

		public void Init(string productVersion)
		{
		}

		public void RunTask(QbConditions conditions)
		{
			// RunWorkerAsync throws on a busy worker, so a second request during a run is dropped.
			if (this.refreshThread.IsBusy)
				return;

			this.refreshThread.RunWorkerAsync(conditions);
		}

		public void StopTask()
		{
			if (this.refreshThread.IsBusy)
				this.refreshThread.CancelAsync();
		}

		private void refrImages_DoWork(object sender, DoWorkEventArgs e)
		{
			ImageTableRow addedRow;
			QbConditions conditions;
			QbCondition condSize;
			QbCondition removeCond;
			int i, icount;
			int progressCounter, progressFreq;
			ImageTable imageTable;
			ImageTable resultImageTable;
			progressCounter = 0;
			progressFreq = 10;
			this.refreshThread.ReportProgress(-101, string.Empty);	// show the Form and Cancel buttons
			this.refreshThread.ReportProgress(0, string.Empty);
			Nullable<int> maxImageSize;
			maxImageSize = null;
			bool overwrite;
			overwrite = false;
			conditions = e.Argument as QbConditions;
			if (conditions == null)
				conditions = new QbConditions();
			// Conditions pro maxImageSize a overwrite
			for (i = conditions.Count - 1; i >= 0; i--)
				{
				// The loop runs backwards so that Remove can drop the current condition without
				// shifting the ones still to be visited.
				removeCond = conditions[i];
				if (removeCond.UseConditionData())
					{
					if (removeCond.FieldName == StringTable.be(-1339609572))
						{
						// The cast expects a boxed int or null. If a condition appears twice, the
						// earliest one in the list wins, because the backward loop reaches it
						// last.
						maxImageSize = (Nullable<int>)removeCond.Value;
						conditions.Remove(removeCond);
						}
					else if (removeCond.FieldName == StringTable.be(-1339609585))
						{
						overwrite = System.Convert.ToBoolean(removeCond.Value);
						conditions.Remove(removeCond);
						}
					}
				}
			// The exception is raised on the worker thread, so BackgroundWorker passes it to
			// RunWorkerCompleted as its Error.
			if (!maxImageSize.HasValue)
				{
				throw new SystemTaskException(Resources.SYSTASK_IMAGERES);
				}
			int imageInfo_maxImageSide;
			imageInfo_maxImageSide = maxImageSize.Value;
			int maxSizePix;
			// A value of 2 gives 2,000,000, so the condition built below keeps images whose size
			// field exceeds two million. Values above 2147 overflow the int product.
			maxSizePix = imageInfo_maxImageSide * 1000 * 1000;
			string forceImageFormat;
			// When overwrite is set, every image is prepared in this one format; otherwise each
			// row keeps its own stored type.
			forceImageFormat = overwrite ? StringTable.be(-1339609539) : null;
			// Image size
			condSize = new QbCondition();
			condSize.Id = StringTable.be(-1339609557);
			condSize.IsSelected = true;
			condSize.FieldName = StringTable.be(-1339609557);
			condSize.FieldType = DataType.Int;
			condSize.Operator = OperatorType.More;
			condSize.Value = maxSizePix;
			// This is added after the special conditions were removed, so BuildSQLWhere sees only
			// this condition and the caller's other ones.
			conditions.Add(condSize);
			// Where clause
			IDbCommand cmdCond;
			cmdCond = BuildSQLWhere(this.DbSettings, conditions, null);
			// Input and result data sets
			DataSetAccess accessDs;
			accessDs = new DataSetAccess(this.DbSettings, false);
			resultImageTable = new ImageTable();
			imageTable = new ImageTable();
			// Columns that are never loaded must be able to hold DBNull in the scratch row.
			foreach (DataColumn colNoSel in imageTable.Columns)
				{
				colNoSel.AllowDBNull = true;
				}
			foreach (DataColumn colNoSel in resultImageTable.Columns)
				{
				colNoSel.AllowDBNull = true;
				SqlBuilder.SetColSelect(colNoSel, false);
				}
			// Only the ID column is selected for the search, so the blobs are fetched one image at
			// a time in the loop.
			SqlBuilder.SetColSelect(resultImageTable.ColImageID, true);
			// Add prazdnou radku pro pro potreby image handleru
			addedRow = imageTable.NewRow();
			// One scratch row is reused for every image, and the loop resets its blob fields to
			// DBNull so data from one image cannot carry into the next.
			imageTable.AddRow(addedRow);
			try
				{
				DataSetRules.SeekDataDirect(this.DbSettings, resultImageTable, cmdCond, null);
				for (icount = resultImageTable.Count, i = 0; i < icount; i++)
					{
					ImageTableRow imageRow;
					imageRow = resultImageTable[i];
					addedRow.ValImageID = imageRow.ValImageID;
					addedRow.ValImageFull = System.Convert.DBNull;
					addedRow.ValImageThumb = System.Convert.DBNull;
					addedRow.ValImageProps = System.Convert.DBNull;
					// get fields
					accessDs.GetFieldData(addedRow, addedRow.Table.ColImageFull,
												addedRow.Table.ColImageThumb,
												addedRow.Table.ColImageType,
												addedRow.Table.ColImageProps);
					// prepare images
					string theImageFormat;
					// The type read by GetFieldData is used unless overwrite forced a format.
					theImageFormat = (forceImageFormat != null)
										? forceImageFormat
										: Field.ToString(addedRow.ValImageType);
					// The SetFieldData that follows also writes the two size columns, which
					// GetFieldData did not read.
					ImageHandler.OpenAndPrepImageData(
												addedRow,
												(byte[])addedRow.ValImageFull,
												imageInfo_maxImageSide,
												string.Empty, theImageFormat);
					// set fields
					accessDs.SetFieldData(addedRow, addedRow.Table.ColImageFull,
													addedRow.Table.ColImageThumb,
													addedRow.Table.ColImageSizePix,
													addedRow.Table.ColImageSizeByte,
													addedRow.Table.ColImageType,
													addedRow.Table.ColImageProps);
					progressCounter += 1;
					// With 25 images, progress is reported after images 10, 20 and 25, at 40, 80
					// and 100 percent.
					if (progressCounter >= progressFreq || i == icount - 1)
						{
						this.refreshThread.ReportProgress((i + 1) * 100 / icount,
											(i + 1).ToString() + StringTable.be(-1339609498) + icount.ToString());
						progressCounter = 0;
						if (this.refreshThread.CancellationPending)
							{
							e.Cancel = true;
							return;
							}
						}
					}
				}
			finally
				{
				// All three objects are disposed whether the loop finishes, is cancelled or
				// throws.
				resultImageTable.Dispose();
				imageTable.Dispose();
				accessDs.Dispose();
				}
			}

		#region IDisposable members

		public BackgroundWorker GetWorkerThread()
		{
			// Callers use this to subscribe to ProgressChanged and RunWorkerCompleted.
			return this.refreshThread;
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// There is no finalizer, so only the disposing path does any work. Nulling the field
			// makes a second Dispose a no-op.
			if (!disposing)
				return;
			if (this.refreshThread != null)
				{
				this.refreshThread.Dispose();
				this.refreshThread = null;
				}
		}

		#endregion

		#endregion
		}
	}
