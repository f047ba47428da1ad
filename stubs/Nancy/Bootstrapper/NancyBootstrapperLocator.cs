// Stand-in for Nancy (not served): finds the application's bootstrapper when none is given: the
// public class with a parameterless constructor among the loaded assemblies that no other such
// class derives from.
using System;
using System.Linq;
using System.Reflection;

namespace Nancy.Bootstrapper
{
    public static class NancyBootstrapperLocator
    {
        public static INancyBootstrapper Locate()
        {
            var candidates = AppDomain.CurrentDomain.GetAssemblies()
                .Where(assembly => !assembly.IsDynamic)
                .SelectMany(LoadableTypes)
                .Where(t => t.IsPublic && t.IsClass && !t.IsAbstract && typeof(INancyBootstrapper).IsAssignableFrom(t)
                            && t.GetConstructor(Type.EmptyTypes) != null)
                .ToList();
            var bootstrapper = candidates.FirstOrDefault(t => !candidates.Any(other => other != t && t.IsAssignableFrom(other)))
                               ?? throw new InvalidOperationException("No bootstrapper with a parameterless constructor was found");
            return (INancyBootstrapper) Activator.CreateInstance(bootstrapper);
        }

        private static Type[] LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null).ToArray();
            }
        }
    }
}
