/*
 * Validates and normalizes taxon rows of the exchange tables before they are committed locally.
 * The table-level Validate raises SyncTable and then runs the row-level Validate on each row that
 * is still attached. The row pass clears old errors, ends the edit and raises SyncRow, then works
 * only on added or modified rows. For those rows it assigns an item id if needed, fills defaults,
 * checks the update kind, resolves each code/ID pair against the lookup data for the user's
 * collection, checks partial dates, completes the checked-by pair and finally calls PostValidate.
 * Problems are recorded as column errors on the row rather than thrown.
 */
using System;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public class ExTaxonTableRules : DataTableRules
    {
        #region Members

        /// <summary>
        /// Lives as long as this rules object, so every row it validates draws new item ids through
        /// this one IdGen instance.
        /// </summary>
        private IdGen idGen = new IdGen();

        #endregion




        #region Constructor

        public ExTaxonTableRules()
        {
           
        }

        #endregion




        #region -- Events --

        /// <summary>
        /// The handler fields are marked NonSerialized so subscribers are not carried along when
        /// this object is serialized. The add and remove accessors lock on this instance so that
        /// concurrent subscriptions do not lose each other's delegates.
        /// </summary>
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


        /// <summary>
        /// Raised for each row after EndEdit and before any field checks. The row-level Validate
        /// reads the row state again after raising it, since a subscriber may delete, detach or
        /// accept the row.
        /// </summary>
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

        /// <summary>
        /// There is nothing to do here for this table.
        /// </summary>
        public override void FormatSeek(DataRow rwBase)
        {
        }


        /// <summary>
        /// Raises SyncTable once for the whole table before any row is checked, then hands each row
        /// to the row-level Validate.
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            ExTaxonTable dt = (ExTaxonTable)dtBase;


            if (syncTableHandler != null)
            {
                syncTableHandler(dtBase, new EventArgs());
            }

            // Iterates over a copy of the rows taken before validation starts, so a row removed
            // during validation does not shift the rows that follow.
            DataRow[] rows = new DataRow[dt.Rows.Count];
            dt.Rows.CopyTo(rows, 0);
            for (int row = 0; row < rows.Length; row++)
            {
                // A row that was detached after the copy was taken, while earlier rows were being
                // validated, is skipped.
                if (rows[row].RowState == DataRowState.Detached) { continue; }
                this.Validate(dbSettings, rows[row], lookupDataSet);
            }
        }


        /// <summary>
        /// Works on one row at a time and records errors per column with SetColumnError. Any early
        /// return leaves the row without PostValidate.
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            ExTaxonTableRow rw = (ExTaxonTableRow)rwBase;
        

        
            // Clear prior errors, if any


            if (rw.HasErrors)
            {
                rw.ClearErrors();
            }





            // Ending the edit first commits any pending proposed values, so the checks below and
            // the row state read next see the current version. A deleted row stops here because
            // its current values can no longer be read.
            rw.EndEdit();
            if (rw.RowState == DataRowState.Deleted) { return; }





            // Sync row with local database
    
        
            if (syncRowHandler != null)
            {
                syncRowHandler(rw, new EventArgs());
            }

            // The state is read again after SyncRow, and only rows that are still added or
            // modified go on. An unchanged row, for example one the handler accepted, gets no
            // defaults or lookups.
            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached) { return; }
            if (rw.RowState == DataRowState.Unchanged) { return; }





            // Retrieve local datasets and tables


            UserCredDataSet dsLookupUser = (UserCredDataSet)lookupDataSet.GetDataSet("UserCredDataSet");

            CodeListTableRow rwRef;
            CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet("CodeDataSet");



            // Collection id of the current user; every code-list lookup below is scoped to it.
            object collIDDefault = UserCredDataSetRules.CollID(dsLookupUser);





            // A missing or negative item id is replaced. For example, a new row holding -1 gets
            // the next id from idGen, while 42 is kept. Because of the short-circuit,
            // Convert.ToInt32 runs only when the value is not DBNull.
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


            if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValTaxonID)) 
            {
                // The error is recorded but validation carries on, so the remaining fields are
                // still checked.
                rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());
            }


            // Rows marked for deletion skip the field checks and PostValidate. Object.Equals
            // compares the stored object with a boxed int, so this matches only when the value is
            // held as an Int32 equal to Delete's number.
            if (Object.Equals(rw.ValExUpdKind, (int)ExUpdKindType.Delete)) { return; }


            
            // Each call pairs a code column with its ID column, and all of these run before the
            // lookups below read those fields. The final call handles the row's remaining marks.
            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColLifeFormCode, rw.Table.ColLifeFormID);

            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColHardinessCode, rw.Table.ColHardinessID);

            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColRedListGlobCode, rw.Table.ColRedListGlobID);

            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColRedListRegCode, rw.Table.ColRedListRegID);

            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColRedListNatCode, rw.Table.ColRedListNatID);

            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColBlackListRegCode, rw.Table.ColBlackListRegID);

            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColCitesCatCode, rw.Table.ColCitesCatID);

            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColRestrictCode, rw.Table.ColRestrictID);

            EmptyField.ClearAllEmptyMarks(rw);
        



           

        
            // Every code list below follows the same pattern. The code takes precedence over the
            // ID when both are present, and a match overwrites both fields from the reference row,
            // so a stale ID is corrected: a valid code with an old ID of 5 ends up with the
            // matched row's ID. If there is no match, the code column is marked invalid and both
            // values stay as entered. If neither value is set, the field stays empty and no error
            // is raised.
            if (Field.HasValue(rw.ValLifeFormCode) || Field.HasValue(rw.ValLifeFormID))
            {
                rwRef = null;

                if (Field.HasValue(rw.ValLifeFormCode))
                {
                    rwRef = CodeListLookup.FindByCodeValue(dsCode, collIDDefault, rw.ValLifeFormCode, CodeListType.LifeForm);
                }
                else
                {
                    rwRef = CodeListLookup.FindByCodeId(dsCode, collIDDefault, rw.ValLifeFormID, CodeListType.LifeForm);
                }
                
                if (rwRef != null)
                {
                    rw.ValLifeFormID = rwRef.ValCodeID;
                    rw.ValLifeFormCode = rwRef.ValCodeValue;
                }
                else
                {
                    rw.SetColumnError(rw.Table.ColLifeFormCode, ValueInvalidText());
                }
            }




            if (Field.HasValue(rw.ValHardinessCode) || Field.HasValue(rw.ValHardinessID))
            {
                rwRef = null;

                if (Field.HasValue(rw.ValHardinessCode))
                {
                    rwRef = CodeListLookup.FindByCodeValue(dsCode, collIDDefault, rw.ValHardinessCode, CodeListType.Hardiness);
                }
                else
                {
                    rwRef = CodeListLookup.FindByCodeId(dsCode, collIDDefault, rw.ValHardinessID, CodeListType.Hardiness);
                }
                
                if (rwRef != null)
                {
                    rw.ValHardinessID = rwRef.ValCodeID;
                    rw.ValHardinessCode = rwRef.ValCodeValue;
                }
                else
                {
                    rw.SetColumnError(rw.Table.ColHardinessCode, ValueInvalidText());
                }
            }
        



            if (Field.HasValue(rw.ValRedListGlobCode) || Field.HasValue(rw.ValRedListGlobID))
            {
                rwRef = null;

                if (Field.HasValue(rw.ValRedListGlobCode))
                {
                    rwRef = CodeListLookup.FindByCodeValue(dsCode, collIDDefault, rw.ValRedListGlobCode, CodeListType.GlobRedListType);
                }
                else
                {
                    rwRef = CodeListLookup.FindByCodeId(dsCode, collIDDefault, rw.ValRedListGlobID, CodeListType.GlobRedListType);
                }

                if (rwRef != null)
                {
                    rw.ValRedListGlobID = rwRef.ValCodeID;
                    rw.ValRedListGlobCode = rwRef.ValCodeValue;
                }
                else
                {
                    rw.SetColumnError(rw.Table.ColRedListGlobCode, ValueInvalidText());
                }
            }



            if (Field.HasValue(rw.ValRedListRegCode) || Field.HasValue(rw.ValRedListRegID))
            {
                rwRef = null;

                if (Field.HasValue(rw.ValRedListRegCode))
                {
                    rwRef = CodeListLookup.FindByCodeValue(dsCode, collIDDefault, rw.ValRedListRegCode, CodeListType.RegRedListType);
                }
                else
                {
                    rwRef = CodeListLookup.FindByCodeId(dsCode, collIDDefault, rw.ValRedListRegID, CodeListType.RegRedListType);
                }

                if (rwRef != null)
                {
                    rw.ValRedListRegID = rwRef.ValCodeID;
                    rw.ValRedListRegCode = rwRef.ValCodeValue;
                }
                else
                {
                    rw.SetColumnError(rw.Table.ColRedListRegCode, ValueInvalidText());
                }
            }





            if (Field.HasValue(rw.ValRedListNatCode) || Field.HasValue(rw.ValRedListNatID))
            {
                rwRef = null;

                if (Field.HasValue(rw.ValRedListNatCode))
                {
                    rwRef = CodeListLookup.FindByCodeValue(dsCode, collIDDefault, rw.ValRedListNatCode, CodeListType.NatRedListType);
                }
                else
                {
                    rwRef = CodeListLookup.FindByCodeId(dsCode, collIDDefault, rw.ValRedListNatID, CodeListType.NatRedListType);
                }

                if (rwRef != null)
                {
                    rw.ValRedListNatID = rwRef.ValCodeID;
                    rw.ValRedListNatCode = rwRef.ValCodeValue;
                }
                else
                {
                    rw.SetColumnError(rw.Table.ColRedListNatCode, ValueInvalidText());
                }
            }



            if (Field.HasValue(rw.ValBlackListRegCode) || Field.HasValue(rw.ValBlackListRegID))
            {
                rwRef = null;

                if (Field.HasValue(rw.ValBlackListRegCode))
                {
                    rwRef = CodeListLookup.FindByCodeValue(dsCode, collIDDefault, rw.ValBlackListRegCode, CodeListType.BlackListType);
                }
                else
                {
                    rwRef = CodeListLookup.FindByCodeId(dsCode, collIDDefault, rw.ValBlackListRegID, CodeListType.BlackListType);
                }

                if (rwRef != null)
                {
                    rw.ValBlackListRegID = rwRef.ValCodeID;
                    rw.ValBlackListRegCode = rwRef.ValCodeValue;
                }
                else
                {
                    rw.SetColumnError(rw.Table.ColBlackListRegCode, ValueInvalidText());
                }
            }





            if (Field.HasValue(rw.ValCitesCatCode) || Field.HasValue(rw.ValCitesCatID))
            {
                rwRef = null;

                if (Field.HasValue(rw.ValCitesCatCode))
                {
                    rwRef = CodeListLookup.FindByCodeValue(dsCode, collIDDefault, rw.ValCitesCatCode, CodeListType.CitesCat);
                }
                else
                {
                    rwRef = CodeListLookup.FindByCodeId(dsCode, collIDDefault, rw.ValCitesCatID, CodeListType.CitesCat);
                }

                if (rwRef != null)
                {
                    rw.ValCitesCatID = rwRef.ValCodeID;
                    rw.ValCitesCatCode = rwRef.ValCodeValue;
                }
                else
                {
                    rw.SetColumnError(rw.Table.ColCitesCatCode, ValueInvalidText());
                }
            }
        

        
        
            // This is checked whether or not a category was given; DatePartial.IsValid decides
            // what counts as valid.
            if (!DatePartial.IsValid(rw.ValCitesDate))
            {
                rw.SetColumnError(rw.Table.ColCitesDate, ValueInvalidText());
            }
            





            // Restrictions are resolved against the code dataset's RestrictionTable instead of the
            // shared code list, so they are not scoped to the user's collection. A lookup by code
            // uses the code's string form. A lookup by ID converts the ID with Convert.ToInt32,
            // which throws if the stored value is not numeric.
            if (Field.HasValue(rw.ValRestrictCode) || Field.HasValue(rw.ValRestrictID))
            {
                RestrictionTable dtRestrictType = dsCode.RestrictionTable;
                RestrictionTableRow rwRestrictType = null;

                if (Field.HasValue(rw.ValRestrictCode))
                {
                    rwRestrictType = DataTableRules.FindRowByField(dtRestrictType, dtRestrictType.ColRestrictCode, Field.ToString(rw.ValRestrictCode)) as RestrictionTableRow;
                }
                else
                {
                    rwRestrictType = dtRestrictType.FindByRestrictID(Convert.ToInt32(rw.ValRestrictID));
                }
                
                if (rwRestrictType != null)
                {
                    rw.ValRestrictID = rwRestrictType.ValRestrictID;
                    rw.ValRestrictCode = rwRestrictType.ValRestrictCode;
                }
                else
                {
                    rw.SetColumnError(rw.Table.ColRestrictCode, ValueInvalidText());
                }
            }
        
        



            // Ensure that the standard defaults are set


            if (Convert.IsDBNull(rw.ValProvisional))
            {
                rw.ValProvisional = false;
            }



            // True when either the checked-by initials or the checked date is present; the two
            // steps below then fill in whichever half is missing. If neither is set, both stay
            // empty.
            bool bnMissingChecked = Field.HasValue(rw.ValCheckedInit) || Field.HasValue(rw.ValCheckedDate); 

            if (bnMissingChecked && !(Field.HasValue(rw.ValCheckedInit)))
            {
                // For example, a date given without initials gets the current user's initials.
                rw.ValCheckedInit = UserCredDataSetRules.UserInit(dsLookupUser);
            }

            if (bnMissingChecked && !(Field.HasValue(rw.ValCheckedDate)))
            {
                // The current time is written as a string in the database culture from
                // DateTimeCultureInfo, and is then checked by the same DatePartial test as an
                // entered date.
                rw.ValCheckedDate = DateTime.Now.ToString(DateTimeCultureInfo.DatabaseConvert());
            }
        

        
            if (!DatePartial.IsValid(rw.ValCheckedDate))
            {
                rw.SetColumnError(rw.Table.ColCheckedDate, ValueInvalidText());
            }
            




            // Last inspection of the data before committing to the local database


            this.PostValidate(rw);
        }




        #endregion
    }
}
