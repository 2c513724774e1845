/*
 * Rewrites selected collection objects in batches on a BackgroundWorker. The handler adds a
 * collection condition to the conditions from RunTask, loads all matching CollObject rows, and
 * copies them one by one into a working table, normalized and marked as modified. Every 100 rows
 * and at the last one the batch is stored and, if storing fails, stored again without the rows
 * that carry errors. The batch is then cleared, progress is reported and cancellation from
 * StopTask is checked. GetWorkerThread exposes the worker and Dispose releases it.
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
    /// Systémová úloha - refresh záznamů ColObject vybraných podmínkami
    /// </summary>
    public class RefreshCollObject : SystemTaskBase, ISystemTask, IDisposable {

        #region Private fields

        /// <summary>
        /// Single worker for the instance, used by RunTask, StopTask and GetWorkerThread and nulled
        /// by Dispose.
        /// </summary>
        private BackgroundWorker fThread = new BackgroundWorker();

        #endregion

        #region Constructor, destructor

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="dbSettings">databázové parametry</param>
        /// <param name="lookupDataSet">lookup datasety</param>
        public RefreshCollObject(DbSettings dbSettings, ILookupDataSet lookupDataSet) :
            base(dbSettings, lookupDataSet) {
            // Needed so that ReportProgress and CancelAsync do not throw
            // InvalidOperationException.
            this.fThread.WorkerReportsProgress = true;
            this.fThread.WorkerSupportsCancellation = true;
            this.fThread.DoWork += new DoWorkEventHandler(this.thread_DataDoWork);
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
            // Calls made during an active run are dropped without notice.
            if (this.fThread.IsBusy) return;
            // The handler receives this same conditions object and adds its collection condition
            // to it.
            this.fThread.RunWorkerAsync(conditions);
        }

        /// <summary>
        /// Zastavení systémové úlohy
        /// </summary>
        public void StopTask() {
            // Requests cancellation only; the handler sees it after storing the current batch, at
            // most 100 rows later.
            if (this.fThread.IsBusy) this.fThread.CancelAsync();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Normalizace a uložení vybraných objektů kolekce po dávkách
        /// </summary>
        private void thread_DataDoWork(object sender, DoWorkEventArgs e) {
            Int32 currRow;              //iterace přes prvky v tabulce
            Int32 numOfRows;            //počet prvků v tabulce
            QbCondition condition;      //podmínka
            Int32 aProgInterval = 100;  //interval pro refresh progress baru
            Int32 numOfModified = 0;    //počet počet záznamů pro UpdateDataSet
            CollectionDataSetRules dataRules;    //datová akce
            CollectionDataSet refDataSet;        //referenční dataset
            CollectionDataSet currDataSet;       //dataset před zápisem
            QbConditions conditions;             //podmínky
            Int32 collID;                  //kolekce
            DataRow currRefRow;

            // -101 and then 0 are reported before any query runs, so they are sent even when
            // nothing matches.
            this.fThread.ReportProgress(-101, String.Empty);    //initialize progress bar - only count
            this.fThread.ReportProgress(0, String.Empty);       //initialize progress bar - only count

            dataRules = new CollectionDataSetRules(this.DbSettings, this.LookupDataSet);
            // LockModified is on for every store made in this run.
            dataRules.LockModified = true;
            refDataSet = new CollectionDataSet();
            currDataSet = new CollectionDataSet();
            Pellavo.Data.Common.UserCredDataSet userCred = (Pellavo.Data.Common.UserCredDataSet)this.LookupDataSet.GetDataSet(typeof(UserCredDataSet).Name);
            // The collection ID read from the user credentials becomes the value of the condition
            // built below.
            collID = UserCredDataSetRules.CollID(userCred);
            conditions = e.Argument as QbConditions;
            // Without a QbConditions argument the search uses only the collection condition.
            if (conditions == null) { conditions = new QbConditions(); }

            condition = new QbCondition();
            condition.Id = Globals.CollIDFieldName;
            condition.IsSelected = true;
            condition.FieldName = Globals.CollIDFieldName;
            condition.FieldType = QueryBuilder.Common.DataType.Integer;
            condition.Value = collID;
            // Appended to the caller's conditions object, so the load below returns only rows of
            // that collection.
            conditions.Add(condition);

            IDbCommand dbCommand = BuildSQLWhere(this.DbSettings, conditions, null);
            try {
                // Every matching object is loaded at once into the reference table; only the
                // working table is batched.
                dataRules.SeekData(refDataSet.CollObjectTable, dbCommand, null);
                numOfRows = refDataSet.CollObjectTable.Count;
                // The working table starts empty, so each batch holds exactly the rows copied
                // since the last store.
                currDataSet.CollObjectTable.Clear();
                for (currRow = 0; currRow < numOfRows; currRow++) {

                    //nakopírování do tabulky, která už bude modified
                    currRefRow = currDataSet.CollObjectTable.Rows.Add(refDataSet.CollObjectTable[currRow].ItemArray);
                    // Rows.Add with an ItemArray creates the row in the Added state;
                    // NormalizeStrings then works on this copy, and the reference row stays
                    // untouched.
                    Misc.NormalizeStrings(currRefRow);
                    // AcceptChanges turns the Added row into Unchanged, and SetModified then marks
                    // it Modified, so StoreData treats it as an update of an existing record
                    // instead of an insert.
                    currRefRow.AcceptChanges();
                    currRefRow.SetModified();

                    numOfModified++;
                    // A batch closes after 100 rows or at the last row. With 250 rows it is stored
                    // at currRow 99, 199 and 249, in batches of 100, 100 and 50, reported as 40,
                    // 80 and 100 percent.
                    if (numOfModified >= aProgInterval || currRow == numOfRows - 1) {
                        // When storing reports failure, the rows that StoreData left with errors
                        // are taken out and the rest are stored once more. The result of that
                        // second store is not checked, and if every row had errors the second
                        // store is skipped.
                        if (!dataRules.StoreData(currDataSet, currDataSet.CollObjectTable)) {
                            // GetErrors returns an array separate from the Rows collection, so
                            // removing rows while iterating it does not disturb the loop.
                            foreach (DataRow row in currDataSet.CollObjectTable.GetErrors()) {
                                currDataSet.CollObjectTable.Rows.Remove(row);
                            }
                            if (currDataSet.CollObjectTable.Count > 0)
                                dataRules.StoreData(currDataSet, currDataSet.CollObjectTable);
                        }
                        // The batch is cleared whether or not it was stored in full; rows removed
                        // for errors are not tried again.
                        currDataSet.CollObjectTable.Clear();
                        // Progress is reported only after the batch store, so the percentage
                        // covers rows already written.
                        this.fThread.ReportProgress((currRow + 1) * 100 / numOfRows, 
                                                     (currRow + 1) + " z " + numOfRows);
                        numOfModified = 0;
                        if (this.fThread.CancellationPending) {
                            // The batch that was just stored stays stored; rows beyond it are
                            // never copied.
                            e.Cancel = true;        //Abort the operation if the user 
                                                    //has canceled.
                            return;
                        }
                    }
                }
            }
            finally {
                // Disposes both datasets on every exit, including exceptions thrown by a store,
                // which the worker passes on as the completion error.
                refDataSet.Dispose();
                currDataSet.Dispose();
            }
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Získání pracovního vlákna
        /// </summary>
        /// <returns>vlákno</returns>
        public BackgroundWorker GetWorkerThread() {
            // Exposes the worker so its events can be handled outside this class.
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
            // Nothing is released unless disposing is true.
            if (!disposing) return;

            // The null check makes a second Dispose call a no-op.
            if (this.fThread != null) {
                this.fThread.Dispose();
                this.fThread = null;
            }
        }
        #endregion
    }
}
