// Stand-in for Nini (not served): a section holding its keys in insertion order.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Nini.Config
{
    public class ConfigBase : IConfig
    {
        private readonly List<KeyValuePair<string, string>> _keys = new List<KeyValuePair<string, string>>();

        public ConfigBase(string name, IConfigSource source)
        {
            Name = name;
            ConfigSource = source;
        }

        public string Name { get; }

        public IConfigSource ConfigSource { get; }

        private StringComparison Comparison =>
            (ConfigSource as ConfigSourceBase)?.CaseSensitive == false ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;

        public string GetString(string key)
        {
            var index = IndexOf(key);
            return index < 0 ? null : _keys[index].Value;
        }

        public void Set(string key, object value)
        {
            var text = value?.ToString();
            var index = IndexOf(key);
            if (index < 0)
            {
                _keys.Add(new KeyValuePair<string, string>(key, text));
            }
            else
            {
                _keys[index] = new KeyValuePair<string, string>(_keys[index].Key, text);
            }
        }

        public string[] GetKeys()
        {
            return _keys.Select(k => k.Key).ToArray();
        }

        private int IndexOf(string key)
        {
            var comparison = Comparison;
            return _keys.FindIndex(k => string.Equals(k.Key, key, comparison));
        }
    }
}
