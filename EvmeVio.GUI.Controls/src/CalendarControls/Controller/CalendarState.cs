/*
 * Holds process-wide calendar state behind a lazily created singleton: the calendar mode, the
 * loaded work shifts and the planning-mode flag.
 */
using System.Collections.Generic;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.GUI.Controls.CalendarControls.Controller
{
    public class CalendarState
    {
        private static CalendarState _instance;
        public static CalendarState Instance
        {
            // Created on first access and reused after that.
            get { return _instance ?? (_instance = new CalendarState ()); }
        }

        private bool _isInPlanningMode;

        public CalendarMode Mode { get; set; }

        public User CurrentUser { get { return EvmeVioApplication.Instance.UserManager.GetCurrentUser(); } }

        /// <summary>
        /// Requires the application value "isSingleUser" to be a bool and the current user's State
        /// to be "AD".
        /// </summary>
        public bool IsSingleUserAndAdmin { get { return (bool)EvmeVioApplication.Instance["isSingleUser"] && CurrentUser.State == "AD"; } }

        public List<WorkShift> CurrentLoadedWorkshifts { get; set; }

        public bool IsInPlanningMode
        {
            get
            {
                // A single-user admin is always in planning mode. A value assigned to this
                // property is stored but has no effect while that condition holds.
                if ( IsSingleUserAndAdmin ) return true;
                return _isInPlanningMode;
            }
            set { _isInPlanningMode = value; }
        }

        public CalendarState ()
        {
            CurrentLoadedWorkshifts = new List<WorkShift>();
        }
    }
}
