/*
 * Rewrites external contacts in batches on a BackgroundWorker and then reloads the contact lookup.
 * The handler loads every ExtContact row matching the conditions from RunTask, with no collection
 * filter. It copies each row into a working table, normalized and marked as modified, and stores
 * the batch every 100 rows and at the last one, retrying without error rows when a store fails.
 * After each batch it reports progress and checks for cancellation from StopTask. When the worker
 * completes without cancellation, thread_RunWorkerCompleted reloads the ExtContactTable held in
 * the shared CodeDataSet. GetWorkerThread exposes the worker and Dispose releases it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Caltevan.Data.Rules;
using Caltevan.Data.Access;
using QueryBuilder.Common;

using Pellavo.Data.Common;
using System.Data;

namespace Pellavo.Data.Rules {

    /// <summary>
    /// Systémová úloha - refresh externích kontaktů vybraných podmínkami
    /// </summary>
    public class RefreshExtContact : SystemTaskBase, ISystemTask, IDisposable {

        #region Private fields

        /// <summary>
        /// The one worker of the instance; Dispose sets it to null.
        /// </summary>
        private BackgroundWorker fThread = new BackgroundWorker();

        #endregion

        #region Constructor, destructor

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="dbSettings">databázové parametry</param>
        /// <param name="lookupDataSet">lookup datasety</param>
        public RefreshExtContact(DbSettings dbSettings, ILookupDataSet lookupDataSet) :
            base(dbSettings, lookupDataSet) {
            // Both flags are required, or ReportProgress and CancelAsync throw
            // InvalidOperationException.
            this.fThread.WorkerReportsProgress = true;
            this.fThread.WorkerSupportsCancellation = true;
            this.fThread.DoWork += new DoWorkEventHandler(this.thread_DataDoWork);
            // Completion is handled here as well as by any outside subscribers, so the lookup
            // reload happens after every run that is not cancelled.
            this.fThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.thread_RunWorkerCompleted);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Inicializace systémové úlohy
        /// </summary>
        public void Init(string productVersion) { }

        /// <summary>
        /// Spuštění systémové úlohy
        /// </summary>
        /// <param name="conditions">podmínky</param>
        public void RunTask(QbConditions conditions) {
            // A call while the worker is busy does nothing and its conditions are not kept.
            if (this.fThread.IsBusy) return;
            // The conditions travel to the handler as e.Argument; unlike the collection tasks,
            // nothing is added to them.
            this.fThread.RunWorkerAsync(conditions);
        }

        /// <summary>
        /// Zastavení systémové úlohy
        /// </summary>
        public void StopTask() {
            // Only sets CancellationPending; the handler sees it after the current batch is
            // stored.
            if (this.fThread.IsBusy) this.fThread.CancelAsync();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Normalizace a uložení vybraných externích kontaktů po dávkách
        /// </summary>
        private void thread_DataDoWork(object sender, DoWorkEventArgs e) {
            Int32 currRow;              //iterace přes prvky v tabulce
            Int32 numOfRows;            //počet prvků v tabulce
            Int32 aProgInterval = 100;  //interval pro refresh progress baru
            Int32 numOfModified = 0;    //počet počet záznamů pro UpdateDataSet
            ContactDataSetRules dataRules;    //datová akce
            ContactDataSet refDataSet;        //referenční dataset
            ContactDataSet currDataSet;       //dataset před zápisem
            QbConditions conditions;             //podmínky
            ExtContactTableRow currRefRow;

            // -101 and then 0 are sent before loading, so they appear even when no contact
            // matches.
            this.fThread.ReportProgress(-101, String.Empty);    //initialize progress bar - only count
            this.fThread.ReportProgress(0, String.Empty);       //initialize progress bar - only count

            dataRules = new ContactDataSetRules(this.DbSettings, this.LookupDataSet);
            // LockModified is on for every store in this run.
            dataRules.LockModified = true;
            refDataSet = new ContactDataSet();
            currDataSet = new ContactDataSet();
            conditions = e.Argument as QbConditions;
            // A null or wrongly typed argument gives empty conditions, and the command built from
            // them is used for the load as is.
            if (conditions == null) { conditions = new QbConditions(); }

            IDbCommand dbCommand = BuildSQLWhere(this.DbSettings, conditions, null);
            try {
                // All matching contacts are loaded in one call, with Globals.ExtContactSortOrder
                // as the last argument.
                dataRules.SeekData(refDataSet.ExtContactTable, dbCommand, Globals.ExtContactSortOrder);
                numOfRows = refDataSet.ExtContactTable.Count;
                // The working table starts empty, so a batch holds only rows copied since the last
                // store.
                currDataSet.ExtContactTable.Clear();
                for (currRow = 0; currRow < numOfRows; currRow++) {

                    //nakopírování do tabulky, která už bude modified
                    currRefRow = currDataSet.ExtContactTable.Rows.Add(refDataSet.ExtContactTable[currRow].ItemArray) as ExtContactTableRow;
                    // The row added from the ItemArray is in the Added state. Normalization
                    // changes only this copy, and AcceptChanges makes it Unchanged so that
                    // SetModified can mark it as an update rather than an insert.
                    Misc.NormalizeStrings(currRefRow);
                    currRefRow.AcceptChanges();
                    currRefRow.SetModified();

                    numOfModified++;
                    // A batch closes after 100 rows or at the last row. For 230 contacts the
                    // stores happen at currRow 99, 199 and 229, with 100, 100 and 30 rows,
                    // reported as 43, 86 and 100 percent.
                    if (numOfModified >= aProgInterval || currRow == numOfRows - 1) {
                        // On a failed store the rows that StoreData left with errors are dropped
                        // and the remainder is stored once more. The outcome of that second
                        // attempt is not checked, and if every row had errors there is no second
                        // store.
                        if (!dataRules.StoreData(currDataSet, currDataSet.ExtContactTable)) {
                            // GetErrors gives a separate array, so removing rows inside this loop
                            // is allowed.
                            foreach (DataRow row in currDataSet.ExtContactTable.GetErrors()) {
                                currDataSet.ExtContactTable.Rows.Remove(row);
                            }
                            if (currDataSet.ExtContactTable.Count > 0)
                                dataRules.StoreData(currDataSet, currDataSet.ExtContactTable);
                        }
                        // The batch is cleared in all cases; contacts removed for errors are not
                        // retried.
                        currDataSet.ExtContactTable.Clear();
                        // Reported after the store, so the percentage covers rows already written.
                        this.fThread.ReportProgress((currRow + 1) * 100 / numOfRows, 
                                                     (currRow + 1) + " z " + numOfRows);
                        numOfModified = 0;
                        if (this.fThread.CancellationPending) {
                            // Setting e.Cancel makes the completion handler skip the lookup
                            // reload, even though the batches stored so far remain in the
                            // database.
                            e.Cancel = true;        //Abort the operation if the user 
                                                    //has canceled.
                            return;
                        }
                    }
                }
            }
            finally {
                // Disposes the two datasets on every exit, including an exception thrown by a
                // store, which the worker passes on as the completion error.
                refDataSet.Dispose();
                currDataSet.Dispose();
            }
        }

        /// <summary>
        /// Vyvolá se, když skončí background worker
        /// </summary>
        /// <param name="sender">odesílatel</param>
        /// <param name="e">doprovodné informace</param>
        private void thread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // Only Cancelled is checked, so the reload also runs when the work ended with an
            // exception.
            if (e.Cancelled) return;
            CodeDataSetRules codeRules = new CodeDataSetRules(this.DbSettings, this.LookupDataSet);
            // The CodeDataSet is the shared instance from the lookup sets. Its ExtContactTable is
            // cleared and filled again so that other users of the lookup see the rewritten
            // contacts.
            CodeDataSet codeSet = (CodeDataSet)this.LookupDataSet.GetDataSet(typeof(CodeDataSet).Name);
            codeSet.ExtContactTable.Clear();
            codeRules.FillData(codeSet, codeSet.ExtContactTable, null);
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Získání pracovního vlákna
        /// </summary>
        /// <returns>vlákno</returns>
        public BackgroundWorker GetWorkerThread() {
            // Exposes the worker so outside code can follow its progress and completion.
            return (this.fThread);
        }

        #endregion

        #region IDisposable Support

        /// <summary>
        /// Releases the worker and suppresses finalization for this instance.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(Boolean disposing) {
            // Nothing is released when disposing is false.
            if (!disposing) return;

            // The worker is disposed once; later calls find the field null and do nothing.
            if (this.fThread != null) {
                this.fThread.Dispose();
                this.fThread = null;
            }
        }
        #endregion
    }
}
