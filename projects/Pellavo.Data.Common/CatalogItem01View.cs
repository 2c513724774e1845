/*
 * Defines a typed table of catalogue items, built on DataTable. The parameterless constructor
 * builds the schema through InitClass, which adds each typed, nullable column, makes CatItemID the
 * primary key and then marks all but nine columns read-only. Private fields cache the DataColumn
 * objects behind the Col properties. These fields are not serialized, so the deserialization
 * constructor and Clone call InitVars to rebind them by column name. Rows are created through
 * NewRowFromBuilder as CatalogItem01ViewRow, which reads and writes its values through these Col
 * properties.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Resources;
using Pellavo.Data.Common;

namespace Pellavo.Data.Common
{
	#region Class: CatalogItem01View
	/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
	[Serializable, DesignTimeVisibleAttribute(true)]
	public partial class CatalogItem01View : DataTable, IEnumerable
	{
		#region Factory Methods
		/// <summary>
		/// Constructor for initializing a new <see cref="DataTable "/>.
		/// </summary>
		public CatalogItem01View() : base(BaseViewName)
		{
			// BeginInit and EndInit bracket the schema build so column and constraint setup count
			// as one initialization step. InitClass adds the columns first, then the key, then the
			// read-only flags. That order matters because AddPKey and
			// InitPropsValuesAndConstraints read the column fields that InitClass has just filled.
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}

		/// <summary>
		/// Constructor for initializing a new <see cref="DataTable "/> based on an existing table.
		/// </summary>
		public CatalogItem01View(DataTable table) : base(table.TableName)
		{
			// Copies only table-level settings from the source; no columns, constraints or rows
			// are taken over here. Case sensitivity, locale and namespace are copied only when the
			// source differs from its DataSet. The source must belong to a DataSet, because each
			// comparison reads table.DataSet.
			if (table.CaseSensitive != table.DataSet.CaseSensitive)
			{
				this.CaseSensitive = table.CaseSensitive;
			}
			// Locales are compared by their culture-name strings, so two separate CultureInfo
			// objects that are both en-US count as equal and nothing is copied.
			if (table.Locale.ToString() != table.DataSet.Locale.ToString())
			{
				this.Locale = table.Locale;
			}
			if (table.Namespace != table.DataSet.Namespace)
			{
				this.Namespace = table.Namespace;
			}
			// These three settings are copied without any comparison, whatever the source's
			// DataSet holds.
			this.Prefix = table.Prefix;
			this.MinimumCapacity = table.MinimumCapacity;
			this.DisplayExpression = table.DisplayExpression;
		}

		/// <summary>
		/// Constructor for initializing a new <see cref="DataTable "/> based on serialization.
		/// </summary>
		protected CatalogItem01View(SerializationInfo info, StreamingContext context) 
			: base(info, context) 
		{
			// The base constructor restores the columns from the serialized data, but the cached
			// column fields are NonSerialized and come back null. InitVars finds each restored
			// column by name so that the Col properties, and the row's Val properties that use
			// them, work again.
			this.InitVars();
		}
		#endregion
		#region Expression Columns Data members 

		/// <summary>
		/// Table name used by the parameterless constructor. AddPKey also builds the primary-key
		/// constraint name from it, giving CatalogItem01_Key1.
		/// </summary>
		[NonSerialized]
		public const string BaseViewName = "CatalogItem01";

		#endregion
		#region Column Data members

		/// <summary>
		/// Each column field caches the DataColumn that the matching Col property returns.
		/// InitClass fills the fields while building the schema, and InitVars refills them by
		/// column name after deserialization or cloning.
		/// </summary>
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColCatItemID;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColStoreID;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColCatID;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColStockID;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColCatNo;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColAltCatItemID;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColUseItem;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColModInit;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColModDate;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColTaxonID;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColNameID;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColTaxonName;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColTaxonNameFull;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColFamilyID;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColFamily;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColStockTypeID;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColTypeName;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColTypeDescr;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColTypeSort;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColTypeComment;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColMatTypeID;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColMatCode;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColCountryCode;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColLocalityFull;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColStockNo;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColCollDate;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColCollector;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColObjectID;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColAccNoFull;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColAccInfo;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColIpenNumber;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColStatus;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColProvenanceID;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColDetLevelID;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColInfoURL;
		#endregion

		#region Public Properties
		/// <summary>
		/// Gets the number of rows in the collection.
		/// </summary>
		[Browsable(false)]
		public int Count
		{
			// Rows.Count still includes rows marked Deleted until AcceptChanges removes them, so
			// this can exceed the number of live rows.
			get
			{
				return this.Rows.Count;
			}
		}

		/// <summary>
		/// Primary-key column. The constraint built in AddPKey makes the column reject null values,
		/// despite the AllowDBNull setting in InitClass.
		/// </summary>
		[Browsable(false)]
		public DataColumn ColCatItemID
		{
			get
			{
				return this.columnColCatItemID;
			}
		}

		/// <summary>
		/// Like the other Col properties, this returns the cached field, which is null if InitVars
		/// found no column of that name.
		/// </summary>
		[Browsable(false)]
		public DataColumn ColStoreID
		{
			get
			{
				return this.columnColStoreID;
			}
		}

		[Browsable(false)]
		public DataColumn ColCatID
		{
			get
			{
				return this.columnColCatID;
			}
		}

		[Browsable(false)]
		public DataColumn ColStockID
		{
			get
			{
				return this.columnColStockID;
			}
		}

		[Browsable(false)]
		public DataColumn ColCatNo
		{
			get
			{
				return this.columnColCatNo;
			}
		}

		[Browsable(false)]
		public DataColumn ColAltCatItemID
		{
			get
			{
				return this.columnColAltCatItemID;
			}
		}

		[Browsable(false)]
		public DataColumn ColUseItem
		{
			get
			{
				return this.columnColUseItem;
			}
		}

		[Browsable(false)]
		public DataColumn ColModInit
		{
			get
			{
				return this.columnColModInit;
			}
		}

		[Browsable(false)]
		public DataColumn ColModDate
		{
			get
			{
				return this.columnColModDate;
			}
		}

		[Browsable(false)]
		public DataColumn ColTaxonID
		{
			get
			{
				return this.columnColTaxonID;
			}
		}

		[Browsable(false)]
		public DataColumn ColNameID
		{
			get
			{
				return this.columnColNameID;
			}
		}

		[Browsable(false)]
		public DataColumn ColTaxonName
		{
			get
			{
				return this.columnColTaxonName;
			}
		}

		[Browsable(false)]
		public DataColumn ColTaxonNameFull
		{
			get
			{
				return this.columnColTaxonNameFull;
			}
		}

		[Browsable(false)]
		public DataColumn ColFamilyID
		{
			get
			{
				return this.columnColFamilyID;
			}
		}

		[Browsable(false)]
		public DataColumn ColFamily
		{
			get
			{
				return this.columnColFamily;
			}
		}

		[Browsable(false)]
		public DataColumn ColStockTypeID
		{
			get
			{
				return this.columnColStockTypeID;
			}
		}

		[Browsable(false)]
		public DataColumn ColTypeName
		{
			get
			{
				return this.columnColTypeName;
			}
		}

		[Browsable(false)]
		public DataColumn ColTypeDescr
		{
			get
			{
				return this.columnColTypeDescr;
			}
		}

		[Browsable(false)]
		public DataColumn ColTypeSort
		{
			get
			{
				return this.columnColTypeSort;
			}
		}

		[Browsable(false)]
		public DataColumn ColTypeComment
		{
			get
			{
				return this.columnColTypeComment;
			}
		}

		[Browsable(false)]
		public DataColumn ColMatTypeID
		{
			get
			{
				return this.columnColMatTypeID;
			}
		}

		[Browsable(false)]
		public DataColumn ColMatCode
		{
			get
			{
				return this.columnColMatCode;
			}
		}

		[Browsable(false)]
		public DataColumn ColCountryCode
		{
			get
			{
				return this.columnColCountryCode;
			}
		}

		[Browsable(false)]
		public DataColumn ColLocalityFull
		{
			get
			{
				return this.columnColLocalityFull;
			}
		}

		[Browsable(false)]
		public DataColumn ColStockNo
		{
			get
			{
				return this.columnColStockNo;
			}
		}

		[Browsable(false)]
		public DataColumn ColCollDate
		{
			get
			{
				return this.columnColCollDate;
			}
		}

		[Browsable(false)]
		public DataColumn ColCollector
		{
			get
			{
				return this.columnColCollector;
			}
		}

		[Browsable(false)]
		public DataColumn ColObjectID
		{
			get
			{
				return this.columnColObjectID;
			}
		}

		[Browsable(false)]
		public DataColumn ColAccNoFull
		{
			get
			{
				return this.columnColAccNoFull;
			}
		}

		[Browsable(false)]
		public DataColumn ColAccInfo
		{
			get
			{
				return this.columnColAccInfo;
			}
		}

		[Browsable(false)]
		public DataColumn ColIpenNumber
		{
			get
			{
				return this.columnColIpenNumber;
			}
		}

		[Browsable(false)]
		public DataColumn ColStatus
		{
			get
			{
				return this.columnColStatus;
			}
		}

		[Browsable(false)]
		public DataColumn ColProvenanceID
		{
			get
			{
				return this.columnColProvenanceID;
			}
		}

		[Browsable(false)]
		public DataColumn ColDetLevelID
		{
			get
			{
				return this.columnColDetLevelID;
			}
		}

		[Browsable(false)]
		public DataColumn ColInfoURL
		{
			get
			{
				return this.columnColInfoURL;
			}
		}

		/// <summary>
		/// Passes straight through to the base key and is hidden from property grids. AddPKey sets
		/// the key to ColCatItemID alone, and assigning a new array replaces the key columns.
		/// </summary>
		[Browsable(false)]
		new public DataColumn[] PrimaryKey
		{
			get
			{
				return base.PrimaryKey;
			}
			set
			{
				base.PrimaryKey=value;
			}
		}

		/// <summary>
		/// Hidden from designers; returns the same collection that AddPKey adds the key constraint
		/// to.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		new public ConstraintCollection Constraints
		{
			get
			{
				return base.Constraints;
			}
		}

		/// <summary>
		/// Hidden from designers. Column order matches the Add calls in InitClass.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		new public DataColumnCollection Columns
		{
			get
			{
				return base.Columns;
			}
		}

		#endregion

		#region Public Methods
		/// <summary>
		/// Gets an enumerator for the rows in the collection.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			// Enumerates the DataRow objects in Rows. Items come back typed as object and need a
			// cast to CatalogItem01ViewRow.
			return this.Rows.GetEnumerator();
		}

		public CatalogItem01ViewRow this[int index]
		{
			get
			{
				// An index at or beyond Count returns null instead of throwing: with 3 rows, index
				// 3 yields null. A negative index still reaches Rows and throws
				// IndexOutOfRangeException.
				if(this.Rows.Count <= index)
				{
					return null;
				}

				return (CatalogItem01ViewRow) this.Rows[index];
			}
		}

		public void AddRow(CatalogItem01ViewRow row)
		{
			// Adding runs the table's constraints. A row whose CatItemID is null, or equal to
			// another row's, is rejected, and a row created by a different table is refused with
			// an ArgumentException.
			this.Rows.Add(row);
		}

		new public CatalogItem01ViewRow NewRow()
		{
			// base.NewRow goes through NewRowFromBuilder, so this cast succeeds. The row starts
			// detached, with each column at its DBNull default, and joins the table only through
			// AddRow.
			return (CatalogItem01ViewRow) base.NewRow();
		}

		protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
		{
			// Hook that the base table uses whenever it creates a row, including through NewRow
			// and when rows are loaded or imported. This is why rows in this table are
			// CatalogItem01ViewRow instances.
			return new CatalogItem01ViewRow(builder);
		}

		public void RemoveRow(CatalogItem01ViewRow row)
		{
			// Rows.Remove takes the row out of the collection outright instead of marking it
			// Deleted, so no pending delete is left for later AcceptChanges or update processing.
			this.Rows.Remove(row);
		}
		#endregion

		#region Protected Methods
		/// <summary>
		/// Gets the row type.
		/// </summary>
		protected override Type GetRowType()
		{
			// Reported to the base table as the row type, which it uses when it creates row
			// arrays.
			return typeof (CatalogItem01ViewRow);
		}
		#endregion

		#region Public virtual Methods
		/// <summary>
		/// Clones the structure of the current DataTable object. 
		/// </summary>
		public override DataTable Clone()
		{
			// base.Clone gets the new table through CreateInstance and copies this table's schema
			// into it, without rows. InitVars then points the clone's cached column fields at the
			// clone's own columns by name, so its typed properties match its Columns collection.
			CatalogItem01View cln = (CatalogItem01View) base.Clone();
			cln.InitVars();
			return cln;
		}

		protected override DataTable CreateInstance()
		{
			// Called by the base Clone and Copy to make the new table. Returning this class keeps
			// the copies typed.
			return new CatalogItem01View();
		}
		#endregion

		#region Protected internal methods
		internal void InitVars() 
		{
			// Rebinds each field by looking up its column name in the existing Columns collection.
			// A missing name makes the string indexer return null, so the matching Col and Val
			// properties would fail when used rather than here.
			this.columnColCatItemID = base.Columns[CatalogItem01View.CatItemIDColumn];
			// For some columns the field name and the name constant differ: ColStoreID uses
			// StorekeeperIDColumn, ColCountryCode uses CountryIDColumn and ColStatus uses
			// StatusIDColumn. InitClass uses the same pairings, and the two must stay in step.
			this.columnColStoreID = base.Columns[CatalogItem01View.StorekeeperIDColumn];
			this.columnColCatID = base.Columns[CatalogItem01View.CatIDColumn];
			this.columnColStockID = base.Columns[CatalogItem01View.StockIDColumn];
			this.columnColCatNo = base.Columns[CatalogItem01View.CatNoColumn];
			this.columnColAltCatItemID = base.Columns[CatalogItem01View.AltCatItemIDColumn];
			this.columnColUseItem = base.Columns[CatalogItem01View.UseItemColumn];
			this.columnColModInit = base.Columns[CatalogItem01View.ModInitColumn];
			this.columnColModDate = base.Columns[CatalogItem01View.ModDateColumn];
			this.columnColTaxonID = base.Columns[CatalogItem01View.TaxonIDColumn];
			this.columnColNameID = base.Columns[CatalogItem01View.NameIDColumn];
			this.columnColTaxonName = base.Columns[CatalogItem01View.TaxonColumn];
			this.columnColTaxonNameFull = base.Columns[CatalogItem01View.TaxonFullColumn];
			this.columnColFamilyID = base.Columns[CatalogItem01View.FamilyIDColumn];
			this.columnColFamily = base.Columns[CatalogItem01View.FamilyColumn];
			this.columnColStockTypeID = base.Columns[CatalogItem01View.StockTypeIDColumn];
			this.columnColTypeName = base.Columns[CatalogItem01View.TypeColumn];
			this.columnColTypeDescr = base.Columns[CatalogItem01View.TypeDescrColumn];
			this.columnColTypeSort = base.Columns[CatalogItem01View.TypeSortColumn];
			this.columnColTypeComment = base.Columns[CatalogItem01View.TypeCommentColumn];
			this.columnColMatTypeID = base.Columns[CatalogItem01View.MatTypeIDColumn];
			this.columnColMatCode = base.Columns[CatalogItem01View.MatCodeColumn];
			this.columnColCountryCode = base.Columns[CatalogItem01View.CountryIDColumn];
			this.columnColLocalityFull = base.Columns[CatalogItem01View.LocalityFullColumn];
			this.columnColStockNo = base.Columns[CatalogItem01View.StockNoColumn];
			this.columnColCollDate = base.Columns[CatalogItem01View.CollDateColumn];
			this.columnColCollector = base.Columns[CatalogItem01View.CollectorColumn];
			this.columnColObjectID = base.Columns[CatalogItem01View.ObjectIDColumn];
			this.columnColAccNoFull = base.Columns[CatalogItem01View.AccNoFullColumn];
			this.columnColAccInfo = base.Columns[CatalogItem01View.AccInfoColumn];
			this.columnColIpenNumber = base.Columns[CatalogItem01View.IPENColumn];
			this.columnColStatus = base.Columns[CatalogItem01View.StatusIDColumn];
			this.columnColProvenanceID = base.Columns[CatalogItem01View.ProvenanceIDColumn];
			this.columnColDetLevelID = base.Columns[CatalogItem01View.DetLevelIDColumn];
			this.columnColInfoURL = base.Columns[CatalogItem01View.InfoURLColumn];
		}
		#endregion
		#region Private Methods
		private void InitClass()
		{
			// Builds a fresh CultureInfo from the current thread's culture name. String comparison
			// and sorting in the table therefore follow the culture of whichever thread constructs
			// it.
			this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			// Each column follows one pattern: a typed element column with no expression,
			// nullable, defaulting to DBNull, then added to Columns. The order of the Add calls
			// fixes the ordinals, from CatItemID at 0 through InfoURL last.
			this.columnColCatItemID = new DataColumn(CatalogItem01View.CatItemIDColumn, typeof (int), "", MappingType.Element);
			// AddPKey later makes this column the primary key, which switches AllowDBNull off.
			// This setting therefore does not survive initialization.
			this.columnColCatItemID.AllowDBNull = true;
			this.columnColCatItemID.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColCatItemID);
			this.columnColStoreID = new DataColumn(CatalogItem01View.StorekeeperIDColumn, typeof (int), "", MappingType.Element);
			this.columnColStoreID.AllowDBNull = true;
			this.columnColStoreID.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColStoreID);
			this.columnColCatID = new DataColumn(CatalogItem01View.CatIDColumn, typeof (int), "", MappingType.Element);
			this.columnColCatID.AllowDBNull = true;
			this.columnColCatID.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColCatID);
			this.columnColStockID = new DataColumn(CatalogItem01View.StockIDColumn, typeof (int), "", MappingType.Element);
			this.columnColStockID.AllowDBNull = true;
			this.columnColStockID.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColStockID);
			this.columnColCatNo = new DataColumn(CatalogItem01View.CatNoColumn, typeof (int), "", MappingType.Element);
			this.columnColCatNo.AllowDBNull = true;
			this.columnColCatNo.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColCatNo);
			this.columnColAltCatItemID = new DataColumn(CatalogItem01View.AltCatItemIDColumn, typeof (int), "", MappingType.Element);
			this.columnColAltCatItemID.AllowDBNull = true;
			this.columnColAltCatItemID.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColAltCatItemID);
			// Boolean column. Empty cells hold DBNull, not false.
			this.columnColUseItem = new DataColumn(CatalogItem01View.UseItemColumn, typeof (bool), "", MappingType.Element);
			this.columnColUseItem.AllowDBNull = true;
			this.columnColUseItem.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColUseItem);
			// String columns carry a MaxLength. A longer value is rejected with an
			// ArgumentException when it is stored in a row; here an 11-character value fails.
			this.columnColModInit = new DataColumn(CatalogItem01View.ModInitColumn, typeof (string), "", MappingType.Element);
			this.columnColModInit.AllowDBNull = true;
			this.columnColModInit.MaxLength = 10;
			this.columnColModInit.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColModInit);
			this.columnColModDate = new DataColumn(CatalogItem01View.ModDateColumn, typeof (DateTime), "", MappingType.Element);
			this.columnColModDate.AllowDBNull = true;
			this.columnColModDate.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColModDate);
			this.columnColTaxonID = new DataColumn(CatalogItem01View.TaxonIDColumn, typeof (int), "", MappingType.Element);
			this.columnColTaxonID.AllowDBNull = true;
			this.columnColTaxonID.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColTaxonID);
			this.columnColNameID = new DataColumn(CatalogItem01View.NameIDColumn, typeof (int), "", MappingType.Element);
			this.columnColNameID.AllowDBNull = true;
			this.columnColNameID.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColNameID);
			this.columnColTaxonName = new DataColumn(CatalogItem01View.TaxonColumn, typeof (string), "", MappingType.Element);
			this.columnColTaxonName.AllowDBNull = true;
			this.columnColTaxonName.MaxLength = 255;
			this.columnColTaxonName.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColTaxonName);
			this.columnColTaxonNameFull = new DataColumn(CatalogItem01View.TaxonFullColumn, typeof (string), "", MappingType.Element);
			this.columnColTaxonNameFull.AllowDBNull = true;
			this.columnColTaxonNameFull.MaxLength = 255;
			this.columnColTaxonNameFull.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColTaxonNameFull);
			this.columnColFamilyID = new DataColumn(CatalogItem01View.FamilyIDColumn, typeof (int), "", MappingType.Element);
			this.columnColFamilyID.AllowDBNull = true;
			this.columnColFamilyID.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColFamilyID);
			this.columnColFamily = new DataColumn(CatalogItem01View.FamilyColumn, typeof (string), "", MappingType.Element);
			this.columnColFamily.AllowDBNull = true;
			this.columnColFamily.MaxLength = 100;
			this.columnColFamily.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColFamily);
			this.columnColStockTypeID = new DataColumn(CatalogItem01View.StockTypeIDColumn, typeof (int), "", MappingType.Element);
			this.columnColStockTypeID.AllowDBNull = true;
			this.columnColStockTypeID.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColStockTypeID);
			this.columnColTypeName = new DataColumn(CatalogItem01View.TypeColumn, typeof (string), "", MappingType.Element);
			this.columnColTypeName.AllowDBNull = true;
			this.columnColTypeName.MaxLength = 20;
			this.columnColTypeName.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColTypeName);
			this.columnColTypeDescr = new DataColumn(CatalogItem01View.TypeDescrColumn, typeof (string), "", MappingType.Element);
			this.columnColTypeDescr.AllowDBNull = true;
			this.columnColTypeDescr.MaxLength = 50;
			this.columnColTypeDescr.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColTypeDescr);
			// TypeSort is a 16-bit short, while the other numeric ID columns are int.
			this.columnColTypeSort = new DataColumn(CatalogItem01View.TypeSortColumn, typeof (short), "", MappingType.Element);
			this.columnColTypeSort.AllowDBNull = true;
			this.columnColTypeSort.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColTypeSort);
			this.columnColTypeComment = new DataColumn(CatalogItem01View.TypeCommentColumn, typeof (string), "", MappingType.Element);
			this.columnColTypeComment.AllowDBNull = true;
			this.columnColTypeComment.MaxLength = 255;
			this.columnColTypeComment.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColTypeComment);
			this.columnColMatTypeID = new DataColumn(CatalogItem01View.MatTypeIDColumn, typeof (int), "", MappingType.Element);
			this.columnColMatTypeID.AllowDBNull = true;
			this.columnColMatTypeID.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColMatTypeID);
			this.columnColMatCode = new DataColumn(CatalogItem01View.MatCodeColumn, typeof (string), "", MappingType.Element);
			this.columnColMatCode.AllowDBNull = true;
			this.columnColMatCode.MaxLength = 15;
			this.columnColMatCode.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColMatCode);
			// Holds a string of at most three characters, although its name constant is
			// CountryIDColumn.
			this.columnColCountryCode = new DataColumn(CatalogItem01View.CountryIDColumn, typeof (string), "", MappingType.Element);
			this.columnColCountryCode.AllowDBNull = true;
			this.columnColCountryCode.MaxLength = 3;
			this.columnColCountryCode.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColCountryCode);
			this.columnColLocalityFull = new DataColumn(CatalogItem01View.LocalityFullColumn, typeof (string), "", MappingType.Element);
			this.columnColLocalityFull.AllowDBNull = true;
			this.columnColLocalityFull.MaxLength = 1024;
			this.columnColLocalityFull.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColLocalityFull);
			this.columnColStockNo = new DataColumn(CatalogItem01View.StockNoColumn, typeof (int), "", MappingType.Element);
			this.columnColStockNo.AllowDBNull = true;
			this.columnColStockNo.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColStockNo);
			// The collection date is kept as text of up to 10 characters, not as a DateTime like
			// ModDate, so the table does no date parsing or validation on it.
			this.columnColCollDate = new DataColumn(CatalogItem01View.CollDateColumn, typeof (string), "", MappingType.Element);
			this.columnColCollDate.AllowDBNull = true;
			this.columnColCollDate.MaxLength = 10;
			this.columnColCollDate.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColCollDate);
			this.columnColCollector = new DataColumn(CatalogItem01View.CollectorColumn, typeof (string), "", MappingType.Element);
			this.columnColCollector.AllowDBNull = true;
			this.columnColCollector.MaxLength = 255;
			this.columnColCollector.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColCollector);
			this.columnColObjectID = new DataColumn(CatalogItem01View.ObjectIDColumn, typeof (int), "", MappingType.Element);
			this.columnColObjectID.AllowDBNull = true;
			this.columnColObjectID.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColObjectID);
			this.columnColAccNoFull = new DataColumn(CatalogItem01View.AccNoFullColumn, typeof (string), "", MappingType.Element);
			this.columnColAccNoFull.AllowDBNull = true;
			this.columnColAccNoFull.MaxLength = 30;
			this.columnColAccNoFull.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColAccNoFull);
			this.columnColAccInfo = new DataColumn(CatalogItem01View.AccInfoColumn, typeof (string), "", MappingType.Element);
			this.columnColAccInfo.AllowDBNull = true;
			this.columnColAccInfo.MaxLength = 512;
			this.columnColAccInfo.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColAccInfo);
			this.columnColIpenNumber = new DataColumn(CatalogItem01View.IPENColumn, typeof (string), "", MappingType.Element);
			this.columnColIpenNumber.AllowDBNull = true;
			this.columnColIpenNumber.MaxLength = 50;
			this.columnColIpenNumber.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColIpenNumber);
			this.columnColStatus = new DataColumn(CatalogItem01View.StatusIDColumn, typeof (int), "", MappingType.Element);
			this.columnColStatus.AllowDBNull = true;
			this.columnColStatus.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColStatus);
			this.columnColProvenanceID = new DataColumn(CatalogItem01View.ProvenanceIDColumn, typeof (int), "", MappingType.Element);
			this.columnColProvenanceID.AllowDBNull = true;
			this.columnColProvenanceID.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColProvenanceID);
			this.columnColDetLevelID = new DataColumn(CatalogItem01View.DetLevelIDColumn, typeof (int), "", MappingType.Element);
			this.columnColDetLevelID.AllowDBNull = true;
			this.columnColDetLevelID.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColDetLevelID);
			this.columnColInfoURL = new DataColumn(CatalogItem01View.InfoURLColumn, typeof (string), "", MappingType.Element);
			this.columnColInfoURL.AllowDBNull = true;
			this.columnColInfoURL.MaxLength = 255;
			this.columnColInfoURL.DefaultValue = Convert.DBNull;
			base.Columns.Add(this.columnColInfoURL);
			// Runs after all the columns exist, because the key reads the ColCatItemID field.
			this.AddPKey();
			this.InitPropsValuesAndConstraints();
		}

		private void AddPKey()
		{
			// Adds a unique constraint named from the table name plus _Key1; with the
			// parameterless constructor that name is CatalogItem01_Key1. The true argument also
			// makes it the table's PrimaryKey, so duplicate or null CatItemID values are rejected.
			this.Constraints.Add(this.TableName + "_Key1", new DataColumn[1]{this.ColCatItemID}, true);
		}

		private void InitPropsValuesAndConstraints()
		{
			// Stores the database object name as an extended property. Add throws an
			// ArgumentException if the key already exists, so this must run only once per table.
			this.ExtendedProperties.Add("dbObjectName", "CatalogueOfLife.dbo.CatalogItem01");
			// The blanket read-only pass must come before the nine exceptions below. Reversing the
			// order would leave all columns read-only.
			foreach (DataColumn c in this.Columns)
				c.ReadOnly = true;
			// Only these nine columns take direct writes. Setting any other Val property on a row
			// throws a ReadOnlyException.
			this.ColCatItemID.ReadOnly = false;
			this.ColStoreID.ReadOnly = false;
			this.ColCatID.ReadOnly = false;
			this.ColStockID.ReadOnly = false;
			this.ColCatNo.ReadOnly = false;
			this.ColAltCatItemID.ReadOnly = false;
			this.ColUseItem.ReadOnly = false;
			this.ColModInit.ReadOnly = false;
			this.ColModDate.ReadOnly = false;
		}
		#endregion
	}
	#endregion
}
