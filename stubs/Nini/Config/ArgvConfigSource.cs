// Stand-in for Nini (not served): command line switches "--name value", "--name=value",
// "-name value" and "-name=value" become keys of the section given to AddSwitch.
using System;

namespace Nini.Config
{
    public class ArgvConfigSource : ConfigSourceBase
    {
        private readonly string[] _arguments;

        public ArgvConfigSource(string[] arguments)
        {
            _arguments = arguments ?? new string[0];
        }

        /// <summary>
        /// A switch given without a value is stored as an empty string; an absent switch adds no key.
        /// </summary>
        public void AddSwitch(string configName, string longName)
        {
            var config = Configs.Add(configName);
            for (var i = 0; i < _arguments.Length; i++)
            {
                var argument = _arguments[i];
                var name = argument.StartsWith("--") ? argument.Substring(2)
                    : argument.StartsWith("-") ? argument.Substring(1)
                    : null;
                if (name == null)
                {
                    continue;
                }

                string value = null;
                var separator = name.IndexOf('=');
                if (separator >= 0)
                {
                    value = name.Substring(separator + 1);
                    name = name.Substring(0, separator);
                }

                if (!string.Equals(name, longName, StringComparison.Ordinal))
                {
                    continue;
                }

                if (value == null)
                {
                    var next = i + 1 < _arguments.Length ? _arguments[i + 1] : null;
                    value = next != null && !next.StartsWith("-") ? next : "";
                }

                config.Set(longName, value);
            }
        }
    }
}
