/*
 * Runs the locality refresh on a BackgroundWorker. The matching rows are loaded once and copied
 * one by one into an output set, with strings normalised and the format toggle applied. The output
 * set is stored every 100 rows and at the last row. Failed rows are dropped and the rest stored
 * again, and cancellation is checked after each batch.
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
	/// Background job that re-saves filtered localities and marks their coordinate format as
	/// changed, so that the coordinates are computed again.
	/// </summary>
	public class RefreshLocality : SystemTaskBase, ISystemTask, IDisposable
	{
		#region Declarations

		private BackgroundWorker refreshThread = new BackgroundWorker();

		#endregion

		#region Public and Private Methods

		public RefreshLocality(Caltevan.Data.Access.DbSettings dbSettings,
							   ILookupDataSet lookupDataSet)
			: base(dbSettings, lookupDataSet)
		{
			this.refreshThread.WorkerReportsProgress = true;
			this.refreshThread.WorkerSupportsCancellation = true;
			this.refreshThread.DoWork +=
									new DoWorkEventHandler(refrLocat_DoWork);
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

		private void refrLocat_DoWork(object sender, DoWorkEventArgs e)
		{
			LocalityDataSet data;
			LocalityDataSet dataOutput;
			int i, allICount;
			int progressCounter, progressFreq;
			progressCounter = 0;
			progressFreq = 100;
			this.refreshThread.ReportProgress(-101, string.Empty);	// show the Form and Cancel buttons
			this.refreshThread.ReportProgress(0, string.Empty);

			LocalityDataSetRules dataRules;
			dataRules = new LocalityDataSetRules(this.DbSettings, this.LookupDataSet);
			dataRules.LockModified = true;
			data = new LocalityDataSet();
			dataOutput = new LocalityDataSet();

			QbConditions conditions;
			conditions = e.Argument as QbConditions;
			if (conditions == null)
				conditions = new QbConditions();
			IDbCommand cmdCond;
			cmdCond = BuildSQLWhere(this.DbSettings, conditions, null);
			try
				{
				dataRules.SeekData(data.LocalityTable, cmdCond, null);
				allICount = data.LocalityTable.Count;
				// The output table is cleared again after each batch, so every StoreData call sees
				// only the current batch.
				dataOutput.LocalityTable.Clear();
				for (i = 0; i < allICount; i++)
					{
					LocalityTableRow row;
					row = dataOutput.LocalityTable.Rows.Add(
						data.LocalityTable[i].ItemArray) as LocalityTableRow;
					Misc.NormalizeStrings(row);
					// After this pair the row is Modified, and it is copied from the source row
					// with its values unchanged.
					row.AcceptChanges();
					row.SetModified();
					// This toggles the format: an empty format becomes
					// CzechS_JTSK__CzechTM_05_to_89, and any existing format, including that one,
					// is cleared. The toggled value is then taken as the original one and the
					// stored format is put back, so the rules see the format changed and compute
					// the coordinates again in it.
					if (System.Convert.IsDBNull(row.ValCoordFormat))
						row.ValCoordFormat = CoordFormatType.CzechS_JTSK__CzechTM_05_to_89;
					else
						row.ValCoordFormat = System.Convert.DBNull;
					row.AcceptChanges();
					row.SetModified();
					// Restoring the loaded value leaves the toggled value as the original. For
					// example, a null format ends with original CzechS_JTSK__CzechTM_05_to_89 and
					// current DBNull.
					row.ValCoordFormat = data.LocalityTable[i].ValCoordFormat;
					progressCounter++;
					// With 230 localities, the batches hold 100, 100 and 30 rows and report 43, 86
					// and 100 percent.
					if (progressCounter >= progressFreq || i == allICount - 1)
						{
						// On failure, the rows with errors are removed and the remaining ones are
						// stored a second time.
						if (!dataRules.StoreData(dataOutput, dataOutput.LocalityTable))
							{
							foreach (DataRow rowError in dataOutput.LocalityTable.GetErrors())
								{
								dataOutput.LocalityTable.Rows.Remove(rowError);
								}
							if (dataOutput.LocalityTable.Count > 0)
								dataRules.StoreData(dataOutput, dataOutput.LocalityTable);
							}
						dataOutput.LocalityTable.Clear();
						this.refreshThread.ReportProgress((i + 1) * 100 / allICount,
							(i + 1).ToString() + StringTable.be(-1339609498) + allICount.ToString());
						progressCounter = 0;
						// Cancellation is checked only after a batch has been stored.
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
				// Both sets are disposed on every exit path.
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
