/*
 * Validates project rows before they are saved. The table-level Validate raises SyncTable once and
 * then runs the row-level Validate on each row. The row-level Validate clears old errors and
 * commits any pending edit. It stops for deleted, detached or unchanged rows. For the rest it
 * assigns a missing ProjectID and checks that the project code is not already taken. It also
 * checks both partial dates, defaults Publish to 1 and finishes with PostValidate.
 */
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Access;
using System;
using System.Data;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Business rules for ProjectTable.
    /// </summary>
    public class ProjectTableRules : DataTableRules
    {
        /// <summary>
        /// Used only when a validated row still has no ProjectID.
        /// </summary>
        private IdGen _idGen = new IdGen();

        public override event TableRulesSyncTableEventHandler SyncTable;
        public override event TableRulesSyncRowEventHandler SyncRow;

        public override void FormatSeek(DataRow rwBase)
        {
        }

        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            var tbl = (Common.ProjectTable)dtBase;
            if (SyncTable != null)
            {
                // Raised before any row is validated, so handlers can adjust the whole table
                // first.
                SyncTable(dtBase, new EventArgs());
            }

            for (var row = 0; row < tbl.Count; row++)
            {
                Validate(dbSettings, tbl[row], lookupDataSet);
            }
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            var row = (Common.ProjectTableRow)rwBase;
            if (row.HasErrors)
            {
                // Errors from an earlier pass are removed so that only this pass's findings remain
                // on the row.
                row.ClearErrors();
            }

            // Pending proposed values are committed so that RowState and the Val properties read
            // the edited values.
            row.EndEdit();

            if (row.RowState == DataRowState.Deleted)
            {
                return;
            }

            if (SyncRow != null)
            {
                // Raised only for rows that are not deleted.
                SyncRow(row, new EventArgs());
            }

            // Checked again because a SyncRow handler may have deleted or detached the row.
            if (row.RowState == DataRowState.Deleted ||
                row.RowState == DataRowState.Detached)
            {
                return;
            }

            if (row.RowState == DataRowState.Unchanged)
            {
                // Rows with no changes skip every check; only added or modified rows go on.
                return;
            }

            if (Convert.IsDBNull(row.ValProjectID))
            {
                // The ID is set before the code check because ValidateProjectcode passes it
                // together with the code.
                row.ValProjectID = _idGen.NextId(dbSettings, row.Table);
            }

            ValidateProjectcode(dbSettings, row);

            if (!DatePartial.IsValid(row.ValStartDate))
            {
                row.SetColumnError(row.Table.ColStartDate, ValueInvalidText());
            }

            if (!DatePartial.IsValid(row.ValEndDate))
            {
                row.SetColumnError(row.Table.ColEndDate, ValueInvalidText());
            }

            if (!Field.HasValue(row.ValPublish))
            {
                row.ValPublish = 1;
            }

            PostValidate(row);
        }

        private static void ValidateProjectcode(DbSettings dbSettings, Common.ProjectTableRow row)
        {
            // An empty project code needs no database lookup and gets no error.
            if (!Field.HasValue(row.ValProjectCode))
            {
                return;
            }

            CodeAccess codeAccess = new CodeAccess(dbSettings);
            try
            {
                // On a conflict, the same resource message is put on both the ProjectCode column
                // and the whole row.
                if (codeAccess.IsProjectCodeInUse(row.ValProjectCode, row.ValProjectID))
                {
                    string message = Resources.PROJECTCODEEXISTS;
                    row.SetColumnError(row.Table.ColProjectCode, message);
                    row.RowError = message;
                }
            }
            finally
            {
                // Disposed in finally, so the access object is released even when the lookup
                // throws.
                codeAccess.Dispose();
            }
        }
    }
}
