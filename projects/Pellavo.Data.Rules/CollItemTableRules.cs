/*
 * Validates and completes collection item rows before they are saved. It also keeps a history of
 * changes to each item, where each history row is a snapshot of a base row. The table-level
 * Validate raises SyncTable and resolves the user's collection. It then runs ResetHistory, which
 * drops empty added rows, snapshots changed base rows into history rows, replaces negative main
 * IDs and assigns unique item numbers. Only after that does it validate each row. Row validation
 * fills defaults, builds the full accession number, checks place, dates, labels, measures,
 * coordinates and propagation data, and records problems as column errors. The ID generator and
 * the NoHistory and ImportMode flags are instance state shared across all of these calls.
 */
using System;
using Pellavo.Data.Common;
using System.Data;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;
using Pellavo.Data.Rules;
using System.Collections.Generic;

namespace Pellavo.Data.Rules
{

	/// <summary>
	/// One instance keeps its ID generator and flags across every table and row it validates.
	/// </summary>
	public class CollItemTableRules : DataTableRules
	{
		/// <summary>
		/// Supplies new item IDs both for rows whose ID is null or negative and for base rows whose
		/// main ID is negative.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private IdGen mobjItemIdGen = new IdGen();

		/// <summary>
		/// When set, IsHistoryNeeded returns false, so AssertHistory never creates history rows.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool mbNoHistory;

		/// <summary>
		/// When set, AssertHistory does not reset the base row's status date to today after
		/// snapshotting it.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool mbImportMode;

		#region Events

		//Table SyncTable Event-----------------------------------
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private TableRulesSyncTableEventHandler SyncTableEvent;

		/// <summary>
		/// Raised once per table validation, before the lookup data sets are read and before
		/// history handling.
		/// </summary>
		public override event TableRulesSyncTableEventHandler SyncTable
		{
			add { SyncTableEvent += value; }
			remove { SyncTableEvent -= value; }
		}

		//Table SyncRow Event-----------------------------------
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private TableRulesSyncRowEventHandler SyncRowEvent;

		/// <summary>
		/// Raised for each row after EndEdit and the first deleted check, and before the remaining
		/// state checks.
		/// </summary>
		public override event TableRulesSyncRowEventHandler SyncRow
		{
			add { SyncRowEvent += value; }
			remove { SyncRowEvent -= value; }
		}

		#endregion Events

		public override void FormatSeek(DataRow rwBase)
		{
		}

		/// <summary>
		/// Table-level entry point: the history pass must run before any row is validated, because
		/// it adds and removes rows and assigns IDs that the row checks rely on.
		/// </summary>
		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			CollItemTable dt = (CollItemTable)dtBase;

			//Fire the SyncTableEvent if anyone listens
			if ((SyncTableEvent != null))
				SyncTableEvent(dtBase, new EventArgs());

			// Lookup data sets are fetched by their type name, so the keys must match the
			// registered class names.
			UserCredDataSet dsUser = (UserCredDataSet)lookupDataSet.GetDataSet(typeof(UserCredDataSet).Name);
			CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet(typeof(CodeDataSet).Name);

			// The current user's collection row supplies the alpha and unique item-number settings
			// used by ResetHistory.
			CollectionTableRow rw = CollectionTableRules.GetCollData(dsCode.CollectionTable, UserCredDataSetRules.CollID(dsUser));

			ResetHistory(dbSettings, dt, rw);

			// dt.Count is read on every iteration, so history rows added by ResetHistory are
			// validated too; their ItemID of -1 then gets a real ID.
			for (int i = 0; i < dt.Count; i++)
			{
				Validate(dbSettings, dt[i], lookupDataSet);
			}
		}

		/// <summary>
		/// Row-level validation works in place: it fills missing defaults, normalises values and
		/// calls SetColumnError instead of throwing, then finishes with PostValidate.
		/// </summary>
		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			CollItemTableRow rw = (CollItemTableRow)rwBase;

			// Old errors are cleared first, so the row only carries errors found in this pass.
			if (rw.HasErrors)
				rw.ClearErrors();

			//Take the edit out of edit mode
			rw.EndEdit();

			if (rw.RowState == DataRowState.Deleted)
				return;

			//Fire the SyncRowEvt if anyone listens
			if ((SyncRowEvent != null))
				SyncRowEvent(rw, new EventArgs());

			// State is checked again because SyncRow handlers have just run and may have deleted
			// or detached the row.
			if (rw.RowState == DataRowState.Deleted
			 || rw.RowState == DataRowState.Detached)
				return;

			// Untouched rows are skipped, so defaults and checks apply only to new or edited rows.
			if (rw.RowState == DataRowState.Unchanged)
				return;

			UserCredDataSet dsUser = (UserCredDataSet)lookupDataSet.GetDataSet(typeof(UserCredDataSet).Name);
			CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet(typeof(CodeDataSet).Name);
			int iCollID = UserCredDataSetRules.CollID(dsUser);

			// Create Item ID when no ID is supplied
			if (Convert.IsDBNull(rw.ValItemID) || Convert.ToInt32(rw.ValItemID) < 0)
				rw.ValItemID = mobjItemIdGen.NextId(dbSettings, rw.Table);

			// ResetHistory later copies the base row's UUID onto all of its history rows.
			if (!rw.ValItemUuid.HasValue())
				rw.ValItemUuid = Guid.NewGuid().ToString();

			// If item type is empty - find default item type (others take care of invalid item type)
			if (Convert.IsDBNull(rw.ValItemTypeID))
				rw.ValItemTypeID = CodeDataSetRules.GetDefaultID(dsCode, typeof(CollItemTypeTable), rw.Table.ColItemTypeID.ColumnName, UserCredDataSetRules.CollID(dsUser));

			//Set IsCurrent flag from ItemIDMain
			rw.ValIsCurrent = rw.ValItemID.Equals(rw.ValItemIDMain);

			//Set AccNoFull
			rw.ValItemAccNoFull = CreateItemAccNoFull(dbSettings, rw, dsCode);

			// Check that place is not disabled or invalid category etc
            if (rw.ValPlaceID.HasValue())
            {
                // A place that is not found in the code table is left unchecked; a place that is
                // found must pass all three rules below.
                CollLocationTableRow rwLoc = dsCode.CollLocationTable.FindByPlaceID(Convert.ToInt32(rw.ValPlaceID));
                if (rwLoc != null)
                {
                    // Every rule can only clear this flag, so a single failed rule is enough to
                    // mark PlaceID invalid.
                    bool isValidPlace = true;

                    // Must be 0=NORMAL
                    if (!rwLoc.ValCategory.Equals(0))
                        isValidPlace = false;

                    // Permitted item types	
                    if (!rwLoc.ValItemTypeID.Equals(rw.ValItemTypeID) && rwLoc.ValItemTypeID.HasValue())
                        isValidPlace = false;

                    // Don't allow inactive places
                    if (rw.ValIsCurrent.Equals(true) && 
                        Field.HasChanged(rw, rw.Table.ColPlaceID) && // do not check if not changed!
                        !rwLoc.ValActive.Equals(true))
                            isValidPlace = false;
                    // The inactive-place rule applies only to a current row whose place was
                    // changed, so existing history keeps old inactive places without errors.
                    if (!isValidPlace)
                        rw.SetColumnError(rw.Table.ColPlaceID, DataTableRules.ValueInvalidText());
                }
            }

			// Default status for the item type
			if (!rw.ValStatusID.HasValue())
				rw.ValStatusID = CodeDataSetRules.GetDefaultID(dsCode, typeof(ItemStatusTable), rw.Table.ColItemTypeID, rw.ValItemTypeID);

			// Default status date is today
			if (!rw.ValStatusDate.HasValue())
				rw.ValStatusDate = DateTime.Now.ToString("yyyy-MM-dd");

			// A lone "-" is accepted as input and replaced with a fixed date before the date check
			// runs.
			if ((rw.ValStatusDate.HasValue()) && (rw.ValStatusDate.Equals("-")))
				rw.ValStatusDate = "1980-01-01";

			// Check status date
			if (!DatePartial.IsValid(rw.ValStatusDate))
				rw.SetColumnError(rw.Table.ColStatusDate, DataTableRules.ValueInvalidText());

			// A missing status person defaults to the initials of the logged-in user.
			if (!rw.ValStatusPerson.HasValue())
				rw.ValStatusPerson = UserCredDataSetRules.UserInit(dsUser);

			if (Convert.IsDBNull(rw.ValRestrictID))
				rw.ValRestrictID = CodeDataSetRules.GetDefaultID(dsCode, typeof(RestrictionTable));

			if (Convert.IsDBNull(rw.ValPrepTypeID))
				rw.ValPrepTypeID = CodeDataSetRules.GetDefaultID(dsCode, CodeListType.PrepType, rw.Table.ColItemTypeID, rw.ValItemTypeID, iCollID);

			if (Convert.IsDBNull(rw.ValPrepTreatmentID))
				rw.ValPrepTreatmentID = CodeDataSetRules.GetDefaultID(dsCode, CodeListType.PrepTreatment, rw.Table.ColItemTypeID, rw.ValItemTypeID, iCollID);

			// Label Validation
			if (rw.ValLabelTypeID.HasValue())
			{
				// A label type implies at least one label, so a missing count becomes 1.
				if (!rw.ValLabelCount.HasValue())
					rw.ValLabelCount = 1;
			}
			else
			{
				// Without a label type, any count is cleared so that no orphan count is stored.
				if (rw.ValLabelCount.HasValue())
					rw.ValLabelCount = DBNull.Value;
			}

            // The second label pair follows the same rule as the first.
            if (rw.ValLabelTypeID2.HasValue())
            {
                if (!rw.ValLabelCount2.HasValue())
                    rw.ValLabelCount2 = 1;
            }
            else
            {
                if (rw.ValLabelCount2.HasValue())
                    rw.ValLabelCount2 = DBNull.Value;
            }

			// SetCoord runs before precision is formatted; it flags CoordPrecision when a
			// precision is given without coordinates.
			SetCoord(rw, dsCode, iCollID);

			// Format and check: ValCoordPrecision
			object formObj;
			// Each formatted value is written back only on success; on failure the raw value stays
			// and the column gets an error.
			if (!Misc.FormatDecimal(rw.ValCoordPrecision, 6, 2, out formObj))
				rw.SetColumnError(rw.Table.ColCoordPrecision, DataTableRules.ValueInvalidText());
			else
				rw.ValCoordPrecision = formObj;

			// Format and check: ValAltitude
			if (!Misc.FormatDecimal(rw.ValAltitude, 6, 2, out formObj))
				rw.SetColumnError(rw.Table.ColAltitude, DataTableRules.ValueInvalidText());
			else
				rw.ValAltitude = formObj;

			// Validation TypeSpec
			if (rw.ValTypeNameID.HasValue() && !rw.ValTypeSpecID.HasValue())
			{
				// A type name without a type specimen is invalid, and both columns are flagged so
				// the user sees the pair.
				rw.SetColumnError(rw.Table.ColTypeSpecID, DataTableRules.ValueInvalidText());
				rw.SetColumnError(rw.Table.ColTypeNameID, DataTableRules.ValueInvalidText());
			}

			if (!CollInspTableRules.IsValidMeasure_5_2(rw.ValHeight, out formObj))
				rw.SetColumnError(rw.Table.ColHeight, DataTableRules.ValueInvalidText());
			else
				rw.ValHeight = formObj;
						
			// Runs before the stem diameter and girth checks, so any value it sets is validated
			// and formatted by them.
			CollInspTableRules.CalcGirthDiam(rw);

			if (!CollInspTableRules.IsValidMeasure_6_3(rw.ValStemDiam, out formObj))
				rw.SetColumnError(rw.Table.ColStemDiam, DataTableRules.ValueInvalidText());
			else
				rw.ValStemDiam = formObj;
			
			if (!CollInspTableRules.IsValidMeasure_6_3(rw.ValStemGirth, out formObj))
				rw.SetColumnError(rw.Table.ColStemGirth, DataTableRules.ValueInvalidText());
			else
				rw.ValStemGirth = formObj;

			if (!CollInspTableRules.IsValidMeasure_5_2(rw.ValStemDiamHeight, out formObj))
				rw.SetColumnError(rw.Table.ColStemDiamHeight, DataTableRules.ValueInvalidText());
			else
				rw.ValStemDiamHeight = formObj;

			if (!CollInspTableRules.IsValidMeasure_5_2(rw.ValCrownN, out formObj))
				rw.SetColumnError(rw.Table.ColCrownN, DataTableRules.ValueInvalidText());
			else
				rw.ValCrownN = formObj;

			if (!CollInspTableRules.IsValidMeasure_5_2(rw.ValCrownS, out formObj))
				rw.SetColumnError(rw.Table.ColCrownS, DataTableRules.ValueInvalidText());
			else
				rw.ValCrownS = formObj;

			if (!CollInspTableRules.IsValidMeasure_5_2(rw.ValCrownE, out formObj))
				rw.SetColumnError(rw.Table.ColCrownE, DataTableRules.ValueInvalidText());
			else
				rw.ValCrownE = formObj;

			if (!CollInspTableRules.IsValidMeasure_5_2(rw.ValCrownW, out formObj))
				rw.SetColumnError(rw.Table.ColCrownW, DataTableRules.ValueInvalidText());
			else
				rw.ValCrownW = formObj;

			// Context is 1: Germination-evaluation 
			if (rw.ValStatusID.HasValue())
			{
				// This local table hides the method's other dt; it is the item status code table.
				ItemStatusTable dt = dsCode.ItemStatusTable;
				// Need lookup because selected by user...
				ItemStatusTableRow rwStatus = dt.NewRow();
				// The selected status is read into a new row through LookupData, and its context
				// decides whether propagation fields apply.
				LookupData(dbSettings, dt, rw.ValStatusID, rwStatus);

				// For any other status context, all propagation fields, including the germination
				// count and rate, are cleared.
				if (!rwStatus.ValStatusContext.Equals((int)ItemStatusContext.Propagation))
				{
					rw.ValPropMaterial = DBNull.Value;
					rw.ValPropQuantity = DBNull.Value;
					rw.ValPropTreatment = DBNull.Value;
					rw.ValPropEnvironment = DBNull.Value;
					rw.ValPropMedium = DBNull.Value;
					rw.ValPropDuration = DBNull.Value;
					rw.ValPropFailure = DBNull.Value;
					rw.ValPropComment = DBNull.Value;
					rw.ValPropNeedDate = DBNull.Value;

                    rw.ValPropGermCount = DBNull.Value;
					rw.ValPropGermRate = DBNull.Value;
				}
				else
				{
					if (!DatePartial.IsValid(rw.ValPropNeedDate))
						rw.SetColumnError(rw.Table.ColPropNeedDate, DataTableRules.ValueInvalidText());

					// If parsing fails, TryParse sets iQuant to 0, and no rate is computed from
					// it.
					int iQuant = -1;
					Int32.TryParse(Field.ToString(rw.ValPropQuantity), out iQuant);

					// Here a failed parse is forced back to -1, because the 0 that TryParse leaves
					// would count as a valid germination count.
					int iGerm = -1;
					if (!Int32.TryParse(Field.ToString(rw.ValPropGermCount), out iGerm))
						iGerm = -1;

					if ((iQuant > 0) && (iGerm >= 0))
					{
						// Example: quantity 40 and germ count 10 give 10 / 40 * 100 = 25.
						float fGermRate = ((float)iGerm / (float)iQuant) * (float)100;
						rw.ValPropGermRate = fGermRate;
					}

					// Germination rate must be within 0..100
					if (rw.ValPropGermRate.HasValue())
					{
						// The range check covers both a computed rate and one typed directly when
						// no rate could be computed.
						decimal dGermRate = Convert.ToDecimal(rw.ValPropGermRate);
						if (dGermRate < 0m || dGermRate > 100m)
							rw.SetColumnError(rw.Table.ColPropGermRate, DataTableRules.ValueInvalidText());
					}
				}
			}

			if (Convert.IsDBNull(rw.ValStoreContainerID))
				rw.ValStoreContainerID = CodeDataSetRules.GetDefaultID(dsCode, CodeListType.StorageContainer, rw.Table.ColItemTypeID, rw.ValItemTypeID, iCollID);

			if (Convert.IsDBNull(rw.ValStoreMediumID))
				rw.ValStoreMediumID = CodeDataSetRules.GetDefaultID(dsCode, CodeListType.StorageMedium, rw.Table.ColItemTypeID, rw.ValItemTypeID, iCollID);

			// CreatedDate is checked with the same partial-date rule as the status date.
			if (!DatePartial.IsValid(rw.ValCreatedDate))
				rw.SetColumnError(rw.Table.ColCreatedDate, DataTableRules.ValueInvalidText());

			PostValidate(rw);
		}


		/// <summary>
		/// Passes null or empty values through as valid. Otherwise it converts the value to decimal
		/// and formats it with FormatDecimal(5, 2); res receives the formatted value only on
		/// success and keeps the input on failure.
		/// </summary>
		public static bool IsValidMeasure_5_2(object val, out object res)
		{
			res = val;
			if (!Field.HasValue(val))
                return true;

			decimal resVal = Convert.ToDecimal(val);
			bool result = Misc.FormatDecimal(resVal, 5, 2, out resVal);
			
			if (result)
				res = resVal;
			
			return result;
		}


        /// <summary>
        /// When the table has a parent relation and more than one parent row, items are handled in
        /// separate groups for each parent row, so item numbers are unique per parent. Otherwise
        /// all rows form a single group.
        /// </summary>
        private void ResetHistory(DbSettings dbSettings, CollItemTable dt, CollectionTableRow rw)
        {
            if (dt.Count == 0)
                return;

            DataRelationCollection rels = ((DataTable)dt).ParentRelations;

            if (rels.Count > 0 && rels[0].ParentTable.Rows.Count > 1)
            {
                foreach (DataRow parRw in rels[0].ParentTable.Rows)
                {
                    // Child rows are fetched through the first parent relation's name, so the
                    // grouping follows that relation only.
                    CollItemTableRow[] rows = parRw.GetChildRows(rels[0].RelationName) as CollItemTableRow[];
                    ResetHistory(dbSettings, rows, rw);
                }
            }
            else
            {
                CollItemTableRow[] rows;

                // The typed array is filled through its DataRow[] view, because
                // DataRowCollection.CopyTo takes a DataRow array.
                rows = new CollItemTableRow[dt.Rows.Count];
                DataRowCollection coll;
                coll = dt.Rows;
                DataRow[] arRw;
                arRw = rows;
                coll.CopyTo(arRw, 0);
                ResetHistory(dbSettings, rows, rw);
            }
        }


		/// <summary>
		/// Three passes run over one group of rows. The first removes dummy added rows and
		/// snapshots history. The second finds the highest item number and gives base rows with a
		/// negative main ID a real one. The third resolves duplicate and missing item numbers and
		/// copies base values onto history rows.
		/// </summary>
		private void ResetHistory(DbSettings dbSettings, CollItemTableRow[] rows, CollectionTableRow rw)
		{
			for (int i = 0; i < rows.Length; i++)
			{
				CollItemTableRow rwItem = rows[i];
				// Removed rows stay in the array, so the later passes skip Deleted and Detached
				// rows.
				if (IsDummyAdd(rwItem))
				{
					rwItem.Table.RemoveRow(rwItem);
				}
				else
				{
					AssertHistory(rwItem);
				}
			}


			// Locate max item no
			int iMaxNo = 0;
			// Only base rows, where ItemID equals ItemIDMain, with a positive item number count
			// towards iMaxNo.
			foreach (CollItemTableRow rwItem in rows)
			{
				if ((rwItem.RowState != DataRowState.Deleted) && (rwItem.RowState != DataRowState.Detached))
				{
					if ((!Convert.IsDBNull(rwItem.ValItemID)) && (!Convert.IsDBNull(rwItem.ValItemIDMain)))
					{
						int iItemID = Convert.ToInt32(rwItem.ValItemID);
						int iItemIDMainC = Convert.ToInt32(rwItem.ValItemIDMain);
						if (iItemID == iItemIDMainC)
							if ((!Convert.IsDBNull(rwItem.ValItemNo)) && (Convert.ToInt32(rwItem.ValItemNo) > 0))
							{
								int iItemNo = Convert.ToInt32(rwItem.ValItemNo);
								if (iItemNo > iMaxNo)
									iMaxNo = iItemNo;
							}

						//If Item ID equals Main ID it is a base record
						if (iItemIDMainC < 0 && iItemID == iItemIDMainC)
						{
							// A negative main ID on a base row is replaced by one new ID. That ID
							// becomes both its ItemID and its ItemIDMain, and the row's UUID is
							// kept or created.
							int iNewMainItemID = (int)mobjItemIdGen.NextId(dbSettings, rwItem.Table);
							string sNewItemUui = !rwItem.ValItemUuid.HasValue()
								? Guid.NewGuid().ToString()
								: Field.ToString(rwItem.ValItemUuid);

							//Set new Main Item ID and Item ID on the base row
							rwItem.ValItemIDMain = iNewMainItemID;
							rwItem.ValItemID = iNewMainItemID;
							rwItem.ValItemUuid = sNewItemUui;

							//Iterate over all history records and change to new Main Item ID
							foreach (CollItemTableRow rwItemHist in rows)
							{
								// History rows that still point at the old negative main ID are
								// relinked to the new ID and given the base row's UUID.
								if ((rwItemHist.RowState != DataRowState.Deleted) && (rwItemHist.RowState != DataRowState.Detached))
								{
									if ((!Convert.IsDBNull(rwItemHist.ValItemIDMain)) && (Convert.ToInt32(rwItemHist.ValItemIDMain) == iItemIDMainC))
									{
										rwItemHist.ValItemIDMain = iNewMainItemID;
										rwItemHist.ValItemUuid = sNewItemUui;
									}
								}
							}
						}
					}
				}
			}

			// Now handle duplicate item no (due to import of non normalized data from transfer reader)
			List<int> arItemNosExist = new List<int>();
			// The alpha setting affects only how a duplicate number is written in the comment; the
			// unique setting decides whether duplicates are detected at all.
			bool bUseAlpha = CollectionTableRules.UseAlphaItemNo(rw);
			bool bUseUniqueNo = CollectionTableRules.UseUniqueItemNo(rw);

			foreach (CollItemTableRow rwItem in rows)
			{
				if ((rwItem.RowState != DataRowState.Deleted) && (rwItem.RowState != DataRowState.Detached))
				{
					if ((!Convert.IsDBNull(rwItem.ValItemID)) && (!Convert.IsDBNull(rwItem.ValItemIDMain)))
					{
						int iItemID = Convert.ToInt32(rwItem.ValItemID);
						int iItemIDMain = Convert.ToInt32(rwItem.ValItemIDMain);
						if (iItemID == iItemIDMain)
						{
							// With unique numbering, the first base row keeps a number. A later
							// base row with the same number has it set to 0, and a note is added
							// at the front of its comment.
							if (bUseUniqueNo && (!Convert.IsDBNull(rwItem.ValItemNo)) && (Convert.ToInt32(rwItem.ValItemNo) > 0))
							{
								int iItemNo = Convert.ToInt32(rwItem.ValItemNo);
								if (!arItemNosExist.Contains(iItemNo))
								{
									// OK this is a first accession no
									arItemNosExist.Add(iItemNo);
								}
								else
								{
									// Duplicate!
									rwItem.ValItemNo = 0;
									// The duplicate number is shown as letters when the collection
									// uses alpha item numbers.
									string itemAcc = bUseAlpha ? Misc.ToHexavigesimal(iItemNo) : iItemNo.ToString();
									rwItem.ValComment = string.Format("Duplicate item no {0} from accession transfer! ", itemAcc) + Caltevan.Data.Rules.Field.ToString(rwItem.ValComment);
								}
							}

							// if item has no item no (null or 0) automatically generate a new (and unique) item no
							if (Convert.IsDBNull(rwItem.ValItemNo) || Convert.ToInt32(rwItem.ValItemNo) <= 0)
							{
								// Example: iMaxNo is 3 and the rows are numbered 3, 3 and 0. The
								// second 3 becomes 0 and then 4, and the 0 becomes 5.
								iMaxNo++;
								rwItem.ValItemNo = iMaxNo;
							}

							//Iterate over all history records and change to new item no
							foreach (CollItemTableRow rwItemHist in rows)
							{
								// Each history row of this base row is given the base row's item
								// number, item type and UUID. A value is written only when it
								// differs.
								if ((rwItemHist.RowState != DataRowState.Deleted) && (rwItemHist.RowState != DataRowState.Detached))
								{
									if ((!Convert.IsDBNull(rwItemHist.ValItemIDMain)) && (Convert.ToInt32(rwItemHist.ValItemIDMain) == iItemIDMain))
									{
										if (!rwItemHist.ValItemNo.Equals(rwItem.ValItemNo))
											rwItemHist.ValItemNo = rwItem.ValItemNo;
										if (!rwItemHist.ValItemTypeID.Equals(rwItem.ValItemTypeID))
											rwItemHist.ValItemTypeID = rwItem.ValItemTypeID;
										if (!rwItemHist.ValItemUuid.Equals(rwItem.ValItemUuid))
											rwItemHist.ValItemUuid = rwItem.ValItemUuid;
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Snapshots a base row before its edits are kept. Only a row with an Original version,
		/// meaning it was loaded or accepted earlier, whose ItemID equals ItemIDMain, and whose
		/// tracked columns changed gets a history row.
		/// </summary>
		private void AssertHistory(CollItemTableRow rwBase)
		{
			if (rwBase.RowState == DataRowState.Deleted || rwBase.RowState == DataRowState.Detached)
				return;

			if (!rwBase.HasVersion(DataRowVersion.Original))
				return;

			// The IDs are compared as strings, so a pair of DBNull values also counts as a base
			// row.
			if (!Field.ToString(rwBase.ValItemID).Equals(Field.ToString(rwBase.ValItemIDMain)))
				return;

			// Create record from original if any fields changed
			if (IsHistoryNeeded(rwBase))
			{
				// Create record from original
				CollItemTableRow rwHist = rwBase.Table.NewRow();

				for (int i = 0; i < rwBase.Table.Columns.Count; i++)
				{
					// Every column is copied from the Original version, so the history row holds
					// the values from before the edit, including ItemIDMain, which links it to the
					// base row.
					rwHist[i] = rwBase[i, DataRowVersion.Original];
				}

				// An ItemID of -1 makes the later row Validate assign a new ID, and because ItemID
				// then differs from ItemIDMain, IsCurrent becomes false.
				rwHist.ValItemID =- 1;

				rwBase.Table.AddRow(rwHist);

				// Also clear regdate regby
				rwBase.ValRegInit = DBNull.Value;
				// The registration fields are cleared on the base row only; the history row keeps
				// the old ones.
				rwBase.ValRegDate = DBNull.Value;

                // Unless the user changed the status date or import mode is on, the base row's
                // status date moves to today.
                if (!Field.HasChanged(rwBase, rwBase.Table.ColStatusDate) && !ImportMode)
                    rwBase.ValStatusDate = DateTime.Now.ToString("yyyy-MM-dd");
            }
        }

		/// <summary>
		/// History is needed when status, status date, place or place reference differs between the
		/// Current and Original versions; the first change found ends the scan.
		/// </summary>
		public bool IsHistoryNeeded(CollItemTableRow rw)
		{
			// Override on grounds of...
			if (NoHistory)
				return false;

			List<DataColumn> dc = new List<DataColumn>()
			{ 
				rw.Table.ColStatusID, rw.Table.ColStatusDate, rw.Table.ColPlaceID, rw.Table.ColPlaceRef
			};

			bool b = false;
			foreach (DataColumn column in dc)
			{
				if (IsChanged(rw, column))
				{
					b = true;
					break;
				}
			}

			return b;
		}

		public bool NoHistory
		{
			get
			{
				return mbNoHistory;
			}
			set
			{
				mbNoHistory = value;
			}
		}

		public bool ImportMode
		{
			get
			{
				return mbImportMode;
			}
			set
			{
				mbImportMode = value;
			}
		}

		/// <summary>
		/// Turns a row back into a standalone current base row: it becomes its own main item, and
		/// its item number and UUID are cleared, so the next history pass assigns them again.
		/// </summary>
		public static void UndoHistory(CollItemTableRow rw)
		{
			if (rw == null) return;

			rw.ValItemIDMain = rw.ValItemID;
			rw.ValIsCurrent = true;
			rw.ValItemNo = DBNull.Value;
			rw.ValItemUuid = DBNull.Value;
		}

		/// <summary>
		/// An added row counts as a dummy when no column except the five key columns has a value;
		/// for example, a new row with only an object ID and an item type set.
		/// </summary>
		private static bool IsDummyAdd(CollItemTableRow rw)
		{
			if (rw.RowState != DataRowState.Added)
				return false;

			bool b = true;

			bool fnd;
			DataColumn[] arKey = new[] { rw.Table.ColItemID, rw.Table.ColItemIDMain, rw.Table.ColObjectID, rw.Table.ColIsCurrent, rw.Table.ColItemTypeID };
			foreach (DataColumn column in rw.Table.Columns)
			{
				fnd = false;

				foreach (DataColumn key in arKey)
				{
					if (column.Equals(key))
					{
						fnd = true;
						break;
					}
				}

				if (!fnd && Field.HasValue(rw[column]))
				{
					b = false;
					break;
				}
			}

			return b;
		}

		/// <summary>
		/// Compares the Current and Original versions, so the row must have an Original version.
		/// </summary>
		private static bool IsChanged(DataRow rw, DataColumn column)
		{
			return Field.HasChanged(rw[column, DataRowVersion.Current], rw[column, DataRowVersion.Original]);
		}

		/// <summary>
		/// Dummy rows are skipped, so a table holding only empty added rows reports no changes; the
		/// scan stops at the first row with changes.
		/// </summary>
		public static bool HasChanges(CollItemTable dt)
		{
			bool b = false;

			foreach (CollItemTableRow rw in dt)
			{
				if (!IsDummyAdd(rw))
					b = DataSetRules.HasChanges(rw, true);

				if (b)
					break;
			}

			return b;
		}

		/// <summary>
		/// Builds the full accession number from the collection's item-number format. Position 0 is
		/// the collection code, 1 the accession year, 2 the accession number, 3 the accession type
		/// code, 4 the provenance code, 5 the item number and 6 the item type code.
		/// </summary>
		public static object CreateItemAccNoFull(DbSettings dbSettings, CollItemTableRow rw, CodeDataSet dsCode)
		{
			object objRes = DBNull.Value;

            if (rw == null || rw.ValObjectID.ToValue() == null)
                return objRes;

			CollObjectTableRow objectRw;
			// The first object row is the fallback; when the table has a parent relation, the
			// row's own parent object is used instead.
			objectRw = ((CollectionDataSet)rw.Table.DataSet).CollObjectTable[0];

			DataRelationCollection rels = rw.Table.ParentRelations;
			if (rels.Count > 0)
				objectRw = (rw.GetParentRow(rels[0])) as CollObjectTableRow;

			if (objectRw == null)
				return objRes;

			// Format settings come from the object's collection, not from the user's collection.
			CollectionTableRow collRw = CollectionTableRules.GetCollData(dsCode.CollectionTable, objectRw.ValCollID);

            string fn = Field.ToString(collRw.ValItemNoFormat);

            bool bUseAlpha = CollectionTableRules.UseAlphaItemNo(collRw);
            // When alpha numbering is on, the literal marker in the format is swapped and the item
            // number is converted to letters.
            if (bUseAlpha)
                fn = fn.Replace("{{ItemNo}}", "{{ItemNoAlpha}}");

            bool bUseAccNoCons = CollectionTableRules.UseAccNoCons(collRw) && objectRw.ValAccNoCons.HasValue();

            // A consecutive accession number replaces the format with one built from the third and
            // fourth parts of the parsed accession format.
            if (bUseAccNoCons)
            {
                string[] substrr = CollectionTableRules.ParseAccFormat(collRw).Split(new char[] { '[', ']' });
                fn = "RBC" + substrr[2] + substrr[3];
            }

			object collCode = collRw.ValCollCode;
			object accYear = objectRw.ValAccYear;
			object accNo = (bUseAccNoCons) ? objectRw.ValAccNoCons : objectRw.ValAccNo;
			object accTypeCode = null;
			object provCode = null;
            object itemNo = bUseAlpha ? Misc.ToHexavigesimal(Convert.ToInt32(rw.ValItemNo)) : rw.ValItemNo;
            object itemTypeCode = null;

			if (objectRw.ValAccTypeID.ToValue() != null)
			{
                CodeListTable dt = dsCode.CodeListTable;
                CodeListTableRow rwCodeLookup = dt.NewRow();
                LookupData(dbSettings, dt, objectRw.ValAccTypeID, rwCodeLookup);
				accTypeCode = rwCodeLookup.ValCodeValue.ToValue();
			}

			if (objectRw.ValProvenanceID.ToValue() != null)
			{
                CodeListTable dt = dsCode.CodeListTable;
                CodeListTableRow rwCodeLookup = dt.NewRow();
                LookupData(dbSettings, dt, objectRw.ValProvenanceID, rwCodeLookup);
				provCode = rwCodeLookup.ValCodeValue.ToValue();
			}

			if (rw.ValItemTypeID.ToValue() != null)
			{
                ItemTypeTable dt = dsCode.ItemTypeTable;
                ItemTypeTableRow rwItemTypeLookup = dt.NewRow();
                LookupData(dbSettings, dt, rw.ValItemTypeID, rwItemTypeLookup);
                itemTypeCode = rwItemTypeLookup.ValItemTypeCode.ToValue();
			}

			// A format that String.Format rejects leaves the result as DBNull.
			try
			{
				objRes = String.Format(fn,
					collCode,
					accYear,
					accNo,
					accTypeCode,
					provCode,
					itemNo,
					itemTypeCode);
			}
			catch
			{
			}

			return objRes;
		}

		// Item/Map

		public static void SetCoord(CollItemTableRow rw, CodeDataSet dsCode, int collID)
		{
			// Calculate decimal degree from coord
			double[] arRes = { 0.0, 0.0 };

			// Converts the map X/Y text to decimal degrees using the collection's map prefix,
			// datum and format. The finally block writes the result on every exit.
			try
			{
				// Giving only one of X and Y is an error on both columns.
				if (rw.ValMapCoordX.HasValue() != rw.ValMapCoordY.HasValue())
				{
					rw.SetColumnError(rw.Table.ColMapCoordX, DataTableRules.ValueInvalidText());
					rw.SetColumnError(rw.Table.ColMapCoordY, DataTableRules.ValueInvalidText());
					return;
				}

				// With no coordinates, arRes stays 0/0, so finally clears the decimal-degree
				// columns.
				if (!rw.ValMapCoordX.HasValue() && !rw.ValMapCoordY.HasValue())
				{
					if (rw.ValCoordPrecision.HasValue())
						rw.SetColumnError(rw.Table.ColCoordPrecision, DataTableRules.ValueInvalidText());
					return;
				}

				CollMapTableRow rwMap = CollMapTableRules.GetCollMapData(dsCode, collID);
				if (rwMap == null)
					return;

				CoordFormatType frType = (CoordFormatType)Convert.ToInt32(rwMap.ValCoordFormat);
                CoordFormatType tmpType = frType;

                arRes = GeoCoord.Convert2DecDeg(Field.ToString(rwMap.ValCoordPrefix) + " " + Field.ToString(rw.ValMapCoordX),
                                                    Field.ToString(rw.ValMapCoordY),
					(GeoDatumType)Convert.ToInt32(rwMap.ValGeoDatum),
					ref frType);

                // If the converter reports a different format than the collection's, the input is
                // treated as invalid and the result is zeroed.
                if (frType != tmpType)
                {
                    arRes[1] = arRes[0] = 0.0;
                    rw.SetColumnError(rw.Table.ColMapCoordX, DataTableRules.ValueInvalidText());
                    rw.SetColumnError(rw.Table.ColMapCoordY, DataTableRules.ValueInvalidText());
                }
            

				// Index 0 is latitude, limited to -90..90; index 1 is longitude, limited to
				// -180..180.
				if (arRes[0] < -90.0 || arRes[0] > 90.0)
					rw.SetColumnError(rw.Table.ColMapCoordX, DataTableRules.ValueInvalidText());
				if (arRes[1] < -180.0 || arRes[1] > 180.0)
					rw.SetColumnError(rw.Table.ColMapCoordY, DataTableRules.ValueInvalidText());
				
				return;
			}
			catch
			{
				// Any exception marks both coordinate columns and zeroes the result, so the
				// decimal-degree columns are cleared.
				arRes[0] = arRes[1] = 0.0;
				rw.SetColumnError(rw.Table.ColMapCoordX, DataTableRules.ValueInvalidText());
				rw.SetColumnError(rw.Table.ColMapCoordY, DataTableRules.ValueInvalidText());
				return;
			}
			finally
			{
				// An exact 0/0 result means "no position": both decimal-degree columns are set to
				// DBNull; otherwise they get the new values.
				if (arRes[0] == 0.0 && arRes[1] == 0.0)
				{
					if (!Convert.IsDBNull(rw.ValCoordLatDD))
						rw.ValCoordLatDD = DBNull.Value;
					if (!Convert.IsDBNull(rw.ValCoordLongDD))
						rw.ValCoordLongDD = DBNull.Value;
				}
				else
				{
					if (!rw.ValCoordLatDD.Equals(arRes[0]))
						rw.ValCoordLatDD = arRes[0];
					if (!rw.ValCoordLongDD.Equals(arRes[1]))
						rw.ValCoordLongDD = arRes[1];
				}
			}
		}

		/// <summary>
		/// Derives the map coordinates from the azimuth/distance text in CoordCalc and writes back
		/// both the map text and the decimal degrees; errors are swallowed and leave the row as it
		/// was.
		/// </summary>
		public static void RecalcCoord(CollItemTableRow rw, CodeDataSet dsCode, int collID)
		{
			if (!rw.ValCoordCalc.HasValue())
				return;

			try
			{
				double[] arRes = AzimuthDistance.GetDestCoord(Field.ToString(rw.ValCoordCalc), dsCode, collID);

				// A 0/0 destination is taken to mean no result, and nothing is written.
				if (arRes[0] == 0.0 && arRes[1] == 0.0)
					return;

				CollMapTableRow rwMap = CollMapTableRules.GetCollMapData(dsCode, collID);

				// Fixed fallback values are used when the collection map has no datum or format.
				GeoDatumType datum = (GeoDatumType)(rwMap.ValGeoDatum.HasValue() ? Convert.ToInt32(rwMap.ValGeoDatum) : 1);
				CoordFormatType format = (CoordFormatType)(rwMap.ValCoordFormat.HasValue() ? Convert.ToInt32(rwMap.ValCoordFormat) : 3);

				string[] xyCoord = GeoCoord.Convert2Coord(arRes, datum, format);

				if (xyCoord[0].Length > 0)
				{
                    // For UTM and MGRS the X/Y text is taken from elements 2 and 3 of the
                    // converted array; for the other formats from elements 0 and 1.
                    int index = (format == CoordFormatType.UTM || format == CoordFormatType.MGRS) ? 2 : 0;


                    if (!rw.ValMapCoordX.Equals(xyCoord[index]))
						rw.ValMapCoordX = xyCoord[index];
                    if (!rw.ValMapCoordY.Equals(xyCoord[index + 1]))
						rw.ValMapCoordY = xyCoord[index + 1];
					if (!rw.ValCoordLatDD.Equals(arRes[0]))
						rw.ValCoordLatDD = arRes[0];
					if (!rw.ValCoordLongDD.Equals(arRes[1]))
						rw.ValCoordLongDD = arRes[1];
				}
			}
			catch
			{
			}
		}
	}
}
