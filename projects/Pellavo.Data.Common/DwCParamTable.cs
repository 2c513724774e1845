/*
 * Defines a typed DataTable for parameter rows and the typed row class that goes with it. The
 * default constructor builds ten columns and a primary key on ParamID through InitClass. The
 * serialization constructor and Clone bind only the column fields, through InitVars, so both
 * methods must name the same columns. Rows are made by NewRow and filled through the row's Val
 * properties, which reach their column through the row's Table and its Col properties. They are
 * then stored with AddRow or found by key with FindByParamID.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Pellavo.Data.Common
{

	/// <summary>
	///Represents the DwCParam table.
	///</summary>
	[Serializable, DesignTimeVisible(true)]
	public class DwCParamTable : DataTable, System.Collections.IEnumerable
	{
		
		[NonSerialized]
		public const string BaseTableName = "DwCParam";

		#region column definitions
		/// <summary>
		/// Each column field is set by InitClass or InitVars and read by its Col property. It is
		/// not serialized, so on a deserialized table it is null until InitVars has run.
		/// </summary>
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValParamID;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValCollID;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValParamName;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValTermsOfUse;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValLicenseType;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValLicenseUrl;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValArchiveLoc;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValImageLibURL;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValModInit;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValModDate;
		#endregion

		/// <summary>
		/// InitClass runs between BeginInit and EndInit, so the table applies the column and key
		/// setup as one batch when EndInit is called.
		/// </summary>
		public DwCParamTable()
		: base(Locales.SvcGetMessage(-302347482))
		{
			this.BeginInit();
			InitClass();
			this.EndInit();
		}

		/// <summary>
		/// Only table-level settings are copied. No columns, constraints or rows are added, so
		/// every column field stays null, the Col and Val accessors cannot be used, and
		/// FindByParamID has no primary key to search.
		/// </summary>
		public DwCParamTable(DataTable table)
			: base(table.TableName) 
		{
			// copy properties
			if (table.DataSet == null || table.CaseSensitive != table.DataSet.CaseSensitive)
				this.CaseSensitive = table.CaseSensitive;
			// Like CaseSensitive above and Namespace below, Locale is copied only when the source
			// has no DataSet or differs from its DataSet. A value the source only inherits
			// therefore stays inherited here.
			if (table.DataSet == null || table.Locale.ToString() != table.DataSet.Locale.ToString())
				this.Locale = table.Locale;
			if (table.DataSet == null || (table.Namespace != table.DataSet.Namespace))
				this.Namespace = table.Namespace;
			
			this.Prefix = table.Prefix;
			this.MinimumCapacity = table.MinimumCapacity;
			this.DisplayExpression = table.DisplayExpression;
		}

		/// <summary>
		/// The base constructor restores the schema and rows, and InitVars then binds the
		/// non-serialized column fields by name.
		/// </summary>
		protected DwCParamTable(SerializationInfo info,StreamingContext context)
			: base(info,context) 
		{
			InitVars();
		}

		private void InitClass()
		{
			// The locale is taken from the current thread's culture when the table is built, so
			// string comparison, sorting and filter expressions follow that culture.
			Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			columnValParamID = new DataColumn(Locales.SvcGetMessage(-302341909), typeof(int), string.Empty, MappingType.Element);
			// A column that disallows null and has DBNull as its default must be given a value
			// before Rows.Add, or the add throws. Here that holds for ParamID, CollID, ParamName,
			// ModInit and ModDate.
			columnValParamID.AllowDBNull = false;
			columnValParamID.DefaultValue = Convert.DBNull;
			Columns.Add(columnValParamID);
			columnValCollID = new DataColumn(Locales.SvcGetMessage(-302347092), typeof(int), string.Empty, MappingType.Element);
			columnValCollID.AllowDBNull = false;
			columnValCollID.DefaultValue = Convert.DBNull;
			Columns.Add(columnValCollID);
			columnValParamName = new DataColumn(Locales.SvcGetMessage(-302340281), typeof(String), string.Empty, MappingType.Element);
			columnValParamName.AllowDBNull = false;
			// A string longer than MaxLength is rejected when assigned; a 51-character ParamName
			// fails against this limit of 50.
			columnValParamName.MaxLength = 50;
			columnValParamName.DefaultValue = Convert.DBNull;
			Columns.Add(columnValParamName);
			columnValTermsOfUse = new DataColumn(Locales.SvcGetMessage(-302341923), typeof(String), string.Empty, MappingType.Element);
			columnValTermsOfUse.AllowDBNull = true;
			columnValTermsOfUse.MaxLength = 512;
			columnValTermsOfUse.DefaultValue = Convert.DBNull;
			Columns.Add(columnValTermsOfUse);
			columnValLicenseType = new DataColumn(Locales.SvcGetMessage(-302341940), typeof(String), string.Empty, MappingType.Element);
			columnValLicenseType.AllowDBNull = true;
			columnValLicenseType.MaxLength = 100;
			columnValLicenseType.DefaultValue = Convert.DBNull;
			Columns.Add(columnValLicenseType);
			columnValLicenseUrl = new DataColumn(Locales.SvcGetMessage(-302342086), typeof(String), string.Empty, MappingType.Element);
			columnValLicenseUrl.AllowDBNull = true;
			columnValLicenseUrl.MaxLength = 255;
			columnValLicenseUrl.DefaultValue = Convert.DBNull;
			Columns.Add(columnValLicenseUrl);
			columnValArchiveLoc = new DataColumn(Locales.SvcGetMessage(-302342103), typeof(String), string.Empty, MappingType.Element);
			columnValArchiveLoc.AllowDBNull = true;
			columnValArchiveLoc.MaxLength = 255;
			columnValArchiveLoc.DefaultValue = Convert.DBNull;
			Columns.Add(columnValArchiveLoc);
			columnValImageLibURL = new DataColumn(Locales.SvcGetMessage(-302341018), typeof(String), string.Empty, MappingType.Element);
			columnValImageLibURL.AllowDBNull = true;
			columnValImageLibURL.MaxLength = 255;
			columnValImageLibURL.DefaultValue = Convert.DBNull;
			Columns.Add(columnValImageLibURL);
			columnValModInit = new DataColumn(Locales.SvcGetMessage(-302346840), typeof(String), string.Empty, MappingType.Element);
			columnValModInit.AllowDBNull = false;
			columnValModInit.MaxLength = 10;
			columnValModInit.DefaultValue = Convert.DBNull;
			Columns.Add(columnValModInit);
			columnValModDate = new DataColumn(Locales.SvcGetMessage(-302346854), typeof(DateTime), string.Empty, MappingType.Element);
			columnValModDate.AllowDBNull = false;
			columnValModDate.DefaultValue = Convert.DBNull;
			Columns.Add(columnValModDate);
			// The last argument, true, makes this unique constraint on ParamID the primary key
			// that FindByParamID searches. Its name is TableName joined with a fixed suffix.
			this.Constraints.Add(TableName + Locales.SvcGetMessage(-302347053), new DataColumn[] { columnValParamID }, true);
			// ExtendedProperties.Add throws on a duplicate key, so InitClass must run only once
			// per instance.
			ExtendedProperties.Add(Locales.SvcGetMessage(-302347047), string.Empty);
		}

		/// <summary>
		/// Each lookup must use the same name as InitClass. A name that is not found leaves its
		/// field null, and the accessors for that column then fail.
		/// </summary>
		internal void InitVars()
		{
			columnValParamID = Columns[Locales.SvcGetMessage(-302341909)];
			columnValCollID = Columns[Locales.SvcGetMessage(-302347092)];
			columnValParamName = Columns[Locales.SvcGetMessage(-302340281)];
			columnValTermsOfUse = Columns[Locales.SvcGetMessage(-302341923)];
			columnValLicenseType = Columns[Locales.SvcGetMessage(-302341940)];
			columnValLicenseUrl = Columns[Locales.SvcGetMessage(-302342086)];
			columnValArchiveLoc = Columns[Locales.SvcGetMessage(-302342103)];
			columnValImageLibURL = Columns[Locales.SvcGetMessage(-302341018)];
			columnValModInit = Columns[Locales.SvcGetMessage(-302346840)];
			columnValModDate = Columns[Locales.SvcGetMessage(-302346854)];
		}

		protected override DataTable CreateInstance()
		{
			return new DwCParamTable();
		}

		/// <summary>
		/// base.Clone builds the new table through CreateInstance. InitVars then points the clone's
		/// fields at the clone's own columns and not at this table's.
		/// </summary>
		public override DataTable Clone()
		{
			DwCParamTable cln = (DwCParamTable)base.Clone();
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
				// The count includes rows in the Deleted state that are still in the collection.
				return this.Rows.Count;
			}
		}

		#region table properties
		[Browsable(false)]
		public DataColumn ColParamID
		{
			get
			{
				return columnValParamID;
			}
		}

		[Browsable(false)]
		public DataColumn ColCollID
		{
			get
			{
				return columnValCollID;
			}
		}

		[Browsable(false)]
		public DataColumn ColParamName
		{
			get
			{
				return columnValParamName;
			}
		}

		[Browsable(false)]
		public DataColumn ColTermsOfUse
		{
			get
			{
				return columnValTermsOfUse;
			}
		}

		[Browsable(false)]
		public DataColumn ColLicenseType
		{
			get
			{
				return columnValLicenseType;
			}
		}

		[Browsable(false)]
		public DataColumn ColLicenseUrl
		{
			get
			{
				return columnValLicenseUrl;
			}
		}

		[Browsable(false)]
		public DataColumn ColArchiveLoc
		{
			get
			{
				return columnValArchiveLoc;
			}
		}

		[Browsable(false)]
		public DataColumn ColImageLibURL
		{
			get
			{
				return columnValImageLibURL;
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

		public DwCParamTableRow this[int index]
		{
			get
			{
				// An index at or past Count returns null instead of throwing. A negative index
				// still reaches Rows, which throws.
				if(this.Rows.Count <=  index)
					return null;
				return ((DwCParamTableRow)(this.Rows[index]));
			}
		}

		/// <summary>
		/// The row must come from NewRow on this table and have every non-null column set. A
		/// ParamID that is already present breaks the primary key and is rejected.
		/// </summary>
		public void AddRow(DwCParamTableRow row)
		{
			this.Rows.Add(row);
		}

		/// <summary>
		/// The returned row is detached and is not counted until it is passed to AddRow.
		/// </summary>
		public DwCParamTableRow NewRow()
		{
			return ((DwCParamTableRow)(base.NewRow()));
		}

		/// <summary>
		/// Together with GetRowType, this makes the base class create DwCParamTableRow objects, so
		/// the casts in NewRow, the indexer and FindByParamID succeed.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
		{
			return new DwCParamTableRow(builder);
		}

		/// <summary>
		/// Rows.Remove takes the row out at once, so no Deleted row is left behind to record the
		/// change.
		/// </summary>
		public void RemoveRow(DwCParamTableRow row)
		{
			this.Rows.Remove(row);
		}

		protected override System.Type GetRowType()
		{
			return typeof(DwCParamTableRow);
		}

		/// <summary>
		///Finds a row by its primary key.
		///</summary>
		public DwCParamTableRow FindByParamID(int paramID)
		{
			// Rows.Find searches the primary key and returns null when no row has this ParamID.
			// For example, FindByParamID(7) on a table whose rows hold 3 and 5 returns null.
			return (DwCParamTableRow)Rows.Find(new Object[] {paramID});
		}
	}

	/// <summary>
	///Represents strongly named DataRow class.
	///</summary>
	public class DwCParamTableRow : DataRow
	{
		internal DwCParamTableRow(DataRowBuilder rb) : base(rb)
		{
		}
		/// <summary>
		/// A row made by NewRow reports the table that made it even while detached, so the Val
		/// properties work before AddRow.
		/// </summary>
		public DwCParamTable Table
		{
			get
			{
				return (DwCParamTable)base.Table;
			}
		}
		/// <summary>
		/// Val properties take and return object. A null-allowed column that holds no value returns
		/// DBNull.Value, not null, and a value that cannot be stored as the column's type fails on
		/// assignment.
		/// </summary>
		public object ValParamID
		{
			get { return this[Table.ColParamID]; }
			set { this[Table.ColParamID] = value; }
		}

		public object ValCollID
		{
			get { return this[Table.ColCollID]; }
			set { this[Table.ColCollID] = value; }
		}

		public object ValParamName
		{
			get { return this[Table.ColParamName]; }
			set { this[Table.ColParamName] = value; }
		}

		public object ValTermsOfUse
		{
			get { return this[Table.ColTermsOfUse]; }
			set { this[Table.ColTermsOfUse] = value; }
		}

		public object ValLicenseType
		{
			get { return this[Table.ColLicenseType]; }
			set { this[Table.ColLicenseType] = value; }
		}

		public object ValLicenseUrl
		{
			get { return this[Table.ColLicenseUrl]; }
			set { this[Table.ColLicenseUrl] = value; }
		}

		public object ValArchiveLoc
		{
			get { return this[Table.ColArchiveLoc]; }
			set { this[Table.ColArchiveLoc] = value; }
		}

		public object ValImageLibURL
		{
			get { return this[Table.ColImageLibURL]; }
			set { this[Table.ColImageLibURL] = value; }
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
