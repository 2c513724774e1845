/*
 * Builds a filter from the incoming conditions and runs one non-query command against the database
 * on a BackgroundWorker, reporting the affected row count as progress text. DoWork scans the
 * conditions for two field names and turns each match into a clause; clauses are joined with a
 * fixed separator and the result is given a fixed prefix. When no clause results, DoWork returns
 * without opening a connection. RunTask starts the worker unless it is busy, and StopTask requests
 * cancellation. GetWorkerThread exposes the worker whose progress events carry the text, and
 * Dispose releases it.
 */
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using QueryBuilder.Common;


namespace Pellavo.Data.Rules
{
    /// <summary>
    /// ÊéíÁ®ãÂïüÂãïÁ®ãÂºè CopyDonorType„ÄÇ
    /// </summary>
    public class CopyDonorType : SystemTaskBase, ISystemTask, System.IDisposable
    {
        /// <summary>
        /// The worker behind RunTask, StopTask and GetWorkerThread; Dispose sets it to null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BackgroundWorker bwExecTask = new BackgroundWorker();

        public CopyDonorType(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
        {
            // Both flags are required because DoWork calls ReportProgress and StopTask calls
            // CancelAsync.
            this.bwExecTask.WorkerReportsProgress = true;
            this.bwExecTask.WorkerSupportsCancellation = true;

            this.bwExecTask.DoWork += new DoWorkEventHandler(bwExecTask_DoWork);
            this.bwExecTask.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwExecTask_RunWorkerCompleted);
        }

        #region ISystemTask ÊàêÂì°

        public void Init(string productVersion)
        {
        }

        /// <summary>
        /// A call made while a run is in progress is dropped, since RunWorkerAsync would throw on a
        /// busy worker.
        /// </summary>
        public void RunTask(QbConditions conditions)
        {
            if (this.bwExecTask.IsBusy)
            {
                return;
            }

            this.bwExecTask.RunWorkerAsync(conditions);
        }

        public void StopTask()
        {
            if (this.bwExecTask.IsBusy)
            {
                this.bwExecTask.CancelAsync();
            }
        }

        #endregion

        /// <summary>
        /// Runs on the worker thread and reports percentage 0 with empty text before any
        /// text-carrying -1 reports.
        /// </summary>
        private void bwExecTask_DoWork(object sender, DoWorkEventArgs e)
        {
            this.bwExecTask.ReportProgress(0, string.Empty);

            this.bwExecTask.ReportProgress(-1, fn.bhn(1642930810));

            string s;
            QbConditions conditions = e.Argument as QbConditions;

            if (conditions == null)
            {
                conditions = new QbConditions();
            }

            s = string.Empty;

            // Conditions for which UseConditionData is false are skipped, and so are fields
            // matching neither name. Matches add clauses in list order, and duplicate conditions
            // each add their own clause.
            for (int i = 0; i < conditions.Count; i++)
            {
                QbCondition q = conditions[i];

                if (q.UseConditionData())
                {
                    if (q.FieldName == fn.bhn(1642930787))
                    {
                        // The separator goes only between clauses, so two matches give clause one,
                        // separator, clause two.
                        if (s.Length > 0)
                        {
                            s += fn.bhn(1642923770);
                        }

                        // Single quotes in the value are doubled, so O'Neil becomes O''Neil. The
                        // value must be non-null because ToString is called on it.
                        s = s + fn.bhn(1642930701) + q.Value.ToString().Replace("'", "''") + fn.bhn(1642930150);
                    }
                    else if (q.FieldName == fn.bhn(1642930732))
                    {
                        if (s.Length > 0)
                        {
                            s += fn.bhn(1642923770);
                        }

                        // Convert.ToBoolean turns null into false and a nonzero number into true,
                        // and throws FormatException on text other than "True" or "False".
                        bool r = System.Convert.ToBoolean(q.Value);
                        s += r ? fn.bhn(1642931195) : fn.bhn(1642930722);
                    }
                }
            }

            // The prefix goes on only when some clause was added; with no usable conditions no
            // row is picked, so no statement runs.
            if (s.Length > 0)
            {
                s = fn.bhn(1642931118) + s;
            }
            else
            {
                return;
            }

            using (DataSetAccess dbAccess = new DataSetAccess(this.DbSettings))
            {
                IDbConnection dbConn = dbAccess.DbConnection;
                IDbCommand dbCmd = SqlBuilder.DbCommand(dbAccess.DbProviderType);
                dbCmd.CommandType = CommandType.Text;
                // Uses the configured timeout as it stands.
                dbCmd.CommandTimeout = this.DbSettings.CommandTimeout;
                dbCmd.Connection = dbConn;

                try
                {
                    DataSetAccess.OpenConnection(dbConn);

                    // The final text is a fixed head followed by the prefixed clauses.
                    dbCmd.CommandText = fn.bhn(1642931037) + s;

                    int ret = dbCmd.ExecuteNonQuery();

                    // The row count from ExecuteNonQuery goes out first, followed by a fixed
                    // closing message.
                    this.bwExecTask.ReportProgress(-1, (ret.ToString() + fn.bhn(1642930403)));

                    this.bwExecTask.ReportProgress(-1, fn.bhn(1642930309));
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // Runs whether the statement succeeds or throws; an exception then reaches
                    // RunWorkerCompleted as e.Error.
                    dbCmd.Dispose();
                    DataSetAccess.CloseConnection(dbConn);
                }
            }
        }

        private void bwExecTask_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
            }
        }

        #region Delegation

        /// <summary>
        /// Returns the live worker whose ProgressChanged event carries DoWork's text.
        /// </summary>
        public BackgroundWorker GetWorkerThread()
        {
            return this.bwExecTask;
        }
        #endregion

        #region Object Desctructor

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path acts; a repeated call finds the field null and does nothing
        /// further.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            if (this.bwExecTask != null)
            {
                this.bwExecTask.Dispose();
                this.bwExecTask = null;
            }
        }
        #endregion
    }
}
