/*
 * Validates the taxon web link exchange table. Table validation raises SyncTable and then
 * validates each row. Row validation clears old errors, ends editing, raises SyncRow and skips
 * rows that are deleted, detached or unchanged. It then fills default values for item ID, status
 * and update kind and checks the update kind against TaxonLinkID. Rows whose kind is None stop
 * there; the rest require TaxonID, get a rank of at least 1 and pass to PostValidate.
 */
using System;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Defines data rules for the ExTaxonWebLink.
	/// </summary>
	public class ExTaxonWebLinkTableRules : DataTableRules
	{
		public ExTaxonWebLinkTableRules()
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
			Common.ExTaxonWebLinkTable tbl = dtBase as Common.ExTaxonWebLinkTable;

			if (this.SyncTable != null)
				this.SyncTable(dtBase, new System.EventArgs());

			for (int i = 0; i < tbl.Count; i++)
				this.Validate(dbSettings, tbl[i], lookupDataSet);
		}

		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			Common.ExTaxonWebLinkTableRow rw =
				rwBase as Common.ExTaxonWebLinkTableRow;

			if (rw.HasErrors)
				rw.ClearErrors();

			rw.EndEdit();

			if (rw.RowState == DataRowState.Deleted)
				return;

			if (this.SyncRow != null)
				this.SyncRow(rw, new System.EventArgs());

			// State is checked again because SyncRow handlers may delete or detach the row;
			// unchanged rows need no validation.
			if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
				return;
			else if (rw.RowState == DataRowState.Unchanged)
				return;

			#region Prepare for Validation

			// A null or negative item ID is replaced with a newly generated one.
			if (Convert.IsDBNull(rw.ValExItemID) || Convert.ToInt32(rw.ValExItemID) < 0)
				rw.ValExItemID = this.idGen.NextId(dbSettings, rw.Table);

			if (Convert.IsDBNull(rw.ValExItemStatus))
				rw.ValExItemStatus = ExItemStatusType.None;

			if (Convert.IsDBNull(rw.ValExUpdKind))
				rw.ValExUpdKind = ExUpdKindType.None;

			if (ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValTaxonLinkID) == false)
				rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());

			// Rows with update kind None keep their defaults and any update-kind error, but skip
			// field checks and PostValidate.
			if (rw.ValExUpdKind.Equals((Int32) ExUpdKindType.None))
				return;

			EmptyField.ClearAllEmptyMarks(rw);

			#endregion

			#region Validate

			if (Field.HasValue(rw.ValTaxonID) == false)
				rw.SetColumnError(rw.Table.ColTaxonID, ValueMissingText());

			// A missing rank or one below 1 becomes 1; for example 0 becomes 1 and 3 stays 3.
			if (Field.HasValue(rw.ValUrlRank) == false || Convert.ToInt32(rw.ValUrlRank) < 1)
				rw.ValUrlRank = 1;

			#endregion

			this.PostValidate(rw);
		}
	}
}
