/*
 * Validates ExStockItemTable rows and fills in their derived columns. The table-level Validate
 * raises SyncTable once, then runs the row-level Validate on each row. That routine skips deleted
 * and unchanged rows, assigns defaults, and checks the update kind. It then resolves each code/ID
 * pair (store, taxon, stock type, material, provenance, level of determination, project) against
 * lookup data, writing back both the ID and the canonical code or flagging the column. The
 * accession-number sync runs before the taxon, IPEN and level-of-determination checks because it
 * can overwrite those columns with the linked object's values.
 */
using System;
using System.Data;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using System.Diagnostics;

namespace Pellavo.Data.Rules
{
	#region ExStockItemTableRules

	/// <summary>
	/// Pellavo dataset table: ExStockItemTable
	/// </summary>
	public class ExStockItemTableRules : DataTableRules
	{
		/// <summary>
		/// One generator per rules instance, shared by every row this instance validates; it
		/// supplies new ExItemID values.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		IdGen mIdGen = new IdGen();

		#region Events

		/// <summary>
		/// Raised to add implicit column values for the whole table.
		/// </summary>
		public override event TableRulesSyncTableEventHandler SyncTable;

		/// <summary>
		/// Raised to add implicit column values for a single row.
		/// </summary>
		public override event TableRulesSyncRowEventHandler SyncRow;

		#endregion

		#region Methods

		/// <summary>
		/// Format seek row.
		/// </summary>
		/// <param name="rwBase">Current row.</param>
		public override void FormatSeek(DataRow rwBase)
		{
			// empty
		}

		/// <summary>
		/// Calculate implicit column values and validate explicit values for all columns in table.
		/// </summary>
		/// <param name="dbSettings">DB settings.</param>
		/// <param name="dtBase">Current table.</param>
		/// <param name="lookupDataSet">Class that implements hooks for accessing lookup data.</param>
		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			// cast table
			ExStockItemTable dt = (ExStockItemTable)dtBase;

			// add implicit column values
			if (SyncTable != null) SyncTable(dtBase, new EventArgs());

			// validate all
			for (int i = 0; i < dt.Count; i++)
			{
				// Rows are validated one by one after the table-level sync, so values added by
				// SyncTable are already present when each row is checked.
				Validate(dbSettings, dt[i], lookupDataSet);
			}
		}

		/// <summary>
		/// Calculate implicit column values and validate explicit values for specific row in table.
		/// </summary>
		/// <param name="dbSettings">DB settings.</param>
		/// <param name="rwBase">Current row.</param>
		/// <param name="lookupDataSet">Class that implements hooks for accessing lookup data.</param>
		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			// cast row and table
			ExStockItemTableRow rw = (ExStockItemTableRow)rwBase;

			// reset error status
			if (rw.HasErrors) rw.ClearErrors();

			// end edit
			rw.EndEdit();

			// ignore deleted rows
			if (rw.RowState == DataRowState.Deleted) return;

			// add implicit column values
			if (SyncRow != null) SyncRow(rw, new EventArgs());

			// ignore deleted and detached rows
			if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached) return;

			// ignore unchanged rows
			if (rw.RowState == DataRowState.Unchanged) return;

			// get dataset
			UserCredDataSet dsUserCred = (UserCredDataSet)lookupDataSet.GetDataSet("UserCredDataSet");
			TaxonName02View vwTaxonName02;
			// Each lookup dataset is fetched by name and cast directly, so a dataset of another
			// type throws InvalidCastException here.
			CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet("CodeDataSet");
			StoreConfigTableRow rwStoreConfig;
			StockItemTypeTableRow rwStockItemType;
			StockMaterialTableRow rwStockMaterial;
			CodeListTableRow rwCodeList, rwDetLevel;
			ProjectTableRow rwProject;
			int collID;
			TaxonName02ViewRow rwTaxonName;
			StoreCodeDataSet dsStoreCode = (StoreCodeDataSet)lookupDataSet.GetDataSet("StoreCodeDataSet");

			// get collection ID from login credentials
			collID = UserCredDataSetRules.CollID(dsUserCred);

			// set default values
			if (Convert.IsDBNull(rw.ValExItemID) || Convert.ToInt32(rw.ValExItemID) < 0) rw.ValExItemID = mIdGen.NextId(dbSettings, rw.Table);
			// A row arriving with DBNull or a negative ID such as -1 gets the next ID from mIdGen;
			// zero and positive IDs are kept.
			if (Convert.IsDBNull(rw.ValExItemStatus)) rw.ValExItemStatus = ExItemStatusType.None;
			if (Convert.IsDBNull(rw.ValExUpdKind)) rw.ValExUpdKind = ExUpdKindType.None;

			// update kind valid
			if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValStockID))
			{
				// The error is recorded but validation continues, unless the kind is None, in
				// which case the method returns just below.
				rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());
			}

			// update kind Ignore; don't validate anything
			if (rw.ValExUpdKind.Equals((int)ExUpdKindType.None)) return;

			// clear existing error flags
			EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColStoreCode, rw.Table.ColStoreID);
			EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColStockTypeCode, rw.Table.ColStockTypeID);
			EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColMatTypeCode, rw.Table.ColMatTypeID);
			EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColAccNoFull, rw.Table.ColObjectID);
			EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColProvenanceCode, rw.Table.ColProvenanceID);
			EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColDetLevelCode, rw.Table.ColDetLevelID);
			EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColProjectCode, rw.Table.ColProjectID);
			EmptyField.ClearAllEmptyMarks(rw);

			#region Store
			// The store is optional and is only checked when given. When both code and ID are
			// present, the code wins: code "X" with ID 5 is looked up by "X", and the matching
			// row's ID replaces 5.
			if (Field.HasValue(rw.ValStoreCode) || Field.HasValue(rw.ValStoreID))
			{
				rwStoreConfig = null;
				if (Field.HasValue(rw.ValStoreCode))
				{
					rwStoreConfig = (FindRowByField(dsStoreCode.StoreConfigTable, dsStoreCode.StoreConfigTable.ColStoreCode, Field.ToString(rw.ValStoreCode)) as StoreConfigTableRow);
				}
				else
				{
					rwStoreConfig = dsStoreCode.StoreConfigTable.FindByStoreID(Convert.ToInt32(rw.ValStoreID));
				}
				if (rwStoreConfig != null)
				{
					// Both columns are copied from the lookup row, so a code typed in any form the
					// search accepts is replaced by the stored form.
					rw.ValStoreID = rwStoreConfig.ValStoreID;
					rw.ValStoreCode = rwStoreConfig.ValStoreCode;
				}
				else
				{
					rw.SetColumnError(rw.Table.ColStoreCode, ValueInvalidText());
				}
			}

			// sync Acc.No & Obj
			SyncAccNoFullAndObjectID(dbSettings, rw, true);					// empty ACC.NO FULL also, because ExData has multiple purposes
			#endregion
			#region Taxon
			if (Field.HasValue(rw.ValTaxonName) || Field.HasValue(rw.ValTaxonID))
			{
				// A fresh, empty view is created on each call and filled only by the seek below,
				// so no earlier results are searched.
				vwTaxonName02 = (new TaxonDataSet()).TaxonName02View;
				OptimizeTableSearch(vwTaxonName02, true, false, new DataColumn[]{vwTaxonName02.ColTaxonID, vwTaxonName02.ColTaxonName, vwTaxonName02.ColNameStatus});
				rwTaxonName = null;
				TaxonName02ViewRow rwTaxonSeek = vwTaxonName02.NewRow();
				if (Field.HasValue(rw.ValTaxonName))
				{
					// As with the store, a given name takes priority over a given ID.
					rwTaxonSeek.ValTaxonName = rw.ValTaxonName;
				}
				else
				{
					rwTaxonSeek.ValTaxonID = rw.ValTaxonID;
				}
				DataSetRules.SeekDataDirect(dbSettings, vwTaxonName02, rwTaxonSeek, vwTaxonName02.ColNameStatus.ColumnName);
				// Only the first returned row is used; when several names match, the rest are
				// ignored.
				if (vwTaxonName02.Count > 0) rwTaxonName = vwTaxonName02[0];
				if (rwTaxonName != null)
				{
					rw.ValTaxonID = rwTaxonName.ValTaxonID;
					rw.ValTaxonName = rwTaxonName.ValTaxonName;
				}
				else
				{
					rw.SetColumnError(rw.Table.ColTaxonName, ValueInvalidText());
				}
			}
			// The taxon is required. A row with no taxon name and no taxon ID, and no taxon copied
			// in by the object sync, gets an error on the name column.
			if (!Field.HasValue(rw.ValTaxonID))
			{
				rw.SetColumnError(rw.Table.ColTaxonName, ValueInvalidText());
			}
			#endregion
			#region Stock Item Type
			// Unlike the store, the stock item type is mandatory: a row with neither code nor ID
			// gets a missing-value error rather than an invalid-value error.
			if (Field.HasValue(rw.ValStockTypeCode) || Field.HasValue(rw.ValStockTypeID))
			{
				rwStockItemType = null;
				if (Field.HasValue(rw.ValStockTypeCode))
				{
					rwStockItemType = (FindRowByField(dsStoreCode.StockItemTypeTable, dsStoreCode.StockItemTypeTable.ColTypeName, Field.ToString(rw.ValStockTypeCode)) as StockItemTypeTableRow);
				}
				else
				{
					rwStockItemType = dsStoreCode.StockItemTypeTable.FindByStockTypeID(Convert.ToInt32(rw.ValStockTypeID));
				}
				if (rwStockItemType != null)
				{
					rw.ValStockTypeID = rwStockItemType.ValStockTypeID;
					rw.ValStockTypeCode = rwStockItemType.ValTypeName;
				}
				else
				{
					rw.SetColumnError(rw.Table.ColStockTypeCode, ValueInvalidText());
				}
			}
			else
			{
				rw.SetColumnError(rw.Table.ColStockTypeCode, ValueMissingText());
			}
			#endregion
			#region Material
			// The material follows the same rule as the stock type: lookup by code first, then by
			// ID, and a missing-value error when both are empty.
			if (Field.HasValue(rw.ValMatTypeCode) || Field.HasValue(rw.ValMatTypeID))
			{
				rwStockMaterial = null;
				if (Field.HasValue(rw.ValMatTypeCode))
				{
					rwStockMaterial = (FindRowByField(dsStoreCode.StockMaterialTable, dsStoreCode.StockMaterialTable.ColMatCode, Field.ToString(rw.ValMatTypeCode)) as StockMaterialTableRow);
				}
				else
				{
					rwStockMaterial = dsStoreCode.StockMaterialTable.FindByMatTypeID(Convert.ToInt32(rw.ValMatTypeID));
				}
				if (rwStockMaterial != null)
				{
					rw.ValMatTypeID = rwStockMaterial.ValMatTypeID;
					rw.ValMatTypeCode = rwStockMaterial.ValMatCode;
				}
				else
				{
					rw.SetColumnError(rw.Table.ColMatTypeCode, ValueInvalidText());
				}
			}
			else
			{
				rw.SetColumnError(rw.Table.ColMatTypeCode, ValueMissingText());
			}
			#endregion
			#region Status
			// With no status text and no status value, the status defaults to Existing, so the
			// missing case never flags an error.
			if (!Field.HasValue(rw.ValStatusText) && !Field.HasValue(rw.ValStatus))
			{
				// The default is written into ValStatus, so the check below always takes the value
				// branch for such rows and derives the text from it.
				rw.ValStatus = (int)ItemStatusType.Existing;
			}
			if (Field.HasValue(rw.ValStatusText) || Field.HasValue(rw.ValStatus))
			{
				if (Field.HasValue(rw.ValStatusText))
				{
					#region Text
					try
					{
						// The parse ignores case, so "existing" and "EXISTING" map to the same
						// member. A string that is not a member name throws and leaves ValStatus
						// as DBNull, which triggers the error below.
						rw.ValStatus = Enum.Parse(typeof(StockStatusType), Field.ToString(rw.ValStatusText), true);	
					}
					catch
					{
						rw.ValStatus = Convert.DBNull;
					}
					if (!Field.HasValue(rw.ValStatus))
					{
						rw.SetColumnError(rw.Table.ColStatusText, ValueInvalidText());
					}
					#endregion
				}
				else
				{
					#region Value
					try
					{
						// Convert.ToInt32 throws for a value it cannot convert, and the catch
						// flags the status text. An integer with no matching member does not
						// throw, and its ToString yields the digits.
						rw.ValStatusText = ((StockStatusType)Convert.ToInt32(rw.ValStatus)).ToString();	
					}
					catch
					{
						rw.SetColumnError(rw.Table.ColStatusText, ValueInvalidText());
					}
					#endregion
				}
			}
			#endregion
			#region Date

			// validate date
			if (!DatePartial.IsValid(rw.ValCollDate))
			{
				rw.SetColumnError(rw.Table.ColCollDate, ValueInvalidText());
			}
			#endregion
			#region IPEN number
			// The IPEN number is optional and is only checked against the code dataset when
			// present.
			if (Field.HasValue(rw.ValIpenNumber))
			{
				string s = Field.ToString(rw.ValIpenNumber);
				if (!IPENnumber.IsValid(dsCode, s))
				{
					rw.SetColumnError(rw.Table.ColIpenNumber, ValueInvalidText());
				}
			}
			#endregion
			#region Provenance
			if (Field.HasValue(rw.ValProvenanceCode) || Field.HasValue(rw.ValProvenanceID))
			{
				rwCodeList = null;
				if (Field.HasValue(rw.ValProvenanceCode))
				{
					// The provenance search is limited to the login's collection ID, so a code
					// that exists only in another collection is reported as invalid.
					rwCodeList = CodeListLookup.FindByCodeValue(dsCode, collID, rw.ValProvenanceCode, CodeListType.Provenance);
				}
				else
				{
					rwCodeList = CodeListLookup.FindByCodeId(dsCode, collID, rw.ValProvenanceID, CodeListType.Provenance);
				}
				if (rwCodeList != null)
				{
					rw.ValProvenanceID = rwCodeList.ValCodeID;
					rw.ValProvenanceCode = rwCodeList.ValCodeValue;
				}
				else
				{
					rw.SetColumnError(rw.Table.ColProvenanceCode, ValueInvalidText());
				}
			}
			#endregion
			#region Level of determination
			if (Field.HasValue(rw.ValDetLevelCode) || Field.HasValue(rw.ValDetLevelID))
			{
				rwDetLevel = null;
				if (Field.HasValue(rw.ValDetLevelCode))
				{
					// The level of determination is also scoped by collection. Its ID may have
					// been filled from the linked object by the accession sync, in which case that
					// ID is validated here.
					rwDetLevel = CodeListLookup.FindByCodeValue(dsCode, collID, rw.ValDetLevelCode, CodeListType.DetLevel);
				}
				else
				{
					rwDetLevel = CodeListLookup.FindByCodeId(dsCode, collID, rw.ValDetLevelID, CodeListType.DetLevel);
				}
				if (rwDetLevel != null)
				{
					rw.ValDetLevelID = rwDetLevel.ValCodeID;
					rw.ValDetLevelCode = rwDetLevel.ValCodeValue;
				}
				else
				{
					rw.SetColumnError(rw.Table.ColDetLevelCode, ValueInvalidText());
				}
			}
			#endregion
			#region Project
			if (Field.HasValue(rw.ValProjectCode) || Field.HasValue(rw.ValProjectID))
			{
				rwProject = null;
				if (Field.HasValue(rw.ValProjectCode))
				{
					// The project is looked up without the collection ID, by code first and
					// otherwise by ID.
					rwProject = (FindRowByField(dsCode.ProjectTable, dsCode.ProjectTable.ColProjectCode, Field.ToString(rw.ValProjectCode)) as ProjectTableRow);
				}
				else
				{
					rwProject = dsCode.ProjectTable.FindByProjectID(Convert.ToInt32(rw.ValProjectID));
				}
				if (rwProject != null)
				{
					rw.ValProjectID = rwProject.ValProjectID;
					rw.ValProjectCode = rwProject.ValProjectCode;
				}
				else
				{
					rw.SetColumnError(rw.Table.ColProjectCode, ValueInvalidText());
				}
			}
			#endregion

			// base validation
			base.PostValidate(rw);
		}

		/// <summary>
		/// Sync Acc.No and Obj.
		/// </summary>
		/// <param name="dbSettings">DB settings.</param>
		/// <param name="rw">Current row.</param>
		/// <param name="bEmptyAccNoFullWhenEmptyObjectID">
		/// True - empty AccNoFull when ObjectID is empty;
		/// False - leave AccNoFull unchanged.
		/// </param>
		private static void SyncAccNoFullAndObjectID(DbSettings dbSettings, ExStockItemTableRow rw, bool bEmptyAccNoFullWhenEmptyObjectID)
		{
			// A new table receives the seek result, so only rows matching this row's values are
			// examined.
			CollObjectTable dtCollObject = new CollObjectTable();
			CollObjectTableRow rwCollObject = dtCollObject.NewRow();
			// The accession number takes priority over the object ID; the ID is used only when the
			// accession number is empty.
			if (Field.HasValue(rw.ValAccNoFull))
			{
				#region Acc.No
				rwCollObject.ValAccNoFull = rw.ValAccNoFull;
				DataSetRules.SeekDataDirect(dbSettings, dtCollObject, rwCollObject, (string)null);
				// If several objects match, the first is taken; if none match, the row is treated
				// as having no object.
				rwCollObject = (dtCollObject.Count > 0 ? dtCollObject[0] : null);
				#endregion
			}
			else if (Field.HasValue(rw.ValObjectID))
			{
				#region ObjectID
				// A false result from LookupData means no object was found, which leads to the
				// clearing branch below.
				if (!ExStockItemTableRules.LookupData(dbSettings, dtCollObject, rw.ValObjectID, rwCollObject))
					rwCollObject = null;
				#endregion
			}
			else
			{
				rwCollObject = null;
			}

			// use object data
			if (rwCollObject != null)
			{
				// The object's values overwrite the row's taxon ID, IPEN number and
				// level-of-determination ID, replacing anything entered for them; the later
				// regions then validate these copied values.
				rw.ValObjectID = rwCollObject.ValObjectID;
				rw.ValAccNoFull = rwCollObject.ValAccNoFull;
				rw.ValTaxonID = rwCollObject.ValTaxonID;
				rw.ValIpenNumber = rwCollObject.ValIpenNumber;
				rw.ValDetLevelID = rwCollObject.ValDetLevelID;
				return;
			}

			// empty object
			rw.ValObjectID = Convert.DBNull;
			// The object ID is cleared whenever no object is found. The accession number is
			// cleared only when the flag is set, which the call from Validate does by passing
			// true.
			if (bEmptyAccNoFullWhenEmptyObjectID) rw.ValAccNoFull = Convert.DBNull;
		}
		#endregion
	}

	#endregion
}
