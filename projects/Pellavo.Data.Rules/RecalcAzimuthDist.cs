/*
 * Recalculates coordinates of collection items on a BackgroundWorker. RunTask hands query
 * conditions to the worker, and thread_DataDoWork narrows them to the current user's collection
 * and loads all matching CollObject rows. For each object it loads that object's CollItem rows,
 * calls CollItemTableRules.RecalcCoord on items that have a calculated coordinate, and stores
 * them. Progress is reported every 100 objects and at the last one. StopTask only requests
 * cancellation, which the handler checks at those same points. The single worker is created with
 * the instance, exposed by GetWorkerThread and released by Dispose.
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
    /// Systémová úloha - rekalkulace azimut a vzdálenost
    /// </summary>
    public class RecalcAzimuthDist : SystemTaskBase, ISystemTask, IDisposable {

        #region Private fields

        /// <summary>
        /// One worker per instance, shared by RunTask, StopTask and GetWorkerThread, so only one
        /// run can be active at a time; Dispose sets it to null.
        /// </summary>
        private BackgroundWorker fThread = new BackgroundWorker();

        #endregion

        #region Constructor, destructor

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="dbSettings">databázové parametry</param>
        /// <param name="lookupDataSet">lookup datasety</param>
        public RecalcAzimuthDist(DbSettings dbSettings, ILookupDataSet lookupDataSet) :
            base(dbSettings, lookupDataSet) {
            // Both flags are needed: without them ReportProgress and CancelAsync throw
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
            // A call made while a run is in progress is ignored without notice; its conditions are
            // dropped, not queued.
            if (this.fThread.IsBusy) return;
            // The conditions object reaches the handler as e.Argument, and the handler appends the
            // collection condition to this same instance, so the caller's collection grows by one
            // item per run.
            this.fThread.RunWorkerAsync(conditions);
        }

        /// <summary>
        /// Zastavení systémové úlohy
        /// </summary>
        public void StopTask() {
            // Only sets CancellationPending; the handler looks at it only at its progress points,
            // so up to 100 more objects may be processed and stored before it stops.
            if (this.fThread.IsBusy) this.fThread.CancelAsync();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Rekalkulace souřadnic položek vybraných objektů kolekce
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
            Int32 collID;               //kolekce
            Boolean changed;            //jestli má proběhnout update
            CollObjectTableRow currCollObjectRow;
            CollItemTableRow currCollItemRow;
            Pellavo.Data.Common.CodeDataSet codeDataSet;

            // Two reports, -101 and then 0, are sent before any data is read, so the receiver gets
            // them even when no object matches.
            this.fThread.ReportProgress(-101, String.Empty);    //initialize progress bar - only count
            this.fThread.ReportProgress(0, String.Empty);       //initialize progress bar - only count

            dataRules = new CollectionDataSetRules(this.DbSettings, this.LookupDataSet);
            refDataSet = new CollectionDataSet();
            currDataSet = new CollectionDataSet();
            // UserCredDataSet and CodeDataSet come from the shared lookup sets rather than being
            // created here; the code data is handed to every RecalcCoord call, and neither set is
            // disposed in the finally block.
            Pellavo.Data.Common.UserCredDataSet userCred = (Pellavo.Data.Common.UserCredDataSet)this.LookupDataSet.GetDataSet(typeof(UserCredDataSet).Name);
            codeDataSet = (Pellavo.Data.Common.CodeDataSet)this.LookupDataSet.GetDataSet(typeof(CodeDataSet).Name);
            collID = UserCredDataSetRules.CollID(userCred);
            conditions = e.Argument as QbConditions;
            // A null argument, or one that is not a QbConditions, gives an empty set, so only the
            // collection condition added below applies.
            if (conditions == null) { conditions = new QbConditions(); }

            // Adds a selected integer condition on Globals.CollIDFieldName with the collection ID
            // read from the user credentials, tying the search to that collection.
            condition = new QbCondition();
            condition.Id = Globals.CollIDFieldName;
            condition.IsSelected = true;
            condition.FieldName = Globals.CollIDFieldName;
            condition.FieldType = QueryBuilder.Common.DataType.Integer;
            condition.Value = collID;
            conditions.Add(condition);

            // The command is built once from all conditions and used for a single load of every
            // matching object before the loop starts.
            IDbCommand dbCommand = BuildSQLWhere(this.DbSettings, conditions, null);
            try {
                dataRules.SeekData(refDataSet.CollObjectTable, dbCommand, null);
                numOfRows = refDataSet.CollObjectTable.Count;
                // With no matching objects numOfRows is 0, the loop body never runs, and the
                // percentage division below is never reached.
                for (currRow = 0; currRow < numOfRows; currRow++) {
                    changed = false;
                    currCollObjectRow = refDataSet.CollObjectTable[currRow];

                    // The working dataset is reused for every object. The code relies on
                    // PrepareData leaving a CollObject row at index 0, which then receives a copy
                    // of the reference row's values.
                    dataRules.PrepareData(currDataSet, true);
                    currDataSet.CollObjectTable[0].ItemArray = currCollObjectRow.ItemArray;
                    // The table is cleared so that items of the previous object do not carry over.
                    // A new row that is never added to the table, carrying only ValObjectID, then
                    // acts as the search template, so SeekData fills CollItemTable with this
                    // object's items. The ColItemNo column name is passed as the last argument.
                    currDataSet.CollItemTable.Clear();
                    currCollItemRow = currDataSet.CollItemTable.NewRow();
                    currCollItemRow.ValObjectID = currCollObjectRow.ValObjectID;
                    dataRules.SeekData(currDataSet.CollItemTable, currCollItemRow, currDataSet.CollItemTable.ColItemNo.ColumnName);

                    foreach (CollItemTableRow item in currDataSet.CollItemTable) {
                        //Pokud je vyplněna vypočtená souřadnice, tak rekalkulace
                        if (Caltevan.Data.Rules.Field.HasValue(item.ValCoordCalc)) {
                           // Items with no calculated coordinate are left exactly as loaded.
                           CollItemTableRules.RecalcCoord(item, codeDataSet, collID);
                           changed = true;
                        }
                    }
                    // An object whose items were all skipped is not written back at all.
                    if (changed) {
                        dataRules.StoreData(currDataSet, currDataSet.CollItemTable);
                    }

                    // Counts every processed object, recalculated or not, so the reporting rhythm
                    // depends only on how many objects have been visited.
                    numOfModified++;
                    // Reports after each 100 objects and on the last one. With 250 objects it
                    // reports at currRow 99, 199 and 249, giving 40, 80 and 100 percent with the
                    // texts "100 z 250", "200 z 250" and "250 z 250"; the integer division
                    // truncates.
                    if (numOfModified >= aProgInterval || currRow == numOfRows - 1) {
                        this.fThread.ReportProgress((currRow + 1) * 100 / numOfRows, 
                                                     (currRow + 1) + " z " + numOfRows);
                        numOfModified = 0;
                        if (this.fThread.CancellationPending) {
                            // Objects stored before this point stay stored; e.Cancel only makes
                            // the completed event show Cancelled.
                            e.Cancel = true;        //Abort the operation if the user 
                                                    //has canceled.
                            return;
                        }
                    }
                }
            }
            finally {
                // Runs after a normal end, after cancellation and when an exception escapes; the
                // exception still reaches the worker, which passes it on as the completion error.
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
            // Gives outside code the worker itself, so its ProgressChanged and RunWorkerCompleted
            // events can be handled there.
            return (this.fThread);
        }

        #endregion

        #region IDisposable Support

        /// <summary>
        /// Releases the worker through Dispose(true) and suppresses finalization of this instance.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(Boolean disposing) {
            // With disposing false nothing is released.
            if (!disposing) return;

            // The null check turns every Dispose call after the first into a no-op.
            if (this.fThread != null) {
                this.fThread.Dispose();
                this.fThread = null;
            }
        }
        #endregion
    }
}
