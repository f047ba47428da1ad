/*
 * Lets the user edit three lists of institutions stored as one XML configuration entry. The
 * registration class supplies a fixed id and display name and builds the editor control. The
 * control parses incoming XML into a configuration object and shows its three string lists. On
 * request it copies the list contents back into that object and serializes it.
 */
using EvmeVio.Application.Configuration;

namespace EvmeVio.GUI.Controls.Configuration.BGF
{
    public class BgfConfiguration : IUserConfigurable
    {
        public string DisplayName
        {
            get { return "BGF-Strukturen"; }
        }

        public string Id
        {
            get { return "BGF"; }
        }
        

        public UserConfigurationControl CreateControl()
        {
            return new BgfConfigurationControl();
        }

        public void RefreshConfiguration(string config)
        {
            // do nothing here
        }

        public bool PrefereLocalConfig
        {
            get { return false; }
        }
    }
    public partial class BgfConfigurationControl : UserConfigurationControl
    {    
        /// <summary>
        /// The name is fully qualified because the enclosing namespace has its own
        /// BgfConfiguration. Until SetConfiguration runs, GetConfiguration serializes this default
        /// instance.
        /// </summary>
        private EvmeVio.Application.Configuration.BgfConfiguration _configuration = new EvmeVio.Application.Configuration.BgfConfiguration();    
        public BgfConfigurationControl()
        {
            InitializeComponent();
        }
    
        public override void SetConfiguration(string xml)
        {
            _configuration = EvmeVio.Application.Configuration.BgfConfiguration.FromXml(xml);
            _listeBG.Values = _configuration.Berufsgenossenschaften;
            _listeKV.Values = _configuration.Krankenkassen;
            _listeRV.Values = _configuration.Rentenversicherungen;
        
        }
    
        /// <summary>
        /// Reads the three lists before serializing, so edits made in the UI since SetConfiguration
        /// are included in the XML.
        /// </summary>
        public override string GetConfiguration()
        {
            _configuration.Berufsgenossenschaften = _listeBG.Values;
            _configuration.Krankenkassen = _listeKV.Values;
            _configuration.Rentenversicherungen = _listeRV.Values;       
            return _configuration.ToXml();
        }    
    }
}
