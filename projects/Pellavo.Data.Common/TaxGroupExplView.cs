/*
 * Defines a typed DataTable of seven columns and a matching DataRow subclass whose properties read
 * and write those columns through the table's cached DataColumn fields. The default constructor
 * builds the schema in InitClass and adds a primary-key unique constraint on the group ID column
 * last. Deserialization and Clone let the base class restore the schema, then call InitVars to
 * repoint the cached fields by name. The base routes NewRow through NewRowFromBuilder, so every
 * row is a TaxGroupExplViewRow, and AddRow and RemoveRow move rows in and out.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;
namespace Pellavo.Data.Common {
	[Serializable]
	[DesignTimeVisible(true)]
	public class TaxGroupExplView : DataTable, IEnumerable {
		 [NonSerialized] public const string BaseViewName = "TaxGroupExpl";
			/// <summary>
			/// Column fields are kept out of the debugger view and out of serialization, so after
			/// deserialization they start null until InitVars refills them.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
			 [NonSerialized]
			private DataColumn groupIDColumn;
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
			 [NonSerialized]
			private DataColumn groupIDParentColumn;
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
			 [NonSerialized]
			private DataColumn groupNameColumn;
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
			 [NonSerialized]
			private DataColumn commonNameColumn;
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
			 [NonSerialized]
			private DataColumn altCommonNameColumn;
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
			 [NonSerialized]
			private DataColumn rankLevelColumn;
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
			 [NonSerialized]
			private DataColumn groupTreeColumn;
			  /// <summary>
			  /// This is the only constructor that creates columns; BeginInit and EndInit bracket
			  /// InitClass so the schema and its constraint are set up as one initialization.
			  /// </summary>
			  public TaxGroupExplView() : base( r.ct(-302325841) ) {
			   BeginInit();
			   InitClass();
			   EndInit();
			 }
			/// <summary>
			/// Copies table-level settings, taking CaseSensitive, Locale and Namespace only where
			/// table differs from its DataSet. It adds no columns and leaves the column fields
			/// null. table must belong to a DataSet, since each comparison reads table.DataSet.
			/// </summary>
			public TaxGroupExplView( DataTable table ) : base(table.TableName) {
			  if ( table.CaseSensitive != table.DataSet.CaseSensitive )
			   {
			    CaseSensitive = table.CaseSensitive;
			   }
			   if ( table.Locale.ToString() != table.DataSet.Locale.ToString() )
			   {
			    Locale = table.Locale;
			   }
			   if ( table.Namespace != table.DataSet.Namespace )
			   {
			    Namespace = table.Namespace;
			   }
			  Prefix = table.Prefix;
			  MinimumCapacity = table.MinimumCapacity;
			  DisplayExpression = table.DisplayExpression;
			 }
			  protected TaxGroupExplView( SerializationInfo info , StreamingContext context ) : base(info , context) {
			   InitVars();
			 }
		/// <summary>
		/// The constraint is marked as primary key and named after TableName, so adding a second
		/// row with an equal group ID fails. It reads ColGroupID, so it must run after
		/// groupIDColumn is assigned, which is why InitClass calls it last.
		/// </summary>
		private void InitConstraints() {
			Constraints.Add( TableName + r.ct(-302347053) , new DataColumn[] { ColGroupID } , true );
		}
		private void InitClass() {
			// The locale is taken from the constructing thread's culture name, so string
			// comparison and sorting in this table follow that thread, not later callers.
			Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			// Every column here is nullable with DBNull as its default, so a row fresh from NewRow
			// has all cells null until set.
			groupIDColumn = new DataColumn(r.ct(-302345187) , typeof(int) , string.Empty , MappingType.Element);
			groupIDColumn.AllowDBNull = true;
			groupIDColumn.DefaultValue = System.Convert.DBNull;
			Columns.Add(groupIDColumn);
			groupIDParentColumn = new DataColumn(r.ct(-302345201) , typeof(int) , string.Empty , MappingType.Element);
			groupIDParentColumn.AllowDBNull = true;
			groupIDParentColumn.DefaultValue = System.Convert.DBNull;
			Columns.Add(groupIDParentColumn);
			groupNameColumn = new DataColumn(r.ct(-302345521) , typeof(string) , string.Empty , MappingType.Element);
			groupNameColumn.AllowDBNull = true;
			// A string longer than MaxLength assigned to this column throws rather than being
			// truncated.
			groupNameColumn.MaxLength = 100;
			groupNameColumn.DefaultValue = System.Convert.DBNull;
			Columns.Add(groupNameColumn);
			commonNameColumn = new DataColumn(r.ct(-302349563) , typeof(string) , string.Empty , MappingType.Element);
			commonNameColumn.AllowDBNull = true;
			commonNameColumn.MaxLength = 100;
			commonNameColumn.DefaultValue = System.Convert.DBNull;
			Columns.Add(commonNameColumn);
			altCommonNameColumn = new DataColumn(r.ct(-302337907) , typeof(string) , string.Empty , MappingType.Element);
			altCommonNameColumn.AllowDBNull = true;
			altCommonNameColumn.MaxLength = 100;
			altCommonNameColumn.DefaultValue = System.Convert.DBNull;
			Columns.Add(altCommonNameColumn);
			rankLevelColumn = new DataColumn(r.ct(-302326054) , typeof(int) , string.Empty , MappingType.Element);
			rankLevelColumn.AllowDBNull = true;
			rankLevelColumn.DefaultValue = System.Convert.DBNull;
			Columns.Add(rankLevelColumn);
			groupTreeColumn = new DataColumn(r.ct(-302345726) , typeof(string) , string.Empty , MappingType.Element);
			groupTreeColumn.AllowDBNull = true;
			groupTreeColumn.MaxLength = 255;
			groupTreeColumn.DefaultValue = System.Convert.DBNull;
			Columns.Add(groupTreeColumn);
			InitConstraints();   
			// ExtendedProperties.Add throws on a duplicate key, so InitClass must run only once
			// per instance.
			this.ExtendedProperties.Add(r.ct(-302347253) , r.ct(-302347138));
		}
		/// <summary>
		/// Each lookup must use the same name as InitClass; an unknown name makes the Columns
		/// indexer return null, leaving that field null.
		/// </summary>
		internal void InitVars() {
			groupIDColumn = ((DataColumn)(Columns[r.ct(-302345187)]));
			groupIDParentColumn = ((DataColumn)(Columns[r.ct(-302345201)]));
			groupNameColumn = ((DataColumn)(Columns[r.ct(-302345521)]));
			commonNameColumn = ((DataColumn)(Columns[r.ct(-302349563)]));
			altCommonNameColumn = ((DataColumn)(Columns[r.ct(-302337907)]));
			rankLevelColumn = ((DataColumn)(Columns[r.ct(-302326054)]));
			groupTreeColumn = ((DataColumn)(Columns[r.ct(-302345726)]));
		}
		protected override DataTable CreateInstance() {
			return new TaxGroupExplView();
		}
		/// <summary>
		/// After the base copies the schema, InitVars binds the clone's fields to the clone's own
		/// Columns rather than to this table's.
		/// </summary>
		public override DataTable Clone()  {
			TaxGroupExplView clone = (TaxGroupExplView)(base.Clone());
			clone.InitVars();
			return clone;
		}
		[Browsable(false)]
		public int Count {
			get
			{
				return this.Rows.Count;
			}
		}
		[Browsable(false)]
		public DataColumn ColGroupID {
			get
			{
				return this.groupIDColumn;
			}
		}
		[Browsable(false)]
		public DataColumn ColGroupIDParent {
			get
			{
				return this.groupIDParentColumn;
			}
		}
		[Browsable(false)]
		public DataColumn ColGroupName {
			get
			{
				return this.groupNameColumn;
			}
		}
		[Browsable(false)]
		public DataColumn ColCommonName {
			get
			{
				return this.commonNameColumn;
			}
		}
		[Browsable(false)]
		public DataColumn ColAltCommonName {
			get
			{
				return this.altCommonNameColumn;
			}
		}
		[Browsable(false)]
		public DataColumn ColRankLevel {
			get
			{
				return this.rankLevelColumn;
			}
		}
		[Browsable(false)]
		public DataColumn ColGroupTree {
			get
			{
				return this.groupTreeColumn;
			}
		}
		[Browsable(false)]
		public new DataColumn[] PrimaryKey {
			get
			{
				return base.PrimaryKey;
			}
			set
			{
				base.PrimaryKey = value;
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ConstraintCollection Constraints {
			get
			{
				return base.Constraints;
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DataColumnCollection Columns {
			get
			{
				return base.Columns;
			}
		}
		public new IEnumerator GetEnumerator() {
			return this.Rows.GetEnumerator();
		}

		/// <summary>
		/// An index at or past Count returns null, for example index 3 on a three-row table; a
		/// negative index goes to Rows, which throws.
		/// </summary>
		public TaxGroupExplViewRow this[int index] {
			get {
				if(this.Rows.Count <= index)		{
					return null;
				}
				return ((TaxGroupExplViewRow)(this.Rows[index]));
			}
		}
		/// <summary>
		/// Rows.Add throws if the row already belongs to a table or repeats an existing group ID.
		/// </summary>
		public void AddRow(TaxGroupExplViewRow row) {
			this.Rows.Add((DataRow)row);
		}
		/// <summary>
		/// The cast holds because the base NewRow builds rows through NewRowFromBuilder; the row
		/// stays detached until passed to AddRow.
		/// </summary>
		public new TaxGroupExplViewRow NewRow() {
			return ((TaxGroupExplViewRow)(base.NewRow()));
		}
		protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
			return ((DataRow)(new TaxGroupExplViewRow(builder)));
		}
		/// <summary>
		/// Rows.Remove deletes and accepts the row at once, leaving no pending deletion behind.
		/// </summary>
		public void RemoveRow(TaxGroupExplViewRow row) {
			this.Rows.Remove((DataRow)row);
		}
		protected override Type GetRowType() {
			return typeof(TaxGroupExplViewRow);
		}
	}
	/// <summary>
	/// The constructor is internal, so rows come from the table's NewRow, and each Val property
	/// finds its column through Table.
	/// </summary>
	public class TaxGroupExplViewRow : DataRow {
		internal TaxGroupExplViewRow(DataRowBuilder builder) : base(builder) {
		}
		public TaxGroupExplView Table {
			get
			{
				return ((TaxGroupExplView)(base.Table));
			}
		}
		/// <summary>
		/// Val properties are typed object: the getter returns DBNull.Value for an empty cell, and
		/// the setter lets the column convert the value, throwing when it cannot.
		/// </summary>
		public object ValGroupID {
			get
			{
				return this[this.Table.ColGroupID];
			}
			set
			{
				this[this.Table.ColGroupID] = value;
			}
		}
		public object ValGroupIDParent {
			get
			{
				return this[this.Table.ColGroupIDParent];
			}
			set
			{
				this[this.Table.ColGroupIDParent] = value;
			}
		}
		public object ValGroupName {
			get
			{
				return this[this.Table.ColGroupName];
			}
			set
			{
				this[this.Table.ColGroupName] = value;
			}
		}
		public object ValCommonName {
			get
			{
				return this[this.Table.ColCommonName];
			}
			set
			{
				this[this.Table.ColCommonName] = value;
			}
		}
		public object ValAltCommonName {
			get
			{
				return this[this.Table.ColAltCommonName];
			}
			set
			{
				this[this.Table.ColAltCommonName] = value;
			}
		}
		public object ValRankLevel {
			get
			{
				return this[this.Table.ColRankLevel];
			}
			set
			{
				this[this.Table.ColRankLevel] = value;
			}
		}
		public object ValGroupTree {
			get
			{
				return this[this.Table.ColGroupTree];
			}
			set
			{
				this[this.Table.ColGroupTree] = value;
			}
		}
	}
}
