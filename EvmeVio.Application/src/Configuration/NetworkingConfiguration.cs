/*
 * Holds networking and customer-search settings that are bound to dialog controls through
 * ConfigBase and persisted with an XmlSerializer. Instance loads the user configuration
 * "Networking" on first access, and assigning anything to Instance discards the cached object so
 * the next read reloads it. Empty stored data yields the field defaults. XML that fails to parse
 * is logged and leaves Instance null, so a later access tries again.
 */
using System.Xml.Serialization;
using EvmeVio.Application.Reminder;
using log4net;
using System.IO;

namespace EvmeVio.Application.Configuration
{
    public class NetworkingConfiguration : ConfigBase
    {
        private static XmlSerializer Serializer = new XmlSerializer(typeof(NetworkingConfiguration));
        private static NetworkingConfiguration _instance;

        private bool _activateLocalCustomerImageCache = true;
        private int _startSearchLength = 3;
        private int _dueTime = 500;
        private int _maxVisibleCustomerEntries = 30;

        public NetworkingConfiguration()
        {
        }

        public static NetworkingConfiguration Instance
        {
            get
            {
                if (_instance == null)
                    _instance = NetworkingConfiguration.Load();
                return _instance;
            }
            set
            {
                // The assigned value is ignored; the setter only forces a reload on the next get.
                _instance = null;
            }
        }

        [ControlName("ynActivateCustomerImageCache", "Value", ChangeEvent = "ValueChanged")]
        public bool ActivateLocalImageCache
        {
            get { return _activateLocalCustomerImageCache; }
            set
            {
                _activateLocalCustomerImageCache = value;
                PropertyChanged();
            }
        }

        [ControlName("_searchLength", "Value", ChangeEvent = "ValueChanged")]
        public int StartSearchLength
        {
            get { return _startSearchLength; }
            set
            {
                _startSearchLength = value;
                PropertyChanged();
            }
        }

        [ControlName("_dueTime", "Value", ChangeEvent = "ValueChanged")]
        public int DueTime
        {
            get { return _dueTime; }
            set
            {
                _dueTime = value;
                PropertyChanged();
            }
        }

        [ControlName("_numberOfVisibleCustomerEntries", "Value", ChangeEvent = "ValueChanged")]
        public int MaxVisibleCustomerEntries
        {
            get { return _maxVisibleCustomerEntries; }
            set
            {
                _maxVisibleCustomerEntries = value;
                // Routes through LimitVisibleCustomerEntries so that non-positive counts are
                // normalised: 0 or -5 ends up stored as -1, while 50 stays 50.
                LimitVisibleCustomerEntries = value > 0;
            }
        }

        [ControlName("ynLimitVisibleCustomerEntries", "Value", ChangeEvent = "ValueChanged")]
        public bool LimitVisibleCustomerEntries
        {
            // Derived from the count rather than stored, so the count alone decides whether the
            // limit is on.
            get { return _maxVisibleCustomerEntries > 0; }
            // The field changes only when the flag disagrees with the count, so a consistent saved
            // pair reloads unchanged whichever property is set first.
            set
            {
                if (!value)
                {
                    _maxVisibleCustomerEntries = -1;
                }
                if (value)
                {
                    // Switching the limit back on gives 200, not the earlier count: set 30, turn
                    // the limit off (count becomes -1), turn it on, and the count is 200.
                    if (_maxVisibleCustomerEntries <= 0)
                        _maxVisibleCustomerEntries = 200;
                }
            }
        }
        
        public static NetworkingConfiguration FromXml(string xml)
        {
            // Unlike Load, a direct call with empty text returns null instead of defaults.
            if (string.IsNullOrEmpty(xml))
                return null;

            try
            {
                using (var stringReader = new StringReader(xml))
                {
                    return (NetworkingConfiguration)Serializer.Deserialize(stringReader);
                }
            }
            catch
            {
                // The log entry includes the full XML text that failed to parse.
                LogManager.GetLogger(typeof(NetworkingConfiguration)).Error("Error parsing NetworkingConfiguration from xml:'" + xml + "'");
                return null;
            }
        }

        public static NetworkingConfiguration Load()
        {
            var data = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("Networking");
            if (string.IsNullOrEmpty(data))
                return new NetworkingConfiguration();
            else
                return FromXml(data);

        }
    }
}
