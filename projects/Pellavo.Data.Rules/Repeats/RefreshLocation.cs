/*
 * Re-saves the storage locations of the current user's collection on a BackgroundWorker. DoWork
 * reads the collection ID from the user-credential set in LookupDataSet and adds it to the
 * caller's conditions. It then loads the matching rows and stores them in batches of 100 as copies
 * marked modified. When a run ends without being cancelled, the RunWorkerCompleted handler reloads
 * the cached location table in LookupDataSet for the same collection. It first turns off selecting
 * and fetching of the table's image column.
 */
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using QueryBuilder.Common;
using System;
using System.ComponentModel;
using System.Data;

namespace Pellavo.Data.Rules
{
	public class RefreshLocation : SystemTaskBase, ISystemTask, IDisposable
	{
		#region Declarations

		private BackgroundWorker refreshThread = new BackgroundWorker();

		#endregion

		#region Public and Private Methods

		public RefreshLocation(DbSettings dbSettings,
							   ILookupDataSet lookupDataSet)
			: base(dbSettings, lookupDataSet)
		{
			this.refreshThread.WorkerReportsProgress = true;
			this.refreshThread.WorkerSupportsCancellation = true;
			this.refreshThread.DoWork +=
									new DoWorkEventHandler(refrLocati_DoWork);
			// The completion handler is registered once here, so it follows every run of this
			// worker.
			this.refreshThread.RunWorkerCompleted +=
				new RunWorkerCompletedEventHandler(location_RunWorkerCompleted);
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

		private void refrLocati_DoWork(object sender, DoWorkEventArgs e)
		{
			CodeDataSet data;
			CodeDataSet dataOutput;
			int i, allICount;
			int progressCounter, progressFreq;
			progressCounter = 0;
			progressFreq = 100;
			refreshThread.ReportProgress(-101, string.Empty);	// show the Form and Cancel buttons
			refreshThread.ReportProgress(0, string.Empty);

			CodeDataSetRules dataRules;
			dataRules = new CodeDataSetRules(this.DbSettings, this.LookupDataSet);
			dataRules.LockModified = true;
			data = new CodeDataSet();
			dataOutput = new CodeDataSet();

			int collId;
			// The collection ID is read from the lookup user-credential set; the completion
			// handler reads it again the same way.
			collId = UserCredDataSetRules.CollID(
								(UserCredDataSet)LookupDataSet.GetDataSet(StringTable.be(-1339609517)));
			QbConditions conditions;
			conditions = e.Argument as QbConditions;
			if (conditions == null)
				conditions = new QbConditions();
			// priprava podminek
			QbCondition cond;
			cond = new QbCondition();
			cond.Id = StringTable.be(-1339609477);
			cond.IsSelected = true;
			cond.FieldName = StringTable.be(-1339609477);
			cond.FieldType = DataType.Int;
			cond.Value = collId;
			// This adds the condition to the same QbConditions instance that the caller passed to
			// RunTask.
			conditions.Add(cond);

			IDbCommand cmdCond;
			cmdCond = BuildSQLWhere(this.DbSettings, conditions, null);
			try
				{
				dataRules.SeekData(data.CollLocationTable, cmdCond, null);
				allICount = data.CollLocationTable.Count;
				dataOutput.CollLocationTable.Clear();
				for (i = 0; i < allICount; i++)
					{
					CollLocationTableRow row;
					// Adding the ItemArray creates an Added row, which AcceptChanges followed by
					// SetModified turns into a Modified row with its loaded values.
					row = dataOutput.CollLocationTable.Rows.Add(
						data.CollLocationTable[i].ItemArray) as CollLocationTableRow;
					Misc.NormalizeStrings(row);
					row.AcceptChanges();
					row.SetModified();
					progressCounter++;
					if (progressCounter >= progressFreq || i == allICount - 1)
						{
						// If storing fails, the error rows are removed, the rest are stored again,
						// and the batch is then cleared.
						if (!dataRules.StoreData(dataOutput, dataOutput.CollLocationTable))
							{
							foreach (DataRow rowError in dataOutput.CollLocationTable.GetErrors())
								{
								dataOutput.CollLocationTable.Rows.Remove(rowError);
								}
							if (dataOutput.CollLocationTable.Count > 0)
								dataRules.StoreData(dataOutput, dataOutput.CollLocationTable);
							}
						dataOutput.CollLocationTable.Clear();
						// With 150 locations, progress is reported after rows 100 and 150, at 66
						// and 100 percent.
						this.refreshThread.ReportProgress((i + 1) * 100 / allICount,
							(i + 1).ToString() + StringTable.be(-1339609498) + allICount.ToString());
						progressCounter = 0;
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
				// Both sets are disposed on every exit path, including cancellation.
				data.Dispose();
				dataOutput.Dispose();
				}
		}

		private void location_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A cancelled run leaves the cached table untouched.
			if (e.Cancelled)
				return;
			CodeDataSetRules locationSetRules;
			locationSetRules = new CodeDataSetRules(this.DbSettings, this.LookupDataSet);
			CodeDataSet locationSet;
			UserCredDataSet userCredSet;
			locationSet = (CodeDataSet)LookupDataSet.GetDataSet(StringTable.be(-1339609531));
			userCredSet = (UserCredDataSet)LookupDataSet.GetDataSet(StringTable.be(-1339609517));
			// The cached table is emptied before the reload.
			locationSet.CollLocationTable.Clear();
			DataTableRules.ClearColProps(locationSet.CollLocationTable.ColImageFull);
			// The image column is excluded from selecting and fetching before the reload.
			DataTableRules.SetColSelect(locationSet.CollLocationTable.ColImageFull, false);
			DataTableRules.SetColGet(locationSet.CollLocationTable.ColImageFull, false);
			CollLocationTableRow locRow;
			// This row is never added to the table; it only carries the collection ID passed to
			// SeekDataDirect.
			locRow = locationSet.CollLocationTable.NewRow();
			locRow.ValCollID = UserCredDataSetRules.CollID(userCredSet);
			DataSetRules.SeekDataDirect(this.DbSettings, locationSet.CollLocationTable, locRow, null);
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
