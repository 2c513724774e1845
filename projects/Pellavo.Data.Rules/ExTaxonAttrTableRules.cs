/*
 * Validates changed rows of the taxon attribute exchange table and rewrites each row's attribute
 * value into its stored form. Table validation runs the sync-table handlers once, then validates
 * the rows in turn. Each row has its old errors cleared, its edit committed and its sync-row
 * handlers run, and deleted, detached or unchanged rows are skipped. A changed row gets default
 * ID, status and update kind. Then its column ID is resolved from the field name, and
 * ConvertColumnValue converts the value by the column's type: date, single code or comma-separated
 * codes. Problems are recorded as column errors on the row rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pellavo.Data.Common;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;
using System.Globalization;

namespace Pellavo.Data.Rules
{
  /// --------------------------------------------------------
  /// <summary>
  /// Defines the ExTaxonAttr Table Rules.
  /// </summary>
  /// --------------------------------------------------------
  public class ExTaxonAttrTableRules : DataTableRules
  {
    /// <summary>
    /// These fields back the SyncTable and SyncRow events: the accessors combine handlers into
    /// them, and Validate calls them only when they are not null.
    /// </summary>
    TableRulesSyncTableEventHandler m_SyncTable;
    TableRulesSyncRowEventHandler m_SyncRow;
    /// <summary>
    /// Supplies a new ExItemID for rows that have none or a negative one; one instance serves every
    /// row this rules object validates.
    /// </summary>
    IdGen m_idGen = new IdGen();

    /// --------------------------------------------------------
    /// <summary>
    /// Occurs before the table is validated.
    /// </summary>
    /// --------------------------------------------------------
    public override event TableRulesSyncTableEventHandler SyncTable
    {
      add { m_SyncTable = (TableRulesSyncTableEventHandler)Delegate.Combine(m_SyncTable, value); }
      remove { m_SyncTable = (TableRulesSyncTableEventHandler)Delegate.Remove(m_SyncTable, value); }
    }

    /// --------------------------------------------------------
    /// <summary>
    /// Occurs before the row is validated.
    /// </summary>
    /// --------------------------------------------------------
    public override event TableRulesSyncRowEventHandler SyncRow
    {
      add { m_SyncRow = (TableRulesSyncRowEventHandler)Delegate.Combine(m_SyncRow, value); }
      remove { m_SyncRow = (TableRulesSyncRowEventHandler)Delegate.Remove(m_SyncRow, value); }
    }

    /// --------------------------------------------------------
    /// <summary>
    /// Formats a foreign key of a table so that it can be used in a Seek call.
    /// </summary>
    /// <param name="rwBase">
    /// The row that contains the key.
    /// </param>
    /// --------------------------------------------------------
    public override void FormatSeek(DataRow rwBase)
    {
    }

    /// --------------------------------------------------------
    /// <summary>
    /// Validates the table.
    /// </summary>
    /// <param name="dbSettings">
    /// The database setting used for the validation.
    /// </param>
    /// <param name="dtBase">
    /// The table to update.
    /// </param>
    /// <param name="lookupDataSet">
    /// The lookup dataset.
    /// </param>        
    /// --------------------------------------------------------
    public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
    {
      // The cast throws InvalidCastException for any other table type, before any handler runs.
      ExTaxonAttrTable dt = (ExTaxonAttrTable)dtBase;
      // The table handlers run once before any row is checked, so changes they make to rows are
      // seen by the row validation.
      if (m_SyncTable != null)
        m_SyncTable(dtBase, new EventArgs());
      for (int i = 0; i < dt.Count; i++)
        Validate(dbSettings, dt[i], lookupDataSet);
    }

    /// --------------------------------------------------------
    /// <summary>
    /// Validates the table row.
    /// </summary>
    /// <param name="dbSettings">
    /// The database setting used for the validation.
    /// </param>
    /// <param name="rwBase">
    /// The table row to update.
    /// </param>
    /// <param name="lookupDataSet">
    /// The lookup dataset.
    /// </param>    
    /// --------------------------------------------------------
    public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
    {
      ExTaxonAttrTableRow rw = (ExTaxonAttrTableRow)rwBase;

      // Errors from an earlier pass are removed so the row carries only the errors found now.
      if (rw.HasErrors)
        rw.ClearErrors();

      // EndEdit commits a pending edit so that RowState reflects it in the checks below.
      rw.EndEdit();

      if (rw.RowState == DataRowState.Deleted)
        return;

      // A sync-row handler may change, delete or detach the row, which is why the state is checked
      // again afterwards.
      if (m_SyncRow != null)
        m_SyncRow(rw, new EventArgs());

      if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
        return;
      // Only added or modified rows go on to receive defaults and conversion.
      if (rw.RowState == DataRowState.Unchanged)
        return;

      UserCredDataSet dsUserCred = (UserCredDataSet)lookupDataSet.GetDataSet(typeof(UserCredDataSet).Name);
      CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet(typeof(CodeDataSet).Name);

      // The collection ID from the user credentials restricts the code-list matches made in
      // ConvertColumnValue.
      object collID = UserCredDataSetRules.CollID(dsUserCred);

      // ExItemID
      if (Convert.IsDBNull(rw.ValExItemID) || Convert.ToInt32(rw.ValExItemID) < 0)
        rw.ValExItemID = m_idGen.NextId(dbSettings, rw.Table);

      // ExItemStatus
      if (Convert.IsDBNull(rw.ValExItemStatus))
        rw.ValExItemStatus = ExItemStatusType.None;

      // ExUpdKind
      if (Convert.IsDBNull(rw.ValExUpdKind))
        rw.ValExUpdKind = ExUpdKindType.None;

      // An invalid update kind for this attribute ID sets an error, but validation continues.
      if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValAttrID))
        rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());

      // Rows whose update kind is None stop here, without field resolution, conversion or
      // PostValidate.
      if (rw.ValExUpdKind.Equals((int)ExUpdKindType.None))
        return;

      EmptyField.ClearAllEmptyMarks(rw);

      // The column ID is looked up only when a field name is given and no column ID is. An unknown
      // name leaves the column ID empty, so ConvertColumnValue then returns false without
      // converting.
      if (Field.HasValue(rw.ValFieldName) && !Field.HasValue(rw.ValColumnID))
      {
        DataColumnTable dtColumn = dsCode.DataColumnTable;

        DataColumnTableRow rwColumn = FindRowByField(dtColumn, dtColumn.ColFieldName, Field.ToString(rw.ValFieldName)) as DataColumnTableRow;
        if (rwColumn != null)
          rw.ValColumnID = rwColumn.ValColumnID;
        else
          rw.SetColumnError(rw.Table.ColFieldName, Resources.Ex_ATTRINV);
      }

      // The returned flag is not used here; the outcome is carried by the row's column errors.
      ConvertColumnValue(dbSettings, rw, dsCode, collID);

      PostValidate(rw);
    }

    /// --------------------------------------------------------
    /// <summary>
    /// <para>
    /// Converts the column value of an attribute row into its stored form.
    /// </para>
    /// </summary>    
    /// <param name="dbSettings">
    /// The database setting ued for validation.
    /// </param>
    /// <param name="rw">
    /// The table row to update.
    /// </param>
    /// <param name="dsCode">
    /// The Code table dataset
    /// </param>
    /// <param name="collID">
    /// The collID of the update.
    /// </param>
    /// <returns>
    /// true if the conversion went ok, otherwise false
    /// </returns>
    /// --------------------------------------------------------
    static public bool ConvertColumnValue(DbSettings dbSettings, ExTaxonAttrTableRow rw, CodeDataSet dsCode, object collID)
    {
      // With no value or no column ID, nothing is converted and no error is set.
      if (!Field.HasValue(rw.ValColumnValue) || !Field.HasValue(rw.ValColumnID))
        return false;

      DataColumnTable tblColumn = dsCode.DataColumnTable;

      // If no column has this ID, rwColumn is null and no type branch runs, so only the general
      // check below applies.
      DataColumnTableRow rwColumn = tblColumn.FindByColumnID(Convert.ToInt32(rw.ValColumnID));

      bool isError = false;
      bool validateTranslation = false;
      // For a date column, the value is cleaned and put in partial-date storage form, and it is
      // kept only if valid. validateTranslation makes the final check rewrite it as an ISO date.
      if (rwColumn != null && rwColumn.ValColumnType.Equals((int)DataColumnType.Date))
      {
        string convValue = DatePartial.StorageFormat(CleanDateString(Field.ToString(rw.ValColumnValue)));
        if (DatePartial.IsValid(convValue))
          rw.ValColumnValue = convValue;
        else
          rw.SetColumnError(rw.Table.ColColumnValue, DataTableRules.ValueInvalidText());

        validateTranslation = true;
      }
      else if (rwColumn != null && rwColumn.ValColumnType.Equals((int)DataColumnType.Code))
      {
        CodeListTable tblCodeList = dsCode.CodeListTable;

        // When ColumnText already holds something, ColumnValue is matched as a code ID, otherwise
        // as a code value; for example, a value of 12 with text present is matched against CodeID.
        bool useCodeID = Field.HasValue(rw.ValColumnText);

        // The match also requires the column's code-list type ID. Only a row that
        // FilterByCollection accepts for the current collection replaces the value with its code
        // ID and the text with "value - name".
        CodeListTableRow rwCode = FindRowByField(tblCodeList, new DataColumn[] { useCodeID ? tblCodeList.ColCodeID : tblCodeList.ColCodeValue, tblColumn.ColCodeListTypeID }, new string[] { Field.ToString(rw.ValColumnValue), Field.ToString(rwColumn.ValCodeListTypeID) }) as CodeListTableRow;
        if (CodeListLookup.FilterByCollection(rwCode, collID) != null)
        {
          rw.ValColumnValue = rwCode.ValCodeID;
          rw.ValColumnText = Field.ToString(rwCode.ValCodeValue) + " - " + Field.ToString(rwCode.ValCodeName);
        }
        else
          rw.SetColumnError(rw.Table.ColColumnValue, DataTableRules.ValueInvalidText());
      }
      else if (rwColumn != null && rwColumn.ValColumnType.Equals((int)DataColumnType.CodeMulti))
      {
        CodeListTable tblCodeList = dsCode.CodeListTable;

        bool useCodeID = Field.HasValue(rw.ValColumnText);

        isError = false;

        string convValue = string.Empty;
        string convText = string.Empty;

        // Empty entries are dropped, so "A,,B" yields two codes and a value made only of commas
        // yields none, which counts as an error.
        string[] arrCodes = Field.ToString(rw.ValColumnValue).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

        if (arrCodes.Length == 0)
          isError = true;

        foreach (string code in arrCodes)
        {
          CodeListTableRow rwCode = FindRowByField(tblCodeList, new DataColumn[] { useCodeID ? tblCodeList.ColCodeID : tblCodeList.ColCodeValue, tblColumn.ColCodeListTypeID }, new string[] { code.Trim(), Field.ToString(rwColumn.ValCodeListTypeID) }) as CodeListTableRow;
          if (CodeListLookup.FilterByCollection(rwCode, collID) != null)
          {
            // Two codes A and B found with IDs 5 and 7 give the value "5,7" and the text "A -
            // nameA.B - nameB"; the texts are joined with a period, not a comma.
            if (convValue.Length > 0)
              convValue += ",";
            convValue += Field.ToString(rwCode.ValCodeID);
            if (convText.Length > 0)
              convText += ".";
            convText += Field.ToString(rwCode.ValCodeValue) + " - " + Field.ToString(rwCode.ValCodeName);
          }
          else
            isError = true;
        }

        // A single unmatched code rejects the whole list and leaves both value and text unchanged.
        if (!isError)
        {
          rw.ValColumnValue = convValue;
          rw.ValColumnText = convText;
        }
        else
          rw.SetColumnError(rw.Table.ColColumnValue, DataTableRules.ValueInvalidText());
      }

      // The general conversion check runs only when no branch above has flagged the value; for
      // dates, its converted text then replaces the value as an ISO date.
      if (rw.GetColumnError(rw.Table.ColColumnValue).Length == 0)
      {
        string convText = null;
        if (!DataColumnTableRules.ValidateConvertValue(dbSettings, rw.ValColumnID, rw.ValColumnValue, dsCode, out convText))
          rw.SetColumnError(rw.Table.ColColumnValue, DataTableRules.ValueInvalidText());
        else if (validateTranslation)
          rw.ValColumnValue = Misc.ToISODate(convText, true, true);
      }

      // True only when ColumnValue carries no error after all the steps above.
      return rw.GetColumnError(rw.Table.ColColumnValue).Length == 0;
    }
    /// <summary>
    /// A string that DateTime.TryParse accepts under the current culture becomes eight digits of
    /// year, month and day. Periods are then replaced with the current culture's date separator,
    /// which affects inputs TryParse rejected.
    /// </summary>
    private static string CleanDateString(string value)
    {
      DateTime dt;
      if(DateTime.TryParse(value, out dt))
        value = dt.Date.ToString("yyyyMMdd");
      return value.Replace(".", CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator);
    }

  }
}
