/*
 * Lets the user switch the Thedex link on or off, pick the folder that holds its ini file, allow
 * local master data edits, and open dialogs for the provider list and message processing.
 * SetConfiguration loads a ThedexConfiguration from ThedexInterface into _config and the controls.
 * The buttons and dialogs then edit _config, and GetConfiguration copies the control values back
 * into it and saves it through ThedexInterface. Turning the link on is split between a Click
 * handler, which checks and claims the global CustomerAdministrationSystem property, and a
 * CheckedChanged handler, which enables the groups and asks for an ini path. On load, any licence
 * other than Professional disables the whole panel.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Interfaces.Thedex;
using EvmeVio.GUI.Controls.Configuration.Thedex;
using EvmeVio.GUI.Controls.Common;

namespace EvmeVio.GUI.Controls.Configuration
{
    using ThedexProviderConfiguration = EvmeVio.GUI.Controls.Configuration.Thedex.ThedexProviderConfiguration;
    public class ThedexInterfaceConfigControl : UserConfigurationControl
    {
        private delegate string GetConfigurationDelegate();
        /// <summary>
        /// Working configuration shared by the provider and message dialogs, the path selection and
        /// GetConfiguration. It is assigned by SetConfiguration, and the message dialog may replace
        /// it outright.
        /// </summary>
        private ThedexConfiguration _config = default(ThedexConfiguration);

        #region designer generated

        /// <summary>
        /// Has AutoCheck off, so its state changes only through _cbActive_Click or through code
        /// that sets Checked.
        /// </summary>
        private CheckBox _cbActive;
        private System.Windows.Forms.Label _labelThedex;
        private ContentGroupBox _groupConfig;
        private System.Windows.Forms.Label _labelPath;
        private Button _buttonSelect;
        private GUI.Controls.TouchControls.OskTextBox _tbPath;
        private IContainer components = null;
        private System.Windows.Forms.Label _importText;
        private PictureBox _pbTonus;
        private System.Windows.Forms.LinkLabel _linkEvmeVio;
        private ContentGroupBox _groupDetails;
        private Button _buttonProviders;
        private Button _buttonMessages;
        /// <summary>
        /// Used only by SelectThedexPath, which also reads SelectedPath back after OK.
        /// </summary>
        private FolderBrowserDialog _folderBrowser;
        private GUI.Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolPanel;
        private CheckBox _cbAllowLocal;
        #endregion

        /// <summary>
        /// Only builds the controls here; colours and localized texts are applied later, in OnLoad
        /// through Initialize.
        /// </summary>
        public ThedexInterfaceConfigControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// For any licence other than Professional, the link is forced off and both groups
        /// disabled, and the unavailability notice is shown instead.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The licence is checked on every load, so a checkbox restored by SetConfiguration is
            // still forced off when the licence is not Professional.
            if (EvmeVioApplication.Instance.UserManager.GetCurrentLicense().VersionType != VersionType.Professional)
            {
                _cbActive.Enabled = false;
                _cbActive.Checked = false;
                _groupConfig.Enabled = false;
                _groupDetails.Enabled = false;
                _labelThedex.Visible = true;
            }
            else
            {
                // The groups are not enabled here; that happens in _cbActive_CheckedChanged, which
                // follows the checkbox state.
                _cbActive.Enabled = true;
                _labelThedex.Visible = false;
            }
            // Colours and texts are applied before base.OnLoad so the first paint already uses
            // them.
            Initialize();
            base.OnLoad(e);
        }

        private void Initialize()
        {
            // Skipped in the designer or before the application object exists, since the colour
            // and text lookups depend on it.
            if (DesignMode || EvmeVioApplication.Instance == null)
                return;
            SuspendLayout();
       
            // The chained assignment gives the control and the import text the same background.
            BackColor = _importText.BackColor = GUITools.GetColor(EvmeVioColors.Background);
            _groupConfig.ForeColor = _importText.ForeColor = GUITools.GetColor(EvmeVioColors.LightText);
            _groupDetails.ForeColor = _importText.ForeColor = GUITools.GetColor(EvmeVioColors.LightText);
            _groupConfig.BackColor = GUITools.GetColor(EvmeVioColors.Background);
            _groupDetails.BackColor = GUITools.GetColor(EvmeVioColors.Background);

            _buttonProviders.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            _buttonSelect.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            _buttonMessages.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            _labelPath.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);

            // Texts set in InitializeComponent are design-time defaults; these localized strings
            // replace them at runtime.
            _cbActive.Text = Localization.Application.UserConfig_ThedexIsActive;
            _labelThedex.Text = Localization.Application.UserConfig_ThedexUnavailable;
            _groupDetails.Text = Localization.Application.UserConfig_ThedexOptionsButton;
            _buttonMessages.Text = Localization.Application.UserConfig_ThedexMessageProcessing;
            _buttonProviders.Text = Localization.Application.UserConfig_ThedexRecipientList;
            _groupConfig.Text = Localization.Application.UserConfig_ThedexIni;
            _labelPath.Text = Localization.Application.UserConfig_ThedexBasePath;
            _buttonSelect.Text = Localization.Application.UserConfig_ThedexSearchFile;
            _cbAllowLocal.Text = Localization.Application.UserConfig_ThedexAllowLocalEditing;
            // Passing true performs the layout that was held back while colours and texts changed.
            ResumeLayout(true);

        }

        /// <summary>
        /// The provider list is only replaced when the dialog returns OK; cancelling keeps the
        /// previous list.
        /// </summary>
        private void _buttonProviders_Click(object sender, EventArgs e)
        {
            // A new dialog is built on each click, so it never keeps state from an earlier edit.
            ThedexProviderConfiguration dlg = new ThedexProviderConfiguration();
            // The dialog gets every provider ThedexInterface offers, together with the ones
            // already chosen in _config, so it can mark the current selection.
            dlg.SetProviders(ThedexInterface.GetAvailableProvider(), _config.Provider);
            if (EvmeVioUI.Instance.ShowDialog(dlg, Localization.Application.UserConfig_ThedexProvider, 640, 480, true, true) == DialogResult.OK)
            {
                _config.Provider = dlg.Configuration;
            }
        }
  
        /// <summary>
        /// Also runs when SetConfiguration loads the stored state, not just on user clicks, so
        /// loading an active config with no ini file opens the folder browser.
        /// </summary>
        private void _cbActive_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state also drives the allow-local checkbox and both groups. Unchecking
            // therefore locks every Thedex setting without clearing any of its values.
            _groupDetails.Enabled = _cbAllowLocal.Enabled = _groupConfig.Enabled = _cbActive.Checked;
            // An active link needs an ini path; if the user cancels or the folder is rejected, the
            // checkbox is reset to false, which re-enters this handler with Checked false.
            if (_cbActive.Checked && _config.ThedexIniFile == string.Empty)
                _cbActive.Checked = SelectThedexPath();
        }

        /// <summary>
        /// Opens the folder browser to select the thedex base path
        /// </summary>
        /// <returns>true if a correct thedex base path was selected</returns>
        private bool SelectThedexPath()
        {
            // Starts the browser at the current path; an empty path leaves the dialog's own
            // default.
            if (_tbPath.Text != string.Empty)
                _folderBrowser.SelectedPath = _tbPath.Text;
            // Passing this makes the control the owner of the folder dialog.
            if (_folderBrowser.ShowDialog(this) == DialogResult.OK)
            {
                // A folder that is not yet a Thedex root is only accepted if the user agrees to
                // create one there and the creation succeeds.
                if (!ThedexInterface.IsThedexRootPath(_folderBrowser.SelectedPath))
                {
                    if (EvmeVioUI.Instance.ShowQuestion(this, Localization.Application.UserConfig_ThedexCreateQuestionPart1
                                                                + "\n\n" + Localization.Application.UserConfig_ThedexCreateQuestionPart2) == DialogResult.Yes)
                    {
                        if (!ThedexInterface.CreateThedexRootPath(_folderBrowser.SelectedPath))
                        {
                            EvmeVioUI.Instance.ShowWarning(this,  
                                Localization.Application.UserConfig_ThedexFailedToCreateIniMessage, "", true);
                            return false;
                        }
                    }
                    else
                    {
                        // A No answer is treated like a cancel: the path in _config and in the
                        // text box stays as it was.
                        return false;
                    }
                }
                // The stored value is the ini file inside the chosen folder, e.g. a folder
                // "C:\Thedex" gives "C:\Thedex\thedex.ini".
                _config.ThedexIniFile = Path.Combine(_folderBrowser.SelectedPath, "thedex.ini");
                _tbPath.Text =_config.ThedexIniFile;
                return true;
            }
            // A cancelled browser also leaves the previous path untouched.
            return false;
        }

        private void ButtonSelectClick(object sender, EventArgs e)
        {
            // The result is ignored. On failure nothing has been written, and on success _config
            // and the text box already hold the new path.
            SelectThedexPath();
        }

        /// <summary>
        /// The link target is taken from the Tag set in InitializeComponent, not from the label
        /// text.
        /// </summary>
        private void LinkEvmeVioLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Starts the target through the shell, which opens it in the default handler for that
            // address.
            Process.Start(_linkEvmeVio.Tag.ToString());
        }

        /// <summary>
        /// The xml argument is only passed on; this control's own state comes from ThedexInterface,
        /// and _config is replaced by a fresh copy each time.
        /// </summary>
        public override void SetConfiguration(string xml)
        {
            // _config has to be assigned before Checked is set, because the CheckedChanged handler
            // reads _config.ThedexIniFile and may write a new path into it.
            _config = ThedexInterface.GetUserConfiguration();
            // The active state comes from ThedexInterface.IsActive rather than from _config.
            // Setting Checked from code raises CheckedChanged but not Click, so the global
            // CustomerAdministrationSystem property is left alone.
            _cbActive.Checked = ThedexInterface.IsActive;
            _cbAllowLocal.Checked = _config.AllowLocalChanges;
            // Runs after Checked is set, so a path chosen in the browser that CheckedChanged may
            // have opened is shown, because it was stored in _config.
            _tbPath.Text = _config.ThedexIniFile;
            base.SetConfiguration(xml);
        }

        /// <summary>
        /// Saving happens as a side effect of reading the configuration. Off the UI thread the call
        /// is marshalled back, because it reads control values.
        /// </summary>
        public override string GetConfiguration()
        {
            if (InvokeRequired)
            {
                var result = string.Empty;
                // The nested call runs on the UI thread, where InvokeRequired is false, so it
                // takes the saving branch. Its return value is captured in result.
                this.InvokeSafe(() => result = GetConfiguration());
                return result;
            }
            // _config stays null until SetConfiguration has run; then nothing is saved.
            if (_config != null)
            {
                // These three values are copied from the controls at save time. They therefore win
                // over whatever the message dialog's Result held for the same fields.
                _config.IsActive = _cbActive.Checked;
                // The text box is read-only and only set from SelectThedexPath or the stored
                // value, so this writes back the last chosen ini path.
                _config.ThedexIniFile = _tbPath.Text;
                _config.AllowLocalChanges = _cbAllowLocal.Checked;
                ThedexInterface.SaveConfiguration(_config);
            }
            return base.GetConfiguration();
        }

        /// <summary>
        /// The dialog works on the current configuration and, on OK, its Result replaces _config as
        /// a whole, including fields this panel edits.
        /// </summary>
        private void _buttonMessages_Click(object sender, EventArgs e)
        {
            ThedexMessageProcessingConfigControl config = new ThedexMessageProcessingConfigControl(_config);
            if (EvmeVioUI.Instance.ShowDialog(config, 
                                                GlobalizationManager.Instance.GetString(
                                                "controls", 
                                                DictionaryType.UI,
                                                "Configuration.Thedex.ThedexMessageProcessingConfigControl.Headline"),
                    550, 390, false, true) == DialogResult.OK)
            {
                // Only an OK result replaces _config; a cancelled dialog keeps the earlier
                // configuration.
                _config = config.Result;
            }
        }

        /// <summary>
        /// Checkbox has AutoCheck off, so this Click handler alone flips the state; Checked here is
        /// the value before the click. Turning on only succeeds when no other customer
        /// administration system is recorded in the global property, which this control then claims
        /// as "Thedex".
        /// </summary>
        private void _cbActive_Click(object sender, EventArgs e)
        {
            // Checked is false here, so the user is trying to turn the link on.
            if (_cbActive.Checked == false)
            {
                var activeSystem = EvmeVioApplication.Instance.GetGlobalProperty("CustomerAdministrationSystem");
                if (string.IsNullOrEmpty(activeSystem))
                {
                    // Setting Checked raises CheckedChanged at once. With no ini path that opens
                    // the folder browser, and a cancel resets Checked to false.
                    _cbActive.Checked = true;
                    // Checked is read again so the global property is only claimed if the
                    // CheckedChanged handler left the box ticked.
                    if (_cbActive.Checked)
                        EvmeVioApplication.Instance["CustomerAdministrationSystem"] = "Thedex";
                }
                else
                {
                    // The box stays unticked, and the name of the system that currently holds the
                    // global property is shown in the message.
                    EvmeVioUI.Instance.ShowConfirm(this, "Zur Zeit werden die Daten mit dem System " + activeSystem + 
                        " synchronisiert. Bitte deaktivieren Sie zuerst das andere System!");
                }
            }
            else
            {
                // Turning off clears the global claim so another system can be activated
                // afterwards.
                EvmeVioApplication.Instance["CustomerAdministrationSystem"] = string.Empty;
                _cbActive.Checked = false;
            }
        }

        /// <summary>
        /// Standard designer pattern: components is only created when the designer adds non-visual
        /// components, hence the null check.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            
            base.Dispose(disposing);
        }
        #region Vom Komponenten-Designer generierter Code
        /// <summary>
        /// Builds the layout and wires the handlers. _cbActive gets both Click and CheckedChanged,
        /// and the two groups and the allow-local checkbox start disabled until CheckedChanged
        /// enables them. The link target is stored in the link label's Tag.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ThedexInterfaceConfigControl));
            this._cbActive = new CheckBox();
            this._labelThedex = new System.Windows.Forms.Label();
            this._importText = new System.Windows.Forms.Label();
            this._pbTonus = new System.Windows.Forms.PictureBox();
            this._linkEvmeVio = new System.Windows.Forms.LinkLabel();
            this._folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this._evmeVioToolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._groupDetails = new ContentGroupBox();
            this._buttonMessages = new System.Windows.Forms.Button();
            this._buttonProviders = new System.Windows.Forms.Button();
            this._groupConfig = new ContentGroupBox();
            this._labelPath = new System.Windows.Forms.Label();
            this._buttonSelect = new Button();
            this._tbPath = new GUI.Controls.TouchControls.OskTextBox();
            this._cbAllowLocal = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this._pbTonus)).BeginInit();
            this._groupDetails.SuspendLayout();
            this._groupConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // _cbActive
            // 
            this._cbActive.AutoCheck = false;
            this._cbActive.AutoSize = true;
            this._cbActive.Location = new System.Drawing.Point(20, 70);
            this._cbActive.Name = "_cbActive";
            this._cbActive.Size = new System.Drawing.Size(163, 17);
            this._cbActive.TabIndex = 8;
            this._cbActive.Text = "Thedex Schnittstelle ist aktiv";
            this._cbActive.CheckedChanged += new EventHandler(_cbActive_CheckedChanged);
            this._cbActive.UseVisualStyleBackColor = true;
            this._cbActive.Click += _cbActive_Click;
            // _labelThedex
            // 
            this._labelThedex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._labelThedex.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelThedex.Location = new System.Drawing.Point(280, 70);
            this._labelThedex.Name = "_labelThedex";
            this._labelThedex.Size = new System.Drawing.Size(280, 51);
            this._labelThedex.TabIndex = 16;
            this._labelThedex.Text = "Die Thedex Schnittstelle ist nur in den Professional Versionen verfügbar!";
            // 
            // _importText
            // 
            this._importText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._importText.Location = new System.Drawing.Point(20, 405);
            this._importText.Name = "_importText";
            this._importText.Size = new System.Drawing.Size(360, 86);
            this._importText.TabIndex = 20;
            this._importText.Text = resources.GetString("_importText.Text");
            this._importText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _pbTonus
            // 
            this._pbTonus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._pbTonus.Image = global::EvmeVio.GUI.Controls.Properties.Resources.thedex;
            this._pbTonus.Location = new System.Drawing.Point(400, 413);
            this._pbTonus.Name = "_pbTonus";
            this._pbTonus.Size = new System.Drawing.Size(154, 61);
            this._pbTonus.TabIndex = 19;
            this._pbTonus.TabStop = false;
            // 
            // _linkEvmeVio
            // 
            this._linkEvmeVio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._linkEvmeVio.Image = global::EvmeVio.GUI.Controls.Properties.Resources.link;
            this._linkEvmeVio.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._linkEvmeVio.Location = new System.Drawing.Point(430, 477);
            this._linkEvmeVio.Name = "_linkEvmeVio";
            this._linkEvmeVio.Size = new System.Drawing.Size(86, 13);
            this._linkEvmeVio.TabIndex = 18;
            this._linkEvmeVio.TabStop = true;
            this._linkEvmeVio.Tag = "http://www.thedex.de/";
            this._linkEvmeVio.Text = "Thedex";
            this._linkEvmeVio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._linkEvmeVio.LinkClicked += new LinkLabelLinkClickedEventHandler(LinkEvmeVioLinkClicked);
            // EvmeVioToolPanel
            // 
            this._evmeVioToolPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._evmeVioToolPanel.DrawBackground = true;
            this._evmeVioToolPanel.DrawBottomLine = false;
            this._evmeVioToolPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
            this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
            this._evmeVioToolPanel.Size = new System.Drawing.Size(580, 60);
            this._evmeVioToolPanel.TabIndex = 43;
            // 
            // _groupDetails
            // 
            this._groupDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._groupDetails.BackColor = System.Drawing.SystemColors.Control;
            this._groupDetails.Clickable = true;
            this._groupDetails.Controls.Add(this._buttonMessages);
            this._groupDetails.Controls.Add(this._buttonProviders);
            this._groupDetails.DrawLine = true;
            this._groupDetails.Enabled = false;
            this._groupDetails.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupDetails.Location = new System.Drawing.Point(20, 230);
            this._groupDetails.Name = "_groupDetails";
            this._groupDetails.Size = new System.Drawing.Size(540, 172);
            this._groupDetails.TabIndex = 21;
            this._groupDetails.TabStop = false;
            this._groupDetails.Text = "Empfänger / Sender Einstellungen";
            // 
            // _buttonMessages
            // 
            this._buttonMessages.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._buttonMessages.Location = new System.Drawing.Point(147, 61);
            this._buttonMessages.Name = "_buttonMessages";
            this._buttonMessages.Size = new System.Drawing.Size(247, 23);
            this._buttonMessages.TabIndex = 3;
            this._buttonMessages.Text = "Nachrichtenverarbeitung bearbeiten";
            this._buttonMessages.UseVisualStyleBackColor = true;
            this._buttonMessages.Click += new EventHandler(_buttonMessages_Click);
            // 
            // _buttonProviders
            // 
            this._buttonProviders.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._buttonProviders.Location = new System.Drawing.Point(147, 32);
            this._buttonProviders.Name = "_buttonProviders";
            this._buttonProviders.Size = new System.Drawing.Size(247, 23);
            this._buttonProviders.TabIndex = 2;
            this._buttonProviders.Text = "Sender/Empfänger Liste bearbeiten";
            this._buttonProviders.UseVisualStyleBackColor = true;
            this._buttonProviders.Click += new EventHandler(_buttonProviders_Click);
            // 
            // _groupConfig
            // 
            this._groupConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._groupConfig.BackColor = System.Drawing.SystemColors.Control;
            this._groupConfig.Clickable = true;
            this._groupConfig.Controls.Add(this._labelPath);
            this._groupConfig.Controls.Add(this._buttonSelect);
            this._groupConfig.Controls.Add(this._tbPath);
            this._groupConfig.DrawLine = true;
            this._groupConfig.Enabled = false;
            this._groupConfig.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._groupConfig.Location = new System.Drawing.Point(20, 140);
            this._groupConfig.Name = "_groupConfig";
            this._groupConfig.Size = new System.Drawing.Size(540, 78);
            this._groupConfig.TabIndex = 17;
            this._groupConfig.TabStop = false;
            this._groupConfig.Text = "Thedex Konfigurationsdatei";
            // 
            // _labelPath
            // 
            this._labelPath.AutoSize = true;
            this._labelPath.Location = new System.Drawing.Point(17, 27);
            this._labelPath.Name = "_labelPath";
            this._labelPath.Size = new System.Drawing.Size(92, 13);
            this._labelPath.TabIndex = 2;
            this._labelPath.Text = "Thedex Basispfad";
            // 
            // _buttonSelect
            // 
            this._buttonSelect.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._buttonSelect.Location = new System.Drawing.Point(418, 43);
            this._buttonSelect.Name = "_buttonSelect";
            this._buttonSelect.Size = new System.Drawing.Size(116, 23);
            this._buttonSelect.TabIndex = 1;
            this._buttonSelect.Text = "Durchsuchen...";
            this._buttonSelect.UseVisualStyleBackColor = true;
            this._buttonSelect.Click += new EventHandler(ButtonSelectClick);
            // 
            // _tbPath
            // 
            this._tbPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._tbPath.Location = new System.Drawing.Point(20, 45);
            this._tbPath.Name = "_tbPath";
            this._tbPath.ReadOnly = true;
            this._tbPath.Size = new System.Drawing.Size(392, 21);
            this._tbPath.TabIndex = 0;
            
            // 
            // _cbAllowLocal
            // 
            this._cbAllowLocal.AutoSize = true;
            this._cbAllowLocal.Enabled = false;
            this._cbAllowLocal.Location = new System.Drawing.Point(40, 100);
            this._cbAllowLocal.Name = "_cbAllowLocal";
            this._cbAllowLocal.Size = new System.Drawing.Size(221, 17);
            this._cbAllowLocal.TabIndex = 44;
            this._cbAllowLocal.Text = "Lokale Stammdatenänderungen zulassen";
            this._cbAllowLocal.UseVisualStyleBackColor = true;
            // 
            // ThedexInterfaceConfigControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._cbAllowLocal);

            this.Controls.Add(this._evmeVioToolPanel);
            this.Controls.Add(this._groupDetails);
            this.Controls.Add(this._importText);
            this.Controls.Add(this._pbTonus);
            this.Controls.Add(this._linkEvmeVio);
            this.Controls.Add(this._groupConfig);
            this.Controls.Add(this._labelThedex);
            this.Controls.Add(this._cbActive);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "ThedexInterfaceConfigControl";
            this.Size = new System.Drawing.Size(580, 500);
            ((System.ComponentModel.ISupportInitialize)(this._pbTonus)).EndInit();
            this._groupDetails.ResumeLayout(false);
            this._groupConfig.ResumeLayout(false);
            this._groupConfig.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
