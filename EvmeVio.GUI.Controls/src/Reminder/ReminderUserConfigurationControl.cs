/*
 * Builds the reminder settings page and moves one reminder configuration between XML text and its
 * controls. The constructor lays out the rows, then swaps in localised labels and locks the
 * team-sync toggle for single-user installs and the period-schedule toggle for certain licences.
 * On load, the right-hand browser shows a local help page. The host passes stored XML to
 * SetConfiguration, which retires any earlier config, builds the new one and hands it to
 * ConfigurationChanged to fill the controls and re-apply the licence rule. GetConfiguration later
 * turns that same _currentConfig back into XML, so it depends on an earlier SetConfiguration call.
 */
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.GUI.Controls.Configuration;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.Localization;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Reminder {
    using Tools = EvmeVio.Localization.Tools;
    /// <summary>
    /// Settings page for reminders and tasks. It edits one ReminderConfig that is loaded from and
    /// saved to XML through the UserConfigurationControl overrides. A help page is shown on the
    /// right.
    /// </summary>
    public class ReminderUserConfigurationControl : UserConfigurationControl {

        /// <summary>
        /// Stays null until SetConfiguration runs, so GetConfiguration must not be called before
        /// that.
        /// </summary>
        private EvmeVio.Application.Reminder.ReminderConfig _currentConfig = null;

        /// <summary>
        /// Container passed to every EvmeVioRadioButtonPanel constructor in InitializeComponent;
        /// Dispose releases it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Header bar above the settings column, 450 px wide and 60 high, sitting directly over
        /// _scrollPanel, which starts at Y 60.
        /// </summary>
        private EvmeVioToolBar _toolbarLeft;
        /// <summary>
        /// Scrolling viewport for the settings column; AutoScroll lets _contentPanel be taller than
        /// the visible area.
        /// </summary>
        private Panel _scrollPanel;
        /// <summary>
        /// Ten-pixel strip at X 450 that separates the settings column from the help column
        /// starting at X 460.
        /// </summary>
        private VerticalControlSpace _spacer;
        /// <summary>
        /// Header over the help column at X 460 and 370 wide, so together with _help it reaches the
        /// full 830-pixel width (460 + 370).
        /// </summary>
        private EvmeVioToolBar _toolbarRight;
        /// <summary>
        /// Help view anchored on all four sides, so it stretches with the control; OnLoad points it
        /// at the local help file.
        /// </summary>
        private WebBrowser _help;
        /// <summary>
        /// Top row of the settings column at Y 0; unlike most yes/no rows it has no radio-button
        /// panel child.
        /// </summary>
        private YesNoConfigurationControl ynShowReminderList;
        /// <summary>
        /// Heading at Y 490; the rows from Y 510 down to Y 1420 sit beneath it, and Init replaces
        /// its designer text.
        /// </summary>
        private HeadlineLabel headlineLabel1;
        private YesNoConfigurationControl ynFirstCheckReminder;
        private YesNoConfigurationControl ynReCheckReminder;
        private EvmeVioRadioButtonPanel _buttonPanel;
        private YesNoConfigurationControl ynNotFinishedCheckReminder;
        private EvmeVioRadioButtonPanel notFinishedCheckButtonPanel;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel1;
        private YesNoConfigurationControl ynFirstWorkoutScheduleReminder;
        private EvmeVioRadioButtonPanel firstWorkoutScheduleButtonPanel;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel2;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel3;
        private YesNoConfigurationControl ynExpiredWorkoutScheduleReminder;
        private EvmeVioRadioButtonPanel expiredWorkoutScheduleButtonPanel;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel4;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel5;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel6;
        private YesNoConfigurationControl ynBirthdayReminder;
        private EvmeVioRadioButtonPanel birthdayButtonPanel;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel7;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel8;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel9;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel10;
        /// <summary>
        /// Week field tied to ynReCheckReminder through that row's Tag and placed directly below it
        /// at Y 650.
        /// </summary>
        private TextConfigurationControl txtCheckValidUntil;
        /// <summary>
        /// Day field referenced by the Tag of ynNotFinishedCheckReminder, one row below it at Y
        /// 790.
        /// </summary>
        private TextConfigurationControl txtShowReminderAfter;
        private HeadlineLabel headlineLabel2;
        /// <summary>
        /// Referenced by the Tag of ynShowReminder and placed right below it at Y 1650.
        /// </summary>
        private TextConfigurationControl txtShowReminderFor;
        /// <summary>
        /// Referenced by the Tag of ynShowExpiredReminder, sitting directly under it at Y 1510.
        /// </summary>
        private TextConfigurationControl txtShowExpiredReminderUntil;
        private YesNoConfigurationControl ynShowOnlyCurrentLocation;
        private EvmeVioRadioButtonPanel currentLocationButtonPanel;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel11;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel12;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel13;
        private YesNoConfigurationControl ynShowReminder;
        private EvmeVioRadioButtonPanel showReminderButtonPanel;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel14;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel15;
        private YesNoConfigurationControl ynShowExpiredReminder;
        private EvmeVioRadioButtonPanel showExpiredReminderButtonPanel;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel16;
        /// <summary>
        /// Heading at Y 1790 over the last three rows; Init swaps its designer text for the
        /// localised one.
        /// </summary>
        private HeadlineLabel headlineLabel3;
        /// <summary>
        /// Lowest row on the page at Y 1880; its bottom edge at 1950 is the lowest of any row, so
        /// it bounds the AutoSize height of _contentPanel.
        /// </summary>
        private TextConfigurationControl txtShowHiddenRemidnerAfter;
        private TextConfigurationControl txtHideReminderAfterActionFor;
        /// <summary>
        /// Holds every settings row; it is docked to the top of _scrollPanel and auto-sized, so
        /// adding rows lower down lengthens the scroll range.
        /// </summary>
        private Panel _contentPanel;
        private YesNoConfigurationControl ynAutomaticSync;
        private EvmeVioRadioButtonPanel automaticSyncButtonPanel;
        private TextConfigurationControl txtSyncIntervall;
        /// <summary>
        /// Designer default is true, and that is what the row shows until a configuration is
        /// applied.
        /// </summary>
        private YesNoConfigurationControl ynThisComputerIsMaster;
        private EvmeVioRadioButtonPanel computerIsMasterButtonPanel;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel17;
        private YesNoConfigurationControl ynContractReminder;
        private EvmeVioRadioButtonPanel contractReminderButtonPanel;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel18;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel19;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel20;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel21;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel22;
        private TextConfigurationControl txtContractReminder;
        private YesNoConfigurationControl ynStartMicroPeriodReminder;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel32;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel33;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel34;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel35;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel36;
        private YesNoConfigurationControl ynStartMesoPeriodReminder;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel27;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel28;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel29;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel30;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel31;
        private YesNoConfigurationControl ynStartMacroPeriodReminder;
        private EvmeVioRadioButtonPanel macroPeriodButtonPanel;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel23;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel24;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel25;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel26;
        private TextConfigurationControl txtTimeThreashold;
        /// <summary>
        /// The only row whose Value this class assigns itself, in Init and in ConfigurationChanged.
        /// </summary>
        private YesNoConfigurationControl yNPeriodRenamingControl;
        private EvmeVioRadioButtonPanel periodRenamingButtonPanel;
        /// <summary>
        /// Added first to _contentPanel.Controls but placed by Location at Y 420, so its position
        /// in that collection does not decide where it appears.
        /// </summary>
        private YesNoConfigurationControl yNEnableReminderPrograms;
        private EvmeVioRadioButtonPanel enableReminderProgramsButtonPanel;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel37;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel38;

        /// <summary>
        /// No configuration is applied yet, so each row shows its designer default until
        /// SetConfiguration runs.
        /// </summary>
        public ReminderUserConfigurationControl() {
            // Init must run after InitializeComponent, because it sets labels on the controls
            // created there.
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Reads ContentConfiguration.IsSingleUser and the current licence once, when the control
        /// is built; only the licence check is repeated later, in ConfigurationChanged.
        /// </summary>
        private void Init() {
            // Controlling
            headlineLabel3.Text = Localization.Application.UserConfig_ReminderControllingHeadline;

            // ToDos
            headlineLabel2.Text = Localization.Application.UserConfig_ReminderFilterTodos;

            // Generell
            headlineLabel1.Text = Localization.Application.UserConfig_ReminderReminderConfigHeadline;
            // These assignments replace the German designer texts with the localised strings.
            // Edits to labels belong in the localisation resources, not in the designer.
            this.txtShowHiddenRemidnerAfter.Label = Localization.Application.UserConfig_ReminderResubmissionStandard;
            this.txtHideReminderAfterActionFor.Label = Localization.Application.UserConfig_ReminderAfterActionLabel;
            this.txtShowReminderFor.Label = Localization.Application.UserConfig_ReminderShowAppointmentsFor;
            this.txtShowExpiredReminderUntil.Label = Localization.Application.UserConfig_ReminderShowAppointmentsForFurther;
            this.ynShowOnlyCurrentLocation.Label = Localization.Application.UserConfig_ReminderFilterByLocation;
            this.ynShowReminder.Label = Localization.Application.UserConfig_reminderShowTodaysAppointments;
            this.ynShowExpiredReminder.Label = Localization.Application.UserConfig_ReminderShowExpiredAppointments;
            this.ynShowReminderList.Label = Localization.Application.UserConfig_ReminderShowTodos;
            this.txtShowReminderAfter.Label = Localization.Application.UserConfig_ReminderShowOpenCheckReminderAfter;
            this.txtCheckValidUntil.Label = Localization.Application.UserConfig_ReminderShowRecheckAfter;

            // animinder und co.
            this.ynBirthdayReminder.Label = Localization.Application.UserConfig_ReminderShowBirthdayReminder;
            this.ynExpiredWorkoutScheduleReminder.Label = Localization.Application.UserConfig_ReminderShowWorkoutReminder;
            this.ynFirstWorkoutScheduleReminder.Label = Localization.Application.UserConfig_ReminderShowInitialWorkoutReminder;
            this.ynNotFinishedCheckReminder.Label = Localization.Application.UserConfig_ReminderShowOpenCheckReminder;
            this.ynReCheckReminder.Label = Localization.Application.UserConfig_ReminderShowReCheckReminder;
            this.ynFirstCheckReminder.Label = Localization.Application.UserConfig_ReminderShowInitialCheckUpReminder;

            this.ynThisComputerIsMaster.Label = Localization.Application.UserConfig_ReminderThisComputerIsMaster;
            this.ynAutomaticSync.Label = Localization.Application.UserConfig_ReminderAutomaticSync;
            this.txtSyncIntervall.Label = Localization.Application.UserConfig_ReminderSyncIntervall;

            // The lead-time field and the contract toggle are paired on the page, with the toggle
            // at Y 1280 and the field just below at Y 1350.
            this.txtContractReminder.Label = Localization.Application.UserConfig_ContractReminderLeadTime;
            this.ynContractReminder.Label = Localization.Application.UserConfig_ContractReminder;

            // Team sync has no meaning for a single-user installation, so the toggle is locked
            // there. Its value is left as loaded.
            ynAutomaticSync.Enabled = !ContentConfiguration.IsSingleUser;

            //yn
            this.ynStartMacroPeriodReminder.Label = Localization.Application.UserConfig_MacroPeriodReminder;
            this.ynStartMesoPeriodReminder.Label = Localization.Application.UserConfig_MesoPeriodReminder;
            this.ynStartMicroPeriodReminder.Label = Localization.Application.UserConfig_MicroPeriodReminder;

            this.yNPeriodRenamingControl.Label = Localization.Application.UserConfig_UsePeriodizationAsCRMSchedule;
            this.yNEnableReminderPrograms.Label = Localization.Application.UserConfig_EnableReminderPrograms;

            this.txtTimeThreashold.Label = Localization.Application.UserConfig_TimeTolerance;

            // With an "fw" licence or a VTC build, using training periods as the care schedule is
            // fixed on and cannot be changed. This sets only the control. ConfigurationChanged
            // later repeats the "fw" case and also writes it into the config.
            if (EvmeVioApplication.Instance.UserManager.GetCurrentLicense().LicenseType == "fw" ||
               EvmeVioApplication.Instance.IsVTC) {
                // Disabling stops the user from changing the toggle; with nothing loaded yet, the
                // true set next is what the row shows at first.
                this.yNPeriodRenamingControl.Enabled = false;
                this.yNPeriodRenamingControl.Value = true;
            }
            else {
                // Set explicitly rather than left at the default, so the enabled state is defined
                // on every path through Init.
                this.yNPeriodRenamingControl.Enabled = true;
            }
        }

        /// <summary>
        /// Called once when the control is first shown, so the help page is navigated once per
        /// instance and not on each SetConfiguration.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            // The help file is resolved under the application folder as help/ReminderConfig.htm. A
            // missing file shows the browser's error page rather than throwing here.
            string helpPath = System.IO.Path.Combine(ApplicationHelperTools.ProcessPath("$APPLICATION_PATH"), "help");
            helpPath = System.IO.Path.Combine(helpPath, "ReminderConfig.htm");
            // The path is converted to a URI before navigating, because WebBrowser expects a URI
            // and not a plain file path.
            _help.Navigate(Tools.ConvertUnglobalizedURI(helpPath));
            // Navigation starts before base.OnLoad, so the help page begins loading while the base
            // class finishes its own load handling.
            base.OnLoad(e);
        }

        /// <summary>
        /// Can be called repeatedly, and each call swaps in a new ReminderConfig. There is no
        /// try/catch, so if FromXml throws, the exception reaches the caller and _currentConfig
        /// still points at the instance CleanUp was just called on.
        /// </summary>
        public override void SetConfiguration(string xml) {
            if (_currentConfig != null) {
                // The previous config is cleaned up before it is replaced, so repeated loads do
                // not leave the old instance active.
                _currentConfig.CleanUp();
            }
            // A null or empty string gives a default ReminderConfig instead of a parse, so a
            // first-time user still gets a full page.
            _currentConfig = string.IsNullOrEmpty(xml) ?
                new EvmeVio.Application.Reminder.ReminderConfig() :
                EvmeVio.Application.Reminder.ReminderConfig.FromXml(xml);

            // Pushes the new config into the controls and applies the licence override. Without
            // this the page would keep showing the previous values.
            this.ConfigurationChanged();
        }

        /// <summary>
        /// Reads no controls itself. It throws NullReferenceException if SetConfiguration has never
        /// run, because _currentConfig is then still null.
        /// </summary>
        public override string GetConfiguration() {
            // Serialises whatever _currentConfig holds at this moment. Any pending control values
            // are expected to have been written back into it already.
            return _currentConfig.ToXml().ToString();
        }

        /// <summary>
        /// Its only caller is SetConfiguration, so it runs once per loaded configuration and
        /// queries the licence afresh each time.
        /// </summary>
        private void ConfigurationChanged() {
            // Refresh is called before ApplyTo, so the config is applied against refreshed state.
            ReminderConfig.Refresh();
            // _currentConfig cannot be null here, because SetConfiguration assigns it right before
            // calling this method.
            _currentConfig.ApplyTo(this);
            // This runs after ApplyTo so the forced value is not overwritten by the stored one.
            // The value is written into _currentConfig as well as the control, so GetConfiguration
            // saves it as true even if the XML said false.
            if (EvmeVioApplication.Instance.UserManager.GetCurrentLicense().LicenseType == "fw") {
                this.yNPeriodRenamingControl.Enabled = false;
                this.yNPeriodRenamingControl.Value = true;
                _currentConfig.UseWorkoutPeriodsAsCRMSchedule = true;
            }
            else {
                // Re-enables the control when a later configuration is loaded under a licence that
                // does not force the option.
                this.yNPeriodRenamingControl.Enabled = true;
            }
        }

        /// <summary>
        /// Wired to _contentPanel.Paint in InitializeComponent, so deleting this method also means
        /// deleting that subscription, or the build fails.
        /// </summary>
        private void _contentPanel_Paint(object sender, PaintEventArgs e) {

        }

        /// <summary>
        /// Only components is disposed explicitly. The child controls are disposed through
        /// base.Dispose as part of the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // disposing is false when reached from a finaliser; then only base.Dispose runs and
            // components is left untouched.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // Runs on every path and after components, so the base class finishes disposal last.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. Each yes/no row is 70 px high and placed by absolute Y
        /// position inside _contentPanel. The Tag of some rows points to the text field that
        /// belongs to that option. Adding a row means shifting the Y of every row below it.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            this._toolbarLeft = new EvmeVioToolBar();
            this._scrollPanel = new Panel();
            this._contentPanel = new Panel();
            this.yNPeriodRenamingControl = new YesNoConfigurationControl();
            this.periodRenamingButtonPanel = new EvmeVioRadioButtonPanel(this.components);
            this.txtTimeThreashold = new TextConfigurationControl();
            this.ynStartMicroPeriodReminder = new YesNoConfigurationControl();
            this.evmeVioRadioButtonPanel32 = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel33 = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel34 = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel35 = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel36 = new EvmeVioRadioButtonPanel(this.components);
            this.ynStartMesoPeriodReminder = new YesNoConfigurationControl();
            this.evmeVioRadioButtonPanel27 = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel28 = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel29 = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel30 = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel31 = new EvmeVioRadioButtonPanel(this.components);
            this.ynStartMacroPeriodReminder = new YesNoConfigurationControl();
            this.macroPeriodButtonPanel = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel23 = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel24 = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel25 = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel26 = new EvmeVioRadioButtonPanel(this.components);
            this.txtContractReminder = new TextConfigurationControl();
            this.ynContractReminder = new YesNoConfigurationControl();
            this.contractReminderButtonPanel = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel18 = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel19 = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel20 = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel21 = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel22 = new EvmeVioRadioButtonPanel(this.components);
            this.ynThisComputerIsMaster = new YesNoConfigurationControl();
            this.computerIsMasterButtonPanel = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel17 = new EvmeVioRadioButtonPanel(this.components);
            this.txtSyncIntervall = new TextConfigurationControl();
            this.ynAutomaticSync = new YesNoConfigurationControl();
            this.automaticSyncButtonPanel = new EvmeVioRadioButtonPanel(this.components);
            this.ynShowReminderList = new YesNoConfigurationControl();
            this.txtShowHiddenRemidnerAfter = new TextConfigurationControl();
            this.headlineLabel1 = new HeadlineLabel();
            this.txtHideReminderAfterActionFor = new TextConfigurationControl();
            this.ynFirstCheckReminder = new YesNoConfigurationControl();
            this.headlineLabel3 = new HeadlineLabel();
            this.ynReCheckReminder = new YesNoConfigurationControl();
            this._buttonPanel = new EvmeVioRadioButtonPanel(this.components);
            this.txtCheckValidUntil = new TextConfigurationControl();
            this.txtShowReminderFor = new TextConfigurationControl();
            this.ynNotFinishedCheckReminder = new YesNoConfigurationControl();
            this.notFinishedCheckButtonPanel = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel1 = new EvmeVioRadioButtonPanel(this.components);
            this.txtShowReminderAfter = new TextConfigurationControl();
            this.txtShowExpiredReminderUntil = new TextConfigurationControl();
            this.ynFirstWorkoutScheduleReminder = new YesNoConfigurationControl();
            this.firstWorkoutScheduleButtonPanel = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel2 = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel3 = new EvmeVioRadioButtonPanel(this.components);
            this.ynShowOnlyCurrentLocation = new YesNoConfigurationControl();
            this.currentLocationButtonPanel = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel11 = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel12 = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel13 = new EvmeVioRadioButtonPanel(this.components);
            this.ynExpiredWorkoutScheduleReminder = new YesNoConfigurationControl();
            this.expiredWorkoutScheduleButtonPanel = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel4 = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel5 = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel6 = new EvmeVioRadioButtonPanel(this.components);
            this.ynShowReminder = new YesNoConfigurationControl();
            this.showReminderButtonPanel = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel14 = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel15 = new EvmeVioRadioButtonPanel(this.components);
            this.ynBirthdayReminder = new YesNoConfigurationControl();
            this.birthdayButtonPanel = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel7 = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel8 = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel9 = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel10 = new EvmeVioRadioButtonPanel(this.components);
            this.ynShowExpiredReminder = new YesNoConfigurationControl();
            this.showExpiredReminderButtonPanel = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel16 = new EvmeVioRadioButtonPanel(this.components);
            this.headlineLabel2 = new HeadlineLabel();
            this._spacer = new VerticalControlSpace();
            this._toolbarRight = new EvmeVioToolBar();
            this._help = new WebBrowser();
            this.yNEnableReminderPrograms = new YesNoConfigurationControl();
            this.enableReminderProgramsButtonPanel = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel37 = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel38 = new EvmeVioRadioButtonPanel(this.components);
            this._scrollPanel.SuspendLayout();
            this._contentPanel.SuspendLayout();
            this.yNPeriodRenamingControl.SuspendLayout();
            this.ynStartMicroPeriodReminder.SuspendLayout();
            this.ynStartMesoPeriodReminder.SuspendLayout();
            this.ynStartMacroPeriodReminder.SuspendLayout();
            this.ynContractReminder.SuspendLayout();
            this.ynThisComputerIsMaster.SuspendLayout();
            this.ynAutomaticSync.SuspendLayout();
            this.ynReCheckReminder.SuspendLayout();
            this.ynNotFinishedCheckReminder.SuspendLayout();
            this.ynFirstWorkoutScheduleReminder.SuspendLayout();
            this.ynShowOnlyCurrentLocation.SuspendLayout();
            this.ynExpiredWorkoutScheduleReminder.SuspendLayout();
            this.ynShowReminder.SuspendLayout();
            this.ynBirthdayReminder.SuspendLayout();
            this.ynShowExpiredReminder.SuspendLayout();
            this.yNEnableReminderPrograms.SuspendLayout();
            this.SuspendLayout();
            // 
            // _toolbarLeft
            // 
            this._toolbarLeft.AutoScaleDimensions = new SizeF(96F, 96F);
            this._toolbarLeft.DrawBackground = true;
            this._toolbarLeft.DrawBottomLine = true;
            this._toolbarLeft.Location = new Point(0, 0);
            this._toolbarLeft.Name = "_toolbarLeft";
            this._toolbarLeft.Size = new Size(450, 60);
            this._toolbarLeft.TabIndex = 14;
            // 
            // _scrollPanel
            // 
            this._scrollPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this._scrollPanel.AutoScroll = true;
            this._scrollPanel.BackColor = Color.White;
            this._scrollPanel.Controls.Add(this._contentPanel);
            this._scrollPanel.Location = new Point(0, 60);
            this._scrollPanel.Name = "_scrollPanel";
            this._scrollPanel.Size = new Size(450, 2094);
            this._scrollPanel.TabIndex = 12;
            // 
            // _contentPanel
            // 
            this._contentPanel.AutoSize = true;
            this._contentPanel.Controls.Add(this.yNEnableReminderPrograms);
            this._contentPanel.Controls.Add(this.yNPeriodRenamingControl);
            this._contentPanel.Controls.Add(this.txtTimeThreashold);
            this._contentPanel.Controls.Add(this.ynStartMicroPeriodReminder);
            this._contentPanel.Controls.Add(this.ynStartMesoPeriodReminder);
            this._contentPanel.Controls.Add(this.ynStartMacroPeriodReminder);
            this._contentPanel.Controls.Add(this.txtContractReminder);
            this._contentPanel.Controls.Add(this.ynContractReminder);
            this._contentPanel.Controls.Add(this.ynThisComputerIsMaster);
            this._contentPanel.Controls.Add(this.txtSyncIntervall);
            this._contentPanel.Controls.Add(this.ynAutomaticSync);
            this._contentPanel.Controls.Add(this.ynShowReminderList);
            this._contentPanel.Controls.Add(this.txtShowHiddenRemidnerAfter);
            this._contentPanel.Controls.Add(this.headlineLabel1);
            this._contentPanel.Controls.Add(this.txtHideReminderAfterActionFor);
            this._contentPanel.Controls.Add(this.ynFirstCheckReminder);
            this._contentPanel.Controls.Add(this.headlineLabel3);
            this._contentPanel.Controls.Add(this.ynReCheckReminder);
            this._contentPanel.Controls.Add(this.txtShowReminderFor);
            this._contentPanel.Controls.Add(this.ynNotFinishedCheckReminder);
            this._contentPanel.Controls.Add(this.txtShowExpiredReminderUntil);
            this._contentPanel.Controls.Add(this.ynFirstWorkoutScheduleReminder);
            this._contentPanel.Controls.Add(this.ynShowOnlyCurrentLocation);
            this._contentPanel.Controls.Add(this.ynExpiredWorkoutScheduleReminder);
            this._contentPanel.Controls.Add(this.ynShowReminder);
            this._contentPanel.Controls.Add(this.ynBirthdayReminder);
            this._contentPanel.Controls.Add(this.ynShowExpiredReminder);
            this._contentPanel.Controls.Add(this.txtCheckValidUntil);
            this._contentPanel.Controls.Add(this.txtShowReminderAfter);
            this._contentPanel.Controls.Add(this.headlineLabel2);
            this._contentPanel.Dock = DockStyle.Top;
            this._contentPanel.Location = new Point(0, 0);
            this._contentPanel.Name = "_contentPanel";
            this._contentPanel.Size = new Size(450, 1953);
            this._contentPanel.TabIndex = 22;
            this._contentPanel.Paint += new PaintEventHandler(this._contentPanel_Paint);
            // 
            // yNPeriodRenamingControl
            // 
            this.yNPeriodRenamingControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.yNPeriodRenamingControl.BackColor = Color.White;
            this.yNPeriodRenamingControl.Controls.Add(this.periodRenamingButtonPanel);
            this.yNPeriodRenamingControl.Font = new Font("Tahoma", 8.25F);
            this.yNPeriodRenamingControl.ForeColor = Color.FromArgb(27, 27, 27);
            this.yNPeriodRenamingControl.Label = "Trainingsperiodisierung als Betreuungsplan nutzen";
            this.yNPeriodRenamingControl.Location = new Point(0, 70);
            this.yNPeriodRenamingControl.Name = "yNPeriodRenamingControl";
            this.yNPeriodRenamingControl.Size = new Size(450, 70);
            this.yNPeriodRenamingControl.TabIndex = 31;
            this.yNPeriodRenamingControl.Value = false;
            // 
            // periodRenamingButtonPanel
            // 
            this.periodRenamingButtonPanel.Anchor = AnchorStyles.Right;
            this.periodRenamingButtonPanel.Buttons = null;
            this.periodRenamingButtonPanel.Location = new Point(320, 10);
            this.periodRenamingButtonPanel.Name = "periodRenamingButtonPanel";
            this.periodRenamingButtonPanel.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.periodRenamingButtonPanel.SelectedIndex = -1;
            this.periodRenamingButtonPanel.Size = new Size(110, 50);
            this.periodRenamingButtonPanel.TabIndex = 2;
            // 
            // txtTimeThreashold
            // 
            this.txtTimeThreashold.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtTimeThreashold.BackColor = Color.White;
            this.txtTimeThreashold.ErrorText = "";
            this.txtTimeThreashold.Font = new Font("Tahoma", 8.25F);
            this.txtTimeThreashold.ForeColor = Color.FromArgb(27, 27, 27);
            this.txtTimeThreashold.IsReadOnly = false;
            this.txtTimeThreashold.IsUppercaseOnly = false;
            this.txtTimeThreashold.Label = "Uhrzeit-Toleranz (Sekunden)";
            this.txtTimeThreashold.Location = new Point(0, 280);
            this.txtTimeThreashold.Name = "txtTimeThreashold";
            this.txtTimeThreashold.ShowError = false;
            this.txtTimeThreashold.Size = new Size(450, 70);
            this.txtTimeThreashold.TabIndex = 30;
            this.txtTimeThreashold.Value = "";
            // 
            // ynStartMicroPeriodReminder
            // 
            this.ynStartMicroPeriodReminder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ynStartMicroPeriodReminder.BackColor = Color.White;
            this.ynStartMicroPeriodReminder.Controls.Add(this.evmeVioRadioButtonPanel32);
            this.ynStartMicroPeriodReminder.Controls.Add(this.evmeVioRadioButtonPanel33);
            this.ynStartMicroPeriodReminder.Controls.Add(this.evmeVioRadioButtonPanel34);
            this.ynStartMicroPeriodReminder.Controls.Add(this.evmeVioRadioButtonPanel35);
            this.ynStartMicroPeriodReminder.Controls.Add(this.evmeVioRadioButtonPanel36);
            this.ynStartMicroPeriodReminder.Font = new Font("Tahoma", 8.25F);
            this.ynStartMicroPeriodReminder.ForeColor = Color.FromArgb(27, 27, 27);
            this.ynStartMicroPeriodReminder.Label = "Beginn von Mikrozyklen anzeigen";
            this.ynStartMicroPeriodReminder.Location = new Point(0, 1140);
            this.ynStartMicroPeriodReminder.Name = "ynStartMicroPeriodReminder";
            this.ynStartMicroPeriodReminder.Size = new Size(450, 70);
            this.ynStartMicroPeriodReminder.TabIndex = 29;
            this.ynStartMicroPeriodReminder.Value = false;
            // 
            // evmeVioRadioButtonPanel32
            // 
            this.evmeVioRadioButtonPanel32.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel32.Buttons = null;
            this.evmeVioRadioButtonPanel32.Location = new Point(320, 10);
            this.evmeVioRadioButtonPanel32.Name = "evmeVioRadioButtonPanel32";
            this.evmeVioRadioButtonPanel32.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel32.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel32.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel32.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel33
            // 
            this.evmeVioRadioButtonPanel33.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel33.Buttons = null;
            this.evmeVioRadioButtonPanel33.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel33.Name = "evmeVioRadioButtonPanel33";
            this.evmeVioRadioButtonPanel33.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel33.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel33.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel33.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel34
            // 
            this.evmeVioRadioButtonPanel34.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel34.Buttons = null;
            this.evmeVioRadioButtonPanel34.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel34.Name = "evmeVioRadioButtonPanel34";
            this.evmeVioRadioButtonPanel34.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel34.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel34.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel34.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel35
            // 
            this.evmeVioRadioButtonPanel35.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel35.Buttons = null;
            this.evmeVioRadioButtonPanel35.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel35.Name = "evmeVioRadioButtonPanel35";
            this.evmeVioRadioButtonPanel35.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel35.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel35.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel35.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel36
            // 
            this.evmeVioRadioButtonPanel36.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel36.Buttons = null;
            this.evmeVioRadioButtonPanel36.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel36.Name = "evmeVioRadioButtonPanel36";
            this.evmeVioRadioButtonPanel36.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel36.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel36.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel36.TabIndex = 2;
            // 
            // ynStartMesoPeriodReminder
            // 
            this.ynStartMesoPeriodReminder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ynStartMesoPeriodReminder.BackColor = Color.White;
            this.ynStartMesoPeriodReminder.Controls.Add(this.evmeVioRadioButtonPanel27);
            this.ynStartMesoPeriodReminder.Controls.Add(this.evmeVioRadioButtonPanel28);
            this.ynStartMesoPeriodReminder.Controls.Add(this.evmeVioRadioButtonPanel29);
            this.ynStartMesoPeriodReminder.Controls.Add(this.evmeVioRadioButtonPanel30);
            this.ynStartMesoPeriodReminder.Controls.Add(this.evmeVioRadioButtonPanel31);
            this.ynStartMesoPeriodReminder.Font = new Font("Tahoma", 8.25F);
            this.ynStartMesoPeriodReminder.ForeColor = Color.FromArgb(27, 27, 27);
            this.ynStartMesoPeriodReminder.Label = "Beginn von Mesozyklen anzeigen";
            this.ynStartMesoPeriodReminder.Location = new Point(0, 1070);
            this.ynStartMesoPeriodReminder.Name = "ynStartMesoPeriodReminder";
            this.ynStartMesoPeriodReminder.Size = new Size(450, 70);
            this.ynStartMesoPeriodReminder.TabIndex = 28;
            this.ynStartMesoPeriodReminder.Value = false;
            // 
            // evmeVioRadioButtonPanel27
            // 
            this.evmeVioRadioButtonPanel27.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel27.Buttons = null;
            this.evmeVioRadioButtonPanel27.Location = new Point(320, 10);
            this.evmeVioRadioButtonPanel27.Name = "evmeVioRadioButtonPanel27";
            this.evmeVioRadioButtonPanel27.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel27.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel27.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel27.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel28
            // 
            this.evmeVioRadioButtonPanel28.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel28.Buttons = null;
            this.evmeVioRadioButtonPanel28.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel28.Name = "evmeVioRadioButtonPanel28";
            this.evmeVioRadioButtonPanel28.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel28.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel28.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel28.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel29
            // 
            this.evmeVioRadioButtonPanel29.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel29.Buttons = null;
            this.evmeVioRadioButtonPanel29.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel29.Name = "evmeVioRadioButtonPanel29";
            this.evmeVioRadioButtonPanel29.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel29.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel29.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel29.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel30
            // 
            this.evmeVioRadioButtonPanel30.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel30.Buttons = null;
            this.evmeVioRadioButtonPanel30.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel30.Name = "evmeVioRadioButtonPanel30";
            this.evmeVioRadioButtonPanel30.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel30.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel30.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel30.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel31
            // 
            this.evmeVioRadioButtonPanel31.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel31.Buttons = null;
            this.evmeVioRadioButtonPanel31.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel31.Name = "evmeVioRadioButtonPanel31";
            this.evmeVioRadioButtonPanel31.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel31.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel31.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel31.TabIndex = 2;
            // 
            // ynStartMacroPeriodReminder
            // 
            this.ynStartMacroPeriodReminder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ynStartMacroPeriodReminder.BackColor = Color.White;
            this.ynStartMacroPeriodReminder.Controls.Add(this.macroPeriodButtonPanel);
            this.ynStartMacroPeriodReminder.Controls.Add(this.evmeVioRadioButtonPanel23);
            this.ynStartMacroPeriodReminder.Controls.Add(this.evmeVioRadioButtonPanel24);
            this.ynStartMacroPeriodReminder.Controls.Add(this.evmeVioRadioButtonPanel25);
            this.ynStartMacroPeriodReminder.Controls.Add(this.evmeVioRadioButtonPanel26);
            this.ynStartMacroPeriodReminder.Font = new Font("Tahoma", 8.25F);
            this.ynStartMacroPeriodReminder.ForeColor = Color.FromArgb(27, 27, 27);
            this.ynStartMacroPeriodReminder.Label = "Beginn von Makrozyklen anzeigen";
            this.ynStartMacroPeriodReminder.Location = new Point(0, 1000);
            this.ynStartMacroPeriodReminder.Name = "ynStartMacroPeriodReminder";
            this.ynStartMacroPeriodReminder.Size = new Size(450, 70);
            this.ynStartMacroPeriodReminder.TabIndex = 27;
            this.ynStartMacroPeriodReminder.Value = false;
            // 
            // macroPeriodButtonPanel
            // 
            this.macroPeriodButtonPanel.Anchor = AnchorStyles.Right;
            this.macroPeriodButtonPanel.Buttons = null;
            this.macroPeriodButtonPanel.Location = new Point(320, 10);
            this.macroPeriodButtonPanel.Name = "macroPeriodButtonPanel";
            this.macroPeriodButtonPanel.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.macroPeriodButtonPanel.SelectedIndex = -1;
            this.macroPeriodButtonPanel.Size = new Size(110, 50);
            this.macroPeriodButtonPanel.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel23
            // 
            this.evmeVioRadioButtonPanel23.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel23.Buttons = null;
            this.evmeVioRadioButtonPanel23.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel23.Name = "evmeVioRadioButtonPanel23";
            this.evmeVioRadioButtonPanel23.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel23.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel23.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel23.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel24
            // 
            this.evmeVioRadioButtonPanel24.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel24.Buttons = null;
            this.evmeVioRadioButtonPanel24.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel24.Name = "evmeVioRadioButtonPanel24";
            this.evmeVioRadioButtonPanel24.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel24.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel24.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel24.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel25
            // 
            this.evmeVioRadioButtonPanel25.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel25.Buttons = null;
            this.evmeVioRadioButtonPanel25.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel25.Name = "evmeVioRadioButtonPanel25";
            this.evmeVioRadioButtonPanel25.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel25.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel25.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel25.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel26
            // 
            this.evmeVioRadioButtonPanel26.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel26.Buttons = null;
            this.evmeVioRadioButtonPanel26.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel26.Name = "evmeVioRadioButtonPanel26";
            this.evmeVioRadioButtonPanel26.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel26.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel26.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel26.TabIndex = 2;
            // 
            // txtContractReminder
            // 
            this.txtContractReminder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtContractReminder.BackColor = Color.White;
            this.txtContractReminder.ErrorText = "";
            this.txtContractReminder.Font = new Font("Tahoma", 8.25F);
            this.txtContractReminder.ForeColor = Color.FromArgb(27, 27, 27);
            this.txtContractReminder.IsReadOnly = false;
            this.txtContractReminder.IsUppercaseOnly = false;
            this.txtContractReminder.Label = "Vorlauf für auslaufende Verträge (Monate):";
            this.txtContractReminder.Location = new Point(0, 1350);
            this.txtContractReminder.Name = "txtContractReminder";
            this.txtContractReminder.ShowError = false;
            this.txtContractReminder.Size = new Size(450, 70);
            this.txtContractReminder.TabIndex = 26;
            this.txtContractReminder.Value = "";
            // 
            // ynContractReminder
            // 
            this.ynContractReminder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ynContractReminder.BackColor = Color.White;
            this.ynContractReminder.Controls.Add(this.contractReminderButtonPanel);
            this.ynContractReminder.Controls.Add(this.evmeVioRadioButtonPanel18);
            this.ynContractReminder.Controls.Add(this.evmeVioRadioButtonPanel19);
            this.ynContractReminder.Controls.Add(this.evmeVioRadioButtonPanel20);
            this.ynContractReminder.Controls.Add(this.evmeVioRadioButtonPanel21);
            this.ynContractReminder.Controls.Add(this.evmeVioRadioButtonPanel22);
            this.ynContractReminder.Font = new Font("Tahoma", 8.25F);
            this.ynContractReminder.ForeColor = Color.FromArgb(27, 27, 27);
            this.ynContractReminder.Label = "Auslaufende Verträge anzeigen";
            this.ynContractReminder.Location = new Point(0, 1280);
            this.ynContractReminder.Name = "ynContractReminder";
            this.ynContractReminder.Size = new Size(450, 70);
            this.ynContractReminder.TabIndex = 25;
            this.ynContractReminder.Value = false;
            // 
            // contractReminderButtonPanel
            // 
            this.contractReminderButtonPanel.Anchor = AnchorStyles.Right;
            this.contractReminderButtonPanel.Buttons = null;
            this.contractReminderButtonPanel.Location = new Point(320, 10);
            this.contractReminderButtonPanel.Name = "contractReminderButtonPanel";
            this.contractReminderButtonPanel.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.contractReminderButtonPanel.SelectedIndex = -1;
            this.contractReminderButtonPanel.Size = new Size(110, 50);
            this.contractReminderButtonPanel.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel18
            // 
            this.evmeVioRadioButtonPanel18.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel18.Buttons = null;
            this.evmeVioRadioButtonPanel18.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel18.Name = "evmeVioRadioButtonPanel18";
            this.evmeVioRadioButtonPanel18.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel18.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel18.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel18.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel19
            // 
            this.evmeVioRadioButtonPanel19.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel19.Buttons = null;
            this.evmeVioRadioButtonPanel19.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel19.Name = "evmeVioRadioButtonPanel19";
            this.evmeVioRadioButtonPanel19.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel19.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel19.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel19.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel20
            // 
            this.evmeVioRadioButtonPanel20.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel20.Buttons = null;
            this.evmeVioRadioButtonPanel20.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel20.Name = "evmeVioRadioButtonPanel20";
            this.evmeVioRadioButtonPanel20.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel20.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel20.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel20.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel21
            // 
            this.evmeVioRadioButtonPanel21.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel21.Buttons = null;
            this.evmeVioRadioButtonPanel21.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel21.Name = "evmeVioRadioButtonPanel21";
            this.evmeVioRadioButtonPanel21.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel21.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel21.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel21.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel22
            // 
            this.evmeVioRadioButtonPanel22.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel22.Buttons = null;
            this.evmeVioRadioButtonPanel22.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel22.Name = "evmeVioRadioButtonPanel22";
            this.evmeVioRadioButtonPanel22.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel22.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel22.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel22.TabIndex = 2;
            // 
            // ynThisComputerIsMaster
            // 
            this.ynThisComputerIsMaster.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ynThisComputerIsMaster.BackColor = Color.White;
            this.ynThisComputerIsMaster.Controls.Add(this.computerIsMasterButtonPanel);
            this.ynThisComputerIsMaster.Controls.Add(this.evmeVioRadioButtonPanel17);
            this.ynThisComputerIsMaster.Font = new Font("Tahoma", 8.25F);
            this.ynThisComputerIsMaster.ForeColor = Color.FromArgb(27, 27, 27);
            this.ynThisComputerIsMaster.Label = "Dieser Computer berechnet neue Aufgaben";
            this.ynThisComputerIsMaster.Location = new Point(0, 350);
            this.ynThisComputerIsMaster.Name = "ynThisComputerIsMaster";
            this.ynThisComputerIsMaster.Size = new Size(450, 70);
            this.ynThisComputerIsMaster.TabIndex = 24;
            this.ynThisComputerIsMaster.Value = true;
            // 
            // computerIsMasterButtonPanel
            // 
            this.computerIsMasterButtonPanel.Anchor = AnchorStyles.Right;
            this.computerIsMasterButtonPanel.Buttons = null;
            this.computerIsMasterButtonPanel.Location = new Point(320, 10);
            this.computerIsMasterButtonPanel.Name = "computerIsMasterButtonPanel";
            this.computerIsMasterButtonPanel.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.computerIsMasterButtonPanel.SelectedIndex = -1;
            this.computerIsMasterButtonPanel.Size = new Size(110, 50);
            this.computerIsMasterButtonPanel.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel17
            // 
            this.evmeVioRadioButtonPanel17.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel17.Buttons = null;
            this.evmeVioRadioButtonPanel17.Location = new Point(320, 10);
            this.evmeVioRadioButtonPanel17.Name = "evmeVioRadioButtonPanel17";
            this.evmeVioRadioButtonPanel17.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel17.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel17.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel17.TabIndex = 2;
            // 
            // txtSyncIntervall
            // 
            this.txtSyncIntervall.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtSyncIntervall.BackColor = Color.White;
            this.txtSyncIntervall.ErrorText = "";
            this.txtSyncIntervall.Font = new Font("Tahoma", 8.25F);
            this.txtSyncIntervall.ForeColor = Color.FromArgb(27, 27, 27);
            this.txtSyncIntervall.IsReadOnly = false;
            this.txtSyncIntervall.IsUppercaseOnly = false;
            this.txtSyncIntervall.Label = "Sychronisierungsintervall (Sekunden)";
            this.txtSyncIntervall.Location = new Point(0, 210);
            this.txtSyncIntervall.Name = "txtSyncIntervall";
            this.txtSyncIntervall.ShowError = false;
            this.txtSyncIntervall.Size = new Size(450, 70);
            this.txtSyncIntervall.TabIndex = 23;
            this.txtSyncIntervall.Value = "";
            // 
            // ynAutomaticSync
            // 
            this.ynAutomaticSync.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ynAutomaticSync.BackColor = Color.White;
            this.ynAutomaticSync.Controls.Add(this.automaticSyncButtonPanel);
            this.ynAutomaticSync.Font = new Font("Tahoma", 8.25F);
            this.ynAutomaticSync.ForeColor = Color.FromArgb(27, 27, 27);
            this.ynAutomaticSync.Label = "Teamsychronisation aktivieren";
            this.ynAutomaticSync.Location = new Point(0, 140);
            this.ynAutomaticSync.Name = "ynAutomaticSync";
            this.ynAutomaticSync.Size = new Size(450, 70);
            this.ynAutomaticSync.TabIndex = 22;
            this.ynAutomaticSync.Value = true;
            // 
            // automaticSyncButtonPanel
            // 
            this.automaticSyncButtonPanel.Anchor = AnchorStyles.Right;
            this.automaticSyncButtonPanel.Buttons = null;
            this.automaticSyncButtonPanel.Location = new Point(320, 10);
            this.automaticSyncButtonPanel.Name = "automaticSyncButtonPanel";
            this.automaticSyncButtonPanel.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.automaticSyncButtonPanel.SelectedIndex = -1;
            this.automaticSyncButtonPanel.Size = new Size(110, 50);
            this.automaticSyncButtonPanel.TabIndex = 2;
            // 
            // ynShowReminderList
            // 
            this.ynShowReminderList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ynShowReminderList.BackColor = Color.White;
            this.ynShowReminderList.Font = new Font("Tahoma", 8.25F);
            this.ynShowReminderList.ForeColor = Color.FromArgb(27, 27, 27);
            this.ynShowReminderList.Label = "Aufgabenliste anzeigen";
            this.ynShowReminderList.Location = new Point(0, 0);
            this.ynShowReminderList.Name = "ynShowReminderList";
            this.ynShowReminderList.Size = new Size(450, 70);
            this.ynShowReminderList.TabIndex = 0;
            this.ynShowReminderList.Value = true;
            // 
            // txtShowHiddenRemidnerAfter
            // 
            this.txtShowHiddenRemidnerAfter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtShowHiddenRemidnerAfter.BackColor = Color.White;
            this.txtShowHiddenRemidnerAfter.ErrorText = "";
            this.txtShowHiddenRemidnerAfter.Font = new Font("Tahoma", 8.25F);
            this.txtShowHiddenRemidnerAfter.ForeColor = Color.FromArgb(27, 27, 27);
            this.txtShowHiddenRemidnerAfter.IsReadOnly = false;
            this.txtShowHiddenRemidnerAfter.IsUppercaseOnly = false;
            this.txtShowHiddenRemidnerAfter.Label = "Standartwert für Wiedervorlage (Tage):";
            this.txtShowHiddenRemidnerAfter.Location = new Point(1, 1880);
            this.txtShowHiddenRemidnerAfter.Name = "txtShowHiddenRemidnerAfter";
            this.txtShowHiddenRemidnerAfter.ShowError = false;
            this.txtShowHiddenRemidnerAfter.Size = new Size(450, 70);
            this.txtShowHiddenRemidnerAfter.TabIndex = 21;
            this.txtShowHiddenRemidnerAfter.Value = "";
            // 
            // headlineLabel1
            // 
            this.headlineLabel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.headlineLabel1.Location = new Point(0, 490);
            this.headlineLabel1.Name = "headlineLabel1";
            this.headlineLabel1.Size = new Size(450, 20);
            this.headlineLabel1.TabIndex = 1;
            this.headlineLabel1.Text = "EINSTELLUNGEN FÜR DIE AUFGABENLISTE";
            // 
            // txtHideReminderAfterActionFor
            // 
            this.txtHideReminderAfterActionFor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtHideReminderAfterActionFor.BackColor = Color.White;
            this.txtHideReminderAfterActionFor.ErrorText = "";
            this.txtHideReminderAfterActionFor.Font = new Font("Tahoma", 8.25F);
            this.txtHideReminderAfterActionFor.ForeColor = Color.FromArgb(27, 27, 27);
            this.txtHideReminderAfterActionFor.IsReadOnly = false;
            this.txtHideReminderAfterActionFor.IsUppercaseOnly = false;
            this.txtHideReminderAfterActionFor.Label = "Nach Aktion Aufgabe ausblenden, für (Tage):";
            this.txtHideReminderAfterActionFor.Location = new Point(1, 1810);
            this.txtHideReminderAfterActionFor.Name = "txtHideReminderAfterActionFor";
            this.txtHideReminderAfterActionFor.ShowError = false;
            this.txtHideReminderAfterActionFor.Size = new Size(450, 70);
            this.txtHideReminderAfterActionFor.TabIndex = 20;
            this.txtHideReminderAfterActionFor.Value = "";
            // 
            // ynFirstCheckReminder
            // 
            this.ynFirstCheckReminder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ynFirstCheckReminder.BackColor = Color.White;
            this.ynFirstCheckReminder.Font = new Font("Tahoma", 8.25F);
            this.ynFirstCheckReminder.ForeColor = Color.FromArgb(27, 27, 27);
            this.ynFirstCheckReminder.Label = "Erstcheck Erinnerung anzeigen";
            this.ynFirstCheckReminder.Location = new Point(0, 510);
            this.ynFirstCheckReminder.Name = "ynFirstCheckReminder";
            this.ynFirstCheckReminder.Size = new Size(450, 70);
            this.ynFirstCheckReminder.TabIndex = 2;
            this.ynFirstCheckReminder.Value = false;
            // 
            // headlineLabel3
            // 
            this.headlineLabel3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.headlineLabel3.Location = new Point(1, 1790);
            this.headlineLabel3.Name = "headlineLabel3";
            this.headlineLabel3.Size = new Size(450, 20);
            this.headlineLabel3.TabIndex = 17;
            this.headlineLabel3.Text = "STEUERUNG";
            // 
            // ynReCheckReminder
            // 
            this.ynReCheckReminder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ynReCheckReminder.BackColor = Color.White;
            this.ynReCheckReminder.Controls.Add(this._buttonPanel);
            this.ynReCheckReminder.Font = new Font("Tahoma", 8.25F);
            this.ynReCheckReminder.ForeColor = Color.FromArgb(27, 27, 27);
            this.ynReCheckReminder.Label = "Re-check Erinnerung anzeigen";
            this.ynReCheckReminder.Location = new Point(0, 580);
            this.ynReCheckReminder.Name = "ynReCheckReminder";
            this.ynReCheckReminder.Size = new Size(450, 70);
            this.ynReCheckReminder.TabIndex = 3;
            this.ynReCheckReminder.Tag = this.txtCheckValidUntil;
            this.ynReCheckReminder.Value = false;
            // 
            // _buttonPanel
            // 
            this._buttonPanel.Anchor = AnchorStyles.Right;
            this._buttonPanel.Buttons = null;
            this._buttonPanel.Location = new Point(330, 10);
            this._buttonPanel.Name = "_buttonPanel";
            this._buttonPanel.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this._buttonPanel.SelectedIndex = -1;
            this._buttonPanel.Size = new Size(110, 50);
            this._buttonPanel.TabIndex = 2;
            // 
            // txtCheckValidUntil
            // 
            this.txtCheckValidUntil.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtCheckValidUntil.BackColor = Color.White;
            this.txtCheckValidUntil.ErrorText = "";
            this.txtCheckValidUntil.Font = new Font("Tahoma", 8.25F);
            this.txtCheckValidUntil.ForeColor = Color.FromArgb(27, 27, 27);
            this.txtCheckValidUntil.IsReadOnly = false;
            this.txtCheckValidUntil.IsUppercaseOnly = false;
            this.txtCheckValidUntil.Label = "Gültigkeit eines Checks (Wochen):";
            this.txtCheckValidUntil.Location = new Point(0, 650);
            this.txtCheckValidUntil.Name = "txtCheckValidUntil";
            this.txtCheckValidUntil.ShowError = false;
            this.txtCheckValidUntil.Size = new Size(450, 70);
            this.txtCheckValidUntil.TabIndex = 8;
            this.txtCheckValidUntil.Value = "";
            // 
            // txtShowReminderFor
            // 
            this.txtShowReminderFor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtShowReminderFor.BackColor = Color.White;
            this.txtShowReminderFor.ErrorText = "";
            this.txtShowReminderFor.Font = new Font("Tahoma", 8.25F);
            this.txtShowReminderFor.ForeColor = Color.FromArgb(27, 27, 27);
            this.txtShowReminderFor.IsReadOnly = false;
            this.txtShowReminderFor.IsUppercaseOnly = false;
            this.txtShowReminderFor.Label = "Termine anzeigen für (Wochen):";
            this.txtShowReminderFor.Location = new Point(2, 1650);
            this.txtShowReminderFor.Name = "txtShowReminderFor";
            this.txtShowReminderFor.ShowError = false;
            this.txtShowReminderFor.Size = new Size(450, 70);
            this.txtShowReminderFor.TabIndex = 16;
            this.txtShowReminderFor.Value = "";
            // 
            // ynNotFinishedCheckReminder
            // 
            this.ynNotFinishedCheckReminder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ynNotFinishedCheckReminder.BackColor = Color.White;
            this.ynNotFinishedCheckReminder.Controls.Add(this.notFinishedCheckButtonPanel);
            this.ynNotFinishedCheckReminder.Controls.Add(this.evmeVioRadioButtonPanel1);
            this.ynNotFinishedCheckReminder.Font = new Font("Tahoma", 8.25F);
            this.ynNotFinishedCheckReminder.ForeColor = Color.FromArgb(27, 27, 27);
            this.ynNotFinishedCheckReminder.Label = "Erinnerungen an nicht abgeschlossene Checks anzeigen";
            this.ynNotFinishedCheckReminder.Location = new Point(0, 720);
            this.ynNotFinishedCheckReminder.Name = "ynNotFinishedCheckReminder";
            this.ynNotFinishedCheckReminder.Size = new Size(450, 70);
            this.ynNotFinishedCheckReminder.TabIndex = 4;
            this.ynNotFinishedCheckReminder.Tag = this.txtShowReminderAfter;
            this.ynNotFinishedCheckReminder.Value = false;
            // 
            // notFinishedCheckButtonPanel
            // 
            this.notFinishedCheckButtonPanel.Anchor = AnchorStyles.Right;
            this.notFinishedCheckButtonPanel.Buttons = null;
            this.notFinishedCheckButtonPanel.Location = new Point(330, 10);
            this.notFinishedCheckButtonPanel.Name = "notFinishedCheckButtonPanel";
            this.notFinishedCheckButtonPanel.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.notFinishedCheckButtonPanel.SelectedIndex = -1;
            this.notFinishedCheckButtonPanel.Size = new Size(110, 50);
            this.notFinishedCheckButtonPanel.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel1
            // 
            this.evmeVioRadioButtonPanel1.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel1.Buttons = null;
            this.evmeVioRadioButtonPanel1.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel1.Name = "evmeVioRadioButtonPanel1";
            this.evmeVioRadioButtonPanel1.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel1.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel1.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel1.TabIndex = 2;
            // 
            // txtShowReminderAfter
            // 
            this.txtShowReminderAfter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtShowReminderAfter.BackColor = Color.White;
            this.txtShowReminderAfter.ErrorText = "";
            this.txtShowReminderAfter.Font = new Font("Tahoma", 8.25F);
            this.txtShowReminderAfter.ForeColor = Color.FromArgb(27, 27, 27);
            this.txtShowReminderAfter.IsReadOnly = false;
            this.txtShowReminderAfter.IsUppercaseOnly = false;
            this.txtShowReminderAfter.Label = "Erinnerung zeigen nach (Tagen):";
            this.txtShowReminderAfter.Location = new Point(0, 790);
            this.txtShowReminderAfter.Name = "txtShowReminderAfter";
            this.txtShowReminderAfter.ShowError = false;
            this.txtShowReminderAfter.Size = new Size(450, 70);
            this.txtShowReminderAfter.TabIndex = 9;
            this.txtShowReminderAfter.Value = "";
            // 
            // txtShowExpiredReminderUntil
            // 
            this.txtShowExpiredReminderUntil.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtShowExpiredReminderUntil.BackColor = Color.White;
            this.txtShowExpiredReminderUntil.ErrorText = "";
            this.txtShowExpiredReminderUntil.Font = new Font("Tahoma", 8.25F);
            this.txtShowExpiredReminderUntil.ForeColor = Color.FromArgb(27, 27, 27);
            this.txtShowExpiredReminderUntil.IsReadOnly = false;
            this.txtShowExpiredReminderUntil.IsUppercaseOnly = false;
            this.txtShowExpiredReminderUntil.Label = "Termine anzeigen für weitere (Wochen):";
            this.txtShowExpiredReminderUntil.Location = new Point(1, 1510);
            this.txtShowExpiredReminderUntil.Name = "txtShowExpiredReminderUntil";
            this.txtShowExpiredReminderUntil.ShowError = false;
            this.txtShowExpiredReminderUntil.Size = new Size(450, 70);
            this.txtShowExpiredReminderUntil.TabIndex = 15;
            this.txtShowExpiredReminderUntil.Value = "";
            // 
            // ynFirstWorkoutScheduleReminder
            // 
            this.ynFirstWorkoutScheduleReminder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ynFirstWorkoutScheduleReminder.BackColor = Color.White;
            this.ynFirstWorkoutScheduleReminder.Controls.Add(this.firstWorkoutScheduleButtonPanel);
            this.ynFirstWorkoutScheduleReminder.Controls.Add(this.evmeVioRadioButtonPanel2);
            this.ynFirstWorkoutScheduleReminder.Controls.Add(this.evmeVioRadioButtonPanel3);
            this.ynFirstWorkoutScheduleReminder.Font = new Font("Tahoma", 8.25F);
            this.ynFirstWorkoutScheduleReminder.ForeColor = Color.FromArgb(27, 27, 27);
            this.ynFirstWorkoutScheduleReminder.Label = "Erinnerungen für den ersten Trainingsplan anzeigen";
            this.ynFirstWorkoutScheduleReminder.Location = new Point(0, 860);
            this.ynFirstWorkoutScheduleReminder.Name = "ynFirstWorkoutScheduleReminder";
            this.ynFirstWorkoutScheduleReminder.Size = new Size(450, 70);
            this.ynFirstWorkoutScheduleReminder.TabIndex = 5;
            this.ynFirstWorkoutScheduleReminder.Value = false;
            // 
            // firstWorkoutScheduleButtonPanel
            // 
            this.firstWorkoutScheduleButtonPanel.Anchor = AnchorStyles.Right;
            this.firstWorkoutScheduleButtonPanel.Buttons = null;
            this.firstWorkoutScheduleButtonPanel.Location = new Point(330, 10);
            this.firstWorkoutScheduleButtonPanel.Name = "firstWorkoutScheduleButtonPanel";
            this.firstWorkoutScheduleButtonPanel.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.firstWorkoutScheduleButtonPanel.SelectedIndex = -1;
            this.firstWorkoutScheduleButtonPanel.Size = new Size(110, 50);
            this.firstWorkoutScheduleButtonPanel.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel2
            // 
            this.evmeVioRadioButtonPanel2.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel2.Buttons = null;
            this.evmeVioRadioButtonPanel2.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel2.Name = "evmeVioRadioButtonPanel2";
            this.evmeVioRadioButtonPanel2.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel2.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel2.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel2.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel3
            // 
            this.evmeVioRadioButtonPanel3.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel3.Buttons = null;
            this.evmeVioRadioButtonPanel3.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel3.Name = "evmeVioRadioButtonPanel3";
            this.evmeVioRadioButtonPanel3.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel3.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel3.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel3.TabIndex = 2;
            // 
            // ynShowOnlyCurrentLocation
            // 
            this.ynShowOnlyCurrentLocation.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ynShowOnlyCurrentLocation.BackColor = Color.White;
            this.ynShowOnlyCurrentLocation.Controls.Add(this.currentLocationButtonPanel);
            this.ynShowOnlyCurrentLocation.Controls.Add(this.evmeVioRadioButtonPanel11);
            this.ynShowOnlyCurrentLocation.Controls.Add(this.evmeVioRadioButtonPanel12);
            this.ynShowOnlyCurrentLocation.Controls.Add(this.evmeVioRadioButtonPanel13);
            this.ynShowOnlyCurrentLocation.Font = new Font("Tahoma", 8.25F);
            this.ynShowOnlyCurrentLocation.ForeColor = Color.FromArgb(27, 27, 27);
            this.ynShowOnlyCurrentLocation.Label = "Aufgabenliste auf aktuellen Standort beschränken";
            this.ynShowOnlyCurrentLocation.Location = new Point(2, 1720);
            this.ynShowOnlyCurrentLocation.Name = "ynShowOnlyCurrentLocation";
            this.ynShowOnlyCurrentLocation.Size = new Size(450, 70);
            this.ynShowOnlyCurrentLocation.TabIndex = 14;
            this.ynShowOnlyCurrentLocation.Value = false;
            // 
            // currentLocationButtonPanel
            // 
            this.currentLocationButtonPanel.Anchor = AnchorStyles.Right;
            this.currentLocationButtonPanel.Buttons = null;
            this.currentLocationButtonPanel.Location = new Point(333, 10);
            this.currentLocationButtonPanel.Name = "currentLocationButtonPanel";
            this.currentLocationButtonPanel.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.currentLocationButtonPanel.SelectedIndex = -1;
            this.currentLocationButtonPanel.Size = new Size(110, 50);
            this.currentLocationButtonPanel.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel11
            // 
            this.evmeVioRadioButtonPanel11.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel11.Buttons = null;
            this.evmeVioRadioButtonPanel11.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel11.Name = "evmeVioRadioButtonPanel11";
            this.evmeVioRadioButtonPanel11.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel11.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel11.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel11.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel12
            // 
            this.evmeVioRadioButtonPanel12.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel12.Buttons = null;
            this.evmeVioRadioButtonPanel12.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel12.Name = "evmeVioRadioButtonPanel12";
            this.evmeVioRadioButtonPanel12.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel12.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel12.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel12.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel13
            // 
            this.evmeVioRadioButtonPanel13.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel13.Buttons = null;
            this.evmeVioRadioButtonPanel13.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel13.Name = "evmeVioRadioButtonPanel13";
            this.evmeVioRadioButtonPanel13.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel13.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel13.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel13.TabIndex = 2;
            // 
            // ynExpiredWorkoutScheduleReminder
            // 
            this.ynExpiredWorkoutScheduleReminder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ynExpiredWorkoutScheduleReminder.BackColor = Color.White;
            this.ynExpiredWorkoutScheduleReminder.Controls.Add(this.expiredWorkoutScheduleButtonPanel);
            this.ynExpiredWorkoutScheduleReminder.Controls.Add(this.evmeVioRadioButtonPanel4);
            this.ynExpiredWorkoutScheduleReminder.Controls.Add(this.evmeVioRadioButtonPanel5);
            this.ynExpiredWorkoutScheduleReminder.Controls.Add(this.evmeVioRadioButtonPanel6);
            this.ynExpiredWorkoutScheduleReminder.Font = new Font("Tahoma", 8.25F);
            this.ynExpiredWorkoutScheduleReminder.ForeColor = Color.FromArgb(27, 27, 27);
            this.ynExpiredWorkoutScheduleReminder.Label = "Erinnerung an ablaufende Trainingspläne anzeigen";
            this.ynExpiredWorkoutScheduleReminder.Location = new Point(0, 930);
            this.ynExpiredWorkoutScheduleReminder.Name = "ynExpiredWorkoutScheduleReminder";
            this.ynExpiredWorkoutScheduleReminder.Size = new Size(450, 70);
            this.ynExpiredWorkoutScheduleReminder.TabIndex = 6;
            this.ynExpiredWorkoutScheduleReminder.Value = false;
            // 
            // expiredWorkoutScheduleButtonPanel
            // 
            this.expiredWorkoutScheduleButtonPanel.Anchor = AnchorStyles.Right;
            this.expiredWorkoutScheduleButtonPanel.Buttons = null;
            this.expiredWorkoutScheduleButtonPanel.Location = new Point(330, 10);
            this.expiredWorkoutScheduleButtonPanel.Name = "expiredWorkoutScheduleButtonPanel";
            this.expiredWorkoutScheduleButtonPanel.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.expiredWorkoutScheduleButtonPanel.SelectedIndex = -1;
            this.expiredWorkoutScheduleButtonPanel.Size = new Size(110, 50);
            this.expiredWorkoutScheduleButtonPanel.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel4
            // 
            this.evmeVioRadioButtonPanel4.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel4.Buttons = null;
            this.evmeVioRadioButtonPanel4.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel4.Name = "evmeVioRadioButtonPanel4";
            this.evmeVioRadioButtonPanel4.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel4.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel4.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel4.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel5
            // 
            this.evmeVioRadioButtonPanel5.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel5.Buttons = null;
            this.evmeVioRadioButtonPanel5.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel5.Name = "evmeVioRadioButtonPanel5";
            this.evmeVioRadioButtonPanel5.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel5.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel5.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel5.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel6
            // 
            this.evmeVioRadioButtonPanel6.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel6.Buttons = null;
            this.evmeVioRadioButtonPanel6.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel6.Name = "evmeVioRadioButtonPanel6";
            this.evmeVioRadioButtonPanel6.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel6.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel6.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel6.TabIndex = 2;
            // 
            // ynShowReminder
            // 
            this.ynShowReminder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ynShowReminder.BackColor = Color.White;
            this.ynShowReminder.Controls.Add(this.showReminderButtonPanel);
            this.ynShowReminder.Controls.Add(this.evmeVioRadioButtonPanel14);
            this.ynShowReminder.Controls.Add(this.evmeVioRadioButtonPanel15);
            this.ynShowReminder.Font = new Font("Tahoma", 8.25F);
            this.ynShowReminder.ForeColor = Color.FromArgb(27, 27, 27);
            this.ynShowReminder.Label = "Anstehende Termine anzeigen";
            this.ynShowReminder.Location = new Point(2, 1580);
            this.ynShowReminder.Name = "ynShowReminder";
            this.ynShowReminder.Size = new Size(450, 70);
            this.ynShowReminder.TabIndex = 13;
            this.ynShowReminder.Tag = this.txtShowReminderFor;
            this.ynShowReminder.Value = false;
            // 
            // showReminderButtonPanel
            // 
            this.showReminderButtonPanel.Anchor = AnchorStyles.Right;
            this.showReminderButtonPanel.Buttons = null;
            this.showReminderButtonPanel.Location = new Point(333, 10);
            this.showReminderButtonPanel.Name = "showReminderButtonPanel";
            this.showReminderButtonPanel.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.showReminderButtonPanel.SelectedIndex = -1;
            this.showReminderButtonPanel.Size = new Size(110, 50);
            this.showReminderButtonPanel.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel14
            // 
            this.evmeVioRadioButtonPanel14.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel14.Buttons = null;
            this.evmeVioRadioButtonPanel14.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel14.Name = "evmeVioRadioButtonPanel14";
            this.evmeVioRadioButtonPanel14.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel14.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel14.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel14.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel15
            // 
            this.evmeVioRadioButtonPanel15.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel15.Buttons = null;
            this.evmeVioRadioButtonPanel15.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel15.Name = "evmeVioRadioButtonPanel15";
            this.evmeVioRadioButtonPanel15.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel15.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel15.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel15.TabIndex = 2;
            // 
            // ynBirthdayReminder
            // 
            this.ynBirthdayReminder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ynBirthdayReminder.BackColor = Color.White;
            this.ynBirthdayReminder.Controls.Add(this.birthdayButtonPanel);
            this.ynBirthdayReminder.Controls.Add(this.evmeVioRadioButtonPanel7);
            this.ynBirthdayReminder.Controls.Add(this.evmeVioRadioButtonPanel8);
            this.ynBirthdayReminder.Controls.Add(this.evmeVioRadioButtonPanel9);
            this.ynBirthdayReminder.Controls.Add(this.evmeVioRadioButtonPanel10);
            this.ynBirthdayReminder.Font = new Font("Tahoma", 8.25F);
            this.ynBirthdayReminder.ForeColor = Color.FromArgb(27, 27, 27);
            this.ynBirthdayReminder.Label = "Geburtstage anzeigen";
            this.ynBirthdayReminder.Location = new Point(0, 1210);
            this.ynBirthdayReminder.Name = "ynBirthdayReminder";
            this.ynBirthdayReminder.Size = new Size(450, 70);
            this.ynBirthdayReminder.TabIndex = 7;
            this.ynBirthdayReminder.Value = false;
            // 
            // birthdayButtonPanel
            // 
            this.birthdayButtonPanel.Anchor = AnchorStyles.Right;
            this.birthdayButtonPanel.Buttons = null;
            this.birthdayButtonPanel.Location = new Point(330, 10);
            this.birthdayButtonPanel.Name = "birthdayButtonPanel";
            this.birthdayButtonPanel.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.birthdayButtonPanel.SelectedIndex = -1;
            this.birthdayButtonPanel.Size = new Size(110, 50);
            this.birthdayButtonPanel.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel7
            // 
            this.evmeVioRadioButtonPanel7.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel7.Buttons = null;
            this.evmeVioRadioButtonPanel7.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel7.Name = "evmeVioRadioButtonPanel7";
            this.evmeVioRadioButtonPanel7.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel7.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel7.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel7.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel8
            // 
            this.evmeVioRadioButtonPanel8.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel8.Buttons = null;
            this.evmeVioRadioButtonPanel8.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel8.Name = "evmeVioRadioButtonPanel8";
            this.evmeVioRadioButtonPanel8.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel8.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel8.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel8.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel9
            // 
            this.evmeVioRadioButtonPanel9.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel9.Buttons = null;
            this.evmeVioRadioButtonPanel9.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel9.Name = "evmeVioRadioButtonPanel9";
            this.evmeVioRadioButtonPanel9.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel9.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel9.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel9.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel10
            // 
            this.evmeVioRadioButtonPanel10.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel10.Buttons = null;
            this.evmeVioRadioButtonPanel10.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel10.Name = "evmeVioRadioButtonPanel10";
            this.evmeVioRadioButtonPanel10.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel10.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel10.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel10.TabIndex = 2;
            // 
            // ynShowExpiredReminder
            // 
            this.ynShowExpiredReminder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ynShowExpiredReminder.BackColor = Color.White;
            this.ynShowExpiredReminder.Controls.Add(this.showExpiredReminderButtonPanel);
            this.ynShowExpiredReminder.Controls.Add(this.evmeVioRadioButtonPanel16);
            this.ynShowExpiredReminder.Font = new Font("Tahoma", 8.25F);
            this.ynShowExpiredReminder.ForeColor = Color.FromArgb(27, 27, 27);
            this.ynShowExpiredReminder.Label = "Abgelaufene Termine anzeigen";
            this.ynShowExpiredReminder.Location = new Point(2, 1440);
            this.ynShowExpiredReminder.Name = "ynShowExpiredReminder";
            this.ynShowExpiredReminder.Size = new Size(450, 70);
            this.ynShowExpiredReminder.TabIndex = 12;
            this.ynShowExpiredReminder.Tag = this.txtShowExpiredReminderUntil;
            this.ynShowExpiredReminder.Value = false;
            // 
            // showExpiredReminderButtonPanel
            // 
            this.showExpiredReminderButtonPanel.Anchor = AnchorStyles.Right;
            this.showExpiredReminderButtonPanel.Buttons = null;
            this.showExpiredReminderButtonPanel.Location = new Point(333, 10);
            this.showExpiredReminderButtonPanel.Name = "showExpiredReminderButtonPanel";
            this.showExpiredReminderButtonPanel.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.showExpiredReminderButtonPanel.SelectedIndex = -1;
            this.showExpiredReminderButtonPanel.Size = new Size(110, 50);
            this.showExpiredReminderButtonPanel.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel16
            // 
            this.evmeVioRadioButtonPanel16.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel16.Buttons = null;
            this.evmeVioRadioButtonPanel16.Location = new Point(330, 10);
            this.evmeVioRadioButtonPanel16.Name = "evmeVioRadioButtonPanel16";
            this.evmeVioRadioButtonPanel16.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel16.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel16.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel16.TabIndex = 2;
            // 
            // headlineLabel2
            // 
            this.headlineLabel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.headlineLabel2.Location = new Point(1, 1420);
            this.headlineLabel2.Name = "headlineLabel2";
            this.headlineLabel2.Size = new Size(450, 20);
            this.headlineLabel2.TabIndex = 10;
            this.headlineLabel2.Text = "ANZEIGEFILTER";
            // 
            // _spacer
            // 
            this._spacer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this._spacer.Location = new Point(450, 0);
            this._spacer.Name = "_spacer";
            this._spacer.Size = new Size(10, 2154);
            this._spacer.SpacerMode = SpacerMode.Both;
            this._spacer.TabIndex = 11;
            // 
            // _toolbarRight
            // 
            this._toolbarRight.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._toolbarRight.AutoScaleDimensions = new SizeF(96F, 96F);
            this._toolbarRight.DrawBackground = true;
            this._toolbarRight.DrawBottomLine = false;
            this._toolbarRight.Location = new Point(460, 0);
            this._toolbarRight.Name = "_toolbarRight";
            this._toolbarRight.Size = new Size(370, 60);
            this._toolbarRight.TabIndex = 15;
            // 
            // _help
            // 
            this._help.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._help.Location = new Point(460, 60);
            this._help.MinimumSize = new Size(20, 20);
            this._help.Name = "_help";
            this._help.Size = new Size(370, 2094);
            this._help.TabIndex = 13;
            // 
            // yNEnableReminderPrograms
            // 
            this.yNEnableReminderPrograms.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.yNEnableReminderPrograms.BackColor = Color.White;
            this.yNEnableReminderPrograms.Controls.Add(this.enableReminderProgramsButtonPanel);
            this.yNEnableReminderPrograms.Controls.Add(this.evmeVioRadioButtonPanel37);
            this.yNEnableReminderPrograms.Controls.Add(this.evmeVioRadioButtonPanel38);
            this.yNEnableReminderPrograms.Font = new Font("Tahoma", 8.25F);
            this.yNEnableReminderPrograms.ForeColor = Color.FromArgb(27, 27, 27);
            this.yNEnableReminderPrograms.Label = "Aufgabenprogramme abarbeiten";
            this.yNEnableReminderPrograms.Location = new Point(0, 420);
            this.yNEnableReminderPrograms.Name = "yNEnableReminderPrograms";
            this.yNEnableReminderPrograms.Size = new Size(450, 70);
            this.yNEnableReminderPrograms.TabIndex = 32;
            this.yNEnableReminderPrograms.Value = true;
            // 
            // enableReminderProgramsButtonPanel
            // 
            this.enableReminderProgramsButtonPanel.Anchor = AnchorStyles.Right;
            this.enableReminderProgramsButtonPanel.Buttons = null;
            this.enableReminderProgramsButtonPanel.Location = new Point(320, 10);
            this.enableReminderProgramsButtonPanel.Name = "enableReminderProgramsButtonPanel";
            this.enableReminderProgramsButtonPanel.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.enableReminderProgramsButtonPanel.SelectedIndex = -1;
            this.enableReminderProgramsButtonPanel.Size = new Size(110, 50);
            this.enableReminderProgramsButtonPanel.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel37
            // 
            this.evmeVioRadioButtonPanel37.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel37.Buttons = null;
            this.evmeVioRadioButtonPanel37.Location = new Point(320, 10);
            this.evmeVioRadioButtonPanel37.Name = "evmeVioRadioButtonPanel37";
            this.evmeVioRadioButtonPanel37.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel37.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel37.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel37.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel38
            // 
            this.evmeVioRadioButtonPanel38.Anchor = AnchorStyles.Right;
            this.evmeVioRadioButtonPanel38.Buttons = null;
            this.evmeVioRadioButtonPanel38.Location = new Point(320, 10);
            this.evmeVioRadioButtonPanel38.Name = "evmeVioRadioButtonPanel38";
            this.evmeVioRadioButtonPanel38.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this.evmeVioRadioButtonPanel38.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel38.Size = new Size(110, 50);
            this.evmeVioRadioButtonPanel38.TabIndex = 2;
            // 
            // ReminderUserConfigurationControl
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this._toolbarLeft);
            this.Controls.Add(this._scrollPanel);
            this.Controls.Add(this._spacer);
            this.Controls.Add(this._toolbarRight);
            this.Controls.Add(this._help);
            this.Font = new Font("Tahoma", 8.25F);
            this.Name = "ReminderUserConfigurationControl";
            this.Size = new Size(830, 2154);
            this._scrollPanel.ResumeLayout(false);
            this._scrollPanel.PerformLayout();
            this._contentPanel.ResumeLayout(false);
            this.yNPeriodRenamingControl.ResumeLayout(false);
            this.ynStartMicroPeriodReminder.ResumeLayout(false);
            this.ynStartMesoPeriodReminder.ResumeLayout(false);
            this.ynStartMacroPeriodReminder.ResumeLayout(false);
            this.ynContractReminder.ResumeLayout(false);
            this.ynThisComputerIsMaster.ResumeLayout(false);
            this.ynAutomaticSync.ResumeLayout(false);
            this.ynReCheckReminder.ResumeLayout(false);
            this.ynNotFinishedCheckReminder.ResumeLayout(false);
            this.ynFirstWorkoutScheduleReminder.ResumeLayout(false);
            this.ynShowOnlyCurrentLocation.ResumeLayout(false);
            this.ynExpiredWorkoutScheduleReminder.ResumeLayout(false);
            this.ynShowReminder.ResumeLayout(false);
            this.ynBirthdayReminder.ResumeLayout(false);
            this.ynShowExpiredReminder.ResumeLayout(false);
            this.yNEnableReminderPrograms.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
