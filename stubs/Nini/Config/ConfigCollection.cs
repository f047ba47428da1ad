// Stand-in for Nini (not served): the sections of a config source, looked up by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Nini.Config
{
    public class ConfigCollection : IEnumerable<IConfig>
    {
        private readonly List<IConfig> _configs = new List<IConfig>();
        private readonly ConfigSourceBase _owner;

        public ConfigCollection(ConfigSourceBase owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Null when no section has that name.
        /// </summary>
        public IConfig this[string name]
        {
            get
            {
                var comparison = _owner.CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
                return _configs.FirstOrDefault(c => string.Equals(c.Name, name, comparison));
            }
        }

        public int Count => _configs.Count;

        /// <summary>
        /// Returns the existing section when one of that name is already there.
        /// </summary>
        public IConfig Add(string name)
        {
            var config = this[name];
            if (config == null)
            {
                config = new ConfigBase(name, _owner);
                _configs.Add(config);
            }

            return config;
        }

        public IEnumerator<IConfig> GetEnumerator()
        {
            return _configs.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
