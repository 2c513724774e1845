using System;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Exception throw system task exceptions.
    /// </summary>
    [Serializable()]
    public class SystemTaskException : Exception
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public SystemTaskException()
        {
        }

        /// <summary>
        /// Constructor with message
        /// </summary>
        /// <param name="message">The Message string.</param>
        public SystemTaskException(string message) : base(message)
        {
        }

        /// <summary>
        /// Constructor with message and inner exception.
        /// </summary>
        /// <param name="message">The Message string.</param>
        /// <param name="innerException">Inner exception</param>
        public SystemTaskException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
