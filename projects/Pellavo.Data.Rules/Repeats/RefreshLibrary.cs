/*
 * Re-saves the publications that match the caller's conditions, on a BackgroundWorker. The DoWork
 * handler loads the matching rows into one data set and copies them into a second set. Each copy
 * has its strings normalised and is marked modified. Every 100 rows, and at the last row, the
 * batch is stored, progress is reported, the batch is cleared and cancellation is checked.
 */
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using QueryBuilder.Common;
using System;
using System.ComponentModel;
using System.Data;

namespace Pellavo.Data.Rules
{
	public class RefreshLibrary : SystemTaskBase, ISystemTask, IDisposable
	{
		#region Declarations

		private BackgroundWorker refreshThread = new BackgroundWorker();

		#endregion

		#region Public and Private Methods

		public RefreshLibrary(Caltevan.Data.Access.DbSettings dbSettings,
							   ILookupDataSet lookupDataSet)
			: base(dbSettings, lookupDataSet)
		{
			this.refreshThread.WorkerReportsProgress = true;
			this.refreshThread.WorkerSupportsCancellation = true;
			this.refreshThread.DoWork +=
									new DoWorkEventHandler(refrLibr_DoWork);
		}

		public void Init(string productVersion)
		{
		}

		public void RunTask(QbConditions conditions)
		{
			if (this.refreshThread.IsBusy)
				return;

			// The conditions object becomes e.Argument in the handler; a null argument is replaced
			// by an empty set of conditions.
			this.refreshThread.RunWorkerAsync(conditions);
		}

		public void StopTask()
		{
			if (this.refreshThread.IsBusy)
				this.refreshThread.CancelAsync();
		}

		private void refrLibr_DoWork(object sender, DoWorkEventArgs e)
		{
			PublicationDataSet data;
			PublicationDataSet dataOutput;
			int i, allICount;
			int progressCounter, progressFreq;
			progressCounter = 0;
			progressFreq = 100;
			this.refreshThread.ReportProgress(-101, string.Empty);	// show the Form and Cancel buttons
			this.refreshThread.ReportProgress(0, string.Empty);

			PublicationDataSetRules dataRules;
			dataRules = new PublicationDataSetRules(this.DbSettings, this.LookupDataSet);
			dataRules.LockModified = true;
			data = new PublicationDataSet();
			dataOutput = new PublicationDataSet();

			QbConditions conditions;
			conditions = e.Argument as QbConditions;
			if (conditions == null)
				conditions = new QbConditions();
			IDbCommand cmdCond;
			cmdCond = BuildSQLWhere(DbSettings, conditions, null);
			try
				{
				dataRules.SeekData(data.PublicationTable, cmdCond, null);
				allICount = data.PublicationTable.Count;
				for (i = 0; i < allICount; i++)
					{
					PublicationTableRow row;
					// Adding the ItemArray creates an Added row. AcceptChanges followed by
					// SetModified turns it into a Modified row whose original and current values
					// are the same.
					row = dataOutput.PublicationTable.Rows.Add(
						data.PublicationTable[i].ItemArray) as PublicationTableRow;
					Misc.NormalizeStrings(row);
					row.AcceptChanges();
					row.SetModified();
					progressCounter++;
					if (progressCounter >= progressFreq || i == allICount - 1)
						{
						// If storing the batch fails, the rows flagged with errors are removed and
						// the rest are stored once more. The batch is then cleared either way.
						if (!dataRules.StoreData(dataOutput, dataOutput.PublicationTable))
							{
							foreach (DataRow rowError in dataOutput.PublicationTable.GetErrors())
								{
								dataOutput.PublicationTable.Rows.Remove(rowError);
								}
							if (dataOutput.PublicationTable.Count > 0)
								dataRules.StoreData(dataOutput, dataOutput.PublicationTable);
							}
						dataOutput.PublicationTable.Clear();
						// With 250 rows, progress is reported after rows 100, 200 and 250, at 40,
						// 80 and 100 percent.
						this.refreshThread.ReportProgress((i + 1) * 100 / allICount,
							(i + 1).ToString() + StringTable.be(-1339609498) + allICount.ToString());
						progressCounter = 0;
						// Cancellation is seen only after a batch has been stored, so up to 100
						// more rows may be written after StopTask.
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
				// Both data sets are disposed on every exit path, including cancellation.
				dataOutput.Dispose();
				data.Dispose();
				}
		}

		#region IDisposable members

		public BackgroundWorker GetWorkerThread()
		{
			// Callers use this to subscribe to the worker's events.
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
