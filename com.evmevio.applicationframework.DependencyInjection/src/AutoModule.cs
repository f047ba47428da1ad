/*
 * Autofac module that, when Load runs, registers every non-abstract, non-interface type marked
 * with InjectableAttribute in each assembly returned by GetScanableAssemblies. Each type is
 * exposed as all of its interfaces and as itself, and is made a single instance when the
 * attribute's IsSingleton is true. Errors are contained per type: an exception while registering
 * one type is logged as a warning and the scan moves on to the next type.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

using Autofac;

using com.evmevio.applicationframework.Extensions;

using log4net;

namespace com.evmevio.applicationframework.DependencyInjection
{
    public class AutoModule : Autofac.Module
    {
        #region Overrides

        protected override void Load(ContainerBuilder builder) { AutoRegisterTypes(builder); }

        #endregion

        #region Private Methods

        private void AutoRegisterTypes(ContainerBuilder builder)
        {
            var logger = LogManager.GetLogger(GetType());

            // The assemblies are collected into a list once, so the debug listing and the
            // registration pass work on the same set.
            var scanableAssemblies = AppDomain.CurrentDomain.GetScanableAssemblies().ToList();
            logger.Debug("Found scanable assemblies:");
            foreach(var asm in scanableAssemblies)
                logger.Debug(asm.FullName);
            scanableAssemblies.ForEach(asm => RegisterInjectableTypes(logger, builder, asm));
        }

        private void RegisterInjectableTypes(ILog logger, ContainerBuilder builder, Assembly asm)
        {
            logger.Debug($"Scan for injectable types in {asm.FullName}");
            var injectableTypes = asm.GetTypes().Where(t => t.GetCustomAttributes(typeof(InjectableAttribute), true).FirstOrDefault() != null && !t.IsAbstract && !t.IsInterface).ToList();
            logger.Debug($"Found {injectableTypes.Count} injectable types");

            injectableTypes.ToList().ForEach(type => RegisterType(logger, builder, type));
        }

        private void RegisterType(ILog logger, ContainerBuilder builder, Type type)
        {
            logger.Debug($"Register injectable {type.FullName}");
            try
            {
                TryRegisterType(logger, builder, type);
            }
            catch(Exception e)
            {
                logger.Warn($"cannot register type {type.FullName}", e);
            }
        }

        /// <summary>
        /// Example: class Foo : IFoo, IDisposable gets three services: IFoo, IDisposable and Foo.
        /// </summary>
        private void TryRegisterType(ILog logger, ContainerBuilder builder, Type type)
        {
            var registration = builder.RegisterType(type);
            // The IsDebugEnabled checks skip building the interpolated strings when debug logging
            // is off.
            if (logger.IsDebugEnabled)
                logger.Debug($"Type has been registered {type.FullName}");

            // GetInterfaces also returns interfaces inherited from base types, so those become
            // services too.
            foreach (var interfaceType in type.GetInterfaces())
            {
                registration.As(interfaceType);
                if (logger.IsDebugEnabled)
                logger.Debug($"  ├--- as {interfaceType.FullName}");
            }

            registration.AsSelf();
            if (logger.IsDebugEnabled)
                logger.Debug($"  └--- as self");
            var injectableAttribute =
                type.GetCustomAttributes(typeof(InjectableAttribute), true).Cast<InjectableAttribute>().FirstOrDefault();

            // A missing attribute gives null here, and a false flag fails the same test, so in
            // both cases the registration keeps Autofac's default lifetime.
            if (injectableAttribute?.IsSingleton != true)
                return;

            registration.SingleInstance();
            if (logger.IsDebugEnabled)
                logger.Debug($"  └--- SINGLETON");
        }

        #endregion
    }
}
