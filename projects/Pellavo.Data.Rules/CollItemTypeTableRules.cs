using System;
using System.Data;

using Pellavo.Data.Access;
using Pellavo.Data.Common;

using Caltevan.Data.Rules;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Provides rules for the data table CollItemType.
    /// </summary>
    public class CollItemTypeTableRules : Caltevan.Data.Rules.DataTableRules
    {
        #region data members

        private IdGen _idGen = new IdGen();

        public override event DataTableRules.TableRulesSyncTableEventHandler SyncTable;
        public override event DataTableRules.TableRulesSyncRowEventHandler SyncRow;

        #endregion

        #region constructor
        ///<summary>
        /// Constructor override
        ///</summary>
        public CollItemTypeTableRules() { }

 
        #endregion

        #region public methods
        /// <summary>
        /// Formats a collection item type seek (search) datarow.
        /// </summary>
        /// <param name="rwBase">A collection item type seek (search) datarow</param>
        public override void FormatSeek(DataRow rwBase) { }

        /// <summary>
        /// Validates each row contained in a collection item type datatable. 
        /// </summary>
        /// <param name="dbSettings"></param>
        /// <param name="dtBase">A collection item type datatable</param>
        /// <param name="lookupDataSet"></param>
        public override void Validate(Caltevan.Data.Access.DbSettings dbSettings, System.Data.DataTable dtBase, Caltevan.Data.Rules.ILookupDataSet lookupDataSet)
        {
            // The cast throws InvalidCastException unless the table is a CollItemTypeTable.
            CollItemTypeTable dt = (CollItemTypeTable)dtBase;            

            //event
            if (this.SyncTable != null)
                this.SyncTable(dtBase, new EventArgs());

            // Rows are validated one by one after SyncTable has run, so handlers can add or remove
            // rows before the loop reads the count.
            for (int i = 0; i < dt.Count; i++)
                Validate(dbSettings, (DataRow)dt[i], lookupDataSet);
        }

        /// <summary>
        /// Validates a collection item type datarow.
        /// </summary>
        /// <param name="dbSettings"></param>
        /// <param name="rwBase">A collection item type datarow</param>
        /// <param name="lookupDataSet"></param>
        public override void Validate(Caltevan.Data.Access.DbSettings dbSettings, System.Data.DataRow rwBase, Caltevan.Data.Rules.ILookupDataSet lookupDataSet)
        {
            CollItemTypeTableRow rw = (CollItemTypeTableRow)rwBase;

            // Errors from a previous run are cleared first so that only errors found in this run
            // remain on the row.
            if (rw.HasErrors)
                rw.ClearErrors();
            // EndEdit commits pending edits so that RowState reflects them before the checks
            // below.
            rw.EndEdit();

            //deleted rows
            if (rw.RowState == DataRowState.Deleted)
                return;

            //event
            if (this.SyncRow != null)
                this.SyncRow(rw, new EventArgs());

            //deleted and rows detached because of SyncRow
            if (rw.RowState == DataRowState.Deleted ||
                rw.RowState == DataRowState.Detached)
                return;

            //unchanged rows
            if (rw.RowState == DataRowState.Unchanged)
                return;

            //prevalidation
            //assign new int ID if incoming ID is DBNull
            if (System.Convert.IsDBNull(rw.ValCollItemTypeID))
            {
                // The new ID comes from IdGen for this table; existing non-null IDs are kept as
                // they are.
                rw.ValCollItemTypeID = _idGen.NextId(dbSettings, rw.Table);
            }

            // A missing IsDefault flag is stored as false.
            if (Caltevan.Data.Rules.Field.ToValue(rw.ValIsDefault) == null) rw.ValIsDefault = false;

            PostValidate(rw);
        }
        #endregion
    }
}
