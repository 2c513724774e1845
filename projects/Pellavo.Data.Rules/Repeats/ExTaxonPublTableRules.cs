using System;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

/// <summary>
/// Published data
/// </summary>
namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Validation rules for imported publication rows: fills ids and defaults, resolves the breed
	/// by name or id against known entries, and requires a resolved id.
	/// </summary>
	public class ExTaxonPublTableRules : DataTableRules
	{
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
			ExTaxonPublTable dt = (ExTaxonPublTable) dtBase;
			
			if (this.SyncTable != null)
			{
				this.SyncTable(dtBase, new System.EventArgs());
			}
			
			for(int i = 0; i < dt.Count; i++)
			{
				Validate(dbSettings, dt[i], lookupDataSet);
			}
		}
		
		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			ExTaxonPublTableRow rw = (ExTaxonPublTableRow) rwBase;
			
			//Every time synchronize clear all auto-set rules of row. Some tables can have rows strongly connected to belonging of one another. One 
			//auto-set of row can dependent on the other row and vice versa. This construction don't get "Circular dependence error"
			if (rw.HasErrors)
				rw.ClearErrors();
			
			// Commits any pending edit so RowState reflects the row's real state before the checks
			// below.
			rw.EndEdit();
				
			if (rw.RowState == DataRowState.Deleted)
			{
				return;
			}

			// Handlers may change or remove the row, so its state is checked again afterwards.
			if (this.SyncRow != null)
			{
				this.SyncRow(rw, new System.EventArgs());
			}

			if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
			{
				return;
			}

			if (rw.RowState == DataRowState.Unchanged)
			{
				return;
			}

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
			if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValTaxonPublID))
			{
				rw.SetColumnError(rw.Table.ColExUpdKind, DataTableRules.ValueInvalidText());
			}
            // With no update kind the row is not checked further; defaults above are still
            // applied.
            if (rw.ValExUpdKind.Equals(0))
            {
                return;
            }
			
			
			EmptyField.ClearAllEmptyMarks(rw);
			
			if (Field.HasValue(rw.ValTaxonName) || Field.HasValue(rw.ValTaxonID))
			{
            	// A new, empty view is made for each row, so every lookup goes straight to the
            	// database.
            	TaxonName02View tx = new TaxonDataSet().TaxonName02View;
				DataTableRules.OptimizeTableSearch(
					tx, 
					true, 
					false, 
					tx.ColTaxonID,
					tx.ColTaxonName,
					tx.ColNameStatus);

				TaxonName02ViewRow rwSel = null;

				TaxonName02ViewRow rwSeek = tx.NewRow();
				// The name is used for the search when given; the id is used only when the name is
				// empty.
				if (Field.HasValue(rw.ValTaxonName)) 
				{
					rwSeek.ValTaxonName = rw.ValTaxonName;
				}
				else 
				{
					rwSeek.ValTaxonID = rw.ValTaxonID;
				}
				
				// Results are ordered by name status, so the first row is taken as the best match.
				DataSetRules.SeekDataDirect(dbSettings, tx, rwSeek, tx.ColNameStatus.ColumnName);

				if (tx.Count > 0) rwSel = tx[0];

				// On a match both id and name are replaced by the stored values; with no match the
				// imported values stay.
				if (rwSel != null)
				{
					rw.ValTaxonID = rwSel.ValTaxonID;
					rw.ValTaxonName = rwSel.ValTaxonName;
				}
			}

			// A row whose breed could not be resolved to an id is flagged on the name column.
			if (!Field.HasValue(rw.ValTaxonID))
			{
				rw.SetColumnError(rw.Table.ColTaxonName, DataTableRules.ValueInvalidText());
			}

			PostValidate(rw);
			
		}
	}

}
