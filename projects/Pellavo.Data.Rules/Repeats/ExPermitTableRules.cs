/*
 * Validates rows of an ExPermitTable before they are saved, writing its findings as column errors
 * on each row. Validating the table raises SyncTable and then validates each row in turn. Each row
 * has its errors cleared, its edit committed and SyncRow raised. Deleted, detached and unchanged
 * rows are then left alone. A row that goes on gets an item ID, default status and update kind,
 * and a country resolved against the code data set. Its date and document fields are checked, its
 * full name is built, and its pipe-separated permit types are mapped to code IDs.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data;
using Pellavo.Data.Common;
namespace Pellavo.Data.Rules
{
	public class ExPermitTableRules : DataTableRules
	{
		#region Globals

		/// <summary>
		/// Each rules instance keeps its own generator, and only rows whose ExItemID is null or
		/// negative draw from it.
		/// </summary>
		IdGen m_idgenExPermitID = new IdGen();

		#endregion
		
		#region Events

		/// <summary>
		/// The Synchronized attribute serializes adding and removing handlers on this instance.
		/// </summary>
		[method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public override event TableRulesSyncTableEventHandler SyncTable;
		[method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public override event TableRulesSyncRowEventHandler SyncRow;

		#endregion
		#region Methods

		public ExPermitTableRules()
		{
		}

		public override void FormatSeek(DataRow rwBase)
		{
		}
		
		#region Validation

		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{			
			ExPermitTable table = (ExPermitTable)dtBase;

			// SyncTable is raised once for the whole table, before any row is validated.
			if (SyncTable!=null) SyncTable(dtBase, new EventArgs());

			// The loop walks a snapshot of the rows, so a handler or edit that changes the table's
			// row collection during validation does not disturb the iteration.
			DataRow[] rows = new DataRow[table.Rows.Count];
			table.Rows.CopyTo(rows, 0);
			foreach(DataRow rw in rows)
				Validate(dbSettings, rw, lookupDataSet);
		}

		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			ExPermitTableRow row = (ExPermitTableRow)rwBase;

			// Errors from an earlier pass are dropped, so every error left on the row comes from
			// this run.
			if (row.HasErrors)
				row.ClearErrors();

			// Committing the pending edit first means RowState reflects the user's changes before
			// the state checks.
			row.EndEdit();

			if (row.RowState == DataRowState.Deleted) return;
			// SyncRow runs only for rows that are not deleted, and its handler may change the row,
			// so the state is checked again after it.
			if (SyncRow!=null) SyncRow(row, new EventArgs());
			
			if (row.RowState == DataRowState.Deleted ||
				row.RowState == DataRowState.Detached) return;

			// Rows with no changes are not checked, and they keep no errors because those were
			// cleared above.
			if (row.RowState == DataRowState.Unchanged) return;

			// Extract data sets
			UserCredDataSet dsUserCred = (UserCredDataSet)lookupDataSet.GetDataSet(typeof(UserCredDataSet).Name);
			CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet(typeof(CodeDataSet).Name);					

			// Extract refs
			object oOwnerCollID = UserCredDataSetRules.CollID(dsUserCred);
			
			// Generate ExItemID
			if (Convert.IsDBNull(row.ValExItemID) || Convert.ToInt32(row.ValExItemID) < 0)
				row.ValExItemID = m_idgenExPermitID.NextId(dbSettings, row.Table);

			// Check ExItemStatus for validity
			if (Convert.IsDBNull(row.ValExItemStatus))
				row.ValExItemStatus = ExItemStatusType.None;

			// Check ExUpdKind for validity
			if (Convert.IsDBNull(row.ValExUpdKind))
				row.ValExUpdKind = ExUpdKindType.None;
			// A bad update kind only marks the column, and the remaining checks still run.
			if (!ExJobTableRules.IsUpdateKindValid(row.ValExUpdKind, row.ValPermitID))
				row.SetColumnError(row.Table.ColExUpdKind, DataTableRules.ValueInvalidText());

			// Skip rows return here, so they get no field checks and PostValidate is not called
			// for them.
			if (row.ValExUpdKind.Equals((int)ExUpdKindType.Skip)) return;

			// Country - If user enters country, system will check if record exists in code table. 
			// If data is entered on client side, on server side only unique ID should be sent.
			EmptyField.ClearFieldAndError(row, row.Table.ColCountryName, row.Table.ColCountryCode);
			// Undo manually-edited doc fields
			EmptyField.ClearFieldAndError(row, row.Table.ColDocFilename, row.Table.ColDocContent, row.Table.ColDocType); 

			// Handle empty strings for string fields
			EmptyField.ClearFieldAndError(row);

			// A value in the name field is matched first as a name and then as a code, so a code
			// typed into the name box still resolves. On a match, both fields are overwritten with
			// the table's values. With no match, the name column is marked.
			if (Field.HasValue(row.ValCountryName) || Field.HasValue(row.ValCountryCode))
			{
				CountryTable tblCountry = dsCode.CountryTable;
				CountryTableRow rowCountry = null;
				if (Field.HasValue(row.ValCountryName))
				{
					rowCountry = DataTableRules.FindRowByField(tblCountry, tblCountry.ColCountryName, Field.ToString(row.ValCountryName)) as CountryTableRow;
					if (rowCountry == null)
						rowCountry = DataTableRules.FindRowByField(tblCountry, tblCountry.ColCountryCode, Field.ToString(row.ValCountryName)) as CountryTableRow;
				}
				else
				{
					rowCountry = DataTableRules.FindRowByField(tblCountry, tblCountry.ColCountryCode, Field.ToString(row.ValCountryCode)) as CountryTableRow;
				}

				if (rowCountry != null)
				{
					row.ValCountryCode = rowCountry.ValCountryCode;
					row.ValCountryName = rowCountry.ValCountryName;
				}
				else
				{
					row.SetColumnError(row.Table.ColCountryName, DataTableRules.ValueInvalidText());
				}
			}

			if (!DatePartial.IsValid(row.ValPermitDate))
				row.SetColumnError(row.Table.ColPermitDate, DataTableRules.ValueInvalidText());

			if (Field.HasValue(row.ValDocFilename) && !Field.HasValue(row.ValDocContent))
				row.SetColumnError(row.Table.ColDocFilename, DataTableRules.ValueInvalidText());

			// The full name is built from a PermitTableRow copy of this row, which lets the permit
			// rules be reused on an ExPermitTableRow.
			row.ValPermitFullName = PermitTableRules.CreateFullName(ExPermitSubRow(row));

			// Permit types
			row.ValPermitTypeIDs = ParseCodeList(
				row, 
				dsCode, 
				oOwnerCollID);
			
			PostValidate(row);
		}

		/// <summary>
		/// Returns an empty string when the row already has errors or has no permit types, so
		/// earlier errors also blank ValPermitTypeIDs. For "A||B", the empty entry is dropped, A
		/// and B are looked up in turn, and the result is "idA,idB". If B is not found, the column
		/// is marked and the result is "".
		/// </summary>
		static string ParseCodeList(
			ExPermitTableRow row,
			CodeDataSet dsCode,
			object oOwnerColl
		)
		{
			string s = string.Empty;
			
			if (row.HasErrors) return s;

			// Code: PermitType
			if (!Field.HasValue(row.ValPermitTypes)) return s;
			
			string[] strCodes = Field.ToString(row.ValPermitTypes).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

			foreach (string strCodeValue in strCodes)
			{
				CodeListTableRow rwCode = CodeListTableRules.FindRowByCodeAndOwner(
					dsCode, 
					oOwnerColl,
					strCodeValue,
					CodeListType.PermitType);

				if (rwCode!=null)
				{
					if (s.Length>0) s += ",";
					s += Field.ToString(rwCode.ValCodeID);
				}
				else
				{
					row.SetColumnError(row.Table.ColPermitTypes, DataTableRules.ValueInvalidText());
					return string.Empty;
				}
			}

			return s;
		}
		#endregion
		#region Helper
			/// <summary>
			/// NewRow only creates the row and does not add it to the new table. Values and column
			/// errors are copied for columns whose names exist in both tables, and all other
			/// columns are ignored.
			/// </summary>
			static PermitTableRow ExPermitSubRow(ExPermitTableRow rowSrc)
			{
				ExPermitTable tblSrc = rowSrc.Table;
				PermitTable tblDst = new PermitTable();
				PermitTableRow rowDst = tblDst.NewRow();

				foreach(DataColumn colSrc in tblSrc.Columns)
					if (tblDst.Columns.Contains(colSrc.ColumnName))
					{
						DataColumn colDst = tblDst.Columns[colSrc.ColumnName];
						rowDst[colDst] = rowSrc[colSrc];
						rowDst.SetColumnError(colDst, rowSrc.GetColumnError(colSrc));
					}

				return rowDst;
			}
		#endregion

		#endregion
	}
}
