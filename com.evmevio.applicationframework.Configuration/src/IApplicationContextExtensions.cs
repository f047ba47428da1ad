/*
 * Holds one process-wide settings object in a static field and exposes it through extension
 * methods on the application context. Each UseConfiguration overload builds the settings and
 * registers a ConfigurationDisposer with the context. GetConfiguration returns those settings
 * until the disposer runs and clears the field. Enabling twice without disposing in between
 * throws, and so does reading before enabling.
 */
using System;
using System.IO;

namespace com.evmevio.applicationframework.Configuration
{
    public static class IApplicationContextExtensions
    {
        /// <summary>
        /// The field is shared by every context in the process, not kept per context. A null value
        /// means configuration is not enabled.
        /// </summary>
        private static IApplicationSettings _settings;

        public static IApplicationSettings GetConfiguration(this IApplicationContext context)
        {
            if (_settings == null)
            {
                throw new ConfigurationNotEnabledException();
            }

            return _settings;
        }

        public static void UseConfiguration(this IApplicationContext context, Stream defaultConfig)
        {
            // This passes null args, so no switches are merged. The default stream is loaded, then
            // my.config and the configfile setting if the stream supplies those keys.
            UseConfiguration(context, defaultConfig, null);
        }

        public static void UseConfiguration(this IApplicationContext context, Stream defaultConfig, string[] args)
        {
            if (_settings != null)
            {
                throw new ConfigurationAlreadyEnabledException();
            }

            // A null stream makes Initialize throw before the field is assigned. Configuration
            // then stays disabled and no disposer is registered.
            _settings = ConfigurationBuilder.Initialize(defaultConfig, args);
            context.RegisterDisposable(new ConfigurationDisposer());
        }

        public static void UseConfiguration(this IApplicationContext context, string[] args)
        {
            if (_settings != null)
            {
                throw new ConfigurationAlreadyEnabledException();
            }

            _settings = ConfigurationBuilder.Initialize(args);
            context.RegisterDisposable(new ConfigurationDisposer());
        }

        public static void UseConfiguration(this IApplicationContext context)
        {
            if (_settings != null)
            {
                throw new ConfigurationAlreadyEnabledException();
            }

            _settings = ConfigurationBuilder.Initialize();
            context.RegisterDisposable(new ConfigurationDisposer());
        }

        internal static void DisposeConfiguration()
        {
            _settings = null;
        }
    }


    public class ConfigurationNotEnabledException : Exception
    {
        public ConfigurationNotEnabledException() :
            base("Configuration no enabled. Please use IApplicationContext.UseConfiguration to enable") { }
    }

    public class ConfigurationAlreadyEnabledException : Exception
    {
        public ConfigurationAlreadyEnabledException() : base("Configuration is already enabled.") { }
    }

    class ConfigurationDisposer : IDisposable
    {
        void IDisposable.Dispose()
        {
            IApplicationContextExtensions.DisposeConfiguration();
        }
    }
}
