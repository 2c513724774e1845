/*
 * Applies row rules to a CatalogItemTable and offers a catalog item lookup. Validate raises
 * SyncTable, then each row is cleared of errors, has its edits ended and gets SyncRow. Added or
 * changed rows that are still attached receive a new item id when theirs is missing or negative,
 * and then PostValidate. GetCatalogItem seeks a CatalogItem01View row by catalog id and number.
 * When that row's item id differs from its alternate item id, it seeks again by catalog id and the
 * alternate id. It returns a row only when exactly one row remains in the view.
 */
using System.Data;
using System.Diagnostics;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;


namespace Pellavo.Data.Rules
{
    #region Class CatalogItemTableRules

    /// <summary>
    /// Áâ©‰ª∂Ë¶èÂâá CatalogItemTableRules„ÄÇ
    /// </summary>
    public class CatalogItemTableRules : DataTableRules
    {
        #region Private Variables

        /// <summary>
        /// Id source kept for the life of this rules instance and used only for rows without a
        /// usable item id.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IdGen idGen = new IdGen();

        #endregion

        #region Event Handling

        /// <summary>
        /// Backing delegate for SyncTable; the Synchronized accessors lock on the instance.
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
            // Throws InvalidCastException when dtBase is not a CatalogItemTable.
            CatalogItemTable t = (CatalogItemTable)dtBase;

            if (this.evSyncTable != null)
            {
                this.evSyncTable(dtBase, new System.EventArgs());
            }

            // t.Count is read again on each pass, so a shrinking table ends the loop sooner.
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
            CatalogItemTableRow r = (CatalogItemTableRow)rwBase;

            // Clears errors left from an earlier pass.
            if (r.HasErrors)
            {
                r.ClearErrors();
            }

            // Ending any pending edit makes RowState reflect it before the checks below.
            r.EndEdit();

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

            // ‰ª•‰∏ãÁÇ∫Ë¶èÂâáÂÖßÂÆπ...

            if (System.Convert.IsDBNull(r.ValCatItemID) || System.Convert.ToInt32(r.ValCatItemID) < 0)
            {
                // Reached when the item id is DBNull or negative; zero or a positive id is kept.
                r.ValCatItemID = this.idGen.NextId(dbSettings, r.Table);
            }

            // Called last, so it sees the final item id.
            this.PostValidate(r);
        }
        #endregion

        /// <summary>
        /// Uses a new, empty view on each call, so no result is shared between calls.
        /// </summary>
        public static CatalogItem01ViewRow GetCatalogItem(DbSettings dbSettings, object catID, object catNo)
        {
            CatalogItem01View t;
            t = new CatalogItem01View();
            CatalogItem01ViewRow r;
            // NewRow does not add the row to t; it only carries the seek criteria.
            r = t.NewRow();
            r.ValCatID = catID;
            r.ValCatNo = catNo;

            // Both keys must have values, otherwise no seek runs, t stays empty and null is
            // returned.
            if (Field.HasValue(r.ValCatID) && Field.HasValue(r.ValCatNo))
            {
                DataSetRules.SeekDataDirect(dbSettings, t, r, null);

                // Only a single match is followed up. Zero or several matches fall through to the
                // final check and return null.
                if (t.Count == 1)
                {
                    r = t[0];

                    // Equals compares the boxed values, so equal ids skip the second seek. A value
                    // against DBNull counts as different.
                    if (!r.ValCatItemID.Equals(r.ValAltCatItemID))
                    {
                        object obj;
                        obj = r.ValAltCatItemID;
                        // The alternate id is read before Clear because r belongs to t. Clearing
                        // means the final count reflects only the second seek.
                        t.Clear();
                        r = t.NewRow();
                        r.ValCatID = catID;
                        r.ValCatItemID = obj;
                        DataSetRules.SeekDataDirect(dbSettings, t, r, null);
                    }
                }
            }

            // After a second seek, the answer is the alternate row, or null if that seek did not
            // find exactly one row.
            if (t.Count == 1)
            {
                return t[0];
            }

            return null;
        }
    }
    #endregion
}
