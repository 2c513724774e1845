/*
 * Validates catalog-item rows and looks up a single catalog item. The Validate overloads run in
 * table-then-row order: SyncTable once, then for each row error clearing, EndEdit and SyncRow. New
 * or changed rows also get a generated ValCatItemID before PostValidate. GetCatalogItem seeks the
 * catalog-item view by catalog ID and number, and when the found item names a different
 * alternative item it seeks again for that one.
 */
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public class CatalogItemTableRules : DataTableRules
    {
        #region declarations

        event TableRulesSyncTableEventHandler _SyncTable;
        event TableRulesSyncRowEventHandler _SyncRow;
        /// <summary>
        /// Source of ValCatItemID values for rows whose ID is null or negative.
        /// </summary>
        IdGen _idGen = new IdGen();
        #endregion

        public CatalogItemTableRules()
        {
        }

        #region public methods

        public override event Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler SyncRow
        {
            add
            {
                this._SyncRow += value;
            }

            remove
            {
                this._SyncRow -= value;
            }
        }

        public override event Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler SyncTable
        {
            add
            {
                this._SyncTable += value;
            }

            remove
            {
                this._SyncTable -= value;
            }
        }

        public override void FormatSeek(DataRow rwBase)
        {
        }

        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            CatalogItemTable tbl = (CatalogItemTable)dtBase;
            if (this._SyncTable != null)
                this._SyncTable(dtBase, new System.EventArgs());
            for (int i = 0; i < tbl.Count; i++)
                this.Validate(dbSettings, tbl[i], lookupDataSet);
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            CatalogItemTableRow rw = (CatalogItemTableRow)rwBase;

            if (rw.HasErrors)
                rw.ClearErrors();

            rw.EndEdit();

            if (rw.RowState == System.Data.DataRowState.Deleted)
                return;

            if (this._SyncRow != null)
                this._SyncRow(rw, new System.EventArgs());

            // Read again because a SyncRow handler may have deleted or detached the row.
            if ((rw.RowState == DataRowState.Deleted) || (rw.RowState == DataRowState.Detached))
                return;

            if (rw.RowState == DataRowState.Unchanged)
                return;

            // Null or negative IDs, e.g. -1, are replaced with a generated one; zero and positive
            // IDs stay.
            if ((System.Convert.IsDBNull(rw.ValCatItemID)) || (System.Convert.ToInt32(rw.ValCatItemID) < 0))
                rw.ValCatItemID = this._idGen.NextId(dbSettings, rw.Table);

            PostValidate(rw);
        }

        /// <summary>
        /// Returns the view row for catID and catNo, following one step to the alternative item. It
        /// returns null when either key has no value or when the final seek does not give exactly
        /// one row.
        /// </summary>
        public static CatalogItem01ViewRow GetCatalogItem(DbSettings dbSettings, object catID, object catNo)
        {
            CatalogItem01View tblItem = new CatalogItem01View();
            // The seek row comes from NewRow and is never added to the table; it only carries the
            // key values for SeekDataDirect.
            CatalogItem01ViewRow rwItemSeek = (CatalogItem01ViewRow)tblItem.NewRow();

            rwItemSeek.ValCatID = catID;
            rwItemSeek.ValCatNo = catNo;

            if (Caltevan.Data.Rules.Field.HasValue(rwItemSeek.ValCatID) && Caltevan.Data.Rules.Field.HasValue(rwItemSeek.ValCatNo))
            {
                Caltevan.Data.Rules.DataSetRules.SeekDataDirect(dbSettings, tblItem, rwItemSeek, null);

                if (tblItem.Count == 1)
                {
                    rwItemSeek = (CatalogItem01ViewRow)tblItem[0];
                    // When ValCatItemID differs from ValAltCatItemID, the table is cleared and
                    // sought again by catID and the alternative item ID, so the caller gets the
                    // alternative row. Only one such step is followed.
                    if (!rwItemSeek.ValCatItemID.Equals(rwItemSeek.ValAltCatItemID))
                    {
                        object altCatItemID = rwItemSeek.ValAltCatItemID;
                        tblItem.Clear();

                        rwItemSeek = (CatalogItem01ViewRow)tblItem.NewRow();
                        rwItemSeek.ValCatID = catID;
                        rwItemSeek.ValCatItemID = altCatItemID;

						Caltevan.Data.Rules.DataSetRules.SeekDataDirect(dbSettings, tblItem, rwItemSeek, null);
                    }
                }
            }
            // Zero or several matches from whichever seek ran last give null.
            if (tblItem.Count == 1)
                return tblItem[0];
            return null;
        }
        #endregion
    }
}
