#pragma warning disable 1591

namespace Pellavo.Data.Common {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignTimeVisible(true)]
    public class TeamTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
        [global::System.NonSerialized()]
        public const string BaseTableName = "Team";
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnTeamID;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnTeamType;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnAbbrev;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnName;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnIndNames;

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
        
        public TeamTable() {
            this.TableName = "Team";
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        public TeamTable(global::System.Data.DataTable table) {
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

        protected TeamTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
            this.InitVars();
        }
        
        private void InitClass() {
            this.Locale = new global::System.Globalization.CultureInfo(global::System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            this.columnTeamID = new global::System.Data.DataColumn("TeamID", typeof(int), null, global::System.Data.MappingType.Element);
            this.Columns.Add(this.columnTeamID);
            this.columnTeamType = new global::System.Data.DataColumn("TeamType", typeof(int), null, global::System.Data.MappingType.Element);
            this.Columns.Add(this.columnTeamType);
            this.columnAbbrev = new global::System.Data.DataColumn("Abbrev", typeof(string), null, global::System.Data.MappingType.Element);
            this.Columns.Add(this.columnAbbrev);
            this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
            this.Columns.Add(this.columnName);
            this.columnIndNames = new global::System.Data.DataColumn("IndNames", typeof(string), null, global::System.Data.MappingType.Element);
            this.Columns.Add(this.columnIndNames);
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
            this.columnTeamID.AllowDBNull = false;
            this.columnTeamID.DefaultValue = global::System.Convert.DBNull;
            this.columnTeamType.AllowDBNull = false;
            this.columnTeamType.DefaultValue = global::System.Convert.DBNull;
            this.columnAbbrev.AllowDBNull = false;
            this.columnAbbrev.DefaultValue = global::System.Convert.DBNull;
            this.columnAbbrev.MaxLength = 50;
            this.columnName.AllowDBNull = false;
            this.columnName.DefaultValue = global::System.Convert.DBNull;
            this.columnName.MaxLength = 255;
            this.columnIndNames.AllowDBNull = true;
            this.columnIndNames.DefaultValue = global::System.Convert.DBNull;
            this.columnIndNames.MaxLength = 512;
            this.columnComment.AllowDBNull = true;
            this.columnComment.DefaultValue = global::System.Convert.DBNull;
            this.columnComment.MaxLength = 512;
            this.columnRegInit.AllowDBNull = false;
            this.columnRegInit.DefaultValue = global::System.Convert.DBNull;
            this.columnRegInit.MaxLength = 10;
            this.columnRegDate.AllowDBNull = false;
            this.columnRegDate.DefaultValue = global::System.Convert.DBNull;
            this.columnModInit.AllowDBNull = false;
            this.columnModInit.DefaultValue = global::System.Convert.DBNull;
            this.columnModInit.MaxLength = 10;
            this.columnModDate.AllowDBNull = false;
            this.columnModDate.DefaultValue = global::System.Convert.DBNull;
            this.Constraints.Add(this.TableName + "_Constraint1", new global::System.Data.DataColumn[] { this.columnTeamID }, true);
            this.ExtendedProperties.Add("Generator_UserTableName", string.Empty);
        }

        [global::System.ComponentModel.Browsable(false)]
        public int Count {
            get {
                return this.Rows.Count;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColTeamID {
            get {
                return this.columnTeamID;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColTeamType {
            get {
                return this.columnTeamType;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColAbbrev {
            get {
                return this.columnAbbrev;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColName {
            get {
                return this.columnName;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColIndNames {
            get {
                return this.columnIndNames;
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
        
        public TeamTableRow this[int index] {
            get {
                if (Rows.Count <= index)
                    return null;
                    else
                        return ((TeamTableRow)(Rows[index]));
            }
        }
        
        public void AddRow(TeamTableRow row) {
            this.Rows.Add(row);
        }
        
        public TeamTableRow NewRow() {
            return ((TeamTableRow)(base.NewRow()));
        }
        
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
            return new TeamTableRow(builder);
        }
        
        public void RemoveRow(TeamTableRow row) {
            this.Rows.Remove(row);
        }

        protected override global::System.Type GetRowType() {
            return typeof(TeamTableRow);
        }

        protected override global::System.Data.DataTable CreateInstance() {
            return new TeamTable();
        }

        public override global::System.Data.DataTable Clone() {
            TeamTable cln = ((TeamTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        internal void InitVars() {
            this.columnTeamID = base.Columns["TeamID"];
            this.columnTeamType = base.Columns["TeamType"];
            this.columnAbbrev = base.Columns["Abbrev"];
            this.columnName = base.Columns["Name"];
            this.columnIndNames = base.Columns["IndNames"];
            this.columnComment = base.Columns["Comment"];
            this.columnRegInit = base.Columns["RegInit"];
            this.columnRegDate = base.Columns["RegDate"];
            this.columnModInit = base.Columns["ModInit"];
            this.columnModDate = base.Columns["ModDate"];
        }
        
        public TeamTableRow FindByTeamID(int teamID) {
            return ((TeamTableRow)(this.Rows.Find(new object[] {
                        teamID})));
        }
    }
    
    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    public class TeamTableRow : global::System.Data.DataRow {
        
        internal TeamTableRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
        }

        public TeamTable Table {
            get {
                return ((TeamTable)(base.Table));
            }
        }
        
        public object ValTeamID {
            get {
                return this[this.Table.ColTeamID];
            }
            set {
                this[this.Table.ColTeamID] = value;
            }
        }
        
        public object ValTeamType {
            get {
                return this[this.Table.ColTeamType];
            }
            set {
                this[this.Table.ColTeamType] = value;
            }
        }
        
        public object ValAbbrev {
            get {
                return this[this.Table.ColAbbrev];
            }
            set {
                this[this.Table.ColAbbrev] = value;
            }
        }
        
        public object ValName {
            get {
                return this[this.Table.ColName];
            }
            set {
                this[this.Table.ColName] = value;
            }
        }
        
        public object ValIndNames {
            get {
                return this[this.Table.ColIndNames];
            }
            set {
                this[this.Table.ColIndNames] = value;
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
    }
}

#pragma warning restore 1591
