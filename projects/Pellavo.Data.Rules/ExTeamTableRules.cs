/*
 * Validates team rows for the exchange tables in the shared order: SyncTable for the table, then
 * for each row clearing errors, SyncRow, item id and status defaults, and the update-kind check
 * against the team id. Rows not marked for deletion get a default team type and have their member
 * name list turned into ids. Each name between '|' separators is looked up by abbreviated name in
 * the code dataset's IndividualTable, and the matching ids are stored joined by ';'. The row ends
 * with PostValidate.
 */
using System;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public class ExTeamTableRules : Caltevan.Data.Rules.DataTableRules
    {
        #region Members

        private IdGen idGen = new IdGen();

        #endregion




        #region Constructor

        public ExTeamTableRules()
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
            ExTeamTable dt = (ExTeamTable)dtBase;


            if (syncTableHandler != null)
            {
                syncTableHandler(dtBase, new EventArgs());
            }

            // Every row in the table, deleted ones included, is passed on to the row-level
            // Validate.
            for (int row = 0; row < dt.Count; row++)
            {
                this.Validate(dbSettings, dt[row], lookupDataSet);
            }
        }


        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            ExTeamTableRow rw = (ExTeamTableRow)rwBase;
        

        
            // Clear prior errors, if any


            if (rw.HasErrors)
            {
                rw.ClearErrors();
            }





            rw.EndEdit();
            // A deleted row stops here, before any of its values are read.
            if (rw.RowState == DataRowState.Deleted) { return; }





            // Sync row with local database
    
        
            if (syncRowHandler != null)
            {
                syncRowHandler(rw, new EventArgs());
            }

            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached) { return; }
            if (rw.RowState == DataRowState.Unchanged) { return; }





            // Retrieve local datasets and tables


            UserCredDataSet dsLookupUser = (UserCredDataSet)lookupDataSet.GetDataSet("UserCredDataSet");

            IndividualTableRow rwRef;
            CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet("CodeDataSet");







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


            if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValTeamID)) 
            {
                rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());
            }


            // Rows marked for deletion skip name resolution and PostValidate.
            if (Object.Equals(rw.ValExUpdKind, (int)ExUpdKindType.Delete)) { return; }


            
            // Handles the names and ids column pair before the names are resolved below.
            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColIndNames, rw.Table.ColIndNamesID);

            EmptyField.ClearAllEmptyMarks(rw);
        



           

        
            // An empty team type becomes 1; a value that is already present is kept.
            if (!Field.HasValue(rw.ValTeamType))
            {
                rw.ValTeamType = 1;
            }
            




            string collatedIDs = string.Empty;

            IndividualTable dtRef = dsCode.IndividualTable;
            string strIDs = Field.ToString(rw.ValIndNames);
            // Empty pieces are dropped and each name is trimmed before lookup, so "AB | CD||"
            // gives the lookups "AB" and "CD". If those match individuals with ids 3 and 7, the
            // result is "3;7".
            string[] names = strIDs.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
        
            foreach (string name in names)
            {
                rwRef = DataTableRules.FindRowByField(dtRef, dtRef.ColAbbrevName, name.Trim()) as IndividualTableRow;
                
                if (rwRef != null)
                {
                    // The separator goes only between ids, so a single match gives just its id
                    // with no ';'.
                    if (collatedIDs.Length > 0)
                    {
                        collatedIDs += ";";
                    }

                    collatedIDs += rwRef.ValIndID;
                }
                else
                {
                    // One unknown name fails the whole list: the names column is marked invalid,
                    // any ids gathered so far are thrown away, and the remaining names are not
                    // looked up.
                    rw.SetColumnError(rw.Table.ColIndNames, ValueInvalidText());
                    collatedIDs = string.Empty;
                    break;
                }
            }

            // The ids field is always written, so an empty or failed list clears the earlier ids.
            rw.ValIndNamesID = collatedIDs;
        



            // Last inspection of the data before committing to the local database


            this.PostValidate(rw);
        }




        #endregion
    }
}
