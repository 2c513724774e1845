/*
 * Defines a typed DataTable of seven nullable columns keyed on a group ID, with a DataRow subclass
 * exposing each column as an object-typed property. InitClass builds the columns, then
 * InitConstraints makes the group ID column a primary key. The deserialization constructor and
 * Clone rely on the base class for the schema and then call InitVars so the cached DataColumn
 * fields match the columns actually present. The row properties reach columns only through those
 * fields, so rows work only on an instance whose fields have been filled.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;
namespace Pellavo.Data.Common {
	/// <summary>
	/// The row class, InitConstraints and the Col properties all read the private column fields, so
	/// those fields must be set by InitClass or InitVars before any of them is used.
	/// </summary>
	[Serializable]
	[DesignTimeVisible(true)]
	public class TaxGroupPdaView : DataTable, IEnumerable {
		 [NonSerialized] public const string BaseViewName = "TaxGroupPda";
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
			private DataColumn sortNameColumn;
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
			 [NonSerialized]
			private DataColumn groupTreeColumn;
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
			 [NonSerialized]
			private DataColumn rankIDColumn;
			  /// <summary>
			  /// Schema creation happens only here; an instance made any other way depends on the
			  /// base class or on InitVars for its columns.
			  /// </summary>
			  public TaxGroupPdaView() : base( r.ct(-302332797) ) {
			   BeginInit();
			   InitClass();
			   EndInit();
			 }
			/// <summary>
			/// Settings that match the source's DataSet are left at this table's defaults. No
			/// columns are copied, so the Col properties stay null on an instance built this way.
			/// </summary>
			public TaxGroupPdaView( DataTable table ) : base(table.TableName) {
			  if ( table.CaseSensitive != table.DataSet.CaseSensitive )
			   {
			    CaseSensitive = table.CaseSensitive;
			   }
			   // Comparing ToString names means two distinct CultureInfo objects for one culture
			   // count as the same locale.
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
			  /// The base restores columns and rows from info; InitVars then rebinds the fields,
			  /// which serialization does not carry.
			  /// </summary>
			  protected TaxGroupPdaView( SerializationInfo info , StreamingContext context ) : base(info , context) {
			   InitVars();
			 }
		/// <summary>
		/// ColGroupID returns groupIDColumn, which is null until InitClass has created it, so this
		/// must run after the columns are added.
		/// </summary>
		private void InitConstraints() {
			Constraints.Add( TableName + r.ct(-302347053) , new DataColumn[] { ColGroupID } , true );
		}
		private void InitClass() {
			// Building a new CultureInfo from the current culture's name ties comparison and
			// sorting rules to the thread that constructs the table.
			Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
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
			groupNameColumn.MaxLength = 100;
			groupNameColumn.DefaultValue = System.Convert.DBNull;
			Columns.Add(groupNameColumn);
			commonNameColumn = new DataColumn(r.ct(-302349563) , typeof(string) , string.Empty , MappingType.Element);
			commonNameColumn.AllowDBNull = true;
			commonNameColumn.MaxLength = 100;
			commonNameColumn.DefaultValue = System.Convert.DBNull;
			Columns.Add(commonNameColumn);
			// The sort name column allows 50 characters, half the limit of the two name columns
			// before it; a longer value throws when set.
			sortNameColumn = new DataColumn(r.ct(-302326427) , typeof(string) , string.Empty , MappingType.Element);
			sortNameColumn.AllowDBNull = true;
			sortNameColumn.MaxLength = 50;
			sortNameColumn.DefaultValue = System.Convert.DBNull;
			Columns.Add(sortNameColumn);
			groupTreeColumn = new DataColumn(r.ct(-302345726) , typeof(string) , string.Empty , MappingType.Element);
			groupTreeColumn.AllowDBNull = true;
			groupTreeColumn.MaxLength = 255;
			groupTreeColumn.DefaultValue = System.Convert.DBNull;
			Columns.Add(groupTreeColumn);
			// The rank ID column is an int column added last; it remains nullable with a DBNull
			// default like the rest.
			rankIDColumn = new DataColumn(r.ct(-302336145) , typeof(int) , string.Empty , MappingType.Element);
			rankIDColumn.AllowDBNull = true;
			rankIDColumn.DefaultValue = System.Convert.DBNull;
			Columns.Add(rankIDColumn);
			// The constraint is added only after all seven columns exist, and the extended
			// property after that; repeating InitClass would fail on the duplicate key.
			InitConstraints();   
			this.ExtendedProperties.Add(r.ct(-302347253) , r.ct(-302347138));
		}
		/// <summary>
		/// The names must match those given in InitClass, since a name Columns does not hold yields
		/// null.
		/// </summary>
		internal void InitVars() {
			groupIDColumn = ((DataColumn)(Columns[r.ct(-302345187)]));
			groupIDParentColumn = ((DataColumn)(Columns[r.ct(-302345201)]));
			groupNameColumn = ((DataColumn)(Columns[r.ct(-302345521)]));
			commonNameColumn = ((DataColumn)(Columns[r.ct(-302349563)]));
			sortNameColumn = ((DataColumn)(Columns[r.ct(-302326427)]));
			groupTreeColumn = ((DataColumn)(Columns[r.ct(-302345726)]));
			rankIDColumn = ((DataColumn)(Columns[r.ct(-302336145)]));
		}
		/// <summary>
		/// The base creates clone targets through this override, so its copies are TaxGroupPdaView
		/// instances.
		/// </summary>
		protected override DataTable CreateInstance() {
			return new TaxGroupPdaView();
		}
		/// <summary>
		/// Without InitVars the clone's Col properties could refer to columns that are not in the
		/// clone's Columns collection.
		/// </summary>
		public override DataTable Clone()  {
			TaxGroupPdaView clone = (TaxGroupPdaView)(base.Clone());
			clone.InitVars();
			return clone;
		}
		/// <summary>
		/// The count includes rows still marked deleted, as Rows.Count does.
		/// </summary>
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
		public DataColumn ColSortName {
			get
			{
				return this.sortNameColumn;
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
		public DataColumn ColRankID {
			get
			{
				return this.rankIDColumn;
			}
		}
		/// <summary>
		/// Hiding with new only removes the property from designers; get and set go straight to the
		/// base.
		/// </summary>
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
		/// <summary>
		/// foreach over the table yields each row as object; the rows are TaxGroupPdaViewRow
		/// instances.
		/// </summary>
		public new IEnumerator GetEnumerator() {
			return this.Rows.GetEnumerator();
		}

		/// <summary>
		/// Returns null instead of throwing when index is Count or larger, for instance 5 on a
		/// five-row table; negative indexes still throw from Rows.
		/// </summary>
		public TaxGroupPdaViewRow this[int index] {
			get {
				if(this.Rows.Count <= index)		{
					return null;
				}
				return ((TaxGroupPdaViewRow)(this.Rows[index]));
			}
		}
		/// <summary>
		/// Adding checks the group ID constraint, so a duplicate group ID throws here and the row
		/// stays detached.
		/// </summary>
		public void AddRow(TaxGroupPdaViewRow row) {
			this.Rows.Add((DataRow)row);
		}
		public new TaxGroupPdaViewRow NewRow() {
			return ((TaxGroupPdaViewRow)(base.NewRow()));
		}
		/// <summary>
		/// The base calls this whenever it builds a row, which is what makes NewRow's cast valid.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
			return ((DataRow)(new TaxGroupPdaViewRow(builder)));
		}
		/// <summary>
		/// The row is deleted and accepted in one step, so the removal is not recorded as a pending
		/// change.
		/// </summary>
		public void RemoveRow(TaxGroupPdaViewRow row) {
			this.Rows.Remove((DataRow)row);
		}
		protected override Type GetRowType() {
			return typeof(TaxGroupPdaViewRow);
		}
	}
	/// <summary>
	/// A row must come from a TaxGroupPdaView, because the Table property casts to it and every Val
	/// property uses its column fields.
	/// </summary>
	public class TaxGroupPdaViewRow : DataRow {
		internal TaxGroupPdaViewRow(DataRowBuilder builder) : base(builder) {
		}
		public TaxGroupPdaView Table {
			get
			{
				return ((TaxGroupPdaView)(base.Table));
			}
		}
		/// <summary>
		/// The getter yields DBNull.Value for a null cell; the setter converts through the column's
		/// type and throws on values it cannot convert.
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
		public object ValSortName {
			get
			{
				return this[this.Table.ColSortName];
			}
			set
			{
				this[this.Table.ColSortName] = value;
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
		public object ValRankID {
			get
			{
				return this[this.Table.ColRankID];
			}
			set
			{
				this[this.Table.ColRankID] = value;
			}
		}
	}
}
