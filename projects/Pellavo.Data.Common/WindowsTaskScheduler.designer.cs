using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using Pellavo.Data;
using System.Data;
using System.Collections;

namespace Pellavo.Data.Common
{
    #region WindowTaskActionTable

    [Serializable()]
    [DesignTimeVisible(true)]
    public class WindowTaskActionTable : DataTable, System.Collections.IEnumerable
    {
        [NonSerialized] public const string BaseTableName = "WindowTaskAction";

        #region Member variables

        [NonSerialized][DebuggerBrowsable(DebuggerBrowsableState.Never)] private DataColumn columnId;
        [NonSerialized][DebuggerBrowsable(DebuggerBrowsableState.Never)] private DataColumn columnActionType;
        [NonSerialized][DebuggerBrowsable(DebuggerBrowsableState.Never)] private DataColumn columnProgram;
        [NonSerialized][DebuggerBrowsable(DebuggerBrowsableState.Never)] private DataColumn columnArgument;
        [NonSerialized][DebuggerBrowsable(DebuggerBrowsableState.Never)] private DataColumn columnWorkingDir;
        #endregion

        #region Constructors
        public WindowTaskActionTable() : base(@"WindowTaskAction")
        {
            base.BeginInit();
            InitClass();
            base.EndInit();
        }

        public WindowTaskActionTable(DataTable table) : base(table.TableName)
        {
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
            {
                CaseSensitive = table.CaseSensitive;
            }
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
            {
                Locale = table.Locale;
            }
            if (table.Namespace != table.DataSet.Namespace)
            {
                Namespace = table.Namespace;
            }
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
            DisplayExpression = table.DisplayExpression;
        }

        protected WindowTaskActionTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            InitVars();
        }
        #endregion

        #region InitClass, InitVars

        private void InitClass()
        {
            base.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            columnId = new DataColumn(@"Id", typeof(string), string.Empty, MappingType.Element);
            columnId.AllowDBNull = true;
            columnId.MaxLength = 20;
            columnId.DefaultValue = Convert.DBNull;
            Columns.Add(columnId);
            columnActionType = new DataColumn(@"ActionType", typeof(string), string.Empty, MappingType.Element);
            columnActionType.AllowDBNull = true;
            columnActionType.MaxLength = 50;
            columnActionType.DefaultValue = Convert.DBNull;
            Columns.Add(columnActionType);
            columnProgram = new DataColumn(@"Program", typeof(string), string.Empty, MappingType.Element);
            columnProgram.AllowDBNull = true;
            columnProgram.MaxLength = 50;
            columnProgram.DefaultValue = Convert.DBNull;
            Columns.Add(columnProgram);
            columnArgument = new DataColumn(@"Argument", typeof(string), string.Empty, MappingType.Element);
            columnArgument.AllowDBNull = true;
            columnArgument.MaxLength = 1024;
            columnArgument.DefaultValue = Convert.DBNull;
            Columns.Add(columnArgument);
            columnWorkingDir = new DataColumn(@"WorkingDir", typeof(string), string.Empty, MappingType.Element);
            columnWorkingDir.AllowDBNull = true;
            columnWorkingDir.MaxLength = 255;
            columnWorkingDir.DefaultValue = Convert.DBNull;
            Columns.Add(columnWorkingDir);
            ExtendedProperties.Add("Pellavo.Data.PellavoTableName", string.Empty);
        }

        internal void InitVars()
        {
            columnId = Columns["Id"];
            columnActionType = Columns["ActionType"];
            columnProgram = Columns["Program"];
            columnArgument = Columns["Argument"];
            columnWorkingDir = Columns["WorkingDir"];
        }
        #endregion

        #region CreateInstance
        protected override DataTable CreateInstance()
        {
            return new WindowTaskActionTable();
        }

        public override DataTable Clone()
        {
            WindowTaskActionTable cln = ((WindowTaskActionTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        #endregion

        #region Properties

        [Browsable(false)]
        public int Count { get {return Rows.Count;} }

        [Browsable(false)]
        public DataColumn ColId { get {return columnId;} }

        [Browsable(false)]
        public DataColumn ColActionType { get {return columnActionType;} }

        [Browsable(false)]
        public DataColumn ColProgram { get {return columnProgram;} }

        [Browsable(false)]
        public DataColumn ColArgument { get {return columnArgument;} }

        [Browsable(false)]
        public DataColumn ColWorkingDir { get {return columnWorkingDir;} }

        [Browsable(false)]
        public DataColumn[] PrimaryKey { get { return base.PrimaryKey; } set { base.PrimaryKey = value; } }

        [Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ConstraintCollection Constraints { get { return base.Constraints; } }

        [Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataColumnCollection Columns {  get { return base.Columns; } }

        #endregion

        #region IEnumerable Methods
        public System.Collections.IEnumerator GetEnumerator()
        {
            return ((System.Collections.IEnumerable)(Rows)).GetEnumerator();
        }
        #endregion

        #region Indexer
        public WindowTaskActionTableRow this[int index]
        {
            get
            {
                if (Rows.Count <= index)
                {
                    return null;
                }
                return ((WindowTaskActionTableRow)(Rows[index]));
            }
        }
        #endregion

        #region AddRow, NewRow, RemoveRow
        public void AddRow(WindowTaskActionTableRow row)
        {
            Rows.Add(row);
        }

        public WindowTaskActionTableRow NewRow()
        {
            return ((WindowTaskActionTableRow)(base.NewRow()));
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new WindowTaskActionTableRow(builder);
        }

        public void RemoveRow(WindowTaskActionTableRow row)
        {
            Rows.Remove(row);
        }
        #endregion

        #region GetRowType
        protected override Type GetRowType()
        {
            return typeof(WindowTaskActionTableRow);
        }
        #endregion
    }
    #endregion

    #region WindowTaskActionTableRow

    public class WindowTaskActionTableRow : DataRow
    {
        #region Constructors
        internal WindowTaskActionTableRow(DataRowBuilder builder) : base(builder)
        {
        }
        #endregion

        #region Table
        public WindowTaskActionTable Table 
        { 
            get{return (WindowTaskActionTable)base.Table;} 
        }
        #endregion 

        #region Properties

        public object ValId 
        { 
            get{return base[Table.ColId];} 
            set{base[Table.ColId] = value;} 
        }

        public object ValActionType 
        { 
            get{return base[Table.ColActionType];} 
            set{base[Table.ColActionType] = value;} 
        }

        public object ValProgram 
        { 
            get{return base[Table.ColProgram];} 
            set{base[Table.ColProgram] = value;} 
        }

        public object ValArgument 
        { 
            get{return base[Table.ColArgument];} 
            set{base[Table.ColArgument] = value;} 
        }

        public object ValWorkingDir 
        { 
            get{return base[Table.ColWorkingDir];} 
            set{base[Table.ColWorkingDir] = value;} 
        }
        #endregion 
    }
    #endregion

    #region WindowTaskTable

    [Serializable()]
    [DesignTimeVisible(true)]
    public class WindowTaskTable : DataTable, System.Collections.IEnumerable
    {
        [NonSerialized] public const string BaseTableName = "WindowTask";

        #region Member variables

        [NonSerialized][DebuggerBrowsable(DebuggerBrowsableState.Never)] private DataColumn columnTaskID;
        [NonSerialized][DebuggerBrowsable(DebuggerBrowsableState.Never)] private DataColumn columnTaskName;
        [NonSerialized][DebuggerBrowsable(DebuggerBrowsableState.Never)] private DataColumn columnTaskPath;
        [NonSerialized][DebuggerBrowsable(DebuggerBrowsableState.Never)] private DataColumn columnTaskActionText;
        [NonSerialized][DebuggerBrowsable(DebuggerBrowsableState.Never)] private DataColumn columnTaskTriggerText;
        [NonSerialized][DebuggerBrowsable(DebuggerBrowsableState.Never)] private DataColumn columnTaskLogFile;
        [NonSerialized][DebuggerBrowsable(DebuggerBrowsableState.Never)] private DataColumn columnTaskEMailCode;
        [NonSerialized][DebuggerBrowsable(DebuggerBrowsableState.Never)] private DataColumn columnTaskFolder;
        [NonSerialized][DebuggerBrowsable(DebuggerBrowsableState.Never)] private DataColumn columnTaskDescr;
        [NonSerialized][DebuggerBrowsable(DebuggerBrowsableState.Never)] private DataColumn columnTaskDomainUser;
        [NonSerialized][DebuggerBrowsable(DebuggerBrowsableState.Never)] private DataColumn columnLastRunTime;
        [NonSerialized][DebuggerBrowsable(DebuggerBrowsableState.Never)] private DataColumn columnNextRunTime;
        [NonSerialized][DebuggerBrowsable(DebuggerBrowsableState.Never)] private DataColumn columnTaskLastResult;
        [NonSerialized][DebuggerBrowsable(DebuggerBrowsableState.Never)] private DataColumn columnTaskEnabled;
        [NonSerialized][DebuggerBrowsable(DebuggerBrowsableState.Never)] private DataColumn columnTaskState;
        #endregion

        #region Constructors
        public WindowTaskTable() : base(@"WindowTask")
        {
            base.BeginInit();
            InitClass();
            base.EndInit();
        }

        public WindowTaskTable(DataTable table) : base(table.TableName)
        {
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
            {
                CaseSensitive = table.CaseSensitive;
            }
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
            {
                Locale = table.Locale;
            }
            if (table.Namespace != table.DataSet.Namespace)
            {
                Namespace = table.Namespace;
            }
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
            DisplayExpression = table.DisplayExpression;
        }

        protected WindowTaskTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            InitVars();
        }
        #endregion

        #region InitClass, InitVars

        private void InitClass()
        {
            base.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            columnTaskID = new DataColumn(@"TaskID", typeof(long), string.Empty, MappingType.Element);
            columnTaskID.AllowDBNull = true;
            columnTaskID.DefaultValue = Convert.DBNull;
            Columns.Add(columnTaskID);
            columnTaskName = new DataColumn(@"TaskName", typeof(string), string.Empty, MappingType.Element);
            columnTaskName.AllowDBNull = true;
            columnTaskName.MaxLength = 100;
            columnTaskName.DefaultValue = Convert.DBNull;
            Columns.Add(columnTaskName);
            columnTaskPath = new DataColumn(@"TaskPath", typeof(string), string.Empty, MappingType.Element);
            columnTaskPath.AllowDBNull = true;
            columnTaskPath.MaxLength = 255;
            columnTaskPath.DefaultValue = Convert.DBNull;
            Columns.Add(columnTaskPath);
            columnTaskActionText = new DataColumn(@"TaskActionText", typeof(string), string.Empty, MappingType.Element);
            columnTaskActionText.AllowDBNull = true;
            columnTaskActionText.MaxLength = 1024;
            columnTaskActionText.DefaultValue = Convert.DBNull;
            Columns.Add(columnTaskActionText);
            columnTaskTriggerText = new DataColumn(@"TaskTriggerText", typeof(string), string.Empty, MappingType.Element);
            columnTaskTriggerText.AllowDBNull = true;
            columnTaskTriggerText.MaxLength = 512;
            columnTaskTriggerText.DefaultValue = Convert.DBNull;
            Columns.Add(columnTaskTriggerText);
            columnTaskLogFile = new DataColumn(@"TaskLogFile", typeof(string), string.Empty, MappingType.Element);
            columnTaskLogFile.AllowDBNull = true;
            columnTaskLogFile.MaxLength = 255;
            columnTaskLogFile.DefaultValue = Convert.DBNull;
            Columns.Add(columnTaskLogFile);
            columnTaskEMailCode = new DataColumn(@"TaskEMailCode", typeof(string), string.Empty, MappingType.Element);
            columnTaskEMailCode.AllowDBNull = true;
            columnTaskEMailCode.MaxLength = 50;
            columnTaskEMailCode.DefaultValue = Convert.DBNull;
            Columns.Add(columnTaskEMailCode);
            columnTaskFolder = new DataColumn(@"TaskFolder", typeof(string), string.Empty, MappingType.Element);
            columnTaskFolder.AllowDBNull = true;
            columnTaskFolder.MaxLength = 255;
            columnTaskFolder.DefaultValue = Convert.DBNull;
            Columns.Add(columnTaskFolder);
            columnTaskDescr = new DataColumn(@"TaskDescr", typeof(string), string.Empty, MappingType.Element);
            columnTaskDescr.AllowDBNull = true;
            columnTaskDescr.MaxLength = 255;
            columnTaskDescr.DefaultValue = Convert.DBNull;
            Columns.Add(columnTaskDescr);
            columnTaskDomainUser = new DataColumn(@"TaskDomainUser", typeof(string), string.Empty, MappingType.Element);
            columnTaskDomainUser.AllowDBNull = true;
            columnTaskDomainUser.MaxLength = 100;
            columnTaskDomainUser.DefaultValue = Convert.DBNull;
            Columns.Add(columnTaskDomainUser);
            columnLastRunTime = new DataColumn(@"LastRunTime", typeof(DateTime), string.Empty, MappingType.Element);
            columnLastRunTime.AllowDBNull = true;
            columnLastRunTime.DefaultValue = Convert.DBNull;
            Columns.Add(columnLastRunTime);
            columnNextRunTime = new DataColumn(@"NextRunTime", typeof(DateTime), string.Empty, MappingType.Element);
            columnNextRunTime.AllowDBNull = true;
            columnNextRunTime.DefaultValue = Convert.DBNull;
            Columns.Add(columnNextRunTime);
            columnTaskLastResult = new DataColumn(@"TaskLastResult", typeof(int), string.Empty, MappingType.Element);
            columnTaskLastResult.AllowDBNull = true;
            columnTaskLastResult.DefaultValue = Convert.DBNull;
            Columns.Add(columnTaskLastResult);
            columnTaskEnabled = new DataColumn(@"TaskEnabled", typeof(bool), string.Empty, MappingType.Element);
            columnTaskEnabled.AllowDBNull = true;
            columnTaskEnabled.DefaultValue = Convert.DBNull;
            Columns.Add(columnTaskEnabled);
            columnTaskState = new DataColumn(@"TaskState", typeof(int), string.Empty, MappingType.Element);
            columnTaskState.AllowDBNull = true;
            columnTaskState.DefaultValue = Convert.DBNull;
            Columns.Add(columnTaskState);
            ExtendedProperties.Add("Pellavo.Data.PellavoTableName", string.Empty);
        }

        internal void InitVars()
        {
            columnTaskID = Columns["TaskID"];
            columnTaskName = Columns["TaskName"];
            columnTaskPath = Columns["TaskPath"];
            columnTaskActionText = Columns["TaskActionText"];
            columnTaskTriggerText = Columns["TaskTriggerText"];
            columnTaskLogFile = Columns["TaskLogFile"];
            columnTaskEMailCode = Columns["TaskEMailCode"];
            columnTaskFolder = Columns["TaskFolder"];
            columnTaskDescr = Columns["TaskDescr"];
            columnTaskDomainUser = Columns["TaskDomainUser"];
            columnLastRunTime = Columns["LastRunTime"];
            columnNextRunTime = Columns["NextRunTime"];
            columnTaskLastResult = Columns["TaskLastResult"];
            columnTaskEnabled = Columns["TaskEnabled"];
            columnTaskState = Columns["TaskState"];
        }
        #endregion

        #region CreateInstance
        protected override DataTable CreateInstance()
        {
            return new WindowTaskTable();
        }

        public override DataTable Clone()
        {
            WindowTaskTable cln = ((WindowTaskTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        #endregion

        #region Properties

        [Browsable(false)]
        public int Count { get {return Rows.Count;} }

        [Browsable(false)]
        public DataColumn ColTaskID { get {return columnTaskID;} }

        [Browsable(false)]
        public DataColumn ColTaskName { get {return columnTaskName;} }

        [Browsable(false)]
        public DataColumn ColTaskPath { get {return columnTaskPath;} }

        [Browsable(false)]
        public DataColumn ColTaskActionText { get {return columnTaskActionText;} }

        [Browsable(false)]
        public DataColumn ColTaskTriggerText { get {return columnTaskTriggerText;} }

        [Browsable(false)]
        public DataColumn ColTaskLogFile { get {return columnTaskLogFile;} }

        [Browsable(false)]
        public DataColumn ColTaskEMailCode { get {return columnTaskEMailCode;} }

        [Browsable(false)]
        public DataColumn ColTaskFolder { get {return columnTaskFolder;} }

        [Browsable(false)]
        public DataColumn ColTaskDescr { get {return columnTaskDescr;} }

        [Browsable(false)]
        public DataColumn ColTaskDomainUser { get {return columnTaskDomainUser;} }

        [Browsable(false)]
        public DataColumn ColLastRunTime { get {return columnLastRunTime;} }

        [Browsable(false)]
        public DataColumn ColNextRunTime { get {return columnNextRunTime;} }

        [Browsable(false)]
        public DataColumn ColTaskLastResult { get {return columnTaskLastResult;} }

        [Browsable(false)]
        public DataColumn ColTaskEnabled { get {return columnTaskEnabled;} }

        [Browsable(false)]
        public DataColumn ColTaskState { get {return columnTaskState;} }

        [Browsable(false)]
        public DataColumn[] PrimaryKey { get { return base.PrimaryKey; } set { base.PrimaryKey = value; } }

        [Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ConstraintCollection Constraints { get { return base.Constraints; } }

        [Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataColumnCollection Columns {  get { return base.Columns; } }

        #endregion

        #region IEnumerable Methods
        public System.Collections.IEnumerator GetEnumerator()
        {
            return ((System.Collections.IEnumerable)(Rows)).GetEnumerator();
        }
        #endregion

        #region Indexer
        public WindowTaskTableRow this[int index]
        {
            get
            {
                if (Rows.Count <= index)
                {
                    return null;
                }
                return ((WindowTaskTableRow)(Rows[index]));
            }
        }
        #endregion

        #region AddRow, NewRow, RemoveRow
        public void AddRow(WindowTaskTableRow row)
        {
            Rows.Add(row);
        }

        public WindowTaskTableRow NewRow()
        {
            return ((WindowTaskTableRow)(base.NewRow()));
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new WindowTaskTableRow(builder);
        }

        public void RemoveRow(WindowTaskTableRow row)
        {
            Rows.Remove(row);
        }
        #endregion

        #region GetRowType
        protected override Type GetRowType()
        {
            return typeof(WindowTaskTableRow);
        }
        #endregion
    }
    #endregion

    #region WindowTaskTableRow

    public class WindowTaskTableRow : DataRow
    {
        #region Constructors
        internal WindowTaskTableRow(DataRowBuilder builder) : base(builder)
        {
        }
        #endregion

        #region Table
        public WindowTaskTable Table 
        { 
            get{return (WindowTaskTable)base.Table;} 
        }
        #endregion 

        #region Properties

        public object ValTaskID 
        { 
            get{return base[Table.ColTaskID];} 
            set{base[Table.ColTaskID] = value;} 
        }

        public object ValTaskName 
        { 
            get{return base[Table.ColTaskName];} 
            set{base[Table.ColTaskName] = value;} 
        }

        public object ValTaskPath 
        { 
            get{return base[Table.ColTaskPath];} 
            set{base[Table.ColTaskPath] = value;} 
        }

        public object ValTaskActionText 
        { 
            get{return base[Table.ColTaskActionText];} 
            set{base[Table.ColTaskActionText] = value;} 
        }

        public object ValTaskTriggerText 
        { 
            get{return base[Table.ColTaskTriggerText];} 
            set{base[Table.ColTaskTriggerText] = value;} 
        }

        public object ValTaskLogFile 
        { 
            get{return base[Table.ColTaskLogFile];} 
            set{base[Table.ColTaskLogFile] = value;} 
        }

        public object ValTaskEMailCode 
        { 
            get{return base[Table.ColTaskEMailCode];} 
            set{base[Table.ColTaskEMailCode] = value;} 
        }

        public object ValTaskFolder 
        { 
            get{return base[Table.ColTaskFolder];} 
            set{base[Table.ColTaskFolder] = value;} 
        }

        public object ValTaskDescr 
        { 
            get{return base[Table.ColTaskDescr];} 
            set{base[Table.ColTaskDescr] = value;} 
        }

        public object ValTaskDomainUser 
        { 
            get{return base[Table.ColTaskDomainUser];} 
            set{base[Table.ColTaskDomainUser] = value;} 
        }

        public object ValLastRunTime 
        { 
            get{return base[Table.ColLastRunTime];} 
            set{base[Table.ColLastRunTime] = value;} 
        }

        public object ValNextRunTime 
        { 
            get{return base[Table.ColNextRunTime];} 
            set{base[Table.ColNextRunTime] = value;} 
        }

        public object ValTaskLastResult 
        { 
            get{return base[Table.ColTaskLastResult];} 
            set{base[Table.ColTaskLastResult] = value;} 
        }

        public object ValTaskEnabled 
        { 
            get{return base[Table.ColTaskEnabled];} 
            set{base[Table.ColTaskEnabled] = value;} 
        }

        public object ValTaskState 
        { 
            get{return base[Table.ColTaskState];} 
            set{base[Table.ColTaskState] = value;} 
        }
        #endregion 
    }
    #endregion

    #region WindowTaskTriggerTable

    [Serializable()]
    [DesignTimeVisible(true)]
    public class WindowTaskTriggerTable : DataTable, System.Collections.IEnumerable
    {
        [NonSerialized] public const string BaseTableName = "WindowTaskTrigger";

        #region Member variables

        [NonSerialized][DebuggerBrowsable(DebuggerBrowsableState.Never)] private DataColumn columnTriggerType;
        [NonSerialized][DebuggerBrowsable(DebuggerBrowsableState.Never)] private DataColumn columnTriggerDetail;
        [NonSerialized][DebuggerBrowsable(DebuggerBrowsableState.Never)] private DataColumn columnTriggerEnabled;
        #endregion

        #region Constructors
        public WindowTaskTriggerTable() : base(@"WindowTaskTrigger")
        {
            base.BeginInit();
            InitClass();
            base.EndInit();
        }

        public WindowTaskTriggerTable(DataTable table) : base(table.TableName)
        {
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
            {
                CaseSensitive = table.CaseSensitive;
            }
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
            {
                Locale = table.Locale;
            }
            if (table.Namespace != table.DataSet.Namespace)
            {
                Namespace = table.Namespace;
            }
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
            DisplayExpression = table.DisplayExpression;
        }

        protected WindowTaskTriggerTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            InitVars();
        }
        #endregion

        #region InitClass, InitVars

        private void InitClass()
        {
            base.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            columnTriggerType = new DataColumn(@"TriggerType", typeof(string), string.Empty, MappingType.Element);
            columnTriggerType.AllowDBNull = true;
            columnTriggerType.MaxLength = 50;
            columnTriggerType.DefaultValue = Convert.DBNull;
            Columns.Add(columnTriggerType);
            columnTriggerDetail = new DataColumn(@"TriggerDetail", typeof(string), string.Empty, MappingType.Element);
            columnTriggerDetail.AllowDBNull = true;
            columnTriggerDetail.MaxLength = 255;
            columnTriggerDetail.DefaultValue = Convert.DBNull;
            Columns.Add(columnTriggerDetail);
            columnTriggerEnabled = new DataColumn(@"TriggerEnabled", typeof(bool), string.Empty, MappingType.Element);
            columnTriggerEnabled.AllowDBNull = true;
            columnTriggerEnabled.DefaultValue = Convert.DBNull;
            Columns.Add(columnTriggerEnabled);
            ExtendedProperties.Add("Pellavo.Data.PellavoTableName", string.Empty);
        }

        internal void InitVars()
        {
            columnTriggerType = Columns["TriggerType"];
            columnTriggerDetail = Columns["TriggerDetail"];
            columnTriggerEnabled = Columns["TriggerEnabled"];
        }
        #endregion

        #region CreateInstance
        protected override DataTable CreateInstance()
        {
            return new WindowTaskTriggerTable();
        }

        public override DataTable Clone()
        {
            WindowTaskTriggerTable cln = ((WindowTaskTriggerTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        #endregion

        #region Properties

        [Browsable(false)]
        public int Count { get {return Rows.Count;} }

        [Browsable(false)]
        public DataColumn ColTriggerType { get {return columnTriggerType;} }

        [Browsable(false)]
        public DataColumn ColTriggerDetail { get {return columnTriggerDetail;} }

        [Browsable(false)]
        public DataColumn ColTriggerEnabled { get {return columnTriggerEnabled;} }

        [Browsable(false)]
        public DataColumn[] PrimaryKey { get { return base.PrimaryKey; } set { base.PrimaryKey = value; } }

        [Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ConstraintCollection Constraints { get { return base.Constraints; } }

        [Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataColumnCollection Columns {  get { return base.Columns; } }

        #endregion

        #region IEnumerable Methods
        public System.Collections.IEnumerator GetEnumerator()
        {
            return ((System.Collections.IEnumerable)(Rows)).GetEnumerator();
        }
        #endregion

        #region Indexer
        public WindowTaskTriggerTableRow this[int index]
        {
            get
            {
                if (Rows.Count <= index)
                {
                    return null;
                }
                return ((WindowTaskTriggerTableRow)(Rows[index]));
            }
        }
        #endregion

        #region AddRow, NewRow, RemoveRow
        public void AddRow(WindowTaskTriggerTableRow row)
        {
            Rows.Add(row);
        }

        public WindowTaskTriggerTableRow NewRow()
        {
            return ((WindowTaskTriggerTableRow)(base.NewRow()));
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new WindowTaskTriggerTableRow(builder);
        }

        public void RemoveRow(WindowTaskTriggerTableRow row)
        {
            Rows.Remove(row);
        }
        #endregion

        #region GetRowType
        protected override Type GetRowType()
        {
            return typeof(WindowTaskTriggerTableRow);
        }
        #endregion
    }
    #endregion

    #region WindowTaskTriggerTableRow

    public class WindowTaskTriggerTableRow : DataRow
    {
        #region Constructors
        internal WindowTaskTriggerTableRow(DataRowBuilder builder) : base(builder)
        {
        }
        #endregion

        #region Table
        public WindowTaskTriggerTable Table 
        { 
            get{return (WindowTaskTriggerTable)base.Table;} 
        }
        #endregion 

        #region Properties

        public object ValTriggerType 
        { 
            get{return base[Table.ColTriggerType];} 
            set{base[Table.ColTriggerType] = value;} 
        }

        public object ValTriggerDetail 
        { 
            get{return base[Table.ColTriggerDetail];} 
            set{base[Table.ColTriggerDetail] = value;} 
        }

        public object ValTriggerEnabled 
        { 
            get{return base[Table.ColTriggerEnabled];} 
            set{base[Table.ColTriggerEnabled] = value;} 
        }
        #endregion 
    }
    #endregion
}
