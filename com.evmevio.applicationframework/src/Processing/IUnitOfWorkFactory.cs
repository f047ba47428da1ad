/*
 * Disposable factory that produces a new unit of work on each Create call.
 */
using System;

namespace com.evmevio.applicationframework.Processing
{
    public interface IUnitOfWorkFactory : IDisposable
    {
        IUnitOfWork Create();
    }
}
