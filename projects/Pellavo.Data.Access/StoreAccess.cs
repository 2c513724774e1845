/*
 * Runs the multi-step store and catalog maintenance operations: finishing a catalog, removing an
 * empty stock record, marking catalog items complete, and checking, deleting or reassigning store
 * locality references. The writing methods open base.DbConnection, begin a transaction and run
 * their statements through one reused command. They then commit or roll back, and a finally block
 * disposes the command and transaction and closes the connection. On an exception they attempt a
 * rollback, swallow any failure of that rollback and rethrow the original error. The read-only
 * checks each run one COUNT(*) query. Integer ids are concatenated into the SQL text, while object
 * keys and codes go through parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Caltevan.Data.Access;

namespace Pellavo.Data.Access
{
    public sealed class StoreAccess : DataSetAccess
    {
        public StoreAccess(DbSettings dbSettings)
            : base(dbSettings)
        {
        }

        /// <summary>
        /// Finishes a catalog in one transaction. It deletes the catalog's auto-included items,
        /// renumbers CatRow from 1 in StoreStock CatRow order and sets Finished on StoreLocality.
        /// It commits and returns true only if the renumbering touched as many rows as there were
        /// main item ids; otherwise every step, including the delete, is rolled back and false is
        /// returned.
        /// </summary>
        public bool FinishCatalog(int storeID, int catID)
        {
            IDbConnection conn = base.DbConnection;
            IDbCommand xcmd = SqlBuilder.DbCommand(base.DbProviderType);
            xcmd.CommandType = CommandType.Text;
            xcmd.CommandTimeout = base.CommandTimeout * 2;
            xcmd.Connection = conn;

            IDbTransaction xtran = null;

            bool flag;

            try
            {
                string storeLocTbl = SqlBuilder.GetSourceTable("StoreLocality", base.DbTableMappings);
                string catItemsTbl = SqlBuilder.GetSourceTable("CatalogItems", base.DbTableMappings);
                string storeStockTbl = SqlBuilder.GetSourceTable("StoreStock", base.DbTableMappings);

                DataSetAccess.OpenConnection(conn);

                xtran = conn.BeginTransaction();
                // Every statement below runs through xcmd, so attaching the transaction here puts
                // all of them in it.
                xcmd.Transaction = xtran;

                #region Remove Auto Included Items from Catalog

                xcmd.CommandText = "DELETE FROM " + catItemsTbl + " WHERE CatNo = " + catID.ToString() +
                    " AND AutoIncluded = " + BooleanYN.QUOTED_TRU;
                xcmd.ExecuteNonQuery();

                #endregion

                #region Move Main Item to new Catalog

                // Ids are read from StoreStock, not CatalogItems. Rows with a null MainItemID are
                // left out, and ORDER BY CatRow decides the new numbering.
                xcmd.CommandText = "SELECT MainItemID FROM " + storeStockTbl +
                    " WHERE CatNo = " + catID.ToString() + " AND MainItemID IS NOT NULL ORDER BY CatRow";

                List<int> catItemIds = new List<int>(500);

                IDataReader reader = xcmd.ExecuteReader();
                while (reader.Read())
                {
                    catItemIds.Add(reader.GetInt32(0));
                }
                // The reader is closed before the same command and connection run the updates.
                reader.Close();

                int count = 0;
                int newCatNo = 1;
                // The text is fixed once and only the two parameter values change per row; for ids
                // [17, 42, 8], the loop sets CatRow 1, 2 and 3 on the rows with MainItemID 17, 42
                // and 8.
                xcmd.CommandText = "UPDATE " + catItemsTbl + " SET CatRow = " +
                    SqlBuilder.DbParameterMarker(base.DbProviderType, "@CatRow") +
                    " WHERE CatNo = " + catID.ToString() +
                    " AND MainItemID = " + SqlBuilder.DbParameterMarker(base.DbProviderType, "@ItemID");
                IDataParameter xparam1 = SqlBuilder.DbParameter(base.DbProviderType);
                xparam1.ParameterName = "@CatRow";
                xcmd.Parameters.Add(xparam1);

                IDataParameter xparam2 = SqlBuilder.DbParameter(base.DbProviderType);
                xparam2.ParameterName = "@ItemID";
                xcmd.Parameters.Add(xparam2);

                foreach (int itemId in catItemIds)
                {
                    xparam1.Value = newCatNo;
                    xparam2.Value = itemId;
                    // count adds up the affected rows: an id matching no CatalogItems row adds 0,
                    // and an id matching several rows adds more than 1.
                    count += xcmd.ExecuteNonQuery();
                    newCatNo++;
                }
                // Cleared so that the following UPDATE statements, which have no markers, run
                // without parameters.
                xcmd.Parameters.Clear();

                #endregion

                #region Set Finished Flag on Catalog and Store

                // The test compares totals only. With no main items, both counts are 0, so the
                // catalog is still marked finished and committed.
                flag = (count == catItemIds.Count);

                // Finished is set first by StoreID and then by CatNo on the same StoreLocality
                // table; both updates run before the commit-or-rollback decision.
                xcmd.CommandText = "UPDATE " + storeLocTbl + " " +
                    "SET Finished = " + BooleanYN.QUOTED_TRU + " " + 
                    "WHERE StoreID = " + storeID.ToString();
                xcmd.ExecuteNonQuery();

                xcmd.CommandText = "UPDATE " + storeLocTbl + " SET " + 
                    "Finished = " + BooleanYN.QUOTED_TRU + " " +
                    "WHERE CatNo = " + catID.ToString();
                xcmd.ExecuteNonQuery();

                #endregion

                if (flag)
                    xtran.Commit();
                else
                    xtran.Rollback();
            }
            catch
            {
                flag = false;
                // xtran is null if the failure came before BeginTransaction. The empty catch
                // swallows that error and any rollback error, so throw rethrows the original
                // exception.
                try { xtran.Rollback(); }
                catch { }
                throw;
            }
            finally
            {
                xcmd.Dispose();
                if (xtran != null) xtran.Dispose();
                DataSetAccess.CloseConnection(conn);
            }

            return flag;
        }

        /// <summary>
        /// Deletes the StoreStock row emptyStockID and, when both alternate ids are positive,
        /// repoints catID's CatalogItems rows from altItemID to altNewItemID. It commits and
        /// returns true if the two statements together changed at least one row; for example, a
        /// delete of 0 rows plus an update of 2 rows still commits.
        /// </summary>
        public bool UpdateEmptyCatalogItem(int catID, int emptyStockID, int altItemID, int altNewItemID)
        {
            //Nothing to do!
            if (catID <= 0 || emptyStockID <= 0) return false;

            IDbConnection conn = base.DbConnection;
            IDbCommand xcmd = SqlBuilder.DbCommand(base.DbProviderType);
            xcmd.CommandType = CommandType.Text;
            xcmd.CommandTimeout = base.CommandTimeout * 2;
            xcmd.Connection = conn;

            IDbTransaction xtran = null;

            int numrec = 0;

            try
            {
                string storeStockTbl = SqlBuilder.GetSourceTable("StoreStock", base.DbTableMappings);
                string catItemsTbl = SqlBuilder.GetSourceTable("CatalogItems", base.DbTableMappings);

                DataSetAccess.OpenConnection(conn);

                xtran = conn.BeginTransaction();
                xcmd.Transaction = xtran;

                #region Delete Empty Record in Store Stock

                xcmd.CommandText = "DELETE FROM " + storeStockTbl + " WHERE StockID = " + emptyStockID.ToString();
                numrec = xcmd.ExecuteNonQuery();

                #endregion

                #region Update Alternate Catalog Item (if any)

                if (altItemID > 0 && altNewItemID > 0)
                {
                    xcmd.CommandText = "UPDATE " + catItemsTbl + " " +
                        "SET MainItemID = " + altNewItemID.ToString() + " WHERE CatNo = " + catID.ToString() +
                        " AND MainItemID = " + altItemID.ToString();
                    numrec += xcmd.ExecuteNonQuery();
                }

                #endregion

                if (numrec > 0)
                    xtran.Commit();
                else
                    xtran.Rollback();
            }
            catch
            {
                numrec = 0;
                try { xtran.Rollback(); }
                catch { }
                throw;
            }
            finally
            {
                xcmd.Dispose();
                if (xtran != null) xtran.Dispose();
                DataSetAccess.CloseConnection(conn);
            }

            return numrec > 0;
        }

        /// <summary>
        /// Sets Complete = 1 on every CatalogItems row of catID and returns the number of rows
        /// changed, or 0 without a query for a non-positive catID. The single statement still runs
        /// in a transaction, so a failure rolls it back.
        /// </summary>
        public int CompleteAll(int catID)
        {
            //Nothing to do!
            if (catID <= 0) return 0;

            IDbConnection conn = base.DbConnection;
            IDbCommand xcmd = SqlBuilder.DbCommand(base.DbProviderType);
            xcmd.CommandType = CommandType.Text;
            xcmd.CommandTimeout = base.CommandTimeout * 2;
            xcmd.Connection = conn;

            IDbTransaction xtran = null;

            int numrec = 0;

            try
            {
                string catItemsTbl = SqlBuilder.GetSourceTable("CatalogItems", base.DbTableMappings);

                DataSetAccess.OpenConnection(conn);
                xtran = conn.BeginTransaction();
                xcmd.Transaction = xtran;

                #region Set Complte Flag = 1 for Catalog Items

                xcmd.CommandText = "UPDATE " + catItemsTbl + " SET Complete = 1 WHERE CatNo = " + catID.ToString();
                numrec = xcmd.ExecuteNonQuery();

                #endregion

                xtran.Commit();
            }
            catch
            {
                numrec = 0;
                try { xtran.Rollback(); }
                catch { }
                throw;
            }
            finally
            {
                xcmd.Dispose();
                if (xtran != null) xtran.Dispose();
                DataSetAccess.CloseConnection(conn);
            }

            return numrec;
        }

        /// <summary>
        /// Returns true only when keyid is not DBNull, does not convert to 0 (a null keyid converts
        /// to 0) and no CatalogItems row references it through StockID.
        /// </summary>
        public bool CanDeleteStockLocality(object keyid)
        {
            if (Convert.IsDBNull(keyid) || Convert.ToInt32(keyid) == 0) return false;

            IDbConnection conn = base.DbConnection;

            IDbCommand xcmd = SqlBuilder.DbCommand(base.DbProviderType);
            xcmd.CommandType = CommandType.Text;
            xcmd.CommandTimeout = base.CommandTimeout * 2;
            xcmd.Connection = conn;

            int count = 0;

            try
            {
                #region Determine No Child Reference

                string catItemsTbl =
                    SqlBuilder.GetSourceTable("CatalogItems", base.DbTableMappings);

                DataSetAccess.OpenConnection(conn);

                xcmd.Parameters.Clear();
                xcmd.Parameters.Add(CreateKeyParam("@keyid", keyid));

                xcmd.CommandText = String.Format("SELECT COUNT(*) " + 
                    "FROM " + catItemsTbl + " WHERE StockID = {0}",
                    SqlBuilder.DbParameterMarker(base.DbProviderType, "@keyid"));
                count += Convert.ToInt32(xcmd.ExecuteScalar());
                // Returning inside try still runs the finally block, which disposes the command
                // and closes the connection.
                if (count > 0) return false;

                #endregion

                return count == 0;
            }
            finally
            {
                xcmd.Dispose();
                DataSetAccess.CloseConnection(conn);
            }
        }

        /// <summary>
        /// Deletes the StoreLocality rows whose StoreID is keyid, after moving CatalogItems
        /// references from StockID keyid to keyidTo when keyidTo is positive. It throws
        /// ArgumentNullException when keyid is DBNull or equals keyidTo, and both statements share
        /// one transaction.
        /// </summary>
        public void DeleteStockLocality(object keyid, object keyidTo)
        {
            if (Convert.IsDBNull(keyid) || keyid.Equals(keyidTo))
            {
                throw new ArgumentNullException("Can't delete stock locality");
            }

            // A null, DBNull, zero or negative keyidTo means no reassignment, so only the delete
            // runs.
            bool reassign = keyidTo != null && !Convert.IsDBNull(keyidTo) && Convert.ToInt32(keyidTo) > 0;
            int numrec = 0;

            IDbCommand xcmd;
            IDbConnection conn = base.DbConnection;
            xcmd = SqlBuilder.DbCommand(base.DbProviderType);
            xcmd.CommandType = CommandType.Text;
            xcmd.CommandTimeout = base.CommandTimeout * 2;

            DataSetAccess.OpenConnection(conn);
            IDbTransaction xtran;
            try
            {
                // Serializable isolation is tried first; if the provider rejects it, a transaction
                // at the default level is begun instead.
                xtran = conn.BeginTransaction(IsolationLevel.Serializable);
            }
            catch
            {
                xtran = conn.BeginTransaction();
            }
            xcmd.Connection = conn;
            xcmd.Transaction = xtran;

            try
            {
                #region Replace All Catalog Item Reference with a New Stock Id

                string catItemsTbl = SqlBuilder.GetSourceTable("CatalogItems",
                    base.DbTableMappings);
                string stockLocTbl = SqlBuilder.GetSourceTable("StoreLocality",
                    base.DbTableMappings);

                if (reassign)
                {
                    xcmd.Parameters.Clear();
                    xcmd.Parameters.Add(CreateKeyParam("@keyidTo", keyidTo));
                    xcmd.Parameters.Add(CreateKeyParam("@keyid", keyid));

                    // The placeholder indexes are swapped so that the markers appear in the text
                    // as keyidTo then keyid, the order in which the parameters were added.
                    xcmd.CommandText = String.Format("UPDATE " + catItemsTbl + " SET " +
                        "StockID = {1} WHERE StockID = {0}",
                        SqlBuilder.DbParameterMarker(base.DbProviderType, "@keyid"),
                        SqlBuilder.DbParameterMarker(base.DbProviderType, "@keyidTo"));
                    numrec += xcmd.ExecuteNonQuery();
                }

                // Rebuilt because the DELETE uses only @keyid.
                xcmd.Parameters.Clear();
                xcmd.Parameters.Add(CreateKeyParam("@keyid", keyid));

                xcmd.CommandText = String.Format("DELETE FROM " + stockLocTbl + " WHERE StoreID = {0}",
                    SqlBuilder.DbParameterMarker(base.DbProviderType, "@keyid"));
                numrec += xcmd.ExecuteNonQuery();

                #endregion

                xtran.Commit();
            }
            catch
            {
                try
                {
                    xtran.Rollback();
                }
                catch
                {
                }
                throw;
            }
            finally
            {
                xcmd.Dispose();
                xtran.Dispose();
                DataSetAccess.CloseConnection(conn);
            }
        }

        /// <summary>
        /// Returns true when another StoreLocality row in the same CollID, with a different
        /// StoreID, already has storeCode.
        /// </summary>
        public bool IsStoreCodeInUse(object storeCode, object storeID, object collID)
        {
            IDbConnection conn = base.DbConnection;
            IDbCommand xcmd = SqlBuilder.DbCommand(base.DbProviderType);
            xcmd.CommandType = CommandType.Text;
            xcmd.CommandTimeout = base.CommandTimeout * 2;
            xcmd.Connection = conn;

            try
            {
                string storeLocTbl = SqlBuilder.GetSourceTable("StoreLocality", base.DbTableMappings);

                string storeCodeStr = storeCode.ToString();

                DataSetAccess.OpenConnection(conn);

                #region Prepare Parameters

                xcmd.Parameters.Clear();
                xcmd.Parameters.Add(Utility.CreateParam("@storeCode", storeCodeStr, base.DbProviderType));
                xcmd.Parameters.Add(CreateKeyParam("@storeID", storeID));
                xcmd.Parameters.Add(CreateKeyParam("@collID", collID));

                #endregion

                // {2} is the storeID marker and {1} the collID marker, so the markers appear in
                // the text as storeCode, storeID, collID, the order in which the parameters were
                // added.
                xcmd.CommandText = String.Format("SELECT COUNT(*) FROM " +
                    storeLocTbl + " WHERE StoreCode = {0} " +
                    "AND StoreID <> {2} AND CollID = {1}",
                    SqlBuilder.DbParameterMarker(base.DbProviderType, "@storeCode"),
                    SqlBuilder.DbParameterMarker(base.DbProviderType, "@collID"),
                    SqlBuilder.DbParameterMarker(base.DbProviderType, "@storeID"));

                return Convert.ToInt32(xcmd.ExecuteScalar()) > 0;
            }
            finally
            {
                xcmd.Dispose();
                DataSetAccess.CloseConnection(conn);
            }
        }

        /// <summary>
        /// Sets only the name and value and leaves the type to the provider, so a DBNull or boxed
        /// key is bound as given.
        /// </summary>
        private IDataParameter CreateKeyParam(string name, object value)
        {
            IDataParameter xparam = SqlBuilder.DbParameter(base.DbProviderType);
            xparam.ParameterName = name;
            xparam.Value = value;
            return xparam;
        }
    }
}
