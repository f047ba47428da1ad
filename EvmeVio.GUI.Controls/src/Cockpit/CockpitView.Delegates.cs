/*
 * Delegates for cockpit events carrying an appointment, a set of customers or a search keyword,
 * plus a provider for the webinar control.
 */
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Cockpit
{
    public delegate void AppointmentClickedEventHandler(object sender, EvmeVio.Application.Calendar.Appointment appointment);

    public interface IWebinarProvider
    {
        /// <summary>
        /// hideControl is an out flag returned alongside the control.
        /// </summary>
        Control GetWebinarPluginControl(out bool hideControl);
    }

    public delegate void OpenTasksCustomersSelectedEventHandler(object sender, EvmeVio.Application.DataObjects.Customer[] customers);

    public delegate void SearchKeywordSelected(object sender, string keyword);
}
