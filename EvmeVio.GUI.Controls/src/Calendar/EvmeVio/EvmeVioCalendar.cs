/*
 * Shows one team member's or one resource's appointments as a calendar control. AddApointment
 * wraps each Appointment in a CalendarItem, colouring it first by category and then by online
 * booking colour. Attendance is kept on McCalendarDay days, both for the calendar as a whole and
 * per date. Title returns a full, shortened or initials form depending on the current width. The
 * renderer built in the constructor receives this control, and the appointment-mode renderer reads
 * BackgroundItems, Items, Attendance and IsHighlighted from it while drawing. Item selection from
 * the base ItemSelected event is mirrored into SelectedItem, mouse-wheel input is swallowed, and
 * mouse moves can be paused with IsMouseMoveOnHalt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.GUI.Calendar;
using EvmeVio.GUI.Controls.Calendar.EvmeVio.Renderer;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Calendar.EvmeVio
{
    public class EvmeVioCalendar : global::EvmeVio.GUI.Controls.Calendar.Calendar
    {
        #region Fields

        protected static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Backing value for Attendance. It is also returned by the getter when no McCalendarDay
        /// exists to receive it.
        /// </summary>
        private DayScheduleType _attendance;
        /// <summary>
        /// Last item reported by ItemSelected, or null after it was cleared through SelectedItem.
        /// </summary>
        private CalendarItem _selectedItem;

        /// <summary>
        /// Three forms of the title, all computed together in the Title setter. All three stay null
        /// until Title is first set.
        /// </summary>
        private string _originalTitle;
        private string _titleAsInitials;
        private string _shortenedName;
        #endregion

        #region Constructor
        public EvmeVioCalendar()
        {
            // Created before the renderer so that drawing code always finds a list, even an empty
            // one.
            BackgroundItems = new List<CalendarItem>();
            ItemSelected += EvmeVioCalendarItemSelected;
            Renderer = new CalendarEvmeVioRenderer(this);
            ShowTimeScale = false;
        }

        #endregion

        #region Properties

        public string Title
        {
            get
            {
                // Width 150 or more gives the full title, 101 to 149 the shortened first name, and
                // 100 or less the initials. For example, a width of 120 returns _shortenedName.
                if (Width > 149)
                {
                    return _originalTitle;
                }
                else if (Width > 100)
                {
                    return _shortenedName;
                }
                else
                {
                    return _titleAsInitials;
                }
            }
            set
            {
                _originalTitle = value;
                _titleAsInitials = ApplicationHelperTools.GetInitials(value);
                _shortenedName = ApplicationHelperTools.GetShortenedFirstName(value);
            }
        }

        /// <summary>
        /// Hides the base Width inside this class. Sets coming from a non-UI thread are marshalled
        /// through Invoke to SetWidth, which writes base.Width on the control's thread.
        /// </summary>
        private new int Width
        {
            get { return base.Width; }
            set
            {
                if (InvokeRequired)
                {
                    Invoke(new Action<int>(SetWidth), value);
                    return;
                }
                base.Width = value;
            }
        }

        private void SetWidth(int width)
        {
            base.Width = width;
        }

        public Image Icon { get; set; }

        /// <summary>
        /// The team member whose appointments the calendar shows (null for a resource calendar).
        /// </summary>
        public string TeamMemberId { get; set; }

        /// <summary>
        /// The resource whose appointments the calendar shows (null for a team member calendar).
        /// </summary>
        public string ResourceId { get; set; }

        public bool IsHighlighted { get; set; }

        public DateTime HighlightedStart { get; set; }

        public DateTime HighlightedEnd { get; set; }

        public Color HighlightColor { get; set; }

        public bool IsMouseMoveOnHalt { get; set; }

        public CalendarItem SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                // Clearing to null deselects the previously held item. Assigning a new non-null
                // item does not deselect the old one here.
                if (value == null && _selectedItem != null)
                {
                    _selectedItem.SetSelected(false);
                }
                _selectedItem = value;
            }
        }

        public List<CalendarItem> BackgroundItems { get; private set; }

        public DayScheduleType Attendance
        {
            get { return _attendance; }
            set
            {
                _attendance = value;

                // Only the first day receives the value, and only when it is an McCalendarDay.
                // AttendanceChanged fires on every set, even when the value is unchanged.
                if (Days.FirstOrDefault() is McCalendarDay)
                {
                    var calDay = (McCalendarDay)Days.FirstOrDefault();
                    if (calDay != null)
                    {
                        calDay.DayScheduleType = _attendance;
                    }
                }

                if (AttendanceChanged != null)
                    AttendanceChanged(this, new EventArgs());
            }
        }

        #endregion

        public event EventHandler AttendanceChanged;

        /// <summary>
        /// Asks the owner to load the calendar of TeamMemberId/ResourceId again. Nothing in this
        /// build raises it: the calendar update feed that did (EvmeVio.Application.Calendar.Updates)
        /// is not part of the code.
        /// </summary>
        public event EventHandler<global::EvmeVio.GUI.Controls.CalendarControls.Controller.ReloadCalendarEventArgs> ReloadNeeded;

        #region Methods

        public void SetAttendance(DateTime day, DayScheduleType attendance)
        {
            // Matching ignores the time of day. The explicit cast expects every day returned by
            // FindDay to be an McCalendarDay, and a date with no day is ignored.
            var calDay = (McCalendarDay)FindDay(day.Date);
            if (calDay == null)
            {
                return;
            }

            calDay.DayScheduleType = attendance;
        }

        public DayScheduleType GetAttendance(DateTime day)
        {
            // Returns null both for a date without a day and for a day that has no schedule type.
            var calDay = (McCalendarDay)FindDay(day.Date);
            if (calDay == null)
            {
                return null;
            }

            return calDay.DayScheduleType;
        }

        public void AddApointment(Appointment appointment, bool isEditAllowed = true)
        {
            // An appointment already held as the Tag of any item is logged and not added a second
            // time.
            if (Items.Any(i => i.Tag == appointment))
            {
                Logger.Warn("Tried to add an already added appointment");
                return;
            }

            CalendarItem item = CreateCalendarItem(appointment, isEditAllowed);
            if (item != null)
                Items.Add(item);
        }
        #endregion

        private CalendarItem CreateCalendarItem(Appointment appointment, bool isEditAllowed)
        {
            CalendarItem item = new CalendarItem(this)
            {
                Text = appointment.ConcreteTitle,
                StartDate = appointment.Begin,
                EndDate = appointment.End,
                Tag = appointment,
                ImageAlign = CalendarItemImageAlign.NorthWest,
                AllowEdit = isEditAllowed
            };

            // Iteration templates keep only their time of day and are placed on ViewDate. For
            // example, a template running 09:30 to 10:00 on an earlier day appears at 09:30 to
            // 10:00 on the viewed date.
            if (appointment.IsIterationTemplate)
            {
                item.StartDate = ViewDate.Date.Add(appointment.Begin - appointment.Begin.Date);
                item.EndDate = ViewDate.Date.Add(appointment.End - appointment.End.Date);
            }
            SetItemColor(item);
            return item;
        }

        private void SetItemColor(CalendarItem item)
        {
            // Expects Tag to hold an Appointment, which CreateCalendarItem guarantees.
            string categoryId = ((Appointment)item.Tag).CategoryId;
            OnlineBookingExtensions online = ((Appointment)item.Tag).OnlineBookingExtensions;

            Category category = AppointmentTypeConfiguration.StaticInstance.GetCategory(categoryId);
            if (category != null)
            {
                item.ApplyColor(category.Color);
            }

            // Applied after the category colour, so an online booking colour wins when both exist.
            // With neither, the item keeps its default colour.
            if (online != null)
            {
                item.ApplyColor(online.Color);
            }
        }

        /// <summary>
        /// The base implementation is not called, so wheel input has no effect on this control.
        /// </summary>
        protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
        {
            //NOTHING HERE
        }

        private void EvmeVioCalendarItemSelected(object sender, CalendarItemEventArgs e)
        {
            SelectedItem = e.Item;
        }

        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            // While the halt flag is set the base handler is skipped, so its mouse-move handling
            // does not run.
            if (!IsMouseMoveOnHalt)
                base.OnMouseMove(e);
        }
    }
}
