/*
 * Settings page for the InBody interface, built from a checkbox that turns the interface on and a
 * drop-down of serial ports. SetConfiguration refills the port list from
 * Inbody2017Controller.GetAvailablePorts, selects the port stored in the InBodyUserConfig XML and
 * restores the active flag. GetConfiguration reads those controls back into a new InBodyUserConfig
 * and serializes it. The constructor first runs the designer setup, then Initialize, which
 * localizes texts and decides from the license whether the checkbox can be used. The
 * CheckedChanged handler keeps the port list enabled only while the checkbox is checked.
 */
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Extensions;
using System;
using System.Windows.Forms;
using EvmeVio.GUI.Controls;
using EvmeVio.Localization;

namespace EvmeVio.Application.Interfaces.InBody2017.Controls
{
    using Application = EvmeVio.Localization.Application;

    public partial class Inbody2017ConfigControl : UserConfigurationControl
    {
        #region Constructor

        public Inbody2017ConfigControl()
        {
            InitializeComponent();
            Initialize();
        }

        #endregion

        #region Overrided methods

        protected override void OnLoad(EventArgs e)
        {
            // Requests the help page before base.OnLoad raises Load, so Load handlers run after
            // the page was asked for.
            _infoBrowser.ShowUrl("interface_Inbody2017.htm");
            base.OnLoad(e);
        }

        private void Initialize()
        {
            // In the designer, or without an application instance, the designer's texts and
            // checkbox state stay as they are.
            if (DesignMode || EvmeVioApplication.Instance == null)
            {
                return;
            }

            SuspendLayout();

            BackColor = GUITools.GetColor(EvmeVioColors.Background);

            _groupConfig.Text = Application.UserConfig_Inbody2017UserConfigHeadline;
            checkBoxActivate.Text = Application.UserConfig_Inbody2017CheckboxActivate;
            // Only a Demo license leaves the checkbox enabled and pre-checked; any other version
            // type unchecks it and disables it, so the user cannot switch it on.
            if (EvmeVioApplication.Instance.UserManager.GetCurrentLicense().VersionType == EvmeVio.Application.Dongle.VersionType.Demo)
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

        public override String GetConfiguration()
        {
            // When called from another thread, it runs itself again on the control's thread
            // through InvokeSafe and returns the XML captured by the lambda.
            if (InvokeRequired)
            {
                var xml = string.Empty;
                this.InvokeSafe(() => { xml = GetConfiguration(); });
                return xml;
            }

            var config = new InBodyUserConfig
            {
                IsActive = checkBoxActivate.Checked
            };


            // Port choice: the selected item, else the first listed port, else no port at all and
            // the interface is forced inactive. Example: items COM3 and COM4 with nothing selected
            // give Portname COM3.
            if (_cbCOMPorts.SelectedIndex > -1)
            {

                config.Portname = _cbCOMPorts.SelectedItem as string;
            }
            else if (_cbCOMPorts.Items.Count > 0)
            {
                config.Portname = (string)_cbCOMPorts.Items[0];


            }
            else
            {
                config.IsActive = false;

            }

            // A blank or whitespace-only port name also forces the interface inactive; a null
            // Portname skips this check.
            if (config.Portname != null && (string.IsNullOrEmpty(config.Portname.Trim())))
            {
                config.IsActive = false;
            }

            return config.ToXml();
        }

        public override void SetConfiguration(string xml)
        {
            // Unchecking first fires CheckedChanged, which disables the port list until the stored
            // state is applied.
            checkBoxActivate.Checked = false;
            // Without stored XML only the port list is refreshed, and the interface stays
            // unchecked.
            if (string.IsNullOrEmpty(xml))
            {

                _cbCOMPorts.Items.Clear();
                foreach (string port in Inbody2017Controller.GetAvailablePorts())
                {
                    _cbCOMPorts.Items.Add(port);
                }
                return;
            }

            var config = InBodyUserConfig.FromXml(xml);
            _cbCOMPorts.Items.Clear();
            foreach (string port in Inbody2017Controller.GetAvailablePorts())
            {
                _cbCOMPorts.Items.Add(port);
                if (config.Portname == port)
                {
                    // The matching port was just added, so Count - 1 is its index. If the saved
                    // port is not available now, nothing is selected and GetConfiguration falls
                    // back to the first port.
                    _cbCOMPorts.SelectedIndex = _cbCOMPorts.Items.Count - 1;
                }
                               
            }
            // Sets the checkbox and the list's Enabled from the stored flag, matching the rule the
            // CheckedChanged handler keeps.
            _cbCOMPorts.Enabled = checkBoxActivate.Checked = config.IsActive;
        }

        #endregion Overrided methods

        #region Events

        private void ButtonScanClick(object sender, EventArgs e)
        {
        }

        #endregion

        private void checkBoxActivate_CheckedChanged(object sender, EventArgs e)
        {
            _cbCOMPorts.Enabled = checkBoxActivate.Checked;
        }

    }
}
