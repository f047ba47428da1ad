/*
 * Bit flags that combine; Appointments together with Resources gives 9.
 */
using System;

namespace EvmeVio.Application.Calendar
{
    [Flags]
    public enum CalendarCopyParts
    {
        Appointments = 1,
        Attendance = 2,
        Participants = 4,
        Resources = 8,
    }
}
