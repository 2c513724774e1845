/*
 * Validates the exchange-job collection event rows. The table-level Validate raises SyncTable and
 * then validates every row by index. The row-level Validate skips deleted, detached and unchanged
 * rows, assigns item IDs, fills defaults, and stops for update kind None. For other rows it
 * resolves the code/ID pairs for event type, both contacts, project and condition against the code
 * dataset. Each pair is either rewritten from the matching row or flagged invalid. It then checks
 * costs and partial dates, builds the event's display names through CreateName, and checks the
 * columns that each event kind requires. The code-list type used for event types and conditions
 * depends on the event kind.
 */
using System;
using System.Data;

using Pellavo.Data.Common;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Handle rules for a collection of row (entries) in the temporary table - dataset ExJob ExColleventTable.
    /// </summary>
	public class ExCollEventTableRules : DataTableRules
	{
		// Parts of the full event name built in FormatSeek.
		private const string TEXT_ENTRY_SEPARATOR = ", ";
		/// <summary>
		/// Joins the contact code and the contact's full name in exchange and loan names.
		/// </summary>
		private const string TEXT_CODE_SEPARATOR = "-";
		/// <summary>
		/// Put in front of the reference when one is appended to a contact name.
		/// </summary>
		private const string TEXT_ENTRY_AFTER_SEPARATOR = ", ";
		private const string TEXT_TASK_CAPTION = "Task ";
		private const string TEXT_EXCHANGE_CAPTION = "Exchange ";
		private const string TEXT_LOAN_CAPTION = "Loan ";
		private const string TEXT_INSPECTION_CAPTION = "Inspection ";
		private const string TEXT_FUNDING_CAPTION = "Funding ";
		private const string TEXT_TOUR_CAPTION = "Tour ";
		private const string TEXT_OBSERVATION_CAPTION = "Observation ";

        #region Private Members - Fields

        /// <summary>
        /// One generator per rules instance; it supplies ExItemID values for rows that have none
        /// yet.
        /// </summary>
        private IdGen mExItemIdGenerator = new IdGen();

        #endregion

        #region Constructors

        public ExCollEventTableRules() : base()
        {
        }
        #endregion

        #region Public Members - Events

        /// <summary>
        /// Raised once per table, with the table as sender, before the rows are validated.
        /// </summary>
        public override event TableRulesSyncTableEventHandler SyncTable;

        /// <summary>
        /// Raised for each live row after EndEdit; a handler may delete or detach the row, so its
        /// state is checked again afterwards.
        /// </summary>
        public override event TableRulesSyncRowEventHandler SyncRow;

        #endregion
        #region Public Members - Methods

        /// <summary>
        /// Does nothing for this table.
        /// </summary>
        public override void FormatSeek(DataRow rwBase)
		{
		}

        /// <summary>
        /// Handle validation rules for a collection of rows in the database or temporary table - dataset ExJob ExCollEventTable
        /// </summary>
        /// <param name="dbSettings">A <see cref="DbSettings"/> object representing the settings for a connected database.</param>
        /// <param name="dtBase"> DataTable representing the collection of rows to be validated.</param>
        /// <param name="lookupDataSet"> A <see cref="ILookupDataSet"/> object providing the lookup data sets.</param>
		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			ExCollEventTable tbl = (ExCollEventTable)dtBase;

			if (this.SyncTable != null)
			{
				this.SyncTable(dtBase, new EventArgs());
			}

			for (int i = 0; i < tbl.Count; ++i)
			{
				this.Validate(dbSettings, tbl[i], lookupDataSet);
			}
		}

		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			ExCollEventTableRow rw = (ExCollEventTableRow)rwBase;
			// Old errors are cleared so that each pass reports only what it finds now.
			if (rw.HasErrors)
			{
				rw.ClearErrors();
			}

			// EndEdit commits pending edits so that RowState reflects them.
			rw.EndEdit();
			if (rw.RowState == DataRowState.Deleted)
			{
				return;
			}

			if (this.SyncRow != null)
			{
				this.SyncRow(rw, new EventArgs());
			}

			// A SyncRow handler may have removed the row, so its state is read again.
			if (rw.RowState == DataRowState.Deleted ||
				rw.RowState == DataRowState.Detached)
			{
				return;
			}

			// A row with no changes has nothing to validate.
			if (rw.RowState == DataRowState.Unchanged)
			{
				return;
			}

            CodeDataSet dsCode;
            UserCredDataSet dsUserCred = (UserCredDataSet)lookupDataSet.GetDataSet(typeof(UserCredDataSet).FullName);
            CodeListTableRow rwCodeLt;

			dsCode = (CodeDataSet)lookupDataSet.GetDataSet(typeof(CodeDataSet).FullName);

            // A missing or negative ID, such as -1 on a new row, is replaced by the next ID for
            // this table.
            if (Convert.IsDBNull(rw.ValExItemID) || Convert.ToInt32(rw.ValExItemID) < 0)
            {
                rw.ValExItemID = this.mExItemIdGenerator.NextId(dbSettings, rw.Table);
            }

			if (Convert.IsDBNull(rw.ValExItemStatus))
			{
				rw.ValExItemStatus = ExItemStatusType.None;
			}

			if (Convert.IsDBNull(rw.ValExUpdKind))
			{
				rw.ValExUpdKind = ExUpdKindType.None;
			}

			// An invalid update kind for this EventID is recorded as an error, but validation
			// continues.
			if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValEventID))
			{
				rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());
			}

			// For update kind None, validation stops after the ID and the defaults.
			if (rw.ValExUpdKind.Equals((int)ExUpdKindType.None))
			{
				return;
			}

			// Each code/ID pair is handed to EmptyField.ClearEmptyMarkWithColumn before the lookups below resolve
			// it.
			EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColEventTypeCode, rw.Table.ColEventTypeID);
            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColContactCode, rw.Table.ColContactID);
            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColContact2Code, rw.Table.ColContact2ID);
            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColConditionCode, rw.Table.ColConditionID);
            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColProjectCode, rw.Table.ColProjectID);

			EmptyField.ClearAllEmptyMarks(rw);

			// The collection ID is overwritten from the user credentials on every pass; the
			// code-list lookups below are scoped by it.
			rw.ValCollID = UserCredDataSetRules.CollID(dsUserCred);

			// Kind of event
			if (!Field.HasValue(rw.ValEventKind))
			{
				rw.SetColumnError(rw.Table.ColEventKind, ValueMissingText());
			}

			// Kind of operation
			if (!Field.HasValue(rw.ValEventEntryKind))
			{
				rw.SetColumnError(rw.Table.ColEventEntryKind, ValueMissingText());
			}

			// Applies only to inspections; the EventType column (not the type code) gets National
			// when it is empty.
			if (Field.HasValue(rw.ValEventKind) &&
				Convert.ToInt32(rw.ValEventKind) == (int)EventKind.Inspection &&
				!Field.HasValue(rw.ValEventType))
			{
				// Default for inspection
				rw.ValEventType = CollectionInspectionType.National;
			}

			if (Field.HasValue(rw.ValEventTypeCode) ||
				Field.HasValue(rw.ValEventTypeID))
			{
				CodeListTableRow rwCodeLtType = null;

				// For inspection, tour, observation or an unknown kind the list type is Undefined,
				// so any event type code or ID given for them is flagged invalid.
				CodeListType codeListType = this.FindEventTypeCodeListType(rw);

				if (codeListType != CodeListType.Undefined)
				{
					// The code takes precedence over the ID when both are given.
					if (Field.HasValue(rw.ValEventTypeCode))
					{
						rwCodeLtType = dsCode.GetCodeListTableRowByCode(rw.ValCollID, rw.ValEventTypeCode, codeListType);
					}
					else
					{
						rwCodeLtType = dsCode.GetCodeListTableRowByID(rw.ValCollID, rw.ValEventTypeID, codeListType);
					}
				}

				if (rwCodeLtType != null)
				{
					// Both halves of the pair are rewritten from the found code row so that they
					// stay consistent.
					rw.ValEventTypeID = rwCodeLtType.ValCodeID;
					rw.ValEventTypeCode = rwCodeLtType.ValCodeValue;
				}
				else
				{
					rw.SetColumnError(rw.Table.ColEventTypeCode, ValueInvalidText());
				}
			}

			// An event with no status gets Open.
			if (Field.ToValue(rw.ValEventStatus) == null)
			{
				rw.ValEventStatus = (int)EventStatus.Open;
			}

			if (!DatePartial.IsValid(rw.ValEventStatusDate))
			{
				rw.SetColumnError(rw.Table.ColEventStatusDate, ValueInvalidText());
			}

			// Contact
			if (Field.HasValue(rw.ValContactCode) ||
				Field.HasValue(rw.ValContactID))
			{
				ExtContactTable tblExtCont;

                tblExtCont = dsCode.ExtContactTable;
				ExtContactTableRow rwExtContact = null;

				if (Field.HasValue(rw.ValContactCode))
				{
					rwExtContact = FindRowByField(tblExtCont, tblExtCont.ColContactCode, Field.ToString(rw.ValContactCode)) as ExtContactTableRow;
				}
				else
				{
					rwExtContact = tblExtCont.FindByContactID(Convert.ToInt32(rw.ValContactID));
				}

				if (rwExtContact != null)
				{
					rw.ValContactID = rwExtContact.ValContactID;
					rw.ValContactCode = rwExtContact.ValContactCode;
				}
				else
				{
					rw.SetColumnError(rw.Table.ColContactCode, ValueInvalidText());
				}
			}

            // The second contact is resolved against the same contact table, and its errors go on
            // the Contact2Code column.
            if (Field.HasValue(rw.ValContact2Code) ||
                Field.HasValue(rw.ValContact2ID))
            {
				ExtContactTable tblExtCont;

                tblExtCont = dsCode.ExtContactTable;
                ExtContactTableRow rwExtContact = null;

                if (Field.HasValue(rw.ValContact2Code))
                {
                    rwExtContact = FindRowByField(tblExtCont, tblExtCont.ColContactCode, Field.ToString(rw.ValContact2Code)) as ExtContactTableRow;
                }
                else
                {
                    rwExtContact = tblExtCont.FindByContactID(Convert.ToInt32(rw.ValContact2ID));
                }

                if (rwExtContact != null)
                {
                    rw.ValContact2ID = rwExtContact.ValContactID;
                    rw.ValContact2Code = rwExtContact.ValContactCode;
                }
                else
                {
                    rw.SetColumnError(rw.Table.ColContact2Code, ValueInvalidText());
                }
            }

            // CreateName runs after the first contact has been resolved, so it reads the
            // normalized ContactID.
            CreateName(dbSettings, rw, dsCode.ExtContactTable);

			// Project				
			if (Field.HasValue(rw.ValProjectCode) ||
				Field.HasValue(rw.ValProjectID))
			{
				ProjectTable tblProj;

                tblProj = dsCode.ProjectTable;
				ProjectTableRow rwManagement = null;

				if (Field.HasValue(rw.ValProjectCode))
				{
					rwManagement = FindRowByField(tblProj, tblProj.ColProjectCode, Field.ToString(rw.ValProjectCode)) as ProjectTableRow;
				}
				else
				{
					rwManagement = tblProj.FindByProjectID(Convert.ToInt32(rw.ValProjectID));
				}

				if (rwManagement != null)
				{
					rw.ValProjectID = rwManagement.ValProjectID;
					rw.ValProjectCode = rwManagement.ValProjectCode;
				}
				else
				{
					rw.SetColumnError(rw.Table.ColProjectCode, ValueInvalidText());
				}
			}

			object objValue;

			// On success the value formatted by Misc.FormatDecimal replaces the cost; on failure
			// the original value stays and the column is flagged.
			if (!Misc.FormatDecimal(rw.ValExpCost, 10, 2, out objValue))
			{
				rw.SetColumnError(rw.Table.ColExpCost, ValueInvalidText());
			}
			else
			{
				rw.ValExpCost = objValue;
			}

			if (!Misc.FormatDecimal(rw.ValActCost, 10, 2, out objValue))
			{
				rw.SetColumnError(rw.Table.ColActCost, ValueInvalidText());
			}
			else
			{
				rw.ValActCost = objValue;
			}

			// Each date column is checked on its own; a failure only flags that column.
			if (!DatePartial.IsValid(rw.ValStartDate))
			{
				rw.SetColumnError(rw.Table.ColStartDate, ValueInvalidText());
			}

			if (!DatePartial.IsValid(rw.ValEndDate))
			{
				rw.SetColumnError(rw.Table.ColEndDate, ValueInvalidText());
			}

			if (!DatePartial.IsValid(rw.ValCorrStartDate))
			{
				rw.SetColumnError(rw.Table.ColCorrStartDate, ValueInvalidText());
			}

			if (!DatePartial.IsValid(rw.ValCorrEndDate))
			{
				rw.SetColumnError(rw.Table.ColCorrEndDate, ValueInvalidText());
			}

            if (!DatePartial.IsValid(rw.ValOutAction1Date))
            {
                rw.SetColumnError(rw.Table.ColOutAction1Date, ValueInvalidText());
            }

            if (!DatePartial.IsValid(rw.ValOutAction2Date))
            {
                rw.SetColumnError(rw.Table.ColOutAction2Date, ValueInvalidText());
            }
            
            if (!DatePartial.IsValid(rw.ValInAction1Date))
            {
                rw.SetColumnError(rw.Table.ColInAction1Date, ValueInvalidText());
            }

            if (!DatePartial.IsValid(rw.ValInAction2Date))
            {
                rw.SetColumnError(rw.Table.ColInAction2Date, ValueInvalidText());
            }
            
			// A condition code list exists only for loans, so a condition code or ID on any other
			// kind of event is flagged invalid.
			if (Field.HasValue(rw.ValConditionCode) ||
				Field.HasValue(rw.ValConditionID))
			{
				rwCodeLt = null;

				CodeListType codeListType = this.FindConditionCodeListType(rw);

				if (codeListType != CodeListType.Undefined)
				{
					if (Field.HasValue(rw.ValConditionCode))
					{
						rwCodeLt = dsCode.GetCodeListTableRowByCode(rw.ValCollID, rw.ValConditionCode, codeListType);
					}
					else
					{
						rwCodeLt = dsCode.GetCodeListTableRowByID(rw.ValCollID, rw.ValConditionID, codeListType);
					}
				}

				if (rwCodeLt != null)
				{
					rw.ValConditionID = rwCodeLt.ValCodeID;
					rw.ValConditionCode = rwCodeLt.ValCodeValue;
				}
				else
				{
					rw.SetColumnError(rw.Table.ColConditionCode, ValueInvalidText());
				}
			}

			// The required-column check runs after all lookups and defaults have been applied, so
			// filled-in values count as present.
			this.ValidateTextToColumn(rw);			
			this.PostValidate(rw);
		}

		#endregion

		#region Private Members

		/// <summary>
		/// Flags as missing every column that the event kind requires but that has no value. A row
		/// with no kind is skipped here because Validate has already flagged the kind as missing.
		/// </summary>
		private void ValidateTextToColumn(ExCollEventTableRow rw)
		{
			ExCollEventTable tbl = rw.Table;

			if (!Field.HasValue(rw.ValEventKind))
			{
				return;
			}

			// A kind not named below leaves this empty, so nothing is required. For example, a
			// loan with no end date gets a missing-value error on EndDate.
			DataColumn[] arrColReq = new DataColumn[0];

			// Any kind not listed here leaves arrColReq empty, so no column is required.
			switch ((EventKind)Convert.ToInt32(rw.ValEventKind))
			{
				case EventKind.Task:
					arrColReq = new DataColumn[] {
						tbl.ColEventName };
					break;
				case EventKind.Exchange:
					arrColReq = new DataColumn[] {
						tbl.ColEventType,
						tbl.ColContactCode	// Desitination institution
                        };
					break;
				case EventKind.Loan:
					arrColReq = new DataColumn[] {
						tbl.ColEventType,
						tbl.ColContactCode,
						tbl.ColEndDate
                        };
					break;
				case EventKind.Inspection:
					arrColReq = new DataColumn[] {
						tbl.ColEventName };
					break;
				case EventKind.Funding:
					arrColReq = new DataColumn[] {
						tbl.ColEventName };
					break;
				case EventKind.Tour:
					arrColReq = new DataColumn[] {
						tbl.ColEventName,
						tbl.ColEventType };
					break;
				case EventKind.Observation:
					arrColReq = new DataColumn[] {
						tbl.ColOwnerInit,
						tbl.ColEventStatusDate };
					break;
			}

			for (int i = 0; i < arrColReq.Length; ++i)
			{
				if (!Field.HasValue(rw[arrColReq[i]]))
				{
					rw.SetColumnError(arrColReq[i], ValueMissingText());
				}
			}
		}
        #endregion

        #region Public Members - Static Methods

        /// <summary>
        /// Builds the display names once. It does nothing when the default-language text of the
        /// event name is empty, when a full name already exists, or when the kind is missing.
        /// </summary>
        public static void CreateName(DbSettings dbSettings, ExCollEventTableRow rw, ExtContactTable tblContact)
		{
			ExtContactTableRow rwContact;

			// The event name is read through LangHandler.GetDefaultText, and its default-language
			// text is what is used below.
			string strEventName = Field.ToString(LangHandler.GetDefaultText(rw.ValEventName));

			if (strEventName.Length == 0 ||
				Field.HasValue(rw.ValEventNameFull))
			{
				return;
			}

			if (!Field.HasValue(rw.ValEventKind))
			{
				return;
			}

			switch ((EventKind)Convert.ToInt32(rw.ValEventKind))
			{
				case EventKind.Task:
					// For example, event number 7 named Survey becomes "Task 7, Survey";
					// inspection, funding, tour and observation follow the same pattern with their
					// own captions.
					rw.ValEventNameFull = TEXT_TASK_CAPTION +
						Field.ToString(rw.ValEventNo) + TEXT_ENTRY_SEPARATOR + strEventName;
					break;
				case EventKind.Exchange:
                    // The contact is loaded by ContactID through FetchContact, not found in the
                    // lookup table directly.
                    rwContact = ExCollEventTableRules.FetchContact(dbSettings, rw.ValContactID, tblContact);
					string strContactPart = (rwContact != null && Field.HasValue(rwContact.ValContactCode) ?
						Field.ToString(rwContact.ValContactCode) + TEXT_CODE_SEPARATOR + Field.ToString(rwContact.ValContactNameFull) :
						string.Empty);

					string strReference = (Field.HasValue(rw.ValReference) ?
						TEXT_ENTRY_AFTER_SEPARATOR + Field.ToString(rw.ValReference) :
						string.Empty);

					// The event name itself is replaced. For example, contact code ABC, full name
					// Museum and reference R1 give "ABC-Museum, R1". With no contact part, the
					// event number is used instead.
					rw.ValEventName =
						(strContactPart.Length > 0 ?
							strContactPart + strReference :
							Field.ToString(rw.ValEventNo));

                    // Continuing that example with event number 12, the full name is "Exchange 12,
                    // ABC-Museum, R1".
                    rw.ValEventNameFull = TEXT_EXCHANGE_CAPTION + Field.ToString(rw.ValEventNo) +
							TEXT_ENTRY_SEPARATOR + strContactPart + strReference;
					break;
				case EventKind.Loan:
                    // Loans build both names exactly as exchanges do, with the loan caption.
                    rwContact = ExCollEventTableRules.FetchContact(dbSettings, rw.ValContactID, tblContact);
					strContactPart = (rwContact != null && Field.HasValue(rwContact.ValContactCode) ?
						Field.ToString(rwContact.ValContactCode) + TEXT_CODE_SEPARATOR + Field.ToString(rwContact.ValContactNameFull) :
						string.Empty);
					strReference = (Field.HasValue(rw.ValReference) ?
						TEXT_ENTRY_AFTER_SEPARATOR + Field.ToString(rw.ValReference) :
						string.Empty);

					rw.ValEventName =
						(strContactPart.Length > 0 ?
						strContactPart + strReference :
						Field.ToString(rw.ValEventNo));
					rw.ValEventNameFull = TEXT_LOAN_CAPTION + Field.ToString(rw.ValEventNo) +
							TEXT_ENTRY_SEPARATOR + strContactPart + strReference;
					break;
				case EventKind.Inspection:
					rw.ValEventNameFull = TEXT_INSPECTION_CAPTION +
						Field.ToString(rw.ValEventNo) + TEXT_ENTRY_SEPARATOR + strEventName;
					break;
				case EventKind.Funding:
					rw.ValEventNameFull = TEXT_FUNDING_CAPTION +
						Field.ToString(rw.ValEventNo) + TEXT_ENTRY_SEPARATOR + strEventName;
					break;
				case EventKind.Tour:
					rw.ValEventNameFull = TEXT_TOUR_CAPTION +
						Field.ToString(rw.ValEventNo) + TEXT_ENTRY_SEPARATOR + strEventName;
					break;
				case EventKind.Observation:
					rw.ValEventNameFull = TEXT_OBSERVATION_CAPTION +
						Field.ToString(rw.ValEventNo) + TEXT_ENTRY_SEPARATOR + strEventName;
					break;
			}
		}

		#endregion

		#region Private Members - Methods

		/// <summary>
		/// Maps the event kind to the code list used for event types; only task, exchange, loan and
		/// funding have one.
		/// </summary>
		private CodeListType FindEventTypeCodeListType(ExCollEventTableRow rw)
		{
			if (!Field.HasValue(rw.ValEventKind))
			{
				return CodeListType.Undefined;
			}

			switch ((EventKind)Convert.ToInt32(rw.ValEventKind))
			{
				case EventKind.Task:
					return CodeListType.TaskType;
				case EventKind.Exchange:
					return CodeListType.ExchangeType;
				case EventKind.Loan:
					return CodeListType.LoanType;
				case EventKind.Inspection:
                    return CodeListType.Undefined;
				case EventKind.Funding:
					return CodeListType.FundingType;
				case EventKind.Tour:
                    return CodeListType.Undefined;
				case EventKind.Observation:
					return CodeListType.Undefined;
				default:
					return CodeListType.Undefined;
			}
		}

		/// <summary>
		/// Only loans have a condition code list; every other kind, or a missing kind, gives
		/// Undefined.
		/// </summary>
		private CodeListType FindConditionCodeListType(ExCollEventTableRow rw)
		{
			if (!Field.HasValue(rw.ValEventKind))
			{
				return CodeListType.Undefined;
			}

			EventKind eventKind = (EventKind)Convert.ToInt32(rw.ValEventKind);

            if (eventKind == EventKind.Loan)
            {
                return CodeListType.LoanConditionType;
            }

			return CodeListType.Undefined;
		}

		/// <summary>
		/// Returns null when the contact ID has no value. Otherwise it makes a new row from the
		/// contact table's NewRow, which is not added to the table here, and fills it through
		/// LookupData.
		/// </summary>
		private static ExtContactTableRow FetchContact(DbSettings dbSettings, object objContactID, ExtContactTable tblExtContact)
		{
			if (Field.ToValue(objContactID) == null)
			{
				return null;
			}

			ExtContactTableRow rwContact = tblExtContact.NewRow();

			LookupData(dbSettings, tblExtContact, objContactID, rwContact);

			return rwContact;
		}

		#endregion
	}
}
