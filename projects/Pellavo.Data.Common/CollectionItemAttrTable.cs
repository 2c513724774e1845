/*
 * Defines a typed table of per-item attribute values and its matching row type. The default
 * constructor builds a fixed schema of six non-null columns with a primary key on the attribute
 * ID, and private fields cache those DataColumn objects so row properties skip name lookups.
 * Whenever the columns are recreated outside InitClass, as after deserialization or Clone,
 * InitVars must run to rebind those fields by name. Rows come from NewRow, which routes through
 * NewRowFromBuilder to the typed row, are filled through the Val properties, then added with
 * AddRow and found by key with FindByAttrID.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Globalization;
using System.Threading;
using Pellavo.Data.Common;

namespace Pellavo.Data.Common {

	[Serializable()]
	[DesignTimeVisible(true)]

	public partial class CollItemAttrTable : DataTable, IEnumerable {

		[NonSerialized()]
		public const string BaseTableName = "CollItemAttr";

		/// <summary>
		/// Not serialized; after deserialization or cloning these fields are rebound from Columns
		/// by InitVars.
		/// </summary>
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnAttrID;

		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnItemID;

		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColumnID;

		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnColumnValue;

		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnModInit;

		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnModDate;

		public CollItemAttrTable() : 
				base(Res.Str("20065"))  {
			BeginInit();
			InitClass();
			EndInit();
		}

		/// <summary>
		/// Copies only table-level settings, and CaseSensitive, Locale and Namespace only where
		/// they differ from the source's DataSet; the source must belong to a DataSet or those
		/// reads throw NullReferenceException, and no columns, key or rows are copied, so the
		/// column fields stay unset here.
		/// </summary>
		public CollItemAttrTable(DataTable table) : 
				base(table.TableName)  {
			if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
				this.CaseSensitive = table.CaseSensitive;
			}
			if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
				this.Locale = table.Locale;
			}
			if ((table.Namespace != table.DataSet.Namespace)) {
				this.Namespace = table.Namespace;
			}
			this.Prefix = table.Prefix;
			MinimumCapacity = table.MinimumCapacity;
			DisplayExpression = table.DisplayExpression;
		}

		/// <summary>
		/// The base constructor restores schema and data, but the column fields are not serialized,
		/// so InitVars must run before any typed accessor is used.
		/// </summary>
		protected CollItemAttrTable(SerializationInfo info, StreamingContext context) : 
				base(info, context)  {
			InitVars();
		}

		private void InitClass() {
			base.Locale = new CultureInfo(Thread.CurrentThread.CurrentCulture.Name);
			columnAttrID = new DataColumn(Res.Str("20067"), typeof(System.Int32), string.Empty, MappingType.Element);
			// Every column is non-null with a DBNull default, so a fresh row has all six cells
			// DBNull and AddRow throws NoNullAllowedException until each one is assigned.
			columnAttrID.AllowDBNull = false;
			columnAttrID.DefaultValue = global::System.Convert.DBNull;
			Columns.Add(columnAttrID);
			columnItemID = new DataColumn(Res.Str("20018"), typeof(System.Int32), string.Empty, MappingType.Element);
			columnItemID.AllowDBNull = false;
			columnItemID.DefaultValue = global::System.Convert.DBNull;
			Columns.Add(columnItemID);
			columnColumnID = new DataColumn(Res.Str("20068"), typeof(System.Int32), string.Empty, MappingType.Element);
			columnColumnID.AllowDBNull = false;
			columnColumnID.DefaultValue = global::System.Convert.DBNull;
			Columns.Add(columnColumnID);
			columnColumnValue = new DataColumn(Res.Str("20069"), typeof(System.String), string.Empty, MappingType.Element);
			columnColumnValue.AllowDBNull = false;
			// A longer string, for example 2049 characters here or 11 in the column below, throws
			// ArgumentException from the row setter.
			columnColumnValue.MaxLength = 2048;
			columnColumnValue.DefaultValue = global::System.Convert.DBNull;
			Columns.Add(columnColumnValue);
			columnModInit = new DataColumn(Res.Str("20070"), typeof(System.String), string.Empty, MappingType.Element);
			columnModInit.AllowDBNull = false;
			columnModInit.MaxLength = 10;
			columnModInit.DefaultValue = global::System.Convert.DBNull;
			Columns.Add(columnModInit);
			columnModDate = new DataColumn(Res.Str("20071"), typeof(System.DateTime), string.Empty, MappingType.Element);
			columnModDate.AllowDBNull = false;
			columnModDate.DefaultValue = global::System.Convert.DBNull;
			Columns.Add(columnModDate);
			// The final true makes this unique constraint on the attribute ID the primary key,
			// which FindByAttrID and duplicate detection in AddRow depend on; its name is the
			// table name plus a fixed suffix.
			this.Constraints.Add(this.TableName + Res.Str("20072"), new DataColumn[] {
						columnAttrID}, true);
			ExtendedProperties.Add(Res.Str("19999"), "");
		}

		/// <summary>
		/// Looks each column up by name; a missing name yields null, and a row property using that
		/// field then throws when it indexes the row.
		/// </summary>
		internal void InitVars() {
			columnAttrID = Columns[Res.Str("20067")];
			columnItemID = Columns[Res.Str("20018")];
			columnColumnID = Columns[Res.Str("20068")];
			columnColumnValue = Columns[Res.Str("20069")];
			columnModInit = Columns[Res.Str("20070")];
			columnModDate = Columns[Res.Str("20071")];
		}

		protected override DataTable CreateInstance() {
			return new CollItemAttrTable();
		}

		public override DataTable Clone() {
			// The cast holds because base.Clone creates the instance through CreateInstance; the
			// clone's columns are new objects, so InitVars repoints its fields at them.
			CollItemAttrTable cln = ((CollItemAttrTable)(base.Clone()));
			cln.InitVars();
			return cln;
		}

		[Browsable(false)]
		public int Count {
			get {
				return this.Rows.Count;
			}
		}
		[Browsable(false)]
		public DataColumn ColAttrID {
			get {
				return columnAttrID;
			}
		}
		[Browsable(false)]
		public DataColumn ColItemID {
			get {
				return columnItemID;
			}
		}
		[Browsable(false)]
		public DataColumn ColColumnID {
			get {
				return columnColumnID;
			}
		}
		[Browsable(false)]
		public DataColumn ColColumnValue {
			get {
				return columnColumnValue;
			}
		}
		[Browsable(false)]
		public DataColumn ColModInit {
			get {
				return columnModInit;
			}
		}
		[Browsable(false)]
		public DataColumn ColModDate {
			get {
				return columnModDate;
			}
		}
		[Browsable(false)]
		public new  DataColumn[] PrimaryKey  {
			get {
				return base.PrimaryKey;
			}
			set {
				base.PrimaryKey = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new  ConstraintCollection Constraints  {
			get {
				return base.Constraints;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new  DataColumnCollection Columns  {
			get {
				return base.Columns;
			}
		}

		public IEnumerator GetEnumerator() {
			return this.Rows.GetEnumerator();
		}

		/// <summary>
		/// Returns null for an index at or past the end, for example 3 when there are three rows,
		/// but a negative index still reaches Rows and throws IndexOutOfRangeException.
		/// </summary>
		public  CollItemAttrTableRow this[int index] {
			get {
				if ((this.Rows.Count <= index)) {
					return null;
				}
				return ((CollItemAttrTableRow)(this.Rows[index]));
			}
		}

		/// <summary>
		/// Rows.Add enforces the schema: a duplicate attribute ID throws ConstraintException, an
		/// unset column throws NoNullAllowedException, and a row already in a table throws
		/// ArgumentException.
		/// </summary>
		public void AddRow(CollItemAttrTableRow row) {
			this.Rows.Add(row);
		}

		public new  CollItemAttrTableRow NewRow() {
			return ((CollItemAttrTableRow)(base.NewRow()));
		}

		protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
			return new CollItemAttrTableRow(builder);
		}

		/// <summary>
		/// Removes the row outright instead of marking it Deleted, so no deletion is left for a
		/// data adapter to send.
		/// </summary>
		public void RemoveRow(CollItemAttrTableRow row) {
			this.Rows.Remove(row);
		}
		protected override Type GetRowType() {
			return typeof(CollItemAttrTableRow);
		}
		/// <summary>
		/// Searches on the primary key set in InitClass and returns null when no row has that ID;
		/// on a table made by the copy constructor, which sets no key, Rows.Find throws
		/// MissingPrimaryKeyException.
		/// </summary>
		public CollItemAttrTableRow FindByAttrID (int attrID) {
			return (CollItemAttrTableRow)this.Rows.Find(new object[] {attrID});
		}
	}

	public class CollItemAttrTableRow : DataRow {

		internal CollItemAttrTableRow(DataRowBuilder rb) : 
				base(rb) {
		}

		public CollItemAttrTable Table {
			get {
				return ((CollItemAttrTable)(base.Table));
			}
		}
		public object ValAttrID {
			get {
				return this[Table.ColAttrID];
			}
			set {
				this[Table.ColAttrID] = value;
			}
		}
		public object ValItemID {
			get {
				return this[Table.ColItemID];
			}
			set {
				this[Table.ColItemID] = value;
			}
		}
		public object ValColumnID {
			get {
				return this[Table.ColColumnID];
			}
			set {
				this[Table.ColColumnID] = value;
			}
		}
		public object ValColumnValue {
			get {
				return this[Table.ColColumnValue];
			}
			set {
				this[Table.ColColumnValue] = value;
			}
		}
		public object ValModInit {
			get {
				return this[Table.ColModInit];
			}
			set {
				this[Table.ColModInit] = value;
			}
		}
		public object ValModDate {
			get {
				return this[Table.ColModDate];
			}
			set {
				this[Table.ColModDate] = value;
			}
		}
	}
}
