/*
 * Applies validation rules to event rows in a collection table. Table validation raises SyncTable
 * once and then validates each row by index. Row validation clears old errors and commits pending
 * edits. It skips deleted, detached and unchanged rows and raises SyncRow. Then it fills defaults
 * such as IDs, collection, per-collection event number, status and owner, builds display names,
 * checks costs and date ranges, loads stored image or document content, and applies the
 * required-field rules for the event kind before the base PostValidate. The one IdGen instance
 * held in mdGen supplies both the event ID and the event number.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
  /// <summary>
  /// Provides methods that implement validation of the <see cref="CollEventTableRow"> object.
  /// </summary>
  public class CollEventTableRules : DataTableRules
  {
    /// <summary>
    /// Each rules instance holds one generator, used for new event IDs and for event numbers scoped
    /// by collection and kind.
    /// </summary>
    private IdGen mdGen = new IdGen();

    /// <summary>
    /// Initialises a new instance of the object.
    /// </summary>
    public CollEventTableRules()
      : base() {}

    /// <summary>
    /// Occurs just before the dataset is validated.
    /// </summary>
    public override event TableRulesSyncTableEventHandler SyncTable;

    /// <summary>
    /// Occurs just before the row is validated.
    /// </summary>
    public override event TableRulesSyncRowEventHandler SyncRow;

    /// <summary>
    /// Formats the seek columns.
    /// </summary>
    public override void FormatSeek(DataRow rwBase) {}

    /// <summary>
    /// Validates the entire object.
    /// </summary>
    public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
    {
      // The cast throws InvalidCastException for any other table type.
      CollEventTable dt = (CollEventTable)dtBase;

      // Raised once, before any row is checked, so handlers can change the table first.
      if(SyncTable != null)
        SyncTable(dtBase, new System.EventArgs());

      // Deleted rows are still counted here; the row overload returns early for them.
      for(int i = 0; i < dt.Count; i++)
        Validate(dbSettings, dt[i], lookupDataSet);
    }

    /// <summary>
    /// Validates the specified row.
    /// </summary>
    public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
    {
      // The cast throws if the row does not belong to a CollEventTable.
      CollEventTableRow rw = (CollEventTableRow)rwBase;

      // Drops errors from an earlier pass, so after this method the row shows only errors found
      // now.
      if(rw.HasErrors)
          rw.ClearErrors();

      // Commits any proposed values, so RowState and the current version include pending edits
      // before the state checks below.
      rw.EndEdit();

      // Don't validate a "deleted" row
      if(rw.RowState == DataRowState.Deleted)
        return;

      // Provide a syncing point for the row
      if(SyncRow != null)
        SyncRow(rw, new System.EventArgs());

      // A syncing event may have caused a row update/delete so revalidate
      if(rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
        // Row is deleted or detached so no point validating
        return;

      // Do not validate if state is "Unchanged"
      if(rw.RowState == DataRowState.Unchanged)
        return;

      // The lookups are fetched only after the state checks, so skipped rows never touch the
      // lookup data set.
      UserCredDataSet dsUserCred = (UserCredDataSet)lookupDataSet.GetDataSet(UserCredDataSetRules.TableName);
      // The code data set supplies default list IDs and, through CreateName, the external contact
      // table.
      CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet(typeof(CodeDataSet).Name);

      // The current user's collection is the default for ValCollID and the scope for every
      // code-list default below.
      int collID = UserCredDataSetRules.CollID(dsUserCred);

      // Event ID
      if(Convert.IsDBNull(rw.ValEventID) || Convert.ToInt32(rw.ValEventID) <= 0)
      {
        // Generate new event id
        rw.ValEventID = mdGen.NextId(dbSettings, rw.Table);
      }

      // Collection
      if(Field.ToValue(rw.ValCollID) == null)
        rw.ValCollID = collID;

      // The row must carry an event kind here, because Convert.ToInt32 throws InvalidCastException
      // on DBNull.
      EventKind eventKind = (EventKind)Convert.ToInt32(rw.ValEventKind);

      // Event Number
      if(!rw.HasVersion(DataRowVersion.Original) || !Field.HasValue(rw[rw.Table.ColEventNo, DataRowVersion.Original]))
      {
        // Get a new value for the field
        IdGenField seekCol = new IdGenField(rw.Table.ColEventNo.ColumnName, null, null);
        // The collection and kind are passed with their row values as key fields, so the next
        // number is sought within that pair and not across the whole table.
        IdGenField colID = new IdGenField(rw.Table.ColCollID.ColumnName, rw.ValCollID, null);
        IdGenField colKind = new IdGenField(rw.Table.ColEventKind.ColumnName, rw.ValEventKind, null);

        // This branch runs only when there is no original event number, as on a new row. An edited
        // row falls to the else branch, which puts any changed number back to its original value.
        int eventNo = (int)mdGen.NextSubId(dbSettings, rw.Table, seekCol, new[] { colID, colKind }, null);
        rw.ValEventNo = eventNo;
      }
      else if(Field.HasChanged(rw, rw.Table.ColEventNo))
      {
          // Number cannot be changed
          rw.ValEventNo = rw[rw.Table.ColEventNo, DataRowVersion.Original];
      }

      // This is required as it is a key used to find other records (such as items)
      if(Field.ToValue(rw.ValEventIDRel) == null)
        rw.ValEventIDRel = rw.ValEventID;

      // Create names
      CreateName(dbSettings, rw, dsCode);

      // DEFAULTS
      if(eventKind == EventKind.Tour)
      {
        // Tour defaults fill only empty fields and never overwrite a value the user entered.
        if(!Field.HasValue(rw.ValEventType))
            rw.ValEventType = (int)EventType.Outgoing;
        // The Yes default is stored as the integer value of the YesNo enum, as the Outgoing type
        // above is.
        if(!Field.HasValue(rw.ValUseRoute))
            rw.ValUseRoute = (int)YesNo.Yes;
      }

      // Event type (list)
      if(Convert.IsDBNull(rw.ValEventTypeID))
      {
        // Only Task and Funding get a default list entry for the collection; every other kind
        // keeps DBNull.
        if(eventKind == EventKind.Task)
          rw.ValEventTypeID = CodeDataSetRules.GetDefaultID(dsCode, CodeListType.TaskType, collID);
        else if(eventKind == EventKind.Funding)
          rw.ValEventTypeID = CodeDataSetRules.GetDefaultID(dsCode, CodeListType.FundingType, collID);
      }

      // Status (list)
      if(Field.ToValue(rw.ValEventStatus) == null)
        rw.ValEventStatus = (int)EventStatus.Open;

      // If status changes, should automatically update the status date if left blank
      if(Field.HasChanged(rw, rw.Table.ColEventStatus))
      {
        // When the status changes, the date is reset to today unless the user also changed the
        // date and it holds a value. For example, changing Open to Closed with the date untouched
        // stores today's date in SQL date format.
        if(Field.ToValue(rw.ValEventStatusDate) == null || !Field.HasChanged(rw, rw.Table.ColEventStatusDate))
          rw.ValEventStatusDate = System.DateTime.Now.ToString(DateTimeIso.DateFormatSql);
      }

      // Status date
      if(!DatePartial.IsValid(rw.ValEventStatusDate))
          rw.SetColumnError(rw.Table.ColEventStatusDate, ValueInvalidText());

      // Priority (list)
      if(Field.ToValue(rw.ValPriority) == null)
        rw.ValPriority = 0;

      // Responsible officer (list)
      if(!Field.HasValue(rw.ValOwnerInit))
          rw.ValOwnerInit = UserCredDataSetRules.UserInit(dsUserCred);

      // Expense cost
      {
        // Costs are formatted with the arguments 10 and 2. On failure the raw value stays and the
        // column gets an error; on success the formatted value replaces it.
        object val;
        // The braces scope val to this block, so the actual-cost block below can declare its own.
        if(!Misc.FormatDecimal(rw.ValExpCost, 10, 2, out val))
          rw.SetColumnError(rw.Table.ColExpCost, ValueInvalidText());
        else
          rw.ValExpCost = val;
      }

      // Actual cost
      {
        // Same handling as the expected cost, applied to the actual cost column.
        object val;
        if(!Misc.FormatDecimal(rw.ValActCost, 10, 2, out val))
          rw.SetColumnError(rw.Table.ColActCost, ValueInvalidText());
        else
          rw.ValActCost = val;
      }

      // Start date
      if(!DatePartial.IsValid(rw.ValStartDate))
        rw.SetColumnError(rw.Table.ColStartDate, ValueInvalidText());
      // End date
      if(!DatePartial.IsValid(rw.ValEndDate))
        rw.SetColumnError(rw.Table.ColEndDate, ValueInvalidText());
      // Make sure end is >= start
      bool s_v = (Field.HasValue(rw.ValStartDate) && DatePartial.IsValid(rw.ValStartDate));
      // The order check runs only when both dates exist and are valid, so an empty or invalid date
      // never causes a second error here.
      bool e_v = (Field.HasValue(rw.ValEndDate) && DatePartial.IsValid(rw.ValEndDate));
      // Dates are compared as strings, so order depends on the stored text sorting the same way as
      // the dates. An out-of-order pair puts the error on the end column, not the start.
      if(s_v)
        if(e_v && Field.ToString(rw.ValStartDate).CompareTo(Field.ToString(rw.ValEndDate)) > 0)
            rw.SetColumnError(rw.Table.ColEndDate, ValueInvalidText());

      // Correspondence start date
      if(!DatePartial.IsValid(rw.ValCorrStartDate))
        rw.SetColumnError(rw.Table.ColCorrStartDate, ValueInvalidText());
      // Correspondence end date
      if(!DatePartial.IsValid(rw.ValCorrEndDate))
        rw.SetColumnError(rw.Table.ColCorrEndDate, ValueInvalidText());
      // Make sure end is >= start
      s_v = (Field.HasValue(rw.ValCorrStartDate) && DatePartial.IsValid(rw.ValCorrStartDate));
      // Same range rule for the correspondence dates, with the error placed on the correspondence
      // end date.
      e_v = (Field.HasValue(rw.ValCorrEndDate) && DatePartial.IsValid(rw.ValCorrEndDate));
      if(s_v)
        if(e_v && Field.ToString(rw.ValCorrStartDate).CompareTo(Field.ToString(rw.ValCorrEndDate)) > 0)
          rw.SetColumnError(rw.Table.ColCorrEndDate, ValueInvalidText());

      // Outgoing Action 1 Date
      if(!DatePartial.IsValid(rw.ValOutAction1Date))
          rw.SetColumnError(rw.Table.ColOutAction1Date, ValueInvalidText());
      // Outgoing Action 2 Date
      if(!DatePartial.IsValid(rw.ValOutAction2Date))
        rw.SetColumnError(rw.Table.ColOutAction2Date, ValueInvalidText());
      // Make sure end is >= start
      s_v = (Field.HasValue(rw.ValOutAction1Date) && DatePartial.IsValid(rw.ValOutAction1Date));
      // Action 2 must not come before Action 1 for outgoing actions; an error marks Action 2.
      e_v = (Field.HasValue(rw.ValOutAction2Date) && DatePartial.IsValid(rw.ValOutAction2Date));
      if(s_v)
        if(e_v && Field.ToString(rw.ValOutAction1Date).CompareTo(Field.ToString(rw.ValOutAction2Date)) > 0)
            rw.SetColumnError(rw.Table.ColOutAction2Date, ValueInvalidText());

      // Incoming Action 1 Date
      if(!DatePartial.IsValid(rw.ValInAction1Date))
          rw.SetColumnError(rw.Table.ColInAction1Date, ValueInvalidText());
      // Incoming Action 2 Date
      if(!DatePartial.IsValid(rw.ValInAction2Date))
        rw.SetColumnError(rw.Table.ColInAction2Date, ValueInvalidText());
      // Make sure end is >= start
      s_v = (Field.HasValue(rw.ValInAction1Date) && DatePartial.IsValid(rw.ValInAction1Date));
      // Same ordering rule for incoming actions, with an error placed on incoming Action 2.
      e_v = (Field.HasValue(rw.ValInAction2Date) && DatePartial.IsValid(rw.ValInAction2Date));
      if(s_v)
        if(e_v && Field.ToString(rw.ValInAction1Date).CompareTo(Field.ToString(rw.ValInAction2Date)) > 0)
            rw.SetColumnError(rw.Table.ColInAction2Date, ValueInvalidText());

      // Exhibition - condition (list)
      if(Convert.IsDBNull(rw.ValConditionID) && eventKind == EventKind.Loan)
        rw.ValConditionID = CodeDataSetRules.GetDefaultID(dsCode, CodeListType.LoanConditionType, collID);

      // Image
      if(Field.HasValue(rw.ValImageThumb))
      {
        // The full image is loaded from the database only when a thumbnail exists and the full
        // image is missing. With no thumbnail, the full image is cleared in the else branch.
        if(!Field.HasValue(rw.ValImageFull))
          rw.ValImageFull = GetImage(dbSettings, rw);
      }
      else
        rw.ValImageFull = DBNull.Value;

      // DOCUMENT
      if(!Field.HasValue(rw.ValDocContent) && Field.HasValue(rw.ValDocFileName))
        GetDocument(dbSettings, rw);

      // Runs after all defaults, so defaulted values such as owner and status date count as
      // present.
      ValidateRequired(rw);

      // The base class finishes the row once every column error for this pass has been set.
      base.PostValidate(rw);
    }

    /// <summary>
    /// Each event kind has its own list of columns that must have a value. A missing value gets
    /// ValueMissingText. Columns in colsInv are flagged invalid only when they hold a value.
    /// </summary>
    private static void ValidateRequired(CollEventTableRow rw)
    {
      CollEventTable dt = rw.Table;

      DataColumn[] cols = null;
      DataColumn[] colsInv = null;

      // A kind not listed leaves both arrays null, so no required checks apply.
      switch((EventKind)Convert.ToInt32(rw.ValEventKind))
      {
        case EventKind.Task:
          cols = new DataColumn[] {
            dt.ColEventName
          };
          break;
        case EventKind.Exchange:
          cols = new DataColumn[] {
            dt.ColEventType, dt.ColContactID
          };
          break;
        case EventKind.Loan:
          cols = new DataColumn[] {
            dt.ColEventType, dt.ColContactID, dt.ColEndDate
          };
          break;
        case EventKind.Inspection:
          cols = new DataColumn[] {
            dt.ColEventName
          };
          break;
        case EventKind.Funding:
          cols = new DataColumn[] {
            dt.ColEventName
          };
          break;
        case EventKind.Tour:
          cols = new DataColumn[] {
            dt.ColEventName, dt.ColEventType
          };
          break;
        case EventKind.Observation:
          // Event date
          cols = new DataColumn[] {
            dt.ColOwnerInit, dt.ColEventStatusDate
          };
          // For an Observation the status date must be valid, at least six characters long, and
          // must not have "00" at positions 4 and 5. For example, a four-character value is
          // flagged invalid if present, and an empty one is already reported as missing.
          if(!DatePartial.IsValid(rw.ValEventStatusDate) || Field.ToString(rw.ValEventStatusDate).Length < 6
            || Field.ToString(rw.ValEventStatusDate).Substring(4, 2) == "00")
            colsInv = new DataColumn[] { dt.ColEventStatusDate };
          break;
      }

      // This loop reads rw[cols[i]], so it checks current values, including those set by the
      // defaults.
      if(cols != null)
      {
        for(int i = 0; i < cols.Length; i++)
        {
          if(!Field.HasValue(rw[cols[i]]))
            rw.SetColumnError(cols[i], DataTableRules.ValueMissingText());
        }
      }

      if(colsInv != null)
      {
        for(int i = 0; i < colsInv.Length; i++)
        {
          if(Field.HasValue(rw[colsInv[i]]))
            rw.SetColumnError(colsInv[i], DataTableRules.ValueInvalidText());
        }
      }
    }

    /// <summary>
    /// Create the name of the row based on the event data.
    /// </summary>
    public static void CreateName(DbSettings dbSettings, CollEventTableRow rw, CodeDataSet dsCode)
    {
      // The name is read before the kind check, and its default-language text is used in every
      // name built below.
      string valEventName = Field.ToString(LangHandler.GetDefaultText(rw.ValEventName));

      // With no kind, neither name is changed.
      if(!Field.HasValue(rw.ValEventKind))
        return;

      EventKind eventKind = (EventKind)Convert.ToInt32(rw.ValEventKind);
      switch(eventKind)
      {
        case EventKind.Task:
          rw.ValEventNameFull = "TASK"
            + Field.ToString(rw.ValEventNo) + " " + valEventName;
          break;
        case EventKind.Exchange:
        {
          ExtContactTableRow rwContact = GetExtContact(dbSettings, rw, dsCode);

          // The contact part is the contact code and full name separated by a space; with no
          // contact it is empty.
          string contactText = rwContact != null
            ? Field.ToString(rwContact.ValContactCode) + " " + Field.ToString(rwContact.ValContactNameFull)
            : string.Empty;
          string referenceText = Field.HasValue(rw.ValReference)
            ? " - " + Field.ToString(rw.ValReference)
            : string.Empty;

          // The short name is replaced with contact and reference, or with the event number when
          // there is no contact. For example, contact code C1, contact name N, reference R9 and
          // number 12 give "C1 N - R9" and "EXCH12 C1 N - R9". With no contact the full name
          // becomes "EXCH12  - R9", with two spaces.
          rw.ValEventName = (contactText.Length > 0)
            ? contactText + referenceText
            : Field.ToString(rw.ValEventNo);
          rw.ValEventNameFull = "EXCH"
            + Field.ToString(rw.ValEventNo) + " " + contactText + referenceText;
          break;
        }
        case EventKind.Loan:
        {
          ExtContactTableRow rwContact = GetExtContact(dbSettings, rw, dsCode);

          string contactText = rwContact != null
            ? Field.ToString(rwContact.ValContactCode) + " " + Field.ToString(rwContact.ValContactNameFull)
            : string.Empty;
          string referenceText = Field.HasValue(rw.ValReference)
            ? " - " + Field.ToString(rw.ValReference)
            : string.Empty;

          // Same naming rule as Exchange, with the LOAN prefix on the full name.
          rw.ValEventName = (contactText.Length > 0)
            ? contactText + referenceText
            : Field.ToString(rw.ValEventNo);
          rw.ValEventNameFull = "LOAN"
            + Field.ToString(rw.ValEventNo) + " " + contactText + referenceText;
          break;
        }
        case EventKind.Inspection:
          rw.ValEventNameFull = "INSP"
            + Field.ToString(rw.ValEventNo) + " " + valEventName;
          break;
        case EventKind.Funding:
          rw.ValEventNameFull = "FUND"
            + Field.ToString(rw.ValEventNo) + " " + valEventName;
          break;
        case EventKind.Tour:
          rw.ValEventNameFull = "TOUR"
            + Field.ToString(rw.ValEventNo) + " " + valEventName;
          break;
        case EventKind.Observation:
          // Trim removes only outer whitespace, so an empty date still leaves a leading ", "
          // before the name.
          string dt = Misc.ToISODate(Field.ToString(rw.ValEventStatusDate));
          rw.ValEventNameFull = "OBS"
            + Field.ToString(rw.ValEventNo) + " " + (dt + ", " + valEventName).Trim();
          break;
      }
    }

    /// <summary>
    /// Gets the event entry kind for the event type
    /// </summary>
    public static EventEntryKind GetEntryKind(EventKind eventKind, EventType eventType)
    {
      // Maps an event kind, and for loans the event type, to the kind of entries the event holds.
      switch(eventKind)
      {
        case EventKind.Task:
          return EventEntryKind.Undefined;
        case EventKind.Exchange:
          return EventEntryKind.Item;
        case EventKind.Loan:
          // Incoming loans hold notes; every other loan type, including an unset one, holds items.
          if(eventType == EventType.Incoming)
            return EventEntryKind.Note;
          else
            return EventEntryKind.Item;
        case EventKind.Inspection:
          return EventEntryKind.Item;
        case EventKind.Funding:
          return EventEntryKind.Mixed;
        case EventKind.Tour:
          return EventEntryKind.Mixed;
        case EventKind.Observation:
          return EventEntryKind.Item;
      }
      // Reached for any kind not listed in the switch.
      return EventEntryKind.Undefined;
    }

    private static ExtContactTableRow GetExtContact(DbSettings dbSettings, CollEventTableRow rw, CodeDataSet dsCode)
    {
      // Without a contact ID, no lookup is made and the names are built without contact text.
      if(Field.ToValue(rw.ValContactID) == null)
          return null;

      ExtContactTable dt = dsCode.ExtContactTable;
      // NewRow creates a detached row that is not added to the code table, and LookupData fills it
      // by the contact ID.
      ExtContactTableRow rwContact = dt.NewRow();
      DataTableRules.LookupData(dbSettings, dt, rw.ValContactID, rwContact);

      return rwContact;
    }

    /// <summary>
    /// Gets the event image.
    /// </summary>
    public static object GetImage(DbSettings dbSettings, CollEventTableRow rw)
    {
      // The data access object is disposed in finally, so it is released even if the fetch throws.
      DataSetAccess dtAccess = new DataSetAccess(dbSettings);
      try
      {
        // Only the full-image column is requested, and the method returns that column from the row
        // the fetch gives back.
        rw = (CollEventTableRow)dtAccess.GetFieldData(rw, new DataColumn[] { rw.Table.ColImageFull });
      }
      finally
      {
        dtAccess.Dispose();
      }

      return rw.ValImageFull;
    }

    /// <summary>
    /// Gets the event document.
    /// </summary>
    public static void GetDocument(DbSettings dbSettings, CollEventTableRow rw)
    {
      DataSetAccess dtAccess = new DataSetAccess(dbSettings);

      try
      {
        // Fetches only the document content column, in the same way that GetImage fetches the full
        // image.
        rw = (CollEventTableRow)dtAccess.GetFieldData(rw, new DataColumn[] { rw.Table.ColDocContent });
      }
      finally
      {
        dtAccess.Dispose();
      }
    }

  }
}
