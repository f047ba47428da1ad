/*
 * Settings page for the card reader. It loads a serialized UserConfiguration into the checkboxes,
 * the text box and the device list, and builds a new one from them when the configuration is read
 * back. The other fields are enabled only while the activation box is checked.
 */
using System;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Extensions;
using EvmeVio.Localization;

namespace EvmeVio.Application.Interfaces.GATReader
{
    public partial class ConfigurationControl : UserConfigurationControl
    {
        private delegate string GetConfigurationDelegate();

        public ConfigurationControl()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Replaces the designer's fixed captions with localized strings.
        /// </summary>
        void Init()
        {
            _cbActive.Text = EvmeVio.Localization.Application.UserConfig_GATActivate;
            _labelAuth.Text = EvmeVio.Localization.Application.UserConfig_GATAuthcode;
            _labelDevice.Text = EvmeVio.Localization.Application.UserConfig_GATDevice;
            _cbBeep.Text = EvmeVio.Localization.Application.UserConfig_GATBeep;
        }

        protected override void OnLoad(EventArgs e)
        {
            _infoBrowser.ShowUrl("interface_gatcardreader.htm");
            base.OnLoad(e);
        }

        public override void SetConfiguration(string xml)
        {
            var cfg = UserConfiguration.FromXml(xml);
            _cbActive.Checked = cfg.IsActive;
            _cbBeep.Checked = cfg.Beep;
            _tbAuth.Text = cfg.AuthCode;
            // The device type is selected by its enum name, which matches the list items entered
            // in the designer. Setting Checked above fires CbActiveCheckedChanged when the value
            // changes, and that updates which fields are enabled.
            _cbDeviceType.SelectedItem = cfg.DeviceType.ToString();
        }

        public override string GetConfiguration()
        {
            // Off the UI thread, the call is run again on the UI thread and its result is copied
            // out, so the controls are read there.
            if(InvokeRequired)
            {
                var result = string.Empty;
                this.InvokeSafe(() => { result = GetConfiguration(); });

                return result;
            }

            // A device type must be selected, because its text is parsed back into GatDeviceTypes
            // by name.
            return new UserConfiguration()
            {
                AuthCode = _tbAuth.Text,
                DeviceType = (GatDeviceTypes)Enum.Parse(typeof(GatDeviceTypes), _cbDeviceType.SelectedItem.ToString()),
                IsActive = _cbActive.Checked,
                Beep = _cbBeep.Checked
            }.ToXml();
        }

        private void CbActiveCheckedChanged(object sender, EventArgs e)
        {
            _tbAuth.Enabled = _labelAuth.Enabled = _labelDevice.Enabled = _cbBeep.Enabled = _cbDeviceType.Enabled = _cbActive.Checked;
        }
    }
}
