/*
 * Defines a strongly typed DataTable for Publication01 data, with nineteen cached columns, a
 * primary-key constraint on PublID and a HistoryTable extended property. The parameterless
 * constructor builds this schema through InitClass. Deserialization and Clone replace the column
 * objects, so InitVars then rebinds the cached fields by name. The ColX properties expose those
 * columns, while NewRow, through NewRowFromBuilder, creates Publication01ViewRow rows that AddRow
 * attaches and the indexer reads back, returning null past the end. Every column here is defined
 * with AllowDBNull true.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Diagnostics;

namespace Pellavo.Data.Common {
    /// <summary>
    ///Represents DataView:'Publication01View'
    ///</summary>
	[Serializable(), System.ComponentModel.DesignTimeVisible(true)]
    public class Publication01View : System.Data.DataTable, System.Collections.IEnumerable
    {
		/// <summary>
		/// Holds the same text the parameterless constructor passes to the base, so TableName and
		/// the prefix of the constraint name are both "Publication01".
		/// </summary>
		public const string BaseViewName = "Publication01";

		/// <summary>
		/// Cached column objects. They are NonSerialized because the base DataTable serializes its
		/// own columns, and InitVars rebinds them after deserialization or Clone.
		/// </summary>
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colPublID;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colPublIDRef;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colJournalID;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colPublTypeID;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colTitle;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colTitleFull;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colBookTitle;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colAuthor;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colIllustrator;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colPublisher;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colPublYear;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colUnpubl;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colISBN;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colLocation;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colLibCatNo;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colDeweyNo;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colDOI;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colCopies;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colTagText;

        /// <summary>
        /// Runs InitClass between BeginInit and EndInit, giving a table named "Publication01" with
        /// columns PublID through TagText at ordinals 0 to 18.
        /// </summary>
        public Publication01View() : 
				base("Publication01")
        {
			this.BeginInit();
			this.InitClass();
			this.EndInit();
        }

		/// <summary>
		/// Copies only table-level settings, not columns, rows or constraints. The source table
		/// must belong to a DataSet, because table.DataSet is dereferenced. CaseSensitive, Locale
		/// and Namespace are copied only when they differ from the DataSet's, so otherwise this
		/// table keeps following the values of the DataSet it joins.
		/// </summary>
		public Publication01View(DataTable table) : base(table.TableName){
        	if (table.CaseSensitive != table.DataSet.CaseSensitive)
            	this.CaseSensitive = table.CaseSensitive;
        	// Locales are compared by culture name, so separate CultureInfo objects for the same
        	// culture count as equal.
        	if (table.Locale.ToString() != table.DataSet.Locale.ToString())
            	this.Locale = table.Locale;
        	if (table.Namespace != table.DataSet.Namespace)
            	this.Namespace = table.Namespace;
        	this.Prefix = table.Prefix;
        	this.MinimumCapacity = table.MinimumCapacity;
			this.DisplayExpression = table.DisplayExpression;
		}

		/// <summary>
		/// The base restores the schema and rows, and InitVars then rebinds the NonSerialized
		/// column fields. Without this step every ColX property would return null.
		/// </summary>
		protected Publication01View(SerializationInfo info, StreamingContext context) : 
				base(info, context) {
			this.InitVars();
		}

	
		/// <summary>
		/// Creates each column nullable with a DBNull default and adds it in a fixed order. String
		/// columns get a MaxLength from 4 (PublYear) up to 1024 (TitleFull), and assigning a longer
		/// value throws ArgumentException. After the columns, a UniqueConstraint named from
		/// TableName ("Publication01_PK") marks PublID as the primary key, so a second row with the
		/// same PublID is rejected with ConstraintException. A HistoryTable extended property is
		/// recorded last.
		/// </summary>
		private void InitClass() {
			// Takes the current thread's culture by name at construction time. Later changes to
			// the thread's culture leave this table's Locale, which governs string comparison in
			// sorting and filtering, unchanged.
			this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			_colPublID = new DataColumn("PublID", typeof(int), string.Empty, System.Data.MappingType.Element);
			// PublID is nullable in its column definition, but it is the key column of the
			// primary-key constraint added at the end of InitClass.
			_colPublID.AllowDBNull = true;
			_colPublID.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colPublID);
			////////////////////////////////////////////////////////////////
			_colPublIDRef = new DataColumn("PublIDRef", typeof(int), string.Empty, System.Data.MappingType.Element);
			_colPublIDRef.AllowDBNull = true;
			_colPublIDRef.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colPublIDRef);
			////////////////////////////////////////////////////////////////
			_colJournalID = new DataColumn("JournalID", typeof(int), string.Empty, System.Data.MappingType.Element);
			_colJournalID.AllowDBNull = true;
			_colJournalID.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colJournalID);
			////////////////////////////////////////////////////////////////
			_colPublTypeID = new DataColumn("PublTypeID", typeof(int), string.Empty, System.Data.MappingType.Element);
			_colPublTypeID.AllowDBNull = true;
			_colPublTypeID.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colPublTypeID);
			////////////////////////////////////////////////////////////////
			_colTitle = new DataColumn("Title", typeof(string), string.Empty, System.Data.MappingType.Element);
			_colTitle.AllowDBNull = true;
			_colTitle.MaxLength = 512;
			_colTitle.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colTitle);
			////////////////////////////////////////////////////////////////
			_colTitleFull = new DataColumn("TitleFull", typeof(string), string.Empty, System.Data.MappingType.Element);
			_colTitleFull.AllowDBNull = true;
			// TitleFull allows 1024 characters, twice the 512 allowed for Title and BookTitle.
			_colTitleFull.MaxLength = 1024;
			_colTitleFull.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colTitleFull);
			////////////////////////////////////////////////////////////////
			_colBookTitle = new DataColumn("BookTitle", typeof(string), string.Empty, System.Data.MappingType.Element);
			_colBookTitle.AllowDBNull = true;
			_colBookTitle.MaxLength = 512;
			_colBookTitle.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colBookTitle);
			////////////////////////////////////////////////////////////////
			_colAuthor = new DataColumn("Author", typeof(string), string.Empty, System.Data.MappingType.Element);
			_colAuthor.AllowDBNull = true;
			_colAuthor.MaxLength = 255;
			_colAuthor.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colAuthor);
			////////////////////////////////////////////////////////////////
			_colIllustrator = new DataColumn("Illustrator", typeof(string), string.Empty, System.Data.MappingType.Element);
			_colIllustrator.AllowDBNull = true;
			_colIllustrator.MaxLength = 150;
			_colIllustrator.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colIllustrator);
			////////////////////////////////////////////////////////////////
			_colPublisher = new DataColumn("Publisher", typeof(string), string.Empty, System.Data.MappingType.Element);
			_colPublisher.AllowDBNull = true;
			_colPublisher.MaxLength = 255;
			_colPublisher.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colPublisher);
			////////////////////////////////////////////////////////////////
			_colPublYear = new DataColumn("PublYear", typeof(string), string.Empty, System.Data.MappingType.Element);
			_colPublYear.AllowDBNull = true;
			// PublYear is a string capped at 4 characters. A five-character value is rejected with
			// ArgumentException, and no numeric check is applied.
			_colPublYear.MaxLength = 4;
			_colPublYear.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colPublYear);
			////////////////////////////////////////////////////////////////
			_colUnpubl = new DataColumn("Unpubl", typeof(bool), string.Empty, System.Data.MappingType.Element);
			// Unpubl is the only bool column, so assigned values must convert to bool or the
			// assignment throws ArgumentException.
			_colUnpubl.AllowDBNull = true;
			_colUnpubl.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colUnpubl);
			////////////////////////////////////////////////////////////////
			_colISBN = new DataColumn("ISBN", typeof(string), string.Empty, System.Data.MappingType.Element);
			_colISBN.AllowDBNull = true;
			// ISBN is held as text of at most 20 characters, with no format check in this class.
			_colISBN.MaxLength = 20;
			_colISBN.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colISBN);
			////////////////////////////////////////////////////////////////
			_colLocation = new DataColumn("Location", typeof(string), string.Empty, System.Data.MappingType.Element);
			_colLocation.AllowDBNull = true;
			_colLocation.MaxLength = 150;
			_colLocation.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colLocation);
			////////////////////////////////////////////////////////////////
			_colLibCatNo = new DataColumn("LibCatNo", typeof(string), string.Empty, System.Data.MappingType.Element);
			_colLibCatNo.AllowDBNull = true;
			_colLibCatNo.MaxLength = 150;
			_colLibCatNo.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colLibCatNo);
			////////////////////////////////////////////////////////////////
			_colDeweyNo = new DataColumn("DeweyNo", typeof(string), string.Empty, System.Data.MappingType.Element);
			_colDeweyNo.AllowDBNull = true;
			_colDeweyNo.MaxLength = 50;
			_colDeweyNo.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colDeweyNo);
			////////////////////////////////////////////////////////////////
			_colDOI = new DataColumn("DOI", typeof(string), string.Empty, System.Data.MappingType.Element);
			_colDOI.AllowDBNull = true;
			_colDOI.MaxLength = 40;
			_colDOI.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colDOI);
			////////////////////////////////////////////////////////////////
			_colCopies = new DataColumn("Copies", typeof(string), string.Empty, System.Data.MappingType.Element);
			// Copies is a string column of up to 100 characters, not a number, so no arithmetic or
			// range rule applies to it here.
			_colCopies.AllowDBNull = true;
			_colCopies.MaxLength = 100;
			_colCopies.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colCopies);
			////////////////////////////////////////////////////////////////
			_colTagText = new DataColumn("TagText", typeof(string), string.Empty, System.Data.MappingType.Element);
			_colTagText.AllowDBNull = true;
			_colTagText.MaxLength = 100;
			_colTagText.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colTagText);
			////////////////////////////////////////////////////////////////
			this.Constraints.Add(new UniqueConstraint(TableName + "_" + "PK", new System.Data.DataColumn[] {_colPublID}, true));
			// Stores the text "PublicationLog" under the "HistoryTable" key, and nothing in this
			// class reads it. Add throws on a repeated key, so InitClass must run only once per
			// instance.
			this.ExtendedProperties.Add("HistoryTable","PublicationLog");
		}
	
		/// <summary>
		/// Rebinds each cached field to the column with the same name. A name that is absent leaves
		/// its field null, because the collection's name indexer returns null instead of throwing.
		/// </summary>
		internal void InitVars() {
			this._colPublID = base.Columns["PublID"];
			this._colPublIDRef = base.Columns["PublIDRef"];
			this._colJournalID = base.Columns["JournalID"];
			this._colPublTypeID = base.Columns["PublTypeID"];
			this._colTitle = base.Columns["Title"];
			this._colTitleFull = base.Columns["TitleFull"];
			this._colBookTitle = base.Columns["BookTitle"];
			this._colAuthor = base.Columns["Author"];
			this._colIllustrator = base.Columns["Illustrator"];
			this._colPublisher = base.Columns["Publisher"];
			this._colPublYear = base.Columns["PublYear"];
			this._colUnpubl = base.Columns["Unpubl"];
			this._colISBN = base.Columns["ISBN"];
			this._colLocation = base.Columns["Location"];
			this._colLibCatNo = base.Columns["LibCatNo"];
			this._colDeweyNo = base.Columns["DeweyNo"];
			this._colDOI = base.Columns["DOI"];
			this._colCopies = base.Columns["Copies"];
			this._colTagText = base.Columns["TagText"];
		}
		
		
		/// <summary>
		/// The base calls this for new instances of this type, as in Clone. The instance it returns
		/// already carries the full schema from InitClass.
		/// </summary>
		protected override DataTable CreateInstance() {
			return new Publication01View();
		}
		
		/// <summary>
		/// The base clone builds a Publication01View through CreateInstance with its own column
		/// objects. InitVars repoints the clone's cached fields at those columns. Only the schema
		/// is copied, not the rows.
		/// </summary>
		public override DataTable Clone() {
			Publication01View cln = ((Publication01View)(base.Clone()));
			cln.InitVars();
			return cln;
		}
		/// <summary>
		/// Same value as Rows.Count; Browsable(false) keeps it out of property grids.
		/// </summary>
		[Browsable(false)]
		public int Count {
			get {
				return this.Rows.Count;
			}
		}

		//==========================================================
		// G e t   C o l u m n s   :
		//==========================================================
		
		[Browsable(false)]
		public DataColumn ColPublID {
			get {
				return this._colPublID;
			}
		}
		[Browsable(false)]
		public DataColumn ColPublIDRef {
			get {
				return this._colPublIDRef;
			}
		}
		[Browsable(false)]
		public DataColumn ColJournalID {
			get {
				return this._colJournalID;
			}
		}
		[Browsable(false)]
		public DataColumn ColPublTypeID {
			get {
				return this._colPublTypeID;
			}
		}
		[Browsable(false)]
		public DataColumn ColTitle {
			get {
				return this._colTitle;
			}
		}
		[Browsable(false)]
		public DataColumn ColTitleFull {
			get {
				return this._colTitleFull;
			}
		}
		[Browsable(false)]
		public DataColumn ColBookTitle {
			get {
				return this._colBookTitle;
			}
		}
		[Browsable(false)]
		public DataColumn ColAuthor {
			get {
				return this._colAuthor;
			}
		}
		[Browsable(false)]
		public DataColumn ColIllustrator {
			get {
				return this._colIllustrator;
			}
		}
		[Browsable(false)]
		public DataColumn ColPublisher {
			get {
				return this._colPublisher;
			}
		}
		[Browsable(false)]
		public DataColumn ColPublYear {
			get {
				return this._colPublYear;
			}
		}
		[Browsable(false)]
		public DataColumn ColUnpubl {
			get {
				return this._colUnpubl;
			}
		}
		[Browsable(false)]
		public DataColumn ColISBN {
			get {
				return this._colISBN;
			}
		}
		[Browsable(false)]
		public DataColumn ColLocation {
			get {
				return this._colLocation;
			}
		}
		[Browsable(false)]
		public DataColumn ColLibCatNo {
			get {
				return this._colLibCatNo;
			}
		}
		[Browsable(false)]
		public DataColumn ColDeweyNo {
			get {
				return this._colDeweyNo;
			}
		}
		[Browsable(false)]
		public DataColumn ColDOI {
			get {
				return this._colDOI;
			}
		}
		[Browsable(false)]
		public DataColumn ColCopies {
			get {
				return this._colCopies;
			}
		}
		[Browsable(false)]
		public DataColumn ColTagText {
			get {
				return this._colTagText;
			}
		}
		/// <summary>
		/// Redeclared with new only to hide these members from designers and property grids; each
		/// passes straight through to the base.
		/// </summary>
		[Browsable(false)]
		public new DataColumn[] PrimaryKey {
			get { 
				return base.PrimaryKey; 
			}
			set { 
				base.PrimaryKey = value; 
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			public new System.Data.ConstraintCollection Constraints {
			get { return base.Constraints; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			public new System.Data.DataColumnCollection Columns {
			get { return base.Columns; }
		}
		
		/// <summary>
		/// Returns the Rows enumerator, so a foreach over the table yields each row typed as
		/// object.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator() {
			return this.Rows.GetEnumerator();
		}
		/// <summary>
		/// Returns null for an index at or past Rows.Count; with 5 rows, index 5 gives null. A
		/// negative index is not caught, so the Rows indexer throws IndexOutOfRangeException.
		/// </summary>
		public Publication01ViewRow this[int index] 
        {
			get 
            {
				if (this.Rows.Count <= index)
					return null;
				return ((Publication01ViewRow)(this.Rows[index]));
			}
		}
		
		/// <summary>
		/// Attaching a row checks the constraints: a PublID already in the table throws
		/// ConstraintException.
		/// </summary>
		public void AddRow(Publication01ViewRow row) {
			this.Rows.Add(row);
		}

		/// <summary>
		/// The base NewRow builds the row through NewRowFromBuilder below, so the cast succeeds.
		/// The row starts detached, with every column at DBNull, until AddRow attaches it.
		/// </summary>
		public Publication01ViewRow NewRow() {
			return ((Publication01ViewRow)(base.NewRow()));
		}

		/// <summary>
		/// The base calls this whenever it creates a row for this table, so rows made by NewRow or
		/// during loading are Publication01ViewRow instances.
		/// </summary>
		protected override System.Data.DataRow NewRowFromBuilder(DataRowBuilder builder) {
			return new Publication01ViewRow(builder);
		}
		
		/// <summary>
		/// DataRowCollection.Remove acts as Delete followed by AcceptChanges. The row leaves the
		/// table at once and is not kept as a Deleted row.
		/// </summary>
		public void RemoveRow(Publication01ViewRow row) {
			this.Rows.Remove(row);
		}

		/// <summary>
		/// Tells the base which row type to use when it creates typed row arrays, such as the
		/// results of Select.
		/// </summary>
		protected override Type GetRowType() {
			return typeof(Publication01ViewRow);
		}
	}
}
