/*
 * Gives typed access to one EnumTypeTable row through two untyped accessors that reach cells via
 * the table's ColEnumValue and ColEnumText columns. The Table cast throws if the row belongs to
 * another table type.
 */
namespace Pellavo.Data.Common {
    using System.Data;
    
    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    public class EnumTypeTableRow : global::System.Data.DataRow {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        internal EnumTypeTableRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public EnumTypeTable Table {
            get {
                return ((EnumTypeTable)(base.Table));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public object ValEnumValue {
            get {
                return this[this.Table.ColEnumValue];
            }
            set {
                // EnumValue is typed int, required, and the table's unique key, so a value already
                // used in the same table throws.
                this[this.Table.ColEnumValue] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public object ValEnumText {
            get {
                return this[this.Table.ColEnumText];
            }
            set {
                // EnumText is required and limited to 50 characters; a longer string is rejected.
                this[this.Table.ColEnumText] = value;
            }
        }
    }
}
