/*
 * Runs one SQL UPDATE in the background that sets ValLastSeqncValue to 0 for every Counter row
 * whose ValScope is 'redlist'. The conditions passed to RunTask reach the worker but are not read,
 * cancellation is never checked, and the completed handler does nothing. The caller learns of
 * success from the final progress report with the text Ready, while a database error propagates
 * out of the worker.
 */
using System;
using System.ComponentModel;
using QueryBuilder.Common;
using Caltevan.Data.Access;
using System.Data;
using Caltevan.Data.Rules;
using System.Diagnostics;

namespace Pellavo.Data.Rules
{
    public class ResetCounters : SystemTaskBase, ISystemTask, IDisposable
    {
        #region Form Support
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BackgroundWorker _workerThread = new BackgroundWorker();

        public ResetCounters(DbSettings dbSettings, ILookupDataSet lookupDataSet) : base(dbSettings, lookupDataSet)
        {
            _workerThread.WorkerReportsProgress = true;
            _workerThread.WorkerSupportsCancellation = true;
            _workerThread.DoWork += WorkerThreadWork;
            _workerThread.RunWorkerCompleted += WorkerThreadCompleted;
        }

        public void Init(string productVersion)
        {
        }

        public void RunTask(QbConditions conditions)
        {
            // A start request is ignored while the previous update is still running.
            if (_workerThread.IsBusy)
            {
                return;
            }
            _workerThread.RunWorkerAsync(conditions);
        }

        public void StopTask()
        {
            if (_workerThread.IsBusy)
            {
                _workerThread.CancelAsync();
            }
        }

        private void WorkerThreadWork(object sender, DoWorkEventArgs e)
        {
            // Only a zero report comes before the update; there are no intermediate steps.
            _workerThread.ReportProgress(0, string.Empty);

            var dataAccess = new DataSetAccess(DbSettings);
            try
            {
                var dbConnection = dataAccess.DbConnection;
                // The command is created for the configured provider and bound to the data access
                // connection before that connection is opened.
                var dbCommand = SqlBuilder.DbCommand(dataAccess.DbProviderType);
                dbCommand.CommandType = CommandType.Text;
                dbCommand.CommandTimeout = DbSettings.CommandTimeout;
                dbCommand.Connection = dbConnection;
                try
                {
                    // Opening inside the try means the finally still disposes the command and
                    // closes the connection if opening fails.
                    DataSetAccess.OpenConnection(dbConnection);
                    // The table name Counter is written directly into the text rather than
                    // resolved through table mappings.
                    dbCommand.CommandText = @"
                        UPDATE Counter SET
                            ValLastSeqncValue = 0
                        WHERE 
                            ValScope = 'redlist';";
                    dbCommand.ExecuteNonQuery();
                    // Sent only after ExecuteNonQuery returns, so a failed update makes no Ready
                    // report.
                    _workerThread.ReportProgress(-1, @"Ready");
                }
                catch
                {
                    // The bare rethrow keeps the original stack trace; BackgroundWorker then hands
                    // the exception to RunWorkerCompleted in its Error property.
                    throw;
                }
                finally
                {
                    dbCommand.Dispose();
                    DataSetAccess.CloseConnection(dbConnection);
                }
            }
            finally
            {
                // The data access object is disposed last, after its connection has been closed.
                dataAccess.Dispose();
            }
        }

        private void WorkerThreadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        public BackgroundWorker GetWorkerThread()
        {
            return _workerThread;
        }
        #endregion
        #region Dispose
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }
            // dispose managed resources
            if (_workerThread != null)
            {
                _workerThread.Dispose();
                _workerThread = null;
            }
        }
        #endregion
    }
}
