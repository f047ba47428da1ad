using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace EvmeVio.ApplicationFramework.Extensions
{
    /// <summary>
    /// Runtime detection and type discovery over the assemblies of an application domain.
    /// </summary>
    public static class AppDomainExtensions
    {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(AppDomainExtensions));

        public static bool IsMonoCLR(this AppDomain appDomain)
        {
            return Type.GetType("Mono.Runtime") != null;
        }

        /// <summary>
        /// Types of every loaded assembly that can be assigned to TType; an assembly whose types
        /// cannot be loaded gives the ones that can.
        /// </summary>
        public static IEnumerable<Type> GetLoadableTypes<TType>(this AppDomain appDomain)
        {
            var types = new List<Type>();
            foreach (var assembly in appDomain.GetAssemblies())
            {
                try
                {
                    types.AddRange(assembly.GetTypes());
                }
                catch (ReflectionTypeLoadException exception)
                {
                    types.AddRange(exception.Types.Where(t => t != null));
                }
                catch (Exception exception)
                {
                    Logger.Debug($"Skipping assembly [{assembly.FullName}]", exception);
                }
            }

            return types.Where(IsAssignableTo<TType>).ToList();
        }

        /// <summary>
        /// A type whose fields name a type that cannot be loaded here (the desktop's WPF types under
        /// Mono, beside the server in one folder) is not one of them.
        /// </summary>
        private static bool IsAssignableTo<TType>(Type type)
        {
            try
            {
                return typeof(TType).IsAssignableFrom(type);
            }
            catch (TypeLoadException)
            {
                return false;
            }
        }

        /// <summary>
        /// Loads the assemblies in the application folder whose file names match the pattern
        /// (wildcards * and ?), so their types can be found before anything references them.
        /// </summary>
        public static void PreloadAssemblies(this AppDomain appDomain, string assemblySearchPattern)
        {
            var loaded = appDomain.GetAssemblies().Select(a => a.GetName().Name).ToList();

            foreach (var file in Directory.GetFiles(appDomain.BaseDirectory, assemblySearchPattern))
            {
                if (loaded.Contains(Path.GetFileNameWithoutExtension(file)))
                    continue;

                try
                {
                    Assembly.LoadFrom(file);
                    Logger.Debug($"Assembly loaded: {file}");
                }
                catch (Exception exception)
                {
                    Logger.Debug($"Cannot load assembly {file}", exception);
                }
            }
        }
    }
}
