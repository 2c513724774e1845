/*
 * Runs two passes on one BackgroundWorker: first the stock localities, then the stock items, both
 * loaded through SeekData with no condition. Each row is copied into an output set, has its
 * strings normalised and is marked modified. The output set is stored in batches of 100.
 * Localities also get the coordinate-format toggle. Progress counts both tables together, so the
 * bar moves once from 0 to 100 across both passes, and cancellation is checked after every batch
 * in either pass.
 */
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using QueryBuilder.Common;
using System;
using System.ComponentModel;
using System.Data;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Background job that re-saves every stock locality and stock item, marking the coordinate
	/// format of the localities as changed.
	/// </summary>
	public class RefreshStore : SystemTaskBase, ISystemTask, IDisposable
	{
		#region Declarations

		private BackgroundWorker refreshThread = new BackgroundWorker();

		#endregion

		#region Public and Private Methods

		public RefreshStore(Caltevan.Data.Access.DbSettings dbSettings,
							ILookupDataSet lookupDataSet)
			: base(dbSettings, lookupDataSet)
		{
			this.refreshThread.WorkerReportsProgress = true;
			this.refreshThread.WorkerSupportsCancellation = true;
			this.refreshThread.DoWork +=
									new DoWorkEventHandler(refrStorages_DoWork);
		}

		public void Init(string productVersion)
		{
		}

		public void RunTask(QbConditions conditions)
		{
			if (this.refreshThread.IsBusy)
				return;

			// Ignored while busy, because RunWorkerAsync would throw on a running worker.
			this.refreshThread.RunWorkerAsync(conditions);
		}

		public void StopTask()
		{
			if (this.refreshThread.IsBusy)
				this.refreshThread.CancelAsync();
		}

		private void refrStorages_DoWork(object sender, DoWorkEventArgs e)
		{
			StoreStockDataSet data;
			StoreStockDataSet dataOutput;
			int i, allICount;
			int progressCounter, progressFreq;
			progressCounter = 0;
			progressFreq = 100;
			int lastIIndex;
			lastIIndex = 0;
			refreshThread.ReportProgress(-101, string.Empty);	// show the Form and Cancel buttons
			refreshThread.ReportProgress(0, string.Empty);

			StoreStockDataSetRules dataRules;
			dataRules = new StoreStockDataSetRules(this.DbSettings, this.LookupDataSet);
			dataRules.LockModified = true;
			data = new StoreStockDataSet();
			dataOutput = new StoreStockDataSet();
			// pripravit podminky
			QbConditions conditions;
			conditions = e.Argument as QbConditions;
			if (conditions == null)
				conditions = new QbConditions();
			try
				{
				// Both tables are loaded before either pass starts, so allCount is known in
				// advance.
				dataRules.SeekData(data.StockLocalityTable, null);
				dataRules.SeekData(data.StockItemTable, null);

				int allCount;
				// allCount is the divisor for progress in both passes. If both tables are empty,
				// neither loop runs, so no division by zero takes place.
				allCount = data.StockLocalityTable.Count + data.StockItemTable.Count;
				dataOutput.StockLocalityTable.Clear();
				allICount = data.StockLocalityTable.Count;
				progressCounter = 0;
				for (i = 0; i < allICount; i++)
				{
					StockLocalityTableRow row;
					row = dataOutput.StockLocalityTable.Rows.Add(
							data.StockLocalityTable[i].ItemArray) as StockLocalityTableRow;
					Misc.NormalizeStrings(row);
					row.AcceptChanges();
					row.SetModified();
					// Same toggle as for localities: an empty format is set to
					// CzechS_JTSK__CzechTM_05_to_89, and any existing format is cleared; the
					// toggled value is then taken as the original one and the stored format is put
					// back.
					if (System.Convert.IsDBNull(row.ValCoordFormat))
						row.ValCoordFormat = CoordFormatType.CzechS_JTSK__CzechTM_05_to_89;
					else
						row.ValCoordFormat = System.Convert.DBNull;
					row.AcceptChanges();
					row.SetModified();
					// Restoring the loaded value leaves the toggled value as the original and the
					// stored format as the current value.
					row.ValCoordFormat = data.StockLocalityTable[i].ValCoordFormat;
					progressCounter++;
					// Batches of 100 are stored with the same fallback as the item pass: error
					// rows are removed and the rest are stored again.
					if (progressCounter >= progressFreq || i == allICount - 1)
					{
						if (!dataRules.StoreData(dataOutput, dataOutput.StockLocalityTable))
						{
							foreach (DataRow rowError in dataOutput.StockLocalityTable.GetErrors())
							{
								dataOutput.StockLocalityTable.Rows.Remove(rowError);
							}
							if (dataOutput.StockLocalityTable.Count > 0)
								dataRules.StoreData(dataOutput, dataOutput.StockLocalityTable);
						}
						dataOutput.StockLocalityTable.Clear();
						// With 150 localities and 50 items, the locality pass reports 50 and 75
						// percent.
						this.refreshThread.ReportProgress((i + lastIIndex + 1) * 100 / allCount,
							(i + lastIIndex + 1).ToString() + StringTable.be(-1339609498) + allCount.ToString());
						progressCounter = 0;
						if (this.refreshThread.CancellationPending)
						{
							e.Cancel = true;
							return;
						}
					}
				}
				// After the first loop, i equals the locality count, so item progress continues
				// from that offset.
				lastIIndex = i;
				dataOutput.StockItemTable.Clear();
				allICount = data.StockItemTable.Count;
				progressCounter = 0;
				for (i = 0; i < allICount; i++)
					{
					DataRow row;
					row = dataOutput.StockItemTable.Rows.Add(
							data.StockItemTable[i].ItemArray) as StockItemTableRow;
					Misc.NormalizeStrings(row);
					row.AcceptChanges();
					row.SetModified();
					progressCounter++;
					// The batch logic is the same as in the locality pass, but there is no format
					// toggle.
					if (progressCounter >= progressFreq || i == allICount - 1)
						{
						if (!dataRules.StoreData(dataOutput, dataOutput.StockItemTable))
							{
							foreach (DataRow rowError in dataOutput.StockItemTable.GetErrors())
								{
								dataOutput.StockItemTable.Rows.Remove(rowError);
								}
							if (dataOutput.StockItemTable.Count > 0)
								dataRules.StoreData(dataOutput, dataOutput.StockItemTable);
							}
						dataOutput.StockItemTable.Clear();
						// In the example above, the last of the 50 items gives (49 + 150 + 1) *
						// 100 / 200, which is 100 percent.
						this.refreshThread.ReportProgress((i + lastIIndex + 1) * 100 / allCount,
							(i + lastIIndex + 1).ToString() + StringTable.be(-1339609498) + allCount.ToString());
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
				// Both sets are disposed on every exit path, including cancellation from either
				// pass.
				data.Dispose();
				dataOutput.Dispose();
				}
		}

		#region IDisposable members

		public BackgroundWorker GetWorkerThread()
		{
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
			// makes a repeat call a no-op.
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
