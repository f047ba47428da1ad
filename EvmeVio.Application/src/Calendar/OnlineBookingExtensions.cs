using System.Drawing;
using Newtonsoft.Json;

namespace EvmeVio.Application.Calendar
{
    /// <summary>
    /// Additional information for the OnlineBooking API needed for the api export
    /// </summary>
    public class OnlineBookingExtensions
    {
        /// <summary>
        /// Gets or sets the color.
        /// </summary>
        public Color Color { get; internal set; }

        /// <summary>
        /// Gets or sets the service identifier.
        /// </summary>
        public string ServiceID { get; internal set; }

        /// <summary>
        /// Gets or sets the name of the calendar.
        /// </summary>
        /// <value>
        /// The name of the calendar.
        /// </value>
        public string CalendarName { get; internal set; }
    }
}
