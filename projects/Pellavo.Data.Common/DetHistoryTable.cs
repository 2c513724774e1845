/*
 * Defines a typed history table of eighteen columns, keyed by the int DetID, whose rows are
 * DetHistoryTableRow objects. The parameterless constructor calls InitClass between BeginInit and
 * EndInit. InitClass creates every column with its type, null rule, length cap and DBNull default,
 * then makes DetID the primary key. InitVars re-reads the same columns into the non-serialized
 * fields after deserialization or Clone, so the column properties point at this table's own
 * columns. New rows from NewRow are detached until AddRow and need the eight required columns
 * filled first. FindByDetID retrieves them by key.
 */
namespace Pellavo.Data.Common
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	

	///<summary>
	///Represents the strongly named DataTable class.
	///</summary>
	[Serializable()]
	[DesignTimeVisible(true)]
	public class DetHistoryTable : DataTable, System.Collections.IEnumerable
	{
		[NonSerialized()]
		public const string BaseTableName = "DetHistory";
		
		/// <summary>
		/// These column fields sit behind the typed Col properties. They are NonSerialized and so
		/// stay unset after deserialization until InitVars runs.
		/// </summary>
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn colDetID;
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colObjectID;
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colTaxonID;
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colTaxonName;
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colTaxonNameFull;
        /// <summary>
        /// DetDate is a string of at most 10 characters, not a DateTime, so the table does not
        /// check that it holds a date. RegDate and ModDate are the DateTime columns.
        /// </summary>
        [NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn colDetDate;
		/// <summary>
		/// DetTypeID, DetLevelID and DetTeamID are nullable ints, so rows may leave them unset.
		/// </summary>
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn colDetTypeID;
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colDetLevelID;
        [NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn colDetTeamID;
        [NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn colDetPerson;
        [NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn colComment;
        /// <summary>
        /// RegInit, RegDate, ModInit and ModDate are all required, so even a first insert needs
        /// both the Reg and the Mod pair filled.
        /// </summary>
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colRegInit;
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colRegDate;
        [NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn colModInit;
        [NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn colModDate;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn colRefPubl;
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colNameID;
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colReceivedAs;


		/// <summary>
		/// Takes the table name from r.ct and builds all eighteen columns and the key inside
		/// BeginInit and EndInit.
		/// </summary>
		public DetHistoryTable() :
				base(r.ct(-302339155))
		{
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}
		
		/// <summary>
		/// Carries over only table-level settings: case sensitivity, locale and namespace when they
		/// differ from the source's DataSet, plus Prefix, MinimumCapacity and DisplayExpression.
		/// table.DataSet must not be null. No columns are built here and the column fields remain
		/// null.
		/// </summary>
		public DetHistoryTable(DataTable table) :
				base(table.TableName)
		{
			if ((table.CaseSensitive!=table.DataSet.CaseSensitive))
			{
				this.CaseSensitive = table.CaseSensitive;
			}
			if ((table.Locale.ToString()!=table.DataSet.Locale.ToString()))
			{
				this.Locale = table.Locale;
			}
			if ((table.Namespace!=table.DataSet.Namespace))
			{
				this.Namespace = table.Namespace;
			}
			this.Prefix = table.Prefix;
			this.MinimumCapacity = table.MinimumCapacity;
			this.DisplayExpression = table.DisplayExpression;
		}
		
		///<summary>
		///Constructor used during Deserialization
		///</summary>
		protected DetHistoryTable(SerializationInfo info, StreamingContext context) : 
				base(info, context)
		{
			// The column objects come back from the serialized data but the cached fields do not,
			// so they are looked up by name.
			this.InitVars();
		}
		
		


		private void InitClass()
		{
			// Taking the thread's culture here fixes string comparison and sorting for this table
			// at construction time.
			this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			// DetID and ObjectID are required ints with a DBNull default, so every new row needs
			// both set before AddRow.
			this.colDetID = new DataColumn(r.ct(-302342010), typeof(int), string.Empty, MappingType.Element);
			this.colDetID.AllowDBNull = false;
			this.colDetID.DefaultValue = System.Convert.DBNull;
			Columns.Add(this.colDetID);
			this.colObjectID = new DataColumn(r.ct(-302346490), typeof(int), string.Empty, MappingType.Element);
			this.colObjectID.AllowDBNull = false;
			this.colObjectID.DefaultValue = System.Convert.DBNull;
			Columns.Add(this.colObjectID);
			this.colTaxonID = new DataColumn(r.ct(-302346717), typeof(int), string.Empty, MappingType.Element);
			this.colTaxonID.AllowDBNull = true;
			this.colTaxonID.DefaultValue = System.Convert.DBNull;
			Columns.Add(this.colTaxonID);
			// TaxonName and TaxonNameFull are required and capped at 255 characters. A longer
			// value is rejected on assignment, and a missing one on add.
			this.colTaxonName = new DataColumn(r.ct(-302346728),typeof(string), string.Empty, MappingType.Element);
			this.colTaxonName.AllowDBNull = false;
			this.colTaxonName.MaxLength = 255;
			this.colTaxonName.DefaultValue = System.Convert.DBNull;
			Columns.Add(this.colTaxonName);
			this.colTaxonNameFull = new DataColumn(r.ct(-302346744),typeof(string), string.Empty, MappingType.Element);
			this.colTaxonNameFull.AllowDBNull = false;
			this.colTaxonNameFull.MaxLength = 255;
			this.colTaxonNameFull.DefaultValue = System.Convert.DBNull;
			Columns.Add(this.colTaxonNameFull);
			this.colDetDate = new DataColumn(r.ct(-302343845), typeof(string), string.Empty, MappingType.Element);
			this.colDetDate.AllowDBNull = true;
			this.colDetDate.MaxLength = 10;
			this.colDetDate.DefaultValue = System.Convert.DBNull;
			Columns.Add(this.colDetDate);
			this.colDetTypeID = new DataColumn(r.ct(-302345614), typeof(int), string.Empty, MappingType.Element);
			this.colDetTypeID.AllowDBNull = true;
			this.colDetTypeID.DefaultValue = System.Convert.DBNull;
			Columns.Add(this.colDetTypeID);
			this.colDetLevelID = new DataColumn(r.ct(-302348107), typeof(int), string.Empty, MappingType.Element);
			this.colDetLevelID.AllowDBNull = true;
			this.colDetLevelID.DefaultValue = System.Convert.DBNull;
			Columns.Add(this.colDetLevelID);
			this.colDetTeamID = new DataColumn(r.ct(-302338753), typeof(int), string.Empty, MappingType.Element);
			this.colDetTeamID.AllowDBNull = true;
			this.colDetTeamID.DefaultValue = System.Convert.DBNull;
			Columns.Add(this.colDetTeamID);
			// DetPerson, Comment and RefPubl are optional strings capped at 255, 2048 and 1024
			// characters.
			this.colDetPerson = new DataColumn(r.ct(-302343829),typeof(string), string.Empty, MappingType.Element);
			this.colDetPerson.AllowDBNull = true;
			this.colDetPerson.MaxLength = 255;
			this.colDetPerson.DefaultValue = System.Convert.DBNull;
			Columns.Add(this.colDetPerson);
			this.colComment = new DataColumn(r.ct(-302346868),typeof(string), string.Empty, MappingType.Element);
			this.colComment.AllowDBNull = true;
			this.colComment.MaxLength = 2048;
			this.colComment.DefaultValue = System.Convert.DBNull;
			Columns.Add(this.colComment);
			this.colRegInit = new DataColumn(r.ct(-302346942),typeof(string), string.Empty, MappingType.Element);
			this.colRegInit.AllowDBNull = false;
			this.colRegInit.MaxLength = 10;
			this.colRegInit.DefaultValue = System.Convert.DBNull;
			Columns.Add(this.colRegInit);
			// RegDate is typed DateTime, so assigned values are converted to DateTime and one that
			// cannot be converted is rejected.
			this.colRegDate = new DataColumn(r.ct(-302346572),typeof(DateTime), string.Empty, MappingType.Element);
			this.colRegDate.AllowDBNull = false;
			this.colRegDate.DefaultValue = System.Convert.DBNull;
			Columns.Add(this.colRegDate);
            this.colModInit = new DataColumn(r.ct(-302346840), typeof(string), string.Empty, MappingType.Element);
            this.colModInit.AllowDBNull = false;
            this.colModInit.MaxLength = 10;
            this.colModInit.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.colModInit);
			this.colModDate = new DataColumn(r.ct(-302346854), typeof(DateTime), string.Empty, MappingType.Element);
			this.colModDate.AllowDBNull = false;
			this.colModDate.DefaultValue = System.Convert.DBNull;
			Columns.Add(this.colModDate);
			this.colRefPubl = new DataColumn(r.ct(-302342006),typeof(string), string.Empty, MappingType.Element);
			this.colRefPubl.AllowDBNull = true;
			this.colRefPubl.MaxLength = 1024;
			this.colRefPubl.DefaultValue = System.Convert.DBNull;
			Columns.Add(this.colRefPubl);
			// NameID and ReceivedAs are optional: an int and a string of up to 255 characters.
			this.colNameID = new DataColumn(r.ct(-302346731), typeof(int), string.Empty, MappingType.Element);
			this.colNameID.AllowDBNull = true;
			this.colNameID.DefaultValue = System.Convert.DBNull;
			Columns.Add(this.colNameID);
			this.colReceivedAs = new DataColumn(r.ct(-302341892),typeof(string), string.Empty, MappingType.Element);
			this.colReceivedAs.AllowDBNull = true;
			this.colReceivedAs.MaxLength = 255;
			this.colReceivedAs.DefaultValue = System.Convert.DBNull;
			Columns.Add(this.colReceivedAs);
			// Passing true makes this unique constraint on DetID the primary key, which
			// FindByDetID relies on. A second row with the same DetID is refused.
			this.Constraints.Add(this.TableName + r.ct(-302347053), new DataColumn[] {
                        this.colDetID}, true);
			this.ExtendedProperties.Add(r.ct(-302347047), string.Empty);
		}
		
		internal void InitVars()
		{
			// Every lookup must use the same r.ct argument as the column it matches in InitClass.
			// A column added to one list and not the other leaves its field null.
			this.colDetID = Columns[r.ct(-302342010)];
			this.colObjectID = Columns[r.ct(-302346490)];
			this.colTaxonID = Columns[r.ct(-302346717)];
			this.colTaxonName = Columns[r.ct(-302346728)];
			this.colTaxonNameFull = Columns[r.ct(-302346744)];
			this.colDetDate = Columns[r.ct(-302343845)];
			this.colDetTypeID = Columns[r.ct(-302345614)];
			this.colDetLevelID = Columns[r.ct(-302348107)];
			this.colDetTeamID = Columns[r.ct(-302338753)];
			this.colDetPerson = Columns[r.ct(-302343829)];
			this.colComment = Columns[r.ct(-302346868)];
			this.colRegInit = Columns[r.ct(-302346942)];
			this.colRegDate = Columns[r.ct(-302346572)];
			this.colModInit = Columns[r.ct(-302346840)];
			this.colModDate = Columns[r.ct(-302346854)];
			this.colRefPubl = Columns[r.ct(-302342006)];
			this.colNameID = Columns[r.ct(-302346731)];
			this.colReceivedAs = Columns[r.ct(-302341892)];
		}
		
		protected override DataTable CreateInstance()
		{
			// DataTable calls this when it creates a copy, such as in Clone, so copies are
			// DetHistoryTable instances.
			return new DetHistoryTable();
		}
		
		public override DataTable Clone()
		{
			// The cast holds because of CreateInstance. InitVars then reads the fields from the
			// clone's own Columns.
			DetHistoryTable cln = ((DetHistoryTable)(base.Clone()));
			cln.InitVars();
			return cln;
		}

		[Browsable(false)]
		public int Count
		{
			get
			{
				// Rows marked Deleted but not yet accepted are still counted.
				return this.Rows.Count;
			}
		}
		
		[Browsable(false)]
		public DataColumn ColDetID
		{
			get
			{
				return this.colDetID;
			}
		}

		[Browsable(false)]
		public DataColumn ColObjectID
		{
			get
			{
				return this.colObjectID;
			}
		}
		
		[Browsable(false)]
		public DataColumn ColTaxonID
		{
			get
			{
				return this.colTaxonID;
			}
		}

		[Browsable(false)]
		public DataColumn ColTaxonName
		{
			get
			{
				return this.colTaxonName;
			}
		}
		
		[Browsable(false)]
		public DataColumn ColTaxonNameFull
		{
			get
			{
				return this.colTaxonNameFull;
			}
		}
		
		[Browsable(false)]
		public DataColumn ColDetDate
		{
			get
			{
				return this.colDetDate;
			}
		}
		
		[Browsable(false)]
		public DataColumn ColDetTypeID
		{
			get
			{
				return this.colDetTypeID;
			}
		}
		
		[Browsable(false)]
		public DataColumn ColDetLevelID
		{
			get
			{
				return this.colDetLevelID;
			}
		}
		
		[Browsable(false)]
		public DataColumn ColDetTeamID
		{
			get
			{
				return this.colDetTeamID;
			}
		}

		[Browsable(false)]
		public DataColumn ColDetPerson
		{
			get
			{
				return this.colDetPerson;
			}
		}
		
		[Browsable(false)]
		public DataColumn ColComment
		{
			get
			{
				return this.colComment;
			}
		}
		
		[Browsable(false)]
		public DataColumn ColRegInit
		{
			get
			{
				return this.colRegInit;
			}
		}
		
		[Browsable(false)]
		public DataColumn ColRegDate
		{
			get
			{
				return this.colRegDate;
			}
		}
		
		[Browsable(false)]
		public DataColumn ColModInit
		{
			get
			{
				return this.colModInit;
			}
		}
		
		[Browsable(false)]
		public DataColumn ColModDate
		{
			get
			{
				return this.colModDate;
			}
		}
		
		[Browsable(false)]
		public DataColumn ColRefPubl
		{
			get
			{
				return this.colRefPubl;
			}
		}
		
		[Browsable(false)]
		public DataColumn ColNameID
		{
			get
			{
				return this.colNameID;
			}
		}
		
		[Browsable(false)]
		public DataColumn ColReceivedAs
		{
			get
			{
				return this.colReceivedAs;
			}
		}
		
		[Browsable(false)]
		public DataColumn[] PrimaryKey
		{
			get
			{
				// Assigning a new key changes what Rows.Find matches. FindByDetID passes one int
				// and so expects DetID alone as the key.
				return ((DataColumn[]) (base.PrimaryKey));
			}
			set
			{
				base.PrimaryKey = value;
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ConstraintCollection Constraints
		{
			get
			{
				return base.Constraints;
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DataColumnCollection Columns
		{
			get
			{
				return base.Columns;
			}
		}
		
		public System.Collections.IEnumerator GetEnumerator()
		{
			// Lets foreach walk the rows in collection order. Each item comes back as a DataRow
			// typed as object.
			return this.Rows.GetEnumerator();
		}
		
		public DetHistoryTableRow this[int index]
		{
			get
			{
				// Only the upper bound is tested. With 10 rows, index 10 gives null and index 9
				// gives the tenth row.
				if ((this.Rows.Count <= index))
				{
					return null;
				}
				return ((DetHistoryTableRow)(this.Rows[index]));
			}
		}
		
		public void AddRow(DetHistoryTableRow row)
		{
			// Constraints are checked on add, so a missing required value or a duplicate DetID
			// throws and the row is not added.
			this.Rows.Add(row);
		}

		public DetHistoryTableRow NewRow()
		{
			// base.NewRow creates the row through NewRowFromBuilder, so the cast holds. The row is
			// detached and holds DBNull defaults until its values are set and it is added.
			return ((DetHistoryTableRow)(base.NewRow()));
		}
		
		protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
		{
			// The base table calls this for each new row, which is what makes rows from NewRow and
			// from loading DetHistoryTableRow instances.
			return new DetHistoryTableRow(builder);
		}
		
		public void RemoveRow(DetHistoryTableRow row)
		{
			// Removes the row from the collection outright rather than marking it Deleted. A row
			// not in this table makes Remove throw.
			this.Rows.Remove(row);
		}

		protected override Type GetRowType()
		{
			// The base table uses this type when it builds arrays of rows.
			return typeof(DetHistoryTableRow);
		}
		
		public DetHistoryTableRow FindByDetID(int detID)
		{
			// Returns null when no row has this DetID.
			return ((DetHistoryTableRow)(this.Rows.Find(new object[] {
                                detID})));
		}
	}
}
