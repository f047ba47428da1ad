/*
 * Base class for calendar panels. It supplies a vertical scroll bar and virtual hooks that do
 * nothing here, so subclasses override only what they need. The constructor creates the scroll bar
 * and routes its Scroll event to the virtual VScrollBarScroll. It runs before a subclass's
 * InitializeComponent, so the bar is already among Controls when the subclass adds its own
 * children.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.GUI.Controls.CalendarControls.Controller;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    public class CalendarPanel : UserControl
    {
        protected VScrollBar vScrollBar;

        public event EventHandler Initialized;

        protected CalendarPanel()
        {
            InitializeDefaultComponents();
        }

        /// <summary>
        /// Read from the application singleton on every access, so EvmeVioApplication.Instance must
        /// be set first.
        /// </summary>
        protected static CalendarConfiguration Configuration
        {
            get
            {
                return EvmeVioApplication.Instance.CalendarManager.Configuration;
            }
        }

        public bool ShowResources { get; set; }

        public virtual DateTime SelectedDate { get; set; }

        public virtual string PanelId { get; set; }

        public virtual AbstractCalendarPanelController CalendarPanelController { get; set; }

        public virtual void Reload()
        {
        }

        public virtual void Initialize()
        {
        }

        public virtual void ScrollToTime(DateTime time)
        {
        }

        public virtual void SetScrollPosition(int position)
        {
        }

        public virtual void StopHighlighting()
        {
        }

        public virtual void SetCalendarLocations()
        {
        }

        public virtual void HighlightDayAndTimeForAppointmentToPlace()
        {
        }

        public virtual void Copy(Control button, Application.Calendar.CalendarPeriod calendarCopyType)
        {
        }

        protected void ScrollToNow()
        {
            // Targets 30 minutes before the current time, e.g. 10:15 gives 09:45. It has an effect
            // only when the subclass overrides ScrollToTime.
            ScrollToTime(DateTime.Now.AddMinutes(-30));
        }

        public virtual void UpdateScrollPosition()
        {
        }

        protected void InvokeInitialized()
        {
            if (Initialized != null)
            {
                Initialized(this, new EventArgs());
            }
        }

        protected virtual void VScrollBarScroll(object sender, ScrollEventArgs e)
        {
        }

        protected void InitializeDefaultComponents()
        {
            vScrollBar = new VScrollBar();
            vScrollBar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            // A LargeChange of 1 makes a page click move by the same single step as an arrow
            // click.
            vScrollBar.LargeChange = 1;
            // The position is fixed for the default 800-pixel width; the right anchor keeps the
            // bar at the right edge when resized.
            vScrollBar.Location = new System.Drawing.Point(780, 60);
            vScrollBar.Name = "vScrollBar";
            vScrollBar.Size = new System.Drawing.Size(17, 660);
            vScrollBar.TabIndex = 16;
            vScrollBar.Scroll += VScrollBarScroll;
            Controls.Add(vScrollBar);
        }
    }
}
