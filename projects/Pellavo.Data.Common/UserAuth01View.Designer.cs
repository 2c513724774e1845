#pragma warning disable 1591

namespace Pellavo.Data.Common {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignTimeVisible(true)]
    public class UserAuth01View : global::System.Data.DataTable, global::System.Collections.IEnumerable {
        [global::System.NonSerialized()]
        public const string BaseViewName = "UserAuth01";
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnPersInit;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnPassword;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnEMail;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnComment;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnRegInit;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnRegDate;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnModInit;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnModDate;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnValidFrom;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnValidTo;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnStatus;
        
        public UserAuth01View() {
            this.TableName = "UserAuth01";
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        public UserAuth01View(global::System.Data.DataTable table) {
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
        
        protected UserAuth01View(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
            this.InitVars();
        }

        private void InitConstraints() {
            this.Constraints.Add(this.TableName + "_Constraint1", new global::System.Data.DataColumn[] { this.columnPersInit }, true);
        }
        
        private void InitClass() {
            this.Locale = new global::System.Globalization.CultureInfo(global::System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            this.columnPersInit = new global::System.Data.DataColumn("PersInit", typeof(string), null, global::System.Data.MappingType.Element);
            this.Columns.Add(this.columnPersInit);
            this.columnPassword = new global::System.Data.DataColumn("Password", typeof(string), null, global::System.Data.MappingType.Element);
            this.Columns.Add(this.columnPassword);
            this.columnEMail = new global::System.Data.DataColumn("EMail", typeof(string), null, global::System.Data.MappingType.Element);
            this.Columns.Add(this.columnEMail);
            this.columnComment = new global::System.Data.DataColumn("Comment", typeof(string), null, global::System.Data.MappingType.Element);
            this.Columns.Add(this.columnComment);
            this.columnRegInit = new global::System.Data.DataColumn("RegInit", typeof(string), null, global::System.Data.MappingType.Element);
            this.Columns.Add(this.columnRegInit);
            this.columnRegDate = new global::System.Data.DataColumn("RegDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
            this.Columns.Add(this.columnRegDate);
            this.columnModInit = new global::System.Data.DataColumn("ModInit", typeof(string), null, global::System.Data.MappingType.Element);
            this.Columns.Add(this.columnModInit);
            this.columnModDate = new global::System.Data.DataColumn("ModDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
            this.Columns.Add(this.columnModDate);
            this.columnValidFrom = new global::System.Data.DataColumn("ValidFrom", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
            this.Columns.Add(this.columnValidFrom);
            this.columnValidTo = new global::System.Data.DataColumn("ValidTo", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
            this.Columns.Add(this.columnValidTo);
            this.columnStatus = new global::System.Data.DataColumn("Status", typeof(int), null, global::System.Data.MappingType.Element);
            this.Columns.Add(this.columnStatus);
            this.columnPersInit.AllowDBNull = true;
            this.columnPersInit.DefaultValue = global::System.Convert.DBNull;
            this.columnPersInit.MaxLength = 10;
            this.columnPassword.AllowDBNull = true;
            this.columnPassword.DefaultValue = global::System.Convert.DBNull;
            this.columnPassword.MaxLength = 100;
            this.columnEMail.AllowDBNull = true;
            this.columnEMail.DefaultValue = global::System.Convert.DBNull;
            this.columnEMail.MaxLength = 50;
            this.columnComment.AllowDBNull = true;
            this.columnComment.DefaultValue = global::System.Convert.DBNull;
            this.columnComment.MaxLength = 255;
            this.columnRegInit.AllowDBNull = true;
            this.columnRegInit.DefaultValue = global::System.Convert.DBNull;
            this.columnRegInit.MaxLength = 10;
            this.columnRegDate.AllowDBNull = true;
            this.columnRegDate.DefaultValue = global::System.Convert.DBNull;
            this.columnModInit.AllowDBNull = true;
            this.columnModInit.DefaultValue = global::System.Convert.DBNull;
            this.columnModInit.MaxLength = 10;
            this.columnModDate.AllowDBNull = true;
            this.columnModDate.DefaultValue = global::System.Convert.DBNull;
            this.columnValidFrom.AllowDBNull = true;
            this.columnValidFrom.DefaultValue = global::System.Convert.DBNull;
            this.columnValidTo.AllowDBNull = true;
            this.columnValidTo.DefaultValue = global::System.Convert.DBNull;
            this.columnStatus.AllowDBNull = true;
            this.columnStatus.DefaultValue = global::System.Convert.DBNull;
            this.InitConstraints();
            this.ExtendedProperties.Add("Generator_TableClassName", "UserAuth01ViewTable");
        }

        [global::System.ComponentModel.Browsable(false)]
        public int Count {
            get {
                return this.Rows.Count;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColPersInit {
            get {
                return this.columnPersInit;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColPassword {
            get {
                return this.columnPassword;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColEMail {
            get {
                return this.columnEMail;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColComment {
            get {
                return this.columnComment;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColRegInit {
            get {
                return this.columnRegInit;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColRegDate {
            get {
                return this.columnRegDate;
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
        public global::System.Data.DataColumn ColValidFrom {
            get {
                return this.columnValidFrom;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColValidTo {
            get {
                return this.columnValidTo;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColStatus {
            get {
                return this.columnStatus;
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
        
        public UserAuth01ViewRow this[int index] {
            get {
                if (Rows.Count <= index)
                    return null;
                    else
                        return ((UserAuth01ViewRow)(Rows[index]));
            }
        }
        
        public void AddRow(UserAuth01ViewRow row) {
            this.Rows.Add(row);
        }
        
        public UserAuth01ViewRow NewRow() {
            return ((UserAuth01ViewRow)(base.NewRow()));
        }
        
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
            return new UserAuth01ViewRow(builder);
        }
        
        public void RemoveRow(UserAuth01ViewRow row) {
            this.Rows.Remove(row);
        }

        protected override global::System.Type GetRowType() {
            return typeof(UserAuth01ViewRow);
        }

        protected override global::System.Data.DataTable CreateInstance() {
            return new UserAuth01View();
        }

        public override global::System.Data.DataTable Clone() {
            UserAuth01View cln = ((UserAuth01View)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        internal void InitVars() {
            this.columnPersInit = base.Columns["PersInit"];
            this.columnPassword = base.Columns["Password"];
            this.columnEMail = base.Columns["EMail"];
            this.columnComment = base.Columns["Comment"];
            this.columnRegInit = base.Columns["RegInit"];
            this.columnRegDate = base.Columns["RegDate"];
            this.columnModInit = base.Columns["ModInit"];
            this.columnModDate = base.Columns["ModDate"];
            this.columnValidFrom = base.Columns["ValidFrom"];
            this.columnValidTo = base.Columns["ValidTo"];
            this.columnStatus = base.Columns["Status"];
        }
    }
}
#pragma warning restore 1591
