/*
 * Checks and completes the rows of an ExPlotTable against the code lookup, recording problems as
 * column errors. The table overload raises SyncTable and then validates a snapshot of the rows.
 * The row overload raises SyncRow and skips rows that end up deleted, detached or unchanged. For
 * the rest it fills a generated ID and default status and update kind, then resolves the project
 * by code or ID. A project is required on every processed row whose update kind is not zero. Last
 * it checks the partial collection date and runs PostValidate.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public class ExPlotTableRules : DataTableRules
    {
        #region Data Members...
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        private TableRulesSyncTableEventHandler _SyncTable;
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        private TableRulesSyncRowEventHandler _SyncRow;
        /// <summary>
        /// Supplies an ID for any row whose ExItemID is null or negative; one generator per rules
        /// instance.
        /// </summary>
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        private IdGen _IdGen = new IdGen();
        #endregion

        #region Constructors...
        public ExPlotTableRules() : base()
        {
        }
        #endregion

        #region Public Events...
        /// <summary>
        /// Add and remove use the same compare-exchange retry loop as the other table rules, so
        /// concurrent subscriptions are not lost.
        /// </summary>
        public override event TableRulesSyncTableEventHandler SyncTable
        {
            add
            {
                TableRulesSyncTableEventHandler handler = _SyncTable;
                TableRulesSyncTableEventHandler curHandler;
                do
                {
                    curHandler = handler;
                    handler = System.Threading.Interlocked.CompareExchange<TableRulesSyncTableEventHandler>( ref _SyncTable, (TableRulesSyncTableEventHandler)Delegate.Combine( curHandler, value ), curHandler );
                } while( handler != curHandler );
            }
            remove
            {
                TableRulesSyncTableEventHandler handler = _SyncTable;
                TableRulesSyncTableEventHandler curHandler;
                do
                {
                    curHandler = handler;
                    handler = System.Threading.Interlocked.CompareExchange<TableRulesSyncTableEventHandler>( ref _SyncTable, (TableRulesSyncTableEventHandler)Delegate.Remove( curHandler, value ), curHandler );
                } while( handler != curHandler );
            }
        }
        public override event TableRulesSyncRowEventHandler SyncRow
        {
            add
            {
                TableRulesSyncRowEventHandler handler = _SyncRow;
                TableRulesSyncRowEventHandler curHandler;
                do
                {
                    curHandler = handler;
                    handler = System.Threading.Interlocked.CompareExchange<TableRulesSyncRowEventHandler>( ref _SyncRow, (TableRulesSyncRowEventHandler)Delegate.Combine( curHandler, value ), curHandler );
                } while( handler != curHandler );
            }
            remove
            {
                TableRulesSyncRowEventHandler handler = _SyncRow;
                TableRulesSyncRowEventHandler curHandler;
                do
                {
                    curHandler = handler;
                    handler = System.Threading.Interlocked.CompareExchange<TableRulesSyncRowEventHandler>( ref _SyncRow, (TableRulesSyncRowEventHandler)Delegate.Remove( curHandler, value ), curHandler );
                } while( handler != curHandler );
            }
        }
        #endregion

        #region Virtual Functions...
        public override void FormatSeek( System.Data.DataRow rwBase )
        {
        }

        public override void Validate( DbSettings dbSettings, System.Data.DataTable dtBase, ILookupDataSet lookupDataSet )
        {
            ExPlotTable dt = (ExPlotTable)dtBase;

            if( _SyncTable != null )
                _SyncTable( dtBase, new EventArgs() );

            // The rows are copied to an array first, so a row removed or detached during
            // validation cannot shift the indexes of the rows still to be checked.
            DataRow[] rows = new DataRow[dt.Rows.Count];
            dt.Rows.CopyTo( rows, 0 );
            // Rows already detached by an earlier step are skipped rather than validated.
            for( int rwIndex = 0; rwIndex < rows.Length; rwIndex++ )
                if( rows[rwIndex].RowState != DataRowState.Detached )
                    this.Validate( dbSettings, rows[rwIndex], lookupDataSet );
        }

        public override void Validate( DbSettings dbSettings, System.Data.DataRow rwBase, ILookupDataSet lookupDataSet )
        {
            ExPlotTableRow rw = (ExPlotTableRow)rwBase;
            if( rw.HasErrors )
                rw.ClearErrors();
            // Clearing old errors and ending any edit first means RowState and HasErrors reflect
            // only this pass.
            rw.EndEdit();// to prevent edit state

            if( rw.RowState == DataRowState.Deleted )
                return;

            if( _SyncRow != null )
                _SyncRow( rwBase, new EventArgs() );

            if( rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached )
                return;

            // Only added or modified rows go on to get IDs, defaults and checks.
            if( rw.RowState == DataRowState.Unchanged )
                return;

            // lookup tables
            CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet( "Code" );

            // Auto Assign values
            if( Convert.IsDBNull( rw.ValExItemID ) || Convert.ToInt32( rw.ValExItemID ) < 0 )
                rw.ValExItemID = _IdGen.NextId( dbSettings, rw.Table );

            if( Convert.IsDBNull( rw.ValExItemStatus ) )
                rw.ValExItemStatus = ExItemStatusType.None;

            if( Convert.IsDBNull( rw.ValExUpdKind ) )
                rw.ValExUpdKind = ExUpdKindType.None;

            // An invalid update kind is flagged but does not stop the row's other checks unless
            // the kind equals zero.
            if( !ExJobTableRules.IsUpdateKindValid( rw.ValExUpdKind, rw.ValPlotID ) )
                rw.SetColumnError( rw.Table.ColExUpdKind, ValueInvalidText() );

            // If ExUpdateKind is None, just exit
            if( rw.ValExUpdKind.Equals( 0 ) )
                return;

            // Clear dependant Fields
            EmptyField.ClearEmptyMarkWithColumn( rw, rw.Table.ColProjectCode, rw.Table.ColProjectID );

            // Clear sub dependant Fields
            EmptyField.ClearAllEmptyMarks( rw );

            // ProjectCode, ProjectID
            if( Field.HasValue( rw.ValProjectCode ) || Field.HasValue( rw.ValProjectID ) )
            {
                // Resolution runs when either the code or the ID holds a value; with both empty,
                // the code column gets a missing-value error instead.
                ProjectTable dtProject = dsCode.ProjectTable;
                ProjectTableRow rwProject = null;
                // The code wins when both are present; the ID is used only when the code is empty,
                // and it is converted with Convert.ToInt32 before the lookup.
                if( Field.HasValue( rw.ValProjectCode ) )
                    rwProject = FindRowByField( dtProject, dtProject.ColProjectCode, Field.ToString( rw.ValProjectCode ) ) as ProjectTableRow;
                else
                    rwProject = dtProject.FindByProjectID( Convert.ToInt32( rw.ValProjectID ) );

                // On a match both fields take the project row's values, so a stale ID is replaced
                // by the one matching the code.
                if( rwProject != null )
                {
                    rw.ValProjectID = rwProject.ValProjectID;
                    rw.ValProjectCode = rwProject.ValProjectCode;                    
                }
                else
                {
                    // On a miss the ID is cleared, so no unresolved ID stays on the row, and the
                    // error goes on the code column.
                    rw.ValProjectID = DBNull.Value;
                    rw.SetColumnError( rw.Table.ColProjectCode, ValueInvalidText() );
                }
            }
            else
                rw.SetColumnError( rw.Table.ColProjectCode, ValueMissingText() );

            //  CollDate
            if( !DatePartial.IsValid(rw.ValCollDate) )
                rw.SetColumnError( rw.Table.ColCollDate, ValueInvalidText() );


            // Finalization...            

            // Do PostValidate
            PostValidate( rw );
        }
        #endregion
    }
}
