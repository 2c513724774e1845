/*
 * Defines a typed DataTable of seven columns, keyed on its own ID column, plus a DataRow subclass
 * with one object-typed property per column. The default constructor builds the schema in
 * InitClass. There five columns reject nulls, two strings are nullable, and a primary-key unique
 * constraint goes on the ID column. Deserialization and Clone restore the schema through the base
 * class and call InitVars to rebind the cached DataColumn fields. FindByGroupPublID uses that
 * primary key to locate a single row.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;
namespace Pellavo.Data.Common {
	/// <summary>
	/// The private column fields back the Col properties and the row class, and are filled only by
	/// InitClass or InitVars.
	/// </summary>
	[Serializable]
	[DesignTimeVisible(true)]
	public class TaxGroupPublTable : DataTable, IEnumerable {
		 [NonSerialized] public const string BaseTableName = "TaxGroupPubl";
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
			 [NonSerialized]
			private DataColumn groupPublIDColumn;
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
			 [NonSerialized]
			private DataColumn groupIDColumn;
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
			 [NonSerialized]
			private DataColumn publIDColumn;
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
			 [NonSerialized]
			private DataColumn commentColumn;
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
			 [NonSerialized]
			private DataColumn modInitColumn;
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
			 [NonSerialized]
			private DataColumn modDateColumn;
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
			 [NonSerialized]
			private DataColumn pagesColumn;
			  /// <summary>
			  /// BeginInit and EndInit bracket InitClass so the columns, constraint and extended
			  /// property are added as one initialization.
			  /// </summary>
			  public TaxGroupPublTable() : base( r.ct(-302326162) ) {
			   BeginInit();
			   InitClass();
			   EndInit();
			 }
			/// <summary>
			/// Only CaseSensitive, Locale and Namespace differing from the source DataSet are
			/// copied, and Prefix, MinimumCapacity and DisplayExpression always are. No columns are
			/// added, and table must belong to a DataSet.
			/// </summary>
			public TaxGroupPublTable( DataTable table ) : base(table.TableName) {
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
			  /// <summary>
			  /// InitVars is needed because the column fields are not serialized and start null.
			  /// </summary>
			  protected TaxGroupPublTable( SerializationInfo info , StreamingContext context ) : base(info , context) {
			   InitVars();
			 }
		private void InitClass() {
			Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			// The ID, group ID and publication ID columns reject null yet default to DBNull, so a
			// row from NewRow must have them set before AddRow, or adding throws.
			groupPublIDColumn = new DataColumn(r.ct(-302325860) , typeof(int) , string.Empty , MappingType.Element);
			groupPublIDColumn.AllowDBNull = false;
			groupPublIDColumn.DefaultValue = System.Convert.DBNull;
			Columns.Add(groupPublIDColumn);
			groupIDColumn = new DataColumn(r.ct(-302345187) , typeof(int) , string.Empty , MappingType.Element);
			groupIDColumn.AllowDBNull = false;
			groupIDColumn.DefaultValue = System.Convert.DBNull;
			Columns.Add(groupIDColumn);
			publIDColumn = new DataColumn(r.ct(-302338419) , typeof(int) , string.Empty , MappingType.Element);
			publIDColumn.AllowDBNull = false;
			publIDColumn.DefaultValue = System.Convert.DBNull;
			Columns.Add(publIDColumn);
			commentColumn = new DataColumn(r.ct(-302346868) , typeof(string) , string.Empty , MappingType.Element);
			commentColumn.AllowDBNull = true;
			// The comment column takes up to 512 characters and may stay null; longer values throw
			// when set.
			commentColumn.MaxLength = 512;
			commentColumn.DefaultValue = System.Convert.DBNull;
			Columns.Add(commentColumn);
			// The modification initials column is required and limited to 10 characters, so it
			// must be set before adding, as must the date column below.
			modInitColumn = new DataColumn(r.ct(-302346840) , typeof(string) , string.Empty , MappingType.Element);
			modInitColumn.AllowDBNull = false;
			modInitColumn.MaxLength = 10;
			modInitColumn.DefaultValue = System.Convert.DBNull;
			Columns.Add(modInitColumn);
			modDateColumn = new DataColumn(r.ct(-302346854) , typeof(DateTime) , string.Empty , MappingType.Element);
			modDateColumn.AllowDBNull = false;
			modDateColumn.DefaultValue = System.Convert.DBNull;
			Columns.Add(modDateColumn);
			pagesColumn = new DataColumn(r.ct(-302339705) , typeof(string) , string.Empty , MappingType.Element);
			pagesColumn.AllowDBNull = true;
			pagesColumn.MaxLength = 50;
			pagesColumn.DefaultValue = System.Convert.DBNull;
			Columns.Add(pagesColumn);
			// Unlike the group views, this builds the constraint straight from the field, naming
			// it after TableName; a second row with the same ID is rejected.
			Constraints.Add( TableName + r.ct(-302347053) , new DataColumn[] { groupPublIDColumn } , true );   
			this.ExtendedProperties.Add(r.ct(-302347047) , string.Empty);
		}
		/// <summary>
		/// The names used here must match InitClass, since a missing name leaves its field null.
		/// </summary>
		internal void InitVars() {
			groupPublIDColumn = ((DataColumn)(Columns[r.ct(-302325860)]));
			groupIDColumn = ((DataColumn)(Columns[r.ct(-302345187)]));
			publIDColumn = ((DataColumn)(Columns[r.ct(-302338419)]));
			commentColumn = ((DataColumn)(Columns[r.ct(-302346868)]));
			modInitColumn = ((DataColumn)(Columns[r.ct(-302346840)]));
			modDateColumn = ((DataColumn)(Columns[r.ct(-302346854)]));
			pagesColumn = ((DataColumn)(Columns[r.ct(-302339705)]));
		}
		protected override DataTable CreateInstance() {
			return new TaxGroupPublTable();
		}
		/// <summary>
		/// Clone calls InitVars so the copy's fields point at its own columns; CreateInstance makes
		/// the copy this type.
		/// </summary>
		public override DataTable Clone()  {
			TaxGroupPublTable clone = (TaxGroupPublTable)(base.Clone());
			clone.InitVars();
			return clone;
		}
		/// <summary>
		/// Counts every row in Rows, including those marked deleted and not yet accepted.
		/// </summary>
		[Browsable(false)]
		public int Count {
			get
			{
				return this.Rows.Count;
			}
		}
		[Browsable(false)]
		public DataColumn ColGroupPublID {
			get
			{
				return this.groupPublIDColumn;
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
		public DataColumn ColPublID {
			get
			{
				return this.publIDColumn;
			}
		}
		[Browsable(false)]
		public DataColumn ColComment {
			get
			{
				return this.commentColumn;
			}
		}
		[Browsable(false)]
		public DataColumn ColModInit {
			get
			{
				return this.modInitColumn;
			}
		}
		[Browsable(false)]
		public DataColumn ColModDate {
			get
			{
				return this.modDateColumn;
			}
		}
		[Browsable(false)]
		public DataColumn ColPages {
			get
			{
				return this.pagesColumn;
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
		/// At or past Count the indexer returns null, for example index 2 on a two-row table, while
		/// a negative index throws from Rows.
		/// </summary>
		public TaxGroupPublTableRow this[int index] {
			get {
				if(this.Rows.Count <= index)		{
					return null;
				}
				return ((TaxGroupPublTableRow)(this.Rows[index]));
			}
		}
		/// <summary>
		/// Rows.Add fails on a null required column, a duplicate ID, or a row already in a table.
		/// </summary>
		public void AddRow(TaxGroupPublTableRow row) {
			this.Rows.Add((DataRow)row);
		}
		/// <summary>
		/// NewRowFromBuilder guarantees the cast; the returned row holds DBNull in every column
		/// until filled.
		/// </summary>
		public new TaxGroupPublTableRow NewRow() {
			return ((TaxGroupPublTableRow)(base.NewRow()));
		}
		protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
			return ((DataRow)(new TaxGroupPublTableRow(builder)));
		}
		/// <summary>
		/// Removal deletes and accepts the row immediately, so no deleted-row state remains for
		/// later updates.
		/// </summary>
		public void RemoveRow(TaxGroupPublTableRow row) {
			this.Rows.Remove((DataRow)row);
		}
		protected override Type GetRowType() {
			return typeof(TaxGroupPublTableRow);
		}
		/// <summary>
		/// Rows.Find searches on the primary key added in InitClass and returns null when no row
		/// has that ID.
		/// </summary>
		public TaxGroupPublTableRow FindByGroupPublID( int groupPublID ) {
						return ((TaxGroupPublTableRow)(this.Rows.Find(new object[] {
			groupPublID})));
		}
	}
	
	/// <summary>
	/// The constructor is internal, so rows are created by the table, and every Val property looks
	/// its column up through Table.
	/// </summary>
	public class TaxGroupPublTableRow : DataRow {
		internal TaxGroupPublTableRow(DataRowBuilder builder) : base(builder) {
		}
		public TaxGroupPublTable Table {
			get
			{
				return ((TaxGroupPublTable)(base.Table));
			}
		}
		/// <summary>
		/// Getters return DBNull.Value for null cells; setters convert through the column type and
		/// throw on unconvertible values or, for required columns, on DBNull.
		/// </summary>
		public object ValGroupPublID {
			get
			{
				return this[this.Table.ColGroupPublID];
			}
			set
			{
				this[this.Table.ColGroupPublID] = value;
			}
		}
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
		public object ValPublID {
			get
			{
				return this[this.Table.ColPublID];
			}
			set
			{
				this[this.Table.ColPublID] = value;
			}
		}
		public object ValComment {
			get
			{
				return this[this.Table.ColComment];
			}
			set
			{
				this[this.Table.ColComment] = value;
			}
		}
		public object ValModInit {
			get
			{
				return this[this.Table.ColModInit];
			}
			set
			{
				this[this.Table.ColModInit] = value;
			}
		}
		/// <summary>
		/// Setting this requires a value the column can convert to DateTime; DBNull is refused
		/// because the column does not allow null.
		/// </summary>
		public object ValModDate {
			get
			{
				return this[this.Table.ColModDate];
			}
			set
			{
				this[this.Table.ColModDate] = value;
			}
		}
		public object ValPages {
			get
			{
				return this[this.Table.ColPages];
			}
			set
			{
				this[this.Table.ColPages] = value;
			}
		}
	}
}
