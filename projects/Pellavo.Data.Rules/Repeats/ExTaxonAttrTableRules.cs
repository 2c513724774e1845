using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;


namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Validation rules for staged taxon attribute rows; each row names a column by id or field
    /// name and carries a value that is converted according to that column's type.
    /// </summary>
    public class ExTaxonAttrTableRules : DataTableRules
    {
        private const int ColumnTypeDate = 3;
        private const int ColumnTypeCodeList = 99;
        private const int ColumnTypeCodeListMulti = 101;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TableRulesSyncTableEventHandler syncTableEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TableRulesSyncRowEventHandler syncRowEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IdGen idGen = new IdGen();


        public ExTaxonAttrTableRules()
        {
            // Empty.
        }


        public override event TableRulesSyncTableEventHandler SyncTable
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                syncTableEvent += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                syncTableEvent -= value;
            }
        }

        public override event TableRulesSyncRowEventHandler SyncRow
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                syncRowEvent += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                syncRowEvent -= value;
            }
        }


        public override void FormatSeek(DataRow rwBase)
        {
            // nothing yet
        }


        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            ExTaxonAttrTable tb = (ExTaxonAttrTable)dtBase;

            if (syncTableEvent != null)
            {
                syncTableEvent(dtBase, new EventArgs());
            }

            // Rows are validated one at a time in table order; each row clears and then resets its
            // own errors, so a second run leaves no stale errors behind.
            for (int i = 0; i < tb.Count; i++)
            {
                Validate(dbSettings, tb[i], lookupDataSet);
            }
        }

        /// <summary>
        /// Additional actions:
        ///     * if ValExItemID is null or less than 0, it re-generates it
        ///     * if ValExItemStatus is null, it resets it to None (0)
        ///     * if ValExUpdKind is null, it must reset it to None (0)
        ///     * if ValExUpdKind is not None, then:
        ///         - any empty or all-spaces character fields are converted to null
        ///         - if ValFieldName is given but not ValColumnID, the column id is
        ///           looked up by field name; an unknown field name is flagged
        ///         - the column value is converted against its column
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            ExTaxonAttrTableRow rw = (ExTaxonAttrTableRow)rwBase;

            // Errors from an earlier pass are cleared first, so only what this pass finds remains
            // on the row and the error check after conversion starts from empty.
            if (rw.HasErrors)
            {
                rw.ClearErrors();
            }

            // Committing a pending edit first makes the row state below reflect the row's current
            // values.
            rw.EndEdit();

            if (rw.RowState == DataRowState.Deleted)
            {
                return;  // nothing to validate anymore
            }

            // The row handler may delete, detach or accept the row, so the row state is checked
            // again after it runs.
            if (syncRowEvent != null)
            {
                syncRowEvent(rw, new EventArgs());
            }

            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
            {
                return;  // nothing to validate anymore
            }

            // Unchanged rows were already validated and stored, so they are left as they are.
            if (rw.RowState == DataRowState.Unchanged)
            {
                return;  // not of interest 
            }

            CodeDataSet dsCode;
            object collId;

            UserCredDataSet dsUserCred = (UserCredDataSet)lookupDataSet.GetDataSet(UserCredDataSet.DataSetName);
            dsCode = (CodeDataSet)lookupDataSet.GetDataSet(CodeDataSet.DataSetName);
            collId = UserCredDataSetRules.CollID(dsUserCred);

            // A negative id is treated the same as a missing one and replaced with the next
            // generated id for this table.
            if (Convert.IsDBNull(rw.ValExItemID) || Convert.ToInt32(rw.ValExItemID) < 0)
            {
                rw.ValExItemID = idGen.NextId(dbSettings, rw.Table);  // sets incremental exit id
            }

            if (Convert.IsDBNull(rw.ValExItemStatus))
            {
                rw.ValExItemStatus = ExItemStatusType.None;  // sets 0
            }

            if (Convert.IsDBNull(rw.ValExUpdKind))
            {
                rw.ValExUpdKind = ExUpdKindType.None;  // sets 0
            }

            // The update kind is checked against the attribute id before a None kind returns
            // early, so an invalid kind is flagged even when nothing else is checked.
            if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValAttrID))
            {
                rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());
            }

            if (rw.ValExUpdKind.Equals((int)ExUpdKindType.None))
            {
                return;  // no need to validate further
            }

            // Empty or all-spaces text becomes null here, so the HasValue checks below treat a
            // blank field name or value as missing.
            EmptyField.Execute(rw);

            // A given column id takes precedence; the field name is used only to fill in a missing
            // id.
            if (Field.HasValue(rw.ValFieldName) && !Field.HasValue(rw.ValColumnID))
            {  // together with ColumnID re-lookup 

                DataColumnTable tbColumn;
                DataColumnTableRow rwColumn;

                tbColumn = dsCode.DataColumnTable;
                rwColumn = FindRowByField(tbColumn, tbColumn.ColFieldName, Field.ToString(rw.ValFieldName)) as DataColumnTableRow;

                if (rwColumn != null)
                {
                    rw.ValColumnID = rwColumn.ValColumnID;
                }

                else
                {
                    rw.SetColumnError(rw.Table.ColFieldName, Resources.Ex_ATTRINV);
                }
            }

            // When the field name lookup failed, ValColumnID is still empty and the conversion
            // returns without flagging anything further.
            ConvertColumnValue(dbSettings, rw, dsCode, collId);

            base.PostValidate(rw);
        }

        /// <summary>
        /// If there is a value in ValColumnValue and ValColumnID, then:
        /// * If ValColumnID is a date column, then the ValColumnValue
        /// is converted to its storage format; the ValColumnValue is rejected otherwise.
        /// * Code list columns look up the code (by id when ValColumnText is given,
        /// otherwise by value) and provide ValColumnValue and ValColumnText.
        /// * All columns are then processed with the DataColumnTableRules
        /// implementation to determine whether a ValColumnValue is valid.
        /// See also DataColumnTableRules.ValidateConvertValue().
        /// </summary>
        public static bool ConvertColumnValue(DbSettings dbSettings, ExTaxonAttrTableRow rw, CodeDataSet dsCode, object collID)
        {
            // Returns false when either the value or the column id is missing, without setting any
            // error, so the caller cannot tell "nothing to check" from "invalid" by the return
            // value alone.
            if (!Field.HasValue(rw.ValColumnValue) || !Field.HasValue(rw.ValColumnID))
            {
                return false;  // nothing to validate
            }

            bool hasDateSearchColumn = false;

            DataColumnTable tbColumn = dsCode.DataColumnTable;
            // An unknown column id gives null; the type-specific branches are then skipped and
            // only the general validation below judges the value.
            DataColumnTableRow rwColumn = tbColumn.FindByColumnID(Convert.ToInt32(rw.ValColumnID));

            // Convert the date specified against its own search column to its storage
            // representation and mark it for formatting.  Other search column types
            // are handled by the DataColumnTableRules implementation. 

            if (rwColumn != null && rwColumn.ValColumnType.Equals(ColumnTypeDate))
            {  // handle dates

                // allow the date to be: YMD, YM or Y

                string hurlDate = DatePartial.StorageFormat(SanitizeDate(Field.ToString(rw.ValColumnValue)));  

                // check date is actually converted to a valid format

                if (DatePartial.IsValid(hurlDate))
                {
                    rw.ValColumnValue = hurlDate;
                }

                else
                {
                    rw.SetColumnError(rw.Table.ColColumnValue, ValueInvalidText());
                }

                hasDateSearchColumn = true;
            }

                // Handle CodeList search column types that are internally
                // mapped to a simple value in the database, populating the
                // associated text with a code name as result of a lookup.
                 
            else if (rwColumn != null && rwColumn.ValColumnType.Equals(ColumnTypeCodeList))
            {
                // lookup the id and provide the value and text in one go

                CodeListTable tbCodeSite = dsCode.CodeListTable;

                // A non-empty ValColumnText means ValColumnValue holds a code id, for example from
                // an earlier pass that already filled both; otherwise ValColumnValue is read as
                // the code value.
                bool useId = Field.HasValue(rw.ValColumnText);

                CodeListTableRow rwCodeSite = FindRowByField(tbCodeSite, new DataColumn[] {
                        (useId ? tbCodeSite.ColCodeID : tbCodeSite.ColCodeValue), tbColumn.ColCodeListTypeID },
                    new String[] { Field.ToString(rw.ValColumnValue), Field.ToString(rwColumn.ValCodeListTypeID) } ) as CodeListTableRow;

                // rwCodeSite is null when no code matches, and the value is then flagged as
                // invalid.
                if (rwCodeSite != null && rwCodeSite.GetNotBlocked(collID) != null)
                {
                    rw.ValColumnValue = rwCodeSite.ValCodeID;
                    // After success ValColumnText is filled, so a later pass reads ValColumnValue
                    // as an id, which matches the code id stored here.
                    rw.ValColumnText = Field.ToString(rwCodeSite.ValCodeValue) + DataColumnTableRules.CodeValueNameSeparator() + Field.ToString(rwCodeSite.ValCodeName);
                }

                else
                {
                    rw.SetColumnError(rw.Table.ColColumnValue, ValueInvalidText());
                }
            }

            else if (rwColumn != null && rwColumn.ValColumnType.Equals(ColumnTypeCodeListMulti))
            {
                CodeListTable tb = dsCode.CodeListTable;

                bool useId = Field.HasValue(rw.ValColumnText);

                bool hasError = false;
                string ids = string.Empty;
                string codes = string.Empty;

                // Empty entries are dropped, so a value made only of separators gives an empty
                // array and is flagged as invalid.
                string[] codeArr = Field.ToString(rw.ValColumnValue).Split(Misc.Sql.ListSeparatorString.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                if (codeArr.Length == 0)
                {
                    hasError = true;
                }

                // One unknown or blocked code rejects the whole list, and the row keeps its
                // original value.
                foreach (string code in codeArr)
                {
                    CodeListTableRow rw1 = FindRowByField(tb, new DataColumn[] {
                        (useId ? tb.ColCodeID : tb.ColCodeValue), tbColumn.ColCodeListTypeID },
                        new String[] { code.Trim(), Field.ToString(rwColumn.ValCodeListTypeID) } ) as CodeListTableRow;

                    if (rw1 != null && rw1.GetNotBlocked(collID) != null)
                    {
                        // Ids are joined with the list separator and texts with the and separator;
                        // for example two codes give "id1" + list separator + "id2".
                        if (ids.Length > 0)
                        {
                            ids += Misc.Sql.ListSeparatorString;
                        }

                        ids += Field.ToString(rw1.ValCodeID);

                        if (codes.Length > 0)
                        {
                            codes += Misc.Sql.AndSeparatorString;
                        }

                        codes += Field.ToString(rw1.ValCodeValue) + DataColumnTableRules.CodeValueNameSeparator() + Field.ToString(rw1.ValCodeName);
                    }

                    else
                    {
                        hasError = true;
                    }
                }

                if (!hasError)
                {
                    rw.ValColumnValue = ids;
                    rw.ValColumnText = codes;
                }

                else
                {
                    rw.SetColumnError(rw.Table.ColColumnValue, ValueInvalidText());
                }
            }

            // Handle all other search column types.

            if (rw.GetColumnError(rw.Table.ColColumnValue).Length == 0)
            {
                String tm = null;

                bool retVal = DataColumnTableRules.ValidateConvertValue(dbSettings, rw.ValColumnID, rw.ValColumnValue, 
                    dsCode, out tm);

                if (!retVal)
                {
                    rw.SetColumnError(rw.Table.ColColumnValue, ValueInvalidText());                    
                }

                else if (hasDateSearchColumn)
                {
                    // Only date columns take the converted text back, normalised to ISO form;
                    // other column types keep the value they have.
                    rw.ValColumnValue = Misc.ToISODate(tm, true, true);
                }
            }

            return rw.GetColumnError(rw.Table.ColColumnValue).Length == 0;
        }

        /// <summary>
        /// A fully parseable date loses any time part and is reformatted; partial dates such as a
        /// year alone pass through unchanged, and only their hyphens become the current culture's
        /// date separator.
        /// </summary>
        private static string SanitizeDate(string valCode)
        {  // sanitizes the date specification prior to check validity

            DateTime hurlDate;

            // TryParse uses the current culture, so how an input such as "03/04/2020" is read
            // depends on the machine's regional settings.
            if (
                DateTime.TryParse(valCode, out hurlDate))
            {
                // remove the time portion if any

                valCode = hurlDate.Date.ToString(Misc.DateRegionalParser.Yearly);
            }

            return valCode.Replace(Misc.DateRegionalParser.DateSeparatorHyphen, CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator);
        }
    }
}
