namespace Pellavo.Data.Rules {
    using System;
    using System.Data;
    using Caltevan.Data.Access;
    using Caltevan.Data.Rules;
    using Pellavo.Data.Common;
    
    
    /// <summary>
    /// Represents the class implementing the custom rules associated with 
    /// the table ResultType (ResultType); the 
    /// class is associated with the data-set type ResultTypeTable (ResultTypeTable).
    /// </summary>
    public class ResultTypeTableRules : DataTableRules {
        
        public override event TableRulesSyncTableEventHandler SyncTable;
        
        public override event TableRulesSyncRowEventHandler SyncRow;
        
        public override void FormatSeek(DataRow rwBase) {
        }
        
        /// <summary>
        /// Validates the ResultType (ResultTypeTable) table data-set.
        /// </summary>
        /// <param name="dbSettings">A DbSettings instance identifying the connection settings.</param>
        /// <param name="dtBase">The data-set table to validate.</param>
        /// <param name="lookupDataSet">A ILookupDataSet instance identifying the lookup re-position object.</param>
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet) {
            // The cast throws if the table passed in is not a ResultTypeTable.
            ResultTypeTable dtData = ((ResultTypeTable)(dtBase));
            if ((this.SyncTable != null)) {
                this.SyncTable(dtBase, new EventArgs());
            }
			// Each row goes through the row overload, so the state checks there decide which rows
			// are validated.
			for (int i = 0; (i < dtData.Count); i++) {
				this.Validate(dbSettings, dtData[i], lookupDataSet);
			}        
        }
        
        /// <summary>
        /// Validates a ResultType (ResultTypeTableRow) row of data.
        /// </summary>
        /// <param name="dbSettings">A DbSettings instance identifying the connection settings.</param>
        /// <param name="rwBase">The data-set row to validate.</param>
        /// <param name="lookupDataSet">A ILookupDataSet instance identifying the lookup re-position object.</param>
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet) {
            //
            //Ensure the row has no errors
            //
            ResultTypeTableRow dtBase = ((ResultTypeTableRow)(rwBase));
            // Errors from an earlier pass are removed so they do not block this one.
            if (dtBase.HasErrors) {
                dtBase.ClearErrors();
            }
            // Committing the pending edit first makes the state checks below see the final values.
            dtBase.EndEdit();
            if ((dtBase.RowState == DataRowState.Deleted)) {
                return;
            }
            // The handler may remove or detach the row, so the state is checked again after it.
            if ((this.SyncRow != null)) {
                this.SyncRow(dtBase, new EventArgs());
            }
            if (((dtBase.RowState == DataRowState.Deleted) 
                        || (dtBase.RowState == DataRowState.Detached))) {
                return;
            }
            // Unchanged rows are skipped, so the shared checks run only on new or edited rows.
            if ((dtBase.RowState == DataRowState.Unchanged)) {
                return;
            }
            // This table has no defaults of its own, so rows reach the shared checks just as they
            // are.
            base.PostValidate(dtBase);
        }
    }
}
