/*
 * A typed DataTable with 29 nullable columns, paired with the row class CollEvent02ViewRow. The
 * parameterless constructor builds the schema in InitClass: it adds the columns in a fixed order,
 * makes ColEventID a unique primary key and stores one extended property. The DataColumn fields
 * are the shared state. InitClass fills them as it creates columns, and InitVars refills them by
 * name after deserialization or cloning, because the fields are not serialized. The base routes
 * row creation through NewRowFromBuilder, so rows the table builds are CollEvent02ViewRow
 * instances, which NewRow, the indexer and AddRow cast to.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Pellavo.Data.Common
{
	/// <summary>
	/// The Serializable attribute and the protected serialization constructor let the table
	/// round-trip through binary serialization. IEnumerable lets foreach walk its rows directly.
	/// </summary>
	[Serializable]
	[DesignTimeVisible(true)]
	public class CollEvent02View : DataTable, System.Collections.IEnumerable
	{
		#region " Class Constant Declarations "
		/// <summary>
		/// Default TableName for the parameterless constructor. AddConstraints prefixes the key
		/// name with TableName, so the key of a default table is named CollEvent02Key1.
		/// </summary>
		[NonSerialized]
		public const string BaseViewName = "CollEvent02";
		#endregion

		#region " Class Member Declarations "
		/// <summary>
		/// Cached handles to each column, so typed access avoids lookups by name. They are excluded
		/// from serialization and hidden from the debugger, so after deserialization or cloning
		/// InitVars must restore them.
		/// </summary>
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColEventID;
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColCollID;
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColEventKind;
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColEventNo;
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColEventIDRel;
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColEventName;
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColEventNameFull;
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColEventType;
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColEventTypeID;
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColEventStatus;
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColEventStatusDate;
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColPriority;
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColOwnerInit;
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColStartDate;
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColEndDate;
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColOutAction1Date;
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColInAction1Date;
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColEntryKind;
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColEventEntryID;
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColEntryName;
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColObjectID;
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColItemID;
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColTaxonID;
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColPlaceID;
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColEntryInfo1;
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColEntryInfo2;
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColEntryStatus;
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColEntryStatusDate;
		[NonSerialized][System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn columnColSortseq;
		#endregion

		#region " Class Construction "
		/// <summary>
		/// BeginInit and EndInit bracket InitClass so the schema is built as one initialization
		/// step. The table therefore has all columns, the primary key and the extended property
		/// before any row can be added.
		/// </summary>
		public CollEvent02View() : base(BaseViewName)
		{
			BeginInit();
			InitClass();
			EndInit();
		}

		/// <summary>
		/// Copies table-level settings from another table, but not its columns or rows, and leaves
		/// the column fields unset. The source table must belong to a DataSet, because every
		/// comparison below reads table.DataSet.
		/// </summary>
		public CollEvent02View(DataTable table) : base(table.TableName)
		{
			// CaseSensitive, Locale and Namespace are set only where the source differs from its
			// DataSet. Values the source merely inherited are therefore not pinned on this table.
			// Prefix, MinimumCapacity and DisplayExpression are copied without any comparison.
			if (table.CaseSensitive != table.DataSet.CaseSensitive)
				this.CaseSensitive = table.CaseSensitive;

			// Locales are compared through ToString, which gives the culture name, so two distinct
			// CultureInfo instances for the same culture count as equal and nothing is set.
			if (table.Locale.ToString() != table.DataSet.Locale.ToString())
				this.Locale = table.Locale;

			if (table.Namespace != table.DataSet.Namespace)
				this.Namespace = table.Namespace;

			this.Prefix = table.Prefix;
			this.MinimumCapacity = table.MinimumCapacity;
			this.DisplayExpression = table.DisplayExpression;
		}

		/// <summary>
		/// Used by binary deserialization. The base constructor restores the schema and rows, and
		/// InitVars then rebinds the non-serialized column fields. Without it, every Col property
		/// would return null.
		/// </summary>
		protected CollEvent02View(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			InitVars();
		}

		/// <summary>
		/// Adds a unique constraint on ColEventID flagged as primary key, so it also becomes this
		/// table's PrimaryKey. Primary-key columns reject DBNull, so every row added needs a
		/// non-null, distinct ColEventID even though InitClass marks the column nullable. Adding a
		/// row that repeats an existing ColEventID throws ConstraintException.
		/// </summary>
		private void AddConstraints()
		{
			this.Constraints.Add(this.TableName + "Key1", new DataColumn[] {this.ColEventID}, true);
		}

		private void InitClass()
		{
			// Locale follows the calling thread's culture at construction time, rebuilt from its
			// name. It governs culture-sensitive string comparison and sorting within this table.
			this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			// Every column allows DBNull and defaults to DBNull.Value, so a fresh row from NewRow
			// has no cell filled in. The expression argument is empty, so no column is computed.
			this.columnColEventID = new DataColumn("ColEventID", typeof(int), string.Empty, MappingType.Element);
			this.columnColEventID.AllowDBNull = true;
			this.columnColEventID.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColEventID);
			// The integer columns are Int32, and values are converted on assignment. A numeric
			// string such as "42" is stored as 42, while a value that cannot be converted throws.
			this.columnColCollID = new DataColumn("ColCollID", typeof(int), string.Empty, MappingType.Element);
			this.columnColCollID.AllowDBNull = true;
			this.columnColCollID.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColCollID);
			this.columnColEventKind = new DataColumn("ColEventKind", typeof(int), string.Empty, MappingType.Element);
			this.columnColEventKind.AllowDBNull = true;
			this.columnColEventKind.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColEventKind);
			this.columnColEventNo = new DataColumn("ColEventNo", typeof(int), string.Empty, MappingType.Element);
			this.columnColEventNo.AllowDBNull = true;
			this.columnColEventNo.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColEventNo);
			this.columnColEventIDRel = new DataColumn("ColEventIDRel", typeof(int), string.Empty, MappingType.Element);
			this.columnColEventIDRel.AllowDBNull = true;
			this.columnColEventIDRel.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColEventIDRel);
			this.columnColEventName = new DataColumn("ColEventName", typeof(string), string.Empty, MappingType.Element);
			this.columnColEventName.AllowDBNull = true;
			// String columns carry a MaxLength, 200 here. Assigning a longer string throws
			// ArgumentException rather than truncating.
			this.columnColEventName.MaxLength = 200;
			this.columnColEventName.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColEventName);
			this.columnColEventNameFull = new DataColumn("ColEventNameFull", typeof(string), string.Empty, MappingType.Element);
			this.columnColEventNameFull.AllowDBNull = true;
			this.columnColEventNameFull.MaxLength = 255;
			this.columnColEventNameFull.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColEventNameFull);
			this.columnColEventType = new DataColumn("ColEventType", typeof(int), string.Empty, MappingType.Element);
			this.columnColEventType.AllowDBNull = true;
			this.columnColEventType.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColEventType);
			this.columnColEventTypeID = new DataColumn("ColEventTypeID", typeof(int), string.Empty, MappingType.Element);
			this.columnColEventTypeID.AllowDBNull = true;
			this.columnColEventTypeID.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColEventTypeID);
			this.columnColEventStatus = new DataColumn("ColEventStatus", typeof(int), string.Empty, MappingType.Element);
			this.columnColEventStatus.AllowDBNull = true;
			this.columnColEventStatus.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColEventStatus);
			// This and the other ...Date columns hold strings of at most 10 characters, not
			// DateTime values, so any date formatting or parsing happens outside this table.
			this.columnColEventStatusDate = new DataColumn("ColEventStatusDate", typeof(string), string.Empty, MappingType.Element);
			this.columnColEventStatusDate.AllowDBNull = true;
			this.columnColEventStatusDate.MaxLength = 10;
			this.columnColEventStatusDate.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColEventStatusDate);
			this.columnColPriority = new DataColumn("ColPriority", typeof(int), string.Empty, MappingType.Element);
			this.columnColPriority.AllowDBNull = true;
			this.columnColPriority.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColPriority);
			this.columnColOwnerInit = new DataColumn("ColOwnerInit", typeof(string), string.Empty, MappingType.Element);
			this.columnColOwnerInit.AllowDBNull = true;
			this.columnColOwnerInit.MaxLength = 10;
			this.columnColOwnerInit.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColOwnerInit);
			this.columnColStartDate = new DataColumn("ColStartDate", typeof(string), string.Empty, MappingType.Element);
			this.columnColStartDate.AllowDBNull = true;
			this.columnColStartDate.MaxLength = 10;
			this.columnColStartDate.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColStartDate);
			this.columnColEndDate = new DataColumn("ColEndDate", typeof(string), string.Empty, MappingType.Element);
			this.columnColEndDate.AllowDBNull = true;
			this.columnColEndDate.MaxLength = 10;
			this.columnColEndDate.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColEndDate);
			this.columnColOutAction1Date = new DataColumn("ColOutAction1Date", typeof(string), string.Empty, MappingType.Element);
			this.columnColOutAction1Date.AllowDBNull = true;
			this.columnColOutAction1Date.MaxLength = 10;
			this.columnColOutAction1Date.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColOutAction1Date);
			this.columnColInAction1Date = new DataColumn("ColInAction1Date", typeof(string), string.Empty, MappingType.Element);
			this.columnColInAction1Date.AllowDBNull = true;
			this.columnColInAction1Date.MaxLength = 10;
			this.columnColInAction1Date.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColInAction1Date);
			this.columnColEntryKind = new DataColumn("ColEntryKind", typeof(int), string.Empty, MappingType.Element);
			this.columnColEntryKind.AllowDBNull = true;
			this.columnColEntryKind.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColEntryKind);
			this.columnColEventEntryID = new DataColumn("ColEventEntryID", typeof(int), string.Empty, MappingType.Element);
			this.columnColEventEntryID.AllowDBNull = true;
			this.columnColEventEntryID.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColEventEntryID);
			this.columnColEntryName = new DataColumn("ColEntryName", typeof(string), string.Empty, MappingType.Element);
			this.columnColEntryName.AllowDBNull = true;
			this.columnColEntryName.MaxLength = 100;
			this.columnColEntryName.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColEntryName);
			this.columnColObjectID = new DataColumn("ColObjectID", typeof(int), string.Empty, MappingType.Element);
			this.columnColObjectID.AllowDBNull = true;
			this.columnColObjectID.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColObjectID);
			this.columnColItemID = new DataColumn("ColItemID", typeof(int), string.Empty, MappingType.Element);
			this.columnColItemID.AllowDBNull = true;
			this.columnColItemID.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColItemID);
			this.columnColTaxonID = new DataColumn("ColTaxonID", typeof(int), string.Empty, MappingType.Element);
			this.columnColTaxonID.AllowDBNull = true;
			this.columnColTaxonID.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColTaxonID);
			this.columnColPlaceID = new DataColumn("ColPlaceID", typeof(int), string.Empty, MappingType.Element);
			this.columnColPlaceID.AllowDBNull = true;
			this.columnColPlaceID.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColPlaceID);
			this.columnColEntryInfo1 = new DataColumn("ColEntryInfo1", typeof(string), string.Empty, MappingType.Element);
			this.columnColEntryInfo1.AllowDBNull = true;
			this.columnColEntryInfo1.MaxLength = 100;
			this.columnColEntryInfo1.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColEntryInfo1);
			this.columnColEntryInfo2 = new DataColumn("ColEntryInfo2", typeof(string), string.Empty, MappingType.Element);
			this.columnColEntryInfo2.AllowDBNull = true;
			this.columnColEntryInfo2.MaxLength = 100;
			this.columnColEntryInfo2.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColEntryInfo2);
			this.columnColEntryStatus = new DataColumn("ColEntryStatus", typeof(int), string.Empty, MappingType.Element);
			this.columnColEntryStatus.AllowDBNull = true;
			this.columnColEntryStatus.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColEntryStatus);
			this.columnColEntryStatusDate = new DataColumn("ColEntryStatusDate", typeof(string), string.Empty, MappingType.Element);
			this.columnColEntryStatusDate.AllowDBNull = true;
			this.columnColEntryStatusDate.MaxLength = 10;
			this.columnColEntryStatusDate.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColEntryStatusDate);
			// ColSortseq is the only Int16 column. A value outside -32768 to 32767, for example
			// 40000, fails conversion instead of being stored.
			this.columnColSortseq = new DataColumn("ColSortseq", typeof(short), string.Empty, MappingType.Element);
			this.columnColSortseq.AllowDBNull = true;
			this.columnColSortseq.DefaultValue = DBNull.Value;
			this.Columns.Add(this.columnColSortseq);
			// Runs after the columns are added because the key is built from the ColEventID
			// property, which returns the field assigned above.
			this.AddConstraints();
			// Metadata entry kept in ExtendedProperties. Nothing in this class reads it, so it
			// matters only to code that inspects the table's extended properties.
			this.ExtendedProperties.Add("auto_increment_table_name", "collevent");
		}

		/// <summary>
		/// Rebinds each column field by looking up its name. The lookup returns null for a name not
		/// in Columns, so these names must match those in InitClass. A column renamed in one place
		/// but not the other leaves its Col property returning null.
		/// </summary>
		internal void InitVars()
		{
			this.columnColEventID = this.Columns["ColEventID"];
			this.columnColCollID = this.Columns["ColCollID"];
			this.columnColEventKind = this.Columns["ColEventKind"];
			this.columnColEventNo = this.Columns["ColEventNo"];
			this.columnColEventIDRel = this.Columns["ColEventIDRel"];
			this.columnColEventName = this.Columns["ColEventName"];
			this.columnColEventNameFull = this.Columns["ColEventNameFull"];
			this.columnColEventType = this.Columns["ColEventType"];
			this.columnColEventTypeID = this.Columns["ColEventTypeID"];
			this.columnColEventStatus = this.Columns["ColEventStatus"];
			this.columnColEventStatusDate = this.Columns["ColEventStatusDate"];
			this.columnColPriority = this.Columns["ColPriority"];
			this.columnColOwnerInit = this.Columns["ColOwnerInit"];
			this.columnColStartDate = this.Columns["ColStartDate"];
			this.columnColEndDate = this.Columns["ColEndDate"];
			this.columnColOutAction1Date = this.Columns["ColOutAction1Date"];
			this.columnColInAction1Date = this.Columns["ColInAction1Date"];
			this.columnColEntryKind = this.Columns["ColEntryKind"];
			this.columnColEventEntryID = this.Columns["ColEventEntryID"];
			this.columnColEntryName = this.Columns["ColEntryName"];
			this.columnColObjectID = this.Columns["ColObjectID"];
			this.columnColItemID = this.Columns["ColItemID"];
			this.columnColTaxonID = this.Columns["ColTaxonID"];
			this.columnColPlaceID = this.Columns["ColPlaceID"];
			this.columnColEntryInfo1 = this.Columns["ColEntryInfo1"];
			this.columnColEntryInfo2 = this.Columns["ColEntryInfo2"];
			this.columnColEntryStatus = this.Columns["ColEntryStatus"];
			this.columnColEntryStatusDate = this.Columns["ColEntryStatusDate"];
			this.columnColSortseq = this.Columns["ColSortseq"];
		}

		/// <summary>
		/// DataTable calls this when it needs an empty table of the same type, for example inside
		/// Clone. The parameterless constructor gives it the full schema.
		/// </summary>
		protected override DataTable CreateInstance()
		{
			return new CollEvent02View();
		}

		/// <summary>
		/// base.Clone copies the schema but no rows, producing the copy through CreateInstance.
		/// InitVars then points the copy's column fields at the copy's own columns, so its typed
		/// properties refer to its own columns rather than this table's.
		/// </summary>
		public override DataTable Clone() 
		{
			CollEvent02View cln = (CollEvent02View)base.Clone();
			cln.InitVars();
			return cln;
		}
		#endregion

		#region " Class Properties "
		/// <summary>
		/// Counts every entry in Rows, including rows marked Deleted that stay in the collection
		/// until their changes are accepted.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int Count {
			get {
				return this.Rows.Count;
			}
		}

		/// <summary>
		/// Each Col property returns the cached DataColumn, which CollEvent02ViewRow passes to the
		/// row indexer. Browsable(false) keeps these out of property grids.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public DataColumn ColEventID {
			get {
				return this.columnColEventID;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColCollID {
			get {
				return this.columnColCollID;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColEventKind {
			get {
				return this.columnColEventKind;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColEventNo {
			get {
				return this.columnColEventNo;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColEventIDRel {
			get {
				return this.columnColEventIDRel;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColEventName {
			get {
				return this.columnColEventName;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColEventNameFull {
			get {
				return this.columnColEventNameFull;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColEventType {
			get {
				return this.columnColEventType;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColEventTypeID {
			get {
				return this.columnColEventTypeID;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColEventStatus {
			get {
				return this.columnColEventStatus;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColEventStatusDate {
			get {
				return this.columnColEventStatusDate;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColPriority {
			get {
				return this.columnColPriority;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColOwnerInit {
			get {
				return this.columnColOwnerInit;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColStartDate {
			get {
				return this.columnColStartDate;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColEndDate {
			get {
				return this.columnColEndDate;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColOutAction1Date {
			get {
				return this.columnColOutAction1Date;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColInAction1Date {
			get {
				return this.columnColInAction1Date;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColEntryKind {
			get {
				return this.columnColEntryKind;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColEventEntryID {
			get {
				return this.columnColEventEntryID;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColEntryName {
			get {
				return this.columnColEntryName;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColObjectID {
			get {
				return this.columnColObjectID;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColItemID {
			get {
				return this.columnColItemID;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColTaxonID {
			get {
				return this.columnColTaxonID;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColPlaceID {
			get {
				return this.columnColPlaceID;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColEntryInfo1 {
			get {
				return this.columnColEntryInfo1;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColEntryInfo2 {
			get {
				return this.columnColEntryInfo2;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColEntryStatus {
			get {
				return this.columnColEntryStatus;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColEntryStatusDate {
			get {
				return this.columnColEntryStatusDate;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColSortseq {
			get {
				return this.columnColSortseq;
			}
		}

		/// <summary>
		/// PrimaryKey, Constraints and Columns are redeclared with new only to attach designer
		/// attributes. Each forwards straight to the base member, so behaviour is unchanged.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public new DataColumn[] PrimaryKey {
			get {
				return base.PrimaryKey;
			}
			set {
				base.PrimaryKey = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ConstraintCollection Constraints {
			get {
				return base.Constraints;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DataColumnCollection Columns {
			get {
				return base.Columns;
			}
		}
		#endregion

		#region " Class Methods "
		/// <summary>
		/// Walks Rows, yielding CollEvent02ViewRow instances typed as object.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return this.Rows.GetEnumerator();
		}

		/// <summary>
		/// Returns null rather than throwing when index is at or past the end. With 3 rows, index 2
		/// returns the last row and index 3 returns null. A negative index passes the check and
		/// reaches Rows, which throws.
		/// </summary>
		public CollEvent02ViewRow this[int index] {
			get {
				if (this.Rows.Count <= index)
					return null;

				return (CollEvent02ViewRow)this.Rows[index];
			}
		}

		/// <summary>
		/// Rows.Add throws if the row was created by another table or is already in Rows, and it
		/// enforces the ColEventID key described in AddConstraints.
		/// </summary>
		public void AddRow(CollEvent02ViewRow row)
		{
			this.Rows.Add(row);
		}

		/// <summary>
		/// The cast holds because base.NewRow builds rows through NewRowFromBuilder. The returned
		/// row stays detached until it is passed to AddRow.
		/// </summary>
		public new CollEvent02ViewRow NewRow()
		{
			return (CollEvent02ViewRow)base.NewRow();
		}

		/// <summary>
		/// Hook the base uses to construct each row of this table, including rows made by NewRow
		/// and rows loaded into the table.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder builder) 
		{
			return new CollEvent02ViewRow(builder);
		}

		/// <summary>
		/// Rows.Remove deletes the row and accepts that change at once. The row leaves the table
		/// without a pending Deleted state, so an adapter update that reads row states will not
		/// treat it as a deletion.
		/// </summary>
		public void RemoveRow(CollEvent02ViewRow row)
		{
			this.Rows.Remove(row);
		}

		/// <summary>
		/// Tells the base which row type to use when it builds row arrays, so arrays such as the
		/// result of Select are created with CollEvent02ViewRow as their element type.
		/// </summary>
		protected override Type GetRowType()
		{
			return typeof(Pellavo.Data.Common.CollEvent02ViewRow);
		}
		#endregion
	}
}
