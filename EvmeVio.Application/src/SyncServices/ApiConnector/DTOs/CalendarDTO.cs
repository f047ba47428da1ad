using System;

namespace EvmeVio.Application.SyncServices.ApiConnector.DTOs
{
    /// <summary>
    /// An external calendar the sync API offers for a team member or a resource.
    /// </summary>
    public class CalendarDTO
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// HTML colour, e.g. "#3366cc".
        /// </summary>
        public string Color { get; set; }
        public bool IsDeleted { get; set; }
    }
}
