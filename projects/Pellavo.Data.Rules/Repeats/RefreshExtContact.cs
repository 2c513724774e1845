/*
 * Writes back every ExtContact row that matches the caller's conditions after normalizing its
 * strings, in batches of up to 100 rows, and then reloads the ExtContact lookup table. Unlike the
 * collection tasks, it adds no collection condition. backgroundWorker_DoWork loads the rows,
 * passing ExtContact.LastName to SeekData, and copies each one into the batch table marked as
 * modified. At each batch end it stores, clears and reports progress, dropping rows with errors
 * and retrying once. After a run that was not cancelled, backgroundWorker_RunWorkerCompleted
 * refreshes the ExtContact table of the shared CodeDataSet.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;

using Caltevan.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using QueryBuilder.Common;

using Pellavo.Data.Access;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Data.Rules
{
	public class RefreshExtContact : SystemTaskBase, ISystemTask, IDisposable
	{
		BackgroundWorker backgroundWorker = new BackgroundWorker();

		public RefreshExtContact(DbSettings dbSettings, ILookupDataSet lookupDataSet)
			: base(dbSettings, lookupDataSet)
		{
			backgroundWorker.WorkerReportsProgress = true;
			backgroundWorker.WorkerSupportsCancellation = true;
			backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
			backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
		}

		public void Init(string productVersion)
		{ }

		public void RunTask(QbConditions conditions)
		{
			if (backgroundWorker.IsBusy)
				return;

			backgroundWorker.RunWorkerAsync(conditions);
		}

		public void StopTask()
		{
			if (backgroundWorker.IsBusy)
				backgroundWorker.CancelAsync();
		}

		void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			backgroundWorker.ReportProgress(-101, string.Empty);
			backgroundWorker.ReportProgress(0, string.Empty);

			const int MAX_RECORDS_TO_FETCH = 100;
			int counter = 0;
			
			ContactDataSetRules contactDataSetRules = new ContactDataSetRules(DbSettings, LookupDataSet);
			contactDataSetRules.LockModified = true;

			ContactDataSet collDataSet = new ContactDataSet();
			ContactDataSet dataSet = new ContactDataSet();
			
			// Conditions should implicitly opertate on Contact only.
			QbConditions conditions = e.Argument as QbConditions;
			if (conditions == null)
				conditions = new QbConditions();
			
			// Get Contact
			IDbCommand cmd = BuildSQLWhere(DbSettings, conditions, null);
			try
			{
				contactDataSetRules.SeekData(collDataSet.ExtContactTable, cmd, "ExtContact.LastName");
				int recordCount = collDataSet.ExtContactTable.Count;
				dataSet.ExtContactTable.Clear();

				for (int idx = 0; idx < recordCount; idx++)
				{
					DataRow dataSetRow = dataSet.ExtContactTable.Rows.Add(collDataSet.ExtContactTable[idx].ItemArray) as ExtContactTableRow;
					Misc.NormalizeStrings(dataSetRow);

					// AcceptChanges followed by SetModified leaves the copied row Modified, so
					// every row in the batch goes to StoreData as changed, even when normalizing
					// altered nothing.
					dataSetRow.AcceptChanges();
					dataSetRow.SetModified();

					counter++;
					if (counter >= MAX_RECORDS_TO_FETCH || idx == recordCount - 1)
					{
						// StoreData which ONLY includes the parent-table.
						// Only those child-tables with a parent record(s) will be included also

						if (!contactDataSetRules.StoreData(dataSet, dataSet.ExtContactTable))
						{
							// it may be entries (in the parent table) that are a duplicate.
							foreach (DataRow row in dataSet.ExtContactTable.GetErrors())
								dataSet.ExtContactTable.Rows.Remove(row);

							// Now, try to save again, hopefully it will be 0 violations.
							if (dataSet.ExtContactTable.Count > 0)
								contactDataSetRules.StoreData(dataSet, dataSet.ExtContactTable);
						}
						// The batch is cleared whether the store succeeded at once, succeeded
						// after dropping error rows, or failed again.
						dataSet.ExtContactTable.Clear();

						// The percentage is (idx + 1) * 100 / recordCount in integer division. For
						// example, 30 rows give a single report, 30 of 30 at 100%.
						backgroundWorker.ReportProgress(((idx + 1) * 100) / recordCount, (idx + 1).ToString() + " of " + recordCount.ToString());
						counter = 0;

						if (backgroundWorker.CancellationPending)
						{
							e.Cancel = true;
							return;
						}
					}
				}
			}
			finally
			{
				collDataSet.Dispose();
				dataSet.Dispose();
			}
		}

		void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Only a cancelled run skips the reload. A run that ended with an exception still
			// reloads.
			if (e.Cancelled)
				return;

			CodeDataSetRules codeDataSetRules = new CodeDataSetRules(DbSettings, LookupDataSet);
			CodeDataSet codeDataSet = (CodeDataSet)LookupDataSet.GetDataSet(CodeDataSet.BaseDataSetName);

			// The shared lookup table is cleared and filled again, so other users of the
			// CodeDataSet see the rows just stored.
			codeDataSet.ExtContactTable.Clear();
			codeDataSetRules.FillData(codeDataSet, codeDataSet.ExtContactTable, null);
		}

		public BackgroundWorker GetWorkerThread()
		{
			return backgroundWorker;
		}

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		void Dispose(bool disposing)
		{
			if (!disposing)
				return;

			if (backgroundWorker != null)
			{
				backgroundWorker.Dispose();
				backgroundWorker = null;
			}
		}
		#endregion
	}
}
