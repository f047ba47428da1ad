/*
 * Carries a DayScheduleType value for an event; it is fixed at construction and handlers can read
 * but not change it.
 */
using System;
using EvmeVio.Application.Calendar.Configuration;

namespace EvmeVio.GUI.Controls.CalendarControls {
    public class AttendanceEventArgs : EventArgs {
        public AttendanceEventArgs(DayScheduleType attendance) {
            Attendance = attendance;
        }

        public DayScheduleType Attendance { get; private set; }
    }
}
