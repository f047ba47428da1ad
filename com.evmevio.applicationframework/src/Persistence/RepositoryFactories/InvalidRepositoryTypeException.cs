/*
 * Exception thrown by ActivatorRepositoryFactory when a repository type is null, cannot be
 * resolved or does not derive from AbstractRepository; it offers the usual three exception
 * constructors.
 */
using System;

namespace com.evmevio.applicationframework.Persistence.RepositoryFactories
{
    public class InvalidRepositoryTypeException : Exception
    {
        public InvalidRepositoryTypeException()
        {
        }

        public InvalidRepositoryTypeException(string message) : base(message)
        {
        }

        public InvalidRepositoryTypeException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
