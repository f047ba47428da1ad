/*
 * Lets the user pick a serial port. Initialize localizes the labels and fills the main drop-down
 * with the ports from Inbody2017Controller.GetAvailablePorts. The ComPorts setter later replaces
 * the contents of both drop-downs. GetComConfig and SelectedComPort return the main drop-down's
 * choice, and SetComConfig selects a port by its name.
 */
using System;
using System.Windows.Forms;

namespace EvmeVio.Application.Interfaces.InBody2017.Controls
{
    public partial class SerialPortConfigControl : UserControl
    {
        #region // Constructor & Initialize

        public SerialPortConfigControl()
        {
            InitializeComponent();

            Initialize();
        }

        /// <summary>
        /// Write-only. It loads the same array into both drop-downs and selects the first entry of
        /// each. An empty array leaves the main box blank and shows placeholder text in the second
        /// box.
        /// </summary>
        public string[] ComPorts
        {
            set
            {
                _cbCOMPorts.Items.Clear();
                _cbCOMPorts.Items.AddRange(value);

                _cbComportsCopy.Items.Clear();
                _cbComportsCopy.Items.AddRange(value);

                if (_cbComportsCopy.Items.Count > 0)
                {
                    _cbComportsCopy.SelectedIndex = 0;
                }
                else
                {
                    _cbComportsCopy.Text = "Copy";
                }

                if (_cbCOMPorts.Items.Count > 0)
                {
                    _cbCOMPorts.SelectedIndex = 0;
                }
                else
                {
                    _cbCOMPorts.Text = "";
                }
            }
        }

        private void Initialize()
        {
            // Skipped in the designer or without an application instance, leaving the designer's
            // texts and an empty port list.
            if (DesignMode || EvmeVioApplication.Instance == null)
            {
                return;
            }

            SuspendLayout();

            BackColor = GUI.Controls.GUITools.GetColor(GUI.Controls.EvmeVioColors.Background);

            _lComPort.Text = Localization.Application.Inbody2017_SerialPortSelectorLabel;
            _groupBoxSerialPort.Text = Localization.Application.Inbody2017_SelectComPort;

            _cbCOMPorts.Items.Clear();
            _cbCOMPorts.Items.AddRange(Inbody2017Controller.GetAvailablePorts());
           
            Enabled = true;

            ResumeLayout();
        }
        #endregion // Constructor & Initialize

        #region // Extended methods



        /// <summary>
        /// Returns the same value as GetComConfig.
        /// </summary>
        public String SelectedComPort()
        {
            return GetComConfig();
        }
        /// <summary>
        /// Returns an empty string when no port is selected.
        /// </summary>
        public String GetComConfig()
        {
            if (_cbCOMPorts.SelectedItem == null)
                return "";
            return _cbCOMPorts.SelectedItem.ToString();
        }

        /// <summary>
        /// Matches by exact, case-sensitive string equality and casts every item to string. If no
        /// item matches, the current selection stays as it was.
        /// </summary>
        internal void SetComConfig(String port)
        {
            for (int i = 0; i < _cbCOMPorts.Items.Count; i++)
            {
                if (((string)_cbCOMPorts.Items[i]) == port)
                {
                    _cbCOMPorts.SelectedIndex = i;
                    return;
                }
            }
        }
        #endregion // Extended methods


    }
}
