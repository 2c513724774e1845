/*
 * Validates rows of an ExPlotTable, writing its findings as column errors on each row. Validating
 * the table raises SyncTable and then validates each row by index. Each row has its errors
 * cleared, its edit committed and SyncRow raised. Deleted, detached and unchanged rows are then
 * skipped. A row that goes on gets an item ID, default status and update kind, and a check of its
 * update kind. It also gets a required project resolved against the code data set and a check of
 * its collection date.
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
	public class ExPlotTableRules : DataTableRules
	{
		#region Globals
		/// <summary>
		/// The generator belongs to this rules instance and is used only when ExItemID is null or
		/// negative.
		/// </summary>
		IdGen m_idgenExPlotID = new IdGen();
		#endregion

		#region Events

		[method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public override event TableRulesSyncTableEventHandler SyncTable;
		[method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public override event TableRulesSyncRowEventHandler SyncRow;

		#endregion
		#region Methods

		public ExPlotTableRules()
		{
		}

		public override void FormatSeek(DataRow rwBase)
		{
		}

		#region Validation

		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{			
			ExPlotTable table = (ExPlotTable)dtBase;

			if (SyncTable!=null) SyncTable(dtBase, new EventArgs());

			// The loop indexes the live table, so Count is read again on every pass.
			for(int i=0; i<table.Count; i++)
				Validate(dbSettings, table[i], lookupDataSet);
		}

		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			ExPlotTableRow row = (ExPlotTableRow)rwBase;

			if (row.HasErrors)
				row.ClearErrors();

			row.EndEdit();

			if (row.RowState == DataRowState.Deleted) return;
			// A handler may delete or detach the row, so the state is tested again below.
			if (SyncRow!=null) SyncRow(row, new EventArgs());
			
			if (row.RowState == DataRowState.Deleted ||
				row.RowState == DataRowState.Detached ) return;

			if (row.RowState == DataRowState.Unchanged) return;

			// Extract data sets
			CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet(typeof(CodeDataSet).Name);

			// Generate ExItemID
			if (Convert.IsDBNull(row.ValExItemID) || Convert.ToInt32(row.ValExItemID) < 0)
				row.ValExItemID = m_idgenExPlotID.NextId(dbSettings, row.Table);

			// Check ExItemStatus for validity
			if (Convert.IsDBNull(row.ValExItemStatus))
				row.ValExItemStatus = ExItemStatusType.None;

			// Check ExUpdKind for validity
			if (Convert.IsDBNull(row.ValExUpdKind))
				row.ValExUpdKind = ExUpdKindType.None;
			if (!ExJobTableRules.IsUpdateKindValid(row.ValExUpdKind, row.ValPlotID))
				row.SetColumnError(row.Table.ColExUpdKind, DataTableRules.ValueInvalidText());

			// Skip rows return before the project and date checks and never reach PostValidate.
			if (row.ValExUpdKind.Equals((int)ExUpdKindType.Skip)) return;

			// ProjectID - If project code is entered, system will check if it exists in Project table. 
			EmptyField.ClearFieldAndError(row, row.Table.ColProjectCode, row.Table.ColProjectID); 

			// Handle empty strings for string fields
			EmptyField.ClearFieldAndError(row);

			// The code is preferred over the ID when both are present. A matched project rewrites
			// both fields to the table's values.
			if (Field.HasValue(row.ValProjectCode) || Field.HasValue(row.ValProjectID))
			{
				ProjectTable tblProject = dsCode.ProjectTable;
				ProjectTableRow rowProject = null;
				if(Field.HasValue(row.ValProjectCode))
					rowProject = DataTableRules.FindRowByField(tblProject, tblProject.ColProjectCode, Field.ToString(row.ValProjectCode)) as ProjectTableRow;
				else
					rowProject = tblProject.FindByProjectID(Convert.ToInt32(row.ValProjectID));

				if (rowProject!=null)
				{
					row.ValProjectID = rowProject.ValProjectID;
					row.ValProjectCode = rowProject.ValProjectCode;
				}
				else
				{
					// An unmatched project clears the ID, so the row keeps only the code the user
					// typed, and that code is marked invalid.
					row.ValProjectID = DBNull.Value;  // Outside enterprise data set
					row.SetColumnError(row.Table.ColProjectCode, DataTableRules.ValueInvalidText());
				}
			}
			else
			{
				// Unlike the permit's country, a project is required, so a row with neither code
				// nor ID is marked as missing.
				row.SetColumnError(row.Table.ColProjectCode, DataTableRules.ValueMissingText());
			}

			if (!DatePartial.IsValid(row.ValCollDate))
				row.SetColumnError(row.Table.ColCollDate, DataTableRules.ValueInvalidText());


			// PostValidate runs only for rows that passed the state and Skip checks, after all
			// column errors above are set.
			PostValidate(row);
		}
		#endregion
		#endregion
	}
}
