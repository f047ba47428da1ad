// Stand-in for Nini (not served): merging and ${...} expansion shared by all config sources.
using System;
using System.Text.RegularExpressions;

namespace Nini.Config
{
    public abstract class ConfigSourceBase : IConfigSource
    {
        private static readonly Regex Reference = new Regex(@"\$\{(?:(?<section>[^|}]+)\|)?(?<key>[^}]+)\}");

        protected ConfigSourceBase()
        {
            Configs = new ConfigCollection(this);
        }

        public ConfigCollection Configs { get; }

        /// <summary>
        /// Section names and keys match exactly unless this is set to false.
        /// </summary>
        public bool CaseSensitive { get; set; } = true;

        public void Merge(IConfigSource source)
        {
            foreach (var config in source.Configs)
            {
                var target = Configs.Add(config.Name);
                foreach (var key in config.GetKeys())
                {
                    target.Set(key, config.GetString(key));
                }
            }
        }

        public void ExpandKeyValues()
        {
            foreach (var config in Configs)
            {
                foreach (var key in config.GetKeys())
                {
                    config.Set(key, Expand(config, config.GetString(key), 0));
                }
            }
        }

        private string Expand(IConfig config, string value, int depth)
        {
            if (value == null || depth > 32)
            {
                return value;
            }

            return Reference.Replace(value, match =>
            {
                var section = match.Groups["section"].Success ? Configs[match.Groups["section"].Value] : config;
                var referenced = section?.GetString(match.Groups["key"].Value);
                if (referenced == null)
                {
                    throw new ArgumentException($"Expand key not found: {match.Value} in [{config.Name}]");
                }

                return Expand(section, referenced, depth + 1);
            });
        }
    }
}
