/*
 * Validates the team exchange table. The table method raises SyncTable and validates each row.
 * Each changed row gets defaults for item ID, status and update kind, and its update kind is
 * checked against TeamID. Rows whose kind is None stop there. For the rest, TeamType defaults to
 * 1, and the '|'-separated individual abbreviations in IndNames are resolved to IDs through the
 * code set's IndividualTable. The resulting ID list is written to IndNamesID before PostValidate
 * runs.
 */
using System;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Defines data rules for the ExTeam.
	/// </summary>
	public class ExTeamTableRules : DataTableRules
	{
		public ExTeamTableRules()
			: base()
		{}

		/// <summary>
		/// Gives new ExItemID values to rows that lack one; each rules instance has its own
		/// generator.
		/// </summary>
		private IdGen idGen = new IdGen();

		#region Events

		public override event TableRulesSyncTableEventHandler SyncTable;

		public override event TableRulesSyncRowEventHandler SyncRow;

		#endregion

		public override void FormatSeek(DataRow rwBase)
		{}

		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			Common.ExTeamTable tbl = dtBase as Common.ExTeamTable;

			if (this.SyncTable != null)
				this.SyncTable(dtBase, new System.EventArgs());

			for (int i = 0; i < tbl.Count; i++)
				this.Validate(dbSettings, tbl[i], lookupDataSet);
		}

		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			Common.ExTeamTableRow rw =
				rwBase as Common.ExTeamTableRow;

			if (rw.HasErrors)
				rw.ClearErrors();

			rw.EndEdit();

			if (rw.RowState == DataRowState.Deleted)
				return;

			if (this.SyncRow != null)
				this.SyncRow(rw, new System.EventArgs());

			// SyncRow handlers may delete or detach the row, so state is checked again; unchanged
			// rows are left alone.
			if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
				return;
			else if (rw.RowState == DataRowState.Unchanged)
				return;

			// The lookup sets are fetched only for rows that still need validating.
			Common.UserCredDataSet dsUserCred = lookupDataSet.GetDataSet(
				typeof(Pellavo.Data.Common.UserCredDataSet).Name) as Common.UserCredDataSet;

			Common.CodeDataSet dsCode = lookupDataSet.GetDataSet(
				typeof(Pellavo.Data.Common.CodeDataSet).Name) as Common.CodeDataSet;

			string indNamesID;

			Common.IndividualTable indTbl;
			Common.IndividualTableRow indRw;

			#region Prepare for Validation

			if (Convert.IsDBNull(rw.ValExItemID) || Convert.ToInt32(rw.ValExItemID) < 0)
				rw.ValExItemID = this.idGen.NextId(dbSettings, rw.Table);

			if (Convert.IsDBNull(rw.ValExItemStatus))
				rw.ValExItemStatus = ExItemStatusType.None;

			if (Convert.IsDBNull(rw.ValExUpdKind))
				rw.ValExUpdKind = ExUpdKindType.None;

			if (ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValTeamID) == false)
				rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());

			// Rows with update kind None skip name resolution, so their IndNamesID is not
			// rewritten.
			if (rw.ValExUpdKind.Equals((Int32) ExUpdKindType.None))
				return;

			EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColIndNames, rw.Table.ColIndNamesID);
			EmptyField.ClearAllEmptyMarks(rw);

			#endregion

			#region Validate

			// A missing team type defaults to 1.
			if (Field.HasValue(rw.ValTeamType) == false)
				rw.ValTeamType = 1;

			// Empty entries are dropped, so "A||B" yields two names; each is trimmed before being
			// matched against AbbrevName.
			string[] indList = Field.ToString(rw.ValIndNames).Split(
				new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

			indNamesID = string.Empty;

			indTbl = dsCode.IndividualTable;

			foreach (string item in indList)
			{
				indRw = DataTableRules.FindRowByField(indTbl, indTbl.ColAbbrevName,
					item.Trim()) as Common.IndividualTableRow;

				if (indRw != null)
				{
					// Matched IDs are joined in list order with a resource separator placed
					// between them, never before the first.
					if (indNamesID.Length > 0)
						indNamesID += ResourceKeys.bnk(-259411292);
					indNamesID += indRw.ValIndID?.ToString();
				}
				else
				{
					// A single unknown name marks IndNames invalid, discards the IDs gathered so
					// far and ends the loop.
					rw.SetColumnError(rw.Table.ColIndNames, ValueInvalidText());
					indNamesID = string.Empty;
					break;
				}
			}

			// The ID column is always written, so an empty or failed list clears the earlier value.
			rw.ValIndNamesID = indNamesID;

			#endregion

			this.PostValidate(rw);
		}
	}
}
