using System;
using System.ComponentModel;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using QueryBuilder.Common;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// System task for refreshing Individual and Team table.
    /// </summary>
    public class RefreshTeam : SystemTaskBase, ISystemTask, IDisposable
    {
        #region Fields

        /// <summary>
        /// Each task owns a single worker, so only one run per instance can be active; RunTask
        /// ignores calls while it is busy.
        /// </summary>
        private BackgroundWorker _workerThread = new BackgroundWorker();

        #endregion

		/// <summary>
		/// Progress reporting and cancellation must both be enabled, because DoWork calls
		/// ReportProgress and polls CancellationPending.
		/// </summary>
		public RefreshTeam(DbSettings dbSettings, ILookupDataSet lookupDataSet)
			: base(dbSettings, lookupDataSet)
		{
            // Create background worker thread
            _workerThread.WorkerReportsProgress = true;
            _workerThread.WorkerSupportsCancellation = true;
            _workerThread.DoWork += new DoWorkEventHandler(_workerThread_DoWork);
            _workerThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_workerThread_RunWorkerCompleted);
        }

		#region ISystemTask Members

		/// <summary>
		/// Initiate system task.
		/// </summary>
		/// <param name="productVersion">Current application version.</param>
		public void Init(string productVersion)
		{
		}

        /// <summary>
        /// Run system task.
        /// </summary>
        /// <param name="conditions">Selection conditions</param>
        public void RunTask(QbConditions conditions)
        {
            // Dont start second task before the last one is finished
            if (_workerThread.IsBusy)
                return;

            // Run worker thread
            _workerThread.RunWorkerAsync(conditions);
        }

        /// <summary>
        /// Cancel system task.
        /// </summary>
        public void StopTask()
        {
            if (_workerThread.IsBusy)
            {
                // Stop worker thread async
                _workerThread.CancelAsync();
            }
        }

        #endregion

        /// <summary>
        /// Worker thread to do the work.
        /// </summary>
        private void _workerThread_DoWork(object sender, DoWorkEventArgs e)
        {
            // Re-saves all selected Individual rows first and then all selected Team rows, one
            // record at a time, with progress shown for each phase.
            int iProgress = 0;
            IndividualDataSet dsInsertDel;
            TeamDataSet dsTeamInsertDel;
            IndividualTableRow indRecord;
            int numRecords, i;
            TeamTableRow teamRecord;
            int iBlock = 100;
            IndividualDataSetRules dsIndRules;
            IndividualDataSet dsIndividualRead;
            TeamDataSetRules dsTeamRules;
            TeamDataSet dsTeamRead;
            QbConditions pArgs;

            // Reset progress bar
            _workerThread.ReportProgress(-101, String.Empty);
            // The first value, -101, lies outside the 0..100 percent range sent later and is
            // always sent before the 0 that starts the count.
            _workerThread.ReportProgress(0, String.Empty);

            // Create DataSetRules and set it to lock modified state
            dsIndRules = new IndividualDataSetRules(this.DbSettings, this.LookupDataSet);
            // Separate rules objects and datasets are used for Individual and Team; each rules
            // object is configured before its first store.
            dsIndRules.LockModified = true;

            // Create datasets
            dsIndividualRead = new IndividualDataSet();
            dsInsertDel = new IndividualDataSet();

            // Create DataSetRules and set it to lock modified state
            dsTeamRules = new TeamDataSetRules(this.DbSettings, this.LookupDataSet);
            dsTeamRules.LockModified = true;

            // Create datasets
            dsTeamRead = new TeamDataSet();
            dsTeamInsertDel = new TeamDataSet();

            // No arguments
            pArgs = e.Argument as QbConditions;
            // A null or non-QbConditions argument becomes an empty condition list.
            if (pArgs == null)
                pArgs = new QbConditions();

            // Build select command and select data
            IDbCommand pWhere = this.BuildSQLWhere(this.DbSettings, pArgs, null);
            // The same pWhere command is used to select both Individual and Team rows.
            try
            {
                // Select Individual data
                dsIndRules.SeekData(dsIndividualRead.IndividualTable, pWhere, null);

                numRecords = dsIndividualRead.IndividualTable.Count;
                // Read IndividualTable one record at a time
                for (i = 0; i < numRecords; i++)
                {
                    // Get local Individual records
                    indRecord = (IndividualTableRow)dsInsertDel.IndividualTable.NewRow();
                    // Only the key is taken from the read table. GetData reloads the full record
                    // into dsInsertDel, and index 0 is then used as that record.
                    indRecord.ValIndID = dsIndividualRead.IndividualTable[i].ValIndID;
                    dsIndRules.GetData(dsInsertDel, indRecord);
                    if (dsInsertDel.IndividualTable.Count > 0)
                    {
                        // AcceptChanges followed by SetModified forces the Modified state, so
                        // StoreData updates the existing row.
                        indRecord = dsInsertDel.IndividualTable[0];
                        // Remove possible leading and trailing blanks
                        Misc.NormalizeStrings(indRecord);
                        // Release changed status
                        indRecord.AcceptChanges();
                        // Set row as data modified
                        indRecord.SetModified();

                        // Insert/Update data
                        dsIndRules.StoreData(dsInsertDel, dsInsertDel.IndividualTable);
                    }

                    // iProgress is not reset between the two loops, so the count carries over from
                    // the Individual phase into the Team phase.
                    iProgress++;
                    if (iProgress >= iBlock || i == numRecords - 1)
                    {
                        // Update progress bar
                        _workerThread.ReportProgress(((i + 1) * 100 / numRecords), (i + 1) + StringTable.be(-1339609498) + numRecords);
                        // Reset local block counter
                        iProgress = 0;
                        // Check cancels
                        if (_workerThread.CancellationPending)
                        {
                            // Cancelling during the Individual phase also skips the whole Team
                            // phase.
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                
                // Select Team data
                dsTeamRules.SeekData(dsTeamRead.TeamTable, pWhere, null);

                numRecords = dsTeamRead.TeamTable.Count;
                // Read TeamTable one record at a time
                for (i = 0; i < numRecords; i++)
                {
                    teamRecord = (TeamTableRow)dsTeamInsertDel.TeamTable.NewRow();
                    teamRecord.ValTeamID = dsTeamRead.TeamTable[i].ValTeamID;

                    // Get local Team record
                    dsTeamRules.GetData(dsTeamInsertDel, teamRecord);
                    if (dsTeamInsertDel.TeamTable.Count > 0)
                    {
                        // AcceptChanges followed by SetModified forces the Modified state, so
                        // StoreData updates the existing row.
                        teamRecord = dsTeamInsertDel.TeamTable[0];
                        // Remove possible leading and trailing blanks
                        Misc.NormalizeStrings(teamRecord);
                        // Release changed status
                        teamRecord.AcceptChanges();
                        // Set row as data modified
                        teamRecord.SetModified();

                        // Insert/Update data
                        dsTeamRules.StoreData(dsTeamInsertDel, dsTeamInsertDel.TeamTable);
                    }

                    // Update progress bar
                    iProgress++;
                    if (iProgress >= iBlock || i == numRecords - 1)
                    {
                        _workerThread.ReportProgress(((i + 1) * 100 / numRecords), (i + 1) + StringTable.be(-1339609498) + numRecords);
                        // Reset local block counter
                        iProgress = 0;
                        // Check cancels
                        if (_workerThread.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
            finally
            {
                // Runs on normal completion, on the cancel return and on an exception.
                dsInsertDel.Dispose();
                dsIndividualRead.Dispose();
                dsTeamInsertDel.Dispose();
                dsTeamRead.Dispose();
            }
        }
        
        /// <summary>
        /// Worker thread completed.
        /// </summary>
        private void _workerThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Check errors
            if (e.Cancelled)
                return;

            // Modified records, clear lookup tables. Forces reload from database
            CodeDataSetRules dsRule = new CodeDataSetRules(this.DbSettings, this.LookupDataSet);
            // This code runs only when the run was not cancelled. Both chooser tables are cleared
            // and reloaded from the database.
            CodeDataSet codeDataSet = (CodeDataSet)this.LookupDataSet.GetDataSet(StringTable.be(-1339609531));
            // Refresh Individual chooser
            codeDataSet.IndividualTable.Clear();
            DataSetRules.SeekDataDirect(this.DbSettings, codeDataSet.IndividualTable, (string)null);
            // Refresh Team Chooser
            codeDataSet.TeamTable.Clear();
            DataSetRules.SeekDataDirect(this.DbSettings, codeDataSet.TeamTable, (string)null);
        }
        
        /// <summary>
        /// Get background worker thread.
        /// </summary>
        /// <returns>Worker thread.</returns>
        public BackgroundWorker GetWorkerThread()
        {
            return _workerThread;
        }

        #region IDisposable Members

        /// <summary>
        /// Disposing releases the worker; a later RunTask or StopTask would then dereference null.
        /// </summary>
        public void Dispose()
        {
            // Invoke the Dispose method, the true parameter indicates managed and unmanaged objects are disposed
            this.Dispose(true);
            // Tells the garbage collector that the object has been disposed off and OK to garbage collect
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Only disposing, nothing todo on garbage colling
            if (!disposing)
                return;

            // Dispose of worker thread
            if (_workerThread != null)
            {
                _workerThread.Dispose();
                _workerThread = null;
            }
        }

        #endregion
	}
}
