using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Global;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Defines rules for the manipulation of DataRow/s along the table InstitutionTable
    /// </summary>
    public class InstitutionTableRules : DataTableRules
    {
        public override event TableRulesSyncTableEventHandler SyncTable;
        public override event TableRulesSyncRowEventHandler SyncRow;

        IdGen idInst = new IdGen();

        public override void FormatSeek(DataRow rwBase)
        {
        }

        /// <summary>Validate all the rules belonging to row/s of the InstitutionTable</summary>
        /// <param name="dbSettings">Database settings</param>
        /// <param name="dtBase">InstitutionTable</param>
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            InstitutionTable t = (InstitutionTable)dtBase;

            if (this.SyncTable != null) SyncTable(dtBase, new EventArgs());

            //
            // Make sure all rows are validated properly
            //
            for (Int32 n = 0; n < t.Count; ++n) this.Validate(dbSettings, t[n], lookupDataSet);
        }

        /// <summary>Validate all the rules belonging to a row of the InstitutionTable</summary>
        /// <param name="dbSettings">Database settings</param>
        /// <param name="rwBase">InstitutionTableRow row</param>
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            //
            // The current rule expects the parameter to be a typed row. The parameter is converted to its typed counterpart.
            //
            InstitutionTableRow r = (InstitutionTableRow)rwBase;

            //
            // Reset errors if there are any
            //
            if (r.HasErrors) r.ClearErrors();
            r.EndEdit();

            //
            // Only rows that are in fully proper state are accepted.
            //
            if (r.RowState == DataRowState.Deleted) return; // This is a waste of our time.

            if (this.SyncRow != null) this.SyncRow(r, new EventArgs());

            //
            // We only care for rows that are actively showing in the related DataGridView.
            //
            if (r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Detached) return;

            //
            // We only care about modified records.
            // Note that we can do some unnecessary task here because
            // of the fact that some rows already created have been
            // assigned an ID. Tsk.
            //
            if (r.RowState == DataRowState.Unchanged) return;

            // Unlike the individual tables, only a DBNull ID triggers a new one; a negative ID is
            // kept as it is.
            if (Convert.IsDBNull(r.ValInstID)) r.ValInstID = this.idInst.NextId(dbSettings, r.Table);
            // A new UUID is set only when none is present, so an existing identifier is never
            // replaced.
            if (!Field.HasValue(r.ValInstUuid)) r.ValInstUuid = Guid.NewGuid().ToString();

            //
            // We convert the institution code to upper case
            //
            r.ValInstCode = Field.ToString(r.ValInstCode).ToUpper();

            //
            // Validate EMailAddress
            //
            if (!EMailAddress.IsValid(r.ValEMail)) r.SetColumnError(r.Table.ColEMail, DataTableRules.ValueInvalidText());

            //
            // Execute postwise the constraints applied to specific columns
            //
            this.PostValidate(r);
        }

        /// <summary>Static brigding to collection data</summary>
        /// <param name="dsCode">Code DataSet</param>
        /// <param name="collID">Collection ID</param>
        public static InstitutionTableRow GetInstData(CodeDataSet dsCode, Object collID)
        {
            // A missing ID or the value 0 returns null before any lookup. Equals(0) only matches a
            // boxed Int32 zero.
            if (!Field.HasValue(collID) || collID.Equals(0)) return null; // It cannot be null because a collection requires one whether local or not.

            //
            // Get related Collection for inbound URL and Uuid property fields
            //
            CollectionTableRow colRow = CollectionTableRules.GetCollData(dsCode.CollectionTable, collID);
            // With no collection row there is no institution ID to look up, so null is passed back
            // to the caller.
            if (colRow == null) return null; // It cannot be null because everthying depends on it unless we're dealing with malformed database.

            //
            // Get resource owner for inbound URL and Uuid property fields
            //
            return dsCode.InstitutionTable.FindByInstID(Convert.ToInt32(colRow.ValInstID));
        }
        #region ---

        #endregion
    }

}
