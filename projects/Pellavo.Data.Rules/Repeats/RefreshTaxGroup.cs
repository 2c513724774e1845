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
	/// System task for refreshing TaxGroup table.
	/// </summary>
	public class RefreshTaxGroup : SystemTaskBase, ISystemTask, IDisposable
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
        public RefreshTaxGroup(DbSettings dbSettings, ILookupDataSet lookupDataSet)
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
			// Nothing to do here
		}

        /// <summary>
        /// Run system task.
        /// </summary>
        /// <param name="conditions">Selection conditions.</param>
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
            // Re-saves every TaxGroup row the logged-in user is authorized for, in blocks of
            // iBlock rows, optionally replacing Author with its validated form.
            TaxGroupDataSet dsInsertDel, ds;
            TaxGroupDataSetRules dsRules;
            QbConditions pArgs;
            int i, r;
            int iProgress = 0;
            TaxGroupTableRow dr;
            bool flgValidateAuthor;
            int iBlock = 100;

            // Reset progress bar
            _workerThread.ReportProgress(-101, String.Empty);
            // The first value, -101, lies outside the 0..100 percent range sent later and is
            // always sent before the 0 that starts the count.
            _workerThread.ReportProgress(0, String.Empty);

            dsRules = new TaxGroupDataSetRules(this.DbSettings, this.LookupDataSet);
            // The rules object is configured once here, before any StoreData call in the loop.
            dsRules.LockModified = true;
            ds = new TaxGroupDataSet();
            dsInsertDel = new TaxGroupDataSet();

            // Method arguments
            flgValidateAuthor = false;
            // A null or non-QbConditions argument becomes an empty condition list, so the
            // selection is limited only by the authorization clause.
            pArgs = e.Argument as QbConditions;
            if (pArgs == null)
                pArgs = new QbConditions();
            for (int n = 0; n < pArgs.Count; n++)
            {
                QbCondition pArg = pArgs[n];
                if (pArg.UseConditionData())
                {
                    // The author-validation flag is read from the conditions and removed, so it
                    // never ends up in the WHERE clause built below.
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
                TaxGroupTable taxgroupTable;
                UserCredDataSet userCredDataSet = (UserCredDataSet)this.LookupDataSet.GetDataSet(StringTable.be(-1339609517));
                CodeDataSet codeDataSet = (CodeDataSet)this.LookupDataSet.GetDataSet(StringTable.be(-1339609531));
                // Get user table authorization
                int iloggedUserId = UserCredDataSetRules.CollID(userCredDataSet);
                DataTableRules.SetTableAuth(ds.TaxGroupTable, CollectionTableRules.GetTaxGroup(DbSettings, codeDataSet.CollectionTable, iloggedUserId));
                // Get table authorization (select only records we are authorized for)
                string strRootAuth = DataTableRules.GetTableAuth(ds.TaxGroupTable);
                // The authorization clause is appended only when it is non-empty. The connector
                // depends on whether the generated WHERE text is already empty.
                if (strRootAuth.Length > 0)
                    strRootAuth += StringTable.be(-1339609397);

                string sQry = pWhere.CommandText;
                sQry = sQry +
                    (strRootAuth.Length > 0 
                    ? (sQry.Length > 0 ? StringTable.be(-1339613173) : StringTable.be(-1339609447)) + strRootAuth 
                    : String.Empty);
                pWhere.CommandText = sQry;

                // Only rows matching both the user conditions and the authorization clause are
                // loaded into ds.
                DataSetRules.SeekDataDirect(DbSettings, ds.TaxGroupTable, pWhere, null);
                
                taxgroupTable = ds.TaxGroupTable;
                i = taxgroupTable.Count;

                // Delete possible records in a temporary table
                dsInsertDel.TaxGroupTable.Clear();

                // Read TaxGroupTable a row at a time
                for (r = 0; r < i; r++)
                {
                    // Get local TaxGroup record
                    dr = dsInsertDel.TaxGroupTable.Rows.Add(ds.TaxGroupTable[r].ItemArray) as TaxGroupTableRow;
                    // Remove possible leading and trailing blanks
                    Misc.NormalizeStrings(dr);
                    // Release changed status
                    dr.AcceptChanges();
                    // Set row as data modified
                    dr.SetModified();

                    // Update Author to valid author
                    if (flgValidateAuthor && Field.HasValue(dr.ValAuthor))
                        dr.ValAuthor = Author.Validate(this.DbSettings, dr.ValAuthor, true);

                    // Update progress bar
                    iProgress++;
                    // Rows are stored in blocks. With 250 rows and iBlock 100, StoreData runs
                    // after rows 100, 200 and 250; the r == i - 1 test flushes the final partial
                    // block.
                    if (iProgress == iBlock || r == i - 1)
                    {
                        // Insert/Update data
                        if (!dsRules.StoreData(dsInsertDel, dsInsertDel.TaxGroupTable))
                        {
                            // When a block fails, the rows carrying errors are dropped and the
                            // remainder is stored once more. Dropped rows are not reported
                            // anywhere.
                            foreach (DataRow drError in dsInsertDel.TaxGroupTable.GetErrors())
                                dsInsertDel.TaxGroupTable.Rows.Remove(drError);
                            // Save valid data
                            if (dsInsertDel.TaxGroupTable.Count > 0)
                                dsRules.StoreData(dsInsertDel, dsInsertDel.TaxGroupTable);
                        }
                        // Delete temporary records
                        dsInsertDel.TaxGroupTable.Clear();

                        // Integer percent: after 100 of 250 rows, 100 * 100 / 250 = 40. This line
                        // runs only inside the loop, so i is at least 1.
                        _workerThread.ReportProgress(((r + 1) * 100 / i), (r + 1) + StringTable.be(-1339609498) + i);
                        // Reset local block counter
                        iProgress = 0;
                        // Check cancels
                        if (_workerThread.CancellationPending)
                        {
                            // Cancellation is checked only after a block is stored, so blocks
                            // already stored stay in the database.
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

            // Modified records, clear lookup view. Forces reload from database
            CodeDataSetRules dsRule = new CodeDataSetRules(this.DbSettings, this.LookupDataSet);
            // This code runs only when the run was not cancelled. The cached view is cleared and
            // refilled, so choosers show the re-saved groups.
            CodeDataSet codeDataSet = (CodeDataSet)this.LookupDataSet.GetDataSet(StringTable.be(-1339609531));
            codeDataSet.TaxGroup02View.Clear();
            dsRule.FillData(codeDataSet, codeDataSet.TaxGroup02View, null);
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

		/// <summary>
		/// There is no finalizer, so only the managed worker is released and only when disposing is
		/// true.
		/// </summary>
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
