/*
 * Validates and normalises rows of an ExExtContactTable. The table-level Validate raises SyncTable
 * and then validates each row by index. Per row, after commit and SyncRow, it fetches the user
 * credential and code lookup datasets, assigns an item ID and defaults, and checks the update
 * kind. Rows that are not deletes then have their country codes checked against the country lookup
 * and their e-mail addresses checked for format. Status is kept in step with its text, and donor
 * type and contact type codes are resolved to code-list IDs before PostValidate; failures become
 * column errors.
 */
using System;
using System.Data;
using System.Text;
using Caltevan.Data.Rules;

namespace Pellavo.Data.Rules {
	/// <summary>Table rules for ExExtContactTable.</summary>
	public class ExExtContactTableRules : Caltevan.Data.Rules.DataTableRules {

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
		public ExExtContactTableRules() {}


		public override void FormatSeek(DataRow rwBase) { }


		/// <summary>Validates and corrects incorrect input.</summary>
		public override void Validate(Caltevan.Data.Access.DbSettings dbSettings, DataTable dtBase, Caltevan.Data.Rules.ILookupDataSet lookupDataSet) {
			Pellavo.Data.Common.ExExtContactTable dt = (Pellavo.Data.Common.ExExtContactTable)dtBase;
			if (this.SyncTable != null) this.SyncTable(dtBase, new EventArgs());
			for (int i=0; i<dt.Count; i++)
				Validate(dbSettings, dt[i], lookupDataSet);
		}


		/// <summary>Validates a row and syncronises it against the original table.</summary>
		public override void Validate(Caltevan.Data.Access.DbSettings dbSettings, DataRow rwBase, Caltevan.Data.Rules.ILookupDataSet lookupDataSet) {
			Pellavo.Data.Common.ExExtContactTableRow rw = (Pellavo.Data.Common.ExExtContactTableRow)rwBase;
			if (rw.HasErrors) rw.ClearErrors();
			rw.EndEdit();
			if (rw.RowState == DataRowState.Deleted) return;
			if (this.SyncRow != null) this.SyncRow (rw, new EventArgs ());
			if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached) return;
			if (rw.RowState == DataRowState.Unchanged) return;

			// Both lookup datasets are fetched by resource key and cast; the code dataset backs
			// the country, donor type and contact type lookups below.
			Pellavo.Data.Common.UserCredDataSet dsUserCred = (Pellavo.Data.Common.UserCredDataSet)lookupDataSet.GetDataSet(ResourceKeys.GetString(-259410985));
			Pellavo.Data.Common.CodeDataSet dsCode = (Pellavo.Data.Common.CodeDataSet)lookupDataSet.GetDataSet(ResourceKeys.GetString(-259410995));

			// otherwise validate and correct field values
			Pellavo.Data.Common.CountryTable dsCountry;
			Pellavo.Data.Common.CodeListTableRow rwCode;
			string contactTypeId;
			// The collection ID taken from the user credentials scopes every code-list lookup in
			// this method.
			object mvwResourceID = UserCredDataSetRules.CollID(dsUserCred);
			// A null or negative ExItemID, for example -1, is replaced by the next ID from this
			// instance's generator.
			if (Convert.IsDBNull(rw.ValExItemID) || Convert.ToInt32(rw.ValExItemID) < 0)
				rw.ValExItemID = _ValIdGen.NextId(dbSettings, rw.Table);
			if (Convert.IsDBNull(rw.ValExItemStatus))
				rw.ValExItemStatus = ExItemStatusType.None;

			if (Convert.IsDBNull(rw.ValExUpdKind))
				rw.ValExUpdKind = ExUpdKindType.None;

			// The update kind is checked against the row's ContactID; an invalid kind is flagged,
			// but validation goes on.
			if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValContactID)) {
				rw.SetColumnError(rw.Table.ColExUpdKind, DataTableRules.ValueInvalidText());
			}

			if (rw.ValExUpdKind.Equals((int)ExUpdKindType.Delete))
				return;


			// Make sure any depending fields are empty depending on the feeding field
			EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColDonorTypeCode, rw.Table.ColDonorTypeID);
			EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColContactTypeCodes, rw.Table.ColContactTypeIDs);

			EmptyField.ClearAllEmptyMarks(rw);

			if (Field.HasValue(rw.ValCountryCode)) {
				dsCountry = dsCode.CountryTable;
				// A country code is valid only if a CountryTableRow with that code exists; a code
				// without a value is not checked.
				if (!(DataTableRules.FindRowByField(dsCountry, dsCountry.ColCountryCode, Field.ToString(rw.ValCountryCode)) is Pellavo.Data.Common.CountryTableRow))
					rw.SetColumnError(rw.Table.ColCountryCode, DataTableRules.ValueInvalidText());

			}
			if (!EMailAddress.IsValid(rw.ValEMail)) {
				rw.SetColumnError(rw.Table.ColEMail, DataTableRules.ValueInvalidText());
			}
			if (!EMailAddress.IsValid(rw.ValEMail2)) {
				rw.SetColumnError(rw.Table.ColEMail2, DataTableRules.ValueInvalidText());
			}

			
			// Status defaults to Active before the status pair is reconciled.
			if (Convert.IsDBNull(rw.ValStatus)) rw.ValStatus = ExtContactStatusType.Active;
			// check status first
			if (Field.HasValue(rw.ValStatusText) || Field.HasValue(rw.ValStatus)) {
				// StatusText wins when present and is parsed case-insensitively, so "active"
				// yields Active; text that does not parse clears Status and flags StatusText.
				if (Field.HasValue(rw.ValStatusText)) {
					try {
						rw.ValStatus = Enum.Parse(typeof (ExtContactStatusType), Field.ToString(rw.ValStatusText), true);
					} catch {
						rw.ValStatus = Convert.DBNull;
					}
					if (!Field.HasValue(rw.ValStatus)) rw.SetColumnError(rw.Table.ColStatusText, DataTableRules.ValueInvalidText());
				} else {
					try {
						// Without a text, the numeric Status is written out as its enum name; a
						// Status that cannot be converted to an integer flags StatusText, and an
						// undefined number is written as its digits.
						rw.ValStatusText = ((ExtContactStatusType)Convert.ToInt32(rw.ValStatus)).ToString();
					} catch {
						rw.SetColumnError(rw.Table.ColStatusText, DataTableRules.ValueInvalidText());
					}
				}
			}

			// IpenMember defaults to false when null.
			if (Convert.IsDBNull(rw.ValIpenMember)) rw.ValIpenMember = false;

			if (Field.HasValue(rw.ValDonorTypeCode) || Field.HasValue(rw.ValDonorTypeID)) {
				rwCode = null;
				// The donor type code takes precedence over the ID. When a code-list row matches,
				// both fields are rewritten from it so they agree; otherwise the code column is
				// flagged.
				if (Field.HasValue(rw.ValDonorTypeCode)) {
					rwCode = CodeListLookup.FindByCodeValue(dsCode, mvwResourceID, rw.ValDonorTypeCode, CodeListType.DonorType);
				} else {
					rwCode = CodeListLookup.FindByCodeId(dsCode, mvwResourceID, rw.ValDonorTypeID, CodeListType.DonorType);
				}
				if (rwCode != null) {
					rw.ValDonorTypeID = rwCode.ValCodeID;
					rw.ValDonorTypeCode = rwCode.ValCodeValue;
				} else {
					rw.SetColumnError(rw.Table.ColDonorTypeCode, DataTableRules.ValueInvalidText());
				}
			}

			if (Field.HasValue(rw.ValDeliveryCountryCode)) {
				dsCountry = dsCode.CountryTable;
				if (!(DataTableRules.FindRowByField(dsCountry, dsCountry.ColCountryCode, Field.ToString(rw.ValDeliveryCountryCode)) is Pellavo.Data.Common.CountryTableRow))
					rw.SetColumnError(rw.Table.ColDeliveryCountryCode, DataTableRules.ValueInvalidText());

			}
			if (!EMailAddress.IsValid(rw.ValDeliveryEMail)) {
				rw.SetColumnError(rw.Table.ColDeliveryEMail, DataTableRules.ValueInvalidText());
			}
			if (!ExtContactTableRules.IsValidTemplate(Field.ToString(rw.ValRelationTemplate))) {
				rw.SetColumnError(rw.Table.ColRelationTemplate, Resources.TEMPLATE_INVALID);
			}

			// Setup contact type codes if any is present
			string[] codes = Field.ToString(rw.ValContactTypeCodes).Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries);
			contactTypeId = string.Empty;
			foreach (string code in codes) {
				rwCode = CodeListLookup.FindByCodeValue(dsCode, mvwResourceID, code.Trim(), CodeListType.ExtContactType);
				if (rwCode != null) {
					// IDs are joined with a separator from resources, in the order the codes
					// appear.
					if (contactTypeId.Length>0) 
						contactTypeId += ResourceKeys.GetString(-259411292);
					contactTypeId  += rwCode.ValCodeID;
				} else {
					// One unknown code flags the column and abandons the whole list.
					rw.SetColumnError(rw.Table.ColContactTypeCodes, DataTableRules.ValueInvalidText());
					contactTypeId = string.Empty;
					break;
				}
			}
			// When no codes were given, or any code failed, ContactTypeIDs keeps its previous
			// value.
			if (contactTypeId.Length > 0)
				rw.ValContactTypeIDs = contactTypeId;

			PostValidate(rw);
		}

	}

}
