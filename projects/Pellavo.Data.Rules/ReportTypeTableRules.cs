/*
 * Validates report type rows and supplies defaults before saving. Table-level Validate raises
 * SyncTable once and then validates every row by index. Row validation clears errors, commits
 * edits and raises SyncRow. It then returns early for deleted, detached or unchanged rows.
 * Otherwise it assigns a generated ID when needed, defaults two boolean fields and calls
 * PostValidate.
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
  public class ReportTypeTableRules : DataTableRules
  {
    private IdGen _idGen = new IdGen();
    public ReportTypeTableRules()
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
      ReportTypeTable tbl = (ReportTypeTable) dtBase;
      if ( SyncTable != null )
        SyncTable( dtBase, new EventArgs() );

      for ( int ix = 0; ix < tbl.Count; ix++ )
      {
        Validate( dbSettings, tbl[ ix ], lookupDataSet );
      }
    }

    public override void Validate( DbSettings dbSettings, DataRow rwBase, Caltevan.Data.Rules.ILookupDataSet lookupDataSet )
    {
      ReportTypeTableRow rw = (ReportTypeTableRow) rwBase;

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
  
      // Handlers of SyncRow can delete or detach the row, so the state is tested again here.
      if ( rw.RowState == DataRowState.Deleted ||
            rw.RowState == DataRowState.Detached )
        return;

      // don't do anything if nothing changed
      if ( rw.RowState == DataRowState.Unchanged )
        return;

      // A DBNull or negative ID, such as -1, is swapped for the next ID from _idGen; IDs of 0 or
      // more are left alone.
      if ( Convert.IsDBNull( rw.ValReportTypeID ) || Convert.ToInt32( rw.ValReportTypeID ) < 0 )
        rw.ValReportTypeID = _idGen.NextId( dbSettings, rw.Table );


      // Only DBNull gets a default; an explicit false or true is kept.
      if ( Convert.IsDBNull( rw.ValInclTitle ) )
        rw.ValInclTitle = false;

      // Rows with no active value start as active.
      if ( Convert.IsDBNull( rw.ValActive ) )
        rw.ValActive = true;


      PostValidate( rw );
    }
  }

}
