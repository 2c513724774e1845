/*
 * Gives typed access to one row of EMailTemplateTable. Each Val property gets its DataColumn from
 * the owning table's Col getter and reads or writes the cell through the DataRow indexer, so the
 * table's column fields must already be set by InitClass or InitVars. Values are untyped objects,
 * and an unset cell reads back as DBNull because every column defaults to DBNull.
 */
namespace Pellavo.Data.Common {
    using System.Data;
    
    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    public class EMailTemplateTableRow : global::System.Data.DataRow {
        
        /// <summary>
        /// Internal, so rows are made only by the table's NewRowFromBuilder, which NewRow reaches;
        /// each row is therefore tied to an EMailTemplateTable schema.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        internal EMailTemplateTableRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public EMailTemplateTable Table {
            // The cast throws InvalidCastException if the row's table is not an
            // EMailTemplateTable, and every Val property goes through it.
            get {
                return ((EMailTemplateTable)(base.Table));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public object ValTemplateID {
            get {
                // TemplateID is the only column of the table's unique primary-key constraint,
                // which FindByTemplateID searches.
                return this[this.Table.ColTemplateID];
            }
            set {
                // A TemplateID already held by another row in the table breaks the unique
                // constraint and throws.
                this[this.Table.ColTemplateID] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public object ValTemplateCode {
            get {
                return this[this.Table.ColTemplateCode];
            }
            set {
                // TemplateCode has MaxLength 20, so the indexer rejects a 21-character string with
                // an exception.
                this[this.Table.ColTemplateCode] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public object ValTemplateFullName {
            get {
                return this[this.Table.ColTemplateFullName];
            }
            set {
                // Limited to 150 characters; AllowDBNull is false, so adding the row to the table
                // fails while this cell is DBNull.
                this[this.Table.ColTemplateFullName] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public object ValUserName {
            get {
                return this[this.Table.ColUserName];
            }
            set {
                this[this.Table.ColUserName] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public object ValAccountID {
            get {
                return this[this.Table.ColAccountID];
            }
            set {
                // AccountID is typed int and required; a value that cannot convert to int is
                // rejected.
                this[this.Table.ColAccountID] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public object ValSendTo {
            get {
                return this[this.Table.ColSendTo];
            }
            set {
                // SendTo, SendToCC and SendToBCC allow DBNull, so they may stay unset; each holds
                // at most 255 characters.
                this[this.Table.ColSendTo] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public object ValSendToCC {
            get {
                return this[this.Table.ColSendToCC];
            }
            set {
                this[this.Table.ColSendToCC] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public object ValSendToBCC {
            get {
                return this[this.Table.ColSendToBCC];
            }
            set {
                this[this.Table.ColSendToBCC] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public object ValMailSubject {
            get {
                // The subject is required and limited to 100 characters.
                return this[this.Table.ColMailSubject];
            }
            set {
                this[this.Table.ColMailSubject] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public object ValMailMessage {
            get {
                // The message body is required and capped at 2048 characters.
                return this[this.Table.ColMailMessage];
            }
            set {
                this[this.Table.ColMailMessage] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public object ValModInit {
            get {
                return this[this.Table.ColModInit];
            }
            set {
                // ModInit is required and holds at most 10 characters.
                this[this.Table.ColModInit] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public object ValModDate {
            get {
                return this[this.Table.ColModDate];
            }
            set {
                // ModDate is typed DateTime and required.
                this[this.Table.ColModDate] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public object ValTemplateType {
            get {
                return this[this.Table.ColTemplateType];
            }
            set {
                // TemplateType is typed int and required.
                this[this.Table.ColTemplateType] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public object ValComment {
            get {
                return this[this.Table.ColComment];
            }
            set {
                // Comment is the one optional free-text field, capped at 512 characters.
                this[this.Table.ColComment] = value;
            }
        }
    }
}
