namespace Pellavo.Data.Common {
    using System;
    
    
    [Serializable()]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class EMailTemplateTable : global::System.Data.DataTable, System.Collections.IEnumerable {
        
        [global::System.NonSerializedAttribute()]
        public const string BaseTableName = "EMailTemplate";
        
        [global::System.NonSerializedAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnTemplateID;
        
        [global::System.NonSerializedAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnTemplateCode;
        
        [global::System.NonSerializedAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnTemplateFullName;
        
        [global::System.NonSerializedAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnUserName;
        
        [global::System.NonSerializedAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnAccountID;
        
        [global::System.NonSerializedAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnSendTo;
        
        [global::System.NonSerializedAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnSendToCC;
        
        [global::System.NonSerializedAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnSendToBCC;
        
        [global::System.NonSerializedAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnMailSubject;
        
        [global::System.NonSerializedAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnMailMessage;
        
        [global::System.NonSerializedAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnModInit;
        
        [global::System.NonSerializedAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnModDate;
        
        [global::System.NonSerializedAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnTemplateType;
        
        [global::System.NonSerializedAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnComment;
        
        public EMailTemplateTable() {
            this.TableName = "EMailTemplate";
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        public EMailTemplateTable(global::System.Data.DataTable table) {
            this.TableName = table.TableName;
            if (((table.DataSet == null) || (table.CaseSensitive != table.DataSet.CaseSensitive))) {
                this.CaseSensitive = table.CaseSensitive;
            }
            if (((table.DataSet == null) || (table.Locale.ToString() != table.DataSet.Locale.ToString()))) {
                this.Locale = table.Locale;
            }
            if (((table.DataSet == null) || (table.Namespace != table.DataSet.Namespace))) {
                this.Namespace = table.Namespace;
            }
            this.Prefix = table.Prefix;
            this.MinimumCapacity = table.MinimumCapacity;
            this.DisplayExpression = table.DisplayExpression;
        }
        
        protected EMailTemplateTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
        public global::System.Data.DataColumn ColTemplateID {
            get {
                return this.columnTemplateID;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColTemplateCode {
            get {
                return this.columnTemplateCode;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColTemplateFullName {
            get {
                return this.columnTemplateFullName;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColUserName {
            get {
                return this.columnUserName;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColAccountID {
            get {
                return this.columnAccountID;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColSendTo {
            get {
                return this.columnSendTo;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColSendToCC {
            get {
                return this.columnSendToCC;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColSendToBCC {
            get {
                return this.columnSendToBCC;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColMailSubject {
            get {
                return this.columnMailSubject;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColMailMessage {
            get {
                return this.columnMailMessage;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColModInit {
            get {
                return this.columnModInit;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColModDate {
            get {
                return this.columnModDate;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColTemplateType {
            get {
                return this.columnTemplateType;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColComment {
            get {
                return this.columnComment;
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
        public EMailTemplateTableRow this[int index] {
            get {
                if ((this.Rows.Count <= index)) {
                    return null;
                }
                return ((EMailTemplateTableRow)(this.Rows[index]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public void AddRow(EMailTemplateTableRow row) {
            this.Rows.Add(row);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public EMailTemplateTableRow NewRow() {
            return ((EMailTemplateTableRow)(base.NewRow()));
        }

        private void InitClass() {
            this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            this.columnTemplateID = new global::System.Data.DataColumn("TemplateID", typeof(int), string.Empty, global::System.Data.MappingType.Element);
            this.columnTemplateID.AllowDBNull = false;
            this.columnTemplateID.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnTemplateID);
            this.columnTemplateCode = new global::System.Data.DataColumn("TemplateCode", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnTemplateCode.AllowDBNull = false;
            this.columnTemplateCode.MaxLength = 20;
            this.columnTemplateCode.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnTemplateCode);
            this.columnTemplateFullName = new global::System.Data.DataColumn("TemplateFullName", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnTemplateFullName.AllowDBNull = false;
            this.columnTemplateFullName.MaxLength = 150;
            this.columnTemplateFullName.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnTemplateFullName);
            this.columnUserName = new global::System.Data.DataColumn("UserName", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnUserName.AllowDBNull = false;
            this.columnUserName.MaxLength = 50;
            this.columnUserName.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnUserName);
            this.columnAccountID = new global::System.Data.DataColumn("AccountID", typeof(int), string.Empty, global::System.Data.MappingType.Element);
            this.columnAccountID.AllowDBNull = false;
            this.columnAccountID.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnAccountID);
            this.columnSendTo = new global::System.Data.DataColumn("SendTo", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnSendTo.MaxLength = 255;
            this.columnSendTo.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnSendTo);
            this.columnSendToCC = new global::System.Data.DataColumn("SendToCC", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnSendToCC.MaxLength = 255;
            this.columnSendToCC.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnSendToCC);
            this.columnSendToBCC = new global::System.Data.DataColumn("SendToBCC", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnSendToBCC.MaxLength = 255;
            this.columnSendToBCC.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnSendToBCC);
            this.columnMailSubject = new global::System.Data.DataColumn("MailSubject", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnMailSubject.AllowDBNull = false;
            this.columnMailSubject.MaxLength = 100;
            this.columnMailSubject.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnMailSubject);
            this.columnMailMessage = new global::System.Data.DataColumn("MailMessage", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnMailMessage.AllowDBNull = false;
            this.columnMailMessage.MaxLength = 2048;
            this.columnMailMessage.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnMailMessage);
            this.columnModInit = new global::System.Data.DataColumn("ModInit", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnModInit.AllowDBNull = false;
            this.columnModInit.MaxLength = 10;
            this.columnModInit.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnModInit);
            this.columnModDate = new global::System.Data.DataColumn("ModDate", typeof(global::System.DateTime), string.Empty, global::System.Data.MappingType.Element);
            this.columnModDate.AllowDBNull = false;
            this.columnModDate.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnModDate);
            this.columnTemplateType = new global::System.Data.DataColumn("TemplateType", typeof(int), string.Empty, global::System.Data.MappingType.Element);
            this.columnTemplateType.AllowDBNull = false;
            this.columnTemplateType.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnTemplateType);
            this.columnComment = new global::System.Data.DataColumn("Comment", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnComment.MaxLength = 512;
            this.columnComment.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnComment);
            this.Constraints.Add(this.TableName + "_Constraint1", new global::System.Data.DataColumn[] {
                            this.columnTemplateID}, true);
            this.ExtendedProperties.Add("Generator_UserTableName", string.Empty);
        }
        
        internal void InitVars() {
            this.columnTemplateID = base.Columns["TemplateID"];
            this.columnTemplateCode = base.Columns["TemplateCode"];
            this.columnTemplateFullName = base.Columns["TemplateFullName"];
            this.columnUserName = base.Columns["UserName"];
            this.columnAccountID = base.Columns["AccountID"];
            this.columnSendTo = base.Columns["SendTo"];
            this.columnSendToCC = base.Columns["SendToCC"];
            this.columnSendToBCC = base.Columns["SendToBCC"];
            this.columnMailSubject = base.Columns["MailSubject"];
            this.columnMailMessage = base.Columns["MailMessage"];
            this.columnModInit = base.Columns["ModInit"];
            this.columnModDate = base.Columns["ModDate"];
            this.columnTemplateType = base.Columns["TemplateType"];
            this.columnComment = base.Columns["Comment"];
        }

        protected override global::System.Data.DataTable CreateInstance() {
            return new EMailTemplateTable();
        }
        
        public override global::System.Data.DataTable Clone()
		{
			EMailTemplateTable cln = ((EMailTemplateTable)(base.Clone()));
			cln.InitVars();
			return cln;
		}

		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[System.Diagnostics.DebuggerStepThroughAttribute()]
		public EMailTemplateTableRow FindByTemplateID(int templateID) {
			return ((EMailTemplateTableRow)(this.Rows.Find(new object[] {
						templateID})));
		}
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
            return new EMailTemplateTableRow(builder);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public void RemoveRow(EMailTemplateTableRow row) {
            this.Rows.Remove(row);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        protected override global::System.Type GetRowType() {
            return typeof(EMailTemplateTableRow);
        }
    }
}
