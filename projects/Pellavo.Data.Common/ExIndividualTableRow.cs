/*
 * Holds one ExIndividualTable record and exposes each of that table's columns as an object-typed
 * Val property. Each accessor fetches its column through the table's Col property and then uses
 * the DataRow indexer. Values written there are checked against the type, AllowDBNull and
 * MaxLength settings made in InitClass. Instances come only from the table's row factory,
 * NewRowFromBuilder.
 */
namespace Pellavo.Data.Common {
    
    
    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    public class ExIndividualTableRow : global::System.Data.DataRow {
        
        /// <summary>
        /// ExIndividualTable.NewRowFromBuilder calls this with the builder the base DataTable
        /// supplies, both for NewRow and for rows the base class creates itself.
        /// </summary>
        internal ExIndividualTableRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
        }

        /// <summary>
        /// The cast succeeds for rows made by ExIndividualTable, which is where every Val accessor
        /// gets its columns. It can return columns that are null if InitVars has not run on that
        /// table.
        /// </summary>
        public ExIndividualTable Table {
            get {
                return ((ExIndividualTable)(base.Table));
            }
        }
        
        /// <summary>
        /// ExItemID is the table's primary key, so DBNull is rejected and a value already used by
        /// another row in the table throws ConstraintException. Changing it on an added row changes
        /// which call to FindByExItemID finds this row.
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
        
        public object ValExSourceRow {
            get {
                return this[this.Table.ColExSourceRow];
            }
            set {
                this[this.Table.ColExSourceRow] = value;
            }
        }
        
        public object ValIndID {
            get {
                return this[this.Table.ColIndID];
            }
            set {
                this[this.Table.ColIndID] = value;
            }
        }
        
        /// <summary>
        /// LastName is required and limited to 50 characters. A new row holds DBNull here until it
        /// is set, and AddRow fails while it stays DBNull.
        /// </summary>
        public object ValLastName {
            get {
                return this[this.Table.ColLastName];
            }
            set {
                this[this.Table.ColLastName] = value;
            }
        }
        
        public object ValFirstName {
            get {
                return this[this.Table.ColFirstName];
            }
            set {
                this[this.Table.ColFirstName] = value;
            }
        }
        
        public object ValAbbrevName {
            get {
                return this[this.Table.ColAbbrevName];
            }
            set {
                this[this.Table.ColAbbrevName] = value;
            }
        }
        
        public object ValTitle {
            get {
                return this[this.Table.ColTitle];
            }
            set {
                this[this.Table.ColTitle] = value;
            }
        }
        
        public object ValBirthPlace {
            get {
                return this[this.Table.ColBirthPlace];
            }
            set {
                this[this.Table.ColBirthPlace] = value;
            }
        }
        
        /// <summary>
        /// Stored as text of at most 10 characters, not as a DateTime, so whatever is assigned is
        /// kept as a string without date checks.
        /// </summary>
        public object ValBirthDate {
            get {
                return this[this.Table.ColBirthDate];
            }
            set {
                this[this.Table.ColBirthDate] = value;
            }
        }
        
        public object ValDeathDate {
            get {
                return this[this.Table.ColDeathDate];
            }
            set {
                this[this.Table.ColDeathDate] = value;
            }
        }
        
        public object ValAddress {
            get {
                return this[this.Table.ColAddress];
            }
            set {
                this[this.Table.ColAddress] = value;
            }
        }
        
        public object ValPostOffice {
            get {
                return this[this.Table.ColPostOffice];
            }
            set {
                this[this.Table.ColPostOffice] = value;
            }
        }
        
        /// <summary>
        /// Only values of up to 3 characters are accepted.
        /// </summary>
        public object ValCountryCode {
            get {
                return this[this.Table.ColCountryCode];
            }
            set {
                this[this.Table.ColCountryCode] = value;
            }
        }
        
        public object ValEMail {
            get {
                return this[this.Table.ColEMail];
            }
            set {
                this[this.Table.ColEMail] = value;
            }
        }
        
        public object ValInstitution {
            get {
                return this[this.Table.ColInstitution];
            }
            set {
                this[this.Table.ColInstitution] = value;
            }
        }
        
        public object ValSpeciality {
            get {
                return this[this.Table.ColSpeciality];
            }
            set {
                this[this.Table.ColSpeciality] = value;
            }
        }
        
        public object ValAuthorName {
            get {
                return this[this.Table.ColAuthorName];
            }
            set {
                this[this.Table.ColAuthorName] = value;
            }
        }
        
        public object ValPersInit {
            get {
                return this[this.Table.ColPersInit];
            }
            set {
                this[this.Table.ColPersInit] = value;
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
        /// The longest text column, at 2048 characters. A longer value is rejected when it is
        /// assigned rather than cut short.
        /// </summary>
        public object ValIndividualLinks {
            get {
                return this[this.Table.ColIndividualLinks];
            }
            set {
                this[this.Table.ColIndividualLinks] = value;
            }
        }
        
        public object ValIndividualSyn {
            get {
                return this[this.Table.ColIndividualSyn];
            }
            set {
                this[this.Table.ColIndividualSyn] = value;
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
        /// Required DateTime column. An assigned value is converted to DateTime by the column, and
        /// one that cannot be converted throws.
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
        /// Required like RegInit, RegDate and ModInit, so all four must be set before the row can
        /// be added to the table.
        /// </summary>
        public object ValModDate {
            get {
                return this[this.Table.ColModDate];
            }
            set {
                this[this.Table.ColModDate] = value;
            }
        }
    }
}
