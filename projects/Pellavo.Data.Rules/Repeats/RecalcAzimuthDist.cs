/*
 * Recalculates item coordinates for each collection object in the current user's collection and
 * stores the items that changed. backgroundWorker_DoWork narrows the caller's conditions to that
 * collection and loads the matching CollObject rows. It then handles one object at a time: it
 * copies the object into a scratch dataset, loads the object's CollItem rows, and calls
 * CollItemTableRules.RecalcCoord on each item whose ValCoordCalc has a value. Items are stored
 * only if at least one of them was recalculated. Progress and cancellation are handled after every
 * 100 objects and after the last one.
 */
using System;
using System.Data;
using System.Collections;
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
	public class RecalcAzimuthDist : SystemTaskBase, ISystemTask, IDisposable
	{
		BackgroundWorker backgroundWorker = new BackgroundWorker();

		public RecalcAzimuthDist(DbSettings dbSettings, ILookupDataSet lookupDataSet)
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
			int counter = 0;

			CollectionDataSetRules collectionDataSetRules = new CollectionDataSetRules(base.DbSettings, base.LookupDataSet);
			CollectionDataSet collDataSet = new CollectionDataSet();
			CollectionDataSet tempCollDataSet = new CollectionDataSet();
			QbConditions conditions;

			CollObjectTableRow collObjectRow;
			bool changed;
			CollItemTableRow collItemRow;

			UserCredDataSet userCredDataSet = (UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);
			CodeDataSet codeDataSet = (CodeDataSet)LookupDataSet.GetDataSet(CodeDataSet.BaseDataSetName);
			int collID = UserCredDataSetRules.CollID(userCredDataSet);

			// Conditions should implicitly opertate on CollID only.
			conditions = e.Argument as QbConditions;
			if (conditions == null)
			{
				conditions = new QbConditions();
			}
			// The TMPID condition carrying collID is added to the same conditions object the
			// caller passed to RunTask, not to a copy. A reused object therefore still holds it
			// after the run.
			QbCondition condition = new QbCondition();
			condition.Id = "TMPID";
			condition.IsSelected = true;
			condition.FieldName = "TMPID";
			condition.FieldType = DataType.Int;
			condition.Value = collID;
			conditions.Add(condition);

			IDbCommand cmd;

			// Get CollObject - Collection
			cmd = BuildSQLWhere(base.DbSettings, conditions, null);
			try
			{
				collectionDataSetRules.SeekData(collDataSet.CollObjectTable, cmd, null);

				int collCount = collDataSet.CollObjectTable.Count;

				for (int collIdx = 0; collIdx < collCount; collIdx++)
				{
					changed = false;
					collObjectRow = collDataSet.CollObjectTable[collIdx];

					// The scratch dataset is prepared again for each object. The next line relies
					// on it then having a CollObject row at index 0, which receives the current
					// object's values.
					collectionDataSetRules.PrepareData(tempCollDataSet, true);
					tempCollDataSet.CollObjectTable[0].ItemArray = collObjectRow.ItemArray;

					tempCollDataSet.CollItemTable.Clear();
					CollItemTableRow searchRow = tempCollDataSet.CollItemTable.NewRow();
					searchRow.ValObjectID = collObjectRow.ValObjectID;
					// Loads the items whose ValObjectID matches the current object, passing the
					// ColItemNo column name as the last argument.
					collectionDataSetRules.SeekData(tempCollDataSet.CollItemTable, searchRow, tempCollDataSet.CollItemTable.ColItemNo.ColumnName);
					IEnumerator iter = tempCollDataSet.CollItemTable.GetEnumerator();
					while (iter.MoveNext())
					{
						collItemRow = (CollItemTableRow)iter.Current;
						if (Field.HasValue(collItemRow.ValCoordCalc))
						{
							CollItemTableRules.RecalcCoord(collItemRow, codeDataSet, collID);
							changed = true;
						}
					}
					if (changed)
						collectionDataSetRules.StoreData(tempCollDataSet, tempCollDataSet.CollItemTable);

					counter++;
					// With 250 objects, progress is reported as 100 of 250 (40%), 200 of 250 (80%)
					// and 250 of 250 (100%). Cancellation is seen only at these points, and
					// objects stored before it stay stored.
					if (counter >= MAX_RECORDS_TO_FETCH || collIdx == collCount - 1)
					{
						backgroundWorker.ReportProgress(((collIdx + 1) * 100) / collCount, (collIdx + 1).ToString() + " of " + collCount.ToString());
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
				// This runs on a normal end, on cancellation and on an exception, so both datasets
				// are disposed in every case.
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
