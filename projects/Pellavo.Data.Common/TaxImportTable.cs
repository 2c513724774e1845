/*
 * Defines a typed in-memory table of import records, keyed by TaxImpID, and its pairing with
 * TaxImportTableRow. The parameterless constructor builds all columns and the primary-key
 * constraint in InitClass, and it keeps a field for each column so rows can reach cells without
 * name lookups. Those fields are not serialized, so after deserialization or Clone the InitVars
 * method looks the columns up again by name. Rows are made through NewRow, which the base class
 * routes to NewRowFromBuilder, filled through the row's Val properties, and then added with
 * AddRow. Lookups go through the indexer or FindByTaxImpID.
 */
using System;
using System.Data;
using System.Collections;
using System.Runtime.Serialization;
using System.ComponentModel; // for DesignTimeVisible
using System.Diagnostics;	// for DebuggerBrowsable
 
namespace Pellavo.Data.Common
{
	/// <summary>
	/// Represents the strongly named DataTable class.
	/// </summary>
	[DesignTimeVisible(true)]
	[Serializable()]
	public class TaxImportTable : DataTable, IEnumerable
	{
		/// <summary>
		/// The parameterless constructor uses this as the table name, so the key constraint it
		/// builds is named TaxImport_Constraint1.
		/// </summary>
		public const string BaseTableName = "TaxImport";

		/// <summary>
		/// Each column field is NonSerialized: after deserialization it is empty until InitVars
		/// fills it again by column name.
		/// </summary>
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnTaxImpID;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnTaxImpJobID;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnImpStatus;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnTaxonID;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnNameID;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnTaxonName;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnTaxonNameFull;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnFamily;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnNameStatus;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnNameLink;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnRedListGlobID;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnRedListGlobIDCode;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnRedListGlobYear;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnCitesCatID;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnCitesCatCode;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnModInit;

		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnModDate;

		public TaxImportTable()
		 : base(BaseTableName)
		{
			// BeginInit and EndInit bracket the setup, so the table is in initialization mode
			// while InitClass adds the columns and the key constraint.
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}

		/// <summary>
		/// Copies table-level settings from another table. CaseSensitive, Locale and Namespace are
		/// copied only where they differ from the owning DataSet, since a table that matches its
		/// DataSet takes them from there. The source table must belong to a DataSet, because each
		/// comparison reads table.DataSet. No columns are added here.
		/// </summary>
		public TaxImportTable(DataTable table) : base(table.TableName) 
		{
			if (table.CaseSensitive != table.DataSet.CaseSensitive){
				this.CaseSensitive = table.CaseSensitive;
			}
			if (table.Locale.ToString() != table.DataSet.Locale.ToString()){
				this.Locale = table.Locale;
			}
			if (table.Namespace != table.DataSet.Namespace){ 
				this.Namespace = table.Namespace;
			}
			// Prefix, MinimumCapacity and DisplayExpression are copied whatever their values.
			this.Prefix = table.Prefix;
			this.MinimumCapacity = table.MinimumCapacity;
			this.DisplayExpression = table.DisplayExpression;
		}

		/// <summary>
		/// The base constructor restores the columns and rows from the stream; InitVars then binds
		/// the non-serialized column fields to those restored columns.
		/// </summary>
		protected TaxImportTable(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			this.InitVars();
		}


		private void InitClass()
		{
			// The locale is a new CultureInfo built from the current thread culture's name. String
			// comparison, sorting and formatting therefore follow the culture of whichever thread
			// constructs the table.
			this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			// Each column follows the same steps: create it with a name and type, set nullability
			// and a length for strings, give it a DBNull default, then add it. Required columns
			// keep a DBNull default, so a new row fails Rows.Add with NoNullAllowedException until
			// TaxImpID, TaxImpJobID, ImpStatus, ModInit and ModDate are all set.
			this.columnTaxImpID = new DataColumn("TaxImpID", typeof(int), string.Empty, MappingType.Element);
			this.columnTaxImpID.AllowDBNull = false;
			this.columnTaxImpID.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnTaxImpID);
			this.columnTaxImpJobID = new DataColumn("TaxImpJobID", typeof(int), string.Empty, MappingType.Element);
			this.columnTaxImpJobID.AllowDBNull = false;
			this.columnTaxImpJobID.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnTaxImpJobID);
			this.columnImpStatus = new DataColumn("ImpStatus", typeof(int), string.Empty, MappingType.Element);
			this.columnImpStatus.AllowDBNull = false;
			this.columnImpStatus.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnImpStatus);
			this.columnTaxonID = new DataColumn("TaxonID", typeof(int), string.Empty, MappingType.Element);
			this.columnTaxonID.AllowDBNull = true;
			this.columnTaxonID.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnTaxonID);
			this.columnNameID = new DataColumn("NameID", typeof(int), string.Empty, MappingType.Element);
			this.columnNameID.AllowDBNull = true;
			this.columnNameID.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnNameID);
			this.columnTaxonName = new DataColumn("TaxonName", typeof(string), string.Empty, MappingType.Element);
			this.columnTaxonName.AllowDBNull = true;
			// MaxLength makes the column reject longer strings with ArgumentException when they
			// are assigned: a 256-character TaxonName is refused, while 255 characters are
			// accepted.
			this.columnTaxonName.MaxLength = 255;
			this.columnTaxonName.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnTaxonName);
			this.columnTaxonNameFull = new DataColumn("TaxonNameFull", typeof(string), string.Empty, MappingType.Element);
			this.columnTaxonNameFull.AllowDBNull = true;
			this.columnTaxonNameFull.MaxLength = 255;
			this.columnTaxonNameFull.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnTaxonNameFull);
			this.columnFamily = new DataColumn("Family", typeof(string), string.Empty, MappingType.Element);
			this.columnFamily.AllowDBNull = true;
			this.columnFamily.MaxLength = 80;
			this.columnFamily.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnFamily);
			this.columnNameStatus = new DataColumn("NameStatus", typeof(int), string.Empty, MappingType.Element);
			this.columnNameStatus.AllowDBNull = true;
			this.columnNameStatus.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnNameStatus);
			this.columnNameLink = new DataColumn("NameLink", typeof(string), string.Empty, MappingType.Element);
			this.columnNameLink.AllowDBNull = true;
			this.columnNameLink.MaxLength = 512;
			this.columnNameLink.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnNameLink);
			this.columnRedListGlobID = new DataColumn("RedListGlobID", typeof(int), string.Empty, MappingType.Element);
			this.columnRedListGlobID.AllowDBNull = true;
			this.columnRedListGlobID.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnRedListGlobID);
			this.columnRedListGlobIDCode = new DataColumn("RedListGlobIDCode", typeof(string), string.Empty, MappingType.Element);
			this.columnRedListGlobIDCode.AllowDBNull = true;
			this.columnRedListGlobIDCode.MaxLength = 20;
			this.columnRedListGlobIDCode.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnRedListGlobIDCode);
			// RedListGlobYear is held as a string of at most 4 characters, not as a number.
			this.columnRedListGlobYear = new DataColumn("RedListGlobYear", typeof(string), string.Empty, MappingType.Element);
			this.columnRedListGlobYear.AllowDBNull = true;
			this.columnRedListGlobYear.MaxLength = 4;
			this.columnRedListGlobYear.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnRedListGlobYear);
			this.columnCitesCatID = new DataColumn("CitesCatID", typeof(int), string.Empty, MappingType.Element);
			this.columnCitesCatID.AllowDBNull = true;
			this.columnCitesCatID.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnCitesCatID);
			this.columnCitesCatCode = new DataColumn("CitesCatCode", typeof(string), string.Empty, MappingType.Element);
			this.columnCitesCatCode.AllowDBNull = true;
			this.columnCitesCatCode.MaxLength = 10;
			this.columnCitesCatCode.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnCitesCatCode);
			this.columnModInit = new DataColumn("ModInit", typeof(string), string.Empty, MappingType.Element);
			this.columnModInit.AllowDBNull = false;
			this.columnModInit.MaxLength = 10;
			this.columnModInit.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnModInit);
			this.columnModDate = new DataColumn("ModDate", typeof(DateTime), string.Empty, MappingType.Element);
			this.columnModDate.AllowDBNull = false;
			this.columnModDate.DefaultValue = System.Convert.DBNull;
			this.Columns.Add(this.columnModDate);
			// Passing true makes this unique constraint the primary key, which FindByTaxImpID
			// needs for Rows.Find. A second row with the same TaxImpID throws ConstraintException.
			this.Constraints.Add(new UniqueConstraint(this.TableName + "_Constraint1", new DataColumn[] { this.columnTaxImpID}, true));
			this.ExtendedProperties.Add("Generator_TablePropName", string.Empty);
		}


		/// <summary>
		/// Rebinds each column field by name after the columns were created elsewhere, as in
		/// deserialization or Clone. DataColumnCollection returns null for an unknown name, so a
		/// column renamed in InitClass but not here leaves its Col property null, and the matching
		/// row property then throws.
		/// </summary>
		internal void InitVars()
		{
			this.columnTaxImpID = base.Columns["TaxImpID"];
			this.columnTaxImpJobID = base.Columns["TaxImpJobID"];
			this.columnImpStatus = base.Columns["ImpStatus"];
			this.columnTaxonID = base.Columns["TaxonID"];
			this.columnNameID = base.Columns["NameID"];
			this.columnTaxonName = base.Columns["TaxonName"];
			this.columnTaxonNameFull = base.Columns["TaxonNameFull"];
			this.columnFamily = base.Columns["Family"];
			this.columnNameStatus = base.Columns["NameStatus"];
			this.columnNameLink = base.Columns["NameLink"];
			this.columnRedListGlobID = base.Columns["RedListGlobID"];
			this.columnRedListGlobIDCode = base.Columns["RedListGlobIDCode"];
			this.columnRedListGlobYear = base.Columns["RedListGlobYear"];
			this.columnCitesCatID = base.Columns["CitesCatID"];
			this.columnCitesCatCode = base.Columns["CitesCatCode"];
			this.columnModInit = base.Columns["ModInit"];
			this.columnModDate = base.Columns["ModDate"];
		}

		/// <summary>
		/// DataTable calls this when it needs a fresh instance of the same type, as in Clone, so
		/// the copy is a TaxImportTable rather than a plain DataTable.
		/// </summary>
		protected override DataTable CreateInstance()
		{
			return new TaxImportTable();
		}

		public override DataTable Clone()
		{
			// The cast holds because CreateInstance returns a TaxImportTable. InitVars then points
			// the column fields at the clone's own columns, so the clone's Col properties don't
			// refer to this table's columns.
			TaxImportTable cln = (TaxImportTable)base.Clone();
			cln.InitVars();
			return cln;
		}

		[Browsable(false)]
		public int Count
		{
			get
			{
				// Counts every entry in Rows, including rows marked Deleted that have not yet been
				// accepted.
				return this.Rows.Count;
			}
		}

		[Browsable(false)]
		public DataColumn ColTaxImpID
		{
			get
			{
				return this.columnTaxImpID;
			}
		}

		[Browsable(false)]
		public DataColumn ColTaxImpJobID
		{
			get
			{
				return this.columnTaxImpJobID;
			}
		}

		[Browsable(false)]
		public DataColumn ColImpStatus
		{
			get
			{
				return this.columnImpStatus;
			}
		}

		[Browsable(false)]
		public DataColumn ColTaxonID
		{
			get
			{
				return this.columnTaxonID;
			}
		}

		[Browsable(false)]
		public DataColumn ColNameID
		{
			get
			{
				return this.columnNameID;
			}
		}

		[Browsable(false)]
		public DataColumn ColTaxonName
		{
			get
			{
				return this.columnTaxonName;
			}
		}

		[Browsable(false)]
		public DataColumn ColTaxonNameFull
		{
			get
			{
				return this.columnTaxonNameFull;
			}
		}

		[Browsable(false)]
		public DataColumn ColFamily
		{
			get
			{
				return this.columnFamily;
			}
		}

		[Browsable(false)]
		public DataColumn ColNameStatus
		{
			get
			{
				return this.columnNameStatus;
			}
		}

		[Browsable(false)]
		public DataColumn ColNameLink
		{
			get
			{
				return this.columnNameLink;
			}
		}

		[Browsable(false)]
		public DataColumn ColRedListGlobID
		{
			get
			{
				return this.columnRedListGlobID;
			}
		}

		[Browsable(false)]
		public DataColumn ColRedListGlobIDCode
		{
			get
			{
				return this.columnRedListGlobIDCode;
			}
		}

		[Browsable(false)]
		public DataColumn ColRedListGlobYear
		{
			get
			{
				return this.columnRedListGlobYear;
			}
		}

		[Browsable(false)]
		public DataColumn ColCitesCatID
		{
			get
			{
				return this.columnCitesCatID;
			}
		}

		[Browsable(false)]
		public DataColumn ColCitesCatCode
		{
			get
			{
				return this.columnCitesCatCode;
			}
		}

		[Browsable(false)]
		public DataColumn ColModInit
		{
			get
			{
				return this.columnModInit;
			}
		}

		[Browsable(false)]
		public DataColumn ColModDate
		{
			get
			{
				return this.columnModDate;
			}
		}

		[Browsable(false)]
		public new DataColumn[] PrimaryKey
		{
			get
			{
				// These new members hide the base ones only to add designer attributes; reads and
				// writes pass straight through to the base table.
				return base.PrimaryKey;
			}
			set
			{
				base.PrimaryKey = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new ConstraintCollection Constraints
		{
			get
			{
				return base.Constraints;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DataColumnCollection Columns
		{
			get
			{
				return base.Columns;
			}
		}

		public IEnumerator GetEnumerator()
		{
			// Enumerates Rows directly, so items are typed as object and rows marked Deleted are
			// included; reading their values throws DeletedRowInaccessibleException.
			return this.Rows.GetEnumerator();
		}

		public TaxImportTableRow this[int index]
		{
			get
			{
				// Only the upper bound is checked. With three rows, index 3 returns null, while a
				// negative index reaches Rows[index] and throws IndexOutOfRangeException.
				if (this.Rows.Count <= index)
				{
					return null;
				}
				return (TaxImportTableRow)(this.Rows[index]);
			}
		}

		public void AddRow(TaxImportTableRow row)
		{
			// The row must be a detached row from this table's NewRow. Rows.Add throws for a row
			// from another table, a row already added, an unset required column or a duplicate
			// TaxImpID.
			this.Rows.Add(row);
		}

		public TaxImportTableRow NewRow()
		{
			// Hides DataTable.NewRow with a typed result; the cast is valid because
			// NewRowFromBuilder creates a TaxImportTableRow. The row starts detached with every
			// column at DBNull, so its required columns must be filled before AddRow.
			return (TaxImportTableRow)base.NewRow();
		}

		protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
		{
			// Every row this table creates, including those made by base methods that call NewRow,
			// goes through here and so is a TaxImportTableRow.
			return new TaxImportTableRow(builder);
		}

		public void RemoveRow(TaxImportTableRow row)
		{
			// Rows.Remove takes the row out of the collection at once rather than marking it
			// Deleted as DataRow.Delete does, so it leaves no pending delete in the table's
			// changes.
			this.Rows.Remove(row);
		}

		protected override Type GetRowType()
		{
			// Tells the base table which row type to use when it creates typed row arrays, so it
			// must match the type built in NewRowFromBuilder.
			return typeof(TaxImportTableRow);
		}

		public TaxImportTableRow FindByTaxImpID(int taxImpID)
		{
			// Rows.Find searches by the primary key set in InitClass and returns null when no row
			// has that TaxImpID. A table built by the copying constructor has no primary key, and
			// there Find throws MissingPrimaryKeyException.
			return (TaxImportTableRow)this.Rows.Find(new object[] {
				taxImpID});
		}

	}
}
