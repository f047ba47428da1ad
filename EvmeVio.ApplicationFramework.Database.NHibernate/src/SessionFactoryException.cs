/*
 * Thrown by UnitOfWorkFactory when the NHibernate session factory cannot be built; it wraps the
 * underlying cause.
 */
using System;

namespace EvmeVio.ApplicationFramework.Database.NHibernate
{
    public class SessionFactoryException : Exception
    {
        public SessionFactoryException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
    }
}
