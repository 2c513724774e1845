/*
 * Checks, before a Collection row is saved, whether its AccNo, its PopulationNo/PopulationSpecNo
 * pair or its AccNoCons value is already used by a different Collection row. Each check opens
 * base.DbConnection and runs one parameterised SELECT COUNT(*) that leaves out the row's own
 * CollId. A finally block then disposes the command and closes the connection, whatever the
 * outcome. A DBNull value to be checked returns true at once, without a query. CreateKeyParam
 * builds the untyped key parameters that all three checks use.
 */
using System;
using System.Data;

using Caltevan.Data.Access;

namespace Pellavo.Data.Access
{
    public sealed class CollectionAccess : DataSetAccess
    {
        public CollectionAccess(DbSettings dbSettings)
            : base(dbSettings)
        {
        }

        #region Additional Methods

        /// <summary>
        /// Returns true when no Collection row with a different CollId has the same AccNo, and the
        /// same AccYear when accYear is given.
        /// </summary>
        public bool IsUniqueAccNo(object collId, object accYear, object accNo)
        {
            IDbCommand xcmd;
            string stmt;
            bool isUnique = false;

            // A DBNull accNo counts as unique and skips the database.
            if (Convert.IsDBNull(accNo)) return true;

            IDbConnection conn = base.DbConnection;
            xcmd = SqlBuilder.DbCommand(base.DbProviderType);
            xcmd.CommandType = CommandType.Text;
            xcmd.CommandTimeout = base.CommandTimeout;
            xcmd.Connection = conn;

            try
            {
                string tableName = SqlBuilder.GetSourceTable("Collection", base.DbTableMappings);

                DataSetAccess.OpenConnection(conn);

                #region Prepare Pameters

                xcmd.Parameters.Clear();
                // accYear is bound as text, with DBNull turned into an empty string, and this
                // parameter is added even when the AccYear clause is left out below.
                xcmd.Parameters.Add(Utility.CreateParam("@accYear",
                    Convert.IsDBNull(accYear) ? string.Empty : accYear.ToString(),
                    base.DbProviderType));
                xcmd.Parameters.Add(Utility.CreateParam("@accNo", accNo.ToString(), base.DbProviderType));
                xcmd.Parameters.Add(CreateKeyParam("@collId", collId));

                #endregion

                // The AccYear clause is only added for a non-DBNull accYear. string.Format ignores
                // the unused {0}, so a DBNull year gives ' WHERE AccNo = <accNo marker> AND CollId
                // <> <collId marker>'.
                stmt = " WHERE ";
                if (!Convert.IsDBNull(accYear))
                {
                    stmt += "AccYear = {0} AND ";
                }

                stmt += "AccNo = {1} AND CollId <> {2}";

                xcmd.CommandText = string.Format("SELECT COUNT(*) FROM " + tableName + stmt,
                    SqlBuilder.DbParameterMarker(base.DbProviderType, "@accYear"),
                    SqlBuilder.DbParameterMarker(base.DbProviderType, "@accNo"),
                    SqlBuilder.DbParameterMarker(base.DbProviderType, "@collId"));
                // A count of zero means no other row holds the value; Convert.ToInt32 accepts
                // whichever integer type the provider returns for COUNT(*).
                isUnique = Convert.ToInt32(xcmd.ExecuteScalar()) == 0;
            }
            finally
            {
                // Runs even when ExecuteScalar throws, so a failed check does not leave
                // base.DbConnection open.
                xcmd.Dispose();
                DataSetAccess.CloseConnection(conn);
            }

            return isUnique;
        }

        /// <summary>
        /// Returns true when no row with the same ObjectID and a different CollID has the same
        /// PopulationNo and PopulationSpecNo pair. If either part is DBNull, the pair counts as
        /// unique.
        /// </summary>
        public bool IsUniquePopNo(object collId, object objectId, object popNo, object popSpecNo)
        {
            bool isUnique = false;

            if (Convert.IsDBNull(popNo) || Convert.IsDBNull(popSpecNo)) return true;

            IDbConnection conn = base.DbConnection;
            IDbCommand xcmd = SqlBuilder.DbCommand(base.DbProviderType);
            xcmd.CommandType = CommandType.Text;
            xcmd.CommandTimeout = base.CommandTimeout;
            xcmd.Connection = conn;

            try
            {
                string tableName = SqlBuilder.GetSourceTable("Collection", base.DbTableMappings);

                DataSetAccess.OpenConnection(conn);

                #region Prepare Pameters

                xcmd.Parameters.Clear();
                xcmd.Parameters.Add(CreateKeyParam("@objectId", objectId));
                xcmd.Parameters.Add(CreateKeyParam("@collId", collId));
                xcmd.Parameters.Add(Utility.CreateParam("@popNo", popNo.ToString(), base.DbProviderType));
                xcmd.Parameters.Add(Utility.CreateParam("@popSpecNo", popSpecNo.ToString(), base.DbProviderType));

                #endregion
                
                xcmd.CommandText = string.Format("SELECT COUNT(*) " +
                    "FROM " + tableName + " " +
                    "WHERE ObjectID = {0} AND CollID <> {1} " +
                    "AND PopulationNo = {2} AND PopulationSpecNo = {3}",
                    SqlBuilder.DbParameterMarker(base.DbProviderType, "@objectId"),
                    SqlBuilder.DbParameterMarker(base.DbProviderType, "@collId"),
                    SqlBuilder.DbParameterMarker(base.DbProviderType, "@popNo"),
                    SqlBuilder.DbParameterMarker(base.DbProviderType, "@popSpecNo"));

                isUnique = Convert.ToInt32(xcmd.ExecuteScalar()) == 0;
            }
            finally
            {
                xcmd.Dispose();
                DataSetAccess.CloseConnection(conn);
            }

            return isUnique;
        }

        /// <summary>
        /// The same pattern for AccNoCons, limited to rows with the same ObjectID and a different
        /// CollID; a DBNull value counts as unique.
        /// </summary>
        public bool IsUniqueAccNoCons(object collId, object objectId, object accNoCons)
        {
            bool isUnique = false;

            if (Convert.IsDBNull(accNoCons)) return true;

            IDbConnection conn = base.DbConnection;
            IDbCommand xcmd = SqlBuilder.DbCommand(base.DbProviderType);
            xcmd.CommandType = CommandType.Text;
            xcmd.CommandTimeout = base.CommandTimeout;
            xcmd.Connection = conn;

            try
            {
                string tableName = SqlBuilder.GetSourceTable("Collection", 
                    base.DbTableMappings);

                DataSetAccess.OpenConnection(conn);

                #region Prepare Pameters

                xcmd.Parameters.Clear();
                xcmd.Parameters.Add(CreateKeyParam("@objectId", objectId));
                xcmd.Parameters.Add(CreateKeyParam("@collId", collId));
                xcmd.Parameters.Add(Utility.CreateParam("@accNoCons", accNoCons.ToString(),
                    base.DbProviderType));

                #endregion

                xcmd.CommandText = string.Format("SELECT COUNT(*) " +
                    "FROM " + tableName + " " +
                    "WHERE ObjectID = {0} AND CollID <> {1} AND AccNoCons = {2}",
                    SqlBuilder.DbParameterMarker(base.DbProviderType, "@objectId"),
                    SqlBuilder.DbParameterMarker(base.DbProviderType, "@collId"),
                    SqlBuilder.DbParameterMarker(base.DbProviderType, "@accNoCons"));

                isUnique = Convert.ToInt32(xcmd.ExecuteScalar()) == 0;
            }
            finally
            {
                xcmd.Dispose();
                DataSetAccess.CloseConnection(conn);
            }

            return isUnique;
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

        #endregion
    }
}
