using Microsoft.Win32;

namespace EvmeVio.Application.Tools.Registry
{
    /// <summary>
    /// Walks the registry one key at a time: OpenKey opens a key below a hive, OpenKeyFromCurrentKey
    /// a key below the one opened last, GetValue reads from the current key. A missing key gives
    /// false and leaves the current key null.
    /// </summary>
    public class QuickRegistry
    {
        private RegistryKey _currentKey;

        public RegistryKey GetCurrentKey
        {
            get { return _currentKey; }
        }

        public bool OpenKey(string hive, string subKey, bool writable)
        {
            RegistryKey root;
            switch (hive)
            {
                case "HKEY_LOCAL_MACHINE": root = Microsoft.Win32.Registry.LocalMachine; break;
                case "HKEY_CURRENT_USER": root = Microsoft.Win32.Registry.CurrentUser; break;
                case "HKEY_CLASSES_ROOT": root = Microsoft.Win32.Registry.ClassesRoot; break;
                case "HKEY_USERS": root = Microsoft.Win32.Registry.Users; break;
                case "HKEY_CURRENT_CONFIG": root = Microsoft.Win32.Registry.CurrentConfig; break;
                default: return false;
            }

            _currentKey = root.OpenSubKey(subKey, writable);
            return _currentKey != null;
        }

        public bool OpenKeyFromCurrentKey(string subKey, bool writable)
        {
            if (_currentKey == null)
            {
                return false;
            }

            _currentKey = _currentKey.OpenSubKey(subKey, writable);
            return _currentKey != null;
        }

        public object GetValue(string name)
        {
            return _currentKey != null ? _currentKey.GetValue(name) : null;
        }
    }
}
