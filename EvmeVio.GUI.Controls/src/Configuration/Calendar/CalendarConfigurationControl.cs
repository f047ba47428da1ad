/*
 * Edits the calendar part of a user configuration that is stored as XML. SetConfiguration parses
 * the XML into the shared _config object, or creates a new default one, and FillInterface copies
 * its values into the combo boxes, the yes/no toggles and the seven weekday time controls.
 * GetConfiguration runs on the UI thread and writes the control values back into that same object
 * through SaveConfig. It then sets three menu flags on the application instance, notifies calendar
 * observers and returns the serialised XML. SetConfiguration must be called before
 * GetConfiguration, because _config is null until then. In single-user mode the shift, resource
 * and location options are shown as off, and several controls are disabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Extensions;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Controls.Configuration.Calendar
{
    /// <summary>
    /// Konfigurationskontrolle für den Kalender
    /// </summary>
    public class CalendarConfigurationControl: UserConfigurationControl
    {
        /// <summary>
        /// Set by SetConfiguration; GetConfiguration and the fill and save methods assume it is not
        /// null.
        /// </summary>
        private global::EvmeVio.Application.Calendar.Configuration.CalendarConfiguration _config;
        /// <summary>
        /// Item lists for the three enum-backed combo boxes. Initialize fills them and binds them
        /// as DataSource. FillInterface searches them for the ListItem whose Value matches the
        /// stored enum, and SaveConfig casts the selected item back to the same ListItem type.
        /// </summary>
        private readonly List<ListItem<EditingMode>> _editingModeItems = new List<ListItem<EditingMode>>();
        private readonly List<ListItem<NotifyParticipant>> _notifyParticipantsItems = new List<ListItem<NotifyParticipant>>();
        private readonly List<ListItem<DefaultCalendarView>> _defaultViewItems = new List<ListItem<DefaultCalendarView>>();

        /// <summary>
        /// CTOR
        /// </summary>
        public CalendarConfigurationControl()
        {
            // InitializeComponent must run first, because Initialize sets properties on the
            // designer-created child controls, and those fields stay null until
            // InitializeComponent creates them.
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Initialisierung der Steuerung
        /// </summary>
        private void Initialize()
        {
            // Comboboxen initialisieren
            ListItem.FillListWithEnum<EditingMode>(_editingModeItems, "UserConfig_Enum");
            ListItem.FillListWithEnum<NotifyParticipant>(_notifyParticipantsItems, "UserConfig_Enum");
            ListItem.FillListWithEnum<DefaultCalendarView>(_defaultViewItems, "UserConfig_Enum");
            // The item lists are filled before binding so each combo box shows all enum entries
            // from the start; FillInterface later selects items out of these same lists by value.
            _comboBoxConfigurationEditMode.DataSource = _editingModeItems;
            _comboBoxConfigurationNotifyParticipants.DataSource = _notifyParticipantsItems;
            _comboBoxConfigurationControlDefaultCalendarView.DataSource = _defaultViewItems;

            // Only this control's own background comes from the application palette; the child
            // rows keep the White background set in InitializeComponent.
            Color background = GUITools.GetColor(EvmeVioColors.Background);
            BackColor = background;

            // Übersetzungen
            _comboBoxConfigurationEditMode.Label =  EvmeVio.Localization.Application.CalendarConfiguration_EditingMode;
            _comboBoxConfigurationNotifyParticipants.Value =  EvmeVio.Localization.Application.Calendar_NotifyParticipantsByEmail;
            _headlineOpeningTimes.Text =  EvmeVio.Localization.Application.CalendarConfiguration_OpeningTimesHeader;

            _comboBoxConfigurationNotifyParticipants.Label =  EvmeVio.Localization.Application.CalendarConfiguration_NotifyParticipants;
            _comboBoxConfigurationControlDefaultCalendarView.Label = EvmeVio.Localization.Application.CalendarConfiguration_DefaultCalendarView;
            _yesNoConfigurationUseWorkShifts.Label =  EvmeVio.Localization.Application.UserConfig_ShiftsUseWorkShifts;
            _yesNoShowShiftsInOrga.Label =  EvmeVio.Localization.Application.UserConfig_ShiftsShowShiftsInOrgaView;
            _yesNoConfigurationFilterByLocation.Label =  EvmeVio.Localization.Application.UserConfig_CalendarLocationFilter;
            _yesNoConfigurationShowResourceCompactView.Label =  EvmeVio.Localization.Application.CalendarConfiguration_ShowRessourcesWithAppointments;
            _yesNoConfigurationUserResources.Label =  EvmeVio.Localization.Application.CalendarConfiguration_UseResources;

            // Comboboxen initialisieren
            _comboBoxConfigurationWeekStart.Items.Add( EvmeVio.Localization.Common.Weekdays_Monday);
            // The week-start combo box holds two plain strings, not ListItems, so it is read and
            // written by SelectedIndex. SaveConfig only tests for index 1, so a third entry added
            // here would be saved as a Monday start.
            _comboBoxConfigurationWeekStart.Items.Add( EvmeVio.Localization.Common.Weekdays_Sunday);


            //ÖffnungsZeiten UI
            _timeSpanConfigurationMonday.Label =  EvmeVio.Localization.Common.Weekdays_Monday;
            // These localized labels replace the German texts set in InitializeComponent.
            _timeSpanConfigurationTuesday.Label =  EvmeVio.Localization.Common.Weekdays_Tuesday;
            _timeSpanConfigurationWednesday.Label =  EvmeVio.Localization.Common.Weekdays_Wednesday;
            _timeSpanConfigurationThursday.Label =  EvmeVio.Localization.Common.Weekdays_Thursday;
            _timeSpanConfigurationFriday.Label =  EvmeVio.Localization.Common.Weekdays_Friday;
            _timeSpanConfigurationSaturday.Label =  EvmeVio.Localization.Common.Weekdays_Saturday;
            _timeSpanConfigurationSunday.Label =  EvmeVio.Localization.Common.Weekdays_Sunday;

            _comboBoxConfigurationWeekStart.Label =  EvmeVio.Localization.Common.StartOfWeek;

            // bei Singl-User Limitierung den Konfigurierbaren Wert Deaktivieren
            _yesNoConfigurationUseWorkShifts.Enabled = !ContentConfiguration.IsSingleUser;
            // The filter-by-location toggle is not disabled here; FillInterface disables it
            // together with masking its value.
            _yesNoConfigurationUserResources.Enabled = !ContentConfiguration.IsSingleUser;
            _comboBoxConfigurationControlDefaultCalendarView.Enabled = !ContentConfiguration.IsSingleUser;

            //fill help
            if (EvmeVioApplication.Instance != null)
            {
                // The help page is only loaded while an application instance exists. The path
                // joins "$APPLICATION_URL", "help" and "Help_Calendar.htm" with the platform
                // separator and is passed, placeholder included, to
                // ApplicationHelperTools.ProcessURLPath before navigation.
                var path = ApplicationHelperTools.ProcessURLPath(System.IO.Path.Combine(System.IO.Path.Combine("$APPLICATION_URL", "help"), "Help_Calendar.htm"));

                path = EvmeVio.Localization.Tools.ConvertUnglobalizedURI(path);

                _help.Navigate(path);
            }
        }

        /// <summary>
        /// Verschiebt die Position eines Control nach oben.
        /// </summary>
        /// <param name="control">Control</param>
        /// <param name="up">Pixel nach oben</param>
        private static void MoveControlLocationUp(System.Windows.Forms.Control control, int up)
        {
            // Keeps X and subtracts up from Y, because WinForms Y grows downward; for example, a
            // control at Y 500 moved up by 70 ends at Y 430, and a negative value moves it down.
            control.Location = new Point(control.Location.X, control.Location.Y - up);
        }

        /// <summary>
        /// Event wenn die Option UseWorkShifts verändert wird
        /// </summary>
        private void YesNoConfigurationUseWorkShiftsValueChanged(object sender, EventArgs e)
        {
            // The organisation option only makes sense while shifts are used, so it follows the
            // shift toggle.
            _yesNoShowShiftsInOrga.Enabled = _yesNoConfigurationUseWorkShifts.Value;
        }

        /// <summary>
        /// Event wenn die Option UserResources verändert wird
        /// </summary>
        private void YesNoConfigurationUserResourcesValueChanged(object sender, EventArgs e)
        {
            // The compact resource view depends on resources being used, so it follows the
            // resource toggle.
            _yesNoConfigurationShowResourceCompactView.Enabled = _yesNoConfigurationUserResources.Value;
        }

        /// <summary>
        /// Legt die Konfiguration fest aus XML
        /// </summary>
        /// <param name="xml">XML-Konfiguration</param>
        public override void SetConfiguration(string xml)
        {
            // An unreadable or empty XML yields a default configuration, so FillInterface and
            // SaveConfig can always rely on _config being set.
            _config = global::EvmeVio.Application.Calendar.Configuration.CalendarConfiguration.FromXml(xml) ?? new global::EvmeVio.Application.Calendar.Configuration.CalendarConfiguration();
            // The controls are filled before the base call, which receives the original XML rather
            // than the parsed object.
            FillInterface();
            base.SetConfiguration(xml);
        }

        /// <summary>
        /// Füllt das Interface mit den Daten aus der Konfiguration.
        /// </summary>
        private void FillInterface()
        {
            // Each weekday control is matched to its entry by DayOfWeek rather than by position,
            // so the order of these calls has no effect on the result.
            FillWorkingHour(DayOfWeek.Monday, _timeSpanConfigurationMonday);
            FillWorkingHour(DayOfWeek.Tuesday, _timeSpanConfigurationTuesday);
            FillWorkingHour(DayOfWeek.Wednesday, _timeSpanConfigurationWednesday);
            FillWorkingHour(DayOfWeek.Thursday, _timeSpanConfigurationThursday);
            FillWorkingHour(DayOfWeek.Friday, _timeSpanConfigurationFriday);
            FillWorkingHour(DayOfWeek.Saturday, _timeSpanConfigurationSaturday);
            FillWorkingHour(DayOfWeek.Sunday, _timeSpanConfigurationSunday);

            // FirstOrDefault returns null when the stored enum value has no list entry, leaving
            // the combo box without a selection.
            _comboBoxConfigurationEditMode.Value = _editingModeItems.FirstOrDefault(emi => emi.Value == _config.EditingMode);
            _comboBoxConfigurationNotifyParticipants.Value = _notifyParticipantsItems.FirstOrDefault(npi => npi.Value == _config.NotifyParticipant);
            _comboBoxConfigurationControlDefaultCalendarView.Value = _defaultViewItems.FirstOrDefault(dvm => dvm.Value == _config.DefaultView);

            // In single-user mode every multi-user option is shown as off regardless of the stored
            // value, and the matching controls are disabled in Initialize, so saving writes them
            // back as false.
            _yesNoConfigurationUseWorkShifts.Value = !ContentConfiguration.IsSingleUser && _config.UseWorkShifts;
            _yesNoShowShiftsInOrga.Value = !ContentConfiguration.IsSingleUser && _config.ShowWorkShiftsInOrganisation;
            // Enabled is set directly so that, right after loading, the organisation toggle
            // follows the same rule as YesNoConfigurationUseWorkShiftsValueChanged without
            // depending on that event.
            _yesNoShowShiftsInOrga.Enabled = _yesNoConfigurationUseWorkShifts.Value;

            // Index 0 is Monday and index 1 is Sunday, matching the order in which Initialize adds
            // the two entries; SaveConfig relies on the same mapping.
            _comboBoxConfigurationWeekStart.SelectedIndex = _config.IsWeekStartOnSunday ? 1 : 0;

            _yesNoConfigurationUserResources.Value = !ContentConfiguration.IsSingleUser && _config.UseResources;
            _yesNoConfigurationShowResourceCompactView.Value = !ContentConfiguration.IsSingleUser && _config.ShowResourceCompactView;
            // Enabled follows the stored value while Value is masked for single users, so in
            // single-user mode the option can be enabled yet shown as off.
            _yesNoConfigurationShowResourceCompactView.Enabled = _config.UseResources;
            // Filter by location is disabled here rather than in Initialize, next to the line that
            // masks its value for single users.
            _yesNoConfigurationFilterByLocation.Enabled = !ContentConfiguration.IsSingleUser;
            _yesNoConfigurationFilterByLocation.Value = !ContentConfiguration.IsSingleUser && _config.FilterByLocation;
        }

        /// <summary>
        /// Füllt die Zeitspannen der Öffnungszeit-Aufzählung
        /// </summary>
        /// <param name="day">Wochentag</param>
        /// <param name="timeSpanConfigurationControl">Zeitspannen-Steuerung</param>
        private void FillWorkingHour(DayOfWeek day, TimeSpanConfigurationControl timeSpanConfigurationControl)
        {
            // Uses the first entry for the weekday; any further entries for the same day are
            // neither shown here nor updated by SaveWorkingHour. The lookup needs WorkingHours to
            // be non-null.
            WorkingHours workingHours = _config.WorkingHours.FirstOrDefault(wh => wh.Day == day);
            // A weekday without an entry leaves the control at its designer default of 09:00 to
            // 17:00.
            if (workingHours != null)
            {
                timeSpanConfigurationControl.StartValue = workingHours.Opening;
                timeSpanConfigurationControl.EndValue = workingHours.Closing;
            }
        }

        /// <summary>
        /// Liest die Konfiguration aus dem Interface
        /// </summary>
        /// <returns>Konfigurations-XML</returns>
        public override string GetConfiguration()
        {
            // The control must be read on its UI thread, so calls from another thread re-enter
            // this method through InvokeSafe and return the string captured there.
            if (InvokeRequired)
            {
                // Starts as an empty string, so if the delegate has not run by the time InvokeSafe
                // returns, the caller gets an empty string rather than null.
                string config = string.Empty;
                this.InvokeSafe(() => config = GetConfiguration());
                return config;
            }
            // SaveConfig must run first, because the application flags below are derived from
            // _config and would otherwise reflect the previously loaded values.
            SaveConfig();

            // For example, with shifts on in a multi-user setup the flag is true, and it is false
            // whenever IsSingleUser is set, even if the stored value says otherwise.
            EvmeVio.Application.EvmeVioApplication.Instance["showWorkShiftMenu"] = !ContentConfiguration.IsSingleUser && _config.UseWorkShifts;

            // The organisation menu flag requires shifts to be in use as well, matching the rule
            // that the organisation option is only enabled while shifts are on.
            EvmeVio.Application.EvmeVioApplication.Instance["showWorkShiftMenuInOrga"] = !ContentConfiguration.IsSingleUser && _config.UseWorkShifts && _config.ShowWorkShiftsInOrganisation;

            // Unlike the shift flags, this one is not masked by the single-user check, so it
            // follows the stored value directly.
            EvmeVio.Application.EvmeVioApplication.Instance["showResources"] = _config.UseResources;
            // Observers are notified only after the three flags are set, so a listener that reads
            // them sees the new values.
            CalendarObserverService.NotifyChanges(null);

            // Serialises the same _config instance that SaveConfig just changed, so repeated calls
            // keep updating and re-serialising one object.
            return _config.ToXml();
        }

        /// <summary>
        /// Speichert die Konfiguration
        /// </summary>
        private void SaveConfig()
        {
            // Writes each weekday's times back into its existing WorkingHours entry; see
            // SaveWorkingHour for the midnight rule.
            SaveWorkingHour(DayOfWeek.Monday, _timeSpanConfigurationMonday);
            SaveWorkingHour(DayOfWeek.Tuesday, _timeSpanConfigurationTuesday);
            SaveWorkingHour(DayOfWeek.Wednesday, _timeSpanConfigurationWednesday);
            SaveWorkingHour(DayOfWeek.Thursday, _timeSpanConfigurationThursday);
            SaveWorkingHour(DayOfWeek.Friday, _timeSpanConfigurationFriday);
            SaveWorkingHour(DayOfWeek.Saturday, _timeSpanConfigurationSaturday);
            SaveWorkingHour(DayOfWeek.Sunday, _timeSpanConfigurationSunday);

            // The casts assume each combo box holds a selection; a configuration value with no
            // matching list item leaves Value null in FillInterface and makes these casts fail on
            // null.
            _config.EditingMode = ((ListItem<EditingMode>)_comboBoxConfigurationEditMode.Value).Value;
            _config.NotifyParticipant = ((ListItem<NotifyParticipant>)_comboBoxConfigurationNotifyParticipants.Value).Value;
            _config.DefaultView = ((ListItem<DefaultCalendarView>)_comboBoxConfigurationControlDefaultCalendarView.Value).Value;

            // In single-user mode these toggles still hold the false values that FillInterface
            // forced, so false is what gets stored.
            _config.UseWorkShifts = _yesNoConfigurationUseWorkShifts.Value;
            _config.ShowWorkShiftsInOrganisation = _yesNoShowShiftsInOrga.Value;

            _config.UseResources = _yesNoConfigurationUserResources.Value;
            _config.ShowResourceCompactView = _yesNoConfigurationShowResourceCompactView.Value;

            // Any index other than 1, including -1 when nothing is selected, is saved as a week
            // that starts on Monday.
            _config.IsWeekStartOnSunday = _comboBoxConfigurationWeekStart.SelectedIndex == 1;

            _config.FilterByLocation = _yesNoConfigurationFilterByLocation.Value;
        }

        /// <summary>
        /// Speichert die Zeitspanne der Öffnungszeiten
        /// </summary>
        /// <param name="day">Wochentag</param>
        /// <param name="timeSpanConfigurationControl">Zeitspannen-Steuerung</param>
        private void SaveWorkingHour(DayOfWeek day, TimeSpanConfigurationControl timeSpanConfigurationControl)
        {
            // Same first-match lookup as FillWorkingHour, so an edit always lands on the entry
            // that was shown.
            WorkingHours workingHours = _config.WorkingHours.FirstOrDefault(wh => wh.Day == day);
            // Only weekdays that already have an entry in the configuration are written back; a
            // weekday missing from WorkingHours is never added here, so edits to that day's
            // control are dropped.
            if (workingHours != null)
            {
                // The opening time is stored unchanged, with no midnight adjustment and no check
                // that it comes before the closing time.
                workingHours.Opening = timeSpanConfigurationControl.StartValue;
                // An end time of exactly midnight is stored as the last second of that same day,
                // so a closing of 00:00 means "open until end of day" rather than a zero-length or
                // negative span. Example: end 1900-01-01 00:00:00 becomes 1900-01-01 23:59:59. Any
                // other end time is stored unchanged.
                workingHours.Closing = timeSpanConfigurationControl.EndValue.TimeOfDay == TimeSpan.Zero ? timeSpanConfigurationControl.EndValue.AddDays(1).AddSeconds(-1) : timeSpanConfigurationControl.EndValue;
            }
        }

        /// <summary>
        /// Ressourcen werden bereinigt
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen freigegeben werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // components is the designer container that is passed to the radio button panels'
            // constructors; it is only disposed when managed resources are being released.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class is disposed in both cases, including when disposing is false.
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The toolbars, spacer, scroll panel and radio button panels are only created, sized and
        /// placed in InitializeComponent; the other methods use only the configuration rows, the
        /// headline and the help browser.
        /// </summary>
        private EvmeVioToolBar _evmeVioToolPanel;
        private VerticalControlSpace _spacer;
        /// <summary>
        /// Shows the calendar help page that Initialize navigates to, placed to the right of the
        /// 10-pixel spacer at X 460.
        /// </summary>
        private System.Windows.Forms.WebBrowser _help;
        private TimeSpanConfigurationControl _timeSpanConfigurationSaturday;
        private TimeSpanConfigurationControl _timeSpanConfigurationFriday;
        private TimeSpanConfigurationControl _timeSpanConfigurationThursday;
        private TimeSpanConfigurationControl _timeSpanConfigurationWednesday;
        private TimeSpanConfigurationControl _timeSpanConfigurationTuesday;
        private TimeSpanConfigurationControl _timeSpanConfigurationMonday;
        private HeadlineLabel _headlineOpeningTimes;
        private ComboBoxConfigurationControl _comboBoxConfigurationNotifyParticipants;
        private ComboBoxConfigurationControl _comboBoxConfigurationEditMode;
        /// <summary>
        /// Holds every configuration row. Its height of 540 is shorter than the stacked rows, whose
        /// last one (Sunday) starts at Y 1079 and ends at 1149, so AutoScroll is what makes the
        /// lower rows reachable.
        /// </summary>
        private System.Windows.Forms.Panel _scrollPanel;
        private TimeSpanConfigurationControl _timeSpanConfigurationSunday;
        private EvmeVioToolBar evmeVioToolBar1;
        private YesNoConfigurationControl _yesNoConfigurationUseWorkShifts;
        private YesNoConfigurationControl _yesNoShowShiftsInOrga;
        private EvmeVioRadioButtonPanel _buttonPanel;
        private YesNoConfigurationControl _yesNoConfigurationUserResources;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel6;
        private YesNoConfigurationControl _yesNoConfigurationShowResourceCompactView;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel7;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel1;
        /// <summary>
        /// Carries Monday and Sunday as strings added in Initialize; its designer Value and
        /// SelectedIndex defaults are replaced by the index that FillInterface sets.
        /// </summary>
        private ComboBoxConfigurationControl _comboBoxConfigurationWeekStart;
        private YesNoConfigurationControl _yesNoConfigurationFilterByLocation;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel9;
        private EvmeVioRadioButtonPanel evmeVioRadioButtonPanel2;
        /// <summary>
        /// Sits at Y 149, between the notify-participants row at 79 and the work-shift toggle at
        /// 220, and it is disabled for single users in Initialize.
        /// </summary>
        private ComboBoxConfigurationControl _comboBoxConfigurationControlDefaultCalendarView;

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._help = new System.Windows.Forms.WebBrowser();
            this._scrollPanel = new System.Windows.Forms.Panel();
            this._yesNoConfigurationFilterByLocation = new YesNoConfigurationControl();
            this.evmeVioRadioButtonPanel9 = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel2 = new EvmeVioRadioButtonPanel(this.components);
            this._comboBoxConfigurationWeekStart = new ComboBoxConfigurationControl();
            this._headlineOpeningTimes = new HeadlineLabel();
            this._yesNoConfigurationShowResourceCompactView = new YesNoConfigurationControl();
            this.evmeVioRadioButtonPanel7 = new EvmeVioRadioButtonPanel(this.components);
            this.evmeVioRadioButtonPanel1 = new EvmeVioRadioButtonPanel(this.components);
            this._yesNoConfigurationUserResources = new YesNoConfigurationControl();
            this.evmeVioRadioButtonPanel6 = new EvmeVioRadioButtonPanel(this.components);
            this._yesNoShowShiftsInOrga = new YesNoConfigurationControl();
            this._buttonPanel = new EvmeVioRadioButtonPanel(this.components);
            this._yesNoConfigurationUseWorkShifts = new YesNoConfigurationControl();
            this._timeSpanConfigurationSunday = new TimeSpanConfigurationControl();
            this._comboBoxConfigurationEditMode = new ComboBoxConfigurationControl();
            this._timeSpanConfigurationSaturday = new TimeSpanConfigurationControl();
            this._comboBoxConfigurationNotifyParticipants = new ComboBoxConfigurationControl();
            this._timeSpanConfigurationFriday = new TimeSpanConfigurationControl();
            this._timeSpanConfigurationThursday = new TimeSpanConfigurationControl();
            this._timeSpanConfigurationMonday = new TimeSpanConfigurationControl();
            this._timeSpanConfigurationWednesday = new TimeSpanConfigurationControl();
            this._timeSpanConfigurationTuesday = new TimeSpanConfigurationControl();
            this._spacer = new VerticalControlSpace();
            this._evmeVioToolPanel = new EvmeVioToolBar();
            this.evmeVioToolBar1 = new EvmeVioToolBar();
            this._comboBoxConfigurationControlDefaultCalendarView = new ComboBoxConfigurationControl();
            this._scrollPanel.SuspendLayout();
            this._yesNoConfigurationFilterByLocation.SuspendLayout();
            this._yesNoConfigurationShowResourceCompactView.SuspendLayout();
            this._yesNoConfigurationUserResources.SuspendLayout();
            this._yesNoShowShiftsInOrga.SuspendLayout();
            this.SuspendLayout();
            // 
            // _help
            // 
            this._help.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) |
            System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._help.Location = new System.Drawing.Point(460, 60);
            this._help.MinimumSize = new System.Drawing.Size(20, 20);
            this._help.Name = "_help";
            this._help.Size = new System.Drawing.Size(414, 540);
            this._help.TabIndex = 56;
            // 
            // _scrollPanel
            // 
            this._scrollPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._scrollPanel.AutoScroll = true;
            this._scrollPanel.Controls.Add(this._comboBoxConfigurationControlDefaultCalendarView);
            this._scrollPanel.Controls.Add(this._yesNoConfigurationFilterByLocation);
            this._scrollPanel.Controls.Add(this._comboBoxConfigurationWeekStart);
            this._scrollPanel.Controls.Add(this._headlineOpeningTimes);
            this._scrollPanel.Controls.Add(this._yesNoConfigurationShowResourceCompactView);
            this._scrollPanel.Controls.Add(this._yesNoConfigurationUserResources);
            this._scrollPanel.Controls.Add(this._yesNoShowShiftsInOrga);
            this._scrollPanel.Controls.Add(this._yesNoConfigurationUseWorkShifts);
            this._scrollPanel.Controls.Add(this._timeSpanConfigurationSunday);
            this._scrollPanel.Controls.Add(this._comboBoxConfigurationEditMode);
            this._scrollPanel.Controls.Add(this._timeSpanConfigurationSaturday);
            this._scrollPanel.Controls.Add(this._comboBoxConfigurationNotifyParticipants);
            this._scrollPanel.Controls.Add(this._timeSpanConfigurationFriday);
            this._scrollPanel.Controls.Add(this._timeSpanConfigurationThursday);
            this._scrollPanel.Controls.Add(this._timeSpanConfigurationMonday);
            this._scrollPanel.Controls.Add(this._timeSpanConfigurationWednesday);
            this._scrollPanel.Controls.Add(this._timeSpanConfigurationTuesday);
            this._scrollPanel.Location = new System.Drawing.Point(0, 60);
            this._scrollPanel.Name = "_scrollPanel";
            this._scrollPanel.Size = new System.Drawing.Size(450, 540);
            this._scrollPanel.TabIndex = 75;
            // 
            // _yesNoConfigurationFilterByLocation
            // 
            this._yesNoConfigurationFilterByLocation.BackColor = System.Drawing.Color.White;
            this._yesNoConfigurationFilterByLocation.Controls.Add(this.evmeVioRadioButtonPanel9);
            this._yesNoConfigurationFilterByLocation.Controls.Add(this.evmeVioRadioButtonPanel2);
            this._yesNoConfigurationFilterByLocation.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._yesNoConfigurationFilterByLocation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._yesNoConfigurationFilterByLocation.Label = "Nur Teammitglieder vom aktuellen Standort anzeigen";
            this._yesNoConfigurationFilterByLocation.Location = new System.Drawing.Point(0, 500);
            this._yesNoConfigurationFilterByLocation.Name = "_yesNoConfigurationFilterByLocation";
            this._yesNoConfigurationFilterByLocation.Size = new System.Drawing.Size(450, 70);
            this._yesNoConfigurationFilterByLocation.TabIndex = 80;
            this._yesNoConfigurationFilterByLocation.Value = false;
            // 
            // evmeVioRadioButtonPanel9
            // 
            this.evmeVioRadioButtonPanel9.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel9.Buttons = null;
            this.evmeVioRadioButtonPanel9.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel9.Name = "evmeVioRadioButtonPanel9";
            this.evmeVioRadioButtonPanel9.RadioButtonStyle = Style.Controls.EvmeVioRadioButtonStyle.Switch;
            this.evmeVioRadioButtonPanel9.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel9.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel9.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel2
            // 
            this.evmeVioRadioButtonPanel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel2.Buttons = null;
            this.evmeVioRadioButtonPanel2.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel2.Name = "evmeVioRadioButtonPanel2";
            this.evmeVioRadioButtonPanel2.RadioButtonStyle = Style.Controls.EvmeVioRadioButtonStyle.Switch;
            this.evmeVioRadioButtonPanel2.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel2.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel2.TabIndex = 2;
            // 
            // _comboBoxConfigurationWeekStart
            // 
            this._comboBoxConfigurationWeekStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._comboBoxConfigurationWeekStart.BackColor = System.Drawing.Color.White;
            this._comboBoxConfigurationWeekStart.DataSource = null;
            this._comboBoxConfigurationWeekStart.DisplayMember = "";
            this._comboBoxConfigurationWeekStart.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._comboBoxConfigurationWeekStart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._comboBoxConfigurationWeekStart.Label = "Wochenbeginn";
            this._comboBoxConfigurationWeekStart.Location = new System.Drawing.Point(0, 570);
            this._comboBoxConfigurationWeekStart.Name = "_comboBoxConfigurationWeekStart";
            this._comboBoxConfigurationWeekStart.SelectedIndex = -1;
            this._comboBoxConfigurationWeekStart.SelectedItem = null;
            this._comboBoxConfigurationWeekStart.Size = new System.Drawing.Size(450, 70);
            this._comboBoxConfigurationWeekStart.TabIndex = 79;
            this._comboBoxConfigurationWeekStart.Value = null;
            // 
            // _headlineOpeningTimes
            // 
            this._headlineOpeningTimes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._headlineOpeningTimes.Location = new System.Drawing.Point(0, 639);
            this._headlineOpeningTimes.Name = "_headlineOpeningTimes";
            this._headlineOpeningTimes.Size = new System.Drawing.Size(450, 20);
            this._headlineOpeningTimes.TabIndex = 68;
            this._headlineOpeningTimes.Text = "Öffnungs / Arbeitszeiten";
            // 
            // _yesNoConfigurationShowResourceCompactView
            // 
            this._yesNoConfigurationShowResourceCompactView.BackColor = System.Drawing.Color.White;
            this._yesNoConfigurationShowResourceCompactView.Controls.Add(this.evmeVioRadioButtonPanel7);
            this._yesNoConfigurationShowResourceCompactView.Controls.Add(this.evmeVioRadioButtonPanel1);
            this._yesNoConfigurationShowResourceCompactView.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._yesNoConfigurationShowResourceCompactView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._yesNoConfigurationShowResourceCompactView.Label = "Ressourcenübersicht bei Terminen anzeigen";
            this._yesNoConfigurationShowResourceCompactView.Location = new System.Drawing.Point(0, 430);
            this._yesNoConfigurationShowResourceCompactView.Name = "_yesNoConfigurationShowResourceCompactView";
            this._yesNoConfigurationShowResourceCompactView.Size = new System.Drawing.Size(450, 70);
            this._yesNoConfigurationShowResourceCompactView.TabIndex = 78;
            this._yesNoConfigurationShowResourceCompactView.Value = false;
            // 
            // evmeVioRadioButtonPanel7
            // 
            this.evmeVioRadioButtonPanel7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel7.Buttons = null;
            this.evmeVioRadioButtonPanel7.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel7.Name = "evmeVioRadioButtonPanel7";
            this.evmeVioRadioButtonPanel7.RadioButtonStyle = Style.Controls.EvmeVioRadioButtonStyle.Switch;
            this.evmeVioRadioButtonPanel7.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel7.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel7.TabIndex = 2;
            // 
            // evmeVioRadioButtonPanel1
            // 
            this.evmeVioRadioButtonPanel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel1.Buttons = null;
            this.evmeVioRadioButtonPanel1.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel1.Name = "evmeVioRadioButtonPanel1";
            this.evmeVioRadioButtonPanel1.RadioButtonStyle = Style.Controls.EvmeVioRadioButtonStyle.Switch;
            this.evmeVioRadioButtonPanel1.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel1.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel1.TabIndex = 2;
            // 
            // _yesNoConfigurationUserResources
            // 
            this._yesNoConfigurationUserResources.BackColor = System.Drawing.Color.White;
            this._yesNoConfigurationUserResources.Controls.Add(this.evmeVioRadioButtonPanel6);
            this._yesNoConfigurationUserResources.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._yesNoConfigurationUserResources.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._yesNoConfigurationUserResources.Label = "Ressourcen verwenden";
            this._yesNoConfigurationUserResources.Location = new System.Drawing.Point(0, 360);
            this._yesNoConfigurationUserResources.Name = "_yesNoConfigurationUserResources";
            this._yesNoConfigurationUserResources.Size = new System.Drawing.Size(450, 70);
            this._yesNoConfigurationUserResources.TabIndex = 77;
            this._yesNoConfigurationUserResources.Value = false;
            this._yesNoConfigurationUserResources.ValueChanged += new System.EventHandler(this.YesNoConfigurationUserResourcesValueChanged);
            // 
            // evmeVioRadioButtonPanel6
            // 
            this.evmeVioRadioButtonPanel6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.evmeVioRadioButtonPanel6.Buttons = null;
            this.evmeVioRadioButtonPanel6.Location = new System.Drawing.Point(320, 10);
            this.evmeVioRadioButtonPanel6.Name = "evmeVioRadioButtonPanel6";
            this.evmeVioRadioButtonPanel6.RadioButtonStyle = Style.Controls.EvmeVioRadioButtonStyle.Switch;
            this.evmeVioRadioButtonPanel6.SelectedIndex = -1;
            this.evmeVioRadioButtonPanel6.Size = new System.Drawing.Size(110, 50);
            this.evmeVioRadioButtonPanel6.TabIndex = 2;
            // 
            // _yesNoShowShiftsInOrga
            // 
            this._yesNoShowShiftsInOrga.BackColor = System.Drawing.Color.White;
            this._yesNoShowShiftsInOrga.Controls.Add(this._buttonPanel);
            this._yesNoShowShiftsInOrga.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._yesNoShowShiftsInOrga.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._yesNoShowShiftsInOrga.Label = "Schichten unter Organisation anzeigen";
            this._yesNoShowShiftsInOrga.Location = new System.Drawing.Point(0, 290);
            this._yesNoShowShiftsInOrga.Name = "_yesNoShowShiftsInOrga";
            this._yesNoShowShiftsInOrga.Size = new System.Drawing.Size(450, 70);
            this._yesNoShowShiftsInOrga.TabIndex = 76;
            this._yesNoShowShiftsInOrga.Value = false;
            // 
            // _buttonPanel
            // 
            this._buttonPanel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._buttonPanel.Buttons = null;
            this._buttonPanel.Location = new System.Drawing.Point(320, 10);
            this._buttonPanel.Name = "_buttonPanel";
            this._buttonPanel.RadioButtonStyle = Style.Controls.EvmeVioRadioButtonStyle.Switch;
            this._buttonPanel.SelectedIndex = -1;
            this._buttonPanel.Size = new System.Drawing.Size(110, 50);
            this._buttonPanel.TabIndex = 2;
            // 
            // _yesNoConfigurationUseWorkShifts
            // 
            this._yesNoConfigurationUseWorkShifts.BackColor = System.Drawing.Color.White;
            this._yesNoConfigurationUseWorkShifts.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._yesNoConfigurationUseWorkShifts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._yesNoConfigurationUseWorkShifts.Label = "Schichten verwenden";
            this._yesNoConfigurationUseWorkShifts.Location = new System.Drawing.Point(0, 220);
            this._yesNoConfigurationUseWorkShifts.Name = "_yesNoConfigurationUseWorkShifts";
            this._yesNoConfigurationUseWorkShifts.Size = new System.Drawing.Size(450, 70);
            this._yesNoConfigurationUseWorkShifts.TabIndex = 0;
            this._yesNoConfigurationUseWorkShifts.Value = false;
            this._yesNoConfigurationUseWorkShifts.ValueChanged += new System.EventHandler(this.YesNoConfigurationUseWorkShiftsValueChanged);
            // 
            // _timeSpanConfigurationSunday
            // 
            this._timeSpanConfigurationSunday.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._timeSpanConfigurationSunday.BackColor = System.Drawing.Color.White;
            this._timeSpanConfigurationSunday.EndValue = new System.DateTime(1900, 1, 1, 17, 0, 0, 0);
            this._timeSpanConfigurationSunday.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._timeSpanConfigurationSunday.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._timeSpanConfigurationSunday.Label = "Sonntag";
            this._timeSpanConfigurationSunday.Location = new System.Drawing.Point(0, 1079);
            this._timeSpanConfigurationSunday.Name = "_timeSpanConfigurationSunday";
            this._timeSpanConfigurationSunday.Size = new System.Drawing.Size(450, 70);
            this._timeSpanConfigurationSunday.StartValue = new System.DateTime(1900, 1, 1, 9, 0, 0, 0);
            this._timeSpanConfigurationSunday.TabIndex = 75;
            // 
            // _comboBoxConfigurationEditMode
            // 
            this._comboBoxConfigurationEditMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._comboBoxConfigurationEditMode.BackColor = System.Drawing.Color.White;
            this._comboBoxConfigurationEditMode.DataSource = null;
            this._comboBoxConfigurationEditMode.DisplayMember = "";
            this._comboBoxConfigurationEditMode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._comboBoxConfigurationEditMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._comboBoxConfigurationEditMode.Label = "Bearbeitungsmodus";
            this._comboBoxConfigurationEditMode.Location = new System.Drawing.Point(0, 9);
            this._comboBoxConfigurationEditMode.Name = "_comboBoxConfigurationEditMode";
            this._comboBoxConfigurationEditMode.SelectedIndex = -1;
            this._comboBoxConfigurationEditMode.SelectedItem = null;
            this._comboBoxConfigurationEditMode.Size = new System.Drawing.Size(450, 70);
            this._comboBoxConfigurationEditMode.TabIndex = 66;
            this._comboBoxConfigurationEditMode.Value = null;
            // 
            // _timeSpanConfigurationSaturday
            // 
            this._timeSpanConfigurationSaturday.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._timeSpanConfigurationSaturday.BackColor = System.Drawing.Color.White;
            this._timeSpanConfigurationSaturday.EndValue = new System.DateTime(1900, 1, 1, 17, 0, 0, 0);
            this._timeSpanConfigurationSaturday.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._timeSpanConfigurationSaturday.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._timeSpanConfigurationSaturday.Label = "Samstag";
            this._timeSpanConfigurationSaturday.Location = new System.Drawing.Point(0, 1009);
            this._timeSpanConfigurationSaturday.Name = "_timeSpanConfigurationSaturday";
            this._timeSpanConfigurationSaturday.Size = new System.Drawing.Size(450, 70);
            this._timeSpanConfigurationSaturday.StartValue = new System.DateTime(1900, 1, 1, 9, 0, 0, 0);
            this._timeSpanConfigurationSaturday.TabIndex = 74;
            // 
            // _comboBoxConfigurationNotifyParticipants
            // 
            this._comboBoxConfigurationNotifyParticipants.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._comboBoxConfigurationNotifyParticipants.BackColor = System.Drawing.Color.White;
            this._comboBoxConfigurationNotifyParticipants.DataSource = null;
            this._comboBoxConfigurationNotifyParticipants.DisplayMember = "";
            this._comboBoxConfigurationNotifyParticipants.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._comboBoxConfigurationNotifyParticipants.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._comboBoxConfigurationNotifyParticipants.Label = "Teilnehmer per E-Mail Informieren";
            this._comboBoxConfigurationNotifyParticipants.Location = new System.Drawing.Point(0, 79);
            this._comboBoxConfigurationNotifyParticipants.Name = "_comboBoxConfigurationNotifyParticipants";
            this._comboBoxConfigurationNotifyParticipants.SelectedIndex = -1;
            this._comboBoxConfigurationNotifyParticipants.SelectedItem = null;
            this._comboBoxConfigurationNotifyParticipants.Size = new System.Drawing.Size(450, 70);
            this._comboBoxConfigurationNotifyParticipants.TabIndex = 67;
            this._comboBoxConfigurationNotifyParticipants.Value = null;
            // 
            // _timeSpanConfigurationFriday
            // 
            this._timeSpanConfigurationFriday.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._timeSpanConfigurationFriday.BackColor = System.Drawing.Color.White;
            this._timeSpanConfigurationFriday.EndValue = new System.DateTime(1900, 1, 1, 17, 0, 0, 0);
            this._timeSpanConfigurationFriday.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._timeSpanConfigurationFriday.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._timeSpanConfigurationFriday.Label = "Freitag";
            this._timeSpanConfigurationFriday.Location = new System.Drawing.Point(0, 939);
            this._timeSpanConfigurationFriday.Name = "_timeSpanConfigurationFriday";
            this._timeSpanConfigurationFriday.Size = new System.Drawing.Size(450, 70);
            this._timeSpanConfigurationFriday.StartValue = new System.DateTime(1900, 1, 1, 9, 0, 0, 0);
            this._timeSpanConfigurationFriday.TabIndex = 73;
            // 
            // _timeSpanConfigurationThursday
            // 
            this._timeSpanConfigurationThursday.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._timeSpanConfigurationThursday.BackColor = System.Drawing.Color.White;
            this._timeSpanConfigurationThursday.EndValue = new System.DateTime(1900, 1, 1, 17, 0, 0, 0);
            this._timeSpanConfigurationThursday.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._timeSpanConfigurationThursday.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._timeSpanConfigurationThursday.Label = "Donnerstag";
            this._timeSpanConfigurationThursday.Location = new System.Drawing.Point(0, 869);
            this._timeSpanConfigurationThursday.Name = "_timeSpanConfigurationThursday";
            this._timeSpanConfigurationThursday.Size = new System.Drawing.Size(450, 70);
            this._timeSpanConfigurationThursday.StartValue = new System.DateTime(1900, 1, 1, 9, 0, 0, 0);
            this._timeSpanConfigurationThursday.TabIndex = 72;
            // 
            // _timeSpanConfigurationMonday
            // 
            this._timeSpanConfigurationMonday.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._timeSpanConfigurationMonday.BackColor = System.Drawing.Color.White;
            this._timeSpanConfigurationMonday.EndValue = new System.DateTime(1900, 1, 1, 17, 0, 0, 0);
            this._timeSpanConfigurationMonday.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._timeSpanConfigurationMonday.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._timeSpanConfigurationMonday.Label = "Montag";
            this._timeSpanConfigurationMonday.Location = new System.Drawing.Point(0, 659);
            this._timeSpanConfigurationMonday.Name = "_timeSpanConfigurationMonday";
            this._timeSpanConfigurationMonday.Size = new System.Drawing.Size(450, 70);
            this._timeSpanConfigurationMonday.StartValue = new System.DateTime(1900, 1, 1, 9, 0, 0, 0);
            this._timeSpanConfigurationMonday.TabIndex = 69;
            // 
            // _timeSpanConfigurationWednesday
            // 
            this._timeSpanConfigurationWednesday.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._timeSpanConfigurationWednesday.BackColor = System.Drawing.Color.White;
            this._timeSpanConfigurationWednesday.EndValue = new System.DateTime(1900, 1, 1, 17, 0, 0, 0);
            this._timeSpanConfigurationWednesday.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._timeSpanConfigurationWednesday.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._timeSpanConfigurationWednesday.Label = "Mittwoch";
            this._timeSpanConfigurationWednesday.Location = new System.Drawing.Point(0, 799);
            this._timeSpanConfigurationWednesday.Name = "_timeSpanConfigurationWednesday";
            this._timeSpanConfigurationWednesday.Size = new System.Drawing.Size(450, 70);
            this._timeSpanConfigurationWednesday.StartValue = new System.DateTime(1900, 1, 1, 9, 0, 0, 0);
            this._timeSpanConfigurationWednesday.TabIndex = 71;
            // 
            // _timeSpanConfigurationTuesday
            // 
            this._timeSpanConfigurationTuesday.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._timeSpanConfigurationTuesday.BackColor = System.Drawing.Color.White;
            this._timeSpanConfigurationTuesday.EndValue = new System.DateTime(1900, 1, 1, 17, 0, 0, 0);
            this._timeSpanConfigurationTuesday.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._timeSpanConfigurationTuesday.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._timeSpanConfigurationTuesday.Label = "Dienstag";
            this._timeSpanConfigurationTuesday.Location = new System.Drawing.Point(0, 729);
            this._timeSpanConfigurationTuesday.Name = "_timeSpanConfigurationTuesday";
            this._timeSpanConfigurationTuesday.Size = new System.Drawing.Size(450, 70);
            this._timeSpanConfigurationTuesday.StartValue = new System.DateTime(1900, 1, 1, 9, 0, 0, 0);
            this._timeSpanConfigurationTuesday.TabIndex = 70;
            // 
            // _spacer
            // 
            this._spacer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._spacer.Location = new System.Drawing.Point(450, 0);
            this._spacer.Name = "_spacer";
            this._spacer.Size = new System.Drawing.Size(10, 600);
            this._spacer.SpacerMode = Style.Controls.SpacerMode.Block;
            this._spacer.TabIndex = 55;
            // 
            // _evmeVioToolPanel
            // 
            this._evmeVioToolPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._evmeVioToolPanel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._evmeVioToolPanel.DrawBackground = true;
            this._evmeVioToolPanel.DrawBottomLine = false;
            this._evmeVioToolPanel.Location = new System.Drawing.Point(460, 0);
            this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
            this._evmeVioToolPanel.Size = new System.Drawing.Size(414, 60);
            this._evmeVioToolPanel.TabIndex = 48;
            // 
            // evmeVioToolBar1
            // 
            this.evmeVioToolBar1.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.evmeVioToolBar1.DrawBackground = true;
            this.evmeVioToolBar1.DrawBottomLine = true;
            this.evmeVioToolBar1.Location = new System.Drawing.Point(0, 0);
            this.evmeVioToolBar1.Name = "evmeVioToolBar1";
            this.evmeVioToolBar1.Size = new System.Drawing.Size(450, 60);
            this.evmeVioToolBar1.TabIndex = 49;
            // 
            // _comboBoxConfigurationControlDefaultCalendarView
            // 
            this._comboBoxConfigurationControlDefaultCalendarView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._comboBoxConfigurationControlDefaultCalendarView.BackColor = System.Drawing.Color.White;
            this._comboBoxConfigurationControlDefaultCalendarView.DataSource = null;
            this._comboBoxConfigurationControlDefaultCalendarView.DisplayMember = "";
            this._comboBoxConfigurationControlDefaultCalendarView.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._comboBoxConfigurationControlDefaultCalendarView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this._comboBoxConfigurationControlDefaultCalendarView.Label = "Kalender zuerst öffnen in...";
            this._comboBoxConfigurationControlDefaultCalendarView.Location = new System.Drawing.Point(0, 149);
            this._comboBoxConfigurationControlDefaultCalendarView.Name = "_comboBoxConfigurationControlDefaultCalendarView";
            this._comboBoxConfigurationControlDefaultCalendarView.SelectedIndex = -1;
            this._comboBoxConfigurationControlDefaultCalendarView.SelectedItem = null;
            this._comboBoxConfigurationControlDefaultCalendarView.Size = new System.Drawing.Size(450, 70);
            this._comboBoxConfigurationControlDefaultCalendarView.TabIndex = 81;
            this._comboBoxConfigurationControlDefaultCalendarView.Value = null;
            // 
            // CalendarConfigurationControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.evmeVioToolBar1);
            this.Controls.Add(this._scrollPanel);
            this.Controls.Add(this._spacer);
            this.Controls.Add(this._help);
            this.Controls.Add(this._evmeVioToolPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "CalendarConfigurationControl";
            this.Size = new System.Drawing.Size(874, 600);
            this._scrollPanel.ResumeLayout(false);
            this._yesNoConfigurationFilterByLocation.ResumeLayout(false);
            this._yesNoConfigurationShowResourceCompactView.ResumeLayout(false);
            this._yesNoConfigurationUserResources.ResumeLayout(false);
            this._yesNoShowShiftsInOrga.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
