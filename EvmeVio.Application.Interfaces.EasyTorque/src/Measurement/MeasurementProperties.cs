/*
 * Shows seven labelled text fields for setting values, and each one is read and written as a
 * string through the property of the same name. Configure adapts the fields: it sets the help
 * image, stores the device type and styles each field by its use type, which is unused, preset or
 * customer-entered. It also fills in default values. The text boxes take up to 20 characters of
 * user input, but strings assigned through the properties are not checked against that limit.
 */
using System.Windows.Forms;
using EvmeVio.Application.Interfaces.EasyTorque.Configuration;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.TouchControls;

namespace EvmeVio.Application.Interfaces.EasyTorque.Measurement
{
    public partial class MeasurementProperties : UserControl
    {

        public MeasurementProperties()
        {
            InitializeComponent();
        }

        public string Griff
        {
            get { return _tbGriff.Text; }
            set { _tbGriff.Text = value; }
        }

        public string Brustpolster
        {
            get { return _tbBrustpolster.Text; }
            set { _tbBrustpolster.Text = value; }
        }

        public string Messhebel
        {
            get { return _tbMesshebel.Text; }
            set { _tbMesshebel.Text = value; }
        }

        public string Oberschenkelpolster
        {
            get { return _tbOberschenkelpolster.Text; }
            set { _tbOberschenkelpolster.Text = value; }
        }

        public string Rueckenpolster
        {
            get { return _tbRueckenpolster.Text; }
            set { _tbRueckenpolster.Text = value; }
        }

        public string Seitenpolster
        {
            get { return _tbSeitenpolster.Text; }
            set { _tbSeitenpolster.Text = value; }
        }

        public string Fusspolster
        {
            get { return _tbFusspolster.Text; }
            set { _tbFusspolster.Text = value; }
        }

        /// <summary>
        /// Set only through Configure; within this control it is stored and nothing else is done
        /// with it.
        /// </summary>
        public TonusDeviceTypeEnum DeviceType { get; private set; }

        /// <summary>
        /// Fields are configured in their numbered order. ConfigureElement's default rules decide
        /// whether existing text is kept, so values set before this call can be overwritten, while
        /// values set afterwards always win.
        /// </summary>
        internal void Configure(PropertyConfiguration propertyConfiguration, System.Drawing.Image propertyImage, TonusDeviceTypeEnum deviceType)
        {
            _pictureHelp.Image = propertyImage;
            ConfigureDeviceType(deviceType);
            ConfigureElement(_labelGriff, _tbGriff, propertyConfiguration.Griff);
            ConfigureElement(_labelBrustpolster, _tbBrustpolster, propertyConfiguration.Brustpolster);
            ConfigureElement(_labelMesshebel, _tbMesshebel, propertyConfiguration.Messhebel);
            ConfigureElement(_labelOberschenkelpolster, _tbOberschenkelpolster, propertyConfiguration.Oberschenkelpolster);
            ConfigureElement(_labelRueckenpolster, _tbRueckenpolster, propertyConfiguration.Rueckenpolster);
            ConfigureElement(_labelSeitenpolster, _tbSeitenpolster, propertyConfiguration.Seitenpolster);
            ConfigureElement(_labelFusspolster, _tbFusspolster, propertyConfiguration.Fusspolster);
        }

        private void ConfigureDeviceType(TonusDeviceTypeEnum deviceType)
        {
            DeviceType = deviceType;
        }

        private static void ConfigureElement(Control label, TextBoxBase textbox, PropertyConfigurationData propertyConfigurationData)
        {
            // Unused greys the field out and disables it. Presetting keeps it enabled but
            // read-only, in bold green. Customer makes it editable, in bold default text. A
            // UseType outside these three leaves the styling unchanged.
            switch(propertyConfigurationData.UseType)
            {
                case PropertyUseType.Unused :
                    label.Enabled = false;
                    textbox.Enabled = false;
                    textbox.ReadOnly = false;
                    textbox.ForeColor = GUITools.GetColor(EvmeVioColors.LightText);
                    textbox.BackColor = GUITools.GetColor(EvmeVioColors.Gray);
                    // Each case builds a new Font from the current one with only the style
                    // changed, so the family and size set in the designer are kept.
                    textbox.Font = new System.Drawing.Font(textbox.Font, System.Drawing.FontStyle.Regular);
                    break;
                case PropertyUseType.Presetting :
                    label.Enabled = true;
                    textbox.Enabled = true;
                    textbox.ReadOnly = true;
                    textbox.ForeColor = GUITools.GetColor(EvmeVioColors.ScaleGreen);
                    textbox.BackColor = System.Drawing.SystemColors.Window;
                    textbox.Font = new System.Drawing.Font(textbox.Font, System.Drawing.FontStyle.Bold);
                    break;
                case PropertyUseType.Customer :
                    label.Enabled = true;
                    textbox.Enabled = true;
                    textbox.ReadOnly = false;
                    textbox.BackColor = System.Drawing.SystemColors.Window;
                    textbox.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                    textbox.Font = new System.Drawing.Font(textbox.Font, System.Drawing.FontStyle.Bold);
                    break;
            }
            // A null or empty default changes nothing. A preset field is always overwritten, and
            // the other types only fill an empty field: with text "4" and default "6", a preset
            // field shows "6" while a customer field keeps "4".
            if (!string.IsNullOrEmpty(propertyConfigurationData.DefaultValue))
            {
                if (propertyConfigurationData.UseType == PropertyUseType.Presetting || textbox.Text == string.Empty)
                    textbox.Text = propertyConfigurationData.DefaultValue;
            }
        }
    }
}
