/*
 * Re-saves publication records in batches of 100 on a background worker. OnDoWork reads the rows
 * that match the caller's conditions and copies each one into a batch set with its strings
 * normalised. It marks each copy as modified and stores the batch through PublicationDataSetRules.
 * After a failed store, the rows that carry errors are dropped and the rest are stored again.
 * Progress and cancellation are handled at the end of each batch.
 */
using System;
using System.ComponentModel;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using System.Linq;
using System.Collections.Generic;
using QueryBuilder.Common;

namespace Pellavo.Data.Rules
{
	public class RefreshLibrary : SystemTaskBase, ISystemTask, IDisposable
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private BackgroundWorker worker = new BackgroundWorker();

		public RefreshLibrary(DbSettings dbSettings, ILookupDataSet lookupDataSet)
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
			PublicationDataSet batchSet;
			int index;
			int pending = 0;
			PublicationDataSetRules rules;
			PublicationDataSet sourceSet;
			int count;
			QbConditions conditions;
			PublicationTableRow row;
			int batchSize = 100;
			worker.ReportProgress(-101, 
				string.Empty
				);
			worker.ReportProgress(0, 
				string.Empty
				);
			rules = new PublicationDataSetRules(DbSettings, LookupDataSet);
			rules.LockModified = true
				;
			sourceSet = new PublicationDataSet();
			batchSet = new PublicationDataSet
				();
			conditions = (e.Argument as QbConditions);
			if (
				object
				.ReferenceEquals(conditions, null)
				)
			{
				conditions = new QbConditions();
			}
			IDbCommand command = BuildSQLWhere(DbSettings, conditions, 
				null
				);
			try
			{
				rules.SeekData(sourceSet.PublicationTable, command, 
					null
					);
				for (
					count = 
						sourceSet.PublicationTable
					.Count, index = 0
					; index < count; index++
					)
				{
					// Adding the ItemArray makes a copy in the batch set, which leaves the source
					// table untouched for later indexes.
					row = (batchSet
						.PublicationTable.Rows.Add(sourceSet.PublicationTable[index
							].ItemArray) as PublicationTableRow);
					Misc.NormalizeStrings(row
						);
					// Calling AcceptChanges and then SetModified leaves the copy in the Modified
					// state instead of Added.
					row.AcceptChanges();
					row.SetModified();
					pending ++;
					if (
						pending >= batchSize || index == count
						-
						1
						)
					{
						// When a store fails, the rows carrying errors are removed and the rest
						// are stored once more; GetErrors returns an array, so removing rows
						// inside the foreach is allowed.
						if (!rules.StoreData(batchSet, 
							batchSet.PublicationTable
							))
						{
							foreach (DataRow errorRow
								in
								batchSet.PublicationTable.GetErrors()
								)
							{
								batchSet.PublicationTable.Rows.Remove(errorRow
									);
							}
							if (batchSet
								.PublicationTable.Count > 0
								)
							{
								rules.StoreData(batchSet, 
									batchSet.PublicationTable
									);
							}
						}
						// Emptying the batch set keeps each store to at most 100 rows.
						batchSet.PublicationTable.Clear
							();
						// For example, 250 rows report 40, 80 and 100 percent after rows 100, 200
						// and 250; with no rows the loop never runs and nothing divides by zero.
						worker.ReportProgress((index
						+
						1) * 100 / count, index
						+
						1 + fn.bhn(1642937537)
						+
						count
						);
						pending = 0;
						// A stop request is seen only here, so it takes effect after the current
						// batch has been stored.
						if (worker.
							CancellationPending
							)
						{
							e.Cancel = true;
							return;
						}
					}
				}
			}
			finally
			{
				((MarshalByValueComponent)batchSet).Dispose();
				((MarshalByValueComponent)sourceSet).Dispose();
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
