/*
 * Defines a typed DataTable with one row per account, keyed by AccountID, holding server, port,
 * SSL, login and sender columns, plus the typed row class that goes with it. The default
 * constructor builds the eleven columns and the primary key through InitClass. After
 * deserialization or Clone, only the column fields are bound again, through InitVars, so InitClass
 * and InitVars must agree on every name. Callers make rows with NewRow, fill them through the
 * row's Val properties, and then add them with AddRow or look them up with FindByAccountID.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Pellavo.Data.Common
{

	/// <summary>
	///Represents the EMailAccount table.
	///</summary>
	[Serializable, DesignTimeVisible(true)]
	public class EMailAccountTable : DataTable, System.Collections.IEnumerable
	{
		
		[NonSerialized]
		public const string BaseTableName = "EMailAccount";

		#region column definitions
		/// <summary>
		/// Like the other column fields, this one is not serialized and is filled only by InitClass
		/// or InitVars. Its Col property returns null until one of them has run.
		/// </summary>
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValAccountID;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValUserName;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValSMTPServer;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValSMTPPort;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValUseSSL;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValLoginName;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValLoginPassword;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValSenderEMail;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValSenderName;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValModInit;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValModDate;
		#endregion

		/// <summary>
		/// Column, constraint and property setup is wrapped in BeginInit and EndInit, so the table
		/// applies it as one batch at EndInit.
		/// </summary>
		public EMailAccountTable()
		: base(Locales.SvcGetMessage(-302347497))
		{
			this.BeginInit();
			InitClass();
			this.EndInit();
		}

		/// <summary>
		/// Only settings such as case sensitivity, locale, namespace, prefix, capacity and display
		/// expression are copied. The result has no columns or key, so its Col, Val and
		/// FindByAccountID members cannot be used.
		/// </summary>
		public EMailAccountTable(DataTable table)
			: base(table.TableName) 
		{
			// copy properties
			if (table.DataSet == null || table.CaseSensitive != table.DataSet.CaseSensitive)
				this.CaseSensitive = table.CaseSensitive;
			// A setting is copied only when the source has no DataSet or differs from it, so
			// values the source just inherits from its DataSet are not fixed here.
			if (table.DataSet == null || table.Locale.ToString() != table.DataSet.Locale.ToString())
				this.Locale = table.Locale;
			if (table.DataSet == null || (table.Namespace != table.DataSet.Namespace))
				this.Namespace = table.Namespace;
			
			this.Prefix = table.Prefix;
			this.MinimumCapacity = table.MinimumCapacity;
			this.DisplayExpression = table.DisplayExpression;
		}

		/// <summary>
		/// The column fields are left null by deserialization, and InitVars binds them again by
		/// column name after the base class restores the table.
		/// </summary>
		protected EMailAccountTable(SerializationInfo info,StreamingContext context)
			: base(info,context) 
		{
			InitVars();
		}

		private void InitClass()
		{
			// String comparisons, sorting and filters on this table use the culture that was
			// current on the building thread.
			Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			columnValAccountID = new DataColumn(Locales.SvcGetMessage(-302342120), typeof(int), string.Empty, MappingType.Element);
			// Every column except SMTPPort disallows null and defaults to DBNull, so each of the
			// ten must be set before the row is added, or Rows.Add throws.
			columnValAccountID.AllowDBNull = false;
			columnValAccountID.DefaultValue = Convert.DBNull;
			Columns.Add(columnValAccountID);
			columnValUserName = new DataColumn(Locales.SvcGetMessage(-302342136), typeof(String), string.Empty, MappingType.Element);
			columnValUserName.AllowDBNull = false;
			// MaxLength is checked on assignment; a 51-character UserName is rejected against the
			// limit of 50.
			columnValUserName.MaxLength = 50;
			columnValUserName.DefaultValue = Convert.DBNull;
			Columns.Add(columnValUserName);
			columnValSMTPServer = new DataColumn(Locales.SvcGetMessage(-302342023), typeof(String), string.Empty, MappingType.Element);
			columnValSMTPServer.AllowDBNull = false;
			columnValSMTPServer.MaxLength = 50;
			columnValSMTPServer.DefaultValue = Convert.DBNull;
			Columns.Add(columnValSMTPServer);
			// SMTPPort is stored as text of at most 10 characters and is the only column in this
			// table that accepts DBNull.
			columnValSMTPPort = new DataColumn(Locales.SvcGetMessage(-302342040), typeof(String), string.Empty, MappingType.Element);
			columnValSMTPPort.AllowDBNull = true;
			columnValSMTPPort.MaxLength = 10;
			columnValSMTPPort.DefaultValue = Convert.DBNull;
			Columns.Add(columnValSMTPPort);
			// UseSSL takes a bool and has no usable default, so it must be set to true or false
			// before the row can be added.
			columnValUseSSL = new DataColumn(Locales.SvcGetMessage(-302342055), typeof(bool), string.Empty, MappingType.Element);
			columnValUseSSL.AllowDBNull = false;
			columnValUseSSL.DefaultValue = Convert.DBNull;
			Columns.Add(columnValUseSSL);
			columnValLoginName = new DataColumn(Locales.SvcGetMessage(-302342068), typeof(String), string.Empty, MappingType.Element);
			columnValLoginName.AllowDBNull = false;
			columnValLoginName.MaxLength = 50;
			columnValLoginName.DefaultValue = Convert.DBNull;
			Columns.Add(columnValLoginName);
			columnValLoginPassword = new DataColumn(Locales.SvcGetMessage(-302341700), typeof(String), string.Empty, MappingType.Element);
			columnValLoginPassword.AllowDBNull = false;
			columnValLoginPassword.MaxLength = 100;
			columnValLoginPassword.DefaultValue = Convert.DBNull;
			Columns.Add(columnValLoginPassword);
			columnValSenderEMail = new DataColumn(Locales.SvcGetMessage(-302341720), typeof(String), string.Empty, MappingType.Element);
			columnValSenderEMail.AllowDBNull = false;
			columnValSenderEMail.MaxLength = 50;
			columnValSenderEMail.DefaultValue = Convert.DBNull;
			Columns.Add(columnValSenderEMail);
			columnValSenderName = new DataColumn(Locales.SvcGetMessage(-302341754), typeof(String), string.Empty, MappingType.Element);
			columnValSenderName.AllowDBNull = false;
			columnValSenderName.MaxLength = 100;
			columnValSenderName.DefaultValue = Convert.DBNull;
			Columns.Add(columnValSenderName);
			columnValModInit = new DataColumn(Locales.SvcGetMessage(-302346840), typeof(String), string.Empty, MappingType.Element);
			columnValModInit.AllowDBNull = false;
			columnValModInit.MaxLength = 10;
			columnValModInit.DefaultValue = Convert.DBNull;
			Columns.Add(columnValModInit);
			columnValModDate = new DataColumn(Locales.SvcGetMessage(-302346854), typeof(DateTime), string.Empty, MappingType.Element);
			columnValModDate.AllowDBNull = false;
			columnValModDate.DefaultValue = Convert.DBNull;
			Columns.Add(columnValModDate);
			// Passing true makes this unique constraint the primary key on AccountID, which
			// supplies the index FindByAccountID searches. Its name is the table name plus a fixed
			// suffix.
			this.Constraints.Add(TableName + Locales.SvcGetMessage(-302347053), new DataColumn[] { columnValAccountID }, true);
			// A second Add with the same key would throw, which is why this runs only from
			// InitClass, once per instance.
			ExtendedProperties.Add(Locales.SvcGetMessage(-302347047), string.Empty);
		}

		/// <summary>
		/// The names here must match InitClass exactly, or the unmatched field stays null and every
		/// accessor for that column fails.
		/// </summary>
		internal void InitVars()
		{
			columnValAccountID = Columns[Locales.SvcGetMessage(-302342120)];
			columnValUserName = Columns[Locales.SvcGetMessage(-302342136)];
			columnValSMTPServer = Columns[Locales.SvcGetMessage(-302342023)];
			columnValSMTPPort = Columns[Locales.SvcGetMessage(-302342040)];
			columnValUseSSL = Columns[Locales.SvcGetMessage(-302342055)];
			columnValLoginName = Columns[Locales.SvcGetMessage(-302342068)];
			columnValLoginPassword = Columns[Locales.SvcGetMessage(-302341700)];
			columnValSenderEMail = Columns[Locales.SvcGetMessage(-302341720)];
			columnValSenderName = Columns[Locales.SvcGetMessage(-302341754)];
			columnValModInit = Columns[Locales.SvcGetMessage(-302346840)];
			columnValModDate = Columns[Locales.SvcGetMessage(-302346854)];
		}

		protected override DataTable CreateInstance()
		{
			return new EMailAccountTable();
		}

		/// <summary>
		/// InitVars rebinds the clone's column fields to its own columns, so its Col properties do
		/// not return this table's columns.
		/// </summary>
		public override DataTable Clone()
		{
			EMailAccountTable cln = (EMailAccountTable)base.Clone();
			cln.InitVars();
			return cln;
		}

		/// <summary>
		///Gets the number of rows.
		///</summary>
		[Browsable(false)]
		public int Count
		{
			get
			{
				// Rows still in the collection in the Deleted state are counted as well.
				return this.Rows.Count;
			}
		}

		#region table properties
		[Browsable(false)]
		public DataColumn ColAccountID
		{
			get
			{
				return columnValAccountID;
			}
		}

		[Browsable(false)]
		public DataColumn ColUserName
		{
			get
			{
				return columnValUserName;
			}
		}

		[Browsable(false)]
		public DataColumn ColSMTPServer
		{
			get
			{
				return columnValSMTPServer;
			}
		}

		[Browsable(false)]
		public DataColumn ColSMTPPort
		{
			get
			{
				return columnValSMTPPort;
			}
		}

		[Browsable(false)]
		public DataColumn ColUseSSL
		{
			get
			{
				return columnValUseSSL;
			}
		}

		[Browsable(false)]
		public DataColumn ColLoginName
		{
			get
			{
				return columnValLoginName;
			}
		}

		[Browsable(false)]
		public DataColumn ColLoginPassword
		{
			get
			{
				return columnValLoginPassword;
			}
		}

		[Browsable(false)]
		public DataColumn ColSenderEMail
		{
			get
			{
				return columnValSenderEMail;
			}
		}

		[Browsable(false)]
		public DataColumn ColSenderName
		{
			get
			{
				return columnValSenderName;
			}
		}

		[Browsable(false)]
		public DataColumn ColModInit
		{
			get
			{
				return columnValModInit;
			}
		}

		[Browsable(false)]
		public DataColumn ColModDate
		{
			get
			{
				return columnValModDate;
			}
		}

		[Browsable(false)]
		public DataColumn[] PrimaryKey
		{
			get { return base.PrimaryKey; }
			set { base.PrimaryKey = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ConstraintCollection Constraints
		{
			get { return base.Constraints; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DataColumnCollection Columns
		{
			get { return base.Columns; }
		}

		#endregion

		#region IEnumerable interface support

		public System.Collections.IEnumerator GetEnumerator()
		{
			return this.Rows.GetEnumerator();
		}
		#endregion

		public EMailAccountTableRow this[int index]
		{
			get
			{
				// Returns null rather than throwing when the index is at or beyond Count. A
				// negative index is passed to Rows and throws there.
				if(this.Rows.Count <=  index)
					return null;
				return ((EMailAccountTableRow)(this.Rows[index]));
			}
		}

		/// <summary>
		/// The row must have been created by this table's NewRow, with every non-null column set.
		/// An AccountID that already exists violates the primary key, and the add is rejected.
		/// </summary>
		public void AddRow(EMailAccountTableRow row)
		{
			this.Rows.Add(row);
		}

		/// <summary>
		/// The new row is detached. It is not in Count, the indexer or FindByAccountID until AddRow
		/// stores it.
		/// </summary>
		public EMailAccountTableRow NewRow()
		{
			return ((EMailAccountTableRow)(base.NewRow()));
		}

		/// <summary>
		/// This override and GetRowType make the base class produce EMailAccountTableRow instances,
		/// which the casts in NewRow, the indexer and FindByAccountID need.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
		{
			return new EMailAccountTableRow(builder);
		}

		/// <summary>
		/// The row leaves the collection immediately instead of being marked Deleted, so no pending
		/// change remains for it.
		/// </summary>
		public void RemoveRow(EMailAccountTableRow row)
		{
			this.Rows.Remove(row);
		}

		protected override System.Type GetRowType()
		{
			return typeof(EMailAccountTableRow);
		}

		/// <summary>
		///Finds a row by its primary key.
		///</summary>
		public EMailAccountTableRow FindByAccountID(int accountID)
		{
			// Looks the key up in the primary key index and returns null when it is absent. With
			// rows for AccountID 1 and 2, FindByAccountID(3) returns null.
			return (EMailAccountTableRow)Rows.Find(new Object[] {accountID});
		}
	}

	/// <summary>
	///Represents strongly named DataRow class.
	///</summary>
	public class EMailAccountTableRow : DataRow
	{
		internal EMailAccountTableRow(DataRowBuilder rb) : base(rb)
		{
		}
		/// <summary>
		/// The cast holds because rows are only built through NewRowFromBuilder. A row from NewRow
		/// keeps this table even before AddRow, so its Val properties can be set while it is
		/// detached.
		/// </summary>
		public EMailAccountTable Table
		{
			get
			{
				return (EMailAccountTable)base.Table;
			}
		}
		/// <summary>
		/// Each Val property reads and writes through the column returned by Table's Col property,
		/// as object. A value that cannot be stored as the column's type fails on assignment, and
		/// DBNull is refused by every column but SMTPPort.
		/// </summary>
		public object ValAccountID
		{
			get { return this[Table.ColAccountID]; }
			set { this[Table.ColAccountID] = value; }
		}

		public object ValUserName
		{
			get { return this[Table.ColUserName]; }
			set { this[Table.ColUserName] = value; }
		}

		public object ValSMTPServer
		{
			get { return this[Table.ColSMTPServer]; }
			set { this[Table.ColSMTPServer] = value; }
		}

		public object ValSMTPPort
		{
			get { return this[Table.ColSMTPPort]; }
			set { this[Table.ColSMTPPort] = value; }
		}

		public object ValUseSSL
		{
			get { return this[Table.ColUseSSL]; }
			set { this[Table.ColUseSSL] = value; }
		}

		public object ValLoginName
		{
			get { return this[Table.ColLoginName]; }
			set { this[Table.ColLoginName] = value; }
		}

		public object ValLoginPassword
		{
			get { return this[Table.ColLoginPassword]; }
			set { this[Table.ColLoginPassword] = value; }
		}

		public object ValSenderEMail
		{
			get { return this[Table.ColSenderEMail]; }
			set { this[Table.ColSenderEMail] = value; }
		}

		public object ValSenderName
		{
			get { return this[Table.ColSenderName]; }
			set { this[Table.ColSenderName] = value; }
		}

		public object ValModInit
		{
			get { return this[Table.ColModInit]; }
			set { this[Table.ColModInit] = value; }
		}

		public object ValModDate
		{
			get { return this[Table.ColModDate]; }
			set { this[Table.ColModDate] = value; }
		}

	}

}
