/*
 * Builds the settings object in a fixed order of layers: an optional embedded default .NET
 * configuration stream, then command-line switches, then a my.config file in the application data
 * path, then a file named by the application configfile setting. Each step reads keys merged by
 * earlier steps, so the data path and the config file location can come from the default stream or
 * from the switches.
 */
using System;
using System.IO;
using com.evmevio.applicationframework.Configuration.Nini;

namespace com.evmevio.applicationframework.Configuration
{
    static class ConfigurationBuilder
    {
        internal static IApplicationSettings Initialize(Stream defaultConfig, string[] args)
        {
            if (defaultConfig == null)
            {
                throw new Exception("No default configuration exists");
            }
            var configuration = new ApplicationSettings();
            configuration.AddInitialConfigurationFile(defaultConfig);
            AddArgs(configuration, args);
            return configuration;
        }

        internal static IApplicationSettings Initialize(string[] args)
        {
            var configuration = new ApplicationSettings();
            AddArgs(configuration, args);
            return configuration;
        }

        internal static IApplicationSettings Initialize()
        {
            return new ApplicationSettings();
        }
        private static void AddArgs(ApplicationSettings settings, string[] args)
        {
            if (args != null) settings.AddCommandLineSwitches(args);
            AddMyConfigIfExists(settings, args);
            AddExplicitConfigFile(settings);
        }

        private static void AddMyConfigIfExists(ApplicationSettings settings, string[] args)
        {
            // This is read after the switches are merged, so a switch can set
            // application.datapath. Environment variables in the path, such as %APPDATA%, are
            // expanded before my.config is appended.
            var datapath = settings["application", "datapath"];
            if (datapath != null)
            {
                var myconfigFile = Path.Combine(Environment.ExpandEnvironmentVariables(datapath), "my.config");
                if (File.Exists(myconfigFile))
                {
                    settings.AddConfigurationFile(myconfigFile);
                }
                // The switches are merged a second time, after my.config, but only when a data
                // path is set.
                if (args != null) settings.AddCommandLineSwitches(args);
            }
        }

        private static void AddExplicitConfigFile(ApplicationSettings settings)
        {
            var configfile = settings["application", "configfile"];
            if (!string.IsNullOrWhiteSpace(configfile))
            {
                configfile = Environment.ExpandEnvironmentVariables(configfile);
                if (File.Exists(configfile))
                {
                    settings.AddConfigurationFile(configfile);
                }
            }
        }
    }
}
