/*
 * Validates and fills in rows of ExExtContactTable, recording each problem as a column error
 * instead of throwing. The table-level Validate raises SyncTable once and then passes every row,
 * by index, to the row-level Validate. That method clears old errors, commits any pending edit,
 * raises SyncRow and stops for deleted, detached or unchanged rows. For added or modified rows it
 * sets defaults, draws a new id from idGen when needed, and resolves codes against the country and
 * code-list lookup tables that lookupDataSet returns. PostValidate runs last, but only for rows
 * whose update kind is not Delete.
 */
using System;
using System.Data;
using Pellavo.Data.Common;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Regler för tabell 'ExExtContactTable'.
    /// </summary>
    public class ExExtContactTableRules : global::Caltevan.Data.Rules.DataTableRules
    {
        #region Events

        /// <summary>
        /// Synkronisering av tabell.
        /// </summary>
        public override event TableRulesSyncTableEventHandler SyncTable;

        /// <summary>
        /// Synkronisering av rad.
        /// </summary>
        public override event TableRulesSyncRowEventHandler SyncRow;
        #endregion


        /// <summary>
        /// Generator för unika ID-nummer.
        /// </summary>
        private global::Caltevan.Data.Rules.IdGen idGen = new global::Pellavo.Data.Rules.IdGen();

        /// <summary>
        /// Objektstransformationer som skall göras vid val av fil.
        /// </summary>
        public override void FormatSeek(DataRow rwBase)
        {
        }

        /// <summary>
        /// Validerar hela tabellen.
        /// </summary>
        public override void Validate(global::Caltevan.Data.Access.DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            // The cast throws InvalidCastException when the rules are given any other table type.
            ExExtContactTable dt = (ExExtContactTable)dtBase;
            // Handlers run before any row is checked, so every change they make to the table is
            // validated by the loop below.
            if (SyncTable != null)
                SyncTable(dtBase, new EventArgs());

            // Count is read again on each pass, so the loop covers the rows as they stand at that
            // moment.
            for (int i = 0; i < dt.Count; i++)
                Validate(dbSettings, dt[i], lookupDataSet);
        }

        /// <summary>
        /// Validerar en rad.
        /// </summary>
        public override void Validate(global::Caltevan.Data.Access.DbSettings dbSettings, System.Data.DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            ExExtContactTableRow rw = (ExExtContactTableRow)rwBase;

            // Errors are rebuilt from scratch on each run, so an error from an earlier run does
            // not stay after the value is corrected.
            if (rw.HasErrors) rw.ClearErrors();
            // EndEdit commits a pending edit, so the RowState tests below see the edited values
            // rather than a half-finished edit.
            rw.EndEdit();

            // A deleted row's current values cannot be read in ADO.NET, so it is left before
            // handlers or checks touch it.
            if (rw.RowState == DataRowState.Deleted)
                return;

            // SyncRow handlers may change the row, delete it or remove it, so the row state is
            // tested again afterwards.
            if (SyncRow != null)
                SyncRow(rw, new EventArgs());

            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
                return;

            // An unchanged row is not checked again, and any errors it had were already cleared
            // above, so it ends up with no errors.
            if (rw.RowState == DataRowState.Unchanged)
                return;

            // *** Original row state is Added or Modified ***

            #region Init lookup data

            UserCredDataSet userCredDataSet = (UserCredDataSet)lookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);
            // Both lookup data sets are fetched by their base name, and each is cast to its own
            // type.
            CodeDataSet codeDataSet = (CodeDataSet)lookupDataSet.GetDataSet(CodeDataSet.BaseDataSetName);

            // collID limits every code-list lookup below to the collection of the current user
            // credentials.
            object collID = UserCredDataSetRules.CollID(userCredDataSet);

            #endregion

            #region Kolumnvalidering

            // ExItemID
            if (Convert.IsDBNull(rw.ValExItemID) ||
                Convert.ToInt32(rw.ValExItemID) < 0)
                rw.ValExItemID = idGen.NextId(dbSettings, rw.Table);

            // ExItemStatus
            if (Convert.IsDBNull(rw.ValExItemStatus))
                rw.ValExItemStatus = ExItemStatusType.None;

            // ExUpdKind
            if (Convert.IsDBNull(rw.ValExUpdKind))
                rw.ValExUpdKind = ExUpdKindType.None;
            // The contact id is passed along with the update kind. An invalid combination only
            // marks the column, and checking goes on.
            if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValContactID))
                rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());

            // Inget mer att göra vid borttagning
            if (rw.ValExUpdKind.Equals(ExUpdKindType.Delete))
                return;

            #region ContactType

            // The code and id column pairs are handled before ClearAllEmptyMarks runs on the whole
            // row.
            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColDonorTypeCode, rw.Table.ColDonorTypeID);
            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColContactTypeCodes, rw.Table.ColContactTypeIDs);
            EmptyField.ClearAllEmptyMarks(rw);
            // Both the DonorType lookup and the ContactType[] lookup use this variable.
            CodeListTableRow clRow;

            #endregion

            #region Country

            // An empty country code passes. A code that is set must match a CountryCode row in the
            // country table.
            if (Field.HasValue(rw.ValCountryCode))
            {
                CountryTable tbX = codeDataSet.CountryTable;
                CountryTableRow rwX =
                    FindRowByField(tbX, tbX.ColCountryCode, Field.ToString(rw.ValCountryCode)) as CountryTableRow;
                if (rwX == null)
                    rw.SetColumnError(rw.Table.ColCountryCode, ValueInvalidText());
            }

            #endregion

            #region E-MailAddress

            // Each address is checked on its own, so both columns can carry an error at once.
            if (!EMailAddress.IsValid(rw.ValEMail))
                rw.SetColumnError(rw.Table.ColEMail, ValueInvalidText());
            if (!EMailAddress.IsValid(rw.ValEMail2))
                rw.SetColumnError(rw.Table.ColEMail2, ValueInvalidText());

            #endregion

            #region Status

            // A missing status becomes Active before the status and its text are reconciled.
            if (Convert.IsDBNull(rw.ValStatus))
                rw.ValStatus = ExtContactStatusType.Active;
            if (Field.HasValue(rw.ValStatusText) || Field.HasValue(rw.ValStatus))
            {
                // Status text wins over the numeric status. Enum.Parse ignores case, so "active"
                // gives Active, and it also accepts a number written as text.
                if (Field.HasValue(rw.ValStatusText))
                {
                    try
                    {
                        rw.ValStatus = Enum.Parse(typeof(ExtContactStatusType), Field.ToString(rw.ValStatusText), true);
                    }
                    catch
                    {
                        // A failed parse leaves Status empty, which replaces the Active default
                        // and causes the error below.
                        rw.ValStatus = DBNull.Value;
                    }
                    if (!Field.HasValue(rw.ValStatus))
                        rw.SetColumnError(rw.Table.ColStatusText, ValueInvalidText());
                }
                else
                {
                    try
                    {
                        // Without text, the text is built from the status. A number with no named
                        // member, such as 99, becomes the text "99".
                        rw.ValStatusText =
                            ((ExtContactStatusType)Convert.ToInt32(rw.ValStatus)).ToString();
                    }
                    catch
                    {
                        // This is reached when the status cannot be converted to an int. The error
                        // is placed on the text column.
                        rw.SetColumnError(rw.Table.ColStatusText, ValueInvalidText());
                    }
                }
            }

            #endregion

            #region IpenMember

            // A missing flag is stored as false rather than left empty.
            if (Convert.IsDBNull(rw.ValIpenMember))
                rw.ValIpenMember = false;

            #endregion

            #region DonorType

            if (Field.HasValue(rw.ValDonorTypeCode) ||
                Field.HasValue(rw.ValDonorTypeID))
            {
                clRow = null;

                // A code has priority over an id. The id is only used to look up the row when no
                // code is given.
                if (Field.HasValue(rw.ValDonorTypeCode))
                {
                    clRow = CodeListTableRules.FindCode(codeDataSet, collID, rw.ValDonorTypeCode,
                        CodeListType.DonorType);
                }
                else
                {
                    clRow = CodeListTableRules.FindID(codeDataSet, collID, rw.ValDonorTypeID,
                        CodeListType.DonorType);
                }

                if (clRow != null)
                {
                    // A found row rewrites both columns so they agree. For example, a valid code
                    // with a stale id gets the matching id.
                    rw.ValDonorTypeID = clRow.ValCodeID;
                    rw.ValDonorTypeCode = clRow.ValCodeValue;
                }
                else
                    rw.SetColumnError(rw.Table.ColDonorTypeCode, ValueInvalidText());
            }

            #endregion

            #region DeliveryCountry

            // Delivery country follows the same rule as the country check above.
            if (Field.HasValue(rw.ValDeliveryCountryCode))
            {
                CountryTable tbX = codeDataSet.CountryTable;
                CountryTableRow rwX =
                    FindRowByField(tbX, tbX.ColCountryCode, Field.ToString(rw.ValDeliveryCountryCode)) as CountryTableRow;
                if (rwX == null)
                    rw.SetColumnError(rw.Table.ColDeliveryCountryCode, ValueInvalidText());
            }

            #endregion

            #region DeliveryEMailAddress

            // The delivery address is checked like the contact addresses above and marks only its
            // own column.
            if (!EMailAddress.IsValid(rw.ValDeliveryEMail))
                rw.SetColumnError(rw.Table.ColDeliveryEMail, ValueInvalidText());

            #endregion

            #region RelationTemplate

            // Unlike the other checks, this error uses its own resource text, TEMPLATE_INVALID.
            if (!ExtContactTableRules.IsValidTemplate(Field.ToString(rw.ValRelationTemplate)))
                rw.SetColumnError(rw.Table.ColRelationTemplate, Resources.TEMPLATE_INVALID);

            #endregion

            #region ContactType[]

            // Codes are separated by '|' and empty parts are dropped. For example "A||B " is
            // looked up as "A" and "B", and on success the ids are joined with '|', as in "3|7",
            // which is how the accept splits them into roles.
            string value = Field.ToString(rw.ValContactTypeCodes);
            // Only empty parts are dropped here. A part made only of spaces stays and is trimmed
            // to an empty code before the lookup.
            string[] ids = value.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            string list = string.Empty;
            foreach (string typeCode in ids)
            {
                // Each code is looked up in the ExtContactType code list for the same collection.
                clRow = CodeListTableRules.FindCode(codeDataSet, collID, typeCode.Trim(), CodeListType.ExtContactType);
                if (clRow != null)
                {
                    if (list.Length > 0) list += "|";
                    list += clRow.ValCodeID;
                }
                else
                {
                    // The first unknown code stops the loop and empties the list, so no partial id
                    // list is written.
                    rw.SetColumnError(rw.Table.ColContactTypeCodes, ValueInvalidText());
                    list = string.Empty;
                    break;
                }
            }
            // When the codes are empty or any code fails, ContactTypeIDs keeps the value it had
            // before.
            if (list.Length > 0) rw.ValContactTypeIDs = list;

            #endregion

            #endregion

            // Only rows that get here, meaning not Delete updates, reach PostValidate.
            PostValidate(rw);
        }
    }
}
