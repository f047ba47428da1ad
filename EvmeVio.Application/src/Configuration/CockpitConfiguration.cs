/*
 * Binds two numeric cockpit layout settings to controls through ConfigBase. Each property names
 * its control, the control property "Value" and the "ValueChanged" event, and each setter calls
 * PropertyChanged so an applied control is refreshed. Load reads the user configuration "Cockpit"
 * and returns defaults when it is empty.
 */
using EvmeVio.Application.Reminder;

namespace EvmeVio.Application.Configuration
{
    public class CockpitConfiguration : ConfigBase
    {
        [ControlName("_tilesPerRow", "Value", ChangeEvent = "ValueChanged")]
        public int TilesPerRow
        {
            get { return _tilesPerRow; }
            set
            {
                _tilesPerRow = value;
                PropertyChanged();
            }
        }

        [ControlName("_maxTilesCount", "Value", ChangeEvent = "ValueChanged")]
        public int MaxTilesCount
        {
            get { return _maxTilesCount; }
            set
            {
                _maxTilesCount = value;
                PropertyChanged();
            }
        }
        
        /// <summary>
        /// Applies when the stored XML has no element for it; _tilesPerRow starts at 0.
        /// </summary>
        private int _maxTilesCount = 50;
        private int _tilesPerRow;

        public CockpitConfiguration()
        {}

        public static CockpitConfiguration FromXml(string xml)
        {
            return FromXml<CockpitConfiguration>(xml);
        }

        public static CockpitConfiguration Load()
        {
            var data = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("Cockpit", true);
            // ConfigBase.FromXml only treats null as missing and would hand an empty string to
            // XDocument.Parse, which throws, so empty data is handled here first.
            if (string.IsNullOrEmpty(data))
                return new CockpitConfiguration();
            else
                return FromXml(data);
        }
    }
}
