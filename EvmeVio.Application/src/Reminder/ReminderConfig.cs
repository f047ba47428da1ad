/*
 * Holds the reminder settings: which reminder kinds are shown, their time windows, location
 * filtering and team-sync options. Each setter stores the value and calls PropertyChanged().
 * ControlName attributes tie each property to a named UI control's Value, with its change event,
 * or to other controls' Enabled state, so on/off switches gate the inputs that depend on them.
 * Most settings go through ConfigBase XML, but IsMaster is excluded from XML and kept in a
 * user-configuration entry. FromXml loads that entry after deserialising, and ToXml saves it
 * before serialising.
 */
using System;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.DataObjects;
using System.Xml.Serialization;
using System.Xml.Linq;

namespace EvmeVio.Application.Reminder
{
    /// <summary>
    /// Setters do no range checks, so any int, including zero or a negative number, is stored as
    /// given.
    /// </summary>
    public class ReminderConfig : ConfigBase
    {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof (ReminderConfig));

        /// <summary>
        /// Defaults: reminder programs off, team sync off, the master flag on, and every Show*
        /// switch on.
        /// </summary>
        private bool _enableReminderPrograms = false;
        private bool _isMaster = true;
        private bool _teamSyncEnabled;
        private int _timeThreashold = 600;

        /// <summary>
        /// Numeric defaults for the time-window properties below: 1 day for open checks, 6 months
        /// until re-check, 2 weeks before and 8 weeks after expiry, 3 months for contracts, 1 hide
        /// day and 7 follow-up days.
        /// </summary>
        private int _daysAfterEditingOpenChecks = 1;
        private bool _filterByLocation = true;
        private int _followUpDays = 7;
        private int _hideDays = 1;
        private bool _isActive = true;
        private int _monthUntilNextReCheck = 6;
        private int _refreshIntervalInSeconds = 60;
        private int _weeksAfterExpired = 8;
        private int _weeksBeforeExpires = 2;
        private bool _showBeforeExpires = true;
        private bool _showBirthdays = true;
        private bool _showContracts = true;
        private bool _showExpired = true;
        private bool _showFirstCheck = true;
        private bool _showFirstWorkout = true;
        private bool _showOpenChecks = true;
        private bool _showReChecks = true;
        private bool _showWorkouts = true;
        private bool _showMacroPeriods = true;
        private bool _showMesoPeriods = true;
        private bool _showMicroPeriods = true;

        /// <summary>
        /// This initializer runs on every construction, so creating a ReminderConfig needs
        /// EvmeVioApplication.Instance.UserManager and a current license. The default is false only
        /// when the product identifier equals "reha" exactly, since this is an ordinal,
        /// case-sensitive comparison.
        /// </summary>
        private bool _usePeriodScheduleAsCRMSchedule = (EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ProductIdentifier != "reha");

        private int _contractsMonths = 3;

        /// <summary>
        /// Besides driving the ynShowReminderList value, this flag is bound with Override = true to
        /// the Enabled member of almost every other reminder control. Properties such as
        /// ShowReChecks bind the Enabled member of a single input without Override, so one control
        /// can be tied both to this master switch and to its own switch.
        /// </summary>
        [ControlName("ynShowReminderList", "Value", ChangeEvent="ValueChanged")]
        [ControlName("ynBirthdayReminder", "Enabled", Override = true)]
        [ControlName("ynContractReminder", "Enabled", Override = true)]
        [ControlName("ynExpiredWorkoutScheduleReminder", "Enabled", Override = true)]
        [ControlName("ynStartMacroPeriodReminder", "Enabled", Override = true)]
        [ControlName("ynStartMesoPeriodReminder", "Enabled", Override = true)]
        [ControlName("ynStartMicroPeriodReminder", "Enabled", Override = true)]
        [ControlName("ynFirstCheckReminder", "Enabled", Override = true)]
        [ControlName("ynFirstWorkoutScheduleReminder", "Enabled", Override = true)]
        [ControlName("ynNotFinishedCheckReminder", "Enabled", Override = true)]
        [ControlName("ynReCheckReminder", "Enabled", Override = true)]
        [ControlName("ynShowExpiredReminder", "Enabled", Override = true)]
        [ControlName("ynShowReminder", "Enabled", Override = true)]
        [ControlName("ynShowOnlyCurrentLocation","Enabled",Override=true)]
        [ControlName("txtCheckValidUntil", "Enabled", Override = true)]
        [ControlName("txtShowReminderAfter", "Enabled", Override = true)]
        [ControlName("txtShowExpiredReminderUntil", "Enabled", Override = true)]
        [ControlName("txtShowReminderFor", "Enabled", Override = true)]
        [ControlName("txtContractReminder", "Enabled", Override = true)]
        [ControlName("txtHideReminderAfterActionFor", "Enabled", Override = true)]
        [ControlName("txtShowHiddenRemidnerAfter", "Enabled", Override = true)]
        [ControlName("ynAutomaticSync", "Enabled", Override = true)]
        [ControlName("txtSyncIntervall", "Enabled", Override = true)]
        [ControlName("txtTimeThreashold", "Enabled", Override = true)]
        [ControlName("ynThisComputerIsMaster", "Enabled", Override = true)]
        [ControlName("yNPeriodRenamingControl", "Enabled", Override = true)]
        [ControlName("yNEnableReminderPrograms", "Enabled", Override = true)]
        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; PropertyChanged(); }
        }

        [ControlName("ynFirstCheckReminder", "Value", ChangeEvent = "ValueChanged")]
        public bool ShowFirstCheck
        {
            get { return _showFirstCheck; }
            set { _showFirstCheck = value; PropertyChanged(); }
        }

        /// <summary>
        /// Also drives whether txtCheckValidUntil, the input for MonthUntilNextReCheck, is enabled.
        /// </summary>
        [ControlName("ynReCheckReminder", "Value", ChangeEvent = "ValueChanged")]
        [ControlName("txtCheckValidUntil", "Enabled")]
        public bool ShowReChecks
        {
            get { return _showReChecks; }
            set { _showReChecks = value; PropertyChanged(); }
        }

        [ControlName("txtCheckValidUntil", "Value", ChangeEvent = "ValueChanged")]
        public int MonthUntilNextReCheck
        {
            get { return _monthUntilNextReCheck; }
            set { _monthUntilNextReCheck = value; PropertyChanged(); }
        }

        /// <summary>
        /// Also drives whether txtShowReminderAfter, the input for DaysAfterEditingOpenChecks, is
        /// enabled.
        /// </summary>
        [ControlName("ynNotFinishedCheckReminder", "Value", ChangeEvent = "ValueChanged")]
        [ControlName("txtShowReminderAfter", "Enabled")]
        public bool ShowOpenChecks
        {
            get { return _showOpenChecks; }
            set { _showOpenChecks = value; PropertyChanged(); }
        }

        [ControlName("txtShowReminderAfter", "Value", ChangeEvent = "ValueChanged")]
        public int DaysAfterEditingOpenChecks
        {
            get { return _daysAfterEditingOpenChecks; }
            set { _daysAfterEditingOpenChecks = value; PropertyChanged(); }
        }

        [ControlName("ynFirstWorkoutScheduleReminder", "Value", ChangeEvent = "ValueChanged")]
        public bool ShowFirstWorkout
        {
            get { return _showFirstWorkout; }
            set { _showFirstWorkout = value; PropertyChanged(); }
        }

        [ControlName("ynExpiredWorkoutScheduleReminder", "Value", ChangeEvent = "ValueChanged")]
        public bool ShowWorkouts
        {
            get { return _showWorkouts; }
            set { _showWorkouts = value; PropertyChanged(); }
        }

        [ControlName("yNEnableReminderPrograms", "Value", ChangeEvent = "ValueChanged")]
        public bool EnableReminderPrograms
        {
            get { return _enableReminderPrograms; }
            set { _enableReminderPrograms = value; PropertyChanged(); }
        }

        /// <summary>
        /// Its default comes from the license check on the backing field, not from a constant.
        /// </summary>
        [ControlName("yNPeriodRenamingControl", "Value", ChangeEvent = "ValueChanged")]
        public bool UseWorkoutPeriodsAsCRMSchedule
        {
            get { return _usePeriodScheduleAsCRMSchedule; }
            set { _usePeriodScheduleAsCRMSchedule = value; PropertyChanged(); }
        }

        [ControlName("ynStartMacroPeriodReminder", "Value", ChangeEvent = "ValueChanged")]
        public bool ShowMacroPeriods
        {
            get { return _showMacroPeriods; }
            set { _showMacroPeriods = value; PropertyChanged(); }
        }

        [ControlName("ynStartMesoPeriodReminder", "Value", ChangeEvent = "ValueChanged")]
        public bool ShowMesoPeriods
        {
            get { return _showMesoPeriods; }
            set { _showMesoPeriods = value; PropertyChanged(); }
        }

        [ControlName("ynStartMicroPeriodReminder", "Value", ChangeEvent = "ValueChanged")]
        public bool ShowMicroPeriods
        {
            get { return _showMicroPeriods; }
            set { _showMicroPeriods = value; PropertyChanged(); }
        }

        [ControlName("ynBirthdayReminder", "Value", ChangeEvent = "ValueChanged")]
        public bool ShowBirthdays
        {
            get { return _showBirthdays; }
            set { _showBirthdays = value; PropertyChanged(); }
        }

        /// <summary>
        /// Binds txtContractReminder (ShowContractsMonths) with Override = true, the same way
        /// IsActive binds it, so two switches reach that input.
        /// </summary>
        [ControlName("ynContractReminder", "Value", ChangeEvent = "ValueChanged")]
        [ControlName("txtContractReminder", "Enabled", Override = true)]
        public bool ShowContracts
        {
            get { return _showContracts; }
            set { _showContracts = value; PropertyChanged(); }
        }

        [ControlName("txtContractReminder", "Value", ChangeEvent = "ValueChanged")]
        public int ShowContractsMonths
        {
            get { return _contractsMonths; }
            set { _contractsMonths = value; PropertyChanged(); }
        }

        /// <summary>
        /// Enables txtShowExpiredReminderUntil, the input for WeeksAfterExpired.
        /// </summary>
        [ControlName("ynShowExpiredReminder", "Value", ChangeEvent = "ValueChanged")]
        [ControlName("txtShowExpiredReminderUntil", "Enabled")]
        public bool ShowExpired
        {
            get { return _showExpired; }
            set { _showExpired = value; PropertyChanged(); }
        }

        [ControlName("txtShowReminderFor", "Value", ChangeEvent = "ValueChanged")]
        public int WeeksBeforeExpires
        {
            get { return _weeksBeforeExpires; }
            set { _weeksBeforeExpires = value; PropertyChanged(); }
        }

        /// <summary>
        /// Enables txtShowReminderFor, the input for WeeksBeforeExpires.
        /// </summary>
        [ControlName("ynShowReminder", "Value", ChangeEvent = "ValueChanged")]
        [ControlName("txtShowReminderFor", "Enabled")]
        public bool ShowBeforeExpires
        {
            get { return _showBeforeExpires; }
            set { _showBeforeExpires = value; PropertyChanged(); }
        }

        [ControlName("txtShowExpiredReminderUntil", "Value", ChangeEvent = "ValueChanged")]
        public int WeeksAfterExpired
        {
            get { return _weeksAfterExpired; }
            set { _weeksAfterExpired = value; PropertyChanged(); }
        }

        [ControlName("ynShowOnlyCurrentLocation", "Value", ChangeEvent = "ValueChanged")]
        public bool FilterByLocation
        {
            get { return _filterByLocation;}
            set { _filterByLocation = value; PropertyChanged(); }
        }

        
        [ControlName("txtHideReminderAfterActionFor", "Value", ChangeEvent = "ValueChanged")]
        public int HideDays
        {
            get { return _hideDays; }
            set { _hideDays = value; PropertyChanged(); }
        }

        [ControlName("txtShowHiddenRemidnerAfter", "Value", ChangeEvent = "ValueChanged")]
        public int FollowUpDays
        {
            get { return _followUpDays; }
            set { _followUpDays = value; PropertyChanged(); }
        }

        /// <summary>
        /// Marked XmlIgnore, so the value comes only from LoadLocalProperties and persists only
        /// through SaveLocalProperties.
        /// </summary>
        [ControlName("ynThisComputerIsMaster","Value",ChangeEvent="ValueChanged")]
        [XmlIgnore]
        public bool IsMaster
        {
            get
            {
                try
                {
                    return _isMaster;
                }
                catch(Exception ex)
                {
                    Logger.Error(ex);
                    _isMaster = EvmeVioApplication.Instance.Configuration.CommonConfig.GlobalRole == GlobalRole.Master;
                    return _isMaster;
                }
            }
            set { _isMaster = value; PropertyChanged(); }
        }

        /// <summary>
        /// Enables the sync interval, time threshold and master-computer inputs, so those only
        /// matter while team sync is on.
        /// </summary>
        [ControlName("ynAutomaticSync", "Value", ChangeEvent="ValueChanged")]
        [ControlName("txtSyncIntervall", "Enabled")]
        [ControlName("txtTimeThreashold", "Enabled")]
        [ControlName("ynThisComputerIsMaster", "Enabled")]
        public bool TeamSyncEnabled
        {
            get { return _teamSyncEnabled; }
            set { _teamSyncEnabled = value; PropertyChanged(); }
        }

        [ControlName("txtSyncIntervall", "Value", ChangeEvent = "ValueChanged")]
        public int RefreshIntervalInSeconds
        {
            get { return _refreshIntervalInSeconds; }
            set { _refreshIntervalInSeconds = value; PropertyChanged(); }
        }

        [ControlName("txtTimeThreashold", "Value", ChangeEvent = "ValueChanged")]
        public int TimeThreashold
        {
            get { return _timeThreashold; }
            set { _timeThreashold = value;  PropertyChanged(); }
        }

        /// <summary>
        /// Reads the "LocalReminderProperties" user entry as a semicolon-separated list and uses
        /// only its first element, parsed with Boolean.TryParse. Example: "True;x" gives true,
        /// while "yes", a missing entry or an empty entry fall back to whether
        /// CommonConfig.GlobalRole is Master.
        /// </summary>
        public void LoadLocalProperties()
        {
            string localReminderProperties = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("LocalReminderProperties", true) ?? string.Empty;

            if (string.IsNullOrEmpty(localReminderProperties))
            {
                _isMaster = EvmeVioApplication.Instance.Configuration.CommonConfig.GlobalRole == GlobalRole.Master;
                return;
            }
            string[] propertyList = localReminderProperties.Split(";".ToCharArray());
            if (propertyList.Length == 0)
            {
                _isMaster = EvmeVioApplication.Instance.Configuration.CommonConfig.GlobalRole == GlobalRole.Master;
                return;
            }

            if (!Boolean.TryParse(propertyList[0], out _isMaster))
                _isMaster = EvmeVioApplication.Instance.Configuration.CommonConfig.GlobalRole == GlobalRole.Master;
        }

        
        /// <summary>
        /// Writes the flag as the whole entry, "True" or "False", which is the first element
        /// LoadLocalProperties reads back. Failures are logged and swallowed, so ToXml still
        /// proceeds.
        /// </summary>
        public void SaveLocalProperties()
        {
            try
            {
                var s = _isMaster.ToString() ?? "";
                EvmeVioApplication.Instance.Configuration.SaveUserConfiguration("LocalReminderProperties", s, true);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Hides ConfigBase.FromXml: callers must use this version to get IsMaster loaded,
        /// otherwise it stays at its default of true. A null result from deserialising is returned
        /// as is.
        /// </summary>
        public static new ReminderConfig FromXml(string xml)
        {
            var config = ConfigBase.FromXml<ReminderConfig>(xml);
            if (config != null)
            {
                config.LoadLocalProperties();
            }

            return config;
        }

        /// <summary>
        /// Saving the local entry is a side effect of serialising, so every ToXml call rewrites the
        /// user entry even if the XML is discarded.
        /// </summary>
        public override XElement ToXml()
        {
            SaveLocalProperties();
            return base.ToXml();
        }
   }
}
