/*
 * Wraps one database connection and one data adapter, both created for the provider type in a
 * DbSettings, to fill DataTables and DataSets and to write their changes back through commands
 * prepared by SqlBuilder. Each operation opens the connection if needed, copies the table mappings
 * into the adapter, puts a newly prepared command on the shared adapter with this connection and
 * the configured timeout, runs Fill, Update or an Execute call, disposes the command and closes
 * the connection only when autoDispose is set. Writes over related tables run in one transaction:
 * deleted rows go out from the children upward, then added and modified rows from the parent
 * downward. A static switch records the text and parameters of commands from every instance into
 * one shared list, which GetTracedCmds copies and resets.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.Common;

namespace Caltevan.Data.Access
	{
	/// <summary>
	/// Owns _conn and _adapter for its whole life; Dispose releases both, while autoDispose only
	/// decides whether each operation closes the connection when it finishes.
	/// </summary>
	public class DataSetAccess : IDisposable
		{
		#region Fields

		/// <summary>
		/// Created in Init with the concrete class for _dataProviderType; GetSchema relies on that
		/// when it casts it back.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private IDbConnection _conn;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private IDbDataAdapter _adapter;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataProviderType _dataProviderType;

		/// <summary>
		/// When true, each operation closes the connection in its finally block; when false the
		/// connection stays open between calls, and OpenConnection then skips Open because the
		/// state is already Open.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _autoDispose;


		/// <summary>
		/// Copied from DbSettings and set on every command built or passed in before it runs.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _commandTimeout;
		/// <summary>
		/// Used both as the adapter's starting timeout and as a marker: a command that arrives
		/// still carrying 30 is treated as having no timeout of its own and is given
		/// _commandTimeout instead.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _InitialCommandTimeout = 30;

		/// <summary>
		/// Holds the same collection object as the DbSettings, and SetTableMappings rebuilds the
		/// adapter's mappings from it on every call, so entries added to the settings later take
		/// effect on the next operation.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataTableMappingCollection _dataTableMappings;

		/// <summary>
		/// Static, so switching tracing on or off affects every instance at once.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static bool _useCmdTrace;

		/// <summary>
		/// Null while tracing is off; every add to it is guarded by _useCmdTrace, which the setter
		/// keeps in step with this list.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static ArrayList _tracedCmds;
		#endregion
		#region Constructors
		/// <summary>
		/// Uses autoDispose true, so each call closes the connection again after it finishes.
		/// </summary>
		public DataSetAccess(DbSettings dbSettings)
			{
			Init(dbSettings, true);
			}
		public DataSetAccess(DbSettings dbSettings, bool autoDispose)
			{
			Init(dbSettings, autoDispose);
			}
		#endregion
		/// <summary>
		/// The provider type is read first because both factory calls depend on it; the connection
		/// is only configured here, not opened.
		/// </summary>
		private void Init(DbSettings dbSettings, bool autoDispose)
			{
			_dataProviderType = dbSettings.ConnType;
			_conn = SqlBuilder.DbConnection(_dataProviderType);
			_conn.ConnectionString = dbSettings.ConnString;

			_adapter = SqlBuilder.DbAdapter(_dataProviderType, _InitialCommandTimeout);
			_autoDispose = autoDispose;

			_commandTimeout = dbSettings.CommandTimeout;
			_dataTableMappings = dbSettings.TableMapping;
			}
		public void Dispose()
			{
			Dispose(true);
			GC.SuppressFinalize(this);
			}
		/// <summary>
		/// With disposing false nothing is released; the adapter is cast to DbDataAdapter because
		/// IDbDataAdapter itself does not provide Dispose.
		/// </summary>
		private void Dispose(bool disposing)
			{
			if (!disposing)
				return;
			if (_adapter != null)
				{
				((DbDataAdapter)_adapter).Dispose();
				_adapter = null;
				}
			if (_conn != null)
				{
				_conn.Dispose();
				_conn = null;
				}
			}

		#region Table Mappings

		/// <summary>
		/// Clears first so mappings from an earlier call do not pile up; with a null or empty
		/// collection the adapter ends with no mappings at all. Only SourceTable and DataSetTable
		/// are copied into new DataTableMapping objects, so any column mappings in the settings are
		/// not carried over.
		/// </summary>
		private void SetTableMappings(IDbDataAdapter adapter)
			{
			adapter.TableMappings.Clear();
			if (_dataTableMappings == null || _dataTableMappings.Count == 0)
				return;
			foreach (DataTableMapping tm in _dataTableMappings)
				{
				adapter.TableMappings.Add(new DataTableMapping(tm.SourceTable, tm.DataSetTable));
				}
			}

		private void SetTableMappings()
			{
			SetTableMappings(_adapter);
			}
		#endregion

		#region Static properties
		/// <summary>
		/// Turning tracing on creates the list or empties it, so setting true again discards
		/// earlier entries; turning it off empties the list and drops it.
		/// </summary>
		public static bool UseCmdTrace
			{
			get { return _useCmdTrace; }
			set
				{
				_useCmdTrace = value;
				if (_useCmdTrace)
					{
					if (_tracedCmds == null)
						_tracedCmds = new ArrayList();
					_tracedCmds.Clear();
					}
				else
					{
					if (_tracedCmds != null)
						_tracedCmds.Clear();
					_tracedCmds = null;
					}
				}
			}

		/// <summary>
		/// Returns a copy and then switches tracing off, so each call ends a trace session: after
		/// three traced fills it returns three entries, and later calls return an empty list until
		/// tracing is switched on again.
		/// </summary>
		public static ArrayList GetTracedCmds()
			{
			ArrayList al = (_tracedCmds == null) ? new ArrayList() : new ArrayList(_tracedCmds);
			UseCmdTrace = false;
			return al;
			}
		#endregion

		#region Public properties

		public IDbConnection DbConnection
			{
			get { return _conn; }
			}

		/// <summary>
		/// Dispatches to the concrete connection class because GetSchema is not part of
		/// IDbConnection; any other provider type gives null.
		/// </summary>
		public DataTable GetSchema(string collectionName, string[] restrictionValues)
			{
			switch (_dataProviderType)
				{
				case DataProviderType.SQL:
					return ((System.Data.SqlClient.SqlConnection)_conn).GetSchema(collectionName, restrictionValues);
				case DataProviderType.OLEDB:
					return ((System.Data.OleDb.OleDbConnection)_conn).GetSchema(collectionName, restrictionValues);
				case DataProviderType.ODBC:
					return ((System.Data.Odbc.OdbcConnection)_conn).GetSchema(collectionName, restrictionValues);
				default:
					return null;
				}
			}

		public IDbDataAdapter DbAdapter
			{
			get { return _adapter; }
			}

		public DataProviderType DbProviderType
			{
			get { return _dataProviderType; }
			}

		public int CommandTimeout
			{
			get { return _commandTimeout; }
			}

		public DataTableMappingCollection DbTableMappings
			{
			get { return _dataTableMappings; }
			}

		#endregion

		#region Connection handling

		/// <summary>
		/// If Open throws, a connection that is not Closed (for example Broken) is closed and
		/// opened once more; a second failure propagates to the caller. An already open connection
		/// is left untouched.
		/// </summary>
		public static void OpenConnection(IDbConnection conn)
			{
			try
				{
				if (conn.State != ConnectionState.Open)
					conn.Open();
				}
			catch
				{
				if (conn.State != ConnectionState.Closed)
					conn.Close();
				conn.Open();
				}
			}
		private void OpenConnection()
			{
			OpenConnection(_conn);
			}

		/// <summary>
		/// A null connection is ignored and any exception from Close is swallowed, so this call
		/// never throws.
		/// </summary>
		public static void CloseConnection(IDbConnection conn)
			{
			try
				{
				if (conn != null && conn.State != ConnectionState.Closed)
					conn.Close();
				conn = null;
				}
			catch
				{
				}
			}
		private void CloseConnection()
			{
			CloseConnection(_conn);
			}
		#endregion

		#region Queries - return a FilledDataSet
		#region FillData - fetches all records*
		/// <summary>
		/// A null set is returned as null. Constraints are switched off, and left off, so tables
		/// can load in any order without breaking relations. For each table SqlBuilder decides
		/// separately whether to clear it and whether to fill it, so a table with neither flag
		/// keeps its current rows.
		/// </summary>
		public DataSet FillData(DataSet ds)
			{
			if (ds == null)
				return ds;
			try
				{
				OpenConnection();
				ds.EnforceConstraints = false;
				try
					{
					SetTableMappings();
					foreach (DataTable dt in ds.Tables)
						{
						if (SqlBuilder.GetTableClear(dt))
							dt.Clear();
						if (SqlBuilder.GetTableFill(dt))
							{
							_adapter.SelectCommand =
								SqlBuilder.PrepFillCmd(_dataProviderType, dt, null, _dataTableMappings);
							_adapter.SelectCommand.Connection = _conn;
							_adapter.SelectCommand.CommandTimeout = _commandTimeout;
							if (_useCmdTrace)
								_tracedCmds.Add(GetCmdTrace(_adapter.SelectCommand));
							// BeginLoadData suspends notifications, index upkeep and constraints
							// until EndLoadData, which then checks the loaded rows.
							dt.BeginLoadData();
							((DbDataAdapter)_adapter).Fill(dt);
							dt.EndLoadData();
							_adapter.SelectCommand.Dispose();
							}
						}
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
			finally
				{
				// The connection is closed only for autoDispose, and only after an exception has
				// already been rethrown or the tables have loaded.
				if (_autoDispose) CloseConnection();
				}
			return ds;
			}
		#endregion

		#region FillData - fetches all records (ordered) *
		/// <summary>
		/// ds is used only to switch off its constraints; the rows go into dt as given, which is
		/// not looked up in ds.
		/// </summary>
		public DataSet FillData(DataSet ds, DataTable dt, string order)
			{
			if (ds == null)
				return ds;
			try
				{
				ds.EnforceConstraints = false;
				FillData(dt, order);
				}
			catch
				{
				throw;
				}
			return ds;
			}
		#region 2.0.4
		/// <summary>
		/// Unlike the SeekData and LookupData overloads, this clears dt first, so afterwards it
		/// holds only the rows the ordered fill command returns.
		/// </summary>
		public DataTable FillData(DataTable dt, string order)
			{
			try
				{
				OpenConnection();
				try
					{
					try
						{
						SetTableMappings();
						_adapter.SelectCommand =
							SqlBuilder.PrepFillCmd(_dataProviderType, dt, order, _dataTableMappings);
						_adapter.SelectCommand.Connection = _conn;
						_adapter.SelectCommand.CommandTimeout = _commandTimeout;
						if (_useCmdTrace)
							_tracedCmds.Add(GetCmdTrace(_adapter.SelectCommand));
						dt.Clear();
						dt.BeginLoadData();
						((DbDataAdapter)_adapter).Fill(dt);
						dt.EndLoadData();
						}
					catch
						{
						throw;
						}
					finally
						{
						// Disposed in finally so the command is released even when Fill fails; the
						// adapter keeps a reference to it until the next operation replaces it.
						_adapter.SelectCommand.Dispose();
						}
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
			finally
				{
				if (_autoDispose) CloseConnection();
				}
			return dt;
			}
		#endregion
		#endregion

		#region SeekData - fetches all rows found by QBE (schema)
		/// <summary>
		/// The target table is found in ds by the name of rw's table, so rw may belong to a
		/// separate table object with the same name, such as a row holding search values.
		/// </summary>
		public DataSet SeekData(DataSet ds, DataRow rw, string order)
			{
			if (ds == null)
				return ds;
			try
				{
				ds.EnforceConstraints = false;
				DataTable dt = ds.Tables[rw.Table.TableName];
				SeekData(dt, rw, order);
				}
			catch
				{
				throw;
				}
			return ds;
			}
		/// <summary>
		/// The select is built from the values in rw and the order text; fetched rows are added to
		/// those already in dt, which is not cleared.
		/// </summary>
		public DataTable SeekData(DataTable dt, DataRow rw, string order)
			{
			try
				{
				OpenConnection();
				try
					{
					try
						{
						SetTableMappings();
						_adapter.SelectCommand = SqlBuilder.PrepSelectCmd(_dataProviderType, rw, order, _dataTableMappings);
						_adapter.SelectCommand.Connection = _conn;
						_adapter.SelectCommand.CommandTimeout = _commandTimeout;
						if (_useCmdTrace)
							_tracedCmds.Add(GetCmdTrace(_adapter.SelectCommand));
						dt.BeginLoadData();
						((DbDataAdapter)_adapter).Fill(dt);
						dt.EndLoadData();
						}
					catch
						{
						throw;
						}
					finally
						{
						_adapter.SelectCommand.Dispose();
						}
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
			finally
				{
				if (_autoDispose) CloseConnection();
				}
			return dt;
			}
		#endregion

		#region SeekData - fetches all rows found by QBE (using select commands) *
		/// <summary>
		/// The caller's command is used as it is and disposed in finally, so it cannot be run again
		/// after this call.
		/// </summary>
		public DataTable SeekData(DataTable dt, IDbCommand selectCommand)
			{
			try
				{
				OpenConnection();
				try
					{
					try
						{
						SetTableMappings();
						_adapter.SelectCommand = selectCommand;
						// Example: with settings of 180, a command still at 30 gets 180, while a
						// command set to 60 keeps 60.
						if (_adapter.SelectCommand.CommandTimeout == _InitialCommandTimeout)
							{
							_adapter.SelectCommand.CommandTimeout = _commandTimeout;
							}
						_adapter.SelectCommand.Connection = _conn;
						if (_useCmdTrace)
							_tracedCmds.Add(GetCmdTrace(_adapter.SelectCommand));
						dt.BeginLoadData();
						((DbDataAdapter)_adapter).Fill(dt);
						dt.EndLoadData();
						}
					catch
						{
						throw;
						}
					finally
						{
						_adapter.SelectCommand.Dispose();
						}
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
			finally
				{
				if (_autoDispose) CloseConnection();
				}
			return dt;
			}
		#endregion

		#region SeekData - fetches all rows found by QBE (using where clause) *
		/// <summary>
		/// The where text is handed to SqlBuilder to build the select; rows are added to those
		/// already in dt.
		/// </summary>
		public DataTable SeekData(DataTable dt, string where)
			{
			try
				{
				OpenConnection();
				try
					{
					try
						{
						SetTableMappings();
						_adapter.SelectCommand = SqlBuilder.PrepSelectCmd(_dataProviderType, dt, where, _dataTableMappings);
						_adapter.SelectCommand.Connection = _conn;
						_adapter.SelectCommand.CommandTimeout = _commandTimeout;
						if (_useCmdTrace)
							_tracedCmds.Add(GetCmdTrace(_adapter.SelectCommand));
						dt.BeginLoadData();
						((DbDataAdapter)_adapter).Fill(dt);
						dt.EndLoadData();
						}
					catch
						{
						throw;
						}
					finally
						{
						_adapter.SelectCommand.Dispose();
						}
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
			finally
				{
				if (_autoDispose) CloseConnection();
				}
			return dt;
			}
		#endregion

		#region SeekData - fetches all rows found by QBE (using whereCommand) *
		/// <summary>
		/// Same timeout rule as for a caller's select command, here applied to the command
		/// SqlBuilder builds from whereCommand and order.
		/// </summary>
		public DataTable SeekData(DataTable dt, IDbCommand whereCommand, string order)
			{
			try
				{
				OpenConnection();
				try
					{
					try
						{
						SetTableMappings();
						_adapter.SelectCommand = SqlBuilder.PrepSelectCmd(_dataProviderType, dt, whereCommand, order, _dataTableMappings);
						if (_adapter.SelectCommand.CommandTimeout == _InitialCommandTimeout)
							{
							_adapter.SelectCommand.CommandTimeout = _commandTimeout;
							}
						_adapter.SelectCommand.Connection = _conn;
						if (_useCmdTrace)
							_tracedCmds.Add(GetCmdTrace(_adapter.SelectCommand));
						dt.BeginLoadData();
						((DbDataAdapter)_adapter).Fill(dt);
						dt.EndLoadData();
						}
					catch
						{
						throw;
						}
					finally
						{
						_adapter.SelectCommand.Dispose();
						}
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
			finally
				{
				if (_autoDispose) CloseConnection();
				}
			return dt;
			}
		#endregion

		#region LookupData - fetches as many records as specified by criteria
		public DataSet LookupData(DataSet ds, DataRow rw)
			{
			if (ds == null)
				return ds;
			try
				{
				ds.EnforceConstraints = false;
				DataTable dt = ds.Tables[rw.Table.TableName];
				LookupData(dt, rw);
				}
			catch
				{
				throw;
				}
			return ds;
			}
		/// <summary>
		/// A null table is returned as null. The owning DataSet, if any, has its constraints
		/// switched off because dt may be passed in without its set; no child rows are fetched and
		/// dt is not cleared.
		/// </summary>
		public DataTable LookupData(DataTable dt, DataRow rw)
			{
			if (dt == null)
				return dt;
			try
				{
				OpenConnection();
				try
					{
					try
						{
						if (dt.DataSet != null)
							dt.DataSet.EnforceConstraints = false;
						SetTableMappings();
						_adapter.SelectCommand =
							SqlBuilder.PrepGetCmd(_dataProviderType, rw, _dataTableMappings);
						_adapter.SelectCommand.Connection = _conn;
						_adapter.SelectCommand.CommandTimeout = _commandTimeout;
						if (_useCmdTrace)
							_tracedCmds.Add(GetCmdTrace(_adapter.SelectCommand));
						dt.BeginLoadData();
						((DbDataAdapter)_adapter).Fill(dt);
						dt.EndLoadData();
						}
					catch
						{
						throw;
						}
					finally
						{
						_adapter.SelectCommand.Dispose();
						}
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
			finally
				{
				if (_autoDispose) CloseConnection();
				}
			return dt;
			}
		#endregion

		#region GetData - fetches a single record along with child records*
		/// <summary>
		/// Clears every table in ds, not only the one for rw, before loading the row; child tables
		/// are then refilled through GetChildData so the set holds only this record and its
		/// descendants.
		/// </summary>
		public DataSet GetData(DataSet ds, DataRow rw)
			{
			if (ds == null)
				return ds;
			try
				{
				OpenConnection();
				ds.EnforceConstraints = false;
				SetTableMappings();
				DataTable dt = ds.Tables[rw.Table.TableName];

				_adapter.SelectCommand = SqlBuilder.PrepGetCmd(_dataProviderType, rw, _dataTableMappings);
				_adapter.SelectCommand.Connection = _conn;
				_adapter.SelectCommand.CommandTimeout = _commandTimeout;
				if (_useCmdTrace)
					_tracedCmds.Add(GetCmdTrace(_adapter.SelectCommand));
				ds.Clear();
				dt.BeginLoadData();
				((DbDataAdapter)_adapter).Fill(dt);
				dt.EndLoadData();
				_adapter.SelectCommand.Dispose();
				GetChildData(ds, dt);
				}
			catch
				{
				throw;
				}
			finally
				{
				if (_autoDispose) CloseConnection();
				}
			return ds;
			}

		/// <summary>
		/// For each child relation, one template row is filled with the key values of each parent
		/// row and used to build a select that fills the child table; it then recurses into that
		/// child table. The template row is never added to the table and is reused, so each parent
		/// overwrites its key columns. A query runs only when all parent key columns have a value:
		/// with two key columns and one of them DBNull, the count reaches 1 of 2 and that parent's
		/// children are not fetched.
		/// </summary>
		private void GetChildData(DataSet ds, DataTable dt)
			{
			int i;
			DataTable dtc;
			foreach (DataRelation dr in dt.ChildRelations)
				{
				dtc = ds.Tables[dr.ChildTable.TableName];
				// A lone Added row is treated as a placeholder; Delete on an Added row removes it
				// from the table at once.
				if (dtc.Rows.Count == 1 && dtc.Rows[0].RowState == DataRowState.Added)
					dtc.Rows[0].Delete();
				DataRow rw = dtc.NewRow();
				foreach (DataRow prw in dt.Rows)
					{
					i = 0;
					for (int j = 0; j < dr.ParentColumns.Length; j++)
						{
						if (SqlBuilder.HasValue(prw[dr.ParentColumns[j]]))
							{
							rw[dr.ChildColumns[j]] = prw[dr.ParentColumns[j]];
							i++;
							}
						}
					if (i == dr.ParentColumns.Length)
						{
						_adapter.SelectCommand = SqlBuilder.PrepSelectCmd(_dataProviderType, rw, null, _dataTableMappings);
						_adapter.SelectCommand.Connection = _conn;
						_adapter.SelectCommand.CommandTimeout = _commandTimeout;
						if (_useCmdTrace)
							_tracedCmds.Add(GetCmdTrace(_adapter.SelectCommand));
						dtc.BeginLoadData();
						((DbDataAdapter)_adapter).Fill(dtc);
						dtc.EndLoadData();
						_adapter.SelectCommand.Dispose();
						}
					}
				GetChildData(ds, dtc);
				}
			}
		#endregion
		#endregion

		#region Updates - commits recordsets, returns void or an updated recordset
		#region StoreData - updates marked records for a dataset
		/// <summary>
		/// Each non-view table is updated in the order of ds.Tables, with Update sending its
		/// deleted, added and modified rows through the three prepared commands inside one
		/// transaction; any failure rolls the transaction back and rethrows.
		/// </summary>
		public DataSet StoreData(DataSet ds)
			{
			IDbTransaction tr = null;
			try
				{
				OpenConnection();
				tr = _conn.BeginTransaction();
				SetTableMappings();
				foreach (DataTable dt in ds.Tables)
					{
					if (!SqlBuilder.IsView(dt))
						{
						_adapter.InsertCommand = SqlBuilder.PrepInsertCmd(_dataProviderType, dt, _dataTableMappings);
						_adapter.UpdateCommand = SqlBuilder.PrepUpdateCmd(_dataProviderType, dt, _dataTableMappings);
						_adapter.DeleteCommand = SqlBuilder.PrepDeleteCmd(_dataProviderType, dt, _dataTableMappings);
						_adapter.InsertCommand.CommandTimeout = _commandTimeout;
						_adapter.UpdateCommand.CommandTimeout = _commandTimeout;
						_adapter.DeleteCommand.CommandTimeout = _commandTimeout;
						_adapter.InsertCommand.Connection = _conn;
						_adapter.UpdateCommand.Connection = _conn;
						_adapter.DeleteCommand.Connection = _conn;
						_adapter.InsertCommand.Transaction = tr;
						_adapter.UpdateCommand.Transaction = tr;
						_adapter.DeleteCommand.Transaction = tr;
						if (_useCmdTrace)
							_tracedCmds.Add(GetCmdTrace(_adapter.InsertCommand));
						if (_useCmdTrace)
							_tracedCmds.Add(GetCmdTrace(_adapter.UpdateCommand));
						if (_useCmdTrace)
							_tracedCmds.Add(GetCmdTrace(_adapter.DeleteCommand));
						((DbDataAdapter)_adapter).Update(dt);
						}
					}
				// Reached only after every table has updated without error.
				tr.Commit();
				}
			catch (Exception ex)
				{
				try
					{
					tr.Rollback();
					}
				finally
					{
					throw ex;
					}
				}
			finally
				{
				if (tr != null)
					tr.Dispose();
				if (_autoDispose) CloseConnection();
				}
			return ds;
			}
		#endregion

		#region StoreData - updates parent and child records*

		/// <summary>
		/// Owns the transaction here: it opens the connection, begins the transaction, delegates to
		/// the overload that takes a transaction and commits, or on failure rolls back and
		/// rethrows.
		/// </summary>
		public DataSet StoreData(DataSet ds, DataTable dt)
			{
			IDbTransaction tr = null;
			try
				{
				OpenConnection();
				tr = _conn.BeginTransaction();
				SetTableMappings();
				StoreData(ds, dt, tr);
				tr.Commit();
				}
			catch (Exception ex)
				{
				try
					{
					tr.Rollback();
					}
				finally
					{
					throw ex;
					}
				}
			finally
				{
				if (tr != null)
					tr.Dispose();
				if (_autoDispose) CloseConnection();
				}
			return ds;
			}

		/// <summary>
		/// The caller owns the transaction and the open connection; this overload neither opens,
		/// commits nor closes. Deletes run first, child tables before their parents, then added and
		/// modified rows run parent first, so child rows are not inserted before the parent rows
		/// they refer to.
		/// </summary>
		public DataSet StoreData(DataSet ds, DataTable dt, IDbTransaction trans)
			{
			try
				{
				SetTableMappings();
				StoreDeletedRows(ds, dt, trans);
				StoreTableData(ds, dt, trans);
				}
			catch
				{
				throw;
				}
			return ds;
			}

		/// <summary>
		/// A view returns at once, so child tables reachable only through a view are not stored.
		/// Only Added and ModifiedCurrent rows are sent here because deleted rows were already sent
		/// by StoreDeletedRows.
		/// </summary>
		private void StoreTableData(DataSet ds, DataTable dt, IDbTransaction trans)
			{
			if (SqlBuilder.IsView(dt))
				return;

			_adapter.InsertCommand = SqlBuilder.PrepInsertCmd(_dataProviderType, dt, _dataTableMappings);
			_adapter.UpdateCommand = SqlBuilder.PrepUpdateCmd(_dataProviderType, dt, _dataTableMappings);
			_adapter.DeleteCommand = SqlBuilder.PrepDeleteCmd(_dataProviderType, dt, _dataTableMappings);
			_adapter.InsertCommand.CommandTimeout = _commandTimeout;
			_adapter.UpdateCommand.CommandTimeout = _commandTimeout;
			_adapter.DeleteCommand.CommandTimeout = _commandTimeout;
			_adapter.InsertCommand.Connection = _conn;
			_adapter.UpdateCommand.Connection = _conn;
			_adapter.DeleteCommand.Connection = _conn;
			_adapter.InsertCommand.Transaction = trans;
			_adapter.UpdateCommand.Transaction = trans;
			_adapter.DeleteCommand.Transaction = trans;
			if (_useCmdTrace)
				_tracedCmds.Add(GetCmdTrace(_adapter.InsertCommand));
			if (_useCmdTrace)
				_tracedCmds.Add(GetCmdTrace(_adapter.UpdateCommand));
			if (_useCmdTrace)
				_tracedCmds.Add(GetCmdTrace(_adapter.DeleteCommand));
			try
				{
				((DbDataAdapter)_adapter).Update(dt.Select(string.Empty, string.Empty, DataViewRowState.Added | DataViewRowState.ModifiedCurrent));
				}
			finally
				{
				_adapter.InsertCommand.Dispose();
				_adapter.UpdateCommand.Dispose();
				_adapter.DeleteCommand.Dispose();
				}

			// Recurses only through relations that carry a foreign key constraint and skips
			// relations from a table to itself.
			foreach (DataRelation ccr in dt.ChildRelations)
				{
				if (ccr.ChildKeyConstraint != null && ccr.ChildTable != dt)
					{
					DataTable dtc = ds.Tables[ccr.ChildTable.TableName];
					StoreTableData(ds, dtc, trans);
					}
				}
			}

		// Deletes the removed rows of the child tables before those of the table itself, so a
		// parent row is deleted only after its child rows.
		private void StoreDeletedRows(DataSet ds, DataTable dt, IDbTransaction trans)
			{
			if (SqlBuilder.IsView(dt))
				return;
			foreach (DataRelation ccr in dt.ChildRelations)
				{
				if (ccr.ChildKeyConstraint != null && ccr.ChildTable != dt)
					StoreDeletedRows(ds, ds.Tables[ccr.ChildTable.TableName], trans);
				}
			// A table with no deleted rows sends nothing and builds no command.
			DataRow[] deletedRows = dt.Select(string.Empty, string.Empty, DataViewRowState.Deleted);
			if (deletedRows.Length == 0)
				return;
			_adapter.DeleteCommand = SqlBuilder.PrepDeleteCmd(_dataProviderType, dt, _dataTableMappings);
			_adapter.DeleteCommand.Connection = _conn;
			_adapter.DeleteCommand.CommandTimeout = _commandTimeout;
			_adapter.DeleteCommand.Transaction = trans;
			try
				{
				((DbDataAdapter)_adapter).Update(deletedRows);
				}
			finally
				{
				_adapter.DeleteCommand.Dispose();
				}
			}
		#endregion

		#region DeleteData - deletes parent and child records*
		/// <summary>
		/// Marks every row of dt and of its constraint-linked child tables as deleted and sends the
		/// deletes in one transaction. On failure RejectChanges undoes every pending change in ds,
		/// including changes made before this call, and the transaction is rolled back.
		/// </summary>
		public DataSet DeleteData(DataSet ds, DataTable dt)
			{
			IDbTransaction tr = null;
			try
				{
				OpenConnection();
				tr = _conn.BeginTransaction();
				SetTableMappings();
				DeleteTableData(ds, dt, tr);
				tr.Commit();
				}
			catch (Exception ex)
				{
				try
					{
					ds.RejectChanges();
					tr.Rollback();
					}
				finally
					{
					throw ex;
					}
				}
			finally
				{
				if (tr != null)
					tr.Dispose();
				if (_autoDispose) CloseConnection();
				}
			return ds;
			}
		/// <summary>
		/// Works inside the caller's transaction; on failure it rejects all pending changes in ds
		/// but leaves rollback to the caller.
		/// </summary>
		public DataSet DeleteData(DataSet ds, DataTable dt, IDbTransaction trans)
			{
			try
				{
				SetTableMappings();
				DeleteTableData(ds, dt, trans);
				}
			catch (Exception ex)
				{
				try
					{
					ds.RejectChanges();
					}
				finally
					{
					throw ex;
					}
				}
			return ds;
			}

		/// <summary>
		/// Child tables are handled first so their rows are deleted before the parent rows. Rows
		/// are deleted from the last index down because Delete on an Added row removes it and would
		/// shift the rows after it. The deletes are sent from a copy, which keeps the row states,
		/// so dt itself keeps its rows marked Deleted.
		/// </summary>
		private void DeleteTableData(DataSet ds, DataTable dt, IDbTransaction trans)
			{
			int i;
			foreach (DataRelation ccr in dt.ChildRelations)
				{
				if (ccr.ChildKeyConstraint != null)
					{
					DataTable dtc = ds.Tables[ccr.ChildTable.TableName];
					DeleteTableData(ds, dtc, trans);
					}
				}
			if (SqlBuilder.IsView(dt))
				return;
			if (dt.Rows.Count == 0)
				return;
			for (i = dt.Rows.Count - 1; i >= 0; i--)
				{
				dt.Rows[i].Delete();
				}
			DataTable dtCopy = dt.Copy();
			_adapter.DeleteCommand = SqlBuilder.PrepDeleteCmd(_dataProviderType, dtCopy, _dataTableMappings);
			_adapter.DeleteCommand.Connection = _conn;
			_adapter.DeleteCommand.CommandTimeout = _commandTimeout;
			_adapter.DeleteCommand.Transaction = trans;
			if (_useCmdTrace)
				_tracedCmds.Add(GetCmdTrace(_adapter.DeleteCommand));
			try
				{
				((DbDataAdapter)_adapter).Update(dtCopy);
				}
			finally
				{
				_adapter.DeleteCommand.Dispose();
				dtCopy.Dispose();
				}
			}
		#endregion
		#endregion

		#region Query/Update field(s) - not record level
		#region GetFieldData

		/// <summary>
		/// Reads only the first row of the result; reader column i goes to cols[i], so the field
		/// command must select the columns in the order of cols. With no row returned, rw is left
		/// unchanged.
		/// </summary>
		public DataRow GetFieldData(DataRow rw, DataColumn[] cols)
			{
			try
				{
				OpenConnection();
				using (IDbCommand cmd = SqlBuilder.PrepGetFieldCmd(_dataProviderType, rw, cols, _dataTableMappings))
					{
					if (_useCmdTrace)
						_tracedCmds.Add(GetCmdTrace(cmd));
					cmd.Connection = _conn;
					cmd.CommandTimeout = _commandTimeout;
					using (IDataReader datareader = cmd.ExecuteReader())
						{
						if (datareader.Read())
							{
							for (int i = 0; i < cols.Length; i++)
								{
								rw[cols[i]] = datareader.GetValue(i);
								}
							}
						}
					}
				}
			catch
				{
				throw;
				}
			finally
				{
				if (_autoDispose) CloseConnection();
				}
			return rw;
			}
		#endregion

		#region SetFieldData
		/// <summary>
		/// Returns the number of records the update command reports as affected.
		/// </summary>
		public int SetFieldData(DataRow rw, DataColumn[] cols)
			{
			int noOfRecords;
			try
				{
				OpenConnection();
				using (IDbCommand cmd = SqlBuilder.PrepSetFieldCmd(_dataProviderType, rw, cols, _dataTableMappings))
					{
					if (_useCmdTrace)
						_tracedCmds.Add(GetCmdTrace(cmd));
					cmd.Connection = _conn;
					cmd.CommandTimeout = _commandTimeout;
					noOfRecords = cmd.ExecuteNonQuery();
					}
				}
			catch
				{
				throw;
				}
			finally
				{
				if (_autoDispose) CloseConnection();
				}
			return noOfRecords;
			}
		#endregion
		#endregion

		#region QueryFieldValues - Retrieves a field subset from a table*
		/// <summary>
		/// Builds the query text directly from the arguments: ("Cust", "Name", "Age &gt; 3") gives
		/// "select Name from" the mapped source table of Cust, then "where Age &gt; 3 order by
		/// Name". A separate adapter loads the result into a new unnamed table of a new set, and
		/// the connection is closed whatever autoDispose is.
		/// </summary>
		public DataSet QueryFieldValues(string tablename, string fieldname, string key)
			{
			DataSet ds = new DataSet();
			IDbDataAdapter da = SqlBuilder.DbAdapter(_dataProviderType);
			IDbCommand cmd = SqlBuilder.DbCommand(_dataProviderType);

			ds.EnforceConstraints = false;
			ds.Tables.Add();
			try
				{
				OpenConnection();
				SetTableMappings(da);
				cmd.CommandText = "select " + fieldname + " from " + SqlBuilder.GetSourceTable(tablename, _dataTableMappings) + " ";
				// A null or empty key leaves out the where clause, so every row of the table is
				// returned.
				if (!String.IsNullOrEmpty(key))
					cmd.CommandText += "where " + key + " ";
				cmd.CommandText += "order by " + fieldname;
				da.SelectCommand = cmd;
				da.SelectCommand.Connection = _conn;
				da.SelectCommand.CommandTimeout = _commandTimeout;
				ds.Tables[0].BeginLoadData();
				((DbDataAdapter)da).Fill(ds, ds.Tables[0].TableName);
				ds.Tables[0].EndLoadData();
				return ds;
				}
			finally
				{
				if (da.SelectCommand != null)
					da.SelectCommand.Dispose();
				cmd.Dispose();
				CloseConnection();
				}
			}
		#endregion

		#region ReplaceFieldValues*
		/// <summary>
		/// Runs "update" on the mapped source table with the set and where text taken as given,
		/// returns the number of rows affected, and closes the connection whatever autoDispose is.
		/// </summary>
		public int ReplaceFieldValues(string tablename, string newfieldexpr, string oldfieldexpr)
			{
			IDbDataAdapter da = SqlBuilder.DbAdapter(_dataProviderType);
			IDbCommand cmd = SqlBuilder.DbCommand(_dataProviderType);
			try
				{
				OpenConnection();
				SetTableMappings(da);
				cmd.CommandText = "update " + SqlBuilder.GetSourceTable(tablename, _dataTableMappings) + " set " + newfieldexpr
					+ " where " + oldfieldexpr;
				cmd.CommandType = CommandType.Text;
				cmd.Connection = _conn;
				cmd.CommandTimeout = _commandTimeout;
				return cmd.ExecuteNonQuery();
				}
			finally
				{
				cmd.Dispose();
				CloseConnection();
				}
			}
		#endregion

		#region PivotData*
		/// <summary>
		/// Turns rows of key columns plus a name and a value column into one row per key with one
		/// string column for each distinct name. The reader must be grouped by keyColumn, because a
		/// new output row starts whenever the key text changes. Example with separator ",": rows
		/// (1, Color, Red), (1, Color, Blue), (1, Size, L) give one row 1 with Color "Red,Blue" and
		/// Size "L"; rows added earlier hold DBNull in columns that appear later.
		/// </summary>
		public static DataTable PivotData(IDataReader dataValues, string keyColumn, string pivotNameColumn, string pivotValueColumn, string valueSep)
			{
			int idx;
			DataRow dr;
			dr = null;
			DataTable dt = new DataTable();

			string last = "INITIAL_VALUE";
			string col;
			string val;
			int pivCol;
			int pivVal = dataValues.GetOrdinal(pivotNameColumn);
			pivCol = dataValues.GetOrdinal(pivotValueColumn);
			// The fixed columns are every reader column except the two pivot columns, kept in
			// reader order with their reader types.
			for (idx = 0; idx <= dataValues.FieldCount - 1; idx++)
				{
				if (idx != pivCol && idx != pivVal)
					dt.Columns.Add(dataValues.GetName(idx), dataValues.GetFieldType(idx));
				}
			while (dataValues.Read())
				{
				// Keys are compared as text, and the first row read always starts a new output row
				// because dr is still null then.
				if (dataValues[keyColumn].ToString() != last)
					{
					if (dr != null)
						dt.Rows.Add(dr);
					dr = dt.NewRow();
					// The inclusive bound FieldCount - 3 copies FieldCount - 2 values, one for
					// each fixed column, looked up in the reader by column name.
					for (idx = 0; idx <= dataValues.FieldCount - 3; idx++)
						{
						dr[idx] = dataValues[dt.Columns[idx].ColumnName];
						}
					last = dataValues[keyColumn].ToString();
					}
				col = dataValues[pivVal].ToString();
				if (!dt.Columns.Contains(col))
					dt.Columns.Add(col, typeof(string));
				// An empty cell takes the value as it is; a filled one gets the separator and then
				// the new value appended.
				if (!Convert.IsDBNull(dr[col]))
					val = dr[col].ToString();
				else
					val = string.Empty;
				if (val.Length > 0)
					val += valueSep;
				dr[col] = val + dataValues[pivCol].ToString();
				}
			// The last group is added after the loop; an empty reader gives a table with only the
			// fixed columns and no rows.
			if (dr != null)
				dt.Rows.Add(dr);
			return dt;
			}
		#endregion

		/// <summary>
		/// Appends each parameter as name = value after the command text; a parameter whose Value
		/// is null makes ToString throw, and the text DBNull is written instead.
		/// </summary>
		private static string GetCmdTrace(IDbCommand cmd)
			{
			string result = cmd.CommandText;
			result += " ('CLIENT' = ";
			foreach (IDbDataParameter par in cmd.Parameters)
				{
				result = result + par.ParameterName + " = ";
				try
					{
					result += par.Value.ToString();
					}
				catch
					{
					result += "DBNull";
					}
				result += " ";
				}
			return result;
			}
		}
	}
