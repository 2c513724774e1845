/*
 * Re-saves tax group records as a background task. RunTask starts the worker with query
 * conditions. The worker reads the matching tax groups, limited by the current user's collection,
 * normalizes their strings, optionally validates author values, and writes them back in batches of
 * up to 100 rows, reporting progress after each batch. StopTask only requests cancellation, which
 * the worker honours after a batch; when a run ends without cancellation, the shared Code lookup's
 * tax group view is cleared and refilled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using QueryBuilder.Common;
using Pellavo.Data.Common;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using System.Diagnostics;

namespace Pellavo.Data.Rules
{
    public class RefreshTaxGroup : SystemTaskBase, ISystemTask, IDisposable
    {
        #region Form Support
        /// <summary>
        /// One worker per task instance, hidden from debugger windows; RunTask, StopTask and
        /// GetWorkerThread all use it, and Dispose sets it to null, so the task must not be started
        /// after disposal.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BackgroundWorker _workerThread = new BackgroundWorker();

        public RefreshTaxGroup(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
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
            // A second RunTask while a run is in progress is ignored rather than queued, since
            // RunWorkerAsync throws on a busy worker.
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
                // Cancellation is cooperative: the work loop checks CancellationPending only after
                // a batch is committed, so up to 100 more rows may still be stored.
                _workerThread.CancelAsync();
            }
        }

        private void WorkerThreadWork(object sender, DoWorkEventArgs e)
        {
            // Rows left before the next commit and progress report; reset to 100 after each batch.
            var reportProgress = 100;
            _workerThread.ReportProgress(-101, string.Empty);
            _workerThread.ReportProgress(0, string.Empty);

            var taxGroupDataSetRules = new TaxGroupDataSetRules(DbSettings, LookupDataSet) { LockModified = true };
            var data = new TaxGroupDataSet();
            var dataChild = new TaxGroupDataSet();

            var validateAuthor = false;

            // A null argument, or one that is not a QbConditions, falls back to an empty condition
            // set.
            var seekCondition = e.Argument as QbConditions;
            if (seekCondition == null)
            {
                seekCondition = new QbConditions();
            }
            for (var i = 0; i < seekCondition.Count; i++)
            {
                var qbCondition = seekCondition[i];
                if (!qbCondition.UseConditionData()) continue;
                // ValidateAuthor is a switch, not a column: its value is read and the condition
                // removed so it does not reach the generated SQL WHERE.
                if (qbCondition.FieldName != "ValidateAuthor") continue;
                validateAuthor = Convert.ToBoolean(qbCondition.Value);
                seekCondition.Remove(qbCondition);
            }
            var seekDbCommand = BuildSQLWhere(DbSettings, seekCondition, null);
            try
            {
                var userCred = (UserCredDataSet)LookupDataSet.GetDataSet("UserCred");
                var codeData = (CodeDataSet)LookupDataSet.GetDataSet("Code");

                var collID = UserCredDataSetRules.CollID(userCred);
                // Restricts the tax group table to the groups allowed for the user's collection;
                // the restriction is read back below as SQL text.
                DataTableRules.SetTableAuth(data.TaxGroupTable, CollectionTableRules.GetTaxGroup(DbSettings, codeData.CollectionTable, collID));

                // Add Relational Conditions
                var seekRelationalCondition = DataTableRules.GetTableAuth(data.TaxGroupTable);
                // The auth condition is parenthesised only when present, so an empty
                // condition leaves the query unchanged.
                if (seekRelationalCondition.Length > 0)
                {
                    seekRelationalCondition = "(" + seekRelationalCondition + ")";
                }
                var seekQuery = seekDbCommand.CommandText;
                // Example: a command text starting with WHERE plus restriction R becomes '... AND
                // (R)'; with no user conditions the text is empty and becomes 'WHERE (R)'.
                seekQuery += seekRelationalCondition.Length > 0 ? (seekQuery.Length > 0 ? " AND " + seekRelationalCondition : "WHERE " + seekRelationalCondition) : string.Empty;
                seekDbCommand.CommandText = seekQuery;

                DataSetRules.SeekDataDirect(DbSettings, data.TaxGroupTable, seekDbCommand, null);

                var count = data.TaxGroupTable.Count;
                dataChild.TaxGroupTable.Clear();
                for (var i = 0; i < count; i++)
                {
                    // Each fetched row is copied by value into the child set, so edits and
                    // removals there leave the source table untouched.
                    var dataChildRow = (TaxGroupTableRow)dataChild.TaxGroupTable.Rows.Add(data.TaxGroupTable[i].ItemArray);

                    Misc.NormalizeStrings(dataChildRow);
                    // AcceptChanges then SetModified turns the just-added row from Added into
                    // Modified, so the store sees a changed existing row rather than a new one.
                    dataChildRow.AcceptChanges();
                    dataChildRow.SetModified();
                    if (validateAuthor && Field.HasValue(dataChildRow.ValAuthor))
                    {
                        dataChildRow.ValAuthor = Author.Validate(DbSettings, dataChildRow.ValAuthor, true);
                    }

                    reportProgress--;
                    // Example: 250 rows commit at i = 99, 199 and 249, reporting 40, 80 and 100
                    // percent; with no rows the loop never runs, so count is never a divisor of
                    // zero.
                    if (reportProgress == 0 || i == count - 1)
                    {
                        // Commit Changes to Backend
                        if (!taxGroupDataSetRules.StoreData(dataChild, dataChild.TaxGroupTable))
                        {
                            // Find Broken Rows
                            foreach (var row in dataChild.TaxGroupTable.GetErrors())
                            {
                                // After a failed batch store, rows that carry errors are dropped
                                // and the rest are stored once more; the dropped rows are not
                                // written in this run.
                                dataChild.TaxGroupTable.Rows.Remove(row);
                            }
                            // Commit Healthy Rows
                            if (dataChild.TaxGroupTable.Count > 0)
                            {
                                taxGroupDataSetRules.StoreData(dataChild, dataChild.TaxGroupTable);
                            }
                        }
                        // Emptying the child table keeps these rows out of the next batch.
                        dataChild.TaxGroupTable.Clear();

                        _workerThread.ReportProgress((i + 1) * 100 / count, (i + 1) + " / " + count);
                        reportProgress = 100;

                        if (_workerThread.CancellationPending)
                        {
                            // Setting e.Cancel marks the run as cancelled, which makes
                            // WorkerThreadCompleted skip the lookup reload.
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
            finally
            {
                // Both data sets are disposed even when the seek or a store throws.
                dataChild.Dispose();
                data.Dispose();
            }
        }

        private void WorkerThreadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only cancellation is tested, so a run that ended with an exception still reloads the
            // view.
            if (e.Cancelled)
            {
                return;
            }
            var codeDataSetRules = new CodeDataSetRules(DbSettings, LookupDataSet);
            var codeDataSet = (CodeDataSet)LookupDataSet.GetDataSet("Code");
            // Clearing first means rows cached before the run do not remain beside the refilled
            // ones.
            codeDataSet.TaxGroup02View.Clear();
            codeDataSetRules.FillData(codeDataSet, codeDataSet.TaxGroup02View, null);
        }

        /// <summary>
        /// Returns the same worker that RunTask starts and StopTask cancels, so a caller can follow
        /// its progress and completion events.
        /// </summary>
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
                // Nulling the field makes a repeated Dispose do nothing.
                _workerThread = null;
            }
        }
        #endregion
    }
}
