/*
 * Row-rule class for CatalogItem01View that applies no field rules of its own. The table-level
 * Validate raises SyncTable and then validates each row by index. The row-level Validate clears
 * errors, ends any pending edit and raises SyncRow for rows not deleted. It calls PostValidate
 * only for rows that are still attached and changed.
 */
using System.Data;
using System.Diagnostics;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;


namespace Pellavo.Data.Rules
{
    #region Class CatalogItem01ViewRules

    /// <summary>
    /// Áâ©‰ª∂Ë¶èÂâá CatalogItem01ViewRules„ÄÇ
    /// </summary>
    public class CatalogItem01ViewRules : DataTableRules
    {
        #region Event Handling

        /// <summary>
        /// Backing delegate for SyncTable. The Synchronized accessors lock on the instance so
        /// concurrent subscribes do not lose handlers.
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
        /// Backing delegate for SyncRow, guarded the same way.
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
        /// No seek formatting is applied for this view.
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
            // Throws InvalidCastException when dtBase is not a CatalogItem01View.
            CatalogItem01View t = (CatalogItem01View)dtBase;

            if (this.evSyncTable != null)
            {
                this.evSyncTable(dtBase, new System.EventArgs());
            }

            // t.Count is read again on each pass, so a table that shrinks during validation ends
            // the loop sooner.
            for (int i = 0; i < t.Count; i++)
            {
                this.Validate(dbSettings, t[i], lookupDataSet);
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
            CatalogItem01ViewRow r = (CatalogItem01ViewRow)rwBase;

            // Errors from an earlier pass are cleared before this one.
            if (r.HasErrors)
            {
                r.ClearErrors();
            }

            // Ending any pending edit makes RowState reflect it before the checks below.
            r.EndEdit();

            // Deleted rows are skipped before SyncRow is raised.
            if (r.RowState == DataRowState.Deleted)
            {
                return;
            }

            // Handlers may change or remove the row, so its state is checked again afterwards.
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

            // Reached only for added or modified rows that are still in the table.
            this.PostValidate(r);
        }

        #endregion
    }
    #endregion
}
