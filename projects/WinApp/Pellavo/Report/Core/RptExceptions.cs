/*
 * Declares four exception types for report failures: an invalid report, a report with no data, a
 * missing template file and a file already in use. Each passes only its message and inner
 * exception to Exception and adds no data of its own, so they differ solely by type; all are
 * marked Serializable.
 */
using System;

namespace Pellavo.Report.Core
{
    [Serializable]
    public class RptInvalidReportException : Exception
    {
        public RptInvalidReportException()
            : base() { }

        public RptInvalidReportException(string message)
            : base(message) { }

        public RptInvalidReportException(string message, Exception innerException)
            : base(message, innerException) { }
    }

    [Serializable]
    public class RptNoDataException : Exception
    {
        public RptNoDataException()
            : base() { }

        public RptNoDataException(string message)
            : base(message) { }

        public RptNoDataException(string message, Exception innerException)
            : base(message, innerException) { }
    }

    [Serializable]
    public class RptTemplateFileNotFoundException : Exception
    {
        public RptTemplateFileNotFoundException()
            : base() { }

        public RptTemplateFileNotFoundException(string message)
            : base(message) { }

        public RptTemplateFileNotFoundException(string message, Exception innerException)
            : base(message, innerException) { }
    }

    [Serializable]
    public class RptFileInUseException : Exception
    {
        public RptFileInUseException()
            : base() { }

        public RptFileInUseException(string message)
            : base(message) { }

        public RptFileInUseException(string message, Exception innerException)
            : base(message, innerException) { }
    }
}
