#pragma warning disable 1591

namespace Pellavo.Data.Common {
    using System.Data;
    
    
    public class CollEventTableRow : System.Data.DataRow {
        /// <summary>
        /// The constructor is internal and needs a DataRowBuilder, which DataTable's row creation
        /// supplies, so callers get rows from a table rather than constructing them.
        /// </summary>
        internal CollEventTableRow(System.Data.DataRowBuilder rb) : 
                base(rb) {
        }
        
        /// <summary>
        /// Casts DataRow.Table to CollEventTable and throws InvalidCastException if the row belongs
        /// to a table of another type; every ValX property goes through this cast on each access.
        /// </summary>
        public CollEventTable Table {
            get {
                return ((CollEventTable)(base.Table));
            }
        }
        
        /// <summary>
        /// The column is fetched again through Table.ColEventID on each access, so if that accessor
        /// returns null the DataRow indexer throws ArgumentNullException instead of reading a cell.
        /// </summary>
        public object ValEventID {
            get {
                return this[this.Table.ColEventID];
            }
            set {
                this[this.Table.ColEventID] = value;
            }
        }
        
        /// <summary>
        /// The DataRow indexer rejects a DataColumn of another table with an ArgumentException,
        /// which is why each column is taken from this row's own Table and not from a shared
        /// instance.
        /// </summary>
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
        
        public object ValEventNo {
            get {
                return this[this.Table.ColEventNo];
            }
            set {
                this[this.Table.ColEventNo] = value;
            }
        }
        
        /// <summary>
        /// The setter converts the value to the column's data type, and a value that cannot be
        /// converted throws an ArgumentException from the indexer.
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
        /// Between BeginEdit and EndEdit an assignment is held as the proposed value and the getter
        /// returns it; EndEdit commits it and CancelEdit discards it.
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
        /// An empty cell comes back as DBNull.Value rather than zero, so casting the result of
        /// ValExpCost or ValActCost straight to a numeric type throws InvalidCastException.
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
        /// An unset date is returned as DBNull.Value, and unboxing that as DateTime throws
        /// InvalidCastException.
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
        /// Each assignment raises the table's ColumnChanging and ColumnChanged events before and
        /// after the cell changes, so handlers on the table see writes made through these
        /// properties.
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
        
        public object ValEventEntryKind {
            get {
                return this[this.Table.ColEventEntryKind];
            }
            set {
                this[this.Table.ColEventEntryKind] = value;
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
        
        public object ValUseRoute {
            get {
                return this[this.Table.ColUseRoute];
            }
            set {
                this[this.Table.ColUseRoute] = value;
            }
        }
        
        public object ValConditionID {
            get {
                return this[this.Table.ColConditionID];
            }
            set {
                this[this.Table.ColConditionID] = value;
            }
        }
        
        /// <summary>
        /// On a row that is already in its table and not in edit mode, an assignment is committed
        /// at once and RowState moves from Unchanged to Modified until AcceptChanges runs.
        /// </summary>
        public object ValNote {
            get {
                return this[this.Table.ColNote];
            }
            set {
                this[this.Table.ColNote] = value;
            }
        }
        
        public object ValContact2ID {
            get {
                return this[this.Table.ColContact2ID];
            }
            set {
                this[this.Table.ColContact2ID] = value;
            }
        }
        
        public object ValDocFileName {
            get {
                return this[this.Table.ColDocFileName];
            }
            set {
                this[this.Table.ColDocFileName] = value;
            }
        }
        
        public object ValDocType {
            get {
                return this[this.Table.ColDocType];
            }
            set {
                this[this.Table.ColDocType] = value;
            }
        }
        
        public object ValDocContent {
            get {
                return this[this.Table.ColDocContent];
            }
            set {
                this[this.Table.ColDocContent] = value;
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
        /// Reading a row whose RowState is Deleted throws DeletedRowInaccessibleException, because
        /// the getter reads the default version, which a deleted row no longer has.
        /// </summary>
        public object ValProjectID {
            get {
                return this[this.Table.ColProjectID];
            }
            set {
                this[this.Table.ColProjectID] = value;
            }
        }
    }
}

#pragma warning restore 1591
