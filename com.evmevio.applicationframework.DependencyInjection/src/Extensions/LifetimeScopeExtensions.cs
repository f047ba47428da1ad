/*
 * Lists the concrete types registered for service T, read from the scope's component registry.
 */
using Autofac;
using Autofac.Core.Activators.Reflection;

using System;
using System.Collections.Generic;
using System.Linq;

namespace com.evmevio.applicationframework.DependencyInjection.Extensions
{
    public static class LifetimeScopeExtensions
    {
        /// <summary>
        /// Only reflection-activated registrations are kept, so instance and delegate registrations
        /// are left out. The result is evaluated lazily.
        /// </summary>
        public static IEnumerable<Type> GetImplementingTypes<T>(this ILifetimeScope scope) => scope.ComponentRegistry.RegistrationsFor(new Autofac.Core.TypedService(typeof(T)))
                                                                                                    .Select(x => x.Activator).OfType<ReflectionActivator>().Select(x => x.LimitType);
    }
}
