/*
 * Provides the settings panel for a Tanita scale interface: a protocol choice, a serial port and
 * an on/off switch, saved to and loaded from XML. The constructor fills the protocol list and sets
 * the activation checkbox from the license type. SetConfiguration then selects the stored protocol
 * and port, and GetConfiguration reads the controls back into a TanitaInterfaceUserConfig
 * serialized as XML. The checkbox enables or disables the settings group, the combo box and the
 * port control together, and each protocol change refreshes the port control. Only a Professional
 * license leaves the checkbox enabled.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
using log4net;

namespace EvmeVio.Application.Interfaces.Tanita.Controls
{
    public partial class TanitaUserConfigControl : UserConfigurationControl
    {
        /// <summary>
        /// Gates the protocol-change handler; it starts true and SetConfiguration sets it true
        /// again on empty XML.
        /// </summary>
        private bool _processData = true;

        public TanitaUserConfigControl()
        {
            InitializeComponent();
            Initialize();
        }

        protected override void OnLoad(EventArgs e)
        {
            _infoBrowser.ShowUrl("interface_Tanita.htm");
            base.OnLoad(e);
        }

        private void Initialize()
        {
            // Skips setup in the designer or when no application instance exists, because the
            // license lookup below reads that instance.
            if (DesignMode || EvmeVioApplication.Instance == null) return;
            
            SuspendLayout();

            BackColor = GUITools.GetColor(EvmeVioColors.Background);

            _groupConfig.Text = Localization.Application.UserConfig_TanitaOptionsHeadline;
            _lProtocoltypes.Text = GlobalizationManager.Instance.GetString(typeof(TanitaUserConfigControl),"scaleTypes");
            checkBoxActivate.Text = GlobalizationManager.Instance.GetString(typeof(TanitaUserConfigControl), "activate");
            // Combo items are the enum values themselves, so GetConfiguration and SetConfiguration
            // can cast them straight back; every value but TanitaBF350 is listed.
            foreach (TanitaController.ProtocolType type in Enum.GetValues(typeof(TanitaController.ProtocolType)))
            {
                if(type!=TanitaController.ProtocolType.TanitaBF350) //seriell request not shown
                 _cbProtocols.Items.Add(type);
            }
            // Setting Checked raises CheckBoxActivateCheckedChanged, so the settings group is
            // enabled here for Professional licenses and disabled otherwise.
            if(EvmeVioApplication.Instance.UserManager.GetCurrentLicense().VersionType == VersionType.Professional)
            {
                checkBoxActivate.Enabled = true;
                checkBoxActivate.Checked = true;
            }
            else
            {
                checkBoxActivate.Checked = false;
                checkBoxActivate.Enabled = false;
            }
            
            ResumeLayout(true);
        }


        /// <summary>
        /// Several models reuse another model's port parameters: BC420MA uses SC330S, MC780MA uses
        /// MC980MA and DC430MA uses DC360. A protocol with no case, such as TanitaBC601, gets an
        /// empty string.
        /// </summary>
        public string GetProtocolConfig(TanitaController.ProtocolType protocol,string portName)
        {
            switch (protocol)
            {
                case TanitaController.ProtocolType.TanitaBC418MA:
                    return TanitaBC418MAProtocol.ComParameters(portName);
                case TanitaController.ProtocolType.TanitaSC330S:
                    return TanitaSC330SProtocol.ComParameters(portName);
                case TanitaController.ProtocolType.TanitaBC420MA:
                    return TanitaSC330SProtocol.ComParameters(portName);
                case TanitaController.ProtocolType.TanitaBF350:
                    return TanitaBF350Protocol.ComParameters(portName);
                case TanitaController.ProtocolType.TanitaMC980MA:
                    return TanitaMC980MAProtocol.ComParameters(portName);
                case TanitaController.ProtocolType.TanitaMC780MA:
                    return TanitaMC980MAProtocol.ComParameters(portName);
                case TanitaController.ProtocolType.TanitaMC580:
                    return TanitaMC580Protocol.ComParameters(portName);
                case TanitaController.ProtocolType.TanitaDC360:
                    return TanitaDC360Protocol.ComParameters(portName);
                case TanitaController.ProtocolType.TanitaDC430MA:
                    return TanitaDC360Protocol.ComParameters(portName);
            }
            return "";
        }

        public override string GetConfiguration()
        {
            // Off the UI thread, the method runs itself again through InvokeSafe and returns the
            // value the lambda stored in result.
            if (InvokeRequired)
            {
                string result = string.Empty;
                // safe call in ui thread... no program freeze
                this.InvokeSafe(() => result = GetConfiguration());
                return result;
            }

            // Picks the first protocol when none is selected, so the cast below has an item to
            // read.
            if( _cbProtocols.SelectedItem == null)
                _cbProtocols.SelectedIndex = 0;

            var config = new TanitaInterfaceUserConfig { ProtocolType = (TanitaController.ProtocolType)_cbProtocols.SelectedItem, IsActive=checkBoxActivate.Checked };
            //comport configurator
            string portName = _serialPortConfigControl.GetComConfig();
            config.ProtocolConfig = GetProtocolConfig(config.ProtocolType,portName);

            // An empty port name or empty port parameters switch the interface off. TanitaBC601 is
            // exempt because it has no case in GetProtocolConfig: it always gets "", so without
            // the exemption it could never be active.
            if(string.IsNullOrEmpty(portName) || string.IsNullOrEmpty(config.ProtocolConfig))
            {
                if(config.ProtocolType != TanitaController.ProtocolType.TanitaBC601 )
                    config.IsActive = false; //activate only if port is selected
            }
            return config.ToXml();
        }

        public override void SetConfiguration(string xml)
        {
            // Unchecked first, so empty XML leaves the interface inactive.
            checkBoxActivate.Checked = false;
            if (string.IsNullOrEmpty(xml))
            {
                _processData = true;
                return;
            }

            var config = TanitaInterfaceUserConfig.FromXml(xml);

            //find desired protocol
            for (int i = 0; i < _cbProtocols.Items.Count; i++)
            {
                // If no item matches the stored protocol, the previous selection stays.
                if ((TanitaController.ProtocolType)_cbProtocols.Items[i] == config.ProtocolType)
                {
                    _cbProtocols.SelectedIndex = i;
                    break;
                }
            }
            // The stored port parameters are parsed as ComParameters XML, and only the port name
            // goes back to the port control.
            _serialPortConfigControl.SetComConfig((new ComParameters()).FromXml(config.ProtocolConfig).PortName);
            // Runs last, so the stored IsActive flag is only applied under a Professional license.
            CheckForProVersion(config);
        }

        private void CheckForProVersion(TanitaInterfaceUserConfig config)
        {
             if(EvmeVioApplication.Instance.UserManager.GetCurrentLicense().VersionType == VersionType.Professional)
             {
                checkBoxActivate.Checked = config.IsActive;
                checkBoxActivate.Enabled = true;
             }
             else
             {
                checkBoxActivate.Enabled = false;
                checkBoxActivate.Checked = false;
             }
        }

        void CbProtocolsSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (_processData)
                {
                    var type = (TanitaController.ProtocolType)_cbProtocols.SelectedItem;
                    // TanitaBC601 hides the port control; any other protocol reloads the ports
                    // offered for that model. Any exception in this block, including a cast of an
                    // empty selection, is swallowed.
                    _serialPortConfigControl.Visible = type != TanitaController.ProtocolType.TanitaBC601;
                    if (_serialPortConfigControl.Visible)
                    {
                        _serialPortConfigControl.ComPorts = TanitaInterface.GetPorts(type);
                    }
                }
            }
            catch {}
        }

        void CheckBoxActivateCheckedChanged(object sender, EventArgs e)
        {
            //activate combobox
            _groupConfig.Enabled =_serialPortConfigControl.Enabled = _cbProtocols.Enabled  = checkBoxActivate.Checked;
        }

        void ButtonScanClick(object sender, EventArgs e)
        {
        }
    }
}
