/*
 * Applies row rules to a CatalogEditionTable. The table-level Validate raises SyncTable and then
 * runs the row-level Validate on each row. The row pass clears errors, commits pending edits and
 * raises SyncRow. Only for rows still attached and changed does it assign a missing id, rebuild
 * the full edition text from the store configuration lookup, default the status and call
 * PostValidate. CreateEditionFull builds that text from the catalog year, the store's code and an
 * optional edition, and UpdateEditionFull rebuilds it for a whole table and stores the table
 * directly.
 */
using System.Data;
using System.Diagnostics;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;


namespace Pellavo.Data.Rules
{
    #region Class CatalogEditionTableRules

    /// <summary>
    /// Áâ©‰ª∂Ë¶èÂâá CatalogEditionTableRules„ÄÇ
    /// </summary>
    public class CatalogEditionTableRules : DataTableRules
    {
        #region Private Variables

        /// <summary>
        /// Id source kept for the life of this rules instance; it is used only when a row lacks a
        /// usable id.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IdGen idGen = new IdGen();

        #endregion

        #region Event Handling

        /// <summary>
        /// Backing delegate for SyncTable. The Synchronized accessors lock on the instance, so
        /// concurrent subscribes and unsubscribes do not lose handlers.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TableRulesSyncTableEventHandler evSyncTable;
        /// <summary>
        /// Ë≥áÊñôË°®Â±§Ê†°È©óÊôÇ„ÄÇ
        /// </summary>
        public override event TableRulesSyncTableEventHandler SyncTable
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { evSyncTable += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { evSyncTable -= value; }
        }

        /// <summary>
        /// Backing delegate for SyncRow, guarded the same way as SyncTable.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TableRulesSyncRowEventHandler evSyncRow;
        /// <summary>
        /// Ë≥áÊñôÂàóÂ±§Ê†°È©óÊôÇ„ÄÇ
        /// </summary>
        public override event TableRulesSyncRowEventHandler SyncRow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { evSyncRow += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { evSyncRow -= value; }
        }

        #endregion

        #region Public Method

        /// <summary>
        /// No seek formatting is applied for this table.
        /// </summary>
        public override void FormatSeek(DataRow rwBase)
        {
        }

        /// <summary>
        /// ÈÄ≤Ë°åË≥áÊñôË°®ÁöÑË¶èÂâáËôïÁêÜ„ÄÇ
        /// </summary>
        /// <param name="dbSettings">Ë≥áÊñôÂ∫´Ë®≠ÂÆö„ÄÇ</param>
        /// <param name="dtBase">Ë¶ÅÂ•óÁî®Ë¶èÂâáÁöÑË≥áÊñôË°®„ÄÇ</param>
        /// <param name="lookupDataSet">Êü•Ë©¢ÈúÄË¶ÅÁöÑË≥áÊñôÈõÜ„ÄÇ</param>
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            // Throws InvalidCastException when dtBase is not a CatalogEditionTable.
            CatalogEditionTable t = (CatalogEditionTable)dtBase;

            if (this.evSyncTable != null)
            {
                this.evSyncTable(dtBase, new System.EventArgs());
            }

            // If validating a row detaches it, the table shrinks and the next row moves into index
            // i, so i is stepped back to visit it. With rows A, B, C, removing A at i=0 puts B at
            // 0, and i-- then i++ returns to 0. Rows only marked Deleted stay in place, so the
            // loop moves on.
            for (int i = 0; i < t.Count; i++)
            {
                DataRow row = t[i];
                this.Validate(dbSettings, row, lookupDataSet);

                if (row.RowState == DataRowState.Detached)
                {
                    i--;
                }
            }
        }

        /// <summary>
        /// ÈÄ≤Ë°åË≥áÊñôÂàóÁöÑË¶èÂâáËôïÁêÜ„ÄÇ
        /// </summary>
        /// <param name="dbSettings">Ë≥áÊñôÂ∫´Ë®≠ÂÆö„ÄÇ</param>
        /// <param name="rwBase">Ë¶ÅÂ•óÁî®Ë¶èÂâáÁöÑË≥áÊñôÂàó„ÄÇ</param>
        /// <param name="lookupDataSet">Êü•Ë©¢ÈúÄË¶ÅÁöÑË≥áÊñôÈõÜ„ÄÇ</param>
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            CatalogEditionTableRow r = (CatalogEditionTableRow)rwBase;

            // Errors left from an earlier pass are cleared so only this pass's results remain.
            if (r.HasErrors)
            {
                r.ClearErrors();
            }

            // Ending any pending edit makes RowState reflect those changes before the state checks
            // below.
            r.EndEdit();

            // Deleted rows are left alone before SyncRow is raised.
            if (r.RowState == DataRowState.Deleted)
            {
                return;
            }

            // Handlers may change or remove the row, which is why its state is checked again
            // afterwards.
            if (this.evSyncRow != null)
            {
                this.evSyncRow(r, new System.EventArgs());
            }

            // Âæû‰∏äÊ¨°ÂïüÂãïÂ•óÁî®Ë¶èÂâáÂæåÔºåÊòØÂê¶Ë¢´Âà™Èô§‰∫Ü
            if (r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Detached)
            {
                return;
            }

            // Âæû‰∏äÊ¨°ÂïüÂãïÂ•óÁî®Ë¶èÂâáÂæåÔºåÈÄô‰∏ÄÂàóË≥áÊñôÊòØÂê¶Ë¢´ËÆäÊõ¥Ëàá‰øÆÊîπ‰∫Ü
            if (r.RowState == DataRowState.Unchanged)
            {
                return;
            }

            // ‰ª•‰∏ãÁÇ∫Ë¶èÂâáÂÖßÂÆπ...

            StoreCodeDataSet lookupData01 = (StoreCodeDataSet)lookupDataSet.GetDataSet("StoreCodeDataSet");

            // DBNull or a negative id gets a new one from idGen, while zero or a positive id is
            // kept. For example, -1 is replaced and 5 stays.
            if (System.Convert.IsDBNull(r.ValCatID) || System.Convert.ToInt32(r.ValCatID) < 0)
            {
                r.ValCatID = this.idGen.NextId(dbSettings, r.Table);
            }

            // Rebuilt on every added or changed row, so any value set earlier is overwritten.
            r.ValCatEditionFull = CatalogEditionTableRules.CreateEditionFull(r, lookupData01.StoreConfigTable);

            // Status becomes 2 only when it is DBNull; an existing value is kept.
            if (System.Convert.IsDBNull(r.ValStatus))
            {
                r.ValStatus = 2;
            }

            // Called last, so it sees the id, edition text and status set above.
            this.PostValidate(r);
        }

        #region Áî¢ÁîüÁâàÊ¨°ËôüÊ™î

        /// <summary>
        /// Returns an empty string when the year has no value or no store configuration matches the
        /// row's store id. Otherwise it returns the year, a fixed separator and the store code,
        /// with "-" and the edition appended when the edition has a value. For example, year 101,
        /// code A7 and edition 3 give "101", the separator, then "A7-3".
        /// </summary>
        public static string CreateEditionFull(CatalogEditionTableRow rw, StoreConfigTable tblStoreConfig)
        {
            string ret = string.Empty;

            if (!Field.HasValue(rw.ValCatYear))
            {
                return ret;
            }

            StoreConfigTableRow itemStoreConfig = StoreConfigTableRules.GetStoreConfigData(rw.ValStoreID, tblStoreConfig);

            if (itemStoreConfig == null)
            {
                return ret;
            }

            ret = Field.ToString(rw.ValCatYear) + fn.bhn(1642924922) + Field.ToString(itemStoreConfig.ValStoreCode);

            if (Field.HasValue(rw.ValCatEdition))
            {
                ret = ret + "-" + Field.ToString(rw.ValCatEdition);
            }

            return ret;
        }

        /// <summary>
        /// Rebuilds the edition text for every row of the data set's CatalogEditionTable and then
        /// stores that table in one call. No other rule, such as the id or status, is applied.
        /// </summary>
        public static void UpdateEditionFull(DbSettings dbSettings, StoreCodeDataSet dsStoreCode)
        {
            CatalogEditionTable t = dsStoreCode.CatalogEditionTable;

            foreach (CatalogEditionTableRow r in t)
            {
                r.ValCatEditionFull = CatalogEditionTableRules.CreateEditionFull(r, dsStoreCode.StoreConfigTable);
            }

            DataSetRules.StoreDataDirect(dbSettings, t.DataSet, t);
        }

        #endregion

        #endregion
    }
    #endregion
}
