#region Using Directives

using System;
using System.ComponentModel;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using QueryBuilder.Common;

using System.Data;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

#endregion

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// System task for resetting all data counters.
    /// </summary>
    public class ResetCounters : SystemTaskBase, ISystemTask, IDisposable
    {
        #region Fields

        /// <summary>
        /// Each task owns a single worker, so only one run per instance can be active; RunTask
        /// ignores calls while it is busy.
        /// </summary>
        BackgroundWorker _workerThread = new BackgroundWorker();

        #endregion

        public ResetCounters(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
        {
            // Cancellation is enabled, but DoWork never polls it; the single statement always runs
            // to the end once started.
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
            // There is no -101 reset here, only the starting 0.
            _workerThread.ReportProgress(0, String.Empty);

            // Create DbAccess
            DataSetAccess dsa = new DataSetAccess(this.DbSettings);
            // Runs one fixed statement on a dedicated connection; the command and connection are
            // released in the finally blocks below.
            try
            {
                IDbConnection pDbConn = dsa.DbConnection;
                IDbCommand pCommand = SqlBuilder.DbCommand(dsa.DbProviderType);
                pCommand.CommandType = CommandType.Text;
                // The command timeout comes from the settings, so a long reset can fail with a
                // timeout exception, which ends DoWork.
                pCommand.CommandTimeout = this.DbSettings.CommandTimeout;
                pCommand.Connection = pDbConn;
                try
                {
                    // Open connection
                    DataSetAccess.OpenConnection(pDbConn);

                    pCommand.CommandText = StringTable.be(-1339610032);
                    // Rows affected are not checked. Any database error propagates out of DoWork
                    // after the finally blocks run.
                    pCommand.ExecuteNonQuery();

                    // -1 is sent as the progress value to carry a completion message, not a
                    // percent.
                    _workerThread.ReportProgress(-1, StringTable.be(-1339612761));
                }
                finally
                {
                    // The command is disposed before the connection is closed; the DataSetAccess
                    // object is disposed last.
                    pCommand.Dispose();
                    // Close connection
                    DataSetAccess.CloseConnection(pDbConn);
                }
            }
            finally
            {
                dsa.Dispose();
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
