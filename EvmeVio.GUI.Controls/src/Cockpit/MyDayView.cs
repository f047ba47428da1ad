/*
 * Shows the current date, an optional day calendar and a toolbar of counter buttons that group
 * cached reminder items into buckets. SetActive subscribes to the reminder cache-changed event and
 * calls ActivateMyDayView, which loads the reminder configuration and starts the one-second
 * refresh timer; CleanUp stops the timer and removes the subscription. Timer ticks refresh the
 * date and, when reminders are active, rebuild the shared _tasks dictionary through RefreshTasks,
 * which then updates the buttons on the UI thread. Button clicks read _tasks and raise
 * OpenTasksCustomersSelected with the distinct customers of one bucket.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Reminder;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Cockpit
{
    using Configuration = EvmeVio.Application.Reminder.Configuration;
    using Customer = EvmeVio.Application.DataObjects.Customer;
    using Application = EvmeVio.Localization.Application;

    public partial class MyDayView : UserControl
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(MyDayView));

        /// <summary>
        /// Keys are values from GetDisplayType (buttons read 0 as pending, 1 as today, 2 as
        /// overdue), plus -1 for "appointment_request" items and -2 for "chat" items. An item can
        /// sit both under its display type and under -1 or -2.
        /// </summary>
        private readonly Dictionary<int, List<IJournaledReminderItem>> _tasks;

        /// <summary>
        /// Tick counters for the timer; both start at 0, so the first tick after a start or reset
        /// refreshes at once because 0 modulo anything is 0.
        /// </summary>
        private int _calendarRefreshsCounts;
        private ReminderConfig _reminderConfiguration;
        private int _taskRefreshCounts;

        private bool MyDayCalendarEnabled;

        public MyDayView()
        {
            // InitializeComponent must come first because Init writes to the designer-created
            // controls; Init does not read _tasks, so creating it afterwards is fine.
            InitializeComponent();
            Init();
            _tasks = new Dictionary<int, List<IJournaledReminderItem>>();
        }

        public event AppointmentClickedEventHandler AppointmentSelected;

        public event OpenTasksCustomersSelectedEventHandler OpenTasksCustomersSelected;

        private void Init()
        {
            _buttonRed.Text = Application.Appointment_StateOverdue;
            _buttonYellow.Text = Application.Appointment_StateToday;
            _buttonGreen.Text = Application.Appointment_StatePending;
            _labelHeader.Text = Application.Appointment_AppointmentListHeader;
            // The calendar stays enabled unless the setting is explicitly false; a missing (null)
            // value counts as enabled.
            MyDayCalendarEnabled = !((bool?) EvmeVioApplication.Instance["enableCalendar"] == false);
            _dateHeader.CalendarLinkEnabled = MyDayCalendarEnabled;

            if (MyDayCalendarEnabled == false)
            {
                SuspendLayout();
                DisableMyDayCalendar();
                ResumeLayout(true);
            }
        }

        /// <summary>
        /// The height is read before the calendar collapses, so the toolbar can move up by that
        /// amount; with the designer sizes, a 290-pixel calendar moves the toolbar from y=300 to
        /// y=10.
        /// </summary>
        private void DisableMyDayCalendar()
        {
            int myDayHeight = _myDayCalendar.Height;
            _myDayCalendar.Size = new Size(_myDayCalendar.Width, 0);
            _myDayCalendar.Visible = false;
            _taskToolbar.Location = new Point(_taskToolbar.Location.X, _taskToolbar.Location.Y - myDayHeight);
        }

        /// <summary>
        /// Resetting both counters makes the next start refresh the date and the tasks on its first
        /// tick.
        /// </summary>
        private void DisableMyDayView()
        {
            _refreshTimer.Enabled = false;
            _calendarRefreshsCounts = 0;
            _taskRefreshCounts = 0;
        }

        private void ActivateMyDayView()
        {
            // The timer is started whatever IsActive says, so the date keeps refreshing even when
            // the task toolbar is hidden.
            _reminderConfiguration = Configuration.GetConfiguration(true);
            if (_reminderConfiguration.IsActive)
            {
                _taskToolbar.Visible = true;
                RefreshTasks();
            }
            else
            {
                _taskToolbar.Visible = false;
            }

            _refreshTimer.Start();
        }

        private void RefreshTimerTick(object sender, EventArgs e)
        {
            // Trace: the counter is 0 on the first tick, so the date refreshes and the counter
            // becomes 1. The next refresh happens when it reaches 60, which is every 60 ticks, or
            // one minute at the designer's 1000 ms interval.
            if (_calendarRefreshsCounts%60 == 0)
            {
                RefreshDate();
                _calendarRefreshsCounts = 0;
            }
            _calendarRefreshsCounts++;

            // With reminders inactive, only the date is refreshed and the task counter stops
            // advancing.
            if (_reminderConfiguration.IsActive == false)
            {
                return;
            }

            //every 10 seconds, but while the item cache is still building, every second
            if (_taskRefreshCounts%(ReminderItemsBuilder.CacheBuildingInProgress ? 1 : 10) == 0)
            {
                RefreshTasks();
                _taskRefreshCounts = 0;
            }

            _taskRefreshCounts++;
        }

        private void RefreshTasks()
        {
            IJournaledReminderItem[] cachedItems = EvmeVioApplication.Instance.Reminder.GetCachedReminderItems();
            // Keys -1 and -2 are always added back after clearing, but display-type keys exist
            // only when some item has that type. This is why RefreshTasksGui and
            // ProcessButtonClick check ContainsKey first.
            _tasks.Clear();
            _tasks.Add(-1, new List<IJournaledReminderItem>());
            _tasks.Add(-2, new List<IJournaledReminderItem>());

            // A null cache returns before the GUI update, so the buttons keep their previous state
            // while _tasks holds only the empty -1 and -2 lists.
            if (cachedItems == null)
            {
                return;
            }
            foreach (IJournaledReminderItem item in cachedItems)
            {
                int type = item.GetDisplayType();
                if (!_tasks.ContainsKey(type))
                {
                    _tasks.Add(type, new List<IJournaledReminderItem>());
                }
                _tasks[type].Add(item);
                if (item.ItemTypeName == "appointment_request")
                {
                    _tasks[-1].Add(item);
                }

                if (item.ItemTypeName == "chat")
                {
                    _tasks[-2].Add(item);
                }
            }

            // The GUI part is skipped once the control is disposed and is marshalled to the UI
            // thread when this runs on another thread.
            if (IsDisposed)
            {
                return;
            }

            if (InvokeRequired)
            {
                this.InvokeSafe(RefreshTasksGui);
                return;
            }
            RefreshTasksGui();
        }

        private void RefreshTasksGui()
        {
            // The progress bar appears only while the cache is building and a progress object is
            // available; otherwise it is switched off.
            if (ReminderItemsBuilder.CacheBuildingInProgress &&
                EvmeVioApplication.Instance.Reminder.CurrentBuilderProgress != null)
            {
                _taskToolbar.DrawProgress = ReminderItemsBuilder.CacheBuildingInProgress;
                _taskToolbar.Percent = EvmeVioApplication.Instance.Reminder.CurrentBuilderProgress.Percent;
            }
            else
            {
                _taskToolbar.DrawProgress = false;
            }

            // Each button is enabled only when its bucket exists and is not empty. Its counter
            // icon shows the bucket's count, or 0 when the button is disabled.
            bool buttonGreenEnabled = _tasks.ContainsKey(0) && _tasks[0].Count > 0;
            _buttonGreen.Enabled = buttonGreenEnabled;
            _buttonGreen.Text = " " + Application.Appointment_StatePending;
            Image buttonGreenImage = EvmeVioRenderer.CreateCounterIcon(EvmeVioStyle.Green,
                                                                         (buttonGreenEnabled ? _tasks[0].Count : 0));
            _buttonGreen.Image = buttonGreenImage;

            bool buttonYellowEnabled = _tasks.ContainsKey(1) && _tasks[1].Count > 0;
            _buttonYellow.Enabled = buttonYellowEnabled;
            _buttonYellow.Text = " " + Application.Appointment_StateToday;
            Image buttonYellowImage = EvmeVioRenderer.CreateCounterIcon(EvmeVioStyle.Yellow,
                                                                          (buttonYellowEnabled ? _tasks[1].Count : 0));
            _buttonYellow.Image = buttonYellowImage;

            bool buttonRedEnabled = _tasks.ContainsKey(2) && _tasks[2].Count > 0;
            _buttonRed.Enabled = buttonRedEnabled;
            _buttonRed.Text = " " + Application.Appointment_StateOverdue;
            Image buttonRedImage = EvmeVioRenderer.CreateCounterIcon(EvmeVioStyle.Red,
                                                                       (buttonRedEnabled ? _tasks[2].Count : 0));
            _buttonRed.Image = buttonRedImage;

            bool buttonAppointmentEnabled = _tasks.ContainsKey(-1) && _tasks[-1].Count > 0;
            _buttonAppointment.Enabled = buttonAppointmentEnabled;
            _buttonAppointment.Text = " " + Application.Appointment_AppointmentRequest;
            Image buttonAppointmentImage = EvmeVioRenderer.CreateCounterIcon(EvmeVioStyle.Gray_90,
                                                                               (buttonAppointmentEnabled
                                                                                    ? _tasks[-1].Count
                                                                                    : 0));
            _buttonAppointment.Image = buttonAppointmentImage;


            bool buttonChatEnabled = _tasks.ContainsKey(-2) && _tasks[-2].Count > 0;
            _buttonChat.Enabled = buttonChatEnabled;
            _buttonChat.Text = " " + Application.Appointment_ChatMessage;
            Image buttonChatImage = EvmeVioRenderer.CreateCounterIcon(EvmeVioStyle.Gray_90,
                                                                        (buttonChatEnabled ? _tasks[-2].Count : 0));
            _buttonChat.Image = buttonChatImage;
        }

        internal delegate void ReminderOnReminderCacheChangedDelegate(object sender, EventArgs eventArgs);

        private void RefreshDate()
        {
            // This method is marshalled to the UI thread itself, so one DateTime value reaches
            // both the header and the calendar.
            if (InvokeRequired)
            {
                this.InvokeSafe(RefreshDate);
                return;
            }
            DateTime now = DateTime.Now;
            _dateHeader.RefreshDate(now);
            if (MyDayCalendarEnabled)
            {
                _myDayCalendar.RefreshDate(now);
            }
        }

        private void _myDayCalendar_AppointmentClicked(object sender, Appointment appointment)
        {
            if (AppointmentSelected != null)
            {
                AppointmentSelected(this, appointment);
            }
        }

        private void _buttonRed_Click(object sender, EventArgs e)
        {
            ProcessButtonClick(2);
        }

        protected void OnOpenTasksCustomersSelected(Customer[] customers)
        {
            if (OpenTasksCustomersSelected != null)
            {
                OpenTasksCustomersSelected(this, customers);
            }
        }

        private void _buttonYellow_Click(object sender, EventArgs e)
        {
            ProcessButtonClick(1);
        }

        private void ProcessButtonClick(int level)
        {
            // A level with no bucket yields an empty list, so the event is still raised, with an
            // empty array.
            List<IJournaledReminderItem> affectedTasks = _tasks.ContainsKey(level)
                                                            ? _tasks[level]
                                                            : new List<IJournaledReminderItem>();
            var customers = new List<Customer>();
            // Customers are de-duplicated by Internal.InternalId in first-seen order; for tasks of
            // customers A, B, A the result is [A, B].
            foreach (IJournaledReminderItem affectedTask in affectedTasks)
            {
                bool alreadyAdded = false;
                foreach (Customer customer in customers)
                {
                    if (customer.Internal.InternalId == affectedTask.Customer.Internal.InternalId)
                    {
                        alreadyAdded = true;
                        break;
                    }
                }
                if (alreadyAdded == false)
                {
                    customers.Add(affectedTask.Customer);
                }
            }
            OnOpenTasksCustomersSelected(customers.ToArray());
        }

        private void ButtonGreenClick(object sender, EventArgs e)
        {
            ProcessButtonClick(0);
        }

        internal void SetActive()
        {
            // Nothing is activated when no application instance exists. The cache-changed
            // subscription is made only when Reminder is present, while the view is activated
            // either way.
            if (EvmeVioApplication.Instance != null)
            {
                if (EvmeVioApplication.Instance.Reminder != null)
                {
                    EvmeVioApplication.Instance.Reminder.ReminderCacheChanged += ReminderOnReminderCacheChanged;
                }
                _buttonChat.Visible = true;
                // The appointment-request button is shown only when the API's Enabled flag is
                // exactly true.
                _buttonAppointment.Visible = EvmeVioApi.Instance.Enabled == true;
                ActivateMyDayView();
            }
        }

        private void ReminderOnReminderCacheChanged(object sender, EventArgs eventArgs)
        {
            if (InvokeRequired)
            {
                // Invoke calls this method again synchronously on the UI thread, which then takes
                // the normal path.
                Invoke(new ReminderOnReminderCacheChangedDelegate(ReminderOnReminderCacheChanged), sender,
                       eventArgs);
                return;
            }

            // The configuration is read again here instead of using the copy stored by
            // ActivateMyDayView.
            if (Configuration.GetConfiguration(false).IsActive == false)
            {
                return;
            }
            RefreshTasks();
        }

        /// <summary>
        /// Reverses SetActive: it stops the timer, resets the counters, cleans up the calendar and
        /// removes the cache-changed subscription.
        /// </summary>
        public void CleanUp()
        {
            DisableMyDayView();
            _myDayCalendar.CleanUp();
            EvmeVioApplication.Instance.Reminder.ReminderCacheChanged -= ReminderOnReminderCacheChanged;
        }

        private void _buttonChat_Click(object sender, EventArgs e)
        {
            ProcessButtonClick(-2);
        }

        private void _buttonAppointment_Click(object sender, EventArgs e)
        {
            ProcessButtonClick(-1);
        }
    }
}
