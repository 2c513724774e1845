/*
 * Defines a typed DataTable holding web-link rows with fourteen columns, keyed on ExItemID. The
 * default constructor builds the schema in InitClass and keeps each column in a private field,
 * which the Col properties expose to the typed row class. Those fields are not serialized. The
 * deserialization constructor and Clone therefore call InitVars to rebind them by column name. The
 * row-factory overrides make NewRow and the Rows collection hold ExCollObjectWebLinkTableRow
 * instances, and FindByExItemID relies on the primary key set up in InitClass.
 */
namespace Pellavo.Data.Common
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Globalization;
    using System.Runtime.Serialization;
    using System.Security;


    [Serializable]
    [DesignTimeVisible(true)]
    public class ExCollObjectWebLinkTable : DataTable, System.Collections.IEnumerable
    {
        [NonSerialized]
        public const string BaseTableName = "ExCollObjectWebLink";

        /// <summary>
        /// Each field holds one column created in InitClass. Because the fields are skipped by
        /// serialization, they are null after deserialization until InitVars looks the columns up
        /// again by name.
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
        private DataColumn columnCollObjectLinkID;
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnObjectID;
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnItemID;
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnURL;
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnURLDescr;
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnComment;
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnURLRank;
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnModInit;
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn columnModDate;

        /// <summary>
        /// BeginInit and EndInit wrap the schema setup, so the table is built as one initialization
        /// step before it is handed to the caller.
        /// </summary>
        public ExCollObjectWebLinkTable()
            : base(Resources.ExCollObjectWebLink)
        {
            this.BeginInit();

            this.InitClass();

            this.EndInit();
        }

        /// <summary>
        /// Copies only table-level settings from the given table: no columns, rows or constraints,
        /// and InitVars is not called, so every Col property returns null on an instance built this
        /// way. The table must belong to a DataSet, since each comparison reads table.DataSet.
        /// CaseSensitive, Locale and Namespace are copied only when they differ from the DataSet's
        /// values, and Locale is compared by culture name.
        /// </summary>
        public ExCollObjectWebLinkTable(DataTable table)
            : base(table.TableName)
        {
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
            {
                this.CaseSensitive = table.CaseSensitive;
            }
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
            {
                this.Locale = table.Locale;
            }
            if (table.Namespace != table.DataSet.Namespace)
            {
                this.Namespace = table.Namespace;
            }
            this.Prefix = table.Prefix;
            this.MinimumCapacity = table.MinimumCapacity;
            this.DisplayExpression = table.DisplayExpression;
        }

        /// <summary>
        /// The base constructor restores the columns and rows from the stream. InitVars then
        /// rebinds the column fields, which are not serialized.
        /// </summary>
        protected ExCollObjectWebLinkTable(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.InitVars();
        }

        private void InitClass()
        {
            // Locale comes from the current thread's culture at construction time, so string
            // comparison and sorting in this table follow the culture of whoever created it.
            this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            // Each column gets DBNull as its default. A row from NewRow therefore starts empty
            // everywhere, and every column with AllowDBNull false must be set before AddRow, or
            // adding it throws NoNullAllowedException.
            this.columnExItemID = new DataColumn(Resources.ExItemID, typeof(int), String.Empty, MappingType.Element);
            this.columnExItemID.AllowDBNull = false;
            this.columnExItemID.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnExItemID);

            this.columnJobID = new DataColumn(Resources.JobID, typeof(int), String.Empty, MappingType.Element);
            this.columnJobID.AllowDBNull = false;
            this.columnJobID.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnJobID);

            this.columnExItemStatus = new DataColumn(Resources.ExItemStatus, typeof(int), String.Empty, MappingType.Element);
            this.columnExItemStatus.AllowDBNull = false;
            this.columnExItemStatus.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnExItemStatus);

            this.columnExUpdKind = new DataColumn(Resources.ExUpdKind, typeof(int), String.Empty, MappingType.Element);
            this.columnExUpdKind.AllowDBNull = false;
            this.columnExUpdKind.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnExUpdKind);

            this.columnExSourceRow = new DataColumn(Resources.ExSourceRow, typeof(int), String.Empty, MappingType.Element);
            this.columnExSourceRow.AllowDBNull = false;
            this.columnExSourceRow.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnExSourceRow);

            this.columnCollObjectLinkID = new DataColumn(Resources.CollObjectLinkID, typeof(int), String.Empty, MappingType.Element);
            this.columnCollObjectLinkID.AllowDBNull = false;
            this.columnCollObjectLinkID.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnCollObjectLinkID);

            this.columnObjectID = new DataColumn(Resources.ObjectID, typeof(int), String.Empty, MappingType.Element);
            this.columnObjectID.AllowDBNull = false;
            this.columnObjectID.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnObjectID);

            this.columnItemID = new DataColumn(Resources.ItemID, typeof(int), String.Empty, MappingType.Element);
            // ItemID, Comment and URLRank are the only columns that allow DBNull.
            this.columnItemID.AllowDBNull = true;
            this.columnItemID.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnItemID);

            this.columnURL = new DataColumn(Resources.URL, typeof(string), String.Empty, MappingType.Element);
            this.columnURL.AllowDBNull = false;
            // MaxLength caps the stored string. Assigning a longer value, for example 513
            // characters here, throws ArgumentException.
            this.columnURL.MaxLength = 512;
            this.columnURL.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnURL);

            this.columnURLDescr = new DataColumn(Resources.URLDescr, typeof(string), String.Empty, MappingType.Element);
            this.columnURLDescr.AllowDBNull = false;
            this.columnURLDescr.MaxLength = 100;
            this.columnURLDescr.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnURLDescr);

            this.columnComment = new DataColumn(Resources.Comment, typeof(string), String.Empty, MappingType.Element);
            this.columnComment.AllowDBNull = true;
            this.columnComment.MaxLength = 255;
            this.columnComment.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnComment);

            this.columnURLRank = new DataColumn(Resources.URLRank, typeof(int), String.Empty, MappingType.Element);
            this.columnURLRank.AllowDBNull = true;
            this.columnURLRank.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnURLRank);

            this.columnModInit = new DataColumn(Resources.ModInit, typeof(string), String.Empty, MappingType.Element);
            this.columnModInit.AllowDBNull = false;
            this.columnModInit.MaxLength = 10;
            this.columnModInit.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnModInit);

            this.columnModDate = new DataColumn(Resources.ModDate, typeof(DateTime), String.Empty, MappingType.Element);
            this.columnModDate.AllowDBNull = false;
            this.columnModDate.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.columnModDate);

            // The last argument marks this unique constraint as the primary key, so PrimaryKey
            // becomes { ExItemID }. Rows.Find in FindByExItemID needs this key, and it also
            // rejects a second row with the same ExItemID.
            this.Constraints.Add(this.TableName + Resources.PrimaryKeyConstraintSuffix, new DataColumn[] { this.columnExItemID }, true);

            // Adds the connection-string extended property with an empty value. The key can only
            // be added once, which holds here because InitClass runs only from the default
            // constructor.
            this.ExtendedProperties.Add(Resources.ExtProp_ConnectionString, String.Empty);
        }

        /// <summary>
        /// Looks each column up by the same resource names InitClass used. If a column is missing,
        /// the lookup returns null and the matching field and Col property become null.
        /// </summary>
        internal void InitVars()
        {
            this.columnExItemID = base.Columns[Resources.ExItemID];
            this.columnJobID = base.Columns[Resources.JobID];
            this.columnExItemStatus = base.Columns[Resources.ExItemStatus];
            this.columnExUpdKind = base.Columns[Resources.ExUpdKind];
            this.columnExSourceRow = base.Columns[Resources.ExSourceRow];
            this.columnCollObjectLinkID = base.Columns[Resources.CollObjectLinkID];
            this.columnObjectID = base.Columns[Resources.ObjectID];
            this.columnItemID = base.Columns[Resources.ItemID];
            this.columnURL = base.Columns[Resources.URL];
            this.columnURLDescr = base.Columns[Resources.URLDescr];
            this.columnComment = base.Columns[Resources.Comment];
            this.columnURLRank = base.Columns[Resources.URLRank];
            this.columnModInit = base.Columns[Resources.ModInit];
            this.columnModDate = base.Columns[Resources.ModDate];
        }

        /// <summary>
        /// The base DataTable calls this when it needs a fresh instance, for example in Clone, so
        /// the copy keeps this typed class instead of a plain DataTable.
        /// </summary>
        protected override DataTable CreateInstance()
        {
            return new ExCollObjectWebLinkTable();
        }

        /// <summary>
        /// After the base copy, InitVars looks the columns up in the clone, so the clone's Col
        /// properties point at its own columns and not at this table's.
        /// </summary>
        public override DataTable Clone()
        {
            ExCollObjectWebLinkTable ret = (ExCollObjectWebLinkTable)(base.Clone());
            ret.InitVars();
            return ret;
        }
        #region " Properties "

        /// <summary>
        /// Rows includes rows marked Deleted until changes are accepted, so this count includes
        /// them too.
        /// </summary>
        [Browsable(false)]
        public int Count
        {
            get
            {
                return this.Rows.Count;
            }
        }


        #endregion

        #region " Columns "

        [Browsable(false)]
        public DataColumn ColExItemID {
            get { return this.columnExItemID; }
        }
        [Browsable(false)]
        public DataColumn ColJobID {
            get { return this.columnJobID; }
        }
        [Browsable(false)]
        public DataColumn ColExItemStatus {
            get { return this.columnExItemStatus; }
        }
        [Browsable(false)]
        public DataColumn ColExUpdKind {
            get { return this.columnExUpdKind; }
        }
        [Browsable(false)]
        public DataColumn ColExSourceRow {
            get { return this.columnExSourceRow; }
        }
        [Browsable(false)]
        public DataColumn ColCollObjectLinkID {
            get { return this.columnCollObjectLinkID; }
        }
        [Browsable(false)]
        public DataColumn ColObjectID {
            get { return this.columnObjectID; }
        }
        [Browsable(false)]
        public DataColumn ColItemID {
            get { return this.columnItemID; }
        }
        [Browsable(false)]
        public DataColumn ColUrl {
            get { return this.columnURL; }
        }
        [Browsable(false)]
        public DataColumn ColUrlDescr {
            get { return this.columnURLDescr; }
        }
        [Browsable(false)]
        public DataColumn ColComment {
            get { return this.columnComment; }
        }
        [Browsable(false)]
        public DataColumn ColUrlRank {
            get { return this.columnURLRank; }
        }
        [Browsable(false)]
        public DataColumn ColModInit {
            get { return this.columnModInit; }
        }
        [Browsable(false)]
        public DataColumn ColModDate {
            get { return this.columnModDate; }
        }
        #endregion

        /// <summary>
        /// Passes straight through to the base key. Replacing it changes which column
        /// FindByExItemID matches: if the key becomes JobID, the value passed in is compared with
        /// JobID instead.
        /// </summary>
        [Browsable(false)]
        public DataColumn[] PrimaryKey
        {
            get
            {
                return base.PrimaryKey;
            }
            set
            {
                base.PrimaryKey = value;
            }
        }


        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ConstraintCollection Constraints
        {
            get
            {
                return base.Constraints;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataColumnCollection Columns
        {
            get
            {
                return base.Columns;
            }
        }

        /// <summary>
        /// Yields each DataRow in Rows, deleted rows included. Every row is an
        /// ExCollObjectWebLinkTableRow, because NewRowFromBuilder builds them all.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.Rows.GetEnumerator();
        }

        public ExCollObjectWebLinkTableRow this[int index]
        {
            get
            {
                // An index at or past the end returns null instead of throwing: with 3 rows, index
                // 3 gives null. A negative index still reaches Rows[index] and throws
                // IndexOutOfRangeException.
                if (this.Rows.Count <= index)
                {
                    return null;
                }
                else
                {
                    return (ExCollObjectWebLinkTableRow)(this.Rows[index]);
                }
            }
        }

        /// <summary>
        /// The row must be detached and created by this table through NewRow. Adding it checks the
        /// constraints, so a duplicate ExItemID throws ConstraintException and an empty
        /// non-nullable column throws NoNullAllowedException.
        /// </summary>
        public void AddRow(ExCollObjectWebLinkTableRow row)
        {
            this.Rows.Add(row);
        }

        public ExCollObjectWebLinkTableRow NewRow()
        {
            // base.NewRow goes through NewRowFromBuilder, so this cast always holds. The row stays
            // detached until AddRow.
            return (ExCollObjectWebLinkTableRow)base.NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new ExCollObjectWebLinkTableRow(builder);
        }

        /// <summary>
        /// Rows.Remove deletes the row and accepts that change at once, so the removal leaves no
        /// Deleted row behind for change tracking. Use Delete on the row to keep a record of the
        /// deletion.
        /// </summary>
        public void RemoveRow(ExCollObjectWebLinkTableRow row)
        {
            this.Rows.Remove(row);
        }

        /// <summary>
        /// Tells the base table which row type to use when it creates typed row arrays, such as
        /// those returned by Select.
        /// </summary>
        protected override Type GetRowType()
        {
            return typeof(ExCollObjectWebLinkTableRow);
        }

        /// <summary>
        /// Boxes the key into a one-element array and matches it against the primary-key columns.
        /// It returns null when no row matches, and Rows.Find throws MissingPrimaryKeyException if
        /// PrimaryKey has been cleared.
        /// </summary>
        public ExCollObjectWebLinkTableRow FindByExItemID(int exItemID)
        {
            return (ExCollObjectWebLinkTableRow)this.Rows.Find(new object[] {exItemID});
        }
    }
}
