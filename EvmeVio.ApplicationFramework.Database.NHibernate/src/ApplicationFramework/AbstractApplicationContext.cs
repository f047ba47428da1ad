using System;
using Autofac;
using EvmeVio.ApplicationFramework.Communication;
using EvmeVio.ApplicationFramework.Configuration;

namespace EvmeVio.ApplicationFramework
{
    /// <summary>
    /// Application context over an Autofac lifetime scope; disposing it disposes the scope and
    /// everything added for disposal.
    /// </summary>
    public abstract class AbstractApplicationContext : IApplicationContext, IApplicationDisposer, IDisposable
    {
        protected AbstractApplicationContext(ILifetimeScope container)
        {
            Container = container;
        }

        /// <summary>
        /// The context takes over this scope; Dispose disposes it.
        /// </summary>
        public ILifetimeScope Container { get; }

        public IApplicationSettings Settings { get; set; }

        public ICommunicationHub CommunicationHub { get; } = new CommunicationHub();

        public T Resolve<T>()
        {
            return Container.Resolve<T>();
        }

        public T GetComponent<T>()
        {
            // Behaves exactly like Resolve.
            return Container.Resolve<T>();
        }

        public void AddDisposable(IDisposable disposable)
        {
            // The instance is disposed together with the scope, not before.
            Container.Disposer.AddInstanceForDisposal(disposable);
        }

        public virtual void Dispose()
        {
            // Also disposes what was added through AddDisposable. The scope cannot resolve
            // anything afterwards.
            Container.Dispose();
        }
    }
}
