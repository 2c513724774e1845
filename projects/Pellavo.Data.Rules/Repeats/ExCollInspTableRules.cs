/*
 * Validates and normalizes the rows of an imported inspection table. The table-level Validate
 * raises SyncTable and then validates each row. The row-level Validate clears old errors, commits
 * pending edits and skips deleted, detached or unchanged rows. It then fills a missing id and
 * default status and update kind, resolves code-list fields against the current collection, and
 * checks dates, risk values and measures. It also recomputes the risk score and girth/diameter.
 * Entry name and kind reuse the stored inspection rules through a scratch row, and failed checks
 * are recorded as column errors on the row.
 */
using System;
using System.Data;
using System.Reflection;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
namespace Pellavo.Data.Rules {   
	/// <summary>
	/// Summary description for ExCollInspTableRules.
	/// </summary>
	public class ExCollInspTableRules : DataTableRules {
		/// <summary>
		/// Id source for rows whose id is DBNull or negative; one per rules instance.
		/// </summary>
		private IdGen iGen = new IdGen();
		/// <summary>
		/// Static schema template shared by all instances; it is only cloned here, so rows are
		/// never added to it.
		/// </summary>
		private static CollInspTable s_tblCollInsp = new CollInspTable();
		#region Constructor  -------------------------------------------------------------
		/// <summary>
		/// Where the object is created.
		/// </summary>
		public ExCollInspTableRules() : base() { }
		#endregion -----------------------------------------------------------------------
		#region PrimaryKeys  -------------------------------------------------------------
		#endregion -----------------------------------------------------------------------
		#region Validation  --------------------------------------------------------------
		#region SyncronizeEvents
		/// <summary>
		/// Raised once with the whole table before any row is validated.
		/// </summary>
		public override event TableRulesSyncTableEventHandler SyncTable;
		/// <summary>
		/// Raised per row after EndEdit and the first deleted check; a handler may delete or detach
		/// the row, which is checked again right after.
		/// </summary>
		public override event TableRulesSyncRowEventHandler SyncRow;
		#endregion
		public override void FormatSeek(DataRow rwBase) { }
		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet) {
			// The cast throws if the table is not an ExCollInspTable.
			ExCollInspTable tblInspXL = (ExCollInspTable)dtBase;
			if(SyncTable != null) SyncTable(dtBase, new EventArgs());
			for(int i = 0; i< tblInspXL.Count; i++) {
				Validate(dbSettings, tblInspXL[i], lookupDataSet);
			}
		}
		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet) {
			ExCollInspTableRow rwEX = (ExCollInspTableRow)rwBase;
			// Errors from an earlier run are cleared first, so only this run's findings remain on
			// the row.
			if(rwEX.HasErrors) rwEX.ClearErrors();
			// Committing the edit first makes RowState reflect pending changes; without it an
			// edited row could still read as Unchanged and be skipped.
			rwEX.EndEdit();
			if(rwEX.RowState == DataRowState.Deleted) return;
			if(SyncRow != null) SyncRow(rwEX, new EventArgs());
			if(rwEX.RowState == DataRowState.Deleted || rwEX.RowState == DataRowState.Detached) return;
			// Unchanged rows get no further checks, though their errors were already cleared
			// above.
			if(rwEX.RowState == DataRowState.Unchanged) return;

			UserCredDataSet dtsUserCred = (UserCredDataSet)lookupDataSet.GetDataSet("UserCred");
			CodeDataSet dtsCode = (CodeDataSet)lookupDataSet.GetDataSet("Code");
			// Collection id that scopes every code-list lookup below.
			object collID = UserCredDataSetRules.CollID(dtsUserCred);			


			// An id of DBNull or, say, -1 is replaced by the next id for the row's table.
			if(Convert.IsDBNull(rwEX.ValExItemID) || Convert.ToInt32(rwEX.ValExItemID) < 0) 
				rwEX.ValExItemID = iGen.NextId(dbSettings, rwEX.Table);
			if(Convert.IsDBNull(rwEX.ValExItemStatus)) rwEX.ValExItemStatus = ExItemStatusType.None;
			if(Convert.IsDBNull(rwEX.ValExUpdKind)) rwEX.ValExUpdKind = ExUpdKindType.None;

			// An invalid update kind only records an error; checking continues.
			if(!ExJobTableRules.IsUpdateKindValid(rwEX.ValExUpdKind, rwEX.ValInspID)) 
				rwEX.SetColumnError(rwEX.Table.ColExUpdKind, DataTableRules.ValueInvalidText());

			// When the update kind compares equal to the int 0, the row gets no further checks and
			// PostValidate is not called.
			if(rwEX.ValExUpdKind.Equals(0)) return;
            
			// Empty markers are cleared on each code column together with its paired ID column,
			// then on the rest of the row, before values are resolved.
			EmptyField.ClearEmptyMarkWithColumn(rwEX, rwEX.Table.ColOverallCondCode, rwEX.Table.ColOverallCondID);
			EmptyField.ClearEmptyMarkWithColumn(rwEX, rwEX.Table.ColOverallValueCode, rwEX.Table.ColOverallValueID);
			EmptyField.ClearEmptyMarkWithColumn(rwEX, rwEX.Table.ColAgeClassCode, rwEX.Table.ColAgeClassID);
			EmptyField.ClearEmptyMarkWithColumn(rwEX, rwEX.Table.ColLifeTimeCode, rwEX.Table.ColLifeTimeID);
			EmptyField.ClearAllEmptyMarks(rwEX);

			ValidateEntryKindAndValue(dbSettings, rwEX, collID, dtsCode.CollectionTable);

			
			// Each date is checked separately, so both can carry errors at once.
			if(!DatePartial.IsValid(rwEX.ValEntryStatusDate)) 
				rwEX.SetColumnError(rwEX.Table.ColEntryStatusDate, DataTableRules.ValueInvalidText());
			if(!DatePartial.IsValid(rwEX.ValInspDate)) 
				rwEX.SetColumnError(rwEX.Table.ColInspDate, DataTableRules.ValueInvalidText());

			Object objVal = null;

			// The code wins when both code and ID are set, and the ID is used only when the code
			// is empty. A match overwrites both from the code-list row, so a stale ID beside a
			// valid code is corrected. No match leaves both values and puts the error on the code
			// column.
			if(Field.HasValue(rwEX.ValOverallCondCode) || Field.HasValue(rwEX.ValOverallCondID)) {
				CodeListTableRow rwCL = null;
				if(Field.HasValue(rwEX.ValOverallCondCode)) {
					rwCL = CodeListLookup.FindByCodeValue(dtsCode, collID, rwEX.ValOverallCondCode, CodeListType.OverallCond);
				} else {
					rwCL = CodeListLookup.FindByCodeId(dtsCode, collID, rwEX.ValOverallCondID, CodeListType.OverallCond);						
				}
				if (rwCL != null) {
					rwEX.ValOverallCondID = rwCL.ValCodeID;
					rwEX.ValOverallCondCode = rwCL.ValCodeValue;
				} else {					
					rwEX.SetColumnError(rwEX.Table.ColOverallCondCode, DataTableRules.ValueInvalidText());
				}
			}

			// Same code-first resolution as above, repeated for overall value, age class and
			// lifetime.
			if(Field.HasValue(rwEX.ValOverallValueCode) || Field.HasValue(rwEX.ValOverallValueID)) {
				CodeListTableRow rwCL = null;
				if(Field.HasValue(rwEX.ValOverallValueCode)) {
					rwCL = CodeListLookup.FindByCodeValue(dtsCode, collID, rwEX.ValOverallValueCode, CodeListType.OverallValue);
				} else {
					rwCL = CodeListLookup.FindByCodeId(dtsCode, collID, rwEX.ValOverallValueID, CodeListType.OverallValue);						
				}
				if (rwCL != null) {
					rwEX.ValOverallValueID = rwCL.ValCodeID;
					rwEX.ValOverallValueCode = rwCL.ValCodeValue;
				} else {					
					rwEX.SetColumnError(rwEX.Table.ColOverallValueCode, DataTableRules.ValueInvalidText());
				}
			}

			if(Field.HasValue(rwEX.ValAgeClassCode) || Field.HasValue(rwEX.ValAgeClassID)) {
				CodeListTableRow rwCL = null;
				if(Field.HasValue(rwEX.ValAgeClassCode)) {
					rwCL = CodeListLookup.FindByCodeValue(dtsCode, collID, rwEX.ValAgeClassCode, CodeListType.AgeClass);
				} else {
					rwCL = CodeListLookup.FindByCodeId(dtsCode, collID, rwEX.ValAgeClassID, CodeListType.AgeClass);						
				}
				if (rwCL != null) {
					rwEX.ValAgeClassID = rwCL.ValCodeID;
					rwEX.ValAgeClassCode = rwCL.ValCodeValue;
				} else {					
					rwEX.SetColumnError(rwEX.Table.ColAgeClassCode, DataTableRules.ValueInvalidText());
				}
			}

			if(Field.HasValue(rwEX.ValLifeTimeCode) || Field.HasValue(rwEX.ValLifeTimeID)) {
				CodeListTableRow rwCL = null;
				if(Field.HasValue(rwEX.ValLifeTimeCode)) {
					rwCL = CodeListLookup.FindByCodeValue(dtsCode, collID, rwEX.ValLifeTimeCode, CodeListType.LifeTime);
				} else {
					rwCL = CodeListLookup.FindByCodeId(dtsCode, collID, rwEX.ValLifeTimeID, CodeListType.LifeTime);						
				}
				if (rwCL != null) {
					rwEX.ValLifeTimeID = rwCL.ValCodeID;
					rwEX.ValLifeTimeCode = rwCL.ValCodeValue;
				} else {					
					rwEX.SetColumnError(rwEX.Table.ColLifeTimeCode, DataTableRules.ValueInvalidText());
				}
			}

			if(Field.HasValue(rwEX.ValWorkTypeCodes)) {
				Boolean boolVal = false;
				String strVal = String.Empty;
				// Codes are comma-separated, with empty entries dropped and each entry trimmed
				// before lookup.
				foreach(String strItem in Field.ToString(rwEX.ValWorkTypeCodes).Split(new char[]{','}, StringSplitOptions.RemoveEmptyEntries)) {
					CodeListTableRow rwCL = CodeListLookup.FindByCodeValue(dtsCode, collID, strItem.Trim(), CodeListType.WorkType);
					if(rwCL != null) {
						strVal += Field.ToString(rwCL.ValCodeID) + ",";
					} else {
						boolVal = true;
						// The first unknown code stops the loop, and ValWorkTypeIDs is then left
						// as it was.
						break;
					}
				}
				// Codes "A, B" with IDs 3 and 7 become ",3,7,". A value such as "," yields no
				// entries, so ValWorkTypeIDs is set to an empty string.
				if(strVal.Length > 0) strVal = "," + strVal;
				if(!boolVal) {
					rwEX.ValWorkTypeIDs = strVal;
				} else {					
					rwEX.SetColumnError(rwEX.Table.ColWorkTypeCodes, DataTableRules.ValueInvalidText());
				}
			}

			// A DBNull risk passes; any other value must be a defined member of its enum.
			if(!Convert.IsDBNull(rwEX.ValSafetyRisk) 
                && !Enum.IsDefined(typeof(InspRiskType), rwEX.ValSafetyRisk)) 
				rwEX.SetColumnError(rwEX.Table.ColSafetyRisk, DataTableRules.ValueInvalidText());
			if(!Convert.IsDBNull(rwEX.ValDamageRisk) 
                && !Enum.IsDefined(typeof(InspRiskType), rwEX.ValDamageRisk)) 
                rwEX.SetColumnError(rwEX.Table.ColDamageRisk, DataTableRules.ValueInvalidText());
			if(!Convert.IsDBNull(rwEX.ValOccupancyRisk) 
                && !Enum.IsDefined(typeof(InspRiskOccupancyType), rwEX.ValOccupancyRisk)) 
                rwEX.SetColumnError(rwEX.Table.ColOccupancyRisk, DataTableRules.ValueInvalidText());
			
            // CalcRiskScore sets this flag when the score is in error; the returned score is
            // stored either way.
            Boolean boolVal2 = false;
			rwEX.ValRiskScore = CollInspTableRules.CalcRiskScore(rwEX, ref boolVal2);
			if(boolVal2) 
				rwEX.SetColumnError(rwEX.Table.ColRiskScore, Resources.RISKSCORE_ERROR);

			// On success objVal holds the value to store; it is reused by every measure check, and
			// values are written back only when valid.
			if(!((Pellavo.Data.Rules.CollInspTableRules.IsValidMeasure_5_2(rwEX.ValHeight, ref objVal)))) {
				rwEX.SetColumnError(rwEX.Table.ColHeight, DataTableRules.ValueInvalidText());
			} else {
				rwEX.ValHeight = objVal;
			}

			// Runs before the diameter and girth checks, so those checks see the values it leaves
			// in the row.
			CollInspTableRules.CalcGirthDiam(rwEX);

			// Diameter and girth use the 6_3 check, while height and crown use 5_2.
			if(!((Pellavo.Data.Rules.CollInspTableRules.IsValidMeasure_6_3(rwEX.ValStemDiam, ref objVal)))) {
				rwEX.SetColumnError(rwEX.Table.ColStemDiam, DataTableRules.ValueInvalidText());
			} else {
				rwEX.ValStemDiam = objVal;
			}

			if(!((Pellavo.Data.Rules.CollInspTableRules.IsValidMeasure_6_3(rwEX.ValStemGirth, ref objVal)))) {
				rwEX.SetColumnError(rwEX.Table.ColStemGirth, DataTableRules.ValueInvalidText());
			} else {
				rwEX.ValStemGirth = objVal;
			}

			// Same code-first resolution for the diameter type.
			if(Field.HasValue(rwEX.ValStemDiamTypeCode) || Field.HasValue(rwEX.ValStemDiamTypeID)) {
				CodeListTableRow rwCL = null;
				if(Field.HasValue(rwEX.ValStemDiamTypeCode)) {
					rwCL = CodeListLookup.FindByCodeValue(dtsCode, collID, rwEX.ValStemDiamTypeCode, CodeListType.DiameterType);
				} else {
					rwCL = CodeListLookup.FindByCodeId(dtsCode, collID, rwEX.ValStemDiamTypeID, CodeListType.DiameterType);						
				}
				if (rwCL != null) {
					rwEX.ValStemDiamTypeID = rwCL.ValCodeID;
					rwEX.ValStemDiamTypeCode = rwCL.ValCodeValue;
				} else {					
					rwEX.SetColumnError(rwEX.Table.ColStemDiamTypeCode, DataTableRules.ValueInvalidText());
				}
			}

			// Diameter height and the four crown measures are each checked and written back
			// independently.
			if(!((Pellavo.Data.Rules.CollInspTableRules.IsValidMeasure_5_2(rwEX.ValStemDiamHeight, ref objVal)))) {
				rwEX.SetColumnError(rwEX.Table.ColStemDiamHeight, DataTableRules.ValueInvalidText());
			} else {
				rwEX.ValStemDiamHeight = objVal;
			}
			if(!((Pellavo.Data.Rules.CollInspTableRules.IsValidMeasure_5_2(rwEX.ValCrownN, ref objVal)))) {
				rwEX.SetColumnError(rwEX.Table.ColCrownN, DataTableRules.ValueInvalidText());
			} else {
				rwEX.ValCrownN = objVal;
			}
			if(!((Pellavo.Data.Rules.CollInspTableRules.IsValidMeasure_5_2(rwEX.ValCrownS, ref objVal)))) {
				rwEX.SetColumnError(rwEX.Table.ColCrownS, DataTableRules.ValueInvalidText());
			} else {
				rwEX.ValCrownS = objVal;
			}
			if(!((Pellavo.Data.Rules.CollInspTableRules.IsValidMeasure_5_2(rwEX.ValCrownE, ref objVal)))) {
				rwEX.SetColumnError(rwEX.Table.ColCrownE, DataTableRules.ValueInvalidText());
			} else {
				rwEX.ValCrownE = objVal;
			}
			if(!((Pellavo.Data.Rules.CollInspTableRules.IsValidMeasure_5_2(rwEX.ValCrownW, ref objVal)))) {
				rwEX.SetColumnError(rwEX.Table.ColCrownW, DataTableRules.ValueInvalidText());
			} else {
				rwEX.ValCrownW = objVal;
			}

			// Reached only when the update kind is not 0.
			base.PostValidate(rwEX);
		}
		#region Support ------------------------------------------------------------------
		/// <summary>
		/// The import row is copied into a scratch row of a copy of the shared static CollInspTable
		/// so the stored-table entry rules can run on it. The results and column errors are then copied
		/// back by column name, and only columns that exist in both tables are exchanged. The
		/// static table is shared by all callers.
		/// </summary>
		public static void ValidateEntryKindAndValue(DbSettings dbSettings, ExCollInspTableRow rwEx, Object collID, CollectionTable tblColl) {
			// Clone gives an empty table with the same schema, so NewRow yields a fresh detached
			// row and the shared table stays empty.
			CollInspTableRow row = CopyToCollInspRow(rwEx, ((CollInspTable)s_tblCollInsp.Clone()).NewRow());
			// Uses the entry name as copied into the scratch row.
			CollInspTableRules.ValidateEntryValue(dbSettings, row, row.ValEntryName, collID, tblColl);
			CollInspTableRules.ValidateEntryKind(row);
			// Values and errors are written into the same rwEx object that the caller holds.
			rwEx = CopyToExCollInspRow(row, rwEx);
			// Discards the scratch row's edit; the row was never added to a table.
			row.CancelEdit();
		}

		/// <summary>
		/// Copies values and existing errors for each column name found in both tables, so the
		/// stored rules see what the import row already holds.
		/// </summary>
		private static CollInspTableRow CopyToCollInspRow(ExCollInspTableRow rwEx, CollInspTableRow row) {
			ExCollInspTable tblEx = rwEx.Table;
			CollInspTable tblColl = row.Table;
			DataColumn colColl;
			foreach(DataColumn col in tblEx.Columns) {
				if(tblColl.Columns.Contains(col.ColumnName)) {
					colColl = tblColl.Columns[col.ColumnName];
					row[colColl] = rwEx[col];
					row.SetColumnError(colColl, rwEx.GetColumnError(col));
				}
			}
			return row;
		}
		/// <summary>
		/// Copies every shared column back, overwriting import values even where the stored rules
		/// left them unchanged, along with each column's error.
		/// </summary>
		private static ExCollInspTableRow CopyToExCollInspRow(CollInspTableRow row, ExCollInspTableRow rwEx) {
			CollInspTable tblColl = row.Table;
			ExCollInspTable tblEx = rwEx.Table;
			DataColumn colColl;
			foreach(DataColumn col in tblColl.Columns) {
				if(tblEx.Columns.Contains(col.ColumnName)) {
					colColl = tblEx.Columns[col.ColumnName];
					rwEx[colColl] = row[col];
					rwEx.SetColumnError(colColl, row.GetColumnError(col));
				}
			}
			return rwEx;
		}
		#endregion -----------------------------------------------------------------------
		#endregion -----------------------------------------------------------------------
	}
}
