using Pellavo.Data.Rules;

namespace CalviTix
{
    /// <summary>
    /// Names and values the runner's tasks check: the role each verb needs, the licence modules,
    /// the mark around encrypted task arguments, the programs allowed to start a task and the keys
    /// of a connection definition.
    /// </summary>
    public static class Const
    {
        // Roles (RoleAuthTable.Class) that authorise the verbs.
        public const string TASKROLE_EXCHNAGE = "UploadWebExpl";
        public const string TASKROLE_IMPORT = "ImportData";
        public const string TASKROLE_EXPORT = "ExportData";
        public const string TASKROLE_QUERYDATA = "QueryData";
        public const string TASKROLE_REPORT = "Report";
        public const string TASKROLE_ENCRYPT = "Encrypt";

        // Licence modules of the import and export tasks.
        public const SysMod MODULE_DATA = SysMod.ImpTask;
        public const SysMod MODULE_DASHBOARD = SysMod.ExpTask;

        /// <summary>
        /// One character, written before and after an encrypted value (TaskCrypt).
        /// </summary>
        public const string ENCSTRPREFIX = "@";

        // Parent processes, lower case and without extension: the desktop program and the runner.
        public const string CMD_PROC_STANDARD = "pellavo";
        public const string CMD_PROC_DESIGNER = "calvitix";

        // Keys of a connection definition (DbConfig.ParseConnDef).
        public const string DBSETTING_TYPE = DbConfig.CONNDBTYPE;
        public const string DBSETTING_DS = DbConfig.CONNSOURCE;
        public const string DBSETTING_DBNAME = DbConfig.CONNNAME;
        public const string DBSETTING_DESC = "desc";
    }
}
