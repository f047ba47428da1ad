/*
 * What a calendar view shows: appointments, work shifts or resources.
 */
namespace EvmeVio.GUI.Controls.CalendarControls.Controller
{
    public enum CalendarMode
    {
        Appointment,
        WorkShift,
        Resource,
    }
}
