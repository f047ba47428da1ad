/*
 * Holds the calendar selection that outlives a single panel: the selected date, the current panel,
 * its controller and the active element views. Initialize resets this state and starts again from
 * the memorized date. The other methods forward layout refreshes and date changes to the current
 * controller, or do nothing when none is set.
 */
using System;
using System.Collections.Generic;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Services;
using EvmeVio.GUI.Controls.Calendar;

namespace EvmeVio.GUI.Controls.CalendarControls.Controller
{
    public class CalendarViewController
    {
        public CalendarViewController ()
        {
            ActiveViews = new List<CalendarPanelElementController>();
            SelectedDate = MemorizeCalendarDateService.Instance.LastSelectedCalendarDate;
        }

        public void Initialize ()
        {
            // Disposes the previous panel before the reference is dropped, so its control
            // resources are released.
            if (CurrentPanel != null)
            {
                CurrentPanel.Dispose();
                CurrentPanel = null;
            }
            SelectedDate = MemorizeCalendarDateService.Instance.LastSelectedCalendarDate;
            CurrentController = null;
            ActiveViews.Clear();
        }

        public DateTime SelectedDate { get; set; }
        public CalendarPanel CurrentPanel { get; set; }
        public AbstractCalendarPanelController CurrentController { get; set; }
        public List<CalendarPanelElementController> ActiveViews { get; private set; }

        public void RefreshLayout ()
        {
            if ( CurrentController == null ) return;
            CurrentController.RefreshLayout ();
        }

        public void UpdateCurrentController ()
        {
            if ( CurrentController == null ) return;
            // Assigning the date runs the controller's SelectedDate setter, which in the panel
            // controllers can clear appointments and reload the view.
            CurrentController.SelectedDate = SelectedDate;
        }
    }
}
