/*
 * Validation rules for ExTaxonPublTable. Validating the table raises SyncTable once, then
 * validates each row in turn. Validating a row clears its old errors, commits any pending edit and
 * raises SyncRow, and it stops early for rows that are deleted, detached or unchanged. Otherwise
 * it fills a missing ID, status and update kind, and checks the update kind. When the kind is not
 * None, it resolves the taxon from the given name or ID through a database seek, then hands the
 * row to base.PostValidate.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;

using Aster;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public class ExTaxonPublTableRules : DataTableRules
    {
        #region Constructors
        
        public ExTaxonPublTableRules()
        {}

        #endregion

        #region Member Variables
        
        /// <summary>
        /// Source of new ExItemID values for rows whose ID is missing; each rules instance has its
        /// own generator.
        /// </summary>
        IdGen _idGenX = new IdGen();
        
        #endregion
        
        #region Events
        
        /// <summary>
        /// The event accessors keep handlers in private fields so that Validate can test for null
        /// and raise them directly.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        TableRulesSyncTableEventHandler _syncTableEvent;
        public override event TableRulesSyncTableEventHandler SyncTable
        {
            add
            {
                _syncTableEvent += value;
            }
            remove
            {
                _syncTableEvent -= value;
            }
        }
    
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        TableRulesSyncRowEventHandler _syncRowEvent;
        public override event TableRulesSyncRowEventHandler SyncRow
        {
            add
            {
                _syncRowEvent += value;
            }
            remove
            {
                _syncRowEvent -= value;
            }
        }

        #endregion        

        #region Specifications
        
        /// <summary>
        /// Seek rows need no formatting for this table.
        /// </summary>
        public override void FormatSeek(DataRow rwBase)
        {
        }
        
        /// <summary>
        /// SyncTable fires once before any row is checked; dt.Count is read again on every pass of
        /// the loop.
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            ExTaxonPublTable dt = (ExTaxonPublTable)dtBase;

            if (_syncTableEvent != null)
                _syncTableEvent(dtBase, new EventArgs());

            //Validate all rows
            for (int i = 0; i < dt.Count; i++)
                Validate(dbSettings, dt[i], lookupDataSet);  
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            ExTaxonPublTableRow r = (ExTaxonPublTableRow)rwBase;
            
            // Old errors are cleared so that only this pass's errors remain, and EndEdit commits a
            // pending edit so that RowState reflects it.
            if (r.HasErrors)
                r.ClearErrors();
            r.EndEdit();

            // Deleted rows are skipped before SyncRow fires, so handlers never see them.
            if (r.RowState == DataRowState.Deleted)
                return;


            if (_syncRowEvent != null)
                _syncRowEvent(r, new EventArgs());

            // A SyncRow handler may delete, detach or revert the row, so the state is checked
            // again after the event.
            if (r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Detached)
                return;
            if (r.RowState == DataRowState.Unchanged)
                return;

            // A negative ID is treated like a missing one: a row with ExItemID -1 gets the next ID
            // for r.Table.
            if (Convert.IsDBNull(r.ValExItemID) || Convert.ToInt32(r.ValExItemID) < 0)
                r.ValExItemID = _idGenX.NextId(dbSettings, r.Table);
            if (Convert.IsDBNull(r.ValExItemStatus))
                r.ValExItemStatus = ExItemStatusType.None;
            if (Convert.IsDBNull(r.ValExUpdKind))
                r.ValExUpdKind = ExUpdKindType.None;
            //Check Update kind IF job not closed
            if (!ExJobTableRules.IsUpdateKindValid(r.ValExUpdKind, r.ValTaxonPublID))
                r.SetColumnError(r.Table.ColExUpdKind, ValueInvalidText());

            //Skip if do not needed parent
            if (r.ValExUpdKind.Equals((int)ExUpdKindType.None))
                return;
            
            //* Empty some fields if not have parent value
            EmptyField.ClearAllEmptyMarks(r);

            //* Determine Taxon from TaxonName, TaxonID
            if (Field.HasValue(r.ValTaxonName)  || Field.HasValue(r.ValTaxonID))
            {
                // A new dataset is built on each call, so lookups are never shared between rows.
                Pellavo.Data.Common.TaxonDataSet iWrkDsX = new Pellavo.Data.Common.TaxonDataSet();
                Pellavo.Data.Common.TaxonName02View iWrkNameV = iWrkDsX.TaxonName02View;
                
                DataTableRules.OptimizeTableSearch(iWrkNameV, true, false, new DataColumn[] { iWrkNameV.ColTaxonID, iWrkNameV.ColTaxonName, iWrkNameV.ColNameStatus });
                Pellavo.Data.Common.TaxonName02ViewRow iFndTaxonX = null;
                Pellavo.Data.Common.TaxonName02ViewRow iSrhTaxonX = iWrkNameV.NewRow();

                //Get TaxonID for search
                if (Field.HasValue(r.ValTaxonName))
                    iSrhTaxonX.ValTaxonName = r.ValTaxonName;
                else
                    iSrhTaxonX.ValTaxonID = r.ValTaxonID;

                // The search row is passed as the key, together with the NameStatus column name,
                // and only the first returned row is used.
                DataSetRules.SeekDataDirect(dbSettings, iWrkNameV, iSrhTaxonX, iWrkNameV.ColNameStatus.ColumnName);

                if (iWrkNameV.Count > 0)
                    iFndTaxonX = iWrkNameV[0];

                // With no match the row keeps its entered values, and the TaxonID test below
                // decides the error.
                if (iFndTaxonX != null)
                {
                    r.ValTaxonID = iFndTaxonX.ValTaxonID;
                    r.ValTaxonName = iFndTaxonX.ValTaxonName;
                }
            }
            // The error goes on the TaxonName column even when the ID was the value supplied.
            if (!Field.HasValue(r.ValTaxonID))
                r.SetColumnError(r.Table.ColTaxonName, ValueInvalidText());
            
            base.PostValidate(r);
        }     
        
        #endregion
    }
}
