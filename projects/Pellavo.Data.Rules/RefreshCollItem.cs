/*
 * Rewrites the CollItem rows of selected collection objects on a BackgroundWorker. RunTask passes
 * query conditions to the worker, and the handler limits them to the user's collection and loads
 * the matching CollObject rows. For each object it loads its items, normalizes their strings,
 * marks every item as modified and stores them, whether or not normalization changed anything.
 * Progress is reported every 100 objects and at the last one, and that is also where a
 * cancellation request from StopTask is honoured. GetWorkerThread exposes the worker and Dispose
 * releases it.
 */
using System;
using System.ComponentModel;

using Caltevan.Data.Rules;
using Caltevan.Data.Access;
using QueryBuilder.Common;

using Pellavo.Data.Common;
using System.Data;

namespace Pellavo.Data.Rules {
    /// <summary>
    /// Systémová úloha - refresh položek CollItem vybraných objektů kolekce
    /// </summary>
    public class RefreshCollItem : SystemTaskBase, ISystemTask, IDisposable {

        #region Private fields

        /// <summary>
        /// The only worker of the instance; RunTask, StopTask and GetWorkerThread all use it, and
        /// Dispose sets it to null.
        /// </summary>
        private BackgroundWorker fThread = new BackgroundWorker();

        #endregion

        #region Constructor, destructor

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="dbSettings">databázové parametry</param>
        /// <param name="lookupDataSet">lookup datasety</param>
        public RefreshCollItem(DbSettings dbSettings, ILookupDataSet lookupDataSet) :
            base(dbSettings, lookupDataSet) {
            // ReportProgress and CancelAsync throw InvalidOperationException unless these two
            // flags are set.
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
            // Returns silently while a run is active; the conditions of this call are lost.
            if (this.fThread.IsBusy) return;
            // The same conditions instance is passed on, and the handler adds one more condition
            // to it on each run.
            this.fThread.RunWorkerAsync(conditions);
        }

        /// <summary>
        /// Zastavení systémové úlohy
        /// </summary>
        public void StopTask() {
            // Only raises CancellationPending; the handler reacts at its next progress point, up
            // to 100 objects later.
            if (this.fThread.IsBusy) this.fThread.CancelAsync();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Normalizace a uložení položek vybraných objektů kolekce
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
            CollObjectTableRow currCollObjectRow;
            CollItemTableRow currCollItemRow;

            // The values -101 and then 0 are reported before anything is loaded, so they are sent
            // even for an empty result.
            this.fThread.ReportProgress(-101, String.Empty);    //initialize progress bar - only count
            this.fThread.ReportProgress(0, String.Empty);       //initialize progress bar - only count

            dataRules = new CollectionDataSetRules(this.DbSettings, this.LookupDataSet);
            // LockModified is switched on before any load or store and stays on for the whole run.
            dataRules.LockModified = true;
            refDataSet = new CollectionDataSet();
            currDataSet = new CollectionDataSet();
            Pellavo.Data.Common.UserCredDataSet userCred = (Pellavo.Data.Common.UserCredDataSet)this.LookupDataSet.GetDataSet(typeof(UserCredDataSet).Name);
            // The collection ID is read from the user credentials held in the lookup sets and is
            // the value of the condition added below.
            collID = UserCredDataSetRules.CollID(userCred);
            conditions = e.Argument as QbConditions;
            // A missing or wrongly typed argument becomes an empty set, leaving the collection
            // condition as the only filter.
            if (conditions == null) { conditions = new QbConditions(); }

            condition = new QbCondition();
            condition.Id = Globals.CollIDFieldName;
            condition.IsSelected = true;
            condition.FieldName = Globals.CollIDFieldName;
            condition.FieldType = QueryBuilder.Common.DataType.Integer;
            condition.Value = collID;
            // Appended to the caller's own conditions object, so every load in this run is
            // restricted to that collection.
            conditions.Add(condition);

            // All conditions are turned into one command, and all matching objects are loaded by a
            // single query before the loop.
            IDbCommand dbCommand = BuildSQLWhere(this.DbSettings, conditions, null);
            try {
                dataRules.SeekData(refDataSet.CollObjectTable, dbCommand, null);
                numOfRows = refDataSet.CollObjectTable.Count;
                // Zero objects means no iteration, no store and no percentage computation.
                for (currRow = 0; currRow < numOfRows; currRow++) {
                    currCollObjectRow = refDataSet.CollObjectTable[currRow];

                    // PrepareData resets the reused working dataset, and the code expects it to
                    // hold a CollObject row at index 0 afterwards, which is overwritten with the
                    // reference row's values.
                    dataRules.PrepareData(currDataSet, true);
                    currDataSet.CollObjectTable[0].ItemArray = currCollObjectRow.ItemArray;
                    // The items of the previous object are removed. A new row that is not added to
                    // the table, holding only ValObjectID, is then the template that makes
                    // SeekData load just this object's items.
                    currDataSet.CollItemTable.Clear();
                    currCollItemRow = currDataSet.CollItemTable.NewRow();
                    currCollItemRow.ValObjectID = currCollObjectRow.ValObjectID;
                    dataRules.SeekData(currDataSet.CollItemTable, currCollItemRow, currDataSet.CollItemTable.ColItemNo.ColumnName);

                    foreach (CollItemTableRow item in currDataSet.CollItemTable) {
                        // NormalizeStrings may alter values. AcceptChanges then sets the row to
                        // Unchanged, the only state in which SetModified is allowed. As a result
                        // every item is written as an update even if nothing changed.
                        Misc.NormalizeStrings(item);
                        item.AcceptChanges();
                        item.SetModified();
                    }
                    // Stored for every object with no changed check, so each object costs a store
                    // call even when it has no items.
                    dataRules.StoreData(currDataSet, currDataSet.CollItemTable);

                    // Counts objects visited, not rows written.
                    numOfModified++;
                    // A report every 100 objects plus one at the end. For 150 objects this happens
                    // at currRow 99 and 149, giving 66 percent with "100 z 150" and then 100
                    // percent with "150 z 150".
                    if (numOfModified >= aProgInterval || currRow == numOfRows - 1) {
                        this.fThread.ReportProgress((currRow + 1) * 100 / numOfRows, 
                                                     (currRow + 1) + " z " + numOfRows);
                        numOfModified = 0;
                        if (this.fThread.CancellationPending) {
                            // Everything already stored stays in the database; the return leads
                            // straight to the finally block.
                            e.Cancel = true;        //Abort the operation if the user 
                                                    //has canceled.
                            return;
                        }
                    }
                }
            }
            finally {
                // Reached on every exit path, including exceptions from SeekData or StoreData,
                // which the worker then hands on as the completion error.
                currDataSet.Dispose();
                refDataSet.Dispose();
            }
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Získání pracovního vlákna
        /// </summary>
        /// <returns>vlákno</returns>
        public BackgroundWorker GetWorkerThread() {
            // Lets outside code subscribe to the worker's progress and completion events.
            return (this.fThread);
        }

        #endregion

        #region IDisposable Support

        /// <summary>
        /// Disposes the worker and suppresses finalization for this instance.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(Boolean disposing) {
            // Only the disposing path releases anything.
            if (!disposing) return;

            // After the first call the field is null, so later Dispose calls do nothing.
            if (this.fThread != null) {
                this.fThread.Dispose();
                this.fThread = null;
            }
        }
        #endregion
    }
}
