/*
 * Validates rows that attach a theme to a taxon in the exchange tables. The steps run in the same
 * order as the other rules here: SyncTable for the table, then for each row clearing errors,
 * SyncRow, item id and status defaults, and the update-kind check. Unless the row is a deletion,
 * field checks follow and end in PostValidate. These checks require a taxon id and a theme type
 * that can be resolved, and they keep the theme rank at 1 or above. The static LookupCode offers
 * the theme-type lookup for use outside row validation.
 */
using System;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public class ExTaxonThemeTableRules : DataTableRules
    {
        #region Members

        private IdGen idGen = new IdGen();

        #endregion




        #region Constructor

        public ExTaxonThemeTableRules()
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
            ExTaxonThemeTable dt = (ExTaxonThemeTable)dtBase;


            if (syncTableHandler != null)
            {
                syncTableHandler(dtBase, new EventArgs());
            }

            // Each row, deleted ones included, is handed to the row-level Validate, which returns
            // early for deleted rows.
            for (int row = 0; row < dt.Count; row++)
            {
                this.Validate(dbSettings, dt[row], lookupDataSet);
            }
        }


        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            ExTaxonThemeTableRow rw = (ExTaxonThemeTableRow)rwBase;
        

        
            // Clear prior errors, if any


            if (rw.HasErrors)
            {
                rw.ClearErrors();
            }





            rw.EndEdit();
            // A deleted row ends here, before any of its values are read.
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

            CodeListTableRow rwRef;
            CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet("CodeDataSet");



            object collIDDefault = UserCredDataSetRules.CollID(dsLookupUser);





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






            // Validate any code lists


            if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValThemeID)) 
            {
                // The update kind is checked against the theme id; an error is recorded and
                // checking continues.
                rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());
            }


            if (Object.Equals(rw.ValExUpdKind, (int)ExUpdKindType.Delete)) { return; }


            
            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColThemeTypeCode, rw.Table.ColThemeTypeID);

            EmptyField.ClearAllEmptyMarks(rw);
        





        
            // A missing taxon id marks the row but does not stop the remaining checks.
            if (!Field.HasValue(rw.ValTaxonID))
            {
                rw.SetColumnError(rw.Table.ColTaxonID, ValueMissingText());
            }
        

        



            // The code wins over the ID when both are given, and a match rewrites both from the
            // code-list row. Unlike the optional code lists elsewhere, having neither value is an
            // error here.
            if (Field.HasValue(rw.ValThemeTypeCode) || Field.HasValue(rw.ValThemeTypeID))
            {
                rwRef = null;

                if (Field.HasValue(rw.ValThemeTypeCode))
                {
                    rwRef = CodeListLookup.FindByCodeValue(dsCode, collIDDefault, rw.ValThemeTypeCode, CodeListType.ThemeType);
                }
                else
                {
                    rwRef = CodeListLookup.FindByCodeId(dsCode, collIDDefault, rw.ValThemeTypeID, CodeListType.ThemeType);
                }
                
                if (rwRef != null)
                {
                    rw.ValThemeTypeID = rwRef.ValCodeID;
                    rw.ValThemeTypeCode = rwRef.ValCodeValue;
                }
                else
                {
                    rw.SetColumnError(rw.Table.ColThemeTypeCode, ValueInvalidText());
                }
            }
            else
            {
                rw.SetColumnError(rw.Table.ColThemeTypeCode, ValueMissingText());
            }





            // The rank has a floor of 1: an empty value, 0 or -3 all become 1, while 2 is kept.
            // Convert.ToInt32 is reached only when a value exists.
            if (!Field.HasValue(rw.ValThemeRank) || Convert.ToInt32(rw.ValThemeRank) < 1)
            {
                rw.ValThemeRank = 1;
            }




            // Last inspection of the data before committing to the local database


            this.PostValidate(rw);
        }




        #endregion




        #region -- Public Methods --

        /// <summary>
        /// Finds the theme-type code-list row for a code within the given collection, which is the
        /// same lookup the row Validate does by code. It returns whatever FindByCodeValue returns;
        /// that method treats null as no match.
        /// </summary>
        public static CodeListTableRow LookupCode(object themeTypeCode, CodeDataSet dsCode, object collID)
        {
            return CodeListLookup.FindByCodeValue(dsCode, collID, themeTypeCode, CodeListType.ThemeType);
        }


        #endregion
    }
}
