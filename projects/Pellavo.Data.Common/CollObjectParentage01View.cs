/*
 * Typed DataTable for CollObjectParentage01 rows. The parameterless constructor builds ten
 * nullable columns and a composite primary key on ObjectIDParent and ObjectIDChild. It keeps one
 * private field per column, so the Col properties and the CollObjectParentage01ViewRow accessors
 * reach columns without a name lookup. Those fields are not serialized, so deserialization and
 * Clone, which do not run InitClass, call InitVars to rebind them by column name. Rows come from
 * NewRowFromBuilder as CollObjectParentage01ViewRow and enter or leave the table through AddRow
 * and RemoveRow.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Runtime.Serialization;
using System.Threading;

namespace Pellavo.Data.Common
{
    [Serializable()]
    [DesignTimeVisible(true)]
    public class CollObjectParentage01View : DataTable, IEnumerable
    {
        [NonSerialized] public const string BaseViewName = "CollObjectParentage01";

        /// <summary>
        /// These column fields are skipped by serialization and stay null until InitClass creates
        /// the columns or InitVars looks them up again.
        /// </summary>
        [NonSerialized]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn columnCollID;

        [NonSerialized]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn columnObjectIDParent;

        [NonSerialized]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn columnObjectID1;

        [NonSerialized]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn columnObjectID2;

        [NonSerialized]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn columnObjectIDChild;

        [NonSerialized]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn columnAccNoFull1;

        [NonSerialized]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn columnAccNoFull2;

        [NonSerialized]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn columnAccNoFullChild;

        [NonSerialized]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn columnMatTypeID;

        [NonSerialized]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn columnSpecCount;

        public CollObjectParentage01View()
            : base("CollObjectParentage01")
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// Copies table-level settings only. Because table.DataSet is dereferenced, the source
        /// table must belong to a DataSet. Neither InitClass nor InitVars runs here, so no columns
        /// are added and the column fields stay null.
        /// </summary>
        public CollObjectParentage01View(DataTable table)
            : base(table.TableName)
        {
            // Each setting is copied only where the source differs from its DataSet. Locales are
            // compared by name, so a source using "sv-SE" inside an "en-US" DataSet passes its
            // locale on.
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
        /// The base constructor restores columns and rows, and InitVars then rebinds the column
        /// fields to them.
        /// </summary>
        protected CollObjectParentage01View(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            this.InitVars();
        }

        /// <summary>
        /// Reads the columns through the Col properties, so it must run after InitClass has
        /// assigned the fields. Passing true makes this unique constraint the primary key. That
        /// turns off AllowDBNull on both columns and rejects a second row with the same parent and
        /// child pair.
        /// </summary>
        private void InitConstraints()
        {
            Constraints.Add(base.TableName + "_Constraint1",
                new DataColumn[] {this.ColObjectIDParent, this.ColObjectIDChild}, true);
        }

        private void InitClass()
        {
            // String comparison, sorting and filtering in this table follow the culture of the
            // thread that builds it.
            Locale = new CultureInfo(Thread.CurrentThread.CurrentCulture.Name);
            // Each column allows DBNull and defaults to it, so a fresh row starts all-null. Only
            // the two key columns must be filled before AddRow.
            this.columnCollID = new DataColumn("CollID", typeof (Int32), string.Empty, MappingType.Element)
            {
                AllowDBNull = true,
                DefaultValue = Convert.DBNull
            };
            Columns.Add(this.columnCollID);
            this.columnObjectIDParent = new DataColumn("ObjectIDParent", typeof (Int32), string.Empty, MappingType.Element)
            {
                AllowDBNull = true,
                DefaultValue = Convert.DBNull
            };
            Columns.Add(this.columnObjectIDParent);
            this.columnObjectID1 = new DataColumn("ObjectID1", typeof (Int32), string.Empty, MappingType.Element)
            {
                AllowDBNull = true,
                DefaultValue = Convert.DBNull
            };
            Columns.Add(this.columnObjectID1);
            this.columnObjectID2 = new DataColumn("ObjectID2", typeof (Int32), string.Empty, MappingType.Element)
            {
                AllowDBNull = true,
                DefaultValue = Convert.DBNull
            };
            Columns.Add(this.columnObjectID2);
            this.columnObjectIDChild = new DataColumn("ObjectIDChild", typeof (Int32), string.Empty, MappingType.Element)
            {
                AllowDBNull = true,
                DefaultValue = Convert.DBNull
            };
            Columns.Add(this.columnObjectIDChild);
            // A longer string is refused with an ArgumentException when it is assigned to a row.
            this.columnAccNoFull1 = new DataColumn("AccNoFull1", typeof (String), string.Empty, MappingType.Element)
            {
                AllowDBNull = true,
                MaxLength = 30,
                DefaultValue = Convert.DBNull
            };
            Columns.Add(this.columnAccNoFull1);
            this.columnAccNoFull2 = new DataColumn("AccNoFull2", typeof (String), string.Empty, MappingType.Element)
            {
                AllowDBNull = true,
                MaxLength = 30,
                DefaultValue = Convert.DBNull
            };
            Columns.Add(this.columnAccNoFull2);
            this.columnAccNoFullChild = new DataColumn("AccNoFullChild", typeof (String), string.Empty, MappingType.Element)
            {
                AllowDBNull = true,
                MaxLength = 30,
                DefaultValue = Convert.DBNull
            };
            Columns.Add(this.columnAccNoFullChild);
            this.columnMatTypeID = new DataColumn("MatTypeID", typeof (Int32), string.Empty, MappingType.Element)
            {
                AllowDBNull = true,
                DefaultValue = Convert.DBNull
            };
            Columns.Add(this.columnMatTypeID);
            // SpecCount is held as text of up to 50 characters, not as a number.
            this.columnSpecCount = new DataColumn("SpecCount", typeof (String), string.Empty, MappingType.Element)
            {
                AllowDBNull = true,
                MaxLength = 50,
                DefaultValue = Convert.DBNull
            };
            Columns.Add(this.columnSpecCount);
            // Must come after all the Columns.Add calls, since the constraint refers to those
            // columns.
            this.InitConstraints();
            ExtendedProperties.Add("Generator_UserColumnsName", "ColCollID");
        }

        /// <summary>
        /// A column name missing from Columns leaves its field null, and the matching Col property
        /// then returns null.
        /// </summary>
        internal void InitVars()
        {
            this.columnCollID = Columns["CollID"];
            this.columnObjectIDParent = Columns["ObjectIDParent"];
            this.columnObjectID1 = Columns["ObjectID1"];
            this.columnObjectID2 = Columns["ObjectID2"];
            this.columnObjectIDChild = Columns["ObjectIDChild"];
            this.columnAccNoFull1 = Columns["AccNoFull1"];
            this.columnAccNoFull2 = Columns["AccNoFull2"];
            this.columnAccNoFullChild = Columns["AccNoFullChild"];
            this.columnMatTypeID = Columns["MatTypeID"];
            this.columnSpecCount = Columns["SpecCount"];
        }

        protected override DataTable CreateInstance()
        {
            return new CollObjectParentage01View();
        }

        /// <summary>
        /// Copies the schema without rows. The clone's columns are new objects, so InitVars points
        /// the clone's fields at them instead of at this table's columns.
        /// </summary>
        public override DataTable Clone()
        {
            CollObjectParentage01View cln = (CollObjectParentage01View) base.Clone();
            cln.InitVars();
            return cln;
        }

        [Browsable(false)]
        public int Count
        {
            get { return Rows.Count; }
        }

        [Browsable(false)]
        public DataColumn ColCollID
        {
            get { return this.columnCollID; }
        }

        [Browsable(false)]
        public DataColumn ColObjectIDParent
        {
            get { return this.columnObjectIDParent; }
        }

        [Browsable(false)]
        public DataColumn ColObjectID1
        {
            get { return this.columnObjectID1; }
        }

        [Browsable(false)]
        public DataColumn ColObjectID2
        {
            get { return this.columnObjectID2; }
        }

        [Browsable(false)]
        public DataColumn ColObjectIDChild
        {
            get { return this.columnObjectIDChild; }
        }

        [Browsable(false)]
        public DataColumn ColAccNoFull1
        {
            get { return this.columnAccNoFull1; }
        }

        [Browsable(false)]
        public DataColumn ColAccNoFull2
        {
            get { return this.columnAccNoFull2; }
        }

        [Browsable(false)]
        public DataColumn ColAccNoFullChild
        {
            get { return this.columnAccNoFullChild; }
        }

        [Browsable(false)]
        public DataColumn ColMatTypeID
        {
            get { return this.columnMatTypeID; }
        }

        [Browsable(false)]
        public DataColumn ColSpecCount
        {
            get { return this.columnSpecCount; }
        }

        /// <summary>
        /// PrimaryKey, Constraints and Columns forward to the base members and hide them from
        /// property browsers.
        /// </summary>
        [Browsable(false)]
        public DataColumn[] PrimaryKey
        {
            get { return base.PrimaryKey; }
            set { base.PrimaryKey = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ConstraintCollection Constraints
        {
            get { return base.Constraints; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataColumnCollection Columns
        {
            get { return base.Columns; }
        }

        /// <summary>
        /// Yields the underlying rows typed as object, so callers cast each item to
        /// CollObjectParentage01ViewRow.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return Rows.GetEnumerator();
        }

        /// <summary>
        /// An index at or past the end gives null instead of throwing. For example, with 3 rows,
        /// index 2 gives the third row and index 3 gives null. A negative index still reaches Rows
        /// and throws.
        /// </summary>
        public CollObjectParentage01ViewRow this[int index]
        {
            get { return (Rows.Count <= index) ? null : (CollObjectParentage01ViewRow) Rows[index]; }
        }

        /// <summary>
        /// Rows.Add validates the row. A null key field or a repeated parent/child pair throws, as
        /// does a row not created by this table.
        /// </summary>
        public void AddRow(CollObjectParentage01ViewRow row)
        {
            Rows.Add(row);
        }

        /// <summary>
        /// The returned row is detached and joins the table only through AddRow.
        /// </summary>
        public CollObjectParentage01ViewRow NewRow()
        {
            return (CollObjectParentage01ViewRow) base.NewRow();
        }

        /// <summary>
        /// Called by the base NewRow and when rows are loaded, so every row in this table is a
        /// CollObjectParentage01ViewRow.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new CollObjectParentage01ViewRow(builder);
        }

        /// <summary>
        /// Takes the row out of the collection entirely instead of marking it Deleted.
        /// </summary>
        public void RemoveRow(CollObjectParentage01ViewRow row)
        {
            Rows.Remove(row);
        }

        protected override Type GetRowType()
        {
            return typeof (CollObjectParentage01ViewRow);
        }
    }
}
