/*
 * Nancy bootstrapper built on Autofac. When the container is configured, it preloads matching
 * assemblies and builds one set of registrations: data layer, mapping, business layer, subclass
 * extras and the FluentValidation factory. It merges that set into the container Nancy already
 * created. At startup it resolves IApplicationContext, lets subclasses adjust it and then starts
 * every registered IComponent with it.
 */
using System;
using System.Linq;
using Autofac;
using log4net;
using EvmeVio.ApplicationFramework.Automapper;
using EvmeVio.ApplicationFramework.Components;
using EvmeVio.ApplicationFramework.Extensions;
using EvmeVio.ApplicationFramework.NHibernate;
using Nancy;
using Nancy.Bootstrapper;
using Nancy.Bootstrappers.Autofac;
using Nancy.Validation;
using Nancy.Validation.FluentValidation;

namespace EvmeVio.ApplicationFramework.Nancy
{
    public abstract class ApplicationBootstrapper : AutofacNancyBootstrapper
    {
        /// <summary>
        /// Static, so each new instance replaces the logger for all instances; it is named after
        /// the concrete subclass.
        /// </summary>
        protected static ILog Logger;

        protected ApplicationBootstrapper()
        {
            Logger = LogManager.GetLogger(GetType());
            Logger.Info("Bootstrapping application..");
        }

        protected override void ConfigureApplicationContainer(ILifetimeScope existingContainer)
        {
            Logger.Debug("Creating application container");

            try
            {
                AppDomain.CurrentDomain.PreloadAssemblies("EvmeVio.*.dll");

                var builder = new ContainerBuilder();
                builder.UseNHibernateDatalayer();
                builder.UseAutomapper();
                builder.UseBusinessLayer();

                // This runs after the framework registrations, so a subclass registration of the
                // same service wins under Autofac's last-registration default.
                ConfigureContainerBuilder(builder);

                builder.RegisterType<FluentValidationValidatorFactory>().As<IModelValidatorFactory>().SingleInstance();

                // Adds the registrations to Nancy's existing container instead of creating a new
                // one.
                builder.Update(existingContainer.ComponentRegistry);
            }
            catch (Exception ex)
            {
                // Any failure above skips the Update, so none of this builder's registrations
                // reach the container, yet startup still continues.
                Logger.Error(ex);
            }

            base.ConfigureApplicationContainer(existingContainer);
            Logger.Debug("IOC container has been created");
        }

        protected virtual void ConfigureContainerBuilder(ContainerBuilder builder)
        {
        }

        protected virtual void ConfigureApplicationContext(IApplicationContext context)
        {
        }

        protected override void ApplicationStartup(ILifetimeScope container, IPipelines pipelines)
        {
            Logger.Debug("Starting Application-Context");
            // Some registration must supply IApplicationContext, or Resolve throws here.
            var context = container.Resolve<IApplicationContext>();

            ConfigureApplicationContext(context);

            // Start all components
            container.GetImplementingTypes<IComponent>().ToList().ForEach(t =>
            {
                // Each component starts inside its own try, so a failing component is logged and
                // the remaining ones still start.
                try
                {
                    Logger.Debug($"Starting component {t.FullName}");
                    ((IComponent)container.Resolve(t)).Start(context);
                }
                catch (Exception e)
                {
                    LogManager.GetLogger("ApplicationBootstrapper").Warn($"Error while starting application {t.FullName}", e);
                }
            });

            base.ApplicationStartup(container, pipelines);
            Logger.Info("Application bootstrapping finished.");
        }
    }
}
