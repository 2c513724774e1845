/*
 * Defines a strongly typed DataTable for the Project table, together with its row type. Creating a
 * ProjectTable builds fourteen columns with their null and length rules, plus a primary-key
 * constraint on ProjectID. Private fields cache each DataColumn, so the ColX properties and the
 * row's ValX accessors need no lookup by name. When the column objects are replaced, as after
 * deserialization or Clone, InitVars must run to rebind those fields by name. Rows come from
 * NewRow, which the base routes to NewRowFromBuilder so each is a ProjectTableRow; AddRow attaches
 * them and FindByProjectID finds them by key.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Diagnostics;

namespace Pellavo.Data.Common {
    /// <summary>
    ///Represents DataTable:'Project'
    ///</summary>
	[Serializable(), System.ComponentModel.DesignTimeVisible(true)]
	public class ProjectTable : System.Data.DataTable, System.Collections.IEnumerable {

        /// <summary>
        /// Holds the same text the parameterless constructor passes to the base as the table name.
        /// </summary>
        public const string BaseTableName = "Project";
		
		/// <summary>
		/// Cached column objects. They are NonSerialized because the base DataTable serializes its
		/// own columns, so after deserialization these fields are rebound by InitVars.
		/// </summary>
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colProjectID;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colProjectCode;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colProjectName;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colRespPerson;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colStartDate;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colEndDate;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colComment;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colRegInit;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colRegDate;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colModInit;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colModDate;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colProjectDescr;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colProjectTypeID;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]		private DataColumn  _colPublish;

		/// <summary>
		/// Runs InitClass between the table's BeginInit and EndInit. The resulting table is named
		/// "Project" and holds columns ProjectID through Publish at ordinals 0 to 13.
		/// </summary>
		public ProjectTable() : 
				base(@"Project") {
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}

		/// <summary>
		/// Copies only table-level settings from an existing table, not its columns, rows or
		/// constraints. The source table must belong to a DataSet, because table.DataSet is
		/// dereferenced and a table without one throws NullReferenceException. CaseSensitive,
		/// Locale and Namespace are set only when they differ from the DataSet's values, so
		/// otherwise this table keeps following the values of the DataSet it is added to.
		/// </summary>
		public ProjectTable(DataTable table) : base(table.TableName){
        	if (table.CaseSensitive != table.DataSet.CaseSensitive)
            	this.CaseSensitive = table.CaseSensitive;
        	// Locales are compared by culture name through ToString, so two distinct CultureInfo
        	// objects for "en-US" count as equal.
        	if (table.Locale.ToString() != table.DataSet.Locale.ToString())
            	this.Locale = table.Locale;
        	if (table.Namespace != table.DataSet.Namespace)
            	this.Namespace = table.Namespace;
        	this.Prefix = table.Prefix;
        	this.MinimumCapacity = table.MinimumCapacity;
			this.DisplayExpression = table.DisplayExpression;
		}

		/// <summary>
		/// The base restores the columns and rows from the serialized data, and InitVars then
		/// rebinds the NonSerialized column fields. Without this step those fields stay null, and
		/// every ColX property and every row accessor that uses them would get a null column.
		/// </summary>
		protected ProjectTable(SerializationInfo info, StreamingContext context) : 
				base(info, context) {
			this.InitVars();
		}

	
		/// <summary>
		/// Builds the schema by creating each column with its null rule, a MaxLength for strings
		/// and a DBNull default, then adding it in a fixed order that sets its ordinal. Seven
		/// columns reject DBNull: ProjectID, ProjectCode, ProjectName, RegInit, RegDate, ModInit
		/// and ModDate. Because their default is DBNull, a fresh row fails on AddRow with
		/// NoNullAllowedException until all seven are set. The method then adds a primary-key
		/// UniqueConstraint on ProjectID named from TableName ("Project_PK") and an extended
		/// property.
		/// </summary>
		private void InitClass() {
			// Takes the current thread's culture by name at construction time. Later changes to
			// the thread's culture do not change this table's Locale, which governs string
			// comparison in sorting and filtering.
			this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			_colProjectID = new DataColumn("ProjectID", typeof(int), string.Empty, System.Data.MappingType.Element);
			_colProjectID.AllowDBNull = false;
			_colProjectID.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colProjectID);
			////////////////////////////////////////////////////////////////
			_colProjectCode = new DataColumn("ProjectCode", typeof(string), string.Empty, System.Data.MappingType.Element);
			_colProjectCode.AllowDBNull = false;
			// A string longer than MaxLength is rejected with ArgumentException when assigned: a
			// 21-character code fails, while 20 characters are accepted.
			_colProjectCode.MaxLength = 20;
			_colProjectCode.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colProjectCode);
			////////////////////////////////////////////////////////////////
			_colProjectName = new DataColumn("ProjectName", typeof(string), string.Empty, System.Data.MappingType.Element);
			_colProjectName.AllowDBNull = false;
			_colProjectName.MaxLength = 100;
			_colProjectName.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colProjectName);
			////////////////////////////////////////////////////////////////
			_colRespPerson = new DataColumn("RespPerson", typeof(string), string.Empty, System.Data.MappingType.Element);
			_colRespPerson.AllowDBNull = true;
			_colRespPerson.MaxLength = 10;
			_colRespPerson.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colRespPerson);
			////////////////////////////////////////////////////////////////
			_colStartDate = new DataColumn("StartDate", typeof(string), string.Empty, System.Data.MappingType.Element);
			// Start and end dates are strings of at most 10 characters rather than DateTime, so no
			// date parsing or validation happens at this level.
			_colStartDate.AllowDBNull = true;
			_colStartDate.MaxLength = 10;
			_colStartDate.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colStartDate);
			////////////////////////////////////////////////////////////////
			_colEndDate = new DataColumn("EndDate", typeof(string), string.Empty, System.Data.MappingType.Element);
			_colEndDate.AllowDBNull = true;
			_colEndDate.MaxLength = 10;
			_colEndDate.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colEndDate);
			////////////////////////////////////////////////////////////////
			_colComment = new DataColumn("Comment", typeof(string), string.Empty, System.Data.MappingType.Element);
			_colComment.AllowDBNull = true;
			_colComment.MaxLength = 255;
			_colComment.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colComment);
			////////////////////////////////////////////////////////////////
			_colRegInit = new DataColumn("RegInit", typeof(string), string.Empty, System.Data.MappingType.Element);
			_colRegInit.AllowDBNull = false;
			_colRegInit.MaxLength = 10;
			_colRegInit.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colRegInit);
			////////////////////////////////////////////////////////////////
			_colRegDate = new DataColumn("RegDate", typeof(System.DateTime), string.Empty, System.Data.MappingType.Element);
			// RegDate and ModDate are DateTime columns, unlike StartDate and EndDate. A value
			// assigned to them that cannot convert to DateTime throws ArgumentException.
			_colRegDate.AllowDBNull = false;
			_colRegDate.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colRegDate);
			////////////////////////////////////////////////////////////////
			_colModInit = new DataColumn("ModInit", typeof(string), string.Empty, System.Data.MappingType.Element);
			_colModInit.AllowDBNull = false;
			_colModInit.MaxLength = 10;
			_colModInit.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colModInit);
			////////////////////////////////////////////////////////////////
			_colModDate = new DataColumn("ModDate", typeof(System.DateTime), string.Empty, System.Data.MappingType.Element);
			_colModDate.AllowDBNull = false;
			_colModDate.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colModDate);
			////////////////////////////////////////////////////////////////
			_colProjectDescr = new DataColumn("ProjectDescr", typeof(string), string.Empty, System.Data.MappingType.Element);
			_colProjectDescr.AllowDBNull = true;
			_colProjectDescr.MaxLength = 255;
			_colProjectDescr.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colProjectDescr);
			////////////////////////////////////////////////////////////////
			_colProjectTypeID = new DataColumn("ProjectTypeID", typeof(int), string.Empty, System.Data.MappingType.Element);
			_colProjectTypeID.AllowDBNull = true;
			_colProjectTypeID.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colProjectTypeID);
			////////////////////////////////////////////////////////////////
			_colPublish = new DataColumn("Publish", typeof(int), string.Empty, System.Data.MappingType.Element);
			_colPublish.AllowDBNull = true;
			_colPublish.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(_colPublish);
			////////////////////////////////////////////////////////////////
			this.Constraints.Add(new UniqueConstraint(TableName + "_" + "PK", new System.Data.DataColumn[] {_colProjectID}, true));
			// ExtendedProperties.Add throws ArgumentException on a duplicate key, so InitClass
			// must run only once per instance.
			this.ExtendedProperties.Add("ActiveQuery","");
		}
	
		/// <summary>
		/// Rebinds each cached field to the column with the same name. The collection's name
		/// indexer returns null for an absent name, so a missing column leaves its field null
		/// instead of throwing here.
		/// </summary>
		internal void InitVars() {
			this._colProjectID = base.Columns["ProjectID"];
			this._colProjectCode = base.Columns["ProjectCode"];
			this._colProjectName = base.Columns["ProjectName"];
			this._colRespPerson = base.Columns["RespPerson"];
			this._colStartDate = base.Columns["StartDate"];
			this._colEndDate = base.Columns["EndDate"];
			this._colComment = base.Columns["Comment"];
			this._colRegInit = base.Columns["RegInit"];
			this._colRegDate = base.Columns["RegDate"];
			this._colModInit = base.Columns["ModInit"];
			this._colModDate = base.Columns["ModDate"];
			this._colProjectDescr = base.Columns["ProjectDescr"];
			this._colProjectTypeID = base.Columns["ProjectTypeID"];
			this._colPublish = base.Columns["Publish"];
		}
		
		
		/// <summary>
		/// The base calls this when it needs a new table of this type, as in Clone. The new
		/// instance already has the full schema from InitClass.
		/// </summary>
		protected override DataTable CreateInstance() {
			return new ProjectTable();
		}
		
		/// <summary>
		/// The base clone creates a ProjectTable through CreateInstance, with the clone's own
		/// column objects. InitVars repoints the clone's cached fields at those columns, so the
		/// clone's ColX properties do not return this table's columns. Only the schema is copied,
		/// not the rows.
		/// </summary>
		public override DataTable Clone() {
			ProjectTable cln = ((ProjectTable)(base.Clone()));
			cln.InitVars();
			return cln;
		}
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
		public DataColumn ColProjectID {
			get {
				return this._colProjectID;
			}
		}
		[Browsable(false)]
		public DataColumn ColProjectCode {
			get {
				return this._colProjectCode;
			}
		}
		[Browsable(false)]
		public DataColumn ColProjectName {
			get {
				return this._colProjectName;
			}
		}
		[Browsable(false)]
		public DataColumn ColRespPerson {
			get {
				return this._colRespPerson;
			}
		}
		[Browsable(false)]
		public DataColumn ColStartDate {
			get {
				return this._colStartDate;
			}
		}
		[Browsable(false)]
		public DataColumn ColEndDate {
			get {
				return this._colEndDate;
			}
		}
		[Browsable(false)]
		public DataColumn ColComment {
			get {
				return this._colComment;
			}
		}
		[Browsable(false)]
		public DataColumn ColRegInit {
			get {
				return this._colRegInit;
			}
		}
		[Browsable(false)]
		public DataColumn ColRegDate {
			get {
				return this._colRegDate;
			}
		}
		[Browsable(false)]
		public DataColumn ColModInit {
			get {
				return this._colModInit;
			}
		}
		[Browsable(false)]
		public DataColumn ColModDate {
			get {
				return this._colModDate;
			}
		}
		[Browsable(false)]
		public DataColumn ColProjectDescr {
			get {
				return this._colProjectDescr;
			}
		}
		[Browsable(false)]
		public DataColumn ColProjectTypeID {
			get {
				return this._colProjectTypeID;
			}
		}
		[Browsable(false)]
		public DataColumn ColPublish {
			get {
				return this._colPublish;
			}
		}
		/// <summary>
		/// These three members are redeclared with new only to hide them from designers and
		/// property grids; each passes straight through to the base.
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
		/// object, and the rows are ProjectTableRow instances.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator() {
			return this.Rows.GetEnumerator();
		}

		/// <summary>
		/// Returns null for an index at or past the end; with 3 rows, index 3 gives null. A
		/// negative index is not caught, so the Rows indexer throws IndexOutOfRangeException.
		/// </summary>
		public ProjectTableRow this[int index] 
        {
			get 
            {
				if (this.Rows.Count <= index)
					return null;
				return ((ProjectTableRow)(this.Rows[index]));
			}
		}
		
		/// <summary>
		/// Attaching a row enforces the schema. DBNull in a required column throws
		/// NoNullAllowedException, and a ProjectID that is already present throws
		/// ConstraintException.
		/// </summary>
		public void AddRow(ProjectTableRow row) {
			this.Rows.Add(row);
		}

		/// <summary>
		/// The base NewRow builds the row through NewRowFromBuilder, so the cast succeeds. The row
		/// is detached, with every column at its DBNull default, until it is passed to AddRow.
		/// </summary>
		public ProjectTableRow NewRow() {
			return ((ProjectTableRow)(base.NewRow()));
		}

		protected override System.Data.DataRow NewRowFromBuilder(DataRowBuilder builder) {
			return new ProjectTableRow(builder);
		}
		
		/// <summary>
		/// DataRowCollection.Remove acts as Delete followed by AcceptChanges. The row leaves the
		/// table at once and is not kept as a Deleted row for change tracking.
		/// </summary>
		public void RemoveRow(ProjectTableRow row) {
			this.Rows.Remove(row);
		}

		/// <summary>
		/// Tells the base which row type to use when it creates typed row arrays, such as the
		/// results of Select.
		/// </summary>
		protected override Type GetRowType() {
			return typeof(ProjectTableRow);
		}
	
		/// <summary>
		/// Looks up a row by the primary key that InitClass sets, passing the ID as a one-element
		/// key array to match the single key column. It returns null when no row has that ID.
		/// </summary>
		public ProjectTableRow FindByProjectID(int projectID) {
			return ((ProjectTableRow)(this.Rows.Find(new object[] {
						projectID})));
		}
	}

	/// <summary>
	/// The constructor is internal, so code outside the assembly gets rows through
	/// ProjectTable.NewRow.
	/// </summary>
	public class ProjectTableRow : System.Data.DataRow {
		#region Contructor
		//CONSTRUCTOR:
		internal ProjectTableRow(System.Data.DataRowBuilder rb) : base(rb) {
		}
		#endregion Contructor
	  
		#region Properties
        //==========================================================
        // G e t   P r o p e r t i e s   : :
        //==========================================================
		public ProjectTable Table {
			// Hides DataRow.Table with a typed property; the cast holds for rows built by
			// ProjectTable.NewRowFromBuilder.
			get {
				return (ProjectTable)base.Table;
			}
		}

		/// <summary>
		/// Each ValX accessor reads or writes its cell through the table's cached column. A getter
		/// returns DBNull.Value, not null, for an empty cell. A setter converts the value to the
		/// column type and enforces the limits set in InitClass.
		/// </summary>
		public object ValProjectID {
			get { return this[Table.ColProjectID]; } 
			set { this[Table.ColProjectID] = value;  } 
		}
		
		public object ValProjectCode {
			get { return this[Table.ColProjectCode]; } 
			set { this[Table.ColProjectCode] = value;  } 
		}
		
		public object ValProjectName {
			get { return this[Table.ColProjectName]; } 
			set { this[Table.ColProjectName] = value;  } 
		}
		
		public object ValRespPerson {
			get { return this[Table.ColRespPerson]; } 
			set { this[Table.ColRespPerson] = value;  } 
		}
		
		public object ValStartDate {
			get { return this[Table.ColStartDate]; } 
			set { this[Table.ColStartDate] = value;  } 
		}
		
		public object ValEndDate {
			get { return this[Table.ColEndDate]; } 
			set { this[Table.ColEndDate] = value;  } 
		}
		
		public object ValComment {
			get { return this[Table.ColComment]; } 
			set { this[Table.ColComment] = value;  } 
		}
		
		public object ValRegInit {
			get { return this[Table.ColRegInit]; } 
			set { this[Table.ColRegInit] = value;  } 
		}
	
		public object ValRegDate {
			get { return this[Table.ColRegDate]; } 
			set { this[Table.ColRegDate] = value;  } 
		}
		
		public object ValModInit {
			get { return this[Table.ColModInit]; } 
			set { this[Table.ColModInit] = value;  } 
		}
		
		public object ValModDate {
			get { return this[Table.ColModDate]; } 
			set { this[Table.ColModDate] = value;  } 
		}
		
		public object ValProjectDescr {
			get { return this[Table.ColProjectDescr]; } 
			set { this[Table.ColProjectDescr] = value;  } 
		}
		
		public object ValProjectTypeID {
			get { return this[Table.ColProjectTypeID]; } 
			set { this[Table.ColProjectTypeID] = value;  } 
		}
		
		/// <summary>
		/// Publish is an int column, so assigning a value that cannot convert to int throws
		/// ArgumentException.
		/// </summary>
		public object ValPublish {
			get { return this[Table.ColPublish]; } 
			set { this[Table.ColPublish] = value;  } 
		}
		#endregion Properties
	}
}
