/*
 * Writes back every CollObject row in the current user's collection after normalizing its strings,
 * in batches of up to 100 rows. backgroundWorker_DoWork adds a TMPID condition for the collection,
 * loads the matching rows into collDataSet, and copies them one at a time into the batch table of
 * dataSet, marking each as modified. When the batch is full or the last row is reached, the batch
 * is stored and cleared, and progress is reported. If the store fails, rows with errors are
 * dropped and the remaining rows are stored once more.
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
	public class RefreshCollObject : SystemTaskBase, ISystemTask, IDisposable
	{
		BackgroundWorker backgroundWorker = new BackgroundWorker();

		public RefreshCollObject(DbSettings dbSettings, ILookupDataSet lookupDataSet)
			: base(dbSettings, lookupDataSet)
		{
			backgroundWorker.WorkerReportsProgress = true;
			backgroundWorker.WorkerSupportsCancellation = true;
			backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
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
			int recordCount;
			int counter = 0;
			CollectionDataSetRules collectionDataSetRules = new CollectionDataSetRules(DbSettings, LookupDataSet);
			collectionDataSetRules.LockModified = true;

			CollectionDataSet collDataSet = new CollectionDataSet();
			CollectionDataSet dataSet = new CollectionDataSet();
			
			// Conditions should implicitly opertate on CollID only.
			int collID = UserCredDataSetRules.CollID((UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName));
			QbConditions conditions = e.Argument as QbConditions;
			if (conditions == null)
				conditions = new QbConditions();

			QbCondition condition = new QbCondition();
			condition.Id = "TMPID";
			condition.IsSelected = true;
			condition.FieldName = "TMPID";
			condition.FieldType = DataType.Int;
			condition.Value = collID;
			conditions.Add(condition);
			
			// Get CollObject - Collection
			IDbCommand cmd = BuildSQLWhere(DbSettings, conditions, null);
			try
			{
				collectionDataSetRules.SeekData(collDataSet.CollObjectTable, cmd, null);
				recordCount = collDataSet.CollObjectTable.Count;
				dataSet.CollObjectTable.Clear();

				for (int idx = 0; idx < recordCount; idx++)
				{
					// Rows.Add with the item array creates a new row in the batch table holding
					// the values, so the loaded row in collDataSet is left as it was.
					DataRow dataSetRow = dataSet.CollObjectTable.Rows.Add(collDataSet.CollObjectTable[idx].ItemArray);
					Misc.NormalizeStrings(dataSetRow);

					// AcceptChanges first makes the row Unchanged, which SetModified needs. The
					// row then goes to StoreData in the Modified state rather than Added.
					dataSetRow.AcceptChanges();
					dataSetRow.SetModified();

					counter++;
					// With 250 rows, the batches hold 100, 100 and 50 rows, reported as 40%, 80%
					// and 100%. GetErrors returns the rows with HasErrors set, and those rows are
					// removed from the batch and not stored.
					if (counter >= MAX_RECORDS_TO_FETCH || idx == recordCount - 1)
					{
						// StoreData which ONLY includes the parent-table.
						// Only those child-tables with a parent record(s) will be included also

						if (!collectionDataSetRules.StoreData(dataSet, dataSet.CollObjectTable))
						{
							// it may be entries (in the parent table) that are a duplicate.
							foreach (DataRow row in dataSet.CollObjectTable.GetErrors())
								dataSet.CollObjectTable.Rows.Remove(row);

							// Now, try to save again, hopefully it will be 0 violations.
							if (dataSet.CollObjectTable.Count > 0)
								collectionDataSetRules.StoreData(dataSet, dataSet.CollObjectTable);
						}
						// The batch is emptied after every store attempt, failed or not, and the
						// result of the second StoreData is not checked.
						dataSet.CollObjectTable.Clear();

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
				// Both datasets are disposed on every exit, including a cancellation return.
				collDataSet.Dispose();
				dataSet.Dispose();
			}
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
