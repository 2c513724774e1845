/*
 * Shows an unhandled exception to the user in a modal ExceptionForm and then ends the application.
 * If displaying the form throws, it makes a second attempt showing that display exception,
 * discards any further failure and exits in every case.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Caltevan.Windows.Forms
{
    public class ThreadExceptionViewer
    {
        public ThreadExceptionViewer()
        {
        }

        /// <summary>
        /// The ThreadExceptionEventArgs parameter fits handlers of Application.ThreadException;
        /// message and info come from Resource and may be null if the resource names are missing.
        /// </summary>
        public void DisplayThreadException(string sysName,ThreadExceptionEventArgs e)
        {
            string message = Resource.APPEXCEPTMSG;
            string info    = Resource.APPEXCEPTINFO;

            try
            {
                using (ExceptionForm form = new ExceptionForm())
                {
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.SysName = sysName;
                    form.Message = message;
                    form.Info = info;
                    form.Detail = e.Exception.ToString();
                    form.ShowDetail = false;

                    form.ShowDialog();
                }

                // Runs only after the dialog is closed, so each reported exception ends the
                // application.
                Application.Exit();
            }
            catch (Exception displayEx)
            {
                try
                {
                    using (ExceptionForm form = new ExceptionForm())
                    {
                        form.StartPosition = FormStartPosition.CenterScreen;
                        form.SysName = sysName;
                        form.Message = message;
                        form.Info = info;
                        // The fallback reports the failure of the first dialog, not the original
                        // exception.
                        form.Detail = displayEx.ToString();
                        form.ShowDetail = false;

                        form.ShowDialog();
                    }
                }
                catch 
                {
                }
                finally
                {
                    // In finally so the application exits even when the fallback dialog fails too.
                    Application.Exit();
                }
            }
        }
    }
}
