/*
 * Adds view ownership and date handling to the base controller for a typed panel view and its
 * typed child element controllers. Setting SelectedDate clears appointments, stores the day,
 * raises SelectedDateChanged and then reaches the subclass's SetDate on the view's UI thread. A
 * one-shot 250 ms timer uses the same UI-thread path when it elapses, and also saves the date to
 * the memorized service. Each path returns early once the view is disposed or being disposed.
 */
using System;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.Application.DataObjects;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Timers;
using EvmeVio.GUI.Controls.Calendar;
using EvmeVio.GUI.Controls.Calendar.EvmeVio;
using EvmeVio.GUI.Controls.CalendarControls;
using EvmeVio.Application.Calendar.Configuration;

namespace EvmeVio.GUI.Controls.CalendarControls.Controller
{
    public abstract class SomewhatImplementedCalendarPanelController<TView, TChildController> : AbstractCalendarPanelController
            where TView : CalendarPanel
            where TChildController : CalendarPanelElementController
    {
        public abstract TView CreateView ();
        
        public List<TChildController> ActiveViews
        {
            get;
            private set;
        }

        /// <summary>
        /// Fires once per start because AutoReset is false, and raises Elapsed on a thread-pool
        /// thread rather than the UI thread.
        /// </summary>
        private readonly System.Timers.Timer _setDateTimer;

        protected SomewhatImplementedCalendarPanelController () : base ()
        {
            _setDateTimer = new System.Timers.Timer ( 250 );
            _setDateTimer.Elapsed += SetDateTimerElapsed;
            _setDateTimer.AutoReset = false;

            ActiveViews = new List<TChildController> (  );
        }

        public override DateTime SelectedDate
        {
	        get
	        {
	            return base.SelectedDate;
	        }
	        set
	        {
                // Order matters here. Old appointments are cleared before the new day is stored,
                // and subscribers to SelectedDateChanged see the new date before the view reloads.
                ClearAppointments ();
                base.SelectedDate = value.Date;
                InvokeSelectedDateChanged ();
                ActivateView();
	        }
        }

        public override void Reload()
        {
            ClearAppointments();
            ActivateView ();
        }
        
        public TView View { get; protected set; }

        public void SetScrollPosition(int position)
        {
            View.SetScrollPosition(position);
        }

        public override void ScrollElementIntoView ( CalendarPanelElement element )
        {
            View.ScrollControlIntoView ( element );
        }

        /// <summary>
        /// Calls Invoke to re-run itself on the view's UI thread, so SetDate always runs on that
        /// thread, and stops silently once the view is disposed.
        /// </summary>
        private void ActivateView()
        {
            if (View.IsDisposed || View.Disposing) return;
            if ( View.InvokeRequired)
            {
                MethodInvoker methodInvoker = () => ActivateView ();
                if (methodInvoker.Target != null) View.Invoke(methodInvoker);
                return;
            }
            SetDate();
        }
        
        private void SetDateTimerElapsed ( object sender, ElapsedEventArgs e )
        {
            if (View.IsDisposed || View.Disposing) return;
            // The Elapsed handler runs off the UI thread, so it re-enters through Invoke before it
            // touches the view or the memorized date.
            if ( View.InvokeRequired )
            {
                MethodInvoker methodInvoker = () => SetDateTimerElapsed ( sender, e );
                if (methodInvoker.Target != null) View.Invoke(methodInvoker);
                return;
            }
            MemorizeCalendarDateService.Instance.LastSelectedCalendarDate = SelectedDate;
            SetDate ();
        }
    }
}
