/*
 * Validates rows of an ExCollEventTable before they are saved and fills in derived values. The
 * table-level Validate raises SyncTable once and then runs the row-level Validate on each row. For
 * each added or modified row, the row-level Validate assigns a missing ID, applies defaults, and
 * resolves each code/ID pair against lookup tables from the lookup data set. It then builds
 * display names, formats costs, checks dates and required fields, and records problems as column
 * errors. Steps run in a fixed order because later checks read values that earlier steps fill in.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Data.Rules
{
	public class ExCollEventTableRules: DataTableRules
	{
		/// <summary>
		/// Supplies new keys for rows whose ExItemID is null or negative; one generator is shared
		/// by all rows validated through this instance.
		/// </summary>
		private IdGen _idGen = new IdGen();

		public ExCollEventTableRules(): base()
		{

		}
		/// <summary>
		/// Raised once per table validation, before any row is visited, with the table as sender.
		/// </summary>
		public override event TableRulesSyncTableEventHandler SyncTable;
		/// <summary>
		/// Raised for each row after pending edits are ended and deleted rows are skipped; handlers
		/// may change or remove the row.
		/// </summary>
		public override event TableRulesSyncRowEventHandler SyncRow;

		public override void FormatSeek(DataRow rwBase)
		{
		}

		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			ExCollEventTable t = (ExCollEventTable)dtBase;

			// Do any table based syncronization before iteration
			if (this.SyncTable != null)
				this.SyncTable(dtBase, new EventArgs());

			// The count is read once, so the loop covers only the rows present when it starts.
			int len = t.Count;
			for (int i=0; i<len; i++)
			{
				this.Validate(dbSettings, t[i], lookupDataSet);
			}
		}

		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			ExCollEventTableRow e = (ExCollEventTableRow)rwBase;

			// Errors from an earlier run are cleared first, so each column error left afterwards
			// comes from this pass.
			if (e.HasErrors == true)
				e.ClearErrors();
			// Ending the edit commits pending values, so the RowState checks below see the row's
			// current state.
			e.EndEdit();

			if (e.RowState == DataRowState.Deleted)
				return;

			if (this.SyncRow != null)
				this.SyncRow(e, new EventArgs());

			// The synchronization can change the row state
			//
			if (e.RowState == DataRowState.Deleted || e.RowState == DataRowState.Detached)
				return;

			// Unchanged rows get no defaults, lookups or checks; only added or modified rows go
			// on.
			if (e.RowState == DataRowState.Unchanged)
				return;

			// Set the appropriate default values for fields where the DataSource might return empty values
			//
			CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet(ExCollEventDataRules.LOOKUP_codeData);
			CodeListTableRow rwCode;
			ExtContactTableRow rwContact;
			ProjectTableRow rwProject;
			UserCredDataSet dsCred = (UserCredDataSet)lookupDataSet.GetDataSet(ExCollEventDataRules.LOOKUP_userCredData);
			ExtContactTable tblContact;
			ProjectTable tblProject;

			// A null or negative ID is replaced with a new one, so for example a row carrying -1
			// gets the next generated ID.
			if (System.Convert.IsDBNull(e.ValExItemID) == true || Convert.ToInt32(e.ValExItemID) < 0)
				e.ValExItemID = this._idGen.NextId(dbSettings, e.Table);

			if (System.Convert.IsDBNull(e.ValExItemStatus) == true)
				e.ValExItemStatus = ExItemStatusType.None;

			if (System.Convert.IsDBNull(e.ValExUpdKind) == true)
				e.ValExUpdKind = ExUpdKindType.None;

			// Validate import parameters
			//
			if (ExJobTableRules.IsUpdateKindValid(e.ValExUpdKind, e.ValEventID) == false)
				e.SetColumnError(e.Table.ColExUpdKind, ValueInvalidText());

			// A DoNotUpdate row returns here, so none of the steps below run for it, including
			// PostValidate.
			if (e.ValExUpdKind.Equals((int)ExUpdKindType.DoNotUpdate) == true)
				return;

			// Empty any fields in the row that are marked for deletion
			//
			EmptyField.ClearEmptyMarkWithColumn(e, e.Table.ColEventTypeCode, e.Table.ColEventTypeID);
			EmptyField.ClearEmptyMarkWithColumn(e, e.Table.ColContactCode, e.Table.ColContactID);
			EmptyField.ClearEmptyMarkWithColumn(e, e.Table.ColContact2Code, e.Table.ColContact2ID);
			EmptyField.ClearEmptyMarkWithColumn(e, e.Table.ColConditionCode, e.Table.ColConditionID);
			EmptyField.ClearEmptyMarkWithColumn(e, e.Table.ColProjectCode, e.Table.ColProjectID);
			// The paired clears run before the code/ID lookups below read those columns.
			EmptyField.ClearAllEmptyMarks(e);

			// Set the default value for enumerated values that are never empty
			//
			e.ValCollID = UserCredDataSetRules.CollID(dsCred);

			// Test requried fields
			//
			if (Field.HasValue(e.ValEventKind) == false)
				e.SetColumnError(e.Table.ColEventKind, DataTableRules.ValueMissingText());
			// These errors do not stop processing; all later steps still run on the row.
			if (Field.HasValue(e.ValEventEntryKind) == false)
				e.SetColumnError(e.Table.ColEventEntryKind, DataTableRules.ValueMissingText());

			// Default Actions type to "ProjectActivity"
			//
			if (Field.HasValue(e.ValEventKind) == true && 
				Convert.ToInt32(e.ValEventKind) == (int)EventKind.Action &&
				Field.HasValue(e.ValEventType) == false)
			{
				// Setting this before ValidateRequiredFieldsByEventKind means an Action row
				// without an event type is not reported as missing ColEventType.
				e.ValEventType = (int)CollEventType.ProjectActivity;
			}

			#region Lookup and substitute code/ID for EventTypeCode
			// Wrapper for EventTypeCode/EventTypeID
			//
			if (Field.HasValue(e.ValEventTypeCode) == true || Field.HasValue(e.ValEventTypeID) == true)
			{
				// Reset so a result from an earlier lookup cannot be reused.
				rwCode = null;
				// When the event kind maps to no code list, rwCode stays null. Then any given code
				// or ID is marked invalid, for example on an OutgoingOrder or Action row.
				CodeListType ct = this.GetEventTypeCLType(e);
				if (ct != CodeListType.None)
				{
					// A code takes precedence over an ID when both are present; the collection ID
					// set above is part of the lookup key.
					if (Field.HasValue(e.ValEventTypeCode) == true)
						rwCode = CodeListLookup.FindByCodeValue(dsCode, e.ValCollID, e.ValEventTypeCode, ct);
					else
						rwCode = CodeListLookup.FindByCodeId(dsCode, e.ValCollID, e.ValEventTypeID, ct);
				}

				if (rwCode != null)
				{
					// Both fields are overwritten from the found row, so a row given only a code
					// also gets the matching ID, and the reverse.
					e.ValEventTypeID = rwCode.ValCodeID;
					e.ValEventTypeCode = rwCode.ValCodeValue;
				}
				else
				{
					e.SetColumnError(e.Table.ColEventTypeCode, ValueInvalidText());
				}
			}

			// Default to "In Progress" status if there isn't one.
			//
			if (Field.ToValue(e.ValEventStatus) == null)
				e.ValEventStatus = (int)ExCollEventType.OpenCurrent;

			// Validate the status date
			//
			if (DatePartial.IsValid(e.ValEventStatusDate) == false)
				e.SetColumnError(e.Table.ColEventStatusDate, ValueInvalidText());
			#endregion

			#region Lookup and substitute code/ID for ContactCode
			// Wrapper for ContactCode/ContactID
			//
			if (Field.HasValue(e.ValContactCode) == true || Field.HasValue(e.ValContactID) == true)
			{
				// Contact codes are searched by field value and contact IDs by key; a row that is
				// not found marks the code column as invalid.
				tblContact = dsCode.ExtContactTable;

				rwContact = null;
				if (Field.HasValue(e.ValContactCode) == true)
					rwContact = DataTableRules.FindRowByField(tblContact, tblContact.ColContactCode, Field.ToString(e.ValContactCode)) as ExtContactTableRow;
				else
					rwContact = tblContact.FindByContactID(Convert.ToInt32(e.ValContactID));

				if (rwContact != null)
				{
					e.ValContactID = rwContact.ValContactID;
					e.ValContactCode = rwContact.ValContactCode;
				}
				else
				{
					e.SetColumnError(e.Table.ColContactCode, ValueInvalidText());
				}
			}

			// Lookup and substitute code/ID for Contact2Code
			// Wrapper for Contact2Code/Contact2ID
			//
			if (Field.HasValue(e.ValContact2Code) == true || Field.HasValue(e.ValContact2ID) == true)
			{
				// Same resolution as the first contact, but written into the second contact's
				// fields.
				tblContact = dsCode.ExtContactTable;
				rwContact = null;
				if (Field.HasValue(e.ValContact2Code) == true)
					rwContact = DataTableRules.FindRowByField(tblContact, tblContact.ColContactCode, Field.ToString(e.ValContact2Code)) as ExtContactTableRow;
				else
					rwContact = tblContact.FindByContactID(Convert.ToInt32(e.ValContact2ID));

				if (rwContact != null)
				{
					e.ValContact2ID = rwContact.ValContactID;
					e.ValContact2Code = rwContact.ValContactCode;
				}
				else
				{
					e.SetColumnError(e.Table.ColContact2Code, ValueInvalidText());
				}
			}
			#endregion

			#region Create Name from different data

			// Called after the contact lookups so that ValContactID is already resolved when
			// contact-based names are built.
			CreateName(dbSettings, e, dsCode.ExtContactTable);
			#endregion

			#region Lookup and substitute code/ID for ProjectCode
			// Wrapper for ProjectCode/ProjectID
			//
			if (Field.HasValue(e.ValProjectCode) == true || Field.HasValue(e.ValProjectID) == true)
			{
				// A project code takes precedence over an ID; both fields are overwritten from the
				// matched project row.
				tblProject = dsCode.ProjectTable;
				rwProject = null;
				if (Field.HasValue(e.ValProjectCode) == true)
					rwProject = DataTableRules.FindRowByField(tblProject, tblProject.ColProjectCode, Field.ToString(e.ValProjectCode)) as ProjectTableRow;
				else
					rwProject = tblProject.FindByProjectID(Convert.ToInt32(e.ValProjectID));

				if (rwProject != null)
				{
					e.ValProjectID = rwProject.ValProjectID;
					e.ValProjectCode = rwProject.ValProjectCode;
				}
				else
				{
					e.SetColumnError(e.Table.ColProjectCode, ValueInvalidText());
				}
			}
			#endregion

			// Format any values coming into the database in proper formats
			//
			object fmt = null;
			// The formatted value is written back only on success; on failure the original value
			// stays and the column is marked invalid.
			if (Misc.FormatDecimal(e.ValExpCost, 10, 2, ref fmt) == false)
				e.SetColumnError(e.Table.ColExpCost, ValueInvalidText());
			else
				e.ValExpCost = fmt;
			// fmt is reused here; only a successful call writes it back into ValActCost.
			if (Misc.FormatDecimal(e.ValActCost, 10, 2, ref fmt) == false)
				e.SetColumnError(e.Table.ColActCost, ValueInvalidText());
			else
				e.ValActCost = fmt;
			// Each partial date is checked separately, so several date columns can carry errors at
			// the same time.
			if (DatePartial.IsValid(e.ValStartDate) == false)
				e.SetColumnError(e.Table.ColStartDate, ValueInvalidText());
			if (DatePartial.IsValid(e.ValEndDate) == false)
				e.SetColumnError(e.Table.ColEndDate, ValueInvalidText());
			if (DatePartial.IsValid(e.ValCorrStartDate) == false)
				e.SetColumnError(e.Table.ColCorrStartDate, ValueInvalidText());
			if (DatePartial.IsValid(e.ValCorrEndDate) == false)
				e.SetColumnError(e.Table.ColCorrEndDate, ValueInvalidText());
			if (DatePartial.IsValid(e.ValOutAction1Date) == false)
				e.SetColumnError(e.Table.ColOutAction1Date, ValueInvalidText());
			if (DatePartial.IsValid(e.ValOutAction2Date) == false)
				e.SetColumnError(e.Table.ColOutAction2Date, ValueInvalidText());
			if (DatePartial.IsValid(e.ValInAction1Date) == false)
				e.SetColumnError(e.Table.ColInAction1Date, ValueInvalidText());
			if (DatePartial.IsValid(e.ValInAction2Date) == false)
				e.SetColumnError(e.Table.ColInAction2Date, ValueInvalidText());

			#region Lookup and substitute code/ID for ConditionCode
			// Wrapper for ConditionCode/ConditionID
			//
			if (Field.HasValue(e.ValConditionCode) == true || Field.HasValue(e.ValConditionID) == true)
			{
				rwCode = null;
				// Only IncomingContact rows have a condition code list; for every other kind a
				// given condition code or ID is marked invalid.
				CodeListType ct = this.GetConditionCLType(e);
				if (ct != CodeListType.None)
				{
					if (Field.HasValue(e.ValConditionCode) == true)
						rwCode = CodeListLookup.FindByCodeValue(dsCode, e.ValCollID, e.ValConditionCode, ct);
					else
						rwCode = CodeListLookup.FindByCodeId(dsCode, e.ValCollID, e.ValConditionID, ct);
				}
				if (rwCode != null)
				{
					e.ValConditionID = rwCode.ValCodeID;
					e.ValConditionCode = rwCode.ValCodeValue;
				}
				else
				{
					e.SetColumnError(e.Table.ColConditionCode, ValueInvalidText());
				}
			}
			#endregion

			// Validate required fields that depend on the event kind. 
			//
			this.ValidateRequiredFieldsByEventKind(e);

			// Do row post validation and pass back to caller
			//
			this.PostValidate(e);
		}

		/// <summary>
		/// Runs after the defaults and lookups, so it checks the values as they will be saved. A
		/// missing event kind, or a kind not listed in the switch, adds no errors.
		/// </summary>
		private void ValidateRequiredFieldsByEventKind(ExCollEventTableRow e)
		{
			ExCollEventTable t = (ExCollEventTable)e.Table;

			DataColumn[] colList = null;
			if (Field.HasValue(e.ValEventKind) == false)
				return;

			EventKind eventKind = (EventKind)Convert.ToInt32(e.ValEventKind);
			switch (eventKind)
			{
				case EventKind.ContactSet:
					colList = new DataColumn[] { t.ColEventName };
					break;
				case EventKind.OutgoingContact:
					colList = new DataColumn[] { t.ColEventType, t.ColContactCode };
					break;
				case EventKind.IncomingContact:
					colList = new DataColumn[] { t.ColEventType, t.ColContactCode, t.ColEndDate };
					break;
				case EventKind.OutgoingOrder:
					colList = new DataColumn[] { t.ColEventName };
					break;
				case EventKind.OutgoingQuote:
					colList = new DataColumn[] { t.ColEventName };
					break;
				case EventKind.Action:
					colList = new DataColumn[] { t.ColEventName, t.ColEventType };
					break;
				case EventKind.Alarm:
					colList = new DataColumn[] { t.ColOwnerInit, t.ColEventStatusDate };
					break;
			}
			if (colList == null)
				return;
			// Each listed column without a value gets its own missing-value error. For example, an
			// IncomingContact row lacking a contact code and an end date gets two errors.
			for (int i=0; i<colList.Length; i++)
			{
				if (Field.HasValue(e[colList[i]]) == false)
					e.SetColumnError(colList[i], ValueMissingText());
			}
		}

		/// <summary>
		/// Builds the name text only when the default-language event name is non-empty and no full
		/// name exists yet. An existing ValEventNameFull is never overwritten, so validating again
		/// keeps it.
		/// </summary>
		public static void CreateName(DbSettings dbSettings, ExCollEventTableRow rw, ExtContactTable tblContact)
		{
			// Create the display name from available data
			//
			string eventName = Field.ToString(LangHandler.GetDefaultText(rw.ValEventName));
			// This check comes first, so contact-based kinds are also skipped while their event
			// name is empty.
			if (eventName.Length == 0 || Field.HasValue(rw.ValEventNameFull) == true)
				return;

			if (Field.HasValue(rw.ValEventKind) == false)
				return;

			switch ((EventKind)Convert.ToInt32(rw.ValEventKind))
			{
				case EventKind.ContactSet:
					rw.ValEventNameFull = "Kontaktmängd " + Field.ToString(rw.ValEventNo) + ", " + eventName;
					break;
				case EventKind.IncomingContact:
				{
					// The contact is looked up by ID into a fresh row, not taken from the table's
					// existing rows.
					ExtContactTableRow rwContact = LookupContactRow(dbSettings, rw.ValContactID, tblContact);
					// For example, contact code C10 with full name North and reference R5 give the
					// event name "C10-North, R5". Without a contact code, the event number is used
					// as the name.
					string contact = (rwContact != null && Field.HasValue(rwContact.ValContactCode) ? Field.ToString(rwContact.ValContactCode) + "-" + Field.ToString(rwContact.ValContactNameFull) : string.Empty);
					string reference = (Field.HasValue(rw.ValReference) == true ? ", " + Field.ToString(rw.ValReference) : string.Empty);
					// Unlike the other kinds, contact kinds also replace ValEventName itself.
					rw.ValEventName = (contact.Length > 0 ? contact + reference : Field.ToString(rw.ValEventNo));
					rw.ValEventNameFull = "Händelse " + Field.ToString(rw.ValEventNo) + ", " + contact + reference;
				
					break;
				}
				case EventKind.OutgoingContact:
				{
					ExtContactTableRow rwContact = LookupContactRow(dbSettings, rw.ValContactID, tblContact);
					string contact = (rwContact != null && Field.HasValue(rwContact.ValContactCode) ? Field.ToString(rwContact.ValContactCode) + "-" + Field.ToString(rwContact.ValContactNameFull) : string.Empty);
					string reference = (Field.HasValue(rw.ValReference) == true ? ", " + Field.ToString(rw.ValReference) : string.Empty);
					rw.ValEventName = (contact.Length > 0 ? contact + reference : Field.ToString(rw.ValEventNo));
					// Same rule as the incoming case; only the fixed prefix of the full name
					// differs.
					rw.ValEventNameFull = "Kontaktförsök " + Field.ToString(rw.ValEventNo) + ", " + contact + reference;
					break;
				}
				case EventKind.OutgoingOrder:
					rw.ValEventNameFull = "Order " + Field.ToString(rw.ValEventNo) + ", " + eventName;
					break;
				case EventKind.OutgoingQuote:
					rw.ValEventNameFull = "Offert " + Field.ToString(rw.ValEventNo) + ", " + eventName;
					break;
				case EventKind.Action:
					rw.ValEventNameFull = "Projekthändelse " + Field.ToString(rw.ValEventNo) + ", " + eventName;
					break;
				case EventKind.Alarm:
					rw.ValEventNameFull = "Meddelande " + Field.ToString(rw.ValEventNo) + ", " + eventName;
					break;
				// Unlisted kinds leave both name fields unchanged.
				default:
					return;
			}
		}

		/// <summary>
		/// Maps the event kind to the code list used for event type lookups. OutgoingOrder, Action
		/// and unlisted kinds map to None, which makes any given type code invalid.
		/// </summary>
		private CodeListType GetEventTypeCLType(ExCollEventTableRow e)
		{
			if (Field.HasValue(e.ValEventKind) == false)
				return CodeListType.None;

			CodeListType ct = CodeListType.None;
			switch ((EventKind)Convert.ToInt32(e.ValEventKind))
			{
				case EventKind.ContactSet:
					ct = CodeListType.ContactSetType;
					break;
				case EventKind.IncomingContact:
					ct = CodeListType.IncomingCommEventType;
					break;
				case EventKind.OutgoingContact:
					ct = CodeListType.OutgoingCommEventType;
					break;
				case EventKind.OutgoingOrder:
					ct = CodeListType.None;
					break;
				case EventKind.OutgoingQuote:
					ct = CodeListType.QuoteType;
					break;
				case EventKind.Action:
					ct = CodeListType.None;
					break;
				default:
					ct = CodeListType.None;
					break;
			}
			return ct;
		}

		/// <summary>
		/// Only IncomingContact has a condition code list; all other kinds, and a missing kind,
		/// return None.
		/// </summary>
		private CodeListType GetConditionCLType(ExCollEventTableRow e)
		{
			if (Field.HasValue(e.ValEventKind) == false)
				return CodeListType.None;

			CodeListType ct = CodeListType.None;
			if (Convert.ToInt32(e.ValEventKind) == (int)EventKind.IncomingContact)
				ct = CodeListType.CommEventCondition;

			return ct;
		}

		/// <summary>
		/// Returns null when no contact ID is given. Otherwise it fills a new row made by NewRow
		/// through LookupData. The row is not added to the table here.
		/// </summary>
		private static ExtContactTableRow LookupContactRow(DbSettings li, Object val, ExtContactTable tblContact)
		{
			// Builds a lookup row for the given contact ID
			//
			if (Field.ToValue(val) == null)
				return null;

			ExtContactTableRow rw = tblContact.NewRow();
			LookupData(li, tblContact, val, rw); 
			return rw;
		}
	}
}
