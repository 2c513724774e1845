/*
 * Rebuilds the WebExpl table so it holds one URL row for each Explanation id. UpdateQRCodes works
 * inside one transaction: it deletes all WebExpl rows, reads every ExplId into memory, then reuses
 * one parameterised INSERT for each id. The reader is closed before inserting because the same
 * command and connection are reused. Any exception triggers a rollback and is rethrown, and the
 * connection is closed in every case.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Caltevan.Data.Access;

namespace Pellavo.Data.Access
{
    /// <summary>
    /// Provides SQL generation and data access related to table WebExpl
    /// </summary>
    public sealed class WebExplAccess : DataSetAccess
    {
        /// <summary>
        /// Constructor with DbSettings parameter (see DataSetAccess class 
        /// in Aster.DataAccess assembly for detailed description)
        /// </summary>
        public WebExplAccess(DbSettings dbSettings)
            : base(dbSettings)
        {
        }

        public bool UpdateQRCodes()
        {
            IDbCommand cmd;
            IDbTransaction trans = null;
            // This is the format of the stored URL; for example, id 42 gives "/ex/e42".
            string sqlFmt = "/" + "ex/e{0}";
            IDbConnection conn = base.DbConnection;
            cmd = SqlBuilder.DbCommand(base.DbProviderType);
            cmd.CommandType = CommandType.Text;
            cmd.CommandTimeout = base.CommandTimeout;
            cmd.Connection = conn;
            try
            {
                string tn = SqlBuilder.GetSourceTable("WebExpl", base.DbTableMappings);
                string exTab = SqlBuilder.GetSourceTable("Explanation", base.DbTableMappings);
                DataSetAccess.OpenConnection(conn);
                // Because the delete and the inserts share this transaction, a failure rolls back
                // to the previous rows rather than leaving the table empty.
                trans = conn.BeginTransaction();
                cmd.Transaction = trans;
                cmd.CommandText = "DELETE FROM " + tn;
                cmd.ExecuteNonQuery();
                cmd.CommandText = "SELECT ExplId FROM " + exTab;
                List<int> il = new List<int>(1000);
                IDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                    il.Add(dr.GetInt32(0));
                dr.Close();
                int cnt = 0;

                cmd.CommandText = "INSERT INTO " + tn + " (URL, ExplId) VALUES (" +
                  SqlBuilder.DbParameterMarker(DbProviderType, "URL") + ", " +
                  SqlBuilder.DbParameterMarker(DbProviderType, "ExplId") + ")";
                
                // Both parameters are created once and only their values change per row, so the
                // command text is set a single time.
                IDataParameter pUrl = SqlBuilder.DbParameter(DbProviderType);
                pUrl.ParameterName = "URL";
                cmd.Parameters.Add(pUrl);
                IDataParameter pExId = SqlBuilder.DbParameter(DbProviderType);
                pExId.ParameterName = "ExplId";
                cmd.Parameters.Add(pExId);
                foreach (int i in il)
                {
                    pUrl.Value = string.Format(sqlFmt, i.ToString());
                    pExId.Value = i;
                    cnt += cmd.ExecuteNonQuery();
                }
                // ret is true when the summed affected-row counts equal the number of ids. The
                // commit happens whether ret is true or false.
                bool ret = (cnt == il.Count);
                trans.Commit();
                return ret;
            }
            catch
            {
                // If the failure came before BeginTransaction, trans is null and Rollback throws.
                // The empty catch swallows that and any other rollback error, so the original
                // exception propagates.
                try
                {
                    trans.Rollback();
                }
                catch {}
                throw;
            }
            finally
            {
                cmd.Dispose();
                // trans stays null when opening the connection or beginning the transaction
                // failed.
                if (trans != null)
                    trans.Dispose();
                DataSetAccess.CloseConnection(conn);
            }
        }
    }
}
