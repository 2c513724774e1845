/*
 * Checks and completes rows of a table that records up to two parents of a taxon, each with its
 * own taxon id and name, sex (as a number and as text), percentage share and certainty flag. The
 * table-level Validate raises SyncTable once and then runs the row-level Validate on each row. For
 * each row it clears old errors, commits pending edits, raises SyncRow, and skips rows that are
 * deleted, detached or unchanged. It then fills the technical attributes, checks and derives the
 * parent fields, and finishes with PostValidate. Problems are flagged with SetColumnError on the
 * row.
 */
using System;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	public class ExTaxonParentageTableRules : DataTableRules
	{
		/// <summary>
		/// One generator serves every row that this rules object validates; it gives a new ExItemID
		/// to rows whose id is null or negative.
		/// </summary>
		private IdGen _idGen = new IdGen();

        /// <summary>
        /// Occurs each time the synchronization data of data table starts
        /// </summary>
        public override event Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler SyncTable;
        /// <summary>
        /// Occurs each time the synchronization data of data row starts
        /// </summary>
        public override event Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler SyncRow;

		public override void FormatSeek(DataRow rwBase)
		{
		}
		
		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			ExTaxonParentageTable dt = (ExTaxonParentageTable) dtBase;
			
			if (this.SyncTable != null)
			{
				this.SyncTable(dtBase, new System.EventArgs());
			}
			
			// The count is read again on each pass because the row-level Validate, through a
			// SyncRow handler, can detach a row.
			for(int i = 0; i < dt.Count; i++)
			{
				DataRow row = dt[i];
				Validate(dbSettings, row, lookupDataSet);
				// A detached row has left the table, so the next row moves into index i; stepping
				// i back keeps that row from being skipped.
				if (row.RowState == DataRowState.Detached)
				{
					i--;
				}
			}
		}
		
		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			ExTaxonParentageTableRow rw = (ExTaxonParentageTableRow) rwBase;
			
			//Every time synchronize clear all auto-set rules of row. Some tables can have rows strongly connected to belonging of one another. One 
			//auto-set of row can dependent on the other row and vice versa. This construction don't get "Circular dependence error"
			if (rw.HasErrors)
				rw.ClearErrors();
			
			// Committing the edit first makes RowState show the user's changes before the state
			// checks below.
			rw.EndEdit();
				
			// Deleted rows are left before SyncRow, since their current values can no longer be
			// read.
			if (rw.RowState == DataRowState.Deleted)
			{
				return;
			}

			if (this.SyncRow != null)
			{
				this.SyncRow(rw, new System.EventArgs());
			}

			// A SyncRow handler may have deleted or detached the row, so the state is checked
			// again.
			if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
			{
				return;
			}

			// Unchanged rows get no auto-filled values and no checks.
			if (rw.RowState == DataRowState.Unchanged)
			{
				return;
			}

			UserCredDataSet dsUserCred = (UserCredDataSet) lookupDataSet.GetDataSet("UserCred");
			
			// --------------------------------------------------------------------
			// Automaticke nastaveni hodnot, technicky atributy
			// --------------------------------------------------------------------
			if (Convert.IsDBNull(rw.ValExItemID) || Convert.ToInt32(rw.ValExItemID) < 0)
				rw.ValExItemID = _idGen.NextId(dbSettings, rw.Table);
			if (Convert.IsDBNull(rw.ValExItemStatus))
				rw.ValExItemStatus = ExItemStatusType.None;
			if (Convert.IsDBNull(rw.ValExUpdKind))
				rw.ValExUpdKind = ExUpdKindType.None;
			
			//
			// Objectove konzistentni
			//
			if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValTaxonID, true))
			{
				rw.SetColumnError(rw.Table.ColExUpdKind, DataTableRules.ValueInvalidText());
			}
            // Rows whose update kind is None stop here, after only the update-kind check, so none
            // of the parent checks or PostValidate run for them.
            if (rw.ValExUpdKind.Equals((int)ExUpdKindType.None))
            {
                return;
            }
			
			EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColTaxonName1, rw.Table.ColTaxonID1);
			EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColTaxonName2, rw.Table.ColTaxonID2);
			EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColSexType1, rw.Table.ColSex1);
			EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColSexType2, rw.Table.ColSex2);
			EmptyField.ClearAllEmptyMarks(rw);
			
			// A name typed without a resolved id is flagged on the name column.
			if (Field.HasValue(rw.ValTaxonName1) && !Field.HasValue(rw.ValTaxonID1))
			{
				rw.SetColumnError(rw.Table.ColTaxonName1, DataTableRules.ValueInvalidText());
			}
			// A taxon cannot be its own parent; the error is placed on the name column, not the id
			// column.
			if (rw.ValTaxonID.Equals(rw.ValTaxonID1))
			{
				rw.SetColumnError(rw.Table.ColTaxonName1, DataTableRules.ValueInvalidText());
			}

			if (Field.HasValue(rw.ValTaxonName2) && !Field.HasValue(rw.ValTaxonID2))
			{
				rw.SetColumnError(rw.Table.ColTaxonName2, DataTableRules.ValueInvalidText());
			}
			if (rw.ValTaxonID.Equals(rw.ValTaxonID2))
			{
				rw.SetColumnError(rw.Table.ColTaxonName2, DataTableRules.ValueInvalidText());
			}

            // Sex1 and SexType1 are kept in step, and the text wins when both are set: it is
            // parsed case-insensitively into ParentSexType. Text that does not parse clears Sex1
            // and flags SexType1. When only Sex1 is set, its number is turned back into the enum
            // name; a failed conversion flags SexType1.
            if (Field.HasValue(rw.ValSex1) || Field.HasValue(rw.ValSexType1))
            {
			    if (Field.HasValue(rw.ValSexType1))
			    {
				    try
				    {
					    rw.ValSex1 = Enum.Parse(typeof(ParentSexType), Field.ToString(rw.ValSexType1), true);
				    }
				    catch
				    {
					    rw.ValSex1 = DBNull.Value;
				    }
				    if (!Field.HasValue(rw.ValSex1))
				    {
					    rw.SetColumnError(rw.Table.ColSexType1, DataTableRules.ValueInvalidText());
				    }
			    }
			    else
			    {
				    try
				    {
					    rw.ValSexType1 = ((ParentSexType) Convert.ToInt32(rw.ValSex1)).ToString();
				    }
				    catch
				    {
					    rw.SetColumnError(rw.Table.ColSexType1, DataTableRules.ValueInvalidText());
				    }
			    }
            }

            if (Field.HasValue(rw.ValSex2) || Field.HasValue(rw.ValSexType2))
            {
                if (Field.HasValue(rw.ValSexType2))
                {
                    try
                    {
                        rw.ValSex2 = Enum.Parse(typeof(ParentSexType), Field.ToString(rw.ValSexType2), true);
                    }
                    catch
                    {
                        rw.ValSex2 = DBNull.Value;
                    }
                    if (!Field.HasValue(rw.ValSex2))
                    {
                        rw.SetColumnError(rw.Table.ColSexType2, DataTableRules.ValueInvalidText());
                    }
                }
                else
                {
                    try
                    {
                        rw.ValSexType2 = ((ParentSexType)Convert.ToInt32(rw.ValSex2)).ToString();
                    }
                    catch
                    {
                        rw.SetColumnError(rw.Table.ColSexType2, DataTableRules.ValueInvalidText());
                    }
                }
            }

			// --------------------------------------------------------------------
			// Velmi zavazne rozdelenani pohlavi
			// --------------------------------------------------------------------
			if (Field.HasValue(rw.ValTaxonID1))
			{
				// A first parent with no sex defaults to Unknown, and Female is rejected for the
				// first parent.
				if (!Field.HasValue(rw.ValSex1))
				{
					rw.ValSex1 = ParentSexType.Unknown;
				}
				else if ((ParentSexType) rw.ValSex1 == ParentSexType.Female)
				{
					rw.SetColumnError(rw.Table.ColSex1, DataTableRules.ValueInvalidText());
				}

			}

			if (Field.HasValue(rw.ValTaxonID2))
			{
				// A missing second sex is derived from the first: Male gives Female, and anything
				// else is copied. For example, Unknown gives Unknown.
				if (!Field.HasValue(rw.ValSex2))
				{
					// ValSex1 is only filled above when the first parent id is present; without
					// it the first sex counts as Unknown.
					ParentSexType sex1 = Field.HasValue(rw.ValSex1) ? (ParentSexType) rw.ValSex1 : ParentSexType.Unknown;
					if (sex1 == ParentSexType.Male)
					{
						rw.ValSex2 = ParentSexType.Female;
					}
					else 
					{
						rw.ValSex2 = sex1;
					}
				}
				else if (Field.HasValue(rw.ValSex1))
				{
					ParentSexType sex1 = (ParentSexType) rw.ValSex1;
					ParentSexType sex2 = (ParentSexType) rw.ValSex2;
					
					// When both sexes are given, Male must pair with Female and any other first
					// sex must match exactly; for example, Unknown with Female flags Sex2.
					if (sex1 == ParentSexType.Male)
					{
						if (sex2 != ParentSexType.Female)
						{
							rw.SetColumnError(rw.Table.ColSex2, DataTableRules.ValueInvalidText());
						}
					}
					else 
					{
						if (sex1 != sex2)
						{
							rw.SetColumnError(rw.Table.ColSex2, DataTableRules.ValueInvalidText());
						}
					}
				}
			}

			// A share is kept only when its parent id is present and the share is above zero;
			// otherwise it becomes null.
			if (Field.HasValue(rw.ValTaxonID1))
			{
				if (Field.HasValue(rw.ValPerc1) && Convert.ToInt32(rw.ValPerc1) <= 0)
				{
					rw.ValPerc1 = DBNull.Value;
				}
			}
			else
			{	
				rw.ValPerc1 = DBNull.Value;
			}

			if (Field.HasValue(rw.ValTaxonID2))
			{
				if (Field.HasValue(rw.ValPerc2) && Convert.ToInt32(rw.ValPerc2) <= 0)
				{
					rw.ValPerc2 = DBNull.Value;
				}
			}
			else
			{
				rw.ValPerc2 = DBNull.Value;
			}
			
			// With both parents present, the shares are made to add up to 100, and Perc1 wins. For
			// example, Perc1 = 30 overwrites Perc2 with 70; with only Perc2 = 40, Perc1 becomes
			// 60.
			if (Field.HasValue(rw.ValTaxonID1) && Field.HasValue(rw.ValTaxonID2))
			{	
				if (Field.HasValue(rw.ValPerc1))
				{
					int perc = Convert.ToInt32(rw.ValPerc1);
					rw.ValPerc2 = 100 - perc;
				}
				else if (Field.HasValue(rw.ValPerc2))
				{
					int perc = Convert.ToInt32(rw.ValPerc2);
					rw.ValPerc1 = 100 - perc;
				}
			}

			// Certainty flags are never left null; they default to false.
			if (!Field.HasValue(rw.ValCertain1))
			{
				rw.ValCertain1 = false;
			}

			if (!Field.HasValue(rw.ValCertain2))
			{
				rw.ValCertain2 = false;
			}
			
			//
			// Plne nepovinne datumy
			//
			if (!DatePartial.IsValid(rw.ValBreederDate))
			{
				// Both dates are optional, and DatePartial.IsValid decides whether a value is
				// acceptable. A date that fails is flagged on its own column.
				rw.SetColumnError(rw.Table.ColBreederDate, DataTableRules.ValueInvalidText());
			}

			if (!DatePartial.IsValid(rw.ValRegisterDate))
			{
				rw.SetColumnError(rw.Table.ColRegisterDate, DataTableRules.ValueInvalidText());
			}

			// Runs only for rows that got through every early return above.
			PostValidate(rw);
		}
	}
}
