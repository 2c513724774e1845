/*
 * Defines a strongly typed DataTable with 29 nullable columns, 17 of type int and 12 of type
 * string. The event ID column is the primary key. The default constructor builds the schema in
 * InitClass, which creates each column, keeps it in a private field, and adds the key constraint
 * last. The deserialization constructor and Clone do not build columns. They call InitVars to find
 * those fields again by column name in a Columns collection that is already filled. Every row is
 * created through NewRowFromBuilder as a CollInsp01ViewRow, so the typed NewRow, indexer and
 * enumerator can cast rows to that type. The row class reads its values through the Col...
 * properties exposed here.
 */
namespace Pellavo.Data.Common {
    using System;
    using System.Data;
    using System.Collections;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.ComponentModel;

    /// <summary>
    /// Serializable lets the table go through binary serialization. The column fields are
    /// NonSerialized and are rebound by InitVars afterwards. DesignTimeVisible lets designers show
    /// the table as a component.
    /// </summary>
    [Serializable()]
    [DesignTimeVisible(true)]
    public class CollInsp01View : DataTable, IEnumerable {
    	
    	#region FIELDS
    	/// <summary>
    	/// A compile-time constant, so code that references it gets the literal copied into its own
    	/// assembly.
    	/// </summary>
    	[NonSerialized()]
    	public const string BaseViewName = "CollInsp01";

    	/// <summary>
    	/// Each private column field caches one column object and is set by InitClass or InitVars.
    	/// The fields are NonSerialized because the columns travel with the DataTable's own
    	/// serialized schema and are found again by name. They are hidden from the debugger, so
    	/// only the Col... properties show.
    	/// </summary>
    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colEventID;

    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colCollID;

    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colEventKind;

    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colEventNo;

    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colEventIDRel;

    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colEventName;

    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colEventNameFull;

    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colEventType;

    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colEventTypeID;

    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colEventStatus;

    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colEventStatusDate;

    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colContactID;

    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colPriority;

    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colOwnerInit;

    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colReference;

    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colDescr;

    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colStartDate;

    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colEndDate;

    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colCorrStartDate;

    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colCorrEndDate;

    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colInspID;

    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colEntryKind;

    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colEntryName;

    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colObjectID;

    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colItemID;

    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colEntryStatus;

    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colEntryStatusDate;

    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colOverallCondID;

    	[NonSerialized()]
    	[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn colWorkPriority;
    	#endregion
    	/// <summary>
    	/// Names the table from r.ct and builds the full schema, with InitClass wrapped in the
    	/// DataTable BeginInit/EndInit initialization pair.
    	/// </summary>
    	public CollInsp01View() : 
    			base(r.ct(-302342643)) {
    		BeginInit();
    		InitClass();
    		EndInit();
    	}
    	
    	/// <summary>
    	/// Copies table-level settings from another table, but no columns, rows or constraints. The
    	/// column fields therefore stay null, and every Col... property returns null until InitVars
    	/// runs on a filled Columns collection. The source table must belong to a DataSet, because
    	/// each comparison below reads its DataSet.
    	/// </summary>
    	public CollInsp01View(DataTable table) : 
                base(table.TableName) {
    		// CaseSensitive, Locale and Namespace are copied only where the source table differs
    		// from its DataSet. For example, a case-sensitive table in a case-insensitive DataSet
    		// passes true on, while a table that matches its DataSet leaves this table's own
    		// default.
    		if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
    			this.CaseSensitive = table.CaseSensitive;
    		}
    		// Locales are compared by culture name through ToString, so two CultureInfo objects
    		// for the same culture count as equal.
    		if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
    			this.Locale = table.Locale;
    		}
    		if ((table.Namespace != table.DataSet.Namespace)) {
    			this.Namespace = table.Namespace;
    		}
    		// Unlike the three settings above, Prefix, MinimumCapacity and DisplayExpression are
    		// copied unconditionally.
    		this.Prefix = table.Prefix;
    		MinimumCapacity = table.MinimumCapacity;
    		DisplayExpression = table.DisplayExpression;
    	}
    	
    	/// <summary>
    	/// The base constructor restores columns, constraints and rows from the stream. InitVars
    	/// then points the NonSerialized column fields at the restored columns. Without it, every
    	/// Col... property would return null, and the row accessors would have no column to index
    	/// by.
    	/// </summary>
    	protected CollInsp01View(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
                    InitVars();
    	}
    	
    	/// <summary>
    	/// Adds a unique constraint over the event ID column with the primary-key flag set, which
    	/// makes that column the table's primary key. While constraints are enforced, adding or
    	/// editing a row so that two rows share an event ID throws a ConstraintException. The
    	/// constraint name is the current TableName followed by a fixed suffix.
    	/// </summary>
    	private void InitConstraints() {
    		Constraints.Add(this.TableName + r.ct(-302347053), new DataColumn[] { ColEventID }, true);
    	}
    	
    	/// <summary>
    	/// Runs once for each new instance. For every column it creates a nullable DataColumn of
    	/// type int or string whose default is DBNull, so a fresh row from NewRow holds DBNull in
    	/// every column until it is set. String columns also get a MaxLength, and assigning a
    	/// longer string throws ArgumentException. For example, an 11-character value is rejected
    	/// by every 10-character column.
    	/// </summary>
    	private void InitClass() {
    		// Fixes the table locale to the constructing thread's current culture. The locale
    		// governs culture-sensitive work in this table, such as sorting and Select filters on
    		// its string columns.
    		Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
    		// The empty third argument is the column expression, so the column is not computed.
    		// MappingType.Element makes the column appear as an XML element when the table is
    		// written as XML.
    		this.colEventID = new DataColumn(r.ct(-302348533), typeof(int), string.Empty, System.Data.MappingType.Element);
    		this.colEventID.AllowDBNull = true;
    		this.colEventID.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colEventID);
    		this.colCollID = new DataColumn(r.ct(-302347092), typeof(int), string.Empty, System.Data.MappingType.Element);
    		this.colCollID.AllowDBNull = true;
    		this.colCollID.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colCollID);
    		this.colEventKind = new DataColumn(r.ct(-302348419), typeof(int), string.Empty, System.Data.MappingType.Element);
    		this.colEventKind.AllowDBNull = true;
    		this.colEventKind.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colEventKind);
    		this.colEventNo = new DataColumn(r.ct(-302348435), typeof(int), string.Empty, System.Data.MappingType.Element);
    		this.colEventNo.AllowDBNull = true;
    		this.colEventNo.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colEventNo);
    		this.colEventIDRel = new DataColumn(r.ct(-302348449), typeof(int), string.Empty, System.Data.MappingType.Element);
    		this.colEventIDRel.AllowDBNull = true;
    		this.colEventIDRel.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colEventIDRel);
    		this.colEventName = new DataColumn(r.ct(-302348466), typeof(string), string.Empty, System.Data.MappingType.Element);
    		this.colEventName.AllowDBNull = true;
    		this.colEventName.MaxLength = 200;
    		this.colEventName.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colEventName);
    		this.colEventNameFull = new DataColumn(r.ct(-302350146), typeof(string), string.Empty, System.Data.MappingType.Element);
    		this.colEventNameFull.AllowDBNull = true;
    		this.colEventNameFull.MaxLength = 255;
    		this.colEventNameFull.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colEventNameFull);
    		this.colEventType = new DataColumn(r.ct(-302350166), typeof(int), string.Empty, System.Data.MappingType.Element);
    		this.colEventType.AllowDBNull = true;
    		this.colEventType.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colEventType);
    		this.colEventTypeID = new DataColumn(r.ct(-302350182), typeof(int), string.Empty, System.Data.MappingType.Element);
    		this.colEventTypeID.AllowDBNull = true;
    		this.colEventTypeID.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colEventTypeID);
    		this.colEventStatus = new DataColumn(r.ct(-302350200), typeof(int), string.Empty, System.Data.MappingType.Element);
    		this.colEventStatus.AllowDBNull = true;
    		this.colEventStatus.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colEventStatus);
    		// This and the other 10-character date-named columns hold strings, not DateTime
    		// values, so sorting and filtering on them compare text under the table's locale
    		// rather than dates.
    		this.colEventStatusDate = new DataColumn(r.ct(-302350106), typeof(string), string.Empty, System.Data.MappingType.Element);
    		this.colEventStatusDate.AllowDBNull = true;
    		this.colEventStatusDate.MaxLength = 10;
    		this.colEventStatusDate.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colEventStatusDate);
    		this.colContactID = new DataColumn(r.ct(-302350128), typeof(int), string.Empty, System.Data.MappingType.Element);
    		this.colContactID.AllowDBNull = true;
    		this.colContactID.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colContactID);
    		this.colPriority = new DataColumn(r.ct(-302350273), typeof(int), string.Empty, System.Data.MappingType.Element);
    		this.colPriority.AllowDBNull = true;
    		this.colPriority.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colPriority);
    		this.colOwnerInit = new DataColumn(r.ct(-302350304), typeof(string), string.Empty, System.Data.MappingType.Element);
    		this.colOwnerInit.AllowDBNull = true;
    		this.colOwnerInit.MaxLength = 10;
    		this.colOwnerInit.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colOwnerInit);
    		this.colReference = new DataColumn(r.ct(-302350320), typeof(string), string.Empty, System.Data.MappingType.Element);
    		this.colReference.AllowDBNull = true;
    		this.colReference.MaxLength = 50;
    		this.colReference.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colReference);
    		this.colDescr = new DataColumn(r.ct(-302350336), typeof(string), string.Empty, System.Data.MappingType.Element);
    		this.colDescr.AllowDBNull = true;
    		// The description column allows up to 2048 characters, the largest limit in the table.
    		this.colDescr.MaxLength = 2048;
    		this.colDescr.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colDescr);
    		this.colStartDate = new DataColumn(r.ct(-302350220), typeof(string), string.Empty, System.Data.MappingType.Element);
    		this.colStartDate.AllowDBNull = true;
    		this.colStartDate.MaxLength = 10;
    		this.colStartDate.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colStartDate);
    		this.colEndDate = new DataColumn(r.ct(-302350236), typeof(string), string.Empty, System.Data.MappingType.Element);
    		this.colEndDate.AllowDBNull = true;
    		this.colEndDate.MaxLength = 10;
    		this.colEndDate.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colEndDate);
    		this.colCorrStartDate = new DataColumn(r.ct(-302350250), typeof(string), string.Empty, System.Data.MappingType.Element);
    		this.colCorrStartDate.AllowDBNull = true;
    		this.colCorrStartDate.MaxLength = 10;
    		this.colCorrStartDate.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colCorrStartDate);
    		this.colCorrEndDate = new DataColumn(r.ct(-302350270), typeof(string), string.Empty, System.Data.MappingType.Element);
    		this.colCorrEndDate.AllowDBNull = true;
    		this.colCorrEndDate.MaxLength = 10;
    		this.colCorrEndDate.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colCorrEndDate);
    		this.colInspID = new DataColumn(r.ct(-302342532), typeof(int), string.Empty, System.Data.MappingType.Element);
    		this.colInspID.AllowDBNull = true;
    		this.colInspID.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colInspID);
    		this.colEntryKind = new DataColumn(r.ct(-302349875), typeof(int), string.Empty, System.Data.MappingType.Element);
    		this.colEntryKind.AllowDBNull = true;
    		this.colEntryKind.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colEntryKind);
    		this.colEntryName = new DataColumn(r.ct(-302349859), typeof(string), string.Empty, System.Data.MappingType.Element);
    		this.colEntryName.AllowDBNull = true;
    		this.colEntryName.MaxLength = 100;
    		this.colEntryName.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colEntryName);
    		this.colObjectID = new DataColumn(r.ct(-302346490), typeof(int), string.Empty, System.Data.MappingType.Element);
    		this.colObjectID.AllowDBNull = true;
    		this.colObjectID.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colObjectID);
    		this.colItemID = new DataColumn(r.ct(-302350019), typeof(int), string.Empty, System.Data.MappingType.Element);
    		this.colItemID.AllowDBNull = true;
    		this.colItemID.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colItemID);
    		this.colEntryStatus = new DataColumn(r.ct(-302349968), typeof(int), string.Empty, System.Data.MappingType.Element);
    		this.colEntryStatus.AllowDBNull = true;
    		this.colEntryStatus.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colEntryStatus);
    		this.colEntryStatusDate = new DataColumn(r.ct(-302349970), typeof(string), string.Empty, System.Data.MappingType.Element);
    		this.colEntryStatusDate.AllowDBNull = true;
    		this.colEntryStatusDate.MaxLength = 10;
    		this.colEntryStatusDate.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colEntryStatusDate);
    		this.colOverallCondID = new DataColumn(r.ct(-302342545), typeof(int), string.Empty, System.Data.MappingType.Element);
    		this.colOverallCondID.AllowDBNull = true;
    		this.colOverallCondID.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colOverallCondID);
    		this.colWorkPriority = new DataColumn(r.ct(-302342565), typeof(int), string.Empty, System.Data.MappingType.Element);
    		this.colWorkPriority.AllowDBNull = true;
    		this.colWorkPriority.DefaultValue = System.Convert.DBNull;
    		Columns.Add(this.colWorkPriority);
    	    // Must come after the column block, because InitConstraints reads ColEventID and would
    	    // otherwise get a null column.
    	    InitConstraints();
    	    // Tags the table with one extended property. PropertyCollection.Add throws on a key
    	    // that already exists, so InitClass may run only once per instance; the default
    	    // constructor is its only caller.
    	    ExtendedProperties.Add(r.ct(-302347253), r.ct(-302347138));
    	}
    	
    	/// <summary>
    	/// Rebinds each column field by looking its name up in Columns, using the same r.ct
    	/// argument that InitClass used to create that column. The two lists must change together
    	/// whenever a column is added or renamed. The DataColumnCollection string indexer returns
    	/// null for an unknown name, so a missing column leaves its field and Col... property null
    	/// instead of throwing.
    	/// </summary>
    	internal void InitVars() {
    		this.colEventID = base.Columns[r.ct(-302348533)];
    		this.colCollID = base.Columns[r.ct(-302347092)];
    		this.colEventKind = base.Columns[r.ct(-302348419)];
    		this.colEventNo = base.Columns[r.ct(-302348435)];
    		this.colEventIDRel = base.Columns[r.ct(-302348449)];
    		this.colEventName = base.Columns[r.ct(-302348466)];
    		this.colEventNameFull = base.Columns[r.ct(-302350146)];
    		this.colEventType = base.Columns[r.ct(-302350166)];
    		this.colEventTypeID = base.Columns[r.ct(-302350182)];
    		this.colEventStatus = base.Columns[r.ct(-302350200)];
    		this.colEventStatusDate = base.Columns[r.ct(-302350106)];
    		this.colContactID = base.Columns[r.ct(-302350128)];
    		this.colPriority = base.Columns[r.ct(-302350273)];
    		this.colOwnerInit = base.Columns[r.ct(-302350304)];
    		this.colReference = base.Columns[r.ct(-302350320)];
    		this.colDescr = base.Columns[r.ct(-302350336)];
    		this.colStartDate = base.Columns[r.ct(-302350220)];
    		this.colEndDate = base.Columns[r.ct(-302350236)];
    		this.colCorrStartDate = base.Columns[r.ct(-302350250)];
    		this.colCorrEndDate = base.Columns[r.ct(-302350270)];
    		this.colInspID = base.Columns[r.ct(-302342532)];
    		this.colEntryKind = base.Columns[r.ct(-302349875)];
    		this.colEntryName = base.Columns[r.ct(-302349859)];
    		this.colObjectID = base.Columns[r.ct(-302346490)];
    		this.colItemID = base.Columns[r.ct(-302350019)];
    		this.colEntryStatus = base.Columns[r.ct(-302349968)];
    		this.colEntryStatusDate = base.Columns[r.ct(-302349970)];
    		this.colOverallCondID = base.Columns[r.ct(-302342545)];
    		this.colWorkPriority = base.Columns[r.ct(-302342565)];
    	}
    	
    	/// <summary>
    	/// DataTable calls this when it needs a fresh table of the same type, as Clone does.
    	/// Returning a default-constructed instance keeps the clone a CollInsp01View, with the full
    	/// schema, rather than a plain DataTable.
    	/// </summary>
    	protected  override DataTable CreateInstance() {
    	    return new CollInsp01View();
    	}
    	
    	/// <summary>
    	/// base.Clone produces a CollInsp01View through CreateInstance, with the source's schema
    	/// and no rows. InitVars then points the clone's fields at its own columns, so its Col...
    	/// properties refer to the clone and not to the source table.
    	/// </summary>
    	public override DataTable Clone() {
    		 CollInsp01View cln = ((CollInsp01View)(base.Clone()));
    		 cln.InitVars();
    		 return cln;
    	}

        /// <summary>
        /// Counts every entry in Rows, including rows in the Deleted state, which stay in the
        /// collection until their changes are accepted.
        /// </summary>
        [Browsable(false)]
        public int Count {
            get {
                return this.Rows.Count;
            }
        }

        /// <summary>
        /// Each Col... property returns its cached column field, which the row class uses as the
        /// indexer key. The value is null whenever neither InitClass nor InitVars has bound it.
        /// </summary>
        [Browsable(false)]
    	public DataColumn ColEventID {
    		get {
    			return colEventID;
    		}
    	}
    	
        [Browsable(false)]
    	public DataColumn ColCollID {
    		get {
    			return colCollID;
    		}
    	}
    	
        [Browsable(false)]
    	public DataColumn ColEventKind {
    		get {
    			return colEventKind;
    		}
    	}
    	
        [Browsable(false)]
    	public DataColumn ColEventNo {
    		get {
    			return colEventNo;
    		}
    	}
    	
        [Browsable(false)]
    	public DataColumn ColEventIDRel {
    		get {
    			return colEventIDRel;
    		}
    	}
    	
        [Browsable(false)]
    	public DataColumn ColEventName {
    		get {
    			return colEventName;
    		}
    	}
    	
        [Browsable(false)]
    	public DataColumn ColEventNameFull {
    		get {
    			return colEventNameFull;
    		}
    	}
    	
        [Browsable(false)]
    	public DataColumn ColEventType {
    		get {
    			return colEventType;
    		}
    	}
    	
        [Browsable(false)]
    	public DataColumn ColEventTypeID {
    		get {
    			return colEventTypeID;
    		}
    	}
    	
        [Browsable(false)]
    	public DataColumn ColEventStatus {
    		get {
    			return colEventStatus;
    		}
    	}
    	
        [Browsable(false)]
    	public DataColumn ColEventStatusDate {
    		get {
    			return colEventStatusDate;
    		}
    	}
    	
        [Browsable(false)]
    	public DataColumn ColContactID {
    		get {
    			return colContactID;
    		}
    	}
    	
        [Browsable(false)]
    	public DataColumn ColPriority {
    		get {
    			return colPriority;
    		}
    	}
    	
        [Browsable(false)]
    	public DataColumn ColOwnerInit {
    		get {
    			return colOwnerInit;
    		}
    	}
    	
        [Browsable(false)]
    	public DataColumn ColReference {
    		get {
    			return colReference;
    		}
    	}
    	
        [Browsable(false)]
    	public DataColumn ColDescr {
    		get {
    			return colDescr;
    		}
    	}
    	
        [Browsable(false)]
    	public DataColumn ColStartDate {
    		get {
    			return colStartDate;
    		}
    	}
    	
        [Browsable(false)]
    	public DataColumn ColEndDate {
    		get {
    			return colEndDate;
    		}
    	}
    	
        [Browsable(false)]
    	public DataColumn ColCorrStartDate {
    		get {
    			return colCorrStartDate;
    		}
    	}
    	
        [Browsable(false)]
    	public DataColumn ColCorrEndDate {
    		get {
    			return colCorrEndDate;
    		}
    	}
    	
        [Browsable(false)]
    	public DataColumn ColInspID {
    		get {
    			return colInspID;
    		}
    	}
    	
        [Browsable(false)]
    	public DataColumn ColEntryKind {
    		get {
    			return colEntryKind;
    		}
    	}
    	
        [Browsable(false)]
    	public DataColumn ColEntryName {
    		get {
    			return colEntryName;
    		}
    	}
    	
        [Browsable(false)]
    	public DataColumn ColObjectID {
    		get {
    			return colObjectID;
    		}
    	}
    	
        [Browsable(false)]
    	public DataColumn ColItemID {
    		get {
    			return colItemID;
    		}
    	}
    	
        [Browsable(false)]
    	public DataColumn ColEntryStatus {
    		get {
    			return colEntryStatus;
    		}
    	}
    	
        [Browsable(false)]
    	public DataColumn ColEntryStatusDate {
    		get {
    			return colEntryStatusDate;
    		}
    	}
    	
        [Browsable(false)]
    	public DataColumn ColOverallCondID {
    		get {
    			return colOverallCondID;
    		}
    	}
    	
        [Browsable(false)]
    	public DataColumn ColWorkPriority {
    		get {
    			return colWorkPriority;
    		}
    	}

        /// <summary>
        /// Passes straight through to DataTable.PrimaryKey and is hidden from property browsers.
        /// Setting it replaces the key that InitConstraints created.
        /// </summary>
        [Browsable(false)]
        public DataColumn[] PrimaryKey {
            get {
                return base.PrimaryKey;
            }
            set {
                base.PrimaryKey = value;
            }
        }
        
        /// <summary>
        /// Constraints and Columns pass straight through to the DataTable collections. The
        /// attributes keep them out of property grids and out of designer-generated code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ConstraintCollection Constraints {
            get {
                return base.Constraints;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataColumnCollection Columns {
            get {
                return base.Columns;
            }
        }
        
        /// <summary>
        /// Enumerates Rows as untyped objects. Every row is a CollInsp01ViewRow, because
        /// NewRowFromBuilder creates only that type, so a foreach loop can cast each item directly.
        /// </summary>
        public IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }
    	
    	/// <summary>
    	/// Returns null instead of throwing when the index is at or past the row count. For
    	/// example, with 3 rows, this[2] returns the last row and this[3] returns null. Any other
    	/// index goes to the Rows indexer and keeps its checks.
    	/// </summary>
    	public CollInsp01ViewRow this[int index] {
    		get {
                if (Rows.Count <= index) return null;
                return ((CollInsp01ViewRow)(this.Rows[index]));
    		}
    	}
    	
    	/// <summary>
    	/// Attaches a detached row obtained from NewRow. Rows.Add applies the primary-key
    	/// constraint, so a duplicate event ID throws here, as does a row that already belongs to a
    	/// table.
    	/// </summary>
    	public void AddRow(CollInsp01ViewRow row) {
    			this.Rows.Add(row);
    	}
    	
    	/// <summary>
    	/// Hides DataTable.NewRow with a typed result. The cast holds because the base call builds
    	/// the row through NewRowFromBuilder. The row starts detached, with every column at its
    	/// DBNull default, and joins the table only through AddRow.
    	/// </summary>
    	public CollInsp01ViewRow NewRow() {
    		return ((CollInsp01ViewRow)(base.NewRow()));
    	}
    	
    	/// <summary>
    	/// This is the row factory DataTable calls when it creates a row, and it is what makes
    	/// every row in this table a CollInsp01ViewRow.
    	/// </summary>
    	protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
    		return new CollInsp01ViewRow(builder);
    	}
    	
    	/// <summary>
    	/// Rows.Remove takes the row out of the collection at once instead of marking it Deleted,
    	/// so no deletion remains in the table's pending changes.
    	/// </summary>
    	public void RemoveRow(CollInsp01ViewRow row) {
    		this.Rows.Remove(row);
    	}
    	
    	/// <summary>
    	/// Reports the row type to DataTable, which uses it when it builds typed row arrays.
    	/// </summary>
    	protected override System.Type GetRowType() {
    		return typeof(CollInsp01ViewRow);
    	}
    }
}
