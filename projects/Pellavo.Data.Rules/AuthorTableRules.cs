/*
 * Validation rules for the typed author table. Table validation raises SyncTable once and then
 * validates every row. Row validation clears earlier errors, commits pending edits and lets
 * SyncRow subscribers act on the row. For rows still added or modified, it fills a missing ID from
 * an IdGen and defaults the sub ID to 1. It then rewrites the abbreviation before PostValidate
 * runs.
 */
using System;
using System.Data;
using System.Diagnostics;

using Caltevan.Data.Rules;
using Caltevan.Data.Access;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules {
    public class AuthorTableRules : Caltevan.Data.Rules.DataTableRules {
        /// <summary>
        /// One generator per rules instance supplies new author IDs; it is hidden from the
        /// debugger's variable views.
        /// </summary>
        [ DebuggerBrowsable( DebuggerBrowsableState.Never ) ]
        IdGen _IdGen = new IdGen();

        public AuthorTableRules() {}

        public override event TableRulesSyncTableEventHandler SyncTable;
        public override event TableRulesSyncRowEventHandler SyncRow;

        public override void FormatSeek( global::System.Data.DataRow rwBase ) {}

        public override void Validate( DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet ) {
            AuthorTable dtTyped = ( AuthorTable )dtBase;

            if ( SyncTable != null ) {
                SyncTable( dtBase, new EventArgs());
            }

            // Rows are reached by index through the typed table, and each one goes through the row
            // overload below.
            for(int i0 = 0; i0 < dtTyped.Count; i0++){
                this.Validate( dbSettings, dtTyped[i0], lookupDataSet);
            }
        }

        public override void Validate( DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet ) {
            AuthorTableRow rwTyped = ( AuthorTableRow )rwBase;

            // Reset all errors on the row and endEdit
            if ( rwTyped.HasErrors ) {
                rwTyped.ClearErrors();
            }

            // EndEdit commits any pending edit, so the RowState checks below see the row's final
            // state.
            rwTyped.EndEdit();

            // if the record is deleted we don't need to validate anymore
            if ( rwTyped.RowState == DataRowState.Deleted ) {
                return;
            }

            if ( SyncRow != null ) {
                SyncRow( rwTyped, new EventArgs() );
            }

            // A SyncRow handler may have deleted or detached the row, so the state is checked
            // again.
            if ( rwTyped.RowState == DataRowState.Deleted ||
                rwTyped.RowState == DataRowState.Detached ) {
                return;
            }

            // After EndEdit, an Unchanged row carries no edits, so no ID or abbreviation work is
            // done for it.
            if ( rwTyped.RowState == DataRowState.Unchanged ) {
                return;
            }

            // Only a DBNull ID is replaced; an existing ID is kept, so validating twice does not
            // renumber the row.
            if ( Convert.IsDBNull( rwTyped.ValAuthorID ) ) {
                rwTyped.ValAuthorID = _IdGen.NextId( dbSettings, rwTyped.Table );
            }

            if ( Convert.IsDBNull( rwTyped.ValAuthorIDSub ) ) {
                rwTyped.ValAuthorIDSub = 1;
            }

            rwTyped.ValAuthorAbbr = Field.ToString( rwTyped.ValAuthorAbbr ).Replace( gl.btf( 611157323 ), gl.btf( 611157328 ) ).Replace( gl.btf( 611157754 ), gl.btf( 611160045 ) );

            this.PostValidate( rwTyped );
        }
    }
}
