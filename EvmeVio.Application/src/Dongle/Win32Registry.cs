using Microsoft.Win32;

namespace EvmeVio.Application.Dongle
{
    /// <summary>
    /// Opens registry keys in a chosen view (64 or 32 bit), so a 32 bit process can read the 64 bit
    /// part of the registry that WOW64 hides from it.
    /// </summary>
    public class Win32Registry
    {
        public enum RegWow64Options
        {
            None = 0,
            KEY_WOW64_64KEY = 0x0100,
            KEY_WOW64_32KEY = 0x0200
        }

        /// <summary>
        /// Opens <paramref name="name"/> below <paramref name="parentKey"/> in the given view; null when
        /// the parent or the key does not exist.
        /// </summary>
        public RegistryKey OpenSubKey(RegistryKey parentKey, string name, bool writable, RegWow64Options options)
        {
            if (parentKey == null)
                return null;

            var view = options == RegWow64Options.KEY_WOW64_64KEY ? RegistryView.Registry64
                : options == RegWow64Options.KEY_WOW64_32KEY ? RegistryView.Registry32 : RegistryView.Default;

            string fullName = parentKey.Name;
            int split = fullName.IndexOf('\\');
            string hiveName = split < 0 ? fullName : fullName.Substring(0, split);
            string path = split < 0 ? name : fullName.Substring(split + 1) + "\\" + name;

            RegistryHive hive;
            switch (hiveName)
            {
                case "HKEY_CURRENT_USER": hive = RegistryHive.CurrentUser; break;
                case "HKEY_CLASSES_ROOT": hive = RegistryHive.ClassesRoot; break;
                case "HKEY_USERS": hive = RegistryHive.Users; break;
                case "HKEY_CURRENT_CONFIG": hive = RegistryHive.CurrentConfig; break;
                default: hive = RegistryHive.LocalMachine; break;
            }

            return RegistryKey.OpenBaseKey(hive, view).OpenSubKey(path, writable);
        }
    }
}
