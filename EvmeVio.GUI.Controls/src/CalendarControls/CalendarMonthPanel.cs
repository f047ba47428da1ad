/*
 * Month panel that shows one MonthView taken from its controller. The user moves month by month
 * with the arrow buttons or picks a date in a pop-up MonthPicker. The controller owns the selected
 * date: the buttons and the picker write Controller.SelectedDate, and the controller's
 * SelectedDateChanged event updates the month label and the picker. _isInternalDateChange keeps
 * that picker update from being written back to the controller. The parameterless constructor only
 * builds the layout and leaves Controller unset.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Calendar;
using EvmeVio.GUI.Controls.CalendarControls.Controller;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.Localization;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Controls.MainFrame;
using EvmeVio.GUI.Style.Properties;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    public partial class CalendarMonthPanel : CalendarPanel
    {
        /// <summary>
        /// Set just before the panel itself assigns the picker's date. MonthPickerDateChanged
        /// clears it and returns, which relies on the picker raising DateChanged once for that
        /// assignment.
        /// </summary>
        private bool _isInternalDateChange;

        public CalendarMonthPanel()
        {
            InitializeComponent();
        }

        public CalendarMonthPanel(CalendarMonthPanelController controller)
        {
            InitializeComponent();
            _buttonDayNext.Image = Resources.icon_arrowright_greydark;
            _buttonDayPrevious.Image = Resources.icon_arrowleft_greydark;
            controller.SelectedDateChanged += ControllerSelectedDateChanged;
            Controller = controller;
            // The month view does not use the base scroll bar, so it is hidden here and again in
            // SetCalendarLocations.
            vScrollBar.Visible = false;
        }

        public CalendarMonthPanelController Controller { get; private set; }

        public Calendar.Calendar Calendar
        {
            get
            {
                // Resolved through the controller's current view on every read, so it follows view
                // changes.
                return Controller.SelectedView.View.Calendar;
            }
        }

        public override void Initialize()
        {
            Controller.OnInitialize();
            InvokeInitialized();
        }

        public void LoadCalendars()
        {
            // Clearing first keeps exactly one month view in the panel.
            _panelCalendars.Controls.Clear();
            MonthView monthView = AddCalendar(Controller.SelectedView.View);
            _panelCalendars.Controls.Add(monthView);
        }

        private MonthView AddCalendar(MonthView calendarMonthView)
        {
            // Leaves 3 pixels free at the bottom, and the anchors on all four sides let the view
            // resize with the panel.
            calendarMonthView.Size = new Size(_panelCalendars.Width, _panelCalendars.Height - 3);
            calendarMonthView.Location = new Point(0, 0);
            calendarMonthView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left
                                       | AnchorStyles.Right;
            return calendarMonthView;
        }

        private void ControllerSelectedDateChanged(object sender, EventArgs e)
        {
            _isInternalDateChange = true;
            // Formats with the application culture, e.g. "May 2015" for an English culture.
            _labelMonth.Text = Controller.SelectedDate.ToString("MMMM yyyy", LocalizationProperties.CurrentCulture);
            _monthPicker.SelectedDate = Controller.SelectedDate;
        }

        public override void SetCalendarLocations()
        {
            _labelMonth.Text = Controller.SelectedDate.ToString("MMMM yyyy", LocalizationProperties.CurrentCulture);
            vScrollBar.Visible = false;
        }

        public override void SetScrollPosition(int position)
        {
            // Clamps into the bar's range, e.g. with Minimum 0 and Maximum 100, 120 becomes 100
            // and -5 becomes 0. The negated value is then the offset passed to the controller.
            vScrollBar.Value = position < vScrollBar.Minimum
                                   ? vScrollBar.Minimum
                                   : position > vScrollBar.Maximum ? vScrollBar.Maximum : position;

            Controller.ScrollCalendars(vScrollBar.Value * -1);
        }

        protected override void VScrollBarScroll(object sender, ScrollEventArgs e)
        {
            Controller.ScrollCalendars(e.NewValue * -1);
        }

        private void ButtonDayNextClick(object sender, EventArgs e)
        {
            // Steps from StartDate, not SelectedDate, e.g. a StartDate of 4 May 2015 gives 4 June
            // 2015.
            Controller.SelectedDate = Controller.StartDate.AddMonths(1);
        }

        private void ButtonDayPreviousClick(object sender, EventArgs e)
        {
            Controller.SelectedDate = Controller.StartDate.AddMonths(-1);
        }

        private void LabelMonthLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Toggles the picker; a user pick hides it again in MonthPickerDateChanged.
            _monthPicker.Visible = !_monthPicker.Visible;
        }

        private void MonthPickerDateChanged(object sender, EventArgs e)
        {
            if (_isInternalDateChange)
            {
                _isInternalDateChange = false;
                return;
            }

            Controller.SelectedDate = _monthPicker.SelectedDate;
            _monthPicker.Visible = false;
        }

        public override void Copy(Control control, CalendarPeriod calendarCopyType)
        {
            // Workshifts are copied only in planning mode with Appointment mode; otherwise
            // appointments are copied. The dialog's period is always set to Month.
            InitialParameterSets initialParameterSet = CalendarState.Instance.IsInPlanningMode && CalendarState.Instance.Mode == CalendarMode.Appointment ? InitialParameterSets.CopyWorkshifts : InitialParameterSets.CopyAppointments;
            NewCalendarCopyControl copyDialog = new NewCalendarCopyControl(Controller.SelectedDate.Date, initialParameterSet)
                                                { Dock = DockStyle.Fill };
            copyDialog.CalendarPeriod = CalendarPeriod.Month;
            Popup popup = new Popup(copyDialog);
            // The popup closes before the copy task runs.
            copyDialog.CopyClicked +=
               (s, e) =>
                {
                    popup.Close();
                    CalendarCopyService.Instance.ProcessCalendarCopyTask(copyDialog.CopyTask);
                };
            popup.Show(control);
        }
    }
}
