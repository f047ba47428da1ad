/*
 * Edits the check-in settings and converts them to and from XML through CheckInConfigurationSet.
 * The yes/no toggles switch dependent fields on and off, and the appointment toggle controls the
 * admittance field. Turning automatic check-in on starts a Mono.Zeroconf browse for check-in
 * services on the local network. Each service found is resolved and added to the combo, and a
 * 15-second timer ends a search that resolves nothing. The timer and browser callbacks reach the
 * UI through Invoke. _configuredServiceHost and _comboAutoCheckinServicesContainsHost carry the
 * host between SetConfiguration, the search and GetConfiguration.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Configuration;
using EvmeVio.GUI.Controls.Dialogs;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using log4net;
using EvmeVio.GUI.Controls.Common;
using Mono.Zeroconf;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;


namespace EvmeVio.GUI.Controls.Configuration.CheckIn {
    /// <summary>
    /// CheckInConfiguration
    /// </summary>
	public partial class CheckInConfiguration : UserConfigurationControl {

        #region Fields

        // Used to search CheckinServices
        private ServiceBrowser _serviceBrowser;

        // The configured ServiceHost hostname which points to the CheckinService-Server-IP
        private string _configuredServiceHost;

        // True if the Combo contains the configured servicehost (by IP or Hostname)
        private Boolean _comboAutoCheckinServicesContainsHost;

        /// <summary>
        /// One-shot timeout for the service search. It is created without a due time and armed only
        /// after the browser is set up. It is disposed either by its own callback or by a resolved
        /// service.
        /// </summary>
        private System.Threading.Timer _timer;

        private YesNoConfigurationControl _useCheckIn;
		private YesNoConfigurationControl _createTasks;
		private EvmeVioRadioButtonPanel _buttonPanel;
		private HeadlineLabel _headlineTasks;
		private TextConfigurationControl _afterDays;
		private HeadlineLabel _headlineCockpit;
        private YesNoConfigurationControl _showInCockpit;
		private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel3;
		private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel2;
		private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel1;
		private VerticalControlSpace _spacer;
		private Panel _scrollPanel;
        private WebBrowser _help;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _toolbarLeft;
		private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _toolbarRight;
		private TextConfigurationControl _lastCheckInCount;
		private TextConfigurationControl _autoCheckoutMinutes;
        private YesNoConfigurationControl _useCheckOut;
		private EvmeVioRadioButtonPanel checkOutButtonPanel;
		private HeadlineLabel _headlineCheckOut;
		private Panel panel1;
		private YesNoConfigurationControl _yesNoAutomaticCheckIn;
		private EvmeVioRadioButtonPanel automaticCheckInButtonPanel;
		private Panel panel2;
		private ComboBox _comboAutoCheckInServices;
		private WaitAnimation waitAnimation1;
		private YesNoConfigurationControl _autoRefreshCockpit;
		private EvmeVioRadioButtonPanel autoRefreshCockpitButtonPanel;
		private EvmeVioRadioButtonPanel showInCockpitButtonPanel;
        /// <summary>
        /// Unlike the four option toggles, the appointment-based pair and its admittance field are
        /// wired to their own handlers instead of Options_ValueChanged.
        /// </summary>
        private YesNoConfigurationControl yesNoConfigurationControlAppointmentBasedCheckIn;
        private EvmeVioRadioButtonPanel appointmentBasedCheckInButtonPanel;
        private TextConfigurationControl textConfigurationControlAdmittanceBeforeAppointment;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel4;

        #endregion

        #region Constructor

        public CheckInConfiguration()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because it writes onto controls that the designer
            // code creates.
            Init();

            // The search's timeout and browser call back through Invoke from other threads, so
            // both are released when the page is disposed.
            Disposed += (sender, e) => { _timer?.Dispose(); _serviceBrowser?.Dispose(); };
        }

        /// <summary>
        /// Replaces the designer's fixed captions with localized texts. It touches only labels and
        /// headlines, never values or enabled states.
        /// </summary>
        private void Init()
        {
            this._useCheckIn.Label =
                Localization.Application.UserConfig_ActivateCheckinFunction;

            this._createTasks.Label =
                Localization.Application.UserConfig_CreateCheckInTasks;
			this._headlineTasks.Text =
                Localization.Application.UserConfig_CheckInTasksHeadline;
			this._afterDays.Label =
                Localization.Application.UserConfig_DaysWithoutCheckIn;
			this._headlineCockpit.Text =
                Localization.Application.UserConfig_CheckInCockpitHeadline;

            this._showInCockpit.Label =
                Localization.Application.UserConfig_CheckInShowInCockpit;
			this._lastCheckInCount.Label =
                Localization.Application.UserConfig_CheckinNumberOfCheckInCustomers;
			this._autoCheckoutMinutes.Label =
                Localization.Application.UserConfig_CheckinCheckInKeepActiveMinutes;
			this._useCheckOut.Label =
                Localization.Application.UserConfig_CheckInActivateCheckout;

			this._yesNoAutomaticCheckIn.Label =
                Localization.Application.CheckInConfiguration_AutoCheckInLabel;

			this._autoRefreshCockpit.Label =
                Localization.Application.CheckInConfiguration_AutoRefreshCockpitLabel;

            this.yesNoConfigurationControlAppointmentBasedCheckIn.Label =
                Localization.Application.CheckInConfiguration_AppointmentBasedCheckIn;

            this.textConfigurationControlAdmittanceBeforeAppointment.Label =
                Localization.Application.CheckInConfiguration_AdmittanceBeforeAppointment;
        }
        /// <summary>
        /// Shared handler for the check-in, check-out, cockpit display and task creation toggles,
        /// whose values decide which other controls are enabled.
        /// </summary>
        private void Options_ValueChanged(object sender, EventArgs e)
        {
            this.ProcessEnabling();
        }

        private void ProcessEnabling() {
            bool checkInUsed;
            // Chained assignment: the check-in value becomes the enabled state of the automatic
            // check-in toggle, then checkInUsed, then the check-out toggle. Turning check-in off
            // disables all of them.
            this._useCheckOut.Enabled = checkInUsed = this._yesNoAutomaticCheckIn.Enabled = this._useCheckIn.Value;
            this._showInCockpit.Enabled = checkInUsed;
            this._createTasks.Enabled = checkInUsed;
            // Each text field needs check-in on plus its own parent toggle. Days without check-in
            // follows task creation, and the customer count follows cockpit display.
            this._afterDays.Enabled = this._useCheckIn.Value && this._createTasks.Value;
            this._lastCheckInCount.Enabled = this._useCheckIn.Value && this._showInCockpit.Value;
            // Enabled only while check-out is off. For example, check-in on with check-out on
            // disables this field.
            this._autoCheckoutMinutes.Enabled = this._useCheckIn.Value && !this._useCheckOut.Value;
            // Auto-refresh depends on the same pair of toggles as the customer count field.
            this._autoRefreshCockpit.Enabled = this._useCheckIn.Value && this._showInCockpit.Value;
        }

        #endregion

        #region Methods


        /// <summary>
        /// Copies every control into a new CheckInConfigurationSet and returns its XML. Numeric
        /// text that fails to parse falls back to a fixed default instead of failing.
        /// </summary>
        public override string GetConfiguration() {
            CheckInConfigurationSet checkInConfigurationSet =
                new CheckInConfigurationSet();
            checkInConfigurationSet.CreateTasks = this._createTasks.Value;
            int createTasksAfterNonCheckedInDays;
			bool success =
				Int32.TryParse(this._afterDays.Value, out createTasksAfterNonCheckedInDays);
			// An empty or "abc" days field stores 21, while "14" stores 14. A parsed value gets no
			// range check here.
			checkInConfigurationSet.CreateTasksAfterNonCheckedInDays =
				success ? createTasksAfterNonCheckedInDays : 21;
            checkInConfigurationSet.ShowCheckedInCustomerInCockpit =
                this._showInCockpit.Value;
            checkInConfigurationSet.UseCheckIn = this._useCheckIn.Value;
            checkInConfigurationSet.UseCheckOut = this._useCheckOut.Value;
            checkInConfigurationSet.AutomaticCheckIn =
                this._yesNoAutomaticCheckIn.Value;
            checkInConfigurationSet.CockpitAutoRefresh = this._autoRefreshCockpit.Value;
            checkInConfigurationSet.CheckInWithAppointment =
                this.yesNoConfigurationControlAppointmentBasedCheckIn.Value;
            int earlyAdmittanceMinutes;
            // Unlike the other numbers, unparseable admittance text is stored as -1 and the
            // field's text turns red. An empty field also lands here, and SetConfiguration shows
            // -1 as empty again.
            if(!Int32.TryParse(this.textConfigurationControlAdmittanceBeforeAppointment.Value, out earlyAdmittanceMinutes)) {
                //fehler ...
                earlyAdmittanceMinutes = -1;
                this.textConfigurationControlAdmittanceBeforeAppointment.ForeColor = EvmeVioStyle.Red;
            } else {
                this.textConfigurationControlAdmittanceBeforeAppointment.ForeColor = EvmeVioStyle.DefaultTextColor;
            }
            checkInConfigurationSet.EarlyAdmittanceMinutes = earlyAdmittanceMinutes;
            
            int showCheckInCount;
			success =
				Int32.TryParse(this._lastCheckInCount.Value, out showCheckInCount);
			// Falls back to 6 customers, and the auto-check-out minutes below fall back to 90.
			checkInConfigurationSet.ShowCheckInCount =
				success ? showCheckInCount : 6;
			int autoCheckOutMinutes;
			success =
				Int32.TryParse(this._autoCheckoutMinutes.Value, out autoCheckOutMinutes);
			checkInConfigurationSet.AutoCheckOutMinutes =
				success ? autoCheckOutMinutes : 90;

            // Save checkInHost if combobox contains a configured checkinhost:
            // the combotext if automatic search is checked, otherwise the configured host
            if(_comboAutoCheckinServicesContainsHost)
                checkInConfigurationSet.CheckInServiceHost = checkInConfigurationSet.AutomaticCheckIn
                    ? this._comboAutoCheckInServices.Text
                    : _configuredServiceHost;

            // When the host flag is false, the host property is left unassigned. The combo's
            // status texts after a failed search ("-" or the no-service message) are therefore
            // never saved as a host.
            CheckInConfigurationSet.RefreshConfig(checkInConfigurationSet, EventArgs.Empty);
            return checkInConfigurationSet.ToXml();
        }

        /// <summary>
        /// Loads the XML into the controls, turning numbers into plain strings; for example, 21
        /// days shows as "21".
        /// </summary>
        public override void SetConfiguration(string xml) {
            CheckInConfigurationSet checkInConfigurationSet =
                CheckInConfigurationSet.FromXml(xml);
            this._createTasks.Value = checkInConfigurationSet.CreateTasks;
			this._afterDays.Value =
				checkInConfigurationSet.CreateTasksAfterNonCheckedInDays.ToString();
            this._showInCockpit.Value =
                checkInConfigurationSet.ShowCheckedInCustomerInCockpit;
            this._useCheckIn.Value = checkInConfigurationSet.UseCheckIn;

			this._lastCheckInCount.Value =
				checkInConfigurationSet.ShowCheckInCount.ToString();
            this._autoCheckoutMinutes.Value =
                checkInConfigurationSet.AutoCheckOutMinutes.ToString();
            this._useCheckOut.Value = checkInConfigurationSet.UseCheckOut;

            // The stored host is kept apart from the combo text because a search overwrites the
            // combo. AddService restores this host when the first service arrives.
            this._configuredServiceHost = checkInConfigurationSet.CheckInServiceHost;
            this._comboAutoCheckInServices.Text = checkInConfigurationSet.CheckInServiceHost;

            // Valid host name or IP address
            _comboAutoCheckinServicesContainsHost = 
                Uri.CheckHostName(checkInConfigurationSet.CheckInServiceHost) != UriHostNameType.Unknown;

            this._yesNoAutomaticCheckIn.Value = checkInConfigurationSet.AutomaticCheckIn;
			this._autoRefreshCockpit.Value = checkInConfigurationSet.CockpitAutoRefresh;

            this.yesNoConfigurationControlAppointmentBasedCheckIn.Value =
                checkInConfigurationSet.CheckInWithAppointment;
            // -1 marks an invalid or unset admittance value and is shown as an empty field. 0 and
            // above are shown as numbers.
            this.textConfigurationControlAdmittanceBeforeAppointment.Value =
                checkInConfigurationSet.EarlyAdmittanceMinutes >= 0 ? checkInConfigurationSet.EarlyAdmittanceMinutes.ToString() : "";
        }


        #endregion

        #region CheckIn Service Search


		/// <summary>
		/// Starts or stops the network search whenever the automatic check-in toggle changes. The
		/// combo list is cleared first in both branches, so hosts from an earlier search are
		/// dropped.
		/// </summary>
		private void _yesNoAutomaticCheckIn_ValueChanged(object sender, EventArgs e)
		{
			this._comboAutoCheckInServices.Items.Clear();
			if(this._yesNoAutomaticCheckIn.Value) {
				try {
                    // The timeout callback runs on a thread-pool thread and marshals to the UI
                    // thread with Invoke. If it fires, nothing was resolved in time, so the toggle
                    // is switched back off and the no-service text is shown.
                    _timer = new System.Threading.Timer((o) =>
                    {
                        Invoke((MethodInvoker)(() =>
                        {
                            this._yesNoAutomaticCheckIn.Value = false;
                            this._yesNoAutomaticCheckIn.Enabled = true;
                            this._comboAutoCheckInServices.Text = Localization.Application.UserConfig_CheckInNoServiceHost;
                            this._comboAutoCheckinServicesContainsHost = false;
                            this.waitAnimation1.Visible = false;
                            this._comboAutoCheckInServices.Enabled = false;

                            // Change(-1, -1) stops any further firing before the timer is
                            // released.
                            _timer.Change(-1, -1);
                            _timer.Dispose();
                        }));
                    });

                    // The toggle is disabled while searching so no second search can be started.
                    // The first resolved service or the timeout re-enables it.
                    this._yesNoAutomaticCheckIn.Enabled = false;
                    this._comboAutoCheckInServices.Enabled = false;
                    this.waitAnimation1.Visible = true;
					this._comboAutoCheckInServices.Text = Localization.Application.UserConfig_CheckInSearchingHost;
					this._comboAutoCheckinServicesContainsHost = false;

                    // A previous browser is disposed before the new one is created, so only one
                    // browser feeds the combo at a time.
                    _serviceBrowser?.Dispose();

                    _serviceBrowser = new ServiceBrowser();
                    _serviceBrowser.ServiceAdded += delegate(object browser, ServiceBrowseEventArgs browseArgs)
						{
							// Each discovered service is resolved to host and port before use.
							// Resolution disposes the timeout timer, which ends the 15-second
							// wait.
							browseArgs.Service.Resolved += delegate(object resolver, ServiceResolvedEventArgs resolveArgs)
                            {
                                _timer.Dispose();

								IResolvableService service = resolveArgs.Service;
								AddService(service);
							};
							browseArgs.Service.Resolve();
						};

                    // Armed only now, after the handlers are attached: one shot after 15000 ms,
                    // and period -1 so it does not repeat.
                    _timer.Change(15000, -1);
					// Browses the service type _mc-checkin._tcp in the local domain; results
					// arrive through the ServiceAdded handler above.
					_serviceBrowser.Browse("_mc-checkin._tcp", "local");
				} catch(Exception ex) {
					// A failure during setup resets the UI to a non-searching state, with "-" as
					// combo text and no usable host.
					LogManager.GetLogger(this.GetType()).Error(ex);
					this.waitAnimation1.Visible = false;
					this._comboAutoCheckInServices.Text = "-";
					this._comboAutoCheckinServicesContainsHost = false;

					// The exception's HRESULT chooses between the Bonjour-missing texts and the
					// generic no-host texts. Both messages append the full exception text.
					if(Marshal.GetHRForException(ex) == -2146233088) {
						DialogWarning.Show(this,
							Localization.Application.UserConfig_CheckInNoBonjourHeadline,
							Localization.Application.UserConfig_CheckInNoBonjourMessage + "\r\n\r\n" +
								ex.ToString(),
							false);
					} else {
						DialogWarning.Show(this,
							Localization.Application.UserConfig_CheckInNoServiceHostFoundHeadline,
							Localization.Application.UserConfig_CheckInNoServiceHostFoundMessage + "\r\n" + ex.ToString(),
							false);
					}
					this._yesNoAutomaticCheckIn.Enabled = true;
					this._yesNoAutomaticCheckIn.Value = false;
				}
			} else {
				// Switching off clears the host flag, so GetConfiguration then saves no host from
				// the combo.
				this._comboAutoCheckInServices.Text = String.Empty;
				this._comboAutoCheckinServicesContainsHost = false;
				this._comboAutoCheckInServices.Enabled = false;
                try
                {
                    // Disposing the browser ends the search; an exception here is only logged.
                    _serviceBrowser?.Dispose();
                }
                catch (Exception ex)
                {
                    LogManager.GetLogger(this.GetType()).Error(ex);
                }
            }
		}

        /// <summary>
        /// Returns "localhost" when any resolved address equals one of this machine's own addresses
        /// as text. Otherwise it returns the first resolved address as text, or null if none was
        /// resolved.
        /// </summary>
        public static string GetLocalIPAddress(IResolvableService resolvableService)
        {

            var host = Dns.GetHostEntry(Dns.GetHostName());
            bool localhost = host.AddressList.Any(ip => resolvableService.HostEntry.AddressList.Any(resolvedIp => ip.ToString() == resolvedIp.ToString()));

            if(localhost)
                return "localhost";

            return resolvableService.HostEntry.AddressList.FirstOrDefault()?.ToString();
        }

        /// <summary>
        /// Is called when a check-in service has been resolved
        /// </summary>
        /// <param name="resolvableService"></param>
        private void AddService(IResolvableService resolvableService)
        {
            // Called from the resolver's callback, so the combo update is marshalled to the UI
            // thread.
            Invoke((MethodInvoker)(() =>
            {
                // Url is address plus port, for example "localhost:5000". A null address
                // concatenates as empty, giving ":5000".
                CheckInServiceHost host = new CheckInServiceHost
                {
                    Name = resolvableService.FullName,
                    HostName = resolvableService.HostEntry.HostName,
                    Url = GetLocalIPAddress(resolvableService) + ":" +
                          resolvableService.Port.ToString()
                };
                
                int index = _comboAutoCheckInServices.Items.Add(host);
                // Only the first resolved service ends the wait: it sets the combo text, hides the
                // animation and enables the controls. Later services are only appended to the
                // list.
                if (index == 0)
                {
                    // A host loaded by SetConfiguration takes priority over the discovered entry's
                    // text, so a new search keeps the saved choice visible.
                    if (String.IsNullOrEmpty(_configuredServiceHost))
                        _comboAutoCheckInServices.Text = _comboAutoCheckInServices.Items[index].ToString();
                    else
                        _comboAutoCheckInServices.Text = _configuredServiceHost;

                    waitAnimation1.Visible = false;
                    _comboAutoCheckinServicesContainsHost = true;
                    _comboAutoCheckInServices.Enabled = true;
                    this._yesNoAutomaticCheckIn.Enabled = true;
                }
            }));
        }
        #endregion

        /// <summary>
        /// The admittance field is editable only while check-in with appointment is on.
        /// </summary>
        private void yesNoConfigurationControlAppointmentBasedCheckIn_ValueChanged(object sender, EventArgs e) {
            this.textConfigurationControlAdmittanceBeforeAppointment.Enabled = this.yesNoConfigurationControlAppointmentBasedCheckIn.Value;
        }

        /// <summary>
        /// Checks the admittance field on every edit. Non-numbers turn the text red, numbers below
        /// -1 are clamped to -1 in red, and values above 1440 are written back as 1440.
        /// </summary>
        private void textConfigurationControlAdmittanceBeforeAppointment_ValueChanged(object sender, EventArgs e) {

            int earlyAdmittanceMinutes;
            if(!Int32.TryParse(this.textConfigurationControlAdmittanceBeforeAppointment.Value, out earlyAdmittanceMinutes)) {
                //fehler ...
                earlyAdmittanceMinutes = -1;
                this.textConfigurationControlAdmittanceBeforeAppointment.ForeColor = EvmeVioStyle.Red;
            } else {
                this.textConfigurationControlAdmittanceBeforeAppointment.ForeColor = EvmeVioStyle.DefaultTextColor;
            }
            // Only a typed number below -1 reaches this point, for example "-5". The local value
            // is clamped, but the field keeps showing "-5" in red.
            if(earlyAdmittanceMinutes < -1) {
                earlyAdmittanceMinutes = -1;
                this.textConfigurationControlAdmittanceBeforeAppointment.ForeColor = EvmeVioStyle.Red;
            }
            if(earlyAdmittanceMinutes > 1440) {
                earlyAdmittanceMinutes = 1440;
                // Unlike the lower clamp, this one rewrites the field itself; for example, "2000"
                // becomes "1440".
                this.textConfigurationControlAdmittanceBeforeAppointment.Value = earlyAdmittanceMinutes.ToString();
                this.textConfigurationControlAdmittanceBeforeAppointment.ForeColor = EvmeVioStyle.Red;
            }
        }
    }
}
