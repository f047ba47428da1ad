using System.Collections.Generic;

namespace EvmeVio.ApplicationFramework.Database
{
    /// <summary>
    /// Gives every unit of work an empty context of its own.
    /// </summary>
    public abstract class UnitOfWorkBase : IUnitOfWork
    {
        protected UnitOfWorkBase()
        {
            Context = new Dictionary<string, object>();
        }

        public IDictionary<string, object> Context { get; }

        public abstract void Dispose();

        public abstract IUnitOfWorkTransaction WithTransaction();

        public abstract void Commit();
    }
}
