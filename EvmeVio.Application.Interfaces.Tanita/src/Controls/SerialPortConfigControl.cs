/*
 * Presents a single serial-port picker and hands the chosen port name back as a plain string.
 * Outside design mode, and only when an application instance exists, the constructor translates
 * the labels and fills the list from the port names the system reports. No entry is selected at
 * that point, so the selected port reads as "" until the user picks one or SetComConfig matches a
 * name. The ComPorts setter replaces the whole list and selects its first entry.
 */
using System.Windows.Forms;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Interfaces.Tanita.Properties;
using EvmeVio.GUI.Controls;
using GUITools = EvmeVio.GUI.Controls.GUITools;

namespace EvmeVio.Application.Interfaces.Tanita.Controls {
    public partial class SerialPortConfigControl : UserControl {
        public SerialPortConfigControl() {
            InitializeComponent();
            Initialize();
        }

        public string[] ComPorts {
            set {
                _cbCOMPorts.Items.Clear();
                _cbCOMPorts.Items.AddRange(value);
                // An empty list leaves nothing selected, so GetComConfig returns "".
                if (_cbCOMPorts.Items.Count > 0) {
                    _cbCOMPorts.SelectedIndex = 0;
                } else {
                    _cbCOMPorts.Text = "";
                }
            }
        }

        private void Initialize() {
            // In the designer or without a running application, the control keeps the texts set in
            // InitializeComponent.
            if (DesignMode || EvmeVioApplication.Instance == null) {
                return;
            }

            SuspendLayout();
            BackColor = GUITools.GetColor(EvmeVioColors.Background);
            _lComPort.Text = GlobalizationManager.Instance.GetString(typeof (SerialPortConfigControl), "comPort");
            _groupBoxSerialPort.Text = GlobalizationManager.Instance.GetString(typeof (SerialPortConfigControl),
                                                                               "headlineSerialPort");
            _cbCOMPorts.Items.Clear();
            _cbCOMPorts.Items.AddRange(TanitaSerialCommunication.GetAvailablePorts());
            ResumeLayout();
        }

        public string SelectedComPort() {
            return GetComConfig();
        }

        public string GetComConfig() {
            if (_cbCOMPorts.SelectedItem == null) {
                return "";
            }
            return _cbCOMPorts.SelectedItem.ToString();
        }

        /// <summary>
        /// The match is exact and case-sensitive. When no entry equals the given name, the current
        /// selection stays as it is.
        /// </summary>
        internal void SetComConfig(string port) {
            for (int i = 0; i < _cbCOMPorts.Items.Count; i++) {
                if ((string) _cbCOMPorts.Items[i] == port) {
                    _cbCOMPorts.SelectedIndex = i;
                    return;
                }
            }
        }
    }
}
