/*
 * Flags choosing which calendar toolbar buttons are visible; each value is a distinct power of
 * two, so values combine with |.
 */
using System;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    [Flags]
    public enum CalendarViewToolbarButtons
    {
        Today = 1,
        Search = 2,
        ExtendedFunctions = 4,
        Refresh = 8,
        ResourceFilterDropDown = 16,
        DayWeekSwitch = 32,
        ResourceFilterTabs = 64,
        CalendarViewModeSwitch = 128,
        TeamMemberSelection = 256,
    }
}
