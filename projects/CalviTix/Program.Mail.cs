using System;
using System.IO;
using Caltevan.Common;
using Pellavo.Data.Rules;

internal sealed partial class Program
{
    /// <summary>
    /// At the end of a run, with an e-mail task template code (-e), mails the log kept in stream
    /// (see the overload with the start time) through that template. The user is logged out by
    /// then, so the template is found by its code alone. A failed send is only logged.
    /// </summary>
    private static void SetTextSubOptions(object SubOptions, Stream stream)
    {
        var subops = SubOptions as CalviTix.LoggingSubOptions;

        if (subops == null || String.IsNullOrEmpty(subops.EMailCode)) return;

        try
        {
            var textParam = new CalviTix.MailTextParam();
            textParam.SysName = SysConfig.Value.SystemName;
            textParam.TaskName = subops.TaskName;
            textParam.TaskResult = GetExitCodeView(Environment.ExitCode);
            textParam.TaskTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            textParam.TaskLog = System.Text.Encoding.UTF8.GetString(((MemoryStream)stream).ToArray());

            if (CalviTix.TaskMail.SendMail(DbConfig.DbSettings, subops.EMailCode, null, textParam))
                Logger.LogInfo("Task notification to recipient(s) - successful");
            else
                Logger.LogWarning("Task notification to recipient(s) - not possible");
        }
        catch (Exception ex)
        {
            Logger.LogWarning("Task notification to recipient(s) - not possible: " + ex.Message);
        }
    }
}
