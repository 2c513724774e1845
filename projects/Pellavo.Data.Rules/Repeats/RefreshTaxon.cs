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
    /// System task for refreshing Taxon and TaxonName table.
    /// </summary>
    public class RefreshTaxon : SystemTaskBase, ISystemTask, IDisposable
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
		public RefreshTaxon(DbSettings dbSettings, ILookupDataSet lookupDataSet)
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
            // Re-saves each authorized taxon together with all its TaxonName rows, one taxon at a
            // time, optionally validating the four name-author fields.
            TaxonDataSet dsInsertDel;
            TaxonSeekDataSet ds;
            int r;
            TaxonDataSetRules dsRules;
            QbConditions pArgs;
            TaxonTableRow taxRecord;
            int records;
            int iProgress = 0;
            bool flgValidateAuthor;
            int iBlock = 100;

            // Reset progress bar
            _workerThread.ReportProgress(-101, String.Empty);
            // The first value, -101, lies outside the 0..100 percent range sent later and is
            // always sent before the 0 that starts the count.
            _workerThread.ReportProgress(0, String.Empty);

            dsRules = new TaxonDataSetRules(this.DbSettings, this.LookupDataSet);
            dsRules.LockModified = true;
            ds = new TaxonSeekDataSet();
            dsInsertDel = new TaxonDataSet();

            // Method arguments
            flgValidateAuthor = false;
            // A null or non-QbConditions argument becomes an empty condition list.
            pArgs = e.Argument as QbConditions;
            if (pArgs == null)
                pArgs = new QbConditions();
            for (int n = 0; n < pArgs.Count; n++)
            {
                QbCondition pArg = pArgs[n];
                if (pArg.UseConditionData())
                {
                    // The author-validation flag is removed from the conditions, so it never
                    // becomes a seek condition.
                    if (pArg.FieldName == StringTable.be(-1339609384))
                    {
                        // Update Author to valid author
                        flgValidateAuthor = System.Convert.ToBoolean(pArg.Value);
                        // Dont use ValidAuthor as a seek condition
                        pArgs.Remove(pArg);
                    }
                }
            }

            // Build select command and select data
            IDbCommand pWhere = this.BuildSQLWhere(DbSettings, pArgs, null);
            try
            {
                UserCredDataSet userCredDataSet = (UserCredDataSet)this.LookupDataSet.GetDataSet(StringTable.be(-1339609517));
                CodeDataSet codeDataSet = (CodeDataSet)this.LookupDataSet.GetDataSet(StringTable.be(-1339609531));
                // Get user table authorization
                int iloggedUserId = UserCredDataSetRules.CollID(userCredDataSet);

                // Primary key for filling
                DataTableRules.OptimizeTableSearch(ds.Taxon01View, true, false, new DataColumn[] { ds.Taxon01View.ColTaxonID });
                // Get table authorization (select only records we are authorized for)
                DataTableRules.SetTableAuth(ds.Taxon01View, CollectionTableRules.GetTaxGroup(DbSettings, codeDataSet.CollectionTable, iloggedUserId));
                // Prefill taxon view using direct SQL
                FillTaxonView(DbSettings, ds.Taxon01View);

                DataSetRules.SeekDataDirect(DbSettings, ds.Taxon01View, pWhere, null);
                // The count is taken after both loads; the loop works from this snapshot.
                records = ds.Taxon01View.Count;

                // Read TaxonTable and TaxonNameTable one record at a time
                for (r = 0; r < records; r++)
                {
                    // Get Taxon record data
                    Taxon01ViewRow taxon01Record = ds.Taxon01View[r];

                    // The dataset is cleared for every taxon, so index 0 below always holds the
                    // taxon just sought and no earlier rows are stored again.
                    dsInsertDel.Clear();
                    // Get local Taxon record
                    taxRecord = (TaxonTableRow)dsInsertDel.TaxonTable.NewRow();
                    taxRecord.ValTaxonID = taxon01Record.ValTaxonID;
                    // If no row is found for the id, the taxon row is skipped, but its names are
                    // still processed below.
                    dsRules.SeekData(dsInsertDel.TaxonTable, taxRecord, null);
                    if (dsInsertDel.TaxonTable.Count > 0)
                    {
                        // AcceptChanges followed by SetModified forces the Modified state, so
                        // StoreData updates the existing row instead of inserting it.
                        taxRecord = dsInsertDel.TaxonTable[0];
                        // Remove possible leading and trailing blanks
                        Misc.NormalizeStrings(taxRecord);
                        // Release changed status
                        taxRecord.AcceptChanges();
                        // Set row as data modified
                        taxRecord.SetModified();

                        // Insert/Update data
                        dsRules.StoreData(dsInsertDel, dsInsertDel.TaxonTable);
                    }

                    // Get local TaxonName records
                    dsInsertDel.TaxonNameTable.Clear();
                    TaxonNameTableRow taxonNameRecord = (TaxonNameTableRow)dsInsertDel.TaxonNameTable.NewRow();
                    taxonNameRecord.ValTaxonID = taxon01Record.ValTaxonID;
                    // Loads every TaxonName row for this taxon id; there may be none, in which
                    // case the loop and the store below have no rows to handle.
                    dsRules.SeekData(dsInsertDel.TaxonNameTable, taxonNameRecord, null);
                    foreach (TaxonNameTableRow r2 in dsInsertDel.TaxonNameTable)
                    {
                        // Remove possible leading and trailing blanks
                        Misc.NormalizeStrings(r2);
                        // Release changed status
                        r2.AcceptChanges();
                        // Set row as data modified
                        r2.SetModified();

                        // Update Author to valid author
                        if (flgValidateAuthor)
                        {
                            // Each author field is validated only when it holds a value; empty
                            // fields are left as they are.
                            if (Field.HasValue(r2.ValSpeciesAuthor))
                                r2.ValSpeciesAuthor = Author.Validate(this.DbSettings, r2.ValSpeciesAuthor, true);
                            if (Field.HasValue(r2.ValInfraAuthor1))
                                r2.ValInfraAuthor1 = Author.Validate(this.DbSettings, r2.ValInfraAuthor1, true);
                            if (Field.HasValue(r2.ValInfraAuthor2))
                                r2.ValInfraAuthor2 = Author.Validate(this.DbSettings, r2.ValInfraAuthor2, true);
                            if (Field.HasValue(r2.ValInfraAuthor3))
                                r2.ValInfraAuthor3 = Author.Validate(this.DbSettings, r2.ValInfraAuthor3, true);
                        }
                    }
                    // Insert/Update data
                    if (!dsRules.StoreData(dsInsertDel, dsInsertDel.TaxonNameTable))
                    {
                        // When storing fails, rows with errors are dropped and the remaining names
                        // are stored once more.
                        foreach (DataRow drError in dsInsertDel.TaxonNameTable.GetErrors())
                            dsInsertDel.TaxonNameTable.Rows.Remove(drError);
                        // Save valid data
                        if (dsInsertDel.TaxonNameTable.Count > 0)
                            dsRules.StoreData(dsInsertDel, dsInsertDel.TaxonNameTable);
                    }

                    iProgress++;
                    // Progress is reported every iBlock taxa and after the last one. Unlike
                    // RefreshTaxGroup, data is stored per taxon, not per block.
                    if (iProgress >= iBlock || r == records - 1)
                    {
                        // Update progress bar
                        _workerThread.ReportProgress(((r + 1) * 100 / records), (r + 1) + StringTable.be(-1339609498) + records);
                        // Reset local block counter
                        iProgress = 0;
                        // Check cancels
                        if (_workerThread.CancellationPending)
                        {
                            // Cancellation is seen only at block boundaries; taxa already stored
                            // stay stored.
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
                ds.Dispose();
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
        /// <summary>
        /// Fills taxon01View on its own connection, which is opened here and always closed in the
        /// finally block below.
        /// </summary>
        private static void FillTaxonView(DbSettings dbSettings, Taxon01View taxon01View)
        {
            // Fill Taxon view using direct SQL

            DataSetAccess dsa = new DataSetAccess(dbSettings);
            try
            {
                IDbConnection pDbConn = dsa.DbConnection;
                IDbDataAdapter pDbAdapter = SqlBuilder.DbAdapter(dsa.DbProviderType);
                // Open connection
                DataSetAccess.OpenConnection(pDbConn);

                pDbAdapter.SelectCommand = pDbConn.CreateCommand();
                pDbAdapter.SelectCommand.CommandType = CommandType.Text;
                pDbAdapter.SelectCommand.CommandTimeout = dbSettings.CommandTimeout;
                pDbAdapter.SelectCommand.Connection = pDbConn;
                try
                {
                    // The logical table name is mapped to the physical source table, and that name
                    // is placed into every part of the statement.
                    string strTable = SqlBuilder.GetSourceTable(StringTable.be(-1339609461), dsa.DbTableMappings);

                    pDbAdapter.SelectCommand.CommandText = StringTable.be(-1339609413) + strTable +
                        StringTable.be(-1339609273) + strTable +
                        StringTable.be(-1339609326) + strTable +
                        StringTable.be(-1339609143) + strTable +
                        StringTable.be(-1339609196);

                    // BeginLoadData suspends notifications and constraint checks for the bulk
                    // fill; EndLoadData reapplies them.
                    taxon01View.BeginLoadData();
                    ((System.Data.Common.DbDataAdapter)pDbAdapter).Fill(taxon01View);
                    taxon01View.EndLoadData();
                }
                finally
                {
                    // The command is disposed before the connection is closed; the DataSetAccess
                    // object is disposed last, in the outer finally.
                    pDbAdapter.SelectCommand.Dispose();
                    // Close connection
                    DataSetAccess.CloseConnection(pDbConn);
                }
            }
            finally
            {
                dsa.Dispose();
            }
        }
	}
}
