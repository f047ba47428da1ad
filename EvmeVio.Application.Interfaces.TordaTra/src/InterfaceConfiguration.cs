/*
 * Settings page for turning TORDATRA documents on or off, with a pane showing that interface's
 * information page. InitializeComponent builds the controls, and the constructor then replaces
 * their German captions with localized text. SetConfiguration reads UserConfiguration XML into the
 * Yes/No buttons, and GetConfiguration writes the Yes state back as XML. If the user changes
 * nothing, the saved value matches the value that was loaded.
 */
using System; 
using System.ComponentModel; 
using System.Drawing; 
using System.Windows.Forms;
using System.Drawing.Design;
 
using System.Xml.Serialization;

using EvmeVio.Application;
using EvmeVio.Application.Configuration;

using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style.Controls;



using EvmeVio.Localization;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.GUI.Style;

namespace EvmeVio.Application.Interfaces.TordaTra
{
    /// <summary>
    /// Settings page: a yes/no choice stored as UserConfiguration XML, plus an information pane.
    /// </summary>
    public class InterfaceConfiguration : UserConfigurationControl
    {
        /// <summary>
        /// The radio panel and both radio buttons are constructed with this container, and Dispose
        /// disposes it.
        /// </summary>
        private IContainer components;
        private EvmeVioToolBar _evmeVioToolPanel;
        private InformationBrowserView _infoBrowser;
        private Label _labelActivate;
        /// <summary>
        /// The designer sets SelectedIndex to -1 and checks neither button, so nothing is selected
        /// until SetConfiguration runs.
        /// </summary>
        private EvmeVioRadioButtonPanel _radionPanelProcessDocument;
        private EvmeVioRadioButton _rbActiveYes;
        private EvmeVioRadioButton _rbActiveNo;

        public InterfaceConfiguration()
        {
            InitializeComponent();
            // Localized texts replace the designer's fixed German captions only at runtime.
            if (!DesignMode)
            {
                _labelActivate.Text = EvmeVio.Localization.Application.UserConfig_TordaTraActivate;
                _rbActiveYes.Text = Common.Yes;
                _rbActiveNo.Text = Common.No;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Loads the information page for this interface into the pane before the base load
            // handling runs.
            _infoBrowser.ShowUrl("interface_TORDATRA.htm");
        
            base.OnLoad(e);
        }


        public override string GetConfiguration()
        {
            // Only the Yes button decides the result; with neither checked the saved value is
            // inactive.
            return new UserConfiguration() { IsActive = _rbActiveYes.Checked }.ToString();
        }

        public override void SetConfiguration(string xml)
        {
            // Invalid or unreadable XML falls back to the default, which is inactive.
            UserConfiguration config = UserConfiguration.FromXml(xml) ?? new UserConfiguration();
            _rbActiveYes.Checked = config.IsActive;
            // Both buttons are set explicitly so exactly one shows as selected.
            _rbActiveNo.Checked = !config.IsActive;
        }

        /// <summary>
        /// The container is disposed only on an explicit Dispose call, not from a finalizer, and
        /// then the base control cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while properties are set, so PerformLayout lays everything out in
        /// one pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this._evmeVioToolPanel = new EvmeVioToolBar();
            this._infoBrowser = new InformationBrowserView();
            this._labelActivate = new Label();
            this._radionPanelProcessDocument = new EvmeVioRadioButtonPanel(this.components);
            this._rbActiveYes = new EvmeVioRadioButton(this.components);
            this._rbActiveNo = new EvmeVioRadioButton(this.components);
            this._radionPanelProcessDocument.SuspendLayout();
            this.SuspendLayout();
            // 
            // _evmeVioToolPanel
            // 
            this._evmeVioToolPanel.AutoScaleDimensions = new SizeF(96F, 96F);
            this._evmeVioToolPanel.Dock = DockStyle.Top;
            this._evmeVioToolPanel.DrawBackground = true;
            this._evmeVioToolPanel.DrawBottomLine = false;
            this._evmeVioToolPanel.Font = new Font("Tahoma", 8.25F);
            this._evmeVioToolPanel.Location = new Point(0, 0);
            this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
            this._evmeVioToolPanel.Size = new Size(1049, 60);
            this._evmeVioToolPanel.TabIndex = 45;
            // 
            // _infoBrowser
            // 
            this._infoBrowser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._infoBrowser.DocumentText = "";
            this._infoBrowser.Location = new Point(400, 50);
            this._infoBrowser.Name = "_infoBrowser";
            this._infoBrowser.Padding = new Padding(30);
            this._infoBrowser.Size = new Size(649, 390);
            this._infoBrowser.TabIndex = 46;
            // 
            // _labelActivate
            // 
            this._labelActivate.AutoSize = true;
            this._labelActivate.Location = new Point(30, 90);
            this._labelActivate.Name = "_labelActivate";
            this._labelActivate.Size = new Size(176, 13);
            this._labelActivate.TabIndex = 48;
            this._labelActivate.Text = "TORDATRA Empfehlungen aktivieren";
            // 
            // _radionPanelProcessDocument
            // 
            this._radionPanelProcessDocument.Buttons = new EvmeVioRadioButton[] { this._rbActiveYes, this._rbActiveNo };
            this._radionPanelProcessDocument.Controls.Add(this._rbActiveYes);
            this._radionPanelProcessDocument.Controls.Add(this._rbActiveNo);
            this._radionPanelProcessDocument.Location = new Point(270, 83);
            this._radionPanelProcessDocument.Name = "_radionPanelProcessDocument";
            this._radionPanelProcessDocument.RadioButtonStyle = EvmeVioRadioButtonStyle.Button;
            this._radionPanelProcessDocument.SelectedIndex = -1;
            this._radionPanelProcessDocument.Size = new Size(104, 30);
            this._radionPanelProcessDocument.TabIndex = 47;
            this._radionPanelProcessDocument.Text = "radioButtonPanel1";
            // 
            // _rbActiveYes
            // 
            this._rbActiveYes.AlwaysShowChecked = false;
            this._rbActiveYes.Appearance = Appearance.Button;
            this._rbActiveYes.ButtonStyle = EvmeVioButtonStyle.Default;
            this._rbActiveYes.CheckedImage = null;
            this._rbActiveYes.Cursor = Cursors.Hand;
            this._rbActiveYes.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this._rbActiveYes.GlobalShortCut = Keys.None;
            this._rbActiveYes.ImageId = null;
            this._rbActiveYes.Location = new Point(0, 0);
            this._rbActiveYes.Name = "_rbActiveYes";
            this._rbActiveYes.OverImage = null;
            this._rbActiveYes.ProcessGlobalKeyEvents = true;
            this._rbActiveYes.RadioButtonStyle = EvmeVioRadioButtonStyle.Button;
            this._rbActiveYes.ShowText = true;
            this._rbActiveYes.Size = new Size(52, 30);
            this._rbActiveYes.TabIndex = 0;
            this._rbActiveYes.TabStop = true;
            this._rbActiveYes.Text = "Ja";
            this._rbActiveYes.TextAlign = ContentAlignment.MiddleCenter;
            this._rbActiveYes.UseVisualStyleBackColor = true;
            // 
            // _rbActiveNo
            // 
            this._rbActiveNo.AlwaysShowChecked = false;
            this._rbActiveNo.Appearance = Appearance.Button;
            this._rbActiveNo.ButtonStyle = EvmeVioButtonStyle.Default;
            this._rbActiveNo.CheckedImage = null;
            this._rbActiveNo.Cursor = Cursors.Hand;
            this._rbActiveNo.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this._rbActiveNo.GlobalShortCut = Keys.None;
            this._rbActiveNo.ImageId = null;
            this._rbActiveNo.Location = new Point(52, 0);
            this._rbActiveNo.Name = "_rbActiveNo";
            this._rbActiveNo.OverImage = null;
            this._rbActiveNo.ProcessGlobalKeyEvents = true;
            this._rbActiveNo.RadioButtonStyle = EvmeVioRadioButtonStyle.Button;
            this._rbActiveNo.ShowText = true;
            this._rbActiveNo.Size = new Size(52, 30);
            this._rbActiveNo.TabIndex = 1;
            this._rbActiveNo.TabStop = true;
            this._rbActiveNo.Text = "Nein";
            this._rbActiveNo.TextAlign = ContentAlignment.MiddleCenter;
            this._rbActiveNo.UseVisualStyleBackColor = true;
            // 
            // InterfaceConfiguration
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.Controls.Add(this._labelActivate);
            this.Controls.Add(this._radionPanelProcessDocument);
            this.Controls.Add(this._infoBrowser);
            this.Controls.Add(this._evmeVioToolPanel);
            this.Cursor = Cursors.Default;
            this.Font = new Font("Tahoma", 8.25F);
            this.Name = "InterfaceConfiguration";
            this.Size = new Size(1049, 440);
            this._radionPanelProcessDocument.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
 
    }
}
