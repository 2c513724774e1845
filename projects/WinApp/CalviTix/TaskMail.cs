/*
 * Sends an e-mail built from a stored template for the logged-in user. SendMail looks up the
 * template row by code and user name, then the account row that template points to. It copies the
 * server, login, sender, recipient and text fields into a MailParam and passes it to
 * Mail.SendMail. Mapping fills the subject and body placeholders from a MailTextParam. A missing
 * user, template or account makes SendMail return false without sending.
 */
using System;

using System.Data.SqlClient;

using System.Windows.Forms;

using Microsoft.Win32;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Rules;

using Pellavo.Data.Common;


namespace CalviTix
{
    public class TaskMail
    {
        public TaskMail()
        {
        }
        /// <summary>
        /// Returns false when no user credentials are set or when either lookup finds no row;
        /// otherwise returns the result of Mail.SendMail. fileNames goes through unchanged as the
        /// attachment list.
        /// </summary>
        public static bool SendMail(DbSettings dbSettings, string templateCode, string[] fileNames, MailTextParam textParam)
        {
            MailParam paramSend;
            EMailAccountTableRow accountRow;
            EMailTemplateTableRow templateRow;
            EMailTemplateTable templates;
            EMailAccountTable accountTable;
            CodeDataSet dsCode = new CodeDataSet();
            if (StaticDataSet.UserCred == null)
            {
                return false;
            }
            // current user
            string userName = UserCredDataSetRules.UserInit(StaticDataSet.UserCred);
            // The table is cleared before the seek, so templates[0] comes from this lookup and not
            // from earlier rows. The new row only carries the search key, which is the template
            // code plus the current user's name.
            templates = dsCode.EMailTemplateTable;
            templates.Clear();
            templateRow = templates.NewRow();
            // app mail template
            templateRow.ValTemplateCode = templateCode;
            templateRow.ValUserName = userName;
            DataSetRules.SeekDataDirect(dbSettings, templates, templateRow, null);
            if (templates.Count == 0)
            {
                return false;
            }
            // When several templates match, only the first row is used.
            templateRow = templates[0];
            accountTable = dsCode.EMailAccountTable;
            accountTable.Clear();
            accountRow = accountTable.NewRow();
            // app mail account
            accountRow.ValAccountID = templateRow.ValAccountID;
            // The second lookup is keyed on the account ID read from the found template, so the
            // template decides which mail account sends.
            DataSetRules.SeekDataDirect(dbSettings, accountTable, accountRow, null);
            if (accountTable.Count == 0)
            {
                return false;
            }
            accountRow = accountTable[0];
            paramSend = new MailParam();
            paramSend.ServerHost = Field.ToString(accountRow.ValSMTPServer);
            // Empty account fields fall back to port 25 and no SSL. For example, a blank SMTP port
            // gives ServerPort 25.
            paramSend.ServerPort = Field.HasValue(accountRow.ValSMTPPort) ? Convert.ToInt32(accountRow.ValSMTPPort) : 25;
            paramSend.UseSSL = Field.HasValue(accountRow.ValUseSSL) ? Convert.ToBoolean(accountRow.ValUseSSL) : false;
            paramSend.LoginName = Field.ToString(accountRow.ValLoginName);
            paramSend.LoginPassword = EMailAccountTableRules.DecryptText(accountRow.ValLoginPassword);
            paramSend.SendFrom = Field.ToString(accountRow.ValSenderEMail);
            paramSend.SendFromName = Field.ToString(accountRow.ValSenderName);
            paramSend.SendTo = Field.ToString(templateRow.ValSendTo);
            paramSend.SendToCC = Field.ToString(templateRow.ValSendToCC);
            paramSend.SendToBCC = Field.ToString(templateRow.ValSendToBCC);
            paramSend.Subject = Field.ToString(templateRow.ValMailSubject);
            // Mapping runs only when textParam is given. With null, the subject and body are sent
            // with their placeholders exactly as written in the template.
            if (textParam != null)
            {
                paramSend.Subject = Mapping(paramSend.Subject, textParam);
            }
            paramSend.Message = Field.ToString(templateRow.ValMailMessage);
            if (textParam != null)
            {
                paramSend.Message = Mapping(paramSend.Message, textParam);
            }
            paramSend.AttachFileNames = fileNames;
            return Mail.SendMail(paramSend);
        }
        /// <summary>
        /// Replaces each of twelve angle-bracketed tokens, ignoring case, with the matching
        /// MailTextParam value. For example, "Task &lt;taskname&gt; done" with TaskName "Backup"
        /// becomes "Task Backup done". Replacements run one after another in the listed order, so a
        /// value that itself contains a later token, such as a TaskLog holding
        /// "&lt;REPORTNAME&gt;", has that token replaced too.
        /// </summary>
        private static string Mapping(string s, MailTextParam textParam)
        {
            s = s.Replace("<SYSNAME>",   textParam.SysName,     StringComparison.OrdinalIgnoreCase);
            s = s.Replace("<TASKTYPE>",  textParam.TaskType,    StringComparison.OrdinalIgnoreCase);
            s = s.Replace("<TASKNAME>",  textParam.TaskName,    StringComparison.OrdinalIgnoreCase);
            s = s.Replace("<TASKPARAM>", textParam.TaskParam,   StringComparison.OrdinalIgnoreCase);
            s = s.Replace("<TASKRESULT>",textParam.TaskResult,  StringComparison.OrdinalIgnoreCase);
            s = s.Replace("<TASKTIME>",  textParam.TaskTime,    StringComparison.OrdinalIgnoreCase);
            s = s.Replace("<TASKLOG>",   textParam.TaskLog,     StringComparison.OrdinalIgnoreCase);
            s = s.Replace("<REPORTCODE>",textParam.ReportCode,  StringComparison.OrdinalIgnoreCase);
            s = s.Replace("<REPORTNAME>",textParam.ReportName,  StringComparison.OrdinalIgnoreCase);
            s = s.Replace("<REPORTFILTER>", textParam.ReportFilter, StringComparison.OrdinalIgnoreCase);
            s = s.Replace("<REPORTFILE>",textParam.ReportFile,  StringComparison.OrdinalIgnoreCase);
            s = s.Replace("<REPORTTIME>",textParam.ReportTime,  StringComparison.OrdinalIgnoreCase);
            return s;
        }
    }
}
