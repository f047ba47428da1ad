using System;

namespace EvmeVio.Application
{
    /// <summary>
    /// Creates instances of types named in configuration files (connectors, controls, interface
    /// controllers). Null when the type is missing or cannot be created.
    /// </summary>
    public static class TypeExtensions
    {
        public static object TryCreateInstance(this Type type)
        {
            if (type == null)
                return null;

            try
            {
                return Activator.CreateInstance(type, true);
            }
            catch (Exception e)
            {
                log4net.LogManager.GetLogger(typeof(TypeExtensions)).Error("Cannot create instance of " + type.FullName, e);
                return null;
            }
        }

        /// <summary>
        /// The type of the given full name in the assembly, created as above (null when missing).
        /// </summary>
        public static object TryCreateInstance(this System.Reflection.Assembly assembly, string typeName)
        {
            return assembly.GetType(typeName).TryCreateInstance();
        }
    }

    public static class PathStringExtensions
    {
        /// <summary>
        /// Puts a path in double quotes for a command line, unless it is quoted already.
        /// </summary>
        public static string ExtendPathWithQuotes(this string path)
        {
            if (string.IsNullOrEmpty(path) || (path.StartsWith("\"") && path.EndsWith("\"")))
                return path;
            return "\"" + path + "\"";
        }
    }
}
