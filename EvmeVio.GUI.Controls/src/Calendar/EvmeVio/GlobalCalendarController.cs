namespace EvmeVio.GUI.Controls.Calendar.EvmeVio
{
    /// <summary>
    /// State shared by all calendars of the program: the drag and drop handling of calendar items
    /// is switched off while a dialog asks about a dropped item, so that mouse moves over the
    /// calendars meanwhile do not start or continue a drag.
    /// </summary>
    public static class GlobalCalendarController
    {
        private static bool _handleDragEvents = true;

        public static bool HandleDragEvents
        {
            get { return _handleDragEvents; }
            set { _handleDragEvents = value; }
        }
    }
}
