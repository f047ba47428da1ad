/*
 * Offers a drop-down of serial port names and converts between those names and port numbers. At
 * run time Initialize localizes the texts and fills the list once from
 * EvderelController.GetAvailableComPorts. SelectedComPort reads the chosen port as a number and
 * moves onto the UI thread when needed. SetCOMConfig selects the entry that matches a stored
 * number. Both directions rely on the name being "COM" followed by a decimal number, through
 * COMPortNumberToName and COMPortNameToNumber.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;

namespace EvmeVio.Application.Interfaces.Evderel.Controls
{
    public class SerialPortConfigControl : UserControl
    {
        private System.ComponentModel.IContainer components;

        #region Constructors + initializers

        public SerialPortConfigControl()
        {
            InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
            if (DesignMode || EvmeVioApplication.Instance == null)
                return;

            SuspendLayout();
            BackColor = GUITools.GetColor(EvmeVioColors.Background);

            this._lComPort.Text = GlobalizationManager.Instance.GetString(typeof(SerialPortConfigControl), "comPort");
            _groupBoxSerialPort.Text = GlobalizationManager.Instance.GetString(typeof(SerialPortConfigControl), "headlineSerialPort");

            // Ports are read once, at construction, so a port that appears later is not offered
            // until a new control is created.
            RefreshAvailableCOMPorts(EvderelController.GetAvailableComPorts());

            ResumeLayout();
        }

        #endregion Constructors + initializers

        #region public methods

        private void RefreshAvailableCOMPorts(string[] availableComPorts)
        {
            // Appends without clearing; the only call is the one made at construction.
            this._cbCOMPorts.Items.AddRange(availableComPorts);
        }

        public int SelectedComPort()
        {
            // From another thread, the method re-runs itself on the UI thread and returns the
            // number the lambda captured.
            if (InvokeRequired)
            {
                var comPortNumber = 0;
                this.InvokeSafe(() => { comPortNumber = SelectedComPort(); });
                return comPortNumber;
            }

            // No selection gives -1, the same value COMPortNameToNumber returns for a name it
            // cannot parse.
            if (_cbCOMPorts.SelectedItem == null)
                return -1;
            return COMPortNameToNumber(_cbCOMPorts.SelectedItem.ToString());
        }

        internal void SetCOMConfig(int port)
        {
            // For example, 3 becomes "COM3" and the first equal entry is selected. A stored -1
            // becomes "COM-1", which matches nothing and leaves the selection unchanged.
            string com = COMPortNumberToName(port);
            for (int i = 0; i < _cbCOMPorts.Items.Count; i++)
            {
                if ((string)_cbCOMPorts.Items[i] == com)
                {
                    _cbCOMPorts.SelectedIndex = i;
                    break;
                }
            }
        }

        #endregion public methods

        internal static string COMPortNumberToName(int comPortNumber)
        {
            // No range check: 5 gives "COM5", and 0 or negative numbers are formatted the same
            // way.
            return "COM" + comPortNumber;
        }

        internal static int COMPortNameToNumber(string comPortName)
        {
            int portNumber;
            // Removes every "COM" and parses the rest, so "COM12" gives 12. The replacement is
            // case-sensitive, so "com3" or any non-numeric remainder gives -1.
            return int.TryParse(comPortName.Replace("COM", ""), out portNumber) ? portNumber : -1;
        }

        #region Nested types

        private delegate int SelectedComPortDelegate();

        #endregion Nested types

        #region IDisposable - Implementation

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion IDisposable Implementation

        #region Component Designer - generated code

        private Label _lComPort;
        private ComboBox _cbCOMPorts;
        private ContentGroupBox _groupBoxSerialPort;

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this._groupBoxSerialPort = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._cbCOMPorts = new System.Windows.Forms.ComboBox();
            this._lComPort = new System.Windows.Forms.Label();
            this._groupBoxSerialPort.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupBoxSerialPort
            // 
            this._groupBoxSerialPort.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupBoxSerialPort.Clickable = true;
            this._groupBoxSerialPort.Controls.Add(this._cbCOMPorts);
            this._groupBoxSerialPort.Controls.Add(this._lComPort);
            this._groupBoxSerialPort.DrawLine = true;
            this._groupBoxSerialPort.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupBoxSerialPort.Location = new System.Drawing.Point(3, 3);
            this._groupBoxSerialPort.Name = "_groupBoxSerialPort";
            this._groupBoxSerialPort.Size = new System.Drawing.Size(447, 50);
            this._groupBoxSerialPort.TabIndex = 3;
            this._groupBoxSerialPort.TabStop = false;
            this._groupBoxSerialPort.Text = "Serielle Schnittstelle";
            // 
            // _cbCOMPorts
            // 
            this._cbCOMPorts.AccessibleName = "ComPortSelection";
            this._cbCOMPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbCOMPorts.FormattingEnabled = true;
            this._cbCOMPorts.Location = new System.Drawing.Point(188, 24);
            this._cbCOMPorts.Name = "_cbCOMPorts";
            this._cbCOMPorts.Size = new System.Drawing.Size(142, 21);
            this._cbCOMPorts.TabIndex = 2;
            // 
            // _lComPort
            // 
            this._lComPort.Location = new System.Drawing.Point(6, 27);
            this._lComPort.Name = "_lComPort";
            this._lComPort.Size = new System.Drawing.Size(176, 18);
            this._lComPort.TabIndex = 1;
            this._lComPort.Text = "COM-Port:";
            this._lComPort.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // SerialPortConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this._groupBoxSerialPort);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SerialPortConfigControl";
            this.Size = new System.Drawing.Size(453, 56);
            this._groupBoxSerialPort.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Component Designer - generated code
    }
}
