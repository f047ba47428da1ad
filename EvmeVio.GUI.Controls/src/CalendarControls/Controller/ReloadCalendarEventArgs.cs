using System;

namespace EvmeVio.GUI.Controls.CalendarControls.Controller
{
    public class ReloadCalendarEventArgs : EventArgs
    {
        public string CalendarId;
        public string ResourceId;
    }
}
