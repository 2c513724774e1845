/*
 * Validates and normalizes the rows of an imported attribute table, where each row names a data
 * column and carries a value for it. The row pass follows the same early steps as the other import
 * rules: clear errors, raise SyncRow, skip deleted, detached or unchanged rows, assign a key and
 * defaults, and stop when the update kind is None. It then turns a field name into a column ID and
 * passes the row to ConvertColumnValue. That method rewrites dates into storage form and code
 * values into code IDs with readable text, then runs the column's general value check. Errors are
 * recorded on columns, and PostValidate runs last.
 */
using System;
using System.Data;
using System.Globalization;
using Caltevan.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules {

  public class ExCollObjectAttrTableRules : DataTableRules {
    /// <summary>
    /// Supplies new ExItemID values; it is called only when a row's ID is DBNull or negative.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    IdGen idGen = new IdGen();

    #region Event :: SyncTable
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private TableRulesSyncTableEventHandler SyncTableEvent;
    public override event TableRulesSyncTableEventHandler SyncTable
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        SyncTableEvent = (TableRulesSyncTableEventHandler)Delegate.Combine(SyncTableEvent, value);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        SyncTableEvent = (TableRulesSyncTableEventHandler)Delegate.Remove(SyncTableEvent, value);
      }
    }
    #endregion

    #region Event :: SyncRow
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private TableRulesSyncRowEventHandler SyncRowEvent;
    public override event TableRulesSyncRowEventHandler SyncRow
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        SyncRowEvent = (TableRulesSyncRowEventHandler)Delegate.Combine(SyncRowEvent, value);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        SyncRowEvent = (TableRulesSyncRowEventHandler)Delegate.Remove(SyncRowEvent, value);
      }
    }
    #endregion

    #region FormatSeek
    public override void FormatSeek(DataRow rwBase) {
    }
    #endregion


    #region Validate :: Table
    /// <summary>
    /// Raises SyncTable once, then validates every row by index; deleted rows return early in the
    /// row pass.
    /// </summary>
    public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet) {
      ExCollObjectAttrTable dt = (ExCollObjectAttrTable)dtBase;

      if (this.SyncTableEvent != null) {
        SyncTableEvent(dtBase, new EventArgs());
      }

      for (int r = 0; r < dt.Count; r++) {
        this.Validate(dbSettings, dt[r], lookupDataSet);
      }
    }
    #endregion

    #region Validate :: Row
    /// <summary>
    /// 수집활동일(13),수집품상세(15)
    /// </summary>
    public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet) {
      // Errors from an earlier pass are cleared, and EndEdit commits pending edits so the RowState
      // checks below see the final state.
      ExCollObjectAttrTableRow rw = (ExCollObjectAttrTableRow)rwBase;

      if (rw.HasErrors) {
        rw.ClearErrors();
      }
      rw.EndEdit();

      if (rw.RowState == DataRowState.Deleted) {
        return;
      }

      if (this.SyncRowEvent != null) {
        SyncRowEvent(rw, new EventArgs());
      }

      // Checked again because a SyncRow handler may have changed the row; unchanged rows are not
      // validated further.
      if (rw.RowState == DataRowState.Deleted ||
          rw.RowState == DataRowState.Detached) {
        return;
      }
      if (rw.RowState == DataRowState.Unchanged) {
        return;
      }

      UserCredDataSet dsUserCred = (UserCredDataSet)lookupDataSet.GetDataSet("UserCred");
      CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet("Code");

      object collID = UserCredDataSetRules.CollID(dsUserCred);

      //pk
      if (Convert.IsDBNull(rw.ValExItemID) ||
          Convert.ToInt32(rw.ValExItemID) < 0) {
        // A DBNull or negative ID, such as -1, is replaced by the next generated value for this
        // table.
        rw.ValExItemID = this.idGen.NextId(dbSettings, rw.Table);
      }
      if (Convert.IsDBNull(rw.ValExItemStatus)) {
        rw.ValExItemStatus = ExItemStatusType.None;
      }

      //cascade
      if (Convert.IsDBNull(rw.ValExUpdKind)) {
        rw.ValExUpdKind = ExUpdKindType.None;
      }
      //validate
      if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValAttrID)) {
        // Here the update kind is checked against AttrID; an invalid kind is recorded and
        // validation continues.
        rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());
      }
      // Rows whose update kind is None stop here, with no column resolution or value conversion.
      if (rw.ValExUpdKind.Equals((int)ExUpdKindType.None)) {
        return;
      }

      EmptyField.ClearAllEmptyMarks(rw);

      DataColumnTable tbColumn = dsCode.DataColumnTable;

      //fieldName => columnID
      if (Field.HasValue(rw.ValFieldName) &&
          !Field.HasValue(rw.ValColumnID)) {
        // The field name is resolved only when ColumnID is empty; a ColumnID that is already set
        // is kept even if FieldName would point elsewhere.
        DataColumnTableRow rwColumn = DataTableRules.FindRowByField(
                tbColumn, tbColumn.ColFieldName, Field.ToString(rw.ValFieldName))
              as DataColumnTableRow;
        if (rwColumn != null) {
          rw.ValColumnID = rwColumn.ValColumnID;
        } else {
          //오류
          rw.SetColumnError(rw.Table.ColFieldName, Resources.Ex_ATTRINV);
        }
      }
      // The result is not used here, because any failure is already set as an error on
      // ColumnValue.
      ExCollObjectAttrTableRules.ConvertColumnValue(dbSettings, rw, dsCode, collID);


      //pass-through, gis(coord), thumb
      this.PostValidate(rw);
    }
    #endregion

    /// <summary>
    /// Returns false at once, without setting an error, when the value or the column ID is empty.
    /// Otherwise it returns true only when ColumnValue carries no error afterwards. Column types
    /// other than Date, Code and CodeMulti, and column IDs not found in the table, skip straight to
    /// the general check.
    /// </summary>
    public static bool ConvertColumnValue(DbSettings dbSettings, ExCollObjectAttrTableRow rw, CodeDataSet dsCode, object collID) {
      if (!Field.HasValue(rw.ValColumnValue) ||
          !Field.HasValue(rw.ValColumnID)) {
        return false;
      }

      DataColumnTableRow rwColumn;
      string colValue, colText;
      CodeListTableRow rwCode;
      bool isDate = false;

      DataColumnTable tbColumn = dsCode.DataColumnTable;
      rwColumn = tbColumn.FindByColumnID(Convert.ToInt32(rw.ValColumnID));
      if (rwColumn != null) {
        //날짜
        if (rwColumn.ValColumnType.Equals((int)DataColumnType.Date)) {
          // Repairs the separators, converts to storage form, and keeps the result only if
          // DatePartial accepts it.
          string value = DatePartial.StorageFormat(RepairTextDateSeperator(Field.ToString(rw.ValColumnValue)));
          if (DatePartial.IsValid(value)) {
            rw.ValColumnValue = value;
          } else {
            rw.SetColumnError(rw.Table.ColColumnValue, ValueInvalidText());
          }
          // isDate is set even for an invalid date; in that case the error blocks the general
          // check below, so no ISO conversion happens.
          isDate = true;
        }
        //다중코드(단일)
        else if (rwColumn.ValColumnType.Equals((int)DataColumnType.Code)) {
          CodeListTable tbCode = dsCode.CodeListTable;

          // When ColumnText is present, ColumnValue is matched as a code ID; otherwise it is
          // matched as a code value.
          string propCode = Field.HasValue(rw.ValColumnText) ? tbCode.ColCodeID.ColumnName : tbCode.ColCodeValue.ColumnName;

          rwCode = DataTableRules.FindRowByField(
                  tbCode, new DataColumn[] { tbCode.Columns[propCode], tbColumn.ColCodeListTypeID }, new string[] { Field.ToString(rw.ValColumnValue), Field.ToString(rwColumn.ValCodeListTypeID) })
                as CodeListTableRow;

          //code
          if (CodeListLookup.FilterByCollection(rwCode, collID) != null) {
            // On a match the value becomes the code ID and the text becomes value, colon, name;
            // for example, code value 3 with name Red gives "3:Red".
            rw.ValColumnValue = rwCode.ValCodeID;
            rw.ValColumnText = Field.ToString(rwCode.ValCodeValue) + ":" + Field.ToString(rwCode.ValCodeName);
          } else {
            rw.SetColumnError(rw.Table.ColColumnValue, ValueInvalidText());
          }
        }
        //다중코드(복수)
        else if (rwColumn.ValColumnType.Equals((int)DataColumnType.CodeMulti)) {
          CodeListTable tbCode = dsCode.CodeListTable;

          string propCode = Field.HasValue(rw.ValColumnText) ? tbCode.ColCodeID.ColumnName : tbCode.ColCodeValue.ColumnName;
          bool hasError = false;
          colValue = string.Empty;
          colText = string.Empty;
          // The value is split on CodeSeparator with empty pieces dropped, so the text "1,,2" (if
          // the separator is a comma) yields two codes.
          string[] arrStrColValue = Field.ToString(rw.ValColumnValue).Split(FixedValue.CodeSeparator.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

          //if Empty String
          if (arrStrColValue.Length == 0) {
            // A value made only of separators leaves no codes, and that counts as an error.
            hasError = true;
          }

          //arrStrColValue
          foreach (string code in arrStrColValue) {
            //CodeID
            rwCode = DataTableRules.FindRowByField(
                    tbCode, new DataColumn[] { tbCode.Columns[propCode], tbColumn.ColCodeListTypeID }, new string[] { code.Trim(), Field.ToString(rwColumn.ValCodeListTypeID) })
                  as CodeListTableRow;

            //code
            if (CodeListLookup.FilterByCollection(rwCode, collID) != null) {
              // IDs are joined with CodeSeparator and texts with CodeItemSeparator, each added
              // only after the first entry so neither string starts with a separator.
              if (colValue.Length > 0) {
                colValue += FixedValue.CodeSeparator;
              }
              colValue += Field.ToString(rwCode.ValCodeID);

              if (colText.Length > 0) {
                colText += FixedValue.CodeItemSeparator;
              }
              colText += Field.ToString(rwCode.ValCodeValue) + ":" + Field.ToString(rwCode.ValCodeName);
            } else {
              hasError = true;
            }
          }
          // If any code fails, the original value and text are kept and a single error is set; for
          // example, three codes with one unknown leaves ColumnValue unchanged.
          if (!hasError) {
            rw.ValColumnValue = colValue;
            rw.ValColumnText = colText;
          } else {
            rw.SetColumnError(rw.Table.ColColumnValue, ValueInvalidText());
          }
        }
      }

      // The general check runs only when the steps above set no error; for dates, its converted
      // output replaces the value in ISO form.
      if (rw.GetColumnError(rw.Table.ColColumnValue).Length == 0) {
        string decValue = null;
        bool ok = DataColumnTableRules.ValidateConvertValue(dbSettings, rw.ValColumnID, rw.ValColumnValue, dsCode, out decValue);
        if (!ok) {
          rw.SetColumnError(rw.Table.ColColumnValue, ValueInvalidText());
        } else {
          if (isDate) {
            rw.ValColumnValue = Misc.ToISODate(decValue, true, true);
          }
        }
      }

      return rw.GetColumnError(rw.Table.ColColumnValue).Length == 0;
    }

    //mm/dd/yyyy 형식 대응
    static string RepairTextDateSeperator(string textValue) {
      // Text that parses as a date under the current culture becomes eight digits (year, month,
      // day) with no separators; text that does not parse is kept as is.
      System.DateTime dobj;
      if (DateTime.TryParse(textValue, out dobj)) {
        textValue = dobj.Date.ToString("yyyyMMdd");
      }
      // Each DatePartToSeperator in the text is then replaced by the current culture's date
      // separator before the text is returned.
      return textValue.Replace(FixedValue.DatePartToSeperator, CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator);
    }
  }
}
