/*
 * Validates report filter rows and fills in missing values before saving. The table-level Validate
 * raises SyncTable once, then validates each row by index. Row validation clears old errors,
 * commits edits and raises SyncRow. It then skips deleted, detached and unchanged rows. For the
 * rest it fills a missing ID, collection, sharing value and owner, and ends with PostValidate.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Caltevan.Data;
using Pellavo.Data.Rules;
namespace Pellavo.Data.Rules
{
  public class ReportFilterTableRules : DataTableRules
  {
    /// <summary>
    /// Each rules instance keeps its own generator, which both new-row IDs come from.
    /// </summary>
    private IdGen _idGen = new IdGen();
    public ReportFilterTableRules()
      : base()
    {
    }
    
    #region SyncTable event
    public override event DataTableRules.TableRulesSyncTableEventHandler SyncTable;

    #endregion
    #region SyncRows event
    public override event DataTableRules.TableRulesSyncRowEventHandler SyncRow;

    #endregion


    public override void FormatSeek( DataRow rwBase )
    {
    }



    public override void Validate( DbSettings dbSettings, DataTable dtBase, Caltevan.Data.Rules.ILookupDataSet lookupDataSet )
    {
      ReportFilterTable tbl = (ReportFilterTable) dtBase;
      if ( SyncTable != null )
        SyncTable( dtBase, new EventArgs() );

      for ( int ix = 0; ix < tbl.Count; ix++ )
      {
        Validate( dbSettings, tbl[ ix ], lookupDataSet );
      }
    }

    public override void Validate( DbSettings dbSettings, DataRow rwBase, Caltevan.Data.Rules.ILookupDataSet lookupDataSet )
    {
      ReportFilterTableRow rw = (ReportFilterTableRow) rwBase;

      // Check and clear prior errors
      if ( rw.HasErrors )
        rw.ClearErrors();

      // Commit pending edits
      rw.EndEdit();

      // Nothing further if it's a standing delete
      if ( rw.RowState == DataRowState.Deleted )
        return;

      if ( SyncRow != null )
        SyncRow( rw, new EventArgs() );
  
      // A SyncRow handler may delete or detach the row, so the state is checked again after
      // raising it.
      if ( rw.RowState == DataRowState.Deleted ||
            rw.RowState == DataRowState.Detached )
        return;

      // don't do anything if nothing changed
      if ( rw.RowState == DataRowState.Unchanged )
        return;

      // Supplies both the collection ID and the owner initials used as defaults below.
      UserCredDataSet ds = (UserCredDataSet) lookupDataSet.GetDataSet( UserCredDataSet.BaseDataSetName );

      // A null or negative ID is replaced with the next generated value, so a placeholder of -1
      // becomes a real ID while 0 and above are kept.
      if ( Convert.IsDBNull( rw.ValFilterID ) || Convert.ToInt32( rw.ValFilterID ) < 0 )
        rw.ValFilterID = _idGen.NextId( dbSettings, rw.Table );


      // Only a missing collection ID is filled; an existing one is never overwritten.
      if ( Field.ToValue( rw.ValCollID ) == null )
        rw.ValCollID = UserCredDataSetRules.CollID( ds );

      // Sharing defaults to 0 only when the field holds no value.
      if ( !Field.HasValue( rw.ValSharing ) )
        rw.ValSharing = 0;

      if ( !Field.HasValue( rw.ValOwnerInit ) )
        rw.ValOwnerInit = UserCredDataSetRules.UserInit( ds );


      PostValidate( rw );
    }
  }

}
