/*
 * Typed DataTable for CollObjectParentage records. It defines twelve columns keyed by a single
 * ObjectID primary key. Five of them, ObjectID, RegInit, RegDate, ModInit and ModDate, are
 * required, and the rest are nullable. One private field per column backs the Col properties that
 * CollObjectParentageTableRow uses. Those fields are not serialized, so deserialization and Clone
 * rebind them through InitVars. New rows come from NewRowFromBuilder, are filled, then added with
 * AddRow, and FindByObjectID looks rows up by the key.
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
    public class CollObjectParentageTable : DataTable, IEnumerable
    {
        [NonSerialized] public const string BaseTableName = "CollObjectParentage";

        /// <summary>
        /// These fields stay null until InitClass creates the columns or InitVars finds them by
        /// name.
        /// </summary>
        [NonSerialized]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn columnObjectID;

        [NonSerialized]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn columnObjectID1;

        [NonSerialized]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn columnObjectID2;

        [NonSerialized]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn columnSex1;

        [NonSerialized]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn columnSex2;

        [NonSerialized]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn columnCertain1;

        [NonSerialized]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn columnCertain2;

        [NonSerialized]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn columnComment;

        [NonSerialized]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn columnRegInit;

        [NonSerialized]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn columnRegDate;

        [NonSerialized]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn columnModInit;

        [NonSerialized]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataColumn columnModDate;

        public CollObjectParentageTable()
            : base("CollObjectParentage")
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// Copies only table-level settings from another table. That table must belong to a
        /// DataSet, since its DataSet is read. No columns are created and the column fields remain
        /// null.
        /// </summary>
        public CollObjectParentageTable(DataTable table)
            : base(table.TableName)
        {
            // Each setting is copied only when the source's value differs from its DataSet's, with
            // locales compared by culture name.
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
        /// Columns and rows come back through the base constructor, and InitVars restores the
        /// column fields.
        /// </summary>
        protected CollObjectParentageTable(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            this.InitVars();
        }

        private void InitClass()
        {
            // String comparison and sorting in this table use the culture of the thread that
            // constructs it.
            Locale = new CultureInfo(Thread.CurrentThread.CurrentCulture.Name);
            // ObjectID is required yet defaults to DBNull. A new row therefore holds null here,
            // and AddRow throws NoNullAllowedException unless a value is set first. The same holds
            // for RegInit, RegDate, ModInit and ModDate.
            this.columnObjectID = new DataColumn("ObjectID", typeof (Int32), string.Empty, MappingType.Element)
            {
                AllowDBNull = false,
                DefaultValue = Convert.DBNull
            };
            Columns.Add(this.columnObjectID);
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
            this.columnSex1 = new DataColumn("Sex1", typeof (Int32), string.Empty, MappingType.Element)
            {
                AllowDBNull = true,
                DefaultValue = Convert.DBNull
            };
            Columns.Add(this.columnSex1);
            this.columnSex2 = new DataColumn("Sex2", typeof (Int32), string.Empty, MappingType.Element)
            {
                AllowDBNull = true,
                DefaultValue = Convert.DBNull
            };
            Columns.Add(this.columnSex2);
            // Certain1 and Certain2 hold true, false or DBNull, so they have three states.
            this.columnCertain1 = new DataColumn("Certain1", typeof (Boolean), string.Empty, MappingType.Element)
            {
                AllowDBNull = true,
                DefaultValue = Convert.DBNull
            };
            Columns.Add(this.columnCertain1);
            this.columnCertain2 = new DataColumn("Certain2", typeof (Boolean), string.Empty, MappingType.Element)
            {
                AllowDBNull = true,
                DefaultValue = Convert.DBNull
            };
            Columns.Add(this.columnCertain2);
            // Comment accepts up to 512 characters, and a longer string is rejected when assigned.
            this.columnComment = new DataColumn("Comment", typeof (String), string.Empty, MappingType.Element)
            {
                AllowDBNull = true,
                MaxLength = 512,
                DefaultValue = Convert.DBNull
            };
            Columns.Add(this.columnComment);
            // RegInit and ModInit are required strings of at most 10 characters.
            this.columnRegInit = new DataColumn("RegInit", typeof (String), string.Empty, MappingType.Element)
            {
                AllowDBNull = false,
                MaxLength = 10,
                DefaultValue = Convert.DBNull
            };
            Columns.Add(this.columnRegInit);
            this.columnRegDate = new DataColumn("RegDate", typeof (DateTime), string.Empty, MappingType.Element)
            {
                AllowDBNull = false,
                DefaultValue = Convert.DBNull
            };
            Columns.Add(this.columnRegDate);
            this.columnModInit = new DataColumn("ModInit", typeof (String), string.Empty, MappingType.Element)
            {
                AllowDBNull = false,
                MaxLength = 10,
                DefaultValue = Convert.DBNull
            };
            Columns.Add(this.columnModInit);
            this.columnModDate = new DataColumn("ModDate", typeof (DateTime), string.Empty, MappingType.Element)
            {
                AllowDBNull = false,
                DefaultValue = Convert.DBNull
            };
            Columns.Add(this.columnModDate);
            // Runs after all the columns exist. The true flag makes ObjectID the primary key, so
            // duplicate ObjectID values are refused on add and FindByObjectID can search by it.
            Constraints.Add(base.TableName + "_Constraint1", new DataColumn[] {this.columnObjectID}, true);
            ExtendedProperties.Add("Generator_UserColumnsName", string.Empty);
        }

        /// <summary>
        /// A name absent from Columns leaves the matching field null, so the matching Col property
        /// returns null.
        /// </summary>
        internal void InitVars()
        {
            this.columnObjectID = Columns["ObjectID"];
            this.columnObjectID1 = Columns["ObjectID1"];
            this.columnObjectID2 = Columns["ObjectID2"];
            this.columnSex1 = Columns["Sex1"];
            this.columnSex2 = Columns["Sex2"];
            this.columnCertain1 = Columns["Certain1"];
            this.columnCertain2 = Columns["Certain2"];
            this.columnComment = Columns["Comment"];
            this.columnRegInit = Columns["RegInit"];
            this.columnRegDate = Columns["RegDate"];
            this.columnModInit = Columns["ModInit"];
            this.columnModDate = Columns["ModDate"];
        }

        protected override DataTable CreateInstance()
        {
            return new CollObjectParentageTable();
        }

        /// <summary>
        /// Copies the schema but not the rows. The clone's columns are new objects, so InitVars
        /// rebinds the clone's fields to them.
        /// </summary>
        public override DataTable Clone()
        {
            CollObjectParentageTable cln = (CollObjectParentageTable) base.Clone();
            cln.InitVars();
            return cln;
        }

        [Browsable(false)]
        public int Count
        {
            get { return Rows.Count; }
        }

        [Browsable(false)]
        public DataColumn ColObjectID
        {
            get { return this.columnObjectID; }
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
        public DataColumn ColSex1
        {
            get { return this.columnSex1; }
        }

        [Browsable(false)]
        public DataColumn ColSex2
        {
            get { return this.columnSex2; }
        }

        [Browsable(false)]
        public DataColumn ColCertain1
        {
            get { return this.columnCertain1; }
        }

        [Browsable(false)]
        public DataColumn ColCertain2
        {
            get { return this.columnCertain2; }
        }

        [Browsable(false)]
        public DataColumn ColComment
        {
            get { return this.columnComment; }
        }

        [Browsable(false)]
        public DataColumn ColRegInit
        {
            get { return this.columnRegInit; }
        }

        [Browsable(false)]
        public DataColumn ColRegDate
        {
            get { return this.columnRegDate; }
        }

        [Browsable(false)]
        public DataColumn ColModInit
        {
            get { return this.columnModInit; }
        }

        [Browsable(false)]
        public DataColumn ColModDate
        {
            get { return this.columnModDate; }
        }

        /// <summary>
        /// PrimaryKey, Constraints and Columns forward to the base members and are hidden from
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
        /// Yields the rows as object, so callers cast each one to CollObjectParentageTableRow.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return Rows.GetEnumerator();
        }

        public CollObjectParentageTableRow this[int index]
        {
            // Gives null for an index at or past the end, for example index 5 on a 5-row table. A
            // negative index goes to Rows and throws.
            get { return (Rows.Count <= index) ? null : (CollObjectParentageTableRow) Rows[index]; }
        }

        /// <summary>
        /// Adding enforces the schema: a missing required value or a duplicate ObjectID throws, as
        /// does a row created by another table.
        /// </summary>
        public void AddRow(CollObjectParentageTableRow row)
        {
            Rows.Add(row);
        }

        /// <summary>
        /// Returns a detached row that belongs to the table only after AddRow.
        /// </summary>
        public CollObjectParentageTableRow NewRow()
        {
            return (CollObjectParentageTableRow) base.NewRow();
        }

        /// <summary>
        /// The base NewRow and data loading create rows here, so every row is a
        /// CollObjectParentageTableRow.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new CollObjectParentageTableRow(builder);
        }

        /// <summary>
        /// Removes the row outright rather than marking it Deleted.
        /// </summary>
        public void RemoveRow(CollObjectParentageTableRow row)
        {
            Rows.Remove(row);
        }

        protected override Type GetRowType()
        {
            return typeof (CollObjectParentageTableRow);
        }

        /// <summary>
        /// Searches the ObjectID primary key through Rows.Find and returns null when nothing
        /// matches. For example, FindByObjectID(42) gives the row whose ObjectID is 42, or null.
        /// </summary>
        public CollObjectParentageTableRow FindByObjectID(int objectID)
        {
            return (CollObjectParentageTableRow) Rows.Find(new object[] {objectID});
        }
    }
}
