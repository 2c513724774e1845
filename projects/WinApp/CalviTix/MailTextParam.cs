/*
 * Holds the text values that describe a task run and a report as plain get/set string properties.
 * The task values are system, type, name, parameter, result, time and log. The report values are
 * code, name, filter, file and time. No property checks or transforms its value, and every one
 * starts as null until set.
 */
namespace CalviTix
{
    public class MailTextParam
    {
        #region private fields

        /// <summary>
        /// Task values and report values are kept in two separate groups of fields, each backing
        /// the property of matching name.
        /// </summary>
        private string fSysName;
        private string fTaskType;
        private string fTaskName;
        private string fTaskParam;
        private string fTaskResult;
        private string fTaskTime;
        private string fTaskLog;

        private string fReportCode;
        private string fReportName;
        private string fReportFilter;
        private string fReportFile;
        private string fReportTime;
        #endregion

        public string SysName { get { return fSysName; } set { fSysName = value; } }
        public string TaskType { get { return fTaskType; } set { fTaskType = value; } }
        public string TaskName { get { return fTaskName; } set { fTaskName = value; } }
        public string TaskParam { get { return fTaskParam; } set { fTaskParam = value; } }
        public string TaskResult { get { return fTaskResult; } set { fTaskResult = value; } }
        public string TaskTime { get { return fTaskTime; } set { fTaskTime = value; } }
        public string TaskLog { get { return fTaskLog; } set { fTaskLog = value; } }

        public string ReportCode { get { return fReportCode; } set { fReportCode = value; } }
        public string ReportName { get { return fReportName; } set { fReportName = value; } }
        public string ReportFilter { get { return fReportFilter; } set { fReportFilter = value; } }
        public string ReportFile { get { return fReportFile; } set { fReportFile = value; } }
        public string ReportTime { get { return fReportTime; } set { fReportTime = value; } }
    }
}
