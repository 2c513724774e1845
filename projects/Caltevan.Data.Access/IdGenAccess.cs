/*
 * Hands out blocks of sequential ids from a counter table, where each row pairs a key (the mapped
 * business table name, plus a composite key string for sub-counters) with the next free value.
 * Each public method calls a private worker and retries it once if it throws
 * DBConcurrencyException. Each worker opens the instance's single connection and starts a
 * transaction, serializable when BeginTransaction accepts that level. It reads the counter, then
 * inserts it or updates it only where it still holds the value read, and commits or rolls back
 * before closing. IdGenField carries a column name with current and old values and renders them as
 * key text or SQL comparison fragments.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Data.SqlClient;
using System.Data.Common;
using System.Text;
namespace Caltevan.Data.Access
{
	/// <summary>
	/// 配号器访问类
	/// </summary>
	public class IdGenAccess : IDisposable
	{
        /// <summary>
        /// One connection is shared by every reserve and sync call on this instance; each worker
        /// opens it and closes it in its finally block, and Dispose releases it.
        /// </summary>
        private IDbConnection FConnection;
        /// <summary>
        /// The provider kind picks the command and connection classes through SqlBuilder and
        /// decides whether ForUpdate adds a row-lock clause.
        /// </summary>
        private DataProviderType FDBType;
        /// <summary>
        /// Business table names pass through this mapping (GetSourceTable) before they are used as
        /// counter keys or queried.
        /// </summary>
        private DataTableMappingCollection FDbMapping;
        private int FCommandTimeout;

        /// <summary>
        /// Copies provider, connection string, timeout and mapping from the settings; there is no
        /// Open call here, because each worker opens the connection through DataSetAccess.
        /// </summary>
        public IdGenAccess(DbSettings dbSettings)
        {
            FDBType = dbSettings.ConnType;
            FConnection = SqlBuilder.DbConnection(FDBType);
            FConnection.ConnectionString = dbSettings.ConnString;
            FCommandTimeout = dbSettings.CommandTimeout;
            FDbMapping = dbSettings.TableMapping;
        }

        // Row lock of the counter row where the provider's SQL has it; SQLite's serializable
        // transaction already holds the write lock.
        private string ForUpdate
        {
            // The clause is appended right after the quoted key literal, so it begins with a
            // space; SyncNoLock never uses it.
            get { return FDBType == DataProviderType.ODBC || FDBType == DataProviderType.ORACLE ? " for update" : string.Empty; }
        }
		
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases the connection and nulls the field, so a second Dispose does nothing.
		/// </summary>
		private void Dispose(bool enable)
		{
			if (!enable)
				return;
			if(FConnection != null)
			{
                FConnection.Dispose();
                FConnection = null;
			}
		}

        /// <summary>
        /// 从配号表中获取号码值
        /// </summary>
        /// <param name="tableName">业务表名</param>
        /// <param name="increment">获取的号段数量</param>
        /// <param name="idTable">主键生成表名</param>
        /// <param name="idKey">主键列名</param>
        /// <param name="idValue">主键值</param>
        /// <returns></returns>
        public long ReserveID(string tableName, int increment,
            string idTable, string idKey, string idValue)
        {
            // A DBConcurrencyException means the counter row changed or appeared between the read
            // and the write; it triggers exactly one more attempt in a new transaction. Any other
            // exception, or a second concurrency failure, reaches the caller.
            try
            {
                return Reserve(tableName, increment, idTable, idKey, idValue);
            }
            catch (DBConcurrencyException)
            {
                try
                {
                    return Reserve(tableName, increment, idTable, idKey, idValue);
                }
                catch
                {
                    throw;
                }
            }
            catch
            {
                throw;
            }
        }

        private long Reserve(string tableName, int increment,
            string idTable, string idKey, string idValue)
        {
            // The command and transaction live only for this call and are disposed in the finally
            // block; only the connection outlives it.
            IDbCommand FCommand = SqlBuilder.DbCommand(FDBType);
            FCommand.CommandTimeout = FCommandTimeout;
            DataSetAccess.OpenConnection(FConnection);
            long id;
            long maxid;
            int newCount;
            Object value;
            long result;
            IDbTransaction FTransaction;
            try
            {
                // Serializable is tried first; if that throws, the transaction uses the provider's
                // default level, and the optimistic where clause of the update remains the guard
                // against races.
                FTransaction = FConnection.BeginTransaction(IsolationLevel.Serializable);
            }
            catch
            {
                FTransaction = FConnection.BeginTransaction();
            }
            FCommand.Connection = FConnection;
            FCommand.Transaction = FTransaction;
            FCommand.CommandType = CommandType.Text;
            // The counter row is keyed by the table name after mapping, not by the name passed in.
            tableName = SqlBuilder.GetSourceTable(tableName, FDbMapping);
            // Zero or negative block sizes are raised to one, so every successful call advances
            // the counter.
            if (increment < 1)
                increment = 1;

            try
            {
                // Placeholders: {0} counter table, {1} value column, {2} key column, {3} mapped
                // table name, {4} optional row-lock clause.
                FCommand.CommandText = string.Format("select {1} from {0} where {2} = '{3}'{4}",
                    idTable, idValue, idKey, tableName, ForUpdate);
                value = FCommand.ExecuteScalar();
                // A missing row makes ExecuteScalar return null, which Convert.ToInt64 turns into
                // 0, and a NULL column gives DBNull; both count as no counter yet.
                if (Convert.IsDBNull(value))
                    id = 0;
                else
                    id = Convert.ToInt64(value);
                if (id == 0)
                {
                    // A new counter starts at 1: the caller gets 1, and the row is created holding
                    // 1 + increment (increment 5 stores 6, the next free id).
                    id = 1;
                    maxid = id + increment;
                    FCommand.CommandText = string.Format("insert   INTO   {0} ( {2}, {1} ) VALUES ( '{3}', {4})",
                        idTable, idValue, idKey, tableName, maxid);
                }
                else
                {
                    // The stored value is the first id of the block and the value after the block
                    // is stored: stored 100 with increment 10 returns 100, writes 110, and the
                    // caller owns 100 through 109.
                    maxid = id + increment;
                    // The condition on the old value makes the update touch zero rows if another
                    // session already moved the counter; the row-count check below turns that into
                    // a retryable failure.
                    FCommand.CommandText = string.Format("update  {0}  set {1} = {4} where {2} = '{3}' and {1} = {5}",
                        idTable, idValue, idKey, tableName, maxid, id);
                }
                newCount = FCommand.ExecuteNonQuery();
                // Any count other than one rolls back through the catch below, and the message
                // carries the executed statement.
                if (newCount != 1)
                    throw new DBConcurrencyException(string.Format("配号失败，实际影响行数为 {0}，执行的语句为 {1}。",
                        newCount, FCommand.CommandText));
                FTransaction.Commit();
                result = id;
            }
            catch (Exception E)
            {
                // Rollback runs before the rethrow; because the throw sits in finally, E is what
                // propagates even if Rollback itself throws.
                try
                {
                    FTransaction.Rollback();
                }
                finally
                {
                    throw E;
                }
            }
            finally
            {
                // Cleanup runs on success and failure alike, so CloseConnection is called after
                // every attempt and a retry opens the connection again.
                FCommand.Dispose();
                FTransaction.Dispose();
                DataSetAccess.CloseConnection(FConnection);
            }
            return result;
        }

        /// <summary>
        /// 从子级配号表中获取号码值
        /// </summary>
        /// <param name="tableName">业务表名</param>
        /// <param name="keyValues">用于自动创建子级记录的键值数组</param>
        /// <param name="seedValue">子级记录初始化的种子值字段</param>
        /// <param name="idField">业务表的主键字段</param>
        /// <param name="increment">获取的号段数量</param>
        /// <param name="idTable">主键生成表名</param>
        /// <param name="idKey1">用于匹配的主键列名</param>
        /// <param name="idKey2">用于匹配的子级主键列名</param>
        /// <param name="idValue">主键值</param>
        /// <returns></returns>
        public long ReserveSubID(string tableName, IdGenField[] keyValues, IdGenField seedValue, IdGenField idField,
            int increment, string idTable, string idKey1, string idKey2, string idValue)
        {
            // Applies the same single-retry rule as ReserveID to the sub-counter worker.
            try
            {
                return ReserveSub(tableName, keyValues, seedValue, idField, increment,
                                idTable, idKey1, idKey2, idValue);
            }
            catch (DBConcurrencyException)
            {
                try
                {
                    return ReserveSub(tableName, keyValues, seedValue, idField, increment,
                                idTable, idKey1, idKey2, idValue);
                }
                catch
                {
                    throw;
                }
            }
            catch
            {
                throw;
            }
        }

        private long ReserveSub(string tableName, IdGenField[] keyValues, IdGenField seedValue, IdGenField idField,
            int increment, string idTable, string idKey1, string idKey2, string idValue)
        {
            IDbCommand FCommand = SqlBuilder.DbCommand(FDBType);
            FCommand.CommandTimeout = FCommandTimeout;
            DataSetAccess.OpenConnection(FConnection);
            IDbTransaction FTransaction;
            try
            {
                FTransaction = FConnection.BeginTransaction(IsolationLevel.Serializable);
            }
            catch
            {
                FTransaction = FConnection.BeginTransaction();
            }
            FCommand.Connection = FConnection;
            FCommand.Transaction = FTransaction;
            FCommand.CommandType = CommandType.Text;
            // The mapped name fills the first key column; the composite key string built below
            // fills the second.
            tableName = SqlBuilder.GetSourceTable(tableName, FDbMapping);
            if (increment < 1)
                increment = 1; 

            // keyFilter holds the current key values and keyOld the pre-change ones, in the same
            // layout, so comparing the strings shows whether any key changed.
            string keyFilter = string.Empty;
            string keyOld = string.Empty;
            int KeyCount = 0;
            for (int i = 0; i < keyValues.Length; i++)
            {
                if (keyValues[i] != null)
                {
                    if (KeyCount == 0)
                    {
                        // The leading separator is added only before the first non-null key, and
                        // each key adds its value plus a trailing separator: keys 5 and "x " give
                        // " and 5 and x and ". With no non-null keys both strings stay empty.
                        keyFilter += " and ";
                        keyOld += " and ";
                    }
                    keyFilter += keyValues[i].ColumnValueAsKey() + " and ";
                    // A key without an old value puts its current value into keyOld too, so
                    // unchanged keys produce identical text.
                    keyOld += ((keyValues[i].ColumnValueOld != null ?
                        keyValues[i].ColumnValueOldAsKey() : keyValues[i].ColumnValueAsKey())) + " and ";
                    KeyCount++;
                }
            }

            long id;
            long maxid;
            try
            {
                // If a key or the id changed, the old sub-counter row is written to itself: no
                // value changes, but the row joins this transaction's writes until commit. The
                // affected count is not checked. idField must not be null, since its old value is
                // read here.
                if (keyOld != keyFilter || idField.ColumnValueOld != null)
                {
                    FCommand.CommandText = string.Format("update  {1}  set {0} = {0} where {2} = '{3}' and {4} = '{5}'",
                        idValue, idTable, idKey1, tableName, idKey2, keyOld);
                    FCommand.ExecuteNonQuery();
                }

                // Placeholders: {0} value column, {1} counter table, {2} and {4} the two key
                // columns, {3} mapped table name, {5} composite key string, {6} optional row-lock
                // clause.
                FCommand.CommandText = string.Format("select {0} from {1} where {2} = '{3}' and {4} = '{5}'{6}",
                    idValue, idTable, idKey1, tableName, idKey2, keyFilter, ForUpdate);
                Object value = FCommand.ExecuteScalar();
                if (Convert.IsDBNull(value))
                    id = 0;
                else
                    id = Convert.ToInt64(value);
                if (id == 0)
                {
                    // With no sub-counter yet, the start comes from the business table. Arguments
                    // go by position: idField fills MaxSubID's seedValue parameter and seedValue
                    // fills its idField parameter.
                    id = MaxSubID(FCommand, tableName, idField, keyValues, seedValue);
                    // An explicit id on the record wins when it is at least the computed next id,
                    // and the counter then continues after it.
                    if (idField.ColumnValue != null)
                    {
                        long excuteID = Convert.ToInt64(idField.ColumnValue);
                        if (excuteID >= id)
                            id = excuteID;
                        else
                        {
                            // A smaller explicit id is returned as is and the counter is not
                            // written; the commit still ends the transaction and keeps the earlier
                            // self-update if it ran.
                            FTransaction.Commit();
                            return excuteID;
                         }
                    }
                    // With a computed id of 8 and increment 1, the new row stores 9 and 8 is
                    // returned.
                    maxid = id + increment;
                    FCommand.CommandText = string.Format("insert   INTO   {0} ( {1}, {2}, {3} ) VALUES ( '{4}', '{5}', {6})",
                        idTable, idKey1, idKey2, idValue, tableName, keyFilter, maxid);
                }
                else
                {
                    // The value read is kept for the optimistic where clause even if an explicit
                    // id replaces id.
                    long oldID = id;
                    if (idField.ColumnValue != null)
                    {
                        long excuteID = Convert.ToInt64(idField.ColumnValue);
                        // If 50 is stored, explicit id 70 with increment 1 moves the counter to 71
                        // and returns 70; explicit id 30 returns 30 and leaves 50 stored.
                        if (excuteID >= id)
                            id = excuteID;
                        else
                        {
                            FTransaction.Commit();
                            return excuteID;
                         }
                    }
                    maxid = id + increment;
                    FCommand.CommandText = string.Format("update  {0}  set {3} = {6} where {1} = '{4}' and {2} = '{5}' and {3} = {7}",
                        idTable, idKey1, idKey2, idValue, tableName, keyFilter, maxid, oldID);
                }
                // Both branches must touch exactly one row; otherwise the rollback path runs and
                // ReserveSubID retries once.
                int newCount = FCommand.ExecuteNonQuery();
                if (newCount != 1)
                    throw new DBConcurrencyException(string.Format("配号失败，实际影响行数为 {0}，执行的语句为 {1}。",
                        newCount, FCommand.CommandText));
                FTransaction.Commit();
                return id;
            }
            catch (Exception E)
            {
                try
                {
                    FTransaction.Rollback();
                }
                finally
                {
                    throw E;
                }
            }
            finally
            {
                FCommand.Dispose();
                FTransaction.Dispose();
                DataSetAccess.CloseConnection(FConnection);
            }
        }

        /// <summary>
        /// 供子级配号器调用
        /// </summary>
        /// <param name="command"></param>
        /// <param name="masterTableName">主控表名</param>
        /// <param name="seedValue">子级记录初始化的种子值字段</param>
        /// <param name="keyValues">用于自动创建子级记录的键值数组</param>
        /// <param name="idField">业务表的主键字段</param>
        /// <returns></returns>
        private static long MaxSubID(IDbCommand command, string masterTableName, IdGenField seedValue, IdGenField[] keyValues,
            IdGenField idField)
        {
            // Builds the statement to take the maximum of the seed column over the business table.
            // It adds one condition per non-null key, then seed column <= old seed value and id
            // column = current id value when those exist; the first condition gets where and the
            // rest get and.
            long result = 0;
            int filterCount = 0;
            StringBuilder strFilter = new StringBuilder();      
            strFilter.Append("select Max(" + seedValue.ColumnName + ") from " + masterTableName + " ");
            for (int i = 0; i < keyValues.Length; i++)
            {
                if (keyValues[i] != null)
                {
                    strFilter.Append(filterCount == 0 ? " where " : " and ");
                    strFilter.Append(keyValues[i].ColumnName);
                    // FormatValue renders the comparison: strings are trimmed, quoted and have
                    // quotes doubled, other values are unquoted, and null or DBNull becomes is
                    // null whatever the operator.
                    strFilter.Append(keyValues[i].ColumnValueFormatted("="));
                    filterCount++;
                }
            }
            if (seedValue.ColumnValueOld != null && !Convert.IsDBNull(seedValue.ColumnValueOld))
            {
                strFilter.Append(filterCount == 0 ? " where " : " and ");
                strFilter.Append(seedValue.ColumnName);
                strFilter.Append(seedValue.ColumnValueOldFormatted("<="));
                filterCount++;
            }
            if (idField != null && idField.ColumnValue != null && !Convert.IsDBNull(idField.ColumnValue))
            {
                strFilter.Append(filterCount == 0 ? " where " : " and ");
                strFilter.Append(idField.ColumnName);
                strFilter.Append(idField.ColumnValueFormatted("="));
                filterCount++;
            }
            try
            {
                command.CommandText = strFilter.ToString();
                Object value = command.ExecuteScalar();
                // MAX over no matching rows yields NULL, so DBNull means nothing matched; the
                // result then falls back to the id value minus one, or to 0.
                if (Convert.IsDBNull(value))
                {
                    if (idField != null && idField.ColumnValue != null && !Convert.IsDBNull(idField.ColumnValue))
                        result = Convert.ToInt64(idField.ColumnValue) - 1;
                    else
                        result = 0;
                }
                else
                    result = Convert.ToInt64(value);
                // The increment makes the result the next free value: max 41 gives 42, no rows
                // with id value 10 gives 10, and no rows without an id value gives 1.
                result++;
            }
            catch
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// 同步当前ID配号值与另一同名数据表中已存在的最大ID值
        /// </summary>
        /// <param name="syncTableName">参考的同名数据表名</param>
        /// <param name="syncIdName">参考数据表的ID字段名</param>
        /// <param name="idTable">主键生成表名</param>
        /// <param name="idKey">主键配号列名</param>
        /// <param name="idValue">主键配号值</param>
        public void SyncID(string syncTableName, string syncIdName, 
            string idTable, string idKey, string idValue)
        {
            // Retries the sync once on DBConcurrencyException, as ReserveID does.
            try
            {
                SyncNoLock(syncTableName, syncIdName, idTable, idKey, idValue);
            }
            catch (DBConcurrencyException)
            {
                try
                {
                    SyncNoLock(syncTableName, syncIdName, idTable, idKey, idValue);
                }
                catch
                {
                    throw;
                }
            }
            catch
            {
                throw;
            }
        }

        private void SyncNoLock(string syncTableName, string syncIdName, 
            string idTable, string idKey, string idValue)
        {
            IDbCommand FCommand = SqlBuilder.DbCommand(FDBType);
            FCommand.CommandTimeout = FCommandTimeout;
            DataSetAccess.OpenConnection(FConnection);
            IDbTransaction FTransaction;
            try
            {
                FTransaction = FConnection.BeginTransaction(IsolationLevel.Serializable);
            }
            catch
            {
                FTransaction = FConnection.BeginTransaction();
            }
            FCommand.Connection = FConnection;
            FCommand.Transaction = FTransaction;
            FCommand.CommandType = CommandType.Text;
            // The mapped name is both the table searched for its highest id and the counter key,
            // matching how Reserve keys its row.
            syncTableName = SqlBuilder.GetSourceTable(syncTableName, FDbMapping);
            try
            {
                FCommand.CommandText = "select Max(" + syncIdName + ") from " + syncTableName;
                Object value = FCommand.ExecuteScalar();
                long id;
                if (Convert.IsDBNull(value))
                    id = 0;
                else
                    id = Convert.ToInt64(value);
                // The counter is set to exactly one past the highest existing id, above or below
                // its current value: max 120 stores 121 whether the counter held 90 or 200, and an
                // empty table stores 1.
                id = id + 1;
                // This read of the counter carries no row-lock clause.
                FCommand.CommandText = "select " + idValue + " from " + idTable +
                    " where " +  idKey + " = '" + syncTableName + "'";
                value = FCommand.ExecuteScalar();
                long maxid;
                if (Convert.IsDBNull(value))
                    maxid = 0;
                else
                    maxid = Convert.ToInt64(value);
                // A missing or zero counter is inserted; otherwise it is updated only where it
                // still holds the value just read.
                if (maxid == 0)
                    FCommand.CommandText = "insert INTO " + idTable + "(" + idKey +
                        "," + idValue + ") VALUES ('" + syncTableName + "'," + id.ToString() + ")";
                else
                    FCommand.CommandText = "update " + idTable + " set " + idValue + "=" +
                        id.ToString() + " where " + idKey + " = '" + syncTableName + "' and " + idValue 
                        + "=" + maxid.ToString();
                // A concurrent change leaves zero rows updated, which becomes a
                // DBConcurrencyException and one retry from SyncID.
                if (FCommand.ExecuteNonQuery() != 1)
                    throw new DBConcurrencyException(string.Format("同步循环 {0} 失败。SQL: {1}。",
                        idTable, syncTableName));
                FTransaction.Commit();
            }
            catch (Exception E)
            {
                try
                {
                    FTransaction.Rollback();
                }
                finally
                {
                    throw E;
                }
            }
            finally
            {
                FCommand.Dispose();
                FTransaction.Dispose();
                DataSetAccess.CloseConnection(FConnection);
            }
        }
    }

    /// <summary>
    /// 子级配号字段
    /// </summary>
    public sealed class IdGenField
    {
        /// <summary>
        /// The fields are set only in the constructor and exposed read-only, so an instance never
        /// changes.
        /// </summary>
        private string FColumnName;
        private object FColumnValue;
        private object FColumnValueOld;

        /// <summary>
        /// Hiding the default constructor means instances come only from the three-value
        /// constructor.
        /// </summary>
        private IdGenField() { }

        public IdGenField(string ColumnName, object ColumnValue, object ColumnValueOld)
        {
            FColumnName = ColumnName;
            FColumnValue = ColumnValue;
            FColumnValueOld = ColumnValueOld;
        }

        public string ColumnName
        {
            get { return FColumnName; }
        }

        public object ColumnValue
        {
            get { return FColumnValue; }
        }

        public object ColumnValueOld
        {
            get { return FColumnValueOld; }
        }

        /// <summary>
        /// Renders the current value for the composite key string: null or DBNull becomes the text
        /// null, strings are trimmed, and other values use their own ToString.
        /// </summary>
        public string ColumnValueAsKey()
        {
            if (FColumnValue == null || Convert.IsDBNull(FColumnValue))
                return "null";
            if (FColumnValue is string)
                return FColumnValue.ToString().Trim();
            return FColumnValue.ToString();
        }

        /// <summary>
        /// Renders the old value the same way, but a null old value is not handled; ReserveSub
        /// calls this only when the old value is not null.
        /// </summary>
        public string ColumnValueOldAsKey()
        {
            if (Convert.IsDBNull(FColumnValueOld))
                return "null";
            if (FColumnValueOld is string)
                return FColumnValueOld.ToString().Trim();
            return FColumnValueOld.ToString();
        }

        public string ColumnValueFormatted(string rel)
        {
            return FormatValue(FColumnValue, rel);
        }

        public string ColumnValueOldFormatted(string rel)
        {
            return FormatValue(FColumnValueOld, rel);
        }

        /// <summary>
        /// Builds the right side of a comparison: null or DBNull gives is null and ignores rel;
        /// strings are trimmed, quoted and have embedded quotes doubled, so rel "=" with "ab'c "
        /// gives ='ab''c'; other values follow rel unquoted.
        /// </summary>
        private string FormatValue(object value, string rel)
        {
            if (value == null || Convert.IsDBNull(value))
                return " is null";
            if (value is string)
                return rel + "'" + value.ToString().Trim().Replace("'", "''") + "'";
            return rel + value.ToString();
        }
     }
}
