/*
 * Defines a typed single-column table holding an item count, together with its row type. The
 * column is a nullable Int32 with no primary key or constraints, so rows can be added with the
 * count unset and are reached only by position or enumeration. After deserialization or Clone,
 * InitVars rebinds the cached column field by name, and NewRow goes through NewRowFromBuilder to
 * produce the typed row.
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

	public class CollItemCountExplView : DataTable, IEnumerable {

		[NonSerialized()]
		public const string BaseViewName = "CollItemCountExpl";

		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnItemCount;

		public CollItemCountExplView() : 
				base(Res.Str("20075"))  {
			BeginInit();
			InitClass();
			EndInit();
		}

		/// <summary>
		/// Copies table settings only, requires the source to belong to a DataSet, and adds no
		/// column, so ColItemCount stays null unless InitVars later finds a matching column.
		/// </summary>
		public CollItemCountExplView(DataTable table) : 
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

		protected CollItemCountExplView(SerializationInfo info, StreamingContext context) : 
				base(info, context)  {
			InitVars();
		}

		/// <summary>
		/// Empty; InitClass still calls it once the column has been added.
		/// </summary>
		private void InitExpressions() {
		}

		private void InitClass() {
			base.Locale = new CultureInfo(Thread.CurrentThread.CurrentCulture.Name);
			columnItemCount = new DataColumn(Res.Str("20077"), typeof(System.Int32), string.Empty, MappingType.Element);
			// Allowing DBNull with a DBNull default means a new row can be added without setting
			// the count, and ValItemCount then returns DBNull.Value, not null.
			columnItemCount.AllowDBNull = true;
			columnItemCount.DefaultValue = global::System.Convert.DBNull;
			Columns.Add(columnItemCount);
			this.InitExpressions();
			// Stores a resource-provided value under a resource-provided key; nothing in this
			// class reads it back.
			ExtendedProperties.Add(Res.Str("19998"), Res.Str("20078"));
		}

		internal void InitVars() {
			columnItemCount = Columns[Res.Str("20077")];
		}

		protected override DataTable CreateInstance() {
			return new CollItemCountExplView();
		}

		public override DataTable Clone() {
			CollItemCountExplView cln = ((CollItemCountExplView)(base.Clone()));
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
		public DataColumn ColItemCount {
			get {
				return columnItemCount;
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
		/// Returns null at or past the end; a negative index throws from Rows.
		/// </summary>
		public  CollItemCountExplViewRow this[int index] {
			get {
				if ((this.Rows.Count <= index)) {
					return null;
				}
				return ((CollItemCountExplViewRow)(this.Rows[index]));
			}
		}

		public void AddRow(CollItemCountExplViewRow row) {
			this.Rows.Add(row);
		}

		public new  CollItemCountExplViewRow NewRow() {
			return ((CollItemCountExplViewRow)(base.NewRow()));
		}

		protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
			return new CollItemCountExplViewRow(builder);
		}

		public void RemoveRow(CollItemCountExplViewRow row) {
			this.Rows.Remove(row);
		}
		protected override Type GetRowType() {
			return typeof(CollItemCountExplViewRow);
		}
	}

	public class CollItemCountExplViewRow : DataRow {

		internal CollItemCountExplViewRow(DataRowBuilder rb) : 
				base(rb) {
		}

		public CollItemCountExplView Table {
			get {
				return ((CollItemCountExplView)(base.Table));
			}
		}
		/// <summary>
		/// The getter returns DBNull.Value for an unset count, so callers check for it before
		/// casting to int.
		/// </summary>
		public object ValItemCount {
			get {
				return this[Table.ColItemCount];
			}
			set {
				this[Table.ColItemCount] = value;
			}
		}
	}
}
