/*
 * Typed row for CollObjectParentageTable. Each Val property reads or writes one field through the
 * DataColumn that the owning table keeps, so it relies on that table's column fields having been
 * set by InitClass or InitVars. Instances come only from the table's NewRowFromBuilder, through
 * the internal constructor.
 */
using System.Data;

namespace Pellavo.Data.Common
{
    /// <summary>
    /// Represents strongly named DataRow class.
    /// </summary>
    public class CollObjectParentageTableRow : System.Data.DataRow
    {
        internal CollObjectParentageTableRow(System.Data.DataRowBuilder builder)
            : base(builder)
        {
        }

        /// <summary>
        /// The cast fails with InvalidCastException if the row's table is not a
        /// CollObjectParentageTable.
        /// </summary>
        public CollObjectParentageTable Table
        {
            get { return (CollObjectParentageTable) base.Table; }
        }

        /// <summary>
        /// Access is untyped: null fields read as DBNull.Value, and writes are converted to the
        /// column type. ObjectID is the key, so changing it on an added row is checked against the
        /// other rows for duplicates.
        /// </summary>
        public object ValObjectID
        {
            get { return base[this.Table.ColObjectID]; }
            set { base[this.Table.ColObjectID] = value; }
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

        public object ValSex1
        {
            get { return base[this.Table.ColSex1]; }
            set { base[this.Table.ColSex1] = value; }
        }

        public object ValSex2
        {
            get { return base[this.Table.ColSex2]; }
            set { base[this.Table.ColSex2] = value; }
        }

        public object ValCertain1
        {
            get { return base[this.Table.ColCertain1]; }
            set { base[this.Table.ColCertain1] = value; }
        }

        public object ValCertain2
        {
            get { return base[this.Table.ColCertain2]; }
            set { base[this.Table.ColCertain2] = value; }
        }

        public object ValComment
        {
            get { return base[this.Table.ColComment]; }
            set { base[this.Table.ColComment] = value; }
        }

        /// <summary>
        /// RegInit takes strings of at most 10 characters, and longer ones are rejected on
        /// assignment.
        /// </summary>
        public object ValRegInit
        {
            get { return base[this.Table.ColRegInit]; }
            set { base[this.Table.ColRegInit] = value; }
        }

        public object ValRegDate
        {
            get { return base[this.Table.ColRegDate]; }
            set { base[this.Table.ColRegDate] = value; }
        }

        public object ValModInit
        {
            get { return base[this.Table.ColModInit]; }
            set { base[this.Table.ColModInit] = value; }
        }

        public object ValModDate
        {
            get { return base[this.Table.ColModDate]; }
            set { base[this.Table.ColModDate] = value; }
        }
    }
}
