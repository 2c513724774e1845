/*
 * Re-saves individuals and then teams as one background task, applying the caller's conditions to
 * both tables. For each record found, the worker reloads it by ID, normalizes its strings, flags
 * it as modified and stores it. Progress and cancellation are handled every 100 records within
 * each phase, and a cancel during the individual phase skips the team phase entirely. After a run
 * that was not cancelled, the Individual and Team tables of the shared Code lookup are cleared and
 * reloaded.
 */
using System;
using System.ComponentModel;
using QueryBuilder.Common;
using Caltevan.Data.Access;
using System.Data;
using Caltevan.Data.Rules;
using System.Diagnostics;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public class RefreshTeam : SystemTaskBase, ISystemTask, IDisposable
    {
        #region Form Support
        /// <summary>
        /// Started by RunTask, cancelled by StopTask, exposed by GetWorkerThread and released by
        /// Dispose.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BackgroundWorker _workerThread = new BackgroundWorker();

        public RefreshTeam(DbSettings dbSettings, ILookupDataSet lookupDataSet)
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
            // A busy worker makes RunTask do nothing, since RunWorkerAsync would otherwise throw.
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
            // One countdown serves both phases; the last record of the individual phase always
            // forces a report and a reset to 100, so the team phase also starts with a full count.
            var reportProgress = 100;
            _workerThread.ReportProgress(-101, string.Empty);
            _workerThread.ReportProgress(0, string.Empty);

            // Individual
            var individualsDataSetRules = new IndividualDataSetRules(DbSettings, LookupDataSet){LockModified = true};
            var dataParentIndividual = new IndividualDataSet();
            var dataChildIndividual = new IndividualDataSet();

            // Team
            var teamDataSetRules = new TeamDataSetRules(DbSettings, LookupDataSet){LockModified = true};
            var dataParentTeam = new TeamDataSet();
            var dataChildTeam = new TeamDataSet();

            // A null argument, or one that is not a QbConditions, falls back to an empty condition
            // set.
            var seekCondition = e.Argument as QbConditions;
            if (seekCondition == null)
            {
                seekCondition = new QbConditions();
            }
            // The same conditions are applied to both the individual and the team tables, so they
            // must be valid for both. Each seek builds its select from its own WHERE command.
            var seekDbCommand = BuildSQLWhere(DbSettings, seekCondition, null);
            try
            {
                // Individuals
                individualsDataSetRules.SeekData(dataParentIndividual.IndividualTable, seekDbCommand, null);

                var countIndividuals = dataParentIndividual.IndividualTable.Count;
                for (var i = 0; i < countIndividuals; i++)
                {
                    // The new row only carries the ID into GetData; if a record is loaded, row 0
                    // of the child table replaces it as the row to normalize and store.
                    var indChildRow = dataChildIndividual.IndividualTable.NewRow();
                    indChildRow.ValIndID = dataParentIndividual.IndividualTable[i].ValIndID;
                    individualsDataSetRules.GetData(dataChildIndividual, indChildRow);
                    if (dataChildIndividual.IndividualTable.Count > 0)
                    {
                        indChildRow = dataChildIndividual.IndividualTable[0];
                        Misc.NormalizeStrings(indChildRow);
                        // AcceptChanges then SetModified gives the loaded row the Modified state,
                        // so it is treated as changed whether or not normalization altered a
                        // value.
                        indChildRow.AcceptChanges();
                        indChildRow.SetModified();
                        // The result of StoreData is not checked, and rows in error are not
                        // removed or retried.
                        individualsDataSetRules.StoreData(dataChildIndividual, dataChildIndividual.IndividualTable);
                    }

                    reportProgress--;
                    if (reportProgress == 0 || i == countIndividuals - 1)
                    {
                        // Percentages restart for the team phase: 150 individuals report 66 and
                        // 100 percent at i = 99 and 149, then team reports run up to 100 percent
                        // on their own count.
                        _workerThread.ReportProgress((i + 1) * 100 / countIndividuals, (i + 1) + " / " + countIndividuals);
                        reportProgress = 100;

                        if (_workerThread.CancellationPending)
                        {
                            // Returning here also skips the whole team phase, and the completed
                            // handler then skips the lookup reload.
                            e.Cancel = true;
                            return;
                        }
                    }
                }

                // Team
                teamDataSetRules.SeekData(dataParentTeam.TeamTable, BuildSQLWhere(DbSettings, seekCondition, null), null);

                var countTeams = dataParentTeam.TeamTable.Count;
                for (var i = 0; i < countTeams; i++)
                {
                    var teamChildRow = dataChildTeam.TeamTable.NewRow();
                    teamChildRow.ValTeamID = dataParentTeam.TeamTable[i].ValTeamID;
                    teamDataSetRules.GetData(dataChildTeam, teamChildRow);
                    if (dataChildTeam.TeamTable.Count > 0)
                    {
                        teamChildRow = dataChildTeam.TeamTable[0];
                        Misc.NormalizeStrings(teamChildRow);
                        teamChildRow.AcceptChanges();
                        teamChildRow.SetModified();
                        teamDataSetRules.StoreData(dataChildTeam, dataChildTeam.TeamTable);
                    }

                    reportProgress--;
                    if (reportProgress == 0 || i == countTeams - 1)
                    {
                        _workerThread.ReportProgress((i + 1) * 100 / countTeams, (i + 1) + " / " + countTeams);
                        reportProgress = 100;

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
                // All four data sets are disposed whichever phase the task stopped in.
                dataChildIndividual.Dispose();
                dataChildTeam.Dispose();
                dataParentIndividual.Dispose();
                dataParentTeam.Dispose();
            }
        }

        private void WorkerThreadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only cancellation is tested, so a run that ended in an exception still reloads the
            // lookup tables.
            if (e.Cancelled)
            {
                return;
            }
            new CodeDataSetRules(DbSettings, LookupDataSet);
            var codeDataSet = (CodeDataSet)LookupDataSet.GetDataSet("Code");
            // Each table is cleared before its reload, so the refreshed rows replace the cached
            // ones.
            codeDataSet.IndividualTable.Clear();
            // The cast chooses the SeekDataDirect overload with a string argument among overloads
            // that also accept a command.
            DataSetRules.SeekDataDirect(DbSettings, codeDataSet.IndividualTable, (string)null);
            codeDataSet.TeamTable.Clear();
            DataSetRules.SeekDataDirect(DbSettings, codeDataSet.TeamTable, (string)null);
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
