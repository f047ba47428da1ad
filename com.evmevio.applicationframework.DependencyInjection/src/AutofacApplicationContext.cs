/*
 * Abstract base for an application context that holds an Autofac lifetime scope, sends each
 * Resolve call to it and disposes it on Dispose.
 */
using Autofac;
using Autofac.Core.Activators.Reflection;

using com.evmevio.applicationframework.DependencyInjection.Extensions;

using System;

namespace com.evmevio.applicationframework.DependencyInjection
{
    public abstract class AutofacApplicationContext : IApplicationContext, IDisposable
    {
        protected AutofacApplicationContext(ILifetimeScope container) { Container = container; }

        protected internal ILifetimeScope Container { get; }

        public virtual void Dispose() { Container.Dispose(); }

        /// <inheritdoc />
        public void RegisterDisposable(IDisposable disposable) => Container.Disposer.AddInstanceForDisposal(disposable);

        public T Resolve<T>() { return Container.Resolve<T>(); }

        public object Resolve(Type type) { return Container.Resolve(type); }
    }
}
