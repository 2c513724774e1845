/*
 * Exposes one record of ExCollEventEntryTable as named properties, each of which reads or writes a
 * single field through the DataRow indexer. The indexer is given a column member supplied by the
 * owning table. Every property goes through the Table property, so the row must belong to an
 * ExCollEventEntryTable for any accessor to work. Values are typed as object, so callers see
 * DBNull.Value for empty fields and must cast results themselves. Writes pass through the standard
 * DataRow machinery, which applies the column's type conversion, constraints and change tracking.
 */
using System.Data;
using System.Xml.Serialization;

namespace Pellavo.Data.Common {
    /// <summary>
    /// Deriving from DataRow ties each instance to one table, and the base class handles row state
    /// (Added, Modified, Deleted, Detached) and version tracking.
    /// </summary>
    public class ExCollEventEntryTableRow : DataRow {
        /// <summary>
        /// The constructor is internal and DataRowBuilder has no public constructor, so instances
        /// come from the table's row-creation path rather than from code in other assemblies.
        /// </summary>
        internal ExCollEventEntryTableRow(DataRowBuilder @as) : 
                base(@as) {
        }
        /// <summary>
        /// This hides DataRow.Table with the typed table. Code that holds the row as a plain
        /// DataRow still gets the untyped DataTable from the base property.
        /// </summary>
        public new ExCollEventEntryTable Table {
            get {
                // The cast throws InvalidCastException if the row sits in a table of another type.
                // A Detached row created by the table still reports that table here.
                return ((ExCollEventEntryTable)(base.Table));
            }
        }
        /// <summary>
        /// Each property below follows one pattern: fetch the column from the typed table, then use
        /// the base indexer. Reading a row in Deleted state throws DeletedRowInaccessibleException,
        /// and an empty field comes back as DBNull.Value rather than null.
        /// </summary>
        public object ValExItemID {
            get {
                return this[this.Table.ColExItemID];
            }
            set {
                // Outside BeginEdit the assignment changes the current value at once. Inside an
                // edit it stays proposed until EndEdit or CancelEdit. If the column cannot convert
                // the value, an ArgumentException is raised.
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
        public object ValExSourceRow {
            get {
                return this[this.Table.ColExSourceRow];
            }
            set {
                this[this.Table.ColExSourceRow] = value;
            }
        }
        /// <summary>
        /// Keys and plain data fields are handled the same way, so any key rule depends on the
        /// table's column and constraint setup.
        /// </summary>
        public object ValEventEntryID {
            get {
                return this[this.Table.ColEventEntryID];
            }
            set {
                this[this.Table.ColEventEntryID] = value;
            }
        }
        public object ValEventID {
            get {
                return this[this.Table.ColEventID];
            }
            set {
                this[this.Table.ColEventID] = value;
            }
        }
        public object ValEntryKind {
            get {
                return this[this.Table.ColEntryKind];
            }
            set {
                this[this.Table.ColEntryKind] = value;
            }
        }
        public object ValEntryName {
            get {
                return this[this.Table.ColEntryName];
            }
            set {
                this[this.Table.ColEntryName] = value;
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
        public object ValPlaceID {
            get {
                return this[this.Table.ColPlaceID];
            }
            set {
                this[this.Table.ColPlaceID] = value;
            }
        }
        public object ValEntryStatus {
            get {
                return this[this.Table.ColEntryStatus];
            }
            set {
                this[this.Table.ColEntryStatus] = value;
            }
        }
        /// <summary>
        /// Date fields are also exposed as object, so callers test for DBNull.Value before casting
        /// to the column's stored type.
        /// </summary>
        public object ValEntryStatusDate {
            get {
                return this[this.Table.ColEntryStatusDate];
            }
            set {
                this[this.Table.ColEntryStatusDate] = value;
            }
        }
        public object ValEntryInfo1 {
            get {
                return this[this.Table.ColEntryInfo1];
            }
            set {
                this[this.Table.ColEntryInfo1] = value;
            }
        }
        public object ValEntryInfo2 {
            get {
                return this[this.Table.ColEntryInfo2];
            }
            set {
                this[this.Table.ColEntryInfo2] = value;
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
        public object ValSortseq {
            get {
                return this[this.Table.ColSortseq];
            }
            set {
                this[this.Table.ColSortseq] = value;
            }
        }
        public object ValRegInit {
            get {
                return this[this.Table.ColRegInit];
            }
            set {
                this[this.Table.ColRegInit] = value;
            }
        }
        /// <summary>
        /// Nothing here fills in registration or modification fields automatically; they hold
        /// whatever a caller or a data load assigned.
        /// </summary>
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
        public object ValImageFull {
            get {
                return this[this.Table.ColImageFull];
            }
            set {
                this[this.Table.ColImageFull] = value;
            }
        }
        public object ValEntryNumber {
            get {
                return this[this.Table.ColEntryNumber];
            }
            set {
                this[this.Table.ColEntryNumber] = value;
            }
        }
        public object ValEntryDescr {
            get {
                return this[this.Table.ColEntryDescr];
            }
            set {
                this[this.Table.ColEntryDescr] = value;
            }
        }
        public object ValPlaceTypeID {
            get {
                return this[this.Table.ColPlaceTypeID];
            }
            set {
                this[this.Table.ColPlaceTypeID] = value;
            }
        }
        public object ValPlaceTypeCode {
            get {
                return this[this.Table.ColPlaceTypeCode];
            }
            set {
                this[this.Table.ColPlaceTypeCode] = value;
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
        /// <summary>
        /// As with every property in this class, the setter does no checking of its own. Any limits
        /// on the value come from the column definition in the owning table.
        /// </summary>
        public object ValImageFile {
            get {
                return this[this.Table.ColImageFile];
            }
            set {
                this[this.Table.ColImageFile] = value;
            }
        }
    }
}
