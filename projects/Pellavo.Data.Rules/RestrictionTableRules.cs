namespace Pellavo.Data.Rules {
    using System;
    using System.Data;
    using Caltevan.Data.Access;
    using Caltevan.Data.Rules;
    using Pellavo.Data.Common;
    
    
    /// <summary>
    /// Represents the class implementing the custom rules associated with 
    /// the table Restriction (Restriction); the 
    /// class is associated with the data-set type RestrictionTable (RestrictionTable).
    /// </summary>
    public class RestrictionTableRules : DataTableRules {
        
        /// <summary>
        /// Raised once per table validation, before any row is checked, so handlers can bring the
        /// whole table into line first.
        /// </summary>
        public override event TableRulesSyncTableEventHandler SyncTable;
        
        public override event TableRulesSyncRowEventHandler SyncRow;
        
        /// <summary>
        /// One generator per rules instance; it supplies ids for new rows that arrive without one.
        /// </summary>
        private IdGen idgen = new IdGen();
        
        public override void FormatSeek(DataRow rwBase) {
        }
        
        /// <summary>
        /// Validates the Restriction (RestrictionTable) table data-set.
        /// </summary>
        /// <param name="dbSettings">A DbSettings instance identifying the connection settings.</param>
        /// <param name="dtBase">The data-set table to validate.</param>
        /// <param name="lookupDataSet">A ILookupDataSet instance identifying the lookup re-position object.</param>
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet) {
            // The cast throws if a table of another type is passed in.
            RestrictionTable dtData = ((RestrictionTable)(dtBase));
            if ((this.SyncTable != null)) {
                this.SyncTable(dtBase, new EventArgs());
            }
			// Count is read on every pass, so rows a SyncTable handler adds before the loop are
			// validated too.
			for (int i = 0; (i < dtData.Count); i++) {
				this.Validate(dbSettings, dtData[i], lookupDataSet);
			}        
        }
        
        /// <summary>
        /// Validates a Restriction (RestrictionTableRow) row of data.
        /// </summary>
        /// <param name="dbSettings">A DbSettings instance identifying the connection settings.</param>
        /// <param name="rwBase">The data-set row to validate.</param>
        /// <param name="lookupDataSet">A ILookupDataSet instance identifying the lookup re-position object.</param>
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet) {
            //
            //Ensure the row has no errors
            //
            RestrictionTableRow dtBase = ((RestrictionTableRow)(rwBase));
            // Old errors are cleared first so that only the errors raised by this pass remain on
            // the row.
            if (dtBase.HasErrors) {
                dtBase.ClearErrors();
            }
            // EndEdit commits any pending edit, so RowState below reflects the proposed values.
            dtBase.EndEdit();
            if ((dtBase.RowState == DataRowState.Deleted)) {
                return;
            }
            if ((this.SyncRow != null)) {
                // A SyncRow handler may delete or detach the row, which is why the state is tested
                // again after it.
                this.SyncRow(dtBase, new EventArgs());
            }
            if (((dtBase.RowState == DataRowState.Deleted) 
                        || (dtBase.RowState == DataRowState.Detached))) {
                return;
            }
            // Rows that were not changed keep their stored values and get no defaults.
            if ((dtBase.RowState == DataRowState.Unchanged)) {
                return;
            }
            if (Convert.IsDBNull(dtBase.ValRestrictID)) {
                // An id is assigned only when it is missing; an id already set is kept.
                dtBase.ValRestrictID = this.idgen.NextId(dbSettings, dtBase.Table);
            }
            if ((Field.ToValue(dtBase.ValUsage) == null)) {
                dtBase.ValUsage = 0;
            }
            if ((Field.ToValue(dtBase.ValPublish) == null)) {
                dtBase.ValPublish = 0;
            }
            // Block type is usage times 3 plus publish, so usage 1 and publish 2 give 5. This runs
            // after both defaults, so a row with neither set gets 0.
            dtBase.ValBlockType = ((Convert.ToInt32(dtBase.ValUsage) * 3) 
                        + Convert.ToInt32(dtBase.ValPublish));
            if ((Field.ToValue(dtBase.ValIsDefault) == null)) {
                dtBase.ValIsDefault = false;
            }
            // Runs only for added or modified rows that are still attached.
            base.PostValidate(dtBase);
        }
    }
}
