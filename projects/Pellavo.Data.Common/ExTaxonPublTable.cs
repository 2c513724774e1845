/*
 * Strongly typed DataTable holding thirteen columns keyed by ExItemID, with ExTaxonPublTableRow as
 * its row class. The parameterless constructor builds the schema in InitClass between BeginInit
 * and EndInit. The deserializing constructor and Clone instead bind the cached column fields to
 * already existing columns by name through InitVars, so any column that is added or renamed must
 * change in both methods together. The Col properties hand these cached columns to the row class,
 * whose Val properties index cells with them. NewRowFromBuilder and GetRowType make the base
 * DataTable produce ExTaxonPublTableRow instances, which is what lets NewRow, the indexer and
 * FindByExItemID cast their results.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Collections;

namespace Pellavo.Data.Common
{
    [Serializable()]
    [System.ComponentModel.DesignTimeVisible(true)]
    public class ExTaxonPublTable : DataTable, IEnumerable
    {
    	[NonSerialized()]
    	public const string BaseTableName = "ExTaxonPubl";

		//------------------------------------------------------------
		#region *** Fields ***
    	#region field 'dataColumnExItemID' (ExItemID)
    	#region field declaration
    	[NonSerialized()]
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn	dataColumnExItemID;
    	#endregion
    	#region field property
    	/// <summary>
    	/// Each Col property returns the cached DataColumn that rows index with, hidden from the
    	/// designer's property grid. The field is null until InitClass or InitVars assigns it; the
    	/// DataTable-copying constructor calls neither.
    	/// </summary>
    	[Browsable(false)]
    	public DataColumn ColExItemID
    	{
    		get
    		{
    			return dataColumnExItemID;
    		}
    	}
    	#endregion
    	#endregion

    	#region field 'dataColumnJobID' (JobID)
    	#region field declaration
    	[NonSerialized()]
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn	dataColumnJobID;
    	#endregion
    	#region field property
    	[Browsable(false)]
    	public DataColumn ColJobID
    	{
    		get
    		{
    			return dataColumnJobID;
    		}
    	}
    	#endregion
    	#endregion

    	#region field 'dataColumnExItemStatus' (ExItemStatus)
    	#region field declaration
    	[NonSerialized()]
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn	dataColumnExItemStatus;
    	#endregion
    	#region field property
    	[Browsable(false)]
    	public DataColumn ColExItemStatus
    	{
    		get
    		{
    			return dataColumnExItemStatus;
    		}
    	}
    	#endregion
    	#endregion

    	#region field 'dataColumnExUpdKind' (ExUpdKind)
    	#region field declaration
    	[NonSerialized()]
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn	dataColumnExUpdKind;
    	#endregion
    	#region field property
    	[Browsable(false)]
    	public DataColumn ColExUpdKind
    	{
    		get
    		{
    			return dataColumnExUpdKind;
    		}
    	}
    	#endregion
    	#endregion

    	#region field 'dataColumnExSourceRow' (ExSourceRow)
    	#region field declaration
    	[NonSerialized()]
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn	dataColumnExSourceRow;
    	#endregion
    	#region field property
    	[Browsable(false)]
    	public DataColumn ColExSourceRow
    	{
    		get
    		{
    			return dataColumnExSourceRow;
    		}
    	}
    	#endregion
    	#endregion

    	#region field 'dataColumnTaxonPublID' (TaxonPublID)
    	#region field declaration
    	[NonSerialized()]
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn	dataColumnTaxonPublID;
    	#endregion
    	#region field property
    	[Browsable(false)]
    	public DataColumn ColTaxonPublID
    	{
    		get
    		{
    			return dataColumnTaxonPublID;
    		}
    	}
    	#endregion
    	#endregion

    	#region field 'dataColumnTaxonID' (TaxonID)
    	#region field declaration
    	[NonSerialized()]
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn	dataColumnTaxonID;
    	#endregion
    	#region field property
    	[Browsable(false)]
    	public DataColumn ColTaxonID
    	{
    		get
    		{
    			return dataColumnTaxonID;
    		}
    	}
    	#endregion
    	#endregion

    	#region field 'dataColumnTaxonName' (TaxonName)
    	#region field declaration
    	[NonSerialized()]
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn	dataColumnTaxonName;
    	#endregion
    	#region field property
    	[Browsable(false)]
    	public DataColumn ColTaxonName
    	{
    		get
    		{
    			return dataColumnTaxonName;
    		}
    	}
    	#endregion
    	#endregion

    	#region field 'dataColumnPublID' (PublID)
    	#region field declaration
    	[NonSerialized()]
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn	dataColumnPublID;
    	#endregion
    	#region field property
    	[Browsable(false)]
    	public DataColumn ColPublID
    	{
    		get
    		{
    			return dataColumnPublID;
    		}
    	}
    	#endregion
    	#endregion

    	#region field 'dataColumnPages' (Pages)
    	#region field declaration
    	[NonSerialized()]
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn	dataColumnPages;
    	#endregion
    	#region field property
    	[Browsable(false)]
    	public DataColumn ColPages
    	{
    		get
    		{
    			return dataColumnPages;
    		}
    	}
    	#endregion
    	#endregion

    	#region field 'dataColumnComment' (Comment)
    	#region field declaration
    	[NonSerialized()]
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn	dataColumnComment;
    	#endregion
    	#region field property
    	[Browsable(false)]
    	public DataColumn ColComment
    	{
    		get
    		{
    			return dataColumnComment;
    		}
    	}
    	#endregion
    	#endregion

    	#region field 'dataColumnModInit' (ModInit)
    	#region field declaration
    	[NonSerialized()]
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn	dataColumnModInit;
    	#endregion
    	#region field property
    	[Browsable(false)]
    	public DataColumn ColModInit
    	{
    		get
    		{
    			return dataColumnModInit;
    		}
    	}
    	#endregion
    	#endregion

    	#region field 'dataColumnModDate' (ModDate)
    	#region field declaration
    	[NonSerialized()]
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn	dataColumnModDate;
    	#endregion
    	#region field property
    	[Browsable(false)]
    	public DataColumn ColModDate
    	{
    		get
    		{
    			return dataColumnModDate;
    		}
    	}
    	#endregion
    	#endregion
    	#endregion

		//------------------------------------------------------------
		#region *** Constructors ***

		#region constructor 'constructor()'
		public ExTaxonPublTable()
			: base(r.ct(-302335111))
		{
			// BeginInit and EndInit bracket schema creation, so the table stays in initialization
			// mode while InitClass adds the columns and the key constraint.
			BeginInit();
			InitClass();
			EndInit();
		}
		#endregion

		#region constructor 'constructor(table)'
		/// <summary>
		/// Copies table-level settings from another DataTable. CaseSensitive, Locale and Namespace
		/// are copied only when the source's value differs from its DataSet's value; otherwise this
		/// table keeps its own. The source must belong to a DataSet, because table.DataSet is
		/// dereferenced. Columns, rows and constraints are not copied.
		/// </summary>
		public ExTaxonPublTable(DataTable table)
			: base(table.TableName)
		{
			if (table.CaseSensitive != table.DataSet.CaseSensitive)
				this.CaseSensitive = table.CaseSensitive;
			// Locales are compared by their string names, so two separate CultureInfo objects for
			// the same culture count as equal and nothing is copied.
			if (table.Locale.ToString() != table.DataSet.Locale.ToString())
				this.Locale = table.Locale;
			if (table.Namespace != table.DataSet.Namespace)
				this.Namespace = table.Namespace;
			this.Prefix = table.Prefix;
			this.MinimumCapacity = table.MinimumCapacity;
			this.DisplayExpression = table.DisplayExpression;
		}
		#endregion

		#region constructor 'constructor(serialize)'
		/// <summary>
		/// Deserialization path: the base constructor restores the schema and data, and then
		/// InitVars rebinds the cached column fields by name, since InitClass does not run here.
		/// </summary>
		protected ExTaxonPublTable(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			InitVars();
		}
		#endregion
		#endregion

		#region *** InitClass, InitVars ... ***
		//------------------------------------------------------------
		private void InitClass()
		{
			// The locale comes from the constructing thread's current culture name, so this
			// table's string comparisons and sorting follow whatever culture that thread had.
			this.Locale = new System.Globalization.CultureInfo(
				System.Threading.Thread.CurrentThread.CurrentCulture.Name);

			// Each column gets a name from r.ct, a CLR type, an empty expression and element
			// mapping. With AllowDBNull false and a DBNull default, a new row starts with DBNull
			// here and must receive a value before it is added to Rows; otherwise the add throws
			// NoNullAllowedException.
			dataColumnExItemID = new DataColumn(r.ct(-302341384), typeof(int), "", MappingType.Element);
			dataColumnExItemID.AllowDBNull = false;			
			dataColumnExItemID.DefaultValue = Convert.DBNull;
			Columns.Add(dataColumnExItemID);

			dataColumnJobID = new DataColumn(r.ct(-302341399), typeof(int), "", MappingType.Element);
			dataColumnJobID.AllowDBNull = false;			
			dataColumnJobID.DefaultValue = Convert.DBNull;
			Columns.Add(dataColumnJobID);

			dataColumnExItemStatus = new DataColumn(r.ct(-302341411), typeof(int), "", MappingType.Element);
			dataColumnExItemStatus.AllowDBNull = false;			
			dataColumnExItemStatus.DefaultValue = Convert.DBNull;
			Columns.Add(dataColumnExItemStatus);

			dataColumnExUpdKind = new DataColumn(r.ct(-302341430), typeof(int), "", MappingType.Element);
			dataColumnExUpdKind.AllowDBNull = false;			
			dataColumnExUpdKind.DefaultValue = Convert.DBNull;
			Columns.Add(dataColumnExUpdKind);

			dataColumnExSourceRow = new DataColumn(r.ct(-302341574), typeof(int), "", MappingType.Element);
			dataColumnExSourceRow.AllowDBNull = false;			
			dataColumnExSourceRow.DefaultValue = Convert.DBNull;
			Columns.Add(dataColumnExSourceRow);

			dataColumnTaxonPublID = new DataColumn(r.ct(-302337128), typeof(int), "", MappingType.Element);
			dataColumnTaxonPublID.AllowDBNull = false;			
			dataColumnTaxonPublID.DefaultValue = Convert.DBNull;
			Columns.Add(dataColumnTaxonPublID);

			dataColumnTaxonID = new DataColumn(r.ct(-302346717), typeof(int), "", MappingType.Element);
			dataColumnTaxonID.AllowDBNull = false;			
			dataColumnTaxonID.DefaultValue = Convert.DBNull;
			Columns.Add(dataColumnTaxonID);

			// Nullable string columns carry MaxLength: 255 here, 50 for Pages and 512 for Comment.
			// Assigning a longer string, for example 256 characters to TaxonName, throws
			// ArgumentException.
			dataColumnTaxonName = new DataColumn(r.ct(-302346728), typeof(string), "", MappingType.Element);
			dataColumnTaxonName.AllowDBNull = true;			
			dataColumnTaxonName.MaxLength = 255;
			dataColumnTaxonName.DefaultValue = Convert.DBNull;
			Columns.Add(dataColumnTaxonName);

			dataColumnPublID = new DataColumn(r.ct(-302338419), typeof(int), "", MappingType.Element);
			dataColumnPublID.AllowDBNull = false;			
			dataColumnPublID.DefaultValue = Convert.DBNull;
			Columns.Add(dataColumnPublID);

			dataColumnPages = new DataColumn(r.ct(-302339705), typeof(string), "", MappingType.Element);
			dataColumnPages.AllowDBNull = true;			
			dataColumnPages.MaxLength = 50;
			dataColumnPages.DefaultValue = Convert.DBNull;
			Columns.Add(dataColumnPages);

			dataColumnComment = new DataColumn(r.ct(-302346868), typeof(string), "", MappingType.Element);
			dataColumnComment.AllowDBNull = true;			
			dataColumnComment.MaxLength = 512;
			dataColumnComment.DefaultValue = Convert.DBNull;
			Columns.Add(dataColumnComment);

			// ModInit and ModDate are required, so the caller must set both on every row, and
			// ModInit holds at most 10 characters.
			dataColumnModInit = new DataColumn(r.ct(-302346840), typeof(string), "", MappingType.Element);
			dataColumnModInit.AllowDBNull = false;			
			dataColumnModInit.MaxLength = 10;
			dataColumnModInit.DefaultValue = Convert.DBNull;
			Columns.Add(dataColumnModInit);

			dataColumnModDate = new DataColumn(r.ct(-302346854), typeof(DateTime), "", MappingType.Element);
			dataColumnModDate.AllowDBNull = false;			
			dataColumnModDate.DefaultValue = Convert.DBNull;
			Columns.Add(dataColumnModDate);

			// Adds a unique constraint on ExItemID with isPrimaryKey true, which makes ExItemID
			// the table's primary key. FindByExItemID depends on this key, and a duplicate
			// ExItemID is rejected with ConstraintException. The constraint's name is the table
			// name plus a suffix.
			Constraints.Add(TableName + r.ct(-302347053), new DataColumn[]{dataColumnExItemID}, true);
			
			// Adds one entry to ExtendedProperties, whose value is an empty string.
			base.ExtendedProperties.Add(r.ct(-302347047), string.Empty);
		}
		
		//------------------------------------------------------------
		internal void InitVars()
		{
			// Looks each column up by name, so the names must match those used in InitClass
			// exactly. A name that is not found leaves its field null instead of throwing.
			dataColumnExItemID = Columns[r.ct(-302341384)];
			dataColumnJobID = Columns[r.ct(-302341399)];
			dataColumnExItemStatus = Columns[r.ct(-302341411)];
			dataColumnExUpdKind = Columns[r.ct(-302341430)];
			dataColumnExSourceRow = Columns[r.ct(-302341574)];
			dataColumnTaxonPublID = Columns[r.ct(-302337128)];
			dataColumnTaxonID = Columns[r.ct(-302346717)];
			dataColumnTaxonName = Columns[r.ct(-302346728)];
			dataColumnPublID = Columns[r.ct(-302338419)];
			dataColumnPages = Columns[r.ct(-302339705)];
			dataColumnComment = Columns[r.ct(-302346868)];
			dataColumnModInit = Columns[r.ct(-302346840)];
			dataColumnModDate = Columns[r.ct(-302346854)];
		}
		#endregion

		//------------------------------------------------------------
		#region *** Basic table functionality ***

		protected override DataTable CreateInstance()
		{
			// DataTable calls this when it needs a fresh table of the same type, as base.Clone
			// does, so the result is still an ExTaxonPublTable.
			return new ExTaxonPublTable();
		} 

		public override DataTable Clone()
		{
			ExTaxonPublTable cln = (ExTaxonPublTable)base.Clone();
			// Rebinds the clone's cached fields to the columns present in the clone, matched by
			// name, so rows of the clone index their own table's columns.
			cln.InitVars();
			return cln;
		}

		/// <summary>
		/// Re-declared only to hide PrimaryKey from the designer; the getter and setter pass
		/// straight through to DataTable.PrimaryKey.
		/// </summary>
		[Browsable(false)]
		public DataColumn[] PrimaryKey
		{
			get
			{
				return base.PrimaryKey;
			}
			set
			{
				base.PrimaryKey = value;
			}
		}

		#region designer visible/hidden ...
		/// <summary>
		/// Counts every entry in Rows, including rows marked Deleted that have not yet been
		/// accepted.
		/// </summary>
		[Browsable(false)]
		public int Count
		{
			get
			{
				return base.Rows.Count;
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
		#endregion

		/// <summary>
		/// Enumerates Rows, so foreach over the table yields DataRow objects that are
		/// ExTaxonPublTableRow instances, deleted ones included.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return base.Rows.GetEnumerator();
		}

		public ExTaxonPublTableRow this[int index]
		{
			// Returns null for an index at or past Count rather than throwing; for example, index
			// 5 with 5 rows gives null. A negative index is passed unchanged to Rows, which
			// throws.
			get { return (this.Count > index) ? (ExTaxonPublTableRow)base.Rows[index] : null; }
		}
		#endregion

		//------------------------------------------------------------
		#region *** Rows ***

		public void AddRow(ExTaxonPublTableRow row)
		{
			// The add enforces the ExItemID key and the non-null columns, and a row that already
			// belongs to a table is rejected.
			base.Rows.Add(row);
		}

		/// <summary>
		/// Hides DataTable.NewRow with a typed version. The row comes back detached with DBNull
		/// defaults and must be filled and then passed to AddRow. The cast holds because of
		/// NewRowFromBuilder.
		/// </summary>
		public ExTaxonPublTableRow NewRow()
		{
			return (ExTaxonPublTableRow)base.NewRow();
		}
		#endregion

		//------------------------------------------------------------
		#region *** new row from builder ***

		override protected DataRow NewRowFromBuilder(DataRowBuilder builder)
		{
			// DataTable calls this for each row it creates, which is why the casts to
			// ExTaxonPublTableRow elsewhere in this class hold.
			return new ExTaxonPublTableRow(builder);
		}
		#endregion

		//------------------------------------------------------------
		#region *** Remove row ***

		public void RemoveRow(ExTaxonPublTableRow row)
		{
			// Rows.Remove takes the row out entirely instead of marking it Deleted, so no pending
			// deletion remains for a later update.
			base.Rows.Remove(row);
		}
		#endregion

		//------------------------------------------------------------
		#region *** row type ... ***
		protected override System.Type GetRowType()
		{
			// Tells DataTable which type to use when it builds typed row arrays.
			return typeof(ExTaxonPublTableRow);
		}
		#endregion

		//------------------------------------------------------------
		#region *** FindByPk ***
		public ExTaxonPublTableRow FindByExItemID(int exItemID)
		{
			// Rows.Find searches by the primary key, here the single ExItemID column, and returns
			// null when no row matches. For example, FindByExItemID(42) searches with a
			// one-element key array holding 42.
			return (ExTaxonPublTableRow)base.Rows.Find(new object[] { exItemID });
		}
		#endregion
	}
}
