/*
 * Runs checks and a bulk rename against the TaxGroup table. It tests whether a full group name is
 * already taken and whether a group is referenced by its own row or by CollTransaction rows. It
 * also rewrites the stored full names of child groups after a parent's name changes. Each method
 * gives its command twice the base timeout, and a finally block disposes the command and closes
 * base.DbConnection. Keys go through CreateKeyParam and text values through Utility.CreateParam.
 */
using System;
using System.Data;

namespace Pellavo.Data.Access
{
    using Caltevan.Data.Access;

    public sealed class TaxGroupAccess : DataSetAccess
    {
        public TaxGroupAccess(DbSettings dbSettings)
            : base(dbSettings)
        {
        }

        /// <summary>
        /// Returns true when a TaxGroup row with a different GroupId already has groupNameFull.
        /// When groupStatus is not 1, rows whose GroupName equals groupName are ignored, and when
        /// groupIdParent is not null, only rows under that GroupIDParent are counted.
        /// </summary>
        public bool IsTaxGroupNameInUse(object groupId, object groupName, object groupNameFull, object groupIdParent, object groupStatus)
        {
            IDbConnection conn = base.DbConnection;
            IDbCommand xcmd = SqlBuilder.DbCommand(base.DbProviderType);
            xcmd.CommandType = CommandType.Text;
            xcmd.CommandTimeout = base.CommandTimeout * 2;
            xcmd.Connection = conn;

            try
            {
                string tableName = SqlBuilder.GetSourceTable("TaxGroup", base.DbTableMappings);

                bool checkActive = Convert.ToInt32(groupStatus) != 1;
                // Only a C# null skips the parent filter; a DBNull groupIdParent still adds the
                // clause.
                bool checkParent = groupIdParent != null;

                // Parameters are added in the order their markers appear in the final text: full
                // name, id, then the optional name and parent.
                xcmd.Parameters.Clear();
                xcmd.Parameters.Add(Utility.CreateParam("@groupNameFull", groupNameFull.ToString(), base.DbProviderType));
                xcmd.Parameters.Add(CreateKeyParam("@groupId", groupId));
                if (checkActive)
                {
                    xcmd.Parameters.Add(Utility.CreateParam("@groupName", groupName.ToString(), base.DbProviderType));
                }
                if (checkParent)
                {
                    xcmd.Parameters.Add(CreateKeyParam("@groupIdParent", groupIdParent));
                }

                string criteriaActive = checkActive ?
                    String.Format("AND GroupName <> {0}",
                        SqlBuilder.DbParameterMarker(base.DbProviderType, "@groupName")) :
                     String.Empty;

                string criteriaParentGroup = checkParent ? "AND GroupIDParent = " +
                    SqlBuilder.DbParameterMarker(base.DbProviderType, "@groupIdParent") : String.Empty;

                DataSetAccess.OpenConnection(conn);

                // With groupStatus 1 and groupIdParent null, both optional fragments are empty and
                // the query tests only the full name and the id.
                xcmd.CommandText = String.Format("SELECT COUNT(*) FROM " + tableName +
                    " WHERE GroupNameFull = {0} AND GroupId <> {1} {2} {3}",
                    SqlBuilder.DbParameterMarker(base.DbProviderType, "@groupNameFull"),
                    SqlBuilder.DbParameterMarker(base.DbProviderType, "@groupId"),
                    criteriaActive, criteriaParentGroup);

                return Convert.ToInt32(xcmd.ExecuteScalar()) > 0;
            }
            finally
            {
                xcmd.Dispose();
                DataSetAccess.CloseConnection(conn);
            }
        }

        /// <summary>
        /// Returns true as soon as one of three counts is positive, skipping the remaining queries:
        /// the TaxGroup row itself, then CollTransaction rows by GroupId, then by GroupId2. A
        /// DBNull groupId returns false.
        /// </summary>
        public bool IsTaxGroupInUse(object groupId, bool deprecate)
        {
            if (Convert.IsDBNull(groupId)) return false;

            IDbConnection conn = base.DbConnection;
            IDbCommand xcmd = SqlBuilder.DbCommand(base.DbProviderType);
            xcmd.CommandType = CommandType.Text;
            xcmd.CommandTimeout = base.CommandTimeout * 2;
            xcmd.Connection = conn;

            try
            {
                string brwTaxGroup = SqlBuilder.GetSourceTable("TaxGroup", base.DbTableMappings);
                string transTbl = SqlBuilder.GetSourceTable("CollTransaction", base.DbTableMappings);

                // With deprecate, the TaxGroup row counts only if [GroupUse This Year] is true,
                // and transaction rows only if TransGet or TransPay is non-zero. Without it any
                // matching row counts, so an existing group makes the first query alone return
                // true.
                string criteriaUsed = deprecate ? "AND [GroupUse This Year] = " + BooleanYN.QUOTED_TRU : String.Empty;
                string criteriaUsedTrns = deprecate ? "AND (TransGet <> 0 OR TransPay <> 0)" : String.Empty;

                DataSetAccess.OpenConnection(conn);

                xcmd.Parameters.Clear();
                xcmd.Parameters.Add(CreateKeyParam("@groupId", groupId));
                // The one @groupId parameter serves all three command texts; only CommandText
                // changes between executions.
                string groupIdMarker = SqlBuilder.DbParameterMarker(base.DbProviderType, "@groupId");

                xcmd.CommandText = String.Format("SELECT COUNT(*) FROM " + brwTaxGroup + 
                    " WHERE GroupId = {0} {1}", groupIdMarker, criteriaUsed);
                if (Convert.ToInt32(xcmd.ExecuteScalar()) > 0) return true;

                xcmd.CommandText = String.Format("SELECT COUNT(*) FROM " + transTbl + 
                    " WHERE GroupId = {0} {1}", groupIdMarker, criteriaUsedTrns);
                if (Convert.ToInt32(xcmd.ExecuteScalar()) > 0) return true;

                xcmd.CommandText = String.Format("SELECT COUNT(*) FROM " + transTbl + 
                    " WHERE GroupId2 = {0} {1}", groupIdMarker, criteriaUsedTrns);

                return Convert.ToInt32(xcmd.ExecuteScalar()) > 0;
            }
            finally
            {
                xcmd.Dispose();
                DataSetAccess.CloseConnection(conn);
            }
        }

        /// <summary>
        /// Replaces oldGroupTree with newGroupTree inside the GroupNameFull of every TaxGroup row
        /// whose full name ends in ' &lt;groupId&gt; &gt;', as one UPDATE without a transaction. A
        /// DBNull groupId does nothing.
        /// </summary>
        public void UpdateTaxGroupChildren(object groupId, string oldGroupTree, string newGroupTree)
        {
            if (Convert.IsDBNull(groupId)) return;

            IDbConnection conn = base.DbConnection;
            IDbCommand xcmd = SqlBuilder.DbCommand(base.DbProviderType);
            xcmd.CommandType = CommandType.Text;
            xcmd.CommandTimeout = base.CommandTimeout * 2;
            xcmd.Connection = conn;

            try
            {
                string tableName = SqlBuilder.GetSourceTable("TaxGroup", base.DbTableMappings);

                DataSetAccess.OpenConnection(conn);

                xcmd.Parameters.Clear();
                // Null trees are bound as empty strings.
                xcmd.Parameters.Add(Utility.CreateParam("@oldGroupTree", oldGroupTree ?? String.Empty, base.DbProviderType));
                xcmd.Parameters.Add(Utility.CreateParam("@newGroupTree", newGroupTree ?? String.Empty, base.DbProviderType));
                // For groupId 12 the pattern is '% 12 >'. With no trailing wildcard, LIKE requires
                // the name to end with ' 12 >'.
                xcmd.Parameters.Add(Utility.CreateParam("@groupPattern", "% " + groupId.ToString() + " >", base.DbProviderType));

                xcmd.CommandText = String.Format("UPDATE " + tableName + " SET " +
                    "GroupNameFull = REPLACE(GroupNameFull, {1}, {2}) " +
                    "WHERE GroupNameFull LIKE {0}",
                    SqlBuilder.DbParameterMarker(base.DbProviderType, "@groupPattern"),
                    SqlBuilder.DbParameterMarker(base.DbProviderType, "@oldGroupTree"),
                    SqlBuilder.DbParameterMarker(base.DbProviderType, "@newGroupTree"));
                
                xcmd.ExecuteNonQuery();
            }
            finally
            {
                xcmd.Dispose();
                DataSetAccess.CloseConnection(conn);
            }
        }

        private IDataParameter CreateKeyParam(string name, object value)
        {
            IDataParameter xparam = SqlBuilder.DbParameter(base.DbProviderType);
            xparam.ParameterName = name;
            xparam.Value = value;
            return xparam;
        }
    }
}
