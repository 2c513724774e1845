/*
 * Validates ExIndividualTable rows, and unlike its sibling rules it reads no lookup data. The
 * table-level Validate raises SyncTable and checks each row. The row-level Validate skips deleted,
 * detached and unchanged rows. For the rest it sets the id, status and update kind, then checks
 * the partial birth and death dates and the e-mail address, and ends with PostValidate unless the
 * update kind is Delete. Its idGen is created from the Caltevan IdGen class, not the Pellavo one
 * the sibling rules create.
 */
using System;
using System.Data;
using Pellavo.Data.Common;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Regler för tabell 'ExIndividualTable'.
    /// </summary>
    public class ExIndividualTableRules : global::Caltevan.Data.Rules.DataTableRules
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
        private global::Caltevan.Data.Rules.IdGen idGen = new global::Caltevan.Data.Rules.IdGen();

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
            // Any table that is not an ExIndividualTable makes this cast throw.
            ExIndividualTable dt = (ExIndividualTable)dtBase;
            if (SyncTable != null)
                SyncTable(dtBase, new EventArgs());

            for (int i = 0; i < dt.Count; i++)
                Validate(dbSettings, dt[i], lookupDataSet);
        }

        /// <summary>
        /// Validerar en rad.
        /// </summary>
        public override void Validate(global::Caltevan.Data.Access.DbSettings dbSettings, System.Data.DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            // Any row that is not an ExIndividualTableRow makes this cast throw.
            ExIndividualTableRow rw = (ExIndividualTableRow)rwBase;

            // Errors are cleared and the pending edit committed, so the row state and values below
            // are current.
            if (rw.HasErrors) rw.ClearErrors();
            rw.EndEdit();

            if (rw.RowState == DataRowState.Deleted)
                return;

            // Handlers run before the state checks that follow, because they may delete or remove
            // the row.
            if (SyncRow != null)
                SyncRow(rw, new EventArgs());

            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
                return;

            if (rw.RowState == DataRowState.Unchanged)
                return;

            // *** Original row state is Added or Modified ***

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
            // The update kind is checked together with the individual id, and a failure only marks
            // the column.
            if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValIndID))
                rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());

            // Inget mer att göra vid borttagning
            if (rw.ValExUpdKind.Equals(ExUpdKindType.Delete))
                return;

            #region Date

            // Truncate runs before the date checks, so the checks see the values it leaves.
            EmptyField.Truncate(rw);
            // Each date is checked separately and marks only its own column.
            if (!DatePartial.IsValid(rw.ValBirthDate))
                rw.SetColumnError(rw.Table.ColBirthDate, ValueInvalidText());
            if (!DatePartial.IsValid(rw.ValDeathDate))
                rw.SetColumnError(rw.Table.ColDeathDate, ValueInvalidText());

            #endregion

            #region E-MailAddress

            if (!EMailAddress.IsValid(rw.ValEMail))
                rw.SetColumnError(rw.Table.ColEMail, ValueInvalidText());

            #endregion

            #endregion

            // PostValidate is reached by every row that got past the update-kind check.
            PostValidate(rw);
        }
    }
}
