namespace EvmeVio.Application.Interfaces.InBody2017.Controls
{
    partial class SerialPortConfigControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._groupBoxSerialPort = new GUI.Controls.Common.ContentGroupBox();
            this._cbComportsCopy = new System.Windows.Forms.ComboBox();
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
            this._groupBoxSerialPort.Controls.Add(this._cbComportsCopy);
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
            // _cbComportsCopy
            // 
            this._cbComportsCopy.AccessibleName = "ComPortSelection";
            this._cbComportsCopy.FormattingEnabled = true;
            this._cbComportsCopy.Location = new System.Drawing.Point(299, 24);
            this._cbComportsCopy.Name = "_cbComportsCopy";
            this._cbComportsCopy.Size = new System.Drawing.Size(142, 21);
            this._cbComportsCopy.TabIndex = 3;
            // 
            // _cbCOMPorts
            // 
            this._cbCOMPorts.AccessibleName = "ComPortSelection";
            this._cbCOMPorts.FormattingEnabled = true;
            this._cbCOMPorts.Location = new System.Drawing.Point(188, 24);
            this._cbCOMPorts.Name = "_cbCOMPorts";
            this._cbCOMPorts.Size = new System.Drawing.Size(142, 21);
            this._cbCOMPorts.TabIndex = 2;
            // 
            // _lComPort
            // 
            this._lComPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lComPort.AutoSize = true;
            this._lComPort.Location = new System.Drawing.Point(105, 27);
            this._lComPort.Name = "_lComPort";
            this._lComPort.Size = new System.Drawing.Size(58, 13);
            this._lComPort.TabIndex = 1;
            this._lComPort.Text = "COM-Port:";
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
            this._groupBoxSerialPort.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label _lComPort;
        private System.Windows.Forms.ComboBox _cbCOMPorts;
        private GUI.Controls.Common.ContentGroupBox _groupBoxSerialPort;
        private System.Windows.Forms.ComboBox _cbComportsCopy;
    }
}
