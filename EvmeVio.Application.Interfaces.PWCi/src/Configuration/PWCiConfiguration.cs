/*
 * Hosts the PWCi settings page: an on/off switch, a three-item list, and a right-hand panel that
 * shows one sub-editor at a time over a help page in a web browser. Picking a list item creates a
 * fresh editor and fills it with the XML kept for that item. Before an editor is replaced or
 * hidden, its XML is read back and filed in one of three string fields, chosen by keywords in the
 * text. GetConfiguration joins those strings and the switch state into one delimited string, and
 * SetConfiguration refills the fields from such a string through PWCiUserConfiguration.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls;

namespace EvmeVio.Application.Interfaces.PWCi.Configuration
{
    /// <summary>
    /// Main Configuration control for processing user inputs that are needed
    /// for the processing of PWC calculations.
    /// </summary>
    public class PWCiConfiguration : UserConfigurationControl
    {
        #region Private Members

        /// <summary>
        /// Values 0 to 2 must follow the order in which Init adds items to _listBoxConfig, because
        /// the selected index is cast straight to this type; None is -1, the index of no selection.
        /// </summary>
        private enum Datatype
        {
            None = -1,
            TargetPulse = 0,
            LoadScheme = 1,
            PWCOutput = 2
        }


        //required tempory Data XMLs
        private string _loadSchemeData;
        private string _pwcEvaluationData;
        private string _targetPulseData;

        private Datatype _currentType = Datatype.None;

        #endregion Private Members

        #region Initialization

        public PWCiConfiguration()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            _configActivate.Text = Localization.Application.UserConfig_PWCiActive;

            _listBoxConfig.Items.Add(new SimpleTextListItem(Localization.Application.UserConfig_PWCiTargetPulse));
            _listBoxConfig.Items.Add(new SimpleTextListItem(Localization.Application.UserConfig_PWCiLoadScheme));
            _listBoxConfig.Items.Add(new SimpleTextListItem(Localization.Application.UserConfig_PWCiEvaluation));

            _headlineConfig.Text = Localization.Application.UserConfig_PWCiConfigHeadline;

            _configActivate.Label = Localization.Application.UserConfig_PWCiPwciTitle;
        }

        #endregion Initialization

        #region overrides

        /// <summary>
        /// Navigation happens only when an application instance exists, and base.OnLoad runs either
        /// way so Load handlers still fire.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            //if accessed, show Browserwindow
            if (EvmeVioApplication.Instance != null )
            {
                var helpPath = System.IO.Path.Combine("$APPLICATION_URL", "help");
                string browserPath = ApplicationHelperTools.ProcessURLPath(Path.Combine(helpPath, GlobalizationManager.LanguageCode+ Path.DirectorySeparatorChar + "interface_PWCi.htm"));
                // The first choice is the help page in a folder named by the current language
                // code; if that processed URL, read as a local path, is not an existing file, the
                // page directly in the help folder is used instead.
                if (!File.Exists(new Uri(browserPath).LocalPath))
                {
                    browserPath = ApplicationHelperTools.ProcessURLPath(Path.Combine(Path.Combine("$APPLICATION_URL", "help"), "interface_PWCi.htm"));
                }
                _browser.Navigate(browserPath);
            }
            base.OnLoad(e);
        }

        #endregion overrides

        #region functions for creating the config windows

        private void ShowTargetPulseConfig()
        {
            // A new editor is made on every selection, so earlier edits survive only through the
            // stored XML, which is handed over when present.
            TargetPulse pulseOptions = new TargetPulse();
            //if configured before, load data
            if (_targetPulseData != null)
                pulseOptions.XmlData = _targetPulseData;
            ShowContent(pulseOptions);
        }

        private void ShowLoadSchemeConfig()
        {
            LoadScheme loadOptions = new LoadScheme();
            //if configured before, load data
            if (_loadSchemeData != null)
                loadOptions.XmlData = _loadSchemeData;
            ShowContent(loadOptions);
        }

        private void ShowPWCResultConfig()
        {
            PWCEvaluation pwcOptions = new PWCEvaluation();
            //if configured before, load data
            if (_pwcEvaluationData != null)
                pwcOptions.XmlData = _pwcEvaluationData;
            ShowContent(pwcOptions);
        }

        //display a new config UI
        private void ShowContent(ActionForm config)
        {
            if (!_content.Visible)
                _content.Visible = true;
            // Saving before Clear keeps the outgoing editor's edits when the user switches items;
            // otherwise they would be lost with the control.
            if (_content.Controls.Count > 0)
            {
                //save temporary data (e.g. if a user accidentally exits configuration)
                SaveTempConfig();
                _content.Controls.Clear();
            }
            
            // _content holds at most one editor, so SaveTempConfig can read Controls[0]; every
            // editor added here must implement IConfigDataGetter for that cast.
            config.Dock = DockStyle.Fill;
            _content.Controls.Add(config);
        }

        //determine if subconfiguration exists (via data) and stores them temporary
        private void SaveTempConfig()
        {
            if (_content.Controls.Count > 0)
            {
                // The target field is chosen from the XML text itself, not from _currentType.
                string config = ((IConfigDataGetter)_content.Controls[0]).XmlData;

                switch (DeterminePWCiConfigSubType(config))
                {
                    case Datatype.TargetPulse:
                        _targetPulseData = config;
                        break;
                    case Datatype.LoadScheme:
                        _loadSchemeData = config;
                        break;
                    case Datatype.PWCOutput:
                        _pwcEvaluationData = config;
                        break;
                }
            }
        }

        //determines Datatype by searching for specific keywords
        private static Datatype DeterminePWCiConfigSubType(string config)
        {
            // Checks run in this order and the first match wins; text with none of the keywords
            // yields None, and SaveTempConfig then stores nothing.
            if (config.Contains("TargetPulseSelection"))
                return Datatype.TargetPulse;
            if (config.Contains("LoadSchemeTable"))
                return Datatype.LoadScheme;
            if (config.Contains("TrainPulseTable"))
                return Datatype.PWCOutput;
            return Datatype.None;
        }

        #endregion functions for creating the config windows

        #region config get and set functions

        //temp saves subconfigs to temporary data and returns xml Data
        public override string GetConfiguration()
        {
            // Flushing the open editor first makes the result include edits still on screen.
            // Missing parts become empty strings, so there are always four parts; e.g. only target
            // pulse XML "T" with the switch off gives "T", two empty parts and "false", separated
            // by &&&§§§%%%.
            SaveTempConfig();
            return (_targetPulseData ?? "") + "&&&§§§%%%" + (_loadSchemeData ?? "") + "&&&§§§%%%" +
                   (_pwcEvaluationData ?? "") + "&&&§§§%%%" + _configActivate.Value.ToString().ToLower();
        }

        //extracts subconfigs
        public override void SetConfiguration(string xml)
        {
            // A null string leaves the stored parts and the switch unchanged.
            if (xml == null) return;
            PWCiUserConfiguration data = new PWCiUserConfiguration(xml);
            
            // Only the stored strings change; an editor already on screen keeps its content until
            // the selection changes.
            _targetPulseData = data.TargetPulse;
            _loadSchemeData = data.LoadScheme;
            _pwcEvaluationData = data.PWCEvaluation;
           
            _configActivate.Value = data.IsActive;
        }

        #endregion config get and set functions

        #region eventhandlers

        //active control an die aktivierung binden
        private void CbActiveCheckedChanged(object sender, EventArgs e)
        {
            // The list is usable only while the switch is on; clearing a selection also runs the
            // selection handler, which stores and hides any open editor.
            _listBoxConfig.Enabled = _configActivate.Value;
            _listBoxConfig.SelectedIndex = -1;
        }

        //whenever selectedindex is changed, display and save config data 
        private void _listBoxConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 casts to None and falls to default, as would any index above 2.
            _currentType = (Datatype) _listBoxConfig.SelectedIndex;
            switch (_currentType)
            {
                case Datatype.TargetPulse:
                    ShowTargetPulseConfig();
                    break;
                case Datatype.LoadScheme:
                    ShowLoadSchemeConfig();
                    break;
                case Datatype.PWCOutput:
                    ShowPWCResultConfig();
                    break;
                default:
                    SaveTempConfig();
                    _content.Controls.Clear();
                    _content.Visible=false;
                    break;
            }
        }

        #endregion eventhandlers

        #region Designer generated Code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser _browser;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar evmeVioToolBar1;
        private EvmeVio.GUI.Style.Controls.VerticalControlSpace verticalControlSpace1;
        private EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl _configActivate;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar evmeVioToolBar2;
        private EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox _listBoxConfig;
        private EvmeVio.GUI.Style.Controls.HeadlineLabel _headlineConfig;
        private System.Windows.Forms.Panel _content;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// _content is added to Controls first, which puts it on top of the z-order, so when shown
        /// it covers the help browser and right toolbar in the same area; it starts hidden so the
        /// help page shows.
        /// </summary>
        private void InitializeComponent()
        {
            this._browser = new System.Windows.Forms.WebBrowser();
            this._content = new System.Windows.Forms.Panel();
            this._headlineConfig = new EvmeVio.GUI.Style.Controls.HeadlineLabel();
            this.evmeVioToolBar2 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._configActivate = new EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl();
            this.verticalControlSpace1 = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
            this.evmeVioToolBar1 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._listBoxConfig = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
            this.SuspendLayout();
            // 
            // _browser
            // 
            this._browser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._browser.Location = new System.Drawing.Point(320, 60);
            this._browser.MinimumSize = new System.Drawing.Size(20, 20);
            this._browser.Name = "_browser";
            this._browser.Size = new System.Drawing.Size(570, 540);
            this._browser.TabIndex = 14;
            // 
            // _content
            // 
            this._content.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._content.Location = new System.Drawing.Point(320, 0);
            this._content.Name = "_content";
            this._content.Size = new System.Drawing.Size(570, 600);
            this._content.TabIndex = 24;
            this._content.Visible = false;
            // 
            // _headlineConfig
            // 
            this._headlineConfig.Location = new System.Drawing.Point(0, 130);
            this._headlineConfig.Name = "_headlineConfig";
            this._headlineConfig.Size = new System.Drawing.Size(310, 23);
            this._headlineConfig.TabIndex = 23;
            this._headlineConfig.Text = "Konfiguration";
            // 
            // evmeVioToolBar2
            // 
            this.evmeVioToolBar2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.evmeVioToolBar2.DrawBackground = true;
            this.evmeVioToolBar2.DrawBottomLine = false;
            this.evmeVioToolBar2.Location = new System.Drawing.Point(320, 0);
            this.evmeVioToolBar2.Name = "evmeVioToolBar2";
            this.evmeVioToolBar2.Size = new System.Drawing.Size(570, 60);
            this.evmeVioToolBar2.TabIndex = 21;
            // 
            // _configActivate
            // 
            this._configActivate.BackColor = System.Drawing.Color.White;
            this._configActivate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._configActivate.ForeColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this._configActivate.Label = "Individuell Auswerten";
            this._configActivate.Location = new System.Drawing.Point(0, 60);
            this._configActivate.Name = "_configActivate";
            this._configActivate.Size = new System.Drawing.Size(310, 70);
            this._configActivate.TabIndex = 20;
            this._configActivate.Value = false;
            this._configActivate.ValueChanged += new System.EventHandler(this.CbActiveCheckedChanged);
            // 
            // verticalControlSpace1
            // 
            this.verticalControlSpace1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.verticalControlSpace1.Location = new System.Drawing.Point(310, 0);
            this.verticalControlSpace1.Name = "verticalControlSpace1";
            this.verticalControlSpace1.Size = new System.Drawing.Size(10, 600);
            this.verticalControlSpace1.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.Both;
            this.verticalControlSpace1.TabIndex = 19;
            this.verticalControlSpace1.Text = "verticalControlSpace1";
            // 
            // evmeVioToolBar1
            // 
            this.evmeVioToolBar1.DrawBackground = true;
            this.evmeVioToolBar1.DrawBottomLine = true;
            this.evmeVioToolBar1.Location = new System.Drawing.Point(0, 0);
            this.evmeVioToolBar1.Name = "evmeVioToolBar1";
            this.evmeVioToolBar1.Size = new System.Drawing.Size(310, 60);
            this.evmeVioToolBar1.TabIndex = 18;
            // 
            // _listBoxConfig
            // 
            this._listBoxConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this._listBoxConfig.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._listBoxConfig.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._listBoxConfig.FocusOnMouseOver = false;
            this._listBoxConfig.FormattingEnabled = true;
            this._listBoxConfig.Location = new System.Drawing.Point(0, 150);
            this._listBoxConfig.Name = "_listBoxConfig";
            this._listBoxConfig.Size = new System.Drawing.Size(310, 450);
            this._listBoxConfig.TabIndex = 22;
            this._listBoxConfig.SelectedIndexChanged += new System.EventHandler(this._listBoxConfig_SelectedIndexChanged);
            // 
            // PWCiConfiguration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._content);
            this.Controls.Add(this._headlineConfig);
            this.Controls.Add(this.evmeVioToolBar2);
            this.Controls.Add(this._configActivate);
            this.Controls.Add(this.verticalControlSpace1);
            this.Controls.Add(this.evmeVioToolBar1);
            this.Controls.Add(this._browser);
            this.Controls.Add(this._listBoxConfig);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PWCiConfiguration";
            this.Size = new System.Drawing.Size(890, 600);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
