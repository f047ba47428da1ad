/*
 * Finds the loaded assemblies that carry ScanableAttribute at assembly level. The query is lazy,
 * so it sees the assemblies loaded at the moment it is enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using com.evmevio.applicationframework.DependencyInjection;

namespace com.evmevio.applicationframework.DependencyInjection.Extensions
{
    public static class AppDomainExtensions
    {
        public static IEnumerable<Assembly> GetScanableAssemblies(this AppDomain appDomain) { return appDomain.GetAssemblies().Where(asm => asm.GetCustomAttributes<ScanableAttribute>().Any()); }
    }
}
