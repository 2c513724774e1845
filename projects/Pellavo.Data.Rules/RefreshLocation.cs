/*
 * Re-saves collection locations on a background worker and then reloads the shared lookup copy of
 * them. OnDoWork restricts the caller's conditions to the current user's collection and copies
 * matching rows into a batch set with normalised strings. It stores them in batches of 100 through
 * CodeDataSetRules, retrying without the rows that carry errors. When the work ends without
 * cancellation, OnRunWorkerCompleted refills the lookup dataset's location table for the same
 * collection.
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
	public class RefreshLocation : SystemTaskBase, ISystemTask, IDisposable
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private BackgroundWorker worker = new BackgroundWorker();

		public RefreshLocation(DbSettings dbSettings, ILookupDataSet lookupDataSet)
			: base(dbSettings, lookupDataSet)
		{
			this.worker.WorkerReportsProgress = true;
			this.worker.WorkerSupportsCancellation = true;
			this.worker.DoWork += new DoWorkEventHandler(this.OnDoWork);
			// The completion handler refreshes the lookup data after all batches have been stored.
			this.worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.OnRunWorkerCompleted);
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
			CodeDataSet batchSet;
			int index;
			QbCondition collCondition;
			int pending = 0;
			CodeDataSetRules rules;
			CodeDataSet sourceSet;
			QbConditions conditions;
			int count;
			DataRow row;
			int batchSize = 100
				;
			worker.ReportProgress(-101, 
				string.Empty
				);
			worker.ReportProgress(0, 
				string.Empty
				);
			rules = new CodeDataSetRules(DbSettings, LookupDataSet);
			rules.LockModified = true
				;
			sourceSet = new CodeDataSet();
			batchSet = new CodeDataSet
				();
			// The collection ID comes from the user credentials held in the lookup data; it is
			// added as a condition so that only that collection's locations are read.
			UserCredDataSet userCredSet = ((UserCredDataSet)LookupDataSet.GetDataSet(fn.bhn(1642922316
				)));
			int collectionId = UserCredDataSetRules.CollID(userCredSet);
			conditions = (e.Argument as QbConditions);
			if (object.ReferenceEquals(
				conditions, null))
			{
				conditions = new QbConditions();
			}
			collCondition = new QbCondition();
			collCondition.Id = fn.bhn(1642923735
				);
			collCondition.IsSelected = true;
			collCondition.FieldName = fn.bhn(1642923735
				);
			collCondition.FieldType = (DataType)11
				;
			collCondition.Value = collectionId;
			((System.Collections.ObjectModel.Collection<QbCondition>)conditions).Add(collCondition
				);
			IDbCommand command = BuildSQLWhere(DbSettings, conditions, null
				);
			try
			{
				rules.SeekData(sourceSet.CollLocationTable, 
					command, null
					);
				count
					= sourceSet.CollLocationTable.Count;
				batchSet.CollLocationTable.Clear();
				for (
					index = 0
					; index < count; index++
					)
				{
					// This copies the source row's values into the batch set, and AcceptChanges
					// followed by SetModified puts the copy in the Modified state instead of
					// Added.
					row = batchSet.CollLocationTable.Rows.Add(sourceSet.CollLocationTable[index
						].ItemArray);
					Misc.NormalizeStrings(row
						);
					row.AcceptChanges();
					row.SetModified
						();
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
							batchSet.CollLocationTable
							))
						{
							foreach (DataRow errorRow
								in
								batchSet.CollLocationTable.GetErrors
								())
							{
								batchSet.CollLocationTable
								.Rows.Remove(errorRow
									);
							}
							if (batchSet
								.CollLocationTable.Count
									> 0)
							{
								rules.StoreData(batchSet
									,
									batchSet.CollLocationTable
									);
							}
						}
						batchSet.CollLocationTable.Clear
							();
						// For example, 250 rows report 40, 80 and 100 percent; with no rows the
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
						if (worker
							.CancellationPending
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
				((MarshalByValueComponent)sourceSet).Dispose();
				((MarshalByValueComponent)batchSet).Dispose();
			}
		}

		private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// The handler returns only on cancellation, so the reload runs after a normal finish
			// and also when OnDoWork threw.
			if (e.Cancelled
				)
			{
				return;
			}
			new CodeDataSetRules(DbSettings, LookupDataSet);
			CodeDataSet codeSet = ((CodeDataSet)LookupDataSet.GetDataSet(fn.bhn(1642937982
				)));
			UserCredDataSet userCredSet = ((UserCredDataSet)LookupDataSet.GetDataSet(fn.bhn(1642922316
				)));
			// The lookup table is emptied before the reload so that it holds only freshly read
			// rows.
			codeSet.CollLocationTable.Clear();
			// Clearing the column properties and turning off select and get for ColImageFull keeps
			// the full image column out of the reload.
			Caltevan.Data.Rules.DataTableRules.ClearColProps(codeSet.CollLocationTable.ColImageFull
				);
			Caltevan.Data.Rules.DataTableRules.SetColSelect(codeSet.CollLocationTable.ColImageFull, false
				);
			Caltevan.Data.Rules.DataTableRules.SetColGet(codeSet.CollLocationTable.ColImageFull, false
				);
			CollLocationTableRow filterRow;
			// A new row that is never added to the table carries the collection ID as the filter
			// for the direct seek.
			filterRow = codeSet.CollLocationTable.NewRow();
			filterRow.ValCollID = UserCredDataSetRules.CollID(userCredSet);
			DataSetRules.SeekDataDirect(DbSettings, codeSet.CollLocationTable, 
				filterRow, null
				);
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
