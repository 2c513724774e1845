/*
 * Gives callers typed, per-column access to one row of an ExImageTable. Each Val property gets and
 * sets one cell through the owning table's Col property with the same suffix. It then uses the
 * standard DataRow column indexer, so the column's own type, null and length rules are checked
 * when a value is written. Rows come into being only through the internal constructor. That
 * constructor takes the DataRowBuilder that a DataTable supplies when it creates a row, so
 * instances are obtained from the table rather than built directly.
 */
namespace Pellavo.Data.Common {
    
    
    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    public class ExImageTableRow : global::System.Data.DataRow {
        
        /// <summary>
        /// Internal, so only code in this assembly can create a row. The builder comes from the
        /// DataTable that is creating the row and ties the row to that table, which is what the
        /// Table property later reads back.
        /// </summary>
        internal ExImageTableRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
        }
        
        /// <summary>
        /// Casts the untyped base Table to ExImageTable. Every Val accessor below depends on this
        /// cast, since it looks up its DataColumn through the typed table that created the row.
        /// </summary>
        public ExImageTable Table {
            get {
                return ((ExImageTable)(base.Table));
            }
        }
        
        /// <summary>
        /// The getter returns whatever the cell holds, and an empty cell gives DBNull.Value rather
        /// than null, so callers must test for DBNull before casting. The setter hands the value to
        /// DataRow, which converts it to the column's data type and throws if it cannot.
        /// </summary>
        public object ValExItemID {
            get {
                return this[this.Table.ColExItemID];
            }
            set {
                this[this.Table.ColExItemID] = value;
            }
        }
        
        public object ValJobID {
            get {
                return this[this.Table.ColJobID];
            }
            set {
                this[this.Table.ColJobID] = value;
            }
        }
        
        public object ValExItemStatus {
            get {
                return this[this.Table.ColExItemStatus];
            }
            set {
                this[this.Table.ColExItemStatus] = value;
            }
        }
        
        public object ValExUpdKind {
            get {
                return this[this.Table.ColExUpdKind];
            }
            set {
                this[this.Table.ColExUpdKind] = value;
            }
        }
        
        /// <summary>
        /// The column object is fetched from the table on every get and set, and nothing is cached
        /// in the row. On a row in the Deleted state, both reading and writing its current value
        /// throw, as DataRow does for any column.
        /// </summary>
        public object ValExSourceRow {
            get {
                return this[this.Table.ColExSourceRow];
            }
            set {
                this[this.Table.ColExSourceRow] = value;
            }
        }
        
        public object ValImageID {
            get {
                return this[this.Table.ColImageID];
            }
            set {
                this[this.Table.ColImageID] = value;
            }
        }
        
        public object ValObjectID {
            get {
                return this[this.Table.ColObjectID];
            }
            set {
                this[this.Table.ColObjectID] = value;
            }
        }
        
        public object ValItemID {
            get {
                return this[this.Table.ColItemID];
            }
            set {
                this[this.Table.ColItemID] = value;
            }
        }
        
        public object ValTaxonID {
            get {
                return this[this.Table.ColTaxonID];
            }
            set {
                this[this.Table.ColTaxonID] = value;
            }
        }
        
        public object ValImageType {
            get {
                return this[this.Table.ColImageType];
            }
            set {
                this[this.Table.ColImageType] = value;
            }
        }
        
        public object ValStatusType {
            get {
                return this[this.Table.ColStatusType];
            }
            set {
                this[this.Table.ColStatusType] = value;
            }
        }
        
        /// <summary>
        /// For a row already in the table, a successful write moves its RowState from Unchanged to
        /// Modified. A row from NewRow that has not been added stays Detached, and the value is
        /// only stored.
        /// </summary>
        public object ValImageFull {
            get {
                return this[this.Table.ColImageFull];
            }
            set {
                this[this.Table.ColImageFull] = value;
            }
        }
        
        public object ValImageThumb {
            get {
                return this[this.Table.ColImageThumb];
            }
            set {
                this[this.Table.ColImageThumb] = value;
            }
        }
        
        public object ValOrigin {
            get {
                return this[this.Table.ColOrigin];
            }
            set {
                this[this.Table.ColOrigin] = value;
            }
        }
        
        public object ValProvider {
            get {
                return this[this.Table.ColProvider];
            }
            set {
                this[this.Table.ColProvider] = value;
            }
        }
        
        public object ValImageSizePix {
            get {
                return this[this.Table.ColImageSizePix];
            }
            set {
                this[this.Table.ColImageSizePix] = value;
            }
        }
        
        public object ValImageSizeByte {
            get {
                return this[this.Table.ColImageSizeByte];
            }
            set {
                this[this.Table.ColImageSizeByte] = value;
            }
        }
        
        public object ValImageDate {
            get {
                return this[this.Table.ColImageDate];
            }
            set {
                this[this.Table.ColImageDate] = value;
            }
        }
        
        public object ValOrigFilename {
            get {
                return this[this.Table.ColOrigFilename];
            }
            set {
                this[this.Table.ColOrigFilename] = value;
            }
        }
        
        public object ValImageProps {
            get {
                return this[this.Table.ColImageProps];
            }
            set {
                this[this.Table.ColImageProps] = value;
            }
        }
        
        public object ValComment {
            get {
                return this[this.Table.ColComment];
            }
            set {
                this[this.Table.ColComment] = value;
            }
        }
        
        /// <summary>
        /// Each assignment outside an edit is checked and raises the column change events on its
        /// own. To set several Val properties as one change, call BeginEdit on the row first and
        /// EndEdit afterwards, which defers those checks until EndEdit.
        /// </summary>
        public object ValRegInit {
            get {
                return this[this.Table.ColRegInit];
            }
            set {
                this[this.Table.ColRegInit] = value;
            }
        }
        
        public object ValRegDate {
            get {
                return this[this.Table.ColRegDate];
            }
            set {
                this[this.Table.ColRegDate] = value;
            }
        }
        
        public object ValModInit {
            get {
                return this[this.Table.ColModInit];
            }
            set {
                this[this.Table.ColModInit] = value;
            }
        }
        
        public object ValModDate {
            get {
                return this[this.Table.ColModDate];
            }
            set {
                this[this.Table.ColModDate] = value;
            }
        }
        
        public object ValImageFile {
            get {
                return this[this.Table.ColImageFile];
            }
            set {
                this[this.Table.ColImageFile] = value;
            }
        }
        
        public object ValImageLibId {
            get {
                return this[this.Table.ColImageLibId];
            }
            set {
                this[this.Table.ColImageLibId] = value;
            }
        }
        
        public object ValImageURL {
            get {
                return this[this.Table.ColImageURL];
            }
            set {
                this[this.Table.ColImageURL] = value;
            }
        }
        
        public object ValImageUuid {
            get {
                return this[this.Table.ColImageUuid];
            }
            set {
                this[this.Table.ColImageUuid] = value;
            }
        }
        
        public object ValLicenseID {
            get {
                return this[this.Table.ColLicenseID];
            }
            set {
                this[this.Table.ColLicenseID] = value;
            }
        }
        
        /// <summary>
        /// Like the others, this reads the row's default version of the cell. Between BeginEdit and
        /// EndEdit that is the proposed value just assigned, and otherwise it is the current value.
        /// </summary>
        public object ValLicenseCode {
            get {
                return this[this.Table.ColLicenseCode];
            }
            set {
                this[this.Table.ColLicenseCode] = value;
            }
        }
    }
}
