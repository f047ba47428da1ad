/*
 * Controls a week calendar panel with one WeekViewController per visible team member.
 * LoadViewController builds these views and selects the first one. Date changes reach the panel
 * through SetDate, which switches to the UI thread, stores the date and calls Reload on the
 * selected view. Only the selected view has the AppointmentsChanged handler, and SetView moves
 * that handler when the selection changes. ScrollCalendars caches scroll offsets per PanelId and
 * UpdateScrollPosition reads them back. Reload and SelectedViewAppointmentsChanged dereference
 * SelectedView, so they depend on LoadViewController having run with at least one visible member.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.GUI.Controls.Calendar;
using System.Drawing;

namespace EvmeVio.GUI.Controls.CalendarControls.Controller
{
    /// <summary>
    /// Week panel: one WeekViewController per visible team member, spanning the week containing the
    /// selected date.
    /// </summary>
    public class CalendarWeekPanelController : SomewhatImplementedCalendarPanelController<CalendarWeekPanel, CalendarPanelElementController<WeekView>>
    {
        /// <summary>
        /// Before this field is replaced, LoadViewController and SetView unhook AppointmentsChanged
        /// from the view it holds.
        /// </summary>
        private WeekViewController _selectedView;
        
        public CalendarWeekPanelController()
        {
            // The view is created in the constructor, so FirstCalendar and the scroll and layout
            // members can use it before OnInitialize runs.
            View = CreateView();
        }

        public static string DisplayFormat
        {
            // Fixed sample text with a week-number placeholder; the dates are literal.
            get { return "KW {0} 29.09. - 05.10.2014"; }
        }

        public override Calendar.Calendar FirstCalendar
        {
            // Returns the panel's own calendar instance, which is also the one whose
            // TimeUnitsOffset ScrollCalendars changes.
            get { return View.Calendar; }
        }

        public WeekViewController SelectedView
        {
            get { return _selectedView; }
            // The setter does not change the AppointmentsChanged subscription, so code that swaps
            // views must move that handler itself.
            set
            {
                _selectedView = value;
                View.LoadCalendars ();
            }
        }

        public DateTime StartDate
        {
            // Computed from SelectedDate on every read, so StartDate and EndDate always follow the
            // current date without being stored.
            get { return SelectedDate.GetFirstDayOfWeek (); }
        }

        public DateTime EndDate
        {
            // Seven days inclusive: a week starting on Monday ends on Sunday.
            get { return StartDate.AddDays ( 6 ); }
        }

        public override void OnInitialize ()
        {
            LoadViewController ();
            // Unlike the month panel, no remembered date is applied here and only the scroll
            // position is restored.
            UpdateScrollPosition();
        }

        /// <summary>
        /// Restores the cached scroll position for this panel id; otherwise shows the current time
        /// minus half an hour so it is not at the very top.
        /// </summary>
        public void UpdateScrollPosition()
        {
            // The cache is keyed by PanelId, so each panel keeps its own offset when its views are
            // rebuilt.
            if ( CalendarManager.ScrollPositionCache.ContainsKey ( PanelId ) )
            {
                View.SetScrollPosition(CalendarManager.ScrollPositionCache[PanelId]);
                return;
            }
            View.ScrollToTime(DateTime.Now.AddMinutes(-30));
        }

        public void LoadViewController ()
        {
            var viewControllers = new List<ITeamMember> ();
            viewControllers.AddRange ( CalendarManager.VisibleTeamMembers );

            // Clearing first means a repeat call rebuilds the list, and InvokeCalendarElementAdded
            // fires again for every member.
            ActiveViews.Clear ();

            foreach ( var viewController in viewControllers )
            {
                CalendarPanelElementController<WeekView> elementController = new WeekViewController(viewController, this){IsVisible = true};
                ActiveViews.Add ( elementController );
                InvokeCalendarElementAdded ( elementController );
            }

            if ( ActiveViews.Count > 0 )
            {
                // The previous selection comes from an earlier build, and unhooking it stops that
                // discarded view from still calling SelectedViewAppointmentsChanged.
                if ( SelectedView != null )
                    SelectedView.AppointmentsChanged -= SelectedViewAppointmentsChanged;
                SelectedView = (WeekViewController) ActiveViews.First ();
                SelectedView.AppointmentsChanged += SelectedViewAppointmentsChanged;
            }
        }

        public override void ScrollCalendars(int position)
        {
            // Stored negated, so an offset of -5 is cached as 5; SetScrollPosition reads it back
            // in that form.
            CalendarManager.ScrollPositionCache[PanelId] = position * -1;
            View.Calendar.TimeUnitsOffset = position;
            // Invalidate(true) also marks the child controls for repaint, and Update repaints at
            // once instead of waiting for the message loop.
            View.Invalidate ( true );
            View.Update ();
       
        }

        

        public override void UpdateChildrenLayout()
        {

        }


        public override void OpenAppointmentIfExists(string appointmentId)
        {
            // The search stops at the first view that reports the id, so if several member views
            // hold it, only the first in ActiveViews order opens.
            foreach (CalendarPanelElementController<WeekView> controller in ActiveViews)
            {
                if (controller.HasAppointment(appointmentId))
                {
                    // Assumes the found appointment is not null, as HasAppointment returned true.
                    var appointment = controller.OpenAppointmentIfExists(appointmentId);
                    // Scrolls so that the start of the opened appointment is in view.
                    View.ScrollToTime(appointment.ActualBegin);
                    return;
                }
            }
        }

        public override void SetResourceFilter(IEnumerable<Resource> selectedResources)
        {

        }

        public override void DeleteAllFollowingAppointments(bool deleteIterations)
        {
            AppointmentService.DeleteAllFollwingAppointments ( SelectedDate.Date, deleteIterations );
            // Sleep blocks the calling thread for one second, so the panel cannot respond during
            // that time if this runs on the UI thread.
            Thread.Sleep ( 1000 );
            View.SelectedDate = View.SelectedDate;
        }

        protected override void ClearAppointments()
        {
            
        }

        protected override void SetDate()
        {
            if ( View.InvokeRequired )
            {
                // Invoke is synchronous, so the calling thread waits until the UI thread has
                // stored the date and reloaded.
                View.Invoke ( new MethodInvoker ( SetDate ) );
                return;
            }
            // The month panel's OnInitialize reads this stored date back, so the week selection
            // carries over to it.
            MemorizeCalendarDateService.Instance.LastSelectedCalendarDate = SelectedDate;
            Reload ();
        }

        public override void Reload()
        {
            SelectedView.CurrentDate = SelectedDate.Date;
            SelectedView.LoadData();
            // Removing the handler before adding it keeps exactly one LoadingReady subscription
            // however often Reload runs.
            SelectedView.LoadingReady -= SelectedViewLoadingReady;
            SelectedView.LoadingReady += SelectedViewLoadingReady;
            View.Reload();
        }

        private void SelectedViewLoadingReady ( object sender, System.EventArgs e )
        {
            InvokeSelectedDateLoaded ();
        }

        /// <summary>
        /// Moves the AppointmentsChanged handler from the old view to the new one, so only the
        /// selected view triggers a reload.
        /// </summary>
        public override void SetView(CalendarPanelElementController view)
        {
            // Controllers that are not week views are ignored, and so is a repeat of the current
            // view, so the handler is never added twice to the same view.
            if ( !(view is WeekViewController ) || SelectedView == view ) return;

            if ( SelectedView != null )
                SelectedView.AppointmentsChanged -= SelectedViewAppointmentsChanged;

            SelectedView = (WeekViewController) view;
            SelectedView.AppointmentsChanged += SelectedViewAppointmentsChanged;
        }

        /// <summary>
        /// Loads fresh data before redrawing the calendars so the redraw shows it.
        /// </summary>
        private void SelectedViewAppointmentsChanged ( object sender, System.EventArgs e )
        {
            SelectedView.LoadData ();
            View.LoadCalendars ();
        }

        public override CalendarWeekPanel CreateView()
        {
            // The panel is anchored on all four sides so it stretches with its parent, whereas the
            // month panel is not anchored on the right.
            return new CalendarWeekPanel(this) {
                Location = new Point ( 0, 0 ),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                CalendarPanelController = this
            };
        }

        internal override void RefreshLayout()
        {
            foreach ( CalendarPanelElementController<WeekView> item in ActiveViews )
            {
                item.RefreshLayout ();
            }
        }
    }
}
