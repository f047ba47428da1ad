using System;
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
        /// section.key=value on top. The result becomes Options.Settings.
        /// </summary>
        public static IApplicationSettings Create(Stream defaultConfig, string[] args)
        {
            var settings = new ApplicationSettings();

            if (defaultConfig != null)
            {
                foreach (var section in XDocument.Load(defaultConfig).Root.Elements())
                {
                    foreach (var entry in section.Elements("add"))
                    {
                        var key = (string)entry.Attribute("key");
                        if (key != null)
                            settings[section.Name.LocalName, key] = (string)entry.Attribute("value");
                    }
                }
            }

            foreach (var arg in args ?? new string[0])
            {
                var assignment = arg.TrimStart('-', '/');
                var equals = assignment.IndexOf('=');
                var dot = assignment.IndexOf('.');
                if (dot > 0 && equals > dot)
                    settings[assignment.Substring(0, dot), assignment.Substring(dot + 1, equals - dot - 1)] = assignment.Substring(equals + 1);
            }

            Settings = settings;
            return settings;
        }
    }
}
