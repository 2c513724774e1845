/*
 * Checks for and runs an update through UploadWebExpl, giving it the application's product
 * version, and blocks the calling thread until the update task completes. Progress reports carry
 * messages that MessageStatus logs and turns into a pending exit code. CompleteData applies that
 * code when the task ends without error. Any error, whether thrown directly or reported by the
 * task's worker, leaves exit code -1.
 */
using System;
using Caltevan.Common;
using Pellavo.Data.Rules;

/// <summary>
/// Version des Assemblies als update-Param 
/// Distributionsdatei ziehen
/// Update importieren 
/// </summary>
internal sealed class WebExplorerUploader
{
    public WebExplorerUploader()
    {
    }

    #region declared methods for external call

    /// <summary>
    /// aktuelle Update-Datei im Web holen, importieren und ausführen 
    /// </summary>
    public void RunUpload()
    {
        try
        {
            UploadWebExpl exp = new UploadWebExpl(DbConfig.DbSettings, StaticDataSet.LookupData);
            // Both handlers go on the task's worker, so its completion and its message reports
            // reach this class.
            exp.GetWorkerThread().RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(CompleteData);
            exp.GetWorkerThread().ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(MessageStatus);

            Logger.LogInfo(CryptLib.SystemTasks.SystemUpdateCheck);

            exp.Init(System.Windows.Forms.Application.ProductVersion);

            // Reset comes before RunTask, so a completion that signals early is not lost.
            this.mThreadDone.Reset();
            exp.RunTask(null);

            // Blocks until CompleteData sets the event.
            this.mThreadDone.WaitOne();
        }
        catch (System.Exception ex)
        {
            System.Environment.ExitCode = -1;
            Logger.LogCritical(ex.Message + System.Environment.NewLine + ex.StackTrace);
        }
    }

    #endregion // declared methods for external call

    #region declared methods for internal call

    /// <summary>
    /// Any error gives exit code -1 and a critical log; otherwise the collected mExitCode is
    /// applied only when no earlier exit code is set.
    /// </summary>
    private void CompleteData(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
        if (e.Error != null)
        {
            if (e.Error as SystemTaskException != null)
            {
                System.Environment.ExitCode = -1;
                Logger.LogCritical(e.Error.Message + System.Environment.NewLine + e.Error.StackTrace);
            }
            else
            {
                System.Environment.ExitCode = -1;
                Logger.LogCritical(e.Error.Message + System.Environment.NewLine + e.Error.StackTrace);
            }
        }
        else if (System.Environment.ExitCode == 0)
        {
            System.Environment.ExitCode = mExitCode;
        }

        mThreadDone.Set();
    }

    private void MessageStatus(object sender, System.ComponentModel.ProgressChangedEventArgs e)
    {
        // Only reports with percentage -1 carry a text message, and all others are ignored.
        if (e.ProgressPercentage == -1)
        {
            string msg = e.UserState.ToString();

            // A warning raises the pending code to 1 only while it is still 0, so an earlier -1
            // stays. An error always sets -1. Messages with neither prefix are dropped, and the
            // first three characters are cut before logging.
            if (msg.StartsWith(CryptLib.Pellavo.MessageOutput) == true)
            {
                if (mExitCode == 0)
                {
                    mExitCode = 1;
                }
                Logger.LogWarning(msg.Substring(3));
            }
            else if (msg.StartsWith(CryptLib.Pellavo.MessageError) == true)
            {
                mExitCode = -1;
                Logger.LogError(msg.Substring(3));
            }
        }
    }

    #endregion // declared methods for internal call

    #region declared vars

    private System.Threading.AutoResetEvent mThreadDone = new System.Threading.AutoResetEvent(false);
    /// <summary>
    /// Pending exit code: 0 when nothing was reported, 1 after a warning, and -1 after an error.
    /// </summary>
    private int mExitCode;

    #endregion // declared vars
}
