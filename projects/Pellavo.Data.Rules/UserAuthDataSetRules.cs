/*
 * Holds the rules for the user-authorization data set. It registers row rules for the
 * authorization and role tables and makes sure the authorization table has a row. OnSyncRow stamps
 * each row as modified with the current user's initials, read from the credential data set, and
 * honours LockModified. For role rows, it also copies key values down from their parent rows.
 */
using System;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;


namespace	Pellavo.Data.Rules
{
 /// <summary>
 /// This Class is the base Rules	for	UserAuthDataSet.
 /// </summary>
 public	class UserAuthDataSetRules : DataSetRules
 {
  /// <summary>
  /// Passed to Misc.SetModified on every row sync.
  /// </summary>
  private bool lockModified = false;

  public				UserAuthDataSetRules	(
				DbSettings		dbSettings,
				ILookupDataSet	lookupDataSet)
   :	base(dbSettings, lookupDataSet)
  {
   AddTableRules(UserAuthTable.BaseTableName,
				new UserAuthTableRules());

   AddTableRules(UserRoleTable.BaseTableName,
				new UserRoleTableRules());
  }

  public bool LockModified
  {
   get{return lockModified;}
   set{lockModified = value;}
  }

  public override	void	PrepareData	(
				DataSet	dsBase,
				bool	clear)
  {
   base.PrepareData(dsBase, clear);
   UserAuthDataSet	ds	=(UserAuthDataSet)dsBase;

//Add an empty user auth row if not one exists
   if (ds.UserAuthTable.Rows.Count == 0)
    ds.UserAuthTable.AddRow(ds.UserAuthTable.NewRow());
  }

  public override	void	FillData	(
				DataSet	dsBase)
  {
   UserAuthDataSet	ds	=(UserAuthDataSet)dsBase;

   base.FillData(ds);
  }

  protected	override	void OnSyncTable	(
				DataTable	tbl,
				EventArgs	e)
  {
  }

  protected	override	void OnSyncRow	(
				DataRow	rw,
				EventArgs	e)
  {
   string	userInit	= UserCredDataSetRules.UserInit(
		(UserCredDataSet)LookupDataSet.GetDataSet(UserCredTable.BaseTableName));

   Misc.SetModified(
		rw, userInit, LockModified);

   UserAuthDataSet	ds	=(UserAuthDataSet)rw.Table.DataSet;

   if (rw is UserRoleTableRow)
   {
    UserAuthTableRow	rwAuth	= ds.UserAuthTable[0];

    for	(int i=0; i<rw.Table.ParentRelations.Count; i++)
    {
     DataRelation	rel	= rw.Table.ParentRelations[i];

     // Only relations whose child key constraint cascades updates are copied; a role row with no
     // parent row takes its values from the first authorization row.
     if (rel.ChildKeyConstraint != null
	&& rel.ChildKeyConstraint.UpdateRule == System.Data.Rule.Cascade)
     {
      DataRow		rwBase	= rw.GetParentRow(rel);

      if (rwBase == null)
       rwBase = rwAuth;

      for (int j=0; j<rel.ParentColumns.Length; j++)
      {
       // Each child column is written only when it differs from its parent column, so equal
       // columns stay untouched.
       if (!rw[rel.ChildColumns[j]].Equals(rwBase[rel.ParentColumns[j]]))
	rw[rel.ChildColumns[j]] = rwBase[rel.ParentColumns[j]];
      }

      rwAuth = rwBase as UserAuthTableRow;
     }
    }
   }
  }

  protected	override void Typecheck(System.Data.DataSet dsBase)
  {
   // The cast throws InvalidCastException when dsBase is not a UserAuthDataSet.
   UserAuthDataSet
		ds	=(UserAuthDataSet)dsBase;
  }


 }

}
