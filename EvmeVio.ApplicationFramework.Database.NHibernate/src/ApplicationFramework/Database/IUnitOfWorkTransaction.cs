using System;

namespace EvmeVio.ApplicationFramework.Database
{
    /// <summary>
    /// A transaction of a unit of work; it must be committed or rolled back before it is disposed.
    /// </summary>
    public interface IUnitOfWorkTransaction : IDisposable
    {
        TransactionStatus Status { get; }

        void Commit();

        void Rollback();
    }
}
