/*
 * Validates and completes the rows of an ExCollObjectTable before they are saved. The table-level
 * Validate sets whether provenance is required for the current collection, raises SyncTable, then
 * passes each row to the row-level Validate. That method raises SyncRow, fills in defaults and a
 * new ID, and turns each code/ID pair into matching values from the lookup data in CodeDataSet. It
 * copies location and collecting details from a linked plot, and checks dates, formats and, for
 * rows being added, uniqueness in the database. Problems are recorded as column errors on the row
 * rather than thrown, so one pass can report every bad field.
 */
using System;
using System.Diagnostics;
using System.Data;
using Pellavo.Data;
using Pellavo.Data.Common;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Row and table rules for collection-object rows in a job dataset; the lookup datasets must
	/// provide both UserCredDataSet and CodeDataSet under their type names.
	/// </summary>
	public class ExCollObjectTableRules : DataTableRules
	{
		public ExCollObjectTableRules()
		{
		}

		/// <summary>
		/// Backing delegate for SyncTable; it is read directly when the event is raised in the
		/// table-level Validate.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private TableRulesSyncTableEventHandler mSyncTable;

		/// <summary>
		/// Backing delegate for SyncRow; it is raised once per row that is neither deleted nor
		/// detached.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private TableRulesSyncRowEventHandler mSyncRow;

		public	override event TableRulesSyncTableEventHandler SyncTable
		{
			// Lock-free subscribe: it builds a combined delegate from the value just read and
			// stores it only if the field still holds that value. If another thread changed the
			// field in the meantime, the loop retries with the newer delegate, so no concurrent
			// subscription is lost.
			add
			{
				TableRulesSyncTableEventHandler oldHandler;
				TableRulesSyncTableEventHandler curHandler = this.mSyncTable;
				do
				{
					oldHandler = curHandler;
					TableRulesSyncTableEventHandler newHandler = (TableRulesSyncTableEventHandler)Delegate.Combine(oldHandler, value);
					curHandler = System.Threading.Interlocked.CompareExchange<TableRulesSyncTableEventHandler>(ref this.mSyncTable, newHandler, oldHandler);
				}
				while (curHandler != oldHandler);
			}
			// Same compare-and-swap loop as add, using Delegate.Remove; removing a handler that
			// was never added leaves the delegate unchanged and the loop ends after one pass.
			remove
			{
				TableRulesSyncTableEventHandler oldHandler;
				TableRulesSyncTableEventHandler curHandler = this.mSyncTable;
				do
				{
					oldHandler = curHandler;
					TableRulesSyncTableEventHandler newHandler = (TableRulesSyncTableEventHandler)Delegate.Remove(oldHandler, value);
					curHandler = System.Threading.Interlocked.CompareExchange<TableRulesSyncTableEventHandler>(ref this.mSyncTable, newHandler, oldHandler);
				}
				while (curHandler != oldHandler);
			}
		}

		public	override event TableRulesSyncRowEventHandler SyncRow
		{
			// Same lock-free combine-and-retry pattern as SyncTable, applied to the row event's
			// backing field.
			add
			{
				TableRulesSyncRowEventHandler oldHandler;
				TableRulesSyncRowEventHandler curHandler = this.mSyncRow;
				do
				{
					oldHandler = curHandler;
					TableRulesSyncRowEventHandler newHandler = (TableRulesSyncRowEventHandler)Delegate.Combine(oldHandler, value);
					curHandler = System.Threading.Interlocked.CompareExchange<TableRulesSyncRowEventHandler>(ref this.mSyncRow, newHandler, oldHandler);
				}
				while (curHandler != oldHandler);
			}
			// Retries until the delegate minus this handler is stored over the exact value it was
			// built from.
			remove
			{
				TableRulesSyncRowEventHandler oldHandler;
				TableRulesSyncRowEventHandler curHandler = this.mSyncRow;
				do
				{
					oldHandler = curHandler;
					TableRulesSyncRowEventHandler newHandler = (TableRulesSyncRowEventHandler)Delegate.Remove(oldHandler, value);
					curHandler = System.Threading.Interlocked.CompareExchange<TableRulesSyncRowEventHandler>(ref this.mSyncRow, newHandler, oldHandler);
				}
				while (curHandler != oldHandler);
			}
		}

		/// <summary>
		/// One generator is kept for the life of this rules object and used for every row that
		/// needs a new ValExItemID.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IdGen mIdGen = new IdGen();

		/// <summary>
		/// This table needs no formatting before a seek, so the override does nothing.
		/// </summary>
		public	override void FormatSeek(DataRow rwBase)
		{
		}

		/// <summary>
		/// Table-level entry point: it prepares table-wide settings and handlers, then runs the row
		/// rules on every row.
		/// </summary>
		public	override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			ExCollObjectTable dt = (ExCollObjectTable) dtBase;
			UserCredDataSet userCredDataSet = (UserCredDataSet) lookupDataSet.GetDataSet(typeof(UserCredDataSet).Name);
			CodeDataSet codeDataSet = (CodeDataSet) lookupDataSet.GetDataSet(typeof(CodeDataSet).Name);

			// The collection type for the user's collection decides whether provenance is
			// required. Living collections make ColProvenanceID non-nullable, and the row rules
			// later report a missing provenance for them.
			CollType collType = CollectionTableRules.GetCollType(codeDataSet.CollectionTable, UserCredDataSetRules.CollID(userCredDataSet));
			dt.ColProvenanceID.AllowDBNull = collType != CollType.Living;

			// SyncTable handlers get the whole table before any row is checked, so rows they add,
			// change or remove are seen by the loop below.
			if (this.mSyncTable != null)
			{
				this.mSyncTable(dtBase, new EventArgs());
			}

			// Rows are copied to an array first because row validation raises SyncRow, whose
			// handlers may add or remove rows. The loop then walks a fixed snapshot, and each row
			// present at this point is visited exactly once.
			DataRow[] rows = new DataRow[dt.Rows.Count];
			dt.Rows.CopyTo(rows, 0);
			for (int i = 0; i < rows.Length; i++)
			{
				this.Validate(dbSettings, rows[i], lookupDataSet);
			}
		}

		/// <summary>
		/// Row-level rules. Previous errors are cleared, defaults and IDs are filled, code/ID pairs
		/// are resolved, and each failed check leaves a column error. Only added or modified rows
		/// are checked. Rows whose update kind is None stop after the basic defaults.
		/// </summary>
		public	override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			ExCollObjectTableRow row = (ExCollObjectTableRow) rwBase;

			// Errors from an earlier pass are removed so the row shows only what this pass finds.
			if (row.HasErrors)
			{
				row.ClearErrors();
			}
			// Ending any pending edit commits proposed values, so RowState and the Current version
			// below reflect the user's changes.
			row.EndEdit();

			if (row.RowState == DataRowState.Deleted)
			{
				return;
			}

			if (this.mSyncRow != null)
			{
				this.mSyncRow(row, new EventArgs());
			}

			// RowState is checked again because a SyncRow handler may have deleted the row or
			// removed it from its table.
			if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
			{
				return;
			}

			// Unchanged rows need no defaults or checks and keep whatever values they were loaded
			// with.
			if (row.RowState == DataRowState.Unchanged)
			{
				return;
			}

			UserCredDataSet userCredDataSet = (UserCredDataSet) lookupDataSet.GetDataSet(typeof(UserCredDataSet).Name);
			CodeDataSet codeDataSet = (CodeDataSet) lookupDataSet.GetDataSet(typeof(CodeDataSet).Name);

			// A null or negative ID counts as not yet assigned. For example, a new row holding -1
			// gets the next ID that mIdGen produces for this table.
			if (Convert.IsDBNull(row.ValExItemID) || Convert.ToInt32(row.ValExItemID) < 0)
			{
				row.ValExItemID = this.mIdGen.NextId(dbSettings, row.Table);
			}

			if (Convert.IsDBNull(row.ValExItemStatus))
			{
				row.ValExItemStatus = ExItemStatusType.None;
			}

			if (Convert.IsDBNull(row.ValExUpdKind))
			{
				row.ValExUpdKind = ExUpdKindType.None;
			}

			// An invalid update kind is recorded as an error, but processing continues so the
			// defaults below are still applied.
			if (!ExJobTableRules.IsUpdateKindValid(row.ValExUpdKind, row.ValObjectID))
			{
				row.SetColumnError(row.Table.ColExUpdKind, DataTableRules.ValueInvalidText());
			}

			// Rows marked None keep their ID and defaults but skip all lookups and uniqueness
			// checks; an update-kind error set above stays on the row.
			if (row.ValExUpdKind.Equals((int)ExUpdKindType.None))
			{
				return;
			}

			// Each call pairs a display column with its ID column. These calls and
			// ClearAllEmptyMarks run before any lookup, so the lookups below see the values these
			// helpers leave.
			EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColDetTypeText, row.Table.ColDetTypeID);
			EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColAccTypeCode, row.Table.ColAccTypeID);
			EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColContactCode, row.Table.ColContactID);
			EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColProjectCode, row.Table.ColProjectID);
			EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColDonorTypeCode, row.Table.ColDonorTypeID);
			EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColProvenanceCode, row.Table.ColProvenanceID);
			EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColPropHistCode, row.Table.ColPropHistID);
			EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColMatTypeCode, row.Table.ColMatTypeID);
			EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColLifeStageCode, row.Table.ColLifeStageID);
			EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColSexTypeCode, row.Table.ColSexTypeID);
			EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColRestrictCode, row.Table.ColRestrictID);
			EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColDetLevelCode, row.Table.ColDetLevelID);
			EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColAgeCode, row.Table.ColAgeID);
			EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColCollMethodCode, row.Table.ColCollMethodID);
			EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColCollTeamAbbrev, row.Table.ColCollTeamID);
			EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColDetTeamAbbrev, row.Table.ColDetTeamID);

			EmptyField.ClearAllEmptyMarks(row);

			// Validation

			row.ValCollID = UserCredDataSetRules.CollID(userCredDataSet);

			if (Field.HasValue(row.ValTaxonID) == false)
			{
				row.SetColumnError(row.Table.ColTaxonID, DataTableRules.ValueMissingText());
			}

			// Resolution pattern used for each code/ID pair below. The text or code wins when both
			// are present. A match rewrites both columns from the code row so they agree, for
			// example a stale ID next to a valid code is replaced. No match sets an error on the
			// text column and leaves both values as entered.
			if (Field.HasValue(row.ValDetTypeText) || Field.HasValue(row.ValDetTypeID))
			{
				CodeListTableRow codeRow = null;
				if (Field.HasValue(row.ValDetTypeText))
				{
					codeRow = CodeListLookup.FindByCodeValue(codeDataSet, row.ValCollID, row.ValDetTypeText, CodeListType.DetType);
				}
				else
				{
					codeRow = CodeListLookup.FindByCodeId(codeDataSet, row.ValCollID, row.ValDetTypeID, CodeListType.DetType);
				}

				if (codeRow != null)
				{
					row.ValDetTypeID = codeRow.ValCodeID;
					row.ValDetTypeText = codeRow.ValCodeValue;
				}
				else
				{
					row.SetColumnError(row.Table.ColDetTypeText, DataTableRules.ValueInvalidText());
				}
			}

			// The year must pass Misc.IsInt and be exactly four characters long as text: "1998"
			// passes, while "98" and "19a8" are flagged.
			if (Field.HasValue(row.ValAccYear))
			{
				if (Misc.IsInt(row.ValAccYear.ToString()) == false || row.ValAccYear.ToString().Length != 4)
				{
					row.SetColumnError(row.Table.ColAccYear, DataTableRules.ValueInvalidText());
				}
			}

			// The accession number is checked only for rows being added (see IsValidAccNoCons). A
			// clash is reported with the duplicate-value message, not the invalid-value one.
			if (IsValidAccNoCons(dbSettings, row, codeDataSet) == false)
			{
				row.SetColumnError(row.Table.ColAccNoCons, Resources.DUPLICATEVALUE);
			}

			if (Field.HasValue(row.ValAccUuid) && UuidConvert.IsValid(Field.ToString(row.ValAccUuid)) == false)
			{
				row.SetColumnError(row.Table.ColAccUuid, DataTableRules.ValueInvalidText());
			}

			if (Field.HasValue(row.ValAccTypeCode) || Field.HasValue(row.ValAccTypeID))
			{
				CodeListTableRow codeRow = null;
				if (Field.HasValue(row.ValAccTypeCode))
				{
					codeRow = CodeListLookup.FindByCodeValue(codeDataSet, row.ValCollID, row.ValAccTypeCode, CodeListType.AccessionType);
				}
				else
				{
					codeRow = CodeListLookup.FindByCodeId(codeDataSet, row.ValCollID, row.ValAccTypeID, CodeListType.AccessionType);
				}

				if (codeRow != null)
				{
					row.ValAccTypeID = codeRow.ValCodeID;
					row.ValAccTypeCode = codeRow.ValCodeValue;
				}
				else
				{
					row.SetColumnError(row.Table.ColAccTypeCode, DataTableRules.ValueInvalidText());
				}
			}

			// A positive plot ID loads that plot from the database into a temporary PlotDataSet. A
			// zero or negative ID is matched, by job ID and plot ID, against plots in this job's
			// own ExPlotTable. Location and project IDs are always taken from the plot, while
			// habitat, aspect, slope, collector and collection date are filled only where the row
			// has no value. If no plot is found, nothing changes and no error is set.
			if (Field.HasValue(row.ValPlotID))
			{
				if (Convert.ToInt32(row.ValPlotID) > 0)
				{
					PlotDataSet plotDataSet = new PlotDataSet();
					PlotTableRow reqRow = plotDataSet.PlotTable.NewRow();
					if (DataTableRules.LookupData(dbSettings, plotDataSet.PlotTable, row.ValPlotID, reqRow))
					{
						row.ValLocID = reqRow.ValLocID;
						row.ValProjectID = reqRow.ValProjectID;
						if (Field.HasValue(row.ValHabitat) == false)
						{
							row.ValHabitat = reqRow.ValHabitat;
						}
						if (Field.HasValue(row.ValAspect) == false)
						{
							row.ValAspect = reqRow.ValAspect;
						}
						if (Field.HasValue(row.ValSlope) == false)
						{
							row.ValSlope = reqRow.ValSlope;
						}
						if (Field.HasValue(row.ValCollector) == false)
						{
							row.ValCollector = reqRow.ValCollector;
						}
						if (Field.HasValue(row.ValCollDate) == false)
						{
							row.ValCollDate = reqRow.ValCollDate;
						}
					}
				}
				else
				{
					// The cast requires this table to belong to an ExJobDataSet and throws
					// InvalidCastException otherwise.
					ExPlotTable plotTable = ((ExJobDataSet) row.Table.DataSet).ExPlotTable;
					ExPlotTableRow plotRow = DataTableRules.FindRowByField(plotTable, new DataColumn[] {plotTable.ColJobID, plotTable.ColPlotID}, new string[] {Field.ToString(row.ValJobID), Field.ToString(row.ValPlotID)}) as ExPlotTableRow;
					if (plotRow != null)
					{
						row.ValLocID = plotRow.ValLocID;
						row.ValProjectID = plotRow.ValProjectID;
						if (Field.HasValue(row.ValHabitat) == false)
						{
							row.ValHabitat = plotRow.ValHabitat;
						}
						if (Field.HasValue(row.ValAspect) == false)
						{
							row.ValAspect = plotRow.ValAspect;
						}
						if (Field.HasValue(row.ValSlope) == false)
						{
							row.ValSlope = plotRow.ValSlope;
						}
						if (Field.HasValue(row.ValCollector) == false)
						{
							row.ValCollector = plotRow.ValCollector;
						}
						if (Field.HasValue(row.ValCollDate) == false)
						{
							row.ValCollDate = plotRow.ValCollDate;
						}
					}
				}
			}

			// Contacts are resolved the same way as code lists, but from ExtContactTable: by code
			// text first, otherwise by numeric ID. Convert.ToInt32 throws if the stored ID is not
			// numeric.
			if (Field.HasValue(row.ValContactCode) || Field.HasValue(row.ValContactID))
			{
				ExtContactTable contactTable = codeDataSet.ExtContactTable;
				ExtContactTableRow locateRow = null;
				if (Field.HasValue(row.ValContactCode))
				{
					locateRow = DataTableRules.FindRowByField(contactTable, contactTable.ColContactCode, Field.ToString(row.ValContactCode)) as ExtContactTableRow;
				}
				else
				{
					locateRow = contactTable.FindByContactID(Convert.ToInt32(row.ValContactID));
				}

				if (locateRow != null)
				{
					row.ValContactID = locateRow.ValContactID;
					row.ValContactCode = locateRow.ValContactCode;
				}
				else
				{
					row.SetColumnError(row.Table.ColContactCode, DataTableRules.ValueInvalidText());
				}
			}

			// This runs after the plot copy, so a project ID taken from a plot is turned into
			// codes here unless the row already had project codes; codes that are present
			// overwrite that ID.
			if (Field.HasValue(row.ValProjectCode) || Field.HasValue(row.ValProjectID))
			{
				ProjectTable projectTable = codeDataSet.ProjectTable;
				ProjectTableRow locateRow = null;
				if (Field.HasValue(row.ValProjectCode))
				{
					// Codes are separated by '|' and each is trimmed before lookup. For example,
					// "A | B", where A maps to 12 and B to 15, yields ProjectID "12,15". The first
					// unknown code sets an error and clears the result, so ProjectID keeps its
					// previous value.
					string[] projectCodeList = Field.ToString(row.ValProjectCode).Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries);
					string ValProjectID = String.Empty;
					foreach (string projectCode in projectCodeList)
					{
						locateRow = DataTableRules.FindRowByField(projectTable, projectTable.ColProjectCode, projectCode.Trim()) as ProjectTableRow;
						if (locateRow != null)
						{
							if (ValProjectID.Length > 0)
							{
								ValProjectID += ",";
							}
							ValProjectID += Field.ToString(locateRow.ValProjectID);
						}
						else
						{
							row.SetColumnError(row.Table.ColProjectCode, DataTableRules.ValueInvalidText());
							ValProjectID = String.Empty;
							break;
						}
					}
					if (ValProjectID.Length > 0)
					{
						row.ValProjectID = ValProjectID;
					}
				}
				else
				{
					// The reverse direction splits comma-separated IDs, so "12,15" becomes "A|B".
					// IDs with no matching project are skipped without an error, and a non-numeric
					// entry makes Convert.ToInt32 throw.
					string[] projectIDList = Field.ToString(row.ValProjectID).Split(new char[] {','}, StringSplitOptions.RemoveEmptyEntries);
					string ValProjectCode = String.Empty;
					foreach (string idValue in projectIDList)
					{
						locateRow = projectTable.FindByProjectID(Convert.ToInt32(idValue));
						if (locateRow != null)
						{
							if (ValProjectCode.Length > 0)
							{
								ValProjectCode += "|";
							}
							ValProjectCode += Field.ToString(locateRow.ValProjectCode);
						}
					}
					if (ValProjectCode.Length > 0)
					{
						row.ValProjectCode = ValProjectCode;
					}
				}
			}

			if (Field.HasValue(row.ValDonorTypeCode) || Field.HasValue(row.ValDonorTypeID))
			{
				CodeListTableRow codeRow = null;
				if (Field.HasValue(row.ValDonorTypeCode))
				{
					codeRow = CodeListLookup.FindByCodeValue(codeDataSet, row.ValCollID, row.ValDonorTypeCode, CodeListType.DonorType);
				}
				else
				{
					codeRow = CodeListLookup.FindByCodeId(codeDataSet, row.ValCollID, row.ValDonorTypeID, CodeListType.DonorType);
				}

				if (codeRow != null)
				{
					row.ValDonorTypeID = codeRow.ValCodeID;
					row.ValDonorTypeCode = codeRow.ValCodeValue;
				}
				else
				{
					row.SetColumnError(row.Table.ColDonorTypeCode, DataTableRules.ValueInvalidText());
				}
			}

			if (Field.HasValue(row.ValProvenanceCode) || Field.HasValue(row.ValProvenanceID))
			{
				CodeListTableRow codeRow = null;
				if (Field.HasValue(row.ValProvenanceCode))
				{
					codeRow = CodeListLookup.FindByCodeValue(codeDataSet, row.ValCollID, row.ValProvenanceCode, CodeListType.Provenance);
				}
				else
				{
					codeRow = CodeListLookup.FindByCodeId(codeDataSet, row.ValCollID, row.ValProvenanceID, CodeListType.Provenance);
				}

				if (codeRow != null)
				{
					row.ValProvenanceID = codeRow.ValCodeID;
					row.ValProvenanceCode = codeRow.ValCodeValue;
				}
				else
				{
					row.SetColumnError(row.Table.ColProvenanceCode, DataTableRules.ValueInvalidText());
				}
			}

			// A missing provenance is reported only when the table requires it and no invalid-code
			// error is already on the column, so an invalid-value message is never overwritten by
			// missing-value.
			if (row.Table.ColProvenanceID.AllowDBNull == false && Field.HasValue(row.ValProvenanceID) == false && row.GetColumnError(row.Table.ColProvenanceCode).Length == 0)
			{
				row.SetColumnError(row.Table.ColProvenanceCode, DataTableRules.ValueMissingText());
			}

			if (Field.HasValue(row.ValPropHistCode) || Field.HasValue(row.ValPropHistID))
			{
				CodeListTableRow codeRow = null;
				if (Field.HasValue(row.ValPropHistCode))
				{
					codeRow = CodeListLookup.FindByCodeValue(codeDataSet, row.ValCollID, row.ValPropHistCode, CodeListType.PropHist);
				}
				else
				{
					codeRow = CodeListLookup.FindByCodeId(codeDataSet, row.ValCollID, row.ValPropHistID, CodeListType.PropHist);
				}

				if (codeRow != null)
				{
					row.ValPropHistID = codeRow.ValCodeID;
					row.ValPropHistCode = codeRow.ValCodeValue;
				}
				else
				{
					row.SetColumnError(row.Table.ColPropHistCode, DataTableRules.ValueInvalidText());
				}
			}

			// Values that Field.HasValue rejects are stored as DBNull, so the uniqueness check and
			// the save see a consistent empty value.
			if (Field.HasValue(row.ValPopNo) == false)
			{
				row.ValPopNo = System.Convert.DBNull;
			}

			if (Field.HasValue(row.ValPopSpecNo) == false)
			{
				row.ValPopSpecNo = System.Convert.DBNull;
			}

			// Uniqueness applies to the number pair, so a clash is marked on both columns.
			if (IsValidPopNo(dbSettings, row) == false)
			{
				row.SetColumnError(row.Table.ColPopNo, Resources.DUPLICATEVALUE);
				row.SetColumnError(row.Table.ColPopSpecNo, Resources.DUPLICATEVALUE);
			}

			// A matched collecting team also replaces Collector with the team's names. This runs
			// after the plot copy, so the team's names win over a collector taken from a plot.
			if (Field.HasValue(row.ValCollTeamAbbrev) || Field.HasValue(row.ValCollTeamID))
			{
				TeamTable teamTable = codeDataSet.TeamTable;
				TeamTableRow locateRow = null;
				if (Field.HasValue(row.ValCollTeamAbbrev))
				{
					locateRow = DataTableRules.FindRowByField(teamTable, teamTable.ColAbbrev, Field.ToString(row.ValCollTeamAbbrev)) as TeamTableRow;
				}
				else
				{
					locateRow = teamTable.FindByTeamID(Convert.ToInt32(row.ValCollTeamID));
				}

				if (locateRow != null)
				{
					row.ValCollTeamID = locateRow.ValTeamID;
					row.ValCollTeamAbbrev = locateRow.ValAbbrev;
					row.ValCollector = locateRow.ValIndNames;
				}
				else
				{
					row.SetColumnError(row.Table.ColCollTeamAbbrev, DataTableRules.ValueInvalidText());
				}
			}

			// Collection start and end dates are both checked with DatePartial.IsValid on every
			// pass, whether or not a value is present.
			if (DatePartial.IsValid(row.ValCollDate) == false)
			{
				row.SetColumnError(row.Table.ColCollDate, DataTableRules.ValueInvalidText());
			}

			if (DatePartial.IsValid(row.ValCollDateEnd) == false)
			{
				row.SetColumnError(row.Table.ColCollDateEnd, DataTableRules.ValueInvalidText());
			}

			if (Field.HasValue(row.ValMatTypeCode) || Field.HasValue(row.ValMatTypeID))
			{
				CodeListTableRow codeRow = null;
				if (Field.HasValue(row.ValMatTypeCode))
				{
					codeRow = CodeListLookup.FindByCodeValue(codeDataSet, row.ValCollID, row.ValMatTypeCode, CodeListType.MaterialType);
				}
				else
				{
					codeRow = CodeListLookup.FindByCodeId(codeDataSet, row.ValCollID, row.ValMatTypeID, CodeListType.MaterialType);
				}

				if (codeRow != null)
				{
					row.ValMatTypeID = codeRow.ValCodeID;
					row.ValMatTypeCode = codeRow.ValCodeValue;
				}
				else
				{
					row.SetColumnError(row.Table.ColMatTypeCode, DataTableRules.ValueInvalidText());
				}
			}

			if (Field.HasValue(row.ValCollMethodCode) || Field.HasValue(row.ValCollMethodID))
			{
				CodeListTableRow codeRow = null;
				if (Field.HasValue(row.ValCollMethodCode))
				{
					codeRow = CodeListLookup.FindByCodeValue(codeDataSet, row.ValCollID, row.ValCollMethodCode, CodeListType.CollMethod);
				}
				else
				{
					codeRow = CodeListLookup.FindByCodeId(codeDataSet, row.ValCollID, row.ValCollMethodID, CodeListType.CollMethod);
				}

				if (codeRow != null)
				{
					row.ValCollMethodID = codeRow.ValCodeID;
					row.ValCollMethodCode = codeRow.ValCodeValue;
				}
				else
				{
					row.SetColumnError(row.Table.ColCollMethodCode, DataTableRules.ValueInvalidText());
				}
			}

			if (Field.HasValue(row.ValLifeStageCode) || Field.HasValue(row.ValLifeStageID))
			{
				CodeListTableRow codeRow = null;
				if (Field.HasValue(row.ValLifeStageCode))
				{
					codeRow = CodeListLookup.FindByCodeValue(codeDataSet, row.ValCollID, row.ValLifeStageCode, CodeListType.LifeStage);
				}
				else
				{
					codeRow = CodeListLookup.FindByCodeId(codeDataSet, row.ValCollID, row.ValLifeStageID, CodeListType.LifeStage);
				}

				if (codeRow != null)
				{
					row.ValLifeStageID = codeRow.ValCodeID;
					row.ValLifeStageCode = codeRow.ValCodeValue;
				}
				else
				{
					row.SetColumnError(row.Table.ColLifeStageCode, DataTableRules.ValueInvalidText());
				}
			}

			if (Field.HasValue(row.ValAgeCode) || Field.HasValue(row.ValAgeID))
			{
				CodeListTableRow codeRow = null;
				if (Field.HasValue(row.ValAgeCode))
				{
					codeRow = CodeListLookup.FindByCodeValue(codeDataSet, row.ValCollID, row.ValAgeCode, CodeListType.Age);
				}
				else
				{
					codeRow = CodeListLookup.FindByCodeId(codeDataSet, row.ValCollID, row.ValAgeID, CodeListType.Age);
				}

				if (codeRow != null)
				{
					row.ValAgeID = codeRow.ValCodeID;
					row.ValAgeCode = codeRow.ValCodeValue;
				}
				else
				{
					row.SetColumnError(row.Table.ColAgeCode, DataTableRules.ValueInvalidText());
				}
			}

			if (Field.HasValue(row.ValSexTypeCode) || Field.HasValue(row.ValSexTypeID))
			{
				CodeListTableRow codeRow = null;
				if (Field.HasValue(row.ValSexTypeCode))
				{
					codeRow = CodeListLookup.FindByCodeValue(codeDataSet, row.ValCollID, row.ValSexTypeCode, CodeListType.SexType);
				}
				else
				{
					codeRow = CodeListLookup.FindByCodeId(codeDataSet, row.ValCollID, row.ValSexTypeID, CodeListType.SexType);
				}

				if (codeRow != null)
				{
					row.ValSexTypeID = codeRow.ValCodeID;
					row.ValSexTypeCode = codeRow.ValCodeValue;
				}
				else
				{
					row.SetColumnError(row.Table.ColSexTypeCode, DataTableRules.ValueInvalidText());
				}
			}

			if (DatePartial.IsValid(row.ValReceivedDate) == false)
			{
				row.SetColumnError(row.Table.ColReceivedDate, DataTableRules.ValueInvalidText());
			}

			// The IPEN number is checked only when present, using the lookup data in CodeDataSet.
			if (Field.HasValue(row.ValIpenNumber) && IPENnumber.IsValid(codeDataSet, Field.ToString(row.ValIpenNumber)) == false)
			{
				row.SetColumnError(row.Table.ColIpenNumber, DataTableRules.ValueInvalidText());
			}

			// Restrictions follow the contact pattern, using RestrictionTable with lookup by code
			// text first and then by numeric ID.
			if (Field.HasValue(row.ValRestrictCode) || Field.HasValue(row.ValRestrictID))
			{
				RestrictionTable resTable = codeDataSet.RestrictionTable;
				RestrictionTableRow resRow = null;
				if (Field.HasValue(row.ValRestrictCode))
				{
					resRow = DataTableRules.FindRowByField(resTable, resTable.ColRestrictCode, Field.ToString(row.ValRestrictCode)) as RestrictionTableRow;
				}
				else
				{
					resRow = resTable.FindByRestrictID(Convert.ToInt32(row.ValRestrictID));
				}

				if (resRow != null)
				{
					row.ValRestrictID = resRow.ValRestrictID;
					row.ValRestrictCode = resRow.ValRestrictCode;
				}
				else
				{
					row.SetColumnError(row.Table.ColRestrictCode, DataTableRules.ValueInvalidText());
				}
			}

			// The determination date defaults to the collection date, which may itself have come
			// from a plot. An invalid collection date copied here is therefore flagged on both
			// columns.
			if (Field.HasValue(row.ValDetDate) == false)
			{
				row.ValDetDate = row.ValCollDate;
			}

			if (DatePartial.IsValid(row.ValDetDate) == false)
			{
				row.SetColumnError(row.Table.ColDetDate, DataTableRules.ValueInvalidText());
			}

			if (Field.HasValue(row.ValDetLevelCode) || Field.HasValue(row.ValDetLevelID))
			{
				CodeListTableRow codeRow = null;
				if (Field.HasValue(row.ValDetLevelCode))
				{
					codeRow = CodeListLookup.FindByCodeValue(codeDataSet, row.ValCollID, row.ValDetLevelCode, CodeListType.DetLevel);
				}
				else
				{
					codeRow = CodeListLookup.FindByCodeId(codeDataSet, row.ValCollID, row.ValDetLevelID, CodeListType.DetLevel);
				}

				if (codeRow != null)
				{
					row.ValDetLevelID = codeRow.ValCodeID;
					row.ValDetLevelCode = codeRow.ValCodeValue;
				}
				else
				{
					row.SetColumnError(row.Table.ColDetLevelCode, DataTableRules.ValueInvalidText());
				}
			}

			// A matched determination team also sets DetPerson to the team's names before the
			// fallback below.
			if (Field.HasValue(row.ValDetTeamAbbrev) || Field.HasValue(row.ValDetTeamID))
			{
				TeamTable teamTable = codeDataSet.TeamTable;
				TeamTableRow locateRow = null;
				if (Field.HasValue(row.ValDetTeamAbbrev))
				{
					locateRow = DataTableRules.FindRowByField(teamTable, teamTable.ColAbbrev, Field.ToString(row.ValDetTeamAbbrev)) as TeamTableRow;
				}
				else
				{
					locateRow = teamTable.FindByTeamID(Convert.ToInt32(row.ValDetTeamID));
				}

				if (locateRow != null)
				{
					row.ValDetTeamID = locateRow.ValTeamID;
					row.ValDetTeamAbbrev = locateRow.ValAbbrev;
					row.ValDetPerson = locateRow.ValIndNames;
				}
				else
				{
					row.SetColumnError(row.Table.ColDetTeamAbbrev, DataTableRules.ValueInvalidText());
				}
			}

			// The determiner falls back to the collector, whether that value came from input, a
			// plot or a collecting team.
			if (Field.HasValue(row.ValDetPerson) == false)
			{
				row.ValDetPerson = row.ValCollector;
			}

			// Base-class post-processing runs last, after all values and errors for this row are
			// final.
			this.PostValidate(row);
		}

		/// <summary>
		/// Returns false only when an added row's population numbers would clash in the database.
		/// Rows with other update kinds, and unchanged values, pass without a query.
		/// </summary>
		private static bool IsValidPopNo(DbSettings dbSettings, ExCollObjectTableRow row)
		{
			if (row.ValExUpdKind.Equals((int)ExUpdKindType.Add) == false)
			{
				return true;
			}

			if (isValueChanged(row, row.Table.ColPopNo) || isValueChanged(row, row.Table.ColPopSpecNo))
			{
				// The access object is disposed in finally, so it is released even when the
				// uniqueness query throws.
				Pellavo.Data.Access.CollectionAccess aClass = new Pellavo.Data.Access.CollectionAccess(dbSettings);
				try
				{
					bool isValid = aClass.IsUniquePopNo(row.ValCollID, 0, row.ValPopNo, row.ValPopSpecNo);
					return isValid;
				}
				finally
				{
					((IDisposable) aClass).Dispose();
				}
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Same gating as IsValidPopNo, with one more condition: the row's collection must use
		/// consolidated accession numbers according to its collection settings.
		/// </summary>
		private static bool IsValidAccNoCons(DbSettings dbSettings, ExCollObjectTableRow row, CodeDataSet codeDataSet)
		{
			if (row.ValExUpdKind.Equals((int)ExUpdKindType.Add) == false)
			{
				return true;
			}

			CollectionTableRow collRow = CollectionTableRules.GetCollData(codeDataSet.CollectionTable, row.ValCollID);

			if (isValueChanged(row, row.Table.ColAccNoCons) && CollectionTableRules.UseAccNoCons(collRow))
			{
				Pellavo.Data.Access.CollectionAccess aClass = new Pellavo.Data.Access.CollectionAccess(dbSettings);
				try
				{
					bool isValid = aClass.IsUniqueAccNoCons(row.ValCollID, 0, row.ValAccNoCons);
					return isValid;
				}
				finally
				{
					((IDisposable) aClass).Dispose();
				}
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// A row with no Original version, such as a newly added row, always counts as changed, so
		/// add rows always reach the database check. Otherwise Field.HasChanged compares the
		/// Current and Original values of the column.
		/// </summary>
		private static bool isValueChanged(DataRow row, DataColumn dc)
		{
			return row.HasVersion(DataRowVersion.Original) == false || Field.HasChanged(row[dc, DataRowVersion.Current], row[dc, DataRowVersion.Original]);
		}
	}
}
