/*
 * Validates exchange rows that carry attribute values for collection items. The table-level
 * Validate raises SyncTable and validates each row, stepping back when a row leaves the table.
 * Each row goes through the same steps as other exchange rules: clear errors, commit edits, run
 * SyncRow, skip unchanged rows, and fill in id, status and update kind. It then resolves the
 * column id from the field name, and ConvertColumnValue normalizes the value by the column's type.
 * Date, single-code and multi-code columns each have their own handling. A final check through
 * DataColumnTableRules.ValidateConvertValue runs only when no error has been recorded so far.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;


namespace Pellavo.Data.Rules
{
	public class ExCollItemAttrTableRules : Caltevan.Data.Rules.DataTableRules
	{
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
		/// Validates a list of Pellavo.Data.Common.CollItemAttrTable extFormatted records.
		/// </summary>
		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet) 
		{
			Pellavo.Data.Common.ExCollItemAttrTable tbl = (Pellavo.Data.Common.ExCollItemAttrTable)dtBase;

			if ( hndSyncTable != null ) 
				hndSyncTable(dtBase, new System.EventArgs());

			// Scan and validate each row of the base table
			for (int i = 0; i < tbl.Count; i++)
			{
				DataRow rw = tbl[i];
				Validate(dbSettings, rw, lookupDataSet);
				// A row that becomes Detached leaves the table, so the next row moves into index
				// i. For example, with rows A, B, C, if A is detached at i=0, B moves to 0, and
				// i-- followed by i++ revisits 0.
				if (rw.RowState == DataRowState.Detached) i--;
			}
		}

		/// <summary>
		/// Validates a Pellavo.Data.Common.CollItemAttrTable extFormatted record.
		/// </summary>
		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			Pellavo.Data.Common.ExCollItemAttrTableRow rwEx = (Pellavo.Data.Common.ExCollItemAttrTableRow)rwBase;

			if (rwEx.HasErrors)
				rwEx.ClearErrors();
			
			rwEx.EndEdit();

			if (rwEx.RowState == DataRowState.Deleted)
				return;

			if ( hndSyncRow != null )
				hndSyncRow(rwEx, new System.EventArgs());


			// It may happen, that some Sync Row/Table Event Handlers 
			// set the Row.RowState to Deleted or Detached - 
			// no row  should be processed when Deleted or Detached.

			if (rwEx.RowState == DataRowState.Deleted || rwEx.RowState == DataRowState.Detached)
				return;

			if (rwEx.RowState == DataRowState.Unchanged)
				return;


			Pellavo.Data.Common.UserCredDataSet dsUserCred = (Pellavo.Data.Common.UserCredDataSet)lookupDataSet.GetDataSet("UserCredDataSet");
			Pellavo.Data.Common.CodeDataSet dsCode = (Pellavo.Data.Common.CodeDataSet)lookupDataSet.GetDataSet("CodeDataSet");
			object collID = Pellavo.Data.Rules.UserCredDataSetRules.CollID(dsUserCred);

			// ExItemID
			if ( Convert.IsDBNull(rwEx.ValExItemID) == true || Convert.ToInt32(rwEx.ValExItemID) < 0)
				rwEx.ValExItemID = idGen.NextId(dbSettings, rwEx.Table);

			// ExItemStatus
			if (Convert.IsDBNull(rwEx.ValExItemStatus) == true)
				rwEx.ValExItemStatus = ExItemStatusType.None;

			// ExUpdKind
			if (Convert.IsDBNull(rwEx.ValExUpdKind) == true)
				rwEx.ValExUpdKind = ExUpdKindType.None;
			// The update kind is checked against AttrID, and the row continues even if that check
			// fails.
			if (ExJobTableRules.IsUpdateKindValid(rwEx.ValExUpdKind, rwEx.ValAttrID) == false)
				rwEx.SetColumnError(rwEx.Table.ColExUpdKind, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
			if (rwEx.ValExUpdKind.Equals((int)ExUpdKindType.None))
				return;

			// Empty fields...
			EmptyField.ClearAllEmptyMarks(rwEx);


			// Get ColumnID from ColumnName
			if ( Field.HasValue(rwEx.ValFieldName) == true && Field.HasValue(rwEx.ValColumnID) == false)
			{
				// The lookup runs only when ColumnID is empty; an ID that is already given is not
				// checked against the field name.
				Pellavo.Data.Common.DataColumnTable tDataColumn = dsCode.DataColumnTable;
				Pellavo.Data.Common.DataColumnTableRow rwDataColumn = DataTableRules.FindRowByField(tDataColumn, tDataColumn.ColFieldName, Field.ToString(rwEx.ValFieldName)) as Pellavo.Data.Common.DataColumnTableRow;
				if (rwDataColumn != null)
				{
					rwEx.ValColumnID = rwDataColumn.ValColumnID;
				}
				else
					rwEx.SetColumnError(rwEx.Table.ColFieldName, Pellavo.Data.Rules.Resources.Ex_ATTRINV);
			}

			// The boolean result is not used here; any failure is recorded as an error on
			// ColumnValue.
			ConvertColumnValue(dbSettings, rwEx, dsCode, collID);

			// End of POST Validate Operations...
			base.PostValidate(rwEx);
		}

		/// <summary>
		/// Returns false without setting an error when the value or the column ID is missing;
		/// otherwise it returns true only if ColumnValue ends with no error.
		/// </summary>
		public static bool ConvertColumnValue(DbSettings dbSettings, Pellavo.Data.Common.ExCollItemAttrTableRow rw, Pellavo.Data.Common.CodeDataSet dsCode, object collID)
		{
			if (Field.HasValue(rw.ValColumnValue) == false || Field.HasValue(rw.ValColumnID) == false)
				return false;
			bool isDateColumn = false;
			// If no column matches the ID, none of the type branches run and the value goes
			// straight to the final conversion.
			Pellavo.Data.Common.DataColumnTableRow rwColumn = dsCode.DataColumnTable.FindByColumnID(Convert.ToInt32(rw.ValColumnID));
			// date column
			if (rwColumn != null && rwColumn.ValColumnType.Equals((int)DataColumnType.Date))
			{
				// A text the current culture can parse becomes yyyyMMdd, for example 15 March 2020
				// gives "20200315"; other text is kept as a partial date.
				string s = DatePartial.StorageFormat(DateToInternal(Field.ToString(rw.ValColumnValue)));
				if (DatePartial.IsValid(s))
				{
					rw.ValColumnValue = s;
				}
				else
					rw.SetColumnError(rw.Table.ColColumnValue, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
				// The flag is set even for an invalid date; the final conversion is then skipped
				// because an error already exists.
				isDateColumn = true;
			}
			// column with a single code
			else if (rwColumn != null && rwColumn.ValColumnType.Equals((int)DataColumnType.Code))
			{
				Pellavo.Data.Common.CodeListTable tCodeList = dsCode.CodeListTable;
				// When ColumnText is present, ColumnValue is matched against CodeID; otherwise it
				// is matched against CodeValue.
				bool isByName = Field.HasValue(rw.ValColumnText);
				Pellavo.Data.Common.CodeListTableRow rwCodeList = Caltevan.Data.Rules.DataTableRules.FindRowByField(tCodeList, 
					new System.Data.DataColumn[] { 
						isByName ? tCodeList.ColCodeID : tCodeList.ColCodeValue, 
						dsCode.DataColumnTable.ColCodeListTypeID }, 
					new string[] {
						Field.ToString(rw.ValColumnValue), 
						Field.ToString(rwColumn.ValCodeListTypeID) } ) as Pellavo.Data.Common.CodeListTableRow;
				// A valid match stores the ID as the value and "code  name", with two spaces, as
				// the display text.
				if (CodeListTableRules.GetValid(rwCodeList, collID) != null)
				{
					rw.ValColumnValue = rwCodeList.ValCodeID;
					rw.ValColumnText = Field.ToString(rwCodeList.ValCodeValue) + "  " + 
						Field.ToString(rwCodeList.ValCodeName);
				}
				else
					rw.SetColumnError(rw.Table.ColColumnValue, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
			}
			// column with multiple codes
			else if (rwColumn != null && rwColumn.ValColumnType.Equals((int)DataColumnType.CodeMulti))
			{
				Pellavo.Data.Common.CodeListTable tCodeList = dsCode.CodeListTable;
				bool isByName = Field.HasValue(rw.ValColumnText);
				bool isInvalid = false;
				string strValue = string.Empty, strText = string.Empty;
				// Blank entries are dropped, and a value of separators only counts as invalid,
				// since no code was given.
				string[] strArr = Field.ToString(rw.ValColumnValue).Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
				if (strArr.Length == 0)
					isInvalid = true;
				foreach (string s in strArr) 
				{
					Pellavo.Data.Common.CodeListTableRow rwCodeList = Caltevan.Data.Rules.DataTableRules.FindRowByField(tCodeList, 
						new System.Data.DataColumn[] { 
							isByName ? tCodeList.ColCodeID : tCodeList.ColCodeValue, 
							dsCode.DataColumnTable.ColCodeListTypeID }, 
						new string[] { s.Trim(), Field.ToString(rwColumn.ValCodeListTypeID) } ) as Pellavo.Data.Common.CodeListTableRow;
					// The scan does not stop at an unknown code, but a single miss keeps both
					// columns unchanged. For example, "A, B" with IDs 3 and 7 gives "3,7".
					if (CodeListTableRules.GetValid(rwCodeList, collID) != null)
					{
						if (strValue.Length > 0)
							strValue += ",";
						strValue += Field.ToString(rwCodeList.ValCodeID);
						if (strText.Length > 0)
							strText += ", "; 
						strText += Field.ToString(rwCodeList.ValCodeValue) + "  " + 
							Field.ToString(rwCodeList.ValCodeName);
					}
					else
						isInvalid = true;
				}
				if (isInvalid == false)
				{
					rw.ValColumnValue = strValue;
					rw.ValColumnText = strText;
				}
				else
					rw.SetColumnError(rw.Table.ColColumnValue, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
			}
			// Only values without an error so far are checked and converted; for date columns, the
			// converted stored value is written back as an ISO date.
			if (rw.GetColumnError(rw.Table.ColColumnValue).Length == 0)
			{
				string storValue = null;
				bool isConvert = DataColumnTableRules.ValidateConvertValue(dbSettings, rw.ValColumnID, 
					rw.ValColumnValue, dsCode, out storValue);
				if (isConvert == false)
					rw.SetColumnError(rw.Table.ColColumnValue, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
				else if (isDateColumn)
					rw.ValColumnValue = Misc.ToISODate(storValue, true, true);
			}
			return ( rw.GetColumnError(rw.Table.ColColumnValue).Length == 0);
		}

		private static string DateToInternal(string val)
		{
			// Only a parsed date is reformatted; text that does not parse passes through for the
			// partial-date check.
			DateTime dt;
			if (DateTime.TryParse(val, out dt))
				val = dt.Date.ToString("yyyyMMdd");

			// Text in yyyyMMdd form has no slashes, so the separator replacement affects only text
			// that did not parse.
			val = val.Replace("/", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator);

			return val;
		}
	}
}
