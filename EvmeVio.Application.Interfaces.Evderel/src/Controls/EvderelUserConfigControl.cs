/*
 * Configuration page for the scale interface, made of an activation checkbox, a serial port picker
 * and a scale type picker, whose state is turned into and read from XML through EvderelUserConfig.
 * Initialize fills the scale types from EvderelInterface.SupportedScaleTypes and allows activation
 * only under a Professional license. SetConfiguration repeats that license check when it loads
 * stored settings. _isInitialized is false while the constructor runs and while SetConfiguration
 * applies values, and the checkbox handler returns early during that time.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;

namespace EvmeVio.Application.Interfaces.Evderel.Controls
{
    public class EvderelUserConfigControl : UserConfigurationControl
    {
        /// <summary>
        /// Guard read by the checkbox handler; it is false during construction and while a
        /// configuration is being applied.
        /// </summary>
        private bool _isInitialized;
        private System.ComponentModel.IContainer components;

        #region Constructors + Initializers

        public EvderelUserConfigControl()
        {
            InitializeComponent();
            Initialize();
            // Set only after Initialize, so checkbox changes made there happen while the guard is
            // still false.
            _isInitialized = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            // The help page is requested before base.OnLoad raises the Load event.
            _infoBrowser.ShowUrl("interface_Evderel.htm"); //Read to html file -> show helptext
            base.OnLoad(e);
        }

        private void Initialize()
        {
            if (DesignMode || EvmeVioApplication.Instance == null)
                return;

            SuspendLayout();
            BackColor = GUITools.GetColor(EvmeVioColors.Background);

            checkBoxActivate.Text = GlobalizationManager.Instance.GetString(typeof(EvderelUserConfigControl), "activate");
            _evderelScaleTypeConfigControl.PossibleScaleTypes(EvderelInterface.SupportedScaleTypes);

            // Professional licenses start with the box enabled and checked. Any other license
            // leaves it unchecked and disabled, so the interface cannot be switched on.
            if (EvmeVioApplication.Instance.UserManager.GetCurrentLicense().VersionType == VersionType.Professional)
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

        #endregion Constructors + Initializers

        #region public methods

        public override string GetConfiguration()
        {
            var config = new EvderelUserConfig();
            // SelectedComPort gives -1 when no port is chosen, and that value is stored unchanged.
            int comPort = serialPortConfigControl.SelectedComPort();
            config.IsActive = checkBoxActivate.Checked;
            config.ComPort = comPort;
            // An empty string is stored when no scale type is selected.
            config.ScaleModelID = _evderelScaleTypeConfigControl.SelectedScaleType;
            return config.ToXml();
        }

        public override void SetConfiguration(string xml)
        {
            // Cleared so that the CheckedChanged events raised by the following assignments reach
            // the early return in the handler.
            _isInitialized = false;
            checkBoxActivate.Checked = false;
            // Null or empty XML leaves the box unchecked, leaves both pickers unchanged and
            // returns with _isInitialized still false.
            if (string.IsNullOrEmpty(xml))
                return;

            var config = EvderelUserConfig.FromXml(xml);
            CheckForProVersionAndSetCheckboxIsActive(config);

            // If the stored port is not among the listed ports, the port selection is left as it
            // was.
            serialPortConfigControl.SetCOMConfig(config.ComPort);
            // A stored model ID that is not in the list likewise leaves the scale type selection
            // unchanged.
            _evderelScaleTypeConfigControl.SelectedScaleType = config.ScaleModelID;
            _isInitialized = true;
        }

        /// <summary>
        /// The stored IsActive flag is honoured only under a Professional license. Otherwise the
        /// box is forced off and disabled, whatever the XML says.
        /// </summary>
        private void CheckForProVersionAndSetCheckboxIsActive(EvderelUserConfig config)
        {
            if (EvmeVioApplication.Instance.UserManager.GetCurrentLicense().VersionType == VersionType.Professional)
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

        #endregion public methods

        #region Event handling

        private void CheckBoxActivateCheckedChanged(object sender, EventArgs e)
        {
            if (!_isInitialized)
                return;
        }

        #endregion Event handling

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

        #region Component Designer - Generated Code

        private CheckBox checkBoxActivate;
        private SerialPortConfigControl serialPortConfigControl;
        private EvderelScaleTypeConfigControl _evderelScaleTypeConfigControl;
        private GUI.Controls.Common.InformationBrowserView _infoBrowser;
        private GUI.Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolPanel;

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxActivate = new System.Windows.Forms.CheckBox();
            this.serialPortConfigControl = new EvmeVio.Application.Interfaces.Evderel.Controls.SerialPortConfigControl();
            this._evderelScaleTypeConfigControl = new EvmeVio.Application.Interfaces.Evderel.Controls.EvderelScaleTypeConfigControl();
            this._infoBrowser = new EvmeVio.GUI.Controls.Common.InformationBrowserView();
            this._evmeVioToolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this.SuspendLayout();
            // 
            // checkBoxActivate
            // 
            this.checkBoxActivate.AutoSize = true;
            this.checkBoxActivate.Location = new System.Drawing.Point(40, 61);
            this.checkBoxActivate.Name = "checkBoxActivate";
            this.checkBoxActivate.Size = new System.Drawing.Size(158, 17);
            this.checkBoxActivate.TabIndex = 5;
            this.checkBoxActivate.Text = "Evderel Schnittstelle ist aktiv";
            this.checkBoxActivate.UseVisualStyleBackColor = true;
            this.checkBoxActivate.CheckedChanged += new System.EventHandler(this.CheckBoxActivateCheckedChanged);
            // 
            // serialPortConfigControl
            // 
            this.serialPortConfigControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.serialPortConfigControl.Location = new System.Drawing.Point(40, 103);
            this.serialPortConfigControl.Name = "serialPortConfigControl";
            this.serialPortConfigControl.Size = new System.Drawing.Size(357, 56);
            this.serialPortConfigControl.TabIndex = 11;
            // 
            // _evderelScaleTypeConfigControl
            // 
            this._evderelScaleTypeConfigControl.Location = new System.Drawing.Point(40, 178);
            this._evderelScaleTypeConfigControl.Name = "_evderelScaleTypeConfigControl";
            this._evderelScaleTypeConfigControl.SelectedScaleType = "";
            this._evderelScaleTypeConfigControl.Size = new System.Drawing.Size(357, 58);
            this._evderelScaleTypeConfigControl.TabIndex = 12;
            // 
            // _infoBrowser
            // 
            this._infoBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._infoBrowser.DocumentText = "";
            this._infoBrowser.Location = new System.Drawing.Point(400, 50);
            this._infoBrowser.Name = "_infoBrowser";
            this._infoBrowser.Padding = new System.Windows.Forms.Padding(30, 30, 30, 30);
            this._infoBrowser.Size = new System.Drawing.Size(645, 390);
            this._infoBrowser.TabIndex = 17;
            // 
            // _evmeVioToolPanel
            // 
            this._evmeVioToolPanel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._evmeVioToolPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._evmeVioToolPanel.DrawBackground = true;
            this._evmeVioToolPanel.DrawBottomLine = false;
            this._evmeVioToolPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
            this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
            this._evmeVioToolPanel.Size = new System.Drawing.Size(1045, 60);
            this._evmeVioToolPanel.TabIndex = 44;
            // 
            // EvderelUserConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._infoBrowser);
            this.Controls.Add(this._evmeVioToolPanel);
            this.Controls.Add(this._evderelScaleTypeConfigControl);
            this.Controls.Add(this.serialPortConfigControl);
            this.Controls.Add(this.checkBoxActivate);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "EvderelUserConfigControl";
            this.Size = new System.Drawing.Size(1045, 440);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Component Designer - Generated Code
    }
}
