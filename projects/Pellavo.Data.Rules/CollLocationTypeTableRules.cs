/*
 * Validation rules for the location type table. The table-level Validate raises SyncTable once and
 * then validates each row in index order. Each row has its old errors cleared and its edit
 * committed, and then SyncRow is raised. Deleted, detached and unchanged rows are skipped; any
 * other row with no ValPlaceTypeID gets one from m_idGen before PostValidate runs.
 */
using System;
using System.Diagnostics;
using System.Data;
using Pellavo.Data.Common;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;

namespace Pellavo.Data.Rules
{
    public class CollLocationTypeTableRules : DataTableRules
    {
        /// <summary>
        /// Source of the ValPlaceTypeID values given to rows validated through this instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IdGen m_idGen = new IdGen();

        public CollLocationTypeTableRules()
        {
        }

        #region Event Handlers

        public override event TableRulesSyncTableEventHandler SyncTable;

        public override event TableRulesSyncRowEventHandler SyncRow;

        #endregion

        public override void FormatSeek(DataRow rwBase)
        {
        }

        public override void Validate(DbSettings dbSettings,
            DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            CollLocationTypeTable dt = (CollLocationTypeTable)dtBase;
            if(SyncTable != null) SyncTable(dtBase, new System.EventArgs());
            // validate table
            for(int iCnt = 0; iCnt < dt.Count; iCnt++)
                Validate(dbSettings, dt[iCnt], lookupDataSet);
        }

        public override void Validate(DbSettings dbSettings,
            DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            CollLocationTypeTableRow rw = (CollLocationTypeTableRow)rwBase;
            // if row had an error, then clear it
            if(rw.HasErrors)
                rw.ClearErrors();
            // The edit is ended first so that pending edits show up in RowState; an edited row
            // then reads as Modified rather than Unchanged in the checks below.
            rw.EndEdit();
            if(rw.RowState == DataRowState.Deleted) return;

            if(SyncRow != null) SyncRow(rw, new System.EventArgs());
            // SyncRow handlers may delete or detach the row, so the state is checked again.
            if(rw.RowState == DataRowState.Deleted ||
                rw.RowState == DataRowState.Detached) return;
            if(rw.RowState == DataRowState.Unchanged) return;

            // Only a DBNull id is replaced here, so zero or negative ids are kept as they are.
            if(Convert.IsDBNull(rw.ValPlaceTypeID))
                rw.ValPlaceTypeID = m_idGen.NextId(dbSettings, rw.Table);

            PostValidate(rw);
        }

    }
}
