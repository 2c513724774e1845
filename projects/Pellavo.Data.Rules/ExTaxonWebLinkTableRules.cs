/*
 * Validates taxon web-link rows for the exchange tables in the shared order: SyncTable for the
 * table, then for each row clearing errors, ending the edit and SyncRow. Only added or modified
 * rows then get an item id, status defaults and an update-kind check against the link id. Unless
 * the row is marked for deletion, it must have a taxon id, its URL rank gets a floor of 1, and
 * PostValidate is called. The row pass reads no lookup data, since no field here is resolved
 * against a code list.
 */
using System;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public class ExTaxonWebLinkTableRules : DataTableRules
    {
        #region Members

        private IdGen idGen = new IdGen();

        #endregion




        #region Constructor

        public ExTaxonWebLinkTableRules()
        {
           
        }

        #endregion




        #region -- Events --

        [NonSerialized]
        private TableRulesSyncTableEventHandler syncTableHandler;
        public override event TableRulesSyncTableEventHandler SyncTable
        {
            add
            {
                lock (this)
                {
                    syncTableHandler += value;
                }
            }

            remove
            {
                lock (this)
                {
                    syncTableHandler -= value;
                }
            }
        }


        [NonSerialized]
        private TableRulesSyncRowEventHandler syncRowHandler;
        public override event TableRulesSyncRowEventHandler SyncRow
        {
            add
            {
                lock (this)
                {
                    syncRowHandler += value;
                }
            }

            remove
            {
                lock (this)
                {
                    syncRowHandler -= value;
                }
            }
        }



        #endregion




        #region -- Public Methods --

        public override void FormatSeek(DataRow rwBase)
        {
        }


        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            ExTaxonWebLinkTable dt = (ExTaxonWebLinkTable)dtBase;


            if (syncTableHandler != null)
            {
                syncTableHandler(dtBase, new EventArgs());
            }

            // Each row, deleted ones included, goes to the row-level Validate, which returns early
            // for deleted rows.
            for (int row = 0; row < dt.Count; row++)
            {
                this.Validate(dbSettings, dt[row], lookupDataSet);
            }
        }


        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            ExTaxonWebLinkTableRow rw = (ExTaxonWebLinkTableRow)rwBase;
        

        
            // Clear prior errors, if any


            if (rw.HasErrors)
            {
                rw.ClearErrors();
            }





            rw.EndEdit();
            if (rw.RowState == DataRowState.Deleted) { return; }





            // Sync row with local database
    
        
            if (syncRowHandler != null)
            {
                syncRowHandler(rw, new EventArgs());
            }

            // The state is read again because a SyncRow subscriber may have deleted, detached or
            // accepted the row; only added or modified rows continue.
            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached) { return; }
            if (rw.RowState == DataRowState.Unchanged) { return; }





            // For example, a missing id or -1 is replaced by the next value from idGen, while 0
            // and above are kept.
            if (Convert.IsDBNull(rw.ValExItemID) || Convert.ToInt32(rw.ValExItemID) < 0)
            {
                rw.ValExItemID = this.idGen.NextId(dbSettings, rw.Table);
            }





            // Ensure that default values are set for any missing fields


            if (Convert.IsDBNull(rw.ValExItemStatus))
            {
                rw.ValExItemStatus = ExItemStatusType.None;
            }

            if (Convert.IsDBNull(rw.ValExUpdKind))
            {
                rw.ValExUpdKind = ExUpdKindType.None;
            }






            // Validate the update kind


            if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValTaxonLinkID)) 
            {
                rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());
            }


            // Rows marked for deletion stop here, without the field checks or PostValidate.
            if (Object.Equals(rw.ValExUpdKind, (int)ExUpdKindType.Delete)) { return; }


            
            EmptyField.ClearAllEmptyMarks(rw);





        
            // A missing taxon id is recorded as a column error, and the rank is still given its
            // default afterwards.
            if (!Field.HasValue(rw.ValTaxonID))
            {
                rw.SetColumnError(rw.Table.ColTaxonID, ValueMissingText());
            }
        

        



            // Empty, zero and negative ranks all become 1; for example, 0 becomes 1 and 3 stays 3.
            if (!Field.HasValue(rw.ValUrlRank) || Convert.ToInt32(rw.ValUrlRank) < 1)
            {
                rw.ValUrlRank = 1;
            }




            // Last inspection of the data before committing to the local database


            this.PostValidate(rw);
        }




        #endregion
    }
}
