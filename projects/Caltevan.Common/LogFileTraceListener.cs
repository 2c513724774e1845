using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace Caltevan.Common
{
    /// <summary>
    /// Represents a trace listener that directs tracing or debugging output as text to a stream, such as System.IO.Stream,
    /// or to a writer, such as System.IO.TextWriter. Also adds the trace output to a log file.
    /// </summary>
    public class LogFileTraceListener : TextWriterTraceListener
    {
        /// <summary>
        /// Initializes a new instance of the LogFileTraceListener class.
        /// </summary>
        public LogFileTraceListener()
        {
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private bool m_isLocalStream;

        /// <summary>
        /// Initializes a new instance of the LogFileTraceListener class using the specified stream.
        /// </summary>
        /// <param name="stream">A System.IO.Stream representing the stream the System.Diagnostics.TextWriterTraceListener
        ///     will write to.</param>
        public LogFileTraceListener(Stream stream)
            : base(stream, string.Empty)
        {
        }

        /// <summary>
        /// Initializes a new instance of the LogFileTraceListener class using the specified
        ///     writer.
        /// </summary>
        /// <param name="writer">A System.IO.TextWriter representing the recipient of the tracing or debugging
        ///     output.</param>
        public LogFileTraceListener(TextWriter writer)
            : base(writer, string.Empty)
        {
        }

        /// <summary>
        /// Initializes a new instance of the LogFileTraceListener class using the specified
        ///     file.
        /// </summary>
        /// <param name="fileName">The name of the file the System.Diagnostics.TextWriterTraceListener will
        ///     write to.</param>
        public LogFileTraceListener(string fileName)
            : base(fileName)
        {
            this.m_isLocalStream = true;
        }

        /// <summary>
        /// Initializes a new instance of the LogFileTraceListener class using the specified
        ///     stream and name.
        /// </summary>
        /// <param name="stream">A System.IO.Stream representing the stream the System.Diagnostics.TextWriterTraceListener
        ///     will write to.</param>
        /// <param name="name">A name for this LogFileTraceListener.</param>
        public LogFileTraceListener(Stream stream, string name)
            : base(stream, name)
        {
        }

        /// <summary>
        /// Initializes a new instance of the LogFileTraceListener class using the specified
        ///     writer and name.
        /// </summary>
        /// <param name="writer">A System.IO.TextWriter representing the recipient of the tracing or debugging
        ///     output.</param>
        /// <param name="name">A name for this LogFileTraceListener.</param>
        public LogFileTraceListener(TextWriter writer, string name)
            : base(writer, name)
        {
        }

        /// <summary>
        /// Initializes a new instance of the LogFileTraceListener class using the specified
        ///     file and name.
        /// </summary>
        /// <param name="fileName">The name of the file the System.Diagnostics.TextWriterTraceListener will
        ///     write to.</param>
        /// <param name="name">A name for this LogFileTraceListener.</param>
        public LogFileTraceListener(string fileName, string name)
            : base(fileName, name)
        {
            this.m_isLocalStream = true;
        }

        /// <summary>
        /// Determines whether messages should be logged based on current System.Diagnostics.TraceOptions.
        /// </summary>
        /// <param name="option">One System.Diagnostics.TraceOptions values.</param>
        /// <returns><b>true</b> if the message should be logged; otherwise, <b>false</b>.</returns>
        private bool ShouldTraceOption(TraceOptions option)
        {
            return (option & base.TraceOutputOptions) != 0;
        }

        /// <summary>
        /// Flushes the output buffer and closes the stream if the listener opened it.
        /// </summary>
        public override void Flush()
        {
            base.Flush();
            if (this.m_isLocalStream)
            {
                base.Close();
            }
        }

        /// <summary>
        /// Writes trace information, a data object and event information to the output file or stream.
        /// </summary>
        /// <param name="eventCache">A System.Diagnostics.TraceEventCache object that contains the current process ID,
        ///     thread ID, and stack trace information.</param>
        /// <param name="source">A name used to identify the output, typically the name of the application that
        ///     generated the trace event.</param>
        /// <param name="eventType">One of the System.Diagnostics.TraceEventType values specifying the type of event that
        ///     has occurred.</param>
        /// <param name="id">A numeric identifier for the event.</param>
        /// <param name="message">A message to write.</param>
        [ComVisible(false)]
        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message)
        {
            if ((base.Filter == null) || base.Filter.ShouldTrace(eventCache, source, eventType, id, message, null, null, null))
            {
                this.WriteHeader(eventType, eventCache);
                this.WriteLine(message);
                this.WriteFooter(eventCache);
            }
        }

        /// <summary>
        /// Writes trace information, a formatted array of objects and event information to the output file or stream.
        /// </summary>
        /// <param name="eventCache">A System.Diagnostics.TraceEventCache object that contains the current process ID,
        ///     thread ID, and stack trace information.</param>
        /// <param name="source">A name used to identify the output, typically the name of the application that
        ///     generated the trace event.</param>
        /// <param name="eventType">One of the System.Diagnostics.TraceEventType values specifying the type of event that
        ///     has occurred.</param>
        /// <param name="id">A numeric identifier for the event.</param>
        /// <param name="format">The message to write.</param>
        /// <param name="args">An array containing zero or more objects to format.</param>
        [ComVisible(false)]
        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args)
        {
            if ((base.Filter == null) || base.Filter.ShouldTrace(eventCache, source, eventType, id, format, args, null, null))
            {
                this.WriteHeader(eventType, eventCache);
                if (args != null)
                {
                    this.WriteLine(string.Format(CultureInfo.InvariantCulture, format, args));
                }
                else
                {
                    this.WriteLine(format);
                }
                this.WriteFooter(eventCache);
            }
        }

        /// <summary>
        /// Writes the logging header.
        /// </summary>
        /// <param name="eventType">Type of event.</param>
        /// <param name="eventCache">  The event cache.</param>
        private void WriteHeader(TraceEventType eventType, TraceEventCache eventCache)
        {
            if (eventCache != null) this.WriteLine(string.Format("Log entry from {0}", eventCache.DateTime.ToString("yyyy-MM-dd hh:mm:ss tt"))); 
            this.Write(string.Format(CultureInfo.InvariantCulture, " - {0} - ", new object[] { eventType.ToString() }));
        }

        /// <summary>
        /// Writes the logging footer.
        /// </summary>
        /// <param name="eventCache">The event cache.</param>
        private void WriteFooter(TraceEventCache eventCache)
        {
            if (eventCache != null)
            {
                if (this.ShouldTraceOption(TraceOptions.ProcessId))
                {
                    this.WriteLine("  ProcessId=" + eventCache.ProcessId.ToString());
                }

                if (this.ShouldTraceOption(TraceOptions.LogicalOperationStack))
                {
                    this.Write("  LogicalOperationStack=");
                    Stack logicalOperationStack = eventCache.LogicalOperationStack;
                    bool first = true;
                    foreach (object obj2 in logicalOperationStack)
                    {
                        if (!first) this.Write(", "); else first = false;
                        this.Write(obj2.ToString());
                    }
                    this.WriteLine(string.Empty);
                }

                if (this.ShouldTraceOption(TraceOptions.ThreadId))
                {
                    this.WriteLine("  ThreadId=" + eventCache.ThreadId);
                }

                if (this.ShouldTraceOption(TraceOptions.Timestamp))
                {
                    this.WriteLine("  Timestamp=" + eventCache.Timestamp);
                }

                if (this.ShouldTraceOption(TraceOptions.Callstack))
                {
                    this.WriteLine("  Callstack=" + eventCache.Callstack);
                }
            }

            this.WriteLine(string.Empty);
        }
    }
}
