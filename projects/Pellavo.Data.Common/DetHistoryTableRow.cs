using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Pellavo.Data.Common
{

#if REPEAT // a repeat of DetHistoryTable.cs, which is the copy built (README: files out of the build)
	/// <summary>
	///Represents the DetHistory table.
	///</summary>
	[Serializable, DesignTimeVisible(true)]
	public class DetHistoryTable : DataTable, System.Collections.IEnumerable
	{
		
		[NonSerialized]
		public const string BaseTableName = "DetHistory";

		#region column definitions
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValDetID;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValObjectID;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValTaxonID;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValTaxonName;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValTaxonNameFull;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValDetDate;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValDetTypeID;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValDetLevelID;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValDetTeamID;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValDetPerson;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValComment;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValRegInit;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValRegDate;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValModInit;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValModDate;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValRefPubl;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValNameID;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnValReceivedAs;
		#endregion

		/// <summary>
		/// Column and key setup sits between BeginInit and EndInit so the table applies it as one
		/// batch when EndInit runs.
		/// </summary>
		public DetHistoryTable()
		: base(Locales.SvcGetMessage(995786398))
		{
			this.BeginInit();
			InitClass();
			this.EndInit();
		}

		/// <summary>
		/// Copies only table-level settings. No columns, constraints or rows are added, so the
		/// column fields stay null and the Col and Val accessors cannot be used on the result.
		/// </summary>
		public DetHistoryTable(DataTable table)
			: base(table.TableName) 
		{
			// copy properties
			if (table.DataSet == null || table.CaseSensitive != table.DataSet.CaseSensitive)
				this.CaseSensitive = table.CaseSensitive;
			// CaseSensitive, Locale and Namespace are set only where the source has no DataSet or
			// differs from its DataSet, so values the source only inherits from its DataSet stay
			// inherited here too.
			if (table.DataSet == null || table.Locale.ToString() != table.DataSet.Locale.ToString())
				this.Locale = table.Locale;
			if (table.DataSet == null || (table.Namespace != table.DataSet.Namespace))
				this.Namespace = table.Namespace;
			
			this.Prefix = table.Prefix;
			this.MinimumCapacity = table.MinimumCapacity;
			this.DisplayExpression = table.DisplayExpression;
		}

		/// <summary>
		/// The column fields are NonSerialized, so after the base class restores the schema and
		/// rows they are null until InitVars binds them again by column name.
		/// </summary>
		protected DetHistoryTable(SerializationInfo info,StreamingContext context)
			: base(info,context) 
		{
			InitVars();
		}

		/// <summary>
		/// Builds the schema for a fresh table. Columns marked AllowDBNull false get DBNull as
		/// their default, so every such column must be set before the row is added, or Rows.Add
		/// throws. A string longer than its MaxLength is rejected when assigned.
		/// </summary>
		private void InitClass()
		{
			// Takes the current thread's culture when the table is built. String comparison,
			// sorting and filter expressions on this table follow that culture.
			Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			columnValDetID = new DataColumn(Locales.SvcGetMessage(1278120040), typeof(int), string.Empty, MappingType.Element);
			columnValDetID.AllowDBNull = false;
			columnValDetID.DefaultValue = Convert.DBNull;
			Columns.Add(columnValDetID);
			columnValObjectID = new DataColumn(Locales.SvcGetMessage(1278114992), typeof(int), string.Empty, MappingType.Element);
			columnValObjectID.AllowDBNull = false;
			columnValObjectID.DefaultValue = Convert.DBNull;
			Columns.Add(columnValObjectID);
			columnValTaxonID = new DataColumn(Locales.SvcGetMessage(1278121006), typeof(int), string.Empty, MappingType.Element);
			columnValTaxonID.AllowDBNull = false;
			columnValTaxonID.DefaultValue = Convert.DBNull;
			Columns.Add(columnValTaxonID);
			columnValTaxonName = new DataColumn(Locales.SvcGetMessage(1278121020), typeof(String), string.Empty, MappingType.Element);
			columnValTaxonName.AllowDBNull = false;
			columnValTaxonName.MaxLength = 50;
			columnValTaxonName.DefaultValue = Convert.DBNull;
			Columns.Add(columnValTaxonName);
			columnValTaxonNameFull = new DataColumn(Locales.SvcGetMessage(1278121039), typeof(String), string.Empty, MappingType.Element);
			columnValTaxonNameFull.AllowDBNull = false;
			columnValTaxonNameFull.MaxLength = 100;
			columnValTaxonNameFull.DefaultValue = Convert.DBNull;
			Columns.Add(columnValTaxonNameFull);
			columnValDetDate = new DataColumn(Locales.SvcGetMessage(1278119042), typeof(DateTime), string.Empty, MappingType.Element);
			columnValDetDate.AllowDBNull = false;
			columnValDetDate.DefaultValue = Convert.DBNull;
			Columns.Add(columnValDetDate);
			columnValDetTypeID = new DataColumn(Locales.SvcGetMessage(1278119160), typeof(int), string.Empty, MappingType.Element);
			columnValDetTypeID.AllowDBNull = true;
			columnValDetTypeID.DefaultValue = Convert.DBNull;
			Columns.Add(columnValDetTypeID);
			columnValDetLevelID = new DataColumn(Locales.SvcGetMessage(1278119177), typeof(int), string.Empty, MappingType.Element);
			columnValDetLevelID.AllowDBNull = true;
			columnValDetLevelID.DefaultValue = Convert.DBNull;
			Columns.Add(columnValDetLevelID);
			columnValDetTeamID = new DataColumn(Locales.SvcGetMessage(1278119235), typeof(int), string.Empty, MappingType.Element);
			columnValDetTeamID.AllowDBNull = true;
			columnValDetTeamID.DefaultValue = Convert.DBNull;
			Columns.Add(columnValDetTeamID);
			columnValDetPerson = new DataColumn(Locales.SvcGetMessage(1278119255), typeof(String), string.Empty, MappingType.Element);
			columnValDetPerson.AllowDBNull = true;
			columnValDetPerson.MaxLength = 255;
			columnValDetPerson.DefaultValue = Convert.DBNull;
			Columns.Add(columnValDetPerson);
			columnValComment = new DataColumn(Locales.SvcGetMessage(1278120059), typeof(String), string.Empty, MappingType.Element);
			columnValComment.AllowDBNull = true;
			columnValComment.MaxLength = 1024;
			columnValComment.DefaultValue = Convert.DBNull;
			Columns.Add(columnValComment);
			columnValRegInit = new DataColumn(Locales.SvcGetMessage(1278113772), typeof(String), string.Empty, MappingType.Element);
			columnValRegInit.AllowDBNull = false;
			columnValRegInit.MaxLength = 10;
			columnValRegInit.DefaultValue = Convert.DBNull;
			Columns.Add(columnValRegInit);
			columnValRegDate = new DataColumn(Locales.SvcGetMessage(1278113786), typeof(DateTime), string.Empty, MappingType.Element);
			columnValRegDate.AllowDBNull = false;
			columnValRegDate.DefaultValue = Convert.DBNull;
			Columns.Add(columnValRegDate);
			columnValModInit = new DataColumn(Locales.SvcGetMessage(-302346840), typeof(String), string.Empty, MappingType.Element);
			columnValModInit.AllowDBNull = false;
			columnValModInit.MaxLength = 10;
			columnValModInit.DefaultValue = Convert.DBNull;
			Columns.Add(columnValModInit);
			columnValModDate = new DataColumn(Locales.SvcGetMessage(-302346854), typeof(DateTime), string.Empty, MappingType.Element);
			columnValModDate.AllowDBNull = false;
			columnValModDate.DefaultValue = Convert.DBNull;
			Columns.Add(columnValModDate);
			columnValRefPubl = new DataColumn(Locales.SvcGetMessage(1278120992), typeof(String), string.Empty, MappingType.Element);
			columnValRefPubl.AllowDBNull = true;
			columnValRefPubl.MaxLength = 1024;
			columnValRefPubl.DefaultValue = Convert.DBNull;
			Columns.Add(columnValRefPubl);
			columnValNameID = new DataColumn(Locales.SvcGetMessage(1278121056), typeof(int), string.Empty, MappingType.Element);
			columnValNameID.AllowDBNull = true;
			columnValNameID.DefaultValue = Convert.DBNull;
			Columns.Add(columnValNameID);
			columnValReceivedAs = new DataColumn(Locales.SvcGetMessage(1278121070), typeof(String), string.Empty, MappingType.Element);
			columnValReceivedAs.AllowDBNull = true;
			columnValReceivedAs.MaxLength = 50;
			columnValReceivedAs.DefaultValue = Convert.DBNull;
			Columns.Add(columnValReceivedAs);
			// The final argument true makes this unique constraint the primary key. That gives the
			// key non-null, unique values, and the name is TableName plus a fixed suffix.
			this.Constraints.Add(TableName + Locales.SvcGetMessage(-302347053), new DataColumn[] { columnValDetID }, true);
			// ExtendedProperties.Add throws on a duplicate key, so this runs only once per
			// instance, from the constructor.
			ExtendedProperties.Add(Locales.SvcGetMessage(-302347047), string.Empty);
		}

		/// <summary>
		/// Each name looked up here must match the name used in InitClass exactly. An unmatched
		/// name leaves its field null, and the accessor for that column then fails.
		/// </summary>
		internal void InitVars()
		{
			columnValDetID = Columns[Locales.SvcGetMessage(1278120040)];
			columnValObjectID = Columns[Locales.SvcGetMessage(1278114992)];
			columnValTaxonID = Columns[Locales.SvcGetMessage(1278121006)];
			columnValTaxonName = Columns[Locales.SvcGetMessage(1278121020)];
			columnValTaxonNameFull = Columns[Locales.SvcGetMessage(1278121039)];
			columnValDetDate = Columns[Locales.SvcGetMessage(1278119042)];
			columnValDetTypeID = Columns[Locales.SvcGetMessage(1278119160)];
			columnValDetLevelID = Columns[Locales.SvcGetMessage(1278119177)];
			columnValDetTeamID = Columns[Locales.SvcGetMessage(1278119235)];
			columnValDetPerson = Columns[Locales.SvcGetMessage(1278119255)];
			columnValComment = Columns[Locales.SvcGetMessage(1278120059)];
			columnValRegInit = Columns[Locales.SvcGetMessage(1278113772)];
			columnValRegDate = Columns[Locales.SvcGetMessage(1278113786)];
			columnValModInit = Columns[Locales.SvcGetMessage(-302346840)];
			columnValModDate = Columns[Locales.SvcGetMessage(-302346854)];
			columnValRefPubl = Columns[Locales.SvcGetMessage(1278120992)];
			columnValNameID = Columns[Locales.SvcGetMessage(1278121056)];
			columnValReceivedAs = Columns[Locales.SvcGetMessage(1278121070)];
		}

		protected override DataTable CreateInstance()
		{
			return new DetHistoryTable();
		}

		/// <summary>
		/// Rebinds the clone's column fields by name so its Col accessors point at the clone's own
		/// columns and not at this table's.
		/// </summary>
		public override DataTable Clone()
		{
			DetHistoryTable cln = (DetHistoryTable)base.Clone();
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
		public DataColumn ColDetID
		{
			get
			{
				return columnValDetID;
			}
		}

		[Browsable(false)]
		public DataColumn ColObjectID
		{
			get
			{
				return columnValObjectID;
			}
		}

		[Browsable(false)]
		public DataColumn ColTaxonID
		{
			get
			{
				return columnValTaxonID;
			}
		}

		[Browsable(false)]
		public DataColumn ColTaxonName
		{
			get
			{
				return columnValTaxonName;
			}
		}

		[Browsable(false)]
		public DataColumn ColTaxonNameFull
		{
			get
			{
				return columnValTaxonNameFull;
			}
		}

		[Browsable(false)]
		public DataColumn ColDetDate
		{
			get
			{
				return columnValDetDate;
			}
		}

		[Browsable(false)]
		public DataColumn ColDetTypeID
		{
			get
			{
				return columnValDetTypeID;
			}
		}

		[Browsable(false)]
		public DataColumn ColDetLevelID
		{
			get
			{
				return columnValDetLevelID;
			}
		}

		[Browsable(false)]
		public DataColumn ColDetTeamID
		{
			get
			{
				return columnValDetTeamID;
			}
		}

		[Browsable(false)]
		public DataColumn ColDetPerson
		{
			get
			{
				return columnValDetPerson;
			}
		}

		[Browsable(false)]
		public DataColumn ColComment
		{
			get
			{
				return columnValComment;
			}
		}

		[Browsable(false)]
		public DataColumn ColRegInit
		{
			get
			{
				return columnValRegInit;
			}
		}

		[Browsable(false)]
		public DataColumn ColRegDate
		{
			get
			{
				return columnValRegDate;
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
		public DataColumn ColRefPubl
		{
			get
			{
				return columnValRefPubl;
			}
		}

		[Browsable(false)]
		public DataColumn ColNameID
		{
			get
			{
				return columnValNameID;
			}
		}

		[Browsable(false)]
		public DataColumn ColReceivedAs
		{
			get
			{
				return columnValReceivedAs;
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

		/// <summary>
		/// An index at or past the end returns null instead of throwing.
		/// </summary>
		public DetHistoryTableRow this[int index]
		{
			get
			{
				if(this.Rows.Count <=  index)
					return null;
				return ((DetHistoryTableRow)(this.Rows[index]));
			}
		}

		/// <summary>
		/// The row must come from NewRow on this table, and every non-null column must be set
		/// first. A DetID that is already present breaks the primary key and is rejected.
		/// </summary>
		public void AddRow(DetHistoryTableRow row)
		{
			this.Rows.Add(row);
		}

		/// <summary>
		/// The row returned is detached and does not count in Count until it is passed to AddRow.
		/// </summary>
		public DetHistoryTableRow NewRow()
		{
			return ((DetHistoryTableRow)(base.NewRow()));
		}

		/// <summary>
		/// Together with GetRowType, this makes the base class build DetHistoryTableRow instances,
		/// so the casts in NewRow and the indexer succeed.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
		{
			return new DetHistoryTableRow(builder);
		}

		/// <summary>
		/// Rows.Remove takes the row out of the collection at once, so no Deleted row is left
		/// behind to record a change.
		/// </summary>
		public void RemoveRow(DetHistoryTableRow row)
		{
			this.Rows.Remove(row);
		}

		protected override System.Type GetRowType()
		{
			return typeof(DetHistoryTableRow);
		}
	}
#endif

	

	/// <summary>
	///Represents strongly named DataRow class.
	///</summary>
	public class DetHistoryTableRow : DataRow
	{
		internal DetHistoryTableRow(DataRowBuilder rb) : base(rb)
		{
		}
		/// <summary>
		/// This is null while the row is detached from any table only if the base table is null.
		/// Every Val accessor goes through it to reach its column.
		/// </summary>
		public DetHistoryTable Table
		{
			get
			{
				return (DetHistoryTable)base.Table;
			}
		}
		/// <summary>
		/// Val accessors take and return object. Nullable columns give DBNull.Value, not null, and
		/// a value of the wrong type fails on assignment.
		/// </summary>
		public object ValDetID
		{
			get { return this[Table.ColDetID]; }
			set { this[Table.ColDetID] = value; }
		}

		public object ValObjectID
		{
			get { return this[Table.ColObjectID]; }
			set { this[Table.ColObjectID] = value; }
		}

		public object ValTaxonID
		{
			get { return this[Table.ColTaxonID]; }
			set { this[Table.ColTaxonID] = value; }
		}

		public object ValTaxonName
		{
			get { return this[Table.ColTaxonName]; }
			set { this[Table.ColTaxonName] = value; }
		}

		public object ValTaxonNameFull
		{
			get { return this[Table.ColTaxonNameFull]; }
			set { this[Table.ColTaxonNameFull] = value; }
		}

		/// <summary>
		/// This and the Reg and Mod date columns take DateTime values and reject DBNull.
		/// </summary>
		public object ValDetDate
		{
			get { return this[Table.ColDetDate]; }
			set { this[Table.ColDetDate] = value; }
		}

		public object ValDetTypeID
		{
			get { return this[Table.ColDetTypeID]; }
			set { this[Table.ColDetTypeID] = value; }
		}

		public object ValDetLevelID
		{
			get { return this[Table.ColDetLevelID]; }
			set { this[Table.ColDetLevelID] = value; }
		}

		public object ValDetTeamID
		{
			get { return this[Table.ColDetTeamID]; }
			set { this[Table.ColDetTeamID] = value; }
		}

		public object ValDetPerson
		{
			get { return this[Table.ColDetPerson]; }
			set { this[Table.ColDetPerson] = value; }
		}

		public object ValComment
		{
			get { return this[Table.ColComment]; }
			set { this[Table.ColComment] = value; }
		}

		public object ValRegInit
		{
			get { return this[Table.ColRegInit]; }
			set { this[Table.ColRegInit] = value; }
		}

		public object ValRegDate
		{
			get { return this[Table.ColRegDate]; }
			set { this[Table.ColRegDate] = value; }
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

		public object ValRefPubl
		{
			get { return this[Table.ColRefPubl]; }
			set { this[Table.ColRefPubl] = value; }
		}

		public object ValNameID
		{
			get { return this[Table.ColNameID]; }
			set { this[Table.ColNameID] = value; }
		}

		public object ValReceivedAs
		{
			get { return this[Table.ColReceivedAs]; }
			set { this[Table.ColReceivedAs] = value; }
		}

	}

}
