/*
 * Re-saves taxa and their names as a background task. The worker fills a seek view with taxon IDs,
 * first from its own ID query and then from a seek built on the caller's conditions. For each row
 * it reloads the taxon record, normalizes its strings and stores it. It then reloads all names of
 * that taxon, normalizes them, optionally validates four author fields, and stores them with a
 * retry that drops rows carrying errors. Progress is reported and cancellation checked every 100
 * taxa; nothing is refreshed when the run completes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using QueryBuilder.Common;
using Pellavo.Data.Common;
using Caltevan.Data.Access;
using System.Data;
using Caltevan.Data.Rules;
using System.Diagnostics;

namespace Pellavo.Data.Rules
{
    public class RefreshTaxon : SystemTaskBase, ISystemTask, IDisposable
    {
        #region Form Support
        /// <summary>
        /// Created with the task and released by Dispose; RunTask, StopTask and GetWorkerThread all
        /// act on this instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BackgroundWorker _workerThread = new BackgroundWorker();

        public RefreshTaxon(DbSettings dbSettings, ILookupDataSet lookupDataSet) : base(dbSettings, lookupDataSet)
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
            // A request arriving while the worker is busy is dropped, and the running pass keeps
            // its own conditions.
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
                // This only sets CancellationPending; taxa keep being processed until the next
                // report boundary.
                _workerThread.CancelAsync();
            }
        }

        private void WorkerThreadWork(object sender, DoWorkEventArgs e)
        {
            // Counts taxa down to the next progress report; reset to 100 after each report.
            var reportProgress = 100;
            _workerThread.ReportProgress(-101, string.Empty);
            _workerThread.ReportProgress(0, string.Empty);

            var taxonDataSetRules = new TaxonDataSetRules(DbSettings, LookupDataSet) { LockModified = true };
            var data = new TaxonSeekDataSet();
            var dataClean = new TaxonDataSet();

            var validateAuthor = false;

            var seekCondition = e.Argument as QbConditions;
            if (seekCondition == null)
            {
                seekCondition = new QbConditions();
            }
            for (var i = 0; i < seekCondition.Count; i++)
            {
                var qbCondition = seekCondition[i];
                if (!qbCondition.UseConditionData()) continue;
                // ValidateAuthor is consumed here as the switch for the author checks and removed
                // so it is not turned into SQL.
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

                // Both setup calls on the view, search optimization on ColTaxonID and the
                // collection restriction, come before either fill of the view.
                DataTableRules.OptimizeTableSearch(data.Taxon01View, true, false, new DataColumn[] { data.Taxon01View.ColTaxonID });
                DataTableRules.SetTableAuth(data.Taxon01View, CollectionTableRules.GetTaxGroup(DbSettings, codeData.CollectionTable, collID));

                // Optimize Data from Taxon01View
                OptimizeSeekTaxon01View(DbSettings, data.Taxon01View);

                // The conditioned seek runs after the ID query on the same view; count below
                // covers whatever rows the view then holds.
                DataSetRules.SeekDataDirect(DbSettings, data.Taxon01View, seekDbCommand);

                var count = data.Taxon01View.Count;
                for (var i = 0; i < count; i++)
                {
                    var data01Row = data.Taxon01View[i];

                    // dataClean is emptied for each taxon, so names from the previous taxon are
                    // not stored again with this one.
                    dataClean.Clear();
                    // The key row only carries the ID into SeekData; it is never added to the
                    // table.
                    var taxonKeyRow = dataClean.TaxonTable.NewRow();
                    taxonKeyRow.ValTaxonID = data01Row.ValTaxonID;
                    taxonDataSetRules.SeekData(dataClean.TaxonTable, taxonKeyRow, null);
                    if (dataClean.TaxonTable.Count > 0)
                    {
                        var taxonRow = dataClean.TaxonTable[0];
                        Misc.NormalizeStrings(taxonRow);
                        // AcceptChanges followed by SetModified leaves the row Modified, so the
                        // store handles it as a change to the loaded record.
                        taxonRow.AcceptChanges();
                        taxonRow.SetModified();
                        // The result of this store is not checked, and a failure here does not
                        // stop the name updates below.
                        taxonDataSetRules.StoreData(dataClean, dataClean.TaxonTable);
                    }

                    dataClean.TaxonNameTable.Clear();
                    var taxonNameKeyRow = dataClean.TaxonNameTable.NewRow();
                    taxonNameKeyRow.ValTaxonID = data01Row.ValTaxonID;
                    taxonDataSetRules.SeekData(dataClean.TaxonNameTable, taxonNameKeyRow, null);
                    foreach (TaxonNameTableRow namRow in dataClean.TaxonNameTable)
                    {
                        Misc.NormalizeStrings(namRow);
                        namRow.AcceptChanges();
                        namRow.SetModified();
                        // Without the switch, names are only normalized and flagged; the author
                        // checks are skipped.
                        if (!validateAuthor) continue;
                        // Validate Author
                        if (Field.HasValue(namRow.ValSpeciesAuthor))
                        {
                            // Each of the four author fields is validated only when it has a
                            // value, so empty authors stay empty.
                            namRow.ValSpeciesAuthor = Author.Validate(DbSettings, namRow.ValSpeciesAuthor, true);
                        }
                        if (Field.HasValue(namRow.ValInfraAuthor1))
                        {
                            namRow.ValInfraAuthor1 = Author.Validate(DbSettings, namRow.ValInfraAuthor1, true);
                        }
                        if (Field.HasValue(namRow.ValInfraAuthor2))
                        {
                            namRow.ValInfraAuthor2 = Author.Validate(DbSettings, namRow.ValInfraAuthor2, true);
                        }
                        if (Field.HasValue(namRow.ValInfraAuthor3))
                        {
                            namRow.ValInfraAuthor3 = Author.Validate(DbSettings, namRow.ValInfraAuthor3, true);
                        }
                    }

                    // Commit Changes to Backend
                    if (!taxonDataSetRules.StoreData(dataClean, dataClean.TaxonNameTable))
                    {
                        // Find Broken Rows
                        foreach (var row in dataClean.TaxonNameTable.GetErrors())
                        {
                            // On a failed name store, rows with errors are removed and the rest
                            // stored once more; the removed names stay unsaved for this taxon.
                            dataClean.TaxonNameTable.Rows.Remove(row);
                        }
                        // Commit Healthy Rows
                        if (dataClean.TaxonNameTable.Count > 0)
                        {
                            taxonDataSetRules.StoreData(dataClean, dataClean.TaxonNameTable);
                        }
                    }

                    reportProgress--;
                    // Example: 230 taxa report at i = 99, 199 and 229 as 43, 86 and 100 percent by
                    // integer division; cancellation is noticed only at these points.
                    if (reportProgress == 0 || i == count - 1)
                    {
                        _workerThread.ReportProgress((i + 1) * 100 / count, (i + 1) + " / " + count);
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
                // Disposed in finally, so the data sets are released on cancel, completion or
                // exception.
                dataClean.Dispose();
                data.Dispose();
            }
        }

        /// <summary>
        /// Nothing runs after completion, so no cached lookup data is reloaded by this task.
        /// </summary>
        private void WorkerThreadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Gives callers the worker that RunTask starts, so they can attach to its events.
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
                _workerThread = null;
            }
        }
        #endregion
        //-----------------------------------------------------------------------------------------------
        // Optimization Methods
        //-----------------------------------------------------------------------------------------------
        private static void OptimizeSeekTaxon01View(DbSettings aDbSettings, Taxon01View aTaxon01View)      
        {
            // Loads taxon IDs straight into the view with a raw SQL query on its own connection.
            // The taxon table is joined to itself on ValParentTaxonID, and a taxon is taken when
            // its parent's ValName is 'Regnum' or its own ValPredToTaxon is 'true'; DISTINCT keeps
            // each ID once.
            var dataAccess = new DataSetAccess(aDbSettings);
            try
            {
                var dbConnection = dataAccess.DbConnection;
                // The adapter type follows the configured provider, and its select command is
                // bound to the same connection that is opened here.
                var dbAdapter = SqlBuilder.DbAdapter(dataAccess.DbProviderType);
                DataSetAccess.OpenConnection(dbConnection);
                dbAdapter.SelectCommand = dbConnection.CreateCommand();
                dbAdapter.SelectCommand.CommandType = CommandType.Text;
                dbAdapter.SelectCommand.CommandTimeout = aDbSettings.CommandTimeout;
                dbAdapter.SelectCommand.Connection = dbConnection;
                try
                {
                    // The physical table name is resolved through the table mappings and inserted
                    // in brackets, so the query follows the mapped source table.
                    var mapTaxon = SqlBuilder.GetSourceTable("Taxon", dataAccess.DbTableMappings);

                    dbAdapter.SelectCommand.CommandText =
                        @"SELECT DISTINCT
	                            [" + mapTaxon + @"].[ValTaxonID]
	                        FROM (
	                            SELECT
		                            INT1.[ValTaxonID]
                                FROM [" + mapTaxon + @"] INT1
	                            LEFT JOIN [" + mapTaxon + @"] INT2 ON INT1.ValParentTaxonID = INT2.ValTaxonID
		                            WHERE (INT2.ValName = 'Regnum') OR (INT1.ValPredToTaxon = 'true')
	                        ) sub";
                    // BeginLoadData and EndLoadData bracket the fill so notifications, index
                    // maintenance and constraints are suspended while rows load; EndLoadData
                    // checks constraints again and can throw. The cast below exposes
                    // Fill(DataTable) and throws if the provider's adapter is not a DbDataAdapter.
                    aTaxon01View.BeginLoadData();
                    ((System.Data.Common.DbDataAdapter)dbAdapter).Fill(aTaxon01View);
                    aTaxon01View.EndLoadData();
                }
                finally
                {
                    // The command is disposed and the connection closed even when the query or the
                    // fill throws; the outer finally then disposes the data access object.
                    dbAdapter.SelectCommand.Dispose();
                    DataSetAccess.CloseConnection(dbConnection);
                }
            }
            finally
            {
                dataAccess.Dispose();
            }
        }
    }
}
