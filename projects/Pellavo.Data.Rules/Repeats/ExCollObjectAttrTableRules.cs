/*
 * Validates and completes the rows of an ExCollObjectAttrTable, a staging table of object
 * attribute values to import. Validate raises SyncTable once and then checks each row. A row is
 * reset and given defaults, and is skipped when it is deleted, detached, unchanged or of update
 * kind None. For the remaining rows, a field name is resolved to a column ID. ConvertColumnValue
 * then turns the entered value into stored form by column type: dates are normalized, single and
 * multiple codes are mapped to code IDs with a readable text, and
 * DataColumnTableRules.ValidateConvertValue gives a final check. Faults become column errors.
 */
using System;
using System.Text;

namespace Pellavo.Data.Rules {
  using System.Data;
  using System.Diagnostics;
  using Pellavo.Data;
  using Pellavo.Data.Common;
  using Caltevan.Data.Access;
  using Caltevan.Data.Rules;
  using System.Globalization;

  public class ExCollObjectAttrTableRules : DataTableRules {
    /// <summary>
    /// Per-instance source of ExItemID values for rows with none or a negative one.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IdGen sequence = new IdGen();

    public ExCollObjectAttrTableRules() {
    }

    /// <summary>
    /// Raised once before the row loop, with the whole table as sender.
    /// </summary>
    [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public override event TableRulesSyncTableEventHandler SyncTable;
    /// <summary>
    /// Raised per row after EndEdit; because a handler may delete or detach the row, its state is
    /// checked again afterwards.
    /// </summary>
    [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public override event TableRulesSyncRowEventHandler SyncRow;
    //
    // overriden methods
    //

    public override void FormatSeek(DataRow rwBase) {
    }

    /// <summary>
    /// The cast requires an ExCollObjectAttrTable; rows are validated by index in order.
    /// </summary>
    public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet) {
      ExCollObjectAttrTable tabBase = (ExCollObjectAttrTable)dtBase;

      if (this.SyncTable != null) {
        this.SyncTable(dtBase, new EventArgs());
      }

      // loop the rows and validate them
      for (int i = 0; (i < tabBase.Count); i = (i + 1)) {
        Validate(dbSettings, tabBase[i], lookupDataSet);
      }
    }

    public override void Validate(DbSettings dbSettings,
      DataRow rwBase, ILookupDataSet lookupDataSet) {
      // Get the typed row
      ExCollObjectAttrTableRow rw = ((ExCollObjectAttrTableRow)(rwBase));

      // Clear previous errors
      if (rw.HasErrors) {
        rw.ClearErrors();
      }

      // Committing a pending edit lets RowState reflect it before the skip checks.
      rw.EndEdit();

      // A deleted row's values cannot be read, so it leaves before any field access.
      if (rw.RowState == DataRowState.Deleted) {
        return;
      }

      if (this.SyncRow != null) {
        this.SyncRow(rw, new EventArgs());
      }

      if ((rw.RowState == DataRowState.Deleted) ||
        (rw.RowState == DataRowState.Detached)) {
        return;
      }

      // Unchanged rows get no defaults and no checks.
      if (rw.RowState == DataRowState.Unchanged) {
        return;
      }

      UserCredDataSet dsUserCred = ((UserCredDataSet)(lookupDataSet.GetDataSet("UserCred")));
      CodeDataSet dsCode = ((CodeDataSet)(lookupDataSet.GetDataSet("Code")));
      object objCollID = UserCredDataSetRules.CollID(dsUserCred);

      // Checks
      if (Convert.IsDBNull(rw.ValExItemID) || (Convert.ToInt32(rw.ValExItemID) < 0)) {
        rw.ValExItemID = this.sequence.NextId(dbSettings, rw.Table);
      }

      if (Convert.IsDBNull(rw.ValExItemStatus)) {
        rw.ValExItemStatus = ExItemStatusType.None;
      }

      if (Convert.IsDBNull(rw.ValExUpdKind)) {
        rw.ValExUpdKind = ExUpdKindType.None;
      }

      // The update kind is checked together with the AttrID.
      if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValAttrID)) {
        rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());
      }

      // Rows of kind None stop here, without clearing empty marks or running PostValidate.
      if (rw.ValExUpdKind.Equals(((int)(ExUpdKindType.None)))) {
        return;
      }

      EmptyField.ClearAllEmptyMarks(rw);


      // A field name is looked up only when no column ID is given, so an explicit column ID is
      // kept even if the name belongs to another column.
      if (Field.HasValue(rw.ValFieldName) && !Field.HasValue(rw.ValColumnID)) {
        DataColumnTable tabField = dsCode.DataColumnTable;

        DataColumnTableRow rowField = ((DataColumnTableRow)(
          DataTableRules.FindRowByField(
            tabField,
            tabField.ColFieldName,
            Field.ToString(rw.ValFieldName))));

        if (rowField != null) {
          rw.ValColumnID = rowField.ValColumnID;
        } else {
          // An unknown name sets the Ex_ATTRINV resource text and leaves the column ID empty, so
          // ConvertColumnValue returns without converting.
          rw.SetColumnError(rw.Table.ColFieldName, Pellavo.Data.Rules.Resources.Ex_ATTRINV);
        }
      }

      ConvertColumnValue(dbSettings, rw, dsCode, objCollID);

      PostValidate(rw);
    }

    /// <summary>
    /// Returns false without setting any error when the value or column ID is empty. Otherwise it
    /// returns true only when ColumnValue carries no error at the end. Because it is public and
    /// static, a call outside Validate that finds an error already on ColumnValue skips the final
    /// conversion and returns false.
    /// </summary>
    public static bool ConvertColumnValue(DbSettings dbSettings, ExCollObjectAttrTableRow rw, CodeDataSet dsCode, object collID) {
      if (!Field.HasValue(rw.ValColumnValue) || !Field.HasValue(rw.ValColumnID)) {
        return false;
      }

      DataColumnTable tabColumn = dsCode.DataColumnTable;
      // An unknown column ID yields null, so no type branch runs and the value goes straight to
      // the general check.
      DataColumnTableRow rowColumn = tabColumn.FindByColumnID(Convert.ToInt32(rw.ValColumnID));

      bool isParseError;
      bool isDateValue = false;
      if ((rowColumn != null) && rowColumn.ValColumnType.Equals((int)ColumnDataType.DateTime)) {
        // The text is normalized by GetSafeDateTimeText and then by DatePartial.StorageFormat; it
        // replaces the value only if DatePartial accepts it.
        string extDate = DatePartial.StorageFormat(GetSafeDateTimeText(Field.ToString(rw.ValColumnValue)));
        if (DatePartial.IsValid(extDate)) {
          rw.ValColumnValue = extDate;
        } else {
          rw.SetColumnError(rw.Table.ColColumnValue, ValueInvalidText());
        }

        // Set even for an invalid date, but the error set just above then keeps the final
        // conversion from running.
        isDateValue = true;
      } else if ((rowColumn != null) && rowColumn.ValColumnType.Equals((int)ColumnDataType.Code)) {
        // it was a normal coded value
        CodeListTable tabCode = dsCode.CodeListTable;

        // With ColumnText present, the value is matched as a code ID, otherwise as a code value;
        // the second search column pairs it with the column's code list type ID.
        bool blLookupOnType = Field.HasValue(rw.ValColumnText);
        CodeListTableRow rowCode = (CodeListTableRow)DataTableRules.FindRowByField(tabCode,
          new DataColumn[] {
            blLookupOnType ? tabCode.ColCodeID : tabCode.ColCodeValue,
            tabColumn.ColCodeListTypeID
          }, new string[] {
            Field.ToString(rw.ValColumnValue),
            Field.ToString(rowColumn.ValCodeListTypeID)
          });

        // A code counts only if FilterByCollection returns it non-null for the collection. The
        // value then becomes the code ID and the text becomes "value - name", e.g. code value "R"
        // and name "Red" give "R - Red".
        if (((CodeListTableRow)(CodeListLookup.FilterByCollection(rowCode, collID))) != null) {
          rw.ValColumnValue = rowCode.ValCodeID;
          rw.ValColumnText =  Field.ToString(rowCode.ValCodeValue) + " - "+ Field.ToString(rowCode.ValCodeName);
        } else {
          rw.SetColumnError(rw.Table.ColColumnValue, ValueInvalidText());
        }
      } else if ((rowColumn != null) && rowColumn.ValColumnType.Equals((int)ColumnDataType.MultiCode)) {
        // it an array of coded values
        CodeListTable tabCode = dsCode.CodeListTable;

        bool blLookupOnType = Field.HasValue(rw.ValColumnText);

        isParseError = false;
        StringBuilder strIDs = new StringBuilder(string.Empty);
        StringBuilder strNames = new StringBuilder(string.Empty);
        // Empty pieces are dropped, so a value made only of delimiters gives no entries and is
        // flagged as an error.
        string[] strListValues = Field.ToString(rw.ValColumnValue).Split((DataDef.LIST_DELIM).ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

        if (strListValues.Length == 0) {
          isParseError = true;
        }

        // Each trimmed entry is resolved like a single code; one miss flags the whole value, but
        // the loop still runs to the end.
        for (int i = 0; (i < strListValues.Length); i++) {
          CodeListTableRow rowCode = (CodeListTableRow)DataTableRules.FindRowByField(tabCode,
            new DataColumn[] {
              blLookupOnType ? tabCode.ColCodeID : tabCode.ColCodeValue,
              tabColumn.ColCodeListTypeID
            }, new string[] {
              strListValues[i].Trim(),
              Field.ToString(rowColumn.ValCodeListTypeID)
            });

          if (((CodeListTableRow)(CodeListLookup.FilterByCollection(rowCode, collID))) != null) {
            // Separators go only between entries: IDs are joined with LIST_DELIM and texts with
            // LIST_AND, so two codes give the first ID, LIST_DELIM, then the second ID.
            if (strIDs.Length > 0) {
              strIDs.Append(DataDef.LIST_DELIM);
            }
            strIDs.Append(Field.ToString(rowCode.ValCodeID));

            if (strNames.Length > 0) {
              strNames.Append(DataDef.LIST_AND);
            }
            strNames.Append(Field.ToString(rowCode.ValCodeValue));
            strNames.Append(" - ");
            strNames.Append(Field.ToString(rowCode.ValCodeName));
          } else {
            isParseError = true;
          }
        }

        // update
        if (!isParseError) {
          // Value and text are replaced only when every entry matched; otherwise both keep the
          // entered text.
          rw.ValColumnValue = strIDs.ToString();
          rw.ValColumnText = strNames.ToString();
        } else {
          rw.SetColumnError(rw.Table.ColColumnValue, ValueInvalidText());
        }
      }

      // The general conversion runs only when no type branch has flagged the value.
      if (rw.GetColumnError(rw.Table.ColColumnValue).Length == 0) {
        // convert value to unified format (db format)
        string strValue = null;
        if (!DataColumnTableRules.ValidateConvertValue(
          dbSettings, rw.ValColumnID, rw.ValColumnValue, dsCode, ref strValue)) {
          rw.SetColumnError(rw.Table.ColColumnValue, ValueInvalidText());
        } else if (isDateValue) {
          // Only date values take the converted string back, rewritten by Misc.ToISODate; values
          // of other types are checked but kept as they were.
          rw.ValColumnValue = Misc.ToISODate(strValue, true, true);
        }
      }

      return (rw.GetColumnError(rw.Table.ColColumnValue).Length == 0);
    }

    /// <summary>
    /// DateTime.TryParse uses the current culture. When the text parses, the time is dropped and
    /// the date is written in ShortEuroDateFormat. Text that does not parse passes through
    /// unchanged, except that every ExternalDateSeparator becomes the current culture's date
    /// separator.
    /// </summary>
    private static String GetSafeDateTimeText(string textDate) {
      DateTime dt;

      if (DateTime.TryParse(textDate, out dt)) {
        textDate = dt.Date.ToString(DataDef.ShortEuroDateFormat);
      }

      return textDate.Replace(DataDef.ExternalDateSeparator, CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator);
    }
  }
}
