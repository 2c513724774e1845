/*
 * Validates and normalizes the rows of an ExCollItemAttrTable before they are saved. The
 * table-level Validate raises SyncTable once, then passes each row to the row-level Validate. The
 * row-level Validate raises SyncRow, fills default values and resolves the column from the field
 * name. It then hands the row to ConvertColumnValue, which rewrites the stored value by the
 * column's type and records any failure as a column error on the row. The SyncTable and SyncRow
 * handler fields are shared across these calls, and lookup data comes from the "dsUserCred" and
 * "dsCode" datasets.
 */
namespace Pellavo.Data.Rules
{
    using Pellavo.Data.Common;
    using Caltevan.Data.Access;
    using Caltevan.Data.Rules;
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Contains validation methods which check the data in a ExCollItemAttrTable 
    /// objects, instance data members and its ExCollItemAttrTableRow objectsin memory.
    /// Use this class to validate the integrity of your data.
    /// </summary>
    public partial class ExCollItemAttrTableRules : DataTableRules
    {

        /// <summary>
        /// Backing field for the SyncTable event; it stays null until a handler is added, and
        /// Validate tests for null before raising it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TableRulesSyncTableEventHandler SyncTableEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TableRulesSyncRowEventHandler SyncRowEvent;

        /// <summary>
        /// Per-instance id generator, used only to give a row a new ValExItemID when its id is
        /// missing or negative.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IdGen _idGen = new IdGen();

        public ExCollItemAttrTableRules()
        {
        }

        /// <summary>
        /// Occurs when the SyncTable method is called during data preparation.
        /// </summary>
        public override event DataTableRules.TableRulesSyncTableEventHandler SyncTable
        {
            add
            {
                TableRulesSyncTableEventHandler oldHandler;
                TableRulesSyncTableEventHandler currentHandler = this.SyncTableEvent;
                // Lock-free subscribe: CompareExchange stores the combined delegate only if the
                // field still holds the value read. If another thread changed it in between, the
                // loop retries with the newer value, so no concurrent subscription is lost.
                do
                {
                    oldHandler = currentHandler;
                    TableRulesSyncTableEventHandler newHandler = ((TableRulesSyncTableEventHandler)Delegate.Combine(oldHandler, value));
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref this.SyncTableEvent, newHandler, oldHandler);
                }
                while ((currentHandler != oldHandler));
            }
            remove
            {
                TableRulesSyncTableEventHandler oldHandler;
                TableRulesSyncTableEventHandler currentHandler = this.SyncTableEvent;
                // Same retry loop for removal; when the last handler is removed, Delegate.Remove
                // yields null, so Validate stops raising the event.
                do
                {
                    oldHandler = currentHandler;
                    TableRulesSyncTableEventHandler newHandler = ((TableRulesSyncTableEventHandler)Delegate.Remove(oldHandler, value));
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref this.SyncTableEvent, newHandler, oldHandler);
                }
                while ((currentHandler != oldHandler));
            }
        }

        /// <summary>
        /// Occurs when the SyncRow method is called during data preparation.
        /// </summary>
        public override event DataTableRules.TableRulesSyncRowEventHandler SyncRow
        {
            add
            {
                TableRulesSyncRowEventHandler oldHandler;
                TableRulesSyncRowEventHandler currentHandler = this.SyncRowEvent;
                // Same compare-and-swap subscription pattern as SyncTable, applied to the SyncRow
                // handler field.
                do
                {
                    oldHandler = currentHandler;
                    TableRulesSyncRowEventHandler newHandler = ((TableRulesSyncRowEventHandler)Delegate.Combine(oldHandler, value));
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref this.SyncRowEvent, newHandler, oldHandler);
                }
                while ((currentHandler != oldHandler));
            }
            remove
            {
                TableRulesSyncRowEventHandler oldHandler;
                TableRulesSyncRowEventHandler currentHandler = this.SyncRowEvent;
                do
                {
                    oldHandler = currentHandler;
                    TableRulesSyncRowEventHandler newHandler = ((TableRulesSyncRowEventHandler)Delegate.Remove(oldHandler, value));
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref this.SyncRowEvent, newHandler, oldHandler);
                }
                while ((currentHandler != oldHandler));
            }
        }

        /// <summary>
        /// Intentionally empty: this table needs no seek formatting.
        /// </summary>
        public override void FormatSeek(DataRow rwBase)
        {
        }

        /// <summary>
        /// This method examines all of the objects contained in a ExCollItemAttrTable object.
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
			// The cast throws InvalidCastException if the caller passes any other table type.
			ExCollItemAttrTable dt = ((ExCollItemAttrTable)(dtBase));
			if ((this.SyncTableEvent != null))
			{
				// Raised once, with the table as sender, before any row is validated.
				this.SyncTableEvent(dtBase, new EventArgs());
			}
            // dt.Count is re-read on every pass because validation can remove rows from the table.
            for (int i = 0; (i < dt.Count); i = (i + 1))
            {
                DataRow rwCurrent = dt[i];
                this.Validate(dbSettings, rwCurrent, lookupDataSet);
                if ((rwCurrent.RowState == DataRowState.Detached))
                {
                    // A detached row has left the collection, so the next row has shifted into
                    // index i. Stepping back keeps it from being skipped. For example, with rows
                    // A, B, C and A detached at i = 0, i becomes -1, then 0, which is now B.
                    i = (i - 1);
                }
            }
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
			ExCollItemAttrTableRow rw = ((ExCollItemAttrTableRow)(rwBase));

            if (rw.HasErrors)
            {
                // Earlier errors are cleared so that the errors on the row reflect only this pass.
                rw.ClearErrors();
            }

            // Commits any pending edit so RowState reflects the proposed values before the state
            // checks below.
            rw.EndEdit();

            // Deleted rows are neither validated nor passed to SyncRow.
            if ((rw.RowState == DataRowState.Deleted))
            {
                return;
            }
            if ((this.SyncRowEvent != null))
            {
                this.SyncRowEvent(rw, new EventArgs());
            }

            // Checked again because a SyncRow handler may delete or detach the row.
            if ((rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached))
            {
                return;
            }

            // Unchanged rows still reach SyncRow but skip defaults, conversion and PostValidate.
            if ((rw.RowState == DataRowState.Unchanged))
            {
                return;
            }

            UserCredDataSet dslDirUsr = ((UserCredDataSet)(lookupDataSet.GetDataSet("dsUserCred")));
            CodeDataSet dslCode = ((CodeDataSet)(lookupDataSet.GetDataSet("dsCode")));

            // The collection id is later used to filter code-list entries in ConvertColumnValue.
            object collID = UserCredDataSetRules.CollID(dslDirUsr);

            // Short-circuit evaluation ensures Convert.ToInt32 runs only on a non-DBNull id; a
            // null or negative id is replaced with the next generated id for this table.
            if (((Convert.IsDBNull(rw.ValExItemID) || (Convert.ToInt32(rw.ValExItemID) < 0))))
            {
                rw.ValExItemID = _idGen.NextId(dbSettings, rw.Table);
            }

            if (((Convert.IsDBNull(rw.ValExItemStatus))))
            {
                rw.ValExItemStatus = ExItemStatusType.None;
            }

            if (((Convert.IsDBNull(rw.ValExUpdKind))))
            {
                rw.ValExUpdKind = ExUpdKindType.None;
            }

            // Only marks an error; processing continues, so later errors can also be recorded.
            if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValAttrID))
            {
                rw.SetColumnError(rw.Table.ColExUpdKind, DataTableRules.ValueInvalidText());
            }

            // Rows whose update kind equals 0 stop here, skipping column resolution, value
            // conversion and PostValidate.
            if (rw.ValExUpdKind.Equals(0))
            {
                return;
            }

            EmptyField.ClearAllEmptyMarks(rw);

            // The column id is looked up only when a field name is given and no column id exists;
            // an existing ColumnID is never overwritten.
            if ((Field.HasValue(rw.ValFieldName) && !(Field.HasValue(rw.ValColumnID))))
            {
                DataColumnTable tableDataColumn = dslCode.DataColumnTable;

                DataColumnTableRow rwDataColumn = DataTableRules.FindRowByField(tableDataColumn, tableDataColumn.ColFieldName, Caltevan.Data.Rules.Field.ToString(rw.ValFieldName)) as DataColumnTableRow;

                if ((rwDataColumn != null))
                {
                    rw.ValColumnID = rwDataColumn.ValColumnID;
                }
                else
                {
                    // With no matching column, ColumnID stays empty, so ConvertColumnValue returns
                    // false without setting a value error.
                    rw.SetColumnError(rw.Table.ColFieldName, Pellavo.Data.Rules.Resources.Ex_ATTRINV);
                }
            }

            // The boolean result is ignored here; any failure is already stored as an error on
            // ColColumnValue.
            ConvertColumnValue(dbSettings, rw, dslCode, collID);

            base.PostValidate(rw);
        }

        /// <summary>
        /// Returns true only when ColColumnValue carries no error after conversion. It is public
        /// static, so it can be called without an instance, given a code dataset and collection id.
        /// </summary>
        public static bool ConvertColumnValue(DbSettings dbSettings, ExCollItemAttrTableRow rw, CodeDataSet dsCode, object collID)
        {
            // Returns false without setting any error when either the value or the column id is
            // missing.
            if (((!(Field.HasValue(rw.ValColumnValue)) || !(Field.HasValue(rw.ValColumnID)))))
            {
                return false;
            }

            bool isError;
            bool isDate = false;
            string codeListIdString;
            string codeListValueString;

            // IF THIS IS A DATE FIELD
            DataColumnTable tableDataColumn = dsCode.DataColumnTable;
            // If the column id is unknown, no type branch runs and the value goes straight to the
            // final ValidateConvertValue check.
            DataColumnTableRow rwDataColumn = tableDataColumn.FindByColumnID(Convert.ToInt32(rw.ValColumnID));
            if ((rwDataColumn != null)
                    && (rwDataColumn.ValColumnType.Equals(3)))
            {
                // The value is first reformatted by ConfigUnformatDateValue, then put into storage
                // format; it is replaced only if that result is valid.
                string formattedValue = DatePartial.StorageFormat(ConfigUnformatDateValue(Caltevan.Data.Rules.Field.ToString(rw.ValColumnValue)));
                if ((DatePartial.IsValid(formattedValue)))
                {
                    rw.ValColumnValue = formattedValue;
                }
                else
                {
                    rw.SetColumnError(rw.Table.ColColumnValue, DataTableRules.ValueInvalidText());
                }
                // Set even when the date was invalid, but the ISO rewrite below runs only when no
                // error is present.
                isDate = true;
            }
            else if ((rwDataColumn != null)
                        && (rwDataColumn.ValColumnType.Equals(99)))
            {
                // IF THIS IS A NAMED CODE LIST FIELD

                // FIND THE VALUE IN THE CODELIST
                CodeListTable tableCodeList = dsCode.CodeListTable;
                // When ColumnText has a value, ColumnValue is matched against CodeID; otherwise it
                // is matched against CodeValue. Either way the match is paired with the column's
                // CodeListTypeID.
                bool isDescriptive = Field.HasValue(rw.ValColumnText);
                CodeListTableRow rwCodeList = Caltevan.Data.Rules.DataTableRules.FindRowByField(tableCodeList,
                    new DataColumn[] {
								(isDescriptive ? tableCodeList.ColCodeID : tableCodeList.ColCodeValue),
								tableDataColumn.ColCodeListTypeID},
                    new string[] {
								Field.ToString(rw.ValColumnValue),
								Field.ToString(rwDataColumn.ValCodeListTypeID)}) as CodeListTableRow;

                if ((CodeListLookup.FilterByCollection(rwCodeList, collID) != null))
                {
                    // On success the value becomes the code id, and the text becomes the code
                    // value plus the item separator plus the code name.
                    rw.ValColumnValue = rwCodeList.ValCodeID;
                    rw.ValColumnText = (Field.ToString(rwCodeList.ValCodeValue) + (ConfigListItemSeparator() + Field.ToString(rwCodeList.ValCodeName)));
                }
                else
                {
                    rw.SetColumnError(rw.Table.ColColumnValue, DataTableRules.ValueInvalidText());
                }
            }
            else if ((rwDataColumn != null)
                        && (rwDataColumn.ValColumnType.Equals(101)))
            {
                CodeListTable tableCodeList = dsCode.CodeListTable;
                bool isDescriptive = Field.HasValue(rw.ValColumnText);
                isError = false;
                codeListIdString = string.Empty;
                codeListValueString = string.Empty;

                // Splits on every character of the list separator and drops empty pieces. For
                // example, if the separator were ";", "A;B;;C" would give A, B and C.
                string[] values = Field.ToString(rw.ValColumnValue).Split(ConfigListSeparator().ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
                // A value made only of separators yields no items and counts as an error.
                if (values.Length == 0)
                {
                    isError = true;
                }

                // Each trimmed item is looked up on its own; a failed item sets isError but the
                // loop continues through the rest.
                foreach (string value in values)
                {
                    // FIND THE VALUE IN THE CODELIST
                    CodeListTableRow rwCodeList = Caltevan.Data.Rules.DataTableRules.FindRowByField(tableCodeList,
                        new DataColumn[] {
								    (isDescriptive ? tableCodeList.ColCodeID : tableCodeList.ColCodeValue),
								    tableDataColumn.ColCodeListTypeID},
                        new string[] {
								    value.Trim(), 
								    Field.ToString(rwDataColumn.ValCodeListTypeID)}) as CodeListTableRow;

                    if ((CodeListLookup.FilterByCollection(rwCodeList, collID) != null))
                    {
                        // Separators are added only between items, never before the first one.
                        if ((codeListIdString.Length > 0))
                        {
                            codeListIdString += ConfigListSeparator();
                        }
                        codeListIdString += Field.ToString(rwCodeList.ValCodeID);

                        if ((codeListValueString.Length > 0))
                        {
                            codeListValueString += ConfigListTextSeparator();
                        }
                        codeListValueString += (Field.ToString(rwCodeList.ValCodeValue) + (ConfigListItemSeparator() + Field.ToString(rwCodeList.ValCodeName)));
                    }
                    else
                    {
                        isError = true;
                    }
                }

                // The row is rewritten only if every item matched; otherwise the original value is
                // kept and an error is set.
                if (!isError)
                {
                    rw.ValColumnValue = codeListIdString;
                    rw.ValColumnText = codeListValueString;
                }
                else
                {
                    rw.SetColumnError(rw.Table.ColColumnValue, DataTableRules.ValueInvalidText());
                }
            }

            // IF THERE IS NO ERROR
            if ((rw.GetColumnError(rw.Table.ColColumnValue).Length == 0))
            {
                string colValue = null;
                // Final type check, run only when no value error exists yet; on success colValue
                // receives the converted value through the ref parameter.
                if ((!(DataColumnTableRules.ValidateConvertValue(dbSettings, rw.ValColumnID, rw.ValColumnValue, dsCode, ref colValue))))
                {
                    rw.SetColumnError(rw.Table.ColColumnValue, DataTableRules.ValueInvalidText());
                }
                else if (isDate)
                {
                    // For dates, the converted value is stored in ISO form instead of the storage
                    // format set earlier.
                    rw.ValColumnValue = Misc.ToISODate(colValue, true, true);
                }
            }

            return (rw.GetColumnError(rw.Table.ColColumnValue).Length == 0);
        }

        /// <summary>
        /// Normalizes user date input for DatePartial: a value that parses in the current culture
        /// is rewritten in DatePartial.UseFormat. The DatePartial separator is then replaced by the
        /// culture's separator; an unparsable value gets only that replacement.
        /// </summary>
        private static string ConfigUnformatDateValue(string value)
        {
            System.DateTime dtValue;
            if (System.DateTime.TryParse(value, out dtValue))
            {
                // Taking .Date drops any time part before formatting.
                value = dtValue.Date.ToString(DatePartial.UseFormat());
            }
            return value.Replace(DatePartial.Separator(), System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator);
        }
    }
}
