/*
 * Signals a failed entity update, passing an optional message and inner exception straight to
 * System.Exception.
 */
using System;

namespace com.evmevio.applicationframework.Domain
{
    /// <summary>
    /// Exception thrown when an entity update fails.
    /// </summary>
    public class EntityUpdateFailedException : Exception
    {
        public EntityUpdateFailedException()
        {
        }

        public EntityUpdateFailedException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Keeps the underlying error as InnerException.
        /// </summary>
        public EntityUpdateFailedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
