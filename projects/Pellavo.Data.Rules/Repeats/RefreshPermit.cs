/*
 * Re-saves each permit that matches the caller's conditions, one at a time, on a BackgroundWorker.
 * The DoWork handler loads the matching permits and uses only their IDs. For each ID it calls
 * GetData with a key row that carries just that ID. If the output table then has rows, it
 * normalises strings on the first row, marks it modified and stores it immediately. Progress and
 * cancellation are handled every 100 permits and at the last one.
 */
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using QueryBuilder.Common;
using System;
using System.ComponentModel;
using System.Data;

namespace Pellavo.Data.Rules
{
	public class RefreshPermit : SystemTaskBase, ISystemTask, IDisposable
	{
		#region Declarations

		private BackgroundWorker refreshThread = new BackgroundWorker();

		#endregion

		#region Public and Private Methods

		public RefreshPermit(Caltevan.Data.Access.DbSettings dbSettings,
							 ILookupDataSet lookupDataSet)
			: base(dbSettings, lookupDataSet)
		{
			this.refreshThread.WorkerReportsProgress = true;
			this.refreshThread.WorkerSupportsCancellation = true;
			this.refreshThread.DoWork +=
									new DoWorkEventHandler(refrPermit_DoWork);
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

		private void refrPermit_DoWork(object sender, DoWorkEventArgs e)
		{
			PermitDataSet data;
			PermitDataSet dataOutput;
			int i, allICount;
			int progressCounter, progressFreq;
			progressCounter = 0;
			progressFreq = 100;
			refreshThread.ReportProgress(-101, string.Empty);	// show the Form and Cancel buttons
			refreshThread.ReportProgress(0, string.Empty);

			PermitDataSetRules dataRules;
			dataRules = new PermitDataSetRules(this.DbSettings, this.LookupDataSet);
			dataRules.LockModified = true;
			data = new PermitDataSet();
			dataOutput = new PermitDataSet();

			QbConditions conditions;
			conditions = e.Argument as QbConditions;
			if (conditions == null)
				conditions = new QbConditions();
			IDbCommand cmdCond;
			cmdCond = BuildSQLWhere(this.DbSettings, conditions, null);
			try
				{
				// Only the IDs of these rows are used below; each full record is fetched again
				// through GetData.
				dataRules.SeekData(data.PermitTable, cmdCond, null);
				allICount = data.PermitTable.Count;
				for (i = 0; i < allICount; i++)
					{
					PermitTableRow row;
					// This is a detached key row: only its permit ID is set before it is passed to
					// GetData.
					row = dataOutput.PermitTable.NewRow();
					row.ValPermitID = data.PermitTable[i].ValPermitID;
					dataRules.GetData(dataOutput, row);
					// If the output table is empty, the store step is skipped for this permit, but
					// the permit is still counted for progress.
					if (dataOutput.PermitTable.Count > 0)
						{
						row = dataOutput.PermitTable[0];
						Misc.NormalizeStrings(row);
						row.AcceptChanges();
						row.SetModified();
						// Permits are stored one by one rather than in batches.
						dataRules.StoreData(dataOutput, dataOutput.PermitTable);
						}
					progressCounter++;
					if (progressCounter >= progressFreq || i == allICount - 1)
						{
						// With 150 permits, progress is reported after permits 100 and 150, at 66
						// and 100 percent.
						this.refreshThread.ReportProgress((i + 1) * 100 / allICount,
							(i + 1).ToString() + StringTable.be(-1339609498) + allICount.ToString());
						progressCounter = 0;
						// Cancellation is seen only at these checkpoints, so up to 100 permits may
						// be stored after StopTask.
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
				dataOutput.Dispose();
				data.Dispose();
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
