/*
 * Builds a strongly typed DataTable with fifteen nullable columns, plus a row subclass whose
 * properties read and write those columns as plain object values. The parameterless constructor
 * builds the schema through InitClass between BeginInit and EndInit. The deserializing constructor
 * and Clone instead re-point the cached column fields at columns that already exist, through
 * InitVars. NewRowFromBuilder makes every row this table creates a CollEventEntry01ViewRow. Each
 * row property reaches its column through the row's Table, so those fields must be bound before
 * any row is read or written.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.ComponentModel;
using System.Runtime.Serialization;
using Pellavo;
namespace Pellavo.Data.Common
{
	#region CollEventEntry01View Table Structure
	[Serializable(), DesignTimeVisible(true)]
	public class CollEventEntry01View : DataTable, System.Collections.IEnumerable
	{
		#region Local Variables
		/// <summary>
		/// Only declared here. The default constructor passes its own literal table name to the
		/// base.
		/// </summary>
		public const string BaseViewName = "CollEventEntry01";

		/// <summary>
		/// The column fields are NonSerialized, so after deserialization or cloning they are null
		/// until InitVars binds them by column name.
		/// </summary>
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _eventEntryID;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _eventID;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _collID;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _objectID;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _collObjectPermitID;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _permitID;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _useItem;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _accNoFull;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _itemAccNoFull;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _entryName;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _entryInfo1;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _permitStatus;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _permitFullName;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _permitTypes;
		[NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn _docFileName;
		#endregion
		/// <summary>
		/// BeginInit and EndInit bracket the schema build so the DataTable treats column and
		/// constraint setup as one initialization step.
		/// </summary>
		public CollEventEntry01View() : base(@"CollEventEntry01") 		
		{
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}
		#region Constructors
		/// <summary>
		/// Copies only table-level settings, never columns, so the column fields stay null for
		/// tables built this way. The source table must belong to a DataSet, because its DataSet's
		/// settings are read for comparison. Case sensitivity, locale and namespace are copied only
		/// when they differ from the DataSet's, so matching values stay inherited rather than being
		/// set explicitly.
		/// </summary>
		public CollEventEntry01View(DataTable table) : base(table.TableName)
		{
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                    this.CaseSensitive = table.CaseSensitive;
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                    this.Locale = table.Locale;
                if (table.Namespace != table.DataSet.Namespace)
                    this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
		}
		
		/// <summary>
		/// The base constructor restores the columns from the serialized data. InitVars then
		/// reattaches the field references, because those fields are not serialized.
		/// </summary>
		protected CollEventEntry01View(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			this.InitVars();
		}
		#endregion
		#region Addl Constraints
		/// <summary>
		/// The third argument makes this unique constraint the primary key, so DataTable also turns
		/// off AllowDBNull on both columns. For example, rows keyed (5, 7) and (5, 8) can coexist,
		/// but a second (5, 7) throws a ConstraintException, and a row missing either value is
		/// rejected. It must run after both columns are added, or the accessors return null.
		/// </summary>
		private void AddConstraint()
		{
           	this.Constraints.Add(this.TableName + @"_UNIQ1", new DataColumn[]{this.ColEventEntryID, this.ColCollObjectPermitID}, true);
		}
		
		#endregion
		private void InitClass()
		{
			// Captures the thread's culture once, at construction. Later changes to the thread
			// culture do not alter how this table compares or sorts strings.
			this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			// Every column starts nullable with a DBNull default, so a new row holds DBNull in
			// each field until it is set. AddConstraint later removes nullability from
			// EventEntryID and CollObjectPermitID.
			_eventEntryID = new DataColumn("EventEntryID", typeof(int), "", MappingType.Element);
			_eventEntryID.AllowDBNull = true;
			_eventEntryID.DefaultValue = global::System.Convert.DBNull;
			base.Columns.Add(_eventEntryID);
			_eventID = new DataColumn("EventID", typeof(int), "", MappingType.Element);
			_eventID.AllowDBNull = true;
			_eventID.DefaultValue = global::System.Convert.DBNull;
			base.Columns.Add(_eventID);
			_collID = new DataColumn("CollID", typeof(int), "", MappingType.Element);
			_collID.AllowDBNull = true;
			_collID.DefaultValue = global::System.Convert.DBNull;
			base.Columns.Add(_collID);
			_objectID = new DataColumn("ObjectID", typeof(int), "", MappingType.Element);
			_objectID.AllowDBNull = true;
			_objectID.DefaultValue = global::System.Convert.DBNull;
			base.Columns.Add(_objectID);
			_collObjectPermitID = new DataColumn("CollObjectPermitID", typeof(int), "", MappingType.Element);
			_collObjectPermitID.AllowDBNull = true;
			_collObjectPermitID.DefaultValue = global::System.Convert.DBNull;
			base.Columns.Add(_collObjectPermitID);
			_permitID = new DataColumn("PermitID", typeof(int), "", MappingType.Element);
			_permitID.AllowDBNull = true;
			_permitID.DefaultValue = global::System.Convert.DBNull;
			base.Columns.Add(_permitID);
			// A bool column, so a set value must convert to Boolean or the assignment throws.
			_useItem = new DataColumn("UseItem", typeof(bool), "", MappingType.Element);
			_useItem.AllowDBNull = true;
			_useItem.DefaultValue = global::System.Convert.DBNull;
			base.Columns.Add(_useItem);
			_accNoFull = new DataColumn("AccNoFull", typeof(string), "", MappingType.Element);
			_accNoFull.AllowDBNull = true;
			// Assigning a string longer than 30 characters to this column throws, so a
			// 31-character value is rejected at set time.
			_accNoFull.MaxLength = 30;
			_accNoFull.DefaultValue = global::System.Convert.DBNull;
			base.Columns.Add(_accNoFull);
			_itemAccNoFull = new DataColumn("ItemAccNoFull", typeof(string), "", MappingType.Element);
			_itemAccNoFull.AllowDBNull = true;
			_itemAccNoFull.MaxLength = 30;
			_itemAccNoFull.DefaultValue = global::System.Convert.DBNull;
			base.Columns.Add(_itemAccNoFull);
			_entryName = new DataColumn("EntryName", typeof(string), "", MappingType.Element);
			_entryName.AllowDBNull = true;
			_entryName.MaxLength = 100;
			_entryName.DefaultValue = global::System.Convert.DBNull;
			base.Columns.Add(_entryName);
			_entryInfo1 = new DataColumn("EntryInfo1", typeof(string), "", MappingType.Element);
			_entryInfo1.AllowDBNull = true;
			_entryInfo1.MaxLength = 100;
			_entryInfo1.DefaultValue = global::System.Convert.DBNull;
			base.Columns.Add(_entryInfo1);
			_permitStatus = new DataColumn("PermitStatus", typeof(int), "", MappingType.Element);
			_permitStatus.AllowDBNull = true;
			_permitStatus.DefaultValue = global::System.Convert.DBNull;
			base.Columns.Add(_permitStatus);
			_permitFullName = new DataColumn("PermitFullName", typeof(string), "", MappingType.Element);
			_permitFullName.AllowDBNull = true;
			_permitFullName.MaxLength = 255;
			_permitFullName.DefaultValue = global::System.Convert.DBNull;
			base.Columns.Add(_permitFullName);
			_permitTypes = new DataColumn("PermitTypes", typeof(string), "", MappingType.Element);
			_permitTypes.AllowDBNull = true;
			_permitTypes.MaxLength = 150;
			_permitTypes.DefaultValue = global::System.Convert.DBNull;
			base.Columns.Add(_permitTypes);
			_docFileName = new DataColumn("DocFileName", typeof(string), "", MappingType.Element);
			_docFileName.AllowDBNull = true;
			_docFileName.MaxLength = 255;
			_docFileName.DefaultValue = global::System.Convert.DBNull;
			base.Columns.Add(_docFileName);
			// Runs only after all columns exist, because the constraint reads two of the column
			// fields.
			this.AddConstraint();
			// The entry's key is a Hashtable key, so adding it a second time to the same table
			// would throw. The value is the accessor's name, not the column name EventEntryID.
			this.ExtendedProperties.Add("KeyField", "ColEventEntryID");
		}
		
		/// <summary>
		/// Looks each column up by the same names InitClass used. A renamed or absent column leaves
		/// its field null, and any row property using that field then fails.
		/// </summary>
		internal void InitVars()
		{
			_eventEntryID = base.Columns["EventEntryID"];
			_eventID = base.Columns["EventID"];
			_collID = base.Columns["CollID"];
			_objectID = base.Columns["ObjectID"];
			_collObjectPermitID = base.Columns["CollObjectPermitID"];
			_permitID = base.Columns["PermitID"];
			_useItem = base.Columns["UseItem"];
			_accNoFull = base.Columns["AccNoFull"];
			_itemAccNoFull = base.Columns["ItemAccNoFull"];
			_entryName = base.Columns["EntryName"];
			_entryInfo1 = base.Columns["EntryInfo1"];
			_permitStatus = base.Columns["PermitStatus"];
			_permitFullName = base.Columns["PermitFullName"];
			_permitTypes = base.Columns["PermitTypes"];
			_docFileName = base.Columns["DocFileName"];
		}
		/// <summary>
		/// The base copy routines create the new table through this override, so copies are this
		/// type, and the cast in Clone depends on that.
		/// </summary>
		protected override DataTable CreateInstance() 
		{
			return new CollEventEntry01View();
		}
		/// <summary>
		/// The base clone copies the schema but not this class's cached fields, so InitVars points
		/// the copy's fields at the copy's own columns instead of leaving them null.
		/// </summary>
		public override DataTable Clone()
		{			
			CollEventEntry01View copy = (CollEventEntry01View)base.Clone();
			copy.InitVars();
			return(copy);
		}
		#region Properties
		/// <summary>
		/// Number of rows in the view
		/// </summary>
		[Browsable(false)]
		public int Count
		{
			// Counts every entry in Rows, including rows marked Deleted but not yet accepted.
			get { return this.Rows.Count; }
		}
		/// <summary>
		/// Strongly-typed property for accessing the <see cref="Data.Common.CollEventEntry01View.ColEventEntryID"/> DataColumn. 
		/// </summary>
		[Browsable(false)]
		public DataColumn ColEventEntryID
		{
			get { return _eventEntryID; }
		}
		/// <summary>
		/// Strongly-typed property for accessing the <see cref="Data.Common.CollEventEntry01View.ColEventID"/> DataColumn. 
		/// </summary>
		[Browsable(false)]
		public DataColumn ColEventID
		{
			get { return _eventID; }
		}
		/// <summary>
		/// Strongly-typed property for accessing the <see cref="Data.Common.CollEventEntry01View.ColCollID"/> DataColumn. 
		/// </summary>
		[Browsable(false)]
		public DataColumn ColCollID
		{
			get { return _collID; }
		}
		/// <summary>
		/// Strongly-typed property for accessing the <see cref="Data.Common.CollEventEntry01View.ColObjectID"/> DataColumn. 
		/// </summary>
		[Browsable(false)]
		public DataColumn ColObjectID
		{
			get { return _objectID; }
		}
		/// <summary>
		/// Strongly-typed property for accessing the <see cref="Data.Common.CollEventEntry01View.ColCollObjectPermitID"/> DataColumn. 
		/// </summary>
		[Browsable(false)]
		public DataColumn ColCollObjectPermitID
		{
			get { return _collObjectPermitID; }
		}
		/// <summary>
		/// Strongly-typed property for accessing the <see cref="Data.Common.CollEventEntry01View.ColPermitID"/> DataColumn. 
		/// </summary>
		[Browsable(false)]
		public DataColumn ColPermitID
		{
			get { return _permitID; }
		}
		/// <summary>
		/// Strongly-typed property for accessing the <see cref="Data.Common.CollEventEntry01View.ColUseItem"/> DataColumn. 
		/// </summary>
		[Browsable(false)]
		public DataColumn ColUseItem
		{
			get { return _useItem; }
		}
		/// <summary>
		/// Strongly-typed property for accessing the <see cref="Data.Common.CollEventEntry01View.ColAccNoFull"/> DataColumn. 
		/// </summary>
		[Browsable(false)]
		public DataColumn ColAccNoFull
		{
			get { return _accNoFull; }
		}
		/// <summary>
		/// Strongly-typed property for accessing the <see cref="Data.Common.CollEventEntry01View.ColItemAccNoFull"/> DataColumn. 
		/// </summary>
		[Browsable(false)]
		public DataColumn ColItemAccNoFull
		{
			get { return _itemAccNoFull; }
		}
		/// <summary>
		/// Strongly-typed property for accessing the <see cref="Data.Common.CollEventEntry01View.ColEntryName"/> DataColumn. 
		/// </summary>
		[Browsable(false)]
		public DataColumn ColEntryName
		{
			get { return _entryName; }
		}
		/// <summary>
		/// Strongly-typed property for accessing the <see cref="Data.Common.CollEventEntry01View.ColEntryInfo1"/> DataColumn. 
		/// </summary>
		[Browsable(false)]
		public DataColumn ColEntryInfo1
		{
			get { return _entryInfo1; }
		}
		/// <summary>
		/// Strongly-typed property for accessing the <see cref="Data.Common.CollEventEntry01View.ColPermitStatus"/> DataColumn. 
		/// </summary>
		[Browsable(false)]
		public DataColumn ColPermitStatus
		{
			get { return _permitStatus; }
		}
		/// <summary>
		/// Strongly-typed property for accessing the <see cref="Data.Common.CollEventEntry01View.ColPermitFullName"/> DataColumn. 
		/// </summary>
		[Browsable(false)]
		public DataColumn ColPermitFullName
		{
			get { return _permitFullName; }
		}
		/// <summary>
		/// Strongly-typed property for accessing the <see cref="Data.Common.CollEventEntry01View.ColPermitTypes"/> DataColumn. 
		/// </summary>
		[Browsable(false)]
		public DataColumn ColPermitTypes
		{
			get { return _permitTypes; }
		}
		/// <summary>
		/// Strongly-typed property for accessing the <see cref="Data.Common.CollEventEntry01View.ColDocFileName"/> DataColumn. 
		/// </summary>
		[Browsable(false)]
		public DataColumn ColDocFileName
		{
			get { return _docFileName; }
		}
		/// <summary>
		/// Passes through to the base key. AddConstraint has already set it to the EventEntryID and
		/// CollObjectPermitID pair.
		/// </summary>
		[Browsable(false)]
		public DataColumn[] PrimaryKey
		{
			get { return base.PrimaryKey; }
			set { base.PrimaryKey = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Data.ConstraintCollection Constraints
		{
			get { return base.Constraints;}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DataColumnCollection Columns
		{
			get { return base.Columns;}
		}
		#endregion
		#region Implement IEnumberable interface
		/// <summary>
		/// Yields the entries of Rows. Each is a CollEventEntry01ViewRow because this table builds
		/// its rows through NewRowFromBuilder.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return this.Rows.GetEnumerator();
		}
		/// <summary>
		/// An index at or past Count returns null instead of throwing. With three rows, index 3
		/// gives null, but a negative index still reaches Rows and throws.
		/// </summary>
		public CollEventEntry01ViewRow this[int index] 
		{
			get
			{
				if (this.Rows.Count <= index) return null;
				return ((CollEventEntry01ViewRow)(this.Rows[index]));
			}
		}
		/// <summary>
		/// The row must come from this table's NewRow. Adding it checks the unique key and non-null
		/// rules, so a duplicate or half-filled key throws here.
		/// </summary>
		public void AddRow(CollEventEntry01ViewRow row)
		{
			this.Rows.Add(row);
		} 
		/// <summary>
		/// The cast holds because NewRowFromBuilder builds the typed row. The row stays detached,
		/// with all fields DBNull, until AddRow.
		/// </summary>
		public CollEventEntry01ViewRow NewRow() 
		{
			return (CollEventEntry01ViewRow)base.NewRow();
		}
		/// <summary>
		/// The base NewRow and the load paths call this, which is how every row gets the typed
		/// accessors.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder builder) 
		{
			return new CollEventEntry01ViewRow(builder);
		}
		/// <summary>
		/// Removing drops the row outright rather than marking it Deleted, so it will not appear as
		/// a deletion in the table's pending changes.
		/// </summary>
		public void RemoveRow(CollEventEntry01ViewRow row)
		{
			this.Rows.Remove(row);
		}
		/// <summary>
		/// Tells the base table which row type it creates, matching NewRowFromBuilder.
		/// </summary>
		protected override Type GetRowType() 
		{
			return typeof(CollEventEntry01ViewRow);
		}
		#endregion
	}
	#endregion
	#region CollEventEntry01ViewRow Class
	#region Row class
	/// <summary>
	/// Rows are built only through the table's row builder, since the constructor is internal.
	/// Every property resolves its column through the owning table's cached fields.
	/// </summary>
	public class CollEventEntry01ViewRow  : DataRow
	{
		#region Constructors
		internal CollEventEntry01ViewRow(DataRowBuilder rb)
			: base(rb) 
		{
		}
		#endregion
		#region Public Properties
		/// <summary>
		/// Strongly-typed access to the table that owns this row.
		/// </summary>
		public CollEventEntry01View Table 
		{
			get 
			{
				// Casts the base table, so it returns the typed view even for a detached row made
				// by NewRow.
				return (CollEventEntry01View)base.Table;
			}
		}
		#endregion 
		#region Property ValEventEntryID
		/// <summary>
		/// Returns DBNull while unset. Because this column is part of the primary key, the row
		/// cannot be added until a value is set.
		/// </summary>
		public object ValEventEntryID 
		{
			get
			{
				// Reads the current version of the field, going through Table to the cached
				// column.
				return base[this.Table.ColEventEntryID];
			}
			set
			{
				// The value is converted to the column's int type on assignment, and a value that
				// cannot convert throws.
				base[this.Table.ColEventEntryID] = value;
			}
		}
		#endregion 
		#region Property ValEventID
		public object ValEventID 
		{
			get
			{
				return base[this.Table.ColEventID];
			}
			set
			{
				base[this.Table.ColEventID] = value;
			}
		}
		#endregion 
		#region Property ValCollID
		public object ValCollID 
		{
			get
			{
				return base[this.Table.ColCollID];
			}
			set
			{
				base[this.Table.ColCollID] = value;
			}
		}
		#endregion 
		#region Property ValObjectID
		public object ValObjectID 
		{
			get
			{
				return base[this.Table.ColObjectID];
			}
			set
			{
				base[this.Table.ColObjectID] = value;
			}
		}
		#endregion 
		#region Property ValCollObjectPermitID
		/// <summary>
		/// The second key column: together with ValEventEntryID it must be unique across the
		/// table's rows.
		/// </summary>
		public object ValCollObjectPermitID 
		{
			get
			{
				return base[this.Table.ColCollObjectPermitID];
			}
			set
			{
				base[this.Table.ColCollObjectPermitID] = value;
			}
		}
		#endregion 
		#region Property ValPermitID
		public object ValPermitID 
		{
			get
			{
				return base[this.Table.ColPermitID];
			}
			set
			{
				base[this.Table.ColPermitID] = value;
			}
		}
		#endregion 
		#region Property ValUseItem
		/// <summary>
		/// Holds a boolean or DBNull, so callers must test for DBNull before casting to bool.
		/// </summary>
		public object ValUseItem 
		{
			get
			{
				return base[this.Table.ColUseItem];
			}
			set
			{
				base[this.Table.ColUseItem] = value;
			}
		}
		#endregion 
		#region Property ValAccNoFull
		/// <summary>
		/// Values longer than 30 characters throw when assigned, because of the column's MaxLength.
		/// </summary>
		public object ValAccNoFull 
		{
			get
			{
				return base[this.Table.ColAccNoFull];
			}
			set
			{
				base[this.Table.ColAccNoFull] = value;
			}
		}
		#endregion 
		#region Property ValItemAccNoFull
		/// <summary>
		/// Same 30-character limit as ValAccNoFull, enforced separately on its own column.
		/// </summary>
		public object ValItemAccNoFull 
		{
			get
			{
				return base[this.Table.ColItemAccNoFull];
			}
			set
			{
				base[this.Table.ColItemAccNoFull] = value;
			}
		}
		#endregion 
		#region Property ValEntryName
		/// <summary>
		/// Limited to 100 characters by its column's MaxLength.
		/// </summary>
		public object ValEntryName 
		{
			get
			{
				return base[this.Table.ColEntryName];
			}
			set
			{
				base[this.Table.ColEntryName] = value;
			}
		}
		#endregion 
		#region Property ValEntryInfo1
		public object ValEntryInfo1 
		{
			get
			{
				return base[this.Table.ColEntryInfo1];
			}
			set
			{
				base[this.Table.ColEntryInfo1] = value;
			}
		}
		#endregion 
		#region Property ValPermitStatus
		/// <summary>
		/// An int column, so callers receive a boxed int or DBNull and must check before casting.
		/// </summary>
		public object ValPermitStatus 
		{
			get
			{
				return base[this.Table.ColPermitStatus];
			}
			set
			{
				base[this.Table.ColPermitStatus] = value;
			}
		}
		#endregion 
		#region Property ValPermitFullName
		/// <summary>
		/// Limited to 255 characters. A longer string throws at assignment rather than being cut
		/// short.
		/// </summary>
		public object ValPermitFullName 
		{
			get
			{
				return base[this.Table.ColPermitFullName];
			}
			set
			{
				base[this.Table.ColPermitFullName] = value;
			}
		}
		#endregion 
		#region Property ValPermitTypes
		/// <summary>
		/// Limited to 150 characters by its column's MaxLength.
		/// </summary>
		public object ValPermitTypes 
		{
			get
			{
				return base[this.Table.ColPermitTypes];
			}
			set
			{
				base[this.Table.ColPermitTypes] = value;
			}
		}
		#endregion 
		#region Property ValDocFileName
		public object ValDocFileName 
		{
			get
			{
				// Like every accessor here, this fails if InitVars has not bound the column field,
				// since the lookup goes through Table.
				return base[this.Table.ColDocFileName];
			}
			set
			{
				base[this.Table.ColDocFileName] = value;
			}
		}
		#endregion 
	}
	#endregion
	#endregion
}
