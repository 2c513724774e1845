/*
 * Runs six fixed queries against the database on a BackgroundWorker and reports any rows they
 * return as padded text columns through the worker's progress reports. RunTask starts the worker
 * unless it is already running, and StopTask requests cancellation. GetWorkerThread hands out the
 * same worker, so callers reach the report text through its ProgressChanged event. DoWork opens
 * one connection and one command and passes that command to DoDeleteSeries for each query text in
 * turn. It joins the returned text blocks and reports either a heading followed by the blocks, or
 * a single message when every query came back empty.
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
    /// ÊéíÁ®ãÂïüÂãïÁ®ãÂºè CheckDuplicate„ÄÇ
    /// </summary>
    public class CheckDuplicate : SystemTaskBase, ISystemTask, System.IDisposable
    {
        /// <summary>
        /// The only worker this task owns. It is created with the instance and wired in the
        /// constructor; Dispose sets it to null, so calls made after Dispose find no worker.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BackgroundWorker bwExecTask = new BackgroundWorker();


        public CheckDuplicate(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
        {
            // ReportProgress throws InvalidOperationException unless this is true, and DoWork
            // sends all of its output that way.
            this.bwExecTask.WorkerReportsProgress = true;
            // CancelAsync in StopTask throws unless the worker supports cancellation.
            this.bwExecTask.WorkerSupportsCancellation = true;

            this.bwExecTask.DoWork += new DoWorkEventHandler(bwExecTask_DoWork);
            this.bwExecTask.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwExecTask_RunWorkerCompleted);
        }

        #region ISystemTask ÊàêÂì°

        /// <summary>
        /// Nothing is set up here; the product version is ignored.
        /// </summary>
        public void Init(string productVersion)
        {
        }

        /// <summary>
        /// Returns at once while the work runs on a pool thread. A call made during a run is
        /// dropped rather than queued, because RunWorkerAsync would throw on a busy worker.
        /// </summary>
        public void RunTask(QbConditions conditions)
        {
            if (this.bwExecTask.IsBusy)
            {
                return;
            }

            this.bwExecTask.RunWorkerAsync(conditions);
        }

        /// <summary>
        /// Only sets the worker's cancellation request and returns without waiting; when the worker
        /// is idle it does nothing.
        /// </summary>
        public void StopTask()
        {
            if (this.bwExecTask.IsBusy)
            {
                this.bwExecTask.CancelAsync();
            }
        }

        #endregion


        /// <summary>
        /// Runs on the worker thread. A listener first sees a report with percentage 0 and empty
        /// text, and after that only reports with -1 that carry text.
        /// </summary>
        private void bwExecTask_DoWork(object sender, DoWorkEventArgs e)
        {
            this.bwExecTask.ReportProgress(0, string.Empty);

            this.bwExecTask.ReportProgress(-1, fn.bhn(1642924082) + System.Environment.NewLine);

            string msg;
            // An argument that is null, or is not a QbConditions, becomes an empty set.
            QbConditions conditions = e.Argument as QbConditions;

            if (conditions == null)
            {
                conditions = new QbConditions();
            }

            using (DataSetAccess dbAccess = new DataSetAccess(this.DbSettings))
            {
                IDbConnection dbConn = dbAccess.DbConnection;
                IDbCommand dbCmd = SqlBuilder.DbCommand(dbAccess.DbProviderType);
                dbCmd.CommandType = CommandType.Text;
                // Twice the configured timeout, for example 30 seconds becomes 60.
                dbCmd.CommandTimeout = this.DbSettings.CommandTimeout * 2;
                dbCmd.Connection = dbConn;

                try
                {
                    DataSetAccess.OpenConnection(dbConn);

                    // All six calls share one command and each overwrites its CommandText. The
                    // order of the calls fixes the order of the blocks, and msg stays empty only
                    // if every query returned no rows.
                    msg = string.Empty;
                    msg += DoDeleteSeries(dbCmd, fn.bhn(1642924506));
                    msg += DoDeleteSeries(dbCmd, fn.bhn(1642925791));
                    msg += DoDeleteSeries(dbCmd, fn.bhn(1642926079));
                    msg += DoDeleteSeries(dbCmd, fn.bhn(1642925309));
                    msg += DoDeleteSeries(dbCmd, fn.bhn(1642925183));
                    msg += DoDeleteSeries(dbCmd, fn.bhn(1642925389));

                    if (msg.Length > 0)
                    {
                        this.bwExecTask.ReportProgress(-1, fn.bhn(1642922656));
                        this.bwExecTask.ReportProgress(-1, fn.bhn(1642922568) + System.Environment.NewLine);
                        this.bwExecTask.ReportProgress(-1, msg);
                    }
                    else
                    {
                        this.bwExecTask.ReportProgress(-1, fn.bhn(1642922554) + System.Environment.NewLine);
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // Runs on success and on failure. An exception then leaves DoWork, and
                    // BackgroundWorker hands it to RunWorkerCompleted as e.Error.
                    dbCmd.Dispose();
                    DataSetAccess.CloseConnection(dbConn);
                }
            }
        }

        /// <summary>
        /// Runs dbCommand as a reader on the shared command and loads every row into a DataTable.
        /// It then returns a header line of column names, one line per row and a closing blank
        /// line, with each cell followed by a fixed separator. A query with no rows returns an
        /// empty string.
        /// </summary>
        private string DoDeleteSeries(IDbCommand dbCmd, string dbCommand)
        {
            string ret = string.Empty;
            string s;
            DataTable dataTable = new DataTable();
            // Minimum cell width; longer headers and values are never cut.
            int length = 18;

            dbCmd.CommandText = dbCommand;
            dataTable.Load(dbCmd.ExecuteReader());

            if (dataTable.Rows.Count > 0)
            {
                string columnHeader;
                int len2;
                int kind;

                foreach (DataColumn dc in dataTable.Columns)
                {
                    columnHeader = dc.ColumnName;

                    if (columnHeader.Length < length)
                    {
                        columnHeader = columnHeader.PadRight(length, ' ');
                    }

                    ret = ret + columnHeader + fn.bhn(1642922975);
                }

                ret += System.Environment.NewLine;

                foreach (DataRow dr in dataTable.Rows)
                {
                    foreach (DataColumn dc in dataTable.Columns)
                    {
                        s = dr[dc].ToString();

                        if (dc.ColumnName == fn.bhn(1642922967) && int.TryParse(s, out kind))
                        {
                            // The number in this column is shown as its EventKind name; a value
                            // with no name, or no value, is shown as it is.
                            s = System.Enum.GetName(typeof(EventKind), kind) ?? s;
                        }

                        // Cell width is the larger of 18 and the column name's length, so values
                        // line up under the headers. Example: a column named "Id" with value "42"
                        // gives width 18, so "42" is padded with 16 spaces; a 25-character column
                        // name gives width 25.
                        len2 = dc.ColumnName.Length;

                        if (len2 < length)
                        {
                            len2 = length;
                        }

                        if (s.Length < len2)
                        {
                            s = s.PadRight(len2, ' ');
                        }

                        ret = ret + s + fn.bhn(1642922975);
                    }

                    ret += System.Environment.NewLine;
                }

                // A blank line separates this block from the next query's block in msg.
                ret += System.Environment.NewLine;
            }

            return ret;
        }

        /// <summary>
        /// Takes no action for cancelled, failed or finished runs.
        /// </summary>
        private void bwExecTask_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
            }
        }

        #region Delegation

        /// <summary>
        /// Returns the live worker, not a copy; subscribers attached to it receive DoWork's
        /// reports.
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
        /// Only the disposing path does anything. A second call finds the field null and does
        /// nothing further.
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
