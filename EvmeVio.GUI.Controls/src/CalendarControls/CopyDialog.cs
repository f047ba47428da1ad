/*
 * Collects how often, and at what interval, a selected day, weekday or week is copied, and which
 * parts go along (appointments, participants, resources). The three-argument constructor shows
 * either the days panel or the week panel, based on the copy period. The getters then read only
 * the text boxes of the panel that was chosen. Clicking the copy button raises CopyClicked, and
 * the host then reads the public properties. Init applies the localized captions once, called
 * either from that constructor or from OnCreateControl.
 */
using System;
using System.Windows.Forms;

using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.GUI.Controls.CalendarControls.Controller;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    public partial class CopyDialog : UserControl
    {
        public CopyDialog()
        {
            InitializeComponent();
        }

        private bool _initialized;

        /// <summary>
        /// The parameterless constructor never calls Init, so the localized texts are applied here
        /// when the handle is created. With the other constructor Init has already run and is not
        /// repeated here, so the captions set by the switch are kept.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!_initialized)
            {
                Init();
            }
        }

        /// <summary>
        /// With the parameterless constructor this keeps the default value of CalendarPeriod, so
        /// SelectedCopyType and the value getters fall back to the radio buttons unless that
        /// default is Week.
        /// </summary>
        private readonly CalendarPeriod _initialCopyType;
        public CopyDialog(CalendarPeriod calendarCopyType, CalendarMode calendarMode, DateTime selectedDate)
        {
            InitializeComponent();
            // Init runs before the switch, so the period-specific captions set below replace the
            // generic ones it assigns.
            Init();

            _initialCopyType = calendarCopyType;
            // The week number comes from the current culture's calendar, with week one being the
            // week that contains January 1 and weeks starting on Sunday. It fills the placeholder
            // in the week caption.
            var calendarWeek = System.Globalization.CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(selectedDate, System.Globalization.CalendarWeekRule.FirstDay, System.DayOfWeek.Sunday);
            switch(calendarCopyType)
            {
                case CalendarPeriod.Day:
                case CalendarPeriod.DayOfWeek:
                    _panelCopyDays.Visible = true;
                    _panelCopyWeek.Visible = false;
                    // The weekday caption is the localized name of the selected date's day plus a
                    // plural suffix.
                    _labelCopyWeekdays.Text = Localization.LocalizationProperties.CurrentCulture.DateTimeFormat.GetDayName(selectedDate.DayOfWeek) + Localization.Common.StandardPluralConcatenation;
                    // In Appointment and Resource modes the panel sits lower, below the visible
                    // checkboxes. In other modes those checkboxes are hidden, so the panel moves
                    // up to Y 20.
                    _panelCopyDays.Location = (calendarMode == CalendarMode.Appointment || calendarMode == CalendarMode.Resource)
                                                  ? new System.Drawing.Point(_panelCopyDays.Location.X, 70)
                                                  : new System.Drawing.Point(_panelCopyDays.Location.X, 20);
                    break;
                case CalendarPeriod.Week:
                    _panelCopyDays.Visible = false;
                    _panelCopyWeek.Visible = true;
                    _labelForNextWeeks.Text = String.Format(Localization.Application.Calendar_CopyForTheNext, calendarWeek);
                    _panelCopyWeek.Location = (calendarMode == CalendarMode.Appointment || calendarMode == CalendarMode.Resource)
                                                  ? new System.Drawing.Point(_panelCopyWeek.Location.X, 70)
                                                  : new System.Drawing.Point(_panelCopyWeek.Location.X, 20);
                    break;
            }

            // Appointment and Resource modes copy appointment data. All other modes copy
            // attendance and uncheck and hide the three checkboxes, so CopyAppointments,
            // CopyParticipants and CopyResources all read false.
            if (calendarMode == CalendarMode.Appointment || calendarMode == CalendarMode.Resource)
            {
                CopyAttendance = false;
                _checkBoxCopyAppointments.Visible = true;
                _checkBoxParticipants.Visible = true;
                // If resources are switched off in the calendar configuration, the resource option
                // is both hidden and cleared, so CopyResources reads false.
                if (!EvmeVioApplication.Instance.CalendarManager.Configuration.UseResources)
                {
                    _checkBoxCopyResources.Checked = false;
                    _checkBoxCopyResources.Visible = false;
                }
            }
            else
            {
                CopyAttendance = true;
                _checkBoxCopyAppointments.Checked = false;
                _checkBoxCopyAppointments.Visible = false;
                _checkBoxParticipants.Checked = false;
                _checkBoxParticipants.Visible = false;
                _checkBoxCopyResources.Checked = false;
                _checkBoxCopyResources.Visible = false;
            }
        }

        private void Init()
        {
            _initialized = true;
            _labelWeek.Text                             = Localization.Application.CopyDialog_Week;
            _checkBoxCopyAppointments.Text              = Localization.Application.Calendar_CheckboxCopyAppointments;
            _labelWeeks.Text                            = Localization.Application.Calendar_CopyDaysOrWeeks;
            _labelForNextWeeks.Text                     = Localization.Application.Calendar_CopyForTheNext;
            _checkBoxParticipants.Text                  = Localization.Application.Calendar_CheckBoxParticipants;
            _radioButtonCopyDays.Text                   = Localization.Application.Calendar_CopyDays;
            _radioButtonCopyWeekdays.Text               = Localization.Application.Calendar_CopyWeekdays;
            _labelCopyDays.Text                         = Localization.Application.CopyDialog_SomeWordsInTheMiddleOfTheSentence;
            _labelDays.Text                             = Localization.Application.CopyDialog_SomeWordsAtTheEndOfTheSentence;
            _labelCopyWeekdays.Text                     = Localization.Application.Calendar_CopyForTheNext;
            _labelWeekdayWeeks.Text                     = Localization.Application.Calendar_CopyDaysOrWeeks;
            _buttoCopy.Text                             = Localization.Common.Copy;

            // Without an application instance the header keeps its default colour.
            if (EvmeVioApplication.Instance != null)
            {
                _panelHeader.BackColor = EvmeVioStyle.GetProductColor(ColorGraduations.Graduation100);
            }
        }

        private void CopyDialogLoad(object sender, EventArgs e)
        {
            BackColor = EvmeVioStyle.Background;
        }

        public event EventHandler CopyClicked;

        /// <summary>
        /// Copy count from the active row's text box. Text that is not an integer, such as "" or
        /// "2x", yields 0.
        /// </summary>
        public int SelectedValue
        {
            get
            {
                int value;
                return int.TryParse(GetSelectedCopyValue(), out value) ? value : 0;
            }
        }

        /// <summary>
        /// Interval from the active row's text box. Unparsable text falls back to 1 rather than 0,
        /// unlike SelectedValue.
        /// </summary>
        public int SelectedInterruption
        {
            get
            {
                int value;
                return int.TryParse(GetSelectedInterruptionValue(), out value) ? value : 1;
            }
        }

        /// <summary>
        /// Week can only come from the constructor. Otherwise the weekday radio button chooses
        /// between DayOfWeek and Day, so the user can switch between those two.
        /// </summary>
        public CalendarPeriod SelectedCopyType
        { get { return (_initialCopyType == CalendarPeriod.Week) ? CalendarPeriod.Week : ((_radioButtonCopyWeekdays.Checked) ? CalendarPeriod.DayOfWeek : CalendarPeriod.Day); } }

        public Boolean CopyAppointments
        { get { return _checkBoxCopyAppointments.Checked; } }

        public Boolean CopyAttendance
        { get; private set; }

        public Boolean CopyParticipants
        { get { return _checkBoxParticipants.Checked; } }

        public Boolean CopyResources
        { get { return _checkBoxCopyResources.Checked; } }

        /// <summary>
        /// Checks the same conditions in the same order as SelectedCopyType, so count, interval and
        /// period always refer to the same row.
        /// </summary>
        private String GetSelectedCopyValue()
        {
            return (_initialCopyType == CalendarPeriod.Week) ? _textBoxWeekCopies.Text : ((_radioButtonCopyWeekdays.Checked) ? _textBoxWeekDayCopies.Text : _textBoxDayCopies.Text);
        }

        private String GetSelectedInterruptionValue()
        {
            return (_initialCopyType == CalendarPeriod.Week) ? _textBoxWeekInterruption.Text : ((_radioButtonCopyWeekdays.Checked) ? _textBoxWeekDayInterruption.Text : _textBoxDailyInterruption.Text);
        }

        /// <summary>
        /// Handlers are expected to read SelectedValue, SelectedInterruption and the Copy flags
        /// from the sender.
        /// </summary>
        private void ButtoCopyClick(object sender, EventArgs e)
        {
            if (CopyClicked != null)
            {
                CopyClicked(this, new EventArgs());
            }
        }

        /// <summary>
        /// Participants depend on appointments. Unchecking appointments disables and clears the
        /// participants box. Rechecking appointments only re-enables it and leaves it unchecked.
        /// </summary>
        private void CheckBoxCopyAppointmentsCheckedChanged(object sender, EventArgs e)
        {
            _checkBoxParticipants.Enabled = _checkBoxCopyAppointments.Checked;
            if (!_checkBoxCopyAppointments.Checked)
            {
                _checkBoxParticipants.Checked = false;
            }
        }

    }
}
