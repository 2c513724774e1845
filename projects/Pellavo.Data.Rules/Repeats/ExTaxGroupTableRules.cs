/*
 * Validates and normalises rows of an ExTaxGroupTable in the same shape as the other table rules:
 * sync events, item ID, defaults, an update-kind check and an early return for Delete. Then it
 * clears empty strings and splits a tab-separated group name into the name and a rank label. That
 * label can fill RankID from the code tables. Finally it resolves the parent group by name within
 * the user's collection, or falls back to the group's own ID.
 */
using System;
using System.Data;

using Caltevan.Common.Records;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules {
	// --------------------------------------------------------------
    public class ExTaxGroupTableRules : DataTableRules {

		/// <summary>
		/// Raised once before the rows are checked.
		/// </summary>
		public override event TableRulesSyncTableEventHandler SyncTable;
		/// <summary>
		/// Raised per row; RowState is checked again after it.
		/// </summary>
		public override event TableRulesSyncRowEventHandler SyncRow;
		/// <summary>
		/// Supplies new ExItemID values for rows without a valid one.
		/// </summary>
		private IdGen idGen = new IdGen();
		// --------------------------------------------------------------
		#region -- FormatSeek() --
		// --------------------------------------------------------------
		public override void FormatSeek(DataRow rwBase) { }
		// --------------------------------------------------------------
		#endregion -- FormatSeek() --
		
		#region -- Validate() --
		// --------------------------------------------------------------
		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet) {
			ExTaxGroupTable tableBase = (ExTaxGroupTable)dtBase;

			// SEND TABLE SYNCHRONISATION EVENT
			// ------------------------------
			if (SyncTable != null) SyncTable(dtBase, new EventArgs());
			// ------------------------------
			
			// --- CHECK EVERY ROW ---------
			for (int r = 0; r < tableBase.Count; r++) {
				// Every row is validated through the row overload below.
				Validate(dbSettings, tableBase[r], lookupDataSet);
			}
			// -----------------------------
		}
		/// <summary>
		/// Only added or modified rows get past the state checks and are changed.
		/// </summary>
		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet) {
			ExTaxGroupTableRow rowBase = (ExTaxGroupTableRow)rwBase;

			if (rowBase.HasErrors) rowBase.ClearErrors();
			rowBase.EndEdit();

			// ----------------
			if (rowBase.RowState == DataRowState.Deleted) return;
			
			// SEND ROW SYNCHRONISATION EVENT
			// ------------------------------
			if (SyncRow != null) SyncRow(rowBase, new EventArgs());
			// ------------------------------

			if (rowBase.RowState == DataRowState.Deleted || rowBase.RowState == DataRowState.Detached) return;
			if (rowBase.RowState == DataRowState.Unchanged) return;

			// --- GET THE LOOKUP DATA SETS ----------------
			UserCredDataSet dsUserCred = (UserCredDataSet)lookupDataSet.GetDataSet(typeof(UserCredDataSet).Name);
			CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet(typeof(CodeDataSet).Name);
			// ------
			
			// COLL ID
			object collID = UserCredDataSetRules.CollID(dsUserCred);

			// --- VERIFY KEY FIELDS -----------------------
			// EX ITEM ID
			if (Convert.IsDBNull(rowBase.ValExItemID) || Convert.ToInt32(rowBase.ValExItemID) < 0) rowBase.ValExItemID = idGen.NextId(dbSettings, rowBase.Table);

			// --- VERIFY DEFAULTS -------------------------
			// EX ITEM STATUS
			if (Convert.IsDBNull(rowBase.ValExItemStatus)) rowBase.ValExItemStatus = ExItemStatusType.None;

			// EX UPD KIND
			if (Convert.IsDBNull(rowBase.ValExUpdKind)) rowBase.ValExUpdKind = ExUpdKindType.None;
			// The update kind is checked against GroupID; an invalid one only flags the column.
			if (!ExJobTableRules.IsUpdateKindValid(rowBase.ValExUpdKind, rowBase.ValGroupID)) {
				rowBase.SetColumnError(rowBase.Table.ColExUpdKind, ValueInvalidText());
			}
			// ------------------------------
			if (rowBase.ValExUpdKind.Equals((int)ExUpdKindType.Delete)) return;
			// ------------------------------

			// --- EMPTY STRINGS ---------------------------
			EmptyField.Clean(rowBase);
			// ---------------------------------------------

			// SPLIT GROUP NAME
			if (!Convert.IsDBNull(rowBase.ValGroupName)) {
				// For example "Asteraceae" followed by a tab and the localized family label stores
				// "Asteraceae" and looks up the FAM rank. Split always returns at least one
				// element, so the name is always rewritten.
				string[] nameArray = Field.ToString(rowBase.ValGroupName).Split('\t');
				if (nameArray.Length >= 1) {
					rowBase.ValGroupName = nameArray[0];
				}
				if (nameArray.Length >= 2 && Convert.IsDBNull(rowBase.ValRankID)) {
					// The label must equal the localized FamilyText or OrderText exactly; any
					// other label gives level -1, which is searched like any other level.
					int level = (nameArray[1] == Lookup.Get("FamilyText")) ? (int)TaxRankLevelType.FAM : ((nameArray[1] == Lookup.Get("OrderText")) ? (int)TaxRankLevelType.ORD : -1);
					TaxRankTable rankTable = dsCode.TaxRankTable;
					// The rank level is matched as its string form.
					TaxRankTableRow rankRow = FindRowByField(rankTable, rankTable.ColRankLevel, level.ToString()) as TaxRankTableRow;
					if (rankRow != null) {
						rowBase.ValRankID = rankRow.ValRankID;
					}
					else {
						rowBase.SetColumnError(rowBase.Table.ColGroupName, ValueInvalidText());
					}
				}
			}
			if (!Convert.IsDBNull(rowBase.ValGroupNameParent)) {
				// The parent name is resolved within the current user's collection; its ID is
				// stored, or the parent name is flagged.
				CollectionTableRow collRow = CollectionTableRules.GetCollData(dsCode.CollectionTable, collID);
				TaxGroupTableRow parentGroup = TaxGroupTableRules.GetTaxGroup(dbSettings, null, rowBase.ValGroupNameParent, collRow);
				if (parentGroup != null) {
					rowBase.ValGroupIDParent = parentGroup.ValGroupID;
				}
				else {
					rowBase.SetColumnError(rowBase.Table.ColGroupNameParent, ValueInvalidText());
				}
			}
			else if (Convert.IsDBNull(rowBase.ValGroupIDParent)) {
				// With neither a parent name nor a parent ID, the group becomes its own parent.
				rowBase.ValGroupIDParent = rowBase.ValGroupID;
			}

			PostValidate(rowBase);
		}
		// --------------------------------------------------------------
		#endregion -- Validate() --
	}
	// --------------------------------------------------------------
}
