/*
 * Disposable transaction whose Status reports whether it is open, committed or rolled back.
 */
using System;

namespace com.evmevio.applicationframework.Processing
{
    public interface ITransaction : IDisposable
    {
        TransactionStatus Status {
            get;
        }

        void Commit();
        void Rollback();
    }
}
