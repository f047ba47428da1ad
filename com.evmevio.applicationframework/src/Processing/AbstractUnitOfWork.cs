using System.Collections.Generic;

namespace com.evmevio.applicationframework.Processing
{
    /// <summary>
    /// Abstract implementation of a unit of work.
    /// </summary>
    public abstract class AbstractUnitOfWork : IUnitOfWork
    {
        /// <summary>
        /// Initializes a new instance of the AbstractUnitOfWork class.
        /// </summary>
        protected AbstractUnitOfWork()
        {
            // The context starts empty and is created once per instance; the setter is private, so
            // subclasses and callers only mutate its entries. Values are dynamic, so member access
            // on them is checked at run time.
            Context = new Dictionary<string, dynamic>();
        }

        /// <summary>
        /// Gets the context associated with the unit of work.
        /// </summary>
        public IDictionary<string, dynamic> Context { get; private set; }

        /// <summary>
        /// Disposes the unit of work.
        /// </summary>
        public abstract void Dispose();

        /// <summary>
        /// Begins a new transaction within the unit of work.
        /// </summary>
        /// <returns>The transaction object.</returns>
        public abstract ITransaction WithTransaction();
    }
}
