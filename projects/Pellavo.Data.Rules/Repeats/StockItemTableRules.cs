/*
 * Applies validation and defaulting rules to stock item rows before they are saved. Table-level
 * Validate raises SyncTable and then runs row-level Validate on each row that is not detached. Row
 * validation fills in IDs and stock numbers through a shared IdGen, copies accession data from a
 * linked collection object, and builds or refreshes the IPEN number. It also checks the collection
 * date and price. The static helpers that build the IPEN, reference number, full text and
 * accession info are public, so they can be called on their own.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public class StockItemTableRules : DataTableRules
    {
        #region constructors

        public StockItemTableRules()
        {
        }

        #endregion

        #region public methods

        public override void FormatSeek(DataRow rwBase)
        {
        }

        #endregion

        #region protected methods

        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            StockItemTable tb = (StockItemTable)dtBase;

            if (SyncTable != null)
                SyncTable(dtBase, new EventArgs());

            // The rows are copied into an array first, so rows detached while others are validated
            // do not shift the loop's indexes; those detached rows are then skipped.
            DataRow[] rows = new DataRow[tb.Rows.Count];
            tb.Rows.CopyTo(rows, 0);

            for (int i = 0; i < rows.Length; i++)
                if (rows[i].RowState != DataRowState.Detached)
                    Validate(dbSettings, rows[i], lookupDataSet);
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            StockItemTableRow rw = (StockItemTableRow)rwBase;

            if (rw.HasErrors)
                rw.ClearErrors();

            // Pending edits are committed first so that RowState and the Original version reflect
            // them in the checks below.
            rw.EndEdit();

            if (rw.RowState == DataRowState.Deleted)
                return;

            if (SyncRow != null)
                SyncRow(rw, new EventArgs());

            // State is checked again because SyncRow handlers may have deleted or detached the
            // row.
            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
                return;

            // Unchanged rows skip ID generation, defaulting and all column checks.
            if (rw.RowState == DataRowState.Unchanged)
                return;

            CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet(DataSetName.Code);
            StoreCodeDataSet dsStoreCode = (StoreCodeDataSet)lookupDataSet.GetDataSet(DataSetName.StoreCode);
            UserCredDataSet dsUserCred = (UserCredDataSet)lookupDataSet.GetDataSet(DataSetName.UserCred);

            // A missing or negative ID, for example -1 on a new row, is replaced with the next ID
            // for the table.
            if (Convert.IsDBNull(rw.ValStockID) || Convert.ToInt32(rw.ValStockID) < 0)
                rw.ValStockID = coIdGen.NextId(dbSettings, rw.Table);

            // A stock number is only assigned when a store is set and the row has no original
            // stock number, meaning it is new or was saved without one.
            if (Field.ToValue(rw.ValStoreID) != null &&
                (!rw.HasVersion(DataRowVersion.Original) || !Field.HasValue(rw[rw.Table.ColStockNo, DataRowVersion.Original])))
            {
                // A missing, zero or negative requested stock number is passed as null, so 0
                // becomes null while 7 stays 7; the store field also carries its original value to
                // NextSubId.
                object stockNo = Field.ToValue(rw.ValStockNo) == null || Convert.ToInt32(rw.ValStockNo) <= 0 ? null : rw.ValStockNo;
                IdGenField idGenStock = new IdGenField(rw.Table.ColStockNo.ColumnName, stockNo);
                IdGenField idGenStore = new IdGenField(rw.Table.ColStoreID.ColumnName, rw.ValStoreID, Field.OriginalValue(rw, rw.Table.ColStoreID));

                int stockItemNo = coIdGen.NextSubId(dbSettings,
                                              rw.Table,
                                              idGenStock,
                                              new IdGenField[] {idGenStore},
                                              null);
                rw.ValStockNo = stockItemNo;
            }
            else
            {
                // Once a stock number existed, any change to it is reverted to the original value.
                // This also applies when the store is empty.
                if (Field.HasChanged(rw, rw.Table.ColStockNo) && rw.HasVersion(DataRowVersion.Original))
                    rw.ValStockNo = rw[rw.Table.ColStockNo, DataRowVersion.Original];
            }

            if (Convert.IsDBNull(rw.ValStatus))
                rw.ValStatus = 1;  // accessionerad

            // Status 1 always pulls accession info from the linked object. Other statuses pull it
            // only when an object is linked but AccNoFull is still empty.
            if (rw.ValStatus.Equals(1))
                CopyAccInfo(dbSettings, rw, true);
            else if (Field.HasValue(rw.ValObjectID) && !Field.HasValue(rw.ValAccNoFull))
                CopyAccInfo(dbSettings, rw, true);

            // An invalid collection date marks a column error but does not stop the remaining
            // checks.
            if (!DatePartial.IsValid(rw.ValCollDate))
                rw.SetColumnError(rw.Table.ColCollDate, ValueInvalidText());

            // The IPEN is only handled here when no collection object is linked; with a link,
            // CopyAccInfo already copied the object's IPEN.
            if (!Field.HasValue(rw.ValObjectID))
            {
                // Equals returns false for DBNull, so only the literal text "IPEN" is cleared,
                // which lets it be generated below.
                if (rw.ValIpenNumber.Equals("IPEN"))
                    rw.ValIpenNumber = DBNull.Value;

                if (!Field.HasValue(rw.ValIpenNumber) && DbSysConfig.UseSpecialConfig(dbSettings, SpecialConfigName.IPEN))  // generera nytt IPEN-nummer
                {
                    string IPEN = CreateIPEN(dbSettings, rw, dsCode, dsStoreCode, dsUserCred);

                    if (IPEN != null)
                        rw.ValIpenNumber = IPEN;
                    else
                        rw.SetColumnError(rw.Table.ColIpenNumber, ValueInvalidText());
                }
                else if (Field.HasValue(rw.ValIpenNumber))
                {
                    // An existing IPEN has its reference part rewritten from the current store
                    // code and stock number, then the result is validated against the code data.
                    string ipenNo = Field.ToString(rw.ValIpenNumber);
                    string refNoStr = CreateStockItemRefNo(rw, dsStoreCode.StoreConfigTable);
                // uppdatera delen av IPEN numret som ska innehålla Institutionskod, Samlings-ID och Ref. nr
                    ipenNo = IPENnumber.Update(ipenNo, refNoStr);

                    rw.ValIpenNumber = ipenNo;

                    if (!IPENnumber.IsValid(dsCode, ipenNo))
                        rw.SetColumnError(rw.Table.ColIpenNumber, ValueInvalidText());
                }
            }

            object price;

            // On success the formatted value replaces the price; on failure the original value is
            // kept and a column error is set.
            if (!Misc.FormatDecimal(rw.ValItemPrice, 10, 2, out price))
                rw.SetColumnError(rw.Table.ColItemPrice, ValueInvalidText());
            else
                rw.ValItemPrice = price;

            PostValidate(rw);
        }

        #endregion

        #region public methods

        /// <summary>
        /// Country code comes from the stock locality lookup and institution code from the
        /// institution matching the user's CollID; either stays empty when its lookup fails. The
        /// reference number can be null, and whatever IPENnumber.Create returns is passed back,
        /// with null treated as invalid by Validate.
        /// </summary>
        public static string CreateIPEN(DbSettings dbSettings, StockItemTableRow rw, CodeDataSet dsCode, StoreCodeDataSet dsStoreCode, UserCredDataSet dsUserCred)
        {
            string countryCode = string.Empty;
            string instCode = string.Empty;

            if (Field.HasValue(rw.ValLocID))
            {
                StockLocalityTable tb = new StockLocalityTable();
                StockLocalityTableRow rwLocalityLst = tb.NewRow();

                if (LookupData(dbSettings, tb, rw.ValLocID, rwLocalityLst))
                    countryCode = Field.ToString(rwLocalityLst.ValCountryCode);
            }

            int instID = UserCredDataSetRules.CollID(dsUserCred);
            InstitutionTableRow rwInstitution = InstitutionTableRules.GetInstData(dsCode, instID);

            if (rwInstitution != null)
                instCode = Field.ToString(rwInstitution.ValInstCode);

            string IPEN = IPENnumber.Create(dsCode, countryCode, DataSetName.Stock, instCode, CreateStockItemRefNo(rw, dsStoreCode.StoreConfigTable));

            return IPEN;
        }

        /// <summary>
        /// Returns an empty string for a null, deleted or detached row, for a row without a taxon,
        /// or when the view lookup by stock ID fails. Otherwise the taxon name gets family and type
        /// suffixes, so taxon "X" with family "Y" gives "X / Yfamiljen".
        /// </summary>
        public static string CreateStockItemFullText(DbSettings dbSettings, StockItemTableRow rw)
        {
            string fullText = string.Empty;

            if (rw == null || rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
                return fullText;

            if (Field.ToValue(rw.ValTaxonID) == null)
                return fullText;

            StockItem01View tb = new StockItem01View();
            StockItem01ViewRow stockItemView = tb.NewRow();

            if (LookupData(dbSettings, tb, rw.ValStockID, stockItemView))
            {
                fullText = Field.ToString(stockItemView.ValTaxonName);

                if (Field.HasValue(stockItemView.ValFamily))
                    fullText += " / " + Field.ToString(stockItemView.ValFamily) + "familjen";

                if (Field.HasValue(stockItemView.ValTypeName))
                    fullText += " typmaterial av " + Field.ToString(stockItemView.ValTypeName);
            }

            return fullText;
        }

        /// <summary>
        /// Returns null when the store or stock number is missing, or when no store config row
        /// matches. Store code "AB" with stock number 12 gives "AB-12".
        /// </summary>
        public static string CreateStockItemRefNo(StockItemTableRow rw, StoreConfigTable tblStoreConfig)
        {
            if (!Field.HasValue(rw.ValStoreID) || !Field.HasValue(rw.ValStockNo))
                return null;

            string fullText = null;

            StoreConfigTableRow storeConfigData = StoreConfigTableRules.GetStoreConfigData(rw.ValStoreID, tblStoreConfig);

            if (storeConfigData != null)
                fullText = Field.ToString(storeConfigData.ValStoreCode) + "-" + Field.ToString(rw.ValStockNo);

            return fullText;
        }

        /// <summary>
        /// When the linked object is found, five fields are overwritten from it. When it is not
        /// found, the link is cleared, and later Validate steps then treat the row as unlinked.
        /// </summary>
        public static void CopyAccInfo(DbSettings dbSettings, StockItemTableRow rw, bool inclCollector)
        {
            if (Field.HasValue(rw.ValObjectID))
            {
                CollObjectTable tb = new CollObjectTable();
                CollObjectTableRow rwObj = tb.NewRow();

                if (LookupData(dbSettings, tb, rw.ValObjectID, rwObj))
                {
                    rw.ValAccNoFull = rwObj.ValAccNoFull;
                    rw.ValTaxonID = rwObj.ValTaxonID;
                    rw.ValAccInfo = CreateAccInfo(dbSettings, rw.ValObjectID, rwObj, inclCollector);
                    rw.ValIpenNumber = rwObj.ValIpenNumber;
                    rw.ValDetLevelID = rwObj.ValDetLevelID;
                }
                else
                {
                    rw.ValObjectID = DBNull.Value;
                }
            }
        }

        /// <summary>
        /// Builds a string from locality, ISO collection date, and collector with number, each part
        /// ending in a semicolon or a space. For example, locality "L", a date, collector "C" and
        /// number 5 gives "L; &lt;date&gt; C nr 5;". Without the collector part the last piece is
        /// "nr 5;". A missing object ID or an empty trimmed result returns DBNull.
        /// </summary>
        public static object CreateAccInfo(DbSettings dbSettings, object objectID, CollObjectTableRow rwObj, bool inclCollector)
        {
            if (!Field.HasValue(objectID))
                return DBNull.Value;

            string accInfo = string.Empty;   // acc-info i container-formatet

            if (Field.HasValue(rwObj.ValLocID))
            {
                LocalityTable tbLocality = new LocalityTable();
                LocalityTableRow rwLocality = tbLocality.NewRow();

                if (LookupData(dbSettings, tbLocality, rwObj.ValLocID, rwLocality))
                {
                    accInfo += Field.ToString(rwLocality.ValLocalityFull);

                    if (!accInfo.EndsWith(";"))
                        accInfo += ";";

                    accInfo += " ";
                }
            }

            if (Field.HasValue(rwObj.ValCollDate))
                accInfo += Misc.ToISODate(Field.ToString(rwObj.ValCollDate)) + " ";

            if (Field.HasValue(rwObj.ValCollector))
            {
                string collNo = Field.ToString(rwObj.ValCollNo);

                if (inclCollector)
                {
                    accInfo += Field.ToString(rwObj.ValCollector);

                    if (collNo.Length > 0)
                        accInfo += " nr " + collNo;

                    accInfo += ";";
                }
                else
                {
                    if (collNo.Length > 0)
                        accInfo += "nr " + collNo + ";";
                }
            }

            accInfo = accInfo.Trim();

            if (accInfo.Length <= 0)
                return DBNull.Value;

            return accInfo;
        }
        #endregion

        #region private members

        /// <summary>
        /// Each rules instance holds its own generator, used for both stock IDs and per-store stock
        /// numbers.
        /// </summary>
        IdGen coIdGen = new IdGen();

        /* events */

        public override event TableRulesSyncTableEventHandler SyncTable;
        /// <summary>
        /// Both events fire before the rules run, and their handlers may change or remove rows,
        /// which is why row state is checked again afterwards.
        /// </summary>
        public override event TableRulesSyncRowEventHandler SyncRow;

        #endregion
    }
}
