using System;
using Autofac;
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Components;
using EvmeVio.ApplicationFramework.Configuration;
using EvmeVio.ApplicationFramework.Extensions;

namespace EvmeVio.Tests.ServerComponents
{
    /// <summary>
    /// Joins components as the server's bootstrapper does: the business layer registrations, the
    /// application context from the container, a component resolved from it and started with it.
    /// </summary>
    internal sealed class ComponentHost : IDisposable
    {
        private readonly IContainer _container;

        public ComponentHost(params Type[] assemblyMarkers)
        {
            // Referencing the types loads their assemblies, so the registration scan finds them.
            foreach (var marker in assemblyMarkers)
                GC.KeepAlive(marker.Assembly);

            var builder = new ContainerBuilder();
            builder.UseBusinessLayer();
            _container = builder.Build();
            Context = _container.Resolve<IApplicationContext>();
            Context.Settings = new ApplicationSettings();
        }

        public IApplicationContext Context { get; }

        public T Start<T>() where T : IComponent
        {
            var component = _container.Resolve<T>();
            component.Start(Context);
            return component;
        }

        public void Dispose()
        {
            _container.Dispose();
        }
    }
}
