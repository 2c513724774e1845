/*
 * Typed row for CollObjectParentage01View. Each Val property reads or writes one field through the
 * DataColumn held by the owning view, so it depends on that view's column fields having been set
 * by InitClass or InitVars. Rows are built only by the view's NewRowFromBuilder, through the
 * internal constructor.
 */
using System.Data;

namespace Pellavo.Data.Common
{
    public class CollObjectParentage01ViewRow : System.Data.DataRow
    {
        internal CollObjectParentage01ViewRow(System.Data.DataRowBuilder builder)
            : base(builder)
        {
        }

        /// <summary>
        /// The cast throws InvalidCastException, on any Val access, if the row is owned by a table
        /// of another type.
        /// </summary>
        public CollObjectParentage01View Table
        {
            get { return (CollObjectParentage01View) base.Table; }
        }

        /// <summary>
        /// Values are untyped. A null field reads back as DBNull.Value, and writes are converted to
        /// the column's type, so CollID takes Int32 values.
        /// </summary>
        public object ValCollID
        {
            get { return base[this.Table.ColCollID]; }
            set { base[this.Table.ColCollID] = value; }
        }

        public object ValObjectIDParent
        {
            get { return base[this.Table.ColObjectIDParent]; }
            set { base[this.Table.ColObjectIDParent] = value; }
        }

        public object ValObjectID1
        {
            get { return base[this.Table.ColObjectID1]; }
            set { base[this.Table.ColObjectID1] = value; }
        }

        public object ValObjectID2
        {
            get { return base[this.Table.ColObjectID2]; }
            set { base[this.Table.ColObjectID2] = value; }
        }

        public object ValObjectIDChild
        {
            get { return base[this.Table.ColObjectIDChild]; }
            set { base[this.Table.ColObjectIDChild] = value; }
        }

        public object ValAccNoFull1
        {
            get { return base[this.Table.ColAccNoFull1]; }
            set { base[this.Table.ColAccNoFull1] = value; }
        }

        public object ValAccNoFull2
        {
            get { return base[this.Table.ColAccNoFull2]; }
            set { base[this.Table.ColAccNoFull2] = value; }
        }

        public object ValAccNoFullChild
        {
            get { return base[this.Table.ColAccNoFullChild]; }
            set { base[this.Table.ColAccNoFullChild] = value; }
        }

        public object ValMatTypeID
        {
            get { return base[this.Table.ColMatTypeID]; }
            set { base[this.Table.ColMatTypeID] = value; }
        }

        public object ValSpecCount
        {
            get { return base[this.Table.ColSpecCount]; }
            set { base[this.Table.ColSpecCount] = value; }
        }
    }
}
