// Source file: PublicationTable.cs

using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Globalization;
using System.Data.OleDb;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Resources;

namespace Pellavo.Data.Common
{
	#region PublicationTable

	/// <summary>
	/// Represents the strongly named DataTable class.
	///</summary>
	[Serializable()]
	[DesignTimeVisible(true)]
	public class PublicationTable : DataTable, IEnumerable
	{
		#region Schema (static fields)
		/// <summary>
		///Represents the unqualified name of this table (doesn't include the DataSet's name).
		///</summary>
		[NonSerialized()]
		public const string BaseTableName = "Publication";
		#endregion


		#region Own Table Members
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colPublID;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colPublIDRef;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colJournalID;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colTitle;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colTitleFull;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colAuthor;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colIllustrator;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colBookTitle;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colPublisher;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colPublPlace;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colPublYear;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colVolume;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colPages;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colLibNo;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colUnpubl;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colISBN;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colLocation;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colUrl;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colDocFilename;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colDocType;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colDocContent;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colComment;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colModInit;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colModDate;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colPublTypeID;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colLibCatNo;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colDeweyNo;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colCopies;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _colDOI;
		#endregion

		#region Constructors

		/// <summary>
		/// Constructor for PublicationTable object.
		/// </summary>
		public PublicationTable() : base("Publication")
		{
			// Columns and constraints are added between BeginInit and EndInit so the table is not
			// used in a half-built state.
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}

		/// <summary>
		/// Copies table-level settings from another table but adds no columns, so the new table has
		/// no schema unless one is added afterwards. CaseSensitive, Locale and Namespace are copied
		/// only where the source differs from its DataSet.
		/// </summary>
		public PublicationTable(DataTable table) : base(table.TableName)
		{
			// Reads the source table's DataSet, so the source is expected to belong to a DataSet.
			if (table.CaseSensitive != table.DataSet.CaseSensitive)
			{
				CaseSensitive = table.CaseSensitive;
			}
			// Locales are compared by their string names, so two cultures with the same name count
			// as equal.
			if (table.Locale.ToString() != table.DataSet.Locale.ToString())
			{
				this.Locale = table.Locale;
			}
			if (table.Namespace != table.DataSet.Namespace)
			{
				this.Namespace = table.Namespace;
			}
			// Prefix, MinimumCapacity and DisplayExpression are copied whatever the DataSet holds.
			Prefix = table.Prefix;
			MinimumCapacity = table.MinimumCapacity;
			DisplayExpression = table.DisplayExpression;
		}

		/// <summary>
		/// Constructor for PublicationTable object.
		/// </summary>
		protected PublicationTable(SerializationInfo info, StreamingContext context) : 
				base(info, context)
		{
			// Columns are restored by base deserialization, so only the cached column fields need
			// rebinding here; calling InitClass instead would add every column a second time.
			this.InitVars();
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Builds the full schema: 29 columns in a fixed order, then the unique key on PublID.
		/// Column names here must match those in InitVars and the row accessors.
		/// </summary>
		private void InitClass()
		{
			// The locale is taken from the current thread's culture name at construction, so
			// string comparisons and sorting in this table follow the culture active when it was
			// created.
			this.Locale = new CultureInfo(Thread.CurrentThread.CurrentCulture.Name);
			this._colPublID = new DataColumn("PublID", typeof(System.Int32), "", MappingType.Element);
			// PublID must hold a value before a row is added; its default is DBNull, so a new row
			// has no identifier until one is set.
			this._colPublID.AllowDBNull = false;
			this._colPublID.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colPublID);

			this._colPublIDRef = new DataColumn("PublIDRef", typeof(System.Int32), "", MappingType.Element);
			this._colPublIDRef.AllowDBNull = true;
			this._colPublIDRef.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colPublIDRef);

			this._colJournalID = new DataColumn("JournalID", typeof(System.Int32), "", MappingType.Element);
			this._colJournalID.AllowDBNull = true;
			this._colJournalID.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colJournalID);

			this._colTitle = new DataColumn("Title", typeof(System.String), "", MappingType.Element);
			this._colTitle.AllowDBNull = true;
			// MaxLength is enforced when a value is assigned; a longer string throws instead of
			// being cut.
			this._colTitle.MaxLength = 512;
			this._colTitle.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colTitle);

			this._colTitleFull = new DataColumn("TitleFull", typeof(System.String), "", MappingType.Element);
			this._colTitleFull.AllowDBNull = true;
			this._colTitleFull.MaxLength = 1024;
			this._colTitleFull.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colTitleFull);

			this._colAuthor = new DataColumn("Author", typeof(System.String), "", MappingType.Element);
			this._colAuthor.AllowDBNull = true;
			this._colAuthor.MaxLength = 255;
			this._colAuthor.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colAuthor);

			this._colIllustrator = new DataColumn("Illustrator", typeof(System.String), "", MappingType.Element);
			this._colIllustrator.AllowDBNull = true;
			this._colIllustrator.MaxLength = 150;
			this._colIllustrator.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colIllustrator);

			this._colBookTitle = new DataColumn("BookTitle", typeof(System.String), "", MappingType.Element);
			this._colBookTitle.AllowDBNull = true;
			this._colBookTitle.MaxLength = 512;
			this._colBookTitle.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colBookTitle);

			this._colPublisher = new DataColumn("Publisher", typeof(System.String), "", MappingType.Element);
			this._colPublisher.AllowDBNull = true;
			this._colPublisher.MaxLength = 255;
			this._colPublisher.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colPublisher);

			this._colPublPlace = new DataColumn("PublPlace", typeof(System.String), "", MappingType.Element);
			this._colPublPlace.AllowDBNull = true;
			this._colPublPlace.MaxLength = 100;
			this._colPublPlace.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colPublPlace);

			this._colPublYear = new DataColumn("PublYear", typeof(System.String), "", MappingType.Element);
			// PublYear is required and stored as text of at most 4 characters, so a year such as
			// 1998 fits while a range such as 1998-99 is rejected.
			this._colPublYear.AllowDBNull = false;
			this._colPublYear.MaxLength = 4;
			this._colPublYear.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colPublYear);

			this._colVolume = new DataColumn("Volume", typeof(System.String), "", MappingType.Element);
			this._colVolume.AllowDBNull = true;
			this._colVolume.MaxLength = 50;
			this._colVolume.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colVolume);

			this._colPages = new DataColumn("Pages", typeof(System.String), "", MappingType.Element);
			this._colPages.AllowDBNull = true;
			this._colPages.MaxLength = 50;
			this._colPages.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colPages);

			this._colLibNo = new DataColumn("LibNo", typeof(System.String), "", MappingType.Element);
			this._colLibNo.AllowDBNull = true;
			this._colLibNo.MaxLength = 20;
			this._colLibNo.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colLibNo);

			// Unpubl is a nullable Boolean, so a row can be published, unpublished or unknown.
			this._colUnpubl = new DataColumn("Unpubl", typeof(System.Boolean), "", MappingType.Element);
			this._colUnpubl.AllowDBNull = true;
			this._colUnpubl.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colUnpubl);

			this._colISBN = new DataColumn("ISBN", typeof(System.String), "", MappingType.Element);
			this._colISBN.AllowDBNull = true;
			this._colISBN.MaxLength = 20;
			this._colISBN.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colISBN);

			this._colLocation = new DataColumn("Location", typeof(System.String), "", MappingType.Element);
			this._colLocation.AllowDBNull = true;
			this._colLocation.MaxLength = 150;
			this._colLocation.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colLocation);

			this._colUrl = new DataColumn("Url", typeof(System.String), "", MappingType.Element);
			this._colUrl.AllowDBNull = true;
			this._colUrl.MaxLength = 255;
			this._colUrl.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colUrl);

			this._colDocFilename = new DataColumn("DocFilename", typeof(System.String), "", MappingType.Element);
			this._colDocFilename.AllowDBNull = true;
			this._colDocFilename.MaxLength = 255;
			this._colDocFilename.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colDocFilename);

			this._colDocType = new DataColumn("DocType", typeof(System.String), "", MappingType.Element);
			this._colDocType.AllowDBNull = true;
			this._colDocType.MaxLength = 10;
			this._colDocType.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colDocType);

			// Attached document content is stored as a byte array with no length limit.
			this._colDocContent = new DataColumn("DocContent", typeof(System.Byte[]), "", MappingType.Element);
			this._colDocContent.AllowDBNull = true;
			this._colDocContent.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colDocContent);

			this._colComment = new DataColumn("Comment", typeof(System.String), "", MappingType.Element);
			this._colComment.AllowDBNull = true;
			this._colComment.MaxLength = 1024;
			this._colComment.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colComment);

			this._colModInit = new DataColumn("ModInit", typeof(System.String), "", MappingType.Element);
			// ModInit and ModDate are required, so every row added must carry an edit stamp; both
			// default to DBNull and must be set explicitly.
			this._colModInit.AllowDBNull = false;
			this._colModInit.MaxLength = 10;
			this._colModInit.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colModInit);

			this._colModDate = new DataColumn("ModDate", typeof(System.DateTime), "", MappingType.Element);
			this._colModDate.AllowDBNull = false;
			this._colModDate.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colModDate);

			this._colPublTypeID = new DataColumn("PublTypeID", typeof(System.Int32), "", MappingType.Element);
			this._colPublTypeID.AllowDBNull = true;
			this._colPublTypeID.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colPublTypeID);

			this._colLibCatNo = new DataColumn("LibCatNo", typeof(System.String), "", MappingType.Element);
			this._colLibCatNo.AllowDBNull = true;
			this._colLibCatNo.MaxLength = 150;
			this._colLibCatNo.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colLibCatNo);

			this._colDeweyNo = new DataColumn("DeweyNo", typeof(System.String), "", MappingType.Element);
			this._colDeweyNo.AllowDBNull = true;
			this._colDeweyNo.MaxLength = 50;
			this._colDeweyNo.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colDeweyNo);

			this._colCopies = new DataColumn("Copies", typeof(System.String), "", MappingType.Element);
			this._colCopies.AllowDBNull = true;
			this._colCopies.MaxLength = 100;
			this._colCopies.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colCopies);

			this._colDOI = new DataColumn("DOI", typeof(System.String), "", MappingType.Element);
			this._colDOI.AllowDBNull = true;
			// DOI values are limited to 40 characters.
			this._colDOI.MaxLength = 40;
			this._colDOI.DefaultValue = System.Convert.DBNull;
			Columns.Add(this._colDOI);


			// The final true argument makes PublID the primary key, which FindByPublID depends on;
			// adding a row with a PublID already present throws a ConstraintException.
			this.Constraints.Add(new UniqueConstraint(this.TableName + "_Constraint1", new DataColumn[] {
																											this._colPublID}, true));
			// An empty generator name is stored as an extended property and travels with the table
			// when its schema is written or copied.
			this.ExtendedProperties.Add("Generator_UserTableName", "");
		}

		/// <summary>
		/// Rebinds each cached column field by name to a column already in the collection. A name
		/// not present leaves its field null, and the row accessors for that column then fail.
		/// </summary>
		internal void InitVars()
		{
			this._colPublID = base.Columns["PublID"];
			this._colPublIDRef = base.Columns["PublIDRef"];
			this._colJournalID = base.Columns["JournalID"];
			this._colTitle = base.Columns["Title"];
			this._colTitleFull = base.Columns["TitleFull"];
			this._colAuthor = base.Columns["Author"];
			this._colIllustrator = base.Columns["Illustrator"];
			this._colBookTitle = base.Columns["BookTitle"];
			this._colPublisher = base.Columns["Publisher"];
			this._colPublPlace = base.Columns["PublPlace"];
			this._colPublYear = base.Columns["PublYear"];
			this._colVolume = base.Columns["Volume"];
			this._colPages = base.Columns["Pages"];
			this._colLibNo = base.Columns["LibNo"];
			this._colUnpubl = base.Columns["Unpubl"];
			this._colISBN = base.Columns["ISBN"];
			this._colLocation = base.Columns["Location"];
			this._colUrl = base.Columns["Url"];
			this._colDocFilename = base.Columns["DocFilename"];
			this._colDocType = base.Columns["DocType"];
			this._colDocContent = base.Columns["DocContent"];
			this._colComment = base.Columns["Comment"];
			this._colModInit = base.Columns["ModInit"];
			this._colModDate = base.Columns["ModDate"];
			this._colPublTypeID = base.Columns["PublTypeID"];
			this._colLibCatNo = base.Columns["LibCatNo"];
			this._colDeweyNo = base.Columns["DeweyNo"];
			this._colCopies = base.Columns["Copies"];
			this._colDOI = base.Columns["DOI"];
		}

		/// <summary>
		///Creates a new instance of this class.
		///</summary>
		protected override DataTable CreateInstance()
		{
			// Clone and the base copy machinery call this to get an empty instance of the derived
			// type, so copies stay PublicationTable with full schema.
			return new PublicationTable();
		}

		public override DataTable Clone()
		{
			PublicationTable cln = ((PublicationTable)(base.Clone()));
			// The base clone builds the copy through CreateInstance and copies the schema, but the
			// cached column fields of the copy must point at the copy's own columns, not at this
			// table's.
			cln.InitVars();
			return cln;
		}

		#endregion

		#region Public Properties

		/// <summary>
		///Represents the number of rows in this table.
		///</summary>
		[Browsable(false)]
		public int Count
		{
			get
			{
				// Counts all rows in the collection, including any in the Deleted state.
				return this.Rows.Count;
			}
		}

		#region Columns

		[Browsable(false)]
		public DataColumn ColPublID
		{
			get
			{
				return this._colPublID;
			}
		}

		[Browsable(false)]
		public DataColumn ColPublIDRef
		{
			get
			{
				return this._colPublIDRef;
			}
		}

		[Browsable(false)]
		public DataColumn ColJournalID
		{
			get
			{
				return this._colJournalID;
			}
		}

		[Browsable(false)]
		public DataColumn ColTitle
		{
			get
			{
				return this._colTitle;
			}
		}

		[Browsable(false)]
		public DataColumn ColTitleFull
		{
			get
			{
				return this._colTitleFull;
			}
		}

		[Browsable(false)]
		public DataColumn ColAuthor
		{
			get
			{
				return this._colAuthor;
			}
		}

		[Browsable(false)]
		public DataColumn ColIllustrator
		{
			get
			{
				return this._colIllustrator;
			}
		}

		[Browsable(false)]
		public DataColumn ColBookTitle
		{
			get
			{
				return this._colBookTitle;
			}
		}

		[Browsable(false)]
		public DataColumn ColPublisher
		{
			get
			{
				return this._colPublisher;
			}
		}

		[Browsable(false)]
		public DataColumn ColPublPlace
		{
			get
			{
				return this._colPublPlace;
			}
		}

		[Browsable(false)]
		public DataColumn ColPublYear
		{
			get
			{
				return this._colPublYear;
			}
		}

		[Browsable(false)]
		public DataColumn ColVolume
		{
			get
			{
				return this._colVolume;
			}
		}

		[Browsable(false)]
		public DataColumn ColPages
		{
			get
			{
				return this._colPages;
			}
		}

		[Browsable(false)]
		public DataColumn ColLibNo
		{
			get
			{
				return this._colLibNo;
			}
		}

		[Browsable(false)]
		public DataColumn ColUnpubl
		{
			get
			{
				return this._colUnpubl;
			}
		}

		[Browsable(false)]
		public DataColumn ColISBN
		{
			get
			{
				return this._colISBN;
			}
		}

		[Browsable(false)]
		public DataColumn ColLocation
		{
			get
			{
				return this._colLocation;
			}
		}

		[Browsable(false)]
		public DataColumn ColUrl
		{
			get
			{
				return this._colUrl;
			}
		}

		[Browsable(false)]
		public DataColumn ColDocFilename
		{
			get
			{
				return this._colDocFilename;
			}
		}

		[Browsable(false)]
		public DataColumn ColDocType
		{
			get
			{
				return this._colDocType;
			}
		}

		[Browsable(false)]
		public DataColumn ColDocContent
		{
			get
			{
				return this._colDocContent;
			}
		}

		[Browsable(false)]
		public DataColumn ColComment
		{
			get
			{
				return this._colComment;
			}
		}

		[Browsable(false)]
		public DataColumn ColModInit
		{
			get
			{
				return this._colModInit;
			}
		}

		[Browsable(false)]
		public DataColumn ColModDate
		{
			get
			{
				return this._colModDate;
			}
		}

		[Browsable(false)]
		public DataColumn ColPublTypeID
		{
			get
			{
				return this._colPublTypeID;
			}
		}

		[Browsable(false)]
		public DataColumn ColLibCatNo
		{
			get
			{
				return this._colLibCatNo;
			}
		}

		[Browsable(false)]
		public DataColumn ColDeweyNo
		{
			get
			{
				return this._colDeweyNo;
			}
		}

		[Browsable(false)]
		public DataColumn ColCopies
		{
			get
			{
				return this._colCopies;
			}
		}

		[Browsable(false)]
		public DataColumn ColDOI
		{
			get
			{
				return this._colDOI;
			}
		}

		#endregion

		#region Get/Set properties

		/// <summary>
		/// Gets and sets the PrimaryKey value for this table.
		///</summary>
		[Browsable(false)]
		public DataColumn[] PrimaryKey
		{
			get
			{
				// Hides the base property with the same behaviour, so setting it replaces the key
				// made from PublID.
				return base.PrimaryKey;
			}
			set
			{
				base.PrimaryKey = value;
			}
		}

		/// <summary>
		/// Holds the Constraint value.
		///</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ConstraintCollection Constraints
		{
			get
			{
				return base.Constraints;
			}
		}

		/// <summary>
		/// Holds the Columns value.
		///</summary>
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


		#region Rows

		/// <summary>
		/// Gets the IEnumerator instance for this table, for iteration.
		///</summary>
		public IEnumerator GetEnumerator()
		{
			// Enumerates DataRow objects; each can be cast to PublicationTableRow.
			return this.Rows.GetEnumerator();
		}

		/// <summary>
		/// Gets the 'idx' table row
		///</summary>
		public PublicationTableRow this[int index]
		{
			get
			{
				// An index at or beyond the row count yields null instead of throwing, so callers
				// must test the result; for a table of 3 rows, index 3 returns null.
				if (this.Rows.Count <= index)
				{
				    return (PublicationTableRow)null;
				}
				// The cast holds because NewRowFromBuilder only creates PublicationTableRow
				// instances.
				return (PublicationTableRow)(this.Rows[index]);
			}
		}

		/// <summary>
		///  Adds a PublicationTableRow object to this Table.      
		///</summary>
		public void AddRow(PublicationTableRow row)
		{
			// The row must have been created by this table's NewRow; adding it enforces the
			// required columns and the PublID key.
			this.Rows.Add(row);
		}

		/// <summary>
		/// Gets a blank new row.
		///</summary>
		public PublicationTableRow NewRow()
		{
			// The new row is detached: it is not in Rows until passed to AddRow.
			return (PublicationTableRow)(base.NewRow());
		}

		/// <summary>
		/// Creates a new row from a DataRowBuilder object.
		///</summary>
		///<param name='builder'> The builder object to get the new row from. </param>
		protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
		{
			// All rows of this table are created here, which is what makes the casts to
			// PublicationTableRow elsewhere hold.
			return new PublicationTableRow(builder);
		}

		/// <summary>
		/// Remove the given table row from the rows collection.
		///</summary>
		public void RemoveRow(PublicationTableRow row)
		{
			// Removes the row from the collection outright rather than marking it deleted, so no
			// delete is left to pass on when changes are saved.
			this.Rows.Remove(row);
		}

		/// <summary>
		/// Get the row type definition.
		///</summary>
		protected override Type GetRowType()
		{
			return typeof(PublicationTableRow);
		}

		#endregion

		#region Find By PK's

		/// <summary>
		/// Finds and returns a PublicationTableRow object by its primary key.
		///</summary>
		public PublicationTableRow FindByPublID(int publID)
		{
			// Uses the primary key set by the unique constraint; returns null when no row has this
			// PublID.
			return (PublicationTableRow)(this.Rows.Find(
								new object[] {
												publID}));
		}
		#endregion

		#endregion

	}
	#endregion

	#region PublicationTableRow

	/// <summary>
	/// DataRow for the Publication table.
	///</summary>
	public class PublicationTableRow : DataRow
	{
		#region constructors

		/// <summary>
		/// Rows are only made by the table through a DataRowBuilder, never constructed directly.
		/// </summary>
		internal PublicationTableRow(DataRowBuilder builder) : 
				base(builder)
		{
		}

		#endregion

		#region Rows methods

		#region Properties

		/// <summary>
		/// Gets the associated table for this row.
		///</summary>
		public PublicationTable Table
		{
			get
			{
				// The cast fails only if the row belongs to another table type, which
				// NewRowFromBuilder rules out.
				return (PublicationTable)(base.Table);
			}
		}
		#endregion

		#region PublID methods

		/// <summary>
		/// Gets the value of the row storage for the column PublID
		///</summary>
		public Object ValPublID 
		{
			get
			{
				// Values come back as object; a null column returns DBNull.Value, not null, so
				// test with IsNull or DBNull before casting.
				return this[this.Table.ColPublID];
			}
			set
			{
				// Assigning null or a value of the wrong type, or a string longer than the
				// column's MaxLength, throws; set DBNull.Value to clear a nullable column.
				this[this.Table.ColPublID] = value;
			}
		}

		#endregion

		#region PublIDRef methods

		/// <summary>
		/// Gets the value of the row storage for the column PublIDRef
		///</summary>
		public Object ValPublIDRef
		{
			get
			{
				return this[this.Table.ColPublIDRef];
			}
			set
			{
				this[this.Table.ColPublIDRef] = value;
			}
		}

		#endregion

		#region JournalID methods

		/// <summary>
		/// Gets the value of the row storage for the column JournalID
		///</summary>
		public Object ValJournalID
		{
			get
			{
				return this[this.Table.ColJournalID];
			}
			set
			{
				this[this.Table.ColJournalID] = value;
			}
		}

		#endregion

		#region Title methods

		/// <summary>
		/// Gets the value of the row storage for the column Title
		///</summary>
		public Object ValTitle
		{
			get
			{
				return this[this.Table.ColTitle];
			}
			set
			{
				this[this.Table.ColTitle] = value;
			}
		}

		#endregion

		#region TitleFull methods

		/// <summary>
		/// Gets the value of the row storage for the column TitleFull
		///</summary>
		public Object ValTitleFull
		{
			get
			{
				return this[this.Table.ColTitleFull];
			}
			set
			{
				this[this.Table.ColTitleFull] = value;
			}
		}

		#endregion

		#region Author methods

		/// <summary>
		/// Gets the value of the row storage for the column Author
		///</summary>
		public Object ValAuthor
		{
			get
			{
				return this[this.Table.ColAuthor];
			}
			set
			{
				this[this.Table.ColAuthor] = value;
			}
		}

		#endregion

		#region Illustrator methods

		/// <summary>
		/// Gets the value of the row storage for the column Illustrator
		///</summary>
		public Object ValIllustrator
		{
			get
			{
				return this[this.Table.ColIllustrator];
			}
			set
			{
				this[this.Table.ColIllustrator] = value;
			}
		}

		#endregion

		#region BookTitle methods

		/// <summary>
		/// Gets the value of the row storage for the column BookTitle
		///</summary>
		public Object ValBookTitle
		{
			get
			{
				return this[this.Table.ColBookTitle];
			}
			set
			{
				this[this.Table.ColBookTitle] = value;
			}
		}

		#endregion

		#region Publisher methods

		/// <summary>
		/// Gets the value of the row storage for the column Publisher
		///</summary>
		public Object ValPublisher
		{
			get
			{
				return this[this.Table.ColPublisher];
			}
			set
			{
				this[this.Table.ColPublisher] = value;
			}
		}

		#endregion

		#region PublPlace methods

		/// <summary>
		/// Gets the value of the row storage for the column PublPlace
		///</summary>
		public Object ValPublPlace
		{
			get
			{
				return this[this.Table.ColPublPlace];
			}
			set
			{
				this[this.Table.ColPublPlace] = value;
			}
		}

		#endregion

		#region PublYear methods

		/// <summary>
		/// Gets the value of the row storage for the column PublYear
		///</summary>
		public Object ValPublYear
		{
			get
			{
				return this[this.Table.ColPublYear];
			}
			set
			{
				// Must be a string of at most 4 characters and may not be cleared to DBNull once
				// the row is in the table.
				this[this.Table.ColPublYear] = value;
			}
		}

		#endregion

		#region Volume methods

		/// <summary>
		/// Gets the value of the row storage for the column Volume
		///</summary>
		public Object ValVolume
		{
			get
			{
				return this[this.Table.ColVolume];
			}
			set
			{
				this[this.Table.ColVolume] = value;
			}
		}

		#endregion

		#region Pages methods

		/// <summary>
		/// Gets the value of the row storage for the column Pages
		///</summary>
		public Object ValPages
		{
			get
			{
				return this[this.Table.ColPages];
			}
			set
			{
				this[this.Table.ColPages] = value;
			}
		}

		#endregion

		#region LibNo methods

		/// <summary>
		/// Gets the value of the row storage for the column LibNo
		///</summary>
		public Object ValLibNo
		{
			get
			{
				return this[this.Table.ColLibNo];
			}
			set
			{
				this[this.Table.ColLibNo] = value;
			}
		}

		#endregion

		#region Unpubl methods

		/// <summary>
		/// Gets the value of the row storage for the column Unpubl
		///</summary>
		public Object ValUnpubl
		{
			get
			{
				return this[this.Table.ColUnpubl];
			}
			set
			{
				// Accepts a Boolean or DBNull for unknown.
				this[this.Table.ColUnpubl] = value;
			}
		}

		#endregion

		#region ISBN methods

		/// <summary>
		/// Gets the value of the row storage for the column ISBN
		///</summary>
		public Object ValISBN
		{
			get
			{
				return this[this.Table.ColISBN];
			}
			set
			{
				this[this.Table.ColISBN] = value;
			}
		}

		#endregion

		#region Location methods

		/// <summary>
		/// Gets the value of the row storage for the column Location
		///</summary>
		public Object ValLocation
		{
			get
			{
				return this[this.Table.ColLocation];
			}
			set
			{
				this[this.Table.ColLocation] = value;
			}
		}

		#endregion

		#region Url methods

		/// <summary>
		/// Gets the value of the row storage for the column Url
		///</summary>
		public Object ValUrl
		{
			get
			{
				return this[this.Table.ColUrl];
			}
			set
			{
				this[this.Table.ColUrl] = value;
			}
		}

		#endregion

		#region DocFilename methods

		/// <summary>
		/// Gets the value of the row storage for the column DocFilename
		///</summary>
		public Object ValDocFilename
		{
			get
			{
				return this[this.Table.ColDocFilename];
			}
			set
			{
				this[this.Table.ColDocFilename] = value;
			}
		}

		#endregion

		#region DocType methods

		/// <summary>
		/// Gets the value of the row storage for the column DocType
		///</summary>
		public Object ValDocType
		{
			get
			{
				return this[this.Table.ColDocType];
			}
			set
			{
				this[this.Table.ColDocType] = value;
			}
		}

		#endregion

		#region DocContent methods

		/// <summary>
		/// Gets the value of the row storage for the column DocContent
		///</summary>
		public Object ValDocContent
		{
			get
			{
				// Returns the stored byte array itself.
				return this[this.Table.ColDocContent];
			}
			set
			{
				this[this.Table.ColDocContent] = value;
			}
		}

		#endregion

		#region Comment methods

		/// <summary>
		/// Gets the value of the row storage for the column Comment
		///</summary>
		public Object ValComment
		{
			get
			{
				return this[this.Table.ColComment];
			}
			set
			{
				this[this.Table.ColComment] = value;
			}
		}

		#endregion

		#region ModInit methods

		/// <summary>
		/// Gets the value of the row storage for the column ModInit
		///</summary>
		public Object ValModInit
		{
			get
			{
				return this[this.Table.ColModInit];
			}
			set
			{
				// Required: clearing it to DBNull on a row in the table throws.
				this[this.Table.ColModInit] = value;
			}
		}

		#endregion

		#region ModDate methods

		/// <summary>
		/// Gets the value of the row storage for the column ModDate
		///</summary>
		public Object ValModDate
		{
			get
			{
				return this[this.Table.ColModDate];
			}
			set
			{
				// Required and typed DateTime; clearing it to DBNull on a row in the table throws.
				this[this.Table.ColModDate] = value;
			}
		}

		#endregion

		#region PublTypeID methods

		/// <summary>
		/// Gets the value of the row storage for the column PublTypeID
		///</summary>
		public Object ValPublTypeID
		{
			get
			{
				return this[this.Table.ColPublTypeID];
			}
			set
			{
				this[this.Table.ColPublTypeID] = value;
			}
		}

		#endregion

		#region LibCatNo methods

		/// <summary>
		/// Gets the value of the row storage for the column LibCatNo
		///</summary>
		public Object ValLibCatNo
		{
			get
			{
				return this[this.Table.ColLibCatNo];
			}
			set
			{
				this[this.Table.ColLibCatNo] = value;
			}
		}

		#endregion

		#region DeweyNo methods

		/// <summary>
		/// Gets the value of the row storage for the column DeweyNo
		///</summary>
		public Object ValDeweyNo
		{
			get
			{
				return this[this.Table.ColDeweyNo];
			}
			set
			{
				this[this.Table.ColDeweyNo] = value;
			}
		}

		#endregion

		#region Copies methods

		/// <summary>
		/// Gets the value of the row storage for the column Copies
		///</summary>
		public Object ValCopies
		{
			get
			{
				return this[this.Table.ColCopies];
			}
			set
			{
				this[this.Table.ColCopies] = value;
			}
		}

		#endregion

		#region DOI methods

		/// <summary>
		/// Gets the value of the row storage for the column DOI
		///</summary>
		public Object ValDOI
		{
			get
			{
				return this[this.Table.ColDOI];
			}
			set
			{
				this[this.Table.ColDOI] = value;
			}
		}

		#endregion
		#endregion

	}
	#endregion
}
