/*
 * Checks and fills in rows of an ExStockItemTable, recording problems as column errors on the row
 * rather than throwing. The table-level Validate raises SyncTable and then validates each row in
 * index order. Each row has its errors cleared, leaves edit mode and is offered to SyncRow; if it
 * is then deleted, detached or unchanged, it is left alone. Otherwise it gets an ID and defaults,
 * and each code/ID reference pair is resolved against lookup data sets or direct database
 * searches. The code is preferred over the ID, and both are written back from the matching row.
 * PostValidate runs last.
 */
using System;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Rules for ExStockItemTable; handlers attached to SyncTable and SyncRow can adjust the data
    /// before these rules inspect it.
    /// </summary>
    public class ExStockItemTableRules : DataTableRules
    {
        /// <summary>
        /// Raised once per table validation, before any row is validated.
        /// </summary>
        public override event TableRulesSyncTableEventHandler SyncTable;
        /// <summary>
        /// Raised per row after errors are cleared and edit mode ended; a handler that deletes,
        /// detaches or accepts the row stops all further checks on it.
        /// </summary>
        public override event TableRulesSyncRowEventHandler SyncRow;

        /// <summary>
        /// Shared by every row this instance validates; used only when a row has no ID or a
        /// negative one.
        /// </summary>
        private IdGen genId = new IdGen();

        /// <summary>
        /// No seek formatting is needed for this table.
        /// </summary>
        public override void FormatSeek(DataRow rwBase)
        {
        }

        /// <summary>
        /// The cast throws InvalidCastException for any other table type.
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            // Type safe DataSet and DataTable Objects
            ExStockItemTable dt = (ExStockItemTable) dtBase;
            
            // Validate table
            if (SyncTable != null)
                SyncTable(dtBase, new EventArgs());
            
            // Traverse and Validate Rows
            for (int i = 0; i < dt.Count; i++)
                Validate(dbSettings, dt[i], lookupDataSet);

        }

        /// <summary>
        /// Row checks run in a fixed order: the object lookup can overwrite the taxon, IPEN and
        /// determination level fields before those fields are checked further down.
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            // Type safe DataSet and DataTable Objects
            ExStockItemTableRow rw = (ExStockItemTableRow) rwBase;
            
            // Clear all validations
            if (rw.HasErrors) rw.ClearErrors();

            // Ensure the row is out of edit mode (some validations bypass edit mode)
            rw.EndEdit();

            // Check deleted rows
            if (rw.RowState == DataRowState.Deleted)
                return;
        
            // Validate row
            if (SyncRow != null)
                SyncRow(rw, new EventArgs());
        
            // Check row state after manual validation (it could have been deleted/detached/unchanged).
            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
                return;

            // Rows with no pending changes skip every lookup and default below.
            if (rw.RowState == DataRowState.Unchanged)
                return;

            // Instantiate lookup DataSets	
            UserCredDataSet dsUserCredentials = (UserCredDataSet) lookupDataSet.GetDataSet(typeof(UserCredDataSet));
            // The cast fails if the lookup source returns a different data set type for this key.
            CodeDataSet dsCode = (CodeDataSet) lookupDataSet.GetDataSet(typeof(CodeDataSet));
            // This set supplies the store, stock type and material tables; code lists and projects
            // come from dsCode.
            StoreCodeDataSet dsStoreCode = (StoreCodeDataSet)lookupDataSet.GetDataSet(typeof(StoreCodeDataSet));

            // Passed to the provenance and determination level code seeks below.
            int idUserCred = UserCredDataSetRules.CollID(dsUserCredentials);

            // Set a unique ID
            if (Convert.IsDBNull(rw.ValExItemID) || Convert.ToInt32(rw.ValExItemID) < 0)
                rw.ValExItemID = genId.NextId(dbSettings, rw.Table);

            // Set nulls
            if (Convert.IsDBNull(rw.ValExItemStatus)) rw.ValExItemStatus = ExItemStatusType.None;
            // Setting ExUpdKind before the check below means the check never sees a null kind.
            if (Convert.IsDBNull(rw.ValExUpdKind)) rw.ValExUpdKind = ExUpdKindType.None;

            // An invalid update kind for this stock ID is flagged, but validation carries on.
            if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValStockID))
                rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());

            // An update kind equal to 0 ends validation here, so no lookups, required-field errors
            // or PostValidate happen for the row.
            if (rw.ValExUpdKind.Equals(0))
                return;

            // Empty fields from other tables where code have priority over ids
            EmptyField.AssignNull(rw, rw.Table.ColStoreCode, rw.Table.ColStoreID);
            EmptyField.AssignNull(rw, rw.Table.ColStockTypeCode, rw.Table.ColStockTypeID);
            EmptyField.AssignNull(rw, rw.Table.ColMatTypeCode, rw.Table.ColMatTypeID);
            // Each call pairs a code column with its ID column; the ObjectID pair is resolved by
            // ValidateRowAgainstCollObject rather than in the blocks below.
            EmptyField.AssignNull(rw, rw.Table.ColAccNoFull, rw.Table.ColObjectID);
            EmptyField.AssignNull(rw, rw.Table.ColProvenanceCode, rw.Table.ColProvenanceID);
            EmptyField.AssignNull(rw, rw.Table.ColDetLevelCode, rw.Table.ColDetLevelID);
            EmptyField.AssignNull(rw, rw.Table.ColProjectCode, rw.Table.ColProjectID);

            // Empty common fields
            EmptyField.AssignNull(rw);

            //Store

            if (Field.HasValue(rw.ValStoreCode) || Field.HasValue(rw.ValStoreID))
            {
                // The store is optional: nothing is checked when both code and ID are empty.
                StoreConfigTable storeTable = dsStoreCode.StoreConfigTable;
                StoreConfigTableRow rwBaseRow = null;

                if(Field.HasValue(rw.ValStoreCode))
                {
                    // When a code is present the ID is ignored, so a code that matches no store is
                    // an error even if the ID would have matched.
                    rwBaseRow = FindRowByField(storeTable, storeTable.ColStoreCode, Field.ToString(rw.ValStoreCode)) as StoreConfigTableRow;
                }
                else
                {
                    // Keyed lookup used only when no code was entered.
                    rwBaseRow = storeTable.FindByStoreID(Convert.ToInt32(rw.ValStoreID));
                }

                // Copying both values back makes code and ID agree, e.g. a row entered with only a
                // store ID gets its code filled in.
                if(rwBaseRow != null)
                {
                    rw.ValStoreID = rwBaseRow.ValStoreID;
                    rw.ValStoreCode = rwBaseRow.ValStoreCode;

                }
                else
                    rw.SetColumnError(rw.Table.ColStoreCode, ValueInvalidText());
            }

            // CollObject lookup

            ValidateRowAgainstCollObject(dbSettings, rw, /* missingOk */ true);

            // Lookup Taxon
            if (Field.HasValue(rw.ValTaxonName) || Field.HasValue(rw.ValTaxonID)) 
            {
                // A fresh data set is filled directly from the database on each row rather than
                // taken from lookupDataSet.
                TaxonDataSet dsBlank = new TaxonDataSet();
                TaxonName02View dtTaxon = dsBlank.TaxonName02View;

                OptimizeTableSearch(dtTaxon, true, false, dtTaxon.ColTaxonID, dtTaxon.ColTaxonName, dtTaxon.ColNameStatus);

                TaxonName02ViewRow rwTaxon = null;

                // The new row is never added to the table; it only carries the search value, the
                // name when present and otherwise the ID.
                TaxonName02ViewRow rwCompareTaxon = dtTaxon.NewRow();

                if (Field.HasValue(rw.ValTaxonName))
                    rwCompareTaxon.ValTaxonName = rw.ValTaxonName;
                else
                    rwCompareTaxon.ValTaxonID = rw.ValTaxonID;

                // Search by TaxonName or ID
                DataSetRules.SeekDataDirect(dbSettings, dtTaxon, rwCompareTaxon, dtTaxon.ColNameStatus.ColumnName);

                // Only the first match is used; with no match the row's taxon fields stay as they
                // were.
                if (dtTaxon.Count > 0) rwTaxon = dtTaxon[0];

                if (rwTaxon != null)
                {
                    rw.ValTaxonID = rwTaxon.ValTaxonID;
                    rw.ValTaxonName = rwTaxon.ValTaxonName;
                }
            }

            // The taxon is required. A name with no match leaves the ID empty and errors, unless
            // an ID was already present, e.g. one copied from the collection object.
            if (!Field.HasValue(rw.ValTaxonID))
                rw.SetColumnError(rw.Table.ColTaxonName, ValueInvalidText());

            // Stock type
            if (Field.HasValue(rw.ValStockTypeCode) || Field.HasValue(rw.ValStockTypeID))
            {
                // Unlike the store, the stock type is required: when both code and ID are empty a
                // "missing" error is set.
                StockItemTypeTable dtStockType = dsStoreCode.StockItemTypeTable;
                StockItemTypeTableRow rwBaseRow = null;

                if (Field.HasValue(rw.ValStockTypeCode))
                {
                    // The stock type code is matched against the type table's TypeName column.
                    rwBaseRow = FindRowByField(dtStockType, dtStockType.ColTypeName, Field.ToString(rw.ValStockTypeCode)) as StockItemTypeTableRow;
                }
                else
                {
                    rwBaseRow = dtStockType.FindByStockTypeID(Convert.ToInt32(rw.ValStockTypeID));
                }

                if (rwBaseRow != null)
                {
                    rw.ValStockTypeID = rwBaseRow.ValStockTypeID;
                    rw.ValStockTypeCode = rwBaseRow.ValTypeName;
                }
                else
                    rw.SetColumnError(rw.Table.ColStockTypeCode, ValueInvalidText());
            }
            else
                rw.SetColumnError(rw.Table.ColStockTypeCode, ValueMissingText());

            // Material type
            if (Field.HasValue(rw.ValMatTypeCode) || Field.HasValue(rw.ValMatTypeID))
            {
                // Material type follows the same rules as stock type and is also required.
                StockMaterialTable dtMaterial = dsStoreCode.StockMaterialTable;
                StockMaterialTableRow rwBaseRow = null;

                if (Field.HasValue(rw.ValMatTypeCode))
                {
                    rwBaseRow = FindRowByField(dtMaterial, dtMaterial.ColMatCode, Field.ToString(rw.ValMatTypeCode)) as StockMaterialTableRow;
                }
                else
                {
                    rwBaseRow = dtMaterial.FindByMatTypeID(Convert.ToInt32(rw.ValMatTypeID));
                }
                if (rwBaseRow != null)
                {
                    rw.ValMatTypeID = rwBaseRow.ValMatTypeID;
                    rw.ValMatTypeCode = rwBaseRow.ValMatCode;
                }
                else
                    rw.SetColumnError(rw.Table.ColMatTypeCode, ValueInvalidText());
            }
            else
                rw.SetColumnError(rw.Table.ColMatTypeCode, ValueMissingText());

            // Defaulting to 1 here means the block below always runs.
            if (!Field.HasValue(rw.ValStatusText) && !Field.HasValue(rw.ValStatus))
            {
                // Set a default value
                rw.ValStatus = 1;
            }

            // Text takes precedence over the numeric status when both are present.
            if (Field.HasValue(rw.ValStatusText) || Field.HasValue(rw.ValStatus))
            {
                if (Field.HasValue(rw.ValStatusText))
                {
                    try
                    {
                        // Parsed case-insensitively against StockStatusType; text that does not
                        // parse clears the status and flags the text column.
                        rw.ValStatus = Enum.Parse(typeof(StockStatusType), Field.ToString(rw.ValStatusText), true);

                    }
                    catch
                    {
                        rw.ValStatus = Convert.DBNull;
                    }

                    if (!Field.HasValue(rw.ValStatus))
                        rw.SetColumnError(rw.Table.ColStatusText, ValueInvalidText());
                }
                else
                {
                    try
                    {
                        // Casting an int that is not defined in StockStatusType does not throw, so
                        // its digits become the text with no error; only a status that is not
                        // convertible to an int reaches the catch.
                        rw.ValStatusText = ((StockStatusType)Convert.ToInt32(rw.ValStatus)).ToString();
                    }
                    catch
                    {
                        rw.SetColumnError(rw.Table.ColStatusText, ValueInvalidText());
                    }
                }
            }



            // The collection date is checked whether or not it holds a value.
            if (!DatePartial.IsValid(rw.ValCollDate))
                rw.SetColumnError(rw.Table.ColCollDate, ValueInvalidText());
            
            if (Field.HasValue(rw.ValIpenNumber))
            {
                string ipenTid = Field.ToString(rw.ValIpenNumber);
                // The number may have been copied from the collection object above and is still
                // checked here.
                if (!IPENnumber.IsValid(dsCode, ipenTid))
                    rw.SetColumnError(rw.Table.ColIpenNumber, ValueInvalidText());
            }

            // Provenance is optional and resolved through the code list with the Provenance list
            // type, code before ID.
            if (Field.HasValue(rw.ValProvenanceCode) || Field.HasValue(rw.ValProvenanceID))
            {
                CodeListTableRow rwBaseRow = null;

                if (Field.HasValue(rw.ValProvenanceCode))
                {
                    rwBaseRow = CodeTableRules.SeekByCode(dsCode, idUserCred, rw.ValProvenanceCode, CodeListType.Provenance);
                }
                else
                {
                    rwBaseRow = CodeTableRules.SeekByID(dsCode, idUserCred, rw.ValProvenanceID, CodeListType.Provenance);
                }

                if (rwBaseRow != null)
                {
                    rw.ValProvenanceID = rwBaseRow.ValCodeID;
                    rw.ValProvenanceCode = rwBaseRow.ValCodeValue;
                }
                else
                {
                    rw.SetColumnError(rw.Table.ColProvenanceCode, ValueInvalidText());
                }
            }

            // A code entered here wins over a DetLevelID copied from the collection object.
            if (Field.HasValue(rw.ValDetLevelCode) || Field.HasValue(rw.ValDetLevelID))
            {
                CodeListTableRow rwBaseRow = null;

                if (Field.HasValue(rw.ValDetLevelCode))
                {
                    rwBaseRow = CodeTableRules.SeekByCode(dsCode, idUserCred, rw.ValDetLevelCode, CodeListType.DetLevel);
                }
                else
                {
                    rwBaseRow = CodeTableRules.SeekByID(dsCode, idUserCred, rw.ValDetLevelID, CodeListType.DetLevel);
                }

                if (rwBaseRow != null)
                {
                    rw.ValDetLevelID = rwBaseRow.ValCodeID;
                    rw.ValDetLevelCode = rwBaseRow.ValCodeValue;
                }
                else
                {
                    rw.SetColumnError(rw.Table.ColDetLevelCode, ValueInvalidText());
                }
            }


            // Project
            if (Field.HasValue(rw.ValProjectCode) || Field.HasValue(rw.ValProjectID))
            {
                // Projects come from dsCode, not from dsStoreCode.
                ProjectTable dtProject = dsCode.ProjectTable;
                ProjectTableRow rwBaseRow = null;

                if (Field.HasValue(rw.ValProjectCode))
                {
                    rwBaseRow = FindRowByField(dtProject, dtProject.ColProjectCode, Field.ToString(rw.ValProjectCode)) as ProjectTableRow;
                }
                else
                {
                    rwBaseRow = dtProject.FindByProjectID(Convert.ToInt32(rw.ValProjectID));
                }

                if (rwBaseRow != null)
                {
                    rw.ValProjectID = rwBaseRow.ValProjectID;
                    rw.ValProjectCode = rwBaseRow.ValProjectCode;
                }
                else
                    rw.SetColumnError(rw.Table.ColProjectCode, ValueInvalidText());
            }


            // Reached only by changed rows whose update kind is not 0.
            PostValidate(rw);
        }

        /// <summary>
        /// Finds the collection object by full accession number when present, otherwise by
        /// ObjectID. A match overwrites five row fields; no match clears only ObjectID and
        /// AccNoFull and sets no error.
        /// </summary>
        private static void ValidateRowAgainstCollObject(DbSettings dbSettings, ExStockItemTableRow rw, bool missingOk)
        {
            // A new, empty table is used for every call, so results come from the database and not
            // from any loaded data.
            CollObjectTable objTable = new CollObjectTable();
            CollObjectTableRow seekObjRow = objTable.NewRow();

            if (Field.HasValue(rw.ValAccNoFull))
            {
                seekObjRow.ValAccNoFull = rw.ValAccNoFull;
                DataSetRules.SeekDataDirect(dbSettings, objTable, seekObjRow, null);
                // seekObjRow is reused to hold the first search result, or null when nothing
                // matched.
                seekObjRow = objTable.Count > 0 ? (CollObjectTableRow)objTable[0] : null;
            }
            else if (Field.HasValue(rw.ValObjectID))
            {
                // When LookupData reports no match the row is treated as not found.
                if (!DataTableRules.LookupData(dbSettings, objTable, rw.ValObjectID, seekObjRow))
                    seekObjRow = null;
            }
            else
            {
                seekObjRow = null;
            }

            if (seekObjRow != null)
            {
                // Fields from the object replace whatever the row held, including a taxon ID
                // entered by the user.
                rw.ValObjectID = seekObjRow.ValObjectID;
                rw.ValAccNoFull = seekObjRow.ValAccNoFull;
                rw.ValTaxonID = seekObjRow.ValTaxonID;
                rw.ValIpenNumber = seekObjRow.ValIpenNumber;
                rw.ValDetLevelID = seekObjRow.ValDetLevelID;
            }
            else
            {
                rw.ValObjectID = Convert.DBNull;
                rw.ValAccNoFull = Convert.DBNull;
            }
        }
    }
}
