/*
 * Defines read, write and layering operations for string settings addressed by section and key,
 * filled from files, a default stream and command-line switches.
 */
using System.IO;

namespace com.evmevio.applicationframework.Configuration
{
    public interface IApplicationSettings
    {
        string this[string section, string key] { get; }

        string Get(string section, string key);

        void Set(string section, string key, string configValue);

        void AddConfigurationFile(string filename);

        void AddCommandLineSwitches(string[] args);
        void AddInitialConfigurationFile(Stream stream);
    }
}
