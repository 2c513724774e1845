/*
 * Validation rules for ExTaxonParentageTable rows. Each row records up to two parent taxa, each
 * with a sex, a percentage and a certainty flag, along with breeder and register dates. Validating
 * the table raises SyncTable, then validates each row and steps back one index when a row is
 * detached. Validating a row first runs the same steps as the other rules here: it clears old
 * errors, raises SyncRow, fills the ID and defaults, and checks the update kind. It then checks
 * each parent against the row's own taxon, reconciles the sex text with the sex code, infers or
 * checks the pairing of the two sexes, makes the two percentages add up to 100, fills default
 * certainty, and checks the dates before base.PostValidate.
 */
using System;
using System.Data;
using System.Diagnostics;

using Aster;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Aster.X.Lib;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public class ExTaxonParentageTableRules : DataTableRules
    {
        #region Constructors
        
        public ExTaxonParentageTableRules()
        {}
        
        #endregion
        
        #region Member Variables
        
        /// <summary>
        /// Source of new ExItemID values for rows whose ID is missing.
        /// </summary>
        IdGen _idGenX = new IdGen();
        
        #endregion
        
        #region Events
        
        /// <summary>
        /// The private handler fields let Validate raise both events directly.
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
         
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            ExTaxonParentageTable dt = (ExTaxonParentageTable)dtBase;
            
            if (_syncTableEvent != null)
                _syncTableEvent(dtBase, new EventArgs());
            
            //Validate all rows
            for (int i = 0; i < dt.Count; i++)
            {
                DataRow row = dt[i];
                Validate(dbSettings, row, lookupDataSet);
                // A detached row is no longer in the table's rows, so the next row moves into
                // index i; decrementing i makes the loop visit that index again instead of
                // skipping a row.
                if (row.RowState == DataRowState.Detached)
                    i--;
            }
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            ExTaxonParentageTableRow r = (ExTaxonParentageTableRow)rwBase;
            
            if (r.HasErrors)
                r.ClearErrors();
            // EndEdit commits any pending edit so that the RowState checks below see it.
            r.EndEdit();

            if (r.RowState == DataRowState.Deleted)
                return;

            if (_syncRowEvent != null)
                _syncRowEvent(r, new EventArgs());

            // A SyncRow handler may delete, detach or revert the row, so the state is checked
            // again.
            if (r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Detached)
                return;
            if (r.RowState == DataRowState.Unchanged)
                return;

            UserCredDataSet lkUserClass = (UserCredDataSet)lookupDataSet.GetDataSet(Id.UserClassTable);
            
            // Null or negative IDs are replaced: a row with ExItemID -5 gets the next ID for
            // r.Table.
            if (Convert.IsDBNull(r.ValExItemID) || Convert.ToInt32(r.ValExItemID) < 0)
                r.ValExItemID = _idGenX.NextId(dbSettings, r.Table);
            if (Convert.IsDBNull(r.ValExItemStatus))
                r.ValExItemStatus = ExItemStatusType.None;
            if (Convert.IsDBNull(r.ValExUpdKind))
                r.ValExUpdKind = ExUpdKindType.None;
            //Check Update kind IF job not closed                
            if (!ExJobTableRules.IsUpdateKindValid(r.ValExUpdKind, r.ValTaxonID, true))
                r.SetColumnError(r.Table.ColExUpdKind, ValueInvalidText());

            //Skip if do not needed parent
            if (r.ValExUpdKind.Equals(0))
                return;

            //* Empty some fields if not have parent value
            EmptyField.EmptyIf(r, r.Table.ColTaxonName1, r.Table.ColTaxonID1);
            // Each call pairs a displayed column with its value column: name with ID, and sex text
            // with sex code.
            EmptyField.EmptyIf(r, r.Table.ColTaxonName2, r.Table.ColTaxonID2);
            EmptyField.EmptyIf(r, r.Table.ColSexType1, r.Table.ColSex1);
            EmptyField.EmptyIf(r, r.Table.ColSexType2, r.Table.ColSex2);
            EmptyField.EmptyIf(r);
            
            // A parent name with no parent ID is flagged on the name column.
            if (Field.HasValue(r.ValTaxonName1) && !Field.HasValue(r.ValTaxonID1))
                r.SetColumnError(r.Table.ColTaxonName1, ValueInvalidText());
            // A parent may not be the row's own taxon: with TaxonID 12 and TaxonID1 12, TaxonName1
            // is flagged.
            if (r.ValTaxonID.Equals(r.ValTaxonID1))
                r.SetColumnError(r.Table.ColTaxonName1, ValueInvalidText());
            
            if (Field.HasValue(r.ValTaxonName2) && !Field.HasValue(r.ValTaxonID2))
                r.SetColumnError(r.Table.ColTaxonName2, ValueInvalidText());
            if (r.ValTaxonID.Equals(r.ValTaxonID2))
                r.SetColumnError(r.Table.ColTaxonName2, ValueInvalidText());

            #region "* Fill parent data"
  
            //Fill Sex1;
            if (Field.HasValue(r.ValSex1) || Field.HasValue(r.ValSexType1))
            {
                // The sex text wins over the code. It is parsed case-insensitively, so "male"
                // gives Male, while a numeric string such as "7" also parses. A failed parse
                // clears the code and flags the text column.
                if (Field.HasValue(r.ValSexType1))
                {
                    try
                    {
                        r.ValSex1 = Enum.Parse(typeof(ParentSexType), Field.ToString(r.ValSexType1), true);
                    }
                    catch
                    {
                        r.ValSex1 = DBNull.Value;
                    }
                    
                    if (!Field.HasValue(r.ValSex1))
                        r.SetColumnError(r.Table.ColSexType1, ValueInvalidText());                    
                }
                else
                {
                    try
                    {
                        // Casting an undefined number to the enum does not throw, and ToString
                        // then gives its digits, so only a failed Convert.ToInt32 reaches the
                        // catch.
                        r.ValSexType1 = ((ParentSexType)(Convert.ToInt32(r.ValSex1))).ToString();
                    }
                    catch
                    {
                        r.SetColumnError(r.Table.ColSexType1, ValueInvalidText());
                    }
                }
                
            }
            
            //Fill Sex2;
            if (Field.HasValue(r.ValSex2) || Field.HasValue(r.ValSexType2))
            {
                // Same reconciliation as Sex1, for the second parent.
                if (Field.HasValue(r.ValSexType2))
                {
                    try
                    {
                        r.ValSex2 = Enum.Parse(typeof(ParentSexType), Field.ToString(r.ValSexType2), true);
                    }
                    catch
                    {
                        r.ValSex2 = DBNull.Value;
                    }

                    if (!Field.HasValue(r.ValSex2))
                        r.SetColumnError(r.Table.ColSexType2, ValueInvalidText());
                }
                else
                {
                    try
                    {
                        r.ValSexType2 = ((ParentSexType)Convert.ToInt32(r.ValSex2)).ToString();
                    }
                    catch
                    {
                        r.SetColumnError(r.Table.ColSexType2, ValueInvalidText());
                    }
                }
            }
 
            //-------------------------------------------------------
                #region "* Fill Sex1 or Sex2" "

                if (Field.HasValue(r.ValTaxonID1))
 		        {
 		            //Parent1 HAD been selected
                    if (!Field.HasValue(r.ValSex1))
                        r.ValSex1 = ParentSexType.Unknown;
                    else
                    {
                        //Check Parent1 is not Male
                        ParentSexType iSexTypeF1 = (ParentSexType)r.ValSex1;
                        // A first parent given as Male is flagged on Sex1; a first parent with no
                        // sex becomes Unknown.
                        if (iSexTypeF1 == ParentSexType.Male)
                            r.SetColumnError(r.Table.ColSex1, ValueInvalidText());
                    }
 		        }
                if (Field.HasValue(r.ValTaxonID2))
 		        {
                    //Parent2 HAD been selected
                    if (!Field.HasValue(r.ValSex2))
                    {
                        //Set oposite Sex of Parent with ID = 0
                        ParentSexType iSexTypeF1 = Field.HasValue(r.ValSex1) ? (ParentSexType)r.ValSex1 : ParentSexType.Unknown;

                        // The second parent's sex is inferred from the first: Female gives Male,
                        // and Unknown gives Unknown.
                        if (iSexTypeF1 == ParentSexType.Female)
                            r.ValSex2 = ParentSexType.Male;
                        else
                            r.ValSex2 = iSexTypeF1;
                    }
                    else
                    {
                        //Check Parent2 is Known if Parent1 is Unknow, or opposite otherwise
                        ParentSexType iSexTypeF1 = Field.HasValue(r.ValSex1) ? (ParentSexType)r.ValSex1 : ParentSexType.Unknown;
                        // A Female first parent requires Male here; otherwise both sexes must
                        // match, so Unknown with Unknown passes and Unknown with Male is flagged.
                        ParentSexType iSexTypeF2 = (ParentSexType)r.ValSex2;
                        if (iSexTypeF1 == ParentSexType.Female)
                        {
                            if (iSexTypeF2 != ParentSexType.Male)
                                r.SetColumnError(r.Table.ColSex2, ValueInvalidText());
                        }
                        else if (iSexTypeF1 != iSexTypeF2)
                            r.SetColumnError(r.Table.ColSex2, ValueInvalidText());
                    }
 		        }
                #endregion
                //-------------------------------------------------------
            
            //* Default prevalence                
            if (Field.HasValue(r.ValTaxonID1))
            {
                //Recal mix when one prevalence will be null
                if (Field.HasValue(r.ValPerc1))
                {
                    int iFormat = Convert.ToInt32(r.ValPerc1);
                    // A zero or negative percentage is cleared, so that the pair below can be
                    // recalculated from the other value; a percentage for a missing parent is
                    // always cleared.
                    if (iFormat <= 0)
                        r.ValPerc1 = DBNull.Value;                    
                }
            }
            else
                r.ValPerc1 = DBNull.Value;

            if (Field.HasValue(r.ValTaxonID2))
            {
                //Recal mix when one prevalence will be null
                if (Field.HasValue(r.ValPerc2))
                {
                    int iFormat = Convert.ToInt32(r.ValPerc2);
                    if (iFormat <= 0)
                        r.ValPerc2 = DBNull.Value;
                }
            }
            else
                r.ValPerc2 = DBNull.Value;

            //* Fill Prevalence1
            if (Field.HasValue(r.ValTaxonID1) && Field.HasValue(r.ValTaxonID2))
            {
                // Perc1 wins when both are set: Perc1 30 sets Perc2 to 70, overwriting any entered
                // Perc2, while Perc2 60 alone sets Perc1 to 40.
                if (Field.HasValue(r.ValPerc1))
                {
                    int iFormat = Convert.ToInt32(r.ValPerc1);
                    r.ValPerc2 = (100 - iFormat);
                }
                else if (Field.HasValue(r.ValPerc2))
                {
                    int iFormat = Convert.ToInt32(r.ValPerc2);
                    r.ValPerc1 = (100 - iFormat);
                }
            }
            
            //* Initial certainly
            if (!Field.HasValue(r.ValCertain1))
                r.ValCertain1 = false;
            // Missing certainty flags become false for both parents.
            if (!Field.HasValue(r.ValCertain2))
                r.ValCertain2 = false;
            #endregion

            // Both dates go through DatePartial.IsValid, and a failure is flagged on the matching
            // date column.
            if (!DatePartial.IsValid(r.ValBreederDate))
                r.SetColumnError(r.Table.ColBreederDate, ValueInvalidText());
            if (!DatePartial.IsValid(r.ValRegisterDate))
                r.SetColumnError(r.Table.ColRegisterDate, ValueInvalidText());
            
            // PostValidate runs last, after every column error for this pass has been set.
            base.PostValidate(r);
        }     
        
        #endregion
    
    }
}
