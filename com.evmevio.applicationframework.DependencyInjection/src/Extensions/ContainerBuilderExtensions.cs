/*
 * Adds automatic registration to a builder: it calls PreloadAssemblies and then registers
 * AutoModule, whose scan reads only assemblies already loaded into the current domain.
 */
using Autofac;

using com.evmevio.applicationframework.DependencyInjection;
using com.evmevio.applicationframework.Extensions;

using System;

namespace com.evmevio.applicationframework.DependencyInjection.Extensions
{
    public static class ContainerBuilderExtensions
    {
        public static void UseAutoRegistration(this ContainerBuilder builder)
        {
            AppDomain.CurrentDomain.PreloadAssemblies("*.dll");
            builder.RegisterModule<AutoModule>();
        }
    }
}
