using System;
using System.Data;

using Caltevan.Data.Access;

namespace Pellavo.Data.Access
{
	/// <summary>
	/// Reads and writes one value of a key/value table through a DataSetAccess. The filter names
	/// the table and its key column ("Table.KeyColumn"), the property the value column. The
	/// arguments are the access object, the key and, to write, the value.
	/// </summary>
	internal static class FilterTableAccess
	{
		internal static object PerformFilter(string filter, string property, object[] args)
		{
			DataSetAccess access = (DataSetAccess)args[0];
			string[] parts = filter.Split('.');
			string table = SqlBuilder.GetSourceTable(parts[0], access.DbTableMappings);
			string keyColumn = parts[1];
			DataProviderType dpType = access.DbProviderType;

			IDbConnection conn = access.DbConnection;
			IDbCommand cmd = SqlBuilder.DbCommand(dpType);
			cmd.CommandType = CommandType.Text;
			cmd.CommandTimeout = access.CommandTimeout;
			cmd.Connection = conn;
			try
			{
				DataSetAccess.OpenConnection(conn);
				string keyMarker = SqlBuilder.DbParameterMarker(dpType, "@key");
				string where = " WHERE " + keyColumn + " = " + keyMarker;
				IDataParameter key = Utility.CreateParam("@key", args[1], dpType);

				// Read: the value, or an empty string when the key has no row or no value.
				if (args.Length < 3)
				{
					cmd.Parameters.Add(key);
					cmd.CommandText = "SELECT " + property + " FROM " + table + where;
					object value = cmd.ExecuteScalar();
					return (value == null || Convert.IsDBNull(value)) ? string.Empty : value.ToString();
				}

				// Write: the row of the key is updated, or added when there is none. Parameters
				// are added in the order of their markers, for providers that bind by position.
				string valueMarker = SqlBuilder.DbParameterMarker(dpType, "@value");
				cmd.Parameters.Add(Utility.CreateParam("@value", args[2] ?? DBNull.Value, dpType));
				cmd.Parameters.Add(key);
				cmd.CommandText = "UPDATE " + table + " SET " + property + " = " + valueMarker + where;
				if (cmd.ExecuteNonQuery() == 0)
				{
					cmd.Parameters.Clear();
					cmd.Parameters.Add(Utility.CreateParam("@key", args[1], dpType));
					cmd.Parameters.Add(Utility.CreateParam("@value", args[2] ?? DBNull.Value, dpType));
					cmd.CommandText = "INSERT INTO " + table + " (" + keyColumn + ", " + property + ") VALUES (" +
						keyMarker + ", " + valueMarker + ")";
					cmd.ExecuteNonQuery();
				}
				return null;
			}
			finally
			{
				cmd.Dispose();
				DataSetAccess.CloseConnection(conn);
			}
		}
	}
}
