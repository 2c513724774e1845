/*
 * Lists the database provider kinds, with int values counting up from zero.
 */
#region NameSpaces
using System.Data.SqlClient;
using System.Data.OleDb;
#endregion

namespace Caltevan.Data.Access
{
  #region Enums
  public enum DataProviderType: int
  {
    SQL,
    OLEDB,
    ODBC,
    SQLite,
    ORACLE
  }
  #endregion
}
