/*
 * Validation rules for collection object documents. Rows go through the usual pass: errors are
 * cleared and the edit is ended, SyncRow is raised, and deleted, detached or unchanged rows are
 * skipped. Then a missing id is filled in from m_idGen. Document content for existing rows can be
 * loaded from the database, and the AllowDBNull setting of the content column is switched to match
 * each row.
 */
using System;
using System.Diagnostics;
using System.Data;
using Pellavo.Data.Common;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;

namespace Pellavo.Data.Rules
{
    public class CollObjectDocTableRules : DataTableRules
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IdGen m_idGen = new IdGen();

        public CollObjectDocTableRules()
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
            CollObjectDocTable dt = (CollObjectDocTable)dtBase;
            if(SyncTable != null) SyncTable(dtBase, new System.EventArgs());
            // validate table
            for(int iCnt = 0; iCnt < dt.Count; iCnt++)
                Validate(dbSettings, dt[iCnt], lookupDataSet);
        }

        public override void Validate(DbSettings dbSettings,
            DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            CollObjectDocTableRow rw = (CollObjectDocTableRow)rwBase;
            // if row had an error, then clear it
            if(rw.HasErrors)
                rw.ClearErrors();
            rw.EndEdit();
            if(rw.RowState == DataRowState.Deleted) return;

            if(SyncRow != null) SyncRow(rw, new System.EventArgs());
            if(rw.RowState == DataRowState.Deleted ||
                rw.RowState == DataRowState.Detached) return;
            if(rw.RowState == DataRowState.Unchanged) return;

            // A DBNull or negative id is replaced, but zero is kept.
            if(Convert.IsDBNull(rw.ValCollObjectDocID) ||
                Convert.ToInt32(rw.ValCollObjectDocID) < 0)
                rw.ValCollObjectDocID = m_idGen.NextId(dbSettings, rw.Table);

            // retrieve if not value
            if(Convert.IsDBNull(rw.ValDocContent) &&
                (rw.RowState != DataRowState.Added))
            {
                // Only rows that are not newly added reach this point with null content. Their
                // content is fetched from the database when GetColUpdate reports the column for
                // update.
                if(GetColUpdate(rw.Table.ColDocContent))
                    rw.ValDocContent = GetDocument(dbSettings, rw);
                // AllowDBNull belongs to the column and not to the row, so the last row validated
                // decides this setting for the whole table.
                rw.Table.ColDocContent.AllowDBNull = true;
            }
            else
                rw.Table.ColDocContent.AllowDBNull = false;

            PostValidate(rw);
        }

        /// <summary>
        /// GetDocument asks DataSetAccess.GetFieldData for only the DocContent column of the row.
        /// It returns ValDocContent from the row that call gives back, which may be a different
        /// object from the row passed in.
        /// </summary>
        public new static object GetDocument(
            DbSettings dbSettings, CollObjectDocTableRow rw)
        {
            DataSetAccess dbRules = new DataSetAccess(dbSettings);
            try
            {
                rw = (CollObjectDocTableRow)dbRules.GetFieldData(
                    rw, new DataColumn[] { rw.Table.ColDocContent });
            }
            finally
            {
                // Dispose is called in finally, so the access object is released even when
                // GetFieldData throws.
                dbRules.Dispose();
            }
            return rw.ValDocContent;
        }
    }
}
