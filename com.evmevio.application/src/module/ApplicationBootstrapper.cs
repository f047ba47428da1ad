using System;
using System.Linq;
using Autofac;
using com.evmevio.applicationframework.Database;
using com.evmevio.applicationframework.DependencyInjection;
using com.evmevio.applicationframework.DependencyInjection.Extensions;
using com.evmevio.applicationframework.Mapping;
using com.evmevio.applicationframework.Mapping.DtoEntityMapping;
using com.evmevio.applicationframework.Mapping.EntityMerger;
using com.evmevio.applicationframework.Persistence;
using com.evmevio.applicationframework.Persistence.RepositoryFactories;
using com.evmevio.applicationframework.Processing;
using com.evmevio.applicationframework.Processing.Authentication;
using log4net;
using Nancy;
using Nancy.Bootstrapper;
using Nancy.Bootstrappers.Autofac;

namespace com.evmevio.applicationframework.module
{
    /// <summary>
    /// Nancy bootstrapper of the com.evmevio framework: the container gets the application context,
    /// every injectable type of the scanable assemblies, the NHibernate unit of work and repository
    /// factories and the AutoMapper mappers.
    /// </summary>
    public abstract class ApplicationBootstrapper : AutofacNancyBootstrapper
    {
        protected ILog Logger { get; }

        protected ApplicationBootstrapper()
        {
            Logger = LogManager.GetLogger(GetType());
        }

        /// <summary>
        /// When set, a request's "Authorization: Bearer &lt;token&gt;" header gives its current user.
        /// </summary>
        protected bool AuthEnabled { get; set; }

        protected override void ConfigureApplicationContainer(ILifetimeScope existingContainer)
        {
            base.ConfigureApplicationContainer(existingContainer);

            var builder = new ContainerBuilder();
            builder.UseAutoRegistration();
            builder.Register(c => new ApplicationContext(existingContainer)).As<IApplicationContext>().SingleInstance().ExternallyOwned();
            builder.RegisterType<UnitOfWorkFactory>().As<IUnitOfWorkFactory>().SingleInstance();
            builder.RegisterType<ActivatorRepositoryFactory>().As<IRepositoryFactory>().SingleInstance();
            builder.RegisterType<AutomapperDtoEntityMapper>().As<IDtoEntityMapper>().SingleInstance();
            builder.RegisterType<AutomapperEntityMerger>().As<IEntityMerger>().SingleInstance();
            builder.RegisterType<JwtUserFactory>().As<IUserFactory>().SingleInstance();
            builder.Update(existingContainer.ComponentRegistry);
        }

        protected override void RequestStartup(ILifetimeScope container, IPipelines pipelines, NancyContext context)
        {
            base.RequestStartup(container, pipelines, context);

            var authorization = context.Request.Headers.Authorization;
            if (!AuthEnabled || !authorization.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            try
            {
                context.CurrentUser = container.Resolve<IUserFactory>().CreateFromToken(authorization.Substring(7).Trim());
            }
            catch (Exception e)
            {
                // A token that cannot be read leaves the request without a user.
                Logger.Warn("Invalid authorization token", e);
            }
        }

        /// <summary>
        /// The application context over the bootstrapper's container.
        /// </summary>
        private sealed class ApplicationContext : AutofacApplicationContext
        {
            public ApplicationContext(ILifetimeScope container) : base(container)
            {
            }
        }
    }
}
