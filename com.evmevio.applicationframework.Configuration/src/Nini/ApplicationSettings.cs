/*
 * Implements the settings contract on top of Nini config sources. Each input is loaded into its
 * own Nini source: an ini, xml or .NET config file, an embedded stream, or parsed command-line
 * arguments. Its key values are expanded, and it is merged into one combined source that Get and
 * Set read and write. Command-line switches are declared in the running application's own app
 * config, under a commandline section.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml;
using log4net;
using Nini.Config;

namespace com.evmevio.applicationframework.Configuration.Nini
{
    internal class ApplicationSettings : IApplicationSettings
    {
        /// <summary>
        /// This starts as an empty ini source, so it is never null once the constructor has run.
        /// </summary>
        private IConfigSource _configSource;

        private readonly ILog _logger = LogManager.GetLogger("Configuration");

        internal ApplicationSettings()
        {
            _configSource = new IniConfigSource();
        }

        public string this[string section, string key]
        {
            get => Get(section, key);
            set => Set(section, key, value);
        }

        public void AddCommandLineSwitches(string[] args)
        {
            // Each switch is registered under its section name, with the key as the switch name.
            // ShortSwitch appears only in the log text.
            var commandSettings = new ArgvConfigSource(args);

            GetSwitches().ToList().ForEach(
                s =>
                {
                    commandSettings.AddSwitch(s.ConfigurationName, s.Key);
                    _logger.Warn($"Added command line switch {s}");
                }
            );
            SetConfiguration(commandSettings);
            _logger.Info("added command line switches");
        }

        public void AddConfigurationFile(string filename)
        {
            try
            {
                // Dispatch uses the lower-cased extension, so settings.INI goes to AddIniFile. An
                // unsupported extension or a load error is logged and swallowed, and the call
                // returns normally.
                var file = new FileInfo(filename);
                // Note the file extension might be surprising when reading issues.
                // Example :"oracle.config" is not a dot net configuration file
                switch (file.Extension.ToLower())
                {
                    case ".ini":
                        AddIniFile(file);
                        break;

                    case ".xml":
                        AddXmlFile(file);
                        break;

                    case ".config":
                        AddDotNetConfig(file);
                        break;

                    default:
                        throw new Exception($"config file not supported: {file.Extension} ({file.FullName})");
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }

        /// <summary>
        /// Reads the stream as .NET configuration XML. Unlike AddConfigurationFile, parse errors
        /// here are not caught and reach the caller.
        /// </summary>
        public void AddInitialConfigurationFile(Stream stream)
        {
            var configuration = new DotNetConfigSource();
            using (var reader = XmlReader.Create(stream))
            {
                configuration.Load(reader);
            }

            configuration.ExpandKeyValues();
            SetInitialConfiguration(configuration);
            _logger.Info("added dot net configuration from stream");
        }

        public string Get(string section, string key)
        {
            var items = _configSource.Configs[section];
            // Returns null when the section does not exist.
            return items?.GetString(key);
        }

        public void Set(string section, string key, string configValue)
        {
            // A missing section is created first, so Set works for a section name that has not
            // been seen before.
            if (_configSource.Configs[section] == null)
            {
                _configSource.Configs.Add(section);
            }

            _configSource.Configs[section].Set(key, configValue);
        }

        private void AddDotNetConfig(FileSystemInfo file)
        {
            var configuration = new DotNetConfigSource();
            configuration.Load(file.FullName);
            configuration.ExpandKeyValues();
            SetConfiguration(configuration);
            _logger.Info($"added dot net configuration {file.FullName}");
        }

        private void AddXmlFile(FileSystemInfo file)
        {
            var configuration = new XmlConfigSource();
            configuration.Load(file.FullName);
            configuration.ExpandKeyValues();
            SetConfiguration(configuration);
            _logger.Info($"added xml configuration {file.FullName}");
        }

        private void AddIniFile(FileSystemInfo file)
        {
            var configuration = new IniConfigSource();
            configuration.Load(file.FullName);
            // Case-insensitive lookup is switched on only for ini files.
            configuration.CaseSensitive = false;
            configuration.ExpandKeyValues();
            SetConfiguration(configuration);
            _logger.Info($"added ini configuration {file.FullName}");
        }

        private void SetConfiguration(IConfigSource source)
        {
            if (_configSource == null)
            {
                _configSource = source;
            }
            else
            {
                _configSource.Merge(source);
            }
        }
        
        /// <summary>
        /// This reverses the merge direction of SetConfiguration. The current settings are merged
        /// into the new source, which then replaces them, so the stream's source becomes the base
        /// that earlier additions are merged into.
        /// </summary>
        private void SetInitialConfiguration(IConfigSource source)
        {
            if (_configSource == null)
            {
                _configSource = source;
            }
            else
            {
                source.Merge(_configSource);
                _configSource = source;
            }
        }

        private static IEnumerable<CommandLineSwitch> GetSwitches()
        {
            // Reads the commandline section of the running application's config file; the cast
            // needs a section handler that yields a NameValueCollection. Each entry maps a switch
            // name (the key) to a section.key path (the value), for example key d with value
            // application.datapath.
            var section = (NameValueCollection) ConfigurationManager.GetSection("commandline");
            if (section != null)
            {
                return section.Keys.Cast<object>().Select(key => new CommandLineSwitch(key.ToString(), section[key.ToString()])).ToList();
            }

            var logger = LogManager.GetLogger("Configuration");
            logger.Warn("No switches found in app config. Please specify 'commandline' section");
            // Without that section no switches are declared, and AddCommandLineSwitches still
            // merges an argument source that defines none.
            return new CommandLineSwitch[0];
        }
    }
}
