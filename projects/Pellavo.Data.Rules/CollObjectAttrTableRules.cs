using System;
using System.Diagnostics;
using System.Data;
using Pellavo.Data.Common;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Validation rules for collection object attributes, removing blank new rows and normalising
    /// values.
    /// </summary>
    public class CollObjectAttrTableRules : DataTableRules
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IdGen m_idGen = new IdGen();

        public CollObjectAttrTableRules()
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
            CollObjectAttrTable dt = (CollObjectAttrTable)dtBase;
            if(SyncTable != null) SyncTable(dtBase, new System.EventArgs());

            // validate table
            DeleteBlankRows(dt);
            for(int iCnt = 0; iCnt < dt.Count; iCnt++)
                Validate(dbSettings, dt[iCnt], lookupDataSet);
        }

        public override void Validate(DbSettings dbSettings,
            DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            CollObjectAttrTableRow rw = (CollObjectAttrTableRow)rwBase;
            // if row had an error, then clear it
            if(rw.HasErrors) rw.ClearErrors();
            rw.EndEdit();
            if(rw.RowState == DataRowState.Deleted) return;

            if(SyncRow != null) SyncRow(rw, new System.EventArgs());
            if(rw.RowState == DataRowState.Deleted ||
                rw.RowState == DataRowState.Detached) return;
            if(rw.RowState == DataRowState.Unchanged) return;
            CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet(typeof(CodeDataSet).Name);

            // populate primary key
            if(Convert.IsDBNull(rw.ValAttrID) ||
                Convert.ToInt32(rw.ValAttrID) < 0)
                rw.ValAttrID = m_idGen.NextId(dbSettings, rw.Table);

            // validate value and convert to standard form
            string strValue;
            // On failure the original value stays in the row with an error; on success it is
            // replaced by the standard form.
            if(!DataColumnTableRules.ValidateConvertValue(
                dbSettings, rw.ValColumnID, rw.ValColumnValue, dsCode,
                out strValue))
                rw.SetColumnError(rw.Table.ColColumnValue, ValueInvalidText());
            else
                rw.ValColumnValue = strValue;

            PostValidate(rw);
        }

        /// <summary>
        /// Deletes all newly added rows in the collection object
        /// attribute table that do not have a value.
        /// </summary>
        /// <param name="dt">
        /// Collection object attribute table to delete the blank rows from.
        /// </param>
        private static void DeleteBlankRows(CollObjectAttrTable dt)
        {
            // Walk backwards because removing a row shifts the indexes of those after it.
            for (int iCnt = dt.Count-1; iCnt >= 0; iCnt--)
            {
                CollObjectAttrTableRow rw = dt[iCnt];
                if (DeleteRow(rw)) dt.RemoveRow(rw);
            }
        }

        /// <summary>
        /// Indicates if the row is a newly added row without a value.
        /// </summary>
        /// <param name="rw">
        /// Collection object attribute row to check.
        /// </param>
        /// <returns>
        /// True if the specified row should be deleted, false otherwise.
        /// </returns>
        private static bool DeleteRow(CollObjectAttrTableRow rw)
        {
            // Only unsaved new rows are dropped; existing rows whose value was cleared stay so the
            // change is saved.
            if(rw.RowState != DataRowState.Added) return false;
            if(Field.HasValue(rw.ValColumnValue)) return false;
            return true;
        }

        /// <summary>
        /// Indicates if pending changes have been made to a collection
        /// object attribute table.
        /// </summary>
        /// <param name="dt">
        /// Collection object attribute table to check for changes.
        /// </param>
        /// <returns>
        /// True if there are pending changes, false if there are no changes.
        /// </returns>
        public static bool HasChanges(CollObjectAttrTable dt)
        {
            // loop through and check each row for changes
            bool hasChanges = false;
            foreach(CollObjectAttrTableRow rw in dt)
            {
                // Rows that validation would delete are skipped, so a table holding only blank new
                // rows reports no changes.
                if(!DeleteRow(rw)) hasChanges = DataSetRules.HasChanges(rw, true);
                if(hasChanges) break;
            }
            return hasChanges;
        }
    }
}
