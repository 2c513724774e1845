/*
 * A typed DataTable holding a list of fields, with a required field-name string of at most 50
 * characters and nullable integer length and sort-sequence columns. Its DataColumn objects are
 * cached in private fields. The default constructor creates them in InitClass, while
 * deserialization and Clone look them up again through BindColumns. Rows are built as
 * FieldListTableRow through NewRowFromBuilder, and each row reads and writes its values through
 * the owning table's cached columns, so those fields must be set before any row property is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;
using System.Windows.Forms;
using Caltevan.Common;
using Caltevan.Data;
using Pellavo.Map;

using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid.Rows;
using System.Diagnostics;



namespace WinApp.Forms {
    #region FieldListTable - FieldListTable
    [Serializable, DesignTimeVisible(true)]
    public class FieldListTable : DataTable, System.Collections.IEnumerable {

        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn _colFieldName;
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn _colFieldLength;
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn _colSortseq;
        // Constructors
        public FieldListTable()
            : base(ResData.ZResFldList) {
            // BeginInit and EndInit bracket the column setup so that the table finishes its
            // initialization only after all columns exist.
            BeginInit();
            InitClass();
            EndInit();
        }

        /// <summary>
        /// Copies only the name and table-level settings from the source and adds no columns. It
        /// reads table.DataSet, so the source table must belong to a DataSet. Case sensitivity,
        /// locale and namespace are copied only when they differ from that DataSet's values.
        /// </summary>
        public FieldListTable(DataTable table)
            : base(table.TableName) {
            if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                this.CaseSensitive = table.CaseSensitive;
            }
            if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                this.Locale = table.Locale;
            }
            if (table.Namespace != table.DataSet.Namespace) {
                this.Namespace = table.Namespace;
            }
            this.Prefix = table.Prefix;
            this.MinimumCapacity = table.MinimumCapacity;
            this.DisplayExpression = table.DisplayExpression;
        }

        // Serialize Constructor
        protected FieldListTable(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context) {
            // Fields marked NonSerialized come back null after deserialization, so the columns
            // restored by the base constructor must be looked up again.
            BindColumns();
        }

        private void InitClass() {
            // Builds a new CultureInfo from the current thread culture's name instead of keeping
            // the table's default locale.
            this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            this._colFieldName = new DataColumn(ResData.ZColFieldname, typeof(string), string.Empty, MappingType.Element);
            this._colFieldName.AllowDBNull = false;
            this._colFieldName.MaxLength = 50;
            // AllowDBNull is false and the default is DBNull, so a new row must have its field
            // name set before Rows.Add, or the add fails with NoNullAllowedException.
            this._colFieldName.DefaultValue = Convert.DBNull;
            Columns.Add(_colFieldName);
            this._colFieldLength = new DataColumn(ResData.ZColFieldLength, typeof(int), string.Empty, MappingType.Element);
            this._colFieldLength.AllowDBNull = true;
            this._colFieldLength.DefaultValue = Convert.DBNull;
            Columns.Add(_colFieldLength);
            this._colSortseq = new DataColumn(ResData.ZColSortSeq, typeof(int), string.Empty, MappingType.Element);
            this._colSortseq.AllowDBNull = true;
            this._colSortseq.DefaultValue = Convert.DBNull;
            Columns.Add(_colSortseq);
            // Adds a description entry with an empty value under the table's extended properties.
            this.ExtendedProperties.Add(ResData.ZAtTbldescription, string.Empty);
        }


        /// <summary>
        /// The DataColumnCollection indexer returns null for a name that is not present, so the row
        /// properties depend on these three names matching the table's columns.
        /// </summary>
        internal void BindColumns() {
            _colFieldName = Columns["FLDNAME"];
            _colFieldLength = Columns["FLDLENG"];
            _colSortseq = Columns["SORTSEQ"];
        }

        /// <summary>
        /// The base Clone and Copy call this to create the empty instance, so the copies they
        /// produce are of this type.
        /// </summary>
        protected override DataTable CreateInstance() {
            return new FieldListTable();
        }

        /// <summary>
        /// Copies the structure of DataTable, including all DataRelations, constraints, and DataTable properties.
        /// Override if need to change DataTable properties or extended properties
        /// </summary>
        public override DataTable Clone() {
            FieldListTable cln = (FieldListTable)base.Clone();
            // The cached column fields are not copied by the base clone, so they are rebound to
            // the clone's own columns.
            cln.BindColumns();
            return cln;
        }

        // Properties
        [Browsable(false)]
        public Int32 Count {
            get {
                return this.Rows.Count;
            }
        }

        [Browsable(false)]
        public DataColumn ColFieldName {
            get {
                return _colFieldName;
            }
        }
        [Browsable(false)]
        public DataColumn ColFieldLength {
            get {
                return _colFieldLength;
            }
        }
        [Browsable(false)]
        public DataColumn ColSortseq {
            get {
                return _colSortseq;
            }
        }


        /// <summary>
        /// These members hide the base members without changing their behaviour and are marked
        /// non-browsable so they stay out of the property grid and designer serialization.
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

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Data.ConstraintCollection Constraints {
            get { return base.Constraints; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataColumnCollection Columns {
            get { return base.Columns; }
        }



        /// <summary>
        /// Enumerates DataRow objects, which are FieldListTableRow instances because every row is
        /// created through NewRowFromBuilder.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }



        public FieldListTableRow this[int index] {
            get {
                return (FieldListTableRow)this.Rows[index];
            }
        }


        /// <summary>
        /// The row must come from this table's NewRow; a row that belongs to another table is
        /// rejected by Rows.Add.
        /// </summary>
        public void AddRow(FieldListTableRow row) {
            this.Rows.Add(row);
        }

        /// <summary>
        /// Returns a detached row that is not in Rows until AddRow is called.
        /// </summary>
        public FieldListTableRow NewRow() {
            return (FieldListTableRow)base.NewRow();
        }

        // Create Row implementation
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
            return new FieldListTableRow(builder);
        }



        public void RemoveRow(FieldListTableRow row) {
            this.Rows.Remove(row);
        }


        protected override System.Type GetRowType() {
            return typeof(FieldListTableRow);
        }

    }
    #endregion
    #region FieldListTableRow -  FieldListTableRow
    public class FieldListTableRow : DataRow {
        /// <summary>
        /// Internal, so rows are created only through the table's row builder.
        /// </summary>
        internal FieldListTableRow(DataRowBuilder e)
            : base(e) {
        }

        public FieldListTable Table {
            get {
                return (FieldListTable)base.Table;
            }
        }
        // not Nullable
        public object ValFieldName {
            get {
                return this[Table.ColFieldName];
            }
            set {
                this[Table.ColFieldName] = value;
            }
        }
        // nullable
        public object ValFieldLength {
            get {
                return this[Table.ColFieldLength];
            }
            set {
                this[Table.ColFieldLength] = value;
            }
        }
        // nullable
        public object ValSortseq {
            get {
                return this[Table.ColSortseq];
            }
            set {
                this[Table.ColSortseq] = value;
            }
        }
    }
    #endregion
}
