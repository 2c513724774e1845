/*
 * Holds the provider type, connection string, command timeout and table mappings that
 * DataSetAccess reads once when it is constructed.
 */
using System.Data.Common;
namespace Caltevan.Data.Access
	{
	public class DbSettings
		{
		#region Fields
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _connString;

		/// <summary>Logon names and user initials that no user may take</summary>
		public string[] NLogonName = new string[0];
		public string[] NUserInit = new string[0];

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataProviderType _connType;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _commandTimeout;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataTableMappingCollection _dataTableMappings;
		#endregion

		#region Constructors
		/// <summary>
		/// Every constructor gives a new, empty mapping collection, so until entries are added no
		/// table mappings reach the adapter.
		/// </summary>
		public DbSettings(DataProviderType connType, string connString, int commandTimeOut)
			{
			ConnType = connType;
			ConnString = connString;
			CommandTimeout = commandTimeOut;
			TableMapping = new DataTableMappingCollection();
			}
		public DbSettings(DataProviderType connType, string connString)
			{
			ConnType = connType;
			ConnString = connString;
			// Without an explicit value the command timeout is 180, which DataSetAccess then puts
			// on each command it runs.
			CommandTimeout = 180;
			TableMapping = new DataTableMappingCollection();
			}
		#endregion

		#region Public properties
		public string ConnString
			{
			get { return _connString; }
			set { _connString = value; }
			}

		public DataProviderType ConnType
			{
			get { return _connType; }
			set { _connType = value; }
			}

		public int CommandTimeout
			{
			get { return _commandTimeout; }
			set { _commandTimeout = value; }
			}

		/// <summary>
		/// The collection is handed over by reference, so entries added after a DataSetAccess is
		/// built still reach its next operation.
		/// </summary>
		public DataTableMappingCollection TableMapping
			{
			get { return _dataTableMappings; }
			set { _dataTableMappings = value; }
			}
		#endregion
		}
	}
