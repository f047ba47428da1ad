using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Autofac.Core;
using Autofac.Core.Activators.Reflection;

namespace EvmeVio.ApplicationFramework.Extensions
{
    public static class LifetimeScopeExtensions
    {
        /// <summary>
        /// The classes registered for T by type; instances and delegates are left out.
        /// </summary>
        public static IEnumerable<Type> GetImplementingTypes<T>(this ILifetimeScope scope)
        {
            return scope.ComponentRegistry.RegistrationsFor(new TypedService(typeof(T)))
                .Select(r => r.Activator).OfType<ReflectionActivator>().Select(a => a.LimitType);
        }
    }
}
