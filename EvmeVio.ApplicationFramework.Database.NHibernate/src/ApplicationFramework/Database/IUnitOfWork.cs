using System;
using System.Collections.Generic;

namespace EvmeVio.ApplicationFramework.Database
{
    /// <summary>
    /// One piece of work against the data store. Context is a bag for whatever the work carries
    /// along (the session, the current user, the repository cache).
    /// </summary>
    public interface IUnitOfWork : IDisposable
    {
        IDictionary<string, object> Context { get; }

        IUnitOfWorkTransaction WithTransaction();

        /// <summary>
        /// Writes the changes made so far to the data store.
        /// </summary>
        void Commit();
    }
}
