/*
 * Builds an item-level export for one collection. The constructor reads the user's credential data
 * set and builds a SQL query that joins each active design to its job receipts, their active
 * items, an optional casting item and its code tables, with the collection id written into the
 * text. It also sets the report's collection name. Once data is loaded, the MergeStart handler
 * rewrites each row of the first table: it fills the report fields whose names end in _F from one
 * source column or another, and it cleans CERT_NUM. It then drops the source columns it has read,
 * so the finished table holds only the merged fields and the other selected columns.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Report.Core
{
    /// <summary>
    /// Report class for the item details export
    /// </summary>
    public class ExpCat003 : DbReportBase
    {
        /// <summary>
        /// Constructor for ExpCat003
        /// </summary>
        /// <param name="dbSettings">An instance of DbSettings</param>
        /// <param name="lookupDataSet">An instance of LookupDataSet. Can be Null.</param>
        public ExpCat003(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
        {
            // The credentials are read once, here. The collection id is turned into text and
            // concatenated into SqlQuery at construction, so this instance keeps querying that
            // collection even if the credential data changes later.
            var userCred = (UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);

            // build the SQL
            base.SqlQuery = @"SELECT MASTERS.STYLE AS DESIGN_NO,
                            MASTERS.EXCESS_PERC AS DESIGN_EXCESS_PERC,
                            MASTERS.MAX_BILL_VALUE AS DESIGN_MAX_BILL_VALUE,
                            MASTERS.DSGN_FINISH_ID,
                            DSGN_FINISH.CODE AS DSGN_FINISH,
                            DSGN_FINISH.DESCRIPTION AS DSGN_FINISH_DESCRIPTION,
                            MASTERS.CATEG_ID AS DESIGN_CATEG_ID,
                            CATEG.CODE AS DESIGN_CATEG,
                            CATEG.DESCRIPTION AS CATEG_DESCRIPTION,
                            MASTERS.SUBCATEG_ID AS DESIGN_SUBCATEG_ID,
                            SUBCATEG.CODE AS DESIGN_SUBCATEG,
                            SUBCATEG.DESCRIPTION AS SUBCATEG_DESCRIPTION,
                            MASTERS.PATTERN_ID,
                            PATTERN.CODE AS PATTERN,
                            PATTERN.DESCRIPTION AS PATTERN_DESCRIPTION,
                            ITEM.CODE AS ITEM_CODE,
                            ITEM.CARAT AS ITEM_NET_WT,
                            ITEM.GROSS_WT,
                            ITEM.CERT_NUM,
                            ITEM.CERT_DATE,
                            ITEM.CERT_NAME,
                            ITEM.SEL_PRICE,
                            CASTING.SEL_PRICE AS CASTING_SEL_PRICE,
                            JOBRECV.LUCKY_NUM AS LUCKY_DRAW_ID,
                            JOBRECV.MRP,
                            ITEM.COST AS ITEM_COST,
                            CASTING.COST AS CASTING_COST,
                            JOBRECV.WT AS RECEIVED_WT,
                            JOBRECV.DISCOUNT,
                            JOBRECV.ID AS JOBRECV_ID,
                            MASTERS.MODEL_DIAM_SIZE,
                            JOBRECV.DIAM_RATE AS ITEM_DIAM_RATE,
                            CASTING.DIAM_RATE AS CASTING_DIAM_RATE,
                            MASTERS.CLASS_ID AS MASTER_CLASS_ID,
                            MASTERS.MODEL_TYPE,
                            MASTERS.CENTER_DIAM,
                            MASTERS.CTR_DIM1,
                            MASTERS.CTR_DIM2,
                            OCCURENCE.OCCURENCE AS DSGN_OCCURENCE,
                            MASTERS.MAIN_DIAM,
                            MASTERS.MAIN_DMD_QLTY_REL_ID,
                            ITEM.MAIN_DMD_WT,
                            ITEM.MAIN_DMD_RATE,
                            ITEM.MAIN_DMD_COST,
                            'false' AS WITH_CALC,
                            MASTERS.SCONCE_WT,
                            MASTERS.FIRST_STONE_WT,
                            MASTERS.SCND_STONE_WT,
                            MASTERS.THIRD_STONE_WT,
                            MASTERS.FOURTH_STONE_WT,
                            MASTERS.MOUNT_METH_ID,
                            MASTERS.MATERIAL_ID,
                            MATERIAL.CODE AS MATERIAL_CODE,
                            MATERIAL.NAME AS MATERIAL_NAME,
                            MASTERS.BARCODE,
                            -- CATEG VALUES
                            CATEG.CATEG_LANG1,
                            CATEG.CATEG_LANG1_DESC,
                            CATEG.CATEG_LANG2,
                            CATEG.CATEG_LANG2_DESC,
                            CATEG.CATEG_LANG3,
                            CATEG.CATEG_LANG3_DESC,
                            CATEG.CATEG_LANG4,
                            CATEG.CATEG_LANG4_DESC,
                            CATEG.CATEG_LANG5,
                            CATEG.CATEG_LANG5_DESC,
                            -- SUBCATEG VALUES
                            SUBCATEG.SUBCATEG_LANG1,
                            SUBCATEG.SUBCATEG_LANG1_DESC,
                            SUBCATEG.SUBCATEG_LANG2,
                            SUBCATEG.SUBCATEG_LANG2_DESC,
                            SUBCATEG.SUBCATEG_LANG3,
                            SUBCATEG.SUBCATEG_LANG3_DESC,
                            SUBCATEG.SUBCATEG_LANG4,
                            SUBCATEG.SUBCATEG_LANG4_DESC,
                            SUBCATEG.SUBCATEG_LANG5,
                            SUBCATEG.SUBCATEG_LANG5_DESC,
                            -- PATTERN VALUES
                            PATTERN.PATTERN_LANG1,
                            PATTERN.PATTERN_LANG1_DESC,
                            PATTERN.PATTERN_LANG2,
                            PATTERN.PATTERN_LANG2_DESC,
                            PATTERN.PATTERN_LANG3,
                            PATTERN.PATTERN_LANG3_DESC,
                            PATTERN.PATTERN_LANG4,
                            PATTERN.PATTERN_LANG4_DESC,
                            PATTERN.PATTERN_LANG5,
                            PATTERN.PATTERN_LANG5_DESC,
                            -- DSGN_FINISH VALUES
                            DSGN_FINISH.DSGN_FINISH_LANG1,
                            DSGN_FINISH.DSGN_FINISH_LANG1_DESC,
                            DSGN_FINISH.DSGN_FINISH_LANG2,
                            DSGN_FINISH.DSGN_FINISH_LANG2_DESC,
                            DSGN_FINISH.DSGN_FINISH_LANG3,
                            DSGN_FINISH.DSGN_FINISH_LANG3_DESC,
                            DSGN_FINISH.DSGN_FINISH_LANG4,
                            DSGN_FINISH.DSGN_FINISH_LANG4_DESC,
                            DSGN_FINISH.DSGN_FINISH_LANG5,
                            DSGN_FINISH.DSGN_FINISH_LANG5_DESC,
                            -- OCCURENCE VALUES
                            OCCURENCE.OCCURENCE_LANG1,
                            OCCURENCE.OCCURENCE_LANG1_DESC,
                            OCCURENCE.OCCURENCE_LANG2,
                            OCCURENCE.OCCURENCE_LANG2_DESC,
                            OCCURENCE.OCCURENCE_LANG3,
                            OCCURENCE.OCCURENCE_LANG3_DESC,
                            OCCURENCE.OCCURENCE_LANG4,
                            OCCURENCE.OCCURENCE_LANG4_DESC,
                            OCCURENCE.OCCURENCE_LANG5,
                            OCCURENCE.OCCURENCE_LANG5_DESC,
                            -- MATERIAL VALUES
                            MATERIAL.MATERIAL_LANG1,
                            MATERIAL.MATERIAL_LANG1_DESC,
                            MATERIAL.MATERIAL_LANG2,
                            MATERIAL.MATERIAL_LANG2_DESC,
                            MATERIAL.MATERIAL_LANG3,
                            MATERIAL.MATERIAL_LANG3_DESC,
                            MATERIAL.MATERIAL_LANG4,
                            MATERIAL.MATERIAL_LANG4_DESC,
                            MATERIAL.MATERIAL_LANG5,
                            MATERIAL.MATERIAL_LANG5_DESC
                            FROM DESIGN MASTERS
                            INNER JOIN JOB_RECEIVE JOBRECV
                                ON MASTERS.ID = JOBRECV.DESIGN_ID
                            INNER JOIN WSLE_ITEM ITEM
                                ON ITEM.JOB_RECEIVE_ID = JOBRECV.ID
                                AND ITEM.IS_ACTIVE = 1
                            LEFT OUTER JOIN WSLE_ITEM CASTING
                                ON CASTING.ID = JOBRECV.CASTING_ID
                                AND CASTING.IS_ACTIVE = 1
                            LEFT OUTER JOIN COLLECTION COLL
                                ON COLL.ID = MASTERS.COLLECTION_ID
                                AND COLL.IS_ACTIVE = 1
                            LEFT OUTER JOIN DSGN_FINISH
                                ON DSGN_FINISH.ID = MASTERS.DSGN_FINISH_ID
                            LEFT OUTER JOIN CATEG
                                ON CATEG.ID = MASTERS.CATEG_ID
                            LEFT OUTER JOIN SUBCATEG
                                ON SUBCATEG.ID = MASTERS.SUBCATEG_ID
                            LEFT OUTER JOIN PATTERN
                                ON PATTERN.ID = MASTERS.PATTERN_ID
                            LEFT OUTER JOIN OCCURENCE
                                ON OCCURENCE.ID = MASTERS.OCCURENCE_ID
                            LEFT OUTER JOIN MATERIAL
                                ON MATERIAL.ID = MASTERS.MATERIAL_ID
                            WHERE MASTERS.IS_ACTIVE = 1
                            AND (COLL.IS_ACTIVE = 1 OR COLL.ID IS NULL)
                            AND COLL.ID = " + UserCredDataSetRules.CollID(userCred).ToString() +
                            " AND MASTERS.REF_TYPE_ID = dbo.REF_TYPE('DESIGN')";

            // Set next to the query so the export carries a header row of field names alongside
            // the collection name below.
            this.FieldHeader = true;
            // The collection name comes from the same credential data set as the collection id in
            // the WHERE clause, so the label matches the rows selected.
            this.ReportCollection = UserCredDataSetRules.CollName(userCred);

            // The handler runs after the query result is in DataSet and reshapes it in place. The
            // rows are rewritten before any column is removed, because the loop still reads the
            // columns that are dropped at the end.
            this.MergeStart += (sender, e) =>
            {
                // With no DataSet loaded there is nothing to merge, so the handler leaves without
                // touching any column.
                if (DataSet == null) return;
                // Only the first table is processed; the query yields a single result set.
                var dataTable = DataSet.Tables[0];
                bool isVal2;
                // Columns are looked up by name once, outside the loop, and the DataColumn objects
                // are reused for every row. The string indexer on a DataColumnCollection returns
                // null for a name that is not in the table, and indexing a row with a null column
                // throws. Every name listed here must therefore be present in the loaded table,
                // including the ones the SELECT above does not produce.
                DataColumn itemNoColumn = dataTable.Columns["ITEM_NO_F"];
                DataColumn designNoColumn = dataTable.Columns["DESIGN_NO"];
                DataColumn pieceNoColumn = dataTable.Columns["ITEM_CODE"];
                DataColumn gsnColumn = dataTable.Columns["CERT_NUM"];
                DataColumn mainDmdColumn = dataTable.Columns["MAIN_DMD_SIZE_F"];
                DataColumn mainDemonColumn = dataTable.Columns["MAIN_DIAM"];
                DataColumn mainDemonMaterialColumn = dataTable.Columns["MAIN_DMD_QLTY_REL_ID"];
                DataColumn pricingColumn = dataTable.Columns["PRICING_F"];
                DataColumn itemCostColumn = dataTable.Columns["ITEM_COST"];
                DataColumn itemSelPriceColumn = dataTable.Columns["SEL_PRICE"];
                DataColumn castingCostColumn = dataTable.Columns["CASTING_COST"];
                DataColumn castingSelPriceColumn = dataTable.Columns["CASTING_SEL_PRICE"];
                DataColumn pricingDateColumnNew = dataTable.Columns["DATE_F"];
                DataColumn pricingDateColumn = dataTable.Columns["PRICING_DATE"];
                DataColumn lastDRDateColumn = dataTable.Columns["LAST_DR_DATE"];
                DataColumn idnameVal = dataTable.Columns["ID2"];
                DataColumn idnameVal1 = dataTable.Columns["ID3"];
                DataColumn identityColumn = dataTable.Columns["ID_F"];
                DataColumn id2Column = dataTable.Columns["ID2_CODE"];
                DataColumn id3Column = dataTable.Columns["ID3_CODE"];
                DataColumn idNameColumn = dataTable.Columns["ID_NAME_F"];
                DataColumn idValueColumn = dataTable.Columns["VALUE_F"];
                DataColumn idName2Column = dataTable.Columns["ID2_NAME"];
                DataColumn idName3Column = dataTable.Columns["ID3_NAME"];
                DataColumn idVal2 = dataTable.Columns["ID2_VALUE"];
                DataColumn idVal3 = dataTable.Columns["ID3_VALUE"];
                DataColumn idStr2 = dataTable.Columns["ID2_STR"];
                DataColumn idStr3 = dataTable.Columns["ID3_STR"];
                DataColumn keyColumn = dataTable.Columns["KEY_F"];
                DataColumn key1Column = dataTable.Columns["KEY1"];
                DataColumn key2Column = dataTable.Columns["KEY2"];
                DataColumn keyNameColumn = dataTable.Columns["KEY_NAME_F"];
                DataColumn keyName1Column = dataTable.Columns["KEY1_NAME"];
                DataColumn keyName2Column = dataTable.Columns["KEY2_NAME"];
                DataColumn keyValueColumn = dataTable.Columns["KEY_VALUE_F"];
                DataColumn keyVal1 = dataTable.Columns["KEY1_VALUE"];
                DataColumn keyVal2 = dataTable.Columns["KEY2_VALUE"];
                DataColumn keyStr1 = dataTable.Columns["KEY1_STR"];
                DataColumn keyStr2 = dataTable.Columns["KEY2_STR"];
                DataColumn screwBackPostMaterialColumn = dataTable.Columns["SCREW_BACK_POST_MATL_F"];
                DataColumn noteVal = dataTable.Columns["SCREW_BACK_POST_MATL"];
                DataColumn note2Val = dataTable.Columns["POST_MATL"];
                DataColumn lapCustomerColumn = dataTable.Columns["LAP_CUSTOMER_F"];
                DataColumn customerColumn = dataTable.Columns["LAP_CUSTOMER"];
                DataColumn customerNameColumn = dataTable.Columns["CUSTOMER_NAME"];

                // Each row is handled on its own. No value carries from one row to the next except
                // isVal2, which is reassigned before use in every row that enters the ID and KEY
                // block.
                foreach (DataRow r in dataTable.Rows)
                {
                    // BeginEdit and EndEdit bracket all the writes to the row, so they are
                    // committed together as one edit rather than one at a time.
                    r.BeginEdit();

                    // Language handling runs first, before any merged field is built from the
                    // row's values.
                    ReportUtility.UseDefaultLanguageValues(r, LangConfig.DefaultLanguage);

                    // Joins the design number and the item code with a dot. For example, design
                    // "D100" with item code "7" gives "D100.7". Both source columns are removed
                    // after the loop, so this field is the only place they survive.
                    r[itemNoColumn] = string.Format("{0}.{1}", r[designNoColumn], Field.ToString(r[pieceNoColumn]));

                    // CRLF pairs are removed before lone LF characters. For example, "A12\r\nB"
                    // becomes "A12B". Reversing the order would take out the "\n" first and leave
                    // a stray "\r" behind. A lone "\r" is not removed by either call.
                    r[gsnColumn] = Field.ToString(r[gsnColumn]).Replace(Environment.NewLine, string.Empty).Replace("\n", string.Empty);

                    // populate the MAIN_DMD_SIZE_F report field
                    if (Field.HasValue(r[mainDemonColumn]))
                        r[mainDmdColumn] = r[mainDemonColumn];
                    else
                        r[mainDmdColumn] = r[mainDemonMaterialColumn];

                    // populate the PRICING_F report field
                    if (!Field.HasValue(r[itemCostColumn]) && !Field.HasValue(r[castingCostColumn]))
                        r[pricingColumn] = string.Empty;
                    else if (Field.HasValue(r[itemCostColumn]))
                        r[pricingColumn] = string.Format("{0} / {1}", Field.ToString(r[itemSelPriceColumn]), Field.ToString(r[itemCostColumn]));
                    else
                        r[pricingColumn] = string.Format("{0} / {1}", Field.ToString(r[castingSelPriceColumn]), Field.ToString(r[castingCostColumn]));

                    // populate the DATE_F report field
                    if (Field.HasValue(r[pricingDateColumn]))
                        r[pricingDateColumnNew] = Misc.ToISODate(Field.ToString(r[pricingDateColumn]));
                    else
                        r[pricingDateColumnNew] = Misc.ToISODate(Field.ToString(r[lastDRDateColumn]));

                    // populate the ID and KEY report fields
                    if (Field.HasValue(r[idnameVal]) || Field.HasValue(r[idnameVal1]))
                    {
                        // When both ID2 and ID3 hold values, ID2 wins. Every following choice uses
                        // the same flag, so the ID fields and the KEY fields always come from the
                        // same side: side 2 (ID2 with KEY1) or side 3 (ID3 with KEY2).
                        isVal2 = Field.HasValue(r[idnameVal]);

                        //set ID_F and ID_NAME_F
                        r[identityColumn] = isVal2 ? r[id2Column] : r[id3Column];
                        // The name comes from the same side as ID_F, so a code and its name can
                        // never be mixed across sources.
                        r[idNameColumn] = isVal2 ? r[idName2Column] : r[idName3Column];
                        //set VALUE_F
                        r[idValueColumn] = isVal2 ? string.Format("{0}{1}", r[idVal2], r[idStr2]) : string.Format("{0}{1}", r[idVal3], r[idStr3]);
                        // Reads back the value just written and trims spaces and commas from both
                        // ends only. For example, "12" followed by "ct, " gives "12ct, ", which
                        // becomes "12ct"; a comma in the middle stays.
                        r[idValueColumn] = Field.ToString(r[idValueColumn]).Trim(new char[] { ' ', ',' });

                        //set KEY_F and KEY_NAME_F
                        r[keyColumn] = isVal2 ? r[key1Column] : r[key2Column];
                        // KEY_NAME_F follows the same isVal2 choice as KEY_F, pairing KEY1 with
                        // ID2 and KEY2 with ID3.
                        r[keyNameColumn] = isVal2 ? r[keyName1Column] : r[keyName2Column];
                        //set KEY_VALUE_F
                        r[keyValueColumn] = isVal2 ? string.Format("{0}{1}", r[keyVal1], r[keyStr1]) : string.Format("{0}{1}", r[keyVal2], r[keyStr2]);
                        // Same pattern as VALUE_F, but trims spaces and hyphens instead of commas.
                        // For example, " 5-" followed by "A -" gives " 5-A -", which becomes
                        // "5-A". If neither ID2 nor ID3 has a value, this whole block is skipped
                        // and the ID and KEY fields keep whatever the row already held.
                        r[keyValueColumn] = Field.ToString(r[keyValueColumn]).Trim(new char[] { ' ', '-' });

                    }

                    // Prefers SCREW_BACK_POST_MATL and falls back to POST_MATL only when the first
                    // has no value. Both are dropped after the loop.
                    r[screwBackPostMaterialColumn] = Field.HasValue(r[noteVal]) ? r[noteVal] : r[note2Val];

                    // LAP_CUSTOMER wins over CUSTOMER_NAME. The chosen value is then cleaned on
                    // the next statement rather than here, so both sources get the same treatment.
                    if (Field.HasValue(r[customerColumn]))
                        r[lapCustomerColumn] = r[customerColumn];
                    else
                        r[lapCustomerColumn] = r[customerNameColumn];

                    // Removes the literal text "&lt;" and "&gt;", trims the result and converts it
                    // to proper case. For example, "&lt;north branch&gt; " becomes "north branch"
                    // before the case conversion. Trimming happens after the removals, so spaces
                    // left next to the markers are also stripped.
                    r[lapCustomerColumn] = StringExtensions.ToProper(Field.ToString(r[lapCustomerColumn]).Replace("&lt;", string.Empty).Replace("&gt;", string.Empty).Trim());

                    // Commits the row's edits before the next row starts. The column removals that
                    // follow must wait until every row has been processed this way.
                    r.EndEdit();
                }

                // Removes every source column the loop consumed, leaving only the merged _F fields
                // and the selected columns that were not folded into them. CERT_NUM is kept
                // because it was cleaned in place rather than merged.
                dataTable.Columns.Remove(designNoColumn);
                dataTable.Columns.Remove(pieceNoColumn);
                dataTable.Columns.Remove(mainDemonColumn);
                dataTable.Columns.Remove(mainDemonMaterialColumn);
                dataTable.Columns.Remove(itemCostColumn);
                dataTable.Columns.Remove(castingCostColumn);
                dataTable.Columns.Remove(itemSelPriceColumn);
                dataTable.Columns.Remove(castingSelPriceColumn);
                dataTable.Columns.Remove(pricingDateColumn);
                dataTable.Columns.Remove(lastDRDateColumn);
                dataTable.Columns.Remove(idnameVal);
                dataTable.Columns.Remove(idnameVal1);
                dataTable.Columns.Remove(id2Column);
                dataTable.Columns.Remove(id3Column);
                dataTable.Columns.Remove(idName2Column);
                dataTable.Columns.Remove(idName3Column);
                dataTable.Columns.Remove(idVal2);
                dataTable.Columns.Remove(idVal3);
                dataTable.Columns.Remove(idStr2);
                dataTable.Columns.Remove(idStr3);
                dataTable.Columns.Remove(key1Column);
                dataTable.Columns.Remove(key2Column);
                dataTable.Columns.Remove(keyName1Column);
                dataTable.Columns.Remove(keyName2Column);
                dataTable.Columns.Remove(keyVal1);
                dataTable.Columns.Remove(keyVal2);
                dataTable.Columns.Remove(keyStr1);
                dataTable.Columns.Remove(keyStr2);
                dataTable.Columns.Remove(noteVal);
                dataTable.Columns.Remove(note2Val);
                dataTable.Columns.Remove(customerColumn);
                dataTable.Columns.Remove(customerNameColumn);
            };
        }
    }
}
