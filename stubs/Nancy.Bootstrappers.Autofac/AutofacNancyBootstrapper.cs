// Stand-in for Nancy's Autofac bootstrapper (not served): modules and registrations live in an
// Autofac container; each request resolves its module from its own lifetime scope.
using System;
using System.Collections.Generic;
using Autofac;
using Nancy.Bootstrapper;

namespace Nancy.Bootstrappers.Autofac
{
    public abstract class AutofacNancyBootstrapper : NancyBootstrapperBase<ILifetimeScope>
    {
        protected override ILifetimeScope GetApplicationContainer()
        {
            return new ContainerBuilder().Build();
        }

        protected override void RegisterTypes(ILifetimeScope container, IEnumerable<TypeRegistration> typeRegistrations)
        {
            var builder = new ContainerBuilder();
            foreach (var registration in typeRegistrations)
            {
                builder.RegisterType(registration.ImplementationType).As(registration.RegistrationType).SingleInstance();
            }

            builder.Update(container.ComponentRegistry);
        }

        protected override void RegisterModules(ILifetimeScope container, IEnumerable<ModuleRegistration> moduleRegistrationTypes)
        {
            var builder = new ContainerBuilder();
            foreach (var registration in moduleRegistrationTypes)
            {
                builder.RegisterType(registration.ModuleType).AsSelf();
            }

            builder.Update(container.ComponentRegistry);
        }

        protected override ILifetimeScope CreateRequestContainer(NancyContext context)
        {
            return ApplicationContainer.BeginLifetimeScope();
        }

        protected override NancyModule GetModule(ILifetimeScope container, Type moduleType)
        {
            return (NancyModule) container.Resolve(moduleType);
        }

        /// <summary>
        /// Disposes the container and with it every disposable it owns.
        /// </summary>
        public override void Dispose()
        {
            ApplicationContainer?.Dispose();
        }
    }
}
