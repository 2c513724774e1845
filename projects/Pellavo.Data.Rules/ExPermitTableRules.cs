/*
 * Checks and completes the rows of an ExPermitTable against lookup data, recording every problem
 * as a column error on the row instead of throwing. The table overload raises SyncTable and then
 * validates each row in turn. The row overload raises SyncRow and skips rows that end up deleted,
 * detached or unchanged. For the rest it fills a generated ID and default status and update kind,
 * resolves the country through the code lookup, and checks the partial permit date and the
 * document fields. It then derives the permit full name and the permit type ID list. The type-ID
 * step gives up on any row that already has errors, so it has to run after every other check.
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
    public class ExPermitTableRules : DataTableRules
    {
        #region Data Members...
        /// <summary>
        /// Handlers raised once at the start of table validation, before any row is checked.
        /// </summary>
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        private TableRulesSyncTableEventHandler _SyncTable;
        /// <summary>
        /// Handlers raised for each row that is not deleted; they may change, delete or detach the
        /// row, which is why its state is tested again after they run.
        /// </summary>
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        private TableRulesSyncRowEventHandler _SyncRow;
        /// <summary>
        /// Supplies an ID for any row whose ExItemID is null or negative; each rules instance has
        /// its own generator.
        /// </summary>
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        private IdGen _IdGen = new IdGen();
        #endregion

        #region Constructors...
        public ExPermitTableRules() : base()
        {
        }
        #endregion

        #region Public Events...
        /// <summary>
        /// Add and remove swap the delegate with a compare-exchange loop: if another thread changed
        /// _SyncTable between the read and the swap, CompareExchange returns the newer value and
        /// the combine or remove is retried on it, so no concurrent change is lost.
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
        /// <summary>
        /// Same lock-free add and remove pattern as SyncTable, applied to _SyncRow.
        /// </summary>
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
            ExPermitTable dt = (ExPermitTable)dtBase;

            if( _SyncTable != null )
                _SyncTable( dtBase, new EventArgs() );

            // dt.Count is read again on every pass. If validating a row leaves it detached, the
            // index steps back, on the expectation that the detached row has left the table.
            // Example: with rows A, B, C, if B is detached at index 1, C moves to index 1;
            // rwIndex-- and then ++ revisit index 1, so C is still validated.
            for( int rwIndex = 0; rwIndex < dt.Count; rwIndex++ )
            {
                DataRow rw = dt[rwIndex];
                this.Validate( dbSettings, rw, lookupDataSet );
                if( rw.RowState == DataRowState.Detached )
                    rwIndex--;
            }
        }

        public override void Validate( DbSettings dbSettings, System.Data.DataRow rwBase, ILookupDataSet lookupDataSet )
        {
            ExPermitTableRow rw = (ExPermitTableRow)rwBase;
            // Errors from an earlier pass are cleared so only this pass's findings remain, and
            // EndEdit commits any pending edit so RowState reflects it.
            if( rw.HasErrors )
                rw.ClearErrors();
            rw.EndEdit();// to prevent edit state

            if( rw.RowState == DataRowState.Deleted )
                return;

            if( _SyncRow != null )
                _SyncRow( rwBase, new EventArgs() );

            if( rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached )
                return;

            // Unchanged rows get no IDs, defaults or checks; only added or modified rows are
            // processed past here.
            if( rw.RowState == DataRowState.Unchanged )
                return;

            // lookup tables
            UserCredDataSet dsUserCred = (UserCredDataSet)lookupDataSet.GetDataSet( "UserCred" );
            CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet( "Code" );

            // The collection owner party ID scopes the permit-type code-list lookup done in
            // CreateValPermitTypeIDs.
            object oCollOwnerPartyID = UserCredDataSetRules.CollID( dsUserCred );

            // Auto Assign values
            if( Convert.IsDBNull( rw.ValExItemID ) || Convert.ToInt32( rw.ValExItemID ) < 0 )
                rw.ValExItemID = _IdGen.NextId( dbSettings, rw.Table );

            if( Convert.IsDBNull( rw.ValExItemStatus ) )
                rw.ValExItemStatus = ExItemStatusType.None;

            if( Convert.IsDBNull( rw.ValExUpdKind ) )
                rw.ValExUpdKind = ExUpdKindType.None;

            // An invalid update kind is only flagged; the row is still processed further unless
            // its update kind equals zero.
            if( !ExJobTableRules.IsUpdateKindValid( rw.ValExUpdKind, rw.ValPermitID ) )
                rw.SetColumnError( rw.Table.ColExUpdKind, ValueInvalidText() );

            // If ExUpdateKind is None, just exit
            if( rw.ValExUpdKind.Equals( 0 ) )
                return;

            // Clear dependant Fields
            EmptyField.ClearEmptyMarkWithColumn( rw, rw.Table.ColCountryName, rw.Table.ColCountryCode );

            EmptyField.ClearEmptyMarkWithColumns( rw, rw.Table.ColDocFilename, new DataColumn[]{ rw.Table.ColDocContent, rw.Table.ColDocType } );

            // Clear sub dependant Fields
            EmptyField.ClearAllEmptyMarks( rw );
            
            // CountryCode & CountryName
            if( Field.HasValue( rw.ValCountryName ) || Field.HasValue( rw.ValCountryCode ) )
            {
                // The country is resolved only when the name or the code holds a value; with both
                // empty no error is set, so the country is optional.
                CountryTable dtCountry = dsCode.CountryTable;
                CountryTableRow rwCountry = null;
                // A value in the name field is tried against country names first and then against
                // country codes, so a code typed into the name field is still accepted. Only when
                // the name is empty is the code field used. Example: a name holding a country code
                // misses the name column, matches the code column, and both fields are then
                // rewritten from that country row.
                if( Field.HasValue( rw.ValCountryName ) )
                {
                    rwCountry = FindRowByField( dtCountry, dtCountry.ColCountryName, Field.ToString( rw.ValCountryName ) ) as CountryTableRow;

                    if( rwCountry == null )
                        rwCountry = FindRowByField( dtCountry, dtCountry.ColCountryCode, Field.ToString( rw.ValCountryName ) ) as CountryTableRow;
                }
                else
                    rwCountry = FindRowByField( dtCountry, dtCountry.ColCountryCode, Field.ToString( rw.ValCountryCode ) ) as CountryTableRow;

                // On a match both fields take the lookup row's canonical values. A miss flags the
                // name column, even when the lookup used the code.
                if( rwCountry != null )
                {
                    rw.ValCountryCode = rwCountry.ValCountryCode;
                    rw.ValCountryName = rwCountry.ValCountryName;
                }
                else
                    rw.SetColumnError( rw.Table.ColCountryName, ValueInvalidText() );
            }
            
            //  PermitDate
            if( !DatePartial.IsValid(rw.ValPermitDate) )
                rw.SetColumnError( rw.Table.ColPermitDate, ValueInvalidText() );

            //  DocContent
            if( Field.HasValue( rw.ValDocFilename ) && !Field.HasValue( rw.ValDocContent ) )
                rw.SetColumnError( rw.Table.ColDocFilename, ValueInvalidText() );


            // Finalization...            

            // ValPermitFullName
            rw.ValPermitFullName = PermitTableRules.CreateFullName( CreateTempPermitRow( rw ) );

            // PermitTypeIDs
            rw.ValPermitTypeIDs = CreateValPermitTypeIDs( rw, dsCode, oCollOwnerPartyID );

            // Do PostValidate
            PostValidate( rw );
        }
        #endregion

        /// <summary>
        /// Builds the ID list from the '|' separated permit type codes, returning an empty string
        /// when the row already has errors, the field is empty, or any code is unknown.
        /// </summary>
        private static string CreateValPermitTypeIDs( ExPermitTableRow rw, CodeDataSet dsCode, object oCollOwnerPartyID )
        {
            string oValPermitTypeIDs = string.Empty;
            
            if( rw.HasErrors )
                return oValPermitTypeIDs;

            if( !Field.HasValue( rw.ValPermitTypes ) )
                return oValPermitTypeIDs;

            // Empty pieces are dropped. Example: "A||B" gives two codes. If A maps to 12 and B to
            // 15, the result is "12", then ValuePair.strNameSeperator, then "15".
            string[] aPermitTypeIDs = Field.ToString( rw.ValPermitTypes ).Split( new Char[]{ '|' }, StringSplitOptions.RemoveEmptyEntries );

            foreach( string oPermitTypeID in aPermitTypeIDs )
            {
                CodeListTableRow rwCodeList = CodeListLookup.FindByCodeValue( dsCode, oCollOwnerPartyID, oPermitTypeID, CodeListType.PermitType );
                if( rwCodeList != null )
                {
                    if( oValPermitTypeIDs.Length > 0 )
                        oValPermitTypeIDs += ValuePair.strNameSeperator;

                    oValPermitTypeIDs += Field.ToString( rwCodeList.ValCodeID );
                    continue;
                }

                // One unknown code flags the column and throws away the IDs gathered so far.
                rw.SetColumnError( rw.Table.ColPermitTypes, ValueInvalidText() );

                return string.Empty;
            }

            return oValPermitTypeIDs;
        }

        /// <summary>
        /// Copies the row into a PermitTableRow so PermitTableRules.CreateFullName can work on it.
        /// The copy comes from NewRow and is never added to its table.
        /// </summary>
        private static PermitTableRow CreateTempPermitRow( ExPermitTableRow rw )
        {
            ExPermitTable dt = rw.Table;

            PermitTable tempTable = new PermitTable();
            PermitTableRow tempRow = tempTable.NewRow();

            foreach( DataColumn col in dt.Columns )
            {
                // Only columns whose name exists in both tables are copied; the others are left at
                // the new row's defaults.
                if( !tempTable.Columns.Contains( col.ColumnName ) )
                    continue;

                DataColumn tempCol = tempTable.Columns[col.ColumnName];
                tempRow[tempCol] = rw[col];
                // Column errors are copied along with the values, so the temporary row carries the
                // same errors as the source.
                tempRow.SetColumnError( tempCol, rw.GetColumnError( col ) );
            }

            return tempRow;
        }
    }
}
