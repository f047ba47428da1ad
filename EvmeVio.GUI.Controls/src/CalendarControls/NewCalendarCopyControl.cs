/*
 * Collects the options for copying calendar data from the period that starts at BeginDate, shows a
 * plain-language summary of the copy as it stands, and hands the result over as a
 * CalendarCopyTask. The constructors build the child controls first. Init then localizes the
 * captions, fills the period combo and the list of target team members, and applies one of two
 * presets of checkbox states. CheckedChanged handlers keep dependent options consistent:
 * attendance needs participants, participants and resources need appointments, and trainer
 * attendance and shift deletion need workshifts. Changes to the period, the two number boxes or
 * the target list are wired to UpdateCopyCaption, which rebuilds the summary. A click fills
 * CopyTask from the current control state and then raises CopyClicked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;
using static EvmeVio.Localization.Tools;
using EvmeVio.GUI.Controls.TouchControls;
using LocalizedTexts = EvmeVio.Localization.Application;


namespace EvmeVio.GUI.Controls.CalendarControls
{
    /// <summary>
    /// Control for copying appointments from one period to another.
    /// </summary>
    public class NewCalendarCopyControl : UserControl
    {
        #region public

        #region properties

        /// <summary>
        /// Stays null until the first click on the copy button. Each later click replaces it with a
        /// new task, so a subscriber should read it inside the CopyClicked handler.
        /// </summary>
        public CalendarCopyTask CopyTask;

        /// <summary>
        /// Set only by the two-argument constructor. It becomes the task's SourceDate, the
        /// reference date in the summary and the source weekday for the DayOfWeek period.
        /// </summary>
        public DateTime BeginDate { get; }

        /// <summary>
        /// Sets the period at which the <c>NewCalendarCopyControl</c> operates
        /// </summary>
        public CalendarPeriod CalendarPeriod
        {
            // Write-only. The value is matched against the CalendarPeriod stored as DataObject in
            // each period combo item, and a matching item becomes the selection, which fires
            // UpdateCopyCaption.
            set
            {
                foreach (ComboBoxItem item in _comboBoxSelectPeriod.Items)
                {
                    // If no item matches, the current selection stays as it is.
                    if (((CalendarPeriod)item.DataObject) == value)
                        _comboBoxSelectPeriod.SelectedItem = item;
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised with the copy button as sender, after CopyTask has been rebuilt.
        /// </summary>
        public event EventHandler CopyClicked;

        #endregion

        #endregion

        #region Tooltips

        /// <summary>
        /// Holds the single tooltip that Init attaches to the copy-attendance checkbox.
        /// </summary>
        ToolTip Tooltip = new ToolTip();

        #endregion

        #region Constructors

        /// <summary>
        /// Uses the CopyAppointments preset for the checkbox states.
        /// </summary>
        public NewCalendarCopyControl()
        {
            InitializeComponent();
            // This constructor leaves BeginDate at default(DateTime), which then appears as the
            // reference date and source weekday.
            Init(InitialParameterSets.CopyAppointments);
        }

        public NewCalendarCopyControl(DateTime beginDate, InitialParameterSets initialParameters)
        {
            // Must run before Init, because Init writes captions, items and checked states into
            // the controls that InitializeComponent creates.
            InitializeComponent();
            BeginDate = beginDate;
            Init(initialParameters);
        }

        #region Members

        /// <summary>
        /// The order matters. Captions and lists are filled first, and the checkbox presets come
        /// last, so the handlers that the presets fire act on fully built controls.
        /// </summary>
        void Init(InitialParameterSets initialParameters)
        {
            //Localize strings
            _checkBoxCopyParticipants.Text = LocalizedTexts.NewCalendarCopyControl_CopyParticipants;
            _checkBoxCopyWorkshifts.Text = LocalizedTexts.NewCalendarCopyControl_CopyWorkshifts;
            _checkBoxCopyTrainerAttendance.Text = LocalizedTexts.NewCalendarCopyControl_CopyTrainerAttendance;
            _checkBoxCopyAppointments.Text = LocalizedTexts.NewCalendarCopyControl_CopyAppointments;
            _checkBoxCopyAttendance.Text = LocalizedTexts.NewCalendarCopyControl_CopyAttendance;
            _checkBoxCopyResources.Text = LocalizedTexts.NewCalendarCopyControl_CopyResources;
            _checkBoxSourceTeamMemberSelected.Text = LocalizedTexts.NewCalendarCopyControl_SourceTeamMemberSelected;
            _checkBoxDeleteShifts.Text = LocalizedTexts.NewCalendarCopyControl_DeleteSchifts;
            _checkBoxSelectAllTeamMembers.Text = LocalizedTexts.NewCalendarCopyControl_SelectAllTeamMembers;
            _labelNumberOfCopies.Text = LocalizedTexts.NewCalendarCopyControl_NumberOfCopies;
            _labelInterleaving.Text = LocalizedTexts.NewCalendarCopyControl_Interleaving;
            _labelPeriod.Text = LocalizedTexts.NewCalendarCopyControl_Period;
            _labelSelectTargetsHeadline.Text = LocalizedTexts.NewCalendarCopyControl_SelectedTargetsHeadline;
            _labelSelectSpecialSourceEndOfSentence.Text = LocalizedTexts.NewCalendarCopyControl_LabelSelectSpecialSourceEndOfSentence;
            _buttonCopy.Text = LocalizedTexts.NewCalendarCopyControl_ButtonCopy;
            // The tooltip shows the warning text attached to copying attendance.
            Tooltip.SetToolTip(_checkBoxCopyAttendance, LocalizedTexts.CopyAppointment_WarnAttendeeDescription);

            // GetPeriod and the CalendarPeriod setter read these items back as ComboBoxItem
            // objects whose DataObject is a CalendarPeriod.
            Localization.Tools.FillComboBox<CalendarPeriod>(_comboBoxSelectPeriod);
            // The target list is filled only here, once per control. Later changes to team members
            // or location are not reflected until a new control is built.
            FillCheckedListBoxCopyTargets();
            BackColor = EvmeVioStyle.Background;

            // The presets depend on the designer defaults from InitializeComponent. Workshifts,
            // appointments, resources, trainer attendance and delete shifts start checked, so only
            // assignments that change a value fire a handler.
            InitCopyParameters(initialParameters);
        }

        private void InitCopyParameters(InitialParameterSets initialParameters)
        {
            if (initialParameters == InitialParameterSets.CopyAppointments)
            {
                // Assignments chain from right to left. Checking the workshifts box fires its
                // handler, which also enables trainer attendance and shift deletion.
                _checkBoxDeleteShifts.Enabled = _checkBoxCopyWorkshifts.Checked = _checkBoxCopyTrainerAttendance.Enabled = true;
                _checkBoxDeleteShifts.Checked = _checkBoxCopyTrainerAttendance.Checked = true;
                // Clearing appointments fires its handler, which disables participants and
                // resources and clears participants, attendance and resources as well.
                _checkBoxCopyResources.Checked = _checkBoxCopyAppointments.Checked = false;
            }
            else
            {
                // Appointments is already checked by the designer, so this assignment changes
                // nothing and its handler does not run. Participants and resources keep the
                // enabled state InitializeComponent gave them.
                _checkBoxCopyAppointments.Checked = true;
                // Outside the week preset no shift options apply. Unchecking workshifts also
                // disables its dependent boxes through the handler.
                _checkBoxDeleteShifts.Enabled = _checkBoxCopyWorkshifts.Checked = _checkBoxCopyTrainerAttendance.Enabled = false;
                _checkBoxCopyResources.Checked = _checkBoxDeleteShifts.Checked = _checkBoxCopyTrainerAttendance.Checked = false;
            }
        }

        /// <summary>
        /// Queries the user manager again on each call, so the target list and the source combo are
        /// built from separate snapshots.
        /// </summary>
        List<ITeamMember> GetAvailableTeamMembers()
        {
            var currentTeamMember = EvmeVioApplication.Instance.CalendarManager.CurrentTeamMember;
            List<ITeamMember> teamMembers = new List<ITeamMember>();
            //Hide teamMembers wich are not visible in calendar
            teamMembers.AddRange(EvmeVioApplication.Instance.UserManager.GetTeamMembers(false).Where(tm => tm.ShowInCalendar != CalendarVisibility.CalendarOff));

            //Sort teammembers
            teamMembers.Sort((a, b) => TeamMemberDatabaseObject.TeamMemberComparer(a, b));

            // Without location filtering, or when the current location id is null or empty, every
            // calendar-visible member is returned unfiltered.
            if (EvmeVioApplication.Instance.CalendarManager.Configuration.FilterByLocation)
            {
                //update filter (needed for MultiLocationClients)
                if (!string.IsNullOrEmpty(EvmeVioApplication.Instance?.CRM?.CurrentLocation?.Id))
                {
                    // Members without a location stay visible at every location. The others appear
                    // only at the current location.
                    teamMembers = teamMembers.Where(t => string.IsNullOrEmpty(t.CRMLocationId) || t.CRMLocationId == EvmeVioApplication.Instance?.CRM?.CurrentLocation?.Id).ToList();
                }
            }

            return teamMembers;
        }

        private void FillCheckedListBoxCopyTargets()
        {
            var teamMembers = GetAvailableTeamMembers();

            // Items are only appended. This method is meant to run on the empty list during Init.
            foreach (var teamMember in teamMembers)
            {
                //Item hinzufügen
                ComboBoxItem copyTarget = new ComboBoxItem(teamMember.DisplayName, teamMember);
                // The ITeamMember is stored as the item's DataObject. GetSelectedTeammembers reads
                // it back to get the id.
                _checkedListBoxCopyTargets.Items.Add(copyTarget);
            }
        }

        /// <summary>
        /// Appends to the source combo. The uncheck branch of the single-source handler clears it
        /// again, so repeated checks do not duplicate entries.
        /// </summary>
        private void FillComboBoxCopySource()
        {
            var teamMembers = GetAvailableTeamMembers();

            foreach (var teamMember in teamMembers)
            {
                //Item hinzufügen
                ComboBoxItem copyTarget = new ComboBoxItem(teamMember.DisplayName, teamMember);
                _comboBoxCopySource.Items.Add(copyTarget);
            }

            // Selecting the first entry fires SelectedIndexChanged, which puts that member's name
            // into the headline. With no entries, SelectedIndex stays -1 and the caller unchecks
            // the option.
            if (_comboBoxCopySource.Items.Count > 0)
                _comboBoxCopySource.SelectedIndex = 0;
        }

        /// <summary>
        /// Only the summary changes here, because checked attendance adds an extra line to it.
        /// </summary>
        private void _checkBoxCopyAttendance_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCopyCaption(sender, e);
        }

        private void checkBoxCopyParticipants_CheckedChanged(object sender, EventArgs e)
        {
            // Attendance can only be copied together with participants, so it is disabled and
            // cleared whenever participants are off.
            _checkBoxCopyAttendance.Enabled = _checkBoxCopyParticipants.Checked;

            if (!_checkBoxCopyAttendance.Enabled)
                _checkBoxCopyAttendance.Checked = false;

            UpdateCopyCaption(sender, e);
        }

        /// <summary>
        /// This handler does not refresh the summary itself. Clearing attendance on the line below
        /// fires the attendance handler, which does.
        /// </summary>
        private void _checkBoxCopyAppointments_CheckedChanged(object sender, EventArgs e)
        {
            // Participants, attendance and resources all belong to appointments. They are disabled
            // and cleared when appointments are not copied.
            _checkBoxCopyParticipants.Enabled = _checkBoxCopyResources.Enabled = _checkBoxCopyAppointments.Checked;
            // Participants is read before it is cleared below. After appointments are re-checked,
            // attendance stays disabled until participants is checked again.
            _checkBoxCopyAttendance.Enabled = _checkBoxCopyAppointments.Checked && _checkBoxCopyParticipants.Checked;

            if (!_checkBoxCopyAppointments.Checked)
                _checkBoxCopyResources.Checked = _checkBoxCopyAttendance.Checked = _checkBoxCopyParticipants.Checked = false;
        }

        private void _checkBoxSourceTeamMemberSelected_CheckedChanged(object sender, EventArgs e)
        {
            // Set before the combo is filled. GetSourceTeamMember treats a disabled combo as
            // having no single source, so the task follows this checkbox.
            _comboBoxCopySource.Enabled = _checkBoxSourceTeamMemberSelected.Checked;
            if (_checkBoxSourceTeamMemberSelected.Checked)
            {
                FillComboBoxCopySource();

                // With no team members available, unchecking re-enters this handler through
                // CheckedChanged. The else branch then clears and disables the combo.
                if (_comboBoxCopySource.Items.Count <= 0)
                    _checkBoxSourceTeamMemberSelected.Checked = false;

                // This runs even after the recursive uncheck. With the checkbox then unchecked, it
                // writes the plain headline again.
                UpdateLabelSelectTargetsHeadline();
            }
            else
            {
                // Clearing is needed because FillComboBoxCopySource only appends. Without it, each
                // re-check would list every member again.
                _comboBoxCopySource.Items.Clear();
                UpdateLabelSelectTargetsHeadline();
            }
        }

        private void UpdateLabelSelectTargetsHeadline()
        {
            // The single-source wording is used only while the checkbox is checked, whatever the
            // combo still holds.
            if (_checkBoxSourceTeamMemberSelected.Checked)
            {
                _labelSelectTargetsHeadline.Text = string.Format(LocalizedTexts.CopyAppointment_LabelForCopyTargetsWithSingleSource, SelectedSourceTeamMemberName());
            }
            else
            {
                _labelSelectTargetsHeadline.Text = LocalizedTexts.CopyAppointment_LabelForCopyTargets;
            }
        }

        private string SelectedSourceTeamMemberName()
        {
            // "-" stands in the headline while no source member is selected.
            return SelectedSourceTeamMember() == null ? "-" : SelectedSourceTeamMember().DisplayName;
        }

        private ITeamMember SelectedSourceTeamMember()
        {
            // The null-conditional also covers calls that happen before InitializeComponent has
            // created the combo.
            if (_comboBoxCopySource?.SelectedItem == null) return null;

            return (ITeamMember)((ComboBoxItem)_comboBoxCopySource.SelectedItem).DataObject;

        }

        private void _comboBoxCopySource_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateLabelSelectTargetsHeadline();
        }

        /// <summary>
        /// The signature matches EventHandler so that the designer can wire it directly to the
        /// period combo, both text boxes and the target list. The checkbox handlers pass their own
        /// arguments through.
        /// </summary>
        private void UpdateCopyCaption(object sender, EventArgs e)
        {
            // Passing 0 always picks the plural unit, so the label beside the spacing box reads
            // like "weeks" or "months" whatever number was typed.
            _labelInterleaveUnit.Text = GetInterleavePeriodCaption(0);
            // GetNumber also recolors each box, so every summary refresh revalidates both inputs,
            // even when the summary then stops early.
            int interleave = GetNumber(oskTextBoxCopyInterleave);
            int numberOfCopies = GetNumber(oskTextBoxNumberOfCopies);

            // Zero copies, including any invalid entry that GetNumber turned into 0, ends the
            // summary here. Nothing about targets or period is shown in that case.
            if (numberOfCopies <= 0)
            {
                labelHumanReadableCopyCommand.Text = LocalizedTexts.CopyAppointment_DoNothingCaption;
                return;
            }

            // The summary treats "select all" as having targets even before any item is marked.
            if (_checkedListBoxCopyTargets.SelectedItems.Count <= 0 && !_checkBoxSelectAllTeamMembers.Checked)
            {
                labelHumanReadableCopyCommand.Text = LocalizedTexts.CopyAppointment_NoTeamMembersToCopyTo;
                return;
            }

            // Example: Week period, 2 copies and spacing 1 give the week caption, the copy-count
            // text formatted with 2, and the one-week spacing phrase in the three slots of the
            // builder string.
            string period = GetPeriodCaption();
            string count = GetCountCaption(numberOfCopies);
            string interleaveCaption = GetInterleaveCaption(interleave);

            labelHumanReadableCopyCommand.Text = string.Format(LocalizedTexts.CopyAppointment_LabelForCopyTargets_CaptionBuilder, period, count, interleaveCaption);

            // Copying attendance adds its own line to the summary, because the checkbox's caption
            // alone does not show it.
            if (_checkBoxCopyAttendance.Checked)
                labelHumanReadableCopyCommand.Text += $"\r\n{LocalizedTexts.CopyAppointment_CopyingAttendanceDataCaption}";

            // The date uses the localized short date pattern. With the parameterless constructor
            // it shows default(DateTime).
            labelHumanReadableCopyCommand.Text += "\r\n" + string.Format(LocalizedTexts.CopyAppointment_ReferenceDate, BeginDate.ToString(LocalizationProperties.LocalizedShortDatePattern));
            // This closing notice always appears whenever the summary describes a copy.
            labelHumanReadableCopyCommand.Text += "\r\n" + LocalizedTexts.CopyAppointment_NoRecurringAppointmentsNotice;
        }

        private string GetInterleaveCaption(int interleave)
        {
            // Zero covers both an entered 0 and any invalid text, since GetNumber maps those to 0.
            if (interleave <= 0)
                return LocalizedTexts.CopyAppointment_LabelForCopyTargets_NoInterleave;

            // For a spacing of exactly 1 the singular period phrase takes the number's place and
            // the unit slot stays empty. This yields "every week" rather than "every 1 weeks".
            if (interleave == 1)
                return string.Format(LocalizedTexts.CopyAppointment_LabelForCopyTargets_Interleave, GetInterleavePeriodCaption(interleave), "");

            // Example: a spacing of 3 with Weeks selected fills the slots with 3 and the plural
            // week caption.
            return string.Format(LocalizedTexts.CopyAppointment_LabelForCopyTargets_Interleave, interleave, GetInterleavePeriodCaption(interleave));
        }

        /// <summary>
        /// Any value other than 1 picks the plural caption. Periods not listed fall back to the day
        /// captions.
        /// </summary>
        private string GetInterleavePeriodCaption(int interleave)
        {
            if (interleave == 1)
            {
                switch (GetPeriod())
                {
                    case Application.Calendar.CalendarPeriod.Month:
                        return LocalizedTexts.CopyAppointment_LabelForCopyTargets_InterleaveOneMonth;
                    case Application.Calendar.CalendarPeriod.Week:
                        return LocalizedTexts.CopyAppointment_LabelForCopyTargets_InterleaveOneWeek;
                    case Application.Calendar.CalendarPeriod.Day:
                        return LocalizedTexts.CopyAppointment_LabelForCopyTargets_InterleaveOneDay;
                    // Same weekdays are spaced in weeks, so they share the week captions.
                    case Application.Calendar.CalendarPeriod.DayOfWeek:
                        return LocalizedTexts.CopyAppointment_LabelForCopyTargets_InterleaveOneWeek;
                    default:
                        return LocalizedTexts.CopyAppointment_LabelForCopyTargets_InterleaveOneDay;
                }
            }
            else
            {
                switch (GetPeriod())
                {
                    case Application.Calendar.CalendarPeriod.Month:
                        return LocalizedTexts.CopyAppointment_LabelForCopyTargets_Months;
                    case Application.Calendar.CalendarPeriod.Week:
                        return LocalizedTexts.CopyAppointment_LabelForCopyTargets_Weeks;
                    case Application.Calendar.CalendarPeriod.Day:
                        return LocalizedTexts.CopyAppointment_LabelForCopyTargets_Days;
                    case Application.Calendar.CalendarPeriod.DayOfWeek:
                        return LocalizedTexts.CopyAppointment_LabelForCopyTargets_Weeks;
                    default:
                        return LocalizedTexts.CopyAppointment_LabelForCopyTargets_Days;
                }
            }
        }

        private string GetCountCaption(int numberOfCopies)
        {
            // Callers pass only values above 0. Any count other than 1 is formatted into the
            // number caption, for example 4 into the text for four copies.
            if (numberOfCopies == 1)
                return LocalizedTexts.CopyAppointment_LabelForCopyTargets_CopyOnce;
            return string.Format(LocalizedTexts.CopyAppointment_LabelForCopyTargets_CopyNumber, numberOfCopies);
        }

        private string GetPeriodCaption()
        {
            // DayOfWeek is the only period whose caption depends on BeginDate, through the weekday
            // name.
            switch (GetPeriod())
            {
                case Application.Calendar.CalendarPeriod.Month:
                    return LocalizedTexts.CopyAppointment_LabelForCopyTargets_MonthCaption;
                case Application.Calendar.CalendarPeriod.Week:
                    return LocalizedTexts.CopyAppointment_LabelForCopyTargets_WeekCaption;
                case Application.Calendar.CalendarPeriod.Day:
                    return LocalizedTexts.CopyAppointment_LabelForCopyTargets_DayCaption;
                case Application.Calendar.CalendarPeriod.DayOfWeek:
                    return string.Format(LocalizedTexts.CopyAppointment_LabelForCopyTargets_DayOfWeekCaption, GetSourceDayOfWeek());
                default:
                    return LocalizedTexts.CopyAppointment_LabelForCopyTargets_DayCaption;
            }
        }

        private string GetSourceDayOfWeek()
        {
            // DayOfWeek runs from Sunday = 0, which matches the order of DateTimeFormat.DayNames.
            // For example, a Wednesday BeginDate gives index 3 and the culture's name for
            // Wednesday.
            return LocalizationProperties.CurrentCulture.DateTimeFormat.DayNames[(int)BeginDate.DayOfWeek];
        }

        private int GetNumber(OskTextBox oskTextBox)
        {
            // TryParse fails on empty text, non-numeric text and values outside the int range, so
            // all of these take the red path below.
            if (int.TryParse(oskTextBox.Text, out int result))
            {
                if (result >= 0)
                {
                    // A valid non-negative entry resets the text colour, so a box that was marked
                    // red earlier returns to normal once corrected.
                    oskTextBox.ForeColor = Color.Black;
                    return result;
                }
            }
            // Unparsable, empty or negative text is marked red and counts as 0. The callers treat
            // 0 as "no copies" or "no spacing", so bad input never reaches the copy task as a
            // negative number.
            oskTextBox.ForeColor = EvmeVioStyle.Red;
            return 0;
        }

        private CalendarPeriod GetPeriod()
        {
            // With no period chosen, Days is the fallback for both the captions and the copy task.
            return _comboBoxSelectPeriod.SelectedItem != null ? (CalendarPeriod)((ComboBoxItem)_comboBoxSelectPeriod.SelectedItem).DataObject : CalendarPeriod.Day;
        }

        /// <summary>
        /// GetNumber is called again here, so the number boxes are recolored at the moment of the
        /// click as well.
        /// </summary>
        private void _buttonCopy_Click(object sender, EventArgs e)
        {
            // The task is built from the controls' state at the moment of the click. Invalid
            // numbers arrive as 0.
            CopyTask = new CalendarCopyTask()
            {
                CopyAppointments = _checkBoxCopyAppointments.Checked,
                CopyAttendance = _checkBoxCopyAttendance.Checked,
                CopyParticipants = _checkBoxCopyParticipants.Checked,
                CopyResources = _checkBoxCopyResources.Checked,
                CopyWorkshifts = _checkBoxCopyWorkshifts.Checked,
                CopyTrainerAttendance = _checkBoxCopyTrainerAttendance.Checked,
                DeleteShifts = _checkBoxDeleteShifts.Checked,
                NumberOfCopies = GetNumber(oskTextBoxNumberOfCopies),
                PeriodInterLeave = GetNumber(oskTextBoxCopyInterleave),
                SelectedPeriod = GetPeriod(),
                TargetTeamMemberIds = GetSelectedTeammembers(),
                SourceTeamMemberId = GetSourceTeamMember(),
                SourceDate = BeginDate
            };
            // CopyTask is assigned before the event is raised, so subscribers can read it from
            // this control.
            CopyClicked?.Invoke(sender, e);
        }

        private string GetSourceTeamMember()
        {
            // The source combo is enabled only while the single-source checkbox is checked. An
            // empty id therefore means "all sources".
            if (!_comboBoxCopySource.Enabled) return string.Empty;
            // The combo can be enabled but have no selection. This also yields the empty id.
            if (_comboBoxCopySource.SelectedItem == null) return string.Empty;
            return ((ITeamMember)((ComboBoxItem)_comboBoxCopySource.SelectedItem).DataObject).TeamMemberId;
        }

        /// <summary>
        /// Reads checked items rather than selected ones, in list order, and returns the ids as a
        /// new list on each call.
        /// </summary>
        private IEnumerable<string> GetSelectedTeammembers()
        {
            List<string> teamMemberIds = new List<string>();
            foreach (var item in _checkedListBoxCopyTargets.CheckedItems)
            {
                // The exact type check skips any item that is not a ComboBoxItem itself, including
                // derived types.
                if (item.GetType() == typeof(ComboBoxItem))
                {
                    ITeamMember teamMember = (ITeamMember)((ComboBoxItem)item).DataObject;
                    teamMemberIds.Add(teamMember.TeamMemberId);
                }
            }
            return teamMemberIds;
        }

        /// <summary>
        /// Only Enabled is toggled here. Unlike the participants handler, the dependent boxes keep
        /// their Checked values.
        /// </summary>
        private void checkBoxCopyWorkshifts_CheckedChanged(object sender, EventArgs e)
        {
            // Trainer attendance and deleting target shifts only apply while shifts are copied.
            _checkBoxCopyTrainerAttendance.Enabled = _checkBoxDeleteShifts.Enabled = _checkBoxCopyWorkshifts.Checked;
        }

        private void _checkBoxSelectAllTeamMembers_CheckedChanged(object sender, EventArgs e)
        {
            // SetItemChecked raises ItemCheck, not SelectedIndexChanged. The caption is therefore
            // refreshed explicitly below.
            for (int z = 0; z < _checkedListBoxCopyTargets.Items.Count; z++)
            {
                // Checks or unchecks each item to match the select-all box. Items checked by hand
                // are overwritten either way.
                _checkedListBoxCopyTargets.SetItemChecked(z, _checkBoxSelectAllTeamMembers.Checked);
            }
            UpdateCopyCaption(sender, e);
        }

        /// <summary> Release the ressources if the <c>NewCalendarCopyControl</c> is disposed </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only for an explicit dispose. Base cleanup runs in
            // both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #endregion

        #region Initialize UI



        /// <summary>
        /// Creates and lays out the child controls, sets the default checked and enabled states
        /// that InitCopyParameters builds on, and wires the event handlers. Init replaces the
        /// design-time captions with localized texts.
        /// </summary>
        private void InitializeComponent()
        {
            this._checkBoxCopyAppointments = new System.Windows.Forms.CheckBox();
            this._comboBoxSelectPeriod = new System.Windows.Forms.ComboBox();
            this._labelPeriod = new System.Windows.Forms.Label();
            this._labelNumberOfCopies = new System.Windows.Forms.Label();
            this._labelInterleaving = new System.Windows.Forms.Label();
            this._labelInterleaveUnit = new System.Windows.Forms.Label();
            this.labelHumanReadableCopyCommand = new System.Windows.Forms.Label();
            this._panelCopyOptions = new System.Windows.Forms.Panel();
            this._checkBoxDeleteShifts = new System.Windows.Forms.CheckBox();
            this._checkBoxCopyTrainerAttendance = new System.Windows.Forms.CheckBox();
            this._checkBoxCopyResources = new System.Windows.Forms.CheckBox();
            this._checkBoxCopyAttendance = new System.Windows.Forms.CheckBox();
            this._checkBoxCopyParticipants = new System.Windows.Forms.CheckBox();
            this._checkBoxCopyWorkshifts = new System.Windows.Forms.CheckBox();
            this._checkBoxSourceTeamMemberSelected = new System.Windows.Forms.CheckBox();
            this._panelSourceTargetInfo = new System.Windows.Forms.Panel();
            this._labelSelectTargetsHeadline = new System.Windows.Forms.Label();
            this._checkedListBoxCopyTargets = new System.Windows.Forms.CheckedListBox();
            this._labelSelectSpecialSourceEndOfSentence = new System.Windows.Forms.Label();
            this._comboBoxCopySource = new System.Windows.Forms.ComboBox();
            this.oskTextBoxCopyInterleave = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.oskTextBoxNumberOfCopies = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._buttonCopy = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
            this._checkBoxSelectAllTeamMembers = new System.Windows.Forms.CheckBox();
            this._panelCopyOptions.SuspendLayout();
            this._panelSourceTargetInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // _checkBoxCopyAppointments
            // 
            this._checkBoxCopyAppointments.Checked = true;
            this._checkBoxCopyAppointments.CheckState = System.Windows.Forms.CheckState.Checked;
            this._checkBoxCopyAppointments.Location = new System.Drawing.Point(11, 31);
            this._checkBoxCopyAppointments.Name = "_checkBoxCopyAppointments";
            this._checkBoxCopyAppointments.Size = new System.Drawing.Size(223, 20);
            this._checkBoxCopyAppointments.TabIndex = 100;
            this._checkBoxCopyAppointments.Text = "Termine kopieren";
            this._checkBoxCopyAppointments.UseVisualStyleBackColor = true;
            this._checkBoxCopyAppointments.CheckedChanged += new System.EventHandler(this._checkBoxCopyAppointments_CheckedChanged);
            // 
            // _comboBoxSelectPeriod
            // 
            this._comboBoxSelectPeriod.FormattingEnabled = true;
            this._comboBoxSelectPeriod.Location = new System.Drawing.Point(140, 10);
            this._comboBoxSelectPeriod.Name = "_comboBoxSelectPeriod";
            this._comboBoxSelectPeriod.Size = new System.Drawing.Size(100, 21);
            this._comboBoxSelectPeriod.TabIndex = 101;
            this._comboBoxSelectPeriod.SelectedIndexChanged += new System.EventHandler(this.UpdateCopyCaption);
            // 
            // _labelPeriod
            // 
            this._labelPeriod.Location = new System.Drawing.Point(6, 13);
            this._labelPeriod.Name = "_labelPeriod";
            this._labelPeriod.Size = new System.Drawing.Size(128, 18);
            this._labelPeriod.TabIndex = 102;
            this._labelPeriod.Text = "Was kopieren?";
            this._labelPeriod.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _labelNumberOfCopies
            // 
            this._labelNumberOfCopies.Location = new System.Drawing.Point(6, 41);
            this._labelNumberOfCopies.Name = "_labelNumberOfCopies";
            this._labelNumberOfCopies.Size = new System.Drawing.Size(128, 16);
            this._labelNumberOfCopies.TabIndex = 104;
            this._labelNumberOfCopies.Text = "Wieviele Kopien?";
            this._labelNumberOfCopies.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _labelInterleaving
            // 
            this._labelInterleaving.Location = new System.Drawing.Point(245, 41);
            this._labelInterleaving.Name = "_labelInterleaving";
            this._labelInterleaving.Size = new System.Drawing.Size(225, 13);
            this._labelInterleaving.TabIndex = 105;
            this._labelInterleaving.Text = "Abstand zwischen Kopien?";
            this._labelInterleaving.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _labelInterleaveUnit
            // 
            this._labelInterleaveUnit.AutoSize = true;
            this._labelInterleaveUnit.Location = new System.Drawing.Point(582, 41);
            this._labelInterleaveUnit.Name = "_labelInterleaveUnit";
            this._labelInterleaveUnit.Size = new System.Drawing.Size(48, 13);
            this._labelInterleaveUnit.TabIndex = 107;
            this._labelInterleaveUnit.Text = "Wochen";
            // 
            // labelHumanReadableCopyCommand
            // 
            this.labelHumanReadableCopyCommand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.labelHumanReadableCopyCommand.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHumanReadableCopyCommand.Location = new System.Drawing.Point(16, 72);
            this.labelHumanReadableCopyCommand.Name = "labelHumanReadableCopyCommand";
            this.labelHumanReadableCopyCommand.Size = new System.Drawing.Size(662, 100);
            this.labelHumanReadableCopyCommand.TabIndex = 108;
            this.labelHumanReadableCopyCommand.Text = "Die Woche vom... kopieren mit...";
            this.labelHumanReadableCopyCommand.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _panelCopyOptions
            // 
            this._panelCopyOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._panelCopyOptions.Controls.Add(this._checkBoxDeleteShifts);
            this._panelCopyOptions.Controls.Add(this._checkBoxCopyTrainerAttendance);
            this._panelCopyOptions.Controls.Add(this._checkBoxCopyResources);
            this._panelCopyOptions.Controls.Add(this._checkBoxCopyAttendance);
            this._panelCopyOptions.Controls.Add(this._checkBoxCopyParticipants);
            this._panelCopyOptions.Controls.Add(this._checkBoxCopyWorkshifts);
            this._panelCopyOptions.Controls.Add(this._checkBoxCopyAppointments);
            this._panelCopyOptions.Location = new System.Drawing.Point(5, 175);
            this._panelCopyOptions.Name = "_panelCopyOptions";
            this._panelCopyOptions.Size = new System.Drawing.Size(686, 81);
            this._panelCopyOptions.TabIndex = 109;
            // 
            // _checkBoxDeleteShifts
            // 
            this._checkBoxDeleteShifts.Checked = true;
            this._checkBoxDeleteShifts.CheckState = System.Windows.Forms.CheckState.Checked;
            this._checkBoxDeleteShifts.Location = new System.Drawing.Point(240, 31);
            this._checkBoxDeleteShifts.Name = "_checkBoxDeleteShifts";
            this._checkBoxDeleteShifts.Size = new System.Drawing.Size(225, 20);
            this._checkBoxDeleteShifts.TabIndex = 106;
            this._checkBoxDeleteShifts.Text = "Schichten am Zieltag entfernen";
            this._checkBoxDeleteShifts.UseVisualStyleBackColor = true;
            // 
            // _checkBoxCopyTrainerAttendance
            // 
            this._checkBoxCopyTrainerAttendance.Checked = true;
            this._checkBoxCopyTrainerAttendance.CheckState = System.Windows.Forms.CheckState.Checked;
            this._checkBoxCopyTrainerAttendance.Enabled = false;
            this._checkBoxCopyTrainerAttendance.Location = new System.Drawing.Point(240, 5);
            this._checkBoxCopyTrainerAttendance.Name = "_checkBoxCopyTrainerAttendance";
            this._checkBoxCopyTrainerAttendance.Size = new System.Drawing.Size(225, 20);
            this._checkBoxCopyTrainerAttendance.TabIndex = 105;
            this._checkBoxCopyTrainerAttendance.Text = "Traineranwesenheit kopieren";
            this._checkBoxCopyTrainerAttendance.UseVisualStyleBackColor = true;
            // 
            // _checkBoxCopyResources
            // 
            this._checkBoxCopyResources.Checked = true;
            this._checkBoxCopyResources.CheckState = System.Windows.Forms.CheckState.Checked;
            this._checkBoxCopyResources.Location = new System.Drawing.Point(240, 56);
            this._checkBoxCopyResources.Name = "_checkBoxCopyResources";
            this._checkBoxCopyResources.Size = new System.Drawing.Size(225, 20);
            this._checkBoxCopyResources.TabIndex = 104;
            this._checkBoxCopyResources.Text = "Resourcenbelegung kopieren";
            this._checkBoxCopyResources.UseVisualStyleBackColor = true;
            // 
            // _checkBoxCopyAttendance
            // 
            this._checkBoxCopyAttendance.Enabled = false;
            this._checkBoxCopyAttendance.Location = new System.Drawing.Point(471, 31);
            this._checkBoxCopyAttendance.Name = "_checkBoxCopyAttendance";
            this._checkBoxCopyAttendance.Size = new System.Drawing.Size(213, 20);
            this._checkBoxCopyAttendance.TabIndex = 103;
            this._checkBoxCopyAttendance.Text = "Anwesenheit kopieren";
            this._checkBoxCopyAttendance.UseVisualStyleBackColor = true;
            this._checkBoxCopyAttendance.CheckedChanged += new System.EventHandler(this._checkBoxCopyAttendance_CheckedChanged);
            // 
            // _checkBoxCopyParticipants
            // 
            this._checkBoxCopyParticipants.Location = new System.Drawing.Point(471, 5);
            this._checkBoxCopyParticipants.Name = "_checkBoxCopyParticipants";
            this._checkBoxCopyParticipants.Size = new System.Drawing.Size(213, 20);
            this._checkBoxCopyParticipants.TabIndex = 102;
            this._checkBoxCopyParticipants.Text = "Teilnehmer kopieren";
            this._checkBoxCopyParticipants.UseVisualStyleBackColor = true;
            this._checkBoxCopyParticipants.CheckedChanged += new System.EventHandler(this.checkBoxCopyParticipants_CheckedChanged);
            // 
            // _checkBoxCopyWorkshifts
            // 
            this._checkBoxCopyWorkshifts.Checked = true;
            this._checkBoxCopyWorkshifts.CheckState = System.Windows.Forms.CheckState.Checked;
            this._checkBoxCopyWorkshifts.Location = new System.Drawing.Point(11, 5);
            this._checkBoxCopyWorkshifts.Name = "_checkBoxCopyWorkshifts";
            this._checkBoxCopyWorkshifts.Size = new System.Drawing.Size(223, 20);
            this._checkBoxCopyWorkshifts.TabIndex = 101;
            this._checkBoxCopyWorkshifts.Text = "Schichten kopieren";
            this._checkBoxCopyWorkshifts.UseVisualStyleBackColor = true;
            this._checkBoxCopyWorkshifts.CheckedChanged += new System.EventHandler(this.checkBoxCopyWorkshifts_CheckedChanged);
            // 
            // _checkBoxSourceTeamMemberSelected
            // 
            this._checkBoxSourceTeamMemberSelected.Location = new System.Drawing.Point(13, 8);
            this._checkBoxSourceTeamMemberSelected.Name = "_checkBoxSourceTeamMemberSelected";
            this._checkBoxSourceTeamMemberSelected.Size = new System.Drawing.Size(160, 20);
            this._checkBoxSourceTeamMemberSelected.TabIndex = 110;
            this._checkBoxSourceTeamMemberSelected.Text = "Als Quelle nur Daten von";
            this._checkBoxSourceTeamMemberSelected.UseVisualStyleBackColor = true;
            this._checkBoxSourceTeamMemberSelected.CheckedChanged += new System.EventHandler(this._checkBoxSourceTeamMemberSelected_CheckedChanged);
            // 
            // _panelSourceTargetInfo
            // 
            this._panelSourceTargetInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._panelSourceTargetInfo.AutoScroll = true;
            this._panelSourceTargetInfo.Controls.Add(this._checkBoxSelectAllTeamMembers);
            this._panelSourceTargetInfo.Controls.Add(this._labelSelectTargetsHeadline);
            this._panelSourceTargetInfo.Controls.Add(this._checkedListBoxCopyTargets);
            this._panelSourceTargetInfo.Controls.Add(this._labelSelectSpecialSourceEndOfSentence);
            this._panelSourceTargetInfo.Controls.Add(this._comboBoxCopySource);
            this._panelSourceTargetInfo.Controls.Add(this._checkBoxSourceTeamMemberSelected);
            this._panelSourceTargetInfo.Location = new System.Drawing.Point(5, 257);
            this._panelSourceTargetInfo.Name = "_panelSourceTargetInfo";
            this._panelSourceTargetInfo.Size = new System.Drawing.Size(686, 195);
            this._panelSourceTargetInfo.TabIndex = 110;
            // 
            // _labelSelectTargetsHeadline
            // 
            this._labelSelectTargetsHeadline.AutoSize = true;
            this._labelSelectTargetsHeadline.Location = new System.Drawing.Point(10, 41);
            this._labelSelectTargetsHeadline.Name = "_labelSelectTargetsHeadline";
            this._labelSelectTargetsHeadline.Size = new System.Drawing.Size(189, 13);
            this._labelSelectTargetsHeadline.TabIndex = 111;
            this._labelSelectTargetsHeadline.Text = "Nur folgende Teammitglieder kopieren:";
            // 
            // _checkedListBoxCopyTargets
            // 
            this._checkedListBoxCopyTargets.CheckOnClick = true;
            this._checkedListBoxCopyTargets.FormattingEnabled = true;
            this._checkedListBoxCopyTargets.Location = new System.Drawing.Point(9, 80);
            this._checkedListBoxCopyTargets.Name = "_checkedListBoxCopyTargets";
            this._checkedListBoxCopyTargets.Size = new System.Drawing.Size(664, 109);
            this._checkedListBoxCopyTargets.TabIndex = 111;
            this._checkedListBoxCopyTargets.SelectedIndexChanged += new System.EventHandler(this.UpdateCopyCaption);
            // 
            // _labelSelectSpecialSourceEndOfSentence
            // 
            this._labelSelectSpecialSourceEndOfSentence.AutoSize = true;
            this._labelSelectSpecialSourceEndOfSentence.Location = new System.Drawing.Point(476, 11);
            this._labelSelectSpecialSourceEndOfSentence.Name = "_labelSelectSpecialSourceEndOfSentence";
            this._labelSelectSpecialSourceEndOfSentence.Size = new System.Drawing.Size(63, 13);
            this._labelSelectSpecialSourceEndOfSentence.TabIndex = 111;
            this._labelSelectSpecialSourceEndOfSentence.Text = "verwenden.";
            // 
            // _comboBoxCopySource
            // 
            this._comboBoxCopySource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxCopySource.Enabled = false;
            this._comboBoxCopySource.FormattingEnabled = true;
            this._comboBoxCopySource.Location = new System.Drawing.Point(240, 8);
            this._comboBoxCopySource.Name = "_comboBoxCopySource";
            this._comboBoxCopySource.Size = new System.Drawing.Size(230, 21);
            this._comboBoxCopySource.TabIndex = 111;
            this._comboBoxCopySource.SelectedIndexChanged += new System.EventHandler(this._comboBoxCopySource_SelectedIndexChanged);
            // 
            // oskTextBoxCopyInterleave
            // 
            this.oskTextBoxCopyInterleave.Location = new System.Drawing.Point(476, 38);
            this.oskTextBoxCopyInterleave.Name = "oskTextBoxCopyInterleave";
            this.oskTextBoxCopyInterleave.Size = new System.Drawing.Size(100, 20);
            this.oskTextBoxCopyInterleave.TabIndex = 106;
            this.oskTextBoxCopyInterleave.TextChanged += new System.EventHandler(this.UpdateCopyCaption);
            // 
            // oskTextBoxNumberOfCopies
            // 
            this.oskTextBoxNumberOfCopies.Location = new System.Drawing.Point(140, 38);
            this.oskTextBoxNumberOfCopies.Name = "oskTextBoxNumberOfCopies";
            this.oskTextBoxNumberOfCopies.Size = new System.Drawing.Size(100, 20);
            this.oskTextBoxNumberOfCopies.TabIndex = 103;
            this.oskTextBoxNumberOfCopies.TextChanged += new System.EventHandler(this.UpdateCopyCaption);
            // 
            // _buttonCopy
            // 
            this._buttonCopy.Action = null;
            this._buttonCopy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonCopy.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Ok;
            this._buttonCopy.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Bump;
            this._buttonCopy.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._buttonCopy.InvertBackground = false;
            this._buttonCopy.Location = new System.Drawing.Point(16, 458);
            this._buttonCopy.MouseOverImage = null;
            this._buttonCopy.Name = "_buttoCopy";
            this._buttonCopy.RenderBorder = true;
            this._buttonCopy.Rounded = true;
            this._buttonCopy.Size = new System.Drawing.Size(662, 50);
            this._buttonCopy.TabIndex = 99;
            this._buttonCopy.Text = "kopieren";
            this._buttonCopy.UseVisualStyleBackColor = true;
            this._buttonCopy.Click += new System.EventHandler(this._buttonCopy_Click);
            // 
            // _checkBoxSelectAllTeamMembers
            // 
            this._checkBoxSelectAllTeamMembers.Location = new System.Drawing.Point(12, 59);
            this._checkBoxSelectAllTeamMembers.Name = "_checkBoxSelectAllTeamMembers";
            this._checkBoxSelectAllTeamMembers.Size = new System.Drawing.Size(160, 20);
            this._checkBoxSelectAllTeamMembers.TabIndex = 112;
            this._checkBoxSelectAllTeamMembers.Text = "alle auswählen";
            this._checkBoxSelectAllTeamMembers.UseVisualStyleBackColor = true;
            this._checkBoxSelectAllTeamMembers.CheckedChanged += new System.EventHandler(this._checkBoxSelectAllTeamMembers_CheckedChanged);
            // 
            // NewCalendarCopyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.labelHumanReadableCopyCommand);
            this.Controls.Add(this._panelSourceTargetInfo);
            this.Controls.Add(this._panelCopyOptions);
            this.Controls.Add(this._labelInterleaveUnit);
            this.Controls.Add(this.oskTextBoxCopyInterleave);
            this.Controls.Add(this._labelInterleaving);
            this.Controls.Add(this._labelNumberOfCopies);
            this.Controls.Add(this.oskTextBoxNumberOfCopies);
            this.Controls.Add(this._labelPeriod);
            this.Controls.Add(this._comboBoxSelectPeriod);
            this.Controls.Add(this._buttonCopy);
            this.Name = "NewCalendarCopyControl";
            this.Size = new System.Drawing.Size(695, 520);
            this._panelCopyOptions.ResumeLayout(false);
            this._panelSourceTargetInfo.ResumeLayout(false);
            this._panelSourceTargetInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Controls

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        System.ComponentModel.IContainer components;
        Common.ToolBar.ToolBarButton _buttonCopy;
        CheckBox _checkBoxCopyAppointments;
        ComboBox _comboBoxSelectPeriod;
        Label _labelPeriod;
        /// <summary>
        /// Both OskTextBox fields are read only through GetNumber, which also sets their text
        /// colour.
        /// </summary>
        OskTextBox oskTextBoxNumberOfCopies;
        Label _labelNumberOfCopies;
        Label _labelInterleaving;
        OskTextBox oskTextBoxCopyInterleave;
        Label _labelInterleaveUnit;
        /// <summary>
        /// Holds the summary text that UpdateCopyCaption rebuilds.
        /// </summary>
        Label labelHumanReadableCopyCommand;
        Panel _panelCopyOptions;
        CheckBox _checkBoxCopyWorkshifts;
        CheckBox _checkBoxCopyAttendance;
        CheckBox _checkBoxCopyParticipants;
        CheckBox _checkBoxCopyResources;
        CheckBox _checkBoxSourceTeamMemberSelected;
        Panel _panelSourceTargetInfo;
        Label _labelSelectTargetsHeadline;
        /// <summary>
        /// Its checked items become TargetTeamMemberIds. Its SelectedIndexChanged event refreshes
        /// the summary.
        /// </summary>
        CheckedListBox _checkedListBoxCopyTargets;
        Label _labelSelectSpecialSourceEndOfSentence;
        /// <summary>
        /// A drop-down list whose items carry ITeamMember objects. It is enabled and filled only
        /// while the single-source checkbox is checked.
        /// </summary>
        ComboBox _comboBoxCopySource;
        CheckBox _checkBoxCopyTrainerAttendance;
        CheckBox _checkBoxDeleteShifts;
        CheckBox _checkBoxSelectAllTeamMembers;
        #endregion


    }
}
