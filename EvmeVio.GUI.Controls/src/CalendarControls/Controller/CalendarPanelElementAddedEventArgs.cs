/*
 * Carries the element controller of a newly added calendar panel element to
 * CalendarPanelElementAdded subscribers.
 */
using System;

namespace EvmeVio.GUI.Controls.CalendarControls.Controller
{
    public class CalendarPanelElementAddedEventArgs : EventArgs
    {
        public CalendarPanelElementAddedEventArgs (CalendarPanelElementController elementController)
        {
            ElementController = elementController;
        }

        public CalendarPanelElementController ElementController { get; private set; }
    }
}
