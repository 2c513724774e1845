namespace CalviTix {
    /// <summary>
    ///   Strongly-typed resource class of the runner's log messages (Messages.resx).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Messages {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Messages() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("CalviTix.Messages", typeof(Messages).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string ErrAccessRights {
            get { return ResourceManager.GetString("ErrAccessRights", resourceCulture); }
        }

        internal static string ErrAccessRights_Dashboard {
            get { return ResourceManager.GetString("ErrAccessRights_Dashboard", resourceCulture); }
        }

        internal static string Err_DBConn_InvalidNo {
            get { return ResourceManager.GetString("Err_DBConn_InvalidNo", resourceCulture); }
        }

        internal static string Err_LicenseExpired {
            get { return ResourceManager.GetString("Err_LicenseExpired", resourceCulture); }
        }

        internal static string Err_NoAccessRightToExecuteTask {
            get { return ResourceManager.GetString("Err_NoAccessRightToExecuteTask", resourceCulture); }
        }

        internal static string Err_Process_NotAllowed {
            get { return ResourceManager.GetString("Err_Process_NotAllowed", resourceCulture); }
        }

        internal static string Err_SetDefaultCollection {
            get { return ResourceManager.GetString("Err_SetDefaultCollection", resourceCulture); }
        }

        internal static string Err_Version_DbRequirement {
            get { return ResourceManager.GetString("Err_Version_DbRequirement", resourceCulture); }
        }

        internal static string ErrInvalidUser {
            get { return ResourceManager.GetString("ErrInvalidUser", resourceCulture); }
        }

        internal static string MsgEncryptedPassword {
            get { return ResourceManager.GetString("MsgEncryptedPassword", resourceCulture); }
        }

        internal static string MsgQueryExternalDB_Completed {
            get { return ResourceManager.GetString("MsgQueryExternalDB_Completed", resourceCulture); }
        }

        internal static string MsgQueryExternalDatabase {
            get { return ResourceManager.GetString("MsgQueryExternalDatabase", resourceCulture); }
        }

        internal static string MsgQueryOutput {
            get { return ResourceManager.GetString("MsgQueryOutput", resourceCulture); }
        }

        internal static string MsgQueryResultError {
            get { return ResourceManager.GetString("MsgQueryResultError", resourceCulture); }
        }

        internal static string MsgQueryResultFile {
            get { return ResourceManager.GetString("MsgQueryResultFile", resourceCulture); }
        }

        internal static string MsgTask_CalviTix {
            get { return ResourceManager.GetString("MsgTask_CalviTix", resourceCulture); }
        }

        internal static string MsgTask_DatabaseTask {
            get { return ResourceManager.GetString("MsgTask_DatabaseTask", resourceCulture); }
        }

        internal static string MsgTask_Param {
            get { return ResourceManager.GetString("MsgTask_Param", resourceCulture); }
        }

        internal static string MsgTask_ProcCollection {
            get { return ResourceManager.GetString("MsgTask_ProcCollection", resourceCulture); }
        }

        internal static string MsgTask_ProcCurrentVersion {
            get { return ResourceManager.GetString("MsgTask_ProcCurrentVersion", resourceCulture); }
        }

        internal static string MsgTask_TaskType {
            get { return ResourceManager.GetString("MsgTask_TaskType", resourceCulture); }
        }
    }
}
