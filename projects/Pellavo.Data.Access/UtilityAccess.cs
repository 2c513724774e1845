/*
 * Counts the rows matching a caller-supplied filter across one or more tables. GetRowCount builds
 * a connection and command from the DbSettings, maps each listed table to its source name and runs
 * a single SELECT COUNT(*) as a scalar. The command is disposed and the connection closed in
 * finally, whether the query succeeds or throws.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using Caltevan.Data.Access;

namespace Pellavo.Data.Access
{
    public sealed class UtilityAccess
    {
        private UtilityAccess()
        {
        }

        public static int GetRowCount(DbSettings dbSettings, string tablename, string selcrit)
        {
            IDbCommand cmd = SqlBuilder.DbCommand(dbSettings.ConnType);
            cmd.CommandTimeout = dbSettings.CommandTimeout;
            StringBuilder sb;
            string[] s;
            IDbConnection conn = SqlBuilder.DbConnection(dbSettings.ConnType);
            conn.ConnectionString = dbSettings.ConnString;
            try
            {
                DataSetAccess.OpenConnection(conn);
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                sb = new StringBuilder();
                foreach (string t in tablename.Split(','))
                {
                    // Each comma-separated entry is read as "table [alias]", and only the table
                    // token is mapped. For example, "Orders o, Items i" becomes "<source of
                    // Orders> o, <source of Items> i".
                    s = t.Trim().Split(' ');
                    string src = SqlBuilder.GetSourceTable(s[0].Trim(),
                        dbSettings.TableMapping);
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(src);
                    if (s.Length > 1)
                        sb.Append(' ').Append(s[1].Trim());
                }
                // selcrit is appended verbatim after WHERE, so the caller supplies the whole
                // condition text.
                cmd.CommandText = "SELECT COUNT(*) FROM " + sb.ToString() +
                    " WHERE " + selcrit;
                // ExecuteScalar yields the single count value, which is converted to int.
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
            finally
            {
                cmd.Dispose();
                DataSetAccess.CloseConnection(conn);
            }
        }
    }
}
