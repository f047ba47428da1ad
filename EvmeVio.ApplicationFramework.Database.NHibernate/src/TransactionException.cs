/*
 * An exception type that carries a message and no inner exception.
 */
using System;

namespace EvmeVio.ApplicationFramework.Database.NHibernate
{
    public class TransactionException : Exception
    {
        public TransactionException(string message)
            : base(message)
        {

        }
    }
}
