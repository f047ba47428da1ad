/*
 * Unit of work with a shared Context dictionary, which repository factories use for their caches,
 * and a way to start a transaction.
 */
using System;
using System.Collections.Generic;

namespace com.evmevio.applicationframework.Processing
{
    public interface IUnitOfWork : IDisposable
    {
        IDictionary<string, object> Context { get; }
        ITransaction WithTransaction();
    }
}
