/*
 * Builds a typed DataTable whose schema is defined in code, plus a matching row class that reads
 * and writes each cell through the table's cached DataColumn fields. The parameterless constructor
 * creates the columns and makes ExItemID the primary key. NewRow, Clone and deserialization
 * produce these typed classes through the overridden factory methods. The column fields are not
 * serialized, so cloning and deserialization call InitVars to rebind them by name before the typed
 * accessors are used. Callers create a row with NewRow, fill it, then attach it with AddRow, which
 * is where the null and key rules are enforced.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using System.Threading;

namespace Pellavo.Data.Common
{
    /// <summary>
    /// Enumerating it yields the underlying DataRow objects, which are instances of
    /// ExCollObjectExtRelationTableRow because of the row factory overrides below.
    /// </summary>
    [Serializable]
    [DesignTimeVisible(true)]
    public class ExCollObjectExtRelationTable : DataTable, IEnumerable {
        [NonSerialized]
        public const string BaseTableName = "ExCollObjectExtRelation";
        /// <summary>
        /// These cached column references are the only route the Col properties and the row's Val
        /// properties use to reach cells. They are rebuilt by InitClass for a new table and by
        /// InitVars when the columns already exist.
        /// </summary>
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnExItemID;
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnJobID;
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnExItemStatus;
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnExUpdKind;
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnExSourceRow;
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnCollObjectExtRelationID;
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnObjectID;
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnItemID;
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnContactID;
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnContactCode;
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnCatalogNumber;
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnPublish;
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnRelationType;
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnComment;
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnRegInit;
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnRegDate;
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnModInit;
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnModDate;

        /// <summary>
        /// BeginInit/EndInit bracket the schema build so the table treats column and constraint
        /// creation as one initialization step.
        /// </summary>
        public ExCollObjectExtRelationTable() : base(StringResources.Get(-302334470)) {
            BeginInit();
            InitClass();
            EndInit();
        }

        /// <summary>
        /// Copies only table-level settings from the source table. CaseSensitive, Locale and
        /// Namespace are set explicitly only when the source differs from its DataSet, so the other
        /// case keeps this table's own defaults. Columns are not copied here, and the column fields
        /// stay unset.
        /// </summary>
        public ExCollObjectExtRelationTable(DataTable table) : base(table.TableName) {
            if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                CaseSensitive = table.CaseSensitive;
            }
            if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                Locale = table.Locale;
            }
            if (table.Namespace != table.DataSet.Namespace) {
                Namespace = table.Namespace;
            }
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
            DisplayExpression = table.DisplayExpression;
        }

        /// <summary>
        /// The base constructor restores the columns from the serialized data. The column fields
        /// are marked NonSerialized and come back empty, so InitVars must look each column up again
        /// by name.
        /// </summary>
        protected ExCollObjectExtRelationTable(SerializationInfo info, StreamingContext context) : base(info, context) {
            InitVars();
        }

        /// <summary>
        /// Every column uses DBNull as its default value. For the columns with AllowDBNull false, a
        /// new row must have each of those cells assigned before Rows.Add, or the add fails with a
        /// NoNullAllowedException. ItemID and Comment are the only columns that may stay null.
        /// </summary>
        private void InitClass() {
            // Builds a fresh CultureInfo from the current thread culture's name. The table's
            // string comparisons, sorting and expression handling therefore follow the culture
            // active when the table was built.
            Locale = new CultureInfo(Thread.CurrentThread.CurrentCulture.Name);
            columnExItemID = new DataColumn(StringResources.Get(-302341384), typeof(int), string.Empty, MappingType.Element);
            columnExItemID.AllowDBNull = false;
            columnExItemID.DefaultValue = Convert.DBNull;
            Columns.Add(columnExItemID);
            columnJobID = new DataColumn(StringResources.Get(-302341399), typeof(int), string.Empty, MappingType.Element);
            columnJobID.AllowDBNull = false;
            columnJobID.DefaultValue = Convert.DBNull;
            Columns.Add(columnJobID);
            columnExItemStatus = new DataColumn(StringResources.Get(-302341411), typeof(int), string.Empty, MappingType.Element);
            columnExItemStatus.AllowDBNull = false;
            columnExItemStatus.DefaultValue = Convert.DBNull;
            Columns.Add(columnExItemStatus);
            columnExUpdKind = new DataColumn(StringResources.Get(-302341430), typeof(int), string.Empty, MappingType.Element);
            columnExUpdKind.AllowDBNull = false;
            columnExUpdKind.DefaultValue = Convert.DBNull;
            Columns.Add(columnExUpdKind);
            columnExSourceRow = new DataColumn(StringResources.Get(-302341574), typeof(int), string.Empty, MappingType.Element);
            columnExSourceRow.AllowDBNull = false;
            columnExSourceRow.DefaultValue = Convert.DBNull;
            Columns.Add(columnExSourceRow);
            columnCollObjectExtRelationID = new DataColumn(StringResources.Get(-302338304), typeof(int), string.Empty, MappingType.Element);
            columnCollObjectExtRelationID.AllowDBNull = false;
            columnCollObjectExtRelationID.DefaultValue = Convert.DBNull;
            Columns.Add(columnCollObjectExtRelationID);
            columnObjectID = new DataColumn(StringResources.Get(-302346490), typeof(int), string.Empty, MappingType.Element);
            columnObjectID.AllowDBNull = false;
            columnObjectID.DefaultValue = Convert.DBNull;
            Columns.Add(columnObjectID);
            columnItemID = new DataColumn(StringResources.Get(-302350019), typeof(int), string.Empty, MappingType.Element);
            columnItemID.AllowDBNull = true;
            columnItemID.DefaultValue = Convert.DBNull;
            Columns.Add(columnItemID);
            columnContactID = new DataColumn(StringResources.Get(-302350128), typeof(int), string.Empty, MappingType.Element);
            columnContactID.AllowDBNull = false;
            columnContactID.DefaultValue = Convert.DBNull;
            Columns.Add(columnContactID);
            // String columns enforce MaxLength on assignment: this column takes at most 30
            // characters, and a longer value throws an ArgumentException. CatalogNumber and
            // Comment allow 255, RegInit and ModInit allow 10.
            columnContactCode = new DataColumn(StringResources.Get(-302341626), typeof(string), string.Empty, MappingType.Element);
            columnContactCode.AllowDBNull = false;
            columnContactCode.MaxLength = 30;
            columnContactCode.DefaultValue = Convert.DBNull;
            Columns.Add(columnContactCode);
            columnCatalogNumber = new DataColumn(StringResources.Get(-302338507), typeof(string), string.Empty, MappingType.Element);
            columnCatalogNumber.AllowDBNull = false;
            columnCatalogNumber.MaxLength = 255;
            columnCatalogNumber.DefaultValue = Convert.DBNull;
            Columns.Add(columnCatalogNumber);
            columnPublish = new DataColumn(StringResources.Get(-302342453), typeof(int), string.Empty, MappingType.Element);
            columnPublish.AllowDBNull = false;
            columnPublish.DefaultValue = Convert.DBNull;
            Columns.Add(columnPublish);
            columnRelationType = new DataColumn(StringResources.Get(-302338527), typeof(int), string.Empty, MappingType.Element);
            columnRelationType.AllowDBNull = false;
            columnRelationType.DefaultValue = Convert.DBNull;
            Columns.Add(columnRelationType);
            columnComment = new DataColumn(StringResources.Get(-302346868), typeof(string), string.Empty, MappingType.Element);
            columnComment.AllowDBNull = true;
            columnComment.MaxLength = 255;
            columnComment.DefaultValue = Convert.DBNull;
            Columns.Add(columnComment);
            columnRegInit = new DataColumn(StringResources.Get(-302346942), typeof(string), string.Empty, MappingType.Element);
            columnRegInit.AllowDBNull = false;
            columnRegInit.MaxLength = 10;
            columnRegInit.DefaultValue = Convert.DBNull;
            Columns.Add(columnRegInit);
            columnRegDate = new DataColumn(StringResources.Get(-302346572), typeof(DateTime), string.Empty, MappingType.Element);
            columnRegDate.AllowDBNull = false;
            columnRegDate.DefaultValue = Convert.DBNull;
            Columns.Add(columnRegDate);
            columnModInit = new DataColumn(StringResources.Get(-302346840), typeof(string), string.Empty, MappingType.Element);
            columnModInit.AllowDBNull = false;
            columnModInit.MaxLength = 10;
            columnModInit.DefaultValue = Convert.DBNull;
            Columns.Add(columnModInit);
            columnModDate = new DataColumn(StringResources.Get(-302346854), typeof(DateTime), string.Empty, MappingType.Element);
            columnModDate.AllowDBNull = false;
            columnModDate.DefaultValue = Convert.DBNull;
            Columns.Add(columnModDate);
            // The third argument true makes this unique constraint the table's primary key on
            // ExItemID. Rows.Find in FindByExItemID depends on that key, and AddRow rejects a
            // duplicate ExItemID with a ConstraintException.
            Constraints.Add(TableName + StringResources.Get(-302347053), new DataColumn[] { columnExItemID }, true);
            ExtendedProperties.Add(StringResources.Get(-302347047), string.Empty);
        }

        /// <summary>
        /// Looks up each column by the same resource names used in InitClass. If a name is not
        /// present in Columns, the matching field becomes null and later typed access through it
        /// fails.
        /// </summary>
        internal void InitVars() {
            columnExItemID = Columns[StringResources.Get(-302341384)];
            columnJobID = Columns[StringResources.Get(-302341399)];
            columnExItemStatus = Columns[StringResources.Get(-302341411)];
            columnExUpdKind = Columns[StringResources.Get(-302341430)];
            columnExSourceRow = Columns[StringResources.Get(-302341574)];
            columnCollObjectExtRelationID = Columns[StringResources.Get(-302338304)];
            columnObjectID = Columns[StringResources.Get(-302346490)];
            columnItemID = Columns[StringResources.Get(-302350019)];
            columnContactID = Columns[StringResources.Get(-302350128)];
            columnContactCode = Columns[StringResources.Get(-302341626)];
            columnCatalogNumber = Columns[StringResources.Get(-302338507)];
            columnPublish = Columns[StringResources.Get(-302342453)];
            columnRelationType = Columns[StringResources.Get(-302338527)];
            columnComment = Columns[StringResources.Get(-302346868)];
            columnRegInit = Columns[StringResources.Get(-302346942)];
            columnRegDate = Columns[StringResources.Get(-302346572)];
            columnModInit = Columns[StringResources.Get(-302346840)];
            columnModDate = Columns[StringResources.Get(-302346854)];
        }

        /// <summary>
        /// DataTable calls this when it needs a new empty instance, for example inside Clone.
        /// Returning the typed class here is what makes the cast in Clone valid.
        /// </summary>
        protected override DataTable CreateInstance() {
            return new ExCollObjectExtRelationTable();
        }

        /// <summary>
        /// The clone is created through CreateInstance and receives this table's schema. Its column
        /// fields are then re-read by name so they point at the clone's own DataColumn objects.
        /// </summary>
        public override DataTable Clone() {
            ExCollObjectExtRelationTable clone = (ExCollObjectExtRelationTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        /// <summary>
        /// Counts every row in Rows, including rows whose state is Deleted but not yet accepted.
        /// </summary>
        [Browsable(false)]
        public int Count {
            get { return Rows.Count; }
        }

        [Browsable(false)]
        public DataColumn ColExItemID {
            get { return columnExItemID; }
        }

        [Browsable(false)]
        public DataColumn ColJobID {
            get { return columnJobID; }
        }

        [Browsable(false)]
        public DataColumn ColExItemStatus {
            get { return columnExItemStatus; }
        }

        [Browsable(false)]
        public DataColumn ColExUpdKind {
            get { return columnExUpdKind; }
        }

        [Browsable(false)]
        public DataColumn ColExSourceRow {
            get { return columnExSourceRow; }
        }

        [Browsable(false)]
        public DataColumn ColCollObjectExtRelationID {
            get { return columnCollObjectExtRelationID; }
        }

        [Browsable(false)]
        public DataColumn ColObjectID {
            get { return columnObjectID; }
        }

        [Browsable(false)]
        public DataColumn ColItemID {
            get { return columnItemID; }
        }

        [Browsable(false)]
        public DataColumn ColContactID {
            get { return columnContactID; }
        }

        [Browsable(false)]
        public DataColumn ColContactCode {
            get { return columnContactCode; }
        }

        [Browsable(false)]
        public DataColumn ColCatalogNumber {
            get { return columnCatalogNumber; }
        }

        [Browsable(false)]
        public DataColumn ColPublish {
            get { return columnPublish; }
        }

        [Browsable(false)]
        public DataColumn ColRelationType {
            get { return columnRelationType; }
        }

        [Browsable(false)]
        public DataColumn ColComment {
            get { return columnComment; }
        }

        [Browsable(false)]
        public DataColumn ColRegInit {
            get { return columnRegInit; }
        }

        [Browsable(false)]
        public DataColumn ColRegDate {
            get { return columnRegDate; }
        }

        [Browsable(false)]
        public DataColumn ColModInit {
            get { return columnModInit; }
        }

        [Browsable(false)]
        public DataColumn ColModDate {
            get { return columnModDate; }
        }

        /// <summary>
        /// Hides the base members only to attach the designer attributes. They return the same
        /// objects as the base properties.
        /// </summary>
        [Browsable(false)]
        public new DataColumn[] PrimaryKey {
            get { return base.PrimaryKey; }
            set { base.PrimaryKey = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ConstraintCollection Constraints {
            get { return base.Constraints; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataColumnCollection Columns {
            get { return base.Columns; }
        }

        /// <summary>
        /// Iterates Rows directly, so deleted but unaccepted rows are also returned, typed as
        /// object.
        /// </summary>
        public IEnumerator GetEnumerator() {
            return Rows.GetEnumerator();
        }

        /// <summary>
        /// An index at or past Count returns null instead of throwing, e.g. with 3 rows, this[3] is
        /// null. Smaller indexes go straight to Rows[index], and the result is cast to the typed
        /// row.
        /// </summary>
        public ExCollObjectExtRelationTableRow this[int index] {
            get {
                if (Rows.Count <= index) {
                    return null;
                }
                return (ExCollObjectExtRelationTableRow)Rows[index];
            }
        }

        /// <summary>
        /// The row must come from this table's NewRow. Adding checks the non-null columns and the
        /// ExItemID key, so a missing required value or a repeated key throws here.
        /// </summary>
        public void AddRow(ExCollObjectExtRelationTableRow row) {
            Rows.Add(row);
        }

        /// <summary>
        /// base.NewRow builds the row through NewRowFromBuilder, so the cast always succeeds. The
        /// row is detached until it is passed to AddRow.
        /// </summary>
        public new ExCollObjectExtRelationTableRow NewRow() {
            return (ExCollObjectExtRelationTableRow)base.NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
            return new ExCollObjectExtRelationTableRow(builder);
        }

        /// <summary>
        /// Rows.Remove takes the row out of the collection entirely. Unlike Delete, it leaves no
        /// Deleted row behind for a later update to act on.
        /// </summary>
        public void RemoveRow(ExCollObjectExtRelationTableRow row) {
            Rows.Remove(row);
        }

        protected override Type GetRowType() {
            return typeof(ExCollObjectExtRelationTableRow);
        }

        /// <summary>
        /// Searches the primary key index on ExItemID and returns null when no row has that value.
        /// </summary>
        public ExCollObjectExtRelationTableRow FindByExItemID(int exItemID) {
            return (ExCollObjectExtRelationTableRow)Rows.Find(new object[] { exItemID });
        }
    }

    /// <summary>
    /// Typed row whose Val properties return cells as object. A null cell comes back as
    /// DBNull.Value, so callers check for that before casting to the column's type.
    /// </summary>
    public class ExCollObjectExtRelationTableRow : DataRow {
        internal ExCollObjectExtRelationTableRow(DataRowBuilder builder) : base(builder) {
        }

        /// <summary>
        /// Resolves cells through the owning table's column fields, so a table whose fields were
        /// not bound by InitClass or InitVars cannot serve these accessors.
        /// </summary>
        public new ExCollObjectExtRelationTable Table {
            get { return (ExCollObjectExtRelationTable)base.Table; }
        }

        /// <summary>
        /// Setting a value converts it to the column's type. A value that cannot be converted
        /// throws, and DBNull is rejected by the table's null rules only when the row is added or
        /// already attached.
        /// </summary>
        public object ValExItemID {
            get { return base[Table.ColExItemID]; }
            set { base[Table.ColExItemID] = value; }
        }

        public object ValJobID {
            get { return base[Table.ColJobID]; }
            set { base[Table.ColJobID] = value; }
        }

        public object ValExItemStatus {
            get { return base[Table.ColExItemStatus]; }
            set { base[Table.ColExItemStatus] = value; }
        }

        public object ValExUpdKind {
            get { return base[Table.ColExUpdKind]; }
            set { base[Table.ColExUpdKind] = value; }
        }

        public object ValExSourceRow {
            get { return base[Table.ColExSourceRow]; }
            set { base[Table.ColExSourceRow] = value; }
        }

        public object ValCollObjectExtRelationID {
            get { return base[Table.ColCollObjectExtRelationID]; }
            set { base[Table.ColCollObjectExtRelationID] = value; }
        }

        public object ValObjectID {
            get { return base[Table.ColObjectID]; }
            set { base[Table.ColObjectID] = value; }
        }

        /// <summary>
        /// ItemID allows null, so DBNull.Value is an expected result here and a valid value to
        /// store.
        /// </summary>
        public object ValItemID {
            get { return base[Table.ColItemID]; }
            set { base[Table.ColItemID] = value; }
        }

        public object ValContactID {
            get { return base[Table.ColContactID]; }
            set { base[Table.ColContactID] = value; }
        }

        public object ValContactCode {
            get { return base[Table.ColContactCode]; }
            set { base[Table.ColContactCode] = value; }
        }

        public object ValCatalogNumber {
            get { return base[Table.ColCatalogNumber]; }
            set { base[Table.ColCatalogNumber] = value; }
        }

        public object ValPublish {
            get { return base[Table.ColPublish]; }
            set { base[Table.ColPublish] = value; }
        }

        public object ValRelationType {
            get { return base[Table.ColRelationType]; }
            set { base[Table.ColRelationType] = value; }
        }

        /// <summary>
        /// Comment also allows null, so callers must handle DBNull.Value as well as a string of up
        /// to 255 characters.
        /// </summary>
        public object ValComment {
            get { return base[Table.ColComment]; }
            set { base[Table.ColComment] = value; }
        }

        public object ValRegInit {
            get { return base[Table.ColRegInit]; }
            set { base[Table.ColRegInit] = value; }
        }

        public object ValRegDate {
            get { return base[Table.ColRegDate]; }
            set { base[Table.ColRegDate] = value; }
        }

        public object ValModInit {
            get { return base[Table.ColModInit]; }
            set { base[Table.ColModInit] = value; }
        }

        /// <summary>
        /// Like RegDate, this cell holds a DateTime once set, but it reads as DBNull.Value on a new
        /// row until assigned.
        /// </summary>
        public object ValModDate {
            get { return base[Table.ColModDate]; }
            set { base[Table.ColModDate] = value; }
        }
    }
}
