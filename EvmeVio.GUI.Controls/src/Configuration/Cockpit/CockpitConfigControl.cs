/*
 * Edits the cockpit tile settings. SetConfiguration loads the application layer's
 * CockpitConfiguration, not the class of the same name in this namespace, and ApplyTo pushes its
 * values into this control. GetConfiguration serializes that object back to XML.
 */
using EvmeVio.Application.Configuration;
using System;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Configuration.Cockpit
{
    public partial class CockpitConfigControl : EvmeVio.Application.Configuration.UserConfigurationControl
    {
        EvmeVio.Application.Configuration.CockpitConfiguration _currentConfig = null;

        public CockpitConfigControl()
        {
            InitializeComponent();
            // Labels are localized only at run time; in the designer they keep the designer texts.
            if (!DesignMode)
            {
                _tilesPerRow.Label = Localization.Application.CockpitConfigControl_TilesPerRow;
                _maxTilesCount.Label = Localization.Application.CockpitConfigControl_TilesCount;
                _headlineCache.Text = Localization.Application.CockpitConfigControl_Headline;
            }
        }

        public override void SetConfiguration(string xml)
        {
            // The previous configuration is cleaned up before it is replaced. Null or empty XML
            // gives a default configuration.
            if (_currentConfig != null) { _currentConfig.CleanUp(); }
            _currentConfig = String.IsNullOrEmpty(xml) ? new EvmeVio.Application.Configuration.CockpitConfiguration() : EvmeVio.Application.Configuration.CockpitConfiguration.FromXml(xml);
            ConfigurationChanged();
        }

        public override string GetConfiguration()
        {
            // SetConfiguration must run first, because _currentConfig starts as null.
            return _currentConfig.ToXml().ToString();
        }

        private void ConfigurationChanged()
        {
            _currentConfig.ApplyTo(this);
        }
        
    }
}
