/*
 * Validates user-authorization rows against the current credentials and the reserved names in
 * DbSettings. Table-level Validate raises SyncTable and then validates each row. Row-level
 * Validate reads the user initials, logon name and password from the credential data set. It
 * passes them to the static Validate, which records problems as column errors on the row.
 */
using System;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace	Pellavo.Data.Rules
{
 /// <summary>
 /// This Class	is the base	rules for UserAuthTable.
 /// </summary>
 public	class UserAuthTableRules :
		DataTableRules
 {
  private bool allowDefaultPwd;

  public override event TableRulesSyncTableEventHandler SyncTable;

  public override event TableRulesSyncRowEventHandler SyncRow;

  public				UserAuthTableRules	()
  {
  }

  public bool AllowDefaultPwd
  {
   get {return allowDefaultPwd;}
   set {allowDefaultPwd = value;}
  }

  public override	void FormatSeek	(
				DataRow	rwBase)
  {
  }

  public override	void	Validate	(
				DbSettings		dbSettings,
				DataTable	dtBase,
				ILookupDataSet		lookupDataSet)
  {
   UserAuthTable	tbl	= (UserAuthTable)dtBase;

   if (SyncTable != null)
   {
    SyncTable(dtBase, new EventArgs());
   }

//Validate each row	
   for	(int i=0; i<tbl.Count; i++)
   {
    Validate(dbSettings, tbl[i], lookupDataSet);
   }
  }

  public override	void	Validate	(
				DbSettings		dbSettings,
				DataRow		rwBase,
				ILookupDataSet		lookupDataSet)
  {
   UserAuthTableRow
		rw	= (UserAuthTableRow)rwBase;

   string	userInit	= UserCredDataSetRules.UserInit(
		(UserCredDataSet)lookupDataSet.GetDataSet(UserCredTable.BaseTableName));

   string	logonInit	= UserCredDataSetRules.LogonInit((UserCredDataSet)
		lookupDataSet.GetDataSet(UserCredTable.BaseTableName));

   string	password	= UserCredDataSetRules.Password((UserCredDataSet)
		lookupDataSet.GetDataSet(UserCredTable.BaseTableName));

   Validate(dbSettings, rw, userInit, logonInit, password);
  }

  /// <summary>
  /// Always returns true; outcomes are recorded only as column errors on rw. Throws
  /// ArgumentNullException when dbSettings is null.
  /// </summary>
  public static bool	Validate(
				DbSettings	dbSettings,
				Pellavo.Data.Common.UserAuthTableRow rw,
				string userInit,
				string logonInit,
				string password)
  {
   if (dbSettings == null)
    throw new ArgumentNullException();

//Warning: don't change these rules. Derive class instead to avoid destroying
//the design integrity.
   if (rw.HasErrors)
    rw.ClearErrors();

   // The ID counts as a duplicate when a deleted row has the same ID, or when more than one added
   // row has it, since the row itself counts once.
   if (rw.Table.Select(
		UserAuthTable.FilterUserAuthID(rw.ValUserAuthID),
				"", DataViewRowState.Deleted).Length > 0
	|| rw.Table.Select(
		UserAuthTable.FilterUserAuthID(rw.ValUserAuthID),
				"", DataViewRowState.Added).Length > 1)
   {
    rw.SetColumnError(rw.Table.ColUserAuthID, Resources.DUPLICATEVALUE);
   }

   // Valid IDs are -1 and positive values; 0 and anything below -1 are errors.
   if (Convert.ToInt32(rw.ValUserAuthID) < -1 || Convert.ToInt32(rw.ValUserAuthID) == 0)
   {
    rw.SetColumnError(rw.Table.ColUserAuthID, ValueInvalidText());
   }

   // The logon name must be non-empty; unless the authentication type equals SharedConstants.AUTH,
   // it must also equal the current logon name.
   if (Field.ToString(rw.ValLogonName).Length == 0 || (Field.ToString(rw.ValAuthenticationType) != SharedConstants.AUTH && Field.ToString(rw.ValLogonName) != logonInit))
   {
    rw.SetColumnError(rw.Table.ColLogonName, ValueInvalidText());
   }
   else
   {
    // Names listed in dbSettings.NLogonName are reserved and are flagged as already existing.
    for	(int i=0; i<dbSettings.NLogonName.Length; i++)
    {
     if (Field.ToString(rw.ValLogonName) == dbSettings.NLogonName[i])
     {
      rw.SetColumnError(rw.Table.ColLogonName,
		Resources.LOGONEXISTS);
     }
    }
   }

   // Initials follow the same rules as the logon name, checked against the current user's initials
   // and NUserInit.
   if (Field.ToString(rw.ValUserInit).Length == 0 || (Field.ToString(rw.ValAuthenticationType) != SharedConstants.AUTH && Field.ToString(rw.ValUserInit) != userInit))
   {
    rw.SetColumnError(rw.Table.ColUserInit, ValueInvalidText());
   }
   else
   {
    for	(int i=0; i<dbSettings.NUserInit.Length; i++)
    {
     if (Field.ToString(rw.ValUserInit) == dbSettings.NUserInit[i])
     {
      rw.SetColumnError(rw.Table.ColUserInit,
		Resources.UNIQUEVALUEEXISTS);
     }
    }
   }
   return true;
  }
 }
}
