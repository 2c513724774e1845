/*
 * Declares an exception type with no members of its own, only constructors that forward to
 * Exception.
 */
using System;

namespace Pellavo.Data.Rules
{
    [Serializable]
    public class SystemTaskException : Exception
    {
        public SystemTaskException()
        {

        }

        public SystemTaskException(string message)
            : base(message)
        {

        }

        /// <summary>
        /// Keeps the wrapped exception as InnerException, so its stack trace stays reachable.
        /// </summary>
        public SystemTaskException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
    }
}
