using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace EvmeVio.ApplicationFramework.Configuration
{
    /// <summary>
    /// The settings of the running application. Until Create runs they are empty, so every key
    /// reads as null.
    /// </summary>
    public static class Options
    {
        public static IApplicationSettings Settings { get; private set; } = new ApplicationSettings();

        /// <summary>
        /// Reads the default configuration, a .NET style file whose sections hold
        /// &lt;add key="..." value="..."/&gt; entries, then applies arguments of the form
        /// section.key=value on top, and the switches its "commandline" section names (key: the
        /// switch, value: section.key) as "--switch value" or "--switch=value", the form of the web
        /// shell's command line. The result becomes Options.Settings.
        /// </summary>
        public static IApplicationSettings Create(Stream defaultConfig, string[] args)
        {
            var settings = new ApplicationSettings();
            var switches = new Dictionary<string, string>();

            if (defaultConfig != null)
            {
                foreach (var section in XDocument.Load(defaultConfig).Root.Elements())
                {
                    foreach (var entry in section.Elements("add"))
                    {
                        var key = (string)entry.Attribute("key");
                        if (key != null)
                            settings[section.Name.LocalName, key] = (string)entry.Attribute("value");
                        if (key != null && section.Name.LocalName == "commandline")
                            switches[key] = (string)entry.Attribute("value");
                    }
                }
            }

            args = args ?? new string[0];
            for (var i = 0; i < args.Length; i++)
            {
                var assignment = args[i].TrimStart('-', '/');
                var equals = assignment.IndexOf('=');
                if (args[i].StartsWith("-") && switches.TryGetValue(equals < 0 ? assignment : assignment.Substring(0, equals), out var fullKey))
                {
                    var value = equals >= 0 ? assignment.Substring(equals + 1)
                        : i + 1 < args.Length && !args[i + 1].StartsWith("-") ? args[++i] : "";
                    assignment = fullKey + "=" + value;
                    equals = fullKey.Length;
                }

                var dot = assignment.IndexOf('.');
                if (dot > 0 && equals > dot)
                    settings[assignment.Substring(0, dot), assignment.Substring(dot + 1, equals - dot - 1)] = assignment.Substring(equals + 1);
            }

            Settings = settings;
            return settings;
        }
    }
}
