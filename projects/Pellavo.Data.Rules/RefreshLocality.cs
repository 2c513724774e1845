/*
 * RunTask passes the conditions to OnDoWork on a background worker. OnDoWork reads the matching
 * localities, copies each into a batch set and stores the batch through LocalityDataSetRules.
 * Failed rows are removed and the rest are stored again. Progress is reported and cancellation is
 * checked after each batch, and StopTask only sets the cancel request.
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
	/// <summary>
	/// Re-saves localities in batches of 100 with normalised strings, marking the coordinate
	/// format field of each row as changed so that the coordinates are computed again.
	/// </summary>
	public class RefreshLocality : SystemTaskBase, ISystemTask, IDisposable
	{
		/// <summary>
		/// This is the worker that RunTask and StopTask drive and GetWorkerThread returns; Dispose
		/// releases it and sets it to null.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private BackgroundWorker worker = new BackgroundWorker();

		public RefreshLocality(DbSettings dbSettings, ILookupDataSet lookupDataSet)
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
			// A start while the worker is busy is dropped, because RunWorkerAsync throws on a busy
			// worker.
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
			LocalityDataSet batchSet;
			int index;
			LocalityTableRow row;
			int pending = 0;
			LocalityDataSetRules rules;
			LocalityDataSet sourceSet;
			int count;
			QbConditions conditions;
			int batchSize = 100;
			worker.ReportProgress(-101, 
				string.Empty
				);
			worker.ReportProgress(0, 
				string.Empty
				);
			rules = new LocalityDataSetRules(DbSettings, LookupDataSet);
			rules.LockModified = true
				;
			sourceSet = new LocalityDataSet();
			batchSet = new LocalityDataSet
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
				rules.SeekData(sourceSet.LocalityTable, 
					command, 
					null
					);
				count = sourceSet
					.LocalityTable.Count;
				// The batch set starts empty and is cleared again after each stored batch.
				batchSet.LocalityTable.Clear();
				for (
					index = 0
					; index < count; index++
					)
				{
					row = (batchSet
						.LocalityTable.Rows.Add(sourceSet.LocalityTable[index
							].ItemArray) as LocalityTableRow);
					Misc.NormalizeStrings(row
						);
					// The first AcceptChanges and SetModified pair turns the copied row from Added
					// into Modified.
					row.AcceptChanges();
					row.SetModified();
					// A null coordinate format becomes Unknown, and any other value is cleared to
					// null; that value is then taken as the original one and the stored format is
					// put back, so the rules see the format changed and compute the coordinates
					// again in it.
					if (
						System.Convert.IsDBNull(row.ValCoordFormat
						)
					)
					{
						row.ValCoordFormat
							= 
							CoordFormatType
							.Unknown
							;
					}
					else
					{
						row.ValCoordFormat
							= 
							System.Convert.DBNull;
					}
					row.AcceptChanges();
					row.SetModified();
					// The value is read from the source table because the batch row's value was
					// overwritten just above.
					row.ValCoordFormat = sourceSet.LocalityTable[index].ValCoordFormat;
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
						if (!rules.StoreData(batchSet
							,
							batchSet.LocalityTable
							))
						{
							foreach (DataRow errorRow
								in
								batchSet.LocalityTable.GetErrors()
								)
							{
								batchSet.LocalityTable.Rows.Remove(errorRow
									);
							}
							if (batchSet
								.LocalityTable.Count > 0
								)
							{
								rules.StoreData(batchSet
									,
									batchSet.LocalityTable
									);
							}
						}
						batchSet.LocalityTable.Clear();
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
						if (worker
							.CancellationPending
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
