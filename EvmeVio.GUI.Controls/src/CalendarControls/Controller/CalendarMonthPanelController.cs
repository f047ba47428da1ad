/*
 * Controls the month calendar panel with one MonthViewController per visible team member, of which
 * one at a time is the selected view. On initialization it builds those views, selects the first
 * one and sets the selected date. The base class setter then clears appointments, raises
 * SelectedDateChanged and reaches SetDate on the UI thread. SetDate saves the date to the
 * memorized service and calls Reload. Reload loads data for the selected view, and that view's
 * LoadingReady event is forwarded as SelectedDateLoaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.GUI.Controls.Calendar;
using EvmeVio.GUI.Controls.Calendar.EvmeVio;

namespace EvmeVio.GUI.Controls.CalendarControls.Controller
{
    public class CalendarMonthPanelController : SomewhatImplementedCalendarPanelController<CalendarMonthPanel, CalendarPanelElementController<MonthView>>
    {
        private MonthViewController _selectedView;

        public CalendarMonthPanelController ()
        {
            // The view is created after the base constructors, so the date timer and ActiveViews
            // already exist when CreateView runs.
            View = CreateView();
        }

        public override Calendar.Calendar FirstCalendar
        {
            // Each read returns a new EvmeVioCalendar instance.
            get { return new EvmeVioCalendar (); }
        }
        
        public DateTime StartDate
        {
            get { return SelectedDate.First (); }
        }
        public DateTime EndDate
        {
            get { return SelectedDate.Last (); }
        }

        public MonthViewController SelectedView
        {
            get { return _selectedView; }
            // Assigning a view reloads the panel's calendars and scrolls to the selected date.
            set
            {
                _selectedView = value;
                View.LoadCalendars ();

                View.ScrollToTime ( SelectedDate );
            }
        }

        public override void OnInitialize ()
        {
            // Must run before SelectedDate is assigned, because that assignment ends in Reload,
            // which uses SelectedView.
            LoadViewController();
            SelectedDate = MemorizeCalendarDateService.Instance.LastSelectedCalendarDate;
            // Scrolls to half an hour before the current time, so at 09:00 the view starts at
            // 08:30.
            View.ScrollToTime ( DateTime.Now.AddMinutes ( -30 ) );
        }

        public void LoadViewController ()
        {
            var viewControllers = new List<ITeamMember> ();
            viewControllers.AddRange ( CalendarManager.VisibleTeamMembers );

            // Clearing first means repeated calls rebuild the list instead of adding duplicate
            // views.
            ActiveViews.Clear ();

            foreach ( var viewController in viewControllers )
            {
                CalendarPanelElementController<MonthView> elementController = new MonthViewController ( viewController, this ) { IsVisible = true };
                ActiveViews.Add ( elementController );
                InvokeCalendarElementAdded ( elementController );
            }

            // With no visible team members, SelectedView keeps its earlier value.
            if ( ActiveViews.Count > 0 )
                SelectedView = (MonthViewController)ActiveViews.First ();
        }


        public override void ScrollCalendars ( int position )
        {
            // Invalidate(true) also invalidates child controls, and Update repaints at once
            // instead of waiting for the message loop.
            View.Calendar.TimeUnitsOffset = position;
            View.Invalidate ( true );
            View.Update ();
        }

        public override void UpdateChildrenLayout ()
        {
            
        }

        public override void OpenAppointmentIfExists ( string appointmentId )
        {
            
        }

        public override void SetResourceFilter(IEnumerable<Application.Calendar.Configuration.Resource> selectedResources)
        {
            
        }

        public override void DeleteAllFollowingAppointments(bool deleteIterations)
        {
            AppointmentService.DeleteAllFollwingAppointments ( SelectedDate.Date, deleteIterations );
            // Blocks the calling thread for one second before the view's SelectedDate is
            // reassigned to its own value, which runs that property's setter again.
            Thread.Sleep ( 1000 );
            View.SelectedDate = View.SelectedDate;
        }

        protected override void ClearAppointments ()
        {
            
        }

        protected override void SetDate()
        {
            if (View.InvokeRequired)
            {
                // Re-enters this method on the view's UI thread and returns, so the rest of the
                // method runs only on that thread.
                View.Invoke(new MethodInvoker(SetDate));
                return;
            }
            MemorizeCalendarDateService.Instance.LastSelectedCalendarDate = SelectedDate;
            Reload ();
        }

        public override void Reload ()
        {
            SelectedView.CurrentDate = SelectedDate.Date;
            SelectedView.LoadData ();
            // Removing the handler before adding it leaves exactly one subscription, however many
            // times Reload runs.
            SelectedView.LoadingReady -= SelectedViewLoadingReady;
            SelectedView.LoadingReady += SelectedViewLoadingReady;
            View.Reload ();
        }

        private void SelectedViewLoadingReady ( object sender, System.EventArgs e )
        {
            InvokeSelectedDateLoaded ();
        }

        public override void SetView ( CalendarPanelElementController view )
        {
            // Ignores controllers that are not month views and the view already selected, so no
            // needless calendar reload happens.
            if ( !(view is MonthViewController) || SelectedView == view ) return;
            SelectedView = (MonthViewController)view;
        }

        public override CalendarMonthPanel CreateView ()
        {
            return new CalendarMonthPanel ( this )
                   {
                           CalendarPanelController = this,
                           Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left
                   };
        }

        internal override void RefreshLayout ()
        {
            foreach (CalendarPanelElementController<MonthView> item in ActiveViews )
            {
                item.RefreshLayout ();
            }
        }
    }
}
