/*
 * Wraps one record of an ExCollEventTable so callers can read and write its cells through named
 * properties instead of column indexes or names. Every property takes its DataColumn from the
 * owning table's matching Col member and goes through the base DataRow indexer. Type checks,
 * change tracking, row-state changes and change events all come from that indexer, not from this
 * class. Values travel as object, so empty cells come back as DBNull.Value, and callers must test
 * for that before casting.
 */
namespace Pellavo.Data.Common {
    /// <summary>
    /// Extends DataRow and adds no fields, so all cell data lives in the table's column storage. A
    /// row stays valid only as long as the table that built it keeps those columns.
    /// </summary>
    public class ExCollEventTableRow : System.Data.DataRow {
    
        /// <summary>
        /// Internal with a DataRowBuilder parameter, so code outside the assembly cannot construct
        /// a row directly. Rows are normally produced through the table's NewRow machinery, which
        /// supplies the builder and ties the row to its table before any property is read.
        /// </summary>
        internal ExCollEventTableRow(System.Data.DataRowBuilder @as) : 
                base(@as) {
        }
    
        /// <summary>
        /// Casts the base Table to the typed table so the getters and setters below can reach its
        /// Col members. The cast succeeds for rows built by an ExCollEventTable. Any other table
        /// type would throw InvalidCastException on first property access.
        /// </summary>
        public ExCollEventTable Table {
            get {
                return ((ExCollEventTable)(base.Table));
            }
        }

        /// <summary>
        /// Getter and setter both look the column up afresh on each call, so they follow whatever
        /// DataColumn the table currently exposes under ColExItemID. A column that does not belong
        /// to this row's table makes the indexer throw ArgumentException.
        /// </summary>
        public object ValExItemID {
            get {
                return this[this.Table.ColExItemID];
            }
            set {
                this[this.Table.ColExItemID] = value;
            }
        }
        
        /// <summary>
        /// On a row marked Deleted, reading the current version through the indexer throws
        /// DeletedRowInaccessibleException. Assigning here on an Unchanged row moves it to
        /// Modified.
        /// </summary>
        public object ValJobID {
            get {
                return this[this.Table.ColJobID];
            }
            set {
                this[this.Table.ColJobID] = value;
            }
        }
        
        /// <summary>
        /// Accepts any object. The DataRow indexer, not this property, decides whether the value
        /// fits the column's DataType, and it throws ArgumentException when the value cannot be
        /// stored.
        /// </summary>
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
        /// Like its neighbours, this property returns the stored object itself, so the same cell
        /// can be read back without loss or conversion.
        /// </summary>
        public object ValExSourceRow {
            get {
                return this[this.Table.ColExSourceRow];
            }
            set {
                this[this.Table.ColExSourceRow] = value;
            }
        }
        
        /// <summary>
        /// Example: after ValEventID = 7 on an Int32 column, reading gives a boxed 7 and
        /// (int)row.ValEventID yields 7. If the cell is empty, the same cast throws
        /// InvalidCastException because the getter returns DBNull.Value.
        /// </summary>
        public object ValEventID {
            get {
                return this[this.Table.ColEventID];
            }
            set {
                this[this.Table.ColEventID] = value;
            }
        }
        
        public object ValCollID {
            get {
                return this[this.Table.ColCollID];
            }
            set {
                this[this.Table.ColCollID] = value;
            }
        }
        
        public object ValEventKind {
            get {
                return this[this.Table.ColEventKind];
            }
            set {
                this[this.Table.ColEventKind] = value;
            }
        }
        
        public object ValEventEntryKind {
            get {
                return this[this.Table.ColEventEntryKind];
            }
            set {
                this[this.Table.ColEventEntryKind] = value;
            }
        }
        
        public object ValEventNo {
            get {
                return this[this.Table.ColEventNo];
            }
            set {
                this[this.Table.ColEventNo] = value;
            }
        }
        
        /// <summary>
        /// Assigning DBNull.Value clears the cell. Whether that is allowed depends on the column's
        /// AllowDBNull setting, which the indexer enforces at assignment time.
        /// </summary>
        public object ValEventIDRel {
            get {
                return this[this.Table.ColEventIDRel];
            }
            set {
                this[this.Table.ColEventIDRel] = value;
            }
        }
        
        public object ValEventNameFull {
            get {
                return this[this.Table.ColEventNameFull];
            }
            set {
                this[this.Table.ColEventNameFull] = value;
            }
        }
        
        public object ValEventName {
            get {
                return this[this.Table.ColEventName];
            }
            set {
                this[this.Table.ColEventName] = value;
            }
        }
        
        public object ValEventType {
            get {
                return this[this.Table.ColEventType];
            }
            set {
                this[this.Table.ColEventType] = value;
            }
        }
        
        public object ValEventTypeID {
            get {
                return this[this.Table.ColEventTypeID];
            }
            set {
                this[this.Table.ColEventTypeID] = value;
            }
        }
        
        public object ValEventStatus {
            get {
                return this[this.Table.ColEventStatus];
            }
            set {
                this[this.Table.ColEventStatus] = value;
            }
        }
        
        /// <summary>
        /// Date-bearing properties expose object rather than DateTime, so an unset date and a set
        /// one share this one property. Callers should check for DBNull.Value before converting.
        /// </summary>
        public object ValEventStatusDate {
            get {
                return this[this.Table.ColEventStatusDate];
            }
            set {
                this[this.Table.ColEventStatusDate] = value;
            }
        }
        
        public object ValDescr {
            get {
                return this[this.Table.ColDescr];
            }
            set {
                this[this.Table.ColDescr] = value;
            }
        }
        
        public object ValContactID {
            get {
                return this[this.Table.ColContactID];
            }
            set {
                this[this.Table.ColContactID] = value;
            }
        }
        
        public object ValContactPerson {
            get {
                return this[this.Table.ColContactPerson];
            }
            set {
                this[this.Table.ColContactPerson] = value;
            }
        }
        
        public object ValPriority {
            get {
                return this[this.Table.ColPriority];
            }
            set {
                this[this.Table.ColPriority] = value;
            }
        }
        
        public object ValOwnerInit {
            get {
                return this[this.Table.ColOwnerInit];
            }
            set {
                this[this.Table.ColOwnerInit] = value;
            }
        }
        
        public object ValReference {
            get {
                return this[this.Table.ColReference];
            }
            set {
                this[this.Table.ColReference] = value;
            }
        }
        
        /// <summary>
        /// Writing inside a BeginEdit block defers the column constraint checks until EndEdit.
        /// Outside such a block they run on each assignment, including this one.
        /// </summary>
        public object ValExpCost {
            get {
                return this[this.Table.ColExpCost];
            }
            set {
                this[this.Table.ColExpCost] = value;
            }
        }
        
        public object ValActCost {
            get {
                return this[this.Table.ColActCost];
            }
            set {
                this[this.Table.ColActCost] = value;
            }
        }
        
        /// <summary>
        /// A setter writes only its own cell. Nothing here checks that the start and end values
        /// agree, so such checks must happen in the callers or in table constraints.
        /// </summary>
        public object ValStartDate {
            get {
                return this[this.Table.ColStartDate];
            }
            set {
                this[this.Table.ColStartDate] = value;
            }
        }
        
        public object ValEndDate {
            get {
                return this[this.Table.ColEndDate];
            }
            set {
                this[this.Table.ColEndDate] = value;
            }
        }
        
        /// <summary>
        /// Both correction dates go through the same indexer path as the other dates, with the same
        /// DBNull handling on read.
        /// </summary>
        public object ValCorrStartDate {
            get {
                return this[this.Table.ColCorrStartDate];
            }
            set {
                this[this.Table.ColCorrStartDate] = value;
            }
        }
        
        public object ValCorrEndDate {
            get {
                return this[this.Table.ColCorrEndDate];
            }
            set {
                this[this.Table.ColCorrEndDate] = value;
            }
        }
        
        /// <summary>
        /// The four action-date properties map one to one onto four distinct columns of the table.
        /// </summary>
        public object ValOutAction1Date {
            get {
                return this[this.Table.ColOutAction1Date];
            }
            set {
                this[this.Table.ColOutAction1Date] = value;
            }
        }
        
        public object ValOutAction2Date {
            get {
                return this[this.Table.ColOutAction2Date];
            }
            set {
                this[this.Table.ColOutAction2Date] = value;
            }
        }
        
        public object ValInAction1Date {
            get {
                return this[this.Table.ColInAction1Date];
            }
            set {
                this[this.Table.ColInAction1Date] = value;
            }
        }
        
        public object ValInAction2Date {
            get {
                return this[this.Table.ColInAction2Date];
            }
            set {
                this[this.Table.ColInAction2Date] = value;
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
        
        public object ValRegInit {
            get {
                return this[this.Table.ColRegInit];
            }
            set {
                this[this.Table.ColRegInit] = value;
            }
        }
        
        /// <summary>
        /// Each assignment raises the table's ColumnChanging and ColumnChanged events. Handlers
        /// attached there see writes made through this property as ordinary cell changes.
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
        
        /// <summary>
        /// Nothing in this class fills the registration or modification values automatically.
        /// Whatever the caller assigns is what gets stored.
        /// </summary>
        public object ValModDate {
            get {
                return this[this.Table.ColModDate];
            }
            set {
                this[this.Table.ColModDate] = value;
            }
        }
        
        public object ValContactCode {
            get {
                return this[this.Table.ColContactCode];
            }
            set {
                this[this.Table.ColContactCode] = value;
            }
        }
        
        public object ValEventTypeCode {
            get {
                return this[this.Table.ColEventTypeCode];
            }
            set {
                this[this.Table.ColEventTypeCode] = value;
            }
        }
        
        /// <summary>
        /// An ID property and its Code partner are separate cells, and writing one leaves the other
        /// untouched. Keeping them consistent is up to the caller.
        /// </summary>
        public object ValConditionID {
            get {
                return this[this.Table.ColConditionID];
            }
            set {
                this[this.Table.ColConditionID] = value;
            }
        }
        
        public object ValConditionCode {
            get {
                return this[this.Table.ColConditionCode];
            }
            set {
                this[this.Table.ColConditionCode] = value;
            }
        }
        
        public object ValNote {
            get {
                return this[this.Table.ColNote];
            }
            set {
                this[this.Table.ColNote] = value;
            }
        }
        
        /// <summary>
        /// The second contact has its own ID and code columns, which are independent of
        /// ValContactID and ValContactCode.
        /// </summary>
        public object ValContact2ID {
            get {
                return this[this.Table.ColContact2ID];
            }
            set {
                this[this.Table.ColContact2ID] = value;
            }
        }
        
        public object ValContact2Code {
            get {
                return this[this.Table.ColContact2Code];
            }
            set {
                this[this.Table.ColContact2Code] = value;
            }
        }
        
        public object ValProjectID {
            get {
                return this[this.Table.ColProjectID];
            }
            set {
                this[this.Table.ColProjectID] = value;
            }
        }
        
        /// <summary>
        /// Like every property in this class, this one forwards straight to the column indexer and
        /// adds no caching, so reads always reflect the row's current version.
        /// </summary>
        public object ValProjectCode {
            get {
                return this[this.Table.ColProjectCode];
            }
            set {
                this[this.Table.ColProjectCode] = value;
            }
        }
    }
}
