/*
 * Builds the settings page for the sync service. The page fills its toggle buttons and text boxes
 * from MCSyncService.Config. User edits are written back into that configuration object, which is
 * serialised to XML when the host asks for it. The constructor fills the controls while
 * _initializing is true, and most change handlers return early under that flag, so the initial
 * values are not taken as user edits. Authorizing tests the API connection and colours the fields
 * by the HTTP status it returns. Other sections pick the machine that performs sync through
 * GlobalSyncSettings, link a single-user team member to an external calendar, list the sync queue
 * as HTML, and open a kiosk QR-code link.
 */
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Database;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.SyncServices;
using EvmeVio.Application.SyncServices.ApiConnector;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Controls.TeamMember;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.Localization;
using System;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Configuration.SyncServices
    {
    using Tools = EvmeVio.Localization.Tools;
    using Application = EvmeVio.Localization.Application;
    using Common = EvmeVio.Localization.Common;

    public partial class SyncServiceConfigurationControl : UserConfigurationControl, IUserConfigurable
        {

        #region private members
        /// <summary>
        /// Set from MCSyncService.Config in the constructor. The handlers change it, and
        /// GetConfiguration and RefreshConfiguration serialise it.
        /// </summary>
        MCSyncServiceConfiguration _config;


        private CredentialsPopup _credentialsPopup;

        /// <summary>
        /// Set by _tbToken_TextChanged for any edit made outside initialization. The authorize
        /// button reads and clears it, so a typed token is pushed into the service configuration
        /// once per edit.
        /// </summary>
        private Boolean _tokenChanged;
        /// <summary>
        /// Captured on the first SelectExternalCalendar call while it is still Guid.Empty. It is
        /// then passed as the first argument to every later selection popup.
        /// </summary>
        private Guid _rememberedExternalCalendarId;
        /// <summary>
        /// Id of the calendar shown in the name box. It is loaded from the team member in
        /// ConfigureByLicense, set by the popup's close action, and reset to Guid.Empty when
        /// nothing is selected.
        /// </summary>
        private Guid ExternalCalendarId;
        /// <summary>
        /// Loaded only under a single-user licence and cleared to null under a multi-user one.
        /// SelectExternalCalendar fetches it again if it is null.
        /// </summary>
        private ITeamMember _currentTeamMember;
        /// <summary>
        /// Stops a second calendar popup from opening. It is true from the moment a popup opens
        /// until the popup loses focus or its close action finishes.
        /// </summary>
        private bool SelectExternalCalendarControlWorking;
        #endregion
        #region public constructor


        /// <summary>
        /// The order of steps matters. InitializeComponent creates the controls and Init sets the
        /// localized texts. _initializing is then raised before any Checked or Text assignment, so
        /// the guarded handlers ignore these values, and it is lowered only at the very end.
        /// </summary>
        public SyncServiceConfigurationControl()
            {
            this.InitializeComponent();
            this.Init();
            _initializing = true;
            // Replaces the designer's 96 DPI scale with the value returned by GetDPI.
            this.AutoScaleDimensions = global::EvmeVio.Application.DPIAwarenessTools.DPIAwarenessTools.GetDPI();

            var infoUrl = "SyncService.htm";

            // The bare page name goes through ConvertUnglobalizedURI before the info browser on
            // the right shows it.
            infoUrl = Tools.ConvertUnglobalizedURI(infoUrl);
            _infoBrowser.ShowUrl(infoUrl);

            this._config = MCSyncService.Config;

            // Both buttons are set explicitly because the designer leaves the panel at
            // SelectedIndex -1, which means nothing is selected.
            _rbAPIActiveYes.Checked = _config.Enabled;
            _rbAPIActiveNo.Checked = !_config.Enabled;
            // Enabled when sync is off or no token is stored. For example, Enabled=true with an
            // empty token gives true. The next line hides the button either way.
            evmeVioToolbarButtonRequestAccess.Enabled = !_config.Enabled || String.IsNullOrEmpty(_config.SyncToken);
            evmeVioToolbarButtonRequestAccess.Visible = false;

            // Shows the fixed InternalApiSyncUrl, not a value from _config. The designer makes
            // this box read-only.
            _tbSyncURL.Text = MCSyncServiceConfiguration.InternalApiSyncUrl;
            _tbApplicationId.Text = _config.ApplicationId;

            cGBKioskMode.Text = Application.SyncServiceConfigurationControl_KioskHeadline;
            labelKioskMode.Text = Application.SyncServiceConfigurationControl_LabelKioskExplain;

            // When a token is stored, the box shows only a row of asterisks and the stored token
            // itself never reaches it. Otherwise the box stays empty. GetConfiguration therefore
            // treats the masked box as non-blank.
            if (!string.IsNullOrEmpty(this._config.SyncToken))
                {
                this._tbToken.Text = "**************************";
                }

            this._oskTextBoxValidationMessage.Text = "-";
            evmeVioToolbarButtonSyncWithThisMachine.Text = Application.SyncServiceConfigurationControl_SyncWithThisMachineButtonText;
            this.ConfigureEvmeVioOnlineSyncMachine();

            // This runs after Init. For the kiosk panel and button, the Enabled values set by
            // ConfigureKioskMode replace those that CheckIfKioskIsVisible set from the beta flag.
            // The label and the two kiosk buttons keep the beta value.
            ConfigureByLicense();
            ConfigureKioskMode();

            // From here on, edits reach the guarded handlers.
            _initializing = false;

            }

        /// <summary>
        /// Copies _config into the kiosk controls. The toggle is usable only while sync is enabled,
        /// and the QR-code button only while kiosk mode is on. Setting Checked can raise
        /// _rbKioskActiveYes_CheckedChanged, which has no _initializing guard and copies
        /// _rbKioskActiveYes.Checked back into _config.KioskEnabled.
        /// </summary>
        private void ConfigureKioskMode()
            {
            _rbpKioskOnOff.Enabled = _config.Enabled;
            evmeVioToolbarButtonActivateKiosk.Enabled = _config.KioskEnabled;
            _rbKioskActiveYes.Checked = _config.KioskEnabled;
            _rbKioskActiveNo.Checked = !_config.KioskEnabled;
            }

        /// <summary>
        /// Shows which machine handles sync and enables the "use this machine" button only when a
        /// switch is possible. There are four outcomes. A read error gives the unknown text with
        /// the button off. No stored config gives the "none" text with the button on. A stored name
        /// equal to this machine's name gives ThisPC with the button off. Any other name is shown
        /// as it is, with the button on.
        /// </summary>
        private void ConfigureEvmeVioOnlineSyncMachine()
            {
            bool error;
            var syncConfig = GlobalSyncSettings.Instance.GetConfig(out error);
            if (error)
                {
                oskTextBoxMachineNameForSync.Text = Common.UnknownDashed;
                this.evmeVioToolbarButtonSyncWithThisMachine.Enabled = false;
                return;
                }
            if (syncConfig == null)
                {
                oskTextBoxMachineNameForSync.Text = Common.SelectNone;
                this.evmeVioToolbarButtonSyncWithThisMachine.Enabled = true;
                return;
                }
            // String == is ordinal and case-sensitive. For example, a stored "pc-a" on a machine
            // named "PC-A" counts as a different machine, and the button stays enabled.
            if (syncConfig.MachineName == System.Environment.MachineName)
                {

                // Formats ThisPC with the stored machine name as its only argument.
                oskTextBoxMachineNameForSync.Text = string.Format(Common.ThisPC ,syncConfig.MachineName);
                this.evmeVioToolbarButtonSyncWithThisMachine.Enabled = false;
                return;
                }
            else
                {
                oskTextBoxMachineNameForSync.Text = syncConfig.MachineName ;
                this.evmeVioToolbarButtonSyncWithThisMachine.Enabled = true;
                return;
                }

            }

        /// <summary>
        /// Shows the calendar link group only for single-user licences. The unboxing cast requires
        /// the "isMultiUser" entry to hold a bool, and a null entry throws here during
        /// construction.
        /// </summary>
        private void ConfigureByLicense()
            {
            if(!(bool)EvmeVioApplication.Instance["isMultiUser"])
                {
                // If GetCurrentTeamMember returns null, the calendar fields keep their designer
                // values: an empty name and a black colour.
                _currentTeamMember = EvmeVioApplication.Instance?.UserManager?.GetCurrentTeamMember();
                if(_currentTeamMember!= null)
                    {
                    ShowSingleUserCalendarConnection();
                    oskTextBoxExternalCalendarName.Text = _currentTeamMember.ExternalCalendarName;
                    ExternalCalendarId = _currentTeamMember.ExternalCalendarId;
                    // FromHtml accepts "#RRGGBB" or colour names; for example, "#3366CC" gives
                    // that RGB value. A null or empty string gives Color.Empty, and an unparsable
                    // string throws.
                    _smallColorConfigurationControl.SelectedColor = System.Drawing.ColorTranslator.FromHtml(_currentTeamMember.CalendarColor);
                    }
                }
            else
                {

                // In multi-user mode the team member is cleared and the whole calendar group is
                // hidden.
                _currentTeamMember = null;
                HideSingleUserCalendarConnection();
                return;
                }

            }

        private void HideSingleUserCalendarConnection()
            {
            contentGroupBoxTeamMemberConnection.Visible = false;
            }
        private void ShowSingleUserCalendarConnection()
            {
            contentGroupBoxTeamMemberConnection.Visible = true;
            }

        #endregion
        #region private methods

        /// <summary>
        /// Diese Methode initialisiert die Beschriftungen in der UI
        /// </summary>
        private void Init()
            {
            // Creating the tooltip with the components container adds it to that container, so
            // Dispose also disposes it.
            ToolTip mytooltip = new ToolTip(this.components);

            this._labelActivateSyncServices.Text = Application.SyncService_LabelActivate;
            this._groupConnection.Text = Application.SyncService_ConnectionSettings;
            this.contentGroupBoxCredentials.Text = Application.SyncService_CredentialsLabel;
            this._labelApplicationId.Text = Application.SyncService_LabelApplicationId;
            this._labelToken.Text = Application.SyncService_LabelToken;
            this.evmeVioToolbarButtonAuthorize.Text = Application.SyncService_ButtonAuthorize;
            this._labelEndpointURL.Text = Application.SyncService_EndpointURL;
            this.evmeVioToolbarButtonRequestAccess.Text = Application.SyncServiceConfigurationControl_SendLicenseRequestButton;
            this.evmeVioToolbarButtonActivateKiosk.Text = Application.SyncServiceConfigurationControl_ActivateKioskButton;
            this.labelKioskMode.Text = Application.SyncServiceConfigurationControl_LabelKioskExplain;
            mytooltip.SetToolTip(evmeVioToolbarButtonActivateKiosk, Application.SyncServiceConfigurationControl_ButtonKioskMouseover);

            CheckIfKioskIsVisible();
            }

        /// <summary>
        /// Uses one chained assignment evaluated right to left, so all five kiosk controls get the
        /// same BetaFunctionsEnabled value. Only Enabled changes; Visible is left as it is.
        /// </summary>
        public void CheckIfKioskIsVisible()
        {
            evmeVioToolbarButtonActivateKiosk.Enabled = labelKioskMode.Enabled = _rbpKioskOnOff.Enabled = _rbKioskActiveYes.Enabled = _rbKioskActiveNo.Enabled = EvmeVioApplication.Instance.BetaFunctionsEnabled;
        }
        #endregion
        #region IUserConfigurable
        /// <summary>
        /// DisplayName and Id are fixed strings that identify this page to the configuration host.
        /// </summary>
        public string DisplayName
            {
            get { return "evmevio Online"; }
            }

        /// <summary>
        /// Note that this key is "SyncService", while RefreshConfiguration saves under
        /// "MCSyncService".
        /// </summary>
        public string Id
            {
            get { return "SyncService"; }
            }

        public bool PrefereLocalConfig
            {
            get { return false; }
            }

        /// <summary>
        /// Lets programmatic updates run without the guarded handlers reacting. Authorize also
        /// raises it briefly so that writing the mask does not set _tokenChanged.
        /// </summary>
        public bool _initializing { get; private set; }

        /// <summary>
        /// Serialises the control's own _config, stores it as the "MCSyncService" user
        /// configuration, and then calls MCSyncService.Reconfigure so the service reads the new
        /// settings.
        /// </summary>
        public void RefreshConfiguration(string config)
            {
            string confString = this._config?.ToXml();
            //writing config
            EvmeVioApplication.Instance.Configuration.SaveUserConfiguration("MCSyncService", confString);

            MCSyncService.Reconfigure();
            }

        /// <summary>
        /// Before serialising, a blank or whitespace-only token or application id turns sync off.
        /// The missing value is cleared in _config, Enabled becomes false and the No toggle is
        /// checked. For example, an application id of "  " gives ApplicationId "" and Enabled
        /// false. Checking No fires _rbAPIActiveYes_CheckedChanged, which sets Enabled again from
        /// the Yes button and reruns ConfigureKioskMode.
        /// </summary>
        public override string GetConfiguration()
            {
            if (string.IsNullOrEmpty(this._tbToken.Text?.Trim()))
                {

                this._config.SyncToken = "";
                this._config.Enabled = false;
                this._rbAPIActiveNo.Checked = true;
                }

            if (string.IsNullOrEmpty(this._tbApplicationId.Text?.Trim()))
                {

                this._config.ApplicationId = "";
                this._config.Enabled = false;
                this._rbAPIActiveNo.Checked = true;
                }

            return this._config.ToXml();

            }

        /// <summary>
        /// Refreshes the machine section each time the host asks for the page, so it shows the
        /// current GlobalSyncSettings state. It then returns this same instance.
        /// </summary>
        UserConfigurationControl IUserConfigurable.CreateControl()
            {
            ConfigureEvmeVioOnlineSyncMachine();
            return this;
            }


        #endregion

        private void _tbSyncURL_TextChanged(object sender, EventArgs e)
            {
            if (this._initializing == true)
                {
                return;
                }
            if (Uri.IsWellFormedUriString(this._tbSyncURL.Text, UriKind.RelativeOrAbsolute) == true)
                {
                this._tbSyncURL.ForeColor = EvmeVioStyle.Okay;
                }
            else
                {
                this._tbSyncURL.ForeColor = EvmeVioStyle.Red;
                }
            return;
            }

        private void _buttonReset_Click(object sender, EventArgs e)
            {
            return;
            }

        /// <summary>
        /// Wired to both the Yes and No buttons. It always reads the Yes button, so the result is
        /// the same whichever button raised the event. It then refreshes the kiosk controls, whose
        /// toggle depends on Enabled.
        /// </summary>
        private void _rbAPIActiveYes_CheckedChanged(object sender, EventArgs e)
            {
            if (this._initializing == true)
                {
                return;
                }
            this._config.Enabled = this._rbAPIActiveYes.Checked;
            ConfigureKioskMode();
            }


        #region private methods

        /// <summary>
        /// Pushes the typed application id and token into MCSyncService.Config only if the token
        /// box was edited since the last push. The token is stored encoded by
        /// EncodeConnectionString. Editing the application id clears the token box, which sets
        /// _tokenChanged, so both values go through. Without an edit, the stored values are tested
        /// as they are.
        /// </summary>
        private void evmeVioToolbarButtonAuthorize_Click(object sender, EventArgs e)
            {
            if (this._tokenChanged == true)
                {

                this._tokenChanged = false;
                MCSyncService.Config.ApplicationId = this._tbApplicationId.Text;
                MCSyncService.Config.SyncToken = ApplicationHelperTools.EncodeConnectionString(this._tbToken.Text);
                }
            this.Authorize();
            }

        /// <summary>
        /// If called off the UI thread, it re-invokes itself through Invoke and returns. It then
        /// masks the token under _initializing, so _tokenChanged stays false, and maps the tested
        /// HTTP status to field colours and a message.
        /// </summary>
        private void Authorize()
            {
            if (this.InvokeRequired == true)
                {
                this.Invoke(new Action(this.Authorize));
                return;
                }

            this._initializing = true;
            this._tbToken.Text = "**************************";
            this._initializing = false;

            using (DatabaseSession session = new DatabaseSession())
                {
                HttpStatusCode status = SyncApiService.Instance.TestApiConnection(session.SessionId);

                if (status == HttpStatusCode.InternalServerError)
                    {
                    this._tbToken.ForeColor = Color.Orange;
                    this._oskTextBoxValidationMessage.Text = Application.SyncService_Unauthorized;
                    }
                if (status == HttpStatusCode.Unauthorized)
                    {
                    this._tbToken.ForeColor = EvmeVioStyle.Red;
                    this._oskTextBoxValidationMessage.Text = Application.SyncService_Unauthorized;
                    }
                // The application id turns red only for 400. Every other status, 401 included,
                // resets it to the default colour.
                if (_tbApplicationId != null && status == HttpStatusCode.BadRequest)
                    {
                    this._tbApplicationId.ForeColor = EvmeVioStyle.Red;
                    }
                else
                    {
                    this._tbApplicationId.ForeColor = EvmeVioStyle.DefaultTextColor;
                    }
                // No HTTP status uses 0. Here it marks the URL red and returns early, so the
                // timeout and OK branches are skipped.
                if (status == 0)
                    {
                    this._tbSyncURL.ForeColor = EvmeVioStyle.Red;
                    this._oskTextBoxValidationMessage.Text = Application.SyncService_CheckURL;
                    return;
                    }
                this._tbSyncURL.ForeColor = EvmeVioStyle.DefaultTextColor;
                // For a status not handled below, such as 403, only the default colours are reset
                // and the message keeps its previous text.
                if (status == HttpStatusCode.RequestTimeout || status == HttpStatusCode.GatewayTimeout)
                    {
                    this._oskTextBoxValidationMessage.Text = Application.SyncService_TimeOut;
                    }
                // On OK, _config takes its token and application id from SyncTools, not from the
                // text boxes.
                if (status == HttpStatusCode.OK)
                    {
                    this._config.SyncToken = SyncTools.GetSyncToken();
                    this._config.ApplicationId = SyncTools.GetApplicationId();

                    this._tbToken.ForeColor = EvmeVioStyle.Okay;
                    this._oskTextBoxValidationMessage.Text = Application.SyncService_Authorized;
                    this.evmeVioToolbarButtonRequestAccess.Enabled = false;
                    }
                }
            }
        #endregion


        /// <summary>
        /// A click empties the box so a fresh token is typed instead of the mask. The emptying
        /// fires TextChanged, which sets _tokenChanged.
        /// </summary>
        private void _tbToken_Click(object sender, EventArgs e)
            {
            if (this._initializing == true)
                {
                return;
                }
            this._tbToken.Text = "";
            }

        /// <summary>
        /// A new application id invalidates the token shown, so the box is emptied. This also marks
        /// the token as changed.
        /// </summary>
        private void _tbApplicationId_TextChanged(object sender, EventArgs e)
            {
            if (this._initializing == true)
                {
                return;
                }
            this._tbToken.Text = "";
            }

        /// <summary>
        /// Records that the token was edited and clears any colour left by the last authorization
        /// result.
        /// </summary>
        private void _tbToken_TextChanged(object sender, EventArgs e)
            {
            if (this._initializing == true)
                {
                return;
                }
            this._tokenChanged = true;
            this._tbToken.ForeColor = EvmeVioStyle.DefaultTextColor;
            }

        /// <summary>
        /// Builds an HTML table with a header row of localized column names and one row per item
        /// from ListSyncItems(session, 0). The timestamp cells are padded with non-breaking spaces.
        /// A null Payload gives an empty length cell through the null-conditional. The session is
        /// disposed before the log is displayed.
        /// </summary>
        private void evmeVioToolbarButton1_Click(object sender, EventArgs e)
            {
            String html = "<html>" +
                          "<body>" +
                          "<table>";
            using (DatabaseSession session = new DatabaseSession())
                {
                html += "<tr>" +
                    "<th>" +
                    Application.SyncServiceLog_Id +
                    "</th>" +
                    "<th>" +
                    Application.SyncServiceLog_Eqnqueued +
                    "</th>" +
                    "<th>" +
                    Application.SyncServiceLog_Synced +
                    "</th>" +
                    "<th>" +
                    Application.SyncServiceLog_Status +
                    "</th>" +
                    "<th>" +
                    Application.SyncServiceLog_Type +
                    "</th>" +
                    "<th>" +
                    Application.SyncServiceLog_Length +
                    "</th>" +
                    "</tr>\r\n";


                foreach (SyncItem item in MCSyncService.Instance.ListSyncItems(session, 0))
                    {
                    html += " <tr>" +
                        "<td> " + item.Id +
                        " </td>" +
                        "<td> " + item.EnqueueTimestamp +
                        " &nbsp;&nbsp;&nbsp;" +
                        "</td>" +
                        "<td> " + item.SyncTimestamp +
                        " &nbsp;&nbsp;&nbsp;" +
                        "</td>" +
                        "<td> " + item.Status +
                        " </td>" +
                        "<td> " + item.Type +
                        " </td>" +
                        "<td> " + item?.Payload?.Length +
                        " </td>" +
                        "</tr>\r\n";
                    }

                }

            html += "</table></body>";
            DisplayLog(html);
            }


        /// <summary>
        /// Navigates the browser to about:blank and writes an empty document, swallowing any
        /// exception, before assigning the HTML. A failure in clearing the page therefore never
        /// stops the log from being shown.
        /// </summary>
        private void DisplayLog(string html)
            {
            this._infoBrowser.ShowUrl("about:blank");
            try
                {
                if (this._infoBrowser.Document != null)
                    {
                    _infoBrowser.Document.Write(string.Empty);
                    }
                }
            catch (Exception)
                {
                }
            this._infoBrowser.DocumentText = html;
            }



        /// <summary>
        /// A click and any key press both open the calendar selection, unless a popup is already
        /// open.
        /// </summary>
        private void oskTextBoxExternalCalendarName_Click(object sender, EventArgs e)
            {
            if (SelectExternalCalendarControlWorking)
                return;
            SelectExternalCalendar();
            }

        private void oskTextBoxExternalCalendarName_KeyDown(object sender, KeyEventArgs e)
            {
            if (SelectExternalCalendarControlWorking)
                return;
            SelectExternalCalendar();
            }

        /// <summary>
        /// Fetches the team member on demand, and logs and returns if there is none. The close
        /// action either applies the chosen calendar or clears the link (Guid.Empty, empty name,
        /// black). It then closes the popup and saves the id, name and colour to the database.
        /// ToHtml returns a name for named colours, so a cleared link stores "Black", while a
        /// chosen "#3366CC" is stored as "#3366CC".
        /// </summary>
        private void SelectExternalCalendar()
            {
            if (_currentTeamMember == null)
                {
                _currentTeamMember = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember();
                if (_currentTeamMember == null)
                    {
                    ILog logger = LogManager.GetLogger(typeof(SyncServiceConfigurationControl));
                    logger.Error("CurrentTeamMember was null, unable to select external calendar.");
                    return;
                    }
                }

            SelectExternalCalendarControlWorking = true;
            if (_rememberedExternalCalendarId == Guid.Empty)
                {
                _rememberedExternalCalendarId = _currentTeamMember.ExternalCalendarId;
                }

            var calSelect = new SelectExternalCalendarControl(_rememberedExternalCalendarId, _currentTeamMember.ExternalCalendarId, EvmeVio.Application.SyncServices.ApiConnector.ExternalCalendarType.TeamMemberCalendar);

            var popup = new Popup(calSelect);
            popup.AutoClose = true;
            popup.Closed += ExternalCalendarPopupCloseCondition;
            // Losing focus clears the working flag, so the text box can open a new popup even if
            // the close action never ran.
            calSelect.LostFocus += (source, eargs) => { SelectExternalCalendarControlWorking = false; };

            calSelect.CloseAction = () =>
            {
                var selectedCal = calSelect.SelectedCalendar;

                if (selectedCal != null)
                    {
                    _currentTeamMember.ExternalCalendarId = selectedCal.Id;
                    oskTextBoxExternalCalendarName.Text = selectedCal.Name;
                    ExternalCalendarId = selectedCal.Id;
                    _smallColorConfigurationControl.SelectedColor = System.Drawing.ColorTranslator.FromHtml(selectedCal.Color);
                    }
                else
                    {
                    _currentTeamMember.ExternalCalendarId = Guid.Empty;
                    oskTextBoxExternalCalendarName.Text = "";
                    ExternalCalendarId = Guid.Empty;
                    _smallColorConfigurationControl.SelectedColor = Color.Black;
                    }

                popup.Close();

                _currentTeamMember.ExternalCalendarId = ExternalCalendarId;
                _currentTeamMember.ExternalCalendarName = oskTextBoxExternalCalendarName.Text;
                _currentTeamMember.CalendarColor = System.Drawing.ColorTranslator.ToHtml(_smallColorConfigurationControl.SelectedColor);
                _currentTeamMember.UpdateDatabase();
                SelectExternalCalendarControlWorking = false;

                return;
                };

            popup.Show(oskTextBoxExternalCalendarName);
            }

        private void ExternalCalendarPopupCloseCondition(object sender, ToolStripDropDownClosedEventArgs e)
            {

            }
        /// <summary>
        /// Shows an information dialog and then starts a prefilled mailto: URI. The licence number
        /// goes into the subject, and the business and name into the body.
        /// </summary>
        private void evmeVioToolbarButtonRequestAccess_Click(object sender, EventArgs e)
            {
            var lic = EvmeVioApplication.Instance.UserManager.GetCurrentLicense();
            ApplicationHelperTools.ShowConfirm(Application.SyncServiceConfigurationControl_SendLicenseRequestInfo);
            System.Diagnostics.Process.Start("mailto:info@vendor.example?subject=Lizenzfreischaltung%20evmevio%20Portal%20" + lic?.PNr
                + "&body=Bitte%20schalten%20Sie%20meine%20Lizenz%20f%C3%BCr%20das%20evmevio%20Portal%20und%20lanvario%203%20frei.%0D%0A%0D%0A"
                + "Mit%20freundlichen%20Gr%C3%BC%C3%9Fen%0D%0A%0D%0A" + lic.Business + "%0D%0A" + lic.Name);
            }

        /// <summary>
        /// Refuses with a warning while the application reports Disconnected. Otherwise it opens
        /// the kiosk URL in the external browser. When the URL is null or empty, only
        /// GetKioskQRCode's error dialog appears.
        /// </summary>
        private void evmeVioTBActivateKiosk_Click(object sender, EventArgs e)
        {
            if (EvmeVioApplication.Instance.OnlineStatus == EvmeVio.Application.Tools.OnlineObserver.OnlineStatus.Disconnected)
                {
                ApplicationHelperTools.ShowWarning(Application.LanvaRio3_ServiceOffline, Application.LanvaRio3_ServiceOfflineInfo);
                return;
                }

            String url = GetKioskQRCode();

            if (!String.IsNullOrEmpty(url)) ApplicationHelperTools.ExternalBrowserNavigate(url);
        }

        /// <summary>
        /// Success is judged only by error being null. The URL is IdentificationAPIUrl, then
        /// QrCodeUrl, then "&amp;appId=" and the application id. For example, QrCodeUrl "/qr?c=1"
        /// with id "A1" gives the base followed by "/qr?c=1&amp;appId=A1". On error it shows the
        /// message and returns null.
        /// </summary>
        private String GetKioskQRCode()
        {
            String error = null;
            var result = global::EvmeVio.Application.OnlineInvitation.InvitationService.Instance.GetKioskQRCodeUrl(out error);

            if (error == null)
                {
                return MCSyncServiceConfiguration.IdentificationAPIUrl + result.QrCodeUrl  + "&appId=" + SyncTools.GetApplicationId();
                }
            else
                {
                ApplicationHelperTools.ShowConfirm(Application.SyncServiceConfigurationControl_ErrorFetchingKioskModeURL + error + "]");
                return null;
                }
        }

        /// <summary>
        /// Makes this machine the one that performs sync. It stops when GlobalSyncSettings has no
        /// instance, when the config can't be read, or when this machine already holds the role.
        /// Otherwise it creates a config if none exists and sets this machine's name. It fills an
        /// empty SyncPointId from GetSyncPointFromOldSystem and saves. If the save fails, it shows
        /// a message and redisplays the real state.
        /// </summary>
        private void evmeVioToolbarButtonSyncWithThisMachine_Click(object sender, EventArgs e)
            {
            //set this machine as the online sync service machine

            if (GlobalSyncSettings.Instance == null)
                {
                ApplicationHelperTools.ShowConfirm("Bitte aktivieren Sie zunächst den evmevio Online Dienst.");
                return;
                }
            bool error;
            GlobalSyncSettingsConfig config = GlobalSyncSettings.Instance.GetConfig(out error);
            if (error)
                {
                ApplicationHelperTools.ShowConfirm("Die Konfiguration kann derzeit nicht überprüft werden. Daher kann der Zuständige Rechner nicht umgestellt werden.");
                return;
                }
            if (config != null)
                {
                if (config?.MachineName == System.Environment.MachineName)
                    {
                    this.evmeVioToolbarButtonSyncWithThisMachine.Enabled = false;
                    oskTextBoxMachineNameForSync.Text = string.Format(Common.ThisPC, config.MachineName);
                    return;
                    }
                }
            if (config == null)
                {
                config = new GlobalSyncSettingsConfig();
                }

            config.MachineName = Environment.MachineName;
            if (String.IsNullOrEmpty(config.SyncPointId))
                {
                config.SyncPointId = GlobalSyncSettings.Instance.GetSyncPointFromOldSystem();
                ILog logger = LogManager.GetLogger(typeof(SyncServiceConfigurationControl));
                // Logs the sync point id carried over from GetSyncPointFromOldSystem.
                logger.Error("Retrieved SyncPoint " + config.SyncPointId + " from old Syncpoint-System.");
                }
            if (!GlobalSyncSettings.Instance.SetConfig(config))
                {
                ApplicationHelperTools.ShowConfirm(Application.SyncServiceConfigurationControl_FailedToSetSyncMachine);
                ConfigureEvmeVioOnlineSyncMachine();
                return;
                }
            this.evmeVioToolbarButtonSyncWithThisMachine.Enabled = false;
            oskTextBoxMachineNameForSync.Text = string.Format(Common.ThisPC, config.MachineName);
            }

        /// <summary>
        /// Wired to both kiosk buttons and, unlike the other handlers, has no _initializing guard,
        /// so it also runs during construction. It reads only the Yes button; the null-conditional
        /// gives false if that button is null. The QR-code button is enabled to match.
        /// </summary>
        private void _rbKioskActiveYes_CheckedChanged(object sender, EventArgs e)
            {
            _config.KioskEnabled = this._rbKioskActiveYes?.Checked ?? false;
            evmeVioToolbarButtonActivateKiosk.Enabled = _config.KioskEnabled;
            }
        }
    }
