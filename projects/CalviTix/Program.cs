/*
 * Parses command-line verbs with CommandLine.Parser, then runs either a single verb or each line
 * of a task file as its own command, writing start, exit and end banners to Logger. Whenever the
 * parser succeeds it stores the chosen options in the static SubOptions, which the task loop,
 * CalviTix.Task and SetTextSubOptions then read. SetTextSubOptions points trace output at the
 * options' log file and, when an e-mail code is set, also at the shared _stream. The isLogInited
 * flag makes TaskStart's banner appear once, before any error is logged. Exit codes are 0 for
 * normal, positive for abnormal, -1 for an exception and -2 for bad arguments.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CommandLine;
using Pellavo.Data.Rules;
using Caltevan.Common;

internal sealed partial class Program
{
    /// <summary>
    /// Holds the options from the latest successful parse; each task-file line replaces it, so
    /// after the loop it holds the last line's options.
    /// </summary>
    static object SubOptions = null;
    /// <summary>
    /// 画面表示用文字列保持
    /// </summary>
    private static MemoryStream _stream = new MemoryStream();

    static void Main(string[] args)
    {
        bool isLogInited = false;
        // Unhandled UI-thread exceptions end the process with -1 after logging, mirroring the
        // catch block below.
        System.Windows.Forms.Application.ThreadException
                    += delegate(object sender, ThreadExceptionEventArgs e)
        {
            Environment.ExitCode = -1;
            Logger.LogCritical(e.Exception);
            Logger.LogInfo(GetExitCodeView(Environment.ExitCode));
            SetTextSubOptions(SubOptions, _stream);
            Logger.Log(System.Diagnostics.TraceEventType.Stop, GetLastLogOutput());
            Logger.Flush();
            Environment.Exit(Environment.ExitCode);
        };
        try
        {
            DbConfig.InitDbConn();
            Logger.TraceSource = new System.Diagnostics.TraceSource("IrisTask");
            Logger.CreateLogDirectory();

            var startTime = DateTime.Now;
            var verbOp = new CalviTix.VerbOptions();
            var psr = new global::CommandLine.Parser(settings =>
            {
                settings.HelpWriter = Console.Error;
                settings.CaseSensitive = false;
            });
            // On failure the second callback logs the start banner if needed, then exits with -2,
            // so code after this line only runs with SubOptions set.
            psr.ParseArgumentsStrict(args, verbOp, (s, o) => SubOptions = o, () =>
            {
                if (!isLogInited)
                    isLogInited = TaskStart(args);

                Environment.ExitCode = -2;

                Logger.LogError("Invaild method or arguments");
                Logger.Log(System.Diagnostics.TraceEventType.Stop, GetLastLogOutput());
                Logger.Flush();
                Environment.Exit(Environment.ExitCode);
            });

            // A task-file verb yields subOp and loops over the file; any other verb runs once in
            // the else branch.
            var subOp = (SubOptions as CalviTix.TaskFileSubOptions);
            if (subOp != null)
            {
                SetTextSubOptions(subOp, _stream, startTime);
                if (!isLogInited)
                    isLogInited = TaskStart(args);

                bool again = true;
                // A missing or unreadable file throws here and is handled by the catch block,
                // giving exit code -1.
                var lines = File.ReadAllLines(subOp.TaskFile);
                int count = 1;
                foreach (var line in lines)
                {
                    var argLine = line.SplitArguments();
                    // The success callback replaces SubOptions with this line's options, while
                    // subOp keeps the task-file options for the overrides below; count is the
                    // 1-based line number used in the error text.
                    psr.ParseArgumentsStrict(argLine, verbOp, (s, o) => SubOptions = o, () =>
                    {
                        if (!isLogInited)
                            isLogInited = TaskStart(args);

                        Environment.ExitCode = -2;

                        Logger.LogError(string.Format("Invaild method or arguments [Line:{0}]", count));
                        Logger.Log(System.Diagnostics.TraceEventType.Stop, GetLastLogOutput());
                        Logger.Flush();
                        Environment.Exit(Environment.ExitCode);
                    });
                    // If the line's verb is not a LoggingSubOptions, ltopt is null, the next
                    // assignment throws, and the catch block ends the run with -1.
                    var ltopt = (SubOptions as CalviTix.LoggingSubOptions);

                    // Taskファイルに記載されている、ファイル名、メール送信コードをオーバーライド
                    ltopt.TaskName = subOp.TaskName;
                    ltopt.Logfile = subOp.Logfile;
                    ltopt.EMailCode = subOp.EMailCode;
                    CalviTix.Task.Run(SubOptions, startTime, subOp.TaskName, again);
                    CalviTix.Task.Logout(SubOptions);
                    CalviTix.Task.Logout(SubOptions);

                    // 再ログインの際、２重ログインチェックをスルーする
                    again = false;

                    Logger.LogInfo(GetExitCodeView(Environment.ExitCode, true));
                    if (Environment.ExitCode != 0)
                        break;
                    count++;
                }

                SetTextSubOptions(SubOptions, _stream);
                Logger.LogInfo("--- End of All Tasks ---");
                Logger.LogInfo(GetExitCodeView(Environment.ExitCode));
            }
            else
            {
                SetTextSubOptions(SubOptions, _stream, startTime);
                if (!isLogInited)
                    isLogInited = TaskStart(args);

                CalviTix.Task.Run(SubOptions, startTime, null, true);
                CalviTix.Task.Logout(SubOptions);
                Logger.LogInfo(GetExitCodeView(Environment.ExitCode));
                SetTextSubOptions(SubOptions, _stream);
            }
            Logger.Log(System.Diagnostics.TraceEventType.Stop, GetLastLogOutput());
            Logger.Flush();
        }
        catch (Exception ex)
        {
            // Logout runs before the start banner is ensured, so it is attempted even when the
            // failure came before any logging.
            CalviTix.Task.Logout(SubOptions);

            if (!isLogInited)
                isLogInited = TaskStart(args);

            Environment.ExitCode = -1;

            Logger.LogCritical(ex);
            Logger.LogInfo(GetExitCodeView(Environment.ExitCode));
            SetTextSubOptions(SubOptions, _stream);
            Logger.Log(System.Diagnostics.TraceEventType.Stop, GetLastLogOutput());
            Logger.Flush();
            Environment.Exit(Environment.ExitCode);
        }
        finally
        {
            // Closes the buffer that the e-mail listener writes to once Main leaves its try block.
            if (_stream != null) _stream.Close();
        }
    }

    /// <summary>
    /// MEMO：メール送信時に画面表示用データを保持しておくための場所を確保する。
    /// </summary>
    /// <param name="SubOptions"></param>
    /// <param name="stream"></param>
    /// <param name="dt"></param>
    private static void SetTextSubOptions(object SubOptions, Stream stream, DateTime dt)
    {
        // A null or non-logging options object leaves the listeners unchanged.
        var subops = SubOptions as CalviTix.LoggingSubOptions;

        if(subops == null) return;

        if (!String.IsNullOrEmpty(subops.Logfile))
        {
            // Walks backwards so RemoveAt does not shift unvisited indexes; console listeners are
            // kept because ConsoleTraceListener derives from TextWriterTraceListener.
            for (int i = Logger.TraceSource.Listeners.Count - 1; i >= 0; i--)
            {
                var listenerToRemove = Logger.TraceSource.Listeners[i] as System.Diagnostics.TextWriterTraceListener;
                if (listenerToRemove != null && !(listenerToRemove is System.Diagnostics.ConsoleTraceListener))
                {
                    Logger.TraceSource.Listeners.RemoveAt(i);
                }
            }

            // The log path is Logfile passed through ReplaceParam with the start time, so every
            // task in a run writes to the same file.
            Logger.TraceSource.Listeners.Add(new System.Diagnostics.TextWriterTraceListener(subops.Logfile.ReplaceParam(null, dt)));
            Logger.CreateLogDirectory();
        }

        if (!String.IsNullOrEmpty(subops.EMailCode))
        {
            // Adds the memory stream as a further listener, so the log text is also gathered there
            // for the mail.
            Logger.TraceSource.Listeners.Add(new System.Diagnostics.TextWriterTraceListener(stream));
        }
    }

    /// <summary>
    /// タスク開始時にログ保存起動とタスク開始時刻を記録。
    /// </summary>
    /// <param name="args">コマンドライン引数</param>
    private static bool TaskStart(string[] args)
    {
        Logger.Log(System.Diagnostics.TraceEventType.Start, GetTaskStartView());
        Logger.LogInfo(GetCommandLineOptionView(Path.GetFileNameWithoutExtension(Application.ExecutablePath), args));
        return true;
    }
    #region === for view ===
    /// <summary>
    /// タスク開始文字列
    /// </summary>
    private static string GetTaskStartView()
    {
        // Builds 40 dashes, a line break, the current time, then a space followed by 39 '='
        // characters.
        return "-".PadRight(40, '-') + "\r\n" + DateTime.Now.ToString() + " ".PadRight(40, '=');
    }
    private static string GetLastLogOutput()
    {
        // Same layout as the start banner, with a trailing newline so the next run's output starts
        // on a fresh line.
        return "-".PadRight(40, '-') + "\r\n" + DateTime.Now.ToString() + " ".PadRight(40, '=') + Environment.NewLine;
    }
    /// <summary>
    /// 実行結果文字列
    /// </summary>
    /// <param name="taskRslt"></param>
    /// <param name="startline"></param>
    private static string GetExitCodeView(int taskRslt, bool startline)
    {
        // Only the sign of the code matters, so for example 3 and 1 both give "Abnormal End".
        var v = string.Empty;

        if (taskRslt > 0)
            v = "Abnormal End";
        else if (taskRslt < 0)
            v = "Error termination";
        else
            v = "Normal End";

        // The "..." form marks per-line results in a task file; the tab form marks the final
        // result.
        if (startline)
            return "ExitCode ... " + v;
        else
            return "ExitCode	: " + v;
    }
    private static string GetExitCodeView(int taskRslt)
    {
        return GetExitCodeView(taskRslt, false);
    }
    /// <summary>
    /// 起動時オプション文字列
    /// </summary>
    /// <param name="exec"></param>
    /// <param name="args"></param>
    private static string GetCommandLineOptionView(string exec, string[] args)
    {
        // Starts from the executable's file name without extension, then appends each argument
        // after a space.
        var optionsView = new System.Text.StringBuilder(exec);
        for (int i = 0; i < args.Length; i++)
        {
            optionsView.Append(' ');
            // The value after -p or --password, matched case-insensitively, is masked, so
            // {"run","-P","x"} becomes "CalviTix run -P *****" when the executable is named
            // CalviTix.
            if (i > 0 && String.Compare(args[i - 1], "-p", true) == 0)
            {
                optionsView.Append("*****");
            }
            else if (i > 0 && String.Compare(args[i - 1], "--password", true) == 0)
            {
                optionsView.Append("*****");
            }
            else
            {
                optionsView.Append(args[i]);
            }
        }
        // Embedded line breaks become "(Enter)" so the options stay on one log line.
        return optionsView.ToString().Replace(Environment.NewLine, "(Enter)");
    }
    #endregion
}
