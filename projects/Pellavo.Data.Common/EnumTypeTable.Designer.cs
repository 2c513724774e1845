namespace Pellavo.Data.Common {
    using System;
    
    
    [Serializable()]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class EnumTypeTable : global::System.Data.DataTable, System.Collections.IEnumerable {
        
        [global::System.NonSerializedAttribute()]
        public const string BaseTableName = "EnumType";
        
        [global::System.NonSerializedAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnEnumValue;
        
        [global::System.NonSerializedAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnEnumText;
        
        public EnumTypeTable() {
            this.TableName = "EnumType";
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        public EnumTypeTable(global::System.Data.DataTable table) {
            this.TableName = table.TableName;
            if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                this.CaseSensitive = table.CaseSensitive;
            }
            if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                this.Locale = table.Locale;
            }
            if ((table.Namespace != table.DataSet.Namespace)) {
                this.Namespace = table.Namespace;
            }
            this.Prefix = table.Prefix;
            this.MinimumCapacity = table.MinimumCapacity;
            this.DisplayExpression = table.DisplayExpression;
        }
        
        protected EnumTypeTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
            this.InitVars();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public int Count {
            get {
                return this.Rows.Count;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColEnumValue {
            get {
                return this.columnEnumValue;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColEnumText {
            get {
                return this.columnEnumText;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn[] PrimaryKey {
            get {
                return base.PrimaryKey;
            }
            set {
                base.PrimaryKey = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::System.Data.ConstraintCollection Constraints {
            get {
                return base.Constraints;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::System.Data.DataColumnCollection Columns {
            get {
                return base.Columns;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public global::System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public EnumTypeTableRow this[int index] {
            get {
                if ((this.Rows.Count <= index)) {
                    return null;
                }
                return ((EnumTypeTableRow)(this.Rows[index]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public void AddRow(EnumTypeTableRow row) {
            this.Rows.Add(row);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public EnumTypeTableRow NewRow() {
            return ((EnumTypeTableRow)(base.NewRow()));
        }
        
        private void InitClass() {
            this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            this.columnEnumValue = new global::System.Data.DataColumn("EnumValue", typeof(int), string.Empty, global::System.Data.MappingType.Element);
            this.columnEnumValue.AllowDBNull = false;
            this.columnEnumValue.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnEnumValue);
            this.columnEnumText = new global::System.Data.DataColumn("EnumText", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnEnumText.AllowDBNull = false;
            this.columnEnumText.MaxLength = 50;
            this.columnEnumText.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnEnumText);
            this.Constraints.Add(this.TableName + "_Constraint1", new global::System.Data.DataColumn[] {
                            this.columnEnumValue}, true);
            this.ExtendedProperties.Add("Generator_UserTableName", string.Empty);
        }
        
        internal void InitVars() {
            this.columnEnumValue = base.Columns["EnumValue"];
            this.columnEnumText = base.Columns["EnumText"];
        }
        
        protected override global::System.Data.DataTable CreateInstance() {
            return new EnumTypeTable();
        }
        
        public override global::System.Data.DataTable Clone() {
            EnumTypeTable cln = ((EnumTypeTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
            return new EnumTypeTableRow(builder);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public void RemoveRow(EnumTypeTableRow row) {
            this.Rows.Remove(row);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        protected override global::System.Type GetRowType() {
            return typeof(EnumTypeTableRow);
        }
    }
}
