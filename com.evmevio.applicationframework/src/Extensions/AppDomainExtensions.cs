/*
 * Provides reflection helpers over an AppDomain: detecting the runtime, collecting the types of
 * loaded assemblies, picking assemblies marked Scanable, and preloading marked assemblies from
 * disk. Type collection catches load failures one assembly at a time, so a broken assembly adds
 * none of its types instead of stopping the scan. Preloading walks the base directory recursively
 * and uses Mono.Cecil to read each matching file's metadata for ScanableAttribute without loading
 * the file. It loads only files whose full assembly name is not already among the domain's
 * assemblies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Mono.Cecil;

namespace com.evmevio.applicationframework.Extensions
{
    public static class AppDomainExtensions
    {
        private static log4net.ILog Logger { get; } = log4net.LogManager.GetLogger(typeof(AppDomainExtensions));

        /// <summary>
        /// Both runtime checks test whether a type named Mono.Runtime resolves; Type.GetType
        /// returns null when it does not.
        /// </summary>
        public static bool IsMonoCLR(this AppDomain environment)
        {
            return Type.GetType("Mono.Runtime") != null;
        }

        public static bool IsMicrosoftCLR()
        {
            return Type.GetType("Mono.Runtime") == null;
        }

        public static IEnumerable<Type> GetLoadableTypes(this AppDomain appDomain)
        {
            Logger.Debug($"Collecting all loadable types from [{appDomain.FriendlyName}]...");
            var types = new List<Type>();
            foreach (var assembly in appDomain.GetAssemblies())
            {
                AddTypesFromAssembly(assembly, types);
            }

            Logger.Debug($"Collected [{types.Count}] loadable types from [{appDomain.FriendlyName}]");

            return types;
        }

        /// <summary>
        /// On a ReflectionTypeLoadException, the whole assembly is skipped, including any types
        /// that did load; only the loader messages are logged.
        /// </summary>
        private static void AddTypesFromAssembly(Assembly assembly, List<Type> list)
        {
            try
            {
                list.AddRange(assembly.GetTypes());
            }
            catch (ReflectionTypeLoadException reflectionTypeLoadException)
            {
                Logger.Debug($"Skipping assembly [{assembly.FullName}] because of errors: ");
                foreach (var loaderException in reflectionTypeLoadException.LoaderExceptions)
                {
                    Logger.Debug(loaderException.Message);
                }
            }
            catch (Exception exception)
            {
                Logger.Debug($"Skipping assembly [{assembly.FullName}] because of errors: ");
                Logger.Debug(exception);
            }
        }

        /// <summary>
        /// Builds the full type list first and then filters it. IsAssignableFrom keeps TType itself
        /// and any interfaces or abstract types deriving from it, as well as concrete types.
        /// </summary>
        public static IEnumerable<Type> GetLoadableTypes<TType>(this AppDomain appDomain)
        {
            return appDomain.GetLoadableTypes()
                .Where(t => typeof(TType).IsAssignableFrom(t));
        }

        /// <summary>
        /// Looks only at assemblies already loaded into the domain, whereas PreloadAssemblies reads
        /// files from disk.
        /// </summary>
        public static IEnumerable<Assembly> GetScanableAssemblies(this AppDomain appDomain)
        {
            return appDomain
                .GetAssemblies()
                .Where(asm => asm.GetCustomAttributes<ScanableAttribute>().Any());
        }

        /// <param name="assemblySearchPattern">The search string to match against the names of assemblies. This parameter can contain a combination of valid literal path and wildcard (* and ?) characters, but it doesn't support regular expressions.</param>
        public static void PreloadAssemblies(this AppDomain appDomain, string assemblySearchPattern)
        {
            Logger.Debug($"Resolving assemblies '{assemblySearchPattern}' in path '{appDomain.BaseDirectory}'");
            LoadAssemblies(new DirectoryInfo(appDomain.BaseDirectory), assemblySearchPattern);
        }

        private static void LoadAssemblies(DirectoryInfo directory, string assemblySearchPattern)
        {
            // AllDirectories makes the pattern match files in every subdirectory of the base
            // directory as well.
            var assemblyFiles = directory.GetFiles(assemblySearchPattern, SearchOption.AllDirectories);
            // This snapshot is taken once before the loop and used for every duplicate check in
            // it.
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();

            foreach (var assemblyFile in assemblyFiles)
            {
                try
                {
                    // Files that Cecil cannot read as .NET images throw BadImageFormatException
                    // and are skipped quietly; any other error is logged, and the loop moves on to
                    // the next file.
                    if (HasScanableAttribute(assemblyFile.FullName))
                    {
                        TryLoadAssemblyFromFile(assemblyFile, assemblies);
                    }
                }
                catch (BadImageFormatException)
                {
                    Logger.Debug($"Igonoring assembly {assemblyFile.Name}");
                }
                catch (Exception exception)
                {
                    Logger.Debug($"Preloading Assembly failed: {assemblyFile.FullName}", exception);
                }
            }
        }

        private static void TryLoadAssemblyFromFile(FileInfo fileInfo, IReadOnlyCollection<Assembly> assemblies)
        {
            // Reads the assembly identity from the file without loading it, so duplicates are
            // compared by full name (name, version, culture and public key token).
            var assemblyName = AssemblyName.GetAssemblyName(fileInfo.FullName);

            if (assemblies.Any(a => a.GetName().FullName == assemblyName.FullName))
            {
                return;
            }

            Assembly.LoadFile(fileInfo.FullName);

            Logger.Debug($"Assembly has beend loaded: {fileInfo.Name}");
        }

        /// <summary>
        /// Matches on the simple type name only, so an attribute class named ScanableAttribute in
        /// any namespace counts.
        /// </summary>
        private static bool HasScanableAttribute(string fileName)
        {
            return AssemblyDefinition
                .ReadAssembly(fileName)
                .CustomAttributes
                .Any(attribute => attribute.AttributeType.Name == typeof(ScanableAttribute).Name);
        }
    }
}
