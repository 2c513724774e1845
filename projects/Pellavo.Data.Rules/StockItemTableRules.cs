/*
 * Applies business rules to stock item rows. The table pass raises the table sync event and then
 * validates each row by index, stepping back when a row detaches. The row pass fills in the key, a
 * store-scoped stock number, a default status and accession details copied from a linked
 * collection object. It also checks the collection date and IPEN number and formats the price,
 * marking bad columns with errors. Static helpers build the IPEN number, the reference number from
 * store code and stock number, a descriptive full text and an accession summary, loading lookup
 * rows through LookupData.
 */
using System;
using System.Data;
using Pellavo.Data.Common;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Class for StockItem table business rules.
    /// </summary>
    public class StockItemTableRules : DataTableRules
    {
        /// <summary>
        /// ID generator for this instance, used for both the row key and the stock number.
        /// </summary>
        IdGen m_IdGen = new IdGen();

        /// <summary>
        /// Sync event.
        /// </summary>
        public override event TableRulesSyncTableEventHandler SyncTable;


        /// <summary>
        /// Sync event.
        /// </summary>
        public override event TableRulesSyncRowEventHandler SyncRow;


        /// <summary>
        /// Format seek row.
        /// </summary>
        /// <param name="rwBase">Base table.</param>
        public override void FormatSeek(DataRow rwBase)
        {
        }


        /// <summary>
        /// Rules validation.
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            StockItemTable tblBase = (StockItemTable)dtBase;

            // Sync
            if (SyncTable != null)
            {
                SyncTable(dtBase, new EventArgs());
            }

            for (int i = 0; i < tblBase.Count; ++i)
            {
                DataRow rw = tblBase[i];
                Validate(dbSettings, rw, lookupDataSet);
                if (rw.RowState == DataRowState.Detached)
                {
                    // The row left the table, so the next row now sits at this index.
                    --i;
                }
            }

            return;
        }


        /// <summary>
        /// Rules validation per row.
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            StockItemTableRow r = (StockItemTableRow)rwBase;

            if (r.HasErrors)
            {
                r.ClearErrors();
            }
            // Ending the edit commits proposed values, so RowState and the field reads below use
            // them.
            r.EndEdit();
            if (r.RowState == DataRowState.Deleted)
            {
                return;
            }
            if (SyncRow != null)
            {
                SyncRow(r, new EventArgs());
            }
            // SyncRow handlers may have deleted or removed the row, so its state is checked again.
            if (r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Detached)
            {
                return;
            }
            // Unchanged rows get no defaults and no checks.
            if (r.RowState == DataRowState.Unchanged)
            {
                return;
            }

            string sValue;

            // Validate business rules.
            CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet("CodeDataSet");
            // The casts assume the lookup set holds these data sets under these names; code and
            // user data feed CreateIPEN, and store codes feed the reference number.
            StoreCodeDataSet dsStoreCode = (StoreCodeDataSet)lookupDataSet.GetDataSet("StoreCodeDataSet");
            UserCredDataSet dsUserCred = (UserCredDataSet)lookupDataSet.GetDataSet("UserCredDataSet");

            // ID
            if (Convert.IsDBNull(r.ValStockID) || Convert.ToInt32(r.ValStockID) < 0)
            {
                // A null or negative key means no ID has been stored yet, so the generator
                // supplies one.
                r.ValStockID = m_IdGen.NextId(dbSettings, r.Table);
            }

            // Stock No
            if (Field.ToValue(r.ValStoreID) != null
                && (!r.HasVersion(DataRowVersion.Original) || !Field.HasValue(r[r.Table.ColStockNo, DataRowVersion.Original])))
            {
                // A stock number is drawn only when the row has a store and had no stored stock
                // number before. A null, zero or negative current value is passed on as null, and
                // a positive one is passed as is.
                object objStockNo = ((Field.ToValue(r.ValStockNo) == null) || Convert.ToInt32(r.ValStockNo) <= 0) ? null : r.ValStockNo;
                IdGenField mainField = new IdGenField(r.Table.ColStockNo.ColumnName, objStockNo, null);
                // The store column is passed as the group field with both its current and original
                // value.
                IdGenField groupField = new IdGenField(r.Table.ColStoreID.ColumnName, r.ValStoreID, Field.OriginalValue(r, r.Table.ColStoreID, null));

                int iStockNo = (int)m_IdGen.NextSubId(dbSettings, r.Table, mainField, new IdGenField[] { groupField}, null);

                r.ValStockNo = iStockNo;
            }
            else
            {
                // Otherwise an edited stock number is put back to its original value when the row
                // has one, so a stored number stays fixed.
                if (Field.HasChanged(r, r.Table.ColStockNo) && r.HasVersion(DataRowVersion.Original))
                {
                    r.ValStockNo = r[r.Table.ColStockNo, DataRowVersion.Original];
                }

            }

            // Status 
            if (Convert.IsDBNull(r.ValStatus))
            {
                // A missing status defaults to 1.
                r.ValStatus = 1;
            }

            // Acc info 
            if (r.ValStatus.Equals(1))
            {
                // Status 1 copies accession data from the linked object on every validation. Other
                // statuses copy it only when an object is linked and the full accession number is
                // still empty.
                CopyAccInfo(dbSettings, r, true);

            }
            else
            if (Field.HasValue(r.ValObjectID) && !Field.HasValue(r.ValAccNoFull))
            {
                CopyAccInfo(dbSettings, r, true);
            }

            // Collection date.
            if (!DatePartial.IsValid(r.ValCollDate))
            {
                // An invalid date only marks the column; the value is kept and validation goes on.
                r.SetColumnError(r.Table.ColCollDate, ValueInvalidText());
            }

            // IPEN number.
            if (!Field.HasValue(r.ValObjectID))
            {
                // The "~IpenNull~" marker becomes a real null so a new number can be made below.
                // Rows with a linked object skip this whole block.
                if (r.ValIpenNumber.Equals("~IpenNull~"))
                {
                    r.ValIpenNumber = DBNull.Value;
                }

                // A missing IPEN is generated only when the IPEN special config is on; a null
                // result marks the column invalid.
                if (!Field.HasValue(r.ValIpenNumber) && DbSysConfig.UseSpecialConfig(dbSettings, "IPEN"))
                {
                    string sNewValue = CreateIPEN(dbSettings, r, dsCode, dsStoreCode, dsUserCred);
                    if (sNewValue != null)
                    {
                        r.ValIpenNumber = sNewValue;
                    }
                    else
                    {
                        r.SetColumnError(r.Table.ColIpenNumber, ValueInvalidText());
                    }
                }
                else
                if (Field.HasValue(r.ValIpenNumber))
                {
                    // Reset ref no
                    sValue = Field.ToString(r.ValIpenNumber);
                    // An existing IPEN has its reference part refreshed from the current store
                    // code and stock number, then is checked against the code data.
                    string sRefNo = CreateStockItemRefNo(r, dsStoreCode.StoreConfigTable);
                    sValue = IPENnumber.Update(sValue, sRefNo);

                    r.ValIpenNumber = sValue;

                    if (!IPENnumber.IsValid(dsCode, sValue))
                    {
                        r.SetColumnError(r.Table.ColIpenNumber, ValueInvalidText());
                    }
                }
            }

            // Item price
            object objValue;
            // On failure the column is marked and the price left as entered; otherwise the
            // formatted value replaces it.
            if (!Misc.FormatDecimal(r.ValItemPrice, 10, 2, out objValue))
            {
                r.SetColumnError(r.Table.ColItemPrice, ValueInvalidText());
            }
            else
            {
                r.ValItemPrice = objValue;
            }

            // Base validation
            PostValidate(r);

            return;
        }


        /// <summary>
        /// Create IPEN number.
        /// </summary>
        public static string CreateIPEN(DbSettings dbSettings, StockItemTableRow rw, 
            CodeDataSet dsCode, StoreCodeDataSet dsStoreCode, UserCredDataSet dsUserCred)
        {
            // Both codes stay empty when their lookups find nothing: the country code comes from
            // the stock locality, the institution code from the current user's collection.
            string sCountryCode = string.Empty;
            if (Field.HasValue(rw.ValLocID))
            {
                StockLocalityTable tblStockLocality = new StockLocalityTable();
                StockLocalityTableRow rwStockLocality = tblStockLocality.NewRow();
                if (LookupData(dbSettings, tblStockLocality, rw.ValLocID, rwStockLocality))
                {
                    sCountryCode = Field.ToString(rwStockLocality.ValCountryCode);
                }
            }
            int iCollID = UserCredDataSetRules.CollID(dsUserCred);
            string sInstCode = string.Empty;
            InstitutionTableRow rwInst = InstitutionTableRules.GetInstData(dsCode, iCollID);
            if (rwInst != null)
            {
                sInstCode = Field.ToString(rwInst.ValInstCode);
            }
            // The fixed "GEN" part and the reference number, which is null when store or stock
            // number is missing, go to IPENnumber.Create.
            return IPENnumber.Create(dsCode, sCountryCode, "GEN", sInstCode, CreateStockItemRefNo(rw, dsStoreCode.StoreConfigTable));
        }


        /// <summary>
        /// Get stock item full text.
        /// </summary>
        public static string CreateStockItemFullText(DbSettings dbSettings, StockItemTableRow rw)
        {
            string sValue = string.Empty;
            // Null, deleted or detached rows, and rows with no taxon, give an empty string.
            if (rw == null || rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
            {
                return sValue;
            }

            if (Field.ToValue(rw.ValTaxonID) == null)
            {
                return sValue;
            }

            StockItem01View tblStockItem = new StockItem01View();
            StockItem01ViewRow rwStockItem = tblStockItem.NewRow();
            // The view row is loaded by stock ID. For example, name "X", family "Y" and type "Z"
            // give "X,Y fam., type Z"; if the lookup fails the result stays empty.
            if (LookupData(dbSettings, tblStockItem, rw.ValStockID, rwStockItem))
            {
                sValue = Field.ToString(rwStockItem.ValTaxonName);
                if (Field.HasValue(rwStockItem.ValFamily))
                {
                    sValue += "," + Field.ToString(rwStockItem.ValFamily) + " fam.";
                }
                if (Field.HasValue(rwStockItem.ValTypeName))
                {
                    sValue += ", type " + Field.ToString(rwStockItem.ValTypeName);
                }
            }


            return sValue;
        }


        /// <summary>
        /// Create stock item ref no.
        /// </summary>
        public static string CreateStockItemRefNo(StockItemTableRow rw, StoreConfigTable tblStoreConfig)
        {
            // For example, store code "AB" and stock number 12 give "AB-12". The result is null
            // when store or stock number is missing or the store has no config row.
            if (!Field.HasValue(rw.ValStoreID) || !Field.HasValue(rw.ValStockNo))
            {
                return null;
            }
            string sRefNo = null;
            StoreConfigTableRow r = StoreConfigTableRules.GetStoreConfigData(rw.ValStoreID, tblStoreConfig);
            if (r != null)
            {
                sRefNo = Field.ToString(r.ValStoreCode) + '-' + Field.ToString(rw.ValStockNo);
            }
            return sRefNo;
        }


        /// <summary>
        /// Copy acc info from object.
        /// </summary>
        public static void CopyAccInfo(DbSettings dbSettings, StockItemTableRow rw, bool inclCollector)
        {
            // Nothing is copied when no object is linked. Otherwise the object's accession number,
            // taxon, IPEN and determination level are copied, along with a built accession
            // summary.
            if (Field.HasValue(rw.ValObjectID))
            {
                CollObjectTable tblObj = new CollObjectTable();
                CollObjectTableRow rwObj = tblObj.NewRow();
                if (LookupData(dbSettings, tblObj, rw.ValObjectID, rwObj))
                {
                    rw.ValAccNoFull = rwObj.ValAccNoFull;
                    rw.ValTaxonID = rwObj.ValTaxonID;
                    rw.ValAccInfo = CreateAccInfo(dbSettings, rw.ValObjectID, rwObj, inclCollector);
                    rw.ValIpenNumber = rwObj.ValIpenNumber;
                    rw.ValDetLevelID = rwObj.ValDetLevelID;
                }
                else
                {
                    // An object ID that finds no object is cleared, so the row drops the link.
                    rw.ValObjectID = DBNull.Value;
                }
            }
        }


        /// <summary>
        /// Create acc info.
        /// </summary>
        public static object CreateAccInfo(DbSettings dbSettings, object objectID, CollObjectTableRow rwObj, bool inclCollector)
        {
            // DBNull is returned for a missing object ID, and also below when nothing was built,
            // so the column stores null rather than empty text.
            if (!Field.HasValue(objectID))
            {
                return DBNull.Value;
            }
            string sValue = string.Empty;
            
            if (Field.HasValue(rwObj.ValLocID))
            {
                LocalityTable tblLoc = new LocalityTable();
                LocalityTableRow rwLoc = tblLoc.NewRow();
                if (LookupData(dbSettings, tblLoc, rwObj.ValLocID, rwLoc))
                {
                    sValue += Field.ToString(rwLoc.ValLocalityFull);
                    // The locality part always ends with a period and a space, for example "Hill"
                    // becomes "Hill. ".
                    if (!sValue.EndsWith("."))
                    {
                        sValue += ".";
                    }
                    sValue += " ";
                }
            }
            if (Field.HasValue(rwObj.ValCollDate))
            {
                // The date is converted by Misc.ToISODate and followed by ". ".
                sValue += Misc.ToISODate(Field.ToString(rwObj.ValCollDate)) + ". ";
            }

            if (Field.HasValue(rwObj.ValCollector))
            {
                // The collector number is used only when a collector is present.
                string sCollNo = Field.ToString(rwObj.ValCollNo);
                // With inclCollector, collector "C" and number 42 give "C 42.". Without it, only
                // "(# 42)." is added, and nothing at all if the number is empty.
                if (inclCollector)
                {
                    sValue += Field.ToString(rwObj.ValCollector);
                    if (sCollNo.Length > 0)
                    {
                        sValue += " " + sCollNo;
                    }
                    sValue += ".";
                }
                else
                {
                    if (sCollNo.Length > 0)
                    {
                        sValue += "(# " + sCollNo + ").";
                    }
                }
            }

            // Trimming drops the trailing space left by the locality or date part, so locality
            // "Hill" alone gives "Hill.".
            sValue = sValue.Trim();

            if (sValue.Length <= 0)
            {
                return DBNull.Value;
            }
            else
            {
                return sValue;
            }
        }



    } // Class


} // Namespace
