/*
 * Splits a declared switch target at its first dot. Fullkey application.datapath gives
 * ConfigurationName application and Key datapath, and a.b.c gives a and b.c. A value with no dot
 * makes Substring throw.
 */
using System;

namespace com.evmevio.applicationframework.Configuration.Nini
{
    public class CommandLineSwitch
    {
        public CommandLineSwitch(string shortSwitch, string fullkey)
        {
            ShortSwitch = shortSwitch;
            ConfigurationName = fullkey.Substring(0, fullkey.IndexOf(".", StringComparison.Ordinal));
            Key = fullkey.Substring(ConfigurationName.Length + 1);
        }

        public string ConfigurationName { get; set; }

        public string Key { get; set; }

        public string ShortSwitch { get; set; }

        public override string ToString()
        {
            return $"{ShortSwitch}:{ConfigurationName}.{Key}";
        }
    }
}
