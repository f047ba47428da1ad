using System;

namespace com.evmevio.applicationframework.Processing
{
    /// <summary>
    /// Exception thrown when a null unit of work is encountered.
    /// </summary>
    public class UnitOfWorkNullException : Exception
    {
        /// <summary>
        /// Message and inner exception are left to the base Exception defaults.
        /// </summary>
        public UnitOfWorkNullException()
        {
        }

        /// <summary>
        /// Wraps an explanatory message without an inner cause.
        /// </summary>
        public UnitOfWorkNullException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Keeps the underlying exception as the inner cause.
        /// </summary>
        public UnitOfWorkNullException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
