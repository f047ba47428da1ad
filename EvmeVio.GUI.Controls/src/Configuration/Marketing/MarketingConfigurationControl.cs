/*
 * Edits the two string lists Aktivierungswege and Empfehlungskanaele, each shown in its own
 * StrukturListe tab. SetConfiguration parses the XML and fills the lists from it; GetConfiguration
 * copies the edited lists back before serializing.
 */
using System.Windows.Forms;

using EvmeVio.Application.Configuration;

namespace EvmeVio.GUI.Controls.Configuration.Marketing
{
    public partial class MarketingConfigurationControl : UserConfigurationControl
    {
        /// <summary>
        /// Starts as a default instance, so GetConfiguration works even before SetConfiguration is
        /// called.
        /// </summary>
        private EvmeVio.Application.Configuration.MarketingConfiguration _configuration = new EvmeVio.Application.Configuration.MarketingConfiguration();
                
        public MarketingConfigurationControl()
        {
            InitializeComponent();
        }
   
        public override void SetConfiguration(string xml)
        {
            _configuration = EvmeVio.Application.Configuration.MarketingConfiguration.FromXml(xml);
            _listeAktivierung.Values = _configuration.Aktivierungswege;
            _listeEmpfehlung.Values  = _configuration.Empfehlungskanaele;
        }

        public override string GetConfiguration()
        {
            // The list controls hold the user's edits, so their values are copied into the
            // configuration just before serializing.
            _configuration.Aktivierungswege     = _listeAktivierung.Values;
            _configuration.Empfehlungskanaele   = _listeEmpfehlung.Values;

            return _configuration.ToXml();
        }
    }
}
