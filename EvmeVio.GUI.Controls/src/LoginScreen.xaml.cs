/*
 * Login window that fills a bound model with locations and team members when the dongle or logout
 * events fire, and logs in the chosen member through the same application control. The constructor
 * subscribes to four control events, picks background images and combo-box styles from the license
 * product identifier, and wires the model's commands. A password request from the application is
 * answered by a nested dispatcher loop that keeps the UI responsive until the user submits or
 * aborts. On logout the window captures this process's visible windows and either hides them or,
 * when more than three are visible, stays above them as a topmost blurred window; HideSpecial
 * undoes either case. Closing the window sends the quit signal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Database.MySqlConnection;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls {
    /// <summary>
    /// Interaction logic for LoginScreen.xaml
    /// </summary>
    public partial class LoginScreen : Window {
        /// <summary>
        /// Assigned only when a global application instance exists; the event handlers and
        /// HideSpecial depend on it.
        /// </summary>
        private readonly IApplicationControl _applicationControl;
        /// <summary>
        /// While true, a location change still updates the CRM locations but skips reloading the
        /// team member list.
        /// </summary>
        private bool _block;
        /// <summary>
        /// Set by logout when many windows are visible; it routes HideSpecial through the
        /// topmost/blur teardown, which clears it again.
        /// </summary>
        private bool _specialLock;

        private readonly ILog _logger = LogManager.GetLogger(typeof(LoginScreen));
        private readonly LoginScreenModel _model = new LoginScreenModel();
        /// <summary>
        /// User id of the plugged dongle, used to preselect a team member; cleared on unplug.
        /// </summary>
        private string _dongleId;
        /// <summary>
        /// Together with _showUsers, holds the flags of the last team member load so the
        /// parameterless overload reloads with the same filter.
        /// </summary>
        private bool _showInternals;

        private bool _showUsers;
        /// <summary>
        /// Visible windows of this process captured at logout; HideSpecial shows them again.
        /// </summary>
        private List<WindowManager.UnmanagedWindowItem> _hiddenWindows = new List<WindowManager.UnmanagedWindowItem>();
        private EvmeVio.GUI.Controls.LovelyGui.IWindowBlurEffect _blurEffects;
        /// <summary>
        /// Makes the blur hook run at most once per source-initialized pass; logout resets it so
        /// the hook can run again.
        /// </summary>
        private bool _blurEffectsExecuted;

        /// <summary>
        /// User logged in when the special lock was taken; HideSpecial refuses to unlock for a
        /// different user.
        /// </summary>
        private EvmeVio.Application.DataObjects.User _last;

        public LoginScreen(IApplicationControl applicationControl) {
            // Without a global application instance the constructor stops here, so
            // InitializeComponent is skipped and no handlers or commands are wired.
            if (EvmeVioApplication.Instance == null) {
                return;
            }

            _applicationControl = applicationControl;
            // Routes the Save command to whatever DoCheckPassword holds when it fires, passing the
            // original source so that command can read the PasswordBox; the property is replaced
            // on each password request, so the lambda reads it at execute time.
            this.CommandBindings.Add(new CommandBinding(ApplicationCommands.Save, (sender, args) => {
                this._model.DoCheckPassword.Execute(args.OriginalSource);
            }));

            ThemeManager.ApplyTheme(this, "EvmeVio");
            InitializeComponent();

            // A null control still yields a themed, initialized window, but without event
            // subscriptions, backgrounds, data context or commands.
            if (null == applicationControl) {
                return;
            }

            applicationControl.OnDonglePlugged += this.events_OnDonglePlugged;
            applicationControl.OnDongleUnplugged += this.events_OnDongleUnplugged;
            applicationControl.OnPasswordRequired += this.events_OnPasswordRequired;
            applicationControl.OnUserLogout += this.events_OnUserLogout;

            this._logger.Info("initialized");

            // The product identifier picks the background for both panels; "vtc" and "fw" share
            // one image and any unlisted identifier falls back to the default one.
            string licenseIdentifier = EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ProductIdentifier;
            switch (licenseIdentifier) {
                case "vtc":
                this.LoginPanel.Background = new ImageBrush((ImageSource)this.Resources["BackgroundFW"]);
                this.PasswordPanel.Background = new ImageBrush((ImageSource)this.Resources["BackgroundFW"]);
                    break;
                case "fw":
                this.LoginPanel.Background = new ImageBrush((ImageSource)this.Resources["BackgroundFW"]);
                this.PasswordPanel.Background = new ImageBrush((ImageSource)this.Resources["BackgroundFW"]);
                    break;
                case "reha":
                this.LoginPanel.Background = new ImageBrush((ImageSource)this.Resources["BackgroundPRS"]);
                this.PasswordPanel.Background = new ImageBrush((ImageSource)this.Resources["BackgroundPRS"]);
                    break;
                case "bgm":
                this.LoginPanel.Background = new ImageBrush((ImageSource)this.Resources["BackgroundBGF"]);
                this.PasswordPanel.Background = new ImageBrush((ImageSource)this.Resources["BackgroundBGF"]);
                    break;
                case "ppt":
                this.LoginPanel.Background = new ImageBrush((ImageSource)this.Resources["BackgroundPPT"]);
                this.PasswordPanel.Background = new ImageBrush((ImageSource)this.Resources["BackgroundPPT"]);
                    break;
                default:
                this.LoginPanel.Background = new ImageBrush((ImageSource)this.Resources["BackgroundPT"]);
                this.PasswordPanel.Background = new ImageBrush((ImageSource)this.Resources["BackgroundPT"]);
                    break;
            }

            // The style key is built from the identifier, e.g. "fw" gives "ComboBoxStyle_fw"; a
            // key missing from the resources yields null, which leaves the default combo-box style
            // in place.
            this.LocationComboBox.Style = (System.Windows.Style)this.Resources["ComboBoxStyle_" + licenseIdentifier];
            this.UserComboBox.Style = (System.Windows.Style)this.Resources["ComboBoxStyle_" + licenseIdentifier];

            this._logger.Info("continue");

            // The blur effect must be chosen before the window handle exists, because
            // OnSourceInitialized is where it gets applied.
            if (EvmeVioApplication.Instance.StartUpParameter != null && EvmeVioApplication.Instance.StartUpParameter.ContainsKey("fullscreen")) {
                this.EnableBackgroundBlur();
            }

            this._model.ProductIdentifier = licenseIdentifier;
            this.DataContext = this._model;
            this._model.PropertyChanged += ModelOnPropertyChanged;

            this._logger.Info("setting doLogin action command");
            // Logs in only when a member is selected; the can-execute callback enables the command
            // exactly while SelectedTeamMember is non-null.
            this._model.DoLogin = new ActionCommand<LoginScreenModel>(o => {
                    if (this._model.SelectedTeamMember != null) {
                    applicationControl.LoginTeamMember(this._model.SelectedTeamMember.Source);
                    }
                },
                (m, c) => c.SetCanExecute(m.SelectedTeamMember != null), false);

            this._logger.Info("setting doAbort action command");
            this._model.DoAbort = new ActionCommand(o => EvmeVioApplication.SendQuitSignal());

            this._logger.Info("append propertyChangedListener for selectedLocation");
            // A location change updates both CRM locations, then reloads members with the last
            // load flags and reselects the previously selected member by id if it is still in the
            // list.
            this._model.AddPropertyChangedListener("SelectedLocation", () => {
                    EvmeVioApplication.Instance.CRM.LogInLocation = this._model.SelectedLocation?.OriginalLocation;
                EvmeVioApplication.Instance.CRM.CurrentLocation = this._model.SelectedLocation?.OriginalLocation;
                    if (this._block) {
                        return;
                    }
                    var teamId = this._model.SelectedTeamMember?.TeamMemberId;

                    this.UpdateTeamMembers(this.LoadTeamMembers(), teamId);
                });
        }

        /// <summary>
        /// The location combo is enabled according to the selected member's CanChangeLocation
        /// right, and enabled whenever no member is selected.
        /// </summary>
        private void ModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs) {
            if (propertyChangedEventArgs.PropertyName == "SelectedTeamMember") {
                if (this._model.SelectedTeamMember != null) {
                    this._model.SelectedLocationActive = this._model.SelectedTeamMember.UserRights.CanChangeLocation;
                }
                else {
                    this._model.SelectedLocationActive = true;
                }
            }
        }

        /// <summary>
        /// Pushes a nested dispatcher frame and queues a Background-priority callback that ends it,
        /// so all pending higher-priority work such as input and rendering is processed before this
        /// returns.
        /// </summary>
        private void DoEvents() {
            var frame = new DispatcherFrame();
            this.Dispatcher.BeginInvoke(DispatcherPriority
                .Background, new SendOrPostCallback(arg => {
                    var f = arg as DispatcherFrame;

                    if (f != null) {
                        f.Continue = false;
                    }
                }), frame);

            Dispatcher.PushFrame(frame);
        }

        /// <summary>
        /// Blocks inside the UI event until a password is entered or the prompt is aborted, then
        /// hands the result back through args.
        /// </summary>
        private void events_OnPasswordRequired(QueryEventArgs args) {
            try {
                string password = null;
                bool cancel = false;

                // Both commands write to the captured locals that the wait loop below polls; the
                // check command also clears the box so the typed password does not stay in the
                // control.
                this._model.DoCheckPassword = new ActionCommand(o => {
                    var passwordBox = o as System.Windows.Controls.PasswordBox;

                    if (passwordBox == null) {
                        return;
                    }

                    password = passwordBox.Password;

                    passwordBox.Password = string.Empty;
                });

                this._model.DoAbortPassword = new ActionCommand(o => { cancel = true; });

                // Shows the password panel through binding; it is reset to false only after the
                // wait loop ends.
                this._model.PasswordRequired = true;

                // One-shot focus after 500 ms, once the panel is visible; the timer callback runs
                // on a pool thread, hence Dispatcher.Invoke.
                var timer = new Timer(state => {
                        this.Dispatcher.Invoke(() => { this.PasswordBox.Focus(); });
                });
                timer.Change(500, 0);

                // Exits on a non-empty password or on abort, so submitting an empty box keeps
                // waiting; Sleep(1) stops the loop from spinning at full CPU between message
                // passes.
                while (string.IsNullOrEmpty(password) && !cancel) {
                    DoEvents();
                    Thread.Sleep(1);
                }

                // Null when the prompt was aborted before any password was entered.
                args.Text = password;
                // The request is reported as cancelled only if the prompt was aborted.
                args.Cancel = cancel;
                this._model.PasswordRequired = false;
            }
            catch (Exception e) {
                this._logger.Error(e);
                MessageBox.Show(e.ToString(), EvmeVio.Localization.Application.Program_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                EvmeVioApplication.SendQuitSignal();
            }
        }

        /// <summary>
        /// Returns false only when the special lock is held and a different user is now logged in;
        /// otherwise hides the window and returns true.
        /// </summary>
        public bool HideSpecial() {
            // Normal path: hide this window and show again every captured window except its own
            // handle.
            if (!this._specialLock) {
                this.Hide();

                var source = (HwndSource)PresentationSource.FromVisual(this);

                foreach (WindowManager.UnmanagedWindowItem unmanagedWindow in this._hiddenWindows) {
                    if (unmanagedWindow.Handle != source.Handle) {
                        WindowManager.ShowWindow(WindowManager.ShowWindowCommands.Show, unmanagedWindow.Handle);
                    }
                }
            }
            else {
                // Locked path: if the current user's id differs from the one captured at logout,
                // the window stays up.
                if (this._last != null && (this._applicationControl.LastUser.Id != this._last.Id)) {
                    return false;
                }

                // Clearing the effect stops later source-initialized passes from reapplying blur;
                // the panel, topmost flag and lock are then reset.
                this.BypassDefaultBlurLogic(null);
                var control = this.FindName("BackgroundPanel") as System.Windows.Controls.WrapPanel;
                control.Background = System.Windows.Media.Brushes.Transparent;
                this.Hide();
                this.Topmost = false;
                this._specialLock = false;
                return true;
            }

            return true;
        }

        /// <summary>
        /// Runs the whole logout sequence again as long as a MySQL error occurs and the user
        /// chooses to retry.
        /// </summary>
        private void events_OnUserLogout() {
            bool retry = false;
            bool allowRetry = false;

            do {
                try {
                    // Resetting the flag before calling OnSourceInitialized directly lets the blur
                    // hook run again for this logout.
                    this._blurEffectsExecuted = false;
                    this.OnSourceInitialized(new EventArgs());
                    // Snapshot of this process's visible windows, used both to decide the mode and
                    // to restore them in HideSpecial.
                    this._hiddenWindows = WindowManager.GetVisibleWindowsByProcessId((uint)Process.GetCurrentProcess().Id);

                    // With four or more windows, e.g. four, they stay visible and this window goes
                    // topmost with blur, remembering the user; otherwise all are hidden except
                    // this window, and before the first show source is null so every captured
                    // window is hidden.
                    if (this._hiddenWindows.Count > 3) {
                        this._specialLock = true;
                        this.Topmost = true;
                        this.EnableBackgroundBlur();
                        this._last = this._applicationControl.LastUser;
                    }
                    else {
                        var source = (HwndSource)PresentationSource.FromVisual(this);

                        foreach (WindowManager.UnmanagedWindowItem unmanagedWindow in this._hiddenWindows) {
                            if (source == null || unmanagedWindow.Handle != source.Handle) {
                                WindowManager.ShowWindow(WindowManager.ShowWindowCommands.Hide, unmanagedWindow.Handle);
                            }
                        }
                    }

                    this.Show();
                    this.UpdateLocations();

                    IEnumerable<ITeamMember> teamMembers;

                    // Hardware-locked mode loads users without internal members.
                    if (((bool)EvmeVioApplication.Instance["isHardwareLocked"])) {
                        teamMembers = this.LoadTeamMembers(true, false).ToList();

                        if (teamMembers.Count() == 0 && EvmeVioApplication.Instance.UserManager.IsValidDongleInserted) {
                            this.UpdateTeamMembers(teamMembers, this._dongleId);
                            retry = false;
                        }
                        else {
                            retry = true;
                            allowRetry = true;
                        }
                    }

                    // Single-user licenses: an open license lists users without internals, a
                    // closed one reloads with the last flags; other license types only set the
                    // message and leave the list unchanged.
                    if (EvmeVioApplication.Instance.UserManager.GetCurrentLicense().LicenseUserType == LicenseUserType.Single) {
                        if (EvmeVioApplication.Instance.UserManager.GetCurrentLicense().IsOpen) {
                            teamMembers = this.LoadTeamMembers(true, false).ToList();
                            this._model.Message = Localization.Application.Login_Message1;
                        }
                        else {
                            teamMembers = this.LoadTeamMembers().ToList();
                            this._model.Message = Localization.Application.Login_Message2;
                        }

                        this.UpdateTeamMembers(teamMembers, this._dongleId);
                    }
                    else {
                        this._model.Message = Localization.Application.Login_Message3;
                    }

                    // Reached only when no exception occurred, so the loop ends here.
                    retry = false;
                }
                catch (MySqlConnectorException e) {
                    this._logger.Warn("Error while loading team members", e);
                    retry = true;
                    allowRetry = EvmeVioUI.Instance.ShowQuestion("Verbindung zur MySQL-Datenbank verloren. Erneut versuchen?") == System.Windows.Forms.DialogResult.Yes;
                }
                catch (Exception e) {
                    this._logger.Warn("Error while updating ui", e);
                    EvmeVioUI.Instance.ShowWarning("Unerwarteter Fehler! Evmevio wird beendet", e.ToString(), true);
                    retry = true;
                    allowRetry = false;
                    EvmeVioApplication.SendQuitSignal();
                }
            } while (retry && allowRetry);
        }

        /// <summary>
        /// Unplugging drops the dongle user and internal-member visibility before running the
        /// logout sequence.
        /// </summary>
        private void events_OnDongleUnplugged() {
            this._showInternals = false;
            this._dongleId = null;
            this.events_OnUserLogout();
        }

        private IEnumerable<ITeamMember> LoadTeamMembers() { return this.LoadTeamMembers(this._showUsers, this._showInternals); }

        /// <summary>
        /// The flags are recorded before loading so later reloads through the parameterless
        /// overload use the same filter.
        /// </summary>
        private IEnumerable<ITeamMember> LoadTeamMembers(bool showUsers, bool showInternals = false) {
            this._showUsers = showUsers;
            this._showInternals = showInternals;

            return this._applicationControl.LoadTeamMembers(showUsers, showInternals);
        }

        /// <summary>
        /// Keeps internal members, members without a CRM location, and members whose CRM location
        /// id equals the selected location's id; for "all" or null the input is returned unchanged.
        /// </summary>
        private IEnumerable<ITeamMember> FilterByUserCreatedLocation(IEnumerable<ITeamMember> teamMembers, Location selectedLocation) {
            if ((Location.All == selectedLocation) || (selectedLocation == null)) {
                return teamMembers;
            }

            return teamMembers.Where(t => t.IsInternal ||
                                          string.IsNullOrEmpty(t.CRMLocationId) ||
                                          (t.CRMLocationId == selectedLocation.OriginalLocation.Id));
        }

        private void events_OnDonglePlugged() {
            try {
                // Only single-user licenses show the login window on plug; otherwise it is hidden.
                if (EvmeVioApplication.Instance.UserManager.GetCurrentLicense().LicenseUserType == LicenseUserType.Single) {
                    if ((this.Visibility != Visibility.Visible) || !IsActive) {
                        this.Show();
                    }

                    IEnumerable<ITeamMember> teamMembers = null;
                    _dongleId = EvmeVioApplication.Instance.UserManager.GetCurrentDongleUserId();

                    // Open license: list users and internals with the dongle user preselected.
                    // Closed license: load only internals and log in the one whose id matches the
                    // dongle; teamMembers stays null, so the visible list is left untouched.
                    if (EvmeVioApplication.Instance.UserManager.GetCurrentLicense().IsOpen) {
                        teamMembers = this.LoadTeamMembers(true, true);
                        this._model.Message = Localization.Application.Login_Message4;
                    }
                    else {
                        foreach (var item in LoadTeamMembers(false, true).ToList()) {
                            if (item.TeamMemberId == this._dongleId)
                                this._applicationControl.LoginTeamMember(item);
                        }
                    }

                    this.UpdateTeamMembers(teamMembers, this._dongleId);
                    this.UpdateLocations();
                }
                else {
                    this.Hide();
                }
            }
            catch (Exception e) {
                this._logger.Error(e);
                MessageBox.Show(e.ToString(), EvmeVio.Localization.Application.Program_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                EvmeVioApplication.SendQuitSignal();
            }
        }

        /// <summary>
        /// A null sequence leaves the list and selection unchanged. Only active members are added;
        /// the selection defaults to the first, then to the member whose id matches selectedId,
        /// with the last match winning if ids repeat; an empty list selects null.
        /// </summary>
        private void UpdateTeamMembers(IEnumerable<ITeamMember> teamMembers, string selectedId = null) {
            if (teamMembers != null) {
                this._model.TeamMembers.Clear();
                teamMembers.ToList().ForEach(m => {
                        if (m.IsActive) {
                            this._model.TeamMembers.Add(new TeamMember(m));
                        }
                    });

                var teamMember = this._model.TeamMembers.FirstOrDefault();

                if (!string.IsNullOrEmpty(selectedId)) {
                    foreach (var m in this._model.TeamMembers) {
                        if (m.TeamMemberId == selectedId) {
                            teamMember = m;
                        }
                    }
                }

                this._model.SelectedTeamMember = teamMember;
            }
        }

        /// <summary>
        /// With no CRM locations the list is left empty, with no "all" entry, and the selection is
        /// not touched.
        /// </summary>
        private void UpdateLocations() {
            List<CRMLocation> locations = this._applicationControl.LoadLocations().ToList();

            this._model.Locations.Clear();

            if (locations.Any()) {
                this._model.Locations.Add(Location.All);
                locations.ToList().ForEach(l => this._model.Locations.Add(new Location(l)));

                // Preference order: the location whose non-empty PNumber equals the license
                // LocationId, then the CRM current location if nothing is selected yet, else
                // "all".
                var licenseLocationId = EvmeVioApplication.Instance.UserManager.GetCurrentLicense().LocationId;
                var location = this._model.Locations.FirstOrDefault(location1 => location1.OriginalLocation != null && !string.IsNullOrEmpty(location1.OriginalLocation.PNumber) && location1.OriginalLocation.PNumber == licenseLocationId);

                if (location != null) {
                    EvmeVioApplication.Instance.CRM.LogInLocation = location?.OriginalLocation;
                    this._model.SelectedLocation = location;
                } else if (EvmeVioApplication.Instance.CRM.CurrentLocation != null && this._model.SelectedLocation == null) {
                    var selLocation = this._model.Locations.FirstOrDefault(l => l.OriginalLocation != null && l.OriginalLocation.Id == EvmeVioApplication.Instance.CRM.CurrentLocation.Id);

                    EvmeVioApplication.Instance.CRM.LogInLocation = location?.OriginalLocation;
                    this._model.SelectedLocation = selLocation;
                }
                else {
                    EvmeVioApplication.Instance.CRM.LogInLocation = null;
                    this._model.SelectedLocation = Location.All;
                }
            }
        }

        /// <summary>
        /// Only picks the implementation and makes the window background transparent; the effect
        /// itself is applied in OnSourceInitialized.
        /// </summary>
        public void EnableBackgroundBlur(bool useApi = false) {
            if (useApi) {
                this._blurEffects = new LovelyGui.WinApiWindowBlurEffects();
            }
            else {
                this._blurEffects = new LovelyGui.DefaultWindowBlurEffects();
            }

            this.Background = Brushes.Transparent;
        }

        /// <summary>
        /// Replaces the effect outright; passing null disables blur for later source-initialized
        /// passes.
        /// </summary>
        public void BypassDefaultBlurLogic(EvmeVio.GUI.Controls.LovelyGui.IWindowBlurEffect blurEffect) {
            this._blurEffects = blurEffect;
        }

        /// <summary>
        /// Skipped while the application is quitting; errors are logged and not rethrown.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e) {
            try {
                if (!EvmeVioApplication.IsInQuitState) {
                    base.OnSourceInitialized(e);

                    if ((this._blurEffects != null) && !this._blurEffectsExecuted) {
                        this._blurEffects.OnSourceInitialized(this, e);
                        this._blurEffectsExecuted = true;
                    }
                }
            }
            catch (Exception e2) {
                this._logger.Error(e2);
            }
        }

        /// <summary>
        /// The quit signal is sent after the Closing event regardless of whether a handler set
        /// Cancel.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e) {
            base.OnClosing(e);
            EvmeVioApplication.SendQuitSignal();
        }
    }
}
