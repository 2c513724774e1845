using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Provides methods that implement validation of the <see cref="CollExplTableRow"> object.
    /// </summary>
    public class CollExplTableRules : DataTableRules
    {
        /// <summary>
        /// Initialises a new instance of the object.
        /// </summary>
        public CollExplTableRules()
            : base() { }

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
        public override void FormatSeek(DataRow rwBase)
        {
        }

        /// <summary>
        /// Validates the entire object.
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            CollExplTable dt = (CollExplTable)dtBase;

            // Handlers can reshape the table before the rows are looped, and the loop reads the
            // count each time.
            if (SyncTable != null)
                SyncTable(dtBase, new System.EventArgs());

            for (int i = 0; i < dt.Count; i++)
                Validate(dbSettings, dt[i], lookupDataSet);
        }

        /// <summary>
        /// Validates the specified row.
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            CollExplTableRow rw = (CollExplTableRow)rwBase;

            // Old errors are cleared before checking so only current problems are reported.
            if (rw.HasErrors)
                rw.ClearErrors();

            // Edits are committed before RowState is read, so the Deleted and Unchanged tests see
            // the current state.
            rw.EndEdit();

            // Don't validate a "deleted" row
            if (rw.RowState == DataRowState.Deleted)
                return;

            // Provide a syncing point for the row
            if (SyncRow != null)
                SyncRow(rw, new System.EventArgs());

            // A syncing event may have caused a row update/delete so revalidate
            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
                // Row is deleted or detached so no point validating
                return;

            // Do not validate if state is "Unchanged"
            if (rw.RowState == DataRowState.Unchanged)
                return;

            // The password is checked as text, so a null value is checked in its string form.
            if (!Password.IsValid(Field.ToString(rw.ValWSPassword)))
                rw.SetColumnError(rw.Table.ColWSPassword, Resources.AUTINVPWD);

            // Date
            if (!Field.HasValue(rw.ValLastModDate))
                rw.ValLastModText = Resources.WEBEXPL_NOTLOADED;
            else
                rw.ValLastModText = Resources.WEBEXPL_DATELOADFormat(System.Convert.ToDateTime(rw.ValLastModDate).ToString());

            // PostValidate gets the row only after the password error and the last-loaded text are
            // set.
            base.PostValidate(rw);
        }
    }
}
