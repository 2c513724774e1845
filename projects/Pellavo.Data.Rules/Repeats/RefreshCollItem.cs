/*
 * Writes back every CollItem row in the current user's collection after normalizing its strings.
 * backgroundWorker_DoWork adds a TMPID condition for the collection to the caller's conditions and
 * loads the matching CollObject rows. For each object, it loads the object's items into a scratch
 * dataset, normalizes each item and stores them all. LockModified is set on the rules object
 * before any load or store. Progress and cancellation are handled after every 100 objects and
 * after the last one.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.ComponentModel.Design;

using Caltevan.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using QueryBuilder.Common;

using Pellavo.Data.Access;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Data.Rules
{
	public class RefreshCollItem : SystemTaskBase, ISystemTask, IDisposable
	{
		BackgroundWorker backgroundWorker = new BackgroundWorker();

		public RefreshCollItem(DbSettings dbSettings, ILookupDataSet lookupDataSet)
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

		/// <summary>
		/// The request takes effect only at the next progress point, which can be up to 100 objects
		/// later.
		/// </summary>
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

			CollectionDataSetRules collectionDataSetRules = new CollectionDataSetRules(DbSettings, LookupDataSet);
			collectionDataSetRules.LockModified = true;

			CollectionDataSet collDataSet = new CollectionDataSet();
			CollectionDataSet tempCollDataSet = new CollectionDataSet();
			
			// Conditions should operate on CollID only.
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
			// The condition goes into the caller's own conditions object, so a reused object still
			// holds this TMPID condition afterwards.
			conditions.Add(condition);
			
			// Get CollObject - Collection
			IDbCommand cmd = BuildSQLWhere(DbSettings, conditions, null);
			try
			{
				collectionDataSetRules.SeekData(collDataSet.CollObjectTable, cmd, null);
				int collCount = collDataSet.CollObjectTable.Count;

				for (int collIdx = 0; collIdx < collCount; collIdx++)
				{
					CollObjectTableRow collObjectRow = collDataSet.CollObjectTable[collIdx];

					collectionDataSetRules.PrepareData(tempCollDataSet, true);
					tempCollDataSet.CollObjectTable[0].ItemArray = collObjectRow.ItemArray;

					tempCollDataSet.CollItemTable.Clear();
					CollItemTableRow searchRow = tempCollDataSet.CollItemTable.NewRow();
					searchRow.ValObjectID = collObjectRow.ValObjectID;
					collectionDataSetRules.SeekData(tempCollDataSet.CollItemTable, searchRow, tempCollDataSet.CollItemTable.ColItemNo.ColumnName);

					foreach (CollItemTableRow collItemRow in tempCollDataSet.CollItemTable)
					{
						DataRow tmpCollItemRow = collItemRow as DataRow;
						Misc.NormalizeStrings(tmpCollItemRow);

						// AcceptChanges makes the row Unchanged, which SetModified requires. The
						// row then counts as Modified, so StoreData receives it whether or not
						// normalizing changed any value.
						tmpCollItemRow.AcceptChanges();
						tmpCollItemRow.SetModified();
					}
					// This is called for every object, including one with no items.
					collectionDataSetRules.StoreData(tempCollDataSet, tempCollDataSet.CollItemTable);

					counter++;
					if (counter >= MAX_RECORDS_TO_FETCH || collIdx == collCount - 1)
					{
						// The percentage is (collIdx + 1) * 100 / collCount in integer division.
						// For example, 150 objects report 100 of 150 as 66 and 150 of 150 as 100.
						backgroundWorker.ReportProgress(((collIdx + 1) * 100) / collCount, (collIdx + 1).ToString() + " of " + collCount.ToString());
						counter = 0;

						if (backgroundWorker.CancellationPending)
						{
							// Setting e.Cancel marks the run as cancelled, and items already
							// stored for earlier objects stay written.
							e.Cancel = true;
							return;
						}
					}
				}
			}
			finally
			{
				tempCollDataSet.Dispose();
				collDataSet.Dispose();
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
