#pragma warning disable 1591

namespace Pellavo.Data.Common {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignTimeVisible(true)]
    public class TemplateTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
        [global::System.NonSerialized()]
        public const string BaseTableName = "Template";
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnTemplateID;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnTemplateName;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnTemplateContent;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnComment;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnActive;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnModInit;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnModDate;
        
        public TemplateTable() {
            this.TableName = "Template";
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        public TemplateTable(global::System.Data.DataTable table) {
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

        protected TemplateTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
            this.InitVars();
        }
        
        private void InitClass() {
            this.Locale = new global::System.Globalization.CultureInfo(global::System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            this.columnTemplateID = new global::System.Data.DataColumn("TemplateID", typeof(int), null, global::System.Data.MappingType.Element);
            this.Columns.Add(this.columnTemplateID);
            this.columnTemplateName = new global::System.Data.DataColumn("TemplateName", typeof(string), null, global::System.Data.MappingType.Element);
            this.Columns.Add(this.columnTemplateName);
            this.columnTemplateContent = new global::System.Data.DataColumn("TemplateContent", typeof(byte[]), null, global::System.Data.MappingType.Element);
            this.Columns.Add(this.columnTemplateContent);
            this.columnComment = new global::System.Data.DataColumn("Comment", typeof(string), null, global::System.Data.MappingType.Element);
            this.Columns.Add(this.columnComment);
            this.columnActive = new global::System.Data.DataColumn("Active", typeof(bool), null, global::System.Data.MappingType.Element);
            this.Columns.Add(this.columnActive);
            this.columnModInit = new global::System.Data.DataColumn("ModInit", typeof(string), null, global::System.Data.MappingType.Element);
            this.Columns.Add(this.columnModInit);
            this.columnModDate = new global::System.Data.DataColumn("ModDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
            this.Columns.Add(this.columnModDate);
            this.columnTemplateID.AllowDBNull = false;
            this.columnTemplateID.DefaultValue = global::System.Convert.DBNull;
            this.columnTemplateName.AllowDBNull = false;
            this.columnTemplateName.DefaultValue = global::System.Convert.DBNull;
            this.columnTemplateName.MaxLength = 100;
            this.columnTemplateContent.AllowDBNull = false;
            this.columnTemplateContent.DefaultValue = global::System.Convert.DBNull;
            this.columnComment.AllowDBNull = true;
            this.columnComment.DefaultValue = global::System.Convert.DBNull;
            this.columnComment.MaxLength = 255;
            this.columnActive.AllowDBNull = true;
            this.columnActive.DefaultValue = global::System.Convert.DBNull;
            this.columnModInit.AllowDBNull = false;
            this.columnModInit.DefaultValue = global::System.Convert.DBNull;
            this.columnModInit.MaxLength = 10;
            this.columnModDate.AllowDBNull = false;
            this.columnModDate.DefaultValue = global::System.Convert.DBNull;
            this.Constraints.Add(this.TableName + "_Constraint1", new global::System.Data.DataColumn[] { this.columnTemplateID }, true);
            this.ExtendedProperties.Add("Generator_UserTableName", string.Empty);
        }

        [global::System.ComponentModel.Browsable(false)]
        public int Count {
            get {
                return this.Rows.Count;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColTemplateID {
            get {
                return this.columnTemplateID;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColTemplateName {
            get {
                return this.columnTemplateName;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColTemplateContent {
            get {
                return this.columnTemplateContent;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColComment {
            get {
                return this.columnComment;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColActive {
            get {
                return this.columnActive;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColModInit {
            get {
                return this.columnModInit;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColModDate {
            get {
                return this.columnModDate;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn[] PrimaryKey {
                                   get {
                                       global::System.Data.DataColumn[] inherited = base.PrimaryKey;
                                       if (inherited != null) {return inherited;}
                                       return null;
                                   }
                                   
            set {
                base.PrimaryKey = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::System.Data.ConstraintCollection Constraints {
            get {
                return base.Constraints;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::System.Data.DataColumnCollection Columns {
            get {
                return base.Columns;
            }
        }

        public System.Collections.IEnumerator GetEnumerator() {
            return Rows.GetEnumerator();
        }
        
        public TemplateTableRow this[int index] {
            get {
                if (Rows.Count <= index)
                    return null;
                    else
                        return ((TemplateTableRow)(Rows[index]));
            }
        }
        
        public void AddRow(TemplateTableRow row) {
            this.Rows.Add(row);
        }
        
        public TemplateTableRow NewRow() {
            return ((TemplateTableRow)(base.NewRow()));
        }
        
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
            return new TemplateTableRow(builder);
        }
        
        public void RemoveRow(TemplateTableRow row) {
            this.Rows.Remove(row);
        }

        protected override global::System.Type GetRowType() {
            return typeof(TemplateTableRow);
        }

        protected override global::System.Data.DataTable CreateInstance() {
            return new TemplateTable();
        }

        public override global::System.Data.DataTable Clone() {
            TemplateTable cln = ((TemplateTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        internal void InitVars() {
            this.columnTemplateID = base.Columns["TemplateID"];
            this.columnTemplateName = base.Columns["TemplateName"];
            this.columnTemplateContent = base.Columns["TemplateContent"];
            this.columnComment = base.Columns["Comment"];
            this.columnActive = base.Columns["Active"];
            this.columnModInit = base.Columns["ModInit"];
            this.columnModDate = base.Columns["ModDate"];
        }
        
        public TemplateTableRow FindByTemplateID(int templateID) {
            return ((TemplateTableRow)(this.Rows.Find(new object[] {
                        templateID})));
        }
    }

    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    public class TemplateTableRow : global::System.Data.DataRow {
        internal TemplateTableRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
        }

        public TemplateTable Table {
            get {
                return ((TemplateTable)(base.Table));
            }
        }
        
        public object ValTemplateID {
            get {
                return this[this.Table.ColTemplateID];
            }
            set {
                this[this.Table.ColTemplateID] = value;
            }
        }
        
        public object ValTemplateName {
            get {
                return this[this.Table.ColTemplateName];
            }
            set {
                this[this.Table.ColTemplateName] = value;
            }
        }
        
        public object ValTemplateContent {
            get {
                return this[this.Table.ColTemplateContent];
            }
            set {
                this[this.Table.ColTemplateContent] = value;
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

        public object ValActive {
            get {
                return this[this.Table.ColActive];
            }
            set {
                this[this.Table.ColActive] = value;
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
    }
}
#pragma warning restore 1591
