/*
 * Validates rows of an ExImageTable and copies data between ExImageTable and ImageTable rows.
 * Validation follows the same order as the other exchange tables: commit, SyncRow, item ID and
 * defaults, update-kind check, and an early return for deletes. After that it requires an object
 * or taxon reference, defaults the status, rewrites text in the provider, and resolves the image
 * license against the code list before PostValidate. Two static copy helpers move values and
 * column errors between columns that share a name, one in each direction.
 */
using System;
using System.Data;
using System.Text;
using Caltevan.Data.Rules;

namespace Pellavo.Data.Rules {
	/// <summary>Table rules for ExImageTable.</summary>
	public class ExImageTableRules : Caltevan.Data.Rules.DataTableRules {

		private IdGen _ValIdGen = new IdGen();


		// -----------------------------
		// TABLE LEVEL EVENTS
		// -----------------------------


		/// <summary>Occurs when we are syncronizing a version.</summary>
		public override event TableRulesSyncTableEventHandler SyncTable;


		// -----------------------------
		// ROW LEVEL EVENTS
		// -----------------------------


		/// <summary>Occurs when we are syncronizing a row from one version to another.</summary>
		public override event TableRulesSyncRowEventHandler SyncRow;


		// -----------------------------
		// CONSTRUCTORS
		// -----------------------------
		/// <summary>Default constructor</summary>
		public ExImageTableRules() {}


		public override void FormatSeek(DataRow rwBase) { }


		/// <summary>Validates and corrects incorrect input.</summary>
		public override void Validate(Caltevan.Data.Access.DbSettings dbSettings, DataTable dtBase, Caltevan.Data.Rules.ILookupDataSet lookupDataSet) {
			Pellavo.Data.Common.ExImageTable dt = (Pellavo.Data.Common.ExImageTable)dtBase;
			if (this.SyncTable != null) this.SyncTable(dtBase, new EventArgs());
			for (int i=0; i<dt.Count; i++)
				Validate(dbSettings, dt[i], lookupDataSet);
		}


		/// <summary>Validates a row and syncronises it against the original table.</summary>
		public override void Validate(Caltevan.Data.Access.DbSettings dbSettings, DataRow rwBase, Caltevan.Data.Rules.ILookupDataSet lookupDataSet) {
			Pellavo.Data.Common.ExImageTableRow rw = (Pellavo.Data.Common.ExImageTableRow)rwBase;
			if (rw.HasErrors) rw.ClearErrors();
			rw.EndEdit();
			if (rw.RowState == DataRowState.Deleted) return;
			if (this.SyncRow != null) this.SyncRow (rw, new EventArgs ());
			if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached) return;
			if (rw.RowState == DataRowState.Unchanged) return;

			Pellavo.Data.Common.UserCredDataSet dsUserCred = (Pellavo.Data.Common.UserCredDataSet)lookupDataSet.GetDataSet(ResourceKeys.GetString(-259410985));

			// otherwise validate and correct field values
			Pellavo.Data.Common.CodeListTableRow rwLicenseCode;
			Pellavo.Data.Common.CodeDataSet dsCode = (Pellavo.Data.Common.CodeDataSet)lookupDataSet.GetDataSet(ResourceKeys.GetString(-259410995));

			string serverLibID;
			object mvwResourceID = UserCredDataSetRules.CollID(dsUserCred);
			if (Convert.IsDBNull(rw.ValExItemID) || Convert.ToInt32(rw.ValExItemID) < 0)
				rw.ValExItemID = _ValIdGen.NextId(dbSettings, rw.Table);
			if (Convert.IsDBNull(rw.ValExItemStatus))
				rw.ValExItemStatus = ExItemStatusType.None;


			if (Convert.IsDBNull(rw.ValExUpdKind))
				rw.ValExUpdKind = ExUpdKindType.None;

			// The update kind is checked against the row's ImageID; an invalid kind is flagged,
			// but validation goes on.
			if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValImageID)) {
				rw.SetColumnError(rw.Table.ColExUpdKind, DataTableRules.ValueInvalidText());
			}

			if (rw.ValExUpdKind.Equals((int)ExUpdKindType.Delete))
					return;


			// Make sure any depending fields are empty depending on the feeding field

			EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColLicenseCode, rw.Table.ColLicenseID);

			EmptyField.ClearAllEmptyMarks(rw);

			// A taxon is always required. With neither ID both columns are flagged, with only an
			// object ID the taxon is flagged, and a taxon alone passes.
			if (!Field.HasValue(rw.ValObjectID) && !Field.HasValue(rw.ValTaxonID)) {
				rw.SetColumnError(rw.Table.ColObjectID, DataTableRules.ValueMissingText());
				rw.SetColumnError(rw.Table.ColTaxonID, DataTableRules.ValueMissingText());
			} else if (Field.HasValue(rw.ValObjectID) && !Field.HasValue(rw.ValTaxonID)) {
				rw.SetColumnError(rw.Table.ColTaxonID, DataTableRules.ValueMissingText());
			}

			// A missing status type is set to Active, stored as its integer value.
			if (!Field.HasValue(rw.ValStatusType))
				rw.ValStatusType = (int)StatusType.Active;

			if (Field.HasValue(rw.ValProvider)) {
				serverLibID = Field.ToString(rw.ValProvider);
				// The two replacements run in order, so text produced by the first is rewritten
				// again by the second. Occurrences of the first or the second resource string both
				// end up as the third.
				serverLibID = serverLibID.Replace(ResourceKeys.GetString(-259411349), ResourceKeys.GetString(-259411371)).Replace(ResourceKeys.GetString(-259411371), ResourceKeys.GetString(-259411361));

				rw.ValProvider = serverLibID;
			}

			if (Field.HasValue(rw.ValLicenseCode) || Field.HasValue(rw.ValLicenseID)) {
				rwLicenseCode =  null;
				// License code takes precedence over license ID. A match rewrites both from the
				// code-list row, and no match flags the code column.
				if (Field.HasValue(rw.ValLicenseCode)) {
					rwLicenseCode = CodeListLookup.FindByCodeValue(dsCode, mvwResourceID, rw.ValLicenseCode, CodeListType.ImageLicense);
				} else {
					rwLicenseCode =  CodeListLookup.FindByCodeId(dsCode, mvwResourceID, rw.ValLicenseID, CodeListType.ImageLicense);
				}
				if (rwLicenseCode !=  null) {
					rw.ValLicenseID = rwLicenseCode.ValCodeID;
					rw.ValLicenseCode = rwLicenseCode.ValCodeValue;
				} else {
					rw.SetColumnError(rw.Table.ColLicenseCode, DataTableRules.ValueInvalidText());
				}
			}
			PostValidate(rw);
		}


		/// <summary>
		/// Copies each source column that has a same-named destination column, along with its
		/// column error; an empty error string clears any error on the destination. Columns found
		/// in only one of the tables are ignored, and the destination row's other values stay as
		/// they were.
		/// </summary>
		public static void ToImageRow(Pellavo.Data.Common.ExImageTableRow rwFrom, Pellavo.Data.Common.ImageTableRow rwTo) {
			Pellavo.Data.Common.ExImageTable srcTable = rwFrom.Table;
			Pellavo.Data.Common.ImageTable dstTable = rwTo.Table;
			foreach (DataColumn srcCol in srcTable.Columns) {
				if (dstTable.Columns.Contains(srcCol.ColumnName)) {
					DataColumn dstCol = dstTable.Columns[srcCol.ColumnName];
					rwTo[dstCol] = rwFrom[srcCol];
					rwTo.SetColumnError(dstCol, rwFrom.GetColumnError(srcCol));
				}
			}
		}


		/// <summary>
		/// Mirror of ToImageRow, from an ImageTable row to an ExImageTable row, with the same
		/// name-matching and error-copying rules.
		/// </summary>
		public static void ToExImageRow(Pellavo.Data.Common.ImageTableRow rwFrom, Pellavo.Data.Common.ExImageTableRow rwTo) {
			Pellavo.Data.Common.ImageTable srcTable = rwFrom.Table;
			Pellavo.Data.Common.ExImageTable dstTable = rwTo.Table;
			foreach (DataColumn srcCol in srcTable.Columns) {
				if (dstTable.Columns.Contains(srcCol.ColumnName)) {
					DataColumn dstCol = dstTable.Columns[srcCol.ColumnName];
					rwTo[dstCol] = rwFrom[srcCol];
					rwTo.SetColumnError(dstCol, rwFrom.GetColumnError(srcCol));
				}
			}
		}
	}

}
