using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace Caltevan.Common
{
    /// <summary>
    /// An easy-to-use wrapper around the System.Diagnostics.TraceSource class.
    /// You must configure the logging options in your app.config
    /// </summary>
    public static class Logger
    {
        #region Fields

        /// <summary>
        /// The main TraceSource object.  By default the ApplicationName is used as
        /// the source name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static TraceSource traceSource = new
            TraceSource(Assembly.GetEntryAssembly().GetName().Name);

        /// <summary>
        /// A flag used to determine if Flush should be called after each write
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static bool autoFlush = true;

        #endregion

        #region Methods

        /// <summary>
        /// Flushes the underlying TraceSource.  This is a thin wrapper around the
        ///	call to the Flush() method.
        /// </summary>
        /// <example>
        /// <code>
        /// Logger.Flush();
        /// </code>
        /// </example>
        public static void Flush()
        {
            // Forwards straight to the current TraceSource, so a source replaced through the
            // TraceSource property is the one flushed.
            Logger.TraceSource.Flush();
        }

        /// <summary>
        /// Logs a message to the TraceSource
        /// </summary>
        /// <param name="eventType">The event type</param>
        /// <param name="message">The message to write to the log</param>
        public static void Log(TraceEventType eventType, string message)
        {
            // The event id is the process exit code. Trailing spaces and periods are trimmed and
            // exactly one period is added, so "Done. " and "Done" are both logged as "Done.". A
            // null message throws NullReferenceException here.
            Logger.TraceSource.TraceEvent(eventType, Environment.ExitCode,
                message.TrimEnd(new char[] {' ', '.'}) + '.');

            // AutoFlush defaults to true, so every entry reaches the listeners at once at the cost
            // of a flush per write.
            if (Logger.AutoFlush)
            {
                Logger.TraceSource.Flush();
            }
        }

        /// <summary>
        /// Logs an entry using special formatting
        /// </summary>
        /// <param name="provider">An IFormatProvider</param>
        /// <param name="format">The message format</param>
        /// <param name="args">The arguments to pass to the format</param>
        public static void LogDebug(IFormatProvider provider, string format, params object[] args)
        {
            // All the formatted overloads build the text with string.Format before logging, so a
            // format string whose placeholders don't match args throws FormatException before
            // anything is written.
            LogDebug(string.Format(provider, format, args));
        }

        /// <summary>
        /// Logs an entry using the raw message
        /// </summary>
        /// <param name="message">The message to log</param>
        public static void LogDebug(string message)
        {
            Log(TraceEventType.Verbose, message);
        }

        /// <summary>
        /// Logs an entry using special formatting
        /// </summary>
        /// <param name="provider">An IFormatProvider</param>
        /// <param name="format">The message format</param>
        /// <param name="args">The arguments to pass to the format</param>
        public static void LogCritical(IFormatProvider provider, string format, params object[] args)
        {
            LogCritical(string.Format(provider, format, args));
        }

        /// <summary>
        /// Logs an entry using the raw message
        /// </summary>
        /// <param name="message">The message to log</param>
        public static void LogCritical(string message)
        {
            Log(TraceEventType.Critical, message);
        }

        /// <summary>
        /// Writes the exception contents to the log
        /// </summary>
        /// <param name="ex">The exception to be logged</param>
        public static void LogCritical(Exception ex)
        {
            // Passes null info, which LogExceptionImpl treats as no extra data.
            LogCritical(ex, null);
        }

        /// <summary>
        /// Writes the exception contents along with additional data to the log
        /// </summary>
        /// <param name="ex">The exception to be logged</param>
        /// <param name="info">Additional data that should be logged along with the exception</param>
        public static void LogCritical(Exception ex, NameValueCollection info)
        {
            // The exception is checked here so the caller gets ArgumentNullException before any
            // text is built.
            if (ex == null)
            {
                throw new ArgumentNullException("ex");
            }
            StringBuilder sb = new StringBuilder();
            // The report starts with a newline, so in the log the exception details begin on a
            // line of their own after the listener's prefix.
            LogExceptionImpl(ex, info, sb);
            string msg = sb.ToString();
            Log(TraceEventType.Critical, msg);
        }

        /// <summary>
        /// Logs an entry using special formatting
        /// </summary>
        /// <param name="provider">An IFormatProvider</param>
        /// <param name="format">The message format</param>
        /// <param name="args">The arguments to pass to the format</param>
        public static void LogError(IFormatProvider provider, string format, params object[] args)
        {
            LogError(string.Format(provider, format, args));
        }

        /// <summary>
        /// Logs an entry using the raw message
        /// </summary>
        /// <param name="message">The message to log</param>
        public static void LogError(string message)
        {
            Log(TraceEventType.Error, message);
        }

        /// <summary>
        /// Writes the exception contents to the log
        /// </summary>
        /// <param name="ex">The exception to be logged</param>
        public static void LogError(Exception ex)
        {
            LogError(ex, null);
        }

        /// <summary>
        /// Writes the exception contents along with additional data to the log
        /// </summary>
        /// <param name="ex">The exception to be logged</param>
        /// <param name="info">Additional data that should be logged along with the exception</param>
        public static void LogError(Exception ex, NameValueCollection info)
        {
            if (ex == null)
            {
                throw new ArgumentNullException("ex");
            }
            StringBuilder sb = new StringBuilder();
            LogExceptionImpl(ex, info, sb);
            string msg = sb.ToString();
            Log(TraceEventType.Error, msg);
        }

        /// <summary>
        /// Logs an entry using special formatting
        /// </summary>
        /// <param name="provider">An IFormatProvider</param>
        /// <param name="format">The message format</param>
        /// <param name="args">The arguments to pass to the format</param>
        public static void LogInfo(IFormatProvider provider, string format, params object[] args)
        {
            LogInfo(string.Format(provider, format, args));
        }

        /// <summary>
        /// Logs an entry using the raw message
        /// </summary>
        /// <param name="message">The message to log</param>
        public static void LogInfo(string message)
        {
            Log(TraceEventType.Information, message);
        }

        /// <summary>
        /// Logs an entry using special formatting
        /// </summary>
        /// <param name="provider">An IFormatProvider</param>
        /// <param name="format">The message format</param>
        /// <param name="args">The arguments to pass to the format</param>
        public static void LogWarning(IFormatProvider provider, string format, params object[] args)
        {
            LogWarning(string.Format(provider, format, args));
        }

        /// <summary>
        /// Logs an entry using the raw message
        /// </summary>
        /// <param name="message">The message to log</param>
        public static void LogWarning(string message)
        {
            Log(TraceEventType.Warning, message);
        }

        /// <summary>
        /// Logs the command line that started the app.  Each space-delimited word
        /// is separated with a newline character and the passwords are "masked" with
        /// the * character.
        /// </summary>
        /// <param name="program">The program name</param>
        /// <param name="args">An array of arguments</param>
        public static void LogCommandLine(string program, string[] args)
        {
            StringBuilder sb = new StringBuilder(program);
            for (int i = 0; i < args.Length; i++)
            {
                sb.Append(' ');
                // An argument is masked when the word before it is "-password", compared without
                // case. For "app -Password secret -v", the log shows "app -Password ******** -v".
                // Only the value after the switch is hidden. The switch itself and forms like
                // "-password=secret" are logged as they are.
                if (i > 0 && string.Compare(args[i-1], "-password", true) == 0)
                {
                    sb.Append("********");
                }
                else
                {
                    sb.Append(args[i]);
                }
            }
            // Each Environment.NewLine is replaced with "\r\n", which only changes the text on
            // platforms whose newline differs.
            LogInfo(sb.ToString().Replace(Environment.NewLine, "\r\n"));
        }

        /// <summary>
        /// For each TextWriterTraceListener defined, create the log directory if it
        /// does not already exist.  This is useful if you do not want your app to fail
        /// due to an invalid initializeData value.
        /// </summary>
        public static void CreateLogDirectory()
        {
            // Only text-writer listeners given a file name have a file path to read. Every other
            // listener is skipped.
            foreach (TraceListener listener in Logger.TraceSource.Listeners)
            {
                TextWriterTraceListener l = listener as TextWriterTraceListener;
                if (l != null)
                {
                    // The listener's own file name, read before its Writer is touched: the listener
                    // opens its file on first use and gives the file up when that fails.
                    string fileName = typeof(TextWriterTraceListener).GetField("fileName",
                        BindingFlags.NonPublic | BindingFlags.Instance).GetValue(l) as string;
                    if (!string.IsNullOrEmpty(fileName))
                    {
                        string dir = Path.GetDirectoryName(Path.GetFullPath(fileName));
                        if (!Directory.Exists(dir))
                        {
                            // CreateDirectory also creates any missing parent directories.
                            Directory.CreateDirectory(dir);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the exception contents to the string builder along with
        /// additional data
        /// </summary>
        /// <param name="ex">The exception to be logged</param>
        /// <param name="info">Additional data that should be logged alont with the exception</param>
        /// <param name="output">The StringBuilder instance to hold the output</param>
        private static void LogExceptionImpl(Exception ex, NameValueCollection info, StringBuilder output)
        {
            if (ex == null)
            {
                throw new ArgumentNullException("ex");
            }
            // The order of the report is type and message, then assembly information, then any
            // caller data, and last the full ex.ToString() with inner exceptions and stack trace.
            output.AppendFormat("{0}Exception Type: {1}{0}Message: {2}", Environment.NewLine,
                ex.GetType().FullName, ex.Message);

            output.AppendFormat("{0}Entry Assembly: {1}", Environment.NewLine,
                GetAssemblyString(Assembly.GetEntryAssembly()));

            // ex.Source is taken as an assembly name and looked up as "<Source>.dll" relative to
            // the current directory. A null Source, a missing file or a failed load all end up in
            // the catch.
            try
            {
                // Try to get this info, we need the reference to the assembly
                // Note: sometimes this fails even when the above statement worked
                AssemblyName assName = AssemblyName.GetAssemblyName(ex.Source + ".dll");
                if (assName != null)
                {
                    output.AppendFormat("{0}Exception Assembly: {1}", Environment.NewLine,
                        GetAssemblyString(Assembly.Load(assName)));
                }
            }
            catch
            {
                // When the assembly can't be resolved, the bare Source text is logged instead, so
                // the report still has this line.
                output.AppendFormat("{0}Exception Assembly: {1}", Environment.NewLine, ex.Source);
            }

            if (info != null)
            {
                // Each key is written on its own line as "key: value". Get joins multiple values
                // for one key with commas.
                foreach (string key in info)
                {
                    output.AppendFormat("{0}{1}: {2}", Environment.NewLine, key, info.Get(key));
                }
            }

            output.AppendFormat("{0}StackTrace: {1}", Environment.NewLine, ex.ToString());
        }

        /// <summary>
        /// Gets the assembly name and 32/64 bit flag the supplied assembly
        /// </summary>
        /// <param name="ass">The assembly</param>
        /// <returns>The assembly name and 32/64 bit flag</returns>
        private static string GetAssemblyString(Assembly ass)
        {
            if (ass == null)
            {
                return string.Empty;
            }
            string fullName = ass.ToString();
            try
            {
                // FileVersion is optional. Any failure to read it, for example an empty Location
                // for an in-memory assembly, is ignored and the name is kept without it.
                fullName += ", FileVersion=" + FileVersionInfo.GetVersionInfo(ass.Location).FileVersion;
            }
            catch
            {
            }
            int ptrsize = 0;
            // This records the bitness of the current process, not the platform the assembly was
            // built for.
            if (IntPtr.Size == 4)
            {
                ptrsize = 32;
            }
            else if (IntPtr.Size == 8)
            {
                ptrsize = 64;
            }
            // The PlatformTarget suffix is left off for pointer sizes other than 4 or 8.
            if (ptrsize != 0)
            {
                fullName += ", PlatformTarget=" + ptrsize.ToString();
            }
            return fullName;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The main TraceSource object.  You must provide the logger settings in
        /// the app.config file.
        /// </summary>
        public static TraceSource TraceSource
        {
            get
            {
                return traceSource;
            }
            set
            {
                // Replacing the source affects every later log call. A null value makes those
                // calls throw NullReferenceException.
                traceSource = value;
            }
        }

        /// <summary>
        /// Default is true.  When true, each write will call TraceSource.Flush()
        /// </summary>
        public static bool AutoFlush
        {
            get
            {
                return autoFlush;
            }
            set
            {
                autoFlush = value;
            }
        }

        #endregion
    }
}
