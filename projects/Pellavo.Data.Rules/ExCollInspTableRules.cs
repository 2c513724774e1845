/*
 * Validates the rows of an exchange inspection table before they are stored. The table-level
 * Validate raises SyncTable once and then validates each row by index. The row-level Validate
 * clears old errors, commits edits and raises SyncRow. It skips deleted, detached and unchanged
 * rows, and fills in a missing item id, status and update kind. It stops when the update kind is
 * None; otherwise it resolves code/ID pairs against the collection's code lists and checks dates,
 * risks, the risk score and measures. Entry kind and value checks go through CollInspTableRules by
 * copying shared columns into a temporary inspection row and back.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;


namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Each instance keeps its own event handlers and id generator; the static template table below
	/// is shared by all instances.
	/// </summary>
	public class ExCollInspTableRules : Caltevan.Data.Rules.DataTableRules
	{
		/// <summary>
		/// Template table used to create rows for validating entry kind and value
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
		static Pellavo.Data.Common.CollInspTable tbl = (Pellavo.Data.Common.CollInspTable)new Pellavo.Data.Common.CollInspTable();
		
		/// <summary>
		/// Fired before the rows of a table are validated
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
		TableRulesSyncTableEventHandler hndSyncTable;
		
		/// <summary>
		/// Fired before the rows of a table are validated
		/// </summary>
		public override event TableRulesSyncTableEventHandler SyncTable
		{
			// Synchronized add and remove lock on this instance, so concurrent subscriptions
			// cannot lose a handler while the delegate is being combined.
			[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
			add { hndSyncTable += value; }
			[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
			remove { hndSyncTable -= value; }
		}
		
		/// <summary>
		/// Fired before a row is validated
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
		TableRulesSyncRowEventHandler hndSyncRow;
		
		/// <summary>
		/// Fired before a row is validated
		/// </summary>
		public override event TableRulesSyncRowEventHandler SyncRow
		{
			[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
			add { hndSyncRow += value; }
			[System.Runtime.CompilerServices.MethodImplAttribute( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
			remove { hndSyncRow -= value; }
		}

		/// <summary>
		/// Generator for new exchange item ids
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
		IdGen idGen = new IdGen();

		/// <summary>
		/// No special seek format for this table.
		/// </summary>
		public override void FormatSeek(DataRow rwBase)
		{
		}

		/// <summary>
		/// Validates a list of Pellavo.Data.Common.CollInspTable extFormatted records.
		/// </summary>
		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet) 
		{
			// This local name hides the static template field tbl inside this method; the cast
			// throws if dtBase is not an ExCollInspTable.
			Pellavo.Data.Common.ExCollInspTable tbl = (Pellavo.Data.Common.ExCollInspTable)dtBase;

			// The table handler runs once, before any row is validated, with the table itself as
			// sender.
			if ( hndSyncTable != null ) 
				hndSyncTable(dtBase, new System.EventArgs());

			// Scan and validate each row of the base table
			for (int i = 0; i < tbl.Count; i++)
				Validate(dbSettings, tbl[i], lookupDataSet);
		}

		/// <summary>
		/// Validates a Pellavo.Data.Common.CollInspTable extFormatted record.
		/// </summary>
		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			// Every check below writes its results into this typed row, so callers must pass a row
			// from an ExCollInspTable.
			Pellavo.Data.Common.ExCollInspTableRow rwEx = (Pellavo.Data.Common.ExCollInspTableRow)rwBase;

			// Errors from an earlier pass are removed first, so the errors on the row afterwards
			// reflect only this pass.
			if (rwEx.HasErrors)
				rwEx.ClearErrors();
			
			// EndEdit commits pending proposed values, so RowState and the Val properties below
			// see the values as they will be stored.
			rwEx.EndEdit();

			// A deleted row's current values cannot be read, so it is left alone before any
			// handler or check touches it.
			if (rwEx.RowState == DataRowState.Deleted)
				return;

			if ( hndSyncRow != null )
				hndSyncRow(rwEx, new System.EventArgs());


			// It may happen, that some Sync Row/Table Event Handlers 
			// set the Row.RowState to Deleted or Detached - 
			// no row  should be processed when Deleted or Detached.

			if (rwEx.RowState == DataRowState.Deleted || rwEx.RowState == DataRowState.Detached)
				return;

			// Only Added or Modified rows go on to id generation and checks, so re-validating an
			// untouched row changes nothing.
			if (rwEx.RowState == DataRowState.Unchanged)
				return;


			// Both lookup sets are fetched by name; collID scopes every code lookup below to the
			// user's collection.
			Pellavo.Data.Common.UserCredDataSet dsUserCred = (Pellavo.Data.Common.UserCredDataSet)lookupDataSet.GetDataSet("UserCredDataSet");
			Pellavo.Data.Common.CodeDataSet dsCode = (Pellavo.Data.Common.CodeDataSet)lookupDataSet.GetDataSet("CodeDataSet");
			object collID = Pellavo.Data.Rules.UserCredDataSetRules.CollID(dsUserCred);
			// strName collects work type IDs, and objVal receives the normalized value from each
			// measure check.
			string strName;
			object objVal;

			// ExItemID
			if ( Convert.IsDBNull(rwEx.ValExItemID) == true || Convert.ToInt32(rwEx.ValExItemID) < 0)
				rwEx.ValExItemID = idGen.NextId(dbSettings, rwEx.Table);

			// ExItemStatus
			if (Convert.IsDBNull(rwEx.ValExItemStatus) == true)
				rwEx.ValExItemStatus = ExItemStatusType.None;

			// ExUpdKind
			if (Convert.IsDBNull(rwEx.ValExUpdKind) == true)
				rwEx.ValExUpdKind = ExUpdKindType.None;
			// The update kind is checked against InspID; an error is recorded but validation
			// continues.
			if (ExJobTableRules.IsUpdateKindValid(rwEx.ValExUpdKind, rwEx.ValInspID) == false)
				rwEx.SetColumnError(rwEx.Table.ColExUpdKind, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
			// Rows whose update kind is None get only the id, status and kind defaults above and
			// no field checks.
			if (rwEx.ValExUpdKind.Equals((int)ExUpdKindType.None))
				return;

			// Empty fields...

			EmptyField.ClearEmptyMarkWithColumn(rwEx, rwEx.Table.ColOverallCondCode, rwEx.Table.ColOverallCondID);
			// The condition, value, age class and life time code/ID pairs have their empty marks
			// cleared before all remaining marks are cleared.
			EmptyField.ClearEmptyMarkWithColumn(rwEx, rwEx.Table.ColOverallValueCode, rwEx.Table.ColOverallValueID);
			EmptyField.ClearEmptyMarkWithColumn(rwEx, rwEx.Table.ColAgeClassCode, rwEx.Table.ColAgeClassID);
			EmptyField.ClearEmptyMarkWithColumn(rwEx, rwEx.Table.ColLifeTimeCode, rwEx.Table.ColLifeTimeID);
			EmptyField.ClearAllEmptyMarks(rwEx);

			// Runs after empty marks are cleared, and writes values and column errors back into
			// rwEx through the shared columns.
			ValidateEntryKindAndValue(dbSettings, rwEx, collID, dsCode.CollectionTable);

			// EntryStatusDate etc.
			if (DatePartial.IsValid(rwEx.ValEntryStatusDate) == false)
				rwEx.SetColumnError(rwEx.Table.ColEntryStatusDate, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
			// Partial dates such as a year alone are judged by DatePartial, which can accept
			// values a full date parse would reject.
			if (DatePartial.IsValid(rwEx.ValInspDate) == false)
				rwEx.SetColumnError(rwEx.Table.ColInspDate, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());

			// When both code and ID are set, the code wins and the ID is looked up only if the
			// code is empty; a match overwrites both, so a code given alone gets its ID filled in.
			if ( Field.HasValue(rwEx.ValOverallCondCode) || Field.HasValue(rwEx.ValOverallCondID) )
			{
				Pellavo.Data.Common.CodeListTableRow rwCodVal = null;
				if (Field.HasValue(rwEx.ValOverallCondCode) == true)
	 				rwCodVal = CodeListTableRules.FindCode(dsCode, collID, rwEx.ValOverallCondCode, CodeListType.InspCond);
	 			else
	 				rwCodVal = CodeListTableRules.FindID(dsCode, collID, rwEx.ValOverallCondID, CodeListType.InspCond);
				// A failed lookup leaves both columns as they are and marks only the code column.
				if (rwCodVal != null)
				{
					rwEx.ValOverallCondID = rwCodVal.ValCodeID;
					rwEx.ValOverallCondCode = rwCodVal.ValCodeValue;
				}
				else
					rwEx.SetColumnError(rwEx.Table.ColOverallCondCode, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
			}

			// Same code-first resolution as the condition pair, using the InspValue code list.
			if ( Field.HasValue(rwEx.ValOverallValueCode) || Field.HasValue(rwEx.ValOverallValueID) )
			{
				Pellavo.Data.Common.CodeListTableRow rwCodVal = null;
				if (Field.HasValue(rwEx.ValOverallValueCode) == true)
	 				rwCodVal = CodeListTableRules.FindCode(dsCode, collID, rwEx.ValOverallValueCode, CodeListType.InspValue);
	 			else
	 				rwCodVal = CodeListTableRules.FindID(dsCode, collID, rwEx.ValOverallValueID, CodeListType.InspValue);
				if (rwCodVal != null)
				{
					rwEx.ValOverallValueID = rwCodVal.ValCodeID;
					rwEx.ValOverallValueCode = rwCodVal.ValCodeValue;
				}
				else
					rwEx.SetColumnError(rwEx.Table.ColOverallValueCode, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
			}

			// Same code-first resolution, using the InspAgeClass code list.
			if ( Field.HasValue(rwEx.ValAgeClassCode) || Field.HasValue(rwEx.ValAgeClassID) )
			{
				Pellavo.Data.Common.CodeListTableRow rwCodVal = null;
				if (Field.HasValue(rwEx.ValAgeClassCode) == true)
	 				rwCodVal = CodeListTableRules.FindCode(dsCode, collID, rwEx.ValAgeClassCode, CodeListType.InspAgeClass);
	 			else
	 				rwCodVal = CodeListTableRules.FindID(dsCode, collID, rwEx.ValAgeClassID, CodeListType.InspAgeClass);
				if (rwCodVal != null)
				{
					rwEx.ValAgeClassID = rwCodVal.ValCodeID;
					rwEx.ValAgeClassCode = rwCodVal.ValCodeValue;
				}
				else
					rwEx.SetColumnError(rwEx.Table.ColAgeClassCode, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
			}

			// Same code-first resolution, using the InspLifeExp code list.
			if ( Field.HasValue(rwEx.ValLifeTimeCode) || Field.HasValue(rwEx.ValLifeTimeID) )
			{
				Pellavo.Data.Common.CodeListTableRow rwCodVal = null;
				if (Field.HasValue(rwEx.ValLifeTimeCode) == true)
	 				rwCodVal = CodeListTableRules.FindCode(dsCode, collID, rwEx.ValLifeTimeCode, CodeListType.InspLifeExp);
	 			else
	 				rwCodVal = CodeListTableRules.FindID(dsCode, collID, rwEx.ValLifeTimeID, CodeListType.InspLifeExp);
				if (rwCodVal != null)
				{
					rwEx.ValLifeTimeID = rwCodVal.ValCodeID;
					rwEx.ValLifeTimeCode = rwCodVal.ValCodeValue;
				}
				else
					rwEx.SetColumnError(rwEx.Table.ColLifeTimeCode, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
			}

			// Work types come only as a comma list of codes, and each code is looked up by code.
			// For example, "A, B" with IDs 3 and 7 becomes ",3,7,".
			if ( Field.HasValue(rwEx.ValWorkTypeCodes) )
			{
				bool isInvalid = false;
				strName = string.Empty;
			    string strVal = Field.ToString(rwEx.ValWorkTypeCodes);
			    // RemoveEmptyEntries drops blanks such as in "A,,B"; a value of separators only
			    // yields no codes and stores an empty ID string.
			    string[] strArr = strVal.Split(new char[] {','}, StringSplitOptions.RemoveEmptyEntries);
				foreach (string s in strArr) 
				{
					Pellavo.Data.Common.CodeListTableRow rwCodVal = CodeListTableRules.FindCode(dsCode, collID, s.Trim(), CodeListType.InspWorkType);
					if (rwCodVal != null)
					{
						strName = strName + Field.ToString(rwCodVal.ValCodeID) + ",";
					}
					else
					{
						isInvalid = true;
						// The first unknown code stops the scan and leaves ValWorkTypeIDs
						// unchanged.
						break;
					}
				}
				// The leading comma, together with the trailing one each ID gets, wraps every ID
				// in commas.
				if (strName.Length > 0) strName = "," + strName;
				if (isInvalid == false)
				{
					rwEx.ValWorkTypeIDs = strName;
				}
				else
					rwEx.SetColumnError(rwEx.Table.ColWorkTypeCodes, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
			}

			// DBNull means no risk was given and passes; any other value must match a member
			// declared in the enum.
			if (!Convert.IsDBNull(rwEx.ValSafetyRisk) && !Enum.IsDefined(typeof(InspRiskType), rwEx.ValSafetyRisk)) 
				rwEx.SetColumnError( rwEx.Table.ColSafetyRisk, Caltevan.Data.Rules.DataTableRules.ValueInvalidText() );
			if (!Convert.IsDBNull(rwEx.ValDamageRisk) && !Enum.IsDefined(typeof(InspRiskType), rwEx.ValDamageRisk)) 
				rwEx.SetColumnError( rwEx.Table.ColDamageRisk, Caltevan.Data.Rules.DataTableRules.ValueInvalidText() );
			if (!Convert.IsDBNull(rwEx.ValOccupancyRisk) && !Enum.IsDefined(typeof(InspRiskOccupancyType), rwEx.ValOccupancyRisk)) 
				rwEx.SetColumnError( rwEx.Table.ColOccupancyRisk, Caltevan.Data.Rules.DataTableRules.ValueInvalidText() );

			bool  isCalcError = false;
			// The score is recalculated on every pass after the risk checks; it is stored even
			// when the calculation reports an error.
			rwEx.ValRiskScore = Pellavo.Data.Rules.CollInspTableRules.CalcRiskScore(rwEx, out isCalcError);
			if (isCalcError == true)
				rwEx.SetColumnError( rwEx.Table.ColRiskScore, Resources.RISKSCORE_ERROR );

			// On success the normalized value from objVal replaces the raw one; on failure the raw
			// value stays and only an error is set.
			if (Pellavo.Data.Rules.CollInspTableRules.IsValidMeasure_5_2(rwEx.ValHeight, out objVal) == false)
				rwEx.SetColumnError( rwEx.Table.ColHeight, Caltevan.Data.Rules.DataTableRules.ValueInvalidText() );
			else
				rwEx.ValHeight = objVal;

			// Runs before the StemDiam and StemGirth checks, so any values it writes are checked
			// as well.
			Pellavo.Data.Rules.CollInspTableRules.CalcGirthDiam(rwEx);
			
			if (Pellavo.Data.Rules.CollInspTableRules.IsValidMeasure_6_3(rwEx.ValStemDiam, out objVal) == false)
				rwEx.SetColumnError( rwEx.Table.ColStemDiam, Caltevan.Data.Rules.DataTableRules.ValueInvalidText() );
			else
				rwEx.ValStemDiam = objVal;

			if (Pellavo.Data.Rules.CollInspTableRules.IsValidMeasure_6_3(rwEx.ValStemGirth, out objVal) == false)
				rwEx.SetColumnError( rwEx.Table.ColStemGirth, Caltevan.Data.Rules.DataTableRules.ValueInvalidText() );
			else
				rwEx.ValStemGirth = objVal;

			// Same code-first resolution as the pairs above, using the StemDiamType code list.
			if ( Field.HasValue(rwEx.ValStemDiamTypeCode) || Field.HasValue(rwEx.ValStemDiamTypeID) )
			{
				Pellavo.Data.Common.CodeListTableRow rwCodVal = null;
				if (Field.HasValue(rwEx.ValStemDiamTypeCode) == true)
	 				rwCodVal = CodeListTableRules.FindCode(dsCode, collID, rwEx.ValStemDiamTypeCode, CodeListType.StemDiamType);
	 			else
	 				rwCodVal = CodeListTableRules.FindID(dsCode, collID, rwEx.ValStemDiamTypeID, CodeListType.StemDiamType);
				if (rwCodVal != null)
				{
					rwEx.ValStemDiamTypeID = rwCodVal.ValCodeID;
					rwEx.ValStemDiamTypeCode = rwCodVal.ValCodeValue;
				}
				else
					rwEx.SetColumnError(rwEx.Table.ColStemDiamTypeCode, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
			}
			if (Pellavo.Data.Rules.CollInspTableRules.IsValidMeasure_5_2(rwEx.ValStemDiamHeight, out objVal) == false)
				rwEx.SetColumnError( rwEx.Table.ColStemDiamHeight, Caltevan.Data.Rules.DataTableRules.ValueInvalidText() );
			else
				rwEx.ValStemDiamHeight = objVal;


			// All four crown measures use the same check and write-back as Height.
			if (Pellavo.Data.Rules.CollInspTableRules.IsValidMeasure_5_2(rwEx.ValCrownN, out objVal) == false)
				rwEx.SetColumnError( rwEx.Table.ColCrownN, Caltevan.Data.Rules.DataTableRules.ValueInvalidText() );
			else
				rwEx.ValCrownN = objVal;
			
			if (Pellavo.Data.Rules.CollInspTableRules.IsValidMeasure_5_2(rwEx.ValCrownS, out objVal) == false)
				rwEx.SetColumnError( rwEx.Table.ColCrownS, Caltevan.Data.Rules.DataTableRules.ValueInvalidText() );
			else
				rwEx.ValCrownS = objVal;
			
			if (Pellavo.Data.Rules.CollInspTableRules.IsValidMeasure_5_2(rwEx.ValCrownE, out objVal) == false)
				rwEx.SetColumnError( rwEx.Table.ColCrownE, Caltevan.Data.Rules.DataTableRules.ValueInvalidText() );
			else
				rwEx.ValCrownE = objVal;
			
			if (Pellavo.Data.Rules.CollInspTableRules.IsValidMeasure_5_2(rwEx.ValCrownW, out objVal) == false)
				rwEx.SetColumnError( rwEx.Table.ColCrownW, Caltevan.Data.Rules.DataTableRules.ValueInvalidText() );
			else
				rwEx.ValCrownW = objVal;


			// End of POST Validate Operations...
			base.PostValidate(rwEx);
		}

		/// <summary>
		/// Works on a fresh row of a copy of the shared template table, so the template itself
		/// stays empty between calls.
		/// </summary>
		public static void ValidateEntryKindAndValue(DbSettings dbSettings, 
													 Pellavo.Data.Common.ExCollInspTableRow rwEx, 
													 object collID, 
													 Pellavo.Data.Common.CollectionTable tblColl)
		{
			// Clone copies only the template's schema, and NewRow gives a detached row that is
			// never added, so nothing from this call builds up in the template.
			Pellavo.Data.Common.CollInspTableRow rw = CopyToCollInsp(rwEx, ((Pellavo.Data.Common.CollInspTable)tbl.Clone()).NewRow());
			// The entry value is checked from the copied row's own EntryName, scoped to the
			// collection table.
			CollInspTableRules.ValidateEntryValue(dbSettings, rw, rw.ValEntryName, collID, tblColl);
			CollInspTableRules.ValidateEntryKind(rw);
			// The copy writes into the same row object the caller passed; the reassignment of the
			// parameter does not matter to the caller.
			rwEx = CopyFromCollInsp(rw, rwEx);
			// The temporary row has already been copied back, so its edit is cancelled.
			rw.CancelEdit();
		}

		/// <summary>
		/// Columns are matched by name, and only columns present in both tables are copied;
		/// existing column errors go along, so the rule checks start from the row's current errors.
		/// </summary>
		private static Pellavo.Data.Common.CollInspTableRow CopyToCollInsp(Pellavo.Data.Common.ExCollInspTableRow rwSource, Pellavo.Data.Common.CollInspTableRow rwTarget)
		{
			// copies values and column errors of all columns both tables share
			// from the exchange row to the inspection row
			Pellavo.Data.Common.ExCollInspTable tsrc = rwSource.Table;
			Pellavo.Data.Common.CollInspTable ttrg = rwTarget.Table;
			foreach ( DataColumn c in tsrc.Columns )
			{
				if ( ttrg.Columns.Contains(c.ColumnName) == true )
				{
					DataColumn tc = ttrg.Columns[c.ColumnName];
					rwTarget[tc] = rwSource[c];
					// An empty error text from GetColumnError clears any error on the target
					// column.
					rwTarget.SetColumnError(tc, rwSource.GetColumnError(c));
				}
			}
			return rwTarget;
		}

		/// <summary>
		/// Walks the inspection table's columns, so values normalized and errors set by
		/// CollInspTableRules come back into every shared exchange column.
		/// </summary>
		private static Pellavo.Data.Common.ExCollInspTableRow CopyFromCollInsp(Pellavo.Data.Common.CollInspTableRow rwSource, Pellavo.Data.Common.ExCollInspTableRow rwTarget)
		{
			// copies values and column errors of all columns both tables share
			// from the inspection row back to the exchange row
			Pellavo.Data.Common.ExCollInspTable ttrg = rwTarget.Table;
			Pellavo.Data.Common.CollInspTable tsrc = rwSource.Table;
			foreach ( DataColumn c in tsrc.Columns )
			{
				if ( ttrg.Columns.Contains(c.ColumnName) == true )
				{
					DataColumn tc = ttrg.Columns[c.ColumnName];
					rwTarget[tc] = rwSource[c];
					rwTarget.SetColumnError(tc, rwSource.GetColumnError(c));
				}
			}
			return rwTarget;
		}
	}
}
