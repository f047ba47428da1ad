using System;
using System.Linq;
using Autofac;
using EvmeVio.ApplicationFramework.Ioc;

namespace EvmeVio.ApplicationFramework.Extensions
{
    public static class ContainerBuilderExtensions
    {
        /// <summary>
        /// Registers every concrete class marked [Injectable] (the attribute is inherited, so
        /// services and components are included) from the loaded assemblies, as itself and as its
        /// interfaces; IsSingleton makes one shared instance.
        /// </summary>
        public static void UseBusinessLayer(this ContainerBuilder builder)
        {
            foreach (var type in AppDomain.CurrentDomain.GetLoadableTypes<object>()
                         .Where(t => t.IsClass && !t.IsAbstract && !t.IsGenericTypeDefinition))
            {
                var injectable = (InjectableAttribute)type.GetCustomAttributes(typeof(InjectableAttribute), true).FirstOrDefault();
                if (injectable == null)
                    continue;

                var registration = builder.RegisterType(type).AsSelf().AsImplementedInterfaces();
                if (injectable.IsSingleton)
                    registration.SingleInstance();
            }
        }
    }
}
