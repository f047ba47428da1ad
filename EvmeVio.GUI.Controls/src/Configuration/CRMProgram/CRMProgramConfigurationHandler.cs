/*
 * Registers the CRM program settings under Id "CRMProgram", the same key the control loads with
 * LoadUserConfiguration. It hands out CRMProgramConfigurationControl for editing.
 */
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.GUI.Controls.Configuration.CRMProgram;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Configuration.CRMProgram
{
    class CRMProgramConfigurationHandler : IUserConfigurable
    {
        #region IUserConfigurable Members

        public string DisplayName
        {
            get { return "Betreuungsprogramme"; }
        }

        public string Id
        {
            get { return "CRMProgram"; }
        }

        public bool PrefereLocalConfig
        {
            get { return false; }
        }

        public void RefreshConfiguration(string config)
        {
            // Loads the given XML into the shared singleton that the editing control lists and
            // changes.
            CRMProgramConfiguration.Instance.FromXml(config);            
        }

        public UserConfigurationControl CreateControl()
        {
            return new CRMProgramConfigurationControl();
        }

        #endregion
    }
}
