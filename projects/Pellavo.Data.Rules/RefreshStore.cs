/*
 * Re-saves store stock on a background worker in two passes, first the stock localities and then
 * the stock items. Each pass stores in batches of 100 through StoreStockDataSetRules. Both tables
 * are read in full before either pass starts. One counter runs across both passes, so progress
 * covers their combined size. Failed batches are stored again without the rows that carry errors,
 * and a cancellation request is checked after each batch.
 */
using System;
using System.ComponentModel;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using QueryBuilder.Common;

namespace Pellavo.Data.Rules
{
	public class RefreshStore : SystemTaskBase, ISystemTask, IDisposable
	{
		/// <summary>
		/// This is the worker that RunTask and StopTask drive and GetWorkerThread returns; Dispose
		/// releases it and sets it to null.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private BackgroundWorker worker = new BackgroundWorker();

		public RefreshStore(DbSettings dbSettings, ILookupDataSet lookupDataSet)
			: base(dbSettings, lookupDataSet)
		{
			this.worker.WorkerReportsProgress = true;
			this.worker.WorkerSupportsCancellation = true;
			this.worker.DoWork += new DoWorkEventHandler(this.OnDoWork);
		}

		public void Init(string productVersion)
		{
		}

		public void RunTask(QbConditions conditions)
		{
			if (this.worker.IsBusy)
			{
				return;
			}
			this.worker.RunWorkerAsync(conditions
				);
		}

		public void StopTask()
		{
			if (this.worker.IsBusy)
			{
				this.worker.CancelAsync();
			}
		}

		private void OnDoWork(object sender, DoWorkEventArgs e)
		{
			StoreStockDataSet batchSet;
			int pending = 0;
			StoreStockDataSet sourceSet;
			int processed;
			StoreStockDataSetRules rules;
			StockLocalityTableRow localityRow;
			int count;
			int localityIndex;
			int itemIndex;
			int total;
			StockItemTableRow itemRow;
			int batchSize = 100
				;
			// processed counts rows across both passes and is raised after each row's batch check,
			// which is why the reports use processed + 1.
			processed = 0;
			worker.ReportProgress(-101, 
				string.Empty
				);
			worker.ReportProgress(0, 
				string.Empty
				);
			rules = new StoreStockDataSetRules(DbSettings, LookupDataSet);
			rules.LockModified = true
				;
			sourceSet = new StoreStockDataSet();
			batchSet = new StoreStockDataSet
				();
			QbConditions conditions = e.Argument as QbConditions;
			if (
				object
				.ReferenceEquals(conditions, null)
				)
			{
				conditions = new QbConditions();
			}
			try
			{
				// Both tables are read with a null filter string.
				rules.SeekData(sourceSet.StockLocalityTable, 
					(string)null
					);
				rules.SeekData(sourceSet.StockItemTable, 
					(string)null
					);
				total
					=
					sourceSet.StockLocalityTable.Count
					+
					sourceSet.StockItemTable.Count;
				batchSet.StockLocalityTable.Clear();
				count
					=
					sourceSet.StockLocalityTable.Count;
				// pending is reset before each pass, so a batch never mixes localities and items.
				pending = 0;
				for (
					localityIndex = 0
					; localityIndex < count; localityIndex++
					)
				{
					localityRow = (batchSet
						.StockLocalityTable.Rows.Add(sourceSet.StockLocalityTable[localityIndex
							].ItemArray) as StockLocalityTableRow);
					Misc.NormalizeStrings(localityRow
						);
					localityRow.AcceptChanges();
					localityRow.SetModified();
					// A null coordinate format becomes Unknown, and any other value is cleared to
					// null; that value is then taken as the original one and the stored format is
					// put back, the same as in RefreshLocality.
					if (
						System.Convert.IsDBNull(localityRow
						.ValCoordFormat))
					{
						localityRow.ValCoordFormat = 
							CoordFormatType
							.Unknown
							;
					}
					else
					{
						localityRow.ValCoordFormat
							= 
							System
							.Convert.DBNull;
					}
					localityRow.AcceptChanges();
					localityRow.SetModified();
					// The format is read back from the source row because the batch row's value
					// was replaced just above.
					localityRow.ValCoordFormat = sourceSet.StockLocalityTable[localityIndex].ValCoordFormat;
					pending ++;
					if (
						pending >= batchSize || localityIndex == count
						-
						1
						)
					{
						// When a store fails, the rows carrying errors are removed and the rest
						// are stored once more; GetErrors returns an array, so removing rows
						// inside the foreach is allowed.
						if (!rules.StoreData(
							batchSet, batchSet.StockLocalityTable
							))
						{
							foreach (DataRow errorRow
								in
								batchSet.StockLocalityTable.GetErrors
								())
							{
								batchSet.StockLocalityTable
								.Rows.Remove(errorRow
									);
							}
							if (batchSet
								.StockLocalityTable.
								Count > 0
								)
							{
								rules.StoreData(
									batchSet, batchSet.StockLocalityTable
									);
							}
						}
						batchSet.StockLocalityTable.Clear
							();
						// For example, 150 localities and 50 items give a total of 200: the
						// locality batches report 50 and 75 percent, and the single item batch
						// reports 100 percent at processed 199. When both tables are empty neither
						// loop runs, so total is never used as a zero divisor.
						worker.ReportProgress((processed
						+
						1) * 100 / total, processed
						+
						1 + fn.bhn(1642937537)
						+
						total
						);
						pending = 0;
						if (worker.
							CancellationPending
							)
						{
							e.Cancel = true;
							return;
						}
					}
					processed ++;
				}
				// The second pass stores the items, batched the same way but without the
				// coordinate format step.
				batchSet.StockItemTable.Clear();
				count
					=
					sourceSet.StockItemTable.Count
					;
				pending = 0;
				for (
					itemIndex = 0
					; itemIndex < count
					; itemIndex++
					)
				{
					itemRow = (batchSet
						.StockItemTable.Rows.Add(sourceSet.StockItemTable[itemIndex
							].ItemArray) as
						StockItemTableRow);
					Misc.NormalizeStrings(itemRow
						);
					itemRow.AcceptChanges();
					itemRow.SetModified
						();
					pending ++;
					if (
						pending >= batchSize || itemIndex == count
						-
						1
						)
					{
						if (!rules.StoreData(
							batchSet, batchSet.StockItemTable
							))
						{
							foreach (DataRow errorRow
								in
								batchSet.StockItemTable.GetErrors
								())
							{
								batchSet.StockItemTable.Rows
								.Remove(errorRow);
							}
							if (batchSet.StockItemTable
								.Count > 0)
							{
								rules.StoreData(
									batchSet, batchSet.StockItemTable
									);
							}
						}
						batchSet.StockItemTable.Clear
							();
						worker.ReportProgress((processed
						+
						1) * 100 / total, processed
						+
						1 + fn.bhn(1642937537)
						+
						total
						);
						pending = 0;
						// A stop request during the locality pass ends the task before any item is
						// stored.
						if (worker.
							CancellationPending == true)
						{
							e.Cancel = true;
							return;
						}
					}
					processed ++;
				}
			}
			finally
			{
				((MarshalByValueComponent)sourceSet).Dispose();
				((MarshalByValueComponent)batchSet).Dispose();
			}
		}

		public BackgroundWorker GetWorkerThread()
		{
			return this.worker;
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!disposing)
			{
				return;
			}
			if (this.worker != null)
			{
				this.worker.Dispose();
				this.worker = null;
			}
		}
	}
}
