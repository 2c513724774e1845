/*
 * Re-saves permits one at a time on a background worker. OnDoWork reads the permits that match the
 * caller's conditions and loads each one by ID through PermitDataSetRules.GetData into a working
 * set. It then normalises the permit's strings and stores it. Progress reports and cancellation
 * checks happen every 100 permits.
 */
using System;
using System.ComponentModel;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using System.Linq;
using QueryBuilder.Common;

namespace Pellavo.Data.Rules
{
	public class RefreshPermit : SystemTaskBase, ISystemTask, IDisposable
	{
		/// <summary>
		/// This is the worker that RunTask and StopTask drive and GetWorkerThread returns; Dispose
		/// releases it and sets it to null.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private BackgroundWorker worker = new BackgroundWorker();

		public RefreshPermit(DbSettings dbSettings, ILookupDataSet lookupDataSet)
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
			PermitDataSet workSet;
			int index;
			PermitTableRow row;
			int pending = 0;
			PermitDataSetRules rules;
			PermitDataSet sourceSet;
			int count;
			QbConditions conditions;
			int batchSize = 100;
			worker.ReportProgress(-101, 
				string.Empty
				);
			worker.ReportProgress(0, 
				string.Empty
				);
			rules = new PermitDataSetRules(DbSettings, LookupDataSet);
			rules.LockModified = true
				;
			sourceSet = new PermitDataSet();
			workSet = new PermitDataSet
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
				rules.SeekData(sourceSet.PermitTable, command, 
					null
					);
				for (
					count = sourceSet
					.PermitTable.Count, index = 0
					; index < count; index++
					)
				{
					// A new row carries the source permit's ID to GetData.
					row = workSet.PermitTable.NewRow
						();
					row.ValPermitID = sourceSet.PermitTable
						[index].ValPermitID;
					rules.GetData(workSet, row);
					// Storing is skipped when the working table holds no rows, but the permit
					// still counts toward progress.
					if (workSet.PermitTable.
						Count > 0
						)
					{
						row = workSet.PermitTable
							[0];
						Misc.NormalizeStrings(row
							);
						// AcceptChanges followed by SetModified leaves the row in the Modified
						// state.
						row.AcceptChanges();
						row.SetModified();
						// Each permit is stored on its own, so batchSize only sets how often
						// progress is reported and cancellation is checked.
						rules.StoreData(workSet, workSet.PermitTable
							);
					}
					pending ++;
					if (
						pending >= batchSize || index == count
						-
						1
						)
					{
						// For example, 250 permits report 40, 80 and 100 percent; with none the
						// loop never runs and nothing divides by zero.
						worker.ReportProgress((index
						+
						1) * 100 / count, index
						+
						1 + fn.bhn(1642937537)
						+
						count
						);
						pending = 0;
						if (worker.
							CancellationPending
							)
						{
							// Setting Cancel marks the run as cancelled on completion, and the
							// finally block still disposes both sets.
							e.Cancel = true;
							return;
						}
					}
				}
			}
			finally
			{
				((MarshalByValueComponent)workSet).Dispose();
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
