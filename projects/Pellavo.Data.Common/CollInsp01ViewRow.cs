/*
 * Wraps one row of CollInsp01View with one read/write property per column. Each property indexes
 * the row by the matching column object taken from the owning table. Values are untyped objects,
 * so a read returns DBNull.Value for an unset column. On a write, DataRow converts the value and
 * checks it against the column's type and MaxLength, and also against the table's key constraint
 * once the row is in the table.
 */
namespace Pellavo.Data.Common {
	public class CollInsp01ViewRow : System.Data.DataRow {
		/// <summary>
		/// The constructor is internal and needs a DataRowBuilder, so instances come only from the
		/// table's NewRowFromBuilder; create rows with CollInsp01View.NewRow.
		/// </summary>
		internal CollInsp01ViewRow(System.Data.DataRowBuilder builder) :
                base(builder) {
    	}
    	
    	#region PROPERTIES
    	/// <summary>
    	/// Hides DataRow.Table with the typed table. The cast holds because only CollInsp01View
    	/// builds these rows. Every Val... property reads the column field through this property on
    	/// each access.
    	/// </summary>
    	public CollInsp01View Table {
    		get {
    			return ((CollInsp01View)(base.Table));
    		}
    	}

        /// <summary>
        /// Primary-key column: while the row is in the table, setting a value that another row
        /// already uses throws a ConstraintException.
        /// </summary>
        public object ValEventID {
    		get {
    			return this[Table.ColEventID];
    		}
    		set {
    			this[Table.ColEventID] = value;
    		}
    	}
    	
    	
        /// <summary>
        /// Integer column: "12" is converted and stored as 12, while a value that cannot be
        /// converted to int, such as "abc", makes the setter throw ArgumentException.
        /// </summary>
        public object ValCollID {
    		get {
    			return this[Table.ColCollID];
    		}
    		set {
    			this[Table.ColCollID] = value;
    		}
    	}
    	
    	
        public object ValEventKind {
    		get {
    			return this[Table.ColEventKind];
    		}
    		set {
    			this[Table.ColEventKind] = value;
    		}
    	}

    	
        public object ValEventNo {
    		get {
    			return this[Table.ColEventNo];
    		}
    		set {
    			this[Table.ColEventNo] = value;
    		}
    	}


        public object ValEventIDRel {
    		get {
    			return this[Table.ColEventIDRel];
    		}
    		set {
    			this[Table.ColEventIDRel] = value;
    		}
    	}
    	
    	
        /// <summary>
        /// Limited to 200 characters by the table, so a longer string throws ArgumentException.
        /// </summary>
        public object ValEventName {
    		get {
    			return this[Table.ColEventName];
    		}
    		set {
    			this[Table.ColEventName] = value;
    		}
    	}
    	
    	
        public object ValEventNameFull {
    		get {
    			return this[Table.ColEventNameFull];
    		}
    		set {
    			this[Table.ColEventNameFull] = value;
    		}
    	}
    	
    	
        public object ValEventType {
    		get {
    			return this[Table.ColEventType];
    		}
    		set {
    			this[Table.ColEventType] = value;
    		}
    	}


        public object ValEventTypeID {
    		get {
    			return this[Table.ColEventTypeID];
    		}
    		set {
    			this[Table.ColEventTypeID] = value;
    		}
    	}


        public object ValEventStatus {
    		get {
    			return this[Table.ColEventStatus];
    		}
    		set {
    			this[Table.ColEventStatus] = value;
    		}
    	}
    	
    	
        /// <summary>
        /// Stored as a string of at most 10 characters, so a read returns that string or
        /// DBNull.Value, never a DateTime.
        /// </summary>
        public object ValEventStatusDate {
    		get {
    			return this[Table.ColEventStatusDate];
    		}
    		set {
    			this[Table.ColEventStatusDate] = value;
    		}
    	}


        public object ValContactID {
    		get {
    			return this[Table.ColContactID];
    		}
    		set {
    			this[Table.ColContactID] = value;
    		}
    	}


        public object ValPriority {
    		get {
    			return this[Table.ColPriority];
    		}
    		set {
    			this[Table.ColPriority] = value;
    		}
    	}
    	
    	
        public object ValOwnerInit {
    		get {
    			return this[Table.ColOwnerInit];
    		}
    		set {
    			this[Table.ColOwnerInit] = value;
    		}
    	}
    	
    	
        public object ValReference {
    		get {
    			return this[Table.ColReference];
    		}
    		set {
    			this[Table.ColReference] = value;
    		}
    	}
    	
    	
        /// <summary>
        /// Accepts up to 2048 characters before the setter throws.
        /// </summary>
        public object ValDescr {
    		get {
    			return this[Table.ColDescr];
    		}
    		set {
    			this[Table.ColDescr] = value;
    		}
    	}
    	
    	
        public object ValStartDate {
    		get {
    			return this[Table.ColStartDate];
    		}
    		set {
    			this[Table.ColStartDate] = value;
    		}
    	}
    	
    	
        public object ValEndDate {
    		get {
    			return this[Table.ColEndDate];
    		}
    		set {
    			this[Table.ColEndDate] = value;
    		}
    	}
    	
    	
        public object ValCorrStartDate {
    		get {
    			return this[Table.ColCorrStartDate];
    		}
    		set {
    			this[Table.ColCorrStartDate] = value;
    		}
    	}
    	
    	
        public object ValCorrEndDate {
    		get {
    			return this[Table.ColCorrEndDate];
    		}
    		set {
    			this[Table.ColCorrEndDate] = value;
    		}
    	}


        public object ValInspID {
    		get {
    			return this[Table.ColInspID];
    		}
    		set {
    			this[Table.ColInspID] = value;
    		}
    	}


        public object ValEntryKind {
    		get {
    			return this[Table.ColEntryKind];
    		}
    		set {
    			this[Table.ColEntryKind] = value;
    		}
    	}
    	
    	
        public object ValEntryName {
    		get {
    			return this[Table.ColEntryName];
    		}
    		set {
    			this[Table.ColEntryName] = value;
    		}
    	}


        public object ValObjectID {
    		get {
    			return this[Table.ColObjectID];
    		}
    		set {
    			this[Table.ColObjectID] = value;
    		}
    	}


        public object ValItemID {
    		get {
    			return this[Table.ColItemID];
    		}
    		set {
    			this[Table.ColItemID] = value;
    		}
    	}


        public object ValEntryStatus {
    		get {
    			return this[Table.ColEntryStatus];
    		}
    		set {
    			this[Table.ColEntryStatus] = value;
    		}
    	}
    	
    	
        public object ValEntryStatusDate {
    		get {
    			return this[Table.ColEntryStatusDate];
    		}
    		set {
    			this[Table.ColEntryStatusDate] = value;
    		}
    	}


        public object ValOverallCondID {
    		get {
    			return this[Table.ColOverallCondID];
    		}
    		set {
    			this[Table.ColOverallCondID] = value;
    		}
    	}


        /// <summary>
        /// Like the other integer columns, it holds DBNull.Value on a new row, so callers must test
        /// for DBNull before casting the result to int.
        /// </summary>
        public object ValWorkPriority {
    		get {
    			return this[Table.ColWorkPriority];
    		}
    		set {
    			this[Table.ColWorkPriority] = value;
    		}
    	}
    	#endregion
    }
}
