/*
 * Exposes each field of an ExStockItemTable row as an object-typed property that reads and writes
 * the underlying DataRow. Every property gets its column from the owning table's matching Col
 * property and passes it to the DataRow indexer. The row therefore keeps no state beyond what
 * DataRow holds, and the column definitions live only in the table. Rows come from the internal
 * constructor, which receives the DataRowBuilder a DataTable passes while creating a row.
 */
namespace Pellavo.Data.Common {
    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    public class ExStockItemTableRow : System.Data.DataRow {
        /// <summary>
        /// Internal, so only code in this assembly can call it; base(rb) binds the row to the
        /// DataTable that owns the builder, which is the table the Table property later returns.
        /// </summary>
        internal ExStockItemTableRow(System.Data.DataRowBuilder rb) : base(rb)
        {
        }

        /// <summary>
        /// Casts the base table to ExStockItemTable; a row held by a table of another type would
        /// make this cast throw InvalidCastException, and every Val property below would fail with
        /// it since they all go through here.
        /// </summary>
        public ExStockItemTable Table
        {
            get { return (ExStockItemTable)base.Table; }
        }

        /// <summary>
        /// Values are untyped: a field holding no value reads back as DBNull.Value rather than
        /// null, so check for DBNull before casting. A written value the column cannot store makes
        /// the DataRow indexer throw.
        /// </summary>
        public object ValExItemID
        {
            // Table is evaluated on every read and write, so the column is fetched from the owning
            // table each time rather than cached in the row.
            get { return this[Table.ColExItemID]; }
            // Assigning on an Unchanged row that is already in its table moves its RowState to
            // Modified; a row not yet added stays Detached.
            set { this[Table.ColExItemID] = value; }
        }

        public object ValJobID
        {
            get { return this[Table.ColJobID]; }
            set { this[Table.ColJobID] = value; }
        }

        public object ValExItemStatus
        {
            get { return this[Table.ColExItemStatus]; }
            set { this[Table.ColExItemStatus] = value; }
        }

        public object ValExUpdKind
        {
            get { return this[Table.ColExUpdKind]; }
            set { this[Table.ColExUpdKind] = value; }
        }

        public object ValExSourceRow
        {
            get { return this[Table.ColExSourceRow]; }
            set { this[Table.ColExSourceRow] = value; }
        }

        public object ValStockID
        {
            get { return this[Table.ColStockID]; }
            set { this[Table.ColStockID] = value; }
        }

        /// <summary>
        /// The ID and Code properties, such as ValStoreID and ValStoreCode, map to separate
        /// columns; the row does not derive one from the other.
        /// </summary>
        public object ValStoreID
        {
            get { return this[Table.ColStoreID]; }
            set { this[Table.ColStoreID] = value; }
        }

        public object ValStoreCode
        {
            get { return this[Table.ColStoreCode]; }
            set { this[Table.ColStoreCode] = value; }
        }

        public object ValTaxonID
        {
            get { return this[Table.ColTaxonID]; }
            set { this[Table.ColTaxonID] = value; }
        }

        public object ValStockTypeID
        {
            get { return this[Table.ColStockTypeID]; }
            set { this[Table.ColStockTypeID] = value; }
        }

        public object ValStockTypeCode
        {
            get { return this[Table.ColStockTypeCode]; }
            set { this[Table.ColStockTypeCode] = value; }
        }

        public object ValMatTypeID
        {
            get { return this[Table.ColMatTypeID]; }
            set { this[Table.ColMatTypeID] = value; }
        }

        public object ValMatTypeCode
        {
            get { return this[Table.ColMatTypeCode]; }
            set { this[Table.ColMatTypeCode] = value; }
        }

        /// <summary>
        /// ValStatus and ValStatusText are separate columns; writing one leaves the other
        /// unchanged.
        /// </summary>
        public object ValStatus
        {
            get { return this[Table.ColStatus]; }
            set { this[Table.ColStatus] = value; }
        }

        public object ValStatusText
        {
            get { return this[Table.ColStatusText]; }
            set { this[Table.ColStatusText] = value; }
        }

        public object ValObjectID
        {
            get { return this[Table.ColObjectID]; }
            set { this[Table.ColObjectID] = value; }
        }

        public object ValAccNoFull
        {
            get { return this[Table.ColAccNoFull]; }
            set { this[Table.ColAccNoFull] = value; }
        }

        public object ValLocID
        {
            get { return this[Table.ColLocID]; }
            set { this[Table.ColLocID] = value; }
        }

        public object ValCollector
        {
            get { return this[Table.ColCollector]; }
            set { this[Table.ColCollector] = value; }
        }

        public object ValCollDate
        {
            get { return this[Table.ColCollDate]; }
            set { this[Table.ColCollDate] = value; }
        }

        public object ValIpenNumber
        {
            get { return this[Table.ColIpenNumber]; }
            set { this[Table.ColIpenNumber] = value; }
        }

        public object ValComment
        {
            get { return this[Table.ColComment]; }
            set { this[Table.ColComment] = value; }
        }

        public object ValProvenanceID
        {
            get { return this[Table.ColProvenanceID]; }
            set { this[Table.ColProvenanceID] = value; }
        }

        public object ValProvenanceCode
        {
            get { return this[Table.ColProvenanceCode]; }
            set { this[Table.ColProvenanceCode] = value; }
        }

        public object ValDetLevelID
        {
            get { return this[Table.ColDetLevelID]; }
            set { this[Table.ColDetLevelID] = value; }
        }

        public object ValDetLevelCode
        {
            get { return this[Table.ColDetLevelCode]; }
            set { this[Table.ColDetLevelCode] = value; }
        }

        public object ValQuantity
        {
            get { return this[Table.ColQuantity]; }
            set { this[Table.ColQuantity] = value; }
        }

        public object ValProjectID
        {
            get { return this[Table.ColProjectID]; }
            set { this[Table.ColProjectID] = value; }
        }

        public object ValProjectCode
        {
            get { return this[Table.ColProjectCode]; }
            set { this[Table.ColProjectCode] = value; }
        }

        public object ValRegInit
        {
            get { return this[Table.ColRegInit]; }
            set { this[Table.ColRegInit] = value; }
        }

        public object ValRegDate
        {
            get { return this[Table.ColRegDate]; }
            set { this[Table.ColRegDate] = value; }
        }

        public object ValModInit
        {
            get { return this[Table.ColModInit]; }
            set { this[Table.ColModInit] = value; }
        }

        /// <summary>
        /// Not updated automatically when other properties change; the caller must write any
        /// modification stamp.
        /// </summary>
        public object ValModDate
        {
            get { return this[Table.ColModDate]; }
            set { this[Table.ColModDate] = value; }
        }

        public object ValStockNo
        {
            get { return this[Table.ColStockNo]; }
            set { this[Table.ColStockNo] = value; }
        }

        public object ValTaxonName
        {
            get { return this[Table.ColTaxonName]; }
            set { this[Table.ColTaxonName] = value; }
        }

        /// <summary>
        /// Like the other properties, the setter stores whatever the column accepts; this class
        /// adds no checks of its own.
        /// </summary>
        public object ValInfoURL
        {
            get { return this[Table.ColInfoURL]; }
            set { this[Table.ColInfoURL] = value; }
        }
    }
}
