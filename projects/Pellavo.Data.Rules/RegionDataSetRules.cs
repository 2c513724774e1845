/*
 * Attaches rule objects for two regional division tables and handles sync events for the region
 * data set. The constructor passes settings and the lookup to the base, then registers rules for
 * each table by its base table name. On each row sync, the current user's initials are read from
 * the user-credential data set through the shared lookup and handed, with LockModified, to
 * Misc.SetModified.
 */
using System;
using System.Data;
using Caltevan.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
namespace Pellavo.Data.Rules
{
  public class RegionDataSetRules : DataSetRules
  {


    public RegionDataSetRules( DbSettings dbSettings, ILookupDataSet lookupDataSet ) :
      base( dbSettings, lookupDataSet )
    {
      AddTableRules( Country1DivTable.BaseTableName, new Country1DivTableRules() );
      AddTableRules( Country2DivTable.BaseTableName, new Country2DivTableRules() );
    }

    public override void PrepareData( DataSet dsBase, bool clear )
    {
      base.PrepareData( dsBase, clear );
      RegionDataSet ds            = (RegionDataSet) dsBase;

    }
    #region Sync events

    protected override void OnSyncTable( DataTable tbl, EventArgs e )
    {
    }

    protected override void OnSyncRow( DataRow rw, EventArgs e )
    {
      // Despite its name, now holds the user's initials from the credential data set, not a time
      // value.
      string now = UserCredDataSetRules.UserInit( (UserCredDataSet) LookupDataSet.GetDataSet( UserCredDataSet.BaseDataSetName ) );
      Misc.SetModified( rw, now, LockModified );
    }

    #region Modified Lock

    /// <summary>
    /// Read on every row sync and passed to Misc.SetModified; false until a caller sets it.
    /// </summary>
    public bool LockModified { get; set; }

    #endregion
    #endregion

    public override void FillData( DataSet dsBase )
    {
      RegionDataSet ds = (RegionDataSet) dsBase;
      base.FillData( ds );
    }

    protected override void Typecheck( DataSet dsBase )
    {
      RegionDataSet ds = (RegionDataSet) dsBase;

    }
  }

}
