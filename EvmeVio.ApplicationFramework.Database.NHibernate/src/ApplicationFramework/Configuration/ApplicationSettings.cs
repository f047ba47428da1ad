using System;
using System.Collections.Generic;

namespace EvmeVio.ApplicationFramework.Configuration
{
    /// <summary>
    /// Settings kept in memory; sections and keys are matched regardless of case.
    /// </summary>
    public class ApplicationSettings : IApplicationSettings
    {
        private readonly Dictionary<string, Dictionary<string, string>> _sections =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public string this[string section, string key]
        {
            get
            {
                lock (_sections)
                {
                    return _sections.TryGetValue(section, out var values) && values.TryGetValue(key, out var value)
                        ? value
                        : null;
                }
            }
            set
            {
                lock (_sections)
                {
                    if (!_sections.TryGetValue(section, out var values))
                    {
                        values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        _sections.Add(section, values);
                    }

                    values[key] = value;
                }
            }
        }
    }
}
