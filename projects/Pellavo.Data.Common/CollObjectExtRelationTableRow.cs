/*
 * Typed row for a CollObjectExtRelationTable. Each Val property reads or writes one field of this
 * row through the DataColumn that the owning table exposes, so that table must have built its
 * columns before any property is used. Rows cannot be created with new: they come from a
 * DataRowBuilder that DataTable supplies when its row factory runs.
 */
using System.Data;

namespace Pellavo.Data.Common
{
    public class CollObjectExtRelationTableRow : System.Data.DataRow
    {
        internal CollObjectExtRelationTableRow(System.Data.DataRowBuilder builder)
            : base(builder)
        {
        }

        /// <summary>
        /// The cast on base.Table throws InvalidCastException if the row belongs to a table of some
        /// other type.
        /// </summary>
        public CollObjectExtRelationTable Table
        {
            get { return (CollObjectExtRelationTable) base.Table; }
        }

        /// <summary>
        /// Values are untyped. A null field reads back as DBNull.Value, and DataRow converts and
        /// checks each written value against the column's type.
        /// </summary>
        public object ValCollObjectExtRelationID
        {
            get { return base[this.Table.ColCollObjectExtRelationID]; }
            set { base[this.Table.ColCollObjectExtRelationID] = value; }
        }

        public object ValObjectID
        {
            get { return base[this.Table.ColObjectID]; }
            set { base[this.Table.ColObjectID] = value; }
        }

        public object ValItemID
        {
            get { return base[this.Table.ColItemID]; }
            set { base[this.Table.ColItemID] = value; }
        }

        public object ValContactID
        {
            get { return base[this.Table.ColContactID]; }
            set { base[this.Table.ColContactID] = value; }
        }

        public object ValCatalogNumber
        {
            get { return base[this.Table.ColCatalogNumber]; }
            set { base[this.Table.ColCatalogNumber] = value; }
        }

        public object ValPublish
        {
            get { return base[this.Table.ColPublish]; }
            set { base[this.Table.ColPublish] = value; }
        }

        public object ValRelationType
        {
            get { return base[this.Table.ColRelationType]; }
            set { base[this.Table.ColRelationType] = value; }
        }

        public object ValComment
        {
            get { return base[this.Table.ColComment]; }
            set { base[this.Table.ColComment] = value; }
        }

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
